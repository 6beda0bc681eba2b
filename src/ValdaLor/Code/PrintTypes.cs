namespace ValdaLor.Code
{
    /// <summary>Paper of a printed invoice.</summary>
    public enum PrintTypes
    {
        A4,
        A5,
        Thermal,
    }
}
