using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using PersianCalendarUtilities;
using ValdaLor.Code;

namespace EasyFactor.Tools
{
    /// <summary>Today's reminders: the rows of table Reminder whose period (FromDate to Date) holds today, as
    /// MainForm's start finds them.</summary>
    public class ReminderForm : ValdaLor.Forms.LocalForm
    {
        internal readonly ListView reminderListView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, RightToLeftLayout = true };

        public ReminderForm()
        {
            Name = "ReminderForm";
            Text = "یادآوری های امروز";
            ClientSize = new Size(600, 300);
            reminderListView.Columns.Add("عنوان", 150);
            reminderListView.Columns.Add("شرح", 250);
            reminderListView.Columns.Add("از تاریخ", 90);
            reminderListView.Columns.Add("تا تاریخ", 90);
            Controls.Add(reminderListView);
            Load += (s, e) => LoadReminders();
        }

        private void LoadReminders()
        {
            reminderListView.Items.Clear();
            Utils.OpenConnection();
            var cmd = new OleDbCommand("SELECT * FROM Reminder WHERE [FromDate] <= ? AND [Date] >= ? ORDER BY [Date]", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@Date1", DateTime.Today);
            cmd.Parameters.AddWithValue("@Date2", DateTime.Today);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                reminderListView.Items.Add(new ListViewItem(new[]
                {
                    dr["Title"].ToString(), dr["Description"].ToString(),
                    PersianFormatting.FormatDateDisplay((DateTime)dr["FromDate"]), PersianFormatting.FormatDateDisplay((DateTime)dr["Date"])
                }));
            }
            dr.Close();
            DatabaseHelper.MainConnection.Close();
        }
    }
}
