/*
 * Converts between DateTime values, Persian-calendar dates, numbers and their display text, and
 * uses System.Globalization.PersianCalendar for every Persian year, month and day it reads or
 * builds. The date helpers either format a DateTime as digits or words, or parse slash-separated
 * text back into a DateTime. The integer keys from GetPersianYearMonthKey,
 * GetPersianYearQuarterCode and GetPersianYearSeasonCode are the inputs that the Spell*Number and
 * Spell*Ordinal methods split back into a label and a year. Number spelling is layered:
 * NumberToPersianWords hands three-digit groups to SpellThreeDigitGroup, which joins
 * SpellHundredsDigit and SpellTwoDigitNumber, and FormatMoneyAmount and FormatPersianDatePadded
 * build on that. The choices between Latin and Persian digits, between Gregorian and Persian
 * dates, and the money precision all read the shared DisplayData settings.
 */
using System;
using System.Globalization;
using static ValdaLor.Code.Utils;

namespace PersianCalendarUtilities
{
  /// <summary>
  /// Every member is static and the class has no fields, so nothing has to be set up before a call;
  /// each Persian-calendar method creates its own PersianCalendar.
  /// </summary>
  internal class PersianFormatting
  {
    /// <summary>
    /// Writes the day and year as unpadded digits and the month as its name from SpellNumberString,
    /// so Persian day 5 of month 1 of 1402 gives "5 " + the month-1 name + " 1402".
    /// </summary>
    public static string ToPersianDateText(DateTime c)
    {
      PersianCalendar p = new PersianCalendar();
      string year = p.GetYear(c).ToString();
      string month = p.GetMonth(c).ToString();
      string day = p.GetDayOfMonth(c).ToString();
      return day + @" " + PersianFormatting.SpellNumberString(month) + @" " + year;
    }

    /// <summary>
    /// Splits a year-and-month key: 202403 / 100 = 2024 and 202403 % 100 = 3, SpellUnitsWords("3")
    /// gives "March", so the result is "March 2024". A remainder outside 1 to 12 leaves the label
    /// empty, giving " 2024".
    /// </summary>
    public static string SpellHundredsNumber(int c)
    {
      int t = c / 100;
      return PersianFormatting.SpellUnitsWords((c % 100).ToString()) + @" " + t.ToString();
    }

    /// <summary>
    /// Reads the last digit as a quarter: 20243 gives SpellSingleUnitDigit("3") = "Q3" and 20243 /
    /// 10 = 2024, so "Q3 2024". This matches the codes GetPersianYearSeasonCode builds.
    /// </summary>
    public static string SpellTensNumber(int c)
    {
      int t = c / 10;
      return PersianFormatting.SpellSingleUnitDigit((c % 10).ToString()) + @" " + t.ToString();
    }

    /// <summary>
    /// Persian counterpart of SpellHundredsNumber for keys from GetPersianYearMonthKey: 140207
    /// becomes the month-7 name from SpellNumberString followed by " 1402".
    /// </summary>
    public static string SpellHundredsOrdinal(int c)
    {
      int t = c / 100;
      return PersianFormatting.SpellNumberString((c % 100).ToString()) + @" " + t.ToString();
    }

    /// <summary>
    /// Takes codes from GetPersianYearQuarterCode: 14022 gives SpellSingleTensDigit("2") followed
    /// by " 1402". A last digit of 0 or 5 to 9 leaves the label empty.
    /// </summary>
    public static string SpellTensOrdinal(int c)
    {
      int t = c / 10;
      return PersianFormatting.SpellSingleTensDigit((c % 10).ToString()) + @" " + t.ToString();
    }

    /// <summary>
    /// Pads month and day to two digits but leaves the year as is, so Persian day 5 of month 1 of
    /// 1402 gives "1402/01/05". ParsePersianDate and IsValidPersianDate accept this form.
    /// </summary>
    public static string FormatPersianDateYmd(DateTime c)
    {
      PersianCalendar pc = new PersianCalendar();
      string year = pc.GetYear(c).ToString();
      string month = pc.GetMonth(c).ToString("00");
      string day = pc.GetDayOfMonth(c).ToString("00");
      return year + @"/" + month + @"/" + day;
    }

