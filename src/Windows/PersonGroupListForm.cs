using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyFactor.Framework
{
    /// <summary>
    /// گروه های اشخاص (جدول groups با type = 1): افزودن، ویرایش عنوان و حذف
    /// </summary>
    public class PersonGroupListForm : ValdaLor.Forms.LocalForm
    {
        private readonly UserAccess MainAccess;
        private ListView groupListView;
        private TextBox titleTextBox;
        private Button addButton, editButton, deleteButton;

        public PersonGroupListForm()
        {
            InitializeComponent();
            MainAccess = UserAccess.GetFromTag(Name);
        }

        private void LoadList()
        {
            groupListView.Items.Clear();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT ID, title FROM groups WHERE type = 1 ORDER BY ID", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                groupListView.Items.Add(new ListViewItem(new[] { reader["ID"].ToString(), reader["title"].ToString() }) { Tag = (int)reader["ID"] });
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            editButton.Enabled = deleteButton.Enabled = false;
        }

        private void ListSelectionChanged(object sender, EventArgs e)
        {
            editButton.Enabled = deleteButton.Enabled = groupListView.SelectedItems.Count > 0;
            if (groupListView.SelectedItems.Count > 0)
                titleTextBox.Text = groupListView.SelectedItems[0].SubItems[1].Text;
        }

        private bool TitleEntered()
        {
            if (titleTextBox.Text.Trim() != "")
                return true;
            MessageBoxFa.Show("عنوان گروه را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            return false;
        }

        private void AddClick(object sender, EventArgs e)
        {
            if (!MainAccess.HasAccess(AccessRules.Add, true) || !TitleEntered())
                return;
            Utils.OpenConnection();
            var cmd = new OleDbCommand("INSERT INTO groups (title, type, idGroup) VALUES (?, 1, 0)", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@title", titleTextBox.Text.Trim());
            cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();
            titleTextBox.Text = "";
            LoadList();
        }

        private void EditClick(object sender, EventArgs e)
        {
            if (!MainAccess.HasAccess(AccessRules.Edit, true) || !TitleEntered())
                return;
            Utils.OpenConnection();
            var cmd = new OleDbCommand("UPDATE groups SET title = ? WHERE ID = ?", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@title", titleTextBox.Text.Trim());
            cmd.Parameters.AddWithValue("@ID", (int)groupListView.SelectedItems[0].Tag);
            cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();
            LoadList();
        }

        private void DeleteClick(object sender, EventArgs e)
        {
            if (!MainAccess.HasAccess(AccessRules.Delete, true))
                return;
            int id = (int)groupListView.SelectedItems[0].Tag;
            Utils.OpenConnection();
            int persons = (int)DatabaseHelper.ExecuteScalarQuery("SELECT COUNT(*) FROM tblPersons WHERE py_groupid = " + id);
            DatabaseHelper.MainConnection.Close();
            if (id == 1 || persons > 0)
            {
                MessageBoxFa.Show("گروه اصلی و گروهی که اشخاصی در آن هستند حذف نمی شود.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (MessageBoxFa.Show("آیا از حذف مطمئن هستید؟", "اخطار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("DELETE FROM groups WHERE ID = " + id);
            DatabaseHelper.MainConnection.Close();
            titleTextBox.Text = "";
            LoadList();
        }

        private void InitializeComponent()
        {
            Controls.Add(new Label { Text = "عنوان گروه:", Bounds = new Rectangle(12, 15, 80, 20) });
            titleTextBox = new TextBox { Name = "titleTextBox", Bounds = new Rectangle(95, 12, 180, 23) };
            addButton = new Button { Name = "addButton", Text = "افزودن", Bounds = new Rectangle(12, 44, 85, 28) };
            editButton = new Button { Name = "editButton", Text = "ویرایش", Bounds = new Rectangle(102, 44, 85, 28), Enabled = false };
            deleteButton = new Button { Name = "deleteButton", Text = "حذف", Bounds = new Rectangle(192, 44, 85, 28), Enabled = false };
            groupListView = new ListView { Name = "groupListView", Bounds = new Rectangle(12, 80, 400, 300), View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, MultiSelect = false };
            groupListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupListView.Columns.Add("#", 50);
            groupListView.Columns.Add("عنوان گروه", 320);
            groupListView.SelectedIndexChanged += ListSelectionChanged;
            addButton.Click += AddClick;
            editButton.Click += EditClick;
            deleteButton.Click += DeleteClick;
            Controls.AddRange(new Control[] { titleTextBox, addButton, editButton, deleteButton, groupListView });
            ClientSize = new Size(424, 392);
            Name = "PersonGroupListForm";
            Text = "گروه اشخاص";
            Load += (s, e) => LoadList();
        }
    }
}
