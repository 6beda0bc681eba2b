/*
 * Maps a short key string to a position in UserAccess.AccessForms, and runs four database
 * maintenance routines. GetAccessIndex hashes the key, picks a case by hash, confirms the exact
 * text, then asks FindAccessFormIndex for the matching form's index, yielding -1 when nothing
 * fits. InitializeSchema, ResetPermissions, SeedAccessRoles and ApplyLegacyAccess share one
 * pattern: create a DataAccess backup in a named folder, call Utils.OpenConnection, run a fixed
 * list of commands through ExecuteCommand in order, discard any exception, and close
 * MainConnection in finally. The backup always comes before the connection is opened.
 */
namespace DatabaseMaintenance
{
    using ValdaLor.Classes;
    using System;
    using System.Data.Common;

    internal partial class AccessSetup : DataAccess.DatabaseHelper
    {
        /// <summary>
        /// Works in two stages: the key first selects a form name from this table, then that name
        /// is searched for in UserAccess.AccessForms. The result therefore depends both on the
        /// pairs written here and on the current contents and order of AccessForms, so the same key
        /// can give different indexes if that array changes.
        /// </summary>
        private static int GetAccessIndex(string c)
        {
            // The hash only narrows the key to one candidate per case label. Distinct strings can
            // share a hash, so every case still compares the full text before accepting the key.
            switch (StringHasher.ComputeStringHash(c))
            {
                case 310372681:
                    // A key whose hash equals this label but whose text differs fails here. If
                    // this comparison string is ever changed, the case label must be changed to
                    // the new string's hash, or no key can reach this branch.
                    if (c != StringResources.StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084581623))
                    {
                        // Breaking out of the switch, rather than returning, sends every mismatch
                        // to the single -1 exit at the end of the method.
                        break;
                    }
                    // The name looked up here is a separate decoded string from the key compared
                    // above. Keys and form names are distinct vocabularies, joined only by the
                    // pairs in this switch.
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-299622970 ^ -299517706));

