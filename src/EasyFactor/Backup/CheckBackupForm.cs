using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyFactor.Backup
{
    /// <summary>Shown at the start when the last backup is older than 7 days (DatabaseHelper.CheckTrialExpiry):
    /// back up now or later, and the reminder can be turned off (DISPLAYINFOS row 27 = 'false').</summary>
    public class CheckBackupForm : LocalForm
    {
        internal CheckBox noReminderCheckBox;
        internal Button backupButton;
        internal Button laterButton;

        public CheckBackupForm()
        {
            InitializeComponent();
        }

        private void BackupButton_Click(object sender, EventArgs e)
        {
            string file = DatabaseHelper.CreateBackup(DatabaseHelper.BackupKind.Manual);
            MessageBoxFa.Show("پشتیبان گیری با موفقیت انجام شد.\n" + file, "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            Close();
        }

        private void CheckBackupForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (noReminderCheckBox.Checked)
                DatabaseHelper.UpdateRecord(new List<DBQueryField> { new DBQueryField("ID", 27, DBDataType.Integer), new DBQueryField("VALUE", "false", DBDataType.String) }, "DISPLAYINFOS");
        }

        private void InitializeComponent()
        {
            var messageLabel = new Label { Text = "از آخرین پشتیبان گیری اطلاعات بیش از ۷ روز گذشته است. برای آنکه اطلاعات از دست نرود، هم اکنون پشتیبان بگیرید.", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(400, 40) };
            noReminderCheckBox = new CheckBox { Text = "دیگر یادآوری نشود", Location = new System.Drawing.Point(12, 58), AutoSize = true };
            backupButton = new Button { Text = "پشتیبان گیری", Location = new System.Drawing.Point(12, 90), Size = new System.Drawing.Size(110, 28) };
            laterButton = new Button { Text = "بعداً", Location = new System.Drawing.Point(130, 90), Size = new System.Drawing.Size(90, 28) };
            backupButton.Click += BackupButton_Click;
            laterButton.Click += (s, e) => Close();
            FormClosed += CheckBackupForm_FormClosed;
            Controls.AddRange(new Control[] { messageLabel, noReminderCheckBox, backupButton, laterButton });
            ClientSize = new System.Drawing.Size(424, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "CheckBackupForm";
            Text = "یادآوری پشتیبان گیری";
        }
    }
}
