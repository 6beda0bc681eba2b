/*
 * Two static entry points each describe a spreadsheet layout as an ExcelData object, which holds a
 * two-row string table and an ordered list of ExcelField definitions. Each then opens
 * ExcelImportWizardForm modally on that object and hands over a save method that takes a
 * List<ExcelRow> and an update flag. The save methods, AddRowsToDatabase and
 * AddExtendedRowsToDatabase, open the shared ConnectionSettings.Connection and seed two in-memory
 * counters from scalar queries. For each valid row they resolve or create a customerID, then look
 * for an existing ModuleID. The row is then written as a new record, written over the matched
 * record, or marked ignored. The Map* and NormalizeInteger helpers turn fixed input strings into
 * stored values, both as field converters and as parameter transforms, so field order, Values
 * indices and OleDb parameter order must be changed together.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace ExcelImport
{
	/// <summary>
	/// Static-only class with no fields of its own. Its methods share only the static
	/// ConnectionSettings.Connection and the row objects passed into the save methods.
	/// </summary>
	internal class ImportWizardLauncher
	{
		/// <summary>
		/// Builds the 29-field layout and blocks until the wizard closes. AddRowsToDatabase reads
		/// Values[0] through Values[28] by fixed index, so the position of each Fields.Add call
		/// below must match those indices. The converter positions confirm the match: the fields
		/// carrying MapTwoOptions, MapPairFlag and MapSingleFlag sit at positions 5, 20 and 27, and
		/// AddRowsToDatabase applies the same mappers to Values[5], Values[20] and Values[27].
		/// </summary>
		public static void ShowImportWizard()
        {
            // The table has two rows of 29 strings each, the same count as the fields added below,
            // and two cells of the second row are empty strings. The unchecked context lets the
            // constant integer expressions inside wrap on overflow. Without it, expressions such
            // as a large positive constant minus a negative one would be compile-time errors.
            ExcelData ExcelData1 = new ExcelData(unchecked(new string[,]
            {
						{StringConstantDecoder.StringTable.Decode(1474684329 - -862105131 ^ -1958120138), StringConstantDecoder.StringTable.Decode(147294368 ^ 147222152), StringConstantDecoder.StringTable.Decode(-229943251 ^ -229960141), StringConstantDecoder.StringTable.Decode(-1197867774 ^ -1197991108), StringConstantDecoder.StringTable.Decode(1747864733 ^ 162316565 ^ 1636000088), StringConstantDecoder.StringTable.Decode(-1028617902 ^ -1028486728), StringConstantDecoder.StringTable.Decode(-1278716175 ^ -1278585335), StringConstantDecoder.StringTable.Decode(-1682998072 ^ -1683128896), StringConstantDecoder.StringTable.Decode(-262508983 ^ -262438171), StringConstantDecoder.StringTable.Decode(19071223 ^ 19065921), StringConstantDecoder.StringTable.Decode(1271511755 ^ 1271525659), StringConstantDecoder.StringTable.Decode(847514567 ^ 847529573), StringConstantDecoder.StringTable.Decode(-391289049 ^ -391298231), StringConstantDecoder.StringTable.Decode(-1215346474 ^ -1215337382), StringConstantDecoder.StringTable.Decode(-689487169 ^ -689525155), StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175730259), StringConstantDecoder.StringTable.Decode(-480391698 ^ -480501508), StringConstantDecoder.StringTable.Decode(1271511755 ^ 1271420909), StringConstantDecoder.StringTable.Decode(-1278716175 ^ -1278709087), StringConstantDecoder.StringTable.Decode(1747864733 ^ 162316565 ^ 1635999806), StringConstantDecoder.StringTable.Decode(-1476529589 ^ -1476649329), StringConstantDecoder.StringTable.Decode(1860433567 ^ 1860312051), StringConstantDecoder.StringTable.Decode(-1939415178 << 1 ^ 416268236), StringConstantDecoder.StringTable.Decode(480949236 + 2061011894 ^ -1753137438), StringConstantDecoder.StringTable.Decode(929649782 ^ 929781016), StringConstantDecoder.StringTable.Decode(1435458378 >> 5 ^ 44930880), StringConstantDecoder.StringTable.Decode(-1492452662 ^ -1492445338), StringConstantDecoder.StringTable.Decode(752690289 ^ 752666859), StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148312002)},
{StringConstantDecoder.StringTable.Decode(-1939415178 << 1 ^ 416268108), StringConstantDecoder.StringTable.Decode(205717906 ^ 205725586), StringConstantDecoder.StringTable.Decode(1685323358 ^ 1685192682), StringConstantDecoder.StringTable.Decode(-(-110542198) ^ 110410934), StringConstantDecoder.StringTable.Decode(417975480 + -1916561644 ^ -1498455550), StringConstantDecoder.StringTable.Decode(-154990566 ^ -154996242), StringConstantDecoder.StringTable.Decode(-806417648 << 1 ^ -1612965896), StringConstantDecoder.StringTable.Decode(480949236 + 2061011894 ^ -1753013792), StringConstantDecoder.StringTable.Decode(-920743133 ^ -920874285), StringConstantDecoder.StringTable.Decode(1271005579 << 2 ^ 789185574), StringConstantDecoder.StringTable.Decode(774601052 ^ 774470514), StringConstantDecoder.StringTable.Decode(~-21587197 ^ 21718714), StringConstantDecoder.StringTable.Decode(1950249803 ^ 1950118277), StringConstantDecoder.StringTable.Decode(1442898163 ^ 1443029525), StringConstantDecoder.StringTable.Decode(-432151725 ^ -432021087), StringConstantDecoder.StringTable.Decode(-1125571771 ^ -1125441451), StringConstantDecoder.StringTable.Decode(-543679050 ^ -1825692186 ^ 1286880100), StringConstantDecoder.StringTable.Decode(-(1550538775) ^ -1550408489), StringConstantDecoder.StringTable.Decode(-(-110542198) ^ 110411266), "", StringConstantDecoder.StringTable.Decode(-(-475812767) ^ 475942933), StringConstantDecoder.StringTable.Decode(-909526423 + 1677797328 ^ 768139683), StringConstantDecoder.StringTable.Decode(-1886600109 ^ -1886610441), StringConstantDecoder.StringTable.Decode(953077652 >> 4 ^ 59699027), StringConstantDecoder.StringTable.Decode(-1087096609 ^ -1086964885), StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889115174), "", StringConstantDecoder.StringTable.Decode(1223701918 ^ 1223833212), StringConstantDecoder.StringTable.Decode(417975480 + -1916561644 ^ -1498456004)}
            }), AddRowsToDatabase);
            // Position 0 is read by AddRowsToDatabase only to find or create a customerID. It is
            // never bound as a plain parameter of either write.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(757918356 ^ 757927030), true, "", null, ExcelDataType.String, ""));
            // Positions 1 and 2 are the only fields in this layout built with false as the second
            // argument, and both carry a non-empty third argument. AddRowsToDatabase uses
            // Values[1] as the first ModuleID lookup key and Values[2] as one of the three
            // fallback keys.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(14439196 ^ 138171648 ^ 149020724), false, StringConstantDecoder.StringTable.Decode(unchecked(440283672 + 2142834922) ^ -1711980290), null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(1435458378 >> 5 ^ 44840132), false, StringConstantDecoder.StringTable.Decode(unchecked(-1008641154 - 1656969963) ^ 1629226183), null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-133767536 ^ 36830804 ^ -97073414), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175730297), true, "", null, ExcelDataType.String, ""));
            // Position 5 carries MapTwoOptions as its converter. Both writes in AddRowsToDatabase
            // also pass Values[5] through MapTwoOptions before binding it, so a change to that
            // mapper affects both places.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889115928), true, StringConstantDecoder.StringTable.Decode(1860433567 ^ 1860301331), new Func<string, object>(MapTwoOptions), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(unchecked(967542733 - 1244800647) ^ -277127090), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-920743133 ^ -920723753), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1663199725 ^ -1663272257), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(282315926 ^ 282206240), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1411338596 ^ -1411324596), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-207123474 ^ -207108532), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(1685323358 ^ 1685314096), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(953077652 >> 4 ^ 59558005), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-783869887 ^ -783879005), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(328235732 ^ 328308270), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(~-180743150 ^ 180619007), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(1271005579 << 2 ^ 789179146), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(~959779460 ^ -959788757), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(unchecked(417975480 + -1916561644) ^ -1498640774), true, "", null, ExcelDataType.String, ""));
            // Position 20 carries MapPairFlag. The save path calls MapPairFlag on Values[20] in
            // both the unmatched-row and matched-row writes.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(unchecked(480949236 + 2061011894) ^ -1753033874), true, StringConstantDecoder.StringTable.Decode(1442898163 ^ 1443030519), new Func<string, object>(MapPairFlag), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(1234763005 ^ 1234768273), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(19071223 ^ 18940375), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-207123474 ^ -207254874), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(14439196 ^ 138171648 ^ 149030770), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-183353815 ^ -183249997), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-183353815 ^ -183250043), true, "", null, ExcelDataType.String, ""));
            // Position 27 carries MapSingleFlag, the third and last converter in this layout.
            // Every other field has a null converter and ExcelDataType.String.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(unchecked(-(264550380)) ^ -264592242), true, StringConstantDecoder.StringTable.Decode(-207123474 ^ -207253916), new Func<string, object>(MapSingleFlag), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-517890780 ^ -517759830), true, "", null, ExcelDataType.String, ""));
            // ShowDialog is modal, so this method does not return until the wizard window is
            // closed. ExcelData1 is not used here after that.
            new ExcelImportWizardForm(ExcelData1).ShowDialog();
        }

		/// <summary>
		/// Follows the same pattern as ShowImportWizard with a 53-field layout saved by
		/// AddExtendedRowsToDatabase, which reads Values[0] through Values[52] by fixed index.
		/// Three fields here use ExcelDataType.Date, at positions 38, 48 and 49. Those are exactly
		/// the indices the save method casts to DateTime instead of string, so moving a date field
		/// without changing those casts would send every row to the Fail branch.
		/// </summary>
		public static void ShowExtendedImportWizard()
        {
            // The table has two rows of 53 strings each, matching the 53 fields added below, and
            // several cells of the second row are empty strings. The unchecked context serves the
            // same purpose as in ShowImportWizard.
            ExcelData ExcelData1 = new ExcelData(unchecked(new string[,]
            {
						{StringConstantDecoder.StringTable.Decode(-120387606 << 6 ^ 885005410), StringConstantDecoder.StringTable.Decode(1455665445 + 1897036839 ^ -942159004), StringConstantDecoder.StringTable.Decode(-1663199725 ^ -1663182835), StringConstantDecoder.StringTable.Decode(-2140162317 ^ -2140254003), StringConstantDecoder.StringTable.Decode(757918356 ^ 757925444), StringConstantDecoder.StringTable.Decode(-1766327757 ^ -1766451441), StringConstantDecoder.StringTable.Decode(-1278716175 ^ -1278624835), StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298740795), StringConstantDecoder.StringTable.Decode(-1939415178 << 1 ^ 416266478), StringConstantDecoder.StringTable.Decode(-1215346474 ^ -1215476020), StringConstantDecoder.StringTable.Decode(~-1729335 ^ 1715906), StringConstantDecoder.StringTable.Decode(-1484832863 - -2098514757 ^ 613813230), StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148335328), StringConstantDecoder.StringTable.Decode(-974466769 ^ -974439015), StringConstantDecoder.StringTable.Decode(67220840 - -526798340 ^ 594038478), StringConstantDecoder.StringTable.Decode(-924100811 << 3 ^ 1197142648), StringConstantDecoder.StringTable.Decode(1735793543 - 1373995922 ^ 361927117), StringConstantDecoder.StringTable.Decode(~-1916598301 ^ 1916730954), StringConstantDecoder.StringTable.Decode(-909526423 + 1677797328 ^ 768140361), StringConstantDecoder.StringTable.Decode(-262508983 ^ -262527869), StringConstantDecoder.StringTable.Decode(-(260829473) ^ -260700087), StringConstantDecoder.StringTable.Decode(-1028617902 ^ -1028485146), StringConstantDecoder.StringTable.Decode(~331113811 ^ -331244418), StringConstantDecoder.StringTable.Decode(2016924491 ^ 2016821169), StringConstantDecoder.StringTable.Decode(-(1550538775) ^ -1550497029), StringConstantDecoder.StringTable.Decode(268121858 ^ 267989492), StringConstantDecoder.StringTable.Decode(147294368 ^ 147219846), StringConstantDecoder.StringTable.Decode(-480391698 ^ -480384578), StringConstantDecoder.StringTable.Decode(2016924491 ^ 2016793669), StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726853434), StringConstantDecoder.StringTable.Decode(-183353815 ^ -183250195), StringConstantDecoder.StringTable.Decode(-1087096609 ^ -1086990925), StringConstantDecoder.StringTable.Decode(-288862673 ^ -497369080 ^ 210800391), StringConstantDecoder.StringTable.Decode(-1435052257 ^ -1435183529), StringConstantDecoder.StringTable.Decode(-432151725 ^ -432020931), StringConstantDecoder.StringTable.Decode(-1737359063 - 763331452 ^ 1794347063), StringConstantDecoder.StringTable.Decode(19071223 ^ 19066203), StringConstantDecoder.StringTable.Decode(-229943251 ^ -230072561), StringConstantDecoder.StringTable.Decode(-1673315115 ^ -1673446425), StringConstantDecoder.StringTable.Decode(125435979 ^ 125306625), StringConstantDecoder.StringTable.Decode(480949236 + 2061011894 ^ -1753138998), StringConstantDecoder.StringTable.Decode(831825777 ^ 831954949), StringConstantDecoder.StringTable.Decode(929649782 ^ 929780706), StringConstantDecoder.StringTable.Decode(-520958703 ^ -1376470179 ^ 1292136930), StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148313476), StringConstantDecoder.StringTable.Decode(1474684329 - -862105131 ^ -1958046672), StringConstantDecoder.StringTable.Decode(1271511755 ^ 1271643443), StringConstantDecoder.StringTable.Decode(-2036258087 ^ -2036129067), StringConstantDecoder.StringTable.Decode(480949236 + 2061011894 ^ -1753139326), StringConstantDecoder.StringTable.Decode(-783869887 ^ -784003063), StringConstantDecoder.StringTable.Decode(-(1121222461) ^ -1121293223), StringConstantDecoder.StringTable.Decode(~-1705848206 ^ 1705978883), StringConstantDecoder.StringTable.Decode(-1663199725 ^ -1663066503)},
{StringConstantDecoder.StringTable.Decode(-1411338596 ^ -1411209494), StringConstantDecoder.StringTable.Decode(-(1121222461) ^ -1121214781), StringConstantDecoder.StringTable.Decode(1588834093 << 1 ^ -1117429778), StringConstantDecoder.StringTable.Decode(929649782 ^ 929781174), StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388774633), StringConstantDecoder.StringTable.Decode(-1766327757 ^ -1766460743), StringConstantDecoder.StringTable.Decode(-512265813 ^ -512394999), StringConstantDecoder.StringTable.Decode(-(260829473) ^ -260704469), StringConstantDecoder.StringTable.Decode(1021391892 << 5 ^ -1675326930), StringConstantDecoder.StringTable.Decode(-661086194 ^ -661083188), StringConstantDecoder.StringTable.Decode(502844094 ^ -1985530637 ^ -1805656057), StringConstantDecoder.StringTable.Decode(-1737359063 - 763331452 ^ 1794270153), StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298868379), StringConstantDecoder.StringTable.Decode(1219736658 ^ 1219606104), StringConstantDecoder.StringTable.Decode(~-21587197 ^ 21718714), StringConstantDecoder.StringTable.Decode(342601997 >> 3 ^ 42955791), StringConstantDecoder.StringTable.Decode(-1568589172 << 2 ^ -1979260278), StringConstantDecoder.StringTable.Decode(-288862673 ^ -497369080 ^ 210798317), StringConstantDecoder.StringTable.Decode(19071223 ^ 18941979), StringConstantDecoder.StringTable.Decode(~-180743150 ^ 180871957), StringConstantDecoder.StringTable.Decode(-920743133 ^ -920872395), StringConstantDecoder.StringTable.Decode(-1673315115 ^ -1673447941), StringConstantDecoder.StringTable.Decode(1890519778 ^ 1890387984), StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298740673), StringConstantDecoder.StringTable.Decode(1890519778 ^ 1890388438), StringConstantDecoder.StringTable.Decode(~-1705848206 ^ 1705977015), StringConstantDecoder.StringTable.Decode(-1125571771 ^ -1125441413), StringConstantDecoder.StringTable.Decode(-(-475812767) ^ 475945681), StringConstantDecoder.StringTable.Decode(-806417648 << 1 ^ -1612964022), "", StringConstantDecoder.StringTable.Decode(460574930 + 129636458 ^ 590342838), StringConstantDecoder.StringTable.Decode(268121858 ^ 267990168), StringConstantDecoder.StringTable.Decode(-1214798905 ^ -756004028 ^ 1701295911), StringConstantDecoder.StringTable.Decode(~-1916598301 ^ 1916730294), StringConstantDecoder.StringTable.Decode(-(-1365164298) ^ 1365033662), StringConstantDecoder.StringTable.Decode(-1214798905 ^ -756004028 ^ 1701178199), "", StringConstantDecoder.StringTable.Decode(14439196 ^ 138171648 ^ 149032856), StringConstantDecoder.StringTable.Decode(-920743133 ^ -920872265), StringConstantDecoder.StringTable.Decode(407699611 + -1914905425 ^ -1507076890), StringConstantDecoder.StringTable.Decode(-1278716175 ^ -1278585563), StringConstantDecoder.StringTable.Decode(-(-110542198) ^ 110553040), StringConstantDecoder.StringTable.Decode(-1484832863 - -2098514757 ^ 613811038), StringConstantDecoder.StringTable.Decode(-(-1365164298) ^ 1365035206), StringConstantDecoder.StringTable.Decode(205717906 ^ 205740852), StringConstantDecoder.StringTable.Decode(-1163941655 ^ -1164074743), "", StringConstantDecoder.StringTable.Decode(1021391892 << 5 ^ -1675196094), StringConstantDecoder.StringTable.Decode(679978261 ^ 710212781 ^ 47272006), "", StringConstantDecoder.StringTable.Decode(-689487169 ^ -689618595), StringConstantDecoder.StringTable.Decode(-229943251 ^ -230073379), ""}
            }), AddExtendedRowsToDatabase);
            // Position 0 is used by AddExtendedRowsToDatabase only for the customerID lookup and
            // creation, exactly as in the basic layout.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1411338596 ^ -1411299202), true, "", null, ExcelDataType.String, ""));
            // Positions 1 to 3 are built with false as the second argument here, one more field
            // than in the basic layout. Values[1] is the only ModuleID lookup key in
            // AddExtendedRowsToDatabase, which has no fallback lookup.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1492452662 ^ -1492443934), false, StringConstantDecoder.StringTable.Decode(-229943251 ^ -230073391), null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(774601052 ^ 774584130), false, StringConstantDecoder.StringTable.Decode(1950249803 ^ 1950119711), null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(2016924491 ^ 2016818549), false, StringConstantDecoder.StringTable.Decode(-476868063 ^ -476998027), null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(505978340 ^ 506032436), true, "", null, ExcelDataType.String, ""));
            // Position 5 keeps MapTwoOptions, at the same index as in the basic layout. The save
            // method maps Values[5] with it in both writes.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1197867774 ^ -1197736472), true, StringConstantDecoder.StringTable.Decode(2016924491 ^ 2016794973), new Func<string, object>(MapTwoOptions), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148311876), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-120387606 << 6 ^ 885110644), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(unchecked(-2010445856 - -951348322) ^ -1059153682), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-181157355 ^ 2104677707 ^ -2009007128), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(14439196 ^ 138171648 ^ 148917708), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1766327757 ^ -1766344815), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1070588509 ^ -1070468961), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(1517575387 ^ 1517662615), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889114400), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-934858916 ^ -934886490), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1278716175 ^ -1278624797), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(1890519778 ^ 1890510788), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(205717906 ^ 205727170), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(unchecked(1474684329 - -862105131) ^ -1958046502), true, "", null, ExcelDataType.String, ""));
            // Position 20 uses MapBinaryFlag here, while the basic layout uses MapPairFlag at the
            // same index. MapPairFlag moves to position 30 in this layout, and the save method
            // follows the same shift.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(1234763005 ^ 1234893567), true, StringConstantDecoder.StringTable.Decode(unchecked(-(1622014070)) ^ -1622143736), new Func<string, object>(MapBinaryFlag), ExcelDataType.String, ""));
            // Position 21 goes through NormalizeInteger. Text that int.TryParse rejects, such as
            // "12a" or "1,000", therefore ends up as "0".
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1568589172 << 2 ^ -1979257814), true, StringConstantDecoder.StringTable.Decode(137792973 ^ 137660219), new Func<string, object>(NormalizeInteger), ExcelDataType.String, ""));
            // Position 22 uses MapCategory. The save method binds its result between Values[26]
            // and Values[23], not in column order.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1197867774 ^ -1197737158), true, StringConstantDecoder.StringTable.Decode(-806417648 << 1 ^ -1612964544), new Func<string, object>(MapCategory), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-183353815 ^ -183486337), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-543679050 ^ -1825692186 ^ 1286880800), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(1747864733 ^ 162316565 ^ 1635960642), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1886600109 ^ -1886469467), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-974466769 ^ -974596167), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(unchecked(-(-1365164298)) ^ 1365034942), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(19071223 ^ 19066177), true, "", null, ExcelDataType.String, ""));
            // Position 30 carries MapPairFlag, the slot that holds Values[19]-style plain text in
            // the basic layout.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-(-475812767) ^ 475905883), true, StringConstantDecoder.StringTable.Decode(unchecked(480949236 + 2061011894) ^ -1753138514), new Func<string, object>(MapPairFlag), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(unchecked(1735793543 - 1373995922) ^ 361855641), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1070588509 ^ -1070457725), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(725010884 ^ 724879500), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-293077638 >> 4 ^ -18186567), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(847514567 ^ 847636061), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(unchecked(790066377 + -129327202) ^ 660863435), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(831825777 ^ 831955027), true, "", null, ExcelDataType.String, ""));
            // Position 38 is a date. The save method stores 1900-01-01 for it when the cell is
            // empty or holds exactly today's date at midnight.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(~-1705848206 ^ 1705978559), true, StringConstantDecoder.StringTable.Decode(-924100811 << 3 ^ 1196996076), null, ExcelDataType.Date, ""));
            // Positions 39, 41, 42, 43, 44 and 45 each have their own mapper: MapCodeList,
            // MapTypeCode, MapStatusCode, MapLevelCode, MapPackageCode and MapModeCode. Position
            // 40 between them has no converter and is bound as plain text.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-520150601 ^ -520280323), true, StringConstantDecoder.StringTable.Decode(1813038607 ^ -479447046 ^ -1887503033), new Func<string, object>(MapCodeList), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-974466769 ^ -974596529), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(920982133 ^ -1663520258 ^ -1438669569), true, StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148310910), new Func<string, object>(MapTypeCode), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175801661), true, StringConstantDecoder.StringTable.Decode(1442898163 ^ 1443032385), new Func<string, object>(MapStatusCode), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(679978261 ^ 710212781 ^ 47275542), true, StringConstantDecoder.StringTable.Decode(-517940139 ^ -517811655), new Func<string, object>(MapLevelCode), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-517890780 ^ -517760276), true, StringConstantDecoder.StringTable.Decode(unchecked(-1484832863 - -2098514757) ^ 613812180), new Func<string, object>(MapPackageCode), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1214798905 ^ -756004028 ^ 1701179239), true, StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889112274), new Func<string, object>(MapModeCode), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(1086053820 ^ 1085921860), true, "", null, ExcelDataType.String, ""));
            // Position 47 is the second NormalizeInteger field, after position 21.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1278716175 ^ -1278583043), true, StringConstantDecoder.StringTable.Decode(unchecked(417975480 + -1916561644) ^ -1498453702), new Func<string, object>(NormalizeInteger), ExcelDataType.String, ""));
            // Positions 48 and 49 are the other two date fields. Together with position 38, they
            // feed SigningDate, SigningDate2 and DrawDueDate in the save method.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388776719), true, StringConstantDecoder.StringTable.Decode(-1028617902 ^ -1028487914), null, ExcelDataType.Date, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(757918356 ^ 758047452), true, StringConstantDecoder.StringTable.Decode(19071223 ^ 18943155), null, ExcelDataType.Date, ""));
            // Position 50 carries MapSingleFlag. Positions 51 and 52 after it are plain text and
            // are bound last, just before ModuleID in the matched-row write.
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(unchecked(480949236 + 2061011894) ^ -1753033936), true, StringConstantDecoder.StringTable.Decode(1813038607 ^ -479447046 ^ -1887505281), new Func<string, object>(MapSingleFlag), ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175801127), true, "", null, ExcelDataType.String, ""));
            ExcelData1.Fields.Add(new ExcelField(StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298742971), true, "", null, ExcelDataType.String, ""));
            // Modal like the basic wizard, so the method returns only after the dialog closes.
            new ExcelImportWizardForm(ExcelData1).ShowDialog();
        }

		/// <summary>
		/// Saves the rows of the 29-field layout. Rows whose IsValid is false are skipped and keep
		/// whatever AddResult they already had. Each valid row ends with AddResult set to Insert,
		/// Update, Ignored or Fail, and Fail also sets Desc. IsUpdateExist decides whether a row
		/// matching an existing ModuleID is written over (Update) or left alone (Ignored). The
		/// method returns true whenever the loop finishes, even if every row failed, so callers
		/// must read AddResult per row to learn the outcome.
		/// </summary>
		private static bool AddRowsToDatabase(List<ExcelRow> ErrorRows, bool IsUpdateExist)
        {
            // ModuleID is reset to 0 for every row. customerID is not reset, but every path below
            // assigns it before the writes read it.
            int ModuleID = 0;
            int customerID = 0;
            // All commands in this method run on the shared ConnectionSettings.Connection, which
            // is closed only after the loop.
            Utils.OpenConnection();
            OleDbDataReader reader;
            int RecordID = 0;
            // A scalar query seeds RecordID. Each row that matches no ModuleID takes RecordID + 1
            // as the first parameter of its write, so new numbers are handed out from this
            // in-memory counter and not re-read per row.
            OleDbCommand oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(unchecked(1474684329 - -862105131) ^ -1958044628), ConnectionSettings.Connection);
            try
            {
                // The cast requires a boxed int. A null or DBNull result, or any failure of the
                // query, throws and lands in the empty catch, which leaves RecordID at 0, so the
                // first new row then gets 1. For example, if the query returns 41, successive
                // unmatched rows get 42, 43 and so on.
                RecordID = (int)oleDbCommand.ExecuteScalar();
            }
            catch
            {
            }

            int OrderBy = 0;
            // A second scalar query seeds OrderBy in the same way, with failures leaving it at 0.
            // OrderBy is used both as the first parameter when a new customer is written and as
            // the customerID that the row is then saved with.
            oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(unchecked(67220840 - -526798340) ^ 594154280), ConnectionSettings.Connection);
            try
            {
                OrderBy = (int)oleDbCommand.ExecuteScalar();
            }
            catch
            {
            }

            // The loop walks the list by index and writes AddResult and Desc straight onto the row
            // objects. Because these are property sets through the list indexer, ExcelRow must be
            // a reference type, so the caller sees the results after this method returns.
            for (int i = 0; i <= ErrorRows.Count - 1; i++)
            {
                // Only rows flagged valid reach the database.
                if (ErrorRows[i].IsValid == true)
                {
                    // Without this reset, a row whose lookups all miss would reuse the previous
                    // row's ModuleID and be treated as matched.
                    ModuleID = 0;
                    // All work for one row sits inside this try. A cast failure, a failed lookup
                    // or a failed write therefore marks only that row as Fail, and the loop moves
                    // on to the next row.
                    try
                    {
                        // An empty Values[0] maps to customerID 1 without any query. The cast to
                        // string throws if the cell holds a non-string object, which sends the row
                        // to Fail.
                        if ((string)ErrorRows[i].Values[0] == "")
                        {
                            customerID = 1;
                        }
                        else
                        {
                            // This lookup binds Values[0] as its single parameter.
                            oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(505978340 ^ 506105152), ConnectionSettings.Connection);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-1484832863 - -2098514757) ^ 613817258), (string)ErrorRows[i].Values[0]);
                            reader = oleDbCommand.ExecuteReader();
                            // Only the first result row is read. If several records match, the
                            // first one the reader returns supplies customerID, which is read from
                            // a named column and must unbox as int.
                            if (reader.HasRows == true)
                            {
                                reader.Read();
                                customerID = (int)reader[StringConstantDecoder.StringTable.Decode(-183353815 ^ -183354301)];
                            }
                            else
                            {
                                // No match gives customerID 0, which the next check treats as a
                                // signal to create a new customer.
                                customerID = 0;
                            }

                            // The reader is closed before the next command runs on the same
                            // connection.
                            reader.Close();
                            // A found customer whose stored ID is 0 is indistinguishable from no
                            // match here, so a new customer is written for it as well.
                            if (customerID == 0)
                            {
                                // OrderBy is advanced before the write runs. For example, with
                                // OrderBy at 7, the new customer is written with 8 and the row
                                // uses customerID 8, and the next new customer gets 9. If this
                                // write throws, the counter has already moved, so the following
                                // new customer still gets the next number up.
                                OrderBy = OrderBy + 1;
                                oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(-154990566 ^ -155117206), ConnectionSettings.Connection);
                                oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1223701918 ^ 1223829272), OrderBy);
                                oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1215346474 ^ -1215473254), (string)ErrorRows[i].Values[0]);
                                // The third parameter is the constant 1. AddExtendedRowsToDatabase
                                // passes 2 at this same position, which is the only difference
                                // between the two customer writes.
                                oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1572177206 ^ -1572312977), 1);
                                oleDbCommand.ExecuteNonQuery();
                                // customerID is set to the counter value just bound as the first
                                // parameter; nothing is read back from the database.
                                customerID = OrderBy;
                            }
                        }

                        // The first ModuleID lookup binds Values[1] as its only parameter.
                        oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(-689487169 ^ -689614731), ConnectionSettings.Connection);
                        oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1021391892 << 5 ^ -1675324982), (string)ErrorRows[i].Values[1]);
                        reader = oleDbCommand.ExecuteReader();
                        // As with the customer lookup, only the first result row is read, and the
                        // named column must unbox as int.
                        if (reader.HasRows == true)
                        {
                            reader.Read();
                            ModuleID = (int)reader[StringConstantDecoder.StringTable.Decode(1400989908 ^ 1400935134)];
                        }

                        // The reader is closed here whether or not a row was found, so the
                        // fallback command below can use the connection.
                        reader.Close();
                        // If Values[1] found nothing, a second lookup tries a match on Values[2],
                        // Values[3] and Values[6] together. AddExtendedRowsToDatabase has no such
                        // fallback.
                        if (ModuleID == 0)
                        {
                            oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(2016924491 ^ 2016788527), ConnectionSettings.Connection);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1125571771 ^ -1125435593), (string)ErrorRows[i].Values[2]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(562579760 ^ -1562910851 ^ -2091023679), (string)ErrorRows[i].Values[3]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1572177206 ^ -1572311449), (string)ErrorRows[i].Values[6]);
                            // This reader also reads only the first result row, and it is closed
                            // right after.
                            reader = oleDbCommand.ExecuteReader();
                            if (reader.HasRows == true)
                            {
                                reader.Read();
                                ModuleID = (int)reader[StringConstantDecoder.StringTable.Decode(920982133 ^ -1663520258 ^ -1438885503)];
                            }

                            reader.Close();
                        }

                        // ModuleID is still 0 only when both lookups missed, and that selects the
                        // write for unmatched rows.
                        if (ModuleID == 0)
                        {
                            // RecordID is advanced before the write, so a failed write still uses
                            // up a number. For example, if row A fails with 42, the next unmatched
                            // row gets 43.
                            RecordID = RecordID + 1;
                            // OleDbCommand with plain command text binds parameters by position,
                            // not by name. The order of the AddWithValue calls below must match
                            // the placeholders in the command text, whatever names are passed.
                            oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(-1886600109 ^ -1886465889), ConnectionSettings.Connection);
                            // RecordID is the first bound value. The matched-row write omits it
                            // and instead appends ModuleID last.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(502844094 ^ -1985530637 ^ -1805786727), RecordID);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1234763005 ^ 1234888847), (string)ErrorRows[i].Values[2]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-154990566 ^ -155117584), (string)ErrorRows[i].Values[7]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-909526423 + 1677797328) ^ 768145047), (string)ErrorRows[i].Values[6]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(205717906 ^ 205595024), (string)ErrorRows[i].Values[8]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1271005579 << 2 ^ 789194294), (string)ErrorRows[i].Values[9]);
                            // Values[19] is bound here, ahead of Values[10] to Values[18], so
                            // parameter order does not follow column order.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(774601052 ^ 774461802), (string)ErrorRows[i].Values[19]);
                            // customerID comes from the empty-cell default, the lookup, or the
                            // counter just assigned to a new customer.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1234763005 ^ 1234890363), customerID);
                            // MapTwoOptions returns string.Empty when Values[5] matches neither of
                            // its two inputs, so an unrecognised value is stored as an empty
                            // string, not rejected.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(440283672 + 2142834922) ^ -1711971502), MapTwoOptions((string)ErrorRows[i].Values[5]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(687706307 ^ 687845547), (string)ErrorRows[i].Values[11]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889124218), (string)ErrorRows[i].Values[12]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1163941655 ^ -1164081061), (string)ErrorRows[i].Values[13]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-517940139 ^ -517800807), (string)ErrorRows[i].Values[18]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148319934), (string)ErrorRows[i].Values[10]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(417975480 + -1916561644) ^ -1498463532), (string)ErrorRows[i].Values[16]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(929649782 ^ 929789260), (string)ErrorRows[i].Values[14]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1888826612 ^ 1888949652), (string)ErrorRows[i].Values[15]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1560222357 >> 4 ^ -97374256), (string)ErrorRows[i].Values[17]);
                            // Values[1], the first lookup key, is bound here, late in the list,
                            // followed by Values[3] and Values[4].
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726894022), (string)ErrorRows[i].Values[1]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-909526423 + 1677797328) ^ 768145077), (string)ErrorRows[i].Values[3]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-512265813 ^ -512405495), (string)ErrorRows[i].Values[4]);
                            // Two fixed strings from the string table fill their own slots,
                            // followed by eight empty strings. Dropping any of these would shift
                            // every later parameter by one position.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1442898163 ^ 1443021115), StringConstantDecoder.StringTable.Decode(-661086194 ^ -660952928));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-783869887 ^ -783992407), StringConstantDecoder.StringTable.Decode(unchecked(-2010445856 - -951348322) ^ -1059094656));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-422233354 ^ -422110990), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-229943251 ^ -230065659), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1560222357 >> 4 ^ -97375206), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-543679050 ^ -1825692186 ^ 1286871610), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(531635824 - -1543998111) ^ 2075495301), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(953077652 >> 4 ^ 59690569), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1240774897 ^ -1240898106), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-(1550538775)) ^ -1550416629), "");
                            // The ID of User.CurrentUser is bound for every written row.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1411338596 ^ -1411215976), User.CurrentUser.ID);
                            // Values[20] goes through MapPairFlag, which returns its second value
                            // for anything other than its two recognised inputs.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1271511755 ^ 1271634397), MapPairFlag((string)ErrorRows[i].Values[20]));
                            // Values[21] to Values[26] are bound as plain strings in column order.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-288862673 ^ -497369080 ^ 210808089), (string)ErrorRows[i].Values[21]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388783183), (string)ErrorRows[i].Values[22]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(1735793543 - 1373995922) ^ 361935995), (string)ErrorRows[i].Values[23]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1476529589 ^ -1476406789), (string)ErrorRows[i].Values[24]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1682998072 ^ -1683136764), (string)ErrorRows[i].Values[25]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-120387606 << 6 ^ 885250406), (string)ErrorRows[i].Values[26]);
                            // Values[27] goes through MapSingleFlag, and Values[28] follows as the
                            // last value of this write.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148320840), MapSingleFlag((string)ErrorRows[i].Values[27]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-517940139 ^ -517801909), (string)ErrorRows[i].Values[28]);
                            // AddResult is set only after ExecuteNonQuery returns. If the write
                            // throws, the catch marks the row Fail instead.
                            oleDbCommand.ExecuteNonQuery();
                            ErrorRows[i].AddResult = AddDBResult.Insert;
                        }
                        else if (IsUpdateExist == true)
                        {
                            // The matched-row write binds the same sequence as the unmatched one,
                            // from Values[2] through Values[28] with the same mappers and fixed
                            // slots, but without RecordID at the front. The found ModuleID is
                            // appended as the final parameter.
                            oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(unchecked(-1008641154 - 1656969963) ^ 1629234391), ConnectionSettings.Connection);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1435052257 ^ -1435188371), (string)ErrorRows[i].Values[2]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1950249803 ^ 1950117025), (string)ErrorRows[i].Values[7]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1125571771 ^ -1125435413), (string)ErrorRows[i].Values[6]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1163941655 ^ -1164080917), (string)ErrorRows[i].Values[8]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-183353815 ^ -183493069), (string)ErrorRows[i].Values[9]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(752690289 ^ 752813127), (string)ErrorRows[i].Values[19]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-520150601 ^ -520277199), customerID);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1572177206 ^ -1572316519), MapTwoOptions((string)ErrorRows[i].Values[5]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-931206046 + -529005151) ^ -1460350357), (string)ErrorRows[i].Values[11]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-180743150 ^ 180865893), (string)ErrorRows[i].Values[12]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-432151725 ^ -432028703), (string)ErrorRows[i].Values[13]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1352991795 ^ -1353131263), (string)ErrorRows[i].Values[18]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(668603203 ^ 668480433), (string)ErrorRows[i].Values[10]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(953077652 >> 4 ^ 59690465), (string)ErrorRows[i].Values[16]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1435458378 >> 5 ^ 44981216), (string)ErrorRows[i].Values[14]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~331113811 ^ -331236404), (string)ErrorRows[i].Values[15]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-21587197 ^ 21710202), (string)ErrorRows[i].Values[17]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889111224), (string)ErrorRows[i].Values[1]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-661086194 ^ -660949886), (string)ErrorRows[i].Values[3]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1685323358 ^ 1685184508), (string)ErrorRows[i].Values[4]);
                            // The same layout of two string-table values followed by eight empty
                            // strings appears here as in the unmatched-row write. Its positions
                            // must stay in step with that write and with the command text.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-183353815 ^ -183492639), StringConstantDecoder.StringTable.Decode(-1476529589 ^ -1476396315));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-2038407803 ^ -2038268819), StringConstantDecoder.StringTable.Decode(-1411338596 ^ -1411340962));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(2016924491 ^ 2016801103), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-1076932506 - 1012060963) ^ -2088870037), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-391289049 ^ -391166613), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-1484832863 - -2098514757) ^ 613820556), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-422233354 ^ -422111108), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388783511), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(668603203 ^ 668479883), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148320430), "");
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(531635824 - -1543998111) ^ 2075494923), User.CurrentUser.ID);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(929649782 ^ 929789792), MapPairFlag((string)ErrorRows[i].Values[20]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-806417648 << 1 ^ -1612958434), (string)ErrorRows[i].Values[21]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-133767536 ^ 36830804 ^ -97188948), (string)ErrorRows[i].Values[22]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1411338596 ^ -1411216110), (string)ErrorRows[i].Values[23]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1070588509 ^ -1070449133), (string)ErrorRows[i].Values[24]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-(1622014070)) ^ -1622137786), (string)ErrorRows[i].Values[25]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-920743133 ^ -920866619), (string)ErrorRows[i].Values[26]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388781859), MapSingleFlag((string)ErrorRows[i].Values[27]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-1076932506 - 1012060963) ^ -2088871587), (string)ErrorRows[i].Values[28]);
                            // ModuleID, from either lookup, is the last bound value.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(205717906 ^ 205594182), ModuleID);
                            oleDbCommand.ExecuteNonQuery();
                            // Update is recorded only when IsUpdateExist was true and the write
                            // completed.
                            ErrorRows[i].AddResult = AddDBResult.Update;
                        }
                        else
                        {
                            // A matched row with updates disallowed is not written at all.
                            ErrorRows[i].AddResult = AddDBResult.Ignored;
                        }
                    }
                    catch (Exception)
                    {
                        // Every exception in the row's work ends here. The row gets Fail, and Desc
                        // gets one fixed message from the string table; the exception object
                        // itself is not kept.
                        ErrorRows[i].AddResult = AddDBResult.Fail;
                        ErrorRows[i].Desc = StringConstantDecoder.StringTable.Decode(752690289 ^ 752814787);
                    }
                }
            }

            // The shared connection is closed once after all rows have been handled.
            ConnectionSettings.Connection.Close();
            // True is returned regardless of how many rows failed.
            return true;
        }

        /// <summary>
        /// Saves the rows of the 53-field layout by the same steps as AddRowsToDatabase, with these
        /// differences: new customers are written with the constant 2, not 1, and there is only one
        /// ModuleID lookup, by Values[1]. Values 38, 48 and 49 are turned into dates before the
        /// branch, and the writes bind more values through more mappers. The outcomes, Insert,
        /// Update, Ignored or Fail, and the true return value follow the same rules as in the basic
        /// method.
        /// </summary>
        private static bool AddExtendedRowsToDatabase(List<ExcelRow> ErrorRows, bool IsUpdateExist)
        {
            // As in the basic method, ModuleID is reset per row at the top of the loop, and
            // customerID is assigned on every path before use.
            int ModuleID = 0;
            int customerID = 0;
            // All commands use the shared ConnectionSettings.Connection, which is closed after the
            // loop.
            Utils.OpenConnection();
            OleDbDataReader reader;
            // The first scalar query seeds RecordID. If it fails or yields a non-int, the empty
            // catch leaves RecordID at 0, and the first unmatched row gets 1.
            OleDbCommand oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(505978340 ^ 506114862), ConnectionSettings.Connection);
            int RecordID = 0;
            try
            {
                RecordID = (int)oleDbCommand.ExecuteScalar();
            }
            catch
            {
            }

            int OrderBy = 0;
            // The second scalar query seeds OrderBy, the counter that numbers new customers. If it
            // fails, the counter also stays at 0.
            oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(-517940139 ^ -517813231), ConnectionSettings.Connection);
            try
            {
                OrderBy = (int)oleDbCommand.ExecuteScalar();
            }
            catch
            {
            }

            // The loop writes results onto the caller's ExcelRow objects in place, exactly as in
            // AddRowsToDatabase.
            for (int i = 0; i <= ErrorRows.Count - 1; i++)
            {
                // Invalid rows are skipped and keep their existing AddResult.
                if (ErrorRows[i].IsValid == true)
                {
                    // The reset keeps a row with no ModuleID match from inheriting the previous
                    // row's ModuleID.
                    ModuleID = 0;
                    // The per-row try also covers the date conversions below. A bad date cell
                    // therefore fails only its own row.
                    try
                    {
                        // An empty Values[0] means customerID 1, with no query.
                        if ((string)ErrorRows[i].Values[0] == "")
                        {
                            customerID = 1;
                        }
                        else
                        {
                            // This lookup binds Values[0] as its single parameter. Only the first
                            // result row is read, and its named column must unbox as int.
                            oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(613627572 ^ 613492240), ConnectionSettings.Connection);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1593221174 ^ 734990394 ^ -1966842180), (string)ErrorRows[i].Values[0]);
                            reader = oleDbCommand.ExecuteReader();
                            if (reader.HasRows == true)
                            {
                                reader.Read();
                                customerID = (int)reader[StringConstantDecoder.StringTable.Decode(unchecked(480949236 + 2061011894) ^ -1753006656)];
                            }
                            else
                            {
                                customerID = 0;
                            }

                            // The reader is closed before the next command uses the same
                            // connection.
                            reader.Close();
                            // No match, or a stored ID of 0, creates a new customer numbered from
                            // OrderBy.
                            if (customerID == 0)
                            {
                                // The counter is advanced before the write. With OrderBy at 12,
                                // the new customer is written with 13, and the row's customerID
                                // becomes 13.
                                OrderBy = OrderBy + 1;
                                oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148307772), ConnectionSettings.Connection);
                                oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1400989908 ^ 1401125458), OrderBy);
                                oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1890519778 ^ 1890393006), (string)ErrorRows[i].Values[0]);
                                // The constant 2 sits where AddRowsToDatabase passes 1. The two
                                // save methods differ only in this value for the customer write.
                                oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-517890780 ^ -517763198), 2);
                                oleDbCommand.ExecuteNonQuery();
                                // customerID reuses the counter value bound as the first
                                // parameter.
                                customerID = OrderBy;
                            }
                        }

                        // This is the only ModuleID lookup in this method, keyed by Values[1]. If
                        // nothing is found, the row is treated as unmatched right away.
                        oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(987454927 ^ 987329241), ConnectionSettings.Connection);
                        oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-262508983 ^ -262636285), (string)ErrorRows[i].Values[1]);
                        reader = oleDbCommand.ExecuteReader();
                        if (reader.HasRows == true)
                        {
                            reader.Read();
                            ModuleID = (int)reader[StringConstantDecoder.StringTable.Decode(1685323358 ^ 1685180872)];
                        }

                        // The reader is closed before the date conversions and the writes.
                        reader.Close();
                        // 1900-01-01 is the stored value whenever Values[38] is empty or equals
                        // DateTime.Today. DateTime.Today is today at midnight, so a cell holding
                        // today with a time part, such as 10:30, is not equal and is kept. A cell
                        // holding today at midnight is replaced by 1900-01-01.
                        var SigningDate = new DateTime(1900, 1, 1);
                        // ToString on a null cell throws, and the DateTime cast throws for
                        // anything that is not a boxed DateTime. Either way the row lands in Fail.
                        // These conversions run before the branch, so they can fail a row that
                        // would otherwise have been Ignored.
                        if (ErrorRows[i].Values[38].ToString() != "" && (DateTime)ErrorRows[i].Values[38] != DateTime.Today)
                        {
                            SigningDate = (DateTime)ErrorRows[i].Values[38];
                        }

                        // The same default and rule apply to Values[48], which gives SigningDate2.
                        var SigningDate2 = new DateTime(1900, 1, 1);
                        if (ErrorRows[i].Values[48].ToString() != "" && (DateTime)ErrorRows[i].Values[48] != DateTime.Today)
                        {
                            SigningDate2 = (DateTime)ErrorRows[i].Values[48];
                        }

                        // The same default and rule apply to Values[49], which gives DrawDueDate.
                        var DrawDueDate = new DateTime(1900, 1, 1);
                        if (ErrorRows[i].Values[49].ToString() != "" && (DateTime)ErrorRows[i].Values[49] != DateTime.Today)
                        {
                            DrawDueDate = (DateTime)ErrorRows[i].Values[49];
                        }

                        // Zero after the single lookup selects the write for unmatched rows.
                        if (ModuleID == 0)
                        {
                            // RecordID is advanced before the write, so a failed write still uses
                            // up that number.
                            RecordID = RecordID + 1;
                            // Parameters bind by position with OleDbCommand, so this long list
                            // must follow the placeholder order of the command text exactly. The
                            // matched-row write below uses the same sequence, minus RecordID at
                            // the front and plus ModuleID at the end.
                            oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889120344), ConnectionSettings.Connection);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-1008641154 - 1656969963) ^ 1629232967), RecordID);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1197867774 ^ -1197741712), (string)ErrorRows[i].Values[2]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388780237), (string)ErrorRows[i].Values[7]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(987454927 ^ 987318625), (string)ErrorRows[i].Values[6]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-133767536 ^ 36830804 ^ -97189690), (string)ErrorRows[i].Values[8]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(1455665445 + 1897036839) ^ -942404266), (string)ErrorRows[i].Values[9]);
                            // Values[29] takes the slot that Values[19] holds in
                            // AddRowsToDatabase. Values[19] is bound later in this list, after
                            // Values[25].
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-180743150 ^ 180866011), (string)ErrorRows[i].Values[29]);
                            // customerID is bound in the same position as in the basic write.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1223701918 ^ 1223829272), customerID);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(14439196 ^ 138171648 ^ 149038668), MapTwoOptions((string)ErrorRows[i].Values[5]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(342601997 >> 3 ^ 42948169), (string)ErrorRows[i].Values[11]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1435458378 >> 5 ^ 44980818), (string)ErrorRows[i].Values[12]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1593221174 ^ 734990394 ^ -1966837950), (string)ErrorRows[i].Values[13]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-655756775 ^ 655633706), (string)ErrorRows[i].Values[18]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1593221174 ^ 734990394 ^ -1966838014), (string)ErrorRows[i].Values[10]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1070588509 ^ -1070449477), (string)ErrorRows[i].Values[16]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(440283672 + 2142834922) ^ -1711971784), (string)ErrorRows[i].Values[14]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-391289049 ^ -391166393), (string)ErrorRows[i].Values[15]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(147294368 ^ 147171622), (string)ErrorRows[i].Values[17]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388779117), (string)ErrorRows[i].Values[1]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(502844094 ^ -1985530637 ^ -1805784383), (string)ErrorRows[i].Values[3]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-1916598301 ^ 1916721598), (string)ErrorRows[i].Values[4]);
                            // Values[20] goes through MapBinaryFlag and Values[21] through
                            // NormalizeInteger. Values[26] is then bound before the MapCategory
                            // result for Values[22], so column and parameter order differ here.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-432151725 ^ -432029029), MapBinaryFlag((string)ErrorRows[i].Values[20]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-120387606 << 6 ^ 885250920), NormalizeInteger((string)ErrorRows[i].Values[21]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(460574930 + 129636458) ^ 590334776), (string)ErrorRows[i].Values[26]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-476868063 ^ -476991479), MapCategory((string)ErrorRows[i].Values[22]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(417975480 + -1916561644) ^ -1498463872), (string)ErrorRows[i].Values[23]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-133767536 ^ 36830804 ^ -97189202), (string)ErrorRows[i].Values[24]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-1729335 ^ 1589692), (string)ErrorRows[i].Values[25]);
                            // Values[19], Values[27] and Values[28] follow the Values[23] to
                            // Values[25] group as plain strings.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726905916), (string)ErrorRows[i].Values[19]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1163941655 ^ -1164080607), (string)ErrorRows[i].Values[27]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1593221174 ^ 734990394 ^ -1966838510), (string)ErrorRows[i].Values[28]);
                            // The ID of User.CurrentUser is bound next, and this method has no
                            // fixed string-table values or empty-string slots.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(531635824 - -1543998111) ^ 2075494923), User.CurrentUser.ID);
                            // Values[30] goes through MapPairFlag. Values[31] to Values[37] follow
                            // as plain strings in column order.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1435458378 >> 5 ^ 44980684), MapPairFlag((string)ErrorRows[i].Values[30]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(342601997 >> 3 ^ 42947871), (string)ErrorRows[i].Values[31]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(392541056 ^ 392663272), (string)ErrorRows[i].Values[32]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-783869887 ^ -783991857), (string)ErrorRows[i].Values[33]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(417975480 + -1916561644) ^ -1498464132), (string)ErrorRows[i].Values[34]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-1737359063 - 763331452) ^ 1794137697), (string)ErrorRows[i].Values[35]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1125571771 ^ -1125449565), (string)ErrorRows[i].Values[36]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(687706307 ^ 687845053), (string)ErrorRows[i].Values[37]);
                            // SigningDate is bound as a DateTime, not a string. It is either the
                            // cell's own date or 1900-01-01.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-2010445856 - -951348322) ^ -1059239204), SigningDate);
                            // Values[39] and Values[41] to Values[45] each pass through their own
                            // mapper, and Values[40] between them is bound unchanged.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(282315926 ^ 282194518), MapCodeList((string)ErrorRows[i].Values[39]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1492452662 ^ -1492597740), (string)ErrorRows[i].Values[40]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726899082), MapTypeCode((string)ErrorRows[i].Values[41]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1476529589 ^ -1476407941), MapStatusCode((string)ErrorRows[i].Values[42]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(460574930 + 129636458) ^ 590337642), MapLevelCode((string)ErrorRows[i].Values[43]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(460574930 + 129636458) ^ 590337724), MapPackageCode((string)ErrorRows[i].Values[44]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(953077652 >> 4 ^ 59691863), MapModeCode((string)ErrorRows[i].Values[45]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-934858916 ^ -934997870), (string)ErrorRows[i].Values[46]);
                            // Values[47] goes through NormalizeInteger, so for example " 7 "
                            // becomes "7" and "7.5" becomes "0".
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-920743133 ^ -920867635), NormalizeInteger((string)ErrorRows[i].Values[47]));
                            // The two remaining converted dates come next, followed by the
                            // MapSingleFlag result for Values[50] and the plain Values[51] and
                            // Values[52].
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1860433567 ^ 1860286091), SigningDate2);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298757353), DrawDueDate);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(440283672 + 2142834922) ^ -1711970554), MapSingleFlag((string)ErrorRows[i].Values[50]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1223701918 ^ 1223823744), (string)ErrorRows[i].Values[51]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-1916598301 ^ 1916713028), (string)ErrorRows[i].Values[52]);
                            // AddResult becomes Insert only if ExecuteNonQuery returns without
                            // throwing.
                            oleDbCommand.ExecuteNonQuery();
                            ErrorRows[i].AddResult = AddDBResult.Insert;
                        }
                        else if (IsUpdateExist == true)
                        {
                            // The matched-row write binds the same values as the unmatched one in
                            // the same order, without RecordID, and binds ModuleID last. It runs
                            // only when IsUpdateExist is true.
                            oleDbCommand = new OleDbCommand(StringConstantDecoder.StringTable.Decode(-661086194 ^ -660938628), ConnectionSettings.Connection);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~331113811 ^ -331247906), (string)ErrorRows[i].Values[2]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388780237), (string)ErrorRows[i].Values[7]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-476868063 ^ -477002097), (string)ErrorRows[i].Values[6]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726905486), (string)ErrorRows[i].Values[8]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(831825777 ^ 831948651), (string)ErrorRows[i].Values[9]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-(1622014070)) ^ -1622136900), (string)ErrorRows[i].Values[29]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1069025317 ^ -1069161123), customerID);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-288862673 ^ -497369080 ^ 210808439), MapTwoOptions((string)ErrorRows[i].Values[5]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-(1121222461)) ^ -1121345365), (string)ErrorRows[i].Values[11]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(967542733 - 1244800647) ^ -277134898), (string)ErrorRows[i].Values[12]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(757918356 ^ 758041126), (string)ErrorRows[i].Values[13]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1352991795 ^ -1353131263), (string)ErrorRows[i].Values[18]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-783869887 ^ -783992653), (string)ErrorRows[i].Values[10]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1197867774 ^ -1197745126), (string)ErrorRows[i].Values[16]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1442898163 ^ 1443021257), (string)ErrorRows[i].Values[14]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(725010884 ^ 724887716), (string)ErrorRows[i].Values[15]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1219736658 ^ 1219597780), (string)ErrorRows[i].Values[17]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(752690289 ^ 752826171), (string)ErrorRows[i].Values[1]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-689487169 ^ -689613261), (string)ErrorRows[i].Values[3]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-2038407803 ^ -2038268889), (string)ErrorRows[i].Values[4]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(125435979 ^ 125313411), MapBinaryFlag((string)ErrorRows[i].Values[20]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1939415178 << 1 ^ 416259844), NormalizeInteger((string)ErrorRows[i].Values[21]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-783869887 ^ -783992251), (string)ErrorRows[i].Values[26]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-476868063 ^ -476991479), MapCategory((string)ErrorRows[i].Values[22]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1086053820 ^ 1085931504), (string)ErrorRows[i].Values[23]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(831825777 ^ 831948059), (string)ErrorRows[i].Values[24]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-480391698 ^ -480252060), (string)ErrorRows[i].Values[25]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~331113811 ^ -331237348), (string)ErrorRows[i].Values[19]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(531635824 - -1543998111) ^ 2075495367), (string)ErrorRows[i].Values[27]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-293077638 >> 4 ^ -18195147), (string)ErrorRows[i].Values[28]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-1729335 ^ 1589298), User.CurrentUser.ID);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(847514567 ^ 847653073), MapPairFlag((string)ErrorRows[i].Values[30]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~331113811 ^ -331236974), (string)ErrorRows[i].Values[31]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(259225470 ^ 259085334), (string)ErrorRows[i].Values[32]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1028617902 ^ -1028478244), (string)ErrorRows[i].Values[33]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1359595338 ^ -1359734010), (string)ErrorRows[i].Values[34]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(-(-1365164298)) ^ 1365041862), (string)ErrorRows[i].Values[35]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1572177206 ^ -1572316881), (string)ErrorRows[i].Values[36]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(752690289 ^ 752818703), (string)ErrorRows[i].Values[37]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(125435979 ^ 125320917), SigningDate);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~331113811 ^ -331242388), MapCodeList((string)ErrorRows[i].Values[39]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(987454927 ^ 987325201), (string)ErrorRows[i].Values[40]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1214798905 ^ -756004028 ^ 1701173125), MapTypeCode((string)ErrorRows[i].Values[41]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~959779460 ^ -959917493), MapStatusCode((string)ErrorRows[i].Values[42]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1813038607 ^ -479447046 ^ -1887514973), MapLevelCode((string)ErrorRows[i].Values[43]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(752690289 ^ 752819185), MapPackageCode((string)ErrorRows[i].Values[44]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-1663199725 ^ -1663063619), MapModeCode((string)ErrorRows[i].Values[45]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(1442898163 ^ 1443028797), (string)ErrorRows[i].Values[46]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(-391289049 ^ -391161655), NormalizeInteger((string)ErrorRows[i].Values[47]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(67220840 - -526798340) ^ 594166648), SigningDate2);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(752690289 ^ 752837705), DrawDueDate);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~-1729335 ^ 1591090), MapSingleFlag((string)ErrorRows[i].Values[50]));
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(~1572177206 ^ -1572315433), (string)ErrorRows[i].Values[51]);
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(282315926 ^ 282168526), (string)ErrorRows[i].Values[52]);
                            // The ModuleID found by the lookup is the final bound value.
                            oleDbCommand.Parameters.AddWithValue(StringConstantDecoder.StringTable.Decode(unchecked(480949236 + 2061011894) ^ -1753145218), ModuleID);
                            oleDbCommand.ExecuteNonQuery();
                            // Update is recorded after the write completes.
                            ErrorRows[i].AddResult = AddDBResult.Update;
                        }
                        else
                        {
                            // A matched row with updates disallowed is left unwritten. Its date
                            // cells have still been converted, so an unconvertible date in such a
                            // row gives Fail, not Ignored.
                            ErrorRows[i].AddResult = AddDBResult.Ignored;
                        }
                    }
                    catch (Exception)
                    {
                        // Every exception in the row's work, including the date casts above, marks
                        // the row Fail with one fixed message from the string table.
                        ErrorRows[i].AddResult = AddDBResult.Fail;
                        ErrorRows[i].Desc = StringConstantDecoder.StringTable.Decode(14439196 ^ 138171648 ^ 149039278);
                    }
                }
            }

            // The connection is closed once after the loop, and true is returned however many rows
            // failed.
            ConnectionSettings.Connection.Close();
            return true;
        }

        /// <summary>
        /// Maps one recognised input string to one value and every other input to a second value.
        /// The comparison uses string ==, which is ordinal and case-sensitive, so a value that
        /// differs only in case or surrounding spaces gets the default. Like the other mappers, it
        /// is declared to return object so the method group fits Func&lt;string, object&gt; in the
        /// ExcelField constructor. It is used for Values[20] of the extended layout.
        /// </summary>
        private static object MapBinaryFlag(string value)
        {
            if (value == StringConstantDecoder.StringTable.Decode(-1163941655 ^ -1164057055))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(460574930 + 129636458) ^ 590325748);
            }

            // This is the fallback value for any input other than the one recognised string, null
            // included.
            return StringConstantDecoder.StringTable.Decode(613627572 ^ 613498394);
        }

        /// <summary>
        /// Checks two recognised inputs in order and returns the value paired with the first one
        /// that matches. Both save methods use it for Values[5], and both layouts attach it as the
        /// converter of position 5.
        /// </summary>
        private static object MapTwoOptions(string value)
        {
            if (value == StringConstantDecoder.StringTable.Decode(unchecked(1735793543 - 1373995922) ^ 361852437))
            {
                return StringConstantDecoder.StringTable.Decode(-920743133 ^ -920687933);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1593221174 ^ 734990394 ^ -1966623228))
            {
                return StringConstantDecoder.StringTable.Decode(125435979 ^ 125565375);
            }

            // Unlike the other mappers, the fallback here is string.Empty, not a string-table
            // value. An unrecognised input is therefore bound as an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Returns the integer text of the input in canonical form, or "0" if it does not parse.
        /// int.TryParse accepts an optional sign and surrounding whitespace, and uses the current
        /// culture. For example, " +007 " becomes "7", "-3" becomes "-3", "1,000" becomes "0", null
        /// becomes "0", and "3000000000" becomes "0" because it overflows int. The save method for
        /// the extended layout applies it to Values[21] and Values[47].
        /// </summary>
        private static object NormalizeInteger(string value)
        {
            // A failed TryParse sets output to 0 anyway, so the method returns "0" on failure.
            int output = 0;
            if (int.TryParse(value, out output) == true)
            {
                output = int.Parse(value);
            }

            // The result is returned as a string, not an int, so it is bound as text.
            return output.ToString();
        }

        /// <summary>
        /// Checks its recognised inputs top to bottom and returns the value of the first match. The
        /// fifth and seventh branches each accept two different inputs for the same result. The
        /// extended save method uses it for Values[22].
        /// </summary>
        private static object MapCategory(string value)
        {
            if (value == StringConstantDecoder.StringTable.Decode(-1476529589 ^ -1476412259))
            {
                return StringConstantDecoder.StringTable.Decode(774601052 ^ 774453130);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1435052257 ^ -1435198989))
            {
                return StringConstantDecoder.StringTable.Decode(-689487169 ^ -689632173);
            }

            if (value == StringConstantDecoder.StringTable.Decode(268121858 ^ 268007928))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(-2010445856 - -951348322) ^ -1059243336);
            }

            // This branch and the next each map two inputs to one value, so more than one
            // spreadsheet spelling produces the same stored value.
            if (value == StringConstantDecoder.StringTable.Decode(1890519778 ^ 1890386520) || value == StringConstantDecoder.StringTable.Decode(-183353815 ^ -183471815))
            {
                return StringConstantDecoder.StringTable.Decode(920982133 ^ -1663520258 ^ -1438667983);
            }

            if (value == StringConstantDecoder.StringTable.Decode(unchecked(1735793543 - 1373995922) ^ 361945297) || value == StringConstantDecoder.StringTable.Decode(268121858 ^ 268007486))
            {
                return StringConstantDecoder.StringTable.Decode(-1492452662 ^ -1492601362);
            }

            if (value == StringConstantDecoder.StringTable.Decode(687706307 ^ 687857561))
            {
                return StringConstantDecoder.StringTable.Decode(-689487169 ^ -689631771);
            }

            if (value == StringConstantDecoder.StringTable.Decode(328235732 ^ 328349116))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(67220840 - -526798340) ^ 594168836);
            }

            // This is the fallback for any input not matched above, null included.
            return StringConstantDecoder.StringTable.Decode(-1069025317 ^ -1069154463);
        }

        /// <summary>
        /// Returns one value when the input equals either of two recognised strings and a second
        /// value otherwise. It is used for Values[20] in the basic layout and Values[30] in the
        /// extended one.
        /// </summary>
        private static object MapPairFlag(string value)
        {
            // The comparisons are ordinal and case-sensitive, so only exact matches pick the first
            // value.
            if (value == StringConstantDecoder.StringTable.Decode(920982133 ^ -1663520258 ^ -1438651147) || value == StringConstantDecoder.StringTable.Decode(-543679050 ^ -1825692186 ^ 1286895558))
            {
                return StringConstantDecoder.StringTable.Decode(1950249803 ^ 1950104629);
            }

            return StringConstantDecoder.StringTable.Decode(-262508983 ^ -262640189);
        }

        /// <summary>
        /// Compares the input against eighteen recognised strings in order and returns the value
        /// paired with the first match, or a fallback value. Each branch accepts a single input.
        /// The extended save method uses it for Values[39].
        /// </summary>
        private static object MapCodeList(string value)
        {
            // If two branches ever test the same input, only the earlier one can fire, so the
            // order of these checks matters when entries are added.
            if (value == StringConstantDecoder.StringTable.Decode(1442898163 ^ 1443016535))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(1735793543 - 1373995922) ^ 361945169);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-543679050 ^ -1825692186 ^ 1286895596))
            {
                return StringConstantDecoder.StringTable.Decode(-154990566 ^ -155105370);
            }

            if (value == StringConstantDecoder.StringTable.Decode(1271511755 ^ 1271657749))
            {
                return StringConstantDecoder.StringTable.Decode(-1476529589 ^ -1476412011);
            }

            if (value == StringConstantDecoder.StringTable.Decode(1021391892 << 5 ^ -1675309702))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(-(-1365164298)) ^ 1365020400);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175821491))
            {
                return StringConstantDecoder.StringTable.Decode(~-1729335 ^ 1585964);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-783869887 ^ -783988613))
            {
                return StringConstantDecoder.StringTable.Decode(~-1705848206 ^ 1705999799);
            }

            if (value == StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889171864))
            {
                return StringConstantDecoder.StringTable.Decode(-1215346474 ^ -1215385924);
            }

            if (value == StringConstantDecoder.StringTable.Decode(752690289 ^ 752841767))
            {
                return StringConstantDecoder.StringTable.Decode(-480391698 ^ -480272968);
            }

            if (value == StringConstantDecoder.StringTable.Decode(1588834093 << 1 ^ -1117450534))
            {
                return StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175821353);
            }

            if (value == StringConstantDecoder.StringTable.Decode(1086053820 ^ 1085902104))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(460574930 + 129636458) ^ 590330264);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-432151725 ^ -432032875))
            {
                return StringConstantDecoder.StringTable.Decode(562579760 ^ -1562910851 ^ -2091006325);
            }

            if (value == StringConstantDecoder.StringTable.Decode(679978261 ^ 710212781 ^ 47253870))
            {
                return StringConstantDecoder.StringTable.Decode(-480391698 ^ -480273096);
            }

            if (value == StringConstantDecoder.StringTable.Decode(unchecked(-2010445856 - -951348322) ^ -1059248988))
            {
                return StringConstantDecoder.StringTable.Decode(-1766327757 ^ -1766479147);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-154990566 ^ -155100948))
            {
                return StringConstantDecoder.StringTable.Decode(~1240774897 ^ -1240918024);
            }

            if (value == StringConstantDecoder.StringTable.Decode(1400989908 ^ 1401108954))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(-1008641154 - 1656969963) ^ 1629245853);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-207123474 ^ -207234354))
            {
                return StringConstantDecoder.StringTable.Decode(1685323358 ^ 1685172094);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1352991795 ^ -1353143559))
            {
                return StringConstantDecoder.StringTable.Decode(-1359595338 ^ -1359713918);
            }

            if (value == StringConstantDecoder.StringTable.Decode(831825777 ^ 831977009))
            {
                return StringConstantDecoder.StringTable.Decode(774601052 ^ 774449180);
            }

            // This is the fallback for any input not among the eighteen above.
            return StringConstantDecoder.StringTable.Decode(unchecked(-(1121222461)) ^ -1121351313);
        }

        /// <summary>
        /// Returns the value paired with the first of its recognised inputs that equals c, or a
        /// fallback. Five branches are checked, and the fourth accepts two inputs. The extended
        /// save method uses it for Values[41].
        /// </summary>
        private static object MapTypeCode(string c)
        {
            if (c == StringConstantDecoder.StringTable.Decode(-920743133 ^ -920729211))
            {
                return StringConstantDecoder.StringTable.Decode(-422233354 ^ -422223792);
            }

            if (c == StringConstantDecoder.StringTable.Decode(unchecked(-(-475812767)) ^ 475923199))
            {
                return StringConstantDecoder.StringTable.Decode(502844094 ^ -1985530637 ^ -1805799635);
            }

            if (c == StringConstantDecoder.StringTable.Decode(-1560222357 >> 4 ^ -97361978))
            {
                return StringConstantDecoder.StringTable.Decode(1685323358 ^ 1685172174);
            }

            // Either of two inputs gives the same result here.
            if (c == StringConstantDecoder.StringTable.Decode(953077652 >> 4 ^ 59686221) ||
                c == StringConstantDecoder.StringTable.Decode(929649782 ^ 929760666))
            {
                return StringConstantDecoder.StringTable.Decode(-1087096609 ^ -1086953165);
            }

            if (c == StringConstantDecoder.StringTable.Decode(unchecked(790066377 + -129327202) ^ 660621037))
            {
                return StringConstantDecoder.StringTable.Decode(-1028617902 ^ -1028465704);
            }

            // This is the fallback for unrecognised input.
            return StringConstantDecoder.StringTable.Decode(~-21587197 ^ 21577306);
        }

        /// <summary>
        /// Compares the input against six recognised strings in order and returns the paired value
        /// of the first match, or a fallback. The extended save method uses it for Values[42].
        /// </summary>
        private static object MapStatusCode(string value)
        {
            if (value == StringConstantDecoder.StringTable.Decode(-120387606 << 6 ^ 885257016))
            {
                return StringConstantDecoder.StringTable.Decode(-1560222357 >> 4 ^ -97384466);
            }

            if (value == StringConstantDecoder.StringTable.Decode(unchecked(-(-110542198)) ^ 110423636))
            {
                return StringConstantDecoder.StringTable.Decode(1950249803 ^ 1950097513);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-229943251 ^ -230094051))
            {
                return StringConstantDecoder.StringTable.Decode(1234763005 ^ 1234874317);
            }

            if (value == StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726877616))
            {
                return StringConstantDecoder.StringTable.Decode(-1766327757 ^ -1766479601);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1069025317 ^ -1069177705))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(1474684329 - -862105131) ^ -1958035304);
            }

            if (value == StringConstantDecoder.StringTable.Decode(687706307 ^ 687839599))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(1474684329 - -862105131) ^ -1958045064);
            }

            // This is the fallback for any input not among the six above, null included.
            return StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726895412);
        }

        /// <summary>
        /// Compares the input against five recognised strings and returns the paired value of the
        /// first match, or a fallback. The extended save method uses it for Values[43].
        /// </summary>
        private static object MapLevelCode(string value)
        {
            if (value == StringConstantDecoder.StringTable.Decode(~-655756775 ^ 655623210))
            {
                return StringConstantDecoder.StringTable.Decode(~1572177206 ^ -1572310267);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1560222357 >> 4 ^ -97362676))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(67220840 - -526798340) ^ 594169910);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1028617902 ^ -1028466116))
            {
                return StringConstantDecoder.StringTable.Decode(392541056 ^ 392683758);
            }

            if (value == StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889127630))
            {
                return StringConstantDecoder.StringTable.Decode(~1240774897 ^ -1240918990);
            }

            if (value == StringConstantDecoder.StringTable.Decode(unchecked(-1008641154 - 1656969963) ^ 1629246447))
            {
                return StringConstantDecoder.StringTable.Decode(679978261 ^ 710212781 ^ 47254212);
            }

            // This is the fallback for unrecognised input.
            return StringConstantDecoder.StringTable.Decode(1271005579 << 2 ^ 789188576);
        }

        /// <summary>
        /// Checks ten branches in order. The first seven each accept either of two inputs, and the
        /// last three accept one each. The result is the paired value of the first match, or a
        /// fallback. The extended save method uses it for Values[44].
        /// </summary>
        private static object MapPackageCode(string value)
        {
            // Each two-input branch lets two spreadsheet spellings share one stored value. Both
            // must be exact, case-sensitive matches.
            if (value == StringConstantDecoder.StringTable.Decode(-(260829473) ^ -260811655) || value == StringConstantDecoder.StringTable.Decode(-(260829473) ^ -260678313))
            {
                return StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726877444);
            }

            if (value == StringConstantDecoder.StringTable.Decode(1021391892 << 5 ^ -1675308768) || value == StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298752865))
            {
                return StringConstantDecoder.StringTable.Decode(-120387606 << 6 ^ 885238064);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-181157355 ^ 2104677707 ^ -2008857436) || value == StringConstantDecoder.StringTable.Decode(1271005579 << 2 ^ 789205566))
            {
                return StringConstantDecoder.StringTable.Decode(847514567 ^ 847667157);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1492452662 ^ -1492603164) || value == StringConstantDecoder.StringTable.Decode(-154990566 ^ -155100122))
            {
                return StringConstantDecoder.StringTable.Decode(1588834093 << 1 ^ -1117451674);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-934858916 ^ -934970606) || value == StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298752187))
            {
                return StringConstantDecoder.StringTable.Decode(1813038607 ^ -479447046 ^ -1887525473);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175822401) || value == StringConstantDecoder.StringTable.Decode(~-655756775 ^ 655644868))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(-(1550538775)) ^ -1550388533);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1069025317 ^ -1069178199) || value == StringConstantDecoder.StringTable.Decode(unchecked(-2010445856 - -951348322) ^ -1059249768))
            {
                return StringConstantDecoder.StringTable.Decode(-1278716175 ^ -1278606549);
            }

            // From here on, each branch accepts only a single input.
            if (value == StringConstantDecoder.StringTable.Decode(1517575387 ^ 1517685379))
            {
                return StringConstantDecoder.StringTable.Decode(-1682998072 ^ -1683150192);
            }

            if (value == StringConstantDecoder.StringTable.Decode(unchecked(-909526423 + 1677797328) ^ 768128157))
            {
                return StringConstantDecoder.StringTable.Decode(~-1916598301 ^ 1916710584);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1568589172 << 2 ^ -1979269950))
            {
                return StringConstantDecoder.StringTable.Decode(~1572177206 ^ -1572328389);
            }

            // This is the fallback when none of the ten branches matched.
            return StringConstantDecoder.StringTable.Decode(342601997 >> 3 ^ 42935721);
        }

        /// <summary>
        /// Compares the input against five recognised strings and returns the paired value of the
        /// first match, or a fallback. The extended save method uses it for Values[45].
        /// </summary>
        private static object MapModeCode(string value)
        {
            if (value == StringConstantDecoder.StringTable.Decode(-783869887 ^ -783986931))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(-1737359063 - 763331452) ^ 1794124513);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-517940139 ^ -517810763))
            {
                return StringConstantDecoder.StringTable.Decode(unchecked(531635824 - -1543998111) ^ 2075500783);
            }

            if (value == StringConstantDecoder.StringTable.Decode(-1214798905 ^ -756004028 ^ 1701167083))
            {
                return StringConstantDecoder.StringTable.Decode(-1087096609 ^ -1086951497);
            }

            if (value == StringConstantDecoder.StringTable.Decode(~-1909933156 ^ 1909804495))
            {
                return StringConstantDecoder.StringTable.Decode(1435458378 >> 5 ^ 44987254);
            }

            if (value == StringConstantDecoder.StringTable.Decode(987454927 ^ 987302479))
            {
                return StringConstantDecoder.StringTable.Decode(-924100811 << 3 ^ 1197010472);
            }

            // This is the fallback for unrecognised input.
            return StringConstantDecoder.StringTable.Decode(unchecked(-2010445856 - -951348322) ^ -1059226206);
        }

        /// <summary>
        /// Returns one value when c equals the single recognised string and a second value
        /// otherwise. It is used for Values[27] in the basic layout and Values[50] in the extended
        /// one, both as a field converter and inside the writes.
        /// </summary>
        private static object MapSingleFlag(string c)
        {
            if (c == StringConstantDecoder.StringTable.Decode(1588834093 << 1 ^ -1117451820))
            {
                return StringConstantDecoder.StringTable.Decode(-1568589172 << 2 ^ -1979269698);
            }

            // Anything other than the one recognised string, including null and strings that
            // differ only in case, gets this value.
            return StringConstantDecoder.StringTable.Decode(-517890780 ^ -517759290);
        }
    }
}
