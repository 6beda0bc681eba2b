using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataAccess;
using EasyFactor.Backup;
using Ionic.Zip;
using PersianCalendarUtilities;
using ValdaLor.Classes;
using ValdaLor.Code;
using VersionChecker;
using Xunit;

namespace EasyFactor.Tests
{
    public class BackupTests
    {
        public BackupTests()
        {
            Assert.NotNull(TestData.Folder);
        }

        private static object Scalar(string sql)
        {
            Utils.OpenConnection();
            try
            {
                return DatabaseHelper.ExecuteScalarQuery(sql);
            }
            finally
            {
                DatabaseHelper.MainConnection.Close();
            }
        }

        private static void Execute(string sql)
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand(sql);
            DatabaseHelper.MainConnection.Close();
        }

        private static string[] DataFileCopies(string folder)
        {
            return Directory.GetFiles(folder, "EasyFactor.mdb", SearchOption.AllDirectories);
        }

        [Fact]
        public void BackupFormCopiesTheDataFileToTheChosenFolderAndKeepsIt()
        {
            string folder = Path.Combine(TestData.Folder, "manual");
            var form = new BackupForm();
            form.Show();
            form.pathTextBox.Text = folder;
            List<string> shown = TestData.AnswerDialogs(() => form.backupButton.PerformClick());
            string copy = DataFileCopies(folder).Single();
            Assert.EndsWith("_M", Path.GetDirectoryName(copy));
            Assert.Contains(shown, text => text.Contains(copy));
            Assert.Equal(folder, new BackupForm().pathTextBox.Text);
        }

        [Fact]
        public void RestoreBringsBackARowDeletedAfterTheBackup()
        {
            Execute("INSERT INTO Comment (ID, Title) VALUES (901, 'پیش از پشتیبان')");
            string backup = DatabaseHelper.CreateBackup(DatabaseHelper.BackupKind.Manual);
            Execute("DELETE FROM Comment WHERE ID = 901");
            Assert.True(RestoreForm.Restore(backup));
            Assert.Equal("پیش از پشتیبان", Scalar("SELECT Title FROM Comment WHERE ID = 901"));
            Assert.Single(DataFileCopies(Path.Combine(TestData.Folder, "Backup")), file => Path.GetDirectoryName(file).EndsWith("_R"));
        }

        [Fact]
        public void AutoBackupSettingsMakeTheBackupOnExitEveryNDays()
        {
            string folder = Path.Combine(TestData.Folder, "auto");
            var form = new AutoBackupForm();
            form.Show();
            form.autoCheckBox.Checked = true;
            form.daysNumeric.Value = 0;
            form.pathTextBox.Text = folder;
            form.saveButton.PerformClick();
            Utils.ReadDisplayInfo();
            Assert.True(DatabaseHelper.RunAutoBackup());
            Assert.Single(DataFileCopies(folder));
            Utils.ReadDisplayInfo();
            Assert.Equal(DateTime.Today, Utils.DisplayData.LastBackup);
            Utils.DisplayData.BackupDays = 1;
            Assert.True(DatabaseHelper.RunAutoBackup());
            Assert.Single(DataFileCopies(folder));
        }

        private static void SaveWebBackup(Action<WebBackupForm> settings)
        {
            var form = new WebBackupForm();
            form.Show();
            form.autoCheckBox.Checked = true;
            form.daysNumeric.Value = 0;
            settings(form);
            form.saveButton.PerformClick();
            Utils.ReadDisplayInfo();
        }

        private static void AssertZipHoldsTheDataFile(string folder)
        {
            using (ZipFile zip = ZipFile.Read(Directory.GetFiles(folder, "EasyFactor_*.zip").Single()))
                Assert.Equal(new[] { "EasyFactor.mdb" }, zip.EntryFileNames);
        }

        [Fact]
        public void WebBackupByFtpReachesTheHostAsAZipOfTheDataFileAndIsLogged()
        {
            string received = Path.Combine(TestData.Folder, "ftp");
            using (var ftp = new StandIn("FtpServer/ftp_server.py", received))
            {
                SaveWebBackup(form =>
                {
                    form.ftpRadio.Checked = true;
                    form.ftpServerTextBox.Text = "127.0.0.1:" + ftp.Port;
                    form.ftpUserTextBox.Text = "shop";
                    form.ftpPassTextBox.Text = "secret";
                });
                Assert.True(DatabaseHelper.RunWebAutoBackup());
            }
            AssertZipHoldsTheDataFile(received);
            Assert.Equal(BackupConstant.AutoBackup, Scalar("SELECT TOP 1 Name FROM Log WHERE Type = 1 ORDER BY ID DESC"));
        }

