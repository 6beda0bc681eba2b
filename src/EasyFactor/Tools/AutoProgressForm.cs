using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyFactor.Tools
{
    /// <summary>
    /// پیغام «لطفا صبر کنید» با نوار پیشرفت گردان، تا کار طولانی فرم باز کننده تمام شود
    /// </summary>
    public class AutoProgressForm : LocalForm
    {
        public AutoProgressForm()
        {
            Controls.Add(new Label { Text = "لطفا صبر کنید...", Bounds = new Rectangle(12, 12, 276, 20), TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Bounds = new Rectangle(12, 40, 276, 20) });
            ClientSize = new Size(300, 72);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "AutoProgressForm";
            Text = "";
        }
    }
}
