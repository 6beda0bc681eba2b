using System;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyFactor.Backup
{
    /// <summary>شروع سال مالی جدید: پشتیبان کامل از اطلاعات سال گذشته، سپس حذف فاکتورها و اسناد آن؛
    /// اشخاص، کالاها و سایر اطلاعات پایه می مانند</summary>
    public class NewYearForm : ValdaLor.Forms.LocalForm
    {
        private readonly Button startButton = new Button { Text = "شروع سال مالی جدید" };
        private readonly Button cancelButton = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };

        public NewYearForm()
        {
            Name = "NewYearForm";
            Text = "سال مالی جدید";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 140);
            Controls.Add(new Label
            {
                Text = "ابتدا از اطلاعات پشتیبان گرفته می شود، سپس همه فاکتورها و اسناد سال جاری حذف می شوند. اشخاص، کالاها، خدمات و تنظیمات باقی می مانند.",
                Bounds = new Rectangle(12, 12, 376, 70)
            });
            startButton.Bounds = new Rectangle(12, 98, 150, 28);
            cancelButton.Bounds = new Rectangle(172, 98, 90, 28);
            Controls.AddRange(new Control[] { startButton, cancelButton });
            CancelButton = cancelButton;
            startButton.Click += StartButton_Click;
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("سال مالی جدید شروع شود؟ فاکتورهای سال جاری پس از پشتیبان گیری حذف می شوند.", "سال مالی جدید",
                    MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            string backup = DatabaseHelper.CreateBackupInFolder(DatabaseHelper.BackupKind.FromWebYear, "");
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("DELETE FROM Factor_Item");
            DatabaseHelper.ExecuteCommand("DELETE FROM Factor");
            DatabaseHelper.MainConnection.Close();
            MessageBoxFa.Show("سال مالی جدید شروع شد. پشتیبان سال گذشته: " + backup, "سال مالی جدید", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
