using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataAccess;
using System.Windows.Forms;
using EasyFactor.Setting;
using Setup;
using ValdaLor.Code;
using ValdaLor.SettingsUC;
using Xunit;

namespace EasyFactor.Tests
{
    /// <summary>Each test saves through a panel; the settings rows and the SMS rows are put back afterwards so
    /// that other tests read the start settings.</summary>
    public class SettingsPanelTests : IDisposable
    {
        private readonly string[] tables = { "DISPLAYINFOS", "sms" };
        private readonly List<string[]> columns = new List<string[]>();
        private readonly List<List<object[]>> rows = new List<List<object[]>>();

        public SettingsPanelTests()
        {
            Assert.NotNull(TestData.Folder);
            Utils.ReadDisplayInfo();
            Utils.OpenConnection();
            foreach (string table in tables)
            {
                var reader = Ui.Command("SELECT * FROM " + table).ExecuteReader();
                columns.Add(Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray());
                var list = new List<object[]>();
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    list.Add(values);
                }
                reader.Close();
                rows.Add(list);
            }
            DatabaseHelper.MainConnection.Close();
        }

        public void Dispose()
        {
            Utils.OpenConnection();
            for (int t = 0; t < tables.Length; t++)
            {
                string set = string.Join(", ", columns[t].Skip(1).Select(c => "[" + c + "] = ?"));
                foreach (object[] row in rows[t])
                {
                    Ui.Command("UPDATE " + tables[t] + " SET " + set + " WHERE ID = ?", row.Skip(1).Concat(new[] { row[0] }).ToArray()).ExecuteNonQuery();
                }
            }
            DatabaseHelper.MainConnection.Close();
            Utils.ReadDisplayInfo();
            SMS.ReadDB();
        }

        [Fact]
        public void ADisplaySettingSavedInItsPanelIsReadBack()
        {
            var panel = new DisplaySettings();
            using (Ui.Host(panel))
            {
                panel.Init(panel.FindForm());
                Ui.Field<ComboBox>(panel, "cmbCurrency").Text = "ریال";
                Ui.Field<ComboBox>(panel, "cmbDateColor").SelectedIndex = 0;
                Ui.Field<TextBox[]>(panel, "txtColors")[0].Text = "112233";
                Ui.Field<CheckBox>(panel, "chkPrintDate").Checked = false;
                Ui.Click(panel, "ذخیره");
            }
            Utils.ReadDisplayInfo();
            Assert.Equal("ریال", Utils.DisplayData.Currency);
            Assert.Equal(1, Utils.DisplayData.PrintDateColor);
            Assert.Equal("112233", Utils.DisplayData.BackColorTitle);
            Assert.Equal(1, Utils.DisplayData.PrintDate);
        }

        [Fact]
        public void TheProfileFormSavesTheShopsProfile()
        {
            using (var form = new ProfileForm())
            {
                form.Show();
                var panel = Ui.Field<ProfileSettings>(form, "profileSettings");
                Ui.Field<TextBox>(panel, "txtName").Text = "فروشگاه نمونه";
                Ui.Field<TextBox>(panel, "txtEconomicalCode").Text = "411111111111";
                Ui.Field<TextBox>(panel, "txtTax").Text = "9";
                Ui.Click(form, "ذخیره");
            }
            Assert.Equal("فروشگاه نمونه", Utils.DisplayData.NameText);
            Assert.Equal("411111111111", Utils.DisplayData.EconomicalCodeText);
            Assert.Equal("9", Utils.DisplayData.TaxText);
            Assert.Equal("حقوقی", Utils.DisplayData.CompanyType);
        }

