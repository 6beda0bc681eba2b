using System.Drawing;
using System.Windows.Forms;
using Setup;

namespace EasyFactor.About
{
    /// <summary>درباره سازنده برنامه (ValdaLor)</summary>
    public class ValdaLorForm : ValdaLor.Forms.LocalForm
    {
        public ValdaLorForm()
        {
            Name = "ValdaLorForm";
            Text = "درباره ValdaLor";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 120);
            Controls.Add(new Label { Text = "ValdaLor", Font = new Font(Font.FontFamily, 12f, FontStyle.Bold), Bounds = new Rectangle(12, 12, 336, 28) });
            Controls.Add(new Label { Text = "طراحی و تولید نرم افزار " + AppConfiguration.LookupTextTwo, Bounds = new Rectangle(12, 45, 336, 23) });
            Button closeButton = new Button { Text = "بستن", Bounds = new Rectangle(12, 80, 90, 28), DialogResult = DialogResult.Cancel };
            Controls.Add(closeButton);
            CancelButton = closeButton;
        }
    }
}
