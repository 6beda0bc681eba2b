/*
 * Runs two scripted database maintenance passes, setup and upgrade, through the command helpers
 * inherited from DataAccess.DatabaseHelper. Each pass first takes a BeforeUpdate backup and then
 * opens the connection through ValdaLor.Code.Utils. It then sends a fixed sequence of command
 * texts that StringDecoder.Get2 returns for integer keys, so the statements themselves are not
 * readable here. The upgrade pass also inserts 26 numbered rows from one format template and then
 * calls DocumentRules.ExecutePostUpdateScripts. Both passes close MainConnection in a finally
 * block and end at the first exception without rethrowing it.
 */
using System;
using StringResources;

namespace DatabaseMaintenance
{
    internal partial class AccessSetup : DataAccess.DatabaseHelper
    {
        /// <summary>
        /// The steps run strictly in the order written: backup, open, then thirteen commands. If,
        /// for example, the fifth command throws, the first four have already been sent and the
        /// remaining eight are skipped.
        /// </summary>
        public static void RunSetup()
        {
            try
            {
                // The backup comes before the connection is opened, so a copy exists before any
                // command below runs. If the backup throws, no command is sent and control goes
                // straight through the catch to the finally block.
                CreateBackupInFolder(BackupKind.BeforeUpdate, StringDecoder.Get2(2144716526 ^ 2144615752), true);
                ValdaLor.Code.Utils.OpenConnection();
                // Each key is a constant integer expression. The word unchecked marks the keys
                // whose arithmetic wraps past the Int32 range, which a constant expression would
                // otherwise reject at build time.
                ExecuteCommand(StringDecoder.Get2(647633421 >> 4 ^ 40393236));
                ExecuteCommand(StringDecoder.Get2(-988135319 ^ -988038073));
                ExecuteCommand(StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028736946));
                ExecuteCommand(StringDecoder.Get2(1579309698 ^ 1579395032));
                ExecuteCommand(StringDecoder.Get2(-360762021 ^ -360789875));
                ExecuteCommand(StringDecoder.Get2(333886091 ^ 333925593));
                ExecuteCommand(StringDecoder.Get2(304955306 ^ 304922980));
                ExecuteCommand(StringDecoder.Get2(-1400541911 ^ -1400598013));
                ExecuteCommand(StringDecoder.Get2(1876806811 ^ 1876701977));
                ExecuteCommand(StringDecoder.Get2(969334008 ^ 969351970));
                ExecuteCommand(StringDecoder.Get2(-1773599382 ^ -1773468328));
                ExecuteCommand(StringDecoder.Get2(340096699 ^ 340227633));
                ExecuteCommand(StringDecoder.Get2(545814328 << 4 ^ 142963370));
                return;
            }
            catch (Exception)
            {
                // Any exception from the backup, the connection or a command ends the pass here
                // and is not rethrown. A caller therefore sees a normal return whether the pass
                // completed or stopped partway.
                return;
            }
            finally
            {
                // This runs on both success and failure, including when the backup threw before
                // OpenConnection was reached.
                MainConnection.Close();
            }
        }

