using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Forms;
using Xunit;

namespace EasyFactor.Tests
{
    /// <summary>Card readers: the terminals of the Pos table and their replies from the SDK stand-ins in stubs/Pos.</summary>
    public class PosTests
    {
        public PosTests()
        {
            Assert.NotNull(TestData.Folder);
        }

        private static string Send(Pos pos, double price)
        {
            string reply = null;
            var done = new ManualResetEventSlim();
            pos.ResultReceived += res => { reply = res; done.Set(); };
            pos.PosSend(price);
            done.Wait(10000);
            return reply;
        }

        [Fact]
        public void ATerminalAddedInTheListIsStoredAndADuplicateNameRefused()
        {
            var form = new PosListForm();
            form.Show();
            Control name = form.Controls.Find("nameTextBox", true)[0];
            name.Text = "صندوق یک";
            ((ComboBox)form.Controls.Find("deviceComboBox", true)[0]).SelectedIndex = 4;
            form.Controls.Find("ipTextBox", true)[0].Text = "127.0.0.1";
            ((Button)form.Controls.Find("saveButton", true)[0]).PerformClick();
            Pos stored = Pos.GetList(null, true).Single(p => p.Name == "صندوق یک");
            Assert.Equal(new object[] { 5, 1, "127.0.0.1", true }, new object[] { stored.DeviceID, stored.ConType, stored.IP, stored.Status });

            ((Button)form.Controls.Find("newButton", true)[0]).PerformClick();
            name.Text = "صندوق یک ";
            var shown = TestData.AnswerDialogs(() => ((Button)form.Controls.Find("saveButton", true)[0]).PerformClick());
            Assert.Contains(shown, text => text.Contains("قبلا ثبت شده"));
            Assert.Single(Pos.GetList(null, true), p => p.Name == "صندوق یک");
            form.Close();
        }

        [Theory]
        [InlineData(5, "تراکنش موفق - مبلغ 120000 ریال")]
        [InlineData(8, "تراكنش با موفقيت انجام شد")]
        public void ATerminalSendsTheAmountInRialsAndReturnsItsDevicesReply(int device, string reply)
        {
            Assert.Equal(reply, Send(new Pos { DeviceID = device, ConType = 1, IP = "127.0.0.1" }, 12000));
        }

        [Fact]
        public void ATerminalWithoutIpGetsTheNoIpResult()
        {
            Assert.Equal("t8", Send(new Pos { DeviceID = 5, ConType = 1, IP = "" }, 12000));
        }

        [Fact]
        public void ThePriceFormSendsToTheDefaultTerminalAndShowsTheReply()
        {
            int id = Pos.Insert(new Pos(0, "صندوق پیش فرض") { DeviceID = 7, ConType = 1, IP = "127.0.0.1", Com = "", Terminal = "", Status = true });
            Pos.SetDefault(id);
            Pos.CurrentPos = null;
            var form = new PosPriceForm();
            form.Show();
            Assert.Contains("صندوق پیش فرض", form.Controls.Find("posLabel", true)[0].Text);
            form.Controls.Find("priceTextBox", true)[0].Text = "۵۰۰۰";
            ((Button)form.Controls.Find("sendButton", true)[0]).PerformClick();
            Control result = form.Controls.Find("resultLabel", true)[0];
            for (int i = 0; i < 100 && result.Text.StartsWith("در انتظار"); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.Equal("تراکنش موفق - مبلغ 50000 ریال", result.Text);
            form.Close();
        }
    }
}