    /// <summary>
    /// Maps a month number, with or without a leading zero, to its name, so both raw GetMonth text
    /// and "00"-formatted text find a case. Anything else, such as "13" or "001", returns an empty
    /// string. MonthNumberFromName performs the reverse lookup.
    /// </summary>
    public static string SpellNumberString(string c)
    {
      string s = "";
      switch (c)
      {
        case "1":
          s = "فروردین";
          break;
        case "01":
          s = "فروردین";
          break;
        case "2":
          s = "اردیبهشت";
          break;
        case "02":
          s = "اردیبهشت";
          break;
        case "3":
          s = "خرداد";
          break;
        case "03":
          s = "خرداد";
          break;
        case "4":
          s = "تیر";
          break;
        case "04":
          s = "تیر";
          break;
        case "5":
          s = "مرداد";
          break;
        case "05":
          s = "مرداد";
          break;
        case "6":
          s = "شهریور";
          break;
        case "06":
          s = "شهریور";
          break;
        case "7":
          s = "مهر";
          break;
        case "07":
          s = "مهر";
          break;
        case "8":
          s = "آبان";
          break;
        case "08":
          s = "آبان";
          break;
        case "9":
          s = "آذر";
          break;
        case "09":
          s = "آذر";
          break;
        case "10":
          s = "دی";
          break;
        case "11":
          s = "بهمن";
          break;
        case "12":
          s = "اسفند";
          break;
      }
      return s;
    }

    /// <summary>
    /// Same lookup as SpellNumberString but returns English month names; unmatched input gives an
    /// empty string.
    /// </summary>
    public static string SpellUnitsWords(string c)
    {
      string s = "";
      switch (c)
      {
        case "1":
          s = "January";
          break;
        case "01":
          s = "January";
          break;
        case "2":
          s = "February";
          break;
        case "02":
          s = "February";
          break;
        case "3":
          s = "March";
          break;
        case "03":
          s = "March";
          break;
        case "4":
          s = "April";
          break;
        case "04":
          s = "April";
          break;
        case "5":
          s = "May";
          break;
        case "05":
          s = "May";
          break;
        case "6":
          s = "June";
          break;
        case "06":
          s = "June";
          break;
        case "7":
          s = "July";
          break;
        case "07":
          s = "July";
          break;
        case "8":
          s = "August";
          break;
        case "08":
          s = "August";
          break;
        case "9":
          s = "September";
          break;
        case "09":
          s = "September";
          break;
        case "10":
          s = "October";
          break;
        case "11":
          s = "November";
          break;
        case "12":
          s = "December";
          break;
      }
      return s;
    }

    /// <summary>
    /// Returns one of four fixed words for "1" to "4" and an empty string for anything else.
    /// SpellTensOrdinal passes a single digit here.
    /// </summary>
    public static string SpellSingleTensDigit(string c)
    {
      string s = "";
      if (c == "1")
      {
        s = "بهار";
      }
      else if (c == "2")
      {
        s = "تابستان";
      }
      else if (c == "3")
      {
        s = "پاییز";
      }
      else if (c == "4")
      {
        s = "زمستان";
      }
      return s;
    }

    /// <summary>
    /// Quarter labels "Q1" to "Q4" for a single digit, and an empty string for anything else.
    /// </summary>
    public static string SpellSingleUnitDigit(string c)
    {
      string s = "";
      if (c == "1")
      {
        s = "Q1";
      }
      else if (c == "2")
      {
        s = "Q2";
      }
      else if (c == "3")
      {
        s = "Q3";
      }
      else if (c == "4")
      {
        s = "Q4";
      }
      return s;
    }

    /// <summary>
    /// Exact, case-sensitive match on the same names SpellNumberString returns; the lookup never
    /// throws.
    /// </summary>
    public static int MonthNumberFromName(string c)
    {
      switch (c)
      {
        case "فروردین":
          return 1;
        case "اردیبهشت":
          return 2;
        case "خرداد":
          return 3;
        case "تیر":
          return 4;
        case "مرداد":
          return 5;
        case "شهریور":
          return 6;
        case "مهر":
          return 7;
        case "آبان":
          return 8;
        case "آذر":
          return 9;
        case "دی":
          return 10;
        case "بهمن":
          return 11;
        case "اسفند":
          return 12;
      }
      // Fallback for any unmatched name, so a caller cannot tell a failed lookup from the first
      // month.
      return 1;
    }

    /// <summary>
    /// All seven DayOfWeek values have a case, so the result is never empty. It depends only on
    /// c.DayOfWeek, so no calendar conversion is involved.
    /// </summary>
    public static string GetPersianWeekdayName(DateTime c)
    {
      var sb = "";

      switch (c.DayOfWeek)
      {
        case DayOfWeek.Friday:
          sb = "جمعه";
          break;
        case DayOfWeek.Monday:
          sb = "دوشنبه";
          break;
        case DayOfWeek.Saturday:
          sb = "شنبه";
          break;
        case DayOfWeek.Sunday:
          sb = "یکشنبه";
          break;
        case DayOfWeek.Thursday:
          sb = "پنجشنبه";
          break;
        case DayOfWeek.Tuesday:
          sb = "سه شنبه";
          break;
        case DayOfWeek.Wednesday:
          sb = "چهارشنبه";
          break;
      }

      return sb;
    }

