using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using EasyFactor.Tools;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.ToolsUC;
using Xunit;

namespace EasyFactor.Tests
{
    public class ToolsTests
    {
        public ToolsTests()
        {
            Assert.NotNull(TestData.Folder);
        }

        [Fact]
        public void TheToolsWindowHoldsTheDateTheShebaAndTheUnitTools()
        {
            using (var form = new MainToolsForm())
            {
                form.Show();
                var tabs = Ui.Field<TabControl>(form, "tabControl");
                Assert.Equal(3, tabs.TabCount);
                var zaman = Ui.Field<ZamanTools>(form, "zamanTools");
                Assert.Contains(new HijriCalendar().GetYear(DateTime.Today).ToString(), Ui.Field<Label>(zaman, "lbl_QamariDate").Text);
                Assert.Contains(new PersianCalendar().GetYear(DateTime.Today).ToString(), Ui.Field<Label>(zaman, "lbl_ShamsiDate").Text);
            }
        }

        [Fact]
        public void AHijriDateCheckedByHand()
        {
            // Tabular Hijri calendar, epoch JDN 1948439: 2 Ramadan 1445 = 1948439 - 1 + 2 + (59 * 8 + 1) / 2 + 1444 * 354
            // + (3 + 11 * 1445) / 30 = 2460381 = JDN of Monday 11 March 2024.
            var day = new DateTime(2024, 3, 11);
            Assert.Equal("الاثنین", Zaman.GetQamariDay(day));
            Assert.Equal("2 رمضان 1445", Zaman.GetLongQamariDate(day));
        }

        private static string CheckSheba(ShabaValidateTools tool, string number)
        {
            Ui.Field<TextBox>(tool, "textSource").Text = number;
            Ui.Click(tool, "بررسی");
            return Ui.Field<TextBox>(tool, "textVali").Text;
        }

        [Fact]
        public void AShebaNumberIsCheckedByItsCheckDigits()
        {
            var tool = new ShabaValidateTools();
            using (Ui.Host(tool))
            {
                Assert.Equal("شماره شبا معتبر است", CheckSheba(tool, "IR050170000000123456789012"));
                Assert.Equal("بانک ملی ایران", Ui.Field<TextBox>(tool, "textBank").Text);
                Assert.Equal("000000123456789012", Ui.Field<TextBox>(tool, "textAccount").Text);
                Assert.Equal("شماره شبا معتبر نیست", CheckSheba(tool, "IR060170000000123456789012"));
                Assert.Equal("", Ui.Field<TextBox>(tool, "textBank").Text);
                Ui.Field<TextBox>(tool, "textVali").Text = "";
                string result = null;
                var shown = TestData.AnswerDialogs(() => result = CheckSheba(tool, ""));
                Assert.Equal("", result);
                Assert.Contains(shown, text => text.Contains("شماره شبا را وارد کنید"));
            }
        }

        private static string Convert(UnitConverterTools tool, int group, string from, string to, string value)
        {
            Ui.Field<ComboBox>(tool, "cmbGroup").SelectedIndex = group;
            foreach (var pair in new[] { Tuple.Create("cmbFrom", from), Tuple.Create("cmbTo", to) })
            {
                ComboBox units = Ui.Field<ComboBox>(tool, pair.Item1);
                units.SelectedItem = units.Items.Cast<UnitConverter>().First(u => u.UnitSymbol == pair.Item2);
            }
            Ui.Field<TextBox>(tool, "txtValue").Text = value;
            return Ui.Field<TextBox>(tool, "txtResult").Text;
        }

        [Fact]
        public void TheUnitToolConvertsTemperatureAndMass()
        {
            var tool = new UnitConverterTools();
            using (Ui.Host(tool))
            {
                Assert.Equal("212", Convert(tool, 6, "°C", "°F", "100"));
                Assert.Equal("1000", Convert(tool, 1, "kg", "g", "1"));
            }
        }

        private static void Execute(string sql)
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand(sql);
            DatabaseHelper.MainConnection.Close();
        }

