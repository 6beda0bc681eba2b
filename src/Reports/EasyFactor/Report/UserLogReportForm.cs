using System;
using System.Data.OleDb;

namespace EasyFactor.Report
{
    /// <summary>The program's log (Log.Insert) in the date range, newest first, with the user who did each thing.</summary>
    public class UserLogReportForm : SimpleReportForm
    {
        private readonly System.Windows.Forms.ToolStripComboBox userBox;

        public UserLogReportForm() : base("UserLogReportForm", "گزارش ورود و خروج کاربران", true)
        {
            userBox = AddFilter("کاربر", "همه کاربران", "SELECT UserID, Name FROM SecurityLogin ORDER BY Name");
        }

        protected override void Fill()
        {
            ColumnsList.AddRange(new[] { "ردیف", "تاریخ", "ساعت", "کاربر", "عنوان", "شرح" });
            string user = SelectedId(userBox) == 0 ? "" : " AND Log.UserID = " + SelectedId(userBox);
            OleDbDataReader reader = Read("SELECT Log.Name AS Title, Log.[Desc], Log.LogDate, SecurityLogin.Name AS UserName FROM Log " +
                "LEFT JOIN SecurityLogin ON SecurityLogin.UserID = Log.UserID WHERE Log.ID > 0" + user + " {where} ORDER BY Log.LogDate DESC, Log.ID DESC", "Log.LogDate");
            while (reader.Read())
            {
                DateTime date = (DateTime)reader["LogDate"];
                ReportRows.Add(new[] { (ReportRows.Count + 1).ToString(), PersianCalendarUtilities.PersianFormatting.FormatDateDisplay(date),
                    PersianCalendarUtilities.PersianFormatting.FormatTimeShort(date), reader["UserName"].ToString(), reader["Title"].ToString(), reader["Desc"].ToString() });
            }
            reader.Close();
        }
    }
}
