using System;
using System.Collections.Generic;
using System.IO;
using DataAccess;
using DatabaseMaintenance;
using DocumentFormatting;
using Setup;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;
using Constants = ValdaLor.Classes.Constants;

namespace EasyFactor.Tests
{
    public class DatabaseTests
    {
        public DatabaseTests()
        {
            Assert.NotNull(TestData.Folder);
        }

        private static List<DBQueryField> Reminder(int id, string title, DateTime date)
        {
            return new List<DBQueryField>
            {
                new DBQueryField("ID", id, DBDataType.Integer),
                new DBQueryField("Title", title, DBDataType.String),
                new DBQueryField("FromDate", date, DBDataType.DateTime),
                new DBQueryField("IsDone", false, DBDataType.Boolean),
            };
        }

        [Fact]
        public void InsertedRowReadsBackWithPersianTextAndDate()
        {
            var date = new DateTime(2024, 3, 20, 10, 30, 0);
            int id = DatabaseHelper.InsertWithNewId(Reminder(0, "یادآوری تمدید انبار", date), "Reminder");
            Utils.OpenConnection();
            Assert.Equal("یادآوری تمدید انبار", DatabaseHelper.ExecuteScalarQuery("SELECT Title FROM Reminder WHERE ID = " + id));
            Assert.Equal(date, DatabaseHelper.ExecuteScalarQuery("SELECT FromDate FROM Reminder WHERE ID = " + id));
            DatabaseHelper.MainConnection.Close();
            Assert.Equal(id + 1, NextReminderId());
        }

        private static int NextReminderId()
        {
            Utils.OpenConnection();
            int next = DatabaseHelper.GetNextId("Reminder", "ID");
            DatabaseHelper.MainConnection.Close();
            return next;
        }

        [Fact]
        public void UpdatedRowIsFoundByTheExistenceCheck()
        {
            int id = DatabaseHelper.InsertWithNewId(Reminder(0, "قدیمی", DateTime.Today), "Reminder");
            DatabaseHelper.UpdateRecord(Reminder(id, "جدید", DateTime.Today), "Reminder");
            Assert.True(DatabaseHelper.RecordExists("Reminder", "Title", "جدید", "ID", -1));
            Assert.False(DatabaseHelper.RecordExists("Reminder", "Title", "جدید", "ID", id));
        }

        [Fact]
        public void TableNamesComeFromTheSchema()
        {
            List<string> tables = DatabaseHelper.GetTableNames(DatabaseHelper.MainConnection);
            Assert.Contains("Factor", tables);
            Assert.Contains("tblPersons", tables);
        }

        private static int InsertFactor(string code, int personId)
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("INSERT INTO Factor (DocType, FactorCode, MoshtariId, UserDate) VALUES (" + (int)DocTypes.SellFactor + ", '" + code + "', " + personId + ", Now())");
            int id = (int)DatabaseHelper.ExecuteScalarQuery("SELECT MAX(Id) FROM Factor");
            DatabaseHelper.MainConnection.Close();
            return id;
        }

        [Fact]
        public void FactorNumbersFollowThePatternAndTheStoredMaximum()
        {
            Pattern.ReadDB();
            string first = DatabaseHelper.GenerateFactorNumber("Factor", "Id", "UserDate", "FactorCode", Constants.FactorPatterns.Sell);
            InsertFactor(first, 1);
            Pattern.UpdateNumber(Constants.FactorPatterns.Sell);
            string second = DatabaseHelper.GenerateFactorNumber("Factor", "Id", "UserDate", "FactorCode", Constants.FactorPatterns.Sell);
            Assert.Equal(int.Parse(first) + 1, int.Parse(second));
            Pattern.ReadDB();
            Assert.Equal(DateTime.Today, Array.Find(AppConfiguration.Patterns, p => p.ID == (int)Constants.FactorPatterns.Sell).MaxDate);
        }

        [Fact]
        public void DocumentRulesRefuseAPersonThatDocumentsName()
        {
            InsertFactor("T-1", 1);
            bool used = true;
            List<string> shown = TestData.AnswerDialogs(() => used = DocumentRules.ValidateDocumentNumber(1));
            Assert.False(used);
            Assert.Contains(shown, text => text.Contains("استفاده شده"));
            Assert.True(DocumentRules.ValidateDocumentNumber(9999));
        }

