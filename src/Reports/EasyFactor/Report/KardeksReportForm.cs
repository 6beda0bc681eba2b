using System;
using System.Data.OleDb;
using ValdaLor.Controls;

namespace EasyFactor.Report
{
    /// <summary>One product's stock card: each document that moved it, in and out, and the balance after it; a start
    /// date brings the balance before it forward.</summary>
    public class KardeksReportForm : SimpleReportForm
    {
        private readonly System.Windows.Forms.ToolStripComboBox productBox;

        public KardeksReportForm() : base("KardeksReportForm", "گزارش کاردکس کالاها", true)
        {
            productBox = AddFilter("کالا", "انتخاب کالا", "SELECT ID, Name FROM Product ORDER BY Name");
        }

        protected override void Fill()
        {
            ColumnsList.AddRange(new[] { "ردیف", "تاریخ", "نوع سند", "شماره سند", "شخص", "ورودی", "خروجی", "مانده" });
            if (SelectedId(productBox) == 0)
            {
                MessageBoxFa.Show("کالایی انتخاب نشده است.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            var command = new OleDbCommand("SELECT Factor.DocType, Factor.FactorCode, Factor.UserDate, tblPersons.py_esname, Factor_Item.I_EnterCount " +
                "FROM Factor LEFT JOIN tblPersons ON tblPersons.py_id = Factor.MoshtariId, Factor_Item WHERE Factor_Item.Factor_Id = Factor.Id " +
                "AND Factor_Item.Kind = 0 AND Factor.IsDelete = False AND Factor.DocType BETWEEN 1 AND 4 AND Factor_Item.Item_Id = ? " +
                "ORDER BY Factor.UserDate, Factor.Id, Factor_Item.Id", DataAccess.DatabaseHelper.MainConnection);
            command.Parameters.AddWithValue("@Item_Id", SelectedId(productBox));
            OleDbDataReader reader = command.ExecuteReader();
            double balance = 0;
            int row = 0;
            bool opening = FromDate.HasValue;
            while (reader.Read())
            {
                DateTime date = reader["UserDate"] is DateTime ? (DateTime)reader["UserDate"] : DateTime.MinValue;
                int docType = (int)reader["DocType"];
                double quantity = double.Parse(reader["I_EnterCount"].ToString());
                double inQty = docType == 2 || docType == 3 ? quantity : 0;
                double outQty = docType == 1 || docType == 4 ? quantity : 0;
                if (ToDate.HasValue && date.Date > ToDate.Value.Date)
                    break;
                if (FromDate.HasValue && date.Date < FromDate.Value.Date)
                {
                    balance += inQty - outQty;
                    continue;
                }
                if (opening)
                {
                    ReportRows.Add(new[] { "", "", "مانده از قبل", "", "", "", "", Number(balance, false) });
                    opening = false;
                }
                balance += inQty - outQty;
                ReportRows.Add(new[] { (++row).ToString(), PersianCalendarUtilities.PersianFormatting.FormatDateDisplay(date), DocTypeName(docType),
                    reader["FactorCode"].ToString(), reader["py_esname"].ToString(), Number(inQty, false), Number(outQty, false), Number(balance, false) });
            }
            reader.Close();
        }
    }
}
