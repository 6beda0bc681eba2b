namespace ValdaLor.Code
{
    /// <summary>How the value of an SMS keyword is written into a message.</summary>
    public enum SMSDataType
    {
        String,
        Number,
        Money,
        Date,
        Time,
    }
}