        [Fact]
        public void MigrationsLeaveANewDataFileAsItIs()
        {
            Assert.Equal("3.5.1.0", DatabaseHelper.GetStoredVersionText());
            List<string> before = DatabaseHelper.GetTableNames(DatabaseHelper.MainConnection);
            AccessSetup.RunSelectedTasks();
            Assert.Equal(before, DatabaseHelper.GetTableNames(DatabaseHelper.MainConnection));
            Assert.False(Directory.Exists(Path.Combine(TestData.Folder, "Backup")) && Directory.GetDirectories(Path.Combine(TestData.Folder, "Backup"), "*_UG*").Length > 0);
        }

        [Fact]
        public void DisplaySettingsAreReadBackAsSaved()
        {
            var info = new DisplayInfo();
            info.Read();
            info.FactorRow = 1;
            info.NumberLanguage = 1;
            info.ShowNameInDown = 1;
            info.Save();
            var read = new DisplayInfo();
            read.Read();
            Assert.Equal(1, read.FactorRow);
            Assert.Equal(1, read.NumberLanguage);
            Assert.Equal(1, read.ShowNameInDown);
            Assert.Equal(info.TaxText, read.TaxText);
            info.NumberLanguage = 2;
            info.Save();
        }

        [Fact]
        public void ABackupCopiesTheDataFileAndIsLogged()
        {
            string copy = DatabaseHelper.CreateBackupInFolder(DatabaseHelper.BackupKind.Manual, "");
            Assert.StartsWith(Path.Combine(TestData.Folder, "Backup"), copy);
            Assert.True(File.Exists(copy));
            Utils.OpenConnection();
            Assert.Equal(copy, DatabaseHelper.ExecuteScalarQuery("SELECT TOP 1 [Desc] FROM Log WHERE Type = 1 ORDER BY ID DESC"));
            DatabaseHelper.MainConnection.Close();
        }

        [Fact]
        public void AMissingDataFileIsReported()
        {
            string empty = Path.Combine(TestData.Folder, "empty");
            Directory.CreateDirectory(empty);
            AppConfiguration.AppDirectory = empty;
            bool found = true;
            List<string> shown;
            try
            {
                shown = TestData.AnswerDialogs(() => found = DatabaseHelper.VerifyDatabaseFile());
            }
            finally
            {
                AppConfiguration.AppDirectory = TestData.Folder;
            }
            Assert.False(found);
            Assert.Contains(shown, text => text.Contains(empty));
        }

        [Fact]
        public void APersonsBalanceIsWhatTheirInvoicesLeftUnpaid()
        {
            Utils.OpenConnection();
            int person = (int)DatabaseHelper.ExecuteScalarQuery("SELECT MAX(py_id) FROM tblPersons") + 1;
            DatabaseHelper.ExecuteCommand("INSERT INTO tblPersons (py_id, py_name) VALUES (" + person + ", 'رضا')");
            DatabaseHelper.ExecuteCommand("INSERT INTO Factor (DocType, MoshtariId, Moshtari_Mali, Enter_Price) VALUES (1, " + person + ", 1000, 300)");
            DatabaseHelper.ExecuteCommand("INSERT INTO Factor (DocType, MoshtariId, Moshtari_Mali, Enter_Price) VALUES (3, " + person + ", 200, 0)");
            Assert.Equal(500, SalesSupport.SalesHelper.GetPreviousBalance(person));
            DatabaseHelper.MainConnection.Close();
        }

        [Fact]
        public void TheStartReadsEverySettingOfANewShop()
        {
            Utils.InitValues();
            Assert.Equal("تومان", Utils.DisplayData.Currency);
            Assert.False(SMS.Enable);
            Assert.Equal("**nnnn**", Array.Find(AppConfiguration.Patterns, p => p.ID == (int)Constants.FactorPatterns.Sell).PatternCode);
            Assert.Equal(System.Data.ConnectionState.Closed, DatabaseHelper.MainConnection.State);

            // a web info row with nothing stored in it
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("INSERT INTO webInfo (otherInfo) VALUES ('')");
            DatabaseHelper.MainConnection.Close();
            Utils.InitValues();
        }
    }
}
