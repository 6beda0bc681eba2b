namespace ValdaLor.Classes.Constants
{
    /// <summary>The values of DisplayInfo.AutoSizeList: 2 keeps the columns' own widths.</summary>
    public static class AutoSizeList
    {
        public const int No = 2;
    }
}
