using System.Data.OleDb;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyFactor.Products
{
    /// <summary>
    /// خدمات (جدول Service): کد، شرح، واحد، قیمت، درصد مالیات و توضیحات
    /// </summary>
    public class ServiceListForm : TableListForm
    {
        private TextBox codeTextBox, nameTextBox, descriptionTextBox;
        private ComboBox unitComboBox;
        private NumericTextBox priceTextBox, taxTextBox;

        public ServiceListForm() : base("ServiceListForm", "خدمات", "Service", "کد خدمات", "شرح خدمات", "واحد", "قیمت", "درصد مالیات", "توضیحات")
        {
            codeTextBox = AddField("کد خدمات:", new TextBox { Name = "codeTextBox" });
            nameTextBox = AddField("شرح خدمات:", new TextBox { Name = "nameTextBox" });
            unitComboBox = AddField("واحد:", new ComboBox { Name = "unitComboBox", DropDownStyle = ComboBoxStyle.DropDownList });
            priceTextBox = AddField("قیمت:", new NumericTextBox { Name = "priceTextBox" });
            taxTextBox = AddField("درصد مالیات:", new NumericTextBox { Name = "taxTextBox" });
            descriptionTextBox = AddField("توضیحات:", new TextBox { Name = "descriptionTextBox" });
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT Name FROM Unit ORDER BY ID", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                unitComboBox.Items.Add(reader[0].ToString());
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            AddButton("جدید", NewClick);
            AddButton("ذخیره", SaveClick);
            AddButton("حذف", DeleteClick);
            FinishLayout();
        }

        protected override string SelectSql
        {
            get { return "SELECT ID, Code, Name, Unit, Price, Tax, Description FROM Service ORDER BY Code, Name"; }
        }

        protected override string Columns
        {
            get { return "Code, Name, Unit, Price, Tax, Description"; }
        }

        protected override object[] RowValues()
        {
            string code = codeTextBox.Text.Trim(), name = nameTextBox.Text.Trim();
            if (Refuse(name == "", "شرح خدمات را وارد کنید.") || Refuse(code != "" && DatabaseHelper.RecordExists("Service", "Code", code, "ID", editId), "خدمتی با این کد قبلاً ثبت شده است."))
                return null;
            double price, tax;
            double.TryParse(priceTextBox.Text, out price);
            double.TryParse(taxTextBox.Text, out tax);
            return new object[] { code, name, unitComboBox.Text, price, tax, descriptionTextBox.Text.Trim() };
        }
    }
}
