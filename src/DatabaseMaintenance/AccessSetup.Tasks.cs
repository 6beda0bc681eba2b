/*
 * Runs version-gated maintenance on the shared OleDb MainConnection. Each step compares a stored
 * version text with a threshold through IsVersionLower and does its work only when that returns
 * true. RunMaintenance opens the connection, runs edition setup, then config import, table upgrade
 * and form rebuild in that order, and closes the connection, so the private steps depend on it
 * being open. Where a version query fails, the step keeps a default text. Several steps detect
 * whether work is needed by running a probe query and catching the exception it throws.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Classes;
using StringResources;
using DataAccess;
namespace DatabaseMaintenance
{
    internal partial class AccessSetup : DatabaseHelper
    {
        /// <summary>
        /// The body is empty, so calling this has no effect.
        /// </summary>
        public static void EmptyHook()
        {
        }
        /// <summary>
        /// The version text is read once and every threshold is tested against that same value, so
        /// a step run earlier in this call does not change which later steps run. An old version
        /// can therefore trigger several steps in a single call, always in the order listed.
        /// </summary>
        public static void RunSelectedTasks()
        {
            var text = GetStoredVersionText();
            if (IsVersionLower(text, StringDecoder.Get2(1442243195 - 1757296268 ^ -315015241)))
                InitializeSchema();
            if (IsVersionLower(text, StringDecoder.Get2(-795374883 ^ -795468105)))
                ResetPermissions();
            if (IsVersionLower(text, StringDecoder.Get2(-1773599382 ^ -1773629162)))
                SeedAccessRoles();
            if (IsVersionLower(text, StringDecoder.Get2(1655987254 ^ 1656080568)))
            {
                ApplyLegacyAccess();
            }
            if (IsVersionLower(text, StringDecoder.Get2(-874847825 - 1209823832 ^ -2084570121)))
            {
                RunStartupScripts();
            }
            if (IsVersionLower(text, StringDecoder.Get2(774274464 ^ 774367506)))
                RunCleanupScripts();
            if (IsVersionLower(text, StringDecoder.Get2(-450545538 ^ -450581318)))
                RunMigrationScripts();
            if (IsVersionLower(text, StringDecoder.Get2(1442243195 - 1757296268 ^ -315015367)))
                RunDataSeedScripts();
            if (IsVersionLower(text, StringDecoder.Get2(754567884 << 3 ^ 1741669000)))
                RunIndexMaintenance();
            if (IsVersionLower(text, StringDecoder.Get2(720940510 ^ 720976164)))
                RunSettingsScripts();
            if (IsVersionLower(text, StringDecoder.Get2(unchecked(-1892608876 - 1904521579) ^ 497940005)))
                RunAuditScripts();
            if (IsVersionLower(text, StringDecoder.Get2(48350555 ^ 48255045)))
                RunReportScripts();
            if (IsVersionLower(text, StringDecoder.Get2(340096699 ^ 340059019)))
                RunStatisticsScripts();
            if (IsVersionLower(text, StringDecoder.Get2(-1111184737 ^ -1111146531)))
                RunArchiveScripts();
            if (IsVersionLower(text, StringDecoder.Get2(997024041 ^ 996996221)))
                RunSetup();
            if (IsVersionLower(text, StringDecoder.Get2(825172446 ^ 825144504)))
                RunUpgrade();
            if (IsVersionLower(text, StringDecoder.Get2(1615516116 ^ 1615545516)))
                RunInitialSetup();
            if (IsVersionLower(text, StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974404494)))
                RunPostSetup();
            if (IsVersionLower(text, StringDecoder.Get2(-9440286 << 3 ^ -75625844)))
                RunUpgradeSetup();
        }
        /// <summary>
        /// The connection opened here is the MainConnection used by the three private steps, and it
        /// is closed only after all of them return.
        /// </summary>
        public static void RunMaintenance()
        {
            ValdaLor.Code.Utils.OpenConnection();
            DocumentFormatting.DocumentRules.ExecuteEditionSetup();
            ImportConfigFiles();
            CheckAndUpgradeTables();
            CheckAndRebuildForms();
            MainConnection.Close();
        }
        /// <summary>
        /// Gates on a version scalar, then runs a probe query and executes two commands only when
        /// the probe throws.
        /// </summary>
        private static void CheckAndUpgradeTables()
        {
            var text = StringDecoder.Get2(unchecked(-1892608876 - 1904521579) ^ 497940103);
            var oleDbCommand = new OleDbCommand(StringDecoder.Get2(-575268988 ^ -575176124), MainConnection);
            try
            {
                // The catch is empty, so any failure keeps the default in text. A null result from
                // ExecuteScalar also ends up here, because ToString on null throws.
                text = oleDbCommand.ExecuteScalar().ToString();
            }
            catch
            {
            }
            if (IsVersionLower(text, StringDecoder.Get2(-2059506949 >> 3 ^ -257533913)))
            {
                var flag = false;
                // The probe's result is discarded; only whether it throws matters.
                oleDbCommand = new OleDbCommand(StringDecoder.Get2(-804649988 >> 5 ^ -25049541), MainConnection);
                try
                {
                    oleDbCommand.ExecuteScalar();
                }
                catch
                {
                    flag = true;
                }
                // The two commands run in this order, and only after a failed probe.
                if (flag)
                {
                    ExecuteCommand(StringDecoder.Get2(-1773599382 ^ -1773628642));
                    ExecuteCommand(StringDecoder.Get2(-1491130382 ^ -1491160878));
                }
            }
        }
        /// <summary>
        /// Returns early unless the version gate passes. Otherwise it reads three settings rows,
        /// builds one combined text from them, inserts it when a count query returns zero, and then
        /// copies five files inside AppDirectory.
        /// </summary>
        private static void ImportConfigFiles()
        {
            var text = StringDecoder.Get2(1138015777 >> 5 ^ 35598431);
            var oleDbCommand = new OleDbCommand(StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605988952), MainConnection);
            try
            {
                text = oleDbCommand.ExecuteScalar().ToString();
            }
            catch
            {
            }
            if (!IsVersionLower(text, StringDecoder.Get2(1369725996 << 3 ^ -1927056360)))
                return;
            var chArray = new[] { '#' };
            oleDbCommand = new OleDbCommand(StringDecoder.Get2(-545115440 ^ -545020486), MainConnection);
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            // The results of Read are not checked, so the query must return at least three rows in
            // this order: a plain value, a '#'-separated list, and a list split by SepRows.
            oleDbDataReader.Read();
            var text2 = oleDbDataReader[StringDecoder.Get2(-1400541911 ^ -1400536035)].ToString();
            oleDbDataReader.Read();
            var array = oleDbDataReader[StringDecoder.Get2(unchecked(158234570 + 2059050397) ^ -2077623213)].ToString().Split(chArray);
            // The '#' list needs at least 44 elements; positions 7, 42 and 43 are each compared
            // with a fixed text to give the three flags.
            var flag = array[7] == StringDecoder.Get2(-939854242 ^ -939857398);
            var flag2 = array[42] == StringDecoder.Get2(unchecked(-180154515 - 2085954049) ^ 2028859704);
            var flag3 = array[43] == StringDecoder.Get2(-1685278616 ^ -1685279684);
            oleDbDataReader.Read();
            // array2 needs at least nine elements, and its first element must parse as an int or
            // int.Parse throws.
            var array2 = oleDbDataReader[StringDecoder.Get2(-1300382216 ^ -1300409140)].ToString().Split(ValdaLor.Code.Utils.SepRows, StringSplitOptions.None);
            var num = int.Parse(array2[0]);
            oleDbDataReader.Close();
            var text3 = StringDecoder.Get2(-988135319 ^ -988147259);
            var @string = StringDecoder.Get2(-9440286 << 3 ^ -75509172);
            // text3 sits between every pair of values. The first two segments use array2 positions
            // 1, 3, 5 and 7, and the third uses 2, 4, 6 and 8. For example, with array2 =
            // 5,a,b,c,d,e,f,g,h, num is 5, the first two segments carry a,c,e,g and the third
            // carries b,d,f,h. The second and third segments are prefixed with @string.
            var text4 = string.Format(StringDecoder.Get2(1717520517 ^ 1717508403), flag, text3, num, text3, array2[1], text3, array2[3], text3, array2[5], text3, array2[7], text3, flag3, text3, flag2, text3, text2);
            text4 += string.Format(StringDecoder.Get2(754567884 << 3 ^ 1741672058), @string, flag, text3, num, text3, array2[1], text3, array2[3], text3, array2[5], text3, array2[7], text3, flag3, text3, flag2, text3, text2);
            text4 += string.Format(StringDecoder.Get2(-1400541911 ^ -1400572621), @string, flag, text3, num, text3, array2[2], text3, array2[4], text3, array2[6], text3, array2[8], text3, flag3, text3, flag2, text3, text2);
            // The two fixed segments also start with @string; the adjacent text3 values with
            // nothing between them leave empty positions.
            text4 = text4 + @string + StringDecoder.Get2(493197347 ^ -773045114 ^ -863484865) + text3 + StringDecoder.Get2(304955306 ^ 304948222) + text3 + text3 + text3 + text3 + text3 + StringDecoder.Get2(1615516116 ^ 1615546702) + text3 + StringDecoder.Get2(-1436383079 ^ -1436348413) + text3;
            text4 = text4 + @string + StringDecoder.Get2(-283428767 + 328521904 ^ 45189515) + text3 + StringDecoder.Get2(825172446 ^ 825179530) + text3 + text3 + text3 + text3 + text3 + StringDecoder.Get2(~1463199591 ^ -1463238654) + text3 + StringDecoder.Get2(-2025282747 ^ -2025243681) + text3;
            // The cast requires the scalar to be a boxed int. Once the query returns nonzero,
            // later calls skip the insert.
            if ((int)ExecuteScalarQuery(StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912796400)) == 0)
                ExecuteCommand(StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233389139) + text4 + StringDecoder.Get2(-832897196 >> 5 ^ -25997750));
            // All five copies overwrite their targets and share one try block, so the first
            // failure silently skips the rest.
            try
            {
                System.IO.File.Copy(Setup.AppConfiguration.AppDirectory + StringDecoder.Get2(1891894455 << 1 ^ -511078186), Setup.AppConfiguration.AppDirectory + StringDecoder.Get2(-450545538 ^ -450533046), true);
                System.IO.File.Copy(Setup.AppConfiguration.AppDirectory + StringDecoder.Get2(-1257772556 - 389405695 ^ -1647078323), Setup.AppConfiguration.AppDirectory + StringDecoder.Get2(-125180007 ^ -125192491), true);
                System.IO.File.Copy(Setup.AppConfiguration.AppDirectory + StringDecoder.Get2(1655987254 ^ 1656079758), Setup.AppConfiguration.AppDirectory + StringDecoder.Get2(-145329897 << 2 ^ -581331656), true);
                System.IO.File.Copy(Setup.AppConfiguration.AppDirectory + StringDecoder.Get2(-1857935498 ^ -1857831218), Setup.AppConfiguration.AppDirectory + StringDecoder.Get2(788054975 ^ 788042435), true);
                System.IO.File.Copy(Setup.AppConfiguration.AppDirectory + StringDecoder.Get2(-1691012628 << 6 ^ -850533704), Setup.AppConfiguration.AppDirectory + StringDecoder.Get2(-38185746 ^ -38206086), true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same gate-and-probe pattern as CheckAndUpgradeTables. When the probe throws, it backs
        /// up, runs a command, rewrites the form access records, and runs a final command.
        /// </summary>
        private static void CheckAndRebuildForms()
        {
            var text = StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243913623);
            var oleDbCommand = new OleDbCommand(StringDecoder.Get2(48350555 ^ 48255131), MainConnection);
            try
            {
                text = oleDbCommand.ExecuteScalar().ToString();
            }
            catch
            {
            }
            if (!IsVersionLower(text, StringDecoder.Get2(-1143144413 << 4 ^ -1110336514)))
                return;
            var flag = false;
            oleDbCommand = new OleDbCommand(StringDecoder.Get2(1611020476 ^ 1611112800), MainConnection);
            try
            {
                oleDbCommand.ExecuteScalar();
            }
            catch
            {
                flag = true;
            }
            if (!flag)
                return;
            // The backup is taken before any of the commands below change the database.
            CreateBackup(BackupKind.Locality, false);
            ExecuteCommand(StringDecoder.Get2(-317707171 ^ -317606279));
            ApplyAccessFormRecords();
            ExecuteCommand(StringDecoder.Get2(-1121950504 ^ -1121847296));
        }
        /// <summary>
        /// Each source row becomes one command for a matching entry in UserAccess.AccessForms. Id
        /// and GroupId must parse as ints, or int.Parse throws.
        /// </summary>
        private static void ApplyAccessFormRecords()
        {
            var list = new List<AccessRecord>();
            OleDbDataReader oleDbDataReader = new OleDbCommand(StringDecoder.Get2(-1121950504 ^ -1121846818), MainConnection).ExecuteReader();
            while (oleDbDataReader.Read())
                list.Add(new AccessRecord
                {
                    Id = int.Parse(oleDbDataReader[StringDecoder.Get2(781149436 ^ 781121954)].ToString()),
                    GroupId = int.Parse(oleDbDataReader[StringDecoder.Get2(1611020476 ^ 1611042336)].ToString()),
                    FormName = oleDbDataReader[StringDecoder.Get2(774274464 ^ 774365394)].ToString()
                });
            // All rows are buffered and the reader is closed before any command runs, so no reader
            // is still open on MainConnection during the inserts.
            oleDbDataReader.Close();
            // num counts only the records that are written, giving them consecutive numbers from
            // 1. If the second of three records has no matching form, the written records get 1
            // and 2.
            var num = 0;
            foreach (var tmpPriv in list)
            {
                var num2 = GetAccessIndex(tmpPriv.FormName);
                // A negative index means the form name has no entry in AccessForms, so the record
                // is skipped.
                if (num2 < 0)
                    continue;
                var accessForm = UserAccess.AccessForms[num2];
                num++;
                // The arguments are the running number, the record's group, the matched form's Id
                // and Tag, and the constant 1.
                ExecuteCommand(string.Format(StringDecoder.Get2(-1111184737 ^ -1111148775), num, tmpPriv.GroupId, accessForm.Id, accessForm.Tag, 1));
            }
        }
    }
}
