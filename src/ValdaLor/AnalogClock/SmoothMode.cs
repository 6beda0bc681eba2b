namespace ValdaLor.AnalogClock
{
    /// <summary>How the edges of a marker are drawn.</summary>
    public enum SmoothMode
    {
        AntiAlias
    }
}
