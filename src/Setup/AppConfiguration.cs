using System;
using System.IO;
using System.Linq;
using ValdaLor.Classes.Constants;
using ValdaLor.Code;

namespace Setup
{
    /// <summary>The program's fixed settings: its name, data file, folders, edition, document patterns and SMS sections.</summary>
    internal static class AppConfiguration
    {
        /// <summary>The program's name: the prefix of backup folders and the restart script.</summary>
        public static string LookupTextOne = "EasyFactor";
        /// <summary>The program's Persian name, shown in mails and printed footers.</summary>
        public static string LookupTextTwo = "ایزی فاکتور";
        /// <summary>The line printed under reports and invoices.</summary>
        public static string LookupTextFour = "ایزی فاکتور - نرم افزار صدور فاکتور فروش";
        /// <summary>The data file's name, without .mdb.</summary>
        public static string LookupTextFive = "EasyFactor";
        /// <summary>The data file's password.</summary>
        public static string LookupTextNine = "EasyFactor";
        /// <summary>On a server: the backup-folder prefix, the data file's name and its password.</summary>
        public static string EmptyTextOne = "EasyFactorServer";
        public static string EmptyTextTwo = "EasyFactor";
        public static string EmptyTextThree = "EasyFactor";
        /// <summary>A folder beside the data file that backups copy too; empty for none.</summary>
        public static string ReservedText = "";
        /// <summary>True when the program looks for updates on the web (at start, and its update item).</summary>
        public static bool StartupFlagOne = true;
        /// <summary>True on the first run, before the local settings exist.</summary>
        public static bool StartupFlagTwo;
        /// <summary>The program's folder.</summary>
        public static string AppDirectoryPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        /// <summary>The folder of the data file: the program's folder, or the server's in server mode.</summary>
        public static string AppDirectory = AppDirectoryPath;
        public static Softwares SelectedSoftware = Softwares.Factor;
        /// <summary>The edition's feature names (e.g. "LoanPosting", "TotalSoftware"); empty for the plain edition.</summary>
        public static string LookupTextTen = "";
        /// <summary>The password licence keys are encrypted with.</summary>
        public static string LookupTextEight = "V@ldaL0r-EasyFactor";
        public static string Caption = "ایزی فاکتور";

        // The names Startup reads the settings by.
        public static string StartupPath { get { return AppDirectoryPath; } }
        public static Softwares StartupSoftware { get { return SelectedSoftware; } }
        public static string LicenseCert { get { return LookupTextEight; } }

        public static string LoadLicenseData()
        {
            return LookupTextEight;
        }

        /// <summary>Adds the settings tabs of the other editions' own modules; this edition has none.</summary>
        public static void AddSettingsTabs(System.Windows.Forms.TabControl tabControl)
        {
        }

        public static Pattern[] Patterns =
        {
            new Pattern((int)FactorPatterns.Sell, "فاکتور فروش", "**nnnn**", "Never", 1),
            new Pattern((int)FactorPatterns.Buy, "فاکتور خرید", "**nnnn**", "Never", 1),
            new Pattern((int)FactorPatterns.SellBack, "برگشت از فروش", "**nnnn**", "Never", 1),
            new Pattern((int)FactorPatterns.BuyBack, "برگشت از خرید", "**nnnn**", "Never", 1),
            new Pattern((int)FactorPatterns.PreSell, "پیش فاکتور", "**nnnn**", "Never", 1),
            new Pattern((int)FactorPatterns.Exit, "حواله خروج", "**nnnn**", "Never", 1),
            new Pattern((int)FactorPatterns.Member, "کد عضویت", "**nnnn**", "Never", 1),
        };

        public static SMSSection[] SmsSections = Enum.GetValues(typeof(SMS.SMSSections)).Cast<SMS.SMSSections>()
            .Select(s => new SMSSection { ID = (int)s, Type = s == SMS.SMSSections.FactorSell ? SMSTypes.SellFactor : SMSTypes.None }).ToArray();
    }
}
