using System.Data.OleDb;

namespace EasyFactor.Report
{
    /// <summary>The totals of every document type in the date range: how many, their amount, discount, tax, what was
    /// paid on them and what remains.</summary>
    public class FullReportForm : SimpleReportForm
    {
        public FullReportForm() : base("FullReportForm", "گزارش کلی اسناد", true)
        {
        }

        protected override void Fill()
        {
            ColumnsList.AddRange(new[] { "ردیف", "نوع سند", "تعداد", "جمع مبلغ", "تخفیف", "مالیات", "پرداختی", "مانده" });
            OleDbDataReader reader = Read("SELECT DocType, COUNT(*) AS Cnt, SUM(Moshtari_Mali) AS Total, SUM(Free_Tas) AS Discount, " +
                "SUM(Tax_Ent + Tax_Exit) AS Tax, SUM(Enter_Price) AS Paid FROM Factor WHERE IsDelete = False AND DocType BETWEEN 1 AND 5 {where} " +
                "GROUP BY DocType ORDER BY DocType", "UserDate");
            while (reader.Read())
            {
                double total = double.Parse(reader["Total"].ToString());
                double paid = double.Parse(reader["Paid"].ToString());
                ReportRows.Add(new[] { (ReportRows.Count + 1).ToString(), DocTypeName((int)reader["DocType"]), reader["Cnt"].ToString(),
                    Number(total, true), Number(reader["Discount"], true), Number(reader["Tax"], true), Number(paid, true), Number(total - paid, true) });
            }
            reader.Close();
        }
    }
}
