namespace ValdaLor.Forms
{
    /// <summary>نوع مقدار یک ستون اکسل: متن، عدد یا تاریخ</summary>
    public enum ExcelDataType
    {
        String,
        Double,
        Date,
    }
}
