using System.Drawing;
using System.Windows.Forms;

namespace EasyFactor.Help
{
    /// <summary>Explains the five ways the product price report (ProductPriceReportForm) prices the goods of a line.</summary>
    public class AlgorithmHelpForm : ValdaLor.Forms.LocalForm
    {
        public AlgorithmHelpForm()
        {
            Name = "AlgorithmHelpForm";
            Text = "راهنمای روش های محاسبه قیمت";
            ClientSize = new Size(460, 290);
            StartPosition = FormStartPosition.CenterParent;
            var text = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Bounds = new Rectangle(12, 12, 436, 226),
                Text = "آخرین قیمت خرید: تعداد کالای هر ردیف ضرب در قیمت آخرین فاکتور خرید آن کالا (اگر خریدی نباشد قیمت خرید کارت کالا).\r\n\r\n" +
                       "قیمت خرید کالا: تعداد ضرب در قیمت خریدی که در کارت کالا ثبت شده است.\r\n\r\n" +
                       "میانگین قیمت خرید: جمع مبلغ همه خریدهای کالا تقسیم بر جمع تعداد آن ها، ضرب در تعداد ردیف.\r\n\r\n" +
                       "فایفو (FIFO): تعداد ردیف از نخستین خریدها به ترتیب تاریخ برداشته می شود و هر بخش به قیمت همان خرید حساب می شود.\r\n\r\n" +
                       "لایفو (LIFO): مانند فایفو، ولی از آخرین خریدها به عقب.\r\n\r\n" +
                       "در سه روش آخر، تعدادی که بیش از جمع خریدهای کالا باشد به آخرین قیمت خرید حساب می شود. با گزینه «با مالیات» مالیات خرید نیز در قیمت می آید."
            };
            var close = new Button { Text = "بستن", Bounds = new Rectangle(12, 250, 90, 28) };
            close.Click += (s, e) => Close();
            Controls.Add(text);
            Controls.Add(close);
        }
    }
}
