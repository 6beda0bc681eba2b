using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// CheckBox در نوار ابزار
    /// </summary>
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox() : base(new CheckBox())
        {
        }

        private CheckBox CheckBoxControl
        {
            get { return (CheckBox)Control; }
        }

        public bool Checked
        {
            get { return CheckBoxControl.Checked; }
            set { CheckBoxControl.Checked = value; }
        }

        public CheckState CheckState
        {
            get { return CheckBoxControl.CheckState; }
            set { CheckBoxControl.CheckState = value; }
        }
    }
}
