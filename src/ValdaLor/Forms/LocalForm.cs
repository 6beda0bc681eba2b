using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Forms
{
    /// <summary>
    /// فرم پایه برنامه: راست به چپ، با فونت نرم افزار
    /// </summary>
    public class LocalForm : Form
    {
        public LocalForm()
        {
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            if (Utils.DisplayData != null)
            {
                Font = Utils.DisplayData.SoftwareFont;
            }
        }
    }
}
