/*
 * Builds and shows two modal Excel import wizards and supplies the routines that write their
 * accepted rows to the database over OleDb. Each Show method passes the wizard form an ExcelData
 * built from three things: a two-row string table, an ordered list of ExcelField definitions and
 * an import delegate that takes the row list and an overwrite flag. Each import routine opens the
 * shared main connection and reads two starting counters from it. Then, row by row, it resolves or
 * creates a group record, looks for an existing record, and inserts, updates or ignores the row,
 * recording the outcome on the row. The Map and Normalize helpers turn cell text into stored
 * codes: they are passed to the wizard as field converters and are also called again inside the
 * import routines.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using DataAccess;
using StringResources;

namespace ExcelImport2
{
	/// <summary>
	/// Stateless holder of static entry points and helpers; nothing is cached between calls, so
	/// each wizard run and each import starts from values read fresh from the database.
	/// </summary>
	internal class ExcelImportService
	{
		/// <summary>
		/// Sets up the 29-column import: the table has two rows of 29 entries, and exactly 29
		/// fields follow in the same order, so a field's position is the index the import routine
		/// later reads from ExcelRow.Values.
		/// </summary>
		public static void ShowFirstImportWizard()
		{
			// Each of the table's two inner rows has 29 entries, the same count as the fields
			// added below. Some second-row entries are empty strings. ImportFirstRows is wrapped
			// as the callback, so the wizard's rows reach it together with the overwrite choice.
			ValdaLor.Forms.ExcelData excelData = new ValdaLor.Forms.ExcelData(unchecked(new string[,]
			{
				{
					StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974247372),
					StringDecoder.Get2(-1300382216 ^ -1300253962),
					StringDecoder.Get2(-(-1611020476) ^ 1611030268),
					StringDecoder.Get2(1138015777 >> 5 ^ 35433173),
					StringDecoder.Get2(1381694327 ^ 1381560001),
					StringDecoder.Get2(-213156707 ^ -213297887),
					StringDecoder.Get2(-988135319 ^ -988141953),
					StringDecoder.Get2(-9440286 << 3 ^ -75647286),
					StringDecoder.Get2(1033048344 ^ 1032914058),
					StringDecoder.Get2(537376840 ^ 537243092),
					StringDecoder.Get2(-1292180926 - -2121180457 ^ 829023385),
					StringDecoder.Get2(-283428767 + 328521904 ^ 45118677),
					StringDecoder.Get2(1308798499 ^ 1308791343),
					StringDecoder.Get2(~-1354994359 ^ 1355001500),
					StringDecoder.Get2(-9440286 << 3 ^ -75658536),
					StringDecoder.Get2(-1292180926 - -2121180457 ^ 829133451),
					StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233489799),
					StringDecoder.Get2(-765252198 ^ -765380510),
					StringDecoder.Get2(913758866 << 1 ^ 1827507914),
					StringDecoder.Get2(-215354698 ^ -215227330),
					StringDecoder.Get2(-360762021 ^ -360898319),
					StringDecoder.Get2(-9440286 << 3 ^ -75658962),
					StringDecoder.Get2(~1463199591 ^ -1463062166),
					StringDecoder.Get2(493197347 ^ -773045114 ^ -863242561),
					StringDecoder.Get2(1308798499 ^ 1308656739),
					StringDecoder.Get2(1615516116 ^ 1615382456),
					StringDecoder.Get2(450612300 + -1010098139 ^ -559613425),
					StringDecoder.Get2(643514842 << 6 ^ -1764596992),
					StringDecoder.Get2(-1550428689 << 3 ^ 481330456)
				},
				{
					StringDecoder.Get2(158234570 - -2059050397 ^ -2077540587),
					StringDecoder.Get2(2144716526 ^ 2144727930),
					StringDecoder.Get2(-(1193992742) ^ -1193855140),
					StringDecoder.Get2(1922056601 ^ 1922198283),
					StringDecoder.Get2(272613072 + -314808875 ^ -42070523),
					StringDecoder.Get2(-1714738866 ^ -1714877560),
					StringDecoder.Get2(-641718003 ^ -641596505),
					StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243954663),
					StringDecoder.Get2(483099668 ^ 482979542),
					StringDecoder.Get2(-1983931323 - 1661242326 ^ 649673395),
					StringDecoder.Get2(1138015777 >> 5 ^ 35426033),
					StringDecoder.Get2(-303464120 ^ -303322544),
					StringDecoder.Get2(969334008 ^ 969209688),
					StringDecoder.Get2(158234570 - -2059050397 ^ -2077540641),
					StringDecoder.Get2(-1983931323 - 1661242326 ^ 649673643),
					StringDecoder.Get2(-321811407 ^ -321673261),
					StringDecoder.Get2(-272625645 - -710748309 ^ 438244526),
					StringDecoder.Get2(1813535847 ^ 1813672055),
					StringDecoder.Get2(-778106205 ^ -778230043),
					"",
					StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811018205),
					StringDecoder.Get2(158234570 - -2059050397 ^ -2077542133),
					StringDecoder.Get2(1473892843 ^ 1473889259),
					StringDecoder.Get2(-609808427 + 1683974125 ^ 1074027454),
					StringDecoder.Get2(1757448018 >> 5 ^ 54798524),
					StringDecoder.Get2(1138015777 >> 5 ^ 35424599),
					"",
					StringDecoder.Get2(-317707171 ^ -317587223),
					StringDecoder.Get2(1369725996 << 3 ^ -1927230046)
				}
			}), new Func<List<ValdaLor.Forms.ExcelRow>, bool, bool>(ImportFirstRows));
			// Field order matters: this is index 0, which ImportFirstRows uses for the group
			// lookup. Adding, removing or reordering fields shifts every Values index used in
			// ImportFirstRows.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1550428689 << 3 ^ 481337520), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			// This field and the next are the only ones in this wizard built with false as the
			// second argument, and both also carry a non-empty third argument. Every other field
			// passes true.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(176115720 ^ 175988486), false, StringDecoder.Get2(-145329897 << 2 ^ -581179246), null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074139522), false, StringDecoder.Get2(537376840 ^ 537236846), null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-2025282747 ^ -2025149343), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(493197347 ^ -773045114 ^ -863254253), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			// Index 5 is given MapDualOption as its converter. ImportFirstRows also calls
			// MapDualOption on Values[5] before binding it, so the converter position and the
			// import index have to stay aligned.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(545814328 << 4 ^ 142957116), true, StringDecoder.Get2(-1691012628 << 6 ^ -850504098), new Func<string, object>(MapDualOption), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1607760298), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-988135319 ^ -988141953), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(913758866 << 1 ^ 1827643574), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1138015777 >> 5 ^ 35434605), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1569888118 ^ -1569911944), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(961487082 ^ 961496366), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(781149436 ^ 781146352), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-583855799 ^ -583848605), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1773599382 ^ -1773465438), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1775675355 >> 2 ^ 444054550), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1423258344 << 6 ^ -894216512), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1714738866 ^ -1714864970), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1611006802), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(997024041 ^ 997160865), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			// Index 20 is paired with MapPairedOption, matching the MapPairedOption call on
			// Values[20] in both the insert and the update of ImportFirstRows.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1773599382 ^ -1773465408), true, StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974255058), new Func<string, object>(MapPairedOption), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1042894586 ^ -1043028168), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1891894455 << 1 ^ -511041380), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1891894455 << 1 ^ -511040652), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-929602541 ^ -929739181), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-2088319223 << 6 ^ -508308436), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(48350555 ^ 48485157), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			// Index 27 is paired with MapBinaryOption, matching the MapBinaryOption call on
			// Values[27] in ImportFirstRows. Index 28, added next, is the last field, and it is
			// the highest index the import reads.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-939854242 ^ -939990050), true, StringDecoder.Get2(1527906438 ^ 1527787226), new Func<string, object>(MapBinaryOption), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(643514842 << 6 ^ -1764598560), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			// ShowDialog blocks until the form closes. Any import happens during that call through
			// the ImportFirstRows delegate, and nothing here reads the dialog result.
			new ValdaLor.Forms.ExcelImportWizardForm(excelData).ShowDialog();
		}

		/// <summary>
		/// Sets up the 53-column import, which follows the same pattern as the first wizard with a
		/// wider layout. It has two 53-entry table rows and 53 fields, three of which are typed as
		/// dates, and ImportSecondRows as the callback.
		/// </summary>
		public static void ShowSecondImportWizard()
		{
			// Both inner rows hold 53 entries, matching the 53 fields added below. The second row
			// has several empty entries, and its entry at index 44 is the same expression that
			// MapCodeListF accepts as its first input. The field at index 44 uses MapCodeListF as
			// its converter.
			ValdaLor.Forms.ExcelData excelData = new ValdaLor.Forms.ExcelData(unchecked(new string[,]
			{
				{
					StringDecoder.Get2(1891894455 << 1 ^ -511048026),
					StringDecoder.Get2(168982294 ^ 168851480),
					StringDecoder.Get2(-583855799 ^ -583829751),
					StringDecoder.Get2(272613072 + -314808875 ^ -42062975),
					StringDecoder.Get2(545814328 << 4 ^ 142960182),
					StringDecoder.Get2(720940510 ^ 721075152),
					StringDecoder.Get2(-317707171 ^ -317572541),
					StringDecoder.Get2(176115720 ^ 175995316),
					StringDecoder.Get2(-1105873325 ^ -1105749881),
					StringDecoder.Get2(-1730860563 ^ -1730738431),
					StringDecoder.Get2(48350555 ^ 48341837),
					StringDecoder.Get2(2121695152 ^ 2121553514),
					StringDecoder.Get2(2047778793 ^ 2047642235),
					StringDecoder.Get2(-1166804069 ^ -1166938617),
					StringDecoder.Get2(-1400541911 ^ -1400567571),
					StringDecoder.Get2(537376840 ^ 537385914),
					StringDecoder.Get2(-213156707 ^ -213298281),
					StringDecoder.Get2(1655987254 ^ 1656124190),
					StringDecoder.Get2(-(-18371208) ^ 18513354),
					StringDecoder.Get2(-1300382216 ^ -1300373536),
					StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244079953),
					StringDecoder.Get2(1555794134 ^ 1555670864),
					StringDecoder.Get2(-1685278616 ^ -1685151796),
					StringDecoder.Get2(1813535847 ^ 1813662087),
					StringDecoder.Get2(-299622970 ^ -299627258),
					StringDecoder.Get2(754567884 << 3 ^ 1741453736),
					StringDecoder.Get2(-145329897 << 2 ^ -581185116),
					StringDecoder.Get2(-1569888118 ^ -1569893532),
					StringDecoder.Get2(1394496017 ^ 1394376177),
					StringDecoder.Get2(1757448018 >> 5 ^ 54792882),
					StringDecoder.Get2(611803538 ^ 611677240),
					StringDecoder.Get2(1033048344 ^ 1032914726),
					StringDecoder.Get2(-360762021 ^ -360899415),
					StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -520056364),
					StringDecoder.Get2(-1984293461 ^ -1984413717),
					StringDecoder.Get2(1775675355 >> 2 ^ 444055450),
					StringDecoder.Get2(1138015777 >> 5 ^ 35435407),
					StringDecoder.Get2(-1143144413 << 4 ^ -1110299196),
					StringDecoder.Get2(483099668 ^ 482980880),
					StringDecoder.Get2(-272625645 - -710748309 ^ 438241460),
					StringDecoder.Get2(-2101873943 ^ -2102017317),
					StringDecoder.Get2(-583855799 ^ -583982833),
					StringDecoder.Get2(781149436 ^ 781014170),
					StringDecoder.Get2(450612300 + -1010098139 ^ -559620879),
					StringDecoder.Get2(-1730860563 ^ -1730733705),
					StringDecoder.Get2(961487082 ^ 961351772),
					StringDecoder.Get2(1061460707 ^ 1061595689),
					StringDecoder.Get2(1275408909 ^ 1275527891),
					StringDecoder.Get2(-1714738866 ^ -1714873932),
					StringDecoder.Get2(643514842 << 6 ^ -1764604006),
					StringDecoder.Get2(-(575268988) ^ -575405564),
					StringDecoder.Get2(1033048344 ^ 1032928120),
					StringDecoder.Get2(-988135319 ^ -988253867)
				},
				{
					StringDecoder.Get2(~1779643806 ^ -1779500247),
					StringDecoder.Get2(-1691012628 << 6 ^ -850637164),
					StringDecoder.Get2(-609808427 + 1683974125 ^ 1074027844),
					StringDecoder.Get2(-1143144413 << 4 ^ -1110300510),
					StringDecoder.Get2(-765252198 ^ -765393094),
					StringDecoder.Get2(168982294 ^ 168968586),
					StringDecoder.Get2(-1016654968 + 150238231 ^ -866535741),
					StringDecoder.Get2(1757448018 >> 5 ^ 54798076),
					StringDecoder.Get2(-859474929 - 1849213696 ^ 1586397287),
					StringDecoder.Get2(48350555 ^ 48352373),
					StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243954663),
					StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243954625),
					StringDecoder.Get2(-1550428689 << 3 ^ 481467046),
					StringDecoder.Get2(-1111184737 ^ -1111064509),
					StringDecoder.Get2(-795374883 ^ -795500091),
					StringDecoder.Get2(-38185746 ^ -38043666),
					StringDecoder.Get2(-(434801405) ^ -434682761),
					StringDecoder.Get2(-1105873325 ^ -1105754153),
					StringDecoder.Get2(-1423258344 << 6 ^ -894339162),
					StringDecoder.Get2(-1685278616 ^ -1685159462),
					StringDecoder.Get2(272613072 + -314808875 ^ -42068619),
					StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233628847),
					StringDecoder.Get2(-641718003 ^ -641596727),
					StringDecoder.Get2(781149436 ^ 781012766),
					StringDecoder.Get2(48350555 ^ 48490845),
					StringDecoder.Get2(-1868936798 >> 1 ^ -934341339),
					StringDecoder.Get2(450612300 + -1010098139 ^ -559628191),
					StringDecoder.Get2(48350555 ^ 48494419),
					StringDecoder.Get2(1555794134 ^ 1555675890),
					"",
					StringDecoder.Get2(-1206498048 ^ -1206623908),
					StringDecoder.Get2(340096699 ^ 340220631),
					StringDecoder.Get2(-583855799 ^ -583859383),
					StringDecoder.Get2(-1218831053 ^ -1218956977),
					StringDecoder.Get2(-1691012628 << 6 ^ -850503802),
					StringDecoder.Get2(1308798499 ^ 1308656261),
					"",
					StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974247994),
					StringDecoder.Get2(-1292180926 - -2121180457 ^ 829142309),
					StringDecoder.Get2(1891894455 << 1 ^ -511034616),
					StringDecoder.Get2(1061460707 ^ 1061598789),
					StringDecoder.Get2(-(-1717520517) ^ 1717517007),
					StringDecoder.Get2(1473892843 ^ 1474028441),
					StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189598416),
					StringDecoder.Get2(781149436 ^ 781129398),
					StringDecoder.Get2(-929602541 ^ -929737079),
					"",
					StringDecoder.Get2(1249832216 ^ 1249829942),
					StringDecoder.Get2(1579309698 ^ 1579182138),
					"",
					StringDecoder.Get2(2144716526 ^ 2144856666),
					StringDecoder.Get2(-(-1717520517) ^ 1717396551),
					""
				}
			}), new Func<List<ValdaLor.Forms.ExcelRow>, bool, bool>(ImportSecondRows));
			// Index 0 again feeds the group lookup in ImportSecondRows. The field list positions
			// define the Values indices used there, from 0 up to 52.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1460697061 ^ -1635370403 ^ -913030544), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			// Indices 1 to 3 are the only fields in this wizard passed false as the second
			// argument, and each also carries a non-empty third argument.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278396078), false, StringDecoder.Get2(-804649988 >> 5 ^ -25002799), null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-765252198 ^ -765244454), false, StringDecoder.Get2(-545115440 ^ -545251338), null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028986952), false, StringDecoder.Get2(2144716526 ^ 2144857032), null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-765252198 ^ -765380564), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			// Index 5 uses MapDualOption, the same as in the first wizard, and ImportSecondRows
			// calls it again on Values[5].
			excelData.Fields.Add(unchecked(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-859474929 - 1849213696 ^ 1586403507), true, StringDecoder.Get2(-(-18371208) ^ 18505816), new Func<string, object>(MapDualOption), ValdaLor.Forms.ExcelDataType.String, "")));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1249832216 ^ 1249690818), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1922056601 ^ 1922049935), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410159427), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-2025282747 ^ -2025146663), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1691012628 << 6 ^ -850650894), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1166804069 ^ -1166827937), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-38185746 ^ -38059296), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-641718003 ^ -641581293), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1685278616 ^ -1685151796), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1042894586 ^ -1043028762), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1423258344 << 6 ^ -894216512), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(340096699 ^ 340222787), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(720940510 ^ 720934448), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(545814328 << 4 ^ 142957664), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			// Indices 20, 21 and 22 carry MapSingleOption, NormalizeNumber and MapCodeListA.
			// ImportSecondRows applies the same three helpers to Values[20], [21] and [22].
			excelData.Fields.Add(unchecked(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(272613072 + -314808875 ^ -42071439), true, StringDecoder.Get2(-493630174 + 2033355860 ^ 1539598922), new Func<string, object>(MapSingleOption), ValdaLor.Forms.ExcelDataType.String, "")));
			// NormalizeNumber is the converter here and again at index 47. Both spots bind a
			// numeric string such as "0" instead of the raw cell text.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1579309698 ^ 1579185262), true, StringDecoder.Get2(-939854242 ^ -939997714), new Func<string, object>(NormalizeNumber), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(483099668 ^ 482978590), true, StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45229323), new Func<string, object>(MapCodeListA), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244079889), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649674541), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1876806811 ^ 1876799107), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647304131), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -520055642), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(564380650 ^ 564259948), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(493197347 ^ -773045114 ^ -863253971), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(781149436 ^ 781021526), true, StringDecoder.Get2(-215354698 ^ -215228576), new Func<string, object>(MapPairedOption), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42061157), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(997024041 ^ 997148891), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028980086), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(102974910 ^ 102854654), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-450545538 ^ -450417134), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1473892843 ^ 1474021269), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1922056601 ^ 1922199149), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			// Index 38 is the first of three fields typed ExcelDataType.Date with no converter.
			// ImportSecondRows casts Values[38] directly to DateTime, so a value that is neither
			// an empty string nor a DateTime makes that row fail.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(580859302 ^ 580715938), true, StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866536607), null, ValdaLor.Forms.ExcelDataType.Date, ""));
			// Indices 39 and 41 to 45 use MapCodeListB through MapCodeListG in order; index 40
			// between them has no converter. The import mirrors each of these on the same Values
			// index.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42068807), true, StringDecoder.Get2(997024041 ^ 997151813), new Func<string, object>(MapCodeListB), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1143144413 << 4 ^ -1110298110), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(647633421 >> 4 ^ 40604134), true, StringDecoder.Get2(-988135319 ^ -988252795), new Func<string, object>(MapCodeListC), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(2121695152 ^ 2121551830), true, StringDecoder.Get2(-145329897 << 2 ^ -581176784), new Func<string, object>(MapCodeListD), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-545115440 ^ -545258928), true, StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189599600), new Func<string, object>(MapCodeListE), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-765252198 ^ -765387520), true, StringDecoder.Get2(-1042894586 ^ -1043036950), new Func<string, object>(MapCodeListF), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-321811407 ^ -321667961), true, StringDecoder.Get2(-1569888118 ^ -1569759408), new Func<string, object>(MapCodeListG), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717401679), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074022172), true, StringDecoder.Get2(-1423258344 << 6 ^ -894339664), new Func<string, object>(NormalizeNumber), ValdaLor.Forms.ExcelDataType.String, ""));
			// Indices 48 and 49 are the other two date fields, read as secondDate and thirdDate in
			// ImportSecondRows.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1222002032), true, StringDecoder.Get2(-929602541 ^ -929738515), null, ValdaLor.Forms.ExcelDataType.Date, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(-1042894586 ^ -1043038180), true, StringDecoder.Get2(611803538 ^ 611669356), null, ValdaLor.Forms.ExcelDataType.Date, ""));
			// Index 50 uses MapBinaryOption. Indices 51 and 52 follow as plain strings and are the
			// last values bound in ImportSecondRows.
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(1394496017 ^ 1394362257), true, StringDecoder.Get2(-145329897 << 2 ^ -581178880), new Func<string, object>(MapBinaryOption), ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028979980), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			excelData.Fields.Add(new ValdaLor.Forms.ExcelField(StringDecoder.Get2(647633421 >> 4 ^ 40603804), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
			// Blocks until the form closes, and any import runs inside this call through the
			// ImportSecondRows delegate.
			new ValdaLor.Forms.ExcelImportWizardForm(excelData).ShowDialog();
		}

		/// <summary>
		/// Writes the first wizard's rows and always returns true. The per-row outcome is reported
		/// only through each row's AddResult and, on failure, Desc. Existing records are found by
		/// Values[1], or failing that by Values[2], [3] and [6] together. They are updated only
		/// when overwrite is true and are otherwise marked Ignored.
		/// </summary>
		private static bool ImportFirstRows(List<ValdaLor.Forms.ExcelRow> rows, bool overwrite)
		{
			// Declared outside the loop and therefore reset at the start of each row. groupId is
			// always reassigned per row, in both the empty and the lookup branch.
			int existingId = 0;
			int groupId = 0;
			// Opens the shared DatabaseHelper.MainConnection that every command below uses. It is
			// closed only after the loop finishes.
			ValdaLor.Code.Utils.OpenConnection();
			OleDbDataReader reader;
			int nextId = 0;
			// Reads a starting value for new record IDs. New IDs are then produced locally by
			// incrementing this counter, not by reading back after each insert.
			OleDbCommand command = new OleDbCommand(StringDecoder.Get2(-778106205 ^ -778227183), DatabaseHelper.MainConnection);
			try
			{
				// If the scalar is not a boxed int (for example DBNull) or the query throws, the
				// empty catch leaves nextId at 0, so the first inserted row gets ID 1. If it
				// returns 41, inserts get 42, 43 and so on.
				nextId = (int)command.ExecuteScalar();
			}
			catch
			{
			}
			// Same pattern for group IDs: a failed read or a non-int result leaves the counter at
			// 0, so the first group created gets 1.
			int nextGroupId = 0;
			command = new OleDbCommand(StringDecoder.Get2(unchecked(-(-18371208)) ^ 18508406), DatabaseHelper.MainConnection);
			try
			{
				nextGroupId = (int)command.ExecuteScalar();
			}
			catch
			{
			}
			// Rows are processed one at a time against the open connection, so a group or record
			// inserted for an earlier row is already in the database when later rows run their
			// lookups.
			for (int i = 0; i < rows.Count; i++)
			{
				// Rows the wizard flagged invalid are skipped without touching AddResult, so their
				// result stays whatever it was before this call.
				if (!rows[i].IsValid)
				{
					continue;
				}
				// Without this reset, a previous row's match would carry over and this row would
				// overwrite or be ignored against the wrong record.
				existingId = 0;
				// Everything for one row sits inside this try, so any exception (bad cast, SQL
				// error, null cell) marks only this row as Fail and the loop moves on. Earlier
				// writes for the same row, such as a newly inserted group, are not undone.
				try
				{
					// Only an empty string takes this branch and gets the fixed group 1. A null
					// cell is not equal to "" and goes to the lookup instead.
					if ((string)rows[i].Values[0] == "")
					{
						groupId = 1;
					}
					else
					{
						// Looks up an existing group by the text in Values[0], bound as the single
						// parameter.
						command = new OleDbCommand(StringDecoder.Get2(48350555 ^ 48495621), DatabaseHelper.MainConnection);
						command.Parameters.AddWithValue(StringDecoder.Get2(-215354698 ^ -215234384), (string)rows[i].Values[0]);
						reader = command.ExecuteReader();
						// Only the first matching row is read. Its int column becomes groupId, and
						// the cast throws if the column is not an int, which fails the row.
						if (reader.HasRows)
						{
							reader.Read();
							groupId = (int)reader[StringDecoder.Get2(-1714738866 ^ -1714709060)];
						}
						else
						{
							groupId = 0;
						}
						reader.Close();
						// A zero groupId means no match was found, so a new group record is
						// created from the cell text.
						if (groupId == 0)
						{
							// The counter is bumped before the insert, so if the insert throws,
							// this number is consumed and the next new group skips it.
							nextGroupId++;
							command = new OleDbCommand(StringDecoder.Get2(788054975 ^ 788199829), DatabaseHelper.MainConnection);
							command.Parameters.AddWithValue(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244083065), nextGroupId);
							command.Parameters.AddWithValue(StringDecoder.Get2(-1685278616 ^ -1685157266), (string)rows[i].Values[0]);
							command.Parameters.AddWithValue(StringDecoder.Get2(-545115440 ^ -545257040), 1);
							command.ExecuteNonQuery();
							// The freshly assigned number becomes this row's group, and it is
							// bound into the record insert or update below.
							groupId = nextGroupId;
						}
					}
					// First duplicate check: looks for an existing record keyed on Values[1].
					command = new OleDbCommand(StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075492548), DatabaseHelper.MainConnection);
					command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497966893), (string)rows[i].Values[1]);
					reader = command.ExecuteReader();
					if (reader.HasRows)
					{
						reader.Read();
						existingId = (int)reader[StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647300823)];
					}
					reader.Close();
					// A fallback duplicate check runs only when the Values[1] lookup found
					// nothing. It matches on Values[2], [3] and [6] bound together.
					// ImportSecondRows has no such fallback.
					if (existingId == 0)
					{
						command = new OleDbCommand(StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647300117), DatabaseHelper.MainConnection);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1206498048 ^ -1206620116), (string)rows[i].Values[2]);
						command.Parameters.AddWithValue(StringDecoder.Get2(611803538 ^ 611671252), (string)rows[i].Values[3]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189596962), (string)rows[i].Values[6]);
						reader = command.ExecuteReader();
						if (reader.HasRows)
						{
							reader.Read();
							existingId = (int)reader[StringDecoder.Get2(781149436 ^ 781010464)];
						}
						reader.Close();
					}
					// Still zero after both lookups means the record is new. Otherwise the
					// overwrite flag chooses between an update and Ignored.
					if (existingId == 0)
					{
						// As with groups, the ID is taken before the insert. If the insert throws,
						// the row is marked Fail, and the next inserted row gets the following
						// number, leaving a gap.
						nextId++;
						// OleDb binds parameters by position, not by name, so the order of the
						// AddWithValue calls below must match the placeholder order in the command
						// text. Moving one line shifts every later value into a different column.
						command = new OleDbCommand(StringDecoder.Get2(580859302 ^ 580716576), DatabaseHelper.MainConnection);
						command.Parameters.AddWithValue(StringDecoder.Get2(1775675355 >> 2 ^ 444064120), nextId);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1868936798 >> 1 ^ -934340099), (string)rows[i].Values[2]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69165356), (string)rows[i].Values[7]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1423258344 << 6 ^ -894338200), (string)rows[i].Values[6]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438267924), (string)rows[i].Values[8]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586428379), (string)rows[i].Values[9]);
						command.Parameters.AddWithValue(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974262004), (string)rows[i].Values[19]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1922056601 ^ 1922202329), groupId);
						// Values[5] goes through MapDualOption here even though the wizard field
						// also has it as a converter. Cell text outside the two recognised inputs
						// is stored as an empty string.
						command.Parameters.AddWithValue(StringDecoder.Get2(1813535847 ^ 1813648749), MapDualOption((string)rows[i].Values[5]));
						command.Parameters.AddWithValue(StringDecoder.Get2(580859302 ^ 580746372), (string)rows[i].Values[11]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1876806811 ^ 1876919769), (string)rows[i].Values[12]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1308798499 ^ 1308682063), (string)rows[i].Values[13]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497953455), (string)rows[i].Values[18]);
						command.Parameters.AddWithValue(StringDecoder.Get2(825172446 ^ 825059442), (string)rows[i].Values[10]);
						command.Parameters.AddWithValue(StringDecoder.Get2(754567884 << 3 ^ 1741430706), (string)rows[i].Values[16]);
						command.Parameters.AddWithValue(StringDecoder.Get2(~1779643806 ^ -1779530859), (string)rows[i].Values[14]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-583855799 ^ -583967917), (string)rows[i].Values[15]);
						command.Parameters.AddWithValue(StringDecoder.Get2(564380650 ^ 564234666), (string)rows[i].Values[17]);
						command.Parameters.AddWithValue(StringDecoder.Get2(493197347 ^ -773045114 ^ -863248223), (string)rows[i].Values[1]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1655987254 ^ 1656119664), (string)rows[i].Values[3]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1436383079 ^ -1436499259), (string)rows[i].Values[4]);
						// These two positions receive fixed decoded strings rather than cell
						// values, and the eight positions after them are always bound as empty
						// strings. The update below fills the same positions the same way.
						command.Parameters.AddWithValue(StringDecoder.Get2(-795374883 ^ -795492257), StringDecoder.Get2(1156651636 ^ 1156786972));
						command.Parameters.AddWithValue(StringDecoder.Get2(1876806811 ^ 1876919865), StringDecoder.Get2(-145329897 << 2 ^ -581317262));
						command.Parameters.AddWithValue(StringDecoder.Get2(-299622970 ^ -299477128), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(1138015777 >> 5 ^ 35450643), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(-1300382216 ^ -1300236546), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42045567), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(-832897196 >> 5 ^ -26174274), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084821955), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(-125180007 ^ -125064165), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(961487082 ^ 961375094), "");
						// The currently logged-in user's ID is stored with every inserted record,
						// and the update binds it in the same position.
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201748427), ValdaLor.Classes.User.CurrentUser.ID);
						// Index 20 is mapped through MapPairedOption, so any text other than its
						// two accepted inputs is stored as the fallback value.
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121833208), MapPairedOption((string)rows[i].Values[20]));
						command.Parameters.AddWithValue(StringDecoder.Get2(-1550428689 << 3 ^ 481354880), (string)rows[i].Values[21]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-321811407 ^ -321667053), (string)rows[i].Values[22]);
						command.Parameters.AddWithValue(StringDecoder.Get2(340096699 ^ 340212467), (string)rows[i].Values[23]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42047281), (string)rows[i].Values[24]);
						command.Parameters.AddWithValue(StringDecoder.Get2(580859302 ^ 580745504), (string)rows[i].Values[25]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-2088319223 << 6 ^ -508326176), (string)rows[i].Values[26]);
						// Index 27 goes through MapBinaryOption, which stores one value for its
						// single accepted input and the other value for everything else, including
						// an empty cell.
						command.Parameters.AddWithValue(StringDecoder.Get2(1249832216 ^ 1249681830), MapBinaryOption((string)rows[i].Values[27]));
						command.Parameters.AddWithValue(StringDecoder.Get2(-38185746 ^ -38070218), (string)rows[i].Values[28]);
						command.ExecuteNonQuery();
						// AddResult is set only after ExecuteNonQuery returns, so a row whose
						// insert throws ends up as Fail, not Insert.
						rows[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
					}
					else if (overwrite)
					{
						// The update binds the same values in the same order as the insert, except
						// that the new ID is not bound at the start. Instead, the matched
						// existingId is added last, at the final placeholder.
						command = new OleDbCommand(StringDecoder.Get2(340096699 ^ 340212293), DatabaseHelper.MainConnection);
						command.Parameters.AddWithValue(StringDecoder.Get2(2121695152 ^ 2121548444), (string)rows[i].Values[2]);
						command.Parameters.AddWithValue(StringDecoder.Get2(754567884 << 3 ^ 1741430468), (string)rows[i].Values[7]);
						command.Parameters.AddWithValue(StringDecoder.Get2(20894861 >> 2 ^ 5081163), (string)rows[i].Values[6]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075496444), (string)rows[i].Values[8]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1555794134 ^ 1555677186), (string)rows[i].Values[9]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1550428689 << 3 ^ 481355656), (string)rows[i].Values[19]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1061460707 ^ 1061593507), groupId);
						command.Parameters.AddWithValue(StringDecoder.Get2(-125180007 ^ -125063533), MapDualOption((string)rows[i].Values[5]));
						command.Parameters.AddWithValue(StringDecoder.Get2(1527906438 ^ 1527794084), (string)rows[i].Values[11]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-804649988 >> 5 ^ -25028259), (string)rows[i].Values[12]);
						command.Parameters.AddWithValue(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244086613), (string)rows[i].Values[13]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42046173), (string)rows[i].Values[18]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1813535847 ^ 1813648843), (string)rows[i].Values[10]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-929602541 ^ -929747519), (string)rows[i].Values[16]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(434801405)) ^ -434684681), (string)rows[i].Values[14]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1569888118 ^ -1569774960), (string)rows[i].Values[15]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-795374883 ^ -795492195), (string)rows[i].Values[17]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-988135319 ^ -988251027), (string)rows[i].Values[1]);
						command.Parameters.AddWithValue(StringDecoder.Get2(537376840 ^ 537232654), (string)rows[i].Values[3]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1111184737 ^ -1111039805), (string)rows[i].Values[4]);
						command.Parameters.AddWithValue(StringDecoder.Get2(913758866 << 1 ^ 1827667878), StringDecoder.Get2(-832897196 >> 5 ^ -26155374));
						command.Parameters.AddWithValue(StringDecoder.Get2(-321811407 ^ -321665389), StringDecoder.Get2(-1423258344 << 6 ^ -894218450));
						command.Parameters.AddWithValue(StringDecoder.Get2(-317707171 ^ -317561117), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(1394496017 ^ 1394350323), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(1555794134 ^ 1555678160), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(564380650 ^ 564234446), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(340096699 ^ 340213247), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792742384), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(564380650 ^ 564234344), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(~-1354994359 ^ 1354881322), "");
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559634481), ValdaLor.Classes.User.CurrentUser.ID);
						command.Parameters.AddWithValue(StringDecoder.Get2(-321811407 ^ -321665055), MapPairedOption((string)rows[i].Values[20]));
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1222000242), (string)rows[i].Values[21]);
						command.Parameters.AddWithValue(StringDecoder.Get2(781149436 ^ 781002974), (string)rows[i].Values[22]);
						command.Parameters.AddWithValue(StringDecoder.Get2(493197347 ^ -773045114 ^ -863268627), (string)rows[i].Values[23]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1042894586 ^ -1043006100), (string)rows[i].Values[24]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1615516116 ^ 1615371602), (string)rows[i].Values[25]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1300382216 ^ -1300237992), (string)rows[i].Values[26]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-2088319223 << 6 ^ -508326146), MapBinaryOption((string)rows[i].Values[27]));
						command.Parameters.AddWithValue(StringDecoder.Get2(-1691012628 << 6 ^ -850511912), (string)rows[i].Values[28]);
						// The matched record's ID is bound after all column values. With
						// positional OleDb parameters it must stay the last AddWithValue call.
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866529519), existingId);
						command.ExecuteNonQuery();
						rows[i].AddResult = ValdaLor.Forms.AddDBResult.Update;
					}
					else
					{
						// An existing match with overwrite off writes nothing. The group lookup or
						// creation for this row has still run.
						rows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
					}
				}
				catch
				{
					// Any exception in the row lands here. The row gets Fail and a fixed
					// description, and the exception itself is discarded.
					rows[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
					rows[i].Desc = StringDecoder.Get2(1922056601 ^ 1922176757);
				}
			}
			// Closed once after the loop. Exceptions inside the loop are caught per row, so the
			// loop itself does not stop this line from being reached.
			DatabaseHelper.MainConnection.Close();
			// Returns true whatever happened to individual rows, so callers learn about failures
			// only from each row's AddResult.
			return true;
		}

		/// <summary>
		/// Writes the second wizard's 53-column rows with the same counter, group and
		/// insert/update/ignore logic as ImportFirstRows. Existing records are matched only on
		/// Values[1]. The row also carries three date columns, several code-list mappings and two
		/// numeric normalisations.
		/// </summary>
		private static bool ImportSecondRows(List<ValdaLor.Forms.ExcelRow> rows, bool overwrite)
		{
			int existingId = 0;
			int groupId = 0;
			ValdaLor.Code.Utils.OpenConnection();
			OleDbDataReader reader;
			// Reads the starting value for new record IDs. A failure or a non-int result leaves
			// nextId at 0, as in ImportFirstRows.
			OleDbCommand command = new OleDbCommand(StringDecoder.Get2(-1857935498 ^ -1858047758), DatabaseHelper.MainConnection);
			int nextId = 0;
			try
			{
				nextId = (int)command.ExecuteScalar();
			}
			catch
			{
			}
			int nextGroupId = 0;
			command = new OleDbCommand(StringDecoder.Get2(825172446 ^ 825039136), DatabaseHelper.MainConnection);
			try
			{
				nextGroupId = (int)command.ExecuteScalar();
			}
			catch
			{
			}
			// Each row runs its own lookups against the same open connection, so records written
			// for earlier rows are visible to later ones.
			for (int i = 0; i < rows.Count; i++)
			{
				if (!rows[i].IsValid)
				{
					continue;
				}
				// Reset per row so that a previous row's match cannot turn this row into an update
				// of the wrong record.
				existingId = 0;
				try
				{
					if ((string)rows[i].Values[0] == "")
					{
						groupId = 1;
					}
					else
					{
						command = new OleDbCommand(StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717400027), DatabaseHelper.MainConnection);
						command.Parameters.AddWithValue(StringDecoder.Get2(1555794134 ^ 1555673808), (string)rows[i].Values[0]);
						reader = command.ExecuteReader();
						if (reader.HasRows)
						{
							reader.Read();
							groupId = (int)reader[StringDecoder.Get2(-1042894586 ^ -1042938380)];
						}
						else
						{
							groupId = 0;
						}
						reader.Close();
						if (groupId == 0)
						{
							nextGroupId++;
							command = new OleDbCommand(StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438239874), DatabaseHelper.MainConnection);
							command.Parameters.AddWithValue(StringDecoder.Get2(48350555 ^ 48496155), nextGroupId);
							command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42066269), (string)rows[i].Values[0]);
							command.Parameters.AddWithValue(StringDecoder.Get2(-914008597 ^ -913871221), 1);
							command.ExecuteNonQuery();
							groupId = nextGroupId;
						}
					}
					// This is the only duplicate check in this routine. If Values[1] finds
					// nothing, the row is always inserted as new.
					command = new OleDbCommand(StringDecoder.Get2(2144716526 ^ 2144833854), DatabaseHelper.MainConnection);
					command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278384552), (string)rows[i].Values[1]);
					reader = command.ExecuteReader();
					if (reader.HasRows)
					{
						reader.Read();
						existingId = (int)reader[StringDecoder.Get2(720940510 ^ 721089934)];
					}
					reader.Close();
					// Date columns default to 1 January 1900. They are computed before the
					// insert/update decision, so a bad date cell fails the row even when it would
					// otherwise be Ignored.
					DateTime firstDate = new DateTime(1900, 1, 1);
					// An empty cell, or a date equal to today, keeps the 1900 default. For
					// example, a cell holding today's date is stored as 1900-01-01, and 2020-05-03
					// is stored as given. Any non-empty value that is not a DateTime makes the
					// cast throw, and the row becomes Fail.
					if (rows[i].Values[38].ToString() != "" && (DateTime)rows[i].Values[38] != DateTime.Today)
					{
						firstDate = (DateTime)rows[i].Values[38];
					}
					DateTime secondDate = new DateTime(1900, 1, 1);
					// Same rule for index 48: an empty cell or today's date leaves 1900-01-01.
					if (rows[i].Values[48].ToString() != "" && (DateTime)rows[i].Values[48] != DateTime.Today)
					{
						secondDate = (DateTime)rows[i].Values[48];
					}
					DateTime thirdDate = new DateTime(1900, 1, 1);
					// Same rule for index 49, the third date column.
					if (rows[i].Values[49].ToString() != "" && (DateTime)rows[i].Values[49] != DateTime.Today)
					{
						thirdDate = (DateTime)rows[i].Values[49];
					}
					// No match on Values[1] means a new record. Otherwise the overwrite flag
					// decides between an update and Ignored.
					if (existingId == 0)
					{
						nextId++;
						// Parameters are positional for OleDb, so the order below must match the
						// command text exactly. The update reuses this order with the ID moved to
						// the end.
						command = new OleDbCommand(StringDecoder.Get2(997024041 ^ 997144909), DatabaseHelper.MainConnection);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(575268988)) ^ -575381750), nextId);
						command.Parameters.AddWithValue(StringDecoder.Get2(48350555 ^ 48494711), (string)rows[i].Values[2]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-778106205 ^ -778223097), (string)rows[i].Values[7]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1610876372), (string)rows[i].Values[6]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1876806811 ^ 1876919335), (string)rows[i].Values[8]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1166804069 ^ -1166953649), (string)rows[i].Values[9]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-38185746 ^ -38069218), (string)rows[i].Values[29]);
						command.Parameters.AddWithValue(StringDecoder.Get2(483099668 ^ 482983764), groupId);
						command.Parameters.AddWithValue(StringDecoder.Get2(825172446 ^ 825059540), MapDualOption((string)rows[i].Values[5]));
						command.Parameters.AddWithValue(StringDecoder.Get2(-988135319 ^ -988280501), (string)rows[i].Values[11]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1218831053 ^ -1218947983), (string)rows[i].Values[12]);
						command.Parameters.AddWithValue(StringDecoder.Get2(483099668 ^ 482987384), (string)rows[i].Values[13]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-145329897 << 2 ^ -581202470), (string)rows[i].Values[18]);
						command.Parameters.AddWithValue(StringDecoder.Get2(483099668 ^ 482987448), (string)rows[i].Values[10]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1891894455 << 1 ^ -511033156), (string)rows[i].Values[16]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1423258344 << 6 ^ -894365708), (string)rows[i].Values[14]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-583855799 ^ -583967917), (string)rows[i].Values[15]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1016879652 >> 6 ^ 15743784), (string)rows[i].Values[17]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1423258344 << 6 ^ -894338556), (string)rows[i].Values[1]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-778106205 ^ -778225691), (string)rows[i].Values[3]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1061460707 ^ 1061605567), (string)rows[i].Values[4]);
						// Indices 20 to 22 go through MapSingleOption, NormalizeNumber and
						// MapCodeListA, so every one of these columns receives a value from a
						// fixed set (or a digit string) rather than the raw text.
						command.Parameters.AddWithValue(StringDecoder.Get2(168982294 ^ 168836500), MapSingleOption((string)rows[i].Values[20]));
						// A non-numeric cell, such as "abc" or "4.5", is stored as "0", while
						// "007" is stored as "7".
						command.Parameters.AddWithValue(StringDecoder.Get2(2121695152 ^ 2121544978), NormalizeNumber((string)rows[i].Values[21]));
						command.Parameters.AddWithValue(StringDecoder.Get2(-1105873325 ^ -1105724179), (string)rows[i].Values[26]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1857935498 ^ -1858048620), MapCodeListA((string)rows[i].Values[22]));
						command.Parameters.AddWithValue(StringDecoder.Get2(1922056601 ^ 1922173599), (string)rows[i].Values[23]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1308798499 ^ 1308681479), (string)rows[i].Values[24]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1813535847 ^ 1813649187), (string)rows[i].Values[25]);
						command.Parameters.AddWithValue(StringDecoder.Get2(340096699 ^ 340213201), (string)rows[i].Values[19]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1400541911 ^ -1400428885), (string)rows[i].Values[27]);
						command.Parameters.AddWithValue(StringDecoder.Get2(176115720 ^ 175971220), (string)rows[i].Values[28]);
						// The current user's ID is bound between the plain text columns and the
						// mapped index 30.
						command.Parameters.AddWithValue(StringDecoder.Get2(-299622970 ^ -299477384), ValdaLor.Classes.User.CurrentUser.ID);
						command.Parameters.AddWithValue(StringDecoder.Get2(-765252198 ^ -765368758), MapPairedOption((string)rows[i].Values[30]));
						command.Parameters.AddWithValue(StringDecoder.Get2(-1569888118 ^ -1569774734), (string)rows[i].Values[31]);
						command.Parameters.AddWithValue(StringDecoder.Get2(176115720 ^ 175971370), (string)rows[i].Values[32]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1550428689 << 3 ^ 481354544), (string)rows[i].Values[33]);
						command.Parameters.AddWithValue(StringDecoder.Get2(48350555 ^ 48466225), (string)rows[i].Values[34]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-2101873943 ^ -2102018449), (string)rows[i].Values[35]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69166376), (string)rows[i].Values[36]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077527457), (string)rows[i].Values[37]);
						// The date value computed above is passed as a DateTime, so an empty or
						// today's-date cell stores 1900-01-01.
						command.Parameters.AddWithValue(StringDecoder.Get2(1579309698 ^ 1579171290), firstDate);
						// Indices 39 and 41 to 45 each go through their own code-list mapper, and
						// index 40 is passed through unchanged. Each mapper returns its fallback
						// for any unrecognised text.
						command.Parameters.AddWithValue(StringDecoder.Get2(-1206498048 ^ -1206637958), MapCodeListB((string)rows[i].Values[39]));
						command.Parameters.AddWithValue(StringDecoder.Get2(333886091 ^ 333763859), (string)rows[i].Values[40]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-765252198 ^ -765375910), MapCodeListC((string)rows[i].Values[41]));
						command.Parameters.AddWithValue(StringDecoder.Get2(643514842 << 6 ^ -1764617878), MapCodeListD((string)rows[i].Values[42]));
						command.Parameters.AddWithValue(StringDecoder.Get2(774274464 ^ 774116784), MapCodeListE((string)rows[i].Values[43]));
						command.Parameters.AddWithValue(StringDecoder.Get2(304955306 ^ 305092496), MapCodeListF((string)rows[i].Values[44]));
						command.Parameters.AddWithValue(StringDecoder.Get2(-765252198 ^ -765377038), MapCodeListG((string)rows[i].Values[45]));
						command.Parameters.AddWithValue(StringDecoder.Get2(969334008 ^ 969192560), (string)rows[i].Values[46]);
						// Index 47 is normalised like index 21: non-integer text becomes "0".
						command.Parameters.AddWithValue(StringDecoder.Get2(-641718003 ^ -641580635), NormalizeNumber((string)rows[i].Values[47]));
						command.Parameters.AddWithValue(StringDecoder.Get2(1473892843 ^ 1474017573), secondDate);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314916067), thirdDate);
						command.Parameters.AddWithValue(StringDecoder.Get2(1016879652 >> 6 ^ 15744470), MapBinaryOption((string)rows[i].Values[50]));
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647296211), (string)rows[i].Values[51]);
						command.Parameters.AddWithValue(StringDecoder.Get2(969334008 ^ 969192938), (string)rows[i].Values[52]);
						// The Insert result is recorded only after a successful ExecuteNonQuery.
						// The nextId already consumed is not returned if this call throws.
						command.ExecuteNonQuery();
						rows[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
					}
					else if (overwrite)
					{
						// The update binds the same values in the same order as the insert, minus
						// the leading new ID, with existingId appended last.
						command = new OleDbCommand(StringDecoder.Get2(-2025282747 ^ -2025141655), DatabaseHelper.MainConnection);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1400541911 ^ -1400418299), (string)rows[i].Values[2]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1891894455 << 1 ^ -511032886), (string)rows[i].Values[7]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1610876372), (string)rows[i].Values[6]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1984293461 ^ -1984406249), (string)rows[i].Values[8]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647295199), (string)rows[i].Values[9]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1691012628 << 6 ^ -850512912), (string)rows[i].Values[29]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1691012628 << 6 ^ -850509760), groupId);
						command.Parameters.AddWithValue(StringDecoder.Get2(493197347 ^ -773045114 ^ -863267409), MapDualOption((string)rows[i].Values[5]));
						command.Parameters.AddWithValue(StringDecoder.Get2(1016879652 >> 6 ^ 15743050), (string)rows[i].Values[11]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-450545538 ^ -450399940), (string)rows[i].Values[12]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314908029), (string)rows[i].Values[13]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1308798499 ^ 1308682149), (string)rows[i].Values[18]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1042894586 ^ -1043007318), (string)rows[i].Values[10]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559635037), (string)rows[i].Values[16]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-832897196 >> 5 ^ -26173938), (string)rows[i].Values[14]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(434801405)) ^ -434684135), (string)rows[i].Values[15]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-125180007 ^ -125063719), (string)rows[i].Values[17]);
						command.Parameters.AddWithValue(StringDecoder.Get2(~1463199591 ^ -1463065444), (string)rows[i].Values[1]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1222002892), (string)rows[i].Values[3]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-545115440 ^ -545228660), (string)rows[i].Values[4]);
						command.Parameters.AddWithValue(StringDecoder.Get2(168982294 ^ 168836500), MapSingleOption((string)rows[i].Values[20]));
						command.Parameters.AddWithValue(StringDecoder.Get2(1016879652 >> 6 ^ 15743946), NormalizeNumber((string)rows[i].Values[21]));
						command.Parameters.AddWithValue(StringDecoder.Get2(1555794134 ^ 1555677800), (string)rows[i].Values[26]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1308798499 ^ 1308681409), MapCodeListA((string)rows[i].Values[22]));
						command.Parameters.AddWithValue(StringDecoder.Get2(564380650 ^ 564234476), (string)rows[i].Values[23]);
						command.Parameters.AddWithValue(StringDecoder.Get2(580859302 ^ 580746882), (string)rows[i].Values[24]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717371841), (string)rows[i].Values[25]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-145329897 << 2 ^ -581202122), (string)rows[i].Values[19]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410141523), (string)rows[i].Values[27]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-145329897 << 2 ^ -581201984), (string)rows[i].Values[28]);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201748427), ValdaLor.Classes.User.CurrentUser.ID);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1423258344 << 6 ^ -894366256), MapPairedOption((string)rows[i].Values[30]));
						command.Parameters.AddWithValue(StringDecoder.Get2(647633421 >> 4 ^ 40626776), (string)rows[i].Values[31]);
						command.Parameters.AddWithValue(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974262822), (string)rows[i].Values[32]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1308798499 ^ 1308680811), (string)rows[i].Values[33]);
						command.Parameters.AddWithValue(StringDecoder.Get2(223768260 ^ 223617710), (string)rows[i].Values[34]);
						command.Parameters.AddWithValue(StringDecoder.Get2(2144716526 ^ 2144832104), (string)rows[i].Values[35]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1810993441), (string)rows[i].Values[36]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1615516116 ^ 1615378156), (string)rows[i].Values[37]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-450545538 ^ -450404570), firstDate);
						command.Parameters.AddWithValue(StringDecoder.Get2(774274464 ^ 774118106), MapCodeListB((string)rows[i].Values[39]));
						command.Parameters.AddWithValue(StringDecoder.Get2(1579309698 ^ 1579171098), (string)rows[i].Values[40]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1138015777 >> 5 ^ 35439153), MapCodeListC((string)rows[i].Values[41]));
						command.Parameters.AddWithValue(StringDecoder.Get2(537376840 ^ 537255842), MapCodeListD((string)rows[i].Values[42]));
						command.Parameters.AddWithValue(StringDecoder.Get2(-2101873943 ^ -2102027527), MapCodeListE((string)rows[i].Values[43]));
						command.Parameters.AddWithValue(StringDecoder.Get2(545814328 << 4 ^ 142941114), MapCodeListF((string)rows[i].Values[44]));
						command.Parameters.AddWithValue(StringDecoder.Get2(-145329897 << 2 ^ -581194700), MapCodeListG((string)rows[i].Values[45]));
						command.Parameters.AddWithValue(StringDecoder.Get2(-1714738866 ^ -1714863674), (string)rows[i].Values[46]);
						command.Parameters.AddWithValue(StringDecoder.Get2(1308798499 ^ 1308673675), NormalizeNumber((string)rows[i].Values[47]));
						command.Parameters.AddWithValue(StringDecoder.Get2(781149436 ^ 780995634), secondDate);
						command.Parameters.AddWithValue(StringDecoder.Get2(-804649988 >> 5 ^ -25020179), thirdDate);
						command.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586429361), MapBinaryOption((string)rows[i].Values[50]));
						command.Parameters.AddWithValue(StringDecoder.Get2(-321811407 ^ -321666839), (string)rows[i].Values[51]);
						command.Parameters.AddWithValue(StringDecoder.Get2(-1550428689 << 3 ^ 481347178), (string)rows[i].Values[52]);
						// The matched record's ID goes last to fill the final positional
						// placeholder. Moving it changes which record is targeted.
						command.Parameters.AddWithValue(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974261898), existingId);
						command.ExecuteNonQuery();
						rows[i].AddResult = ValdaLor.Forms.AddDBResult.Update;
					}
					else
					{
						// The row matched an existing record, but overwrite is off, so nothing is
						// written for the record itself.
						rows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
					}
				}
				catch (Exception)
				{
					// Any failure in the row, including a bad date cast, lands here and marks just
					// this row. Processing continues with the next row.
					rows[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
					rows[i].Desc = StringDecoder.Get2(-213156707 ^ -213308431);
				}
			}
			// Closed after all rows. Like ImportFirstRows, this routine always returns true.
			DatabaseHelper.MainConnection.Close();
			return true;
		}

		/// <summary>
		/// Two-way mapping: exactly one input string (ordinal, case-sensitive ==) yields the first
		/// result. Everything else, including null and "", yields the second.
		/// </summary>
		private static object MapSingleOption(string value)
		{
			if (value == StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074004032))
			{
				return StringDecoder.Get2(-303464120 ^ -303302966);
			}
			return StringDecoder.Get2(643514842 << 6 ^ -1764603928);
		}

		/// <summary>
		/// Three-way mapping: two recognised inputs each get their own result, and any other text,
		/// null included, becomes "". It is used for index 5 in both wizards.
		/// </summary>
		private static object MapDualOption(string value)
		{
			if (value == StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278384914))
			{
				return StringDecoder.Get2(1275408909 ^ 1275531455);
			}
			if (value == StringDecoder.Get2(564380650 ^ 564257068))
			{
				return StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586402249);
			}
			// An empty string rather than null is returned, so the bound parameter always has a
			// value.
			return "";
		}

		/// <summary>
		/// Turns cell text into an integer rendered back as a string. Text that int.TryParse
		/// rejects, including null, overflow and decimals, yields "0".
		/// </summary>
		private static object NormalizeNumber(string value)
		{
			int number = 0;
			// TryParse uses the current culture and allows surrounding whitespace, so " 42 "
			// becomes 42 while "4.5" and "99999999999" fail and leave 0.
			if (int.TryParse(value, out number))
			{
				// This parses the same text a second time with the same rules. It cannot fail here
				// because TryParse has already succeeded.
				number = int.Parse(value);
			}
			// The number returns as a string, so leading zeros are dropped: "007" becomes "7".
			return number.ToString();
		}

		/// <summary>
		/// Maps code-list text by sequential ordinal comparisons: the first matching branch wins,
		/// and unknown text falls through to a default value. Two of the branches accept either of
		/// two inputs for the same result.
		/// </summary>
		private static object MapCodeListA(string value)
		{
			if (value == StringDecoder.Get2(545814328 << 4 ^ 142935056))
			{
				return StringDecoder.Get2(-1042894586 ^ -1043020138);
			}
			if (value == StringDecoder.Get2(1876806811 ^ 1876933437))
			{
				return StringDecoder.Get2(1555794134 ^ 1555693424);
			}
			if (value == StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201735105))
			{
				return StringDecoder.Get2(788054975 ^ 788182027);
			}
			// Either of these two inputs gives the same result; the next branch works the same
			// way.
			if (value == StringDecoder.Get2(997024041 ^ 997150813) || value == StringDecoder.Get2(558172860 ^ 558333302))
			{
				return StringDecoder.Get2(-545115440 ^ -545258588);
			}
			if (value == StringDecoder.Get2(1381694327 ^ 1381534889) || value == StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649684889))
			{
				return StringDecoder.Get2(1369725996 << 3 ^ -1927244098);
			}
			if (value == StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121837876))
			{
				return StringDecoder.Get2(969334008 ^ 969188588);
			}
			if (value == StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792745656))
			{
				return StringDecoder.Get2(558172860 ^ 558330526);
			}
			// Any text not matched above, including null and "", gets this default.
			return StringDecoder.Get2(-929602541 ^ -929737369);
		}

		/// <summary>
		/// Two accepted inputs share one result, and everything else gets the other. It is used for
		/// index 20 in the first wizard and index 30 in the second.
		/// </summary>
		private static object MapPairedOption(string value)
		{
			if (value == StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104161739) || value == StringDecoder.Get2(-914008597 ^ -913887813))
			{
				return StringDecoder.Get2(-1569888118 ^ -1569779534);
			}
			return StringDecoder.Get2(2144716526 ^ 2144856754);
		}

		/// <summary>
		/// The largest lookup, with 18 single-input branches checked top to bottom and a default
		/// for anything unmatched. Comparisons are exact and case-sensitive, so "abc" and "ABC" are
		/// different inputs.
		/// </summary>
		private static object MapCodeListB(string value)
		{
			if (value == StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1607739438))
			{
				return StringDecoder.Get2(-1423258344 << 6 ^ -894353826);
			}
			if (value == StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233643313))
			{
				return StringDecoder.Get2(1922056601 ^ 1922185711);
			}
			if (value == StringDecoder.Get2(-1857935498 ^ -1858052114))
			{
				return StringDecoder.Get2(537376840 ^ 537247952);
			}
			if (value == StringDecoder.Get2(-1691012628 << 6 ^ -850525260))
			{
				return StringDecoder.Get2(-1685278616 ^ -1685141284);
			}
			if (value == StringDecoder.Get2(580859302 ^ 580734322))
			{
				return StringDecoder.Get2(1369725996 << 3 ^ -1927243340);
			}
			if (value == StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244098765))
			{
				return StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104161543);
			}
			if (value == StringDecoder.Get2(-1218831053 ^ -1218964893))
			{
				return StringDecoder.Get2(unchecked(-(434801405)) ^ -434668973);
			}
			if (value == StringDecoder.Get2(-299622970 ^ -299473706))
			{
				return StringDecoder.Get2(-765252198 ^ -765373302);
			}
			if (value == StringDecoder.Get2(-1569888118 ^ -1569779280))
			{
				return StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278366874);
			}
			if (value == StringDecoder.Get2(969334008 ^ 969188774))
			{
				return StringDecoder.Get2(754567884 << 3 ^ 1741434686);
			}
			if (value == StringDecoder.Get2(1394496017 ^ 1394355089))
			{
				return StringDecoder.Get2(-1042894586 ^ -1043019642);
			}
			if (value == StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193843638))
			{
				return StringDecoder.Get2(2144716526 ^ 2144845694);
			}
			if (value == StringDecoder.Get2(558172860 ^ 558330652))
			{
				return StringDecoder.Get2(-583855799 ^ -583964439);
			}
			if (value == StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866517457))
			{
				return StringDecoder.Get2(-303464120 ^ -303302408);
			}
			if (value == StringDecoder.Get2(-795374883 ^ -795479275))
			{
				return StringDecoder.Get2(-303464120 ^ -303302528);
			}
			if (value == StringDecoder.Get2(483099668 ^ 482999758))
			{
				return StringDecoder.Get2(-321811407 ^ -321653269);
			}
			if (value == StringDecoder.Get2(-321811407 ^ -321653281))
			{
				return StringDecoder.Get2(483099668 ^ 482999802);
			}
			if (value == StringDecoder.Get2(223768260 ^ 223614782))
			{
				return StringDecoder.Get2(-1436383079 ^ -1436487325);
			}
			// Fallback for any text none of the 18 branches matched.
			return StringDecoder.Get2(-939854242 ^ -939998152);
		}

		/// <summary>
		/// Five branches, one of which accepts two alternative inputs, plus a default. It is used
		/// for index 41 of the second wizard.
		/// </summary>
		private static object MapCodeListC(string value)
		{
			if (value == StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243970163))
			{
				return StringDecoder.Get2(647633421 >> 4 ^ 40489962);
			}
			if (value == StringDecoder.Get2(1275408909 ^ 1275545623))
			{
				return StringDecoder.Get2(176115720 ^ 175974930);
			}
			if (value == StringDecoder.Get2(1033048344 ^ 1032940370))
			{
				return StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866517547);
			}
			// Both alternatives here lead to the same stored value.
			if (value == StringDecoder.Get2(-914008597 ^ -913887355) || value == StringDecoder.Get2(-1773599382 ^ -1773436980))
			{
				return StringDecoder.Get2(1394496017 ^ 1394354359);
			}
			if (value == StringDecoder.Get2(1555794134 ^ 1555690386))
			{
				return StringDecoder.Get2(1394496017 ^ 1394354517);
			}
			return StringDecoder.Get2(-1423258344 << 6 ^ -894225334);
		}

		/// <summary>
		/// Six single-input branches plus a default, used for index 42.
		/// </summary>
		private static object MapCodeListD(string value)
		{
			if (value == StringDecoder.Get2(-778106205 ^ -778225455))
			{
				return StringDecoder.Get2(1891894455 << 1 ^ -511034596);
			}
			if (value == StringDecoder.Get2(997024041 ^ 997137141))
			{
				return StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075508892);
			}
			if (value == StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42049713))
			{
				return StringDecoder.Get2(1061460707 ^ 1061609737);
			}
			if (value == StringDecoder.Get2(-213156707 ^ -213317781))
			{
				return StringDecoder.Get2(2047778793 ^ 2047665183);
			}
			if (value == StringDecoder.Get2(-988135319 ^ -988267409))
			{
				return StringDecoder.Get2(-545115440 ^ -545239338);
			}
			if (value == StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792764668))
			{
				return StringDecoder.Get2(~-837411601 ^ 837538166);
			}
			return StringDecoder.Get2(-1730860563 ^ -1730733153);
		}

		/// <summary>
		/// Five single-input branches plus a default, used for index 43.
		/// </summary>
		private static object MapCodeListE(string value)
		{
			if (value == StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1222002444))
			{
				return StringDecoder.Get2(-795374883 ^ -795494309);
			}
			if (value == StringDecoder.Get2(-321811407 ^ -321654747))
			{
				return StringDecoder.Get2(1138015777 >> 5 ^ 35445221);
			}
			if (value == StringDecoder.Get2(-145329897 << 2 ^ -581191564))
			{
				return StringDecoder.Get2(1473892843 ^ 1474014659);
			}
			if (value == StringDecoder.Get2(1369725996 << 3 ^ -1927243114))
			{
				return StringDecoder.Get2(483099668 ^ 483000290);
			}
			if (value == StringDecoder.Get2(-2059506949 >> 3 ^ -257576599))
			{
				return StringDecoder.Get2(564380650 ^ 564248540);
			}
			return StringDecoder.Get2(483099668 ^ 482981522);
		}

		/// <summary>
		/// Ten branches plus a default, used for index 44. Each of the first seven accepts either
		/// of two inputs, and the last three accept one each.
		/// </summary>
		private static object MapCodeListF(string value)
		{
			// The first input tested here is the same expression as the second wizard's sample
			// table entry at index 44, so that sample value maps to this branch's result.
			if (value == StringDecoder.Get2(781149436 ^ 781129398) || value == StringDecoder.Get2(-213156707 ^ -213319457))
			{
				return StringDecoder.Get2(1156651636 ^ 1156802102);
			}
			if (value == StringDecoder.Get2(545814328 << 4 ^ 142938074) || value == StringDecoder.Get2(-213156707 ^ -213319433))
			{
				return StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233642285);
			}
			if (value == StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278368024) || value == StringDecoder.Get2(483099668 ^ 482998488))
			{
				return StringDecoder.Get2(1922056601 ^ 1922186581);
			}
			if (value == StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438256704) || value == StringDecoder.Get2(-215354698 ^ -215249344))
			{
				return StringDecoder.Get2(-1206498048 ^ -1206636042);
			}
			if (value == StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104162555) || value == StringDecoder.Get2(720940510 ^ 721080570))
			{
				return StringDecoder.Get2(102974910 ^ 102840474);
			}
			if (value == StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497950347) || value == StringDecoder.Get2(-1491130382 ^ -1491248594))
			{
				return StringDecoder.Get2(825172446 ^ 825056258);
			}
			if (value == StringDecoder.Get2(unchecked(-(575268988)) ^ -575379032) || value == StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077529101))
			{
				return StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649686779);
			}
			// From here on each branch accepts a single input.
			if (value == StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077529483))
			{
				return StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717385111);
			}
			if (value == StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084827127))
			{
				return StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438257654);
			}
			if (value == StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792747318))
			{
				return StringDecoder.Get2(1033048344 ^ 1032941236);
			}
			return StringDecoder.Get2(-545115440 ^ -545239406);
		}

		/// <summary>
		/// Five single-input branches plus a default, used for index 45.
		/// </summary>
		private static object MapCodeListG(string value)
		{
			if (value == StringDecoder.Get2(-317707171 ^ -317543333))
			{
				return StringDecoder.Get2(2047778793 ^ 2047614959);
			}
			if (value == StringDecoder.Get2(643514842 << 6 ^ -1764604902))
			{
				return StringDecoder.Get2(1655987254 ^ 1656123052);
			}
			if (value == StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866580547))
			{
				return StringDecoder.Get2(-299622970 ^ -299459100);
			}
			if (value == StringDecoder.Get2(1249832216 ^ 1249697662))
			{
				return StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792764668);
			}
			if (value == StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074067448))
			{
				return StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -520078348);
			}
			return StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559620373);
		}

		/// <summary>
		/// Two-way mapping: one exact input gives the first value, and anything else, including an
		/// empty cell, gives the second. It is used for index 27 in the first wizard and index 50
		/// in the second.
		/// </summary>
		private static object MapBinaryOption(string value)
		{
			if (value == StringDecoder.Get2(-9440286 << 3 ^ -75686056))
			{
				return StringDecoder.Get2(969334008 ^ 969170096);
			}
			return StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866538709);
		}
	}
}
