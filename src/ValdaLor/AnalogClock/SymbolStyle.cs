namespace ValdaLor.AnalogClock
{
    /// <summary>How an hour number is placed on the dial (around it in an ellipse, or upright).</summary>
    public enum SymbolStyle
    {
        Ellipse, Upright
    }
}
