using System.Data.OleDb;

namespace EasyFactor.Report
{
    /// <summary>The services sold in the date range: how many of each and for how much.</summary>
    public class ServiceReportForm : SimpleReportForm
    {
        public ServiceReportForm() : base("ServiceReportForm", "گزارش خدمات", true)
        {
        }

        protected override void Fill()
        {
            ColumnsList.AddRange(new[] { "ردیف", "کد خدمات", "شرح خدمات", "تعداد", "مبلغ" });
            OleDbDataReader reader = Read("SELECT Service.Code, Service.Name, SUM(Factor_Item.I_EnterCount) AS Quantity, SUM(Factor_Item.SaleMali) AS Amount " +
                "FROM Factor, Factor_Item, Service WHERE Factor_Item.Factor_Id = Factor.Id AND Service.ID = Factor_Item.Item_Id AND Factor_Item.Kind = 1 " +
                "AND Factor.IsDelete = False AND Factor.DocType = 1 {where} GROUP BY Service.ID, Service.Code, Service.Name ORDER BY Service.Code, Service.Name", "Factor.UserDate");
            double sum = 0;
            while (reader.Read())
            {
                sum += double.Parse(reader["Amount"].ToString());
                ReportRows.Add(new[] { (ReportRows.Count + 1).ToString(), reader["Code"].ToString(), reader["Name"].ToString(),
                    Number(reader["Quantity"], false), Number(reader["Amount"], true) });
            }
            reader.Close();
            SumLine = new[] { "جمع", Number(sum, true) };
        }
    }
}
