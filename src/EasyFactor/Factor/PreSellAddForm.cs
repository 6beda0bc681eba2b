using ValdaLor.Code;
using Constants = ValdaLor.Classes.Constants;

namespace EasyFactor.Factor
{
    /// <summary>
    /// پیش فاکتور (برگه فروش): فرم فاکتور فروش برای پیش فاکتور
    /// </summary>
    public class PreSellAddForm : SellAddForm
    {
        public PreSellAddForm(int id, string mode) : base(id, mode, DocTypes.PreSellFactor, Constants.FactorPatterns.PreSell, "پیش فاکتور فروش")
        {
        }
    }
}
