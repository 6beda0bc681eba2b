using System.Data.OleDb;

namespace EasyFactor.Report
{
    /// <summary>Products and their stock: what came in (buys, sales returns) and went out (sales, purchase returns)
    /// in the date range, and the balance.</summary>
    public class ProductReportForm : SimpleReportForm
    {
        private readonly System.Windows.Forms.ToolStripComboBox groupBox;

        public ProductReportForm() : base("ProductReportForm", "گزارش موجودی کالاها", true)
        {
            groupBox = AddFilter("گروه کالا", "همه گروه ها", "SELECT ID, title FROM groups WHERE type = 2 ORDER BY title");
        }

        protected override void Fill()
        {
            ColumnsList.AddRange(new[] { "ردیف", "کد کالا", "شرح کالا", "گروه", "واحد", "ورودی", "خروجی", "موجودی" });
            string group = SelectedId(groupBox) == 0 ? "" : " WHERE Product.GroupID = " + SelectedId(groupBox);
            OleDbDataReader reader = Read("SELECT Product.Code, Product.Name, g.title AS GroupName, Unit.Name AS UnitName, " +
                "SUM(IIF(m.DocType IN (2, 3), m.I_EnterCount, 0)) AS InQty, SUM(IIF(m.DocType IN (1, 4), m.I_EnterCount, 0)) AS OutQty " +
                "FROM ((Product LEFT JOIN groups g ON g.ID = Product.GroupID) LEFT JOIN Unit ON Unit.ID = Product.UnitID) " +
                "LEFT JOIN (SELECT Factor_Item.Item_Id, Factor.DocType, Factor_Item.I_EnterCount FROM Factor, Factor_Item " +
                "WHERE Factor_Item.Factor_Id = Factor.Id AND Factor_Item.Kind = 0 AND Factor.IsDelete = False {where}) AS m ON m.Item_Id = Product.ID" +
                group + " GROUP BY Product.ID, Product.Code, Product.Name, g.title, Unit.Name ORDER BY Product.Code, Product.Name", "Factor.UserDate");
            while (reader.Read())
            {
                double inQty = double.Parse(reader["InQty"].ToString());
                double outQty = double.Parse(reader["OutQty"].ToString());
                ReportRows.Add(new[] { (ReportRows.Count + 1).ToString(), reader["Code"].ToString(), reader["Name"].ToString(), reader["GroupName"].ToString(),
                    reader["UnitName"].ToString(), Number(inQty, false), Number(outQty, false), Number(inQty - outQty, false) });
            }
            reader.Close();
        }
    }
}
