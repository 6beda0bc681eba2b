using System;
using System.Data.OleDb;
using ValdaLor.Controls;

namespace EasyFactor.Report
{
    /// <summary>One person's account turnover: each invoice as debit and credit and the balance after it (sales and
    /// purchase returns: the invoice is debit, the payment credit; buys and sales returns the other way round, as
    /// SalesHelper.GetPreviousBalance counts them); a start date brings the balance before it forward.</summary>
    public class GardeshReportForm : SimpleReportForm
    {
        private readonly System.Windows.Forms.ToolStripComboBox personBox;

        public GardeshReportForm(int personId) : base("GardeshReportForm", "گزارش گردش حساب اشخاص", true)
        {
            personBox = AddFilter("شخص", "انتخاب شخص", "SELECT py_id, py_esname FROM tblPersons ORDER BY py_esname");
            for (int i = 0; i < personBox.Items.Count; i++)
            {
                if (((ComboItem)personBox.Items[i]).Id == personId)
                    personBox.SelectedIndex = i;
            }
        }

        protected override void Fill()
        {
            ColumnsList.AddRange(new[] { "ردیف", "تاریخ", "نوع سند", "شماره سند", "شرح", "بدهکار", "بستانکار", "مانده" });
            if (SelectedId(personBox) == 0)
            {
                MessageBoxFa.Show("شخصی انتخاب نشده است.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            var command = new OleDbCommand("SELECT DocType, FactorCode, UserDate, Comment, Moshtari_Mali, Enter_Price FROM Factor " +
                "WHERE IsDelete = False AND DocType BETWEEN 1 AND 4 AND MoshtariId = ? ORDER BY UserDate, Id", DataAccess.DatabaseHelper.MainConnection);
            command.Parameters.AddWithValue("@MoshtariId", SelectedId(personBox));
            OleDbDataReader reader = command.ExecuteReader();
            double balance = 0;
            double debitSum = 0;
            double creditSum = 0;
            int row = 0;
            bool opening = FromDate.HasValue;
            while (reader.Read())
            {
                DateTime date = reader["UserDate"] is DateTime ? (DateTime)reader["UserDate"] : DateTime.MinValue;
                int docType = (int)reader["DocType"];
                double amount = double.Parse(reader["Moshtari_Mali"].ToString());
                double paid = double.Parse(reader["Enter_Price"].ToString());
                double debit = docType == 1 || docType == 4 ? amount : paid;
                double credit = docType == 1 || docType == 4 ? paid : amount;
                if (ToDate.HasValue && date.Date > ToDate.Value.Date)
                    break;
                balance += debit - credit;
                if (FromDate.HasValue && date.Date < FromDate.Value.Date)
                    continue;
                if (opening)
                {
                    ReportRows.Add(new[] { "", "", "مانده از قبل", "", "", "", "", Number(balance - debit + credit, true) });
                    opening = false;
                }
                debitSum += debit;
                creditSum += credit;
                ReportRows.Add(new[] { (++row).ToString(), PersianCalendarUtilities.PersianFormatting.FormatDateDisplay(date), DocTypeName(docType),
                    reader["FactorCode"].ToString(), reader["Comment"].ToString(), Number(debit, true), Number(credit, true), Number(balance, true) });
            }
            reader.Close();
            SumLine = new[] { "جمع", Number(debitSum, true), Number(creditSum, true), Number(balance, true) };
        }
    }
}
