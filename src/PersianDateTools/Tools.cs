/*
 * Converts DateTime values to Persian-calendar strings and parses them back, swaps digits between
 * ASCII and Extended Arabic-Indic (U+06F0–U+06F9), spells numbers as Persian words, and computes
 * Persian month boundaries. Number spelling runs NumberToPersianWords, which splits a 15-digit
 * zero-padded string into five three-digit groups; each group goes to ThreeDigitGroupWords, and
 * that calls HundredWord and ThreeDigitWords. The display and money methods read the shared
 * settings DisplayData.NumberLanguage, DateLanguage and FormatMoney on every call, so their output
 * changes when those values change. No method keeps state; each creates its own PersianCalendar.
 */
using System;
using System.Globalization;

namespace PersianDateTools
{
    /// <summary>
    /// Holds only static helpers and no fields, so calls need no set-up and may come in any order.
    /// </summary>
    class PersianDateHelper
    {
        /// <summary>
        /// Builds day + "/" + month text + "/" + year. The month is passed unpadded, so it matches
        /// the "1".."12" keys of TwoDigitWordsAlt; day and year stay as digits.
        /// </summary>
        public static string PersianDateLongText(DateTime c)
        {
            PersianCalendar d = new PersianCalendar();
            string e = d.GetYear(c).ToString();
            string f = d.GetMonth(c).ToString();
            string h = d.GetDayOfMonth(c).ToString();
            string k = h + "/" + TwoDigitWordsAlt(f) + "/" + e;
            return k;
        }
        /// <summary>
        /// Splits c into the last two digits and the rest. For 112, k is "12" and d is 1, giving
        /// the text for "12" followed by "/1". Remainders that are not keys of TwoDigitWords (0 or
        /// 13–99) give an empty text part.
        /// </summary>
        public static string HundredsToWords(int c)
        {
            int d;
            string k = (c % 100).ToString();
            d = c / 100;
            string e = PersianDateHelper.TwoDigitWords(k);
            k = e + "/" + d;
            return k;
        }
        /// <summary>
        /// Same split on the last digit. For 23, the unit "3" is looked up and d is 2, giving that
        /// text plus "/2". Units 0 and 5–9 are not keys of UnitDigitWords, so their text part is
        /// empty.
        /// </summary>
        public static string TensToWords(int c)
        {
            int d;
            string k = (c % 10).ToString();
            d = c / 10;
            string e = PersianDateHelper.UnitDigitWords(k);
            k = e + "/" + d;
            return k;
        }
        /// <summary>
        /// Same as HundredsToWords but reads the TwoDigitWordsAlt table.
        /// </summary>
        public static string HundredsToWordsAlt(int c)
        {
            int d;
            string k = (c % 100).ToString();
            d = c / 100;
            string e = PersianDateHelper.TwoDigitWordsAlt(k);
            k = e + "/" + d;
            return k;
        }
        /// <summary>
        /// Same as TensToWords but reads the UnitDigitWordsAlt table.
        /// </summary>
        public static string TensToWordsAlt(int c)
        {
            int d;
            string k = (c % 10).ToString();
            d = c / 10;
            string e = PersianDateHelper.UnitDigitWordsAlt(k);
            k = e + "/" + d;
            return k;
        }
        /// <summary>
        /// Gives "year/MM/dd" in the Persian calendar, with month and day zero-padded and the year
        /// unpadded. DateForDisplay and DateTimeForDisplay use it.
        /// </summary>
        public static string PersianDateSlashed(DateTime c)
        {
            PersianCalendar d = new PersianCalendar();
            string e = d.GetYear(c).ToString();
            string f = d.GetMonth(c).ToString("00");
            string h = d.GetDayOfMonth(c).ToString("00");
            string k = e + "/" + f + "/" + h;
            return k;
        }
        /// <summary>
        /// Looks up "1".."12", accepting "01".."09" as aliases of the one-digit keys. Any other
        /// input, null included, matches no case and returns "".
        /// </summary>
        public static string TwoDigitWords(string c)
        {
            string d = "";
            switch (c)
            {
                case "1":
                    d = "یکم";
                    break;
                case "01":
                    d = "یکم";
                    break;
                case "2":
                    d = "دوم";
                    break;
                case "02":
                    d = "دوم";
                    break;
                case "3":
                    d = "سوم";
                    break;
                case "03":
                    d = "سوم";
                    break;
                case "4":
                    d = "چهارم";
                    break;
                case "04":
                    d = "چهارم";
                    break;
                case "5":
                    d = "پنجم";
                    break;
                case "05":
                    d = "پنجم";
                    break;
                case "6":
                    d = "ششم";
                    break;
                case "06":
                    d = "ششم";
                    break;
                case "7":
                    d = "هفتم";
                    break;
                case "07":
                    d = "هفتم";
                    break;
                case "8":
                    d = "هشتم";
                    break;
                case "08":
                    d = "هشتم";
                    break;
                case "9":
                    d = "نهم";
                    break;
                case "09":
                    d = "نهم";
                    break;
                case "10":
                    d = "دهم";
                    break;
                case "11":
                    d = "یازدهم";
                    break;
                case "12":
                    d = "دوازدهم";
                    break;
            }
            return d;
        }
        /// <summary>
        /// Covers only "1".."4", with no zero-padded forms; anything else returns "".
        /// </summary>
        public static string UnitDigitWords(string c)
        {
            string d = "";
            switch (c)
            {
                case "1":
                    d = "یکم";
                    break;
                case "2":
                    d = "دوم";
                    break;
                case "3":
                    d = "سوم";
                    break;
                case "4":
                    d = "چهارم";
                    break;
            }
            return d;
        }
        /// <summary>
        /// Has the same key set as TwoDigitWords but returns a different table of texts.
        /// </summary>
        public static string TwoDigitWordsAlt(string c)
        {
            string d = "";
            switch (c)
            {
                case "1":
                    d = "یک";
                    break;
                case "01":
                    d = "یک";
                    break;
                case "2":
                    d = "دو";
                    break;
                case "02":
                    d = "دو";
                    break;
                case "3":
                    d = "سه";
                    break;
                case "03":
                    d = "سه";
                    break;
                case "4":
                    d = "چهار";
                    break;
                case "04":
                    d = "چهار";
                    break;
                case "5":
                    d = "پنج";
                    break;
                case "05":
                    d = "پنج";
                    break;
                case "6":
                    d = "شش";
                    break;
                case "06":
                    d = "شش";
                    break;
                case "7":
                    d = "هفت";
                    break;
                case "07":
                    d = "هفت";
                    break;
                case "8":
                    d = "هشت";
                    break;
                case "08":
                    d = "هشت";
                    break;
                case "9":
                    d = "نه";
                    break;
                case "09":
                    d = "نه";
                    break;
                case "10":
                    d = "ده";
                    break;
                case "11":
                    d = "یازده";
                    break;
                case "12":
                    d = "دوازده";
                    break;
            }
            return d;
        }
        /// <summary>
        /// Has the same four keys as UnitDigitWords but returns a different table of texts.
        /// </summary>
        public static string UnitDigitWordsAlt(string c)
        {
            string d = "";
            switch (c)
            {
                case "1":
                    d = "یک";
                    break;
                case "2":
                    d = "دو";
                    break;
                case "3":
                    d = "سه";
                    break;
                case "4":
                    d = "چهار";
                    break;
            }
            return d;
        }
        /// <summary>
        /// Accepts only zero-padded "01".."12". Unpadded input such as "1" or "7", and any unknown
        /// string, falls through to the default of 1.
        /// </summary>
        public static int MonthNumberFromName(string c)
        {
            switch (c)
            {
                case "01":
                    return 1;
                case "02":
                    return 2;
                case "03":
                    return 3;
                case "04":
                    return 4;
                case "05":
                    return 5;
                case "06":
                    return 6;
                case "07":
                    return 7;
                case "08":
                    return 8;
                case "09":
                    return 9;
                case "10":
                    return 10;
                case "11":
                    return 11;
                case "12":
                    return 12;
            }
            return 1;
        }
        /// <summary>
        /// Each of the seven DayOfWeek values has a case, so a valid DateTime always yields a
        /// non-empty string.
        /// </summary>
        public static string PersianWeekdayName(DateTime c)
        {
            string d = "";
            switch (c.DayOfWeek)
            {
                case DayOfWeek.Friday:
                    d = "الجمعه";
                    break;
                case DayOfWeek.Monday:
                    d = "الاثنين";
                    break;
                case DayOfWeek.Saturday:
                    d = "السبت";
                    break;
                case DayOfWeek.Sunday:
                    d = "الاحد";
                    break;
                case DayOfWeek.Thursday:
                    d = "الخميس";
                    break;
                case DayOfWeek.Tuesday:
                    d = "الثلثاء";
                    break;
                case DayOfWeek.Wednesday:
                    d = "الاربعاء";
                    break;
            }
            return d;
        }
        /// <summary>
        /// When NumberLanguage is 1, Persian digits become ASCII and '/' becomes '.'. Otherwise
        /// ASCII digits become Persian and '.' becomes '/'.
        /// </summary>
        public static string FormatNumberForDisplay(string c)
        {
            if (ValdaLor.Code.Utils.DisplayData.NumberLanguage == 1)
            {
                return PersianDateHelper.ToWesternDigits(c).Replace('/', '.');
            }
            return PersianDateHelper.ToPersianDigits(c).Replace('.', '/');
        }
        /// <summary>
        /// Picks the same digit direction as FormatNumberForDisplay but leaves separators alone.
        /// </summary>
        public static string NumberForDisplay(string c)
        {
            if (ValdaLor.Code.Utils.DisplayData.NumberLanguage == 1)
            {
                return PersianDateHelper.ToWesternDigits(c);
            }
            return PersianDateHelper.ToPersianDigits(c);
        }
        /// <summary>
        /// When DateLanguage is 1, the date goes through DateTime.ToString with the current
        /// culture, where '/' becomes that culture's date separator. Otherwise the Persian calendar
        /// is used explicitly.
        /// </summary>
        public static string DateForDisplay(DateTime c)
        {
            if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
            {
                return c.ToString("yyyy/MM/dd");
            }
            return PersianDateHelper.PersianDateSlashed(c);
        }
        /// <summary>
        /// Its test is the reverse of DateForDisplay's. When DateLanguage is not 1, it puts the
        /// culture-formatted "MM/dd", a '-', then the full Persian date.
        /// </summary>
        public static string DateTimeForDisplay(DateTime c)
        {
            if (ValdaLor.Code.Utils.DisplayData.DateLanguage != 1)
            {
                return c.ToString("MM/dd") + "-" + PersianDateHelper.PersianDateSlashed(c);
            }
            return c.ToString("yyyy/MM/dd");
        }
        /// <summary>
        /// Formats the date part only, with no time of day, in the same culture-formatted way as
        /// DateForDisplay's first branch.
        /// </summary>
        public static string TimeText(DateTime c)
        {
            return c.ToString("yyyy/MM/dd");
        }
        /// <summary>
        /// Shifts each ASCII digit by its offset into U+06F0–U+06F9. For '7' (code 55), 55 + 0x06F0
        /// − 48 gives U+06F7. Other characters pass through unchanged, and null or empty input
        /// returns "".
        /// </summary>
        public static string ToPersianDigits(string c)
        {
            if (string.IsNullOrEmpty(c))
            {
                return "";
            }
            string d = "";
            string k = c;
            for (int h = 0; h < k.Length; h++)
            {
                char e = k[h];
                if (e >= '0' && e <= '9')
                {
                    d += ((char)(e + '\u06f0' - 48)).ToString();
                }
                else
                {
                    d += e.ToString();
                }
            }
            return d;
        }
        /// <summary>
        /// Single-character form of ToPersianDigits; non-digits come back unchanged.
        /// </summary>
        public static char ToPersianDigit(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return (char)(c + '\u06f0' - 48);
            }
            return c;
        }
        /// <summary>
        /// Reverses ToPersianDigits for U+06F0–U+06F9 only. Digits from other scripts, such as
        /// U+0660–U+0669, are left as they are.
        /// </summary>
        public static string ToWesternDigits(string c)
        {
            if (string.IsNullOrEmpty(c))
            {
                return "";
            }
            string d = "";
            string k = c;
            for (int h = 0; h < k.Length; h++)
            {
                char e = k[h];
                if (e >= '\u06f0' && e <= '\u06f9')
                {
                    d += ((char)(e - '\u06f0' + 48)).ToString();
                }
                else
                {
                    d += e.ToString();
                }
            }
            return d;
        }
        /// <summary>
        /// Single-character form of ToWesternDigits.
        /// </summary>
        public static char ToWesternDigit(char c)
        {
            if (c >= '\u06f0' && c <= '\u06f9')
            {
                return (char)(c - '\u06f0' + 48);
            }
            return c;
        }
        /// <summary>
        /// Reads "h:m" as minutes, so "7:30" gives 450. Any parts after a second colon are ignored.
        /// A missing colon throws IndexOutOfRangeException, and non-numeric parts throw
        /// FormatException.
        /// </summary>
        public static int TimeTextToMinutes(string c)
        {
            string[] j = c.Split(new char[] { ':' });
            int d = int.Parse(j[0]);
            int e = int.Parse(j[1]);
            return d * 60 + e;
        }
        /// <summary>
        /// Inverse of TimeTextToMinutes: 450 gives "7:30". Hours do not wrap, so 1500 gives
        /// "25:00".
        /// </summary>
        public static string MinutesToTimeText(int c)
        {
            int d = c / 60;
            int e = c % 60;
            string f = d.ToString("0") + ":" + e.ToString("00");
            return f;
        }
        /// <summary>
        /// Joins year, padded month and padded day with no separators. Year Y, month 7 and day 5
        /// give Y + "0705", so for four-digit years the strings sort in date order.
        /// </summary>
        public static string PersianDateDigits(DateTime c)
        {
            PersianCalendar d = new PersianCalendar();
            string e = d.GetYear(c).ToString();
            string f = d.GetMonth(c).ToString("00");
            string h = d.GetDayOfMonth(c).ToString("00");
            string k = e + f + h;
            return k;
        }
        /// <summary>
        /// Spells the day with NumberToPersianWords and the month with TwoDigitWordsAlt, then
        /// strips a fixed prefix text from the spelled year. The parts are joined day, month, year
        /// with single spaces.
        /// </summary>
        public static string PersianDateSpoken(DateTime c)
        {
            PersianCalendar d = new PersianCalendar();
            string e = d.GetYear(c).ToString();
            string f = d.GetMonth(c).ToString();
            string h = d.GetDayOfMonth(c).ToString();
            e = PersianDateHelper.NumberToPersianWords(e).Replace("صفر ", "");
            h = PersianDateHelper.NumberToPersianWords(h);
            f = PersianDateHelper.TwoDigitWordsAlt(f);
            string k = h + " " + f + " " + e;
            return k;
        }
        /// <summary>
        /// Splits "year/month/day" and builds the DateTime through the Persian calendar. Leading
        /// zeros are accepted and segments past the third are ignored. Bad input throws
        /// FormatException, IndexOutOfRangeException or ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime ParsePersianDate(string c)
        {
            PersianCalendar d = new PersianCalendar();
            char[] f = new char[] { '/' };
            string[] h = c.Split(f);
            return new DateTime(int.Parse(h[0]), int.Parse(h[1]), int.Parse(h[2]), d);
        }
        /// <summary>
        /// Repeats ParsePersianDate's parsing and catches every exception, null input included, so
        /// the result is simply whether construction succeeded.
        /// </summary>
        public static bool IsValidPersianDate(string c)
        {
            try
            {
                PersianCalendar d = new PersianCalendar();
                char[] f = new char[] { '/' };
                string[] h = c.Split(f);
                new DateTime(int.Parse(h[0]), int.Parse(h[1]), int.Parse(h[2]), d);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Maps one tens digit to its tens text; "0" and unknown input give "".
        /// </summary>
        public static string DigitConnector(string c)
        {
            string d = "";
            switch (c)
            {
                case "0":
                    d = "";
                    break;
                case "1":
                    d = "ده";
                    break;
                case "2":
                    d = "بیست";
                    break;
                case "3":
                    d = "سی";
                    break;
                case "4":
                    d = "چهل";
                    break;
                case "5":
                    d = "پنجاه";
                    break;
                case "6":
                    d = "شصت";
                    break;
                case "7":
                    d = "هفتاد";
                    break;
                case "8":
                    d = "هشتاد";
                    break;
                case "9":
                    d = "نود";
                    break;
            }
            return d;
        }
        /// <summary>
        /// Spells a one- or two-character numeric string. A single digit is padded first, so "5"
        /// becomes "05".
        /// </summary>
        public static string ThreeDigitWords(string c)
        {
            string d = "";
            if (c.Length == 0)
            {
                return "";
            }
            if (c.Length == 1)
            {
                c = "0" + c;
            }
            switch (c)
            {
                // "00" gives nothing, so ThreeDigitGroupWords adds no words for a zero tail such
                // as in "100".
                case "00":
                    return "";
                case "10":
                    d = "ده";
                    break;
                case "11":
                    d = "یازده";
                    break;
                case "12":
                    d = "دوازده";
                    break;
                case "13":
                    d = "سیزده";
                    break;
                case "14":
                    d = "چهارده";
                    break;
                case "15":
                    d = "پانزده";
                    break;
                case "16":
                    d = "شانزده";
                    break;
                case "17":
                    d = "هفده";
                    break;
                case "18":
                    d = "هجده";
                    break;
                case "19":
                    d = "نوزده";
                    break;
                // Covers every other two-character value. Longer strings, and any non-digit in
                // either position, return "".
                default:
                    if (c.Length != 2)
                    {
                        return "";
                    }
                    string f;
                    switch (c.Substring(1, 1))
                    {
                        case "0":
                            f = "";
                            break;
                        case "1":
                            f = "یک";
                            break;
                        case "2":
                            f = "دو";
                            break;
                        case "3":
                            f = "سه";
                            break;
                        case "4":
                            f = "چهار";
                            break;
                        case "5":
                            f = "پنج";
                            break;
                        case "6":
                            f = "شش";
                            break;
                        case "7":
                            f = "هفت";
                            break;
                        case "8":
                            f = "هشت";
                            break;
                        case "9":
                            f = "نه";
                            break;
                        default:
                            return "";
                    }
                    // A tens digit of "0" returns the unit text alone. "1" needs no case because
                    // 10–19 were already handled above.
                    switch (c.Substring(0, 1))
                    {
                        case "0":
                            return f;
                        case "2":
                            d = "بیست";
                            break;
                        case "3":
                            d = "سی";
                            break;
                        case "4":
                            d = "چهل";
                            break;
                        case "5":
                            d = "پنجاه";
                            break;
                        case "6":
                            d = "شصت";
                            break;
                        case "7":
                            d = "هفتاد";
                            break;
                        case "8":
                            d = "هشتاد";
                            break;
                        case "9":
                            d = "نود";
                            break;
                        default:
                            return "";
                    }
                    // Joins tens and unit with " و " only when the unit is non-zero. "45" gives
                    // tens text, " و ", unit text; "40" gives the tens text alone.
                    if (f != "")
                    {
                        d = d + " و " + f;
                    }
                    break;
            }
            return d;
        }
        /// <summary>
        /// Spells one three-digit group, padding shorter input to three characters, so "5" becomes
        /// "005".
        /// </summary>
        public static string ThreeDigitGroupWords(string c)
        {
            if (c.Length == 0)
            {
                return "";
            }
            if (c.Length == 1)
            {
                c = "00" + c;
            }
            if (c.Length == 2)
            {
                c = "0" + c;
            }
            if (c == "000")
            {
                return "";
            }
            string d = "";
            // The connector goes in only when both the hundreds digit and the last two digits are
            // non-zero. "105" gives hundreds text, " و ", unit text; "100" gives the hundreds text
            // alone; "045" gives only the two-digit part, because HundredWord("0") is "".
            if (c.Substring(1, 2) != "00" && c.Substring(0, 1) != "0")
            {
                d = " و ";
            }
            return PersianDateHelper.HundredWord(c.Substring(0, 1)) + d + PersianDateHelper.ThreeDigitWords(c.Substring(1, 2));
        }
        /// <summary>
        /// Maps a hundreds digit "1".."9" to its text; "0" or anything else gives "".
        /// </summary>
        private static string HundredWord(string c)
        {
            switch (c)
            {
                case "1":
                    return "صد";
                case "2":
                    return "دویست";
                case "3":
                    return "سیصد";
                case "4":
                    return "چهارصد";
                case "5":
                    return "پانصد";
                case "6":
                    return "ششصد";
                case "7":
                    return "هفتصد";
                case "8":
                    return "هشتصد";
                case "9":
                    return "نهصد";
            }
            return "";
        }
        /// <summary>
        /// Empty input returns a fixed word. Other input is left-padded with zeros to 15 characters
        /// and read as five groups at offsets 0, 3, 6, 9 and 12, from the largest scale down to
        /// units.
        /// </summary>
        public static string NumberToPersianWords(string c)
        {
            string d = "";
            if (c.Length == 0)
            {
                return "صفر";
            }
            if (c.Length == 1)
            {
                c = "00000000000000" + c;
            }
            if (c.Length == 2)
            {
                c = "0000000000000" + c;
            }
            if (c.Length == 3)
            {
                c = "000000000000" + c;
            }
            if (c.Length == 4)
            {
                c = "00000000000" + c;
            }
            if (c.Length == 5)
            {
                c = "0000000000" + c;
            }
            if (c.Length == 6)
            {
                c = "000000000" + c;
            }
            if (c.Length == 7)
            {
                c = "00000000" + c;
            }
            if (c.Length == 8)
            {
                c = "0000000" + c;
            }
            if (c.Length == 9)
            {
                c = "000000" + c;
            }
            if (c.Length == 10)
            {
                c = "00000" + c;
            }
            if (c.Length == 11)
            {
                c = "0000" + c;
            }
            if (c.Length == 12)
            {
                c = "000" + c;
            }
            if (c.Length == 13)
            {
                c = "00" + c;
            }
            if (c.Length == 14)
            {
                c = "0" + c;
            }
            // An all-zero value, including "0" itself, returns "" rather than the word used for
            // empty input.
            if (c == "000000000000000")
            {
                return "";
            }
            // Each non-zero group is spelled by ThreeDigitGroupWords and followed by its scale
            // word. A trailing "و " is added when a lower group is still non-zero.
            if (c.Substring(0, 3) != "000")
            {
                d = d + PersianDateHelper.ThreeDigitGroupWords(c.Substring(0, 3)) + " تریلیون ";
                if (c.Substring(3, 12) != "000000000000" && c.Substring(3, 3) != "000")
                {
                    d += "و ";
                }
            }
            if (c.Substring(3, 3) != "000")
            {
                d = d + PersianDateHelper.ThreeDigitGroupWords(c.Substring(3, 3)) + " میلیارد ";
                if (c.Substring(6, 9) != "000000000")
                {
                    d += "و ";
                }
            }
            else if (c.Substring(0, 3) != "000")
            {
                // When the top group is set but the next one is zero, a connector is added here
                // instead of after that second group.
                d += " و ";
            }
            if (c.Substring(6, 3) != "000")
            {
                d = d + PersianDateHelper.ThreeDigitGroupWords(c.Substring(6, 3)) + " میلیون ";
                if (c.Substring(9, 6) != "000000")
                {
                    d += "و ";
                }
            }
            if (c.Substring(9, 3) != "000")
            {
                d = d + PersianDateHelper.ThreeDigitGroupWords(c.Substring(9, 3)) + " هزار ";
                if (c.Substring(12, 3) != "000")
                {
                    d += "و ";
                }
            }
            // The units group takes no scale word and no trailing connector.
            if (c.Substring(12, 3) != "000")
            {
                d += PersianDateHelper.ThreeDigitGroupWords(c.Substring(12, 3));
            }
            // Removes a dangling connector by cutting its last three characters. A value such as
            // "1000" ends in the scale word plus a space, which is returned as it is.
            if (d.EndsWith("و "))
            {
                return d.Substring(0, d.Length - 3);
            }
            return d;
        }
        /// <summary>
        /// FormatMoney selects the mode. A value of zero or more rounds to a multiple of
        /// 10^FormatMoney; a negative value keeps −FormatMoney decimal places, spelled after a
        /// separator word.
        /// </summary>
        public static string FormatMoneyWords(double c)
        {
            // Math.Round uses round-half-to-even by default, so 2.5 becomes 2.
            if (ValdaLor.Code.Utils.DisplayData.FormatMoney >= 0) c = (long)Math.Round(c);
            long h;
            string f = "";
            int d = ValdaLor.Code.Utils.DisplayData.FormatMoney;
            // A negative amount is made positive and a fixed prefix text is put before the words.
            if (c < 0.0)
            {
                c *= -1.0;
                f = " منفی ";
            }
            if (d < 0)
            {
                h = (long)Math.Floor(c);
                // Scales the fraction to an integer. With FormatMoney −2 and c 3.5, h is 3 and j
                // is round(0.5 × 100) = 50.
                long j = (long)Math.Round((c - Math.Floor(c)) * Math.Pow(10.0, (-1 * d)), 0);
                // Strips trailing zeros, so the 50 above becomes 5, and d rises by one for each
                // zero stripped.
                while (j % 10L == 0L && j != 0L)
                {
                    j /= 10L;
                    d++;
                }
                f += PersianDateHelper.NumberToPersianWords(h.ToString());
                if (j > 0L)
                {
                    f = f + " ممیز " + PersianDateHelper.NumberToPersianWords(j.ToString());
                    // The suffix follows how many digits remain in j. A j with more than five
                    // digits gets no suffix.
                    switch (j.ToString().Length)
                    {
                        case 1:
                            f += " دهم";
                            break;
                        case 2:
                            f += " صدم";
                            break;
                        case 3:
                            f += " هزارم";
                            break;
                        case 4:
                            f += " ده هزارم";
                            break;
                        case 5:
                            f += " صد هزارم";
                            break;
                    }
                }
            }
            else
            {
                // Rounds to a multiple of 10^d. With d = 3, 12345 becomes round(12.345) × 1000 =
                // 12000, and 2500 becomes round(2.5) × 1000 = 2000. When the result is 0,
                // NumberToPersianWords returns "", so only the sign prefix, if any, remains.
                h = (long)(Math.Round(c / Math.Pow(10.0, d), 0) * Math.Pow(10.0, d));
                f += PersianDateHelper.NumberToPersianWords(h.ToString());
            }
            return f;
        }
        /// <summary>
        /// Counts days from the first of the month to the first of the next month. Month 12 rolls
        /// over to month 1 of year c + 1. An invalid year or month throws from the DateTime
        /// constructor.
        /// </summary>
        public static int DaysInMonth(int c, int e)
        {
            PersianCalendar h = new PersianCalendar();
            DateTime a = new DateTime(c, e, 1, h);
            DateTime k = e >= 12 ? new DateTime(c + 1, 1, 1, h) : new DateTime(c, e + 1, 1, h);
            TimeSpan d = k.Subtract(a);
            return (int)d.TotalDays;
        }
        /// <summary>
        /// Returns midnight on the first day of the Persian month, the same value as
        /// PersianMonthStartDate.
        /// </summary>
        public static DateTime MonthStartDate(int c, int e)
        {
            return new PersianCalendar().ToDateTime(c, e, 1, 0, 0, 0, 0);
        }
        /// <summary>
        /// Both outputs are always set. f is midnight on the first day, and h is midnight on the
        /// last day, one day before the next month starts, not the end of that day.
        /// </summary>
        public static void GetMonthRange(int c, int e, out DateTime? f, out DateTime? h)
        {
            PersianCalendar m = new PersianCalendar();
            f = new DateTime(c, e, 1, m);
            h = e >= 12 ? new DateTime(c + 1, 1, 1, m) : new DateTime(c, e + 1, 1, m);
            h = h.Value.AddDays(-1.0);
        }
        /// <summary>
        /// Returns true only for four exact single-character strings; any other string, including a
        /// longer one, gives false.
        /// </summary>
        public static bool IsSpecialDayName(string c)
        {
            if (c == "ي" || c == "و" || c == "ه" || c == "ن")
            {
                return true;
            }
            return false;
        }
        public static string NormalizePersianLetters(string c)
        {
            // Lower-cases with the current culture, then replaces Arabic yeh (U+064A) with Persian
            // yeh (U+06CC) and Arabic kaf (U+0643) with keheh (U+06A9).
            return c.ToLower().Replace('ي', 'ی').Replace('ك', 'ک');
        }
        /// <summary>
        /// Uses DateTime's Month, Day and Year properties, which are Gregorian whatever the
        /// culture, giving "MM/dd/yyyy".
        /// </summary>
        public static string GregorianDateSlashed(DateTime c)
        {
            return c.Month.ToString("00") + "/" + c.Day.ToString("00") + "/" + c.Year.ToString("0000");
        }
        /// <summary>
        /// Reads the "MM/dd/yyyy" layout that GregorianDateSlashed writes: segment 2 is the year, 0
        /// the month, 1 the day. Any parse or range failure returns a fixed fallback date rather
        /// than throwing.
        /// </summary>
        public static DateTime ParseSlashedDate(string c)
        {
            try
            {
                char[] f = new char[] { '/' };
                string[] h = c.Split(f);
                return new DateTime(int.Parse(h[2]), int.Parse(h[0]), int.Parse(h[1]));
            }
            catch
            {
                char[] e = new char[] { '/' };
                c.Split(e);
                return new DateTime(2017, 1, 1);
            }
        }
        /// <summary>
        /// Returns the Persian year of c.
        /// </summary>
        public static int PersianYear(DateTime c)
        {
            PersianCalendar d = new PersianCalendar();
            return d.GetYear(c);
        }
        /// <summary>
        /// Returns the Persian month of c, from 1 to 12.
        /// </summary>
        public static int PersianMonth(DateTime c)
        {
            PersianCalendar d = new PersianCalendar();
            return d.GetMonth(c);
        }
        /// <summary>
        /// Appends the zero-padded month to the year and parses the result, so year 1400 and month
        /// 7 give 140007. This keeps the keys in order.
        /// </summary>
        public static int PersianYearMonthKey(DateTime c)
        {
            PersianCalendar d = new PersianCalendar();
            string e = d.GetYear(c).ToString();
            string f = d.GetMonth(c).ToString("00");
            return int.Parse(e + f);
        }
        /// <summary>
        /// Appends the quarter (months 1–3 give 1, 4–6 give 2, 7–9 give 3, 10–12 give 4) to the
        /// year, so year 1400 and month 5 give 14002.
        /// </summary>
        public static int PersianYearMonthCode(DateTime c)
        {
            PersianCalendar d = new PersianCalendar();
            string e = d.GetYear(c).ToString();
            string f = d.GetMonth(c).ToString("00");
            string h = "";
            if (f == "01" || f == "02" || f == "03")
            {
                h = "1";
            }
            else if (f == "04" || f == "05" || f == "06")
            {
                h = "2";
            }
            else if (f == "07" || f == "08" || f == "09")
            {
                h = "3";
            }
            else if (f == "10" || f == "11" || f == "12")
            {
                h = "4";
            }
            return int.Parse(e + h);
        }
        /// <summary>
        /// Steps to the first day of the next month, with month 12 rolling into month 1 of year c +
        /// 1, then goes back one day.
        /// </summary>
        public static DateTime LastDayOfMonth(int c, int e)
        {
            PersianCalendar a = new PersianCalendar();
            DateTime k = e >= 12 ? new DateTime(c + 1, 1, 1, a) : new DateTime(c, e + 1, 1, a);
            k = k.AddDays(-1.0);
            return k;
        }
        /// <summary>
        /// Builds midnight on day 1 of Persian month e in year c; an invalid month or year throws.
        /// </summary>
        public static DateTime PersianMonthStartDate(int c, int e)
        {
            PersianCalendar d = new PersianCalendar();
            return new DateTime(c, e, 1, d);
        }
    }
}
