using System;
using System.IO;
using Setup;

namespace ValdaLor.Classes
{
    /// <summary>The program's text log of errors, in the Logs folder beside the data file.</summary>
    public static class LogHelper
    {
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
