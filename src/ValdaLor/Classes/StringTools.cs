using System.Globalization;

namespace ValdaLor.Classes
{
    /// <summary>Text helpers for the values a list shows.</summary>
    public static class StringTools
    {
        /// <summary>True when the shown text is a number (digits, grouping commas, a sign, a decimal point).</summary>
        public static bool IsNumber(string text)
        {
            double value;
            return double.TryParse(GetExcellNumber(text), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>The shown number as Excel takes it: Latin digits, no grouping, the trailing minus in front.</summary>
        public static string GetExcellNumber(string text)
        {
            string number = PersianCalendarUtilities.PersianFormatting.ConvertToLatinDigits(text.Trim()).Replace(",", "").Replace("/", ".");
            if (number.EndsWith("-"))
            {
                number = "-" + number.TrimEnd('-');
            }
            return number;
        }

        /// <summary>The invisible mark (left-to-right mark) put after a barcode shown or exported, so Excel keeps it as text.</summary>
        public static string AddHiddenChar()
        {
            return "\u200E";
        }

        /// <summary>The text with the invisible mark after it.</summary>
        public static string AddHiddenChar(string text)
        {
            return text + AddHiddenChar();
        }
    }
}
