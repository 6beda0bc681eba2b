/*
 * Builds one printable page as a single string by appending fixed fragments from StringTable
 * around caller-supplied labels, values, column headers and rows, with display flags from
 * Utils.DisplayData deciding which blocks and columns appear. BuildPageStart opens the page and
 * hands back the fonts and page style that later steps reuse, and BuildPageEnd closes it with that
 * same style. The output order is fixed: title, two detail blocks, the main table header, its
 * rows, a totals row, single label/value lines, the caller's footer, signatures, a contact line
 * and the print date. Header cells and body cells go through the same sequence of flag tests, so a
 * hidden column is missing from both. A description column stretches by a computed span to cover
 * the room that hidden columns leave.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ValdaLor.Code;
using ValdaLor.Controls;
using fP2O7wPF2EidqtVvRWs;
using PersianDateTools;
using RMrZNBinndhGAHwIIO4;
using StringTable = StringConstantDecoder.StringTable;

namespace FactorPrinting
{
	internal partial class ReceiptBuilder : BaseReportBuilder
	{
		/// <summary>
		/// labels and values are parallel lists read by index. Entries 0 and 1 go to
		/// BuildPageStart, 2 to 8 fill a detail block, and 9, 15 to 17, 19 and 20 feed the totals
		/// row. Entries 10 to 14, 18 and 21 become single lines, and 22 and 23 are read only when
		/// labels holds more than 22 entries. labels[12] and values[12] are read on every call, so
		/// both lists need at least 13 entries. headers names the columns of rows by position.
		/// </summary>
		public static string BuildFactorText(string title, List<string> headers, List<string[]> rows, bool isCompact, List<string> labels, List<string> values, string footerHtml)
		{
			// The on/off checks below read displayInfo, while FactorRasmi and TaxText are read
			// through Utils.DisplayData directly. For most flags, 2 means the item is shown and
			// any other value hides it. For table columns, a hidden one also widens the
			// description cell.
			DisplayInfo displayInfo = Utils.DisplayData;
			// pageStyle is filled by BuildPageStart. It is passed back into the print-date line
			// and into BuildPageEnd, so the page is closed with the style it was opened with.
			string pageStyle = "";
			// The array is only a placeholder, because BuildPageStart replaces it through its out
			// parameter. From the returned set, index 3 styles labels, headers and totals, and
			// index 4 styles table body cells. Indexes 1 and 2 style the phone and address in the
			// contact line.
			Font[] fonts = new Font[5];
			// Nothing is edited after it is appended, so the order of the Append calls below is
			// exactly the order of the output.
			StringBuilder stringBuilder = new StringBuilder();
			// This must run before anything reads fonts or pageStyle, since both out values are
			// only valid after it. It consumes the first two label/value pairs.
			stringBuilder.Append(BaseReportBuilder.BuildPageStart(isCompact, out fonts, out pageStyle, labels[0], values[0], labels[1], values[1]));
			// Argument-free fragments like this one are fixed text from StringTable. Only the
			// computed key chooses which entry is appended.
			stringBuilder.Append(StringTable.Get(847514567 ^ 847541271));
			// The style rule built here comes from fonts[4], the same font later passed to
			// StyledText for every body cell of the main table.
			stringBuilder.Append(BaseReportBuilder.FontStyleCss(fonts[4]) + StringTable.Get(unchecked(-1076932506 - 1012060963) ^ -2088960659));
			stringBuilder.Append(StringTable.Get(-924100811 << 3 ^ 1196955782));
			stringBuilder.Append(StringTable.Get(-293077638 >> 4 ^ -18284627));
			// The title is the first content, styled with fonts[3]. The same title string is
			// tested again later with Contains, once to choose the order of the detail blocks and
			// once to choose the signature layout.
			stringBuilder.Append(StringTable.Get(unchecked(1474684329 - -862105131) ^ -1958071660) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(title)) + StringTable.Get(-806417648 << 1 ^ -1612813970));
			stringBuilder.Append(StringTable.Get(-2140162317 ^ -2140195231));
			// This test chooses between two arrangements of the same content. When the title
			// contains this table text, the caller's labels[2]–labels[8] block comes first and the
			// block built from displayInfo's own fields follows. Otherwise the displayInfo block
			// comes first. A field added to one branch has to be added to the other to keep both
			// layouts alike.
			if (title.Contains(StringTable.Get(-1352991795 ^ -1353163559)))
			{
				stringBuilder.Append(StringTable.Get(-181157355 ^ 2104677707 ^ -2008967388));
				// A fixed heading, styled with fonts[3], opens the caller-supplied block.
				stringBuilder.Append(StringTable.Get(1588834093 << 1 ^ -1117395736) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(668603203 ^ 668510637))) + StringTable.Get(~-1909933156 ^ 1909930797));
				stringBuilder.Append(StringTable.Get(1442898163 ^ 1442865249));
				stringBuilder.Append(StringTable.Get(-1560222357 >> 4 ^ -97481172));
				// Each field is a label passed through StyledText with fonts[3], followed by its
				// value appended without StyledText. The value therefore takes whatever styling
				// the surrounding fragments give it.
				stringBuilder.Append(StringTable.Get(1747864733 ^ 162316565 ^ 1635792518) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[2])) + StringTable.Get(-783869887 ^ -783849713));
				// values[2] pairs with labels[2]. Every pair in this block uses the same index on
				// both lists.
				stringBuilder.Append(StringTable.Get(unchecked(407699611 + -1914905425) ^ -1507105230) + PersianDateHelper.NumberForDisplay(values[2]) + StringTable.Get(-512265813 ^ -512291099));
				stringBuilder.Append(StringTable.Get(1271511755 ^ 1271595305) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[3])) + StringTable.Get(125435979 ^ 125468421));
				stringBuilder.Append(unchecked(StringTable.Get(1474684329 - -862105131 ^ -1958074314) + PersianDateHelper.NumberForDisplay(values[3]) + StringTable.Get(-(-110542198) ^ 110543416)));
				stringBuilder.Append(StringTable.Get(~1240774897 ^ -1240859412) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[4])) + StringTable.Get(~-655756775 ^ 655782568));
				stringBuilder.Append(StringTable.Get(1219736658 ^ 1219563440) + PersianDateHelper.NumberForDisplay(values[4]) + StringTable.Get(1219736658 ^ 1219742492));
				// Argument-free fragments such as this one sit between groups of fields. The
				// grouping is fixed: indexes 2 to 4, then 5 to 7, then 8 on its own.
				stringBuilder.Append(StringTable.Get(-2036258087 ^ -2036225461));
				stringBuilder.Append(StringTable.Get(unchecked(-909526423 + 1677797328) ^ 768238147));
				stringBuilder.Append(StringTable.Get(-1411338596 ^ -1411246702) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[5])) + StringTable.Get(unchecked(-931206046 + -529005151) ^ -1460236979));
				stringBuilder.Append(StringTable.Get(1813038607 ^ -479447046 ^ -1887548787) + PersianDateHelper.NumberForDisplay(values[5]) + StringTable.Get(137792973 ^ 137818755));
				stringBuilder.Append(StringTable.Get(-1673315115 ^ -1673427145) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[6])) + StringTable.Get(-1939415178 << 1 ^ 416137634));
				stringBuilder.Append(StringTable.Get(1950249803 ^ 1950140585) + PersianDateHelper.NumberForDisplay(values[6]) + StringTable.Get(1021391892 << 5 ^ -1675166258));
				stringBuilder.Append(StringTable.Get(392541056 ^ 392628322) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[7])) + StringTable.Get(1888826612 ^ 1888832442));
				stringBuilder.Append(StringTable.Get(-661086194 ^ -660988948) + PersianDateHelper.NumberForDisplay(values[7]) + StringTable.Get(687706307 ^ 687730573));
				stringBuilder.Append(StringTable.Get(831825777 ^ 831793123));
				stringBuilder.Append(StringTable.Get(268121858 ^ 268154744));
				// Index 8 closes the caller's block. Its surrounding fragments differ from the
				// earlier pairs, so it is kept as a group of one.
				stringBuilder.Append(StringTable.Get(-1352991795 ^ -1353170749) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[8])) + StringTable.Get(unchecked(480949236 + 2061011894) ^ -1753005852));
				stringBuilder.Append(StringTable.Get(unchecked(-(264550380)) ^ -264637408) + PersianDateHelper.NumberForDisplay(values[8]) + StringTable.Get(1400989908 ^ 1400969114));
				stringBuilder.Append(StringTable.Get(unchecked(967542733 - 1244800647) ^ -277225004));
				// The second block starts here under its own fixed heading. It draws its values
				// from displayInfo rather than from the caller's lists.
				stringBuilder.Append(StringTable.Get(-1070588509 ^ -1070555687));
				stringBuilder.Append(StringTable.Get(~1388643622 ^ -1388822421) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(1435458378 >> 5 ^ 45008452))) + StringTable.Get(1890519778 ^ 1890547116));
				stringBuilder.Append(StringTable.Get(752690289 ^ 752723171));
				stringBuilder.Append(StringTable.Get(unchecked(-1737359063 - 763331452) ^ 1794309591));
				// The label placed before SellerText depends on whether CompanyType equals this
				// table value. Either way, SellerText itself is appended next. The same kind of
				// test picks the labels for NationalCodeText and ShShText below, each with its own
				// comparison string.
				if (displayInfo.CompanyType == StringTable.Get(125435979 ^ 125455173))
				{
					stringBuilder.Append(StringTable.Get(-1087096609 ^ -1086946351) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(-920743133 ^ -920899681))) + StringTable.Get(unchecked(480949236 + 2061011894) ^ -1753005852));
				}
				else
				{
					stringBuilder.Append(StringTable.Get(~959779460 ^ -959949195) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(unchecked(-1008641154 - 1656969963) ^ 1629273161))) + StringTable.Get(-229943251 ^ -229955741));
				}
				// Fields from displayInfo go through NumberForDisplay just like the caller's
				// values, but are not wrapped in StyledText.
				stringBuilder.Append(StringTable.Get(-1939415178 << 1 ^ 416220564) + PersianDateHelper.NumberForDisplay(displayInfo.SellerText) + StringTable.Get(687706307 ^ 687730573));
				// The label for EconomicalCodeText is the caller's labels[3]. Below, labels[6],
				// labels[7] and labels[8] label the postal code, phone and address, so these
				// caller labels serve both blocks.
				stringBuilder.Append(StringTable.Get(~1240774897 ^ -1240859412) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[3])) + StringTable.Get(-288862673 ^ -497369080 ^ 210956649));
				stringBuilder.Append(StringTable.Get(unchecked(-(1550538775)) ^ -1550443509) + PersianDateHelper.NumberForDisplay(displayInfo.EconomicalCodeText) + StringTable.Get(-1087096609 ^ -1087092847));
				if (displayInfo.CompanyType == StringTable.Get(-1087096609 ^ -1087081519))
				{
					stringBuilder.Append(StringTable.Get(-1766327757 ^ -1766506031) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(-920743133 ^ -920682977))) + StringTable.Get(~1388643622 ^ -1388673641));
				}
				else
				{
					stringBuilder.Append(StringTable.Get(-183353815 ^ -183466549) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(1223701918 ^ 1223854438))) + StringTable.Get(1086053820 ^ 1086038770));
				}
				// NationalCodeText follows its CompanyType-dependent label, in the same way as
				// SellerText.
				stringBuilder.Append(StringTable.Get(-432151725 ^ -432056143) + PersianDateHelper.NumberForDisplay(displayInfo.NationalCodeText) + StringTable.Get(268121858 ^ 268126284));
				stringBuilder.Append(StringTable.Get(unchecked(967542733 - 1244800647) ^ -277225004));
				stringBuilder.Append(StringTable.Get(~1388643622 ^ -1388676445));
				if (displayInfo.CompanyType == StringTable.Get(920982133 ^ -1663520258 ^ -1438783355))
				{
					stringBuilder.Append(StringTable.Get(-207123474 ^ -207277856) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(502844094 ^ -1985530637 ^ -1805774079))) + StringTable.Get(-512265813 ^ -512291099));
				}
				else
				{
					stringBuilder.Append(StringTable.Get(-924100811 << 3 ^ 1196950182) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(1588834093 << 1 ^ -1117396140))) + StringTable.Get(-1163941655 ^ -1163929689));
				}
				// ShShText is written after a label chosen by the third CompanyType test in this
				// block.
				stringBuilder.Append(StringTable.Get(-512265813 ^ -512374061) + PersianDateHelper.NumberForDisplay(displayInfo.ShShText) + StringTable.Get(1219736658 ^ 1219742492));
				stringBuilder.Append(StringTable.Get(-1278716175 ^ -1278546669) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[6])) + StringTable.Get(-120387606 << 6 ^ 885097934));
				stringBuilder.Append(StringTable.Get(-133767536 ^ 36830804 ^ -97150170) + PersianDateHelper.NumberForDisplay(displayInfo.PostalCodeText) + StringTable.Get(~-21587197 ^ 21568434));
				stringBuilder.Append(StringTable.Get(1889247218 ^ 1889084432) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[7])) + StringTable.Get(-207123474 ^ -207096672));
				stringBuilder.Append(StringTable.Get(502844094 ^ -1985530637 ^ -1805826641) + PersianDateHelper.NumberForDisplay(displayInfo.TelText) + StringTable.Get(-183353815 ^ -183352985));
				stringBuilder.Append(StringTable.Get(-543679050 ^ -1825692186 ^ 1287043266));
				stringBuilder.Append(StringTable.Get(1685323358 ^ 1685290532));
				stringBuilder.Append(StringTable.Get(668603203 ^ 668510285) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[8])) + StringTable.Get(unchecked(67220840 - -526798340) ^ 594050082));
				// AddressText is the last displayInfo field in this arrangement, and the table
				// section follows right after the closing fragment.
				stringBuilder.Append(StringTable.Get(-512265813 ^ -512373345) + PersianDateHelper.NumberForDisplay(displayInfo.AddressText) + StringTable.Get(14439196 ^ 138171648 ^ 148928850));
				stringBuilder.Append(StringTable.Get(unchecked(-(1550538775)) ^ -1550571653));
			}
			else
			{
				// This is the reverse arrangement. The displayInfo block comes first under its own
				// heading, with the same CompanyType-dependent label choices and the same shared
				// caller labels as in the other branch.
				stringBuilder.Append(StringTable.Get(~1240774897 ^ -1240742028));
				stringBuilder.Append(unchecked(StringTable.Get(-1298872017 ^ -1298762851) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(460574930 + 129636458 ^ 590304210))) + StringTable.Get(-909526423 + 1677797328 ^ 768253303)));
				stringBuilder.Append(StringTable.Get(-133767536 ^ 36830804 ^ -97017770));
				stringBuilder.Append(StringTable.Get(268121858 ^ 268154744));
				if (displayInfo.CompanyType == StringTable.Get(125435979 ^ 125455173))
				{
					stringBuilder.Append(StringTable.Get(-288862673 ^ -497369080 ^ 210777385) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(920982133 ^ -1663520258 ^ -1438703817))) + StringTable.Get(unchecked(-1008641154 - 1656969963) ^ 1629388765));
				}
				else
				{
					stringBuilder.Append(StringTable.Get(-1405359426 >> 3 ^ -175782311) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(-517890780 ^ -517791234))) + StringTable.Get(-120387606 << 6 ^ 885097934));
				}
				// SellerText is appended right after its label, exactly as in the other branch.
				stringBuilder.Append(StringTable.Get(unchecked(67220840 - -526798340) ^ 594196500) + PersianDateHelper.NumberForDisplay(displayInfo.SellerText) + StringTable.Get(-934858916 ^ -934850542));
				stringBuilder.Append(StringTable.Get(-229943251 ^ -230038577) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[3])) + StringTable.Get(-207123474 ^ -207096672));
				stringBuilder.Append(StringTable.Get(unchecked(-(260829473)) ^ -260655811) + PersianDateHelper.NumberForDisplay(displayInfo.EconomicalCodeText) + StringTable.Get(~1240774897 ^ -1240778688));
				if (displayInfo.CompanyType == StringTable.Get(~-1705848206 ^ 1705862787))
				{
					stringBuilder.Append(StringTable.Get(-1682998072 ^ -1683110102) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(-1352991795 ^ -1352984847))) + StringTable.Get(920982133 ^ -1663520258 ^ -1438786363));
				}
				else
				{
					stringBuilder.Append(StringTable.Get(-1560222357 >> 4 ^ -97339980) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(668603203 ^ 668512187))) + StringTable.Get(1860433567 ^ 1860405713));
				}
				// NationalCodeText and then ShShText follow, each after a label picked by its own
				// CompanyType comparison.
				stringBuilder.Append(StringTable.Get(-476868063 ^ -477025853) + PersianDateHelper.NumberForDisplay(displayInfo.NationalCodeText) + StringTable.Get(-974466769 ^ -974475679));
				stringBuilder.Append(StringTable.Get(-476868063 ^ -476900685));
				stringBuilder.Append(StringTable.Get(328235732 ^ 328268462));
				if (displayInfo.CompanyType == StringTable.Get(1517575387 ^ 1517557717))
				{
					stringBuilder.Append(StringTable.Get(1747864733 ^ 162316565 ^ 1635792518) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(1021391892 << 5 ^ -1675137076))) + StringTable.Get(-924100811 << 3 ^ 1197131494));
				}
				else
				{
					stringBuilder.Append(StringTable.Get(-229943251 ^ -230038749) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(-1352991795 ^ -1353169213))) + StringTable.Get(1588834093 << 1 ^ -1117314796));
				}
				stringBuilder.Append(StringTable.Get(831825777 ^ 831921161) + PersianDateHelper.NumberForDisplay(displayInfo.ShShText) + StringTable.Get(unchecked(1474684329 - -862105131) ^ -1958155110));
				stringBuilder.Append(StringTable.Get(687706307 ^ 687811361) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[6])) + StringTable.Get(328235732 ^ 328205722));
				stringBuilder.Append(StringTable.Get(~331113811 ^ -331275954) + PersianDateHelper.NumberForDisplay(displayInfo.PostalCodeText) + StringTable.Get(505978340 ^ 505995946));
				stringBuilder.Append(unchecked(StringTable.Get(-(-475812767) ^ 475981949) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[7])) + StringTable.Get(-(-475812767) ^ 475802833)));
				stringBuilder.Append(StringTable.Get(1726766220 ^ 1726932846) + PersianDateHelper.NumberForDisplay(displayInfo.TelText) + StringTable.Get(-520150601 ^ -520134919));
				stringBuilder.Append(StringTable.Get(-934858916 ^ -934826034));
				stringBuilder.Append(StringTable.Get(unchecked(-(1622014070)) ^ -1621981200));
				stringBuilder.Append(StringTable.Get(-806417648 << 1 ^ -1612927698) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[8])) + StringTable.Get(unchecked(1455665445 + 1897036839) ^ -942255614));
				stringBuilder.Append(StringTable.Get(562579760 ^ -1562910851 ^ -2091046279) + PersianDateHelper.NumberForDisplay(displayInfo.AddressText) + StringTable.Get(-229943251 ^ -229955741));
				stringBuilder.Append(StringTable.Get(774601052 ^ 774633934));
				// The caller's block comes second here, under its own heading, keeping the same
				// index order of 2 to 4, 5 to 7, then 8.
				stringBuilder.Append(StringTable.Get(-1766327757 ^ -1766360503));
				stringBuilder.Append(StringTable.Get(137792973 ^ 137639807) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(StringTable.Get(-1568589172 << 2 ^ -1979296082))) + StringTable.Get(125435979 ^ 125468421));
				stringBuilder.Append(StringTable.Get(1234763005 ^ 1234730095));
				stringBuilder.Append(StringTable.Get(725010884 ^ 724978110));
				// The label/value pattern is the same as in the other branch: the label is styled
				// with fonts[3] and the value is appended through NumberForDisplay only.
				stringBuilder.Append(StringTable.Get(-293077638 >> 4 ^ -18168615) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[2])) + StringTable.Get(~1572177206 ^ -1572207225));
				stringBuilder.Append(StringTable.Get(~-1148442701 ^ 1148281652) + PersianDateHelper.NumberForDisplay(values[2]) + StringTable.Get(unchecked(460574930 + 129636458) ^ 590190194));
				stringBuilder.Append(StringTable.Get(1442898163 ^ 1442994961) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[3])) + StringTable.Get(-1197867774 ^ -1197899188));
				stringBuilder.Append(StringTable.Get(-2036258087 ^ -2036100805) + PersianDateHelper.NumberForDisplay(values[3]) + StringTable.Get(1442898163 ^ 1442881469));
				stringBuilder.Append(StringTable.Get(-391289049 ^ -391127867) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[4])) + StringTable.Get(unchecked(460574930 + 129636458) ^ 590190194));
				stringBuilder.Append(StringTable.Get(-1405359426 >> 3 ^ -175782219) + PersianDateHelper.NumberForDisplay(values[4]) + StringTable.Get(-1087096609 ^ -1087092847));
				stringBuilder.Append(StringTable.Get(-120387606 << 6 ^ 885094930));
				stringBuilder.Append(StringTable.Get(-1568589172 << 2 ^ -1979422134));
				stringBuilder.Append(StringTable.Get(-1125571771 ^ -1125410741) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[5])) + StringTable.Get(-207123474 ^ -207096672));
				stringBuilder.Append(StringTable.Get(137792973 ^ 137639605) + PersianDateHelper.NumberForDisplay(values[5]) + StringTable.Get(-517940139 ^ -517954789));
				stringBuilder.Append(StringTable.Get(1950249803 ^ 1950140585) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[6])) + StringTable.Get(-391289049 ^ -391309207));
				stringBuilder.Append(StringTable.Get(-1215346474 ^ -1215433932) + PersianDateHelper.NumberForDisplay(values[6]) + StringTable.Get(1726766220 ^ 1726751682));
				stringBuilder.Append(StringTable.Get(unchecked(-909526423 + 1677797328) ^ 768104923) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[7])) + StringTable.Get(-1673315115 ^ -1673313381));
				stringBuilder.Append(StringTable.Get(342601997 >> 3 ^ 42978755) + PersianDateHelper.NumberForDisplay(values[7]) + StringTable.Get(-2038407803 ^ -2038422837));
				stringBuilder.Append(StringTable.Get(-1673315115 ^ -1673282489));
				stringBuilder.Append(StringTable.Get(1950249803 ^ 1950282545));
				stringBuilder.Append(StringTable.Get(-120387606 << 6 ^ 885211534) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[8])) + StringTable.Get(1950249803 ^ 1950223365));
				stringBuilder.Append(StringTable.Get(~-180743150 ^ 180836313) + PersianDateHelper.NumberForDisplay(values[8]) + StringTable.Get(-207123474 ^ -207096672));
				stringBuilder.Append(StringTable.Get(-1405359426 >> 3 ^ -175637051));
			}
			// descriptionSpan starts at 1 and grows by one for each hidden optional column, so the
			// description cells in the header and in every row cover the space those columns would
			// have used. Example: FactorRow and FactorUnit hidden, the rest shown, and FactorRasmi
			// 5 with FactorEndTime hidden gives 1 + 1 + 1 + 2 = 5.
			int descriptionSpan = 1;
			// Each flag counted here is the same flag that the header and row loops use to skip
			// the matching column. The span and the visible columns therefore always agree.
			if (displayInfo.FactorRow != 2)
			{
				descriptionSpan++;
			}
			if (displayInfo.FactorProductCode != 2)
			{
				descriptionSpan++;
			}
			if (displayInfo.FactorCount != 2)
			{
				descriptionSpan++;
			}
			if (displayInfo.FactorUnit != 2)
			{
				descriptionSpan++;
			}
			if (displayInfo.FactorAmountFi != 2)
			{
				descriptionSpan++;
			}
			if (displayInfo.FactorStartTime != 2)
			{
				descriptionSpan++;
			}
			if (displayInfo.FactorServiceFi != 2)
			{
				descriptionSpan++;
			}
			// The mode column adds 2 when hidden because, in both loops, one flag controls two
			// headers for that mode: the mode-specific header and the shared header tested near
			// the end. For mode 5 the flag is FactorEndTime, for 6 it is DiscountUnit, and for 7
			// it is ShopPrice. FactorRasmi values other than 5, 6 and 7 add nothing.
			if (Utils.DisplayData.FactorRasmi == 5)
			{
				if (displayInfo.FactorEndTime != 2)
				{
					descriptionSpan += 2;
				}
			}
			else if (Utils.DisplayData.FactorRasmi == 6)
			{
				if (displayInfo.DiscountUnit != 2)
				{
					descriptionSpan += 2;
				}
			}
			else if (Utils.DisplayData.FactorRasmi == 7 && displayInfo.ShopPrice != 2)
			{
				descriptionSpan += 2;
			}
			// In the header row, each entry of headers is matched against known names in a fixed
			// order, and a header that matches none is left out. The row loop below repeats this
			// order with the same flags, which keeps each cell under its header.
			stringBuilder.Append(StringTable.Get(137792973 ^ 137760183));
			foreach (string header in headers)
			{
				// Optional columns are written only when their flag is 2. On any other value
				// nothing is written, and descriptionSpan has already counted the gap.
				if (header == StringTable.Get(-1673315115 ^ -1673323441))
				{
					if (displayInfo.FactorRow == 2)
					{
						stringBuilder.Append(StringTable.Get(1685323358 ^ 1685150730) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(~-655756775 ^ 655782568));
					}
				}
				else
				{
					if (header == StringTable.Get(-1492452662 ^ -1492460948))
					{
						if (displayInfo.FactorProductCode == 2)
						{
							stringBuilder.Append(StringTable.Get(1890519778 ^ 1890429042) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(unchecked(1455665445 + 1897036839) ^ -942255614));
						}
						// Each continue ends the tests for a header once it has matched, so it
						// cannot also match a later branch.
						continue;
					}
					// A header matching any of these four names is always written, with
					// descriptionSpan inserted between two fragments. This is the column that
					// absorbs the width of hidden columns.
					if (unchecked(header == StringTable.Get(-1298872017 ^ -1298863787) || header == StringTable.Get(-2010445856 - -951348322 ^ -1059203442) || header == StringTable.Get(~1388643622 ^ -1388635051) || header == StringTable.Get(-(1622014070) ^ -1622006748)))
					{
						stringBuilder.Append(StringTable.Get(~1240774897 ^ -1240865166) + descriptionSpan.ToString() + StringTable.Get(unchecked(-1008641154 - 1656969963) ^ 1629266557) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(1442898163 ^ 1442881469));
						continue;
					}
					// Two different header names share the FactorCount flag.
					if (header == StringTable.Get(-1766327757 ^ -1766335861) || header == StringTable.Get(-133767536 ^ 36830804 ^ -97058032))
					{
						if (displayInfo.FactorCount == 2)
						{
							stringBuilder.Append(StringTable.Get(-1568589172 << 2 ^ -1979299524) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(unchecked(1735793543 - 1373995922) ^ 361818299));
						}
						continue;
					}
					// The unit header depends on FactorUnit, and the next two on FactorAmountFi
					// and FactorStartTime, the same flags counted into descriptionSpan.
					if (header == StringTable.Get(1860433567 ^ 1860425305))
					{
						if (displayInfo.FactorUnit == 2)
						{
							stringBuilder.Append(StringTable.Get(1435458378 >> 5 ^ 45013462) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(1889247218 ^ 1889263804));
						}
						continue;
					}
					if (header == StringTable.Get(unchecked(440283672 + 2142834922) ^ -1711840304))
					{
						if (displayInfo.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.Get(14439196 ^ 138171648 ^ 149071120) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(2016924491 ^ 2016914437));
						}
						continue;
					}
					if (header == StringTable.Get(-1568589172 << 2 ^ -1979397332))
					{
						if (displayInfo.FactorStartTime == 2)
						{
							stringBuilder.Append(StringTable.Get(-543679050 ^ -1825692186 ^ 1286904668) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(-924100811 << 3 ^ 1197131494));
						}
						continue;
					}
					// In mode 5, these names follow FactorEndTime and stop here. In other modes
					// there is no continue, so the header falls through to the tests below and is
					// dropped unless one of them matches.
					if (header == StringTable.Get(1889247218 ^ 1889255132) || header == StringTable.Get(687706307 ^ 687715123))
					{
						if (Utils.DisplayData.FactorRasmi == 5)
						{
							if (displayInfo.FactorEndTime == 2)
							{
								stringBuilder.Append(StringTable.Get(562579760 ^ -1562910851 ^ -2091043519) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(-154990566 ^ -154962092));
							}
							continue;
						}
					}
					// The mode 6 and mode 7 headers each include a FactorRasmi test, so a header
					// meant for one mode never appears while another mode is active.
					if (header == StringTable.Get(~-1148442701 ^ 1148450980) && Utils.DisplayData.FactorRasmi == 6)
					{
						if (displayInfo.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.Get(unchecked(480949236 + 2061011894) ^ -1753113434) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(~-1705848206 ^ 1705857731));
						}
					}
					else if (header == StringTable.Get(~-1148442701 ^ 1148451148) && Utils.DisplayData.FactorRasmi == 7)
					{
						if (displayInfo.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.Get(282315926 ^ 282161050) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(-288862673 ^ -497369080 ^ 210956649));
						}
					}
					else if (header == StringTable.Get(1271005579 << 2 ^ 789063440))
					{
						if (Utils.DisplayData.FactorRasmi == 5)
						{
							if (displayInfo.FactorEndTime == 2)
							{
								stringBuilder.Append(unchecked(StringTable.Get(-1484832863 - -2098514757 ^ 613853674) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(-1737359063 - 763331452 ^ 1794245347)));
							}
						}
						else if (Utils.DisplayData.FactorRasmi == 6)
						{
							if (displayInfo.DiscountUnit == 2)
							{
								stringBuilder.Append(StringTable.Get(259225470 ^ 259118194) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(-1028617902 ^ -1028590052));
							}
						}
						else if (Utils.DisplayData.FactorRasmi == 7 && displayInfo.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.Get(1021391892 << 5 ^ -1675353716) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(1435458378 >> 5 ^ 44828052));
						}
					}
					else if (header == Utils.DisplayData.TaxText)
					{
						if (displayInfo.FactorServiceFi == 2)
						{
							stringBuilder.Append(StringTable.Get(-1560222357 >> 4 ^ -97342118) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(-2036258087 ^ -2036247145));
						}
					}
					else if (header == StringTable.Get(unchecked(-2010445856 - -951348322) ^ -1059105502) + CurrencyLabel.Currency + StringTable.Get(562579760 ^ -1562910851 ^ -2090890833))
					{
						stringBuilder.Append(StringTable.Get(~1572177206 ^ -1572283963) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringTable.Get(~-21587197 ^ 21568434));
					}
				}
			}
			// These fragments end the header section and start the body. Each row is then opened
			// and closed by its own pair of fragments.
			stringBuilder.Append(StringTable.Get(unchecked(-1076932506 - 1012060963) ^ -2088960559));
			stringBuilder.Append(StringTable.Get(1950249803 ^ 1950142565));
			// With an empty rows list the body stays empty, and rows[0] is never read.
			for (int i = 0; i < rows.Count; i++)
			{
				stringBuilder.Append(StringTable.Get(-1673315115 ^ -1673282385));
				// Every row is walked up to the length of rows[0], and headers[j] decides what
				// each cell is. So headers needs at least that many entries, and every row must be
				// at least that long. Body cells use fonts[4] instead of the header font fonts[3].
				for (int j = 0; j < rows[0].Length; j++)
				{
					// The cell tests follow the header loop in the same order with the same flags.
					// A change to which columns one loop writes needs the same change in the
					// other, or cells shift under the wrong headers.
					if (headers[j] == StringTable.Get(-1405359426 >> 3 ^ -175678003))
					{
						if (displayInfo.FactorRow == 2)
						{
							stringBuilder.Append(unchecked(StringTable.Get(-(260829473) ^ -260657763) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(-(-1365164298) ^ 1365163588)));
						}
					}
					else if (headers[j] == StringTable.Get(-432151725 ^ -432159755))
					{
						if (displayInfo.FactorProductCode == 2)
						{
							stringBuilder.Append(StringTable.Get(~1572177206 ^ -1572284021) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(-480391698 ^ -480398688));
						}
					}
					else if (headers[j] == StringTable.Get(-1197867774 ^ -1197875848) || headers[j] == StringTable.Get(-1125571771 ^ -1125416567) || headers[j] == StringTable.Get(613627572 ^ 613601336) || headers[j] == StringTable.Get(1442898163 ^ 1442890589))
					{
						// Description cells carry descriptionSpan just as their header did,
						// keeping the body as wide as the header row.
						stringBuilder.Append(StringTable.Get(-2036258087 ^ -2036102235) + descriptionSpan.ToString() + StringTable.Get(-422233354 ^ -422230626) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(-1405359426 >> 3 ^ -175701479));
					}
					else if (headers[j] == StringTable.Get(920982133 ^ -1663520258 ^ -1438809293) || headers[j] == StringTable.Get(unchecked(-(-475812767)) ^ 475820107))
					{
						// The two count-related names are tested together here as in the header
						// loop, and both are hidden by FactorCount.
						if (displayInfo.FactorCount == 2)
						{
							stringBuilder.Append(StringTable.Get(unchecked(-(260829473)) ^ -260657763) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(-1069025317 ^ -1069053803));
						}
					}
					else if (headers[j] == StringTable.Get(1517575387 ^ 1517583389))
					{
						if (displayInfo.FactorUnit == 2)
						{
							stringBuilder.Append(StringTable.Get(-1087096609 ^ -1086940259) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(774601052 ^ 774571538));
						}
					}
					else if (headers[j] == StringTable.Get(1588834093 << 1 ^ -1117290872))
					{
						if (displayInfo.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.Get(-520150601 ^ -520256779) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(-1359595338 ^ -1359591432));
						}
					}
					else if (headers[j] == StringTable.Get(-1568589172 << 2 ^ -1979397332))
					{
						if (displayInfo.FactorStartTime == 2)
						{
							stringBuilder.Append(StringTable.Get(-229943251 ^ -230032529) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(259225470 ^ 259196976));
						}
					}
					else
					{
						// In mode 5, the continue moves straight to the next column. In other
						// modes, the cell falls through to the later tests exactly as its header
						// does.
						if (unchecked(headers[j] == StringTable.Get(-909526423 + 1677797328 ^ 768262935) || headers[j] == StringTable.Get(-(264550380) ^ -264541212)))
						{
							if (Utils.DisplayData.FactorRasmi == 5)
							{
								if (displayInfo.FactorEndTime == 2)
								{
									stringBuilder.Append(StringTable.Get(1086053820 ^ 1085898494) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(-520958703 ^ -1376470179 ^ 1292241154));
								}
								continue;
							}
						}
						// The mode 6 and mode 7 cells are guarded by FactorRasmi as well as their
						// own flag, matching the header decisions.
						if (headers[j] == StringTable.Get(-120387606 << 6 ^ 885119592) && Utils.DisplayData.FactorRasmi == 6)
						{
							if (displayInfo.DiscountUnit == 2)
							{
								stringBuilder.Append(StringTable.Get(920982133 ^ -1663520258 ^ -1438711607) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(-183353815 ^ -183352985));
							}
						}
						else if (headers[j] == StringTable.Get(-1568589172 << 2 ^ -1979397328) && Utils.DisplayData.FactorRasmi == 7)
						{
							if (displayInfo.ShopPrice == 2)
							{
								stringBuilder.Append(StringTable.Get(328235732 ^ 328391062) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(-207123474 ^ -207096672));
							}
						}
						else if (headers[j] == StringTable.Get(-2140162317 ^ -2140170289))
						{
							if (Utils.DisplayData.FactorRasmi == 5)
							{
								if (displayInfo.FactorEndTime == 2)
								{
									stringBuilder.Append(unchecked(StringTable.Get(-(1622014070) ^ -1622104888) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(-931206046 + -529005151 ^ -1460236979)));
								}
							}
							else if (Utils.DisplayData.FactorRasmi == 6)
							{
								if (displayInfo.DiscountUnit == 2)
								{
									stringBuilder.Append(StringTable.Get(~-21587197 ^ 21743550) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(1435458378 >> 5 ^ 44828052));
								}
							}
							else if (Utils.DisplayData.FactorRasmi == 7 && displayInfo.ShopPrice == 2)
							{
								stringBuilder.Append(StringTable.Get(~1572177206 ^ -1572284021) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(752690289 ^ 752704319));
							}
						}
						else if (headers[j] == Utils.DisplayData.TaxText)
						{
							// Tax cells are matched against TaxText and gated by FactorServiceFi,
							// as their header is.
							if (displayInfo.FactorServiceFi == 2)
							{
								stringBuilder.Append(StringTable.Get(-293077638 >> 4 ^ -18162539) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(-1663199725 ^ -1663178403));
							}
						}
						else if (headers[j] == StringTable.Get(752690289 ^ 752682257) + CurrencyLabel.Currency + StringTable.Get(1889247218 ^ 1889239056))
						{
							stringBuilder.Append(StringTable.Get(-1359595338 ^ -1359701004) + BaseReportBuilder.StyledText(fonts[4], PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.Get(-520958703 ^ -1376470179 ^ 1292241154));
						}
					}
				}
				// Each row is closed before the next one starts, so every row produces one opening
				// and one closing fragment whatever columns it keeps.
				stringBuilder.Append(StringTable.Get(-1411338596 ^ -1411371506));
			}
			// The totals row is built when any of its parts has something to show: values[10] or
			// values[11] not recognised by IsSpecialDayName, the count and duration columns both
			// shown, the service column shown, or the current mode's column shown.
			bool showSummary = false;
			if (!PersianDateHelper.IsSpecialDayName(values[10]))
			{
				showSummary = true;
			}
			if (!PersianDateHelper.IsSpecialDayName(values[11]))
			{
				showSummary = true;
			}
			// Count and duration must both be 2 here. One alone does not turn the row on, because
			// values[15] is only written when both are shown.
			if (displayInfo.FactorCount == 2 && displayInfo.FactorDuration == 2)
			{
				showSummary = true;
			}
			if (displayInfo.FactorServiceFi == 2)
			{
				showSummary = true;
			}
			if (Utils.DisplayData.FactorRasmi == 5)
			{
				if (displayInfo.FactorEndTime == 2)
				{
					showSummary = true;
				}
			}
			else if (Utils.DisplayData.FactorRasmi == 6)
			{
				if (displayInfo.DiscountUnit == 2)
				{
					showSummary = true;
				}
			}
			else if (Utils.DisplayData.FactorRasmi == 7 && displayInfo.ShopPrice == 2)
			{
				showSummary = true;
			}
			if (showSummary)
			{
				// summarySpan is the width of the leading label of the totals row, starting at 3.
				// If FactorCount or FactorDuration is hidden, values[15] is not written and a
				// fixed width is added by mode: 3 for mode 5, and 4 for modes 6 and 7. Otherwise,
				// only the hidden columns among unit, amount and the mode 6 or 7 column are added.
				int summarySpan = 3;
				if (displayInfo.FactorCount != 2 || displayInfo.FactorDuration != 2)
				{
					if (Utils.DisplayData.FactorRasmi == 5)
					{
						summarySpan += 3;
					}
					else if (Utils.DisplayData.FactorRasmi == 6)
					{
						summarySpan += 4;
					}
					else if (Utils.DisplayData.FactorRasmi == 7)
					{
						summarySpan += 4;
					}
				}
				else
				{
					// These increments only run when count and duration are both shown, so each
					// hidden neighbour column widens the label instead of leaving a gap.
					if (displayInfo.FactorUnit != 2)
					{
						summarySpan++;
					}
					if (displayInfo.FactorAmountFi != 2)
					{
						summarySpan++;
					}
					if (Utils.DisplayData.FactorRasmi == 6)
					{
						if (displayInfo.DiscountUnit != 2)
						{
							summarySpan++;
						}
					}
					else if (Utils.DisplayData.FactorRasmi == 7 && displayInfo.ShopPrice != 2)
					{
						summarySpan++;
					}
				}
				// These additions apply in both cases: one each for a hidden start-time or service
				// column, and for the mode column 2 in mode 5 or 1 in modes 6 and 7. Example:
				// count and duration shown, mode 6, FactorUnit and DiscountUnit hidden and the
				// others shown gives 3 + 1 + 1 + 1 = 6.
				if (displayInfo.FactorStartTime != 2)
				{
					summarySpan++;
				}
				if (displayInfo.FactorServiceFi != 2)
				{
					summarySpan++;
				}
				if (Utils.DisplayData.FactorRasmi == 5)
				{
					if (displayInfo.FactorEndTime != 2)
					{
						summarySpan += 2;
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 6)
				{
					if (displayInfo.DiscountUnit != 2)
					{
						summarySpan++;
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 7 && displayInfo.ShopPrice != 2)
				{
					summarySpan++;
				}
				stringBuilder.Append(StringTable.Get(-1435052257 ^ -1435084955));
				// The totals row opens with labels[9] spread over summarySpan. Unlike most labels
				// here, labels[9] is passed to StyledText without NumberForDisplay.
				stringBuilder.Append(StringTable.Get(~-1148442701 ^ 1148287280) + summarySpan.ToString() + StringTable.Get(1223701918 ^ 1223858032) + BaseReportBuilder.StyledText(fonts[3], labels[9]) + StringTable.Get(-1028617902 ^ -1028590052));
				// values[15] is written only when count and duration are both shown. After it, one
				// filler fragment is picked by how many of unit, amount and the mode column are
				// shown, and nothing is added when none are.
				if (displayInfo.FactorCount == 2 && displayInfo.FactorDuration == 2)
				{
					stringBuilder.Append(unchecked(StringTable.Get(531635824 - -1543998111 ^ 2075462147) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.FormatNumberForDisplay(values[15])) + StringTable.Get(1455665445 + 1897036839 ^ -942255614)));
					// Mode 5 considers only unit and amount: both shown picks the first fragment,
					// exactly one picks the second, and neither adds nothing.
					if (Utils.DisplayData.FactorRasmi == 5)
					{
						if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.Get(1517575387 ^ 1517748159));
						}
						else if (displayInfo.FactorUnit == 2 || displayInfo.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.Get(unchecked(-909526423 + 1677797328) ^ 768098705));
						}
					}
					else if (Utils.DisplayData.FactorRasmi == 6)
					{
						// The tests run from most to fewest, so the second branch means exactly
						// two of the three are shown and the third means exactly one. Example:
						// FactorUnit 2, FactorAmountFi hidden and DiscountUnit 2 skips the first
						// test and picks the second fragment.
						if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 && displayInfo.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.Get(1726766220 ^ 1726938968));
						}
						else if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 || (displayInfo.FactorUnit == 2 && displayInfo.DiscountUnit == 2 || displayInfo.FactorAmountFi == 2 && displayInfo.DiscountUnit == 2))
						{
							stringBuilder.Append(StringTable.Get(-133767536 ^ 36830804 ^ -97156192));
						}
						else if (displayInfo.FactorUnit == 2 || displayInfo.FactorAmountFi == 2 || displayInfo.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.Get(-1214798905 ^ -756004028 ^ 1701137195));
						}
					}
					else if (Utils.DisplayData.FactorRasmi == 7)
					{
						// Mode 7 has the same three-level choice, with ShopPrice in place of
						// DiscountUnit.
						if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 && displayInfo.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.Get(-1125571771 ^ -1125416815));
						}
						else if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 || (displayInfo.FactorUnit == 2 && displayInfo.ShopPrice == 2 || displayInfo.FactorAmountFi == 2 && displayInfo.ShopPrice == 2))
						{
							stringBuilder.Append(StringTable.Get(unchecked(417975480 + -1916561644) ^ -1498431320));
						}
						else if (displayInfo.FactorUnit == 2 || displayInfo.FactorAmountFi == 2 || displayInfo.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.Get(668603203 ^ 668512491));
						}
					}
				}
				// The remaining totals follow the same flags as their columns. These amounts use
				// FormatNumberForDisplay rather than NumberForDisplay.
				if (displayInfo.FactorStartTime == 2)
				{
					stringBuilder.Append(StringTable.Get(562579760 ^ -1562910851 ^ -2091043519) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.FormatNumberForDisplay(values[16])) + StringTable.Get(-1087096609 ^ -1087092847));
				}
				if (Utils.DisplayData.FactorRasmi == 5)
				{
					if (displayInfo.FactorEndTime == 2)
					{
						// In mode 5, a shown FactorEndTime adds two totals, values[17] and
						// values[19], matching the two columns that flag controls.
						stringBuilder.Append(StringTable.Get(1813038607 ^ -479447046 ^ -1887546631) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.FormatNumberForDisplay(values[17])) + StringTable.Get(unchecked(417975480 + -1916561644) ^ -1498604414));
						stringBuilder.Append(StringTable.Get(unchecked(460574930 + 129636458) ^ 590301744) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.FormatNumberForDisplay(values[19])) + StringTable.Get(~1388643622 ^ -1388673641));
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 6)
				{
					// Modes 6 and 7 add only values[19] for their column.
					if (displayInfo.DiscountUnit == 2)
					{
						stringBuilder.Append(StringTable.Get(unchecked(-1076932506 - 1012060963) ^ -2088837553) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.FormatNumberForDisplay(values[19])) + StringTable.Get(147294368 ^ 147322862));
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 7 && displayInfo.ShopPrice == 2)
				{
					stringBuilder.Append(StringTable.Get(-1560222357 >> 4 ^ -97342118) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.FormatNumberForDisplay(values[19])) + StringTable.Get(147294368 ^ 147322862));
				}
				// values[20] is the service total, shown under the same flag as the tax column.
				if (displayInfo.FactorServiceFi == 2)
				{
					stringBuilder.Append(StringTable.Get(~331113811 ^ -331269728) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.FormatNumberForDisplay(values[20])) + StringTable.Get(282315926 ^ 282309592));
				}
				// values[9] is written last whenever the totals row exists, whatever the flags
				// are.
				stringBuilder.Append(StringTable.Get(-1163941655 ^ -1164112923) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.FormatNumberForDisplay(values[9])) + StringTable.Get(-1070588509 ^ -1070570771));
				stringBuilder.Append(StringTable.Get(1685323358 ^ 1685290700));
			}
			// labels and values at index 10, and then at index 11, each get their own line under
			// the same IsSpecialDayName test that helped turn the totals row on.
			if (!PersianDateHelper.IsSpecialDayName(values[10]))
			{
				stringBuilder.Append(StringTable.Get(-1663199725 ^ -1663094261) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.FormatNumberForDisplay(labels[10])) + StringTable.Get(-1411338596 ^ -1411249602) + PersianDateHelper.FormatNumberForDisplay(values[10]) + StringTable.Get(-934858916 ^ -934826178));
			}
			if (!PersianDateHelper.IsSpecialDayName(values[11]))
			{
				stringBuilder.Append(string.Concat(unchecked(new string[]
				{
					StringTable.Get(440283672 + 2142834922 ^ -1711937766),
					BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.FormatNumberForDisplay(labels[11])),
					StringTable.Get(725010884 ^ 724856166),
					PersianDateHelper.FormatNumberForDisplay(values[11]),
					StringTable.Get(480949236 + 2061011894 ^ -1752973368)
				})));
			}
			// labels[12] and values[12] are written on every call, and both are styled with
			// fonts[3].
			stringBuilder.Append(StringTable.Get(137792973 ^ 137636057) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[12])) + StringTable.Get(-1939415178 << 1 ^ 416226228) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(values[12])) + StringTable.Get(-288862673 ^ -497369080 ^ 210898501));
			// labels[13] and values[13] appear only when FactorAmountLetter is 2.
			if (displayInfo.FactorAmountLetter == 2)
			{
				stringBuilder.Append(StringTable.Get(-974466769 ^ -974621525) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[13])) + StringTable.Get(342601997 >> 3 ^ 42821195) + PersianDateHelper.NumberForDisplay(values[13]) + StringTable.Get(1588834093 << 1 ^ -1117266376));
			}
			// values[18] is read only when ShowYourProfit is 2, because && stops before the
			// IsSpecialDayName call otherwise.
			if (displayInfo.ShowYourProfit == 2 && !PersianDateHelper.IsSpecialDayName(values[18]))
			{
				stringBuilder.Append(StringTable.Get(205717906 ^ 205628810) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.FormatNumberForDisplay(labels[18])) + StringTable.Get(unchecked(-1484832863 - -2098514757) ^ 613854788) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(values[18])) + StringTable.Get(268121858 ^ 268154720));
			}
			// The caller's footerHtml is inserted as given, without StyledText or
			// NumberForDisplay. It comes after the totals lines and before the debtor, description
			// and signature parts.
			stringBuilder.Append(footerHtml);
			// Indexes 22 and 23 are touched only when labels has more than 22 entries. The test
			// looks at labels alone, so values is read at those indexes too and needs as many
			// entries.
			if (labels.Count > 22)
			{
				if (displayInfo.FactorDebtor == 2)
				{
					stringBuilder.Append(StringTable.Get(-480391698 ^ -480286470) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[22])) + StringTable.Get(unchecked(-1737359063 - 763331452) ^ 1794169077) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(values[22])) + StringTable.Get(-120387606 << 6 ^ 885095138));
				}
				// With FactorDebtor and FactorDebtorLetter both 2, index 23 is added after the
				// index 22 line. With only FactorDebtorLetter at 2, index 22 is written again,
				// this time with the fragments used for the index 23 form.
				if (displayInfo.FactorDebtor == 2 && displayInfo.FactorDebtorLetter == 2)
				{
					stringBuilder.Append(StringTable.Get(-422233354 ^ -422076558) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[23])) + StringTable.Get(-1435052257 ^ -1435056267) + PersianDateHelper.NumberForDisplay(values[23]) + StringTable.Get(-520958703 ^ -1376470179 ^ 1292301870));
				}
				else if (displayInfo.FactorDebtorLetter == 2)
				{
					stringBuilder.Append(StringTable.Get(-1087096609 ^ -1086939813) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[22])) + StringTable.Get(847514567 ^ 847518637) + PersianDateHelper.NumberForDisplay(values[22]) + StringTable.Get(-1087096609 ^ -1087063875));
				}
			}
			// The description in values[14] is written only when FactorDesc is 2 and the text is
			// non-empty. One table text inside it is replaced by another before NumberForDisplay
			// runs.
			if (displayInfo.FactorDesc == 2 && values[14] != "")
			{
				stringBuilder.Append(StringTable.Get(-974466769 ^ -974621465) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[14])) + StringTable.Get(1271511755 ^ 1271507617) + PersianDateHelper.NumberForDisplay(values[14].Replace(StringTable.Get(-661086194 ^ -661065626), StringTable.Get(unchecked(67220840 - -526798340) ^ 594050296))) + StringTable.Get(-806417648 << 1 ^ -1612802494));
			}
			// The settings used here come from SignDescList[1], so that list needs at least two
			// entries. Its Desc is written when enabled and non-empty, after the same kind of text
			// replacement.
			if (displayInfo.SignDescList[1].DescEnable && displayInfo.SignDescList[1].Desc != "")
			{
				stringBuilder.Append(StringTable.Get(-1673315115 ^ -1673422563) + PersianDateHelper.NumberForDisplay(displayInfo.SignDescList[1].Desc.Replace(StringTable.Get(-1278716175 ^ -1278736743), StringTable.Get(1517575387 ^ 1517560655))) + StringTable.Get(687706307 ^ 687673505));
			}
			// values[21] is read only when TpUID is 2, thanks to the short-circuit.
			if (displayInfo.TpUID == 2 && values[21] != "")
			{
				stringBuilder.Append(StringTable.Get(1400989908 ^ 1401146652) + BaseReportBuilder.StyledText(fonts[3], PersianDateHelper.NumberForDisplay(labels[21])) + StringTable.Get(1442898163 ^ 1442902169) + PersianDateHelper.NumberForDisplay(values[21]) + StringTable.Get(268121858 ^ 268154720));
			}
			if (displayInfo.SignDescList[1].SignEnable)
			{
				// signatureHtml defaults to a table fragment. When digital signing is on, it
				// becomes a fragment that wraps SignatureInfo.SignatureImage, and it is then
				// placed among the signer names.
				string signatureHtml = StringTable.Get(unchecked(417975480 + -1916561644) ^ -1498429968);
				if (displayInfo.SignDescList[1].SignDigitalEnable)
				{
					signatureHtml = StringTable.Get(125435979 ^ 125347375) + SignatureInfo.SignatureImage + StringTable.Get(-183353815 ^ -183461685);
				}
				// A second title test picks the signature layout. In this layout the image follows
				// Sign1, so it sits with the first signer. A SignCount outside 1 to 4 writes no
				// names and no image.
				if (title.Contains(StringTable.Get(unchecked(440283672 + 2142834922) ^ -1711938538)))
				{
					if (displayInfo.SignDescList[1].SignCount == 1)
					{
						stringBuilder.Append(StringTable.Get(831825777 ^ 831914065) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(502844094 ^ -1985530637 ^ -1805680167) + signatureHtml + StringTable.Get(1726766220 ^ 1726937960));
					}
					else if (displayInfo.SignDescList[1].SignCount == 2)
					{
						stringBuilder.Append(StringTable.Get(-1476529589 ^ -1476438677) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(-1278716175 ^ -1278727835) + signatureHtml + StringTable.Get(1747864733 ^ 162316565 ^ 1635787954) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(~-655756775 ^ 655665066));
					}
					else if (displayInfo.SignDescList[1].SignCount == 3)
					{
						// For counts 3 and 4, Sign1 and Sign2 go in one append, and the remaining
						// names go in a second append with their own fragments.
						stringBuilder.Append(StringTable.Get(-293077638 >> 4 ^ -18163465) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(268121858 ^ 268126358) + signatureHtml + StringTable.Get(unchecked(531635824 - -1543998111) ^ 2075459637) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(-183353815 ^ -183462811));
						stringBuilder.Append(StringTable.Get(-1560222357 >> 4 ^ -97343114) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign3) + StringTable.Get(953077652 >> 4 ^ 59655789));
					}
					else if (displayInfo.SignDescList[1].SignCount == 4)
					{
						stringBuilder.Append(StringTable.Get(147294368 ^ 147140480) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(-661086194 ^ -661069926) + signatureHtml + StringTable.Get(-520958703 ^ -1376470179 ^ 1292164982) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(-783869887 ^ -783961587));
						stringBuilder.Append(StringTable.Get(-1435052257 ^ -1435209665) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign3) + StringTable.Get(505978340 ^ 506081790) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign4) + StringTable.Get(-1278716175 ^ -1278542659));
					}
				}
				else
				{
					// In this layout the image comes after the first two names, or after Sign1
					// when there is only one. For counts 2 to 4 it therefore sits with Sign2
					// rather than Sign1.
					if (displayInfo.SignDescList[1].SignCount == 1)
					{
						stringBuilder.Append(StringTable.Get(unchecked(-2010445856 - -951348322) ^ -1059204254) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(1086053820 ^ 1086038568) + signatureHtml + StringTable.Get(831825777 ^ 831914133));
					}
					else if (displayInfo.SignDescList[1].SignCount == 2)
					{
						stringBuilder.Append(StringTable.Get(1588834093 << 1 ^ -1117390470) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(-1359595338 ^ -1359702868) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(-2140162317 ^ -2140157593) + signatureHtml + StringTable.Get(1435458378 >> 5 ^ 44890808));
					}
					else if (displayInfo.SignDescList[1].SignCount == 3)
					{
						stringBuilder.Append(StringTable.Get(14439196 ^ 138171648 ^ 149070140) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(-661086194 ^ -660993004) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(unchecked(460574930 + 129636458) ^ 590190248) + signatureHtml + StringTable.Get(-1125571771 ^ -1125539033));
						stringBuilder.Append(StringTable.Get(-432151725 ^ -432061325) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign3) + StringTable.Get(-934858916 ^ -934967864));
					}
					else if (displayInfo.SignDescList[1].SignCount == 4)
					{
						stringBuilder.Append(StringTable.Get(unchecked(1455665445 + 1897036839) ^ -942372244) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(-154990566 ^ -155081728) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(-1070588509 ^ -1070570953) + signatureHtml + StringTable.Get(-1070588509 ^ -1070555711));
						stringBuilder.Append(StringTable.Get(-1411338596 ^ -1411249732) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign3) + StringTable.Get(~-1705848206 ^ 1706000791) + BaseReportBuilder.StyledText(fonts[3], displayInfo.SignDescList[1].Sign4) + StringTable.Get(1271511755 ^ 1271599239));
					}
				}
			}
			// This fragment is appended unconditionally after the signature part and before the
			// optional contact line.
			stringBuilder.Append(StringTable.Get(1726766220 ^ 1726798880));
			// The contact line uses 3, not the usual 2, as the on value for Tel and Address. If
			// only one of them is 3, the line holds only that one.
			if (displayInfo.Tel == 3 || displayInfo.Address == 3)
			{
				string contactHtml = "";
				if (displayInfo.Tel == 3)
				{
					// The phone goes through NumberForDisplay with fonts[1], while the address
					// below is styled with fonts[2] and passed to StyledText unchanged.
					contactHtml = contactHtml + BaseReportBuilder.StyledText(fonts[1], PersianDateHelper.NumberForDisplay(displayInfo.TelText)) + StringTable.Get(unchecked(1474684329 - -862105131) ^ -1958155200);
				}
				if (displayInfo.Address == 3)
				{
					contactHtml = contactHtml + BaseReportBuilder.StyledText(fonts[2], displayInfo.AddressText) + StringTable.Get(-1359595338 ^ -1359591646);
				}
				stringBuilder.Append(StringTable.Get(1271511755 ^ 1271478795));
				// The collected contact text is placed between fixed fragments, so both parts
				// share one wrapper.
				stringBuilder.Append(StringTable.Get(613627572 ^ 613522408) + contactHtml + StringTable.Get(1400989908 ^ 1400969114));
				stringBuilder.Append(StringTable.Get(~-1916598301 ^ 1916569518));
			}
			if (displayInfo.PrintDate == 2)
			{
				// The colour fragment has a default, and it switches to the alternative only when
				// PrintDateColor is 1.
				string dateColor = StringTable.Get(-517940139 ^ -517955481);
				if (displayInfo.PrintDateColor == 1)
				{
					dateColor = StringTable.Get(-207123474 ^ -207095878);
				}
				// pageStyle from BuildPageStart is reused here, so the date line follows the
				// page's style.
				stringBuilder.Append(StringTable.Get(1271005579 << 2 ^ 789232392) + dateColor + StringTable.Get(953077652 >> 4 ^ 59532357) + pageStyle + StringTable.Get(1588834093 << 1 ^ -1117268350));
				stringBuilder.Append(StringTable.Get(~-1729335 ^ 1629950));
				// The time comes from DateTime.Now formatted with a table format string. The date
				// comes from PersianDateHelper.DateForDisplay applied to DateTime.Today, and both
				// pass through NumberForDisplay.
				stringBuilder.Append(StringTable.Get(-1766327757 ^ -1766362187) + PersianDateHelper.NumberForDisplay(DateTime.Now.ToString(StringTable.Get(-1298872017 ^ -1298876789))) + StringTable.Get(505978340 ^ 505943144) + PersianDateHelper.NumberForDisplay(PersianDateHelper.DateForDisplay(DateTime.Today)));
				stringBuilder.Append(StringTable.Get(unchecked(-(1622014070)) ^ -1621988322));
			}
			// BuildPageEnd receives the same pageStyle that BuildPageStart produced. One last
			// fragment follows before the builder is turned into the returned string.
			stringBuilder.Append(BaseReportBuilder.BuildPageEnd(pageStyle));
			stringBuilder.Append(StringTable.Get(~-1729335 ^ 1706122));
			return stringBuilder.ToString();
		}
	}
}
