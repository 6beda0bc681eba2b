namespace ValdaLor.AnalogClock
{
    /// <summary>The shape of a marker on the dial.</summary>
    public enum MarkerStyle
    {
        Square, ArrowHead
    }
}
