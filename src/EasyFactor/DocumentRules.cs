/*
 * Static helpers that build display text for an item from its name parts, check a numeric code
 * against stored records before it is accepted, compare two totals read from the database against
 * a limit, and run batches of database commands chosen by the configured software edition. Global
 * settings read at call time decide which parts appear in the text, which lookups run and which
 * commands execute. Those settings are the DisplayData flags and
 * AppConfiguration.SelectedSoftware, so results change when they change. IsBalanceBelowLimit is
 * the only method that keeps state: it writes the shared CurrentTotal and PreviousTotal fields and
 * then compares them. The database work goes through DatabaseHelper's static members, including
 * its MainConnection.
 */
namespace DocumentFormatting
{
    /// <summary>
    /// Every member is static, so the class is used without an instance. It derives from
    /// DatabaseHelper but still calls that type's members by their full name.
    /// </summary>
    class DocumentRules : DataAccess.DatabaseHelper
    {
        /// <summary>
        /// Set by IsBalanceBelowLimit from the first row of its query. Being public and static, one
        /// value is shared by all callers. If a query returns no rows, the field keeps whatever the
        /// previous call stored, or 0 before any call.
        /// </summary>
        public static double CurrentTotal;

        /// <summary>
        /// Assigned together with CurrentTotal or not at all, so the two fields always hold values
        /// from the same call. IsBalanceBelowLimit subtracts this value from CurrentTotal.
        /// </summary>
        public static double PreviousTotal;

        /// <summary>
        /// Starts from name and appends subGroup, then group, each behind its own separator text. A
        /// part is added only when its DisplayData selection setting equals 2 and the part is not
        /// the empty string. Example: name "Bolt", subGroup "M8", group "" with both settings at 2
        /// gives "Bolt", separator, "M8"; the group is dropped because it is empty. A null part
        /// passes the != "" test and, because string concatenation treats null as empty, adds only
        /// its separator.
        /// </summary>
        public static string BuildSelectedFactorKey(string name, string subGroup, string group)
        {
            string result = name;
            // FactorSelectSub gates the sub-group: any value other than 2 leaves it out whatever
            // it contains.
            if (ValdaLor.Code.Utils.DisplayData.FactorSelectSub == 2 && subGroup != "")
            {
                result = result + StringResources.StringDecoder.Get2(1555794134 ^ 1555758078) + subGroup;
            }

            // Checked after the sub-group, so when both are added the group always comes last.
            if (ValdaLor.Code.Utils.DisplayData.FactorSelectGroup == 2 && group != "")
            {
                result = result + StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110347496) + group;
            }

            return result;
        }

        /// <summary>
        /// Builds the item label in the fixed order group, sub-group, name, serial, table number.
        /// Each optional part is gated by its own DisplayData setting being 2 and by the part not
        /// being the empty string. Group and sub-group are prefixes, each followed by a separator;
        /// serial and table number are suffixes after the name. Example with all settings at 2:
        /// group "G", subGroup "S", name "N", serial "", tableNo "T" yield G, separator, S,
        /// separator, N, then a separator and T after its text substitution; the serial is skipped.
        /// </summary>
        public static string BuildItemName(string name, string subGroup, string group, string serial, string tableNo)
        {
            // Starts empty rather than with name, because the gated prefixes must be placed before
            // the name.
            string result = "";
            if (ValdaLor.Code.Utils.DisplayData.FactorGroup == 2 && group != "")
            {
                result = result + group + StringResources.StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243904785);
            }

            if (ValdaLor.Code.Utils.DisplayData.FactorSubGroup == 2 && subGroup != "")
            {
                result = result + subGroup + StringResources.StringDecoder.Get2(-1491130382 ^ -1491184422);
            }

            // The name is appended unconditionally, so with every setting other than 2 the result
            // is just name.
            result += name;
            if (ValdaLor.Code.Utils.DisplayData.FactorSerial == 2 && serial != "")
            {
                // Unlike the other parts, the serial gets a text both before and after it,
                // enclosing it in the label.
                result = result + StringResources.StringDecoder.Get2(~1463199591 ^ -1463194176) + serial + StringResources.StringDecoder.Get2(-38185746 ^ -38182048);
            }

