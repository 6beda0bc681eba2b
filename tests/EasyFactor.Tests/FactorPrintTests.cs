using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DataAccess;
using EasyFactor.About;
using EasyFactor.Factor;
using EasyFactor.Setting;
using PersianCalendarUtilities;
using Setup;
using ValdaLor.Classes.Constants;
using ValdaLor.Code;
using Xunit;

namespace EasyFactor.Tests
{
    public class FactorPrintTests
    {
        private static readonly string[] Titles = { "دفتر صد برگ", "خودکار آبی", "مداد سیاه" };
        private static readonly double[] Counts = { 2, 10, 5 }, Prices = { 150000, 45000, 12000 };
        private static readonly double[] Discounts = { 0, 5000, 0 }, Taxes = { 0, 900, 0 };
        private const double Total = 805900;

        public FactorPrintTests()
        {
            Assert.NotNull(TestData.Folder);
            Utils.ReadDisplayInfo();
            Utils.DisplayData.NameText = "فروشگاه نمونه";
        }

        /// <summary>A sale to a new customer with three items, as the invoice form writes it.</summary>
        private static int WriteInvoice(int items = 3)
        {
            Utils.OpenConnection();
            int person = DatabaseHelper.GetNextId("tblPersons", "py_id");
            DatabaseHelper.ExecuteCommand("INSERT INTO tblPersons (py_id, py_esname, py_tel, py_address, py_nationalcode) VALUES (" + person + ", 'علی رضایی', '021-5555', 'تهران، خیابان آزادی', '0012345678')");
            DatabaseHelper.ExecuteCommand("INSERT INTO Factor (DocType, Factor_Number, FactorCode, MoshtariId, MoshtariName, UserDate, Tax_Ent, Moshtari_Mali, Comment) VALUES (1, 12, 'ف-12', " + person + ", 'علی رضایی', #2024-03-20#, 900, " + Total + ", 'تحویل در محل')");
            int id = Convert.ToInt32(DatabaseHelper.ExecuteScalarQuery("SELECT MAX(Id) FROM Factor"));
            int next = DatabaseHelper.GetNextId("Factor_Item", "Id");
            for (int i = 0; i < items; i++)
                DatabaseHelper.ExecuteCommand("INSERT INTO Factor_Item (Id, Factor_Id, Item_Id, I_Title, I_EnterCount, SalePrice, Discount, Tax, Vahed) VALUES (" + (next + i) + ", " + id + ", " + (i + 1) + ", '" + Titles[i] + "', " + Counts[i] + ", " + Prices[i] + ", " + Discounts[i] + ", " + Taxes[i] + ", 'عدد')");
            DatabaseHelper.MainConnection.Close();
            return id;
        }

        private static string Print(int id, int type, int code, int paperSize = 2)
        {
            DisplayInfo info = Utils.DisplayData;
            info.FactorA4 = info.FactorA5 = info.FactorRoll = info.FactorRasmi = code;
            info.PaperSize = paperSize;
            using (var form = new FactorPrintForm(id, type, DocTypes.SellFactor))
                return form.PrintMethod();
        }

        private static string Money(double value)
        {
            return PersianFormatting.LocalizeNumberDigits(Utils.ToNumberString(value, true));
        }

        private static void AssertInvoice(string html, bool inWords = true)
        {
            Assert.Contains("فروشگاه نمونه", html);
            Assert.Contains("علی رضایی", html);
            for (int i = 0; i < Titles.Length; i++)
            {
                Assert.Contains(Titles[i], html);
                Assert.Contains(Money(Counts[i] * Prices[i] - Discounts[i] + Taxes[i]), html);
            }
            Assert.Contains(Money(Total), html);
            Assert.Equal(inWords, html.Contains(PersianFormatting.FormatMoneyAmount(Total)));
            foreach (string tag in new[] { "table", "tr", "td", "span" })
                Assert.Equal(Regex.Matches(html, "<" + tag + "[ >]").Count, Regex.Matches(html, "</" + tag + ">").Count);
            Assert.EndsWith("</body></html>", html);
        }

        [Fact]
        public void A4InvoiceHoldsItsPartiesItemsAndTotalsInBothVariants()
        {
            int id = WriteInvoice();
            AssertInvoice(Print(id, 1, 2));
            AssertInvoice(Print(id, 1, 5), false);
        }

        [Fact]
        public void A5InvoiceHoldsItsPartiesItemsAndTotalsInBothVariants()
        {
            int id = WriteInvoice();
            AssertInvoice(Print(id, 1, 3, 1));
            AssertInvoice(Print(id, 1, 6, 1), false);
        }

        [Fact]
        public void RollReceiptHoldsItsPartiesItemsAndTotalsInBothVariants()
        {
            int id = WriteInvoice();
            AssertInvoice(Print(id, 2, 2));
            AssertInvoice(Print(id, 2, 5));
        }

        [Fact]
        public void OfficialInvoiceHoldsSellerAndBuyerBlocksInBothVariants()
        {
            int id = WriteInvoice();
            foreach (int code in new[] { 4, 7 })
            {
                string html = Print(id, 3, code);
                AssertInvoice(html);
                Assert.Contains("مشخصات خریدار", html);
                Assert.Contains(PersianFormatting.LocalizeNumberDigits("0012345678"), html);
            }
        }

