using System;
using System.Data.OleDb;

namespace EasyFactor.Report
{
    /// <summary>The backups taken (the Log rows of type LOG_TYPE.BACKUP that DatabaseHelper and the web backup write),
    /// newest first.</summary>
    public class BackupReportForm : SimpleReportForm
    {
        public BackupReportForm() : base("BackupReportForm", "گزارش پشتیبان گیری", true)
        {
        }

        protected override void Fill()
        {
            ColumnsList.AddRange(new[] { "ردیف", "تاریخ", "ساعت", "نوع پشتیبان", "فایل" });
            OleDbDataReader reader = Read("SELECT Name, [Desc], LogDate FROM Log WHERE Type = " + ValdaLor.Classes.LOG_TYPE.BACKUP +
                " {where} ORDER BY LogDate DESC, ID DESC", "LogDate");
            while (reader.Read())
            {
                DateTime date = (DateTime)reader["LogDate"];
                ReportRows.Add(new[] { (ReportRows.Count + 1).ToString(), PersianCalendarUtilities.PersianFormatting.FormatDateDisplay(date),
                    PersianCalendarUtilities.PersianFormatting.FormatTimeShort(date), reader["Name"].ToString(), reader["Desc"].ToString() });
            }
            reader.Close();
        }
    }
}