    /// <summary>
    /// With NumberLanguage 1 the text gets Latin digits and '/' becomes '.'; otherwise it gets
    /// Persian digits and '.' becomes '/', so "12.5" turns into "۱۲/۵". Every '/' or '.' is
    /// swapped, not only a decimal point, so "1402/01/05" becomes "1402.01.05" under setting 1.
    /// </summary>
    public static string LocalizeNumberSeparators(string s)
    {
      if (DisplayData.NumberLanguage == 1)
      {
        return ConvertToLatinDigits(s).Replace('/', '.');
      }
      return ConvertToPersianDigits(s).Replace('.', '/');
    }

    /// <summary>
    /// Same digit choice as LocalizeNumberSeparators, but punctuation is left unchanged.
    /// </summary>
    public static string LocalizeNumberDigits(string s)
    {
      if (DisplayData.NumberLanguage == 1)
      {
        return ConvertToLatinDigits(s);
      }
      return ConvertToPersianDigits(s);
    }

    /// <summary>
    /// DateLanguage 1 formats through DateTime.ToString, where the '/' in the pattern is the
    /// current culture's date separator and the calendar is the culture's. Any other value uses the
    /// Persian-calendar text from FormatPersianDateYmd, which has literal slashes.
    /// </summary>
    public static string FormatDateDisplay(DateTime d)
    {
      if (DisplayData.DateLanguage == 1)
      {
        return d.ToString("yyyy/MM/dd");
      }
      return PersianFormatting.FormatPersianDateYmd(d);
    }

    /// <summary>
    /// Both branches start with the 24-hour time. Setting 1 puts the DateTime's own date in the
    /// same format string; any other value appends the Persian year/month/day after a space.
    /// </summary>
    public static string FormatDateWithPersianCalendar(DateTime d)
    {
      if (DisplayData.DateLanguage == 1)
      {
        return d.ToString("HH:mm yyyy/MM/dd");
      }
      return d.ToString("HH:mm") + " " + PersianFormatting.FormatPersianDateYmd(d);
    }

    /// <summary>
    /// 24-hour hours and minutes with leading zeros, so 14:05 gives "14:05".
    /// </summary>
    public static string FormatTimeShort(DateTime d)
    {
      return d.ToString("HH:mm");
    }

    /// <summary>
    /// Shifts each ASCII digit up by 1728 into the range '۰' to '۹' that ConvertToLatinDigits tests
    /// for, so '0' becomes '۰' and '9' becomes '۹'. All other characters, including '.' and '/',
    /// pass through unchanged. Null or empty input returns "".
    /// </summary>
    public static string ConvertToPersianDigits(string lang_en)
    {
      if (string.IsNullOrEmpty(lang_en))
        return "";

      string s = "";
      foreach (char c in lang_en)
      {
        if (c >= '0' && c <= '9')
          s += ((char)(c + 1728)).ToString();
        else
          s += c.ToString();
      }

      return s;
    }

    /// <summary>
    /// Single-character form of ConvertToPersianDigits, using the same offset.
    /// </summary>
    public static char ConvertDigitToPersian(char lang_en)
    {
      if (lang_en >= '0' && lang_en <= '9')
        return (char)(lang_en + 1728);
      else return lang_en;
    }

    /// <summary>
    /// Inverse of ConvertToPersianDigits: characters from '۰' to '۹' move down by 1728 to '0' to
    /// '9', and every other character is copied unchanged, so mixed text keeps its letters.
    /// </summary>
    public static string ConvertToLatinDigits(string lang_fa)
    {
      if (string.IsNullOrEmpty(lang_fa))
        return "";

      string s = "";
      foreach (char c in lang_fa)
      {
        if (c >= '۰' && c <= '۹')
          s += ((char)(c - 1728)).ToString();
        else
          s += c.ToString();
      }

      return s;
    }

    /// <summary>
    /// Single-character form of ConvertToLatinDigits.
    /// </summary>
    public static char ConvertPersianDigitToLatin(char lang_fa)
    {
      if (lang_fa >= '۰' && lang_fa <= '۹')
        return (char)(lang_fa - 1728);
      else return lang_fa;
    }

    /// <summary>
    /// Expects "H:M" text: "08:30" gives 8 * 60 + 30 = 510. Anything after a second colon is
    /// ignored. A missing colon throws IndexOutOfRangeException, and a non-numeric part throws
    /// FormatException.
    /// </summary>
    public static int ParseTimeToMinutes(string c)
    {
      string[] ctrl = c.Split(':');
      int h = int.Parse(ctrl[0]);
      int m = int.Parse(ctrl[1]);
      return h * 60 + m;
    }

