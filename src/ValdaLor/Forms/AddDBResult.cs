namespace ValdaLor.Forms
{
    /// <summary>نتیجه ثبت یک سطر اکسل در بانک اطلاعاتی؛ None برای سطری که ثبت نشده است</summary>
    public enum AddDBResult
    {
        None,
        Insert,
        Update,
        Ignored,
        Fail,
    }
}
