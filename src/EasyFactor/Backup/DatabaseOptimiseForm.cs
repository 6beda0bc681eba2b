using System;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyFactor.Backup
{
    /// <summary>Backs up the data file and runs the repair program on it (DatabaseHelper.BackupAndRunExternalTool),
    /// then shows its answer. Admin only (MainForm checks).</summary>
    public class DatabaseOptimiseForm : LocalForm
    {
        internal Button optimiseButton;

        public DatabaseOptimiseForm()
        {
            InitializeComponent();
        }

        private void OptimiseButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            string result = DatabaseHelper.BackupAndRunExternalToolDefault();
            Cursor = Cursors.Default;
            MessageBoxFa.Show(result, "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            Close();
        }

        private void InitializeComponent()
        {
            var messageLabel = new Label { Text = "پیش از بهینه سازی از اطلاعات پشتیبان گرفته می شود. در این مدت با برنامه کار نکنید.", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(400, 40) };
            optimiseButton = new Button { Text = "بهینه سازی", Location = new System.Drawing.Point(12, 58), Size = new System.Drawing.Size(110, 28) };
            optimiseButton.Click += OptimiseButton_Click;
            Controls.AddRange(new Control[] { messageLabel, optimiseButton });
            ClientSize = new System.Drawing.Size(424, 98);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "DatabaseOptimiseForm";
            Text = "بهینه سازی بانک اطلاعاتی";
        }
    }
}
