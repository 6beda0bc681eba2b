namespace DataAccess
{
    internal partial class DatabaseHelper
    {
        /// <summary>Why a backup is made: it picks the folder suffix and the log name of CreateBackupArchive, in this order.</summary>
        public enum BackupKind
        {
            Auto,
            Manual,
            Log,
            LocalRestore,
            Restore,
            FromWeb,
            LogExport,
            FromWebYear,
            Sync,
            LogImport,
            Restart,
            Repair,
            Scheduled,
            DataAccess,
            BeforeUpgrade,
            BeforeUpdate,
            Locality,
            Authorization,
            NotBackup,
        }
    }
}
