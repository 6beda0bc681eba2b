namespace ValdaLor.MdiTabStrip
{
    /// <summary>The window state the strip gives an MDI child when it adds its tab.</summary>
    public enum MdiChildWindowState
    {
        Normal,
        Maximized
    }
}
