using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using PersianCalendarUtilities;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyFactor.Tools
{
    /// <summary>یادآوری ها (جدول Reminder): افزودن، ویرایش و حذف. یادآوری از «از تاریخ» تا «تا تاریخ» هنگام شروع برنامه نشان داده می شود.</summary>
    public class ReminderListForm : ValdaLor.Forms.LocalForm
    {
        private readonly ListView remindersListView = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, RightToLeftLayout = true };
        private readonly TextBox titleTextBox = new TextBox();
        private readonly TextBox descriptionTextBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical };
        private readonly DateTimePicker fromDatePicker = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker datePicker = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly CheckBox doneCheckBox = new CheckBox { Text = "انجام شد" };
        private readonly Button newButton = new Button { Text = "جدید" };
        private readonly Button saveButton = new Button { Text = "ذخیره" };
        private readonly Button deleteButton = new Button { Text = "حذف" };
        private int reminderId;

        public ReminderListForm()
        {
            Name = "ReminderListForm";
            Text = "یادآوری ها";
            ClientSize = new Size(760, 420);
            remindersListView.Bounds = new Rectangle(400, 12, 348, 396);
            foreach (string column in new[] { "عنوان", "از تاریخ", "تا تاریخ", "انجام شده" })
                remindersListView.Columns.Add(column, 85);
            string[] captions = { "عنوان", "از تاریخ", "تا تاریخ", "", "توضیحات" };
            Control[] fields = { titleTextBox, fromDatePicker, datePicker, doneCheckBox, descriptionTextBox };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12, 15 + i * 30, 90, 21) });
                fields[i].Bounds = new Rectangle(110, 12 + i * 30, 270, 23);
            }
            descriptionTextBox.Height = 200;
            newButton.Bounds = new Rectangle(110, 380, 80, 28);
            saveButton.Bounds = new Rectangle(200, 380, 80, 28);
            deleteButton.Bounds = new Rectangle(290, 380, 80, 28);
            Controls.AddRange(fields);
            Controls.AddRange(new Control[] { remindersListView, newButton, saveButton, deleteButton });
            newButton.Click += (s, e) => ShowReminder(null);
            saveButton.Click += SaveButton_Click;
            deleteButton.Click += DeleteButton_Click;
            remindersListView.SelectedIndexChanged += (s, e) =>
            {
                if (remindersListView.SelectedItems.Count > 0)
                    ShowReminder((object[])remindersListView.SelectedItems[0].Tag);
            };
            Load += (s, e) => LoadReminders();
        }

        private void LoadReminders()
        {
            remindersListView.Items.Clear();
            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand("SELECT ID, Title, Description, FromDate, [Date], IsDone FROM Reminder ORDER BY [Date] DESC", DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                object[] row = new object[6];
                dr.GetValues(row);
                remindersListView.Items.Add(new ListViewItem(new[]
                {
                    row[1].ToString(), DateText(row[3]), DateText(row[4]), true.Equals(row[5]) ? "بله" : "خیر"
                }) { Tag = row });
            }
            dr.Close();
            DatabaseHelper.MainConnection.Close();
            ShowReminder(null);
        }

        private static string DateText(object date)
        {
            return date is DateTime ? PersianFormatting.FormatDateDisplay((DateTime)date) : "";
        }

        private void ShowReminder(object[] row)
        {
            reminderId = row == null ? 0 : (int)row[0];
            titleTextBox.Text = row == null ? "" : row[1].ToString();
            descriptionTextBox.Text = row == null ? "" : row[2].ToString();
            fromDatePicker.Value = row != null && row[3] is DateTime ? (DateTime)row[3] : DateTime.Today;
            datePicker.Value = row != null && row[4] is DateTime ? (DateTime)row[4] : DateTime.Today;
            doneCheckBox.Checked = row != null && true.Equals(row[5]);
            deleteButton.Enabled = row != null;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (titleTextBox.Text.Trim() == "")
            {
                MessageBoxFa.Show("عنوان یادآوری را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(reminderId == 0
                ? "INSERT INTO Reminder (Title, Description, FromDate, [Date], IsDone, UserID, ID) VALUES (?, ?, ?, ?, ?, ?, ?)"
                : "UPDATE Reminder SET Title = ?, Description = ?, FromDate = ?, [Date] = ?, IsDone = ?, UserID = ? WHERE ID = ?", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@Title", titleTextBox.Text.Trim());
            cmd.Parameters.AddWithValue("@Description", descriptionTextBox.Text);
            cmd.Parameters.AddWithValue("@FromDate", fromDatePicker.Value.Date);
            cmd.Parameters.AddWithValue("@Date", datePicker.Value.Date);
            cmd.Parameters.AddWithValue("@IsDone", doneCheckBox.Checked);
            cmd.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
            cmd.Parameters.AddWithValue("@ID", reminderId == 0 ? DatabaseHelper.GetNextId("Reminder", "ID") : reminderId);
            cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();
            LoadReminders();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("یادآوری «" + titleTextBox.Text + "» حذف شود؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("DELETE FROM Reminder WHERE ID = " + reminderId);
            DatabaseHelper.MainConnection.Close();
            LoadReminders();
        }
    }
}
