using DataAccess;
using StringResources;
using ValdaLor.Code;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace DatabaseMaintenance
{
    internal partial class AccessSetup : DatabaseHelper
    {
        //-----------------------------------------------------------
        public static void RunStartupScripts()
        {
            try
            {
                CreateBackupInFolder(BackupKind.BeforeUpgrade, StringDecoder.Get2(-1984293461 ^ -1984178575), true);

                Utils.OpenConnection();


                ExecuteCommand(StringDecoder.Get2(102974910 ^ 102925910));
                ExecuteCommand(StringDecoder.Get2(-125180007 ^ -125295621));
                ExecuteCommand(StringDecoder.Get2(-434801405 ^ -434851647));

            }
            catch (Exception ex)
            {
            }
            finally { MainConnection.Close(); }

        }


        //-----------------------------------------------------------
        public static void RunCleanupScripts()
        {
            try
            {
                CreateBackupInFolder(BackupKind.BeforeUpgrade, StringDecoder.Get2(-939854242 ^ -939839476), true);

                Utils.OpenConnection();

                ExecuteCommand(StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912815144));
                ExecuteCommand(StringDecoder.Get2(969334008 ^ 969349666));
                ExecuteCommand(StringDecoder.Get2(1527906438 ^ 1528022818));
                ExecuteCommand(StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278149896));

            }
            catch (Exception ex)
            {
            }
            finally { MainConnection.Close(); }

        }

        //-----------------------------------------------------------
        public static void RunMigrationScripts()
        {
            try
            {
                CreateBackupInFolder(BackupKind.BeforeUpgrade, StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243922711), true);

                Utils.OpenConnection();

                ExecuteCommand(StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647065911));
                ExecuteCommand(StringDecoder.Get2(1394496017 ^ 1394580391));

            }
            catch (Exception ex)
            {
            }
            finally { MainConnection.Close(); }

        }
        //------------------------------------------------------
        public static void RunDataSeedScripts()
        {
            try
            {
                CreateBackupInFolder(BackupKind.BeforeUpgrade, StringDecoder.Get2(-545115440 ^ -544997490), true);

                Utils.OpenConnection();

                ExecuteCommand(StringDecoder.Get2(333886091 ^ 333938663));
                ExecuteCommand(StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649780617));
                ExecuteCommand(StringDecoder.Get2(1527906438 ^ 1528024764));
            }
            catch (Exception ex)
            {
            }
            finally { MainConnection.Close(); }

        }

        //------------------------------------------------------
        public static void RunIndexMaintenance()
        {
            try
            {
                CreateBackupInFolder(BackupKind.BeforeUpgrade, StringDecoder.Get2(1381694327 ^ 1381709301), true);

                Utils.OpenConnection();

                ExecuteCommand(StringDecoder.Get2(-434801405 ^ -434848877));
                ExecuteCommand(StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075397198));
                ExecuteCommand(StringDecoder.Get2(2144716526 ^ 2144602464));

            }
            catch (Exception ex)
            {
            }
            finally { MainConnection.Close(); }

        }

        //------------------------------------------------------
        public static void RunSettingsScripts()
        {
            try
            {

                CreateBackupInFolder(BackupKind.BeforeUpgrade, StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1607966618), true);

                Utils.OpenConnection();
                ExecuteCommand(StringDecoder.Get2(-145329897 << 2 ^ -581432412));
                ExecuteCommand(StringDecoder.Get2(969334008 ^ 969346186));
                ExecuteCommand(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974419846));
                ExecuteCommand(StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811025861));
                ExecuteCommand(StringDecoder.Get2(1876806811 ^ 1876696627));
                ExecuteCommand(StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649773999));
                ExecuteCommand(StringDecoder.Get2(1249832216 ^ 1249851760));
                ExecuteCommand(StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074242116));
                ExecuteCommand(StringDecoder.Get2(-832897196 >> 5 ^ -26017308));
                ExecuteCommand(StringDecoder.Get2(-1423258344 << 6 ^ -894267280));
                ExecuteCommand(StringDecoder.Get2(545814328 << 4 ^ 143041560));
                ExecuteCommand(StringDecoder.Get2(580859302 ^ 580840848));
                ExecuteCommand(StringDecoder.Get2(~1779643806 ^ -1779625237));
                ExecuteCommand(StringDecoder.Get2(-1773599382 ^ -1773609768));
                ExecuteCommand(StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315002433));
                ExecuteCommand(StringDecoder.Get2(1757448018 >> 5 ^ 55041694));
                ExecuteCommand(StringDecoder.Get2(-299622970 ^ -299514330));
                ExecuteCommand(StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189719748));
                ExecuteCommand(StringDecoder.Get2(333886091 ^ 333934185));
                ExecuteCommand(StringDecoder.Get2(-1400541911 ^ -1400589459));
                ExecuteCommand(StringDecoder.Get2(-1550428689 << 3 ^ 481522058));

            }
            catch (Exception ex)
            {
            }
            finally { MainConnection.Close(); }

        }

        //------------------------------------------------------
        public static void RunAuditScripts()
        {
            try
            {

                CreateBackupInFolder(BackupKind.BeforeUpgrade, StringDecoder.Get2(-299622970 ^ -299515314), true);

                Utils.OpenConnection();
                ExecuteCommand(StringDecoder.Get2(-125180007 ^ -125290481));
                ExecuteCommand(StringDecoder.Get2(1757448018 >> 5 ^ 55043114));
                ExecuteCommand(StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201836569));
                ExecuteCommand(StringDecoder.Get2(-1773599382 ^ -1773607520));
                ExecuteCommand(StringDecoder.Get2(1717520517 ^ 1717479853));

            }
            catch (Exception ex)
            {
            }
            finally { MainConnection.Close(); }

        }
        /// <summary>Opens a form to every user: their closed rights on it are removed.</summary>
        private static void ActivateOrganization(int formId)
        {
            ExecuteCommand("DELETE FROM UserAccess WHERE FormID = " + formId);
        }
        //---------------------------------------------------------
        public static void RunReportScripts()
        {
            try
            {

                CreateBackupInFolder(BackupKind.BeforeUpgrade, StringDecoder.Get2(788054975 ^ 788079157), true);

                Utils.OpenConnection();

                ExecuteCommand(StringDecoder.Get2(1876806811 ^ 1876700419));
                ExecuteCommand(StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497910075));


                ActivateOrganization(8);
            }
            catch (Exception ex)
            {
            }
            finally { MainConnection.Close(); }

        }
        //------------------------------------------------------
        public static void RunStatisticsScripts()
        {
            try
            {

                CreateBackupInFolder(BackupKind.BeforeUpgrade, StringDecoder.Get2(-215354698 ^ -215478054), true);

                Utils.OpenConnection();
                ExecuteCommand(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974432382));
                ExecuteCommand(StringDecoder.Get2(-765252198 ^ -765276306));
                ExecuteCommand(StringDecoder.Get2(-1111184737 ^ -1111143941));
                ExecuteCommand(StringDecoder.Get2(1555794134 ^ 1555720962));
                ExecuteCommand(StringDecoder.Get2(~1463199591 ^ -1463239498));
                ExecuteCommand(StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605960506));
                ExecuteCommand(StringDecoder.Get2(1035180567 ^ 1035108099));
                ExecuteCommand(StringDecoder.Get2(-1491130382 ^ -1491156352));
                ExecuteCommand(StringDecoder.Get2(-1436383079 ^ -1436324481));
                ExecuteCommand(StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189718034));
                ExecuteCommand(StringDecoder.Get2(-125180007 ^ -125304529));
                ExecuteCommand(StringDecoder.Get2(-360762021 ^ -360787351));
                ExecuteCommand(StringDecoder.Get2(-1121950504 ^ -1121877136));
                ExecuteCommand(StringDecoder.Get2(-38185746 ^ -38224672));
                ExecuteCommand(StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201838817));
                ExecuteCommand(StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605963404));
                ExecuteCommand(StringDecoder.Get2(825172446 ^ 825149508));
                ExecuteCommand(StringDecoder.Get2(~1779643806 ^ -1779621823));


            }
            catch (Exception ex)
            {
            }
            finally { MainConnection.Close(); }

        }
        //------------------------------------------------------
        public static void RunArchiveScripts()
        {
            try
            {
                CreateBackupInFolder(BackupKind.BeforeUpgrade, StringDecoder.Get2(1876806811 ^ 1876698669), true);
                Utils.OpenConnection();

                ExecuteCommand(StringDecoder.Get2(1611020476 ^ 1611125368));
                ExecuteCommand(StringDecoder.Get2(1891894455 << 1 ^ -511057328));
                ExecuteCommand(StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075412526));
                ExecuteCommand(StringDecoder.Get2(781149436 ^ 781096750));
                ExecuteCommand(StringDecoder.Get2(-299622970 ^ -299505156));
                ExecuteCommand(StringDecoder.Get2(168982294 ^ 169051068));
                ExecuteCommand(StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866487677));
                ExecuteCommand(StringDecoder.Get2(774274464 ^ 774342702));
                ExecuteCommand(StringDecoder.Get2(1249832216 ^ 1249842982));
                ExecuteCommand(StringDecoder.Get2(558172860 ^ 558166118));
                ExecuteCommand(StringDecoder.Get2(-125180007 ^ -125297425));

            }
            catch (Exception ex)
            {
            }
            finally { MainConnection.Close(); }


        }
    }
}
