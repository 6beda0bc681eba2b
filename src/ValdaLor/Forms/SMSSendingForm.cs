using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Forms
{
    /// <summary>
    /// ارسال پیامک ها: نمایش پیامک ها، ارسال آنها با پنل پیامک و نمایش نتیجه هر یک
    /// </summary>
    public class SMSSendingForm : LocalForm
    {
        private readonly List<SMSMessage> messages;
        private ListView smsListView;
        private Button sendButton, closeButton;

        public SMSSendingForm(List<SMSMessage> messages)
        {
            this.messages = messages;
            InitializeComponent();
            foreach (SMSMessage m in messages)
                smsListView.Items.Add(new ListViewItem(new[] { m.To, m.Code, m.Text, "" }));
        }

        private void InitializeComponent()
        {
            Name = "SMSSendingForm";
            Text = "ارسال پیامک";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 400);
            smsListView = new ListView { Name = "smsListView", View = View.Details, FullRowSelect = true, GridLines = true };
            smsListView.Bounds = new Rectangle(12, 12, 616, 340);
            smsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            smsListView.Columns.Add("گیرنده", 110);
            smsListView.Columns.Add("کد", 70);
            smsListView.Columns.Add("متن پیامک", 260);
            smsListView.Columns.Add("نتیجه", 170);
            Controls.Add(smsListView);
            sendButton = new Button { Name = "sendButton", Text = "ارسال", Bounds = new Rectangle(12, 360, 100, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            sendButton.Click += sendButton_Click;
            closeButton = new Button { Name = "closeButton", Text = "بستن", Bounds = new Rectangle(120, 360, 100, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, DialogResult = DialogResult.Cancel };
            Controls.Add(sendButton);
            Controls.Add(closeButton);
            CancelButton = closeButton;
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            sendButton.Enabled = false;
            Cursor = Cursors.WaitCursor;
            for (int i = 0; i < messages.Count; i++)
            {
                string result;
                SMS.SendSMS(messages[i].To, messages[i].Text, out result);
                smsListView.Items[i].SubItems[3].Text = result;
                smsListView.Update();
            }
            Cursor = Cursors.Default;
        }
    }
}
