using System.Windows.Forms;
using DataAccess;

namespace EasyFactor.Products
{
    /// <summary>
    /// گروه های کالا (جدول groups، نوع 2)
    /// </summary>
    public class GroupListForm : TableListForm
    {
        private TextBox titleTextBox;

        public GroupListForm() : base("GroupListForm", "گروه های کالا", "groups", "نام گروه")
        {
            titleTextBox = AddField("نام گروه:", new TextBox { Name = "titleTextBox" });
            AddButton("جدید", NewClick);
            AddButton("ذخیره", SaveClick);
            AddButton("حذف", DeleteClick);
            FinishLayout();
        }

        protected override string SelectSql
        {
            get { return "SELECT ID, title FROM groups WHERE type = 2 ORDER BY title"; }
        }

        protected override string Columns
        {
            get { return "title, type, idGroup"; }
        }

        protected override object[] RowValues()
        {
            string title = titleTextBox.Text.Trim();
            if (Refuse(title == "", "نام گروه را وارد کنید.") || Refuse(DatabaseHelper.RecordExistsWithFilter("groups", "title", title, "type", "2", "ID", editId), "این گروه قبلاً ثبت شده است."))
                return null;
            return new object[] { title, 2, 0 };
        }
    }
}
