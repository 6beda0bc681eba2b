namespace ValdaLor.Code
{
    /// <summary>The document an SMS section is sent for.</summary>
    public enum SMSTypes
    {
        None,
        SellFactor,
    }
}
