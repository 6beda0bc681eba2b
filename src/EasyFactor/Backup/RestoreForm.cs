using System;
using System.IO;
using System.Windows.Forms;
using DataAccess;
using Setup;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyFactor.Backup
{
    /// <summary>Puts a backup of the data file back in place of the current one (kept first as a Restore backup)
    /// and restarts the program, as DatabaseHelper.ConfirmRestoreAndRestart does.</summary>
    public class RestoreForm : LocalForm
    {
        internal TextBox fileTextBox;
        private Button browseButton;
        private Button restoreButton;

        public RestoreForm()
        {
            InitializeComponent();
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "EasyFactor (*.mdb)|*.mdb", InitialDirectory = Path.Combine(AppConfiguration.AppDirectory, "Backup") })
                if (dialog.ShowDialog() == DialogResult.OK)
                    fileTextBox.Text = dialog.FileName;
        }

        private void RestoreButton_Click(object sender, EventArgs e)
        {
            if (!File.Exists(fileTextBox.Text))
            {
                MessageBoxFa.Show("فایل پشتیبان یافت نشد.", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (MessageBoxFa.Show("اطلاعات فعلی با اطلاعات این نسخه پشتیبان جایگزین می شود و برنامه دوباره اجرا خواهد شد. آیا ادامه می دهید؟", "پیغام", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes && Restore(fileTextBox.Text))
                Utils.RestartApp();
        }

        /// <summary>Backs up the current data file, then copies the chosen backup over it.</summary>
        internal static bool Restore(string file)
        {
            try
            {
                DatabaseHelper.CreateBackup(DatabaseHelper.BackupKind.Restore);
                File.Copy(file, Path.Combine(AppConfiguration.AppDirectory, (DatabaseHelper.IsServerMode ? AppConfiguration.EmptyTextTwo : AppConfiguration.LookupTextFive) + ".mdb"), true);
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("بازیابی اطلاعات انجام نشد.\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
        }

        private void InitializeComponent()
        {
            var fileLabel = new Label { Text = "فایل پشتیبان:", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            fileTextBox = new TextBox { Location = new System.Drawing.Point(100, 12), Width = 300 };
            browseButton = new Button { Text = "...", Location = new System.Drawing.Point(406, 11), Size = new System.Drawing.Size(30, 23) };
            restoreButton = new Button { Text = "بازیابی", Location = new System.Drawing.Point(12, 48), Size = new System.Drawing.Size(110, 28) };
            browseButton.Click += BrowseButton_Click;
            restoreButton.Click += RestoreButton_Click;
            Controls.AddRange(new Control[] { fileLabel, fileTextBox, browseButton, restoreButton });
            ClientSize = new System.Drawing.Size(448, 88);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "RestoreForm";
            Text = "بازیابی اطلاعات";
        }
    }
}