        [Fact]
        public void EveryLayoutSumsTheLinesBeforeTheInvoiceDiscountAndShowsWhatTheBuyerSaved()
        {
            // 3 x 12000 + 4 x 5000 less an invoice discount of 1000, saved as the sale form saves it: 55000 to pay
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("INSERT INTO Factor (DocType, Factor_Number, FactorCode, MoshtariId, MoshtariName, UserDate, Free_Tas, Moshtari_Mali) VALUES (1, 13, 'ف-13', 0, 'نقدی', #2024-03-20#, 1000, 55000)");
            int id = Convert.ToInt32(DatabaseHelper.ExecuteScalarQuery("SELECT MAX(Id) FROM Factor"));
            int next = DatabaseHelper.GetNextId("Factor_Item", "Id");
            DatabaseHelper.ExecuteCommand("INSERT INTO Factor_Item (Id, Factor_Id, Item_Id, I_Title, I_EnterCount, SalePrice, Vahed) VALUES (" + next + ", " + id + ", 1, 'دفتر', 3, 12000, 'عدد')");
            DatabaseHelper.ExecuteCommand("INSERT INTO Factor_Item (Id, Factor_Id, Item_Id, I_Title, I_EnterCount, SalePrice, Vahed) VALUES (" + (next + 1) + ", " + id + ", 2, 'خودکار', 4, 5000, 'عدد')");
            DatabaseHelper.MainConnection.Close();
            string share = PersianFormatting.LocalizeNumberDigits(Utils.ToNumberString(1000 * 100.0 / 56000, false));
            foreach (int[] layout in new[] { new[] { 1, 2, 2 }, new[] { 1, 3, 1 }, new[] { 2, 2, 2 }, new[] { 3, 4, 2 } })
            {
                string text = Regex.Replace(Print(id, layout[0], layout[1], layout[2]), "<[^>]*>|&nbsp;", " ");
                Assert.Matches("جمع مبالغ: +" + Money(56000) + " معادل", text);
                Assert.Matches("تخفیف: +" + Money(1000) + " معادل " + share + "%", text);
                Assert.Matches("سود شما از این خرید: +" + Money(1000), text);
                Assert.Contains(PersianFormatting.FormatMoneyAmount(55000), text);
            }
        }

        [Fact]
        public void LayoutCodeFiveToSevenPicksTheSecondVariant()
        {
            int id = WriteInvoice();
            Assert.Contains(AppConfiguration.LookupTextFour, Print(id, 1, 2));
            string second = Print(id, 1, 5);
            Assert.DoesNotContain(AppConfiguration.LookupTextFour, second);
            Assert.Contains(">فاکتور فروش<", second);
        }

        [Fact]
        public void SaleOutsideTheFactorEditionShowsThePreviousBalance()
        {
            int id = WriteInvoice();
            AppConfiguration.SelectedSoftware = Softwares.Accounting;
            try
            {
                string html = Print(id, 1, 2);
                Assert.Contains("مانده بدهی قبلی", html);
                Assert.Contains(Money(Total), html.Substring(html.IndexOf("مانده بدهی قبلی")));
            }
            finally
            {
                AppConfiguration.SelectedSoftware = Softwares.Factor;
            }
        }

        [Fact]
        public void EmptyPreviewGivesTheFormsMessageOnPdfExport()
        {
            int id = WriteInvoice(0);
            Utils.DisplayData.FactorRoll = 1;
            using (var form = new FactorPrintForm(id, 2, DocTypes.SellFactor))
            {
                Assert.Equal("", form.PrintMethod());
                var pdf = (ToolStripButton)typeof(FactorPrintForm).GetField("PDFButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Contains("نمایش فاکتور انجام نشده است", string.Join(" ", TestData.AnswerDialogs(pdf.PerformClick)));
            }
        }

        [Fact]
        public void SavedPrintSettingsAreReadBackAndChangeTheInvoice()
        {
            int id = WriteInvoice();
            float size = Utils.DisplayData.Fonts[3].SizeInPoints;
            Assert.DoesNotContain("مدیر فروش", Print(id, 1, 2));
            using (var form = new PrintSettingForm())
            {
                form.Show();
                form.A4Combo.SelectedIndex = 3;
                form.SignCheck.Checked = true;
                form.SignCountCombo.SelectedIndex = 0;
                form.SignBoxes[0].Text = "مدیر فروش";
                form.SaveButton.PerformClick();
            }
            Utils.ReadDisplayInfo();
            Assert.Equal(5, Utils.DisplayData.FactorA4);
            Assert.Equal(size, Utils.DisplayData.Fonts[3].SizeInPoints);
            using (var form = new FactorPrintForm(id, 1, DocTypes.SellFactor))
                Assert.Contains("مدیر فروش", form.PrintMethod());
            using (var form = new PrintSettingForm())
            {
                form.Show();
                form.A4Combo.SelectedIndex = 0;
                form.SignCheck.Checked = false;
                form.SaveButton.PerformClick();
            }
        }

        [Fact]
        public void ReportTableIsOneHtmlPage()
        {
            var columns = new System.Collections.Generic.List<string> { "کالا", "تعداد" };
            var rows = new System.Collections.Generic.List<string[]> { new[] { "دفتر", "2" }, new[] { "خودکار", "10" } };
            string html = Receipts.ReceiptPrinter.BuildTable("گزارش فروش", columns, rows, new[] { "جمع", "12" }, true);
            foreach (string text in new[] { "گزارش فروش", "خودکار", PersianFormatting.LocalizeNumberDigits("12") })
                Assert.Contains(text, html);
            foreach (string tag in new[] { "table", "tr", "td" })
                Assert.Equal(Regex.Matches(html, "<" + tag + "[ >]").Count, Regex.Matches(html, "</" + tag + ">").Count);
            Assert.DoesNotContain("\\", html);
        }

        [Fact]
        public void HelpPdfThatIsMissingIsReported()
        {
            var form = new PdfForm("Missing.pdf", "راهنمای نرم افزار");
            Assert.Contains("Missing.pdf", string.Join(" ", TestData.AnswerDialogs(form.Show)));
            Assert.True(form.IsDisposed);
        }
    }
}
