namespace ValdaLor.Code
{
    /// <summary>Document types: invoices and the financial documents.</summary>
    public enum DocTypes
    {
        Factor = 0,
        SellFactor = 1,
        BuyFactor = 2,
        ReturnFactor = 3,
        BackFactor = 4,
        PreSellFactor = 5,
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
        Creditor,
        Debtor,
        Enter,
        Exit,
        InBack,
        OutBack,
    }
}
