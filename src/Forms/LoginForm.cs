using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace EasyFactor
{
    /// <summary>Asks for a user name and password, checks them against the users table and sets User.CurrentUser.</summary>
    public class LoginForm : Form
    {
        private readonly ComboBox userNameComboBox = new ComboBox();
        private readonly TextBox passwordTextBox = new TextBox { UseSystemPasswordChar = true };
        private readonly CheckBox saveNameCheckBox = new CheckBox { Text = "ذخیره نام کاربری" };
        private readonly CheckBox savePassCheckBox = new CheckBox { Text = "ذخیره رمز عبور" };
        private readonly Button okButton = new Button { Text = "ورود" };
        private readonly Button cancelButton = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };

        public LoginForm()
        {
            Name = "LoginForm";
            Text = "ورود به " + Setup.AppConfiguration.Caption;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(330, 170);
            Controls.Add(new Label { Text = "نام کاربری:", Bounds = new Rectangle(12, 15, 90, 23) });
            Controls.Add(new Label { Text = "رمز عبور:", Bounds = new Rectangle(12, 50, 90, 23) });
            userNameComboBox.Bounds = new Rectangle(110, 12, 205, 23);
            passwordTextBox.Bounds = new Rectangle(110, 47, 205, 23);
            saveNameCheckBox.Bounds = new Rectangle(110, 78, 205, 22);
            savePassCheckBox.Bounds = new Rectangle(110, 100, 205, 22);
            okButton.Bounds = new Rectangle(110, 130, 95, 28);
            cancelButton.Bounds = new Rectangle(220, 130, 95, 28);
            Controls.AddRange(new Control[] { userNameComboBox, passwordTextBox, saveNameCheckBox, savePassCheckBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            okButton.Click += OkButton_Click;
            Load += LoginForm_Load;
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            userNameComboBox.Items.AddRange(User.GetList().Select(u => u.Name).ToArray());
            User last = User.GetDefaultFirst();
            if (last != null)
            {
                saveNameCheckBox.Checked = last.SaveName;
                savePassCheckBox.Checked = last.SavePass;
                if (last.SaveName)
                    userNameComboBox.Text = last.Name;
                if (last.SavePass)
                    passwordTextBox.Text = last.Password;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (userNameComboBox.Text.Trim() == "" || passwordTextBox.Text == "")
            {
                MessageBoxFa.Show("نام کاربری و رمز عبور را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            User user = User.GetList().FirstOrDefault(u => u.Name == userNameComboBox.Text.Trim());
            if (user == null || user.Password != passwordTextBox.Text)
            {
                MessageBoxFa.Show("نام کاربری یا رمز عبور اشتباه است.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                passwordTextBox.SelectAll();
                return;
            }
            user.AccessList = UserAccess.GetGroup(user.ID);
            if (user.SaveName != saveNameCheckBox.Checked || user.SavePass != savePassCheckBox.Checked)
            {
                user.SaveName = saveNameCheckBox.Checked;
                user.SavePass = savePassCheckBox.Checked;
                User.Update(user);
            }
            User.SetDefault(user.ID);
            User.CurrentUser = user;
            DialogResult = DialogResult.OK;
        }
    }
}
