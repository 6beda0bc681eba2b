using System;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyFactor.Backup
{
    /// <summary>Starts the shop's documents over: backs up the data file (BackupKind.Restart), then empties the
    /// documents (Factor and their lines, Factor_Item). Admin only (MainForm checks).</summary>
    public class DatabaseResetForm : LocalForm
    {
        internal Button resetButton;

        public DatabaseResetForm()
        {
            InitializeComponent();
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("همه فاکتورها و اسناد پاک می شوند. آیا ادامه می دهید؟", "پیغام", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            string file = DatabaseHelper.CreateBackup(DatabaseHelper.BackupKind.Restart);
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("DELETE FROM Factor_Item");
            DatabaseHelper.ExecuteCommand("DELETE FROM Factor");
            DatabaseHelper.MainConnection.Close();
            MessageBoxFa.Show("اسناد پاک شدند. نسخه پشتیبان اطلاعات پیشین:\n" + file, "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            Close();
        }

        private void InitializeComponent()
        {
            var messageLabel = new Label { Text = "همه فاکتورها و اسناد پاک می شوند تا کار از نو آغاز شود. پیش از آن از اطلاعات پشتیبان گرفته می شود.", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(400, 40) };
            resetButton = new Button { Text = "پاک کردن اسناد", Location = new System.Drawing.Point(12, 58), Size = new System.Drawing.Size(110, 28) };
            resetButton.Click += ResetButton_Click;
            Controls.AddRange(new Control[] { messageLabel, resetButton });
            ClientSize = new System.Drawing.Size(424, 98);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "DatabaseResetForm";
            Text = "شروع مجدد";
        }
    }
}
