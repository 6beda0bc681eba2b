namespace ValdaLor.Classes.Constants
{
    /// <summary>The editions of the program; the settings name the one that runs.</summary>
    public enum Softwares
    {
        Factor,
        Accounting,
        AccountingPlus,
        AS,
        Asset,
        Taxpayer,
        Inventory,
        Order,
        Bourse,
        Coin,
        Guard,
        Finance,
        Loan,
        Rollcall,
        Salary,
        SalaryPlus,
    }
}
