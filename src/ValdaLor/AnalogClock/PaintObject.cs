namespace ValdaLor.AnalogClock
{
    /// <summary>How a part of the clock is painted: outlined with a pen or filled.</summary>
    public enum PaintObject
    {
        Brush, Fill
    }
}
