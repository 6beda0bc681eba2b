using System;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using EasyFactor.Products;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace EasyFactor.Tests
{
    public class ProductTests
    {
        public ProductTests()
        {
            Assert.NotNull(TestData.Folder);
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        private static bool Click(Control root, string text)
        {
            foreach (Control control in root.Controls)
            {
                if (control is Button && control.Text == text)
                {
                    ((Button)control).PerformClick();
                    return true;
                }
                if (Click(control, text))
                    return true;
            }
            return false;
        }

        /// <summary>Runs open, which shows a T as a dialog, and drives that dialog; closes it if drive leaves it open.</summary>
        private static void WithDialog<T>(Action open, Action<T> drive) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Stop();
                drive(dialog);
                if (dialog.Visible)
                    dialog.Close();
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Dispose();
            }
        }

        private static string[][] Rows(TableListForm list)
        {
            return Find<ListView>(list, "itemListView").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray();
        }

        private static void Execute(string sql)
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand(sql);
            DatabaseHelper.MainConnection.Close();
        }

        private static void FillProduct(ProductAddForm form, string name, string barcode, string barcode2)
        {
            Find<ComboBox>(form, "cmbGroup").SelectedIndex = 0;
            Find<TextBox>(form, "textBox1").Text = name;
            Find<TextBox>(form, "txtBarcode").Text = barcode;
            Find<TextBox>(form, "txtBarcode2").Text = barcode2;
        }

        [Fact]
        public void AProductIsAddedWithItsGroupsUnitAndTwoBarcodesThenReadBackAndEdited()
        {
            var list = new ProductListForm();
            list.Show();
            WithDialog<ProductAddForm>(() => Click(list, "جدید"), form =>
            {
                FillProduct(form, "دوغ محلی", "6260000000101", "6260000000102");
                Find<TextBox>(form, "txtCode").Text = "P-101";
                Find<ComboBox>(form, "cmbUnit").SelectedIndex = 1;
                Find<TextBox>(form, "txtPrice").Text = "1500";
                Find<TextBox>(form, "txtBuy").Text = "1200";
                Click(form, "ذخیره");
            });
            string[] row = Rows(list).Single(r => r[1] == "دوغ محلی");
            Assert.Equal(new[] { "P-101", "دوغ محلی", "اصلی", "اصلی", "کیلوگرم", "6260000000101", "1200", "1500" }, row);

            Find<ListView>(list, "itemListView").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "دوغ محلی").Selected = true;
            WithDialog<ProductAddForm>(() => Click(list, "ویرایش"), form =>
            {
                Assert.Equal("6260000000102", Find<TextBox>(form, "txtBarcode2").Text);
                Assert.Equal("کیلوگرم", Find<ComboBox>(form, "cmbUnit").Text);
                Assert.Equal("اصلی", Find<ComboBox>(form, "cmbSub").Text);
                Find<TextBox>(form, "txtPrice").Text = "1800";
                Click(form, "ذخیره");
            });
            Assert.Equal("1800", Rows(list).Single(r => r[1] == "دوغ محلی")[7]);
            list.Close();
        }

        [Fact]
        public void ADuplicateNameInTheSubgroupADuplicateOrRepeatedBarcodeAndACostAboveThePriceAreRefused()
        {
            Execute("INSERT INTO Product (ID, Name, GroupID, SubGroupID, Barcode) VALUES (900, 'شیر پاستوریزه', 2, 3, '6260000000900')");
            var form = new ProductAddForm(0, 0, "", "", false, "");
            form.Show();
            FillProduct(form, "شیر پاستوریزه", "", "");
            Assert.Contains("این مقدار قبلاً ثبت شده و تکراری است.", TestData.AnswerDialogs(() => Click(form, "ذخیره")).Single());
            FillProduct(form, "شیر کم چرب", "", "6260000000900");
            Assert.Contains("کالایی با این بارکد قبلاً ثبت شده است.", TestData.AnswerDialogs(() => Click(form, "ذخیره")).Single());
            FillProduct(form, "شیر کم چرب", "6260000000901", "6260000000901");
            Assert.Contains("بارکد دوم نباید با بارکد اول یکسان باشد.", TestData.AnswerDialogs(() => Click(form, "ذخیره")).Single());
            FillProduct(form, "شیر کم چرب", "6260000000901", "");
            Find<TextBox>(form, "txtCost").Text = "10";
            Assert.Contains("مقدار وارد شده معتبر نیست.", TestData.AnswerDialogs(() => Click(form, "ذخیره")).Single());
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            form.Close();
            Utils.OpenConnection();
            Assert.Equal(0, (int)DatabaseHelper.ExecuteScalarQuery("SELECT COUNT(*) FROM Product WHERE Name = 'شیر کم چرب'"));
            DatabaseHelper.MainConnection.Close();
        }

        [Fact]
        public void TheExcelImportAddsTwoRowsToProductsAndTheirNewUnit()
        {
            string path = ExcelImportWizardTests.MakeSheet(
                new object[] { "شرح خدمات", "کد", "بارکد", "واحد", "قیمت", "توضیحات", "بارکد دوم", "تخفیف", "نام جنسی کالا", "درصد مالیات" },
                new object[] { "آب معدنی", "2001", "6260000000201", "بطری", 1200d, "", "", 0d, "آب", 9d },
                new object[] { "نان سنگک", "2002", "", "", 500d, "تازه", "", 0d, "", 0d });
            var list = new ProductListForm();
            list.Show();
            ListView result = null;
            WithDialog<ExcelImportWizardForm>(() => Click(list, "ورود از اکسل"), wizard => result = ExcelImportWizardTests.ImportInWizard(wizard, path));
            Assert.Equal(new[] { "افزوده شد", "افزوده شد" }, result.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            Assert.Equal(new[] { "2001", "آب معدنی", "", "", "بطری", "6260000000201", "1200", "1200" }, Rows(list).Single(r => r[0] == "2001"));
            Assert.Equal("عدد", Rows(list).Single(r => r[0] == "2002")[4]);
            list.Close();
        }

        private static void AddAndDelete(TableListForm list, Action fill, string shown)
        {
            list.Show();
            fill();
            Click(list, "ذخیره");
            Assert.Contains(Rows(list), r => r.Contains(shown));
            Find<ListView>(list, "itemListView").Items.Cast<ListViewItem>().First(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == shown)).Selected = true;
            TestData.AnswerDialogs(() => Click(list, "حذف"), "بله");
            Assert.DoesNotContain(Rows(list), r => r.Contains(shown));
            list.Close();
        }

        [Fact]
        public void TheGroupListAddsAndDeletesAGroup()
        {
            var list = new GroupListForm();
            AddAndDelete(list, () => Find<TextBox>(list, "titleTextBox").Text = "لبنیات", "لبنیات");
        }

        [Fact]
        public void TheUnitListAddsAndDeletesAUnit()
        {
            var list = new UnitListForm();
            AddAndDelete(list, () => Find<TextBox>(list, "nameTextBox").Text = "قوطی", "قوطی");
        }

        [Fact]
        public void TheServiceListAddsAndDeletesAService()
        {
            var list = new ServiceListForm();
            AddAndDelete(list, () =>
            {
                Find<TextBox>(list, "codeTextBox").Text = "S-1";
                Find<TextBox>(list, "nameTextBox").Text = "نصب";
                Find<ComboBox>(list, "unitComboBox").SelectedIndex = 0;
                Find<TextBox>(list, "priceTextBox").Text = "50000";
            }, "نصب");
        }

        [Fact]
        public void ThePriceViewShowsTheProductsPricesAndItsLastPurchaseWithTheirMargins()
        {
            Execute("INSERT INTO Product (ID, Name, SalePrice, SaleCost, BuyPrice, BuyCost) VALUES (950, 'روغن', 1500, 1000, 1200, 1000)");
            Execute("INSERT INTO Factor (Id, DocType, UserDate) VALUES (950, 2, '2024-03-20 00:00:00')");
            Execute("INSERT INTO Factor_Item (Id, Factor_Id, Item_Id, Kind, SalePrice, BuyPrice) VALUES (950, 950, 950, 0, 1100, 1000)");
            var list = new ProductListForm();
            list.Show();
            Find<ListView>(list, "itemListView").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "روغن").Selected = true;
            string[][] shown = null;
            WithDialog<ValdaLor.Forms.LocalForm>(() => Click(list, "نمایش قیمت"), form => shown = Find<ListView>(form, "hrcInformation").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray());
            list.Close();
            Assert.Equal(new[] { "قیمت کالا", Utils.ToNumberStringList(1500, true), Utils.ToNumberStringList(500, true) }, shown[0]);
            Assert.Equal(new[] { "قیمت کالا", Utils.ToNumberStringList(1200, true), Utils.ToNumberStringList(200, true) }, shown[3]);
            Assert.Equal(new[] { "آخرین خرید [1403/01/01]", Utils.ToNumberStringList(1100, true), Utils.ToNumberStringList(100, true) }, shown[4]);
            Assert.Equal(new[] { "آخرین فروش", "- فروشی ثبت نشده", "- فروشی ثبت نشده" }, shown[1]);
        }
    }
}
