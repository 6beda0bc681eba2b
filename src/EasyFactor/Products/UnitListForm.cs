using System.Windows.Forms;
using DataAccess;

namespace EasyFactor.Products
{
    /// <summary>
    /// واحدهای کالا (جدول Unit)
    /// </summary>
    public class UnitListForm : TableListForm
    {
        private TextBox nameTextBox;

        public UnitListForm() : base("UnitListForm", "واحدها", "Unit", "نام واحد")
        {
            nameTextBox = AddField("نام واحد:", new TextBox { Name = "nameTextBox" });
            AddButton("جدید", NewClick);
            AddButton("ذخیره", SaveClick);
            AddButton("حذف", DeleteClick);
            FinishLayout();
        }

        protected override string SelectSql
        {
            get { return "SELECT ID, Name FROM Unit ORDER BY ID"; }
        }

        protected override string Columns
        {
            get { return "Name"; }
        }

        protected override object[] RowValues()
        {
            string name = nameTextBox.Text.Trim();
            if (Refuse(name == "", "نام واحد را وارد کنید.") || Refuse(DatabaseHelper.RecordExists("Unit", "Name", name, "ID", editId), "این واحد قبلاً ثبت شده است."))
                return null;
            return new object[] { name };
        }
    }
}
