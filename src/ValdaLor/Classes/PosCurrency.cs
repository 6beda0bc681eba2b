namespace ValdaLor.Classes
{
    /// <summary>
    /// واحد پول هایی که کارتخوان می پذیرد (DisplayInfo.Currency). کارتخوان مبلغ را به ریال می گیرد:
    /// مبلغ به ریال همان گونه فرستاده می شود و مبلغ به تومان (Toman2) در 10 ضرب می شود.
    /// </summary>
    public static class PosCurrency
    {
        public const string Toman = "ریال";
        public const string Toman2 = "تومان";
    }
}
