using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace EasyFactor.Setting
{
    /// <summary>تغییر رمز عبور یک کاربر: رمز فعلی بررسی می شود و رمز جدید دو بار گرفته می شود</summary>
    public class UserPassForm : ValdaLor.Forms.LocalForm
    {
        private readonly int userId;
        private readonly TextBox oldPassTextBox = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox newPassTextBox = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox repeatPassTextBox = new TextBox { UseSystemPasswordChar = true };
        private readonly Button okButton = new Button { Text = "ذخیره" };
        private readonly Button cancelButton = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };

        public UserPassForm(int userId)
        {
            this.userId = userId;
            Name = "UserPassForm";
            Text = "تغییر رمز عبور";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(330, 150);
            string[] captions = { "رمز فعلی:", "رمز جدید:", "تکرار رمز جدید:" };
            TextBox[] boxes = { oldPassTextBox, newPassTextBox, repeatPassTextBox };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12, 15 + i * 32, 95, 23) });
                boxes[i].Bounds = new Rectangle(110, 12 + i * 32, 205, 23);
            }
            okButton.Bounds = new Rectangle(110, 110, 95, 28);
            cancelButton.Bounds = new Rectangle(220, 110, 95, 28);
            Controls.AddRange(boxes);
            Controls.AddRange(new Control[] { okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            okButton.Click += OkButton_Click;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            User user = User.Get(userId);
            if (user == null || user.Password != oldPassTextBox.Text)
            {
                MessageBoxFa.Show("رمز عبور فعلی اشتباه است.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (newPassTextBox.Text.Trim() == "" || newPassTextBox.Text != repeatPassTextBox.Text)
            {
                MessageBoxFa.Show("رمز جدید و تکرار آن یکسان نیست.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // User.Update دسترسی ها را هم از نو می نویسد
            user.AccessList = UserAccess.GetGroup(userId);
            user.Password = newPassTextBox.Text;
            User.Update(user);
            if (User.CurrentUser.ID == userId)
                User.CurrentUser.Password = user.Password;
            DialogResult = DialogResult.OK;
        }
    }
}
