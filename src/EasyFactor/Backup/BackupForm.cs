using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DataAccess;
using Setup;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyFactor.Backup
{
    /// <summary>A backup of the data file now, to a folder the user chooses (kept as the manual backup path).</summary>
    public class BackupForm : LocalForm
    {
        internal TextBox pathTextBox;
        internal Button backupButton;
        private Button browseButton;

        public BackupForm()
        {
            InitializeComponent();
            pathTextBox.Text = Utils.DisplayData.ManualBackupPath != "" ? Utils.DisplayData.ManualBackupPath : Path.Combine(AppConfiguration.AppDirectory, "Backup");
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = pathTextBox.Text })
                if (dialog.ShowDialog() == DialogResult.OK)
                    pathTextBox.Text = dialog.SelectedPath;
        }

        private void BackupButton_Click(object sender, EventArgs e)
        {
            string file;
            try
            {
                file = DatabaseHelper.CreateBackupAt(pathTextBox.Text, DatabaseHelper.BackupKind.Manual);
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("پشتیبان گیری انجام نشد.\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.DisplayData.ManualBackupPath = pathTextBox.Text;
            DatabaseHelper.UpdateRecord(new List<DBQueryField> { new DBQueryField("ID", 17, DBDataType.Integer), new DBQueryField("VALUE", pathTextBox.Text, DBDataType.String) }, "DISPLAYINFOS");
            MessageBoxFa.Show("پشتیبان گیری با موفقیت انجام شد.\n" + file, "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            Close();
        }

        private void InitializeComponent()
        {
            var pathLabel = new Label { Text = "پوشه پشتیبان:", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            pathTextBox = new TextBox { Location = new System.Drawing.Point(100, 12), Width = 300 };
            browseButton = new Button { Text = "...", Location = new System.Drawing.Point(406, 11), Size = new System.Drawing.Size(30, 23) };
            backupButton = new Button { Text = "پشتیبان گیری", Location = new System.Drawing.Point(12, 48), Size = new System.Drawing.Size(110, 28) };
            browseButton.Click += BrowseButton_Click;
            backupButton.Click += BackupButton_Click;
            Controls.AddRange(new Control[] { pathLabel, pathTextBox, browseButton, backupButton });
            ClientSize = new System.Drawing.Size(448, 88);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "BackupForm";
            Text = "پشتیبان گیری از اطلاعات";
        }
    }
}
