using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// ارسال پیامک گروهی: یک متن به همه اشخاص یک گروه، با نتیجه ارسال برای هر یک
    /// </summary>
    public class SMSGroupSendForm : LocalForm
    {
        private ComboBox groupComboBox;
        private TextBox textTextBox;
        private ListView resultListView;
        private Button sendButton;

        public SMSGroupSendForm()
        {
            InitializeComponent();
            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand("SELECT ID, title FROM groups WHERE type = 1 ORDER BY title", DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
                groupComboBox.Items.Add(new KeyValuePair<int, string>((int)dr["ID"], dr["title"].ToString()));
            dr.Close();
            DatabaseHelper.MainConnection.Close();
            groupComboBox.DisplayMember = "Value";
            if (groupComboBox.Items.Count > 0) groupComboBox.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            Name = "SMSGroupSendForm";
            Text = "ارسال پیامک گروهی";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(560, 430);
            Controls.Add(new Label { Text = "گروه:", Bounds = new Rectangle(12, 15, 70, 23) });
            groupComboBox = new ComboBox { Name = "groupComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Bounds = new Rectangle(85, 12, 250, 23) };
            Controls.Add(groupComboBox);
            Controls.Add(new Label { Text = "متن پیامک:", Bounds = new Rectangle(12, 47, 70, 23) });
            textTextBox = new TextBox { Name = "textTextBox", Multiline = true, ScrollBars = ScrollBars.Vertical, Bounds = new Rectangle(85, 44, 463, 90) };
            Controls.Add(textTextBox);
            sendButton = new Button { Name = "sendButton", Text = "ارسال", Bounds = new Rectangle(85, 142, 100, 30) };
            sendButton.Click += sendButton_Click;
            Controls.Add(sendButton);
            resultListView = new ListView { Name = "resultListView", View = View.Details, FullRowSelect = true, GridLines = true };
            resultListView.Bounds = new Rectangle(12, 180, 536, 238);
            resultListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            resultListView.Columns.Add("نام", 150);
            resultListView.Columns.Add("شماره همراه", 110);
            resultListView.Columns.Add("نتیجه", 250);
            Controls.Add(resultListView);
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            if (groupComboBox.SelectedItem == null || textTextBox.Text.Trim() == "")
            {
                MessageBoxFa.Show("گروه و متن پیامک را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            var persons = new List<string[]>();
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand("SELECT py_esname, py_mobile FROM tblPersons WHERE py_groupid = ? ORDER BY py_esname", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@py_groupid", ((KeyValuePair<int, string>)groupComboBox.SelectedItem).Key);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
                persons.Add(new[] { dr["py_esname"].ToString(), dr["py_mobile"].ToString() });
            dr.Close();
            DatabaseHelper.MainConnection.Close();

            resultListView.Items.Clear();
            Cursor = Cursors.WaitCursor;
            foreach (string[] p in persons)
            {
                string result;
                SMS.SendSMS(p[1], textTextBox.Text, out result);
                resultListView.Items.Add(new ListViewItem(new[] { p[0], p[1], result }));
                resultListView.Update();
            }
            Cursor = Cursors.Default;
        }
    }
}
