using System;
using System.IO;
using Setup;

namespace ValdaLor.Classes
{
    /// <summary>The program's text log of errors, in the Logs folder beside the data file.</summary>
    public static class LogHelper
    {
        /// <summary>The size past which CheckLogs starts a new error log.</summary>
        public const long MaxLogSize = 1024 * 1024;

        /// <summary>Keeps the error log from growing without end: past MaxLogSize it becomes Errors.old.txt (replacing
        /// the one before) and the next error starts a new log.</summary>
        public static void CheckLogs()
        {
            try
            {
                string file = Path.Combine(AppConfiguration.AppDirectory, "Logs", "Errors.txt");
                if (File.Exists(file) && new FileInfo(file).Length > MaxLogSize)
                {
                    string old = Path.Combine(AppConfiguration.AppDirectory, "Logs", "Errors.old.txt");
                    File.Delete(old);
                    File.Move(file, old);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void TextLogError(Exception exp)
        {
            try
            {
                string folder = Path.Combine(AppConfiguration.AppDirectory, "Logs");
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, "Errors.txt"), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + exp + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
