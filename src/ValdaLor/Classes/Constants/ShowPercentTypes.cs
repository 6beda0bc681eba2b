namespace ValdaLor.Classes.Constants
{
    /// <summary>The values of DisplayInfo.ShowPercent: 2 shows the discount and tax percents beside the amounts.</summary>
    public static class ShowPercentTypes
    {
        public const int PercentInColumn = 2;
    }
}
