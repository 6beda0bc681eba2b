using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace EasyFactor.Setting
{
    /// <summary>کاربران: افزودن، ویرایش و حذف کاربر با دسترسی های او به هر فرم (مشاهده، افزودن، ویرایش، حذف)</summary>
    public class UserListForm : ValdaLor.Forms.LocalForm
    {
        private readonly ListView usersListView = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, RightToLeftLayout = true };
        private readonly TextBox userNameTextBox = new TextBox();
        private readonly TextBox passwordTextBox = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox firstNameTextBox = new TextBox();
        private readonly TextBox lastNameTextBox = new TextBox();
        private readonly DataGridView accessGrid = new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        private readonly Button newButton = new Button { Text = "جدید" };
        private readonly Button saveButton = new Button { Text = "ذخیره" };
        private readonly Button deleteButton = new Button { Text = "حذف" };
        private User current = new User();

        public UserListForm()
        {
            Name = "UserListForm";
            Text = "کاربران";
            ClientSize = new Size(760, 520);
            usersListView.Bounds = new Rectangle(400, 12, 348, 460);
            foreach (string column in new[] { "نام کاربری", "نام", "نام خانوادگی" })
                usersListView.Columns.Add(column, 110);
            string[] captions = { "نام کاربری", "رمز عبور", "نام", "نام خانوادگی" };
            TextBox[] boxes = { userNameTextBox, passwordTextBox, firstNameTextBox, lastNameTextBox };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12, 15 + i * 30, 90, 21) });
                boxes[i].Bounds = new Rectangle(110, 12 + i * 30, 270, 21);
            }
            accessGrid.Bounds = new Rectangle(12, 135, 368, 337);
            accessGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "فرم", ReadOnly = true, Width = 140 });
            foreach (string right in new[] { "مشاهده", "افزودن", "ویرایش", "حذف" })
                accessGrid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = right, Width = 55 });
            foreach (AccessForm form in UserAccess.AccessForms)
                accessGrid.Rows.Add(form.Text, true, true, true, true);
            newButton.Bounds = new Rectangle(12, 482, 90, 28);
            saveButton.Bounds = new Rectangle(110, 482, 90, 28);
            deleteButton.Bounds = new Rectangle(208, 482, 90, 28);
            Controls.AddRange(boxes);
            Controls.AddRange(new Control[] { usersListView, accessGrid, newButton, saveButton, deleteButton });
            newButton.Click += (s, e) => ShowUser(new User());
            saveButton.Click += SaveButton_Click;
            deleteButton.Click += DeleteButton_Click;
            usersListView.SelectedIndexChanged += (s, e) =>
            {
                if (usersListView.SelectedItems.Count > 0)
                    ShowUser((User)usersListView.SelectedItems[0].Tag);
            };
            Load += (s, e) => LoadUsers();
        }

        private void LoadUsers()
        {
            usersListView.Items.Clear();
            foreach (User user in User.GetList())
                usersListView.Items.Add(new ListViewItem(new[] { user.Name, user.FirstName, user.LastName }) { Tag = user });
            ShowUser(new User());
        }

        /// <summary>کاربر را در فیلدها نشان می دهد؛ هر خانه علامت خورده یعنی آن دسترسی باز است. کاربر ۱ (مدیر) همه دسترسی ها را دارد.</summary>
        private void ShowUser(User user)
        {
            current = user;
            userNameTextBox.Text = user.Name;
            passwordTextBox.Text = user.Password;
            firstNameTextBox.Text = user.FirstName;
            lastNameTextBox.Text = user.LastName;
            List<UserAccess> access = user.ID == 0 ? new List<UserAccess>() : UserAccess.GetGroup(user.ID);
            for (int i = 0; i < UserAccess.AccessForms.Length; i++)
            {
                UserAccess row = access.FirstOrDefault(a => a.FormTag == UserAccess.AccessForms[i].Tag);
                for (int j = 0; j < 4; j++)
                    accessGrid.Rows[i].Cells[j + 1].Value = row == null || !row.TypesEnable[j];
            }
            accessGrid.Enabled = user.ID != 1;
            deleteButton.Enabled = user.ID != 0;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            accessGrid.EndEdit();
            if (userNameTextBox.Text.Trim() == "" || passwordTextBox.Text.Trim() == "")
            {
                MessageBoxFa.Show("نام کاربری و رمز عبور را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (User.CheckDuplicate(current.ID, userNameTextBox.Text))
            {
                MessageBoxFa.Show("این نام کاربری قبلا ثبت شده است.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            current.Name = current.UserName = userNameTextBox.Text.Trim();
            current.Password = passwordTextBox.Text;
            current.FirstName = firstNameTextBox.Text;
            current.LastName = lastNameTextBox.Text;
            current.AccessList = new List<UserAccess>();
            for (int i = 0; i < UserAccess.AccessForms.Length && current.ID != 1; i++)
            {
                bool[] closed = Enumerable.Range(1, 4).Select(j => !(bool)accessGrid.Rows[i].Cells[j].Value).ToArray();
                if (closed.Any(c => c))
                    current.AccessList.Add(new UserAccess { FormID = UserAccess.AccessForms[i].Id, FormTag = UserAccess.AccessForms[i].Tag, TypesEnable = closed });
            }
            if (current.ID == 0)
                User.Insert(current);
            else
                User.Update(current);
            LoadUsers();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (current.ID == 0 || MessageBoxFa.Show("کاربر " + current.Name + " حذف شود؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            if (User.Delete(current.ID) != UserDeleteState.OK)
            {
                MessageBoxFa.Show(User.GetHasError(current.ID), "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            LoadUsers();
        }
    }
}
