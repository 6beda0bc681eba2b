using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using PersianCalendarUtilities;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyFactor.Products
{
    /// <summary>
    /// پایه فهرست های یک جدول (واحدها، گروه ها، زیر گروه ها، خدمات، کالاها): فیلدهای ویرایش بالای فرم (فیلد i ستون i
    /// فهرست را نشان می دهد)، دکمه ها، جستجو در فهرست، ذخیره سطر جدید یا ویرایشی و حذف
    /// </summary>
    public abstract class TableListForm : LocalForm
    {
        protected UserAccess MainAccess;
        protected ListView itemListView;
        protected TextBox searchTextBox;
        protected int editId;
        private readonly string table;
        private readonly List<Control> fields = new List<Control>();
        private readonly List<ListViewItem> itemList = new List<ListViewItem>();
        private readonly TableLayoutPanel fieldsPanel;
        private readonly FlowLayoutPanel buttonsPanel;
        private readonly Label countLabel;

        /// <summary>SELECT که ستون نخست آن ID و ستون های بعدی ستون های فهرست است</summary>
        protected abstract string SelectSql { get; }

        /// <summary>ستون های جدول که ذخیره می نویسد، جدا شده با ویرگول</summary>
        protected virtual string Columns { get { return ""; } }

        /// <summary>مقدار ستون ها از فیلدها، یا null اگر فیلدی نادرست است (پیغامش نشان داده شده)</summary>
        protected virtual object[] RowValues() { return null; }

        protected TableListForm(string name, string text, string table, params string[] columns)
        {
            Name = name;
            Text = text;
            this.table = table;
            ClientSize = new Size(720, 480);
            itemListView = new ListView { Name = "itemListView", View = View.Details, FullRowSelect = true, GridLines = true, MultiSelect = false, HideSelection = false, Dock = DockStyle.Fill };
            foreach (string column in columns)
                itemListView.Columns.Add(column, 110);
            itemListView.SelectedIndexChanged += ItemSelected;
            fieldsPanel = new TableLayoutPanel { ColumnCount = 4, AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(6) };
            buttonsPanel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(6) };
            searchTextBox = new TextBox { Name = "searchTextBox", Width = 160 };
            searchTextBox.TextChanged += (s, e) => SearchList();
            countLabel = new Label { AutoSize = true, Margin = new Padding(10, 9, 3, 3) };
            Controls.Add(itemListView);
            Controls.Add(buttonsPanel);
            Controls.Add(fieldsPanel);
            MainAccess = UserAccess.GetFromTag(Name);
        }

        protected T AddField<T>(string caption, T control) where T : Control
        {
            control.Width = 180;
            fieldsPanel.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            fieldsPanel.Controls.Add(control);
            fields.Add(control);
            return control;
        }

        protected void AddButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true, MinimumSize = new Size(80, 28) };
            button.Click += click;
            buttonsPanel.Controls.Add(button);
        }

        /// <summary>جعبه جستجو و شمار سطرها پس از دکمه ها؛ فهرست را می خواند</summary>
        protected void FinishLayout()
        {
            buttonsPanel.Controls.Add(new Label { Text = "جستجو:", AutoSize = true, Margin = new Padding(20, 9, 3, 3) });
            buttonsPanel.Controls.Add(searchTextBox);
            buttonsPanel.Controls.Add(countLabel);
            ControlTools.SetFormFont(this);
            LoadList();
        }

        protected int SelectedId
        {
            get { return itemListView.SelectedItems.Count == 0 ? 0 : (int)itemListView.SelectedItems[0].Tag; }
        }

        protected void LoadList()
        {
            itemList.Clear();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(SelectSql, DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                string[] cells = new string[reader.FieldCount - 1];
                for (int i = 1; i < reader.FieldCount; i++)
                    cells[i - 1] = reader[i].ToString();
                itemList.Add(new ListViewItem(cells) { Tag = (int)reader[0] });
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            SearchList();
            ControlTools.ListAutoSizeColumns(itemListView);
        }

        private void SearchList()
        {
            itemListView.Items.Clear();
            string text = PersianFormatting.NormalizePersianLetters(searchTextBox.Text.Trim());
            foreach (ListViewItem item in itemList)
            {
                foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
                {
                    if (PersianFormatting.NormalizePersianLetters(cell.Text).Contains(text))
                    {
                        itemListView.Items.Add(item);
                        break;
                    }
                }
            }
            countLabel.Text = "تعداد: " + itemListView.Items.Count;
        }

        private void ItemSelected(object sender, EventArgs e)
        {
            if (itemListView.SelectedItems.Count == 0)
                return;
            editId = SelectedId;
            for (int i = 0; i < fields.Count; i++)
                fields[i].Text = itemListView.SelectedItems[0].SubItems[i].Text;
        }

        protected void NewClick(object sender, EventArgs e)
        {
            itemListView.SelectedItems.Clear();
            editId = 0;
            foreach (Control field in fields)
                field.Text = "";
        }

        protected void SaveClick(object sender, EventArgs e)
        {
            if (!MainAccess.HasAccess(editId == 0 ? AccessRules.Add : AccessRules.Edit, true))
                return;
            object[] values = RowValues();
            if (values == null)
                return;
            List<string> columns = new List<string>(Columns.Split(new[] { ", " }, StringSplitOptions.None));
            string sql = "UPDATE " + table + " SET " + string.Join(" = ?, ", columns) + " = ? WHERE ID = ?";
            Utils.OpenConnection();
            if (editId == 0)
            {
                editId = DatabaseHelper.GetNextId(table, "ID");
                sql = "INSERT INTO " + table + " (" + Columns + ", ID) VALUES (" + string.Join(", ", columns.ConvertAll(c => "?")) + ", ?)";
            }
            OleDbCommand command = new OleDbCommand(sql, DatabaseHelper.MainConnection);
            foreach (object value in values)
                command.Parameters.AddWithValue("?", value);
            command.Parameters.AddWithValue("?", editId);
            command.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();
            LoadList();
            NewClick(sender, e);
        }

        protected void DeleteClick(object sender, EventArgs e)
        {
            int id = SelectedId;
            if (id == 0 || !MainAccess.HasAccess(AccessRules.Delete, true))
                return;
            if (MessageBoxFa.Show("آیا از حذف مطمئن هستید؟", "اخطار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("DELETE FROM " + table + " WHERE ID = " + id);
            DatabaseHelper.MainConnection.Close();
            LoadList();
            NewClick(sender, e);
        }

        /// <summary>اگر condition درست است پیغام را نشان می دهد</summary>
        protected static bool Refuse(bool condition, string message)
        {
            if (condition)
                MessageBoxFa.Show(message, "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            return condition;
        }
    }
}
