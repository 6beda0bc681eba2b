using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Setup;
using ValdaLor.Controls;

namespace EasyFactor.About
{
    /// <summary>Shows one of the help PDFs that ship in the program's folder, in the system's PDF viewer.</summary>
    public class PdfForm : ValdaLor.Forms.LocalForm
    {
        private readonly Label pathLabel = new Label();
        private readonly Button openButton = new Button();
        private readonly string path;

        public PdfForm(string fileName, string title)
        {
            path = Path.Combine(AppConfiguration.AppDirectoryPath, fileName);
            Name = "PdfForm";
            Text = title;
            ClientSize = new Size(420, 90);
            pathLabel.Text = path;
            pathLabel.Bounds = new Rectangle(12, 12, 396, 30);
            openButton.Text = "باز کردن";
            openButton.Bounds = new Rectangle(12, 50, 100, 28);
            openButton.Click += (s, e) => OpenFile();
            Controls.Add(pathLabel);
            Controls.Add(openButton);
            Load += (s, e) => OpenFile();
        }

        private void OpenFile()
        {
            if (!File.Exists(path))
            {
                MessageBoxFa.Show("فایل " + Path.GetFileName(path) + " یافت نشد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                Close();
                return;
            }
            try
            {
                Process.Start(path);
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("فایل " + Path.GetFileName(path) + " باز نشد.\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }
    }
}
