using System;
using System.Windows.Forms;

namespace ValdaLor
{
    /// <summary>
    /// EasyDateTime در نوار ابزار
    /// </summary>
    public class ToolStripEasyDateTime : ToolStripControlHost
    {
        public ToolStripEasyDateTime() : base(new EasyDateTime())
        {
        }

        private EasyDateTime DateControl
        {
            get { return (EasyDateTime)Control; }
        }

        public DateTime? Value
        {
            get { return DateControl.Value; }
            set { DateControl.Value = value; }
        }

        public bool UsePersianFormat
        {
            get { return DateControl.UsePersianFormat; }
            set { DateControl.UsePersianFormat = value; }
        }
    }
}
