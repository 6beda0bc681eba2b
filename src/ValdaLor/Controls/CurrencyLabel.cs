using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// برچسب واحد پول
    /// </summary>
    public class CurrencyLabel : Label
    {
        /// <summary>
        /// واحد پول برنامه؛ DisplayInfo آن را از تنظیمات می خواند
        /// </summary>
        public static string Currency { get; set; } = "تومان";
    }
}
