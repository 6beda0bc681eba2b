namespace ValdaLor.Controls
{
    /// <summary>
    /// دکمه ای که کاربر در پیغام فارسی زده است
    /// </summary>
    public enum MBFDialogResult
    {
        Yes,
        No,
        OK
    }
}
