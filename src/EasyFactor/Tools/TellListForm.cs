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

namespace EasyFactor.Tools
{
    /// <summary>
    /// دفترچه تلفن (جدول Tell): نام ها و شماره ها، افزودن، ویرایش، حذف و جستجو
    /// </summary>
    public class TellListForm : ValdaLor.Forms.LocalForm
    {
        private static readonly string[] Columns = { "Name", "Tel", "Mobile", "Fax", "Address", "Description" };
        private readonly UserAccess MainAccess;
        private readonly List<ListViewItem> itemList = new List<ListViewItem>();
        private readonly TextBox[] fieldBoxes = new TextBox[Columns.Length];
        private ListView tellListView;
        private TextBox searchTextBox;
        private Button addButton, editButton, deleteButton;

        public TellListForm()
        {
            InitializeComponent();
            MainAccess = UserAccess.GetFromTag(Name);
        }

        private void LoadList()
        {
            itemList.Clear();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM Tell ORDER BY Name", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                var values = new string[Columns.Length];
                for (int i = 0; i < Columns.Length; i++)
                    values[i] = reader[Columns[i]].ToString();
                itemList.Add(new ListViewItem(values) { Tag = (int)reader["ID"] });
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            SearchList();
        }

        private void SearchList()
        {
            tellListView.Items.Clear();
            string text = PersianFormatting.NormalizePersianLetters(searchTextBox.Text.Trim());
            foreach (ListViewItem item in itemList)
                for (int i = 0; i < item.SubItems.Count; i++)
                    if (PersianFormatting.NormalizePersianLetters(item.SubItems[i].Text).Contains(text))
                    {
                        tellListView.Items.Add(item);
                        break;
                    }
            editButton.Enabled = deleteButton.Enabled = false;
        }

        private void ListSelectionChanged(object sender, EventArgs e)
        {
            editButton.Enabled = deleteButton.Enabled = tellListView.SelectedItems.Count > 0;
            if (tellListView.SelectedItems.Count > 0)
                for (int i = 0; i < Columns.Length; i++)
                    fieldBoxes[i].Text = tellListView.SelectedItems[0].SubItems[i].Text;
        }

        private void Save(int id, bool isNew)
        {
            if (fieldBoxes[0].Text.Trim() == "")
            {
                MessageBoxFa.Show("نام را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Utils.OpenConnection();
            var cmd = new OleDbCommand(isNew ? "INSERT INTO Tell (Name, Tel, Mobile, Fax, Address, Description, ID) VALUES (?, ?, ?, ?, ?, ?, ?)"
                : "UPDATE Tell SET Name = ?, Tel = ?, Mobile = ?, Fax = ?, Address = ?, Description = ? WHERE ID = ?", DatabaseHelper.MainConnection);
            for (int i = 0; i < Columns.Length; i++)
                cmd.Parameters.AddWithValue("@" + Columns[i], fieldBoxes[i].Text.Trim());
            cmd.Parameters.AddWithValue("@ID", isNew ? DatabaseHelper.GetNextId("Tell", "ID") : id);
            cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();
            foreach (TextBox box in fieldBoxes)
                box.Text = "";
            LoadList();
        }

        private void AddClick(object sender, EventArgs e)
        {
            if (MainAccess.HasAccess(AccessRules.Add, true))
                Save(0, true);
        }

        private void EditClick(object sender, EventArgs e)
        {
            if (MainAccess.HasAccess(AccessRules.Edit, true))
                Save((int)tellListView.SelectedItems[0].Tag, false);
        }

        private void DeleteClick(object sender, EventArgs e)
        {
            if (!MainAccess.HasAccess(AccessRules.Delete, true))
                return;
            if (MessageBoxFa.Show("آیا از حذف مطمئن هستید؟", "اخطار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("DELETE FROM Tell WHERE ID = " + (int)tellListView.SelectedItems[0].Tag);
            DatabaseHelper.MainConnection.Close();
            LoadList();
        }

        private void InitializeComponent()
        {
            string[] captions = { "نام", "تلفن", "همراه", "فکس", "آدرس", "توضیحات" };
            for (int i = 0; i < Columns.Length; i++)
            {
                int x = i % 2 == 0 ? 12 : 312, y = 12 + i / 2 * 30;
                Controls.Add(new Label { Text = captions[i] + ":", Bounds = new Rectangle(x, y + 3, 70, 20) });
                fieldBoxes[i] = new TextBox { Name = Columns[i] + "TextBox", Bounds = new Rectangle(x + 75, y, 210, 23) };
                Controls.Add(fieldBoxes[i]);
            }
            addButton = new Button { Name = "addButton", Text = "افزودن", Bounds = new Rectangle(12, 104, 85, 28) };
            editButton = new Button { Name = "editButton", Text = "ویرایش", Bounds = new Rectangle(102, 104, 85, 28), Enabled = false };
            deleteButton = new Button { Name = "deleteButton", Text = "حذف", Bounds = new Rectangle(192, 104, 85, 28), Enabled = false };
            Controls.Add(new Label { Text = "جستجو:", Bounds = new Rectangle(312, 110, 70, 20) });
            searchTextBox = new TextBox { Name = "searchTextBox", Bounds = new Rectangle(387, 106, 210, 23) };
            tellListView = new ListView { Name = "tellListView", Bounds = new Rectangle(12, 140, 585, 260), View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, MultiSelect = false };
            tellListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            foreach (string caption in captions)
                tellListView.Columns.Add(caption, 95);
            tellListView.SelectedIndexChanged += ListSelectionChanged;
            searchTextBox.TextChanged += (s, e) => SearchList();
            addButton.Click += AddClick;
            editButton.Click += EditClick;
            deleteButton.Click += DeleteClick;
            Controls.AddRange(new Control[] { addButton, editButton, deleteButton, searchTextBox, tellListView });
            ClientSize = new Size(609, 412);
            Name = "TellListForm";
            Text = "دفترچه تلفن";
            Load += (s, e) => LoadList();
        }
    }
}
