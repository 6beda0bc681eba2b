using ValdaLor.Code;
using Constants = ValdaLor.Classes.Constants;

namespace EasyFactor.Factor
{
    /// <summary>
    /// برگشت از فروش: فرم فاکتور فروش برای کالای برگشتی مشتری
    /// </summary>
    public class ReturnAddForm : SellAddForm
    {
        public ReturnAddForm(int id, string mode) : base(id, mode, DocTypes.ReturnFactor, Constants.FactorPatterns.SellBack, "برگشت از فروش")
        {
        }
    }
}