    /// <summary>
    /// Inverse of ParseTimeToMinutes: 510 gives "08:30". Hours are not wrapped at 24, so 1500 gives
    /// "25:00".
    /// </summary>
    public static string FormatMinutesAsTime(int c)
    {
      int h = c / 60;
      int m = c % 60;
      return h.ToString("00") + ":" + m.ToString("00");
    }

    /// <summary>
    /// Same fields as FormatPersianDateYmd without separators, such as "14020105". Because month
    /// and day have a fixed width, these strings sort in date order for four-digit years.
    /// </summary>
    public static string FormatPersianDateCompact(DateTime c)
    {
      PersianCalendar pc = new PersianCalendar();
      string year = pc.GetYear(c).ToString();
      string month = pc.GetMonth(c).ToString("00");
      string day = pc.GetDayOfMonth(c).ToString("00");
      return year + month + day;
    }

    /// <summary>
    /// Spells the whole date in words, using NumberToPersianWords for day and year and
    /// SpellNumberString for the month. NumberToPersianWords("1402") yields "یک هزار و چهارصد و
    /// دو", and the Replace drops the leading "یک " so the year reads "هزار و چهارصد و دو".
    /// </summary>
    public static string FormatPersianDatePadded(DateTime c)
    {
      PersianCalendar pc = new PersianCalendar();
      string year = pc.GetYear(c).ToString();
      string month = pc.GetMonth(c).ToString();
      string day = pc.GetDayOfMonth(c).ToString();
      year = PersianFormatting.NumberToPersianWords(year).Replace("یک هزار", "هزار");
      day = PersianFormatting.NumberToPersianWords(day);
      month = PersianFormatting.SpellNumberString(month);
      return day + @" " + month + @" " + year;
    }

    /// <summary>
    /// Splits on '/' and builds the DateTime through PersianCalendar, so "1402/01/05" is read as a
    /// Persian year, month and day. Fewer than three parts, a non-numeric part or a day outside the
    /// Persian month throws, and parts after the third are ignored.
    /// </summary>
    public static DateTime ParsePersianDate(string c)
    {
      PersianCalendar pc = new PersianCalendar();
      string[] ctrl = c.Split(new char[] { '/', });
      return new DateTime(int.Parse(ctrl[0]), int.Parse(ctrl[1]), int.Parse(ctrl[2]), pc);
    }