                case 394260776:
                    if (c != StringResources.StringDecoder.Get2(1555794134 ^ 1555704058))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-1423258344 << 6 ^ -894246220));

                case 411038395:
                    if (c != StringResources.StringDecoder.Get2(-1730860563 ^ -1730901553))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-1218831053 ^ -1218725469));

                case 427816014:
                    if (c != StringResources.StringDecoder.Get2(-1714738866 ^ -1714779818))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(825172446 ^ 825132458));

                case 461371252:
                    if (c != StringResources.StringDecoder.Get2(-1491130382 ^ -1491171418))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077708219));

                case 478148871:
                    if (c != StringResources.StringDecoder.Get2(-1773599382 ^ -1773624032))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(1813535847 ^ 1813641579));

                case 494926490:
                    if (c != StringResources.StringDecoder.Get2(825172446 ^ 825131422))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(1394496017 ^ 1394603745));

                case 511704109:
                    if (c != StringResources.StringDecoder.Get2(-1206498048 ^ -1206391498))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863471491));

                case 553048223:
                    if (c != StringResources.StringDecoder.Get2(1655987254 ^ 1656079284))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(2121695152 ^ 2121716322));

                case 1020267839:
                    if (c != StringResources.StringDecoder.Get2(788054975 ^ 788094061))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828908777));

                case 1023790526:
                    if (c != StringResources.StringDecoder.Get2(545814328 << 4 ^ 143060146))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-303464120 ^ -303554526));

                case 1057345764:
                    if (c != StringResources.StringDecoder.Get2(unchecked(-(-18371208)) ^ 18468246))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(~1463199591 ^ -1463223882));

                case 1070600696:
                    if (c != StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233387763))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-545115440 ^ -545026004));

                case 1074123383:
                    if (c != StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974406956))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(1156651636 ^ 1156627260));

                case 1087378315:
                    if (c != StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75628358))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850535978));

                case 1104155934:
                    if (c != StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189704066))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-450545538 ^ -450585822));

                case 1107678621:
                    if (c != StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508535468))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-929602541 ^ -929643261));

                case 1120933553:
                    if (c != StringResources.StringDecoder.Get2(2121695152 ^ 2121785358))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-765252198 ^ -765292874));

                case 1135870971:
                    if (c != StringResources.StringDecoder.Get2(564380650 ^ 564290434))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-1206498048 ^ -1206392772));

                case 1137711172:
                    if (c != StringResources.StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121846444))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(~-1354994359 ^ 1354903760));

                case 1152648590:
                    if (c != StringResources.StringDecoder.Get2(~-1354994359 ^ 1354904260))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-778106205 ^ -778129417));

                case 1169426209:
                    if (c != StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189700150))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497927751));

                case 1171266410:
                    if (c != StringResources.StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084572937))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(720940510 ^ 720965486));

                case 1188044029:
                    if (c != StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1221978652))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(545814328 << 4 ^ 143053066));

                case 1236536685:
                    if (c != StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586303369))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(781149436 ^ 781107570));

                case 1886141272:
                    if (c != StringResources.StringDecoder.Get2(-38185746 ^ -38221310))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-1042894586 ^ -1042869866));

                case 1919696510:
                    if (c != StringResources.StringDecoder.Get2(545814328 << 4 ^ 143060096))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(333886091 ^ 333910609));

                case 1936474129:
                    if (c != StringResources.StringDecoder.Get2(-545115440 ^ -545018842))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(558172860 ^ 558148108));

                case 1970029367:
                    if (c != StringResources.StringDecoder.Get2(1156651636 ^ 1156613502))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-583855799 ^ -583880257));

                // Labels from here on exceed int's maximum of 2147483647, so the value
                // StringHasher returns cannot be a plain int. All labels in this switch run in
                // ascending numeric order.
                case 3212669872:
                    if (c != StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863484963))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121859942));

                case 3229447491:
                    if (c != StringResources.StringDecoder.Get2(1813535847 ^ 1813627657))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(788054975 ^ 788095391));

                case 3246225110:
                    if (c != StringResources.StringDecoder.Get2(483099668 ^ 483007344))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828908911));

                case 3263002729:
                    if (c != StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315018059))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(781149436 ^ 781108504));

                case 3279780348:
                    if (c != StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201859877))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(2047778793 ^ 2047819297));

                case 3296557967:
                    if (c != StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586310729))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 15978702));

                case 3313335586:
                    if (c != StringResources.StringDecoder.Get2(-2101873943 ^ -2101973547))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(333886091 ^ 333910791));

                case 4108575856:
                    if (c != StringResources.StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438085454))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-1491130382 ^ -1491172302));

                case 4125353475:
                    if (c != StringResources.StringDecoder.Get2(545814328 << 4 ^ 143060080))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581408836));

                case 4158908713:
                    if (c != StringResources.StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243912165))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(580859302 ^ 580818436));

                case 4175686332:
                    if (c != StringResources.StringDecoder.Get2(340096699 ^ 340055733))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028751142));

                case 4209241570:
                    if (c != StringResources.StringDecoder.Get2(-213156707 ^ -213195929))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(564380650 ^ 564291566));

                case 4226019189:
                    if (c != StringResources.StringDecoder.Get2(-317707171 ^ -317617063))
                    {
                        break;
                    }
                    return FindAccessFormIndex(StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077707965));
            }
            // Reached when no label matched the hash or the text check failed. FindAccessFormIndex
            // also returns -1 when a mapped form name is absent from AccessForms, so a caller sees
            // the same -1 for an unknown key and for a known key whose form is missing.
            return -1;
        }

        /// <summary>
        /// Returns the index of the first element of UserAccess.AccessForms accepted by
        /// AccessFormQuery.MatchesName for this name, or -1, which is what Array.FindIndex returns
        /// when no element matches. Array.FindIndex throws ArgumentNullException if AccessForms is
        /// null.
        /// </summary>
        private static int FindAccessFormIndex(string c)
        {
            // Predicate<AccessForm> receives only the array element, so the wanted name travels on
            // a query instance whose MatchesName method is bound as the predicate.
            AccessFormQuery query = new AccessFormQuery
            {
                FormName = c
            };
            // The scan stops at the first match, so if two forms answer to the same name, the
            // index of the later one is never returned.
            return Array.FindIndex<AccessForm>(UserAccess.AccessForms, new Predicate<AccessForm>(query.MatchesName));
        }

        /// <summary>
        /// Prepares the database by running three commands in a fixed order, after taking a backup.
        /// </summary>
        public static void InitializeSchema()
        {
            // Any failure from the backup, the open or a command is caught by the empty handler
            // below. The method returns normally either way, so the caller cannot tell from the
            // call whether the work completed.
            try
            {
                // Because the backup runs before the connection is opened, the saved copy reflects
                // the data before any command here. If the backup throws, none of the commands
                // run.
                CreateBackupInFolder(BackupKind.DataAccess, StringResources.StringDecoder.Get2(1876806811 ^ 1876715831), true);
                ValdaLor.Code.Utils.OpenConnection();
                // Commands run strictly in this order. An exception in any one of them skips the
                // rest, and the commands already run are not undone by this method.
                ExecuteCommand(StringResources.StringDecoder.Get2(-1730860563 ^ -1730900905));
                ExecuteCommand(StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 15980380));
                ExecuteCommand(StringResources.StringDecoder.Get2(781149436 ^ 781107752));
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on success and on failure alike. This includes the case where the backup
                // threw before OpenConnection was called, so Close is reached even when this
                // method never opened the connection.
                MainConnection.Close();
            }
        }

        /// <summary>
        /// Follows the same backup, open, execute and close sequence as InitializeSchema, with its
        /// own backup folder string and six commands.
        /// </summary>
        public static void ResetPermissions()
        {
            try
            {
                // An exception here stops the method before any of the six commands are sent to
                // the database.
                CreateBackupInFolder(BackupKind.DataAccess, StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497927335), true);
                ValdaLor.Code.Utils.OpenConnection();
                // The six commands form one ordered sequence. For example, a failure at the third
                // leaves the first two applied and the last three skipped, with no error reported
                // to the caller.
                ExecuteCommand(StringResources.StringDecoder.Get2(102974910 ^ 102949410));
                ExecuteCommand(StringResources.StringDecoder.Get2(-1111184737 ^ -1111162231));
                ExecuteCommand(StringResources.StringDecoder.Get2(2144716526 ^ 2144628558));
                ExecuteCommand(StringResources.StringDecoder.Get2(-1218831053 ^ -1218726023));
                ExecuteCommand(StringResources.StringDecoder.Get2(-929602541 ^ -929691477));
                ExecuteCommand(StringResources.StringDecoder.Get2(825172446 ^ 825135028));
            }
            catch (Exception)
            {
            }
            finally
            {
                // Leaves MainConnection closed whatever happened above, so the next routine starts
                // from a closed connection.
                MainConnection.Close();
            }
        }

        /// <summary>
        /// The longest routine here: a backup, then twelve commands in a fixed order, under the
        /// same try, catch and finally structure as the others.
        /// </summary>
        public static void SeedAccessRoles()
        {
            try
            {
                // As in the other routines, the backup is taken before the connection opens, so a
                // failure here means no command is sent.
                CreateBackupInFolder(BackupKind.DataAccess, StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581408104), true);
                ValdaLor.Code.Utils.OpenConnection();
                // The twelve commands run one after another with no recovery in between. A failure
                // at the fifth leaves four applied and seven skipped, and the method still returns
                // normally.
                ExecuteCommand(StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974419158));
                ExecuteCommand(StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519891838));
                ExecuteCommand(StringResources.StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074255876));
                ExecuteCommand(StringResources.StringDecoder.Get2(-321811407 ^ -321897449));
                ExecuteCommand(StringResources.StringDecoder.Get2(1035180567 ^ 1035087149));
                ExecuteCommand(StringResources.StringDecoder.Get2(-765252198 ^ -765289968));
                ExecuteCommand(StringResources.StringDecoder.Get2(-1730860563 ^ -1730896331));
                ExecuteCommand(StringResources.StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1611104454));
                ExecuteCommand(StringResources.StringDecoder.Get2(537376840 ^ 537264466));
                ExecuteCommand(StringResources.StringDecoder.Get2(-1491130382 ^ -1491165618));
                ExecuteCommand(StringResources.StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1611105546));
                ExecuteCommand(StringResources.StringDecoder.Get2(223768260 ^ 223850060));
            }
            catch (Exception)
            {
            }
            finally
            {
                // The connection is closed even after a partial run, so a later call to any of
                // these routines starts from a closed connection.
                MainConnection.Close();
            }
        }

        /// <summary>
        /// Runs three commands after a backup, in the same pattern as InitializeSchema but with its
        /// own backup folder string and command texts.
        /// </summary>
        public static void ApplyLegacyAccess()
        {
            try
            {
                // Taken first, so the saved copy predates the three commands that follow.
                CreateBackupInFolder(BackupKind.DataAccess, StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 443837286), true);
                ValdaLor.Code.Utils.OpenConnection();
                // Order matters as elsewhere: if this command throws, the two that follow it never
                // run.
                ExecuteCommand(StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741657342));
                ExecuteCommand(StringResources.StringDecoder.Get2(1035180567 ^ 1035098383));
                ExecuteCommand(StringResources.StringDecoder.Get2(825172446 ^ 825156184));
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closes MainConnection on every exit path, including one where OpenConnection or
                // the backup failed.
                MainConnection.Close();
            }
        }
    }
}
