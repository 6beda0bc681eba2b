namespace ValdaLor.AnalogClock
{
    /// <summary>The frame of the dial.</summary>
    public enum BorderStyles
    {
        SingleBorder, Round
    }
}
