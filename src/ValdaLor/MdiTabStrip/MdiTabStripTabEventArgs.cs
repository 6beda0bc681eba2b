using System;
using System.Windows.Forms;

namespace ValdaLor.MdiTabStrip
{
    /// <summary>The MDI child whose tab was added to or removed from an MdiTabStrip.</summary>
    public class MdiTabStripTabEventArgs : EventArgs
    {
        public Form Form { get; }

        public MdiTabStripTabEventArgs(Form form)
        {
            Form = form;
        }
    }
}
