using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Setup;

namespace EasyFactor.Tests
{
    /// <summary>A copy of the data file the build made, in a folder of its own, set up as the program's folder
    /// before anything opens the database; and a way to answer the dialogs the code shows.</summary>
    internal static class TestData
    {
        private static string folder;

        public static string Folder
        {
            get
            {
                if (folder == null)
                {
                    folder = Path.Combine(Path.GetTempPath(), "easyfactor-tests-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(folder);
                    File.Copy(BuiltDataFile, Path.Combine(folder, "EasyFactor.mdb"));
                    AppDomain.CurrentDomain.SetData("DataDirectory", folder);
                    AppConfiguration.AppDirectory = folder;
                    ValdaLor.Code.Utils.ReadDisplayInfo();
                }
                return folder;
            }
        }

        public static string BuiltDataFile
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "EasyFactor.csproj")))
                    dir = dir.Parent;
                return Path.Combine(dir.FullName, "bin", "Release", "net48", "EasyFactor.mdb");
            }
        }

        /// <summary>Runs the action and closes every dialog it shows, pressing the button named by answer
        /// ("بله" / "خیر" / "تأیید"); returns the text of each dialog.</summary>
        public static List<string> AnswerDialogs(Action action, string answer = null)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    texts.Add(string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)));
                    Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                    if (button != null)
                        button.PerformClick();
                    else
                        form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }
    }
}