        [Fact]
        public void EachPageLayoutSavesItsOwnFontsAndSizes()
        {
            float a4Size = Utils.DisplayData.Fonts[0].SizeInPoints;
            var a5 = new A5Settings();
            using (Ui.Host(a5))
            {
                a5.Init(a5.FindForm());
                Ui.Field<TextBox[]>(a5, "txtFonts")[0].Text = "Tahoma; 12pt; style=Bold";
                Ui.Field<TextBox>(a5, "txtLogoSize").Text = "20 30";
                Ui.Click(a5, "ذخیره");
            }
            var thermal = new ThermalSettings();
            using (Ui.Host(thermal))
            {
                thermal.Init(thermal.FindForm());
                Ui.Field<TextBox>(thermal, "txtWidth").Text = "58";
                Ui.Click(thermal, "ذخیره");
            }
            Assert.Equal(12f, Utils.DisplayData.Fonts[5].SizeInPoints);
            Assert.True(Utils.DisplayData.Fonts[5].Bold);
            Assert.Equal(a4Size, Utils.DisplayData.Fonts[0].SizeInPoints);
            Assert.Equal("20 30", Utils.DisplayData.LogoSizeA5);
            Assert.Equal("58", Utils.DisplayData.FishWidth);
        }

        [Fact]
        public void ThePagePreviewsHeadTakesAFontAndTheDateColour()
        {
            using (var form = new ValdaLor.Forms.MainSettingsForm(0))
                foreach (int page in new[] { 0, 1 })
                {
                    string html = form.PrintMethod(page);
                    Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(html, "style=\"font-size:8pt; font-family:[A-Za-z][^;\"]*;( color:(red|black);)?\">").Count);
                    Assert.DoesNotContain("<tr> style=", html);
                }
        }

        [Fact]
        public void TheThemeSavesTheBackgroundTheMainWindowLoads()
        {
            var panel = new ThemeSettings();
            using (Ui.Host(panel))
            {
                panel.Init(panel.FindForm());
                Ui.Field<ComboBox>(panel, "cmbBackground").SelectedIndex = 3;
                Ui.Field<ComboBox>(panel, "cmbMainToolbar").SelectedIndex = 0;
                Ui.Click(panel, "ذخیره");
            }
            Assert.Equal(3, Utils.DisplayData.BackgroundIndex);
            Assert.Equal(1, Utils.DisplayData.MainToolbarImageSize);
            Assert.True(File.Exists(Path.Combine(AppConfiguration.AppDirectory, "Background.jpg")));
        }

        [Fact]
        public void ProductColumnsLeftUncheckedAreNotPrinted()
        {
            var panel = new PrintSettings();
            using (Ui.Host(panel))
            {
                panel.Init();
                var flags = Ui.Field<CheckedListBox>(panel, "lstFlags");
                flags.SetItemChecked(flags.Items.IndexOf("کد کالا"), false);
                flags.SetItemChecked(flags.Items.IndexOf("واحد"), true);
                Ui.Click(panel, "ذخیره");
            }
            Assert.Equal(1, Utils.DisplayData.FactorProductCode);
            Assert.Equal(2, Utils.DisplayData.FactorUnit);
        }

        [Fact]
        public void SmsSettingsAreSavedAndReadBack()
        {
            var panel = new SMSSettings();
            using (Ui.Host(panel))
            {
                panel.Init();
                Ui.Field<CheckBox>(panel, "chkEnable").Checked = true;
                Ui.Field<TextBox>(panel, "txtTelNumber").Text = "3000123";
                Ui.Field<TextBox>(panel, "txtUserName").Text = "shop";
                Ui.Field<CheckBox[]>(panel, "chkAutoSend")[0].Checked = true;
                Ui.Field<TextBox[]>(panel, "txtTexts")[0].Text = "فاکتور @Factor.Number@ ثبت شد";
                Ui.Click(panel, "ذخیره");
            }
            SMS.Enable = false;
            SMS.TelNumber = SMS.UserName = "";
            SMSSection sell = System.Array.Find(AppConfiguration.SmsSections, s => s.ID == (int)SMS.SMSSections.FactorSell);
            sell.AutoSend = false;
            sell.Text = "";
            SMS.ReadDB();
            Assert.True(SMS.Enable);
            Assert.Equal("3000123", SMS.TelNumber);
            Assert.Equal("shop", SMS.UserName);
            Assert.True(sell.AutoSend);
            Assert.Equal("فاکتور @Factor.Number@ ثبت شد", sell.Text);
        }
    }
}
