using System;
using System.Globalization;
using System.Windows.Forms;
using PersianCalendarUtilities;

namespace ValdaLor
{
    /// <summary>
    /// تاریخ به شکل سال/ماه/روز، شمسی یا (با UsePersianFormat = false) میلادی؛ کلیدهای بالا و پایین یک روز جابجا می کنند
    /// </summary>
    public class EasyDateTime : TextBox
    {
        private bool usePersianFormat = true;

        public EasyDateTime()
        {
            RightToLeft = RightToLeft.No;
            TextAlign = HorizontalAlignment.Center;
            MaxLength = 10;
        }

        public bool UsePersianFormat
        {
            get { return usePersianFormat; }
            set
            {
                DateTime? date = Value;
                usePersianFormat = value;
                Value = date;
            }
        }

        /// <summary>
        /// تاریخ نوشته شده؛ null اگر خالی یا نادرست باشد
        /// </summary>
        public DateTime? Value
        {
            get
            {
                string[] parts = PersianFormatting.ConvertToLatinDigits(Text.Trim()).Split('/');
                int year, month, day;
                if (parts.Length != 3 || !int.TryParse(parts[0], out year) || !int.TryParse(parts[1], out month) || !int.TryParse(parts[2], out day))
                    return null;
                Calendar calendar = usePersianFormat ? new PersianCalendar() : (Calendar)new GregorianCalendar();
                try
                {
                    return calendar.ToDateTime(year, month, day, 0, 0, 0, 0);
                }
                catch (ArgumentOutOfRangeException)
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                    Text = "";
                else
                    Text = usePersianFormat ? PersianFormatting.FormatPersianDateYmd(value.Value) : value.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            DateTime? date = Value;
            if (date != null && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                Value = date.Value.AddDays(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            DateTime? date = Value;
            if (date != null)
                Value = date;
            base.OnLeave(e);
        }
    }
}
