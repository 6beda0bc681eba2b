using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VersionChecker;

namespace EasyFactor.About
{
    /// <summary>Shows whether the update service names a newer version than this one.</summary>
    public class UpdateForm : ValdaLor.Forms.LocalForm
    {
        private readonly Label messageLabel = new Label();
        private readonly Button closeButton = new Button();

        /// <param name="newFound">True when the caller already knows a newer version exists.</param>
        public UpdateForm(bool newFound)
        {
            Name = "UpdateForm";
            Text = "بروزرسانی نرم افزار";
            ClientSize = new Size(360, 120);
            StartPosition = FormStartPosition.CenterScreen;
            messageLabel.SetBounds(12, 12, 336, 60);
            closeButton.SetBounds(12, 80, 90, 28);
            closeButton.Text = "بستن";
            closeButton.Click += (s, e) => Close();
            Controls.Add(messageLabel);
            Controls.Add(closeButton);
            Version current = Assembly.GetExecutingAssembly().GetName().Version;
            Version latest = VersionComparer.LatestVersion();
            if (latest == null)
                messageLabel.Text = "ارتباط با سرور بروزرسانی برقرار نشد.";
            else if (newFound || latest > current)
                messageLabel.Text = "نسخه جدید " + latest + " آماده است. نسخه شما: " + current;
            else
                messageLabel.Text = "نسخه شما (" + current + ") آخرین نسخه است.";
        }
    }
}
