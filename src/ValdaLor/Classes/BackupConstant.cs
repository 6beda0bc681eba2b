using System.IO;
using Setup;

namespace ValdaLor.Classes
{
    /// <summary>Where web backups are zipped, and the names their log rows get.</summary>
    public static class BackupConstant
    {
        public static string HostingDirectory
        {
            get
            {
                string path = Path.Combine(AppConfiguration.AppDirectory, "Backup") + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public const string Backup = "پشتیبان گیری اینترنتی";
        public const string AutoBackup = "پشتیبان گیری اینترنتی خودکار";
    }
}
