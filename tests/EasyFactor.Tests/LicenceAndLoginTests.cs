using System;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using Licensing;
using Setup;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyFactor.Tests
{
    public class LicenceAndLoginTests
    {
        public LicenceAndLoginTests()
        {
            Assert.NotNull(TestData.Folder);
        }

        private static string[] LicenceRows()
        {
            Utils.OpenConnection();
            var rows = new System.Collections.Generic.List<string>();
            var command = DatabaseHelper.MainConnection.CreateCommand();
            command.CommandText = "SELECT * FROM GtBw39stk0RP";
            var reader = command.ExecuteReader();
            while (reader.Read())
                rows.Add(reader[0].ToString());
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            return rows.ToArray();
        }

        [Fact]
        public void AMadeUpKeyIsRefused()
        {
            var licence = new LicenseManager(AppConfiguration.LoadLicenseData());
            Assert.Equal(LicenseTypes.LicenseStatus.Invalid, licence.ValidateLicenseKey(new string('a', 64), "1234567"));
            Assert.Equal(LicenseTypes.LicenseStatus.Invalid, licence.ValidateLicenseKey("short", "1234567"));
        }

        [Fact]
        public void ANewDataFileAsksForActivationAndStaysClosedWhenItIsCancelled()
        {
            var licence = new LicenseManager(AppConfiguration.LoadLicenseData());
            bool open = true;
            var shown = TestData.AnswerDialogs(() => open = licence.Validate(DatabaseHelper.DataPath), "انصراف");
            Assert.False(open);
            Assert.Contains(shown, text => text.Contains("کد فعال سازی"));
        }

        [Fact]
        public void TheActivationFormStoresNoKeyThatFailsTheCheck()
        {
            string[] before = LicenceRows();
            var form = new ActivationUI.ActivationForm(ValdaLor.EasyLock.ActivationType.Activation, new LicenseManager(AppConfiguration.LoadLicenseData()), DatabaseHelper.LocalConnection);
            form.Show();
            form.Controls.OfType<TextBox>().Last().Text = new string('b', 64);
            var shown = TestData.AnswerDialogs(() => form.Controls.OfType<Button>().First(b => b.Text == "ثبت").PerformClick());
            Assert.Contains(shown, text => text.Contains("معتبر نیست"));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            form.Close();
            Assert.Equal(before, LicenceRows());
        }

        [Fact]
        public void TheDayCounterKeepsTheKeyRows()
        {
            LicenseManager.SaveLastDate(DatabaseHelper.DataPath);
            Assert.Equal(DateTime.Today, LicenseManager.GetLastDate(DatabaseHelper.DataPath));
            string[] rows = LicenceRows();
            Assert.Equal("", rows[3]);
            Assert.Equal("", rows[4]);
        }

        [Fact]
        public void TheLoginAcceptsTheAdminAndRefusesAWrongPasswordOrAnEmptyField()
        {
            var login = new LoginForm();
            login.Show();
            ComboBox name = login.Controls.OfType<ComboBox>().Single();
            TextBox password = login.Controls.OfType<TextBox>().Single();
            Button ok = login.Controls.OfType<Button>().First(b => b.Text == "ورود");
            Assert.Contains("admin", name.Items.Cast<string>());

            name.Text = "admin";
            password.Text = "wrong";
            Assert.Contains(TestData.AnswerDialogs(() => ok.PerformClick()), text => text.Contains("اشتباه"));
            password.Text = "";
            Assert.Contains(TestData.AnswerDialogs(() => ok.PerformClick()), text => text.Contains("وارد کنید"));
            Assert.NotEqual(DialogResult.OK, login.DialogResult);

            password.Text = "admin";
            ok.PerformClick();
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Equal(1, User.CurrentUser.ID);
            login.Close();
        }
    }
}
