using System.Data.OleDb;
using Setup;

namespace DataAccess
{
    // The names Startup reaches the data file by.
    internal partial class DatabaseHelper
    {
        public static OleDbConnection Connection { get { return MainConnection; } }
        public static string DataPath { get { return AppConfiguration.AppDirectory; } }
        /// <summary>The accounting editions keep a licence certificate in their data file.</summary>
        public static bool LicenseRequired = true;

        public static bool Load()
        {
            return InitializeConnection();
        }

        public static bool CheckDatabase()
        {
            return VerifyDatabaseFile();
        }

        public static void Shutdown()
        {
            ValdaLor.Code.Utils.ExitApp();
        }

        /// <summary>The taxpayer and company registrations of the other editions cannot be confirmed by this
        /// program: they are refused.</summary>
        public static bool ValidateTaxpayer()
        {
            return false;
        }

        public static bool ValidateCompany()
        {
            return false;
        }
    }
}
