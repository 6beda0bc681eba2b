using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    // Only the member the print form calls, until the shared form library's ControlTools (issue 5) is in the
    // build; that file replaces this one.
    public static partial class ControlTools
    {
        public static void SetFormFont(Form form)
        {
            if (Utils.DisplayData != null)
            {
                form.Font = Utils.DisplayData.SoftwareFont;
            }
        }
    }
}
