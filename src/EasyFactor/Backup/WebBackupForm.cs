using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyFactor.Backup
{
    /// <summary>The settings of the web backup (to an FTP host or by e-mail; DISPLAYINFOS row 21) that
    /// DatabaseHelper.RunWebAutoBackup uses on exit, and a backup now through WebBackupLoadingForm, which reports
    /// whether the settings work.</summary>
    public class WebBackupForm : LocalForm
    {
        internal CheckBox autoCheckBox, sslCheckBox;
        internal NumericUpDown daysNumeric, portNumeric;
        internal RadioButton ftpRadio, mailRadio;
        internal TextBox ftpServerTextBox, ftpUserTextBox, ftpPassTextBox, mailServerTextBox, mailUserTextBox, mailPassTextBox, senderTextBox, receiverTextBox;
        internal Button saveButton, backupButton;

        public WebBackupForm()
        {
            InitializeComponent();
            DisplayInfo d = Utils.DisplayData;
            autoCheckBox.Checked = d.BackupWebAuto;
            daysNumeric.Value = d.BackupWebDays;
            ftpRadio.Checked = d.BackupWebType == 0;
            mailRadio.Checked = d.BackupWebType == 1;
            ftpServerTextBox.Text = d.BackupWebFtpServer;
            ftpUserTextBox.Text = d.BackupWebFtpUser;
            ftpPassTextBox.Text = d.BackupWebFtpPass;
            mailServerTextBox.Text = d.BackupWebMailServer;
            portNumeric.Value = d.BackupWebPort;
            sslCheckBox.Checked = d.BackupWebSsl;
            mailUserTextBox.Text = d.BackupWebMailUser;
            mailPassTextBox.Text = d.BackupWebMailPass;
            senderTextBox.Text = d.BackupWebMailSender;
            receiverTextBox.Text = d.BackupWebMailReceiver;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            DisplayInfo d = Utils.DisplayData;
            d.BackupWebAuto = autoCheckBox.Checked;
            d.BackupWebDays = (int)daysNumeric.Value;
            d.BackupWebType = mailRadio.Checked ? 1 : 0;
            d.BackupWebFtpServer = ftpServerTextBox.Text;
            d.BackupWebFtpUser = ftpUserTextBox.Text;
            d.BackupWebFtpPass = ftpPassTextBox.Text;
            d.BackupWebMailServer = mailServerTextBox.Text;
            d.BackupWebPort = (int)portNumeric.Value;
            d.BackupWebSsl = sslCheckBox.Checked;
            d.BackupWebMailUser = mailUserTextBox.Text;
            d.BackupWebMailPass = mailPassTextBox.Text;
            d.BackupWebMailSender = senderTextBox.Text;
            d.BackupWebMailReceiver = receiverTextBox.Text;
            string value = string.Join(Utils.SepRow, d.BackupWebAuto, d.BackupWebDays, d.BackupWebType, d.BackupWebFtpServer, d.BackupWebFtpUser, d.BackupWebFtpPass,
                d.BackupWebMailServer, d.BackupWebPort, d.BackupWebSsl, d.BackupWebMailUser, d.BackupWebMailPass, d.BackupWebMailSender, d.BackupWebMailReceiver);
            DatabaseHelper.UpdateRecord(new List<DBQueryField> { new DBQueryField("ID", 21, DBDataType.Integer), new DBQueryField("VALUE", value, DBDataType.String) }, "DISPLAYINFOS");
            Close();
        }

        private void BackupButton_Click(object sender, EventArgs e)
        {
            (ftpRadio.Checked ? new WebBackupLoadingForm(ftpServerTextBox.Text, ftpUserTextBox.Text, ftpPassTextBox.Text, true)
                : new WebBackupLoadingForm(mailServerTextBox.Text, (int)portNumeric.Value, sslCheckBox.Checked, mailUserTextBox.Text, mailPassTextBox.Text, senderTextBox.Text, receiverTextBox.Text, true)).ShowDialog();
        }

        private void InitializeComponent()
        {
            int row = 0;
            Control AddRow(string label, Control control)
            {
                if (label != null)
                    Controls.Add(new Label { Text = label, Location = new System.Drawing.Point(12, 15 + row * 30), AutoSize = true });
                control.Location = new System.Drawing.Point(label == null ? 12 : 150, 12 + row++ * 30);
                Controls.Add(control);
                return control;
            }
            autoCheckBox = (CheckBox)AddRow(null, new CheckBox { Text = "پشتیبان گیری اینترنتی خودکار هنگام خروج از برنامه", AutoSize = true });
            daysNumeric = (NumericUpDown)AddRow("هر چند روز یک بار:", new NumericUpDown { Width = 60, Maximum = 365, RightToLeft = RightToLeft.No });
            ftpRadio = (RadioButton)AddRow(null, new RadioButton { Text = "ارسال به سرور FTP", AutoSize = true });
            ftpServerTextBox = (TextBox)AddRow("آدرس سرور FTP:", new TextBox { Width = 260 });
            ftpUserTextBox = (TextBox)AddRow("نام کاربری:", new TextBox { Width = 260 });
            ftpPassTextBox = (TextBox)AddRow("رمز عبور:", new TextBox { Width = 260, UseSystemPasswordChar = true });
            mailRadio = (RadioButton)AddRow(null, new RadioButton { Text = "ارسال با ایمیل", AutoSize = true });
            mailServerTextBox = (TextBox)AddRow("سرور ایمیل (SMTP):", new TextBox { Width = 260 });
            portNumeric = (NumericUpDown)AddRow("درگاه:", new NumericUpDown { Width = 80, Maximum = 65535, RightToLeft = RightToLeft.No });
            sslCheckBox = (CheckBox)AddRow(null, new CheckBox { Text = "اتصال امن (SSL)", AutoSize = true });
            mailUserTextBox = (TextBox)AddRow("نام کاربری:", new TextBox { Width = 260 });
            mailPassTextBox = (TextBox)AddRow("رمز عبور:", new TextBox { Width = 260, UseSystemPasswordChar = true });
            senderTextBox = (TextBox)AddRow("ایمیل فرستنده:", new TextBox { Width = 260 });
            receiverTextBox = (TextBox)AddRow("ایمیل گیرنده:", new TextBox { Width = 260 });
            saveButton = (Button)AddRow(null, new Button { Text = "ذخیره", Size = new System.Drawing.Size(90, 28) });
            backupButton = new Button { Text = "ارسال پشتیبان اکنون", Location = new System.Drawing.Point(110, saveButton.Top), Size = new System.Drawing.Size(140, 28) };
            Controls.Add(backupButton);
            saveButton.Click += SaveButton_Click;
            backupButton.Click += BackupButton_Click;
            ClientSize = new System.Drawing.Size(424, saveButton.Bottom + 12);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "WebBackupForm";
            Text = "پشتیبان گیری اینترنتی";
        }
    }
}
