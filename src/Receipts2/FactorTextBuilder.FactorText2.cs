/*
 * Builds one formatted document as a single string by joining fixed fragments from
 * StringDecoder.Get2 with caller data. That data is passed through PersianFormatting and wrapped
 * in fonts by ReceiptPrinter.ApplyFont. BuildFactorHeader runs first and returns the font array
 * and a text value, which the print-date line and BuildFooterNote reuse at the end. After the
 * title, a details block is written in one of two orders chosen by the title. Then come a column
 * header row and one line per data row, both filtered by the same DisplayData switches, followed
 * by an optional totals block, amount lines, notes, signatures and footer. Labels and values are
 * parallel lists read by fixed index, and a switch equal to 2 is what lets a matching column or
 * line through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Receipts;
using PersianCalendarUtilities;
using StringResources;
using Setup;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace Receipts2
{
	internal partial class FactorTextBuilder : ReceiptPrinter
	{
		/// <summary>
		/// Returns the whole document and writes nothing elsewhere. labels[0] to labels[8] and
		/// labels[12] are always read. values[0] to values[8] and values[10] to values[12] are
		/// always read. Index 9 and indices 13 to 23 are read only under the switches checked
		/// below, so shorter lists throw only when a branch reaching a missing index runs. A null
		/// title throws at the first Contains call. columns names the fields of each row in rows
		/// and is matched by exact string comparison.
		/// </summary>
		public static string BuildFactorText2(string title, List<string> columns, List<string[]> rows, bool headerMode, List<string> labels, List<string> values, string extraContent)
		{
			// Most switches are read from this local. FactorRasmi and TaxText are read through
			// ValdaLor.Code.Utils.DisplayData at each check instead.
			DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			// Filled by BuildFactorHeader through its out parameter. It is reused in the
			// print-date line and passed to BuildFooterNote, so it must keep the header's value
			// until then.
			string text = "";
			// This array is replaced by the out argument below. The later code indexes up to
			// fonts[4], so the header builder must hand back at least five fonts. fonts[3] wraps
			// headings, labels and totals, fonts[4] the row cells, and fonts[1] and fonts[2] the
			// footer phone and address.
			Font[] fonts = new Font[5];
			StringBuilder stringBuilder = new StringBuilder();
			// The header goes first and receives the first two label/value pairs. Its out
			// parameters set fonts and text, so it has to run before anything below uses them.
			stringBuilder.Append(ReceiptPrinter.BuildFactorHeader(headerMode, out fonts, out text, labels[0], values[0], labels[1], values[1]));
			// A fixed fragment carrying the descriptor of fonts[4], the font later used for every
			// row cell, is written before the body.
			stringBuilder.Append(StringDecoder.Get2(1615516116 ^ 1615491140) + ReceiptPrinter.FontDescriptor(fonts[4]) + StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121925834));
			stringBuilder.Append(StringDecoder.Get2(537376840 ^ 537227680));
			stringBuilder.Append(StringDecoder.Get2(-1714738866 ^ -1714713740));
			// The title goes through LocalizeNumberDigits before the font wrap, the same treatment
			// every caption in this method gets.
			stringBuilder.Append(StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314940907) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(title)) + StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811119247));
			stringBuilder.Append(StringDecoder.Get2(-1206498048 ^ -1206456494));
			// The title decides the order of the details block. When it contains this fixed
			// substring, labels 2 to 8 and their values come first and the seller details from
			// DisplayData follow. Otherwise the seller details come first and labels 2 to 8
			// follow. string.Contains compares ordinally and case-sensitively, so a title
			// differing only in case takes the second order.
			if (title.Contains(StringDecoder.Get2(333886091 ^ 333741381)))
			{
				stringBuilder.Append(StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605911970));
				// The opening heading of this order comes from a fixed string, not from labels,
				// yet it still goes through the same localization and fonts[3] wrap as the labels.
				stringBuilder.Append(unchecked(StringDecoder.Get2(-283428767 + 328521904 ^ 45281917) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-1550428689 << 3 ^ 481316048))) + StringDecoder.Get2(623854418 - 554834378 ^ 69044358)));
				stringBuilder.Append(StringDecoder.Get2(1527906438 ^ 1527947988));
				stringBuilder.Append(StringDecoder.Get2(1138015777 >> 5 ^ 35522507));
				// Each pair of appends writes one caption in fonts[3] and its value without a font
				// wrap. labels[2]..labels[8] pair with values[2]..values[8] by index, so the two
				// lists must stay aligned.
				stringBuilder.Append(StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104195643) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[2])) + StringDecoder.Get2(1156651636 ^ 1156692858));
				stringBuilder.Append(StringDecoder.Get2(-360762021 ^ -360853143) + PersianFormatting.LocalizeNumberDigits(values[2]) + StringDecoder.Get2(~-837411601 ^ 837370398));
				stringBuilder.Append(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974236312) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[3])) + StringDecoder.Get2(-215354698 ^ -215395400));
				stringBuilder.Append(StringDecoder.Get2(-1868936798 >> 1 ^ -934297523) + PersianFormatting.LocalizeNumberDigits(values[3]) + StringDecoder.Get2(-929602541 ^ -929577699));
				stringBuilder.Append(StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649721075) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[4])) + StringDecoder.Get2(-1773599382 ^ -1773558684));
				stringBuilder.Append(StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647253143) + PersianFormatting.LocalizeNumberDigits(values[4]) + StringDecoder.Get2(-641718003 ^ -641693693));
				// Fixed fragments between groups split the pairs into three groups: indices 2 to
				// 4, 5 to 7, and 8 alone.
				stringBuilder.Append(StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438147834));
				stringBuilder.Append(StringDecoder.Get2(-1773599382 ^ -1773557936));
				// The second group, indices 5 to 7, uses the same caption-then-value pattern as
				// the first.
				stringBuilder.Append(StringDecoder.Get2(-1730860563 ^ -1730688475) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[5])) + StringDecoder.Get2(969334008 ^ 969309686));
				stringBuilder.Append(StringDecoder.Get2(-1300382216 ^ -1300276790) + PersianFormatting.LocalizeNumberDigits(values[5]) + StringDecoder.Get2(-125180007 ^ -125221225));
				stringBuilder.Append(StringDecoder.Get2(~1463199591 ^ -1463043068) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[6])) + StringDecoder.Get2(-1400541911 ^ -1400517593));
				stringBuilder.Append(StringDecoder.Get2(-1868936798 >> 1 ^ -934297523) + PersianFormatting.LocalizeNumberDigits(values[6]) + StringDecoder.Get2(-832897196 >> 5 ^ -26052876));
				stringBuilder.Append(StringDecoder.Get2(1460697061 ^ -1635370403 ^ -913004252) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[7])) + StringDecoder.Get2(-929602541 ^ -929577699));
				stringBuilder.Append(StringDecoder.Get2(558172860 ^ 558362144) + PersianFormatting.LocalizeNumberDigits(values[7]) + StringDecoder.Get2(-1206498048 ^ -1206457330));
				stringBuilder.Append(StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69045210));
				stringBuilder.Append(StringDecoder.Get2(-988135319 ^ -988093869));
				// Index 8 stands alone in the third group.
				stringBuilder.Append(StringDecoder.Get2(-1105873325 ^ -1105767013) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[8])) + StringDecoder.Get2(-583855799 ^ -583815097));
				stringBuilder.Append(StringDecoder.Get2(643514842 << 6 ^ -1764584850) + PersianFormatting.LocalizeNumberDigits(values[8]) + StringDecoder.Get2(-1569888118 ^ -1569863292));
				stringBuilder.Append(StringDecoder.Get2(-804649988 >> 5 ^ -25103795));
				stringBuilder.Append(StringDecoder.Get2(-145329897 << 2 ^ -581343642));
				// A fixed heading introduces the seller details, whose values come from
				// DisplayData properties rather than from the values list.
				stringBuilder.Append(StringDecoder.Get2(-125180007 ^ -125106955) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(1579309698 ^ 1579204570))) + StringDecoder.Get2(825172446 ^ 825196752));
				stringBuilder.Append(StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315094595));
				stringBuilder.Append(StringDecoder.Get2(1061460707 ^ 1061435609));
				// CompanyType is compared with a fixed string to pick one of two fixed captions
				// for SellerText. Any other CompanyType, including null, takes the else caption,
				// because string equality with null is simply false.
				if (displayData.CompanyType == StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45118285))
				{
					stringBuilder.Append(StringDecoder.Get2(-765252198 ^ -765342126) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1810970871))) + StringDecoder.Get2(-914008597 ^ -913967899));
				}
				else
				{
					stringBuilder.Append(StringDecoder.Get2(-2101873943 ^ -2102062815) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-929602541 ^ -929726073))) + StringDecoder.Get2(720940510 ^ 720899280));
				}
				// Seller fields get LocalizeNumberDigits but no font wrap, matching how the values
				// list is written above.
				stringBuilder.Append(StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028931422) + PersianFormatting.LocalizeNumberDigits(displayData.SellerText) + StringDecoder.Get2(-641718003 ^ -641693693));
				// labels[3] is reused here as the caption for EconomicalCodeText. labels[6],
				// labels[7] and labels[8] further down caption PostalCodeText, TelText and
				// AddressText. These four labels therefore serve both the values rows and the
				// seller rows.
				stringBuilder.Append(StringDecoder.Get2(1615516116 ^ 1615344968) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[3])) + StringDecoder.Get2(-641718003 ^ -641693693));
				stringBuilder.Append(StringDecoder.Get2(-832897196 >> 5 ^ -26201242) + PersianFormatting.LocalizeNumberDigits(displayData.EconomicalCodeText) + StringDecoder.Get2(1615516116 ^ 1615491290));
				// The same kind of CompanyType test picks the caption for NationalCodeText.
				if (displayData.CompanyType == StringDecoder.Get2(~1779643806 ^ -1779652547))
				{
					stringBuilder.Append(StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1222021398) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-1491130382 ^ -1491258884))) + StringDecoder.Get2(1394496017 ^ 1394537247));
				}
				else
				{
					stringBuilder.Append(StringDecoder.Get2(1035180567 ^ 1035042443) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(913758866 << 1 ^ 1827623062))) + StringDecoder.Get2(537376840 ^ 537336134));
				}
				stringBuilder.Append(StringDecoder.Get2(611803538 ^ 611681550) + PersianFormatting.LocalizeNumberDigits(displayData.NationalCodeText) + StringDecoder.Get2(-317707171 ^ -317682349));
				stringBuilder.Append(StringDecoder.Get2(-299622970 ^ -299581548));
				stringBuilder.Append(StringDecoder.Get2(564380650 ^ 564355536));
				// A third CompanyType test picks the caption for ShShText.
				if (displayData.CompanyType == StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189749782))
				{
					stringBuilder.Append(StringDecoder.Get2(unchecked(-(-1717520517) ^ 1717414733)) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(1524887398 - 322993393 ^ 1201759339))) + StringDecoder.Get2(~1463199591 ^ -1463158378));
				}
				else
				{
					stringBuilder.Append(StringDecoder.Get2(1138015777 >> 5 ^ 35407417) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(1922056601 ^ 1922212945))) + StringDecoder.Get2(102974910 ^ 103015600));
				}
				stringBuilder.Append(unchecked(StringDecoder.Get2(623854418 - 554834378 ^ 69193146) + PersianFormatting.LocalizeNumberDigits(displayData.ShShText) + StringDecoder.Get2(-948750755 + -659130065 ^ -1607922046)));
				// PostalCodeText and TelText share one group, like indices 6 and 7 above.
				stringBuilder.Append(StringDecoder.Get2(-1143144413 << 4 ^ -1110251860) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[6])) + StringDecoder.Get2(-360762021 ^ -360737707));
				stringBuilder.Append(StringDecoder.Get2(unchecked(-(-18371208)) ^ 18527764) + PersianFormatting.LocalizeNumberDigits(displayData.PostalCodeText) + StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519955776));
				stringBuilder.Append(StringDecoder.Get2(825172446 ^ 825083202) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[7])) + StringDecoder.Get2(997024041 ^ 997048359));
				stringBuilder.Append(StringDecoder.Get2(-1857935498 ^ -1858026518) + PersianFormatting.LocalizeNumberDigits(displayData.TelText) + StringDecoder.Get2(-1042894586 ^ -1042935800));
				stringBuilder.Append(StringDecoder.Get2(483099668 ^ 483075654));
				stringBuilder.Append(StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519955980));
				// AddressText closes the seller details under the labels[8] caption.
				stringBuilder.Append(StringDecoder.Get2(1757448018 >> 5 ^ 54847474) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[8])) + StringDecoder.Get2(-38185746 ^ -38144544));
				stringBuilder.Append(StringDecoder.Get2(1555794134 ^ 1555655736) + PersianFormatting.LocalizeNumberDigits(displayData.AddressText) + StringDecoder.Get2(1555794134 ^ 1555769816));
				// Closing fragment of the first order. Everything after the if/else is shared by
				// both orders.
				stringBuilder.Append(StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539767076));
			}
			else
			{
				// Second order: the seller details come first, opened by a fixed heading in
				// fonts[3].
				stringBuilder.Append(StringDecoder.Get2(580859302 ^ 580884380));
				stringBuilder.Append(StringDecoder.Get2(1381694327 ^ 1381505051) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-1400541911 ^ -1400402303))) + StringDecoder.Get2(1615516116 ^ 1615491290));
				stringBuilder.Append(StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074189712));
				stringBuilder.Append(StringDecoder.Get2(754567884 << 3 ^ 1741616218));
				// The CompanyType tests here repeat the pattern of the first order and pick the
				// captions for SellerText, NationalCodeText and ShShText from fixed strings.
				if (displayData.CompanyType == StringDecoder.Get2(-125180007 ^ -125205051))
				{
					stringBuilder.Append(StringDecoder.Get2(-213156707 ^ -213278891) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(493197347 ^ -773045114 ^ -863290925))) + StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077641623));
				}
				else
				{
					stringBuilder.Append(StringDecoder.Get2(unchecked(-(434801405)) ^ -434661685) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(825172446 ^ 825082954))) + StringDecoder.Get2(176115720 ^ 176156934));
				}
				stringBuilder.Append(StringDecoder.Get2(-988135319 ^ -988240805) + PersianFormatting.LocalizeNumberDigits(displayData.SellerText) + StringDecoder.Get2(2144716526 ^ 2144692192));
				// As in the first order, labels[3], labels[6], labels[7] and labels[8] double as
				// captions for the seller's EconomicalCodeText, PostalCodeText, TelText and
				// AddressText.
				stringBuilder.Append(StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193805498) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[3])) + StringDecoder.Get2(-914008597 ^ -913967899));
				stringBuilder.Append(StringDecoder.Get2(-145329897 << 2 ^ -581230400) + PersianFormatting.LocalizeNumberDigits(displayData.EconomicalCodeText) + StringDecoder.Get2(1035180567 ^ 1035156249));
				if (displayData.CompanyType == StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438131444))
				{
					stringBuilder.Append(StringDecoder.Get2(774274464 ^ 774150460) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438251174))) + StringDecoder.Get2(-2025282747 ^ -2025323957));
				}
				else
				{
					stringBuilder.Append(unchecked(StringDecoder.Get2(-321811407 ^ -321689427) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-272625645 - -710748309 ^ 438295834))) + StringDecoder.Get2(-1016654968 + 150238231 ^ -866441583)));
				}
				stringBuilder.Append(StringDecoder.Get2(754567884 << 3 ^ 1741468412) + PersianFormatting.LocalizeNumberDigits(displayData.NationalCodeText) + StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243982135));
				stringBuilder.Append(StringDecoder.Get2(20894861 >> 2 ^ 5183345));
				stringBuilder.Append(StringDecoder.Get2(611803538 ^ 611828648));
				if (displayData.CompanyType == StringDecoder.Get2(-929602541 ^ -929626545))
				{
					stringBuilder.Append(StringDecoder.Get2(-1166804069 ^ -1166993325) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(~1463199591 ^ -1463071098))) + StringDecoder.Get2(-1166804069 ^ -1166845291));
				}
				else
				{
					stringBuilder.Append(StringDecoder.Get2(-1868936798 >> 1 ^ -934295783) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-2088319223 << 6 ^ -508352632))) + StringDecoder.Get2(176115720 ^ 176156934));
				}
				stringBuilder.Append(StringDecoder.Get2(-1166804069 ^ -1166991447) + PersianFormatting.LocalizeNumberDigits(displayData.ShShText) + StringDecoder.Get2(-1730860563 ^ -1730836253));
				stringBuilder.Append(StringDecoder.Get2(-1550428689 << 3 ^ 481315812) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[6])) + StringDecoder.Get2(1016879652 >> 6 ^ 15913062));
				stringBuilder.Append(StringDecoder.Get2(1156651636 ^ 1156841192) + PersianFormatting.LocalizeNumberDigits(displayData.PostalCodeText) + StringDecoder.Get2(~1779643806 ^ -1779668113));
				stringBuilder.Append(StringDecoder.Get2(-765252198 ^ -765343482) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[7])) + StringDecoder.Get2(-299622970 ^ -299582264));
				stringBuilder.Append(StringDecoder.Get2(-1550428689 << 3 ^ 481315812) + PersianFormatting.LocalizeNumberDigits(displayData.TelText) + StringDecoder.Get2(-795374883 ^ -795399213));
				stringBuilder.Append(StringDecoder.Get2(825172446 ^ 825197452));
				stringBuilder.Append(StringDecoder.Get2(-125180007 ^ -125221469));
				stringBuilder.Append(StringDecoder.Get2(1275408909 ^ 1275580869) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[8])) + StringDecoder.Get2(-939854242 ^ -939894960));
				stringBuilder.Append(StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233615785) + PersianFormatting.LocalizeNumberDigits(displayData.AddressText) + StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084647335));
				stringBuilder.Append(StringDecoder.Get2(-1691012628 << 6 ^ -850601646));
				stringBuilder.Append(StringDecoder.Get2(-914008597 ^ -913967151));
				// After the seller details, a fixed heading opens the labels 2 to 8 section,
				// grouped 2 to 4, 5 to 7 and 8 as in the first order.
				stringBuilder.Append(StringDecoder.Get2(1394496017 ^ 1394389373) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-1206498048 ^ -1206605736))) + StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45133855));
				stringBuilder.Append(StringDecoder.Get2(-1143144413 << 4 ^ -1110400926));
				stringBuilder.Append(StringDecoder.Get2(-1550428689 << 3 ^ 481430850));
				// Caption/value pairs by index from here to values[8], each caption in fonts[3]
				// and each value unwrapped.
				stringBuilder.Append(StringDecoder.Get2(-1857935498 ^ -1858026306) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[2])) + StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45133855));
				stringBuilder.Append(StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1610931342) + PersianFormatting.LocalizeNumberDigits(values[2]) + StringDecoder.Get2(1033048344 ^ 1033089046));
				stringBuilder.Append(StringDecoder.Get2(304955306 ^ 305126198) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[3])) + StringDecoder.Get2(1249832216 ^ 1249790998));
				stringBuilder.Append(StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792785414) + PersianFormatting.LocalizeNumberDigits(values[3]) + StringDecoder.Get2(-1206498048 ^ -1206457330));
				stringBuilder.Append(StringDecoder.Get2(-1868936798 >> 1 ^ -934297523) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[4])) + StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074190028));
				stringBuilder.Append(StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233615835) + PersianFormatting.LocalizeNumberDigits(values[4]) + StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69044358));
				stringBuilder.Append(StringDecoder.Get2(-1400541911 ^ -1400516741));
				stringBuilder.Append(StringDecoder.Get2(643514842 << 6 ^ -1764698950));
				stringBuilder.Append(StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647251907) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[5])) + StringDecoder.Get2(-1300382216 ^ -1300423434));
				stringBuilder.Append(StringDecoder.Get2(969334008 ^ 969160906) + PersianFormatting.LocalizeNumberDigits(values[5]) + StringDecoder.Get2(-1166804069 ^ -1166845291));
				stringBuilder.Append(unchecked(StringDecoder.Get2(336151720 - 614414412 ^ -278337344) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[6])) + StringDecoder.Get2(-283428767 + 328521904 ^ 45133855)));
				stringBuilder.Append(StringDecoder.Get2(643514842 << 6 ^ -1764584932) + PersianFormatting.LocalizeNumberDigits(values[6]) + StringDecoder.Get2(-641718003 ^ -641693693));
				stringBuilder.Append(StringDecoder.Get2(-1714738866 ^ -1714827822) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[7])) + StringDecoder.Get2(788054975 ^ 788030129));
				stringBuilder.Append(StringDecoder.Get2(1757448018 >> 5 ^ 54845606) + PersianFormatting.LocalizeNumberDigits(values[7]) + StringDecoder.Get2(102974910 ^ 103015600));
				stringBuilder.Append(StringDecoder.Get2(1891894455 << 1 ^ -511136964));
				stringBuilder.Append(StringDecoder.Get2(1035180567 ^ 1035155501));
				stringBuilder.Append(StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1810972233) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[8])) + StringDecoder.Get2(564380650 ^ 564355812));
				stringBuilder.Append(StringDecoder.Get2(~1463199591 ^ -1463042954) + PersianFormatting.LocalizeNumberDigits(values[8]) + StringDecoder.Get2(-1423258344 << 6 ^ -894179570));
				stringBuilder.Append(StringDecoder.Get2(~1463199591 ^ -1463158070));
			}
			// num starts at 1 and gains one for each of the seven switchable columns whose setting
			// is not 2, which are the columns the header and row loops leave out. The value is
			// then written into the cells of the always-shown columns. Example: FactorRow and
			// FactorProductCode at 2 and the other five not 2 gives 1 + 5 = 6.
			int num = 1;
			if (displayData.FactorRow != 2)
			{
				num++;
			}
			if (displayData.FactorProductCode != 2)
			{
				num++;
			}
			if (displayData.FactorCount != 2)
			{
				num++;
			}
			if (displayData.FactorUnit != 2)
			{
				num++;
			}
			if (displayData.FactorAmountFi != 2)
			{
				num++;
			}
			if (displayData.FactorStartTime != 2)
			{
				num++;
			}
			if (displayData.FactorServiceFi != 2)
			{
				num++;
			}
			// Only the switch selected by FactorRasmi counts here, and it adds 2 rather than 1:
			// FactorEndTime for 5, DiscountUnit for 6, ShopPrice for 7. Any other FactorRasmi adds
			// nothing. Continuing the example with FactorRasmi 6 and DiscountUnit not 2, num
			// becomes 8.
			if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
			{
				if (displayData.FactorEndTime != 2)
				{
					num += 2;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
			{
				if (displayData.DiscountUnit != 2)
				{
					num += 2;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice != 2)
			{
				num += 2;
			}
			// Opens the column header row.
			stringBuilder.Append(StringDecoder.Get2(2144716526 ^ 2144691412));
			// Each name is tested against fixed names in turn. A matched column is written only
			// when its switch is 2, and a name that matches no test produces no cell. The row loop
			// applies the same tests so that cells line up under their headings.
			foreach (string item in columns)
			{
				if (item == StringDecoder.Get2(1655987254 ^ 1655989360))
				{
					// Header cells for switchable columns contain only the column name in
					// fonts[3]. Only the cells a few branches below also carry num.
					if (displayData.FactorRow == 2)
					{
						stringBuilder.Append(StringDecoder.Get2(176115720 ^ 176003846) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(~1463199591 ^ -1463158378));
					}
				}
				else if (item == StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586268509))
				{
					if (displayData.FactorProductCode == 2)
					{
						stringBuilder.Append(StringDecoder.Get2(-360762021 ^ -360841711) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(-450545538 ^ -450520720));
					}
				}
				else if (item == StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438108302) || item == StringDecoder.Get2(961487082 ^ 961407852) || item == StringDecoder.Get2(493197347 ^ -773045114 ^ -863251497) || item == StringDecoder.Get2(-2059506949 >> 3 ^ -257427963))
				{
					stringBuilder.Append(StringDecoder.Get2(-215354698 ^ -215271296) + num + StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193814414) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(1381694327 ^ 1381653113));
				}
				else if (unchecked(item == StringDecoder.Get2(-283428767 + 328521904 ^ 45099381) || item == StringDecoder.Get2(1185710594 + -81407503 ^ 1104308339)))
				{
					if (displayData.FactorCount == 2)
					{
						stringBuilder.Append(StringDecoder.Get2(2121695152 ^ 2121577590) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(-1300382216 ^ -1300423434));
					}
				}
				else if (item == StringDecoder.Get2(~1463199591 ^ -1463197462))
				{
					if (displayData.FactorUnit == 2)
					{
						stringBuilder.Append(StringDecoder.Get2(-9440286 << 3 ^ -75672362) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(-299622970 ^ -299582264));
					}
				}
				else if (item == StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912886330))
				{
					if (displayData.FactorAmountFi == 2)
					{
						stringBuilder.Append(unchecked(StringDecoder.Get2(-1257772556 - 389405695 ^ -1647262157) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(-831825376 - 243525480 ^ -1075326026)));
					}
				}
				else if (item == StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074155274))
				{
					if (displayData.FactorStartTime == 2)
					{
						stringBuilder.Append(StringDecoder.Get2(-360762021 ^ -360841571) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(-1111184737 ^ -1111225455));
					}
				}
				else
				{
					// With FactorRasmi 5, these two names depend on FactorEndTime, and the loop
					// moves to the next column whether or not a cell was written. Under other
					// FactorRasmi values they fall through to the tests below.
					if (item == StringDecoder.Get2(1555794134 ^ 1555804172) || item == StringDecoder.Get2(1615516116 ^ 1615522376))
					{
						if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
						{
							if (displayData.FactorEndTime != 2)
							{
								continue;
							}
							stringBuilder.Append(StringDecoder.Get2(611803538 ^ 611691092) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(1394496017 ^ 1394537247));
							continue;
						}
					}
					// This name is tied to DiscountUnit only when FactorRasmi is 6, and the next
					// one to ShopPrice only when it is 7. Otherwise the name falls through to the
					// later tests.
					if (item == StringDecoder.Get2(483099668 ^ 483114112) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
					{
						if (displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 829115565) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(-1111184737 ^ -1111225455));
						}
					}
					else if (item == StringDecoder.Get2(340096699 ^ 340086295) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
					{
						if (displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(~1463199591 ^ -1463053474) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(48350555 ^ 48325717));
						}
					}
					else if (item == StringDecoder.Get2(-1550428689 << 3 ^ 481466256))
					{
						if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
						{
							if (displayData.FactorEndTime == 2)
							{
								stringBuilder.Append(StringDecoder.Get2(-1300382216 ^ -1300269506) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(1655987254 ^ 1656028472));
							}
						}
						else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
						{
							if (displayData.DiscountUnit == 2)
							{
								stringBuilder.Append(StringDecoder.Get2(-1423258344 << 6 ^ -894333498) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(-125180007 ^ -125221225));
							}
						}
						else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193814500) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(-1773599382 ^ -1773558684));
						}
					}
					else if (item == ValdaLor.Code.Utils.DisplayData.TaxText)
					{
						if (displayData.FactorServiceFi == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(2144716526 ^ 2144800040) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(-641718003 ^ -641693693));
						}
					}
					else if (item == StringDecoder.Get2(-213156707 ^ -213170799) + CurrencyLabel.Currency + StringDecoder.Get2(-1773599382 ^ -1773587740))
					{
						stringBuilder.Append(StringDecoder.Get2(-914008597 ^ -913859027) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(1394496017 ^ 1394537247));
					}
				}
			}
			// Closes the header row before the data lines start.
			stringBuilder.Append(StringDecoder.Get2(720940510 ^ 720899980));
			stringBuilder.Append(StringDecoder.Get2(-832897196 >> 5 ^ -26207214));
			// One output line per entry in rows. An empty list leaves the header with no data
			// lines under it.
			for (int j = 0; j < rows.Count; j++)
			{
				stringBuilder.Append(StringDecoder.Get2(333886091 ^ 333844657));
				// The cell count comes from the first row for every row, so each row needs at
				// least rows[0].Length cells and columns needs at least that many names. Otherwise
				// an index exception is thrown. When rows is empty, rows[0] is never read.
				for (int k = 0; k < rows[0].Length; k++)
				{
					// Cell tests mirror the header tests branch for branch, but cell text is
					// wrapped in fonts[4] instead of fonts[3].
					if (columns[k] == StringDecoder.Get2(-1105873325 ^ -1105883627))
					{
						if (displayData.FactorRow == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314941421) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(-1423258344 << 6 ^ -894179570));
						}
					}
					else if (columns[k] == StringDecoder.Get2(176115720 ^ 176121946))
					{
						if (displayData.FactorProductCode == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084789077) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(1891894455 << 1 ^ -511137696));
						}
					}
					else if (unchecked(columns[k] == StringDecoder.Get2(272613072 + -314808875 ^ -42197885) || columns[k] == StringDecoder.Get2(-948750755 + -659130065 ^ -1607769078)) || columns[k] == StringDecoder.Get2(~1779643806 ^ -1779514093) || columns[k] == StringDecoder.Get2(611803538 ^ 611801800))
					{
						// Always-shown cells carry num, just like their header cells, so both rows
						// get the same value.
						stringBuilder.Append(StringDecoder.Get2(223768260 ^ 223651058) + num + StringDecoder.Get2(997024041 ^ 997048321) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(1061460707 ^ 1061436397));
					}
					else if (columns[k] == StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075361060) || columns[k] == StringDecoder.Get2(-765252198 ^ -765258214))
					{
						if (displayData.FactorCount == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189658038) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(20894861 >> 2 ^ 5182509));
						}
					}
					else if (columns[k] == StringDecoder.Get2(2047778793 ^ 2047780763))
					{
						if (displayData.FactorUnit == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(176115720 ^ 176004084) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(-1857935498 ^ -1857911176));
						}
					}
					else if (columns[k] == StringDecoder.Get2(-988135319 ^ -988121065))
					{
						if (displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189658038) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(~-837411601 ^ 837370398));
						}
					}
					else if (columns[k] == StringDecoder.Get2(-303464120 ^ -303449728))
					{
						if (displayData.FactorStartTime == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717404537) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(-125180007 ^ -125221225));
						}
					}
					else
					{
						if (columns[k] == StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912886430) || columns[k] == StringDecoder.Get2(1615516116 ^ 1615522376))
						{
							if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
							{
								if (displayData.FactorEndTime != 2)
								{
									// continue moves to the next cell of the same row, not to the
									// next row.
									continue;
								}
								stringBuilder.Append(StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649714579) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(545814328 << 4 ^ 143118990));
								continue;
							}
						}
						if (columns[k] == StringDecoder.Get2(223768260 ^ 223762000) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
						{
							if (displayData.DiscountUnit == 2)
							{
								stringBuilder.Append(unchecked(StringDecoder.Get2(-1892608876 + -1904521579 ^ 497985749) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(-283428767 + 328521904 ^ 45133855)));
							}
						}
						else if (columns[k] == StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075361260) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
						{
							if (displayData.ShopPrice == 2)
							{
								stringBuilder.Append(StringDecoder.Get2(-929602541 ^ -929714193) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243982135));
							}
						}
						else if (columns[k] == StringDecoder.Get2(-1984293461 ^ -1984287421))
						{
							if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
							{
								if (displayData.FactorEndTime == 2)
								{
									stringBuilder.Append(StringDecoder.Get2(969334008 ^ 969152260) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(-215354698 ^ -215395400));
								}
							}
							else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
							{
								if (displayData.DiscountUnit == 2)
								{
									stringBuilder.Append(StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077499749) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(1138015777 >> 5 ^ 35521791));
								}
							}
							else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
							{
								stringBuilder.Append(StringDecoder.Get2(1579309698 ^ 1579192702) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(774274464 ^ 774298798));
							}
						}
						else if (columns[k] == ValdaLor.Code.Utils.DisplayData.TaxText)
						{
							if (displayData.FactorServiceFi == 2)
							{
								stringBuilder.Append(StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792775014) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(-215354698 ^ -215395400));
							}
						}
						else if (columns[k] == StringDecoder.Get2(913758866 << 1 ^ 1827507240) + CurrencyLabel.Currency + StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243955127))
						{
							stringBuilder.Append(StringDecoder.Get2(-1105873325 ^ -1105756753) + ReceiptPrinter.ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[j][k])) + StringDecoder.Get2(1922056601 ^ 1922097303));
						}
					}
				}
				// Closes the current data line; the fragment that opens the next one is written at
				// the top of the loop.
				stringBuilder.Append(StringDecoder.Get2(483099668 ^ 483075654));
			}
			// flag decides whether the totals block is written, and any one of the following
			// conditions turns it on. Example: values[10] and values[11] both accepted by
			// IsSpecialDayCode, FactorCount and FactorServiceFi not 2, and FactorRasmi 5 with
			// FactorEndTime not 2 leave it false and skip the block.
			bool flag = false;
			if (!PersianFormatting.IsSpecialDayCode(values[10]))
			{
				flag = true;
			}
			if (!PersianFormatting.IsSpecialDayCode(values[11]))
			{
				flag = true;
			}
			if (displayData.FactorCount == 2 && displayData.FactorDuration == 2)
			{
				flag = true;
			}
			if (displayData.FactorServiceFi == 2)
			{
				flag = true;
			}
			// The FactorRasmi-selected switch also turns the block on when it is 2, matching the
			// switches that show the matching column.
			if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
			{
				if (displayData.FactorEndTime == 2)
				{
					flag = true;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
			{
				if (displayData.DiscountUnit == 2)
				{
					flag = true;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
			{
				flag = true;
			}
			if (flag)
			{
				// num2 starts at 3 and grows by amounts that depend on the switches. It is written
				// into the block's first line next to labels[9].
				int num2 = 3;
				// When FactorCount or FactorDuration is not 2, a fixed amount is added by
				// FactorRasmi: 3 for 5, 4 for 6 or 7, nothing for other values.
				if (displayData.FactorCount != 2 || displayData.FactorDuration != 2)
				{
					if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
					{
						num2 += 3;
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
					{
						num2 += 4;
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
					{
						num2 += 4;
					}
				}
				else
				{
					// When both are 2, FactorUnit, FactorAmountFi and the FactorRasmi 6 or 7
					// switch each add 1 if not 2. FactorRasmi 5 adds nothing in this branch.
					if (displayData.FactorUnit != 2)
					{
						num2++;
					}
					if (displayData.FactorAmountFi != 2)
					{
						num2++;
					}
					if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
					{
						if (displayData.DiscountUnit != 2)
						{
							num2++;
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice != 2)
					{
						num2++;
					}
				}
				// Both branches then add one each for FactorStartTime and FactorServiceFi not 2.
				// They also add the FactorRasmi switch again: 2 for FactorEndTime under 5, 1 for
				// DiscountUnit under 6 or ShopPrice under 7. Example: Count and Duration 2, Unit
				// 2, AmountFi not 2, FactorRasmi 6 with DiscountUnit 2, StartTime 2, ServiceFi not
				// 2 gives 3 + 1 + 1 = 5.
				if (displayData.FactorStartTime != 2)
				{
					num2++;
				}
				if (displayData.FactorServiceFi != 2)
				{
					num2++;
				}
				if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
				{
					if (displayData.FactorEndTime != 2)
					{
						num2 += 2;
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
				{
					if (displayData.DiscountUnit != 2)
					{
						num2++;
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice != 2)
				{
					num2++;
				}
				stringBuilder.Append(StringDecoder.Get2(-832897196 >> 5 ^ -26053184));
				// labels[9] is wrapped in fonts[3] without passing through LocalizeNumberDigits,
				// unlike most captions. values[9] closes this block further down.
				stringBuilder.Append(StringDecoder.Get2(1369725996 << 3 ^ -1927271594) + num2 + StringDecoder.Get2(-1436383079 ^ -1436531919) + ReceiptPrinter.ApplyFont(fonts[3], labels[9]) + StringDecoder.Get2(-832897196 >> 5 ^ -26052876));
				// When both count and duration are shown, values[15] is written through
				// LocalizeNumberSeparators and then one of three fixed fragments. The fragment is
				// chosen by how many of the FactorRasmi's related switches are 2: all three,
				// exactly two, or one. None writes nothing.
				if (displayData.FactorCount == 2 && displayData.FactorDuration == 2)
				{
					stringBuilder.Append(StringDecoder.Get2(1473892843 ^ 1473976877) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(values[15])) + StringDecoder.Get2(754567884 << 3 ^ 1741617006));
					if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
					{
						// Under FactorRasmi 5 only FactorUnit and FactorAmountFi are counted, so
						// only the two-of-two and one-of-two fragments apply.
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(-317707171 ^ -317530045));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(-1143144413 << 4 ^ -1110258094));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(1876806811 ^ 1876885525));
						}
						else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 || (displayData.FactorUnit == 2 && displayData.DiscountUnit == 2 || displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2))
						{
							stringBuilder.Append(StringDecoder.Get2(-1691012628 << 6 ^ -850479330));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(-1400541911 ^ -1400397493));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1222031620));
						}
						else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 || (displayData.FactorUnit == 2 && displayData.ShopPrice == 2 || displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2))
						{
							stringBuilder.Append(StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278347710));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringDecoder.Get2(1275408909 ^ 1275592303));
						}
					}
				}
				// values[16] appears only when the start-time column is shown.
				if (displayData.FactorStartTime == 2)
				{
					stringBuilder.Append(StringDecoder.Get2(-215354698 ^ -215271056) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(values[16])) + StringDecoder.Get2(1061460707 ^ 1061436397));
				}
				// Under FactorRasmi 5 with FactorEndTime 2, both values[17] and values[19] are
				// written. Under 6 or 7 only values[19] is written, so values[19] belongs to
				// whichever switch FactorRasmi selects.
				if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
				{
					if (displayData.FactorEndTime == 2)
					{
						stringBuilder.Append(unchecked(StringDecoder.Get2(-1292180926 - -2121180457 ^ 829115565) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(values[17])) + StringDecoder.Get2(-493630174 + 2033355860 ^ 1539766392)));
						stringBuilder.Append(StringDecoder.Get2(-1714738866 ^ -1714822520) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(values[19])) + StringDecoder.Get2(1156651636 ^ 1156692858));
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
				{
					if (displayData.DiscountUnit == 2)
					{
						stringBuilder.Append(StringDecoder.Get2(774274464 ^ 774157926) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(values[19])) + StringDecoder.Get2(-1436383079 ^ -1436407401));
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
				{
					stringBuilder.Append(StringDecoder.Get2(1579309698 ^ 1579192644) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(values[19])) + StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497861159));
				}
				// values[20] appears only when the FactorServiceFi column is shown.
				if (displayData.FactorServiceFi == 2)
				{
					stringBuilder.Append(StringDecoder.Get2(997024041 ^ 997173999) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(values[20])) + StringDecoder.Get2(unchecked(-(434801405)) ^ -434777075));
				}
				// values[9] is always the last line of the totals block, followed by its closing
				// fragment.
				stringBuilder.Append(StringDecoder.Get2(-1984293461 ^ -1984373139) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(values[9])) + StringDecoder.Get2(-545115440 ^ -545090594));
				stringBuilder.Append(StringDecoder.Get2(-360762021 ^ -360737015));
			}
			// values[10] and values[11] each get their own line only when IsSpecialDayCode rejects
			// them, which are the same tests that set flag above. Both captions and values go
			// through LocalizeNumberSeparators.
			if (!PersianFormatting.IsSpecialDayCode(values[10]))
			{
				stringBuilder.Append(StringDecoder.Get2(-1714738866 ^ -1714821732) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(labels[10])) + StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45276237) + PersianFormatting.LocalizeNumberSeparators(values[10]) + StringDecoder.Get2(-778106205 ^ -778065791));
			}
			if (!PersianFormatting.IsSpecialDayCode(values[11]))
			{
				stringBuilder.Append(StringDecoder.Get2(-1569888118 ^ -1569741736) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(labels[11])) + StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233605147) + PersianFormatting.LocalizeNumberSeparators(values[11]) + StringDecoder.Get2(-303464120 ^ -303488150));
			}
			// labels[12] and values[12] are always written, both wrapped in fonts[3].
			stringBuilder.Append(StringDecoder.Get2(-1868936798 >> 1 ^ -934287073) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[12])) + StringDecoder.Get2(-795374883 ^ -795523889) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[12])) + StringDecoder.Get2(643514842 << 6 ^ -1764698974));
			// values[13] is written only when FactorAmountLetter is 2, with the value left
			// unwrapped.
			if (displayData.FactorAmountLetter == 2)
			{
				stringBuilder.Append(StringDecoder.Get2(913758866 << 1 ^ 1827633946) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[13])) + StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974384712) + PersianFormatting.LocalizeNumberDigits(values[13]) + StringDecoder.Get2(-1569888118 ^ -1569863000));
			}
			// && short-circuits, so values[18] is examined only when ShowYourProfit is 2.
			// labels[18] goes through LocalizeNumberSeparators, while values[18] goes through
			// LocalizeNumberDigits.
			if (displayData.ShowYourProfit == 2 && !PersianFormatting.IsSpecialDayCode(values[18]))
			{
				stringBuilder.Append(StringDecoder.Get2(-929602541 ^ -929716031) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(labels[18])) + StringDecoder.Get2(1775675355 >> 2 ^ 444032170) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[18])) + StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201918039));
			}
			// extraContent is appended as given, with no localization or font, between the amount
			// lines and the debtor lines. StringBuilder.Append writes nothing for a null string.
			stringBuilder.Append(extraContent);
			// The debtor lines read index 22 and possibly 23, so they are attempted only when
			// labels has more than 22 entries. When both debtor switches are 2, labels and values
			// must also hold index 23.
			if (labels.Count > 22)
			{
				if (displayData.FactorDebtor == 2)
				{
					stringBuilder.Append(StringDecoder.Get2(-1436383079 ^ -1436531369) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[22])) + StringDecoder.Get2(720940510 ^ 721052620) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[22])) + StringDecoder.Get2(-1143144413 << 4 ^ -1110401006));
				}
				// With both switches at 2, the letter line uses index 23 alongside the index-22
				// line above. With only FactorDebtorLetter at 2, it falls back to index 22 in the
				// letter layout, so index 22 is never written twice.
				if (displayData.FactorDebtor == 2 && displayData.FactorDebtorLetter == 2)
				{
					stringBuilder.Append(StringDecoder.Get2(~1463199591 ^ -1463052634) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[23])) + StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605947348) + PersianFormatting.LocalizeNumberDigits(values[23]) + StringDecoder.Get2(102974910 ^ 103016348));
				}
				else if (displayData.FactorDebtorLetter == 2)
				{
					stringBuilder.Append(StringDecoder.Get2(1275408909 ^ 1275591731) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[22])) + StringDecoder.Get2(997024041 ^ 997017957) + PersianFormatting.LocalizeNumberDigits(values[22]) + StringDecoder.Get2(-929602541 ^ -929577423));
				}
			}
			// The description is written only when FactorDesc is 2 and values[14] is not empty. A
			// fixed substring in it is replaced by another before LocalizeNumberDigits runs.
			if (displayData.FactorDesc == 2 && values[14] != "")
			{
				stringBuilder.Append(StringDecoder.Get2(-832897196 >> 5 ^ -26207880) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[14])) + StringDecoder.Get2(781149436 ^ 781143216) + PersianFormatting.LocalizeNumberDigits(values[14].Replace(StringDecoder.Get2(-545115440 ^ -545105188), StringDecoder.Get2(720940510 ^ 720899210))) + StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586238253));
			}
			// SignDescList[1] supplies both this note and the signatures below. Its Desc gets the
			// same kind of substring replacement and is skipped when empty.
			if (displayData.SignDescList[1].DescEnable && displayData.SignDescList[1].Desc != "")
			{
				stringBuilder.Append(StringDecoder.Get2(340096699 ^ 340244537) + PersianFormatting.LocalizeNumberDigits(displayData.SignDescList[1].Desc.Replace(StringDecoder.Get2(781149436 ^ 781126896), StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717561809))) + StringDecoder.Get2(-1143144413 << 4 ^ -1110401006));
			}
			// values[21] is shown only when TpUID is 2 and the value is not empty.
			if (displayData.TpUID == 2 && values[21] != "")
			{
				stringBuilder.Append(StringDecoder.Get2(1473892843 ^ 1473978217) + ReceiptPrinter.ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(labels[21])) + StringDecoder.Get2(-583855799 ^ -583845627) + PersianFormatting.LocalizeNumberDigits(values[21]) + StringDecoder.Get2(-145329897 << 2 ^ -581343618));
			}
			// Signature block, written only when SignEnable is set. str is placed next to the
			// first or second signature caption. It holds a fixed fragment by default, or a
			// fragment built around AppConfiguration.AppDirectory when SignDigitalEnable is set.
			if (displayData.SignDescList[1].SignEnable)
			{
				string str = StringDecoder.Get2(1460697061 ^ -1635370403 ^ -913013938);
				if (displayData.SignDescList[1].SignDigitalEnable)
				{
					str = StringDecoder.Get2(611803538 ^ 611692172) + AppConfiguration.AppDirectory + StringDecoder.Get2(1922056601 ^ 1922207237);
				}
				// The title picks the layout again. When it contains this substring, str follows
				// Sign1. Otherwise, for counts 2 to 4, str follows Sign2. A SignCount outside 1 to
				// 4 writes no signatures even though str is computed.
				if (title.Contains(StringDecoder.Get2(558172860 ^ 558351730)))
				{
					if (displayData.SignDescList[1].SignCount == 1)
					{
						stringBuilder.Append(StringDecoder.Get2(2144716526 ^ 2144799028) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign1) + StringDecoder.Get2(-1714738866 ^ -1714714598) + str + StringDecoder.Get2(-1491130382 ^ -1491208340));
					}
					else if (displayData.SignDescList[1].SignCount == 2)
					{
						stringBuilder.Append(StringDecoder.Get2(~1779643806 ^ -1779563077) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign1) + StringDecoder.Get2(-360762021 ^ -360737777) + str + StringDecoder.Get2(1922056601 ^ 1922207853) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign2) + StringDecoder.Get2(-795374883 ^ -795518501));
					}
					else if (displayData.SignDescList[1].SignCount == 3)
					{
						// Counts 3 and 4 need a second append for the third, and fourth, signature
						// caption.
						stringBuilder.Append(StringDecoder.Get2(-1423258344 << 6 ^ -894334502) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign1) + StringDecoder.Get2(-1550428689 << 3 ^ 481431084) + str + StringDecoder.Get2(-795374883 ^ -795518167) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign2) + StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121798178));
						stringBuilder.Append(unchecked(StringDecoder.Get2(-(-1410287313) ^ 1410173195) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign3) + StringDecoder.Get2(-272625645 - -710748309 ^ 438299622)));
					}
					else if (displayData.SignDescList[1].SignCount == 4)
					{
						stringBuilder.Append(unchecked(StringDecoder.Get2(~1779643806 ^ -1779563077) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign1) + StringDecoder.Get2(2144716526 ^ 2144692154) + str + StringDecoder.Get2(-272625645 - -710748309 ^ 438298972) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign2) + StringDecoder.Get2(-(1193992742) ^ -1193816356)));
						stringBuilder.Append(StringDecoder.Get2(913758866 << 1 ^ 1827633918) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign3) + StringDecoder.Get2(168982294 ^ 168862658) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign4) + StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075469890));
					}
				}
				else if (displayData.SignDescList[1].SignCount == 1)
				{
					// Second layout: a single signature is placed with str after Sign1, as in the
					// first layout.
					stringBuilder.Append(StringDecoder.Get2(-2101873943 ^ -2102051533) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign1) + StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074189974) + str + StringDecoder.Get2(-1550428689 << 3 ^ 481329126));
				}
				else if (displayData.SignDescList[1].SignCount == 2)
				{
					// From two signatures on, this layout puts str after Sign2 instead of Sign1.
					stringBuilder.Append(StringDecoder.Get2(~1779643806 ^ -1779563077) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign1) + StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1610935400) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign2) + StringDecoder.Get2(997024041 ^ 997048445) + str + StringDecoder.Get2(~1463199591 ^ -1463158086));
				}
				else if (displayData.SignDescList[1].SignCount == 3)
				{
					stringBuilder.Append(StringDecoder.Get2(-321811407 ^ -321698837) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign1) + StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233603475) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign2) + StringDecoder.Get2(1655987254 ^ 1656028514) + str + StringDecoder.Get2(1813535847 ^ 1813577285));
					stringBuilder.Append(StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189659028) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign3) + StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647255877));
				}
				else if (displayData.SignDescList[1].SignCount == 4)
				{
					stringBuilder.Append(StringDecoder.Get2(-145329897 << 2 ^ -581235834) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign1) + StringDecoder.Get2(1813535847 ^ 1813678259) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign2) + StringDecoder.Get2(1249832216 ^ 1249791052) + str + StringDecoder.Get2(-125180007 ^ -125221445));
					stringBuilder.Append(StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649715637) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign3) + StringDecoder.Get2(-804649988 >> 5 ^ -25000757) + ReceiptPrinter.ApplyFont(fonts[3], displayData.SignDescList[1].Sign4) + StringDecoder.Get2(558172860 ^ 558356922));
				}
			}
			// Fixed fragment that ends the signature area, written whether or not signatures were.
			stringBuilder.Append(StringDecoder.Get2(720940510 ^ 720900018));
			// Phone and address go into a footer when their settings are 3, not the 2 used by the
			// other switches. Each chosen part is followed by a fixed separator. The phone goes
			// through LocalizeNumberDigits in fonts[1], while the address is wrapped in fonts[2]
			// as given.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string text2 = "";
				if (displayData.Tel == 3)
				{
					text2 = text2 + ReceiptPrinter.ApplyFont(fonts[1], PersianFormatting.LocalizeNumberDigits(displayData.TelText)) + StringDecoder.Get2(-1105873325 ^ -1105914105);
				}
				if (displayData.Address == 3)
				{
					text2 = text2 + ReceiptPrinter.ApplyFont(fonts[2], displayData.AddressText) + StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649834811);
				}
				stringBuilder.Append(StringDecoder.Get2(-125180007 ^ -125221607));
				// text2 holds only the parts whose setting was 3, so it is never empty here.
				stringBuilder.Append(StringDecoder.Get2(-1685278616 ^ -1685166466) + text2 + StringDecoder.Get2(1369725996 << 3 ^ -1927135122));
				stringBuilder.Append(StringDecoder.Get2(647633421 >> 4 ^ 40435922));
			}
			// The print line shows the current time through a fixed format string and today's date
			// through FormatDateDisplay. The text3 chosen by PrintDateColor and the header's text
			// are inserted into the fragment that opens it.
			if (displayData.PrintDate == 2)
			{
				string text3 = StringDecoder.Get2(647633421 >> 4 ^ 40451154);
				// Only a PrintDateColor of 1 replaces the default fragment; every other value
				// keeps it.
				if (displayData.PrintDateColor == 1)
				{
					text3 = StringDecoder.Get2(-778106205 ^ -778070857);
				}
				stringBuilder.Append(StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077495111) + text3 + StringDecoder.Get2(102974910 ^ 103018434) + text + StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828976627));
				stringBuilder.Append(StringDecoder.Get2(1156651636 ^ 1156840694));
				// Time and date are read by separate calls, DateTime.Now for the time and
				// DateTime.Today for the date, and both go through LocalizeNumberDigits.
				stringBuilder.Append(StringDecoder.Get2(-215354698 ^ -215393808) + PersianFormatting.LocalizeNumberDigits(DateTime.Now.ToString(StringDecoder.Get2(-988135319 ^ -988094195))) + StringDecoder.Get2(-2088319223 << 6 ^ -508466932) + PersianFormatting.LocalizeNumberDigits(PersianFormatting.FormatDateDisplay(DateTime.Today)));
				stringBuilder.Append(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243974449));
			}
			// The footer note also receives the header's text, and the final fixed fragment closes
			// the document before the builder is turned into the returned string.
			stringBuilder.Append(ReceiptPrinter.BuildFooterNote(text));
			stringBuilder.Append(StringDecoder.Get2(304955306 ^ 304987290));
			return stringBuilder.ToString();
		}
	}
}
