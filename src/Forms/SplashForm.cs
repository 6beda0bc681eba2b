using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyFactor
{
    /// <summary>The start's splash: the program's name and a progress bar that the start moves on from its own thread.</summary>
    public class SplashForm : Form
    {
        private readonly ProgressBar progressBar = new ProgressBar { Maximum = 7, Dock = DockStyle.Bottom, Height = 12 };

        public SplashForm()
        {
            Name = "SplashForm";
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 200);
            BackColor = Color.White;
            Controls.Add(new Label
            {
                Text = Setup.AppConfiguration.Caption + Environment.NewLine + "در حال بارگذاری ...",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Font.FontFamily, 16f),
                RightToLeft = RightToLeft.Yes,
            });
            Controls.Add(progressBar);
        }

        public void IncreaseProgress()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(IncreaseProgress));
                return;
            }
            if (progressBar.Value < progressBar.Maximum)
                progressBar.Value++;
        }
    }
}
