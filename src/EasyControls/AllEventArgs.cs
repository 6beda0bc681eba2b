/*
 * Carries the result of validating one Windows Forms control: a pass flag, an error text and a
 * PerformDefault flag, which handlers can overwrite, plus the control, fixed at construction.
 */
namespace ValdaLor.Controls
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ValidateProEventArgs : EventArgs
    {
        private string errorString;
        private bool validateOK;
        private bool performDefault;
        private Control control;

        /// <summary>
        /// Starts from a passing result: ValidateOK and PerformDefault true, ErrorString empty, so
        /// a handler only needs to set fields when validation fails.
        /// </summary>
        public ValidateProEventArgs()
        {
            this.ValidateOK = true;
            this.PerformDefault = true;
            this.ErrorString = "";
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so those defaults still apply; without a
        /// control argument, Control stays null.
        /// </summary>
        public ValidateProEventArgs(Control control) : this()
        {
            this.Control = control;
        }

        public string ErrorString
        {
            get
            {
                return this.errorString;
            }
            set
            {
                this.errorString = value;
            }
        }

        public bool ValidateOK
        {
            get
            {
                return this.validateOK;
            }
            set
            {
                this.validateOK = value;
            }
        }

        public bool PerformDefault
        {
            get
            {
                return this.performDefault;
            }
            set
            {
                this.performDefault = value;
            }
        }

        public Control Control
        {
            get
            {
                return this.control;
            }
            private set
            {
                this.control = value;
            }
        }
    }
}
