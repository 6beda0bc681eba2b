using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// بررسی فیلدهای فرم پیش از ذخیره: برای هر فیلد ثبت شده ValidatePro را می فرستد و اگر فرم بررسی را
    /// به خودش وانگذارد (PerformDefault)، خالی بودن فیلد الزامی را خطا می داند
    /// </summary>
    public class ValidatorExtender : Component
    {
        private readonly List<Control> requiredControls = new List<Control>();

        public event EventHandler<ValidateProEventArgs> ValidatePro;

        public ValidatorExtender(IContainer container)
        {
            container.Add(this);
        }

        public void SetRequired(Control control, bool required)
        {
            requiredControls.Remove(control);
            if (required)
                requiredControls.Add(control);
        }

        /// <summary>
        /// نخستین خطا را نشان می دهد، فیلد آن را برمی گزیند و false برمی گرداند
        /// </summary>
        public bool Validate()
        {
            foreach (Control control in requiredControls)
            {
                if (!control.Enabled)
                    continue;
                var e = new ValidateProEventArgs(control);
                ValidatePro?.Invoke(this, e);
                if (e.PerformDefault && control.Text.Trim() == "")
                {
                    e.ValidateOK = false;
                    if (e.ErrorString == "")
                        e.ErrorString = "پر کردن این فیلد الزامی است.";
                }
                if (!e.ValidateOK)
                {
                    MessageBoxFa.Show(e.ErrorString, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    control.Focus();
                    return false;
                }
            }
            return true;
        }
    }
}
