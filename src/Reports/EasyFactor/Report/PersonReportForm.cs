using System.Data.OleDb;

namespace EasyFactor.Report
{
    /// <summary>Persons with their totals in the date range: sales, buys, returns both ways and the account balance.</summary>
    public class PersonReportForm : SimpleReportForm
    {
        private readonly System.Windows.Forms.ToolStripComboBox groupBox;

        public PersonReportForm() : base("PersonReportForm", "مانده حساب اشخاص", true)
        {
            groupBox = AddFilter("گروه", "همه گروه ها", "SELECT ID, title FROM groups WHERE type = 1 ORDER BY title");
        }

        protected override void Fill()
        {
            ColumnsList.AddRange(new[] { "ردیف", "کد", "نام صاحب حساب", "شماره همراه", "فروش", "برگشت از فروش", "خرید", "برگشت از خرید", "مانده" });
            string group = SelectedId(groupBox) == 0 ? "" : " WHERE tblPersons.py_groupid = " + SelectedId(groupBox);
            OleDbDataReader reader = Read("SELECT tblPersons.py_code, tblPersons.py_esname, tblPersons.py_mobile, " +
                "SUM(IIF(f.DocType = 1, f.Moshtari_Mali, 0)) AS Sell, SUM(IIF(f.DocType = 3, f.Moshtari_Mali, 0)) AS SellBack, " +
                "SUM(IIF(f.DocType = 2, f.Moshtari_Mali, 0)) AS Buy, SUM(IIF(f.DocType = 4, f.Moshtari_Mali, 0)) AS BuyBack, " +
                "SUM(IIF(f.DocType IN (1, 4), f.Moshtari_Mali - f.Enter_Price, IIF(f.DocType IN (2, 3), f.Enter_Price - f.Moshtari_Mali, 0))) AS Balance " +
                "FROM tblPersons LEFT JOIN (SELECT MoshtariId, DocType, Moshtari_Mali, Enter_Price FROM Factor WHERE IsDelete = False {where}) AS f " +
                "ON f.MoshtariId = tblPersons.py_id" + group +
                " GROUP BY tblPersons.py_id, tblPersons.py_code, tblPersons.py_esname, tblPersons.py_mobile ORDER BY tblPersons.py_esname", "UserDate");
            double sum = 0;
            while (reader.Read())
            {
                double balance = double.Parse(reader["Balance"].ToString());
                sum += balance;
                ReportRows.Add(new[] { (ReportRows.Count + 1).ToString(), reader["py_code"].ToString(), reader["py_esname"].ToString(),
                    ValdaLor.Classes.StringTools.AddHiddenChar(reader["py_mobile"].ToString()), Number(reader["Sell"], true), Number(reader["SellBack"], true),
                    Number(reader["Buy"], true), Number(reader["BuyBack"], true), Number(balance, true) });
            }
            reader.Close();
            SumLine = new[] { "جمع", Number(sum, true) };
        }
    }
}
