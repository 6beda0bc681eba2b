/*
 * Builds a complete printable document as one string in a StringBuilder, joining text fragments
 * fetched by key from StringConstantDecoder.StringTable with caller data and settings read from
 * Utils.DisplayData. The caller passes the lists m and n side by side: m[i] is written as a styled
 * label and n[i] as the value beside it. It also passes the column headers e, the item rows f, a
 * flag h for the header, a closing block o, and a text c that is both printed and used to choose
 * between two layouts. BaseReportBuilder.BuildHeader runs first and returns the fonts and page
 * style used by every later part, and BaseReportBuilder.BuildFooter is appended after all other
 * content. Nearly every optional part is appended only when its setting equals 2, and the column
 * and summary spans are counted from the same conditions.
 */
using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Text;
	using ValdaLor.Code;
	using PersianDateTools;
	using ReportBuilders;
	using Signatures;
	namespace FactorPrinting
	{
		internal partial class ReceiptBuilder : BaseReportBuilder
		{
			/// <summary>
			/// Returns the finished text and writes nothing anywhere else. m and n must each hold
			/// at least 13 entries, because indexes 0 to 12 of both are read whatever the settings;
			/// higher indexes are read only when their settings are on. e is indexed by cell
			/// position while the rows of f are walked, so it must be at least as long as f[0].
			/// Every row of f must be at least as long as f[0]. When f is empty the table body is
			/// left empty and f[0] is never read.
			/// </summary>
			public static string BuildFactorText2(string c, List<string> e, List<string[]> f, bool h, List<string> m, List<string> n, string o)
			{
				// Every setting except FactorRasmi is read through this local. FactorRasmi is read
				// from Utils.DisplayData again at each test.
				DisplayInfo displayData = Utils.DisplayData;
				string pageStyle = "";
				// BuildHeader replaces this array through its out parameter, so its size here does
				// not matter. Later code uses indexes 1 to 4 of the returned array, so that array
				// must hold at least five fonts.
				Font[] fonts = new Font[5];
				StringBuilder stringBuilder = new StringBuilder();
				// The header must be built first, because it sets fonts and pageStyle, which the
				// rest of the method uses. It takes the first two label/value pairs, m[0]/n[0] and
				// m[1]/n[1], so those indexes are not printed anywhere else in this method.
				stringBuilder.Append(BaseReportBuilder.BuildHeader(h, out fonts, out pageStyle, m[0], n[0], m[1], n[1]));
				// The opening fragment pair wraps the style of fonts[4], the same font used later
				// for every item cell in the table body.
				stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-931206046 + -529005151) ^ -1460236845) + BaseReportBuilder.FontStyle(fonts[4]) + StringConstantDecoder.StringTable.Decode(-2038407803 ^ -2038374997));
				stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-689487169 ^ -689577071));
				stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-480391698 ^ -480424556));
				// c is printed in fonts[3] after NumberForDisplay converts it. The raw c is then
				// tested at the branch below and again in the signature block, so the text printed
				// and the text used to choose the layout come from the same argument.
				stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-288862673 ^ -497369080 ^ 210775911) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(c)) + StringConstantDecoder.StringTable.Decode(342601997 >> 3 ^ 42797423));
				stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1214798905 ^ -756004028 ^ 1701275665));
				// Picks one of two arrangements of the same content. When c contains this
				// fragment, the labelled pairs m[2]..m[8] / n[2]..n[8] are written first and the
				// block built from DisplayInfo fields second. Otherwise the DisplayInfo block
				// comes first and the pairs come after it. Both arms read indexes 2 to 8 of m and
				// n, so both lists need those entries either way.
				if (c.Contains(StringConstantDecoder.StringTable.Decode(-391289049 ^ -391135181)))
				{
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1888826612 ^ 1888859278));
					// Title cell for the pairs that follow. Its text is a table string passed
					// through NumberForDisplay and styled with fonts[3], like every label in this
					// block.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-1705848206 ^ 1706006335) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(505978340 ^ 506078986))) + StringConstantDecoder.StringTable.Decode(-288862673 ^ -497369080 ^ 210956649));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(752690289 ^ 752723171));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-422233354 ^ -422200692));
					// Each pair is written as a label from m, styled with fonts[3], followed by a
					// value from n. The value is converted by NumberForDisplay but not styled. The
					// fragments group the pairs into rows of three, one and three pairs, then
					// three, then one: indexes 2 to 4 here, 5 to 7 after the row break, and 8
					// alone.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1087096609 ^ -1086946351) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[2])) + StringConstantDecoder.StringTable.Decode(1271005579 << 2 ^ 789084514));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1087096609 ^ -1086946393) + PersianDateHelper.NumberForDisplay(n[2]) + StringConstantDecoder.StringTable.Decode(125435979 ^ 125468421));
					stringBuilder.Append(unchecked(StringConstantDecoder.StringTable.Decode(460574930 + 129636458 ^ 590303966) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[3])) + StringConstantDecoder.StringTable.Decode(-(260829473) ^ -260804207)));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1197867774 ^ -1197783328) + PersianDateHelper.NumberForDisplay(n[3]) + StringConstantDecoder.StringTable.Decode(-1682998072 ^ -1683029114));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(19071223 ^ 18987797) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[4])) + StringConstantDecoder.StringTable.Decode(-920743133 ^ -920720275));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388822213) + PersianDateHelper.NumberForDisplay(n[4]) + StringConstantDecoder.StringTable.Decode(-1070588509 ^ -1070570771));
					// These two fragments close the first row of three pairs and open the next.
					// The same pair of keys is used at each row break in this arm.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-120387606 << 6 ^ 885094930));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(328235732 ^ 328268462));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(687706307 ^ 687811533) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[5])) + StringConstantDecoder.StringTable.Decode(505978340 ^ 505995946));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(790066377 + -129327202) ^ 660647711) + PersianDateHelper.NumberForDisplay(n[5]) + StringConstantDecoder.StringTable.Decode(1890519778 ^ 1890547116));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-(1550538775)) ^ -1550443509) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[6])) + StringConstantDecoder.StringTable.Decode(1400989908 ^ 1400969114));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(342601997 >> 3 ^ 42978755) + PersianDateHelper.NumberForDisplay(n[6]) + StringConstantDecoder.StringTable.Decode(unchecked(-(1121222461)) ^ -1121190003));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1588834093 << 1 ^ -1117395528) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[7])) + StringConstantDecoder.StringTable.Decode(-1682998072 ^ -1683029114));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1939415178 << 1 ^ 416220430) + PersianDateHelper.NumberForDisplay(n[7]) + StringConstantDecoder.StringTable.Decode(1086053820 ^ 1086038770));
					// Same break as above, between the pairs at indexes 5 to 7 and the single pair
					// at index 8.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1400989908 ^ 1401022534));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(679978261 ^ 710212781 ^ 47438274));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1352991795 ^ -1353170749) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[8])) + StringConstantDecoder.StringTable.Decode(19071223 ^ 19103673));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1588834093 << 1 ^ -1117396370) + PersianDateHelper.NumberForDisplay(n[8]) + StringConstantDecoder.StringTable.Decode(502844094 ^ -1985530637 ^ -1805680381));
					// Closes the last pair row. The next fragment opens the block built from
					// DisplayInfo fields.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-(1550538775)) ^ -1550571653));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(328235732 ^ 328268462));
					// Title cell of the DisplayInfo block. Like the other title, it is a table
					// string passed through NumberForDisplay.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1685323358 ^ 1685144812) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(-229943251 ^ -230038349))) + StringConstantDecoder.StringTable.Decode(~-180743150 ^ 180720803));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-(264550380)) ^ -264517498));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1888826612 ^ 1888859278));
					// CompanyType is compared with a table string to choose one of two label
					// cells. The value written next, SellerText, is the same whichever label is
					// chosen. Each arm makes three such choices, each against its own pair of
					// fragments.
					if (displayData.CompanyType == StringConstantDecoder.StringTable.Decode(1860433567 ^ 1860418961))
					{
						stringBuilder.Append(unchecked(StringConstantDecoder.StringTable.Decode(-120387606 << 6 ^ 885211534) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(1455665445 + 1897036839 ^ -942370320))) + StringConstantDecoder.StringTable.Decode(531635824 - -1543998111 ^ 2075645505)));
					}
					else
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(2016924491 ^ 2016766021) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(-2038407803 ^ -2038242977))) + StringConstantDecoder.StringTable.Decode(-1682998072 ^ -1683029114));
					}
					// SellerText and the other DisplayInfo values below are passed through
					// NumberForDisplay but not styled, matching how the n values are written
					// above.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-661086194 ^ -660989066) + PersianDateHelper.NumberForDisplay(displayData.SellerText) + StringConstantDecoder.StringTable.Decode(-512265813 ^ -512291099));
					// This block reuses the labels from m for its own values: m[3] labels
					// EconomicalCodeText, and below m[6] labels PostalCodeText, m[7] TelText and
					// m[8] AddressText. Any change to those m entries therefore changes both
					// blocks.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1234763005 ^ 1234847519) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[3])) + StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388673641));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~1572177206 ^ -1572290261) + PersianDateHelper.NumberForDisplay(displayData.EconomicalCodeText) + StringConstantDecoder.StringTable.Decode(unchecked(-(1550538775)) ^ -1550526297));
					// Second CompanyType choice. It picks the label for NationalCodeText from its
					// own two alternatives, independent of the first choice.
					if (displayData.CompanyType == StringConstantDecoder.StringTable.Decode(unchecked(-(-1365164298)) ^ 1365150212))
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1163941655 ^ -1164111093) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(~-1729335 ^ 1805834))) + StringConstantDecoder.StringTable.Decode(392541056 ^ 392547534));
					}
					else
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-909526423 + 1677797328) ^ 768104923) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(-120387606 << 6 ^ 885212792))) + StringConstantDecoder.StringTable.Decode(687706307 ^ 687730573));
					}
					// NationalCodeText ends the first row of this block. That row holds three
					// cells: SellerText, EconomicalCodeText and NationalCodeText.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~331113811 ^ -331275954) + PersianDateHelper.NumberForDisplay(displayData.NationalCodeText) + StringConstantDecoder.StringTable.Decode(unchecked(417975480 + -1916561644) ^ -1498604414));
					// Row break between the first and second rows of the DisplayInfo block.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-1916598301 ^ 1916565646));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-934858916 ^ -934826202));
					// Third CompanyType choice, this time for the label before ShShText.
					if (displayData.CompanyType == StringConstantDecoder.StringTable.Decode(unchecked(1735793543 - 1373995922) ^ 361815291))
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-391289049 ^ -391128023) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(-806417648 << 1 ^ -1612711060))) + StringConstantDecoder.StringTable.Decode(~-1909933156 ^ 1909930797));
					}
					else
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(268121858 ^ 268012556) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(831825777 ^ 831920767))) + StringConstantDecoder.StringTable.Decode(1588834093 << 1 ^ -1117314796));
					}
					// ShShText opens the second row, followed by PostalCodeText and TelText under
					// the labels m[6] and m[7].
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-1484832863 - -2098514757) ^ 613855646) + PersianDateHelper.NumberForDisplay(displayData.ShShText) + StringConstantDecoder.StringTable.Decode(-806417648 << 1 ^ -1612813970));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1352991795 ^ -1353170897) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[6])) + StringConstantDecoder.StringTable.Decode(-480391698 ^ -480398688));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1860433567 ^ 1860259197) + PersianDateHelper.NumberForDisplay(displayData.PostalCodeText) + StringConstantDecoder.StringTable.Decode(-1663199725 ^ -1663178403));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1069025317 ^ -1069200327) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[7])) + StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298876831));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(502844094 ^ -1985530637 ^ -1805826641) + PersianDateHelper.NumberForDisplay(displayData.TelText) + StringConstantDecoder.StringTable.Decode(-1125571771 ^ -1125557237));
					// Row break. AddressText then gets a row of its own under the label m[8].
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-262508983 ^ -262476069));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(19071223 ^ 19103885));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(259225470 ^ 259116144) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[8])) + StringConstantDecoder.StringTable.Decode(1890519778 ^ 1890547116));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1888826612 ^ 1888979136) + PersianDateHelper.NumberForDisplay(displayData.AddressText) + StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298876831));
					// Closes the DisplayInfo block. That ends the upper section for this arm.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1492452662 ^ -1492485544));
				}
				else
				{
					// In this arm the DisplayInfo block is written first. It has the same three
					// CompanyType choices and the same reuse of m[3], m[6], m[7] and m[8] as
					// labels.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726799094));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1476529589 ^ -1476441863) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(unchecked(1455665445 + 1897036839) ^ -942368862))) + StringConstantDecoder.StringTable.Decode(-783869887 ^ -783849713));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1271511755 ^ 1271478873));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(687706307 ^ 687673529));
					// CompanyType choice for the SellerText label. It is compared against a
					// different table key from the other arm, so the two arms do not share label
					// fragments.
					if (displayData.CompanyType == StringConstantDecoder.StringTable.Decode(-783869887 ^ -783854769))
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148281666) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(-1492452662 ^ -1492629898))) + StringConstantDecoder.StringTable.Decode(-1215346474 ^ -1215350888));
					}
					else
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(531635824 - -1543998111) ^ 2075464193) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(~-655756775 ^ 655667516))) + StringConstantDecoder.StringTable.Decode(1086053820 ^ 1086038770));
					}
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1070588509 ^ -1070422309) + PersianDateHelper.NumberForDisplay(displayData.SellerText) + StringConstantDecoder.StringTable.Decode(137792973 ^ 137818755));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1747864733 ^ 162316565 ^ 1635792490) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[3])) + StringConstantDecoder.StringTable.Decode(268121858 ^ 268126284));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1234763005 ^ 1234847519) + PersianDateHelper.NumberForDisplay(displayData.EconomicalCodeText) + StringConstantDecoder.StringTable.Decode(~-655756775 ^ 655782568));
					if (displayData.CompanyType == StringConstantDecoder.StringTable.Decode(-2038407803 ^ -2038425973))
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1219736658 ^ 1219563440) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(-133767536 ^ 36830804 ^ -97071624))) + StringConstantDecoder.StringTable.Decode(~-1916598301 ^ 1916569426));
					}
					else
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148281774) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(752690289 ^ 752851081))) + StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298876831));
					}
					// NationalCodeText ends the first row, giving the same three-cell row as in
					// the other arm.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1766327757 ^ -1766506031) + PersianDateHelper.NumberForDisplay(displayData.NationalCodeText) + StringConstantDecoder.StringTable.Decode(-1568589172 << 2 ^ -1979411074));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-183353815 ^ -183320901));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1517575387 ^ 1517608097));
					if (displayData.CompanyType == StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148425026))
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388822057) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(-1028617902 ^ -1028561890))) + StringConstantDecoder.StringTable.Decode(unchecked(1474684329 - -862105131) ^ -1958155110));
					}
					else
					{
						stringBuilder.Append(unchecked(StringConstantDecoder.StringTable.Decode(-1076932506 - 1012060963 ^ -2088843699) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(-(1550538775) ^ -1550443801))) + StringConstantDecoder.StringTable.Decode(-806417648 << 1 ^ -1612813970)));
					}
					// ShShText opens the second row. PostalCodeText and TelText follow in the same
					// order as in the other arm.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-21587197 ^ 21749636) + PersianDateHelper.NumberForDisplay(displayData.ShShText) + StringConstantDecoder.StringTable.Decode(1234763005 ^ 1234731955));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(668603203 ^ 668510369) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[6])) + StringConstantDecoder.StringTable.Decode(-1886600109 ^ -1886602467));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(679978261 ^ 710212781 ^ 47309402) + PersianDateHelper.NumberForDisplay(displayData.PostalCodeText) + StringConstantDecoder.StringTable.Decode(unchecked(-(-110542198)) ^ 110543416));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1860433567 ^ 1860259197) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[7])) + StringConstantDecoder.StringTable.Decode(14439196 ^ 138171648 ^ 148928850));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(987454927 ^ 987358765) + PersianDateHelper.NumberForDisplay(displayData.TelText) + StringConstantDecoder.StringTable.Decode(unchecked(-(264550380)) ^ -264554662));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-422233354 ^ -422200732));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-207123474 ^ -207156332));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-480391698 ^ -480282912) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[8])) + StringConstantDecoder.StringTable.Decode(-293077638 >> 4 ^ -18349927));
					// AddressText sits alone in the last row of the DisplayInfo block.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1400989908 ^ 1401148640) + PersianDateHelper.NumberForDisplay(displayData.AddressText) + StringConstantDecoder.StringTable.Decode(unchecked(417975480 + -1916561644) ^ -1498604414));
					// Closes the DisplayInfo block. The fragments after it open the section that
					// holds the title and the labelled pairs.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1593221174 ^ 734990394 ^ -1966682270));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-476868063 ^ -476900773));
					// Title cell for the labelled pairs, written only in this arm after the
					// DisplayInfo block.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1939415178 << 1 ^ 416220254) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(StringConstantDecoder.StringTable.Decode(unchecked(790066377 + -129327202) ^ 660646137))) + StringConstantDecoder.StringTable.Decode(752690289 ^ 752704319));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-520150601 ^ -520117979));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-133767536 ^ 36830804 ^ -97017666));
					// Pairs 2 to 8 again, in rows of three, three and one, exactly as in the other
					// arm. Only their position in the output differs.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1125571771 ^ -1125410741) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[2])) + StringConstantDecoder.StringTable.Decode(-1359595338 ^ -1359591432));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-120387606 << 6 ^ 885211640) + PersianDateHelper.NumberForDisplay(n[2]) + StringConstantDecoder.StringTable.Decode(-432151725 ^ -432169955));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-480391698 ^ -480283124) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[3])) + StringConstantDecoder.StringTable.Decode(-520150601 ^ -520134919));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1860433567 ^ 1860259197) + PersianDateHelper.NumberForDisplay(n[3]) + StringConstantDecoder.StringTable.Decode(~959779460 ^ -959802827));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1352991795 ^ -1353170897) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[4])) + StringConstantDecoder.StringTable.Decode(953077652 >> 4 ^ 59544503));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-934858916 ^ -934964034) + PersianDateHelper.NumberForDisplay(n[4]) + StringConstantDecoder.StringTable.Decode(-520150601 ^ -520134919));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(460574930 + 129636458) ^ 590178734));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1588834093 << 1 ^ -1117266400));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(613627572 ^ 613518778) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[5])) + StringConstantDecoder.StringTable.Decode(-183353815 ^ -183352985));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(562579760 ^ -1562910851 ^ -2091045579) + PersianDateHelper.NumberForDisplay(n[5]) + StringConstantDecoder.StringTable.Decode(~-655756775 ^ 655782568));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(774601052 ^ 774488766) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[6])) + StringConstantDecoder.StringTable.Decode(~-21587197 ^ 21568434));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(19071223 ^ 18987797) + PersianDateHelper.NumberForDisplay(n[6]) + StringConstantDecoder.StringTable.Decode(1860433567 ^ 1860405713));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298763059) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[7])) + StringConstantDecoder.StringTable.Decode(~-1909933156 ^ 1909930797));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-1076932506 - 1012060963) ^ -2088843615) + PersianDateHelper.NumberForDisplay(n[7]) + StringConstantDecoder.StringTable.Decode(679978261 ^ 710212781 ^ 47392502));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(790066377 + -129327202) ^ 660772085));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889214344));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1070588509 ^ -1070422355) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[8])) + StringConstantDecoder.StringTable.Decode(1685323358 ^ 1685291280));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(205717906 ^ 205634982) + PersianDateHelper.NumberForDisplay(n[8]) + StringConstantDecoder.StringTable.Decode(342601997 >> 3 ^ 42797423));
					// Closes the pairs block. That ends the upper section before the item table.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-262508983 ^ -262476069));
				}
				// columnSpan is the width of the one wide cell in each table row. It starts at 1
				// and grows by one for each column left out, so the row keeps the same total
				// width. For example, with FactorProductCode and FactorCount not equal to 2 and
				// every other column shown, the span is 1 + 1 + 1 = 3. Each test here is the exact
				// negation of the test that writes that column below, so the two must be kept in
				// step.
				int columnSpan = 1;
				// The row-number column is written only when FactorRow equals 2. Any other value
				// hides it and widens the span by one.
				if (displayData.FactorRow != 2)
				{
					columnSpan++;
				}
				if (displayData.FactorProductCode != 2)
				{
					columnSpan++;
				}
				if (displayData.FactorCount != 2)
				{
					columnSpan++;
				}
				if (displayData.FactorUnit != 2)
				{
					columnSpan++;
				}
				if (displayData.FactorAmountFi != 2)
				{
					columnSpan++;
				}
				// Because of short-circuit evaluation, n[17] is read only when FactorStartTime
				// equals 2. In the same way, n[20] on the next test is read only when
				// FactorServiceFi equals 2. Either column is also hidden when IsSpecialDayName
				// accepts its n entry.
				if (displayData.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(n[17]))
				{
					columnSpan++;
				}
				if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsSpecialDayName(n[20]))
				{
					columnSpan++;
				}
				// FactorRasmi chooses which setting controls the mode-specific columns:
				// FactorEndTime for 2, DiscountUnit for 3 and ShopPrice for 4. Hiding that
				// setting's columns adds 2 to the span. Any other FactorRasmi value adds nothing
				// here.
				if (Utils.DisplayData.FactorRasmi == 2)
				{
					if (displayData.FactorEndTime != 2 || PersianDateHelper.IsSpecialDayName(n[17]))
					{
						columnSpan += 2;
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 3)
				{
					if (displayData.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(n[17]))
					{
						columnSpan += 2;
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 4 && (displayData.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(n[17])))
				{
					columnSpan += 2;
				}
				// Opens the header row. The loop below writes one header cell for each visible
				// entry of e, in the order of e.
				stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-520150601 ^ -520117811));
				// Each header is matched by text against table strings. A header that matches no
				// branch writes nothing, and the same happens to its cells in the body, so columns
				// stay aligned.
				foreach (string header in e)
				{
					// Row-number header. continue skips it unless FactorRow equals 2, matching the
					// span count above.
					if (header == StringConstantDecoder.StringTable.Decode(125435979 ^ 125444305))
					{
						if (displayData.FactorRow != 2)
						{
							continue;
						}
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-(-475812767)) ^ 475984331) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(-1939415178 << 1 ^ 416137634));
					}
					else if (header == StringConstantDecoder.StringTable.Decode(1685323358 ^ 1685315320))
					{
						if (displayData.FactorProductCode != 2)
						{
							continue;
						}
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(531635824 - -1543998111) ^ 2075462559) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(-1125571771 ^ -1125557237));
					}
					else if (header == StringConstantDecoder.StringTable.Decode(-520958703 ^ -1376470179 ^ 1292260918) || header == StringConstantDecoder.StringTable.Decode(-476868063 ^ -477024019) || header == StringConstantDecoder.StringTable.Decode(725010884 ^ 725036872) || header == StringConstantDecoder.StringTable.Decode(-476868063 ^ -476860017))
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-262508983 ^ -262615243) + columnSpan.ToString() + StringConstantDecoder.StringTable.Decode(-1593221174 ^ 734990394 ^ -1966805730) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(1400989908 ^ 1400969114));
					}
					else if (header == StringConstantDecoder.StringTable.Decode(-1435052257 ^ -1435043929) || header == StringConstantDecoder.StringTable.Decode(~-655756775 ^ 655765042))
					{
						if (displayData.FactorCount == 2)
						{
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(757918356 ^ 758008216) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(562579760 ^ -1562910851 ^ -2090866429));
						}
					}
					else if (header == StringConstantDecoder.StringTable.Decode(613627572 ^ 613619314))
					{
						if (displayData.FactorUnit == 2)
						{
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889090814) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(668603203 ^ 668625933));
						}
					}
					else if (header == StringConstantDecoder.StringTable.Decode(147294368 ^ 147302514))
					{
						if (displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-783869887 ^ -783959219) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(unchecked(480949236 + 2061011894) ^ -1753005852));
						}
					}
					else if (header == StringConstantDecoder.StringTable.Decode(752690289 ^ 752682349))
					{
						// Start-time header. It is written when FactorStartTime equals 2 and
						// IsSpecialDayName rejects n[17], the exact opposite of the span test.
						if (displayData.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
						{
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-1705848206 ^ 1706004097) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(~-1148442701 ^ 1148430082));
						}
					}
					else
					{
						// These two headers are handled here only when FactorRasmi is 2, and
						// continue ends the work for them. Under any other FactorRasmi they fall
						// through to the checks below.
						if (header == StringConstantDecoder.StringTable.Decode(unchecked(480949236 + 2061011894) ^ -1753014652) || header == StringConstantDecoder.StringTable.Decode(725010884 ^ 725019188))
						{
							if (Utils.DisplayData.FactorRasmi == 2)
							{
								if (displayData.FactorEndTime != 2 || PersianDateHelper.IsSpecialDayName(n[17]))
								{
									continue;
								}
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-1729335 ^ 1622074) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(~-1916598301 ^ 1916569426));
								continue;
							}
						}
						// In mode 3 this header is the discount column. It is written when
						// DiscountUnit equals 2 and IsSpecialDayName rejects n[17].
						if (header == StringConstantDecoder.StringTable.Decode(-1070588509 ^ -1070580405) && Utils.DisplayData.FactorRasmi == 3)
						{
							if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1069025317 ^ -1069198121) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(125435979 ^ 125468421));
							}
						}
						else if (header == StringConstantDecoder.StringTable.Decode(-1298872017 ^ -1298864081) && Utils.DisplayData.FactorRasmi == 4)
						{
							if (displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
							{
								stringBuilder.Append(unchecked(StringConstantDecoder.StringTable.Decode(-1008641154 - 1656969963 ^ 1629266847) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(-(-1365164298) ^ 1365163588)));
							}
						}
						else if (header == StringConstantDecoder.StringTable.Decode(205717906 ^ 205725870))
						{
							if (Utils.DisplayData.FactorRasmi == 2)
							{
								if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
								{
									stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-1909933156 ^ 1909843823) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(-288862673 ^ -497369080 ^ 210956649));
								}
							}
							else if (Utils.DisplayData.FactorRasmi == 3)
							{
								if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
								{
									stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-133767536 ^ 36830804 ^ -97156152) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(-154990566 ^ -154962092));
								}
							}
							else if (Utils.DisplayData.FactorRasmi == 4 && displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-1916598301 ^ 1916689168) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889263804));
							}
						}
						else if (header == displayData.TaxText)
						{
							if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(n[20]))
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1400989908 ^ 1401146328) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(1813038607 ^ -479447046 ^ -1887662405));
							}
						}
						else if (header == StringConstantDecoder.StringTable.Decode(147294368 ^ 147302848) + ValdaLor.Controls.CurrencyLabel.Currency + StringConstantDecoder.StringTable.Decode(1950249803 ^ 1950248105))
						{
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1673315115 ^ -1673420839) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(header)) + StringConstantDecoder.StringTable.Decode(-1492452662 ^ -1492482684));
						}
					}
				}
				// Closes the header row. The next fragment opens the body that holds the item
				// rows.
				stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1021391892 << 5 ^ -1675230702));
				stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1886600109 ^ -1886492803));
				// One output row per entry of f, each wrapped in its own opening and closing
				// fragments.
				for (int j = 0; j < f.Count; j++)
				{
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(147294368 ^ 147261658));
					// Every row is walked up to f[0].Length, and e[k] decides what happens to cell
					// k. The decision tree below copies the header loop branch for branch, so each
					// cell lands under its own header. A change to one loop must be made in the
					// other.
					for (int k = 0; k < f[0].Length; k++)
					{
						if (e[k] == StringConstantDecoder.StringTable.Decode(259225470 ^ 259217380))
						{
							if (displayData.FactorRow != 2)
							{
								continue;
							}
							// Body cells use fonts[4], where headers use fonts[3]. Each value is
							// passed through NumberForDisplay before styling.
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726939086) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175701479));
						}
						else if (e[k] == StringConstantDecoder.StringTable.Decode(unchecked(-(-475812767)) ^ 475820857))
						{
							if (displayData.FactorProductCode != 2)
							{
								continue;
							}
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-1729335 ^ 1622132) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(-517940139 ^ -517954789));
						}
						else if (e[k] == StringConstantDecoder.StringTable.Decode(unchecked(-(264550380)) ^ -264542098) || e[k] == StringConstantDecoder.StringTable.Decode(-2140162317 ^ -2140335041) || e[k] == StringConstantDecoder.StringTable.Decode(987454927 ^ 987413315) || e[k] == StringConstantDecoder.StringTable.Decode(-1359595338 ^ -1359602920))
						{
							// The wide body cell uses the same columnSpan as its header, keeping
							// the row as wide as the header row.
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(268121858 ^ 268015230) + columnSpan.ToString() + StringConstantDecoder.StringTable.Decode(1442898163 ^ 1442881435) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(-1278716175 ^ -1278727745));
						}
						else if (e[k] == StringConstantDecoder.StringTable.Decode(1400989908 ^ 1400981612) || e[k] == StringConstantDecoder.StringTable.Decode(-1663199725 ^ -1663191609))
						{
							if (displayData.FactorCount == 2)
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1223701918 ^ 1223857884) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175701479));
							}
						}
						else if (e[k] == StringConstantDecoder.StringTable.Decode(-1214798905 ^ -756004028 ^ 1701300293))
						{
							if (displayData.FactorUnit == 2)
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(831825777 ^ 831915059) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(1685323358 ^ 1685291280));
							}
						}
						else if (e[k] == StringConstantDecoder.StringTable.Decode(342601997 >> 3 ^ 42817267))
						{
							if (displayData.FactorAmountFi == 2)
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-543679050 ^ -1825692186 ^ 1286904594) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(1889247218 ^ 1889263804));
							}
						}
						else if (e[k] == StringConstantDecoder.StringTable.Decode(-1682998072 ^ -1683005996))
						{
							if (displayData.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-133767536 ^ 36830804 ^ -97156218) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(1021391892 << 5 ^ -1675166258));
							}
						}
						else
						{
							// As in the header loop, these two columns are decided here only in
							// mode 2. continue skips the rest of the tree, and other modes fall
							// through.
							if (e[k] == StringConstantDecoder.StringTable.Decode(-517890780 ^ -517882870) || e[k] == StringConstantDecoder.StringTable.Decode(679978261 ^ 710212781 ^ 47413832))
							{
								if (Utils.DisplayData.FactorRasmi == 2)
								{
									if (displayData.FactorEndTime != 2 || PersianDateHelper.IsSpecialDayName(n[17]))
									{
										continue;
									}
									stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-783869887 ^ -783959293) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(-1663199725 ^ -1663178403));
									continue;
								}
							}
							if (e[k] == StringConstantDecoder.StringTable.Decode(-1359595338 ^ -1359603618) && Utils.DisplayData.FactorRasmi == 3)
							{
								if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
								{
									stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-293077638 >> 4 ^ -18162539) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(-1560222357 >> 4 ^ -97488616));
								}
							}
							else if (e[k] == StringConstantDecoder.StringTable.Decode(-1435052257 ^ -1435044321) && Utils.DisplayData.FactorRasmi == 4)
							{
								if (displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
								{
									stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1476529589 ^ -1476439799) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(-1028617902 ^ -1028590052));
								}
							}
							else if (e[k] == StringConstantDecoder.StringTable.Decode(953077652 >> 4 ^ 59559365))
							{
								if (Utils.DisplayData.FactorRasmi == 2)
								{
									if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
									{
										stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-1484832863 - -2098514757) ^ 613853604) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(-661086194 ^ -661070016));
									}
								}
								else if (Utils.DisplayData.FactorRasmi == 3)
								{
									if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
									{
										stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-(1622014070)) ^ -1622104888) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(~1388643622 ^ -1388673641));
									}
								}
								else if (Utils.DisplayData.FactorRasmi == 4 && displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
								{
									stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1271005579 << 2 ^ 789226862) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(unchecked(-1737359063 - 763331452) ^ 1794245347));
								}
							}
							else if (e[k] == displayData.TaxText)
							{
								if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(n[20]))
								{
									stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175776235) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(562579760 ^ -1562910851 ^ -2090866429));
								}
							}
							else if (e[k] == StringConstantDecoder.StringTable.Decode(757918356 ^ 757910516) + ValdaLor.Controls.CurrencyLabel.Currency + StringConstantDecoder.StringTable.Decode(125435979 ^ 125444009))
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-476868063 ^ -477023901) + BaseReportBuilder.StyleText(fonts[4], PersianDateHelper.NumberForDisplay(f[j][k])) + StringConstantDecoder.StringTable.Decode(-1278716175 ^ -1278727745));
							}
						}
					}
					// Closes the current item row after all of its cells.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-183353815 ^ -183320901));
				}
				// hasSummary becomes true if any value that the summary row can show is visible.
				// When all of them are hidden, the whole summary row, including the m[9] label and
				// n[9], is left out.
				bool hasSummary = false;
				// n[10] and n[11] are read here whatever the settings. This is one reason n needs
				// more than twelve entries.
				if (!PersianDateHelper.IsSpecialDayName(n[10]))
				{
					hasSummary = true;
				}
				if (!PersianDateHelper.IsSpecialDayName(n[11]))
				{
					hasSummary = true;
				}
				// The quantity total in n[15] counts only when both FactorCount and FactorDuration
				// equal 2. n[15] is read only in that case.
				if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsSpecialDayName(n[15]))
				{
					hasSummary = true;
				}
				if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(n[20]))
				{
					hasSummary = true;
				}
				if (Utils.DisplayData.FactorRasmi == 2)
				{
					if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
					{
						hasSummary = true;
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 3)
				{
					if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
					{
						hasSummary = true;
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 4 && displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
				{
					hasSummary = true;
				}
				if (hasSummary)
				{
					// summarySpan is the width of the label cell at the start of the summary row,
					// so that the values which follow sit under their columns. For example, in
					// mode 3 with FactorCount and FactorDuration equal to 2, FactorUnit hidden and
					// everything else shown, it is 3 + 1 = 4.
					int summarySpan = 3;
					// When no quantity total is shown, a fixed 3 is added in mode 2 and 4 in modes
					// 3 and 4, in place of the column-by-column count in the else branch.
					if (displayData.FactorCount != 2 || displayData.FactorDuration != 2 || PersianDateHelper.IsSpecialDayName(n[15]))
					{
						if (Utils.DisplayData.FactorRasmi == 2)
						{
							summarySpan += 3;
						}
						else if (Utils.DisplayData.FactorRasmi == 3)
						{
							summarySpan += 4;
						}
						else if (Utils.DisplayData.FactorRasmi == 4)
						{
							summarySpan += 4;
						}
					}
					else
					{
						// With the quantity total shown, each hidden unit or amount column widens
						// the label by one.
						if (displayData.FactorUnit != 2)
						{
							summarySpan++;
						}
						if (displayData.FactorAmountFi != 2)
						{
							summarySpan++;
						}
						// The discount and shop-price tests here check n[11], while the header
						// tests check n[17].
						if (Utils.DisplayData.FactorRasmi == 3)
						{
							if (displayData.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(n[11]))
							{
								summarySpan++;
							}
						}
						else if (Utils.DisplayData.FactorRasmi == 4 && (displayData.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(n[11])))
						{
							summarySpan++;
						}
					}
					// Hidden start-time and tax columns each widen the label by one, using the
					// same tests as columnSpan.
					if (displayData.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(n[17]))
					{
						summarySpan++;
					}
					if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsSpecialDayName(n[20]))
					{
						summarySpan++;
					}
					// In mode 2 a hidden end-time group adds 2. In modes 3 and 4 a hidden group
					// adds only 1 here.
					if (Utils.DisplayData.FactorRasmi == 2)
					{
						if (displayData.FactorEndTime != 2 || PersianDateHelper.IsSpecialDayName(n[17]))
						{
							summarySpan += 2;
						}
					}
					else if (Utils.DisplayData.FactorRasmi == 3)
					{
						if (displayData.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(n[17]))
						{
							summarySpan++;
						}
					}
					else if (Utils.DisplayData.FactorRasmi == 4 && (displayData.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(n[17])))
					{
						summarySpan++;
					}
					// Opens the summary row. The next cell holds m[9], styled but not passed
					// through NumberForDisplay, spanning summarySpan columns.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1028617902 ^ -1028650712));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-229943251 ^ -230033071) + summarySpan.ToString() + StringConstantDecoder.StringTable.Decode(-517890780 ^ -517783606) + BaseReportBuilder.StyleText(fonts[3], m[9]) + StringConstantDecoder.StringTable.Decode(-1028617902 ^ -1028590052));
					// The quantity total is formatted with FormatNumberForDisplay, like the other
					// totals in this row, rather than NumberForDisplay.
					if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsSpecialDayName(n[15]))
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-207123474 ^ -207279902) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.FormatNumberForDisplay(n[15])) + StringConstantDecoder.StringTable.Decode(unchecked(-(-1365164298)) ^ 1365163588));
						// After the quantity total, one padding fragment is added according to how
						// many of the unit, amount and mode-specific columns are visible. Mode 2
						// has one fragment for both unit and amount visible and another for one of
						// them.
						if (Utils.DisplayData.FactorRasmi == 2)
						{
							if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2)
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(1474684329 - -862105131) ^ -1958072144));
							}
							else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2)
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1888826612 ^ 1888982876));
							}
						}
						else if (Utils.DisplayData.FactorRasmi == 3)
						{
							// In modes 3 and 4 there are three levels: all three columns visible,
							// any two visible, or one visible. Each level has its own fragment,
							// and the first match wins.
							if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(n[11]))
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1568589172 << 2 ^ -1979299356));
							}
							else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 || (displayData.FactorUnit == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(n[11]) || displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(n[11])))
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726939112));
							}
							else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1766327757 ^ -1766499941));
							}
						}
						else if (Utils.DisplayData.FactorRasmi == 4)
						{
							if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(n[11]))
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-(-1365164298)) ^ 1365009118));
							}
							else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 || (displayData.FactorUnit == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(n[11]) || displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(n[11])))
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(282315926 ^ 282161138));
							}
							else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
							{
								stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-512265813 ^ -512372221));
							}
						}
					}
					// The start-time total writes n[16], but its visibility is decided by
					// FactorStartTime and n[17], like the start-time column.
					if (displayData.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(460574930 + 129636458) ^ 590301744) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.FormatNumberForDisplay(n[16])) + StringConstantDecoder.StringTable.Decode(725010884 ^ 725005962));
					}
					// Mode 2 writes both n[17] and n[19]. Modes 3 and 4 write only n[19], each
					// gated by its own setting and n[17].
					if (Utils.DisplayData.FactorRasmi == 2)
					{
						if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
						{
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1086053820 ^ 1085898416) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.FormatNumberForDisplay(n[17])) + StringConstantDecoder.StringTable.Decode(328235732 ^ 328205722));
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-920743133 ^ -920899537) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.FormatNumberForDisplay(n[19])) + StringConstantDecoder.StringTable.Decode(unchecked(417975480 + -1916561644) ^ -1498604414));
						}
					}
					else if (Utils.DisplayData.FactorRasmi == 3)
					{
						if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
						{
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(920982133 ^ -1663520258 ^ -1438711673) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.FormatNumberForDisplay(n[19])) + StringConstantDecoder.StringTable.Decode(1435458378 >> 5 ^ 44828052));
						}
					}
					else if (Utils.DisplayData.FactorRasmi == 4 && displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(n[17]))
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(480949236 + 2061011894) ^ -1753113434) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.FormatNumberForDisplay(n[19])) + StringConstantDecoder.StringTable.Decode(-1070588509 ^ -1070570771));
					}
					// Tax total n[20], shown under the same test as the tax column.
					if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(n[20]))
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-(1622014070)) ^ -1622104954) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.FormatNumberForDisplay(n[20])) + StringConstantDecoder.StringTable.Decode(-1435052257 ^ -1435064239));
					}
					// n[9] is written in every summary row that is built, then the row is closed.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-974466769 ^ -974622173) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.FormatNumberForDisplay(n[9])) + StringConstantDecoder.StringTable.Decode(unchecked(-(-475812767)) ^ 475802833));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-512265813 ^ -512233159));
				}
				// Each of these totals lines is written only when IsSpecialDayName rejects its n
				// value; the same test put hasSummary on above. Label and value are both formatted
				// with FormatNumberForDisplay, and only the label is styled.
				if (!PersianDateHelper.IsSpecialDayName(n[10]))
				{
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1271511755 ^ 1271602899) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.FormatNumberForDisplay(m[10])) + StringConstantDecoder.StringTable.Decode(~331113811 ^ -331268594) + PersianDateHelper.FormatNumberForDisplay(n[10]) + StringConstantDecoder.StringTable.Decode(unchecked(-1076932506 - 1012060963) ^ -2088960735));
				}
				if (!PersianDateHelper.IsSpecialDayName(n[11]))
				{
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-422233354 ^ -422076690) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.FormatNumberForDisplay(m[11])) + StringConstantDecoder.StringTable.Decode(392541056 ^ 392632098) + PersianDateHelper.FormatNumberForDisplay(n[11]) + StringConstantDecoder.StringTable.Decode(unchecked(417975480 + -1916561644) ^ -1498553426));
				}
				// The m[12]/n[12] line has no condition. Both its label and its value are styled
				// with fonts[3].
				stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-520958703 ^ -1376470179 ^ 1292161880) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[12])) + StringConstantDecoder.StringTable.Decode(-183353815 ^ -183461007) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(n[12])) + StringConstantDecoder.StringTable.Decode(502844094 ^ -1985530637 ^ -1805681105));
				// Amount-in-letters line. It writes the m[13]/n[13] pair only when
				// FactorAmountLetter equals 2.
				if (displayData.FactorAmountLetter == 2)
				{
					stringBuilder.Append(unchecked(StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175777581) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[13])) + StringConstantDecoder.StringTable.Decode(-(1622014070) ^ -1622009888) + PersianDateHelper.NumberForDisplay(n[13]) + StringConstantDecoder.StringTable.Decode(-(1622014070) ^ -1621981208)));
				}
				// Profit line from m[18]/n[18]. It is written when ShowYourProfit equals 2 and
				// IsSpecialDayName rejects n[18].
				if (displayData.ShowYourProfit == 2 && !PersianDateHelper.IsSpecialDayName(n[18]))
				{
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(147294368 ^ 147139768) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.FormatNumberForDisplay(m[18])) + StringConstantDecoder.StringTable.Decode(-1411338596 ^ -1411249602) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(n[18])) + StringConstantDecoder.StringTable.Decode(unchecked(1474684329 - -862105131) ^ -1958210634));
				}
				// o is appended exactly as given, with no styling and no number conversion. It
				// sits between the totals and the debtor lines.
				stringBuilder.Append(o);
				// The debtor lines read from index 22 onward, so they are considered only when m
				// has more than 22 entries.
				if (m.Count > 22)
				{
					if (displayData.FactorDebtor == 2)
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-262508983 ^ -262616227) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[22])) + StringConstantDecoder.StringTable.Decode(unchecked(-1008641154 - 1656969963) ^ 1629267403) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(n[22])) + StringConstantDecoder.StringTable.Decode(-661086194 ^ -661118868));
					}
					// With both debtor settings on, the letter form uses the pair at index 23.
					// With only FactorDebtorLetter on, the pair at index 22 is written with the
					// letter-form fragments instead.
					if (displayData.FactorDebtor == 2 && displayData.FactorDebtorLetter == 2)
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-517940139 ^ -517834287) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[23])) + StringConstantDecoder.StringTable.Decode(-1405359426 >> 3 ^ -175674051) + PersianDateHelper.NumberForDisplay(n[23]) + StringConstantDecoder.StringTable.Decode(-1492452662 ^ -1492485464));
					}
					else if (displayData.FactorDebtorLetter == 2)
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(147294368 ^ 147139876) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[22])) + StringConstantDecoder.StringTable.Decode(1442898163 ^ 1442902169) + PersianDateHelper.NumberForDisplay(n[22]) + StringConstantDecoder.StringTable.Decode(unchecked(967542733 - 1244800647) ^ -277225180));
					}
				}
				// The description line needs FactorDesc equal to 2 and a non-empty n[14]. Every
				// occurrence of one table string in n[14] is replaced with another before
				// NumberForDisplay runs.
				if (displayData.FactorDesc == 2 && n[14] != "")
				{
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1568589172 << 2 ^ -1979297800) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[14])) + StringConstantDecoder.StringTable.Decode(-1125571771 ^ -1125567697) + PersianDateHelper.NumberForDisplay(n[14].Replace(StringConstantDecoder.StringTable.Decode(-181157355 ^ 2104677707 ^ -2008987850), StringConstantDecoder.StringTable.Decode(14439196 ^ 138171648 ^ 148928904))) + StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726799086));
				}
				// Only entry 1 of SignDescList is used, so the list must hold at least two
				// entries. Its Desc gets the same kind of replacement as n[14], but it has no
				// label and no styling.
				if (displayData.SignDescList[1].DescEnable && displayData.SignDescList[1].Desc != "")
				{
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(1474684329 - -862105131) ^ -1958070756) + PersianDateHelper.NumberForDisplay(displayData.SignDescList[1].Desc.Replace(StringConstantDecoder.StringTable.Decode(~331113811 ^ -331101500), StringConstantDecoder.StringTable.Decode(~959779460 ^ -959802641))) + StringConstantDecoder.StringTable.Decode(-1435052257 ^ -1435084931));
				}
				// n[21] is compared with the empty string only when TpUID equals 2. The pair
				// m[21]/n[21] is then written with the label styled.
				if (displayData.TpUID == 2 && n[21] != "")
				{
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1517575387 ^ 1517746451) + BaseReportBuilder.StyleText(fonts[3], PersianDateHelper.NumberForDisplay(m[21])) + StringConstantDecoder.StringTable.Decode(1888826612 ^ 1888822430) + PersianDateHelper.NumberForDisplay(n[21]) + StringConstantDecoder.StringTable.Decode(-920743133 ^ -920775871));
				}
				// Signature block. Nothing here is written unless SignEnable is set on entry 1.
				if (displayData.SignDescList[1].SignEnable)
				{
					// signImage holds a default fragment. When SignDigitalEnable is set, it is
					// replaced by SignatureInfo.SignatureImage placed between two fragments.
					string signImage = StringConstantDecoder.StringTable.Decode(-1476529589 ^ -1476438921);
					if (displayData.SignDescList[1].SignDigitalEnable)
					{
						signImage = StringConstantDecoder.StringTable.Decode(1234763005 ^ 1234852505) + SignatureInfo.SignatureImage + StringConstantDecoder.StringTable.Decode(unchecked(480949236 + 2061011894) ^ -1753114296);
					}
					// c chooses the signature layout. When it contains this fragment, signImage
					// always follows the Sign1 cell. In the other layout, signImage follows the
					// last label of the first append: Sign1 for one signer, Sign2 for two to four.
					// A SignCount outside 1 to 4 writes nothing in either layout.
					if (c.Contains(StringConstantDecoder.StringTable.Decode(-661086194 ^ -660994278)))
					{
						if (displayData.SignDescList[1].SignCount == 1)
						{
							stringBuilder.Append(unchecked(StringConstantDecoder.StringTable.Decode(-(-1365164298) ^ 1365009962) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign1) + StringConstantDecoder.StringTable.Decode(-(-1365164298) ^ 1365163678) + signImage + StringConstantDecoder.StringTable.Decode(-1737359063 - 763331452 ^ 1794169417)));
						}
						else if (displayData.SignDescList[1].SignCount == 2)
						{
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-1909933156 ^ 1909842755) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign1) + StringConstantDecoder.StringTable.Decode(19071223 ^ 19103587) + signImage + StringConstantDecoder.StringTable.Decode(1888826612 ^ 1888984526) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign2) + StringConstantDecoder.StringTable.Decode(-1359595338 ^ -1359703302));
						}
						else if (displayData.SignDescList[1].SignCount == 3)
						{
							// With three signers, a second append holds Sign3, and with four it
							// holds Sign3 and Sign4. The first append always carries signImage.
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-288862673 ^ -497369080 ^ 210774279) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign1) + StringConstantDecoder.StringTable.Decode(-1214798905 ^ -756004028 ^ 1701287703) + signImage + StringConstantDecoder.StringTable.Decode(920982133 ^ -1663520258 ^ -1438709071) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign2) + StringConstantDecoder.StringTable.Decode(-1215346474 ^ -1215438182));
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-(1622014070)) ^ -1622105942) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign3) + StringConstantDecoder.StringTable.Decode(-229943251 ^ -230034759));
						}
						else if (displayData.SignDescList[1].SignCount == 4)
						{
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1726766220 ^ 1726938028) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign1) + StringConstantDecoder.StringTable.Decode(unchecked(67220840 - -526798340) ^ 594050296) + signImage + StringConstantDecoder.StringTable.Decode(-1886600109 ^ -1886491287) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign2) + StringConstantDecoder.StringTable.Decode(725010884 ^ 724853640));
							stringBuilder.Append(StringConstantDecoder.StringTable.Decode(687706307 ^ 687814627) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign3) + StringConstantDecoder.StringTable.Decode(668603203 ^ 668516185) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign4) + StringConstantDecoder.StringTable.Decode(-183353815 ^ -183462811));
						}
					}
					else if (displayData.SignDescList[1].SignCount == 1)
					{
						// Alternative layout for a single signer: the Sign1 label, then signImage,
						// in one append.
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-517940139 ^ -517833867) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign1) + StringConstantDecoder.StringTable.Decode(-661086194 ^ -661069926) + signImage + StringConstantDecoder.StringTable.Decode(-1476529589 ^ -1476438609));
					}
					else if (displayData.SignDescList[1].SignCount == 2)
					{
						// For two or more signers in this layout, Sign1 and Sign2 come first and
						// signImage comes after them.
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-21587197 ^ 21742556) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign1) + StringConstantDecoder.StringTable.Decode(-520958703 ^ -1376470179 ^ 1292163670) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign2) + StringConstantDecoder.StringTable.Decode(-1214798905 ^ -756004028 ^ 1701287703) + signImage + StringConstantDecoder.StringTable.Decode(unchecked(-909526423 + 1677797328) ^ 768238171));
					}
					else if (displayData.SignDescList[1].SignCount == 3)
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1271511755 ^ 1271602667) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign1) + StringConstantDecoder.StringTable.Decode(2016924491 ^ 2016771921) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign2) + StringConstantDecoder.StringTable.Decode(unchecked(-(1121222461)) ^ -1121190057) + signImage + StringConstantDecoder.StringTable.Decode(-1411338596 ^ -1411371266));
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-154990566 ^ -155078854) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign3) + StringConstantDecoder.StringTable.Decode(125435979 ^ 125348575));
					}
					else if (displayData.SignDescList[1].SignCount == 4)
					{
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1086053820 ^ 1085897372) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign1) + StringConstantDecoder.StringTable.Decode(-512265813 ^ -512369231) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign2) + StringConstantDecoder.StringTable.Decode(-262508983 ^ -262532643) + signImage + StringConstantDecoder.StringTable.Decode(920982133 ^ -1663520258 ^ -1438833687));
						stringBuilder.Append(StringConstantDecoder.StringTable.Decode(953077652 >> 4 ^ 59657177) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign3) + StringConstantDecoder.StringTable.Decode(-154990566 ^ -155081728) + BaseReportBuilder.StyleText(fonts[3], displayData.SignDescList[1].Sign4) + StringConstantDecoder.StringTable.Decode(-1070588509 ^ -1070417937));
					}
				}
				// Closes the main body before the optional contact and print-date lines.
				stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1682998072 ^ -1682965404));
				// A contact line is built when Tel or Address equals 3. These two settings use 3
				// where most other switches in this method use 2.
				if (displayData.Tel == 3 || displayData.Address == 3)
				{
					string contactText = "";
					if (displayData.Tel == 3)
					{
						// TelText goes through NumberForDisplay and fonts[1]. AddressText below
						// uses fonts[2] unchanged. Each is followed by its own fragment, and when
						// both are on the phone comes first.
						contactText = contactText + BaseReportBuilder.StyleText(fonts[1], PersianDateHelper.NumberForDisplay(displayData.TelText)) + StringConstantDecoder.StringTable.Decode(unchecked(1735793543 - 1373995922) ^ 361818209);
					}
					if (displayData.Address == 3)
					{
						contactText = contactText + BaseReportBuilder.StyleText(fonts[2], displayData.AddressText) + StringConstantDecoder.StringTable.Decode(-974466769 ^ -974475589);
					}
					// The contact text is placed inside a wrapper of three fragments only after
					// both parts have been added.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~-1729335 ^ 1762294));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(~331113811 ^ -331270160) + contactText + StringConstantDecoder.StringTable.Decode(-1125571771 ^ -1125557237));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1400989908 ^ 1400969062));
				}
				// Print-date line, written only when PrintDate equals 2. The colour fragment has a
				// default and is replaced when PrintDateColor equals 1.
				if (displayData.PrintDate == 2)
				{
					string dateColor = StringConstantDecoder.StringTable.Decode(-974466769 ^ -974476003);
					if (displayData.PrintDateColor == 1)
					{
						dateColor = StringConstantDecoder.StringTable.Decode(-543679050 ^ -1825692186 ^ 1287013380);
					}
					// pageStyle from BuildHeader is placed into the date line's opening fragment,
					// next to the chosen colour.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(-(264550380)) ^ -264637136) + dateColor + StringConstantDecoder.StringTable.Decode(1860433567 ^ 1860402723) + pageStyle + StringConstantDecoder.StringTable.Decode(268121858 ^ 268156890));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1950249803 ^ 1950142083));
					// The time comes from DateTime.Now, formatted with a format string from the
					// table. The date comes from DateForDisplay(DateTime.Today). Both then go
					// through NumberForDisplay.
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(-1435052257 ^ -1435083111) + PersianDateHelper.NumberForDisplay(DateTime.Now.ToString(StringConstantDecoder.StringTable.Decode(987454927 ^ 987439723))) + StringConstantDecoder.StringTable.Decode(~-1729335 ^ 1764026) + PersianDateHelper.NumberForDisplay(PersianDateHelper.DateForDisplay(DateTime.Today)));
					stringBuilder.Append(StringConstantDecoder.StringTable.Decode(unchecked(480949236 + 2061011894) ^ -1753000898));
				}
				// The footer receives the same pageStyle that the header returned. It is followed
				// by one final fragment, and the joined text is returned.
				stringBuilder.Append(BaseReportBuilder.BuildFooter(pageStyle));
				stringBuilder.Append(StringConstantDecoder.StringTable.Decode(1223701918 ^ 1223712290));
				return stringBuilder.ToString();
			}
		}
	}
