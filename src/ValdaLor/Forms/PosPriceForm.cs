using System;
using System.Drawing;
using System.Windows.Forms;
using PersianCalendarUtilities;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// ارسال مبلغ به کارتخوان پیش فرض و نمایش پاسخ آن
    /// </summary>
    public class PosPriceForm : LocalForm
    {
        private Label posLabel, resultLabel;
        private TextBox priceTextBox;
        private Button sendButton;

        public PosPriceForm()
        {
            InitializeComponent();
            Pos pos = Pos.CreateCopy();
            posLabel.Text = "کارتخوان: " + (pos.ID == 0 ? "کارتخوان پیش فرض تعریف نشده است" : pos.Name);
        }

        private void InitializeComponent()
        {
            Name = "PosPriceForm";
            Text = "ارسال مبلغ به کارتخوان";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(420, 150);
            posLabel = new Label { Name = "posLabel", Bounds = new Rectangle(12, 12, 396, 23) };
            Controls.Add(posLabel);
            Controls.Add(new Label { Text = "مبلغ:", Bounds = new Rectangle(12, 48, 60, 23) });
            priceTextBox = new TextBox { Name = "priceTextBox", Bounds = new Rectangle(75, 45, 180, 23) };
            Controls.Add(priceTextBox);
            sendButton = new Button { Name = "sendButton", Text = "ارسال به کارتخوان", Bounds = new Rectangle(265, 43, 143, 28) };
            sendButton.Click += sendButton_Click;
            Controls.Add(sendButton);
            resultLabel = new Label { Name = "resultLabel", Bounds = new Rectangle(12, 85, 396, 55) };
            Controls.Add(resultLabel);
            AcceptButton = sendButton;
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            double price;
            if (!double.TryParse(PersianFormatting.ConvertToLatinDigits(priceTextBox.Text).Replace(",", ""), out price) || price <= 0)
            {
                MessageBoxFa.Show("مبلغ را درست وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Pos pos = Pos.CreateCopy();
            pos.ResultReceived += delegate(string res)
            {
                BeginInvoke(new Action(() => resultLabel.Text = ResultText(res)));
            };
            resultLabel.Text = "در انتظار پاسخ کارتخوان...";
            pos.PosSend(price);
        }

        /// <summary>The text of a reply of Pos.ResultReceived: its "tN" codes in words, any other reply as it is.</summary>
        internal static string ResultText(string res)
        {
            switch (res)
            {
                case "": return "پاسخی از کارتخوان دریافت نشد.";
                case "t0": return "زمان انتظار برای پاسخ کارتخوان به پایان رسید.";
                case "t6": return "کارتخوان پاسخی نداد.";
                case "t8": return "آدرس IP کارتخوان وارد نشده است.";
                case "t9": return "پورت COM کارتخوان وارد نشده است.";
                case "t10": return "پورت سریالی روی این سیستم یافت نشد.";
                case "t16": return "نوع اتصال کارتخوان مشخص نشده است.";
                case "t18": return "واحد پول برنامه باید ریال یا تومان باشد.";
                default: return res;
            }
        }
    }
}