        [Fact]
        public void WebBackupByMailReachesTheServerAsAZipOfTheDataFile()
        {
            string received = Path.Combine(TestData.Folder, "mail");
            using (var smtp = new StandIn("SmtpServer/smtp_server.py", received))
            {
                SaveWebBackup(form =>
                {
                    form.mailRadio.Checked = true;
                    form.mailServerTextBox.Text = "127.0.0.1";
                    form.portNumeric.Value = smtp.Port;
                    form.senderTextBox.Text = "shop@example.com";
                    form.receiverTextBox.Text = "owner@example.com";
                });
                Assert.True(DatabaseHelper.RunWebAutoBackup());
            }
            AssertZipHoldsTheDataFile(received);
            Assert.Contains("owner@example.com", File.ReadAllText(Directory.GetFiles(received, "*.eml").Single()));
        }

        private static int BackupAge()
        {
            Utils.OpenConnection();
            int status = DatabaseHelper.CheckTrialExpiry();
            DatabaseHelper.MainConnection.Close();
            return status;
        }

        [Fact]
        public void CheckBackupRemindsWhenNoBackupOrTheLastIsOlderThanSevenDays()
        {
            Execute("DELETE FROM Log WHERE Type = 1");
            Assert.Equal(-1, BackupAge());
            Execute("INSERT INTO Log (Name, Type, LogDate) VALUES ('old', 1, #" + DateTime.Today.AddDays(-8).ToString("MM/dd/yyyy HH:mm:ss") + "#)");
            Assert.Equal(1, BackupAge());
            var form = new CheckBackupForm();
            form.Show();
            TestData.AnswerDialogs(() => form.backupButton.PerformClick());
            Assert.Equal(0, BackupAge());

            Execute("DELETE FROM Log WHERE Type = 1");
            form = new CheckBackupForm();
            form.Show();
            form.noReminderCheckBox.Checked = true;
            form.laterButton.PerformClick();
            Assert.Equal(0, BackupAge());
            Execute("UPDATE DISPLAYINFOS SET [VALUE] = 'true' WHERE ID = 27");
        }

        [Fact]
        public void OptimiseCompactsTheDataFileAndLeavesItReadable()
        {
            Execute("INSERT INTO Comment (ID, Title) VALUES (902, '" + new string('x', 200000) + "')");
            Execute("DELETE FROM Comment WHERE ID = 902");
            string data = Path.Combine(TestData.Folder, "EasyFactor.mdb");
            long before = new FileInfo(data).Length;
            File.Copy(Path.Combine(Path.GetDirectoryName(TestData.BuiltDataFile), "DatabaseFix.exe"), Path.Combine(TestData.Folder, "DatabaseFix.exe"), true);
            string workingFolder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = TestData.Folder;
            List<string> shown;
            try
            {
                var form = new DatabaseOptimiseForm();
                form.Show();
                shown = TestData.AnswerDialogs(() => form.optimiseButton.PerformClick());
            }
            finally
            {
                Environment.CurrentDirectory = workingFolder;
            }
            Assert.Contains(shown, text => text.Contains("با موفقیت تعمیر شد"));
            Assert.True(new FileInfo(data).Length < before);
            Assert.Equal("3.5.1.0", Scalar("SELECT [VALUE] FROM DISPLAYINFOS WHERE ID = 25"));
        }

        [Fact]
        public void ResetBacksUpThenEmptiesTheDocuments()
        {
            Execute("INSERT INTO Factor (DocType, FactorCode) VALUES (1, 'R-1')");
            Execute("INSERT INTO Factor_Item (Factor_Id) VALUES (1)");
            var form = new DatabaseResetForm();
            form.Show();
            TestData.AnswerDialogs(() => form.resetButton.PerformClick(), "بله");
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Factor"));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Factor_Item"));
            Assert.Single(DataFileCopies(Path.Combine(TestData.Folder, "Backup")), file => Path.GetDirectoryName(file).EndsWith("_RS"));
        }

        [Fact]
        public void UpdateCheckShowsOnlyANewerVersionAndRecordsTheDay()
        {
            string versionFile = Path.Combine(TestData.Folder, "version.txt");
            File.WriteAllText(versionFile, "99.0.0.0");
            using (var service = new StandIn("UpdateService/update_service.py", versionFile))
            {
                VersionComparer.VersionUrl = "http://127.0.0.1:" + service.Port + "/version.txt";
                Assert.Contains(TestData.AnswerDialogs(Utils.CheckUpdatesNet), text => text.Contains("99.0.0.0"));
                File.WriteAllText(versionFile, "1.0.0.0");
                Assert.Empty(TestData.AnswerDialogs(Utils.CheckUpdatesNet));
                Utils.OpenConnection();
                Utils.CheckUpdates();
                DatabaseHelper.MainConnection.Close();
            }
            Assert.Equal(PersianFormatting.FormatMonthDayYear(DateTime.Today), Scalar("SELECT [VALUE] FROM DISPLAYINFOS WHERE ID = 12"));
        }
    }
}
