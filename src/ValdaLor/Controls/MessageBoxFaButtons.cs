namespace ValdaLor.Controls
{
    /// <summary>
    /// دکمه های پیغام فارسی
    /// </summary>
    public enum MessageBoxFaButtons
    {
        OK,
        YesNo
    }
}