        [Fact]
        public void TheCustomerClubRanksCustomersByWhatTheyBought()
        {
            Execute("INSERT INTO tblPersons (py_id, py_code, py_esname, py_mobile) VALUES (9101, '009101', 'مشتری اول', '09120000001')");
            Execute("INSERT INTO tblPersons (py_id, py_code, py_esname, py_mobile) VALUES (9102, '009102', 'مشتری دوم', '09120000002')");
            foreach (var sale in new[] { Tuple.Create(9101, 900000000), Tuple.Create(9102, 950000000), Tuple.Create(9101, 100000000) })
                Execute("INSERT INTO Factor (DocType, MoshtariId, Moshtari_Mali, UserDate) VALUES (" + (int)DocTypes.SellFactor + ", " + sale.Item1 + ", " + sale.Item2 + ", Now())");
            Execute("INSERT INTO Factor (DocType, MoshtariId, Moshtari_Mali, UserDate) VALUES (" + (int)DocTypes.BuyFactor + ", 9102, 990000000, Now())");
            using (var form = new GameToolsForm())
            {
                form.Show();
                var members = Ui.Field<ListView>(form, "membersListView").Items;
                Assert.Equal(new[] { "1", "009101", "مشتری اول", "09120000001", "2" }, members[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(5).Select(s => s.Text));
                Assert.Equal("مشتری دوم", members[1].SubItems[2].Text);
                Assert.Equal("1", members[1].SubItems[4].Text);
            }
        }

        private static List<string> TodaysReminders()
        {
            // MainForm_Load's start query, with the two parameters it names given as today.
            Utils.OpenConnection();
            var dr = Ui.Command("select * from Reminder where [FromDate]<=@Date1 and [Date]>=@Date2", DateTime.Today, DateTime.Today).ExecuteReader();
            var titles = new List<string>();
            while (dr.Read())
                titles.Add(dr["Title"].ToString());
            dr.Close();
            DatabaseHelper.MainConnection.Close();
            return titles;
        }

        [Fact]
        public void AReminderAddedForTodayIsFoundByTheStartQuery()
        {
            using (var form = new ReminderListForm())
            {
                form.Show();
                Ui.Field<TextBox>(form, "titleTextBox").Text = "تماس با پخش";
                Ui.Click(form, "ذخیره");
                Ui.Field<TextBox>(form, "titleTextBox").Text = "سفارش ماه بعد";
                Ui.Field<DateTimePicker>(form, "fromDatePicker").Value = DateTime.Today.AddDays(1);
                Ui.Field<DateTimePicker>(form, "datePicker").Value = DateTime.Today.AddDays(3);
                Ui.Click(form, "ذخیره");
            }
            List<string> today = TodaysReminders();
            Assert.Contains("تماس با پخش", today);
            Assert.DoesNotContain("سفارش ماه بعد", today);
        }

        private static List<string> Comments()
        {
            Utils.OpenConnection();
            var dr = Ui.Command("SELECT Title FROM Comment ORDER BY ID").ExecuteReader();
            var titles = new List<string>();
            while (dr.Read())
                titles.Add(dr[0].ToString());
            dr.Close();
            DatabaseHelper.MainConnection.Close();
            return titles;
        }

        [Fact]
        public void NotesAreAddedEditedAndDeleted()
        {
            using (var form = new CommentListForm())
            {
                form.Show();
                var list = Ui.Field<ListView>(form, "commentsListView");
                Ui.Field<TextBox>(form, "titleTextBox").Text = "یادداشت اول";
                Ui.Click(form, "ذخیره");
                list.Items[0].Selected = true;
                Ui.Field<TextBox>(form, "titleTextBox").Text = "یادداشت ویرایش شده";
                Ui.Click(form, "ذخیره");
                Assert.Contains("یادداشت ویرایش شده", Comments());
                Assert.DoesNotContain("یادداشت اول", Comments());
                list.Items[0].Selected = true;
                TestData.AnswerDialogs(() => Ui.Click(form, "حذف"), "بله");
                Assert.DoesNotContain("یادداشت ویرایش شده", Comments());
            }
        }
    }
}
