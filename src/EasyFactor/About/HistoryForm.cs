using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EasyFactor.About
{
    /// <summary>What changed in each version of the program, newest first; MainForm shows it after an update.</summary>
    public class HistoryForm : ValdaLor.Forms.LocalForm
    {
        private static readonly string[][] Changes =
        {
            new[] { "3.5.1.0", "دسترسی کاربران برای هر فرم جداگانه" },
            new[] { "3.2.0.0", "ستاره دار کردن فاکتورها", "انتخاب و ترتیب ستون های فهرست ها", "نوع و زیر نوع فاکتور", "تنظیمات قبض" },
            new[] { "3.1.0.0", "تعداد ترازو، مالیات و بارکد در ردیف فاکتور", "قیمت فروشگاه، تخفیف، حداقل موجودی و مالیات کالا", "کالای وزنی", "تخفیف خرید کالا" },
        };

        internal readonly TextBox historyTextBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public HistoryForm()
        {
            Name = "HistoryForm";
            Text = "تغییرات نسخه " + Assembly.GetExecutingAssembly().GetName().Version;
            ClientSize = new Size(480, 320);
            foreach (string[] version in Changes)
            {
                historyTextBox.AppendText("نسخه " + version[0] + "\r\n");
                for (int i = 1; i < version.Length; i++)
                    historyTextBox.AppendText("  - " + version[i] + "\r\n");
                historyTextBox.AppendText("\r\n");
            }
            Controls.Add(historyTextBox);
        }
    }
}
