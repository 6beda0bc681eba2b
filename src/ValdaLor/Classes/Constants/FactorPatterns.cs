namespace ValdaLor.Classes.Constants
{
    /// <summary>The document-number patterns, by the ID of their Pattern.</summary>
    public enum FactorPatterns
    {
        Sell = 1,
        Buy = 2,
        SellBack = 3,
        BuyBack = 4,
        PreSell = 5,
        Exit = 6,
        Member = 7,
    }
}
