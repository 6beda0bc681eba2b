using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;

namespace EasyFactor.Products
{
    /// <summary>
    /// زیر گروه های کالا (جدول groups، نوع 3، idGroup گروه کالای آن)
    /// </summary>
    public class SubListForm : TableListForm
    {
        private ComboBox groupComboBox;
        private TextBox titleTextBox;
        private List<int> groupIds = new List<int>();

        public SubListForm() : base("SubListForm", "زیر گروه های کالا", "groups", "گروه", "نام")
        {
            groupComboBox = AddField("گروه:", new ComboBox { Name = "groupComboBox", DropDownStyle = ComboBoxStyle.DropDownList });
            titleTextBox = AddField("نام:", new TextBox { Name = "titleTextBox" });
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT ID, title FROM groups WHERE type = 2 ORDER BY title", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                groupIds.Add((int)reader[0]);
                groupComboBox.Items.Add(reader[1].ToString());
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            AddButton("جدید", NewClick);
            AddButton("ذخیره", SaveClick);
            AddButton("حذف", DeleteClick);
            FinishLayout();
        }

        protected override string SelectSql
        {
            get { return "SELECT s.ID, g.title, s.title FROM groups AS s LEFT JOIN groups AS g ON s.idGroup = g.ID WHERE s.type = 3 ORDER BY g.title, s.title"; }
        }

        protected override string Columns
        {
            get { return "title, type, idGroup"; }
        }

        protected override object[] RowValues()
        {
            string title = titleTextBox.Text.Trim();
            if (Refuse(groupComboBox.SelectedIndex < 0, "گروه را انتخاب کنید.") || Refuse(title == "", "نام زیر گروه را وارد کنید."))
                return null;
            int groupId = groupIds[groupComboBox.SelectedIndex];
            if (Refuse(DatabaseHelper.RecordExistsWithTwoFilters("groups", "title", title, "type", "3", "idGroup", groupId.ToString(), "ID", editId), "این زیر گروه در این گروه قبلاً ثبت شده است."))
                return null;
            return new object[] { title, 3, groupId };
        }
    }
}
