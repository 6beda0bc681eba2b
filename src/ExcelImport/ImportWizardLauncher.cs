/*
 * Launches an Excel import wizard whose column layout and database handler depend on
 * Setup.AppConfiguration.SelectedSoftware. LaunchImportWizard picks one of three builders. Each
 * builder makes an ExcelData from a two-row header table, a handler callback and a list of
 * ExcelField definitions, then shows ExcelImportWizardForm modally. The three handlers share one
 * pattern: open DatabaseHelper.MainConnection, read two starting counters, then walk the valid
 * rows, resolving or creating a related record, looking up an existing row, skipping duplicates
 * and inserting, updating or ignoring each row. Each row's outcome is written back into its
 * AddResult, and the connection is closed after the loop.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using DataAccess;
using Res = StringResources.StringDecoder;

namespace ExcelImport
{
    /// <summary>
    /// Holds only static methods and no fields, so all import data flows through the ExcelData each
    /// builder creates and the row list passed to the handler.
    /// </summary>
    class ImportWizardLauncher
    {
        /// <summary>
        /// Dispatches on the selected software. AccountingPlus and AS share one layout and Order
        /// has its own. Any other value falls through to Insert_for_calc_values.
        /// </summary>
        public static void LaunchImportWizard()//from execl
        {
            if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                Insert_for_acc_plus();
            }
            else
            if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            {
                Insert_for_order();
            }
            else
            {
                // Default branch, reached for every SelectedSoftware value other than
                // AccountingPlus, AS and Order.
                Insert_for_calc_values();
            }
        }
        /// <summary>
        /// Builds the ten-column layout used by the default branch. ShowDialog blocks until the
        /// form closes, so LaunchImportWizard does not return while the wizard is open.
        /// </summary>
        private static void Insert_for_calc_values()//from execl
        {
            // The string[,] has two rows of ten cells, one column per field added below. In the
            // second row, cells 5, 6 and 8 (zero-based) are empty. _Insert_into_table is the
            // handler that writes the rows, and it reads Values by the position in which Fields
            // are added here.
            ValdaLor.Forms.ExcelData cols = new ValdaLor.Forms.ExcelData(new string[,] {
                                                { Res.Get2(493197347 ^ -773045114 ^ -863251497), Res.Get2(-9440286 << 3 ^ -75658870), Res.Get2(-125180007 ^ -125046479), Res.Get2(-1436383079 ^ -1436372757), Res.Get2(997024041 ^ 997187967), Res.Get2(-(-1221883274) ^ 1222009602), Res.Get2(-(1193992742) ^ -1193866388), Res.Get2(997024041 ^ 997022195), Res.Get2(1138015777 >> 5 ^ 35435241), Res.Get2(580859302 ^ 580723344) },
                                                { Res.Get2(825172446 ^ 825074108), Res.Get2(774274464 ^ 774176034), Res.Get2(647633421 >> 4 ^ 40575280), Res.Get2(-283428767 + 328521904 ^ 45093897), Res.Get2(1275408909 ^ 1275572899), "", "", Res.Get2(-1206498048 ^ -1206500306), "", Res.Get2(-(-1410287313) ^ 1410292677) }}, _Insert_into_table);
            // Field order matters: _Insert_into_table reads Values[0] through Values[9] by
            // position and casts each one. A field added, removed or reordered here must be
            // matched in the handler. Only this first field passes false as the second argument;
            // the rest pass true.
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(647633421 >> 4 ^ 40611538), false, Res.Get2(-2088319223 << 6 ^ -508301466), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-662231444 ^ 1284178963 ^ -1811008283), true, Res.Get2(647633421 >> 4 ^ 40575258), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-804649988 >> 5 ^ -25016649), true, Res.Get2(20894861 >> 2 ^ 5059993), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(545814328 << 4 ^ 143084530), true, Res.Get2(-948750755 + -659130065 ^ -1607782774), null, ValdaLor.Forms.ExcelDataType.String, ""));
            // Positions 4, 7 and 9 are Double with a 0d default, and the handler casts exactly
            // these slots to double and all others to string. If a slot's stored type changes
            // without the matching cast, the cast throws and the row ends as Fail.
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-1730860563 ^ -1730696773), true, Res.Get2(-609808427 + 1683974125 ^ 1074067116), null, ValdaLor.Forms.ExcelDataType.Double, 0d));
            // Positions 5 and 8 pass an empty string as the third argument, where the other fields
            // pass a resource string.
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(1249832216 ^ 1249704848), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-1400541911 ^ -1400407137), true, Res.Get2(-2025282747 ^ -2025184257), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-874847825 - 1209823832 ^ -2084677747), true, Res.Get2(-(1121950504) ^ -1121786442), null, ValdaLor.Forms.ExcelDataType.Double, 0d));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-(575268988) ^ -575405924), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(1524887398 - 322993393 ^ 1201759555), true, Res.Get2(-272625645 - -710748309 ^ 438286790), null, ValdaLor.Forms.ExcelDataType.Double, 0d));
            // The form is built only after every field has been added, so it receives the complete
            // layout.
            new ValdaLor.Forms.ExcelImportWizardForm(cols).ShowDialog();
        }
        /// <summary>
        /// Same ten-slot shape as Insert_for_calc_values but with different resource strings, used
        /// for AccountingPlus and AS. Its handler, _Insert_into_table_acc_plus, reads the same slot
        /// positions and casts slots 4, 7 and 9 to double.
        /// </summary>
        private static void Insert_for_acc_plus()//from execl
        {
            ValdaLor.Forms.ExcelData cols = new ValdaLor.Forms.ExcelData(new string[,] {
                                                { Res.Get2(647633421 >> 4 ^ 40611538), Res.Get2(-1691012628 << 6 ^ -850498150), Res.Get2(1394496017 ^ 1394361529), Res.Get2(~-1354994359 ^ 1355000516), Res.Get2(-1984293461 ^ -1984391683), Res.Get2(-317707171 ^ -317572395), Res.Get2(~-837411601 ^ 837547430), Res.Get2(168982294 ^ 168972236), Res.Get2(580859302 ^ 580723390), Res.Get2(1922056601 ^ 1922193071) },
                                                { Res.Get2(-1685278616 ^ -1685180406), Res.Get2(1061460707 ^ 1061558881), Res.Get2(-583855799 ^ -583953959), Res.Get2(-272625645 - -710748309 ^ 438123952), Res.Get2(1579309698 ^ 1579211308), "", "", Res.Get2(-(434801405) ^ -434799571), "", Res.Get2(2047778793 ^ 2047771389) }}, _Insert_into_table_acc_plus);
            // As in the default layout, only the first field passes false. The Double fields again
            // sit at positions 4, 7 and 9, matching the handler's casts.
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(483099668 ^ 482970470), false, Res.Get2(-1984293461 ^ -1984415603), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(788054975 ^ 788190501), true, Res.Get2(-38185746 ^ -38022060), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(643514842 << 6 ^ -1764597720), true, Res.Get2(-(-1717520517) ^ 1717422143), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-831825376 - 243525480 ^ -1075361078), true, Res.Get2(450612300 + -1010098139 ^ -559649417), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-321811407 ^ -321713049), true, Res.Get2(-1292180926 - -2121180457 ^ 829097477), null, ValdaLor.Forms.ExcelDataType.Double, 0d));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-9440286 << 3 ^ -75658856), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(961487082 ^ 961361500), true, Res.Get2(-914008597 ^ -913844911), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-317707171 ^ -317713273), true, Res.Get2(1460697061 ^ -1635370403 ^ -912995114), null, ValdaLor.Forms.ExcelDataType.Double, 0d));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(537376840 ^ 537243472), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(1138015777 >> 5 ^ 35435207), true, Res.Get2(2047778793 ^ 2047614599), null, ValdaLor.Forms.ExcelDataType.Double, 0d));
            // Modal like the other builders; control returns only after the wizard closes.
            new ValdaLor.Forms.ExcelImportWizardForm(cols).ShowDialog();
        }
        /// <summary>
        /// Builds the eight-column layout used when SelectedSoftware is Order. Its handler,
        /// _Insert_into_table_order, uses a different slot order from the other two handlers.
        /// </summary>
        private static void Insert_for_order()//from execl
        {
            // Two header rows of eight cells, one per field below. Cells 5 and 6 of the second row
            // are empty.
            ValdaLor.Forms.ExcelData cols = new ValdaLor.Forms.ExcelData(new string[,] {
                                                { Res.Get2(1249832216 ^ 1249698410), Res.Get2(-(434801405) ^ -434811535), Res.Get2(-2101873943 ^ -2102037825), Res.Get2(-778106205 ^ -778232775), Res.Get2(-(-1717520517) ^ 1717394989), Res.Get2(-1143144413 << 4 ^ -1110305608), Res.Get2(1138015777 >> 5 ^ 35435335), Res.Get2(1891894455 << 1 ^ -511168076) },
                                                { Res.Get2(450612300 + -1010098139 ^ -559649773), Res.Get2(-1569888118 ^ -1569886830), Res.Get2(-1714738866 ^ -1714837024), Res.Get2(-1691012628 << 6 ^ -850461822), Res.Get2(-1436383079 ^ -1436547063), "", "", Res.Get2(825172446 ^ 825174256) }}, _Insert_into_table_order);
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(647633421 >> 4 ^ 40611538), false, Res.Get2(580859302 ^ 580720768), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(2144716526 ^ 2144730780), true, Res.Get2(1615516116 ^ 1615352018), null, ValdaLor.Forms.ExcelDataType.String, ""));
            // In this layout the Double fields are positions 2 and 7, matching the (double) casts
            // on Values[2] and Values[7] in _Insert_into_table_order. Every other slot is read as
            // string.
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-2025282747 ^ -2025184493), true, Res.Get2(168982294 ^ 168883832), null, ValdaLor.Forms.ExcelDataType.Double, 0d));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-1984293461 ^ -1984429263), true, Res.Get2(1275408909 ^ 1275572919), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-2101873943 ^ -2102008767), true, Res.Get2(754567884 << 3 ^ 1741477594), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-(1121950504) ^ -1121815984), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(1016879652 >> 6 ^ 15755230), true, Res.Get2(-1773599382 ^ -1773435440), null, ValdaLor.Forms.ExcelDataType.String, ""));
            cols.Fields.Add(new ValdaLor.Forms.ExcelField(Res.Get2(-778106205 ^ -778096007), true, Res.Get2(-874847825 - 1209823832 ^ -2084770247), null, ValdaLor.Forms.ExcelDataType.Double, 0d));
            // Control returns to LaunchImportWizard only after this modal form closes.
            new ValdaLor.Forms.ExcelImportWizardForm(cols).ShowDialog();
        }

        /// <summary>
        /// Handler for the default layout. Rows whose IsValid is false are skipped, and their
        /// AddResult is left untouched. The flag e decides what happens to a row whose Values[0]
        /// already resolves to an id: true runs the update command, false marks the row Ignored.
        /// Errors are caught per row, so one bad row does not stop the others.
        /// </summary>
        private static bool _Insert_into_table(List<ValdaLor.Forms.ExcelRow> Records, bool e)
        {
            // cust_id_text holds the id found for Values[0], or 0 when none, and chooses insert
            // versus update. cust_id holds the id resolved or created from Values[3]. Both are
            // reassigned on every path for each valid row before they are read, so a previous
            // row's values never carry over.
            int cust_id_text = 0;
            int cust_id = 0;

            // The connection opened here serves every command in the loop and is closed only after
            // the loop ends.
            ValdaLor.Code.Utils.OpenConnection();

            OleDbDataReader r;
            int start_id = 0;
            // Reads a starting value for new row ids. The (int) cast throws if the scalar is null,
            // DBNull or a non-int number. The empty catch then leaves start_id at 0, so the first
            // insert uses id 1.
            OleDbCommand c = new OleDbCommand(Res.Get2(69192852 ^ 1312474285 ^ 1244105117), DatabaseHelper.MainConnection);
            try
            {
                start_id = (int)c.ExecuteScalar();
            }
            catch { }

            int count = 0;
            // A second counter, read the same way, seeds the ids given to related records created
            // from Values[3]. If it fails, count stays 0 and the first created record gets id 1.
            c = new OleDbCommand(Res.Get2(-765252198 ^ -765350802), DatabaseHelper.MainConnection);
            try
            {
                count = (int)c.ExecuteScalar();
            }
            catch { }
            // Both counters advance in memory and are never re-read, so ids within one import are
            // consecutive. Example: if start_id reads 41, the first inserted row gets 42 and the
            // next gets 43, however many rows were ignored or failed in between.
            for (int i = 0; i < Records.Count; i++)
            {
                if (Records[i].IsValid)
                {
                    try
                    {
                        // An empty Values[3] skips the lookup and sets the related id to 1, so
                        // blank input never creates a related record.
                        if ((string)Records[i].Values[3] == "")
                        {
                            cust_id = 1;
                        }
                        else
                        {
                            // Looks up the related record by the text in Values[3]. Only the first
                            // returned row is read. If nothing matches, cust_id becomes 0, which
                            // triggers creation below.
                            c = new OleDbCommand(Res.Get2(-2101873943 ^ -2102038319), DatabaseHelper.MainConnection);
                            c.Parameters.AddWithValue(Res.Get2(-(1193992742) ^ -1193828494), (string)Records[i].Values[3]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                // The column is read by name and unboxed to int. A different
                                // stored numeric type throws here, and the row ends as Fail.
                                cust_id = (int)r[Res.Get2(-299622970 ^ -299458696)];
                            }
                            else
                            {
                                cust_id = 0;
                            }
                            r.Close();
                            // Creates the missing related record with the next count value and
                            // reuses that number as cust_id, so the imported row points to it.
                            // Example: if count reads 5, two rows with new, different Values[3]
                            // texts produce ids 6 and 7.
                            if (cust_id == 0)
                            {
                                count += 1;
                                c = new OleDbCommand(Res.Get2(1033048344 ^ 1032950742), DatabaseHelper.MainConnection);
                                c.Parameters.AddWithValue(Res.Get2(-1857935498 ^ -1858034642), count);
                                c.Parameters.AddWithValue(Res.Get2(176115720 ^ 176018080), (string)Records[i].Values[3]);
                                c.ExecuteNonQuery();
                                cust_id = count;
                            }
                        }

                        // Resolves Values[0] to an existing id. cust_id_text stays 0 when nothing
                        // matches, which later sends the row to the insert branch instead of the
                        // update branch.
                        c = new OleDbCommand(Res.Get2(-1143144413 << 4 ^ -1110277798), DatabaseHelper.MainConnection);
                        c.Parameters.AddWithValue(Res.Get2(1615516116 ^ 1615353288), (string)Records[i].Values[0]);
                        r = c.ExecuteReader();
                        if (r.HasRows)
                        {
                            r.Read();
                            cust_id_text = (int)r[Res.Get2(-1569888118 ^ -1569905908)];
                        }
                        else
                        {
                            cust_id_text = 0;
                        }
                        r.Close();
                        // Removes the character returned by StringTools.AddHiddenChar from slots 2
                        // and 6 and writes the cleaned text back into the row. This runs before
                        // the duplicate checks, so they and the Values[6] == Values[2] test see
                        // the cleaned values.
                        Records[i].Values[2] = ((string)Records[i].Values[2]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");
                        Records[i].Values[6] = ((string)Records[i].Values[6]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");

                        // The duplicate checks run in this order, and the first one that matches
                        // marks the row Ignored. Each check is skipped when its slot is empty.
                        // cust_id_text is passed to every helper call along with the value being
                        // tested.
                        if ((string)Records[i].Values[1] != "" && DatabaseHelper.RecordExistsKeepOpen(Res.Get2(-303464120 ^ -303364752), Res.Get2(-662231444 ^ 1284178963 ^ -1810979283), (string)Records[i].Values[1], Res.Get2(-303464120 ^ -303445298), cust_id_text, true))
                        {
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if ((string)Records[i].Values[2] != "" && DatabaseHelper.HasMatchingRowsKeepOpen(Res.Get2(-1400541911 ^ -1400379119), Res.Get2(774274464 ^ 774175184), (string)Records[i].Values[2], Res.Get2(176115720 ^ 176018550), (string)Records[i].Values[2], Res.Get2(~-1354994359 ^ 1355012400), cust_id_text, true))
                        {
                            // Reached when the Values[1] check did not match and the helper
                            // reports rows for Values[2]. That helper receives Values[2] twice,
                            // against two different resource-string arguments.
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if ((string)Records[i].Values[6] != "" && DatabaseHelper.HasMatchingRowsKeepOpen(Res.Get2(-948750755 + -659130065 ^ -1607783500), Res.Get2(1442243195 - 1757296268 ^ -314953825), (string)Records[i].Values[6], Res.Get2(1369725996 << 3 ^ -1927256802), (string)Records[i].Values[6], Res.Get2(1473892843 ^ 1473878637), cust_id_text, true))
                        {
                            // The same kind of check for Values[6], which is also passed twice.
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if ((string)Records[i].Values[6] != "" && (string)Records[i].Values[6] == (string)Records[i].Values[2])
                        {
                            // A row whose non-empty Values[6] equals its cleaned Values[2] is
                            // skipped even when neither value exists in the database. The ==
                            // comparison is ordinal and case-sensitive.
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if (cust_id_text == 0)
                        {
                            // New row: start_id is incremented before ExecuteNonQuery, so an
                            // insert that throws still uses up its id, and the next insert gets
                            // the following number.
                            start_id++;
                            c = new OleDbCommand(Res.Get2(-1378234977 ^ 1289451089 ^ -520077458), DatabaseHelper.MainConnection);

                            // OleDb binds parameters by position, not by name, so this order must
                            // match the placeholders in the command text. Values[4] and Values[7]
                            // are each bound twice in a row, and cust_id links the new row to the
                            // related record resolved above.
                            c.Parameters.AddWithValue(Res.Get2(-1681907950 ^ -767197099 ^ 1233590181), start_id);
                            c.Parameters.AddWithValue(Res.Get2(-(-1611020476) ^ 1610923168), (string)Records[i].Values[0]);
                            c.Parameters.AddWithValue(Res.Get2(1891894455 << 1 ^ -511016556), (string)Records[i].Values[1]);

                            c.Parameters.AddWithValue(Res.Get2(-1588605008 ^ 1442777094 ^ -189641044), (double)Records[i].Values[4]);
                            c.Parameters.AddWithValue(Res.Get2(1775675355 >> 2 ^ 444014792), (double)Records[i].Values[4]);
                            c.Parameters.AddWithValue(Res.Get2(1275408909 ^ 1275575121), (string)Records[i].Values[5]);

                            c.Parameters.AddWithValue(Res.Get2(-1378234977 ^ 1289451089 ^ -520079210), cust_id);
                            c.Parameters.AddWithValue(Res.Get2(1016879652 >> 6 ^ 15792144), (string)Records[i].Values[2]);
                            c.Parameters.AddWithValue(Res.Get2(unchecked(-180154515 + -2085954049) ^ 2028954852), (string)Records[i].Values[6]);

                            c.Parameters.AddWithValue(Res.Get2(-1016654968 + 150238231 ^ -866578893), (double)Records[i].Values[7]);
                            c.Parameters.AddWithValue(Res.Get2(2121695152 ^ 2121594470), (double)Records[i].Values[7]);
                            // The current user's ID is bound between Values[7] and Values[8]. If
                            // User.CurrentUser is null, this line throws and the row ends as Fail.
                            c.Parameters.AddWithValue(Res.Get2(1579309698 ^ 1579159868), ValdaLor.Classes.User.CurrentUser.ID);
                            c.Parameters.AddWithValue(Res.Get2(-(-1221883274) ^ 1222049672), (string)Records[i].Values[8]);
                            c.Parameters.AddWithValue(Res.Get2(-1166804069 ^ -1166970433), (double)Records[i].Values[9]);
                            c.ExecuteNonQuery();
                            // AddResult becomes Insert only after ExecuteNonQuery returns; if the
                            // insert throws, the row ends as Fail instead.
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                        }
                        else if (e)
                        {
                            // Updates the existing row found for Values[0]; this runs only when e
                            // is true. The values follow the insert order without the leading
                            // start_id, and cust_id_text is appended last. Under positional
                            // binding, it fills the final placeholder.
                            c = new OleDbCommand(Res.Get2(1249832216 ^ 1249666900), DatabaseHelper.MainConnection);
                            c.Parameters.AddWithValue(Res.Get2(-874847825 - 1209823832 ^ -2084770997), (string)Records[i].Values[0]);
                            c.Parameters.AddWithValue(Res.Get2(-(-1410287313) ^ 1410190891), (string)Records[i].Values[1]);

                            c.Parameters.AddWithValue(Res.Get2(647633421 >> 4 ^ 40577210), (double)Records[i].Values[4]);
                            c.Parameters.AddWithValue(Res.Get2(19266126 ^ 1587355094 ^ 1606053542), (double)Records[i].Values[4]);
                            c.Parameters.AddWithValue(Res.Get2(2047778793 ^ 2047612597), (string)Records[i].Values[5]);

                            c.Parameters.AddWithValue(Res.Get2(-1857935498 ^ -1858034642), cust_id);
                            c.Parameters.AddWithValue(Res.Get2(-765252198 ^ -765352734), (string)Records[i].Values[2]);
                            c.Parameters.AddWithValue(Res.Get2(-765252198 ^ -765352942), (string)Records[i].Values[6]);

                            c.Parameters.AddWithValue(Res.Get2(-1400541911 ^ -1400380283), (double)Records[i].Values[7]);
                            c.Parameters.AddWithValue(Res.Get2(-1730860563 ^ -1730699205), (double)Records[i].Values[7]);
                            c.Parameters.AddWithValue(Res.Get2(913758866 << 1 ^ 1827667610), ValdaLor.Classes.User.CurrentUser.ID);
                            c.Parameters.AddWithValue(Res.Get2(-545115440 ^ -545212206), (string)Records[i].Values[8]);
                            c.Parameters.AddWithValue(Res.Get2(20894861 >> 2 ^ 5062407), (double)Records[i].Values[9]);

                            c.Parameters.AddWithValue(Res.Get2(1185710594 + -81407503 ^ 1104206609), cust_id_text);
                            c.ExecuteNonQuery();
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Update;
                        }
                        else
                        {
                            // An existing row with e false: nothing is written to the database.
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                    }
                    catch
                    {
                        // Any exception in this row lands here: a failed slot cast, a failed
                        // command or an unknown column name. The row gets Fail and a fixed
                        // resource-string description, and the loop moves on to the next row.
                        Records[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        Records[i].Desc = Res.Get2(69192852 ^ 1312474285 ^ 1244094293);
                    }
                }
            }

            // Closes the shared connection after all rows. An exception thrown outside the per-row
            // try, such as from OpenConnection, propagates, and this line is not reached.
            DatabaseHelper.MainConnection.Close();
            // Returns true however many rows failed; per-row outcomes exist only in AddResult and
            // Desc.
            return true;
        }
        /// <summary>
        /// Handler for the AccountingPlus and AS layout. Its control flow, slot positions, counters
        /// and outcomes match _Insert_into_table step for step. Only the command texts, parameter
        /// names, column names and the Fail description come from different resource strings.
        /// </summary>
        private static bool _Insert_into_table_acc_plus(List<ValdaLor.Forms.ExcelRow> Records, bool e)
        {
            int cust_id_text = 0;
            int cust_id = 0;

            ValdaLor.Code.Utils.OpenConnection();

            OleDbDataReader r;
            int start_id = 0;
            // Seeds start_id; a failed scalar or one that is not an int leaves it at 0.
            OleDbCommand c = new OleDbCommand(Res.Get2(333886091 ^ 333722415), DatabaseHelper.MainConnection);
            try
            {
                start_id = (int)c.ExecuteScalar();
            }
            catch { }

            int count = 0;
            // Seeds count for related-record ids, with the same 0 fallback.
            c = new OleDbCommand(Res.Get2(2121695152 ^ 2121596484), DatabaseHelper.MainConnection);
            try
            {
                count = (int)c.ExecuteScalar();
            }
            catch { }
            for (int i = 0; i < Records.Count; i++)
            {
                if (Records[i].IsValid)
                {
                    try
                    {
                        // Slot 3 again names the related record; blank input means id 1 and no
                        // lookup.
                        if ((string)Records[i].Values[3] == "")
                        {
                            cust_id = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(Res.Get2(-213156707 ^ -213254491), DatabaseHelper.MainConnection);
                            c.Parameters.AddWithValue(Res.Get2(1185710594 + -81407503 ^ 1104204123), (string)Records[i].Values[3]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                cust_id = (int)r[Res.Get2(2144716526 ^ 2144814160)];
                            }
                            else
                            {
                                cust_id = 0;
                            }
                            r.Close();
                            // Missing related record: it is created with count + 1, and that
                            // number becomes this row's cust_id.
                            if (cust_id == 0)
                            {
                                count += 1;
                                c = new OleDbCommand(Res.Get2(unchecked(-859474929 - 1849213696) ^ 1586377665), DatabaseHelper.MainConnection);
                                c.Parameters.AddWithValue(Res.Get2(-1550428689 << 3 ^ 481307680), count);
                                c.Parameters.AddWithValue(Res.Get2(2144716526 ^ 2144814150), (string)Records[i].Values[3]);
                                c.ExecuteNonQuery();
                                cust_id = count;
                            }
                        }

                        // Resolves Values[0]; 0 sends the row toward insert, any other id toward
                        // update or ignore.
                        c = new OleDbCommand(Res.Get2(1442243195 - 1757296268 ^ -314955643), DatabaseHelper.MainConnection);
                        c.Parameters.AddWithValue(Res.Get2(1275408909 ^ 1275573777), (string)Records[i].Values[0]);
                        r = c.ExecuteReader();
                        if (r.HasRows)
                        {
                            r.Read();
                            cust_id_text = (int)r[Res.Get2(1185710594 + -81407503 ^ 1104287861)];
                        }
                        else
                        {
                            cust_id_text = 0;
                        }
                        r.Close();
                        // The hidden-character cleanup of slots 2 and 6 comes before the duplicate
                        // checks, as in the default handler.
                        Records[i].Values[2] = ((string)Records[i].Values[2]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");
                        Records[i].Values[6] = ((string)Records[i].Values[6]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");

                        // The same four Ignored checks in the same order: Values[1] through
                        // RecordExistsKeepOpen, Values[2] and then Values[6] through
                        // HasMatchingRowsKeepOpen, then Values[6] equal to Values[2].
                        if ((string)Records[i].Values[1] != "" && DatabaseHelper.RecordExistsKeepOpen(Res.Get2(-283428767 + 328521904 ^ 45258025), Res.Get2(-283428767 + 328521904 ^ 45258051), (string)Records[i].Values[1], Res.Get2(-9440286 << 3 ^ -75508586), cust_id_text, true))
                        {
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if ((string)Records[i].Values[2] != "" && DatabaseHelper.HasMatchingRowsKeepOpen(Res.Get2(-2101873943 ^ -2102036783), Res.Get2(-2088319223 << 6 ^ -508344784), (string)Records[i].Values[2], Res.Get2(-38185746 ^ -38023024), (string)Records[i].Values[2], Res.Get2(-493630174 + 2033355860 ^ 1539707632), cust_id_text, true))
                        {
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if ((string)Records[i].Values[6] != "" && DatabaseHelper.HasMatchingRowsKeepOpen(Res.Get2(-(-1410287313) ^ 1410188009), Res.Get2(-1681907950 ^ -767197099 ^ 1233591095), (string)Records[i].Values[6], Res.Get2(-1111184737 ^ -1111085343), (string)Records[i].Values[6], Res.Get2(-545115440 ^ -545097386), cust_id_text, true))
                        {
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if ((string)Records[i].Values[6] != "" && (string)Records[i].Values[6] == (string)Records[i].Values[2])
                        {
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if (cust_id_text == 0)
                        {
                            // start_id is incremented before the insert runs, so a failing insert
                            // still uses up an id.
                            start_id++;
                            c = new OleDbCommand(Res.Get2(-360762021 ^ -360858799), DatabaseHelper.MainConnection);

                            // Under positional OleDb binding, these fourteen values must stay in
                            // this order, with Values[4] and Values[7] each bound twice.
                            c.Parameters.AddWithValue(Res.Get2(483099668 ^ 482938102), start_id);
                            c.Parameters.AddWithValue(Res.Get2(-1378234977 ^ 1289451089 ^ -520077358), (string)Records[i].Values[0]);
                            c.Parameters.AddWithValue(Res.Get2(1033048344 ^ 1032952290), (string)Records[i].Values[1]);

                            c.Parameters.AddWithValue(Res.Get2(1655987254 ^ 1656149292), (double)Records[i].Values[4]);
                            c.Parameters.AddWithValue(Res.Get2(1460697061 ^ -1635370403 ^ -912997242), (double)Records[i].Values[4]);
                            c.Parameters.AddWithValue(Res.Get2(1813535847 ^ 1813697851), (string)Records[i].Values[5]);

                            c.Parameters.AddWithValue(Res.Get2(-1550428689 << 3 ^ 481307680), cust_id);
                            c.Parameters.AddWithValue(Res.Get2(1308798499 ^ 1308632923), (string)Records[i].Values[2]);
                            c.Parameters.AddWithValue(Res.Get2(1035180567 ^ 1035015071), (string)Records[i].Values[6]);

                            c.Parameters.AddWithValue(Res.Get2(~-1354994359 ^ 1354832666), (double)Records[i].Values[7]);
                            c.Parameters.AddWithValue(Res.Get2(781149436 ^ 781053226), (double)Records[i].Values[7]);
                            c.Parameters.AddWithValue(Res.Get2(913758866 << 1 ^ 1827667610), ValdaLor.Classes.User.CurrentUser.ID);
                            c.Parameters.AddWithValue(Res.Get2(-1857935498 ^ -1858032268), (string)Records[i].Values[8]);
                            c.Parameters.AddWithValue(Res.Get2(-(-1611020476) ^ 1610920600), (double)Records[i].Values[9]);
                            c.ExecuteNonQuery();
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                        }
                        else if (e)
                        {
                            // Update path when e is true: the insert's values without start_id,
                            // followed by cust_id_text as the last bound value.
                            c = new OleDbCommand(Res.Get2(168982294 ^ 168885594), DatabaseHelper.MainConnection);
                            c.Parameters.AddWithValue(Res.Get2(1891894455 << 1 ^ -511013518), (string)Records[i].Values[0]);
                            c.Parameters.AddWithValue(Res.Get2(1922056601 ^ 1922222435), (string)Records[i].Values[1]);

                            c.Parameters.AddWithValue(Res.Get2(-1105873325 ^ -1105772727), (double)Records[i].Values[4]);
                            c.Parameters.AddWithValue(Res.Get2(781149436 ^ 781053378), (double)Records[i].Values[4]);
                            c.Parameters.AddWithValue(Res.Get2(-583855799 ^ -583952363), (string)Records[i].Values[5]);

                            c.Parameters.AddWithValue(Res.Get2(1775675355 >> 2 ^ 444017326), cust_id);
                            c.Parameters.AddWithValue(Res.Get2(-1691012628 << 6 ^ -850464136), (string)Records[i].Values[2]);
                            c.Parameters.AddWithValue(Res.Get2(1171668362 + 620960528 ^ 1792790802), (string)Records[i].Values[6]);

                            c.Parameters.AddWithValue(Res.Get2(-641718003 ^ -641556319), (double)Records[i].Values[7]);
                            c.Parameters.AddWithValue(Res.Get2(-1491130382 ^ -1491227100), (double)Records[i].Values[7]);
                            c.Parameters.AddWithValue(Res.Get2(-804649988 >> 5 ^ -25027679), ValdaLor.Classes.User.CurrentUser.ID);
                            c.Parameters.AddWithValue(Res.Get2(-1423258344 << 6 ^ -894317566), (string)Records[i].Values[8]);
                            c.Parameters.AddWithValue(Res.Get2(1579309698 ^ 1579208870), (double)Records[i].Values[9]);

                            c.Parameters.AddWithValue(Res.Get2(1891894455 << 1 ^ -511016564), cust_id_text);
                            c.ExecuteNonQuery();
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Update;
                        }
                        else
                        {
                            // Existing row with e false; nothing is written.
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                    }
                    catch
                    {
                        // Per-row failure with its own description string; the loop continues.
                        Records[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        Records[i].Desc = Res.Get2(168982294 ^ 168829050);
                    }
                }
            }

            // The connection is closed once, after the loop, and the method returns true whatever
            // the per-row outcomes.
            DatabaseHelper.MainConnection.Close();
            return true;
        }
        /// <summary>
        /// Handler for the Order layout. It follows the same flow on different slots. The related
        /// record is keyed by Values[1], and the existing-row lookup still uses Values[0]. The
        /// first duplicate check uses Values[3], cleanup and the remaining checks use Values[4] and
        /// Values[6], and only Values[2] and Values[7] are read as double.
        /// </summary>
        private static bool _Insert_into_table_order(List<ValdaLor.Forms.ExcelRow> Records, bool e)
        {
            int cust_id_text = 0;
            int cust_id = 0;

            ValdaLor.Code.Utils.OpenConnection();

            OleDbDataReader r;

            int start_id = 0;
            // Starting id, left at 0 if the scalar fails or is not an int.
            OleDbCommand c = new OleDbCommand(Res.Get2(-1206498048 ^ -1206596444), DatabaseHelper.MainConnection);
            try
            {
                start_id = (int)c.ExecuteScalar();
            }
            catch { }

            int count = 0;
            // Related-record counter, read the same way with the same 0 fallback.
            c = new OleDbCommand(Res.Get2(-929602541 ^ -929700377), DatabaseHelper.MainConnection);
            try
            {
                count = (int)c.ExecuteScalar();
            }
            catch { }
            for (int i = 0; i < Records.Count; i++)
            {
                if (Records[i].IsValid)
                {
                    try
                    {
                        // A blank Values[1] gives related id 1 without a lookup. Otherwise the
                        // text is looked up, and a missing record is created with count + 1.
                        if ((string)Records[i].Values[1] == "")
                        {
                            cust_id = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(Res.Get2(-583855799 ^ -583953551), DatabaseHelper.MainConnection);
                            c.Parameters.AddWithValue(Res.Get2(~1779643806 ^ -1779545911), (string)Records[i].Values[1]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                cust_id = (int)r[Res.Get2(-1436383079 ^ -1436546521)];
                            }
                            else
                            {
                                cust_id = 0;
                            }
                            r.Close();
                            if (cust_id == 0)
                            {
                                count += 1;
                                c = new OleDbCommand(Res.Get2(unchecked(-180154515 + -2085954049) ^ 2028957602), DatabaseHelper.MainConnection);
                                c.Parameters.AddWithValue(Res.Get2(unchecked(-1892608876 + -1904521579) ^ 497999985), count);
                                c.Parameters.AddWithValue(Res.Get2(-641718003 ^ -641553499), (string)Records[i].Values[1]);
                                c.ExecuteNonQuery();
                                cust_id = count;
                            }
                        }

                        // Looks up an existing row by Values[0]. A result of 0 means insert; any
                        // other id means update or ignore, depending on e.
                        c = new OleDbCommand(Res.Get2(643514842 << 6 ^ -1764563800), DatabaseHelper.MainConnection);
                        c.Parameters.AddWithValue(Res.Get2(1891894455 << 1 ^ -511013518), (string)Records[i].Values[0]);
                        r = c.ExecuteReader();
                        if (r.HasRows)
                        {
                            r.Read();
                            cust_id_text = (int)r[Res.Get2(-(-1410287313) ^ 1410272599)];
                        }
                        else
                        {
                            cust_id_text = 0;
                        }
                        r.Close();
                        // Cleanup targets slots 4 and 6 here, the two text slots read by the
                        // HasMatchingRowsKeepOpen checks and the equality test.
                        Records[i].Values[4] = ((string)Records[i].Values[4]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");
                        Records[i].Values[6] = ((string)Records[i].Values[6]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");
                        // The first duplicate check uses Values[3]. The chain then tests
                        // Values[4], Values[6] and Values[6] == Values[4], stopping at the first
                        // match with Ignored.
                        if ((string)Records[i].Values[3] != "" && DatabaseHelper.RecordExistsKeepOpen(Res.Get2(-545115440 ^ -545212696), Res.Get2(-1292180926 - -2121180457 ^ 829096761), (string)Records[i].Values[3], Res.Get2(-874847825 - 1209823832 ^ -2084690735), cust_id_text, true))
                        {
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if ((string)Records[i].Values[4] != "" && DatabaseHelper.HasMatchingRowsKeepOpen(Res.Get2(450612300 + -1010098139 ^ -559650743), Res.Get2(1813535847 ^ 1813698583), (string)Records[i].Values[4], Res.Get2(720940510 ^ 721037728), (string)Records[i].Values[4], Res.Get2(-125180007 ^ -125195233), cust_id_text, true))
                        {
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if ((string)Records[i].Values[6] != "" && DatabaseHelper.HasMatchingRowsKeepOpen(Res.Get2(1061460707 ^ 1061560027), Res.Get2(-583855799 ^ -583953095), (string)Records[i].Values[6], Res.Get2(-545115440 ^ -545212754), (string)Records[i].Values[6], Res.Get2(-1436383079 ^ -1436368097), cust_id_text, true))
                        {
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if ((string)Records[i].Values[6] != "" && (string)Records[i].Values[6] == (string)Records[i].Values[4])
                        {
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                        else if (cust_id_text == 0)
                        {
                            // The insert binds ten values in positional order: start_id,
                            // Values[0], Values[3], Values[2] as double, Values[5], cust_id,
                            // Values[4], Values[6], Values[7] as double and the current user's ID.
                            // Unlike the other handlers, no slot is bound twice, and slots 8 and 9
                            // are not used.
                            start_id++;
                            c = new OleDbCommand(Res.Get2(-1300382216 ^ -1300287706), DatabaseHelper.MainConnection);

                            c.Parameters.AddWithValue(Res.Get2(720940510 ^ 721036604), start_id);
                            c.Parameters.AddWithValue(Res.Get2(1527906438 ^ 1527809178), (string)Records[i].Values[0]);
                            c.Parameters.AddWithValue(Res.Get2(1876806811 ^ 1876903009), (string)Records[i].Values[3]);

                            c.Parameters.AddWithValue(Res.Get2(340096699 ^ 340262789), (double)Records[i].Values[2]);
                            c.Parameters.AddWithValue(Res.Get2(580859302 ^ 580762874), (string)Records[i].Values[5]);

                            c.Parameters.AddWithValue(Res.Get2(788054975 ^ 788152551), cust_id);
                            c.Parameters.AddWithValue(Res.Get2(-(434801405) ^ -434642147), (string)Records[i].Values[4]);
                            c.Parameters.AddWithValue(Res.Get2(754567884 << 3 ^ 1741479912), (string)Records[i].Values[6]);

                            c.Parameters.AddWithValue(Res.Get2(-9440286 << 3 ^ -75688250), (double)Records[i].Values[7]);
                            c.Parameters.AddWithValue(Res.Get2(-1436383079 ^ -1436499161), ValdaLor.Classes.User.CurrentUser.ID);
                            c.ExecuteNonQuery();
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                        }
                        else if (e)
                        {
                            // The update binds the same values without start_id, then cust_id_text
                            // last. It runs only when e is true.
                            c = new OleDbCommand(Res.Get2(-303464120 ^ -303360248), DatabaseHelper.MainConnection);
                            c.Parameters.AddWithValue(Res.Get2(1381694327 ^ 1381531499), (string)Records[i].Values[0]);
                            c.Parameters.AddWithValue(Res.Get2(1922056601 ^ 1922222435), (string)Records[i].Values[3]);

                            c.Parameters.AddWithValue(Res.Get2(1473892843 ^ 1473992917), (double)Records[i].Values[2]);
                            c.Parameters.AddWithValue(Res.Get2(~-837411601 ^ 837511756), (string)Records[i].Values[5]);

                            c.Parameters.AddWithValue(Res.Get2(unchecked(-1892608876 + -1904521579) ^ 497999985), cust_id);
                            c.Parameters.AddWithValue(Res.Get2(-1300382216 ^ -1300288538), (string)Records[i].Values[4]);
                            c.Parameters.AddWithValue(Res.Get2(-(434801405) ^ -434635637), (string)Records[i].Values[6]);

                            c.Parameters.AddWithValue(Res.Get2(-1143144413 << 4 ^ -1110275098), (double)Records[i].Values[7]);
                            c.Parameters.AddWithValue(Res.Get2(611803538 ^ 611658284), ValdaLor.Classes.User.CurrentUser.ID);
                            c.Parameters.AddWithValue(Res.Get2(-1691012628 << 6 ^ -850463774), cust_id_text);
                            c.ExecuteNonQuery();
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Update;
                        }
                        else
                        {
                            Records[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                    }
                    catch (Exception)
                    {
                        // Row failure: Fail plus a fixed description, and the loop continues with
                        // the next row.
                        Records[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        Records[i].Desc = Res.Get2(-1491130382 ^ -1491242850);
                    }
                }
            }

            // Closed after the loop; the return is true regardless of row outcomes.
            DatabaseHelper.MainConnection.Close();
            return true;
        }
    }
}
