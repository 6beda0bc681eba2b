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
    /// <summary>یادداشت ها (جدول Comment): افزودن، ویرایش و حذف</summary>
    public class CommentListForm : ValdaLor.Forms.LocalForm
    {
        private readonly ListView commentsListView = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, RightToLeftLayout = true };
        private readonly TextBox titleTextBox = new TextBox();
        private readonly TextBox descriptionTextBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical };
        private readonly Button newButton = new Button { Text = "جدید" };
        private readonly Button saveButton = new Button { Text = "ذخیره" };
        private readonly Button deleteButton = new Button { Text = "حذف" };
        private int commentId;

        public CommentListForm()
        {
            Name = "CommentListForm";
            Text = "یادداشت ها";
            ClientSize = new Size(760, 420);
            commentsListView.Bounds = new Rectangle(400, 12, 348, 396);
            commentsListView.Columns.Add("عنوان", 220);
            commentsListView.Columns.Add("تاریخ", 100);
            Controls.Add(new Label { Text = "عنوان", Bounds = new Rectangle(12, 15, 90, 21) });
            Controls.Add(new Label { Text = "متن", Bounds = new Rectangle(12, 45, 90, 21) });
            titleTextBox.Bounds = new Rectangle(110, 12, 270, 23);
            descriptionTextBox.Bounds = new Rectangle(110, 42, 270, 325);
            newButton.Bounds = new Rectangle(110, 380, 80, 28);
            saveButton.Bounds = new Rectangle(200, 380, 80, 28);
            deleteButton.Bounds = new Rectangle(290, 380, 80, 28);
            Controls.AddRange(new Control[] { commentsListView, titleTextBox, descriptionTextBox, newButton, saveButton, deleteButton });
            newButton.Click += (s, e) => ShowComment(null);
            saveButton.Click += SaveButton_Click;
            deleteButton.Click += DeleteButton_Click;
            commentsListView.SelectedIndexChanged += (s, e) =>
            {
                if (commentsListView.SelectedItems.Count > 0)
                    ShowComment((object[])commentsListView.SelectedItems[0].Tag);
            };
            Load += (s, e) => LoadComments();
        }

        private void LoadComments()
        {
            commentsListView.Items.Clear();
            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand("SELECT ID, Title, Description, [Date] FROM Comment ORDER BY [Date] DESC, ID DESC", DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                object[] row = new object[4];
                dr.GetValues(row);
                commentsListView.Items.Add(new ListViewItem(new[] { row[1].ToString(), row[3] is DateTime ? PersianFormatting.FormatDateDisplay((DateTime)row[3]) : "" }) { Tag = row });
            }
            dr.Close();
            DatabaseHelper.MainConnection.Close();
            ShowComment(null);
        }

        private void ShowComment(object[] row)
        {
            commentId = row == null ? 0 : (int)row[0];
            titleTextBox.Text = row == null ? "" : row[1].ToString();
            descriptionTextBox.Text = row == null ? "" : row[2].ToString();
            deleteButton.Enabled = row != null;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (titleTextBox.Text.Trim() == "" && descriptionTextBox.Text.Trim() == "")
            {
                MessageBoxFa.Show("متن یادداشت را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(commentId == 0
                ? "INSERT INTO Comment (Title, Description, UserID, [Date], ID) VALUES (?, ?, ?, Now(), ?)"
                : "UPDATE Comment SET Title = ?, Description = ?, UserID = ? WHERE ID = ?", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@Title", titleTextBox.Text.Trim());
            cmd.Parameters.AddWithValue("@Description", descriptionTextBox.Text);
            cmd.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
            cmd.Parameters.AddWithValue("@ID", commentId == 0 ? DatabaseHelper.GetNextId("Comment", "ID") : commentId);
            cmd.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();
            LoadComments();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("یادداشت «" + titleTextBox.Text + "» حذف شود؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("DELETE FROM Comment WHERE ID = " + commentId);
            DatabaseHelper.MainConnection.Close();
            LoadComments();
        }
    }
}
