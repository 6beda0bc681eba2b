using System.Drawing;
using System.Windows.Forms;

namespace EasyFactor
{
    /// <summary>Tells the user that PDF export needs a PDF printer, which this computer lacks.</summary>
    public class PdfPrinterForm : ValdaLor.Forms.LocalForm
    {
        public PdfPrinterForm()
        {
            Name = "PdfPrinterForm";
            Text = "چاپگر PDF";
            ClientSize = new Size(360, 110);
            StartPosition = FormStartPosition.CenterScreen;
            var label = new Label { Text = "برای ذخیره PDF یک چاپگر PDF (مانند Microsoft Print to PDF) نصب کنید.", Bounds = new Rectangle(12, 12, 336, 50) };
            var close = new Button { Text = "بستن", Bounds = new Rectangle(12, 70, 90, 28) };
            close.Click += (s, e) => Close();
            Controls.Add(label);
            Controls.Add(close);
        }
    }
}
