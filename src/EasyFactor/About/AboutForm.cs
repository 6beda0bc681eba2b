using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Setup;

namespace EasyFactor.About
{
    /// <summary>درباره برنامه: نام و نسخه</summary>
    public class AboutForm : ValdaLor.Forms.LocalForm
    {
        public AboutForm()
        {
            Name = "AboutForm";
            Text = "درباره " + AppConfiguration.Caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 150);
            Controls.Add(new Label { Text = AppConfiguration.LookupTextTwo + " (" + AppConfiguration.LookupTextOne + ")", Font = new Font(Font.FontFamily, 12f, FontStyle.Bold), Bounds = new Rectangle(12, 12, 336, 28) });
            Controls.Add(new Label { Text = "نسخه " + Assembly.GetExecutingAssembly().GetName().Version, Bounds = new Rectangle(12, 45, 336, 23) });
            Controls.Add(new Label { Text = AppConfiguration.LookupTextFour, Bounds = new Rectangle(12, 72, 336, 23) });
            Button closeButton = new Button { Text = "بستن", Bounds = new Rectangle(12, 110, 90, 28), DialogResult = DialogResult.Cancel };
            Controls.Add(closeButton);
            CancelButton = closeButton;
        }
    }
}
