using System;
using System.Windows.Forms;

namespace Utilities
{
    internal static class FormHelper
    {
        /// <summary>Closes a form on the thread that shows it.</summary>
        public static void CloseForm(Form form)
        {
            if (form.InvokeRequired)
                form.Invoke(new Action(form.Close));
            else
                form.Close();
        }
    }
}
