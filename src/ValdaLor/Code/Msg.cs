namespace ValdaLor.Code
{
    /// <summary>
    /// متن پیغام ها
    /// </summary>
    public static class Msg
    {
        public static string Info = "پیغام";

        public static string Err = "خطا در ارسال پیامک: ";

        public static string Empty = "";

        public static string D12 = "ارسال پیامک غیر فعال است.";

        public static string D12dot1 = "ارتباط با اینترنت برقرار نیست.";

        public static string D12dot2 = "پاسخ پنل پیامک قابل خواندن نیست.";

        public static string D13 = "شماره موبایل گیرنده وارد نشده است.";

        public static string D14 = "متن پیامک خالی است.";

        public static string D15 = "پنل پیامک انتخاب نشده است.";

        public static string D16 = "پنل پیامک انتخاب شده یافت نشد.";
    }
}
