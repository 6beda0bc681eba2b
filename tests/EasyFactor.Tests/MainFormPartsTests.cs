using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataAccess;
using EasyFactor.Tools;
using Setup;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.MdiTabStrip;
using Xunit;

namespace EasyFactor.Tests
{
    /// <summary>The pieces MainForm stands on: its tab strip, today's reminders, the version report and the log check.</summary>
    public class MainFormPartsTests
    {
        public MainFormPartsTests()
        {
            Assert.NotNull(TestData.Folder);
        }

        [Fact]
        public void TheTabStripFollowsTheMdiChildrenAndBringsAClickedTabToTheFront()
        {
            var parent = new Form { IsMdiContainer = true, Width = 800, Height = 400 };
            var strip = new MdiTabStrip { Dock = DockStyle.Top, Height = 35, MdiWindowState = MdiChildWindowState.Maximized };
            parent.Controls.Add(strip);
            int added = 0, removed = 0;
            strip.MdiTabAdded += (s, e) => added++;
            strip.MdiTabRemoved += (s, e) => removed++;
            parent.Show();
            var first = new Form { MdiParent = parent, Text = "یک" };
            var second = new Form { MdiParent = parent, Text = "دو" };
            first.Show();
            second.Show();
            Assert.Equal(new[] { first, second }, strip.Tabs);
            Assert.Equal(2, added);
            Assert.Equal(FormWindowState.Maximized, second.WindowState);

            var click = strip.TabBounds(first).Location + new System.Drawing.Size(3, 3);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(strip, new object[] { new MouseEventArgs(MouseButtons.Left, 1, click.X, click.Y, 0) });
            Application.DoEvents();
            Assert.Same(first, parent.ActiveMdiChild);

            second.Close();
            Assert.Equal(new[] { first }, strip.Tabs);
            Assert.Equal(1, removed);
            parent.Close();
        }

        [Fact]
        public void TheReminderFormListsOnlyTheRemindersWhosePeriodHoldsToday()
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("DELETE FROM Reminder");
            foreach (var row in new[] { (1, "امروز", -2, 1), (2, "گذشته", -5, -1), (3, "آینده", 1, 3), (4, "تنها امروز", 0, 0) })
                DatabaseHelper.ExecuteCommand(string.Format("INSERT INTO Reminder (ID, Title, Description, FromDate, [Date]) VALUES ({0}, '{1}', '', #{2:yyyy-MM-dd}#, #{3:yyyy-MM-dd}#)",
                    row.Item1, row.Item2, DateTime.Today.AddDays(row.Item3), DateTime.Today.AddDays(row.Item4)));
            DatabaseHelper.MainConnection.Close();

            var form = new ReminderForm();
            form.Show();
            Assert.Equal(new[] { "تنها امروز", "امروز" }, form.reminderListView.Items.Cast<ListViewItem>().Select(i => i.Text));
            form.Close();
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("DELETE FROM Reminder");
            DatabaseHelper.MainConnection.Close();
        }

        [Fact]
        public void TheVersionIsReportedOnceAndOnlyWhenTheServiceTakesIt()
        {
            string reports = Path.Combine(TestData.Folder, "versions.txt");
            Assert.True(Internet.NeedSendVersion());
            using (var service = new StandIn("VersionService/version_service.py", reports))
            {
                Internet.VersionServiceUrl = "http://127.0.0.1:" + service.Port + "/wrong";
                Internet.SendVersion();
                Assert.True(Internet.NeedSendVersion());

                Internet.VersionServiceUrl = "http://127.0.0.1:" + service.Port + "/version";
                Internet.SendVersion();
            }
            string version = typeof(Internet).Assembly.GetName().Version.ToString();
            Assert.Equal(version + "\t" + Utils.DisplayData.NameText, File.ReadAllText(reports).TrimEnd('\n'));
            Utils.OpenConnection();
            Assert.Equal(version + " True", DatabaseHelper.ExecuteScalarQuery("SELECT [VALUE] & ' ' & VALUE2 FROM DISPLAYINFOS WHERE ID = 23"));
            DatabaseHelper.MainConnection.Close();
            Assert.False(Internet.NeedSendVersion());
        }

        [Fact]
        public void TheLogCheckSetsAsideAnErrorLogPastItsSize()
        {
            string logs = Path.Combine(AppConfiguration.AppDirectory, "Logs");
            Directory.CreateDirectory(logs);
            string log = Path.Combine(logs, "Errors.txt");
            File.WriteAllText(log, "small");
            LogHelper.CheckLogs();
            Assert.Equal("small", File.ReadAllText(log));

            File.WriteAllText(log, new string('x', (int)LogHelper.MaxLogSize + 1));
            LogHelper.CheckLogs();
            Assert.False(File.Exists(log));
            Assert.Equal(LogHelper.MaxLogSize + 1, new FileInfo(Path.Combine(logs, "Errors.old.txt")).Length);
        }
    }
}
