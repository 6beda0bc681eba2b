using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataAccess;
using EasyFactor.Framework;
using EasyFactor.Tools;
using Setup;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace EasyFactor.Tests
{
    public class PersonTests
    {
        public PersonTests()
        {
            Assert.NotNull(TestData.Folder);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static object Scalar(string sql)
        {
            Utils.OpenConnection();
            object value = DatabaseHelper.ExecuteScalarQuery(sql);
            DatabaseHelper.MainConnection.Close();
            return value;
        }

        private static void Click(Control form, string name)
        {
            ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        }

        /// <summary>Opens a new-person form, fills the name, family and member code and presses save; returns the dialogs shown.</summary>
        private static List<string> AddPerson(string name, string family, string code, Action<PersonAddForm> fill = null)
        {
            var form = new PersonAddForm(0, -1);
            form.Show();
            Field<TextBox>(form, "codeTextBox").Text = name;
            Field<TextBox>(form, "surnameTextBox").Text = family;
            Field<TextBox>(form, "memberCodeTextBox").Text = code;
            fill?.Invoke(form);
            List<string> shown = TestData.AnswerDialogs(() => Field<Button>(form, "saveButton").PerformClick());
            form.Close();
            return shown;
        }

        /// <summary>Runs open, which shows a T modally, and drives that form with drive before closing it.</summary>
        private static void WithDialog<T>(Action open, Action<T> drive) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                drive(form);
                form.Close();
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        [Fact]
        public void APersonIsSavedWithTheGroupAndPhotoChosenAndTheListFindsThem()
        {
            string photo = Path.Combine(TestData.Folder, "photo.png");
            new Bitmap(4, 4).Save(photo);
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("INSERT INTO groups (title, type, idGroup) VALUES ('همکاران', 1, 0)");
            DatabaseHelper.MainConnection.Close();
            AddPerson("سارا", "کریمی", "2001", form =>
            {
                Field<ComboBox>(form, "categoryComboBox").Text = "همکاران";
                Field<EasyDateTime>(form, "DatePicker01").Text = "1370/02/03";
                form.GetType().GetField("ImagePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, photo);
            });

            int id = (int)Scalar("SELECT py_id FROM tblPersons WHERE py_code = '2001'");
            Assert.Equal("سارا کریمی", Scalar("SELECT py_esname FROM tblPersons WHERE py_id = " + id));
            Assert.Equal("همکاران", Scalar("SELECT title FROM groups WHERE ID = (SELECT py_groupid FROM tblPersons WHERE py_id = " + id + ")"));
            Assert.Equal(new DateTime(1991, 4, 23), Scalar("SELECT py_birthdate FROM tblPersons WHERE py_id = " + id));
            Assert.True(File.Exists(AppConfiguration.AppDirectory + "/Person_" + id + ".jpg"));

            var list = new PersonListForm();
            list.Show();
            var search = list.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripTextBox>()).First();
            search.Text = "کریمی";
            ListView view = list.Controls.OfType<ListView>().First();
            Assert.Equal(id, (int)view.Items.Cast<ListViewItem>().Single().Tag);
            list.Close();
        }

        [Fact]
        public void AnEditedPersonIsReadBackAndSavedOverTheSameRow()
        {
            AddPerson("رضا", "نوری", "2002", form => Field<TextBox>(form, "referenceTextBox").Text = "0011223344");
            int id = (int)Scalar("SELECT py_id FROM tblPersons WHERE py_code = '2002'");

            var edit = new PersonAddForm(id, -1);
            edit.Show();
            Assert.Equal("رضا", Field<TextBox>(edit, "codeTextBox").Text);
            Assert.Equal("0011223344", Field<TextBox>(edit, "referenceTextBox").Text);
            Field<TextBox>(edit, "surnameTextBox").Text = "نوروزی";
            Assert.Empty(TestData.AnswerDialogs(() => Field<Button>(edit, "saveButton").PerformClick()));
            Assert.Equal(DialogResult.OK, edit.DialogResult);

            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM tblPersons WHERE py_code = '2002'")));
            Assert.Equal("رضا نوروزی", Scalar("SELECT py_esname FROM tblPersons WHERE py_id = " + id));
        }

        [Fact]
        public void TheListDeactivatesAndDeletesTheSelectedPerson()
        {
            AddPerson("مینا", "صالحی", "2003");
            int id = (int)Scalar("SELECT py_id FROM tblPersons WHERE py_code = '2003'");
            var list = new PersonListForm();
            list.Show();
            ListView view = list.Controls.OfType<ListView>().First();
            ToolStripItem[] buttons = list.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).ToArray();

            view.Items.Cast<ListViewItem>().First(i => (int)i.Tag == id).Selected = true;
            buttons.First(b => b.Name == "activationButton").PerformClick();
            Assert.False((bool)Scalar("SELECT py_active FROM tblPersons WHERE py_id = " + id));

            view.Items.Cast<ListViewItem>().First(i => (int)i.Tag == id).Selected = true;
            TestData.AnswerDialogs(() => buttons.First(b => b.Name == "deleteButton").PerformClick(), "بله");
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM tblPersons WHERE py_id = " + id)));
            Assert.DoesNotContain(view.Items.Cast<ListViewItem>(), i => (int)i.Tag == id);
            list.Close();
        }

        [Fact]
        public void TheFormRefusesAnEmptyNameAndADuplicateMemberCode()
        {
            AddPerson("نادر", "امینی", "2004");
            long before = Convert.ToInt64(Scalar("SELECT COUNT(*) FROM tblPersons"));

            List<string> empty = AddPerson("", "امینی", "2005");
            List<string> duplicate = AddPerson("نادر", "رستمی", "2004");

            Assert.Contains(empty, text => text.Contains("پر کردن این فیلد الزامی است"));
            Assert.Contains(duplicate, text => text.Contains("این کد فرد قبلاً ثبت شده است"));
            Assert.Equal(before, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM tblPersons")));
        }

        [Fact]
        public void TheExcelImportAddsTwoPersonsAndTheirNewGroup()
        {
            string path = ExcelImportWizardTests.MakeSheet(
                new object[] { "گروه", "کد اشتراک", "نام", "نام خانوادگی", "کد خانواده" },
                new object[] { "وارداتی", "3001", "بهرام", "یزدانی", "000003" },
                new object[] { "وارداتی", "3002", "پروین", "یزدانی", "000003" });
            var list = new PersonListForm();
            list.Show();
            ListView result = null;
            WithDialog<ExcelImportWizardForm>(() => list.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(b => b.Name == "excelButton").PerformClick(),
                wizard => result = ExcelImportWizardTests.ImportInWizard(wizard, path));

            Assert.Equal(new[] { "افزوده شد", "افزوده شد" }, result.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM tblPersons p JOIN groups g ON g.ID = p.py_groupid WHERE g.title = 'وارداتی' AND g.type = 1 AND p.py_familycode = '000003' AND p.py_kind = 'حقیقی'")));
            Assert.Contains(list.Controls.OfType<ListView>().First().Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "پروین");
            list.Close();
        }

        [Fact]
        public void APersonGroupIsAddedAndDeletedButAGroupInUseIsKept()
        {
            var form = new PersonGroupListForm();
            form.Show();
            ListView view = form.Controls.OfType<ListView>().First();
            form.Controls.Find("titleTextBox", true)[0].Text = "عمده فروشان";
            Click(form, "addButton");
            Assert.Contains(view.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "عمده فروشان");

            view.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "عمده فروشان").Selected = true;
            TestData.AnswerDialogs(() => Click(form, "deleteButton"), "بله");
            Assert.DoesNotContain(view.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "عمده فروشان");

            view.Items.Cast<ListViewItem>().First(i => (int)i.Tag == 1).Selected = true;
            List<string> shown = TestData.AnswerDialogs(() => Click(form, "deleteButton"), "بله");
            Assert.Contains(shown, text => text.Contains("حذف نمی شود"));
            Assert.Contains(view.Items.Cast<ListViewItem>(), i => (int)i.Tag == 1);
            form.Close();
        }

        [Fact]
        public void APhoneBookEntryIsAddedFoundAndDeleted()
        {
            var form = new TellListForm();
            form.Show();
            ListView view = form.Controls.OfType<ListView>().First();
            form.Controls.Find("NameTextBox", true)[0].Text = "کیوان مرادی";
            form.Controls.Find("MobileTextBox", true)[0].Text = "09351234567";
            Click(form, "addButton");
            Assert.Equal("09351234567", Scalar("SELECT Mobile FROM Tell WHERE Name = 'کیوان مرادی'"));

            form.Controls.Find("searchTextBox", true)[0].Text = "0935";
            Assert.Equal("کیوان مرادی", view.Items.Cast<ListViewItem>().Single().Text);
            view.Items[0].Selected = true;
            TestData.AnswerDialogs(() => Click(form, "deleteButton"), "بله");
            Assert.Empty(view.Items);
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Tell")));
            form.Close();
        }

        [Fact]
        public void TheListSettingsHideAColumnAndTheListIsRebuiltWithoutIt()
        {
            var list = new PersonListForm();
            list.Show();
            WithDialog<ShowSettingsForm>(() => list.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(b => b.Name == "settingsButton").PerformClick(),
                settings =>
                {
                    var columns = (CheckedListBox)settings.Controls.Find("columnsListBox", true)[0];
                    columns.SetItemChecked(columns.Items.IndexOf("نام پدر"), false);
                    Click(settings, "okButton");
                });
            ListView view = list.Controls.OfType<ListView>().First();
            Assert.DoesNotContain(view.Columns.Cast<ColumnHeader>(), c => c.Text == "نام پدر");
            Assert.Contains(view.Columns.Cast<ColumnHeader>(), c => c.Text == "نام خانوادگی");
            list.Close();
            CustomShow.InsertGroup("اشخاص", new List<CustomShow>());
        }
    }
}
