namespace ValdaLor.Code
{
    /// <summary>Financial document types.</summary>
    public enum FinanceTypes
    {
        Received,
        Pay,
        Fund,
        Harvest,
        Income,
        Cost,
        BuyCheck,
        SellCheck,
        Transfer,
        Wage,
        Dealing,
    }
}
