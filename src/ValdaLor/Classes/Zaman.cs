using System;
using System.Globalization;

namespace ValdaLor.Classes
{
    /// <summary>
    /// تاریخ قمری (هجری) از تقویم هجری دات نت
    /// </summary>
    public static class Zaman
    {
        private static readonly HijriCalendar Hijri = new HijriCalendar();

        private static readonly string[] MonthNames =
        {
            "محرم", "صفر", "ربیع الاول", "ربیع الثانی", "جمادی الاول", "جمادی الثانی",
            "رجب", "شعبان", "رمضان", "شوال", "ذیقعده", "ذیحجه"
        };

        private static readonly string[] DayNames =
        {
            "الاحد", "الاثنین", "الثلاثاء", "الاربعاء", "الخمیس", "الجمعه", "السبت"
        };

        /// <summary>
        /// نام عربی روز هفته
        /// </summary>
        public static string GetQamariDay(DateTime date)
        {
            return DayNames[(int)Hijri.GetDayOfWeek(date)];
        }

        /// <summary>
        /// روز، نام ماه و سال قمری
        /// </summary>
        public static string GetLongQamariDate(DateTime date)
        {
            return Hijri.GetDayOfMonth(date) + " " + MonthNames[Hijri.GetMonth(date) - 1] + " " + Hijri.GetYear(date);
        }
    }
}