    /// <summary>
    /// Runs the same parse as ParsePersianDate and turns any exception into false, so it tells
    /// whether ParsePersianDate would succeed on the same string. A null c also returns false,
    /// because the exception from Split is caught.
    /// </summary>
    public static bool IsValidPersianDate(string c)
    {
      try
      {
        PersianCalendar pc = new PersianCalendar();
        string[] ctrl = c.Split(new char[] { '/', });
        DateTime d = new DateTime(int.Parse(ctrl[0]), int.Parse(ctrl[1]), int.Parse(ctrl[2]), pc);
        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Hundreds word for one digit. "0" and any unmatched input give "", which lets
    /// SpellThreeDigitGroup leave out an empty hundreds place.
    /// </summary>
    public static string SpellHundredsDigit(string c)
    {
      string s = "";
      switch (c)
      {
        case "0":
          s = "";
          break;
        case "1":
          s = "یکصد";
          break;
        case "2":
          s = "دویست";
          break;
        case "3":
          s = "سیصد";
          break;
        case "4":
          s = "چهارصد";
          break;
        case "5":
          s = "پانصد";
          break;
        case "6":
          s = "ششصد";
          break;
        case "7":
          s = "هفتصد";
          break;
        case "8":
          s = "هشتصد";
          break;
        case "9":
          s = "نهصد";
          break;
      }
      return s;
    }

    /// <summary>
    /// A one-character input is zero-padded so that "7" and "07" share a case. "00" and any string
    /// with no case, such as three characters, give "". Empty input returns "" before padding.
    /// </summary>
    public static string SpellTwoDigitNumber(string c)
    {
      string s = "";
      if (c.Length == 0)
        return "";

      if (c.Length == 1)
        c = "0" + c;

      switch (c)
      {
        case "00":
          s = "";
          break;
        case "01":
          s = "یک";
          break;
        case "02":
          s = "دو";
          break;
        case "03":
          s = "سه";
          break;
        case "04":
          s = "چهار";
          break;
        case "05":
          s = "پنج";
          break;
        case "06":
          s = "شش";
          break;
        case "07":
          s = "هفت";
          break;
        case "08":
          s = "هشت";
          break;
        case "09":
          s = "نه";
          break;
        case "10":
          s = "ده";
          break;
        case "11":
          s = "یازده";
          break;
        case "12":
          s = "دوازده";
          break;
        case "13":
          s = "سیزده";
          break;
        case "14":
          s = "چهارده";
          break;
        case "15":
          s = "پانزده";
          break;
        case "16":
          s = "شانزده";
          break;
        case "17":
          s = "هفده";
          break;
        case "18":
          s = "هجده";
          break;
        case "19":
          s = "نوزده";
          break;
        case "20":
          s = "بیست";
          break;
        case "21":
          s = "بیست و یک";
          break;
        case "22":
          s = "بیست و دو";
          break;
        case "23":
          s = "بیست و سه";
          break;
        case "24":
          s = "بیست و چهار";
          break;
        case "25":
          s = "بیست و پنج";
          break;
        case "26":
          s = "بیست و شش";
          break;
        case "27":
          s = "بیست و هفت";
          break;
        case "28":
          s = "بیست و هشت";
          break;
        case "29":
          s = "بیست و نه";
          break;
        case "30":
          s = "سی";
          break;
        case "31":
          s = "سی و یک";
          break;
        case "32":
          s = "سی و دو";
          break;
        case "33":
          s = "سی و سه";
          break;
        case "34":
          s = "سی و چهار";
          break;
        case "35":
          s = "سی و پنج";
          break;
        case "36":
          s = "سی و شش";
          break;
        case "37":
          s = "سی و هفت";
          break;
        case "38":
          s = "سی و هشت";
          break;
        case "39":
          s = "سی و نه";
          break;
        case "40":
          s = "چهل";
          break;
        case "41":
          s = "چهل و یک";
          break;
        case "42":
          s = "چهل و دو";
          break;
        case "43":
          s = "چهل و سه";
          break;
        case "44":
          s = "چهل و چهار";
          break;
        case "45":
          s = "چهل و پنج";
          break;
        case "46":
          s = "چهل و شش";
          break;
        case "47":
          s = "چهل و هفت";
          break;
        case "48":
          s = "چهل و هشت";
          break;
        case "49":
          s = "چهل و نه";
          break;
        case "50":
          s = "پنجاه";
          break;
        case "51":
          s = "پنجاه و یک";
          break;
        case "52":
          s = "پنجاه و دو";
          break;
        case "53":
          s = "پنجاه و سه";
          break;
        case "54":
          s = "پنجاه و چهار";
          break;
        case "55":
          s = "پنجاه و پنج";
          break;
        case "56":
          s = "پنجاه و شش";
          break;
        case "57":
          s = "پنجاه و هفت";
          break;
        case "58":
          s = "پنجاه و هشت";
          break;
        case "59":
          s = "پنجاه و نه";
          break;
        case "60":
          s = "شصت";
          break;
        case "61":
          s = "شصت و یک";
          break;
        case "62":
          s = "شصت و دو";
          break;
        case "63":
          s = "شصت و سه";
          break;
        case "64":
          s = "شصت و چهار";
          break;
        case "65":
          s = "شصت و پنج";
          break;
        case "66":
          s = "شصت و شش";
          break;
        case "67":
          s = "شصت و هفت";
          break;
        case "68":
          s = "شصت و هشت";
          break;
        case "69":
          s = "شصت و نه";
          break;
        case "70":
          s = "هفتاد";
          break;
        case "71":
          s = "هفتاد و یک";
          break;
        case "72":
          s = "هفتاد و دو";
          break;
        case "73":
          s = "هفتاد و سه";
          break;
        case "74":
          s = "هفتاد و چهار";
          break;
        case "75":
          s = "هفتاد و پنج";
          break;
        case "76":
          s = "هفتاد و شش";
          break;
        case "77":
          s = "هفتاد و هفت";
          break;
        case "78":
          s = "هفتاد و هشت";
          break;
        case "79":
          s = "هفتاد و نه";
          break;
        case "80":
          s = "هشتاد";
          break;
        case "81":
          s = "هشتاد و یک";
          break;
        case "82":
          s = "هشتاد و دو";
          break;
        case "83":
          s = "هشتاد و سه";
          break;
        case "84":
          s = "هشتاد و چهار";
          break;
        case "85":
          s = "هشتاد و پنج";
          break;
        case "86":
          s = "هشتاد و شش";
          break;
        case "87":
          s = "هشتاد و هفت";
          break;
        case "88":
          s = "هشتاد و هشت";
          break;
        case "89":
          s = "هشتاد و نه";
          break;
        case "90":
          s = "نود";
          break;
        case "91":
          s = "نود و یک";
          break;
        case "92":
          s = "نود و دو";
          break;
        case "93":
          s = "نود و سه";
          break;
        case "94":
          s = "نود و چهار";
          break;
        case "95":
          s = "نود و پنج";
          break;
        case "96":
          s = "نود و شش";
          break;
        case "97":
          s = "نود و هفت";
          break;
        case "98":
          s = "نود و هشت";
          break;
        case "99":
          s = "نود و نه";
          break;
      }
      return s;
    }

    /// <summary>
    /// Left-pads to three digits, so "7" becomes "007", then joins the hundreds word and the
    /// two-digit word. The " و " joiner is added only when both parts are non-zero: "205" gives
    /// "دویست و پنج", "200" gives "دویست" alone, and "007" gives just "هفت". "000" returns "" so
    /// callers can skip empty groups.
    /// </summary>
    public static string SpellThreeDigitGroup(string c)
    {
      if (c.Length == 0)
        return "";

      if (c.Length == 1)
        c = "0" + c;

      if (c.Length == 2)
        c = "0" + c;

      if (c == "000")
        return "";

      string and = "";
      if (c.Substring(1, 2) != "00" && c.Substring(0, 1) != "0")
        and = " و ";

      string s = PersianFormatting.SpellHundredsDigit(c.Substring(0, 1)) + and + PersianFormatting.SpellTwoDigitNumber(c.Substring(1, 2));

      return s;
    }

    /// <summary>
    /// Pads the digit string with leading zeros to 15 characters. Each if reassigns c, so the
    /// checks cascade and any length from 1 to 14 reaches 15. The five three-character groups are
    /// then spelled with SpellThreeDigitGroup, each followed by its scale word, with " و " between
    /// non-zero parts. For example, "1001" pads to "000000000001001" and gives "یک" + " هزار" + " و
    /// " + "یک" = "یک هزار و یک".
    /// </summary>
    public static string NumberToPersianWords(string c)
    {
      string s = "";
      // Empty input is treated as zero rather than padded.
      if (c.Length == 0)
      {
        return "صفر";
      }
      if (c.Length == 1)
        c = "00" + c;

      if (c.Length == 2)
        c = "00" + c;

      if (c.Length == 3)
        c = "0" + c;

      if (c.Length == 4)
        c = "0" + c;

      if (c.Length == 5)
        c = "0" + c;

      if (c.Length == 6)
        c = "0" + c;

      if (c.Length == 7)
        c = "0" + c;

      if (c.Length == 8)
        c = "0" + c;

      if (c.Length == 9)
        c = "0" + c;

      if (c.Length == 10)
        c = "0" + c;

      if (c.Length == 11)
        c = "0" + c;

      if (c.Length == 12)
        c = "0" + c;

      if (c.Length == 13)
        c = "0" + c;

      if (c.Length == 14)
        c = "0" + c;

      if (c == "000000000000000")
        return "صفر";

      // The first group gets the same scale word as the thousands group, and the billions word
      // always follows it, added by the next branch or, when that group is zero, by the else
      // branch. For example, "1000000000000" pads to "001000000000000" and builds "یک هزار" + "
      // میلیارد و "; the end-of-method trim then leaves "یک هزار میلیارد".
      if (c.Substring(0, 3) != "000")
      {
        s += SpellThreeDigitGroup(c.Substring(0, 3)) + " هزار";
        if (c.Substring(3, 12) != "000000000000" && c.Substring(3, 3) != "000")
          s += " و ";
      }
      // Each joiner below is added only when some later group still has a non-zero digit, so no "
      // و " leads into an empty tail.
      if (c.Substring(3, 3) != "000")
      {
        s += SpellThreeDigitGroup(c.Substring(3, 3)) + " میلیارد";
        if (c.Substring(6, 9) != "000000000")
          s += " و ";
      }
      else if (c.Substring(0, 3) != "000")
      {
        s += " میلیارد و ";
      }
      if (c.Substring(6, 3) != "000")
      {
        s += SpellThreeDigitGroup(c.Substring(6, 3)) + " میلیون";
        if (c.Substring(9, 6) != "000000")
          s += " و ";
      }
      if (c.Substring(9, 3) != "000")
      {
        s += SpellThreeDigitGroup(c.Substring(9, 3)) + " هزار";
        if (c.Substring(12, 3) != "000")
          s += " و ";
      }
      if (c.Substring(12, 3) != "000")
        s += SpellThreeDigitGroup(c.Substring(12, 3));

      // Removes the three-character " و " that the else branch leaves when every lower group is
      // zero.
      if (s.EndsWith("و "))
        return s.Substring(0, s.Length - 3);
      return s;
    }

    /// <summary>
    /// Spells a money amount in words, using DisplayData.FormatMoney as a precision. A value of 0
    /// or more rounds to a whole number and then to a multiple of 10^FormatMoney. A negative value
    /// keeps up to -FormatMoney decimal places and spells the fraction after a separator word.
    /// Negative amounts get a prefix word and are spelled by their magnitude.
    /// </summary>
    public static string FormatMoneyAmount(double c)
    {
      // This rounding happens before the sign check and uses Math.Round's default to-even midpoint
      // rule, so 2.5 becomes 2 and -2.5 becomes -2.
      if (DisplayData.FormatMoney >= 0)
        c = (long)Math.Round(c);
      long v;
      string s = "";
      int DigitPrecisionToRound = DisplayData.FormatMoney;
      if (c < 0)
      {
        c *= -1;
        s = "منفی ";
      }

      // Example with FormatMoney -2 and c = 12.5: v = 12 and t = round(0.5 * 100) = 50. The loop
      // strips trailing zeros down to t = 5, and the result is the words for 12 + " ممیز " + the
      // words for 5 + the one-digit suffix. Suffixes exist for fraction lengths 1 to 5; longer
      // fractions get none.
      if (DigitPrecisionToRound < 0)
      {
        v = (long)Math.Floor(c);
        long t = (long)Math.Round((c - Math.Floor(c)) * Math.Pow(10, DigitPrecisionToRound * -1), 0);
        while (t % 10 == 0 && t != 0)
        {
          t = t / 10;
          DigitPrecisionToRound += 1;
        }
        s += NumberToPersianWords(v.ToString());
        if (t > 0)
        {
          s += " ممیز " + NumberToPersianWords(t.ToString());
          switch (t.ToString().Length)
          {
            case 1:
              s += " دهم";
              break;
            case 2:
              s += " صدم";
              break;
            case 3:
              s += " هزارم";
              break;
            case 4:
              s += " ده هزارم";
              break;
            case 5:
              s += " صد هزارم";
              break;
          }
        }
      }
      else
      {
        // Divides by 10^p, rounds (to even on midpoints) and scales back. With p = 3, 12345
        // becomes round(12.345) = 12 and then 12000, and 2500 becomes round(2.5) = 2 and then
        // 2000. With p = 0 the result is the whole number from the earlier rounding.
        v = (long)(Math.Round(c / Math.Pow(10, DigitPrecisionToRound), 0) * Math.Pow(10, DigitPrecisionToRound));
        s += NumberToPersianWords(v.ToString());
      }
      return s;
    }

    /// <summary>
    /// Counts days as the difference between the first day of the next Persian month and the first
    /// day of this one, rolling month 12 into month 1 of y + 1, so the last month follows
    /// PersianCalendar's leap years. A y or m that PersianCalendar rejects makes the DateTime
    /// constructor throw.
    /// </summary>
    public static int GetDaysInPersianMonth(int y, int m)
    {
      PersianCalendar pc = new PersianCalendar();
      DateTime s = new DateTime(y, m, 1, pc);
      DateTime e = (m >= 12 ? new DateTime(y + 1, 1, 1, pc) : new DateTime(y, m + 1, 1, pc));
      return (int)e.Subtract(s).TotalDays;
    }

    /// <summary>
    /// Same instant as CreatePersianDate: midnight at the start of Persian day 1 of month m,
    /// returned as a DateTime.
    /// </summary>
    public static DateTime CreatePersianMonthStartDate(int y, int m)
    {
      PersianCalendar pc = new PersianCalendar();
      return pc.ToDateTime(y, m, 1, 0, 0, 0, 0);
    }

    /// <summary>
    /// s is midnight of the first day and e is midnight of the last day, so any moment after
    /// midnight on the last day compares greater than e. Both outs are always assigned non-null
    /// values.
    /// </summary>
    public static void GetPersianMonthRange(int y, int m, out DateTime? s, out DateTime? e)
    {
      PersianCalendar pc = new PersianCalendar();
      s = new DateTime(y, m, 1, pc);
      e = (m >= 12 ? new DateTime(y + 1, 1, 1, pc) : new DateTime(y, m + 1, 1, pc));
      e = e.Value.AddDays(-1);
    }

    /// <summary>
    /// Returns true for zero written in Latin or Persian digits and for "0.00" in both forms;
    /// "۰/۰۰" is what LocalizeNumberSeparators makes from "0.00" under the Persian setting. Other
    /// spellings, such as "0.0" or text with spaces, return false.
    /// </summary>
    public static bool IsSpecialDayCode(string c)
    {
      if (c == "0" || c == "۰" || c == "0.00" || c == "۰/۰۰")
        return true;
      return false;
    }

    /// <summary>
    /// Lowercases with the current culture, then replaces the Arabic yeh and kaf characters with
    /// the Persian ones, so text written with either form compares equal afterwards.
    /// </summary>
    public static string NormalizePersianLetters(string c)
    {
      return c.ToLower().Replace('ي', 'ی').Replace('ك', 'ک');
    }

    /// <summary>
    /// Gregorian month/day/year with literal slashes, such as "03/15/2024". Unlike a '/' in a
    /// DateTime.ToString pattern, these slashes do not depend on culture. ParseDateOrDefault reads
    /// the same order back.
    /// </summary>
    public static string FormatMonthDayYear(DateTime c)
    {
      return c.Month.ToString("00") + "/" + c.Day.ToString("00") + "/" + c.Year.ToString("0000");
    }

    /// <summary>
    /// Reads the "MM/dd/yyyy" parts as month, day and year. A parse error, a missing part or an
    /// invalid date returns a fixed fallback date instead of throwing.
    /// </summary>
    public static DateTime ParseDateOrDefault(string c)
    {
      try
      {
        string[] d = c.Split(new char[] { '/' });
        return new DateTime(Int32.Parse(d[2]), Int32.Parse(d[0]), Int32.Parse(d[1]));
      }
      catch
      {
        string[] d = c.Split(new char[] { '/' });
        return new DateTime(2017, 1, 1);
      }
    }

    /// <summary>
    /// Persian-calendar year of c, such as 1402.
    /// </summary>
    public static int GetPersianYear(DateTime c)
    {
      PersianCalendar pc = new PersianCalendar();
      return pc.GetYear(c);
    }

    /// <summary>
    /// Persian-calendar month of c, from 1 to 12.
    /// </summary>
    public static int GetPersianMonth(DateTime c)
    {
      PersianCalendar pc = new PersianCalendar();
      return pc.GetMonth(c);
    }

    /// <summary>
    /// Joins the year and the zero-padded month into one integer: year 1402, month 7 gives
    /// "140207", which is 140207. These keys sort chronologically, and SpellHundredsOrdinal splits
    /// them back.
    /// </summary>
    public static int GetPersianYearMonthKey(DateTime c)
    {
      PersianCalendar pc = new PersianCalendar();
      string year = pc.GetYear(c).ToString();
      string month = pc.GetMonth(c).ToString("00");
      return Int32.Parse(year + month);
    }

    /// <summary>
    /// Appends quarter digit 1 to 4 for months 1–3, 4–6, 7–9 and 10–12, so Persian month 5 of 1402
    /// gives 14022. SpellTensOrdinal turns this back into a label and a year.
    /// </summary>
    public static int GetPersianYearQuarterCode(DateTime c)
    {
      PersianCalendar pc = new PersianCalendar();
      string year = pc.GetYear(c).ToString();
      string month = pc.GetMonth(c).ToString("00");
      string day = "";
      if (month == "01" || month == "02" || month == "03")
      {
        day = "1";
      }
      else if (month == "04" || month == "05" || month == "06")
      {
        day = "2";
      }
      else if (month == "07" || month == "08" || month == "09")
      {
        day = "3";
      }
      else if (month == "10" || month == "11" || month == "12")
      {
        day = "4";
      }
      return Int32.Parse(year + day);
    }

    /// <summary>
    /// Same encoding as GetPersianYearQuarterCode, but it reads c.Year and c.Month directly, which
    /// are the DateTime's Gregorian fields, with no PersianCalendar. Year 2024, month 8 gives
    /// 20243, which SpellTensNumber renders as "Q3 2024".
    /// </summary>
    public static int GetPersianYearSeasonCode(DateTime c)
    {
      string year = c.Year.ToString();
      string month = c.Month.ToString("00");
      string day = "";
      if (month == "01" || month == "02" || month == "03")
      {
        day = "1";
      }
      else if (month == "04" || month == "05" || month == "06")
      {
        day = "2";
      }
      else if (month == "07" || month == "08" || month == "09")
      {
        day = "3";
      }
      else if (month == "10" || month == "11" || month == "12")
      {
        day = "4";
      }
      return Int32.Parse(year + day);
    }

    /// <summary>
    /// Midnight of the month's last day: the first day of the next month (month 12 rolls into year
    /// y + 1) minus one day. This equals the e value from GetPersianMonthRange.
    /// </summary>
    public static DateTime GetLastDayOfPersianMonth(int y, int m)
    {
      PersianCalendar pc = new PersianCalendar();
      DateTime s = (m >= 12 ? new DateTime(y + 1, 1, 1, pc) : new DateTime(y, m + 1, 1, pc));
      s = s.AddDays(-1);
      return s;
    }

    /// <summary>
    /// Midnight on Persian day 1 of month m in year y; a y or m out of range throws.
    /// </summary>
    public static DateTime CreatePersianDate(int y, int m)
    {
      PersianCalendar pc = new PersianCalendar();
      return new DateTime(y, m, 1, pc);
    }
  }
}
