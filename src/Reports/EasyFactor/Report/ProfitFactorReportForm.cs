using System.Data.OleDb;

namespace EasyFactor.Report
{
    /// <summary>The profit of each sale invoice in the date range (or of the one invoice given): its lines' amount less
    /// the discounts and the cost of the goods, each at the buy price of its line or else of the product.</summary>
    public class ProfitFactorReportForm : SimpleReportForm
    {
        private readonly int factorId;

        public ProfitFactorReportForm(int factorId) : base("ProfitFactorReportForm", "گزارش سود فاکتورها", true)
        {
            this.factorId = factorId;
        }

        protected override void Fill()
        {
            ColumnsList.AddRange(new[] { "ردیف", "شماره فاکتور", "تاریخ", "شخص", "مبلغ فروش", "تخفیف", "بهای تمام شده", "سود" });
            OleDbDataReader reader = Read("SELECT Factor.Id, Factor.FactorCode, Factor.UserDate, tblPersons.py_esname, Factor.Free_Tas, " +
                "SUM(Factor_Item.SaleMali) AS Sale, SUM(Factor_Item.Discount) AS Discount, " +
                "SUM(Factor_Item.I_EnterCount * IIF(Factor_Item.BuyPrice > 0, Factor_Item.BuyPrice, Nz(Product.BuyPrice, 0))) AS Cost " +
                "FROM Factor LEFT JOIN tblPersons ON tblPersons.py_id = Factor.MoshtariId, Factor_Item LEFT JOIN Product ON Product.ID = Factor_Item.Item_Id AND Factor_Item.Kind = 0 " +
                "WHERE Factor_Item.Factor_Id = Factor.Id AND Factor.IsDelete = False AND Factor.DocType = 1" +
                (factorId == 0 ? "" : " AND Factor.Id = " + factorId) + " {where} " +
                "GROUP BY Factor.Id, Factor.FactorCode, Factor.UserDate, tblPersons.py_esname, Factor.Free_Tas ORDER BY Factor.UserDate, Factor.Id", "Factor.UserDate");
            double saleSum = 0, discountSum = 0, costSum = 0;
            while (reader.Read())
            {
                double sale = double.Parse(reader["Sale"].ToString());
                double discount = double.Parse(reader["Discount"].ToString()) + double.Parse(reader["Free_Tas"].ToString());
                double cost = double.Parse(reader["Cost"].ToString());
                saleSum += sale;
                discountSum += discount;
                costSum += cost;
                ReportRows.Add(new[] { (ReportRows.Count + 1).ToString(), reader["FactorCode"].ToString(),
                    reader["UserDate"] is System.DateTime ? PersianCalendarUtilities.PersianFormatting.FormatDateDisplay((System.DateTime)reader["UserDate"]) : "",
                    reader["py_esname"].ToString(), Number(sale, true), Number(discount, true), Number(cost, true), Number(sale - discount - cost, true) });
            }
            reader.Close();
            SumLine = new[] { "جمع", Number(saleSum, true), Number(discountSum, true), Number(costSum, true), Number(saleSum - discountSum - costSum, true) };
        }
    }
}