            if (ValdaLor.Code.Utils.DisplayData.FactorTableNo == 2 && tableNo != "")
            {
                // Every occurrence of one text in the table number is replaced by another before
                // it is appended. A null tableNo passes the != "" check and makes Replace throw
                // NullReferenceException when FactorTableNo is 2.
                result = result + StringResources.StringDecoder.Get2(1473892843 ^ 1473867967) + tableNo.Replace(StringResources.StringDecoder.Get2(~1463199591 ^ -1463209836), StringResources.StringDecoder.Get2(-914008597 ^ -913967937));
            }

            return result;
        }

        /// <summary>
        /// Returns false as soon as any HasDuplicateCode lookup for code succeeds, after showing an
        /// informational MessageBoxFa with a single OK button; later lookups are not run. Which
        /// lookups run depends on SelectedSoftware, and the edition blocks overlap. AccountingPlus
        /// and AS run both of the first two blocks, and AS and Asset also run the last one.
        /// Example: with AS selected up to 4 + 10 + 1 = 15 lookups run, and with Inventory up to
        /// 10. With an edition named in no block, none run and the method returns true.
        /// </summary>
        public static bool ValidateDocumentNumber(int code)
        {
            // First block, four lookups, for Accounting, AccountingPlus, Factor, Asset, Taxpayer
            // and AS.
            if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Asset || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                // Each lookup passes two texts from StringDecoder.Get2 plus the candidate code. A
                // match ends the whole check, so the order of these blocks decides which message
                // the user sees when several would match. The caller gets only false; the message
                // box shows which check failed.
                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(1813535847 ^ 1813589845), StringResources.StringDecoder.Get2(1579309698 ^ 1579356782), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(20894861 >> 2 ^ 5162603), StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35565409), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201799605), StringResources.StringDecoder.Get2(1061460707 ^ 1061540367), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(333886091 ^ 333955411), StringResources.StringDecoder.Get2(-2101873943 ^ -2101872519), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(1876806811 ^ 1876736247), StringResources.StringDecoder.Get2(-914008597 ^ -914088697), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741628136), StringResources.StringDecoder.Get2(-299622970 ^ -299624618), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(-939854242 ^ -939818164), StringResources.StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104354079), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(564380650 ^ 564311744), StringResources.StringDecoder.Get2(1394496017 ^ 1394497665), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }

            // Second block, ten lookups. These are separate ifs rather than else-if, so
            // AccountingPlus and AS reach here only after passing all four checks above.
            if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(825172446 ^ 825118358), StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863464375), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(~-837411601 ^ 837326500), StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508442416), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(340096699 ^ 340007267), StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741627020), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(545814328 << 4 ^ 143000986), StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508442416), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (unchecked(DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(-1892608876 + -1904521579 ^ 497881969), StringResources.StringDecoder.Get2(1442243195 - 1757296268 ^ -314973437), code)))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(-914008597 ^ -914087061), StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481469928), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1611090002), StringResources.StringDecoder.Get2(-360762021 ^ -360809033), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(-545115440 ^ -545045464), StringResources.StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278264116), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(333886091 ^ 333956603), StringResources.StringDecoder.Get2(-1730860563 ^ -1730911999), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(1156651636 ^ 1156607482), StringResources.StringDecoder.Get2(-2025282747 ^ -2025281067), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(-1206498048 ^ -1206437128), StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850578452), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201801827), StringResources.StringDecoder.Get2(223768260 ^ 223765588), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792543976), StringResources.StringDecoder.Get2(-317707171 ^ -317627215), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(unchecked(-(1193992742)) ^ -1194039976), StringResources.StringDecoder.Get2(961487082 ^ 961489530), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912837292), StringResources.StringDecoder.Get2(304955306 ^ 304904006), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 55016632), StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539724262), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927039600), StringResources.StringDecoder.Get2(-1773599382 ^ -1773646458), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45180955), StringResources.StringDecoder.Get2(913758866 << 1 ^ 1827520436), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(1891894455 << 1 ^ -511083716), StringResources.StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717436521), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481547890), StringResources.StringDecoder.Get2(-1423258344 << 6 ^ -894219120), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }

            // The && short-circuits, so the lookup is made only when the Order edition is
            // selected.
            if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order && DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1221922018), StringResources.StringDecoder.Get2(611803538 ^ 611723646), code))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(-988135319 ^ -988071445), StringResources.StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717518869), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }

            // Bourse gets two lookups of its own and none of the shared blocks above.
            if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
            {
                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(-988135319 ^ -988073125), StringResources.StringDecoder.Get2(-125180007 ^ -125259915), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(2144716526 ^ 2144648960), StringResources.StringDecoder.Get2(969334008 ^ 969332328), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(961487082 ^ 961434410), StringResources.StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1607932064), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(-299622970 ^ -299538548), StringResources.StringDecoder.Get2(-38185746 ^ -38183298), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }

            // Coin likewise runs only its own four lookups.
            if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(-1166804069 ^ -1166888633), StringResources.StringDecoder.Get2(~1779643806 ^ -1779596659), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257510223), StringResources.StringDecoder.Get2(1615516116 ^ 1615518532), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(788054975 ^ 788105453), StringResources.StringDecoder.Get2(~-1354994359 ^ 1354947162), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(1033048344 ^ 1033005906), StringResources.StringDecoder.Get2(564380650 ^ 564382074), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(1655987254 ^ 1656035050), StringResources.StringDecoder.Get2(48350555 ^ 48283645), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481547718), StringResources.StringDecoder.Get2(-125180007 ^ -125178615), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }

                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(340096699 ^ 340016617), StringResources.StringDecoder.Get2(1308798499 ^ 1308873861), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850591704), StringResources.StringDecoder.Get2(-545115440 ^ -545114048), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }

            // Asset and AS run this last lookup after the first block. For AS it also comes after
            // the ten lookups of the second block.
            if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Asset || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (DataAccess.DatabaseHelper.HasDuplicateCode(StringResources.StringDecoder.Get2(-1868936798 >> 1 ^ -934511109), StringResources.StringDecoder.Get2(-1730860563 ^ -1730911999), code))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647085977), StringResources.StringDecoder.Get2(-215354698 ^ -215353306), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }

            // Reached when no lookup ran or none found a match.
            return true;
        }

        /// <summary>
        /// Compares CurrentTotal minus PreviousTotal with limit, using totals read from one
        /// database query built for record id and optionally narrowed by filterId. Example: totals
        /// 500 and 200 with limit 400 give 300 &lt; 400, so true; with limit 300 the strict
        /// comparison gives false. Both static fields are overwritten when the query returns a row,
        /// so callers can read the totals afterwards.
        /// </summary>
        public static bool IsBalanceBelowLimit(int id, int filterId, double limit)
        {
            string condition = "";
            string secondCondition = "";
            string thirdCondition = "";
            // A filterId of 0 means no filter: all three fragments stay empty and the query text
            // is built without them.
            if (filterId != 0)
            {
                // The first fragment is inserted seven times in the query and the second and third
                // once each. Every place that takes a fragment therefore gets the same filterId.
                condition = StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077725033) + filterId.ToString();
                secondCondition = StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -25089015) + filterId.ToString();
                thirdCondition = StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586351409) + filterId.ToString();
            }

            // Opens the connection before the command runs on DatabaseHelper.MainConnection. The
            // method closes MainConnection itself after reading.
            ValdaLor.Code.Utils.OpenConnection();
            // The query text joins fixed texts, the filter fragments and finally id, so id always
            // ends the statement.
            System.Data.OleDb.OleDbDataReader reader = new System.Data.OleDb.OleDbCommand(string.Concat(unchecked(new string[]
            {
                StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811063271), 
                condition, 
                StringResources.StringDecoder.Get2(~-1354994359 ^ 1354896100), 
                condition, 
                StringResources.StringDecoder.Get2(1442243195 - 1757296268 ^ -315020773), 
                condition, 
                StringResources.StringDecoder.Get2(537376840 ^ 537279248), 
                condition, 
                StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110342012), 
                condition, 
                StringResources.StringDecoder.Get2(304955306 ^ 304921014), 
                secondCondition, 
                StringResources.StringDecoder.Get2(-215354698 ^ -215450892), 
                thirdCondition, 
                StringResources.StringDecoder.Get2(-1857935498 ^ -1857835732), 
                condition, 
                StringResources.StringDecoder.Get2(1185710594 + -81407503 ^ 1104402497), 
                condition, 
                StringResources.StringDecoder.Get2(-303464120 ^ -303559572), 
                id.ToString()
            })), DataAccess.DatabaseHelper.MainConnection).ExecuteReader();
            // Only the first row is read. With no rows, both totals keep their earlier values and
            // the comparison below uses those.
            if (reader.HasRows)
            {
                reader.Read();
                // Values go through ToString and double.Parse, which uses the current culture. A
                // DBNull value becomes the empty string and makes Parse throw FormatException.
                CurrentTotal = double.Parse(reader[StringResources.StringDecoder.Get2(-2025282747 ^ -2025247405)].ToString());
                PreviousTotal = double.Parse(reader[StringResources.StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1607982674)].ToString());
            }

            // The reader is closed before the connection it uses.
            reader.Close();
            DataAccess.DatabaseHelper.MainConnection.Close();
            // Strict less-than: a difference exactly equal to limit returns false.
            if (CurrentTotal - PreviousTotal < limit)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs a fixed sequence of commands through ExecuteCommand, chosen by SelectedSoftware.
        /// Bourse or Coin get three, Order gets four, and every other edition gets four, plus three
        /// more for Inventory, AccountingPlus and AS. The commands run one after another in the
        /// order written.
        /// </summary>
        public static void ExecuteEditionSetup()
        {
            if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                // Bourse's first command; Coin replaces it below, so each of these two editions
                // runs exactly one of the two first commands.
                string script = StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075381108);
                if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
                {
                    script = StringResources.StringDecoder.Get2(781149436 ^ 781118058);
                }

                DataAccess.DatabaseHelper.ExecuteCommand(script);
                // The variable is reused: the second and third commands are the same for Bourse
                // and Coin.
                script = StringResources.StringDecoder.Get2(-583855799 ^ -583884877);
                DataAccess.DatabaseHelper.ExecuteCommand(script);
                script = StringResources.StringDecoder.Get2(48350555 ^ 48253501);
                DataAccess.DatabaseHelper.ExecuteCommand(script);
            }
            else if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                // Order runs its own four commands and none of the others.
                DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828901553));
                DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519885830));
                DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(-765252198 ^ -765280968));
                DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(-929602541 ^ -929630923));
            }
            else
            {
                // This branch covers every edition not handled above, including any value not
                // named in this method.
                DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(1156651636 ^ 1156614924));
                DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(1061460707 ^ 1061489481));
                DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1221978010));
                DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508538252));
                // Same edition set that ExecutePostUpdateScripts uses for its extra commands.
                // These three run after the four common ones.
                if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                {
                    DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1611115046));
                    DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(1655987254 ^ 1656082144));
                    DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315016985));
                }
            }
        }

        /// <summary>
        /// Runs one command for every edition, then two more for Inventory, AccountingPlus and AS,
        /// the same set that gets extra commands in ExecuteEditionSetup.
        /// </summary>
        public static void ExecutePostUpdateScripts()
        {
            DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(-1042894586 ^ -1042865600));
            if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                // These two run in this order, after the common command.
                DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(1891894455 << 1 ^ -511075590));
                DataAccess.DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233390753));
            }
        }
    }
}
