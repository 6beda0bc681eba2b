using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DataAccess;
using Setup;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace EasyFactor.Tests
{
    /// <summary>SMS through the panel of the data file's start rows, pointed at the gateway stand-in that each test starts.</summary>
    public class SmsTests : IDisposable
    {
        private readonly Process gateway;
        private readonly string record;

        public SmsTests()
        {
            Assert.NotNull(TestData.Folder);
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            record = Path.Combine(TestData.Folder, "sms-" + port + ".txt");
            string script = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(TestData.BuiltDataFile), "../../../stubs/SmsGateway/sms_gateway.py"));
            gateway = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + port + " \"" + record + "\"") { UseShellExecute = false });
            for (int i = 0; i < 50 && !Listening(port); i++)
                System.Threading.Thread.Sleep(100);
            SMS.ReadDB();
            SMSPanel panel = SMS.GetPanel(1);
            panel.SendPattern = Regex.Replace(panel.SendPattern, @"127\.0\.0\.1:\d+", "127.0.0.1:" + port);
            SMS.Enable = true;
            SMS.PanelID = 1;
            SMS.UserName = "shop";
        }

        private static bool Listening(int port)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            gateway.Kill();
            gateway.WaitForExit();
        }

        private string LastRecorded()
        {
            return File.Exists(record) ? File.ReadAllLines(record).Last() : null;
        }

        [Fact]
        public void AMessageReachesThePanelIntactAndIsCounted()
        {
            string text = "سلام علی، فاکتور 12 & جمع: 1+2=3؟ #ok";
            int count = SMS.SMSCount;
            string result;
            // each answer is let go: the third and fourth to the same panel do not wait for a free connection
            for (int i = 1; i <= 4; i++)
            {
                Assert.True(SMS.SendSMS("09121234567", text, out result));
                Assert.Equal("پیامک با شناسه " + i + " ارسال شد.", result);
            }
            Assert.Equal("09121234567\t" + text, LastRecorded());
            SMS.ReadDB();
            Assert.Equal(count + 4, SMS.SMSCount);
        }

        [Fact]
        public void AMessageIsRefusedWhenSendingIsOffOrItHasNoRecipientOrText()
        {
            string result;
            Assert.False(SMS.SendSMS("09121234567", "  ", out result));
            Assert.Equal(Msg.D14, result);
            Assert.False(SMS.SendSMS("", "متن", out result));
            Assert.Equal(Msg.D13, result);
            SMS.Enable = false;
            Assert.False(SMS.SendSMS("09121234567", "متن", out result));
            Assert.Equal(Msg.D12, result);
            Assert.Null(LastRecorded());
        }

        [Fact]
        public void ASectionMessageFillsEachKeywordInItsOwnType()
        {
            SMSSection loan = Array.Find(AppConfiguration.SmsSections, s => s.ID == (int)SMS.SMSSections.Loan);
            loan.AutoSend = true;
            loan.Text = "وام @Loan.Amount@ ریال، فاکتور @Factor.Price@، ساعت @Factor.SendTime@";
            loan.Keywords = new[] { Array.IndexOf(SMS.SMSKeywords, "Loan.Amount"), Array.IndexOf(SMS.SMSKeywords, "Factor.Price"), Array.IndexOf(SMS.SMSKeywords, "Factor.SendTime") };
            string result;
            Assert.True(SMS.SendAutoSectionSMS(loan.ID, "SELECT '09121234567' AS Mobile, 2500000.0 AS Amount, 12500.0 AS Price, 570 AS SendTime", new[] { "Amount", "Price", "SendTime" }, out result));
            Assert.Equal("09121234567\tوام ۲۵۰۰۰۰۰ ریال، فاکتور ۱۲۵۰۰، ساعت ۰۹:۳۰", LastRecorded());
        }

        [Fact]
        public void SavedSettingsAreReadBack()
        {
            SMSSection section = Array.Find(AppConfiguration.SmsSections, s => s.ID == (int)SMS.SMSSections.FactorSell);
            SMS.TelNumber = "3000123";
            SMS.Password = "p%ss";
            SMS.Enable = false;
            section.AutoSend = true;
            section.Text = "فاکتور کد فاکتور برای نام شخص ثبت شد";
            SMS.SaveDB();
            SMS.TelNumber = SMS.Password = SMS.UserName = section.Text = "";
            SMS.PanelID = -1;
            section.AutoSend = SMS.Enable = true;
            SMS.Panels.Clear();
            SMS.ReadDB();
            Assert.Equal(new object[] { 1, "3000123", "shop", "p%ss", false }, new object[] { SMS.PanelID, SMS.TelNumber, SMS.UserName, SMS.Password, SMS.Enable });
            Assert.True(section.AutoSend);
            Assert.Equal("فاکتور کد فاکتور برای نام شخص ثبت شد", section.Text);
            Assert.Contains("text={2}", SMS.GetPanel(1).SendPattern);
        }

        [Fact]
        public void TheSendingFormSendsEachMessageAndShowsItsResult()
        {
            var form = new SMSSendingForm(new List<SMSMessage> { new SMSMessage("09351112233", "12", "فاکتور 12 ثبت شد"), new SMSMessage("رضا کریمی", "13", "") });
            form.Show();
            ((Button)form.Controls.Find("sendButton", true)[0]).PerformClick();
            ListView list = (ListView)form.Controls.Find("smsListView", true)[0];
            Assert.Equal("پیامک با شناسه 1 ارسال شد.", list.Items[0].SubItems[3].Text);
            Assert.Equal(Msg.D14, list.Items[1].SubItems[3].Text);
            Assert.Equal("09351112233\tفاکتور 12 ثبت شد", LastRecorded());
            form.Close();
        }

        [Fact]
        public void TheGroupFormSendsOneTextToEachPersonOfTheGroup()
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("INSERT INTO groups (title, type, idGroup) VALUES ('مشتریان ویژه', 1, 0)");
            int group = (int)DatabaseHelper.ExecuteScalarQuery("SELECT MAX(ID) FROM groups");
            int person = (int)DatabaseHelper.ExecuteScalarQuery("SELECT Nz(MAX(py_id), 0) FROM tblPersons") + 1;
            DatabaseHelper.ExecuteCommand("INSERT INTO tblPersons (py_id, py_esname, py_mobile, py_groupid) VALUES (" + person + ", 'الف', '09127654321', " + group + ")");
            DatabaseHelper.ExecuteCommand("INSERT INTO tblPersons (py_id, py_esname, py_mobile, py_groupid) VALUES (" + (person + 1) + ", 'ب', '', " + group + ")");
            DatabaseHelper.MainConnection.Close();
            var form = new SMSGroupSendForm();
            form.Show();
            ComboBox groups = (ComboBox)form.Controls.Find("groupComboBox", true)[0];
            groups.SelectedIndex = groups.FindStringExact("مشتریان ویژه");
            form.Controls.Find("textTextBox", true)[0].Text = "تخفیف ویژه";
            ((Button)form.Controls.Find("sendButton", true)[0]).PerformClick();
            ListView list = (ListView)form.Controls.Find("resultListView", true)[0];
            Assert.Equal(new[] { "پیامک با شناسه 1 ارسال شد.", Msg.D13 }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
            Assert.Equal("09127654321\tتخفیف ویژه", LastRecorded());
            form.Close();
        }
    }
}
