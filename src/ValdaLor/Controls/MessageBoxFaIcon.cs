namespace ValdaLor.Controls
{
    /// <summary>
    /// نماد پیغام فارسی
    /// </summary>
    public enum MessageBoxFaIcon
    {
        Error,
        Information,
        Question
    }
}
