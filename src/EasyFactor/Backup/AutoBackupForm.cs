using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DataAccess;
using Setup;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyFactor.Backup
{
    /// <summary>The settings of the automatic backup that DatabaseHelper.RunAutoBackup makes on exit: on or off,
    /// every how many days, to which folder (DISPLAYINFOS row 5).</summary>
    public class AutoBackupForm : LocalForm
    {
        internal CheckBox autoCheckBox;
        internal NumericUpDown daysNumeric;
        internal TextBox pathTextBox;
        internal Button saveButton;
        private Button browseButton;

        public AutoBackupForm()
        {
            InitializeComponent();
            autoCheckBox.Checked = Utils.DisplayData.BackupAuto;
            daysNumeric.Value = Utils.DisplayData.BackupDays;
            pathTextBox.Text = Utils.DisplayData.BackupPath != "" ? Utils.DisplayData.BackupPath : Path.Combine(AppConfiguration.AppDirectory, "Backup");
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = pathTextBox.Text })
                if (dialog.ShowDialog() == DialogResult.OK)
                    pathTextBox.Text = dialog.SelectedPath;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            Utils.DisplayData.BackupAuto = autoCheckBox.Checked;
            Utils.DisplayData.BackupDays = (int)daysNumeric.Value;
            Utils.DisplayData.BackupPath = pathTextBox.Text;
            string value = autoCheckBox.Checked + "#" + (int)daysNumeric.Value + "#" + pathTextBox.Text;
            DatabaseHelper.UpdateRecord(new List<DBQueryField> { new DBQueryField("ID", 5, DBDataType.Integer), new DBQueryField("VALUE", value, DBDataType.String) }, "DISPLAYINFOS");
            Close();
        }

        private void InitializeComponent()
        {
            autoCheckBox = new CheckBox { Text = "پشتیبان گیری خودکار هنگام خروج از برنامه", Location = new System.Drawing.Point(12, 12), AutoSize = true };
            var daysLabel = new Label { Text = "هر چند روز یک بار:", Location = new System.Drawing.Point(12, 45), AutoSize = true };
            daysNumeric = new NumericUpDown { Location = new System.Drawing.Point(130, 42), Width = 60, Maximum = 365, RightToLeft = RightToLeft.No };
            var pathLabel = new Label { Text = "پوشه پشتیبان:", Location = new System.Drawing.Point(12, 78), AutoSize = true };
            pathTextBox = new TextBox { Location = new System.Drawing.Point(130, 75), Width = 270 };
            browseButton = new Button { Text = "...", Location = new System.Drawing.Point(406, 74), Size = new System.Drawing.Size(30, 23) };
            saveButton = new Button { Text = "ذخیره", Location = new System.Drawing.Point(12, 112), Size = new System.Drawing.Size(90, 28) };
            browseButton.Click += BrowseButton_Click;
            saveButton.Click += SaveButton_Click;
            Controls.AddRange(new Control[] { autoCheckBox, daysLabel, daysNumeric, pathLabel, pathTextBox, browseButton, saveButton });
            ClientSize = new System.Drawing.Size(448, 152);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "AutoBackupForm";
            Text = "پشتیبان گیری خودکار";
        }
    }
}