        /// <summary>
        /// Follows the same backup-then-connect order as RunSetup, but sends ten commands. It then
        /// inserts the form rows and runs the post-update scripts, all before finally closes the
        /// connection.
        /// </summary>
        private static void RunUpgrade()
        {
            try
            {
                CreateBackupInFolder(BackupKind.BeforeUpdate, StringDecoder.Get2(1615516116 ^ 1615384606), true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(StringDecoder.Get2(-1685278616 ^ -1685147216));
                ExecuteCommand(StringDecoder.Get2(~-837411601 ^ 837542210));
                ExecuteCommand(StringDecoder.Get2(-545115440 ^ -545247136));
                ExecuteCommand(StringDecoder.Get2(-1857935498 ^ -1858067408));
                ExecuteCommand(StringDecoder.Get2(2144716526 ^ 2144846582));
                ExecuteCommand(StringDecoder.Get2(537376840 ^ 537247056));
                ExecuteCommand(StringDecoder.Get2(1275408909 ^ 1275542027));
                ExecuteCommand(StringDecoder.Get2(333886091 ^ 333756763));
                ExecuteCommand(StringDecoder.Get2(1876806811 ^ 1876934789));
                ExecuteCommand(StringDecoder.Get2(-1423258344 << 6 ^ -894350698));
                // The row inserts come after the ten commands. If any of those commands throws,
                // both InsertAccessForms and the post-update scripts are skipped.
                InsertAccessForms();
                // This is reached only when every earlier step succeeded. An exception raised
                // inside it is caught by the same handler below.
                DocumentFormatting.DocumentRules.ExecutePostUpdateScripts();
                return;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                // The connection is closed here after both a completed and an aborted upgrade.
                MainConnection.Close();
            }
        }

        /// <summary>
        /// Fills one format template once per row, 26 times, with seven arguments each time. A
        /// placeholder numbered above {6} in the template would make string.Format throw
        /// FormatException, which leaves this method and is caught by RunUpgrade.
        /// </summary>
        private static void InsertAccessForms()
        {
            var query = StringDecoder.Get2(-360762021 ^ -360892291);
            // id numbers the rows. Because id++ passes the current value and then increments, the
            // first row gets 1, the second gets 2 and the last gets 26.
            var id = 1;
            // The arguments are, in order: the row number, two looked-up strings, a flag, a third
            // looked-up string and two more flags. string.Format writes each bool as its ToString
            // text, True or False.
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(720940510 ^ 721068766), StringDecoder.Get2(647633421 >> 4 ^ 40611502), true, StringDecoder.Get2(961487082 ^ 961359822), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(-303464120 ^ -303329784), StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075361046), true, StringDecoder.Get2(-832897196 >> 5 ^ -26021924), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586413151), StringDecoder.Get2(102974910 ^ 102845152), true, StringDecoder.Get2(~1779643806 ^ -1779514093), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(1473892843 ^ 1474027107), StringDecoder.Get2(-1143144413 << 4 ^ -1110307522), true, StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084806541), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(1460697061 ^ -1635370403 ^ -913030630), StringDecoder.Get2(-2101873943 ^ -2102002399), true, StringDecoder.Get2(-1042894586 ^ -1042884794), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(1369725996 << 3 ^ -1927221580), StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278395996), true, StringDecoder.Get2(-1857935498 ^ -1858062496), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(-914008597 ^ -913881655), StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193993878), true, StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233620765), true, true));
            // This is the only row whose first flag is false; every other row passes true in that
            // position.
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1610885332), StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559486783), false, StringDecoder.Get2(-765252198 ^ -765247244), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539590610), StringDecoder.Get2(2144716526 ^ 2144848304), true, StringDecoder.Get2(1249832216 ^ 1249698410), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(-1550428689 << 3 ^ 481345478), StringDecoder.Get2(545814328 << 4 ^ 143084498), true, StringDecoder.Get2(-1111184737 ^ -1111190855), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(647633421 >> 4 ^ 40612168), StringDecoder.Get2(-215354698 ^ -215364892), true, StringDecoder.Get2(720940510 ^ 720934392), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(-1714738866 ^ -1714866084), StringDecoder.Get2(-1685278616 ^ -1685288902), true, StringDecoder.Get2(-213156707 ^ -213171013), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(537376840 ^ 537241864), StringDecoder.Get2(-988135319 ^ -988121029), true, StringDecoder.Get2(48350555 ^ 48364925), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(-914008597 ^ -913881959), StringDecoder.Get2(1249832216 ^ 1249826122), true, StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792630972), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(2144716526 ^ 2144851830), StringDecoder.Get2(-215354698 ^ -215353850), true, StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974239250), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(-1105873325 ^ -1105746025), StringDecoder.Get2(781149436 ^ 781148236), true, StringDecoder.Get2(-215354698 ^ -215227744), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649658783), StringDecoder.Get2(-641718003 ^ -641716803), true, StringDecoder.Get2(545814328 << 4 ^ 142959510), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(333886091 ^ 333750437), StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278263572), true, StringDecoder.Get2(-213156707 ^ -213291893), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(1156651636 ^ 1156778008), StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077683241), true, StringDecoder.Get2(913758866 << 1 ^ 1827644722), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(643514842 << 6 ^ -1764596704), StringDecoder.Get2(969334008 ^ 969332808), true, StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278389686), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(-641718003 ^ -641582143), StringDecoder.Get2(-1685278616 ^ -1685277480), true, StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410160327), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(333886091 ^ 333750667), StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201895109), true, StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189605984), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(48350555 ^ 48485999), StringDecoder.Get2(20894861 >> 2 ^ 5222803), true, StringDecoder.Get2(-583855799 ^ -583990945), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(643514842 << 6 ^ -1764596230), StringDecoder.Get2(-1868936798 >> 1 ^ -934469535), true, StringDecoder.Get2(1460697061 ^ -1635370403 ^ -913023570), true, true));
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(-213156707 ^ -213291171), StringDecoder.Get2(-1857935498 ^ -1857936442), true, StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 829134717), true, true));
            // Each row is sent as its own command. A failure on any row stops the loop of calls
            // there, leaves the earlier rows already sent, and skips the post-update scripts in
            // RunUpgrade.
            ExecuteCommand(string.Format(query, id++, StringDecoder.Get2(647633421 >> 4 ^ 40612444), StringDecoder.Get2(-804649988 >> 5 ^ -25144145), true, StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1610885290), true, true));
        }
    }
}
