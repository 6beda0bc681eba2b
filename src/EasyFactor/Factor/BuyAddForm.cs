using ValdaLor.Code;
using Constants = ValdaLor.Classes.Constants;

namespace EasyFactor.Factor
{
    /// <summary>
    /// فاکتور خرید: فرم فاکتور فروش برای خرید از فروشنده
    /// </summary>
    public class BuyAddForm : SellAddForm
    {
        public BuyAddForm(int id, string mode) : base(id, mode, DocTypes.BuyFactor, Constants.FactorPatterns.Buy, "فاکتور خرید")
        {
        }
    }
}
