using System.Linq;
using System.IO;
using System.Windows.Forms;
using DataAccess;
using EasyFactor.About;
using EasyFactor.Backup;
using EasyFactor.Setting;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyFactor.Tests
{
    public class UserAndYearTests
    {
        public UserAndYearTests()
        {
            Assert.NotNull(TestData.Folder);
        }

        [Fact]
        public void AUserAddedWithOneRightHasThatRightOnly()
        {
            using (var form = new UserListForm())
            {
                form.Show();
                Ui.Field<TextBox>(form, "userNameTextBox").Text = "clerk";
                Ui.Field<TextBox>(form, "passwordTextBox").Text = "1234";
                DataGridView grid = Ui.Field<DataGridView>(form, "accessGrid");
                foreach (DataGridViewRow row in grid.Rows)
                    for (int j = 1; j <= 4; j++)
                        row.Cells[j].Value = false;
                grid.Rows[0].Cells[1].Value = true;
                Ui.Click(form, "ذخیره");
            }
            User saved = User.GetList().Single(u => u.Name == "clerk");
            saved.AccessList = UserAccess.GetGroup(saved.ID);
            User admin = User.CurrentUser;
            User.CurrentUser = saved;
            try
            {
                Assert.True(UserAccess.GetFromTag("PersonListForm").HasAccess(AccessRules.View, false));
                Assert.False(UserAccess.GetFromTag("PersonListForm").HasAccess(AccessRules.Edit, false));
                Assert.False(UserAccess.GetFromTag("ProductListForm").HasAccess(AccessRules.View, false));
                Assert.Equal(UserAccess.AccessForms.Length, saved.AccessList.Count);
            }
            finally
            {
                User.CurrentUser = admin;
            }
        }

        private static void ChangePassword(int id, string old, string password, int messages)
        {
            using (var form = new UserPassForm(id))
            {
                form.Show();
                Ui.Field<TextBox>(form, "oldPassTextBox").Text = old;
                Ui.Field<TextBox>(form, "newPassTextBox").Text = Ui.Field<TextBox>(form, "repeatPassTextBox").Text = password;
                var shown = TestData.AnswerDialogs(() => Ui.Click(form, "ذخیره"));
                Assert.Equal(messages, shown.Count);
            }
        }

        [Fact]
        public void APasswordChangeNeedsTheOldPassword()
        {
            int id = User.Insert(new User(0, "cashier") { Password = "old", FirstName = "", LastName = "" });
            ChangePassword(id, "wrong", "new", 1);
            Assert.Equal("old", User.Get(id).Password);
            ChangePassword(id, "old", "new", 0);
            Assert.Equal("new", User.Get(id).Password);
        }

        private static int Count(string table)
        {
            Utils.OpenConnection();
            int count = (int)DatabaseHelper.ExecuteScalarQuery("SELECT COUNT(*) FROM " + table);
            DatabaseHelper.MainConnection.Close();
            return count;
        }

        [Fact]
        public void ANewYearKeepsPersonsAndProductsAndEmptiesTheDocuments()
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("INSERT INTO Product (ID, Code, Name) VALUES (9201, '9201', 'کالای سال قبل')");
            DatabaseHelper.ExecuteCommand("INSERT INTO Factor (DocType, MoshtariId, UserDate) VALUES (1, 1, Now())");
            DatabaseHelper.ExecuteCommand("INSERT INTO Factor_Item (Id, Factor_Id, Item_Id) VALUES (9201, 1, 9201)");
            DatabaseHelper.MainConnection.Close();
            int persons = Count("tblPersons"), products = Count("Product");
            using (var form = new NewYearForm())
            {
                form.Show();
                TestData.AnswerDialogs(() => Ui.Click(form, "شروع سال مالی جدید"), "بله");
            }
            Assert.Equal(0, Count("Factor"));
            Assert.Equal(0, Count("Factor_Item"));
            Assert.Equal(persons, Count("tblPersons"));
            Assert.Equal(products, Count("Product"));
            Assert.NotEmpty(Directory.GetDirectories(Path.Combine(TestData.Folder, "Backup"), "*_FY"));
        }

        [Fact]
        public void TheAboutBoxNamesTheProgramAndItsVersion()
        {
            using (var form = new AboutForm())
            {
                string text = string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text));
                Assert.Contains("ایزی فاکتور", text);
                Assert.Contains("3.5.1.0", text);
            }
        }
    }
}
