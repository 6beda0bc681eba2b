namespace ValdaLor.Classes
{
    /// <summary>The Type of a Log row.</summary>
    public static class LOG_TYPE
    {
        public const int BACKUP = 1;
    }
}
