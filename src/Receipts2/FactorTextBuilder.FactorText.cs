/*
 * Builds one long text for a factor by appending fragments to a StringBuilder in a fixed order:
 * first a header from ReceiptPrinter.BuildFactorHeader, then order and seller rows, then a table
 * whose titles come from e and whose cells come from the rows in f, then an optional totals block,
 * closing rows, signatures and a footer. Labels come from m and values from n at matching indexes,
 * and most of them pass through PersianCalendarUtilities.PersianFormatting before
 * ReceiptPrinter.ApplyFont styles them. Most optional parts are switched on by a field of
 * ValdaLor.Code.Utils.DisplayData equal to 2. The counts kept in @as and dt repeat the same
 * visibility tests as the cells they stand beside, so a change to one of those tests has to be
 * made everywhere it appears.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using ValdaLor;
using ValdaLor.Controls;
using System.Management;
using StringResources;
using Receipts;
namespace Receipts2
{
    internal partial class FactorTextBuilder : ReceiptPrinter
    {
        /// <summary>
        /// c is printed near the top and also searched for two marker texts, one choosing the order
        /// of the seller block and one choosing the signature layout. e holds column titles and f
        /// holds one string array per table row. h goes to BuildFactorHeader together with m[0],
        /// n[0], m[1] and n[1], and o is appended unchanged after the amount rows. m and n must be
        /// long enough for every index read on the active paths, which reach 21, and 22 and 23
        /// inside the debtor block.
        /// </summary>
        public static string BuildFactorText(string c, List<string> e, List<string[]> f, bool h, List<string> m, List<string> n, string o)
        {
            // p is read once and supplies nearly every display switch for the whole build, but the
            // FactorRasmi tests further down read ValdaLor.Code.Utils.DisplayData directly instead
            // of going through p.
            ValdaLor.Code.DisplayInfo p = ValdaLor.Code.Utils.DisplayData;
            // s is filled by BuildFactorHeader and must stay unchanged, because the print-date
            // line and BuildFooterNote at the end both use it.
            string s = "";
            // Every element of this array starts as null, and the array itself is replaced through
            // the out parameter of BuildFactorHeader. Below, index 3 styles labels and most
            // values, index 4 styles table cells and feeds FontDescriptor, and indexes 1 and 2
            // style the footer phone and address.
            Font[] x = new Font[5];
            StringBuilder y = new StringBuilder();
            // The header has to be built first because it assigns x and s through out parameters.
            // If this call moved down, the ApplyFont calls before it would receive null fonts from
            // the placeholder array.
            y.Append(ReceiptPrinter.BuildFactorHeader(h, out x, out s, m[0], n[0], m[1], n[1]));
            // The descriptor for x[4], the same font used for every body cell of the table, is
            // embedded here ahead of the rows that use it.
            y.Append(StringDecoder.Get2(1611020476 ^ 1611045164) + ReceiptPrinter.FontDescriptor(x[4]) + StringDecoder.Get2(788054975 ^ 788030033));
            y.Append(StringDecoder.Get2(558172860 ^ 558351188));
            y.Append(StringDecoder.Get2(-559485839 ^ -559526325));
            // c itself is printed in the label font after digit localization, before its contents
            // are tested to choose a layout.
            y.Append(StringDecoder.Get2(304955306 ^ 305133136) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(c)) + StringDecoder.Get2(969334008 ^ 969309686));
            y.Append(StringDecoder.Get2(1104303091 ^ 1104343457));
            // The marker test on c only swaps the order of two parts. With the marker, the m/n
            // rows 2 to 8 come first and the seller block follows. Without it, the seller block
            // comes first and the same rows follow. Both branches must be edited together when
            // either part changes.
            if (c.Contains(StringDecoder.Get2(-1857935498 ^ -1858017096)))
            {
                y.Append(StringDecoder.Get2(-360762021 ^ -360736927));
                // A fixed caption from StringDecoder.Get2 goes through the same digit localization
                // and x[3] styling as the m labels.
                y.Append(StringDecoder.Get2(-303464120 ^ -303341020) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(1201894005 ^ 1201770973))) + StringDecoder.Get2(-1166804069 ^ -1166845291));
                y.Append(StringDecoder.Get2(961487082 ^ 961512120));
                y.Append(StringDecoder.Get2(1035180567 ^ 1035155501));
                // From here, each pair of appends puts label m[k] in font x[3] and value n[k] with
                // localized digits but no ApplyFont, for k from 2 to 8. For example, m[2] and n[2]
                // give one label and one unstyled value.
                y.Append(StringDecoder.Get2(-303464120 ^ -303340928) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[2])) + StringDecoder.Get2(-1647178251 ^ -1647137541));
                y.Append(StringDecoder.Get2(2047778793 ^ 2047638491) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[2]) + StringDecoder.Get2(1061460707 ^ 1061436397));
                y.Append(StringDecoder.Get2(1922056601 ^ 1922213125) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[3])) + StringDecoder.Get2(1156651636 ^ 1156692858));
                y.Append(StringDecoder.Get2(-581319588 ^ -581230400) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[3]) + StringDecoder.Get2(1308798499 ^ 1308757805));
                y.Append(StringDecoder.Get2(-1193992742 ^ -1193805498) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[4])) + StringDecoder.Get2(-1105873325 ^ -1105914019));
                y.Append(StringDecoder.Get2(493197347 ^ -773045114 ^ -863291335) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[4]) + StringDecoder.Get2(1354994358 ^ 1354970040));
                // Two plain fragments carrying no data sit between the pairs for k=4 and k=5, and
                // again between k=7 and k=8. They divide the seven pairs into three runs: 2 to 4,
                // 5 to 7, and 8.
                y.Append(StringDecoder.Get2(-1984293461 ^ -1984251911));
                y.Append(StringDecoder.Get2(969334008 ^ 969309890));
                y.Append(StringDecoder.Get2(2121695152 ^ 2121571448) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[5])) + StringDecoder.Get2(5223715 ^ 5182509));
                y.Append(StringDecoder.Get2(-1779643807 ^ -1779552685) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[5]) + StringDecoder.Get2(-988135319 ^ -988094105));
                y.Append(StringDecoder.Get2(-1436383079 ^ -1436521467) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[6])) + StringDecoder.Get2(649793647 ^ 649834849));
                y.Append(StringDecoder.Get2(-1075350856 ^ -1075472860) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[6]) + StringDecoder.Get2(54920250 ^ 54961460));
                y.Append(StringDecoder.Get2(969334008 ^ 969160804) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[7])) + StringDecoder.Get2(-988135319 ^ -988094105));
                y.Append(StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189652182) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[7]) + StringDecoder.Get2(-1685278616 ^ -1685319322));
                y.Append(StringDecoder.Get2(-1773599382 ^ -1773557960));
                y.Append(StringDecoder.Get2(-215354698 ^ -215396212));
                y.Append(StringDecoder.Get2(-1779643807 ^ -1779553879) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[8])) + StringDecoder.Get2(720940510 ^ 720899280));
                y.Append(StringDecoder.Get2(69020040 ^ 69193062) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[8]) + StringDecoder.Get2(1555794134 ^ 1555769816));
                y.Append(StringDecoder.Get2(961487082 ^ 961512120));
                y.Append(StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605911970));
                y.Append(StringDecoder.Get2(-38185746 ^ -38029438) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(1394496017 ^ 1394390857))) + StringDecoder.Get2(40477088 ^ 40435886));
                y.Append(StringDecoder.Get2(2047778793 ^ 2047753659));
                y.Append(StringDecoder.Get2(-1218831053 ^ -1218789623));
                // CompanyType chooses between two caption texts for the seller-name row. The same
                // kind of choice is made again for the national-code row and for the ShShText row,
                // each against its own comparison text from StringDecoder.Get2.
                if (p.CompanyType == StringDecoder.Get2(-315053073 ^ -315045453))
                {
                    y.Append(StringDecoder.Get2(1655987254 ^ 1656143870) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-641718003 ^ -641545093))) + StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519955776));
                }
                else
                {
                    y.Append(StringDecoder.Get2(-939854242 ^ -940042858) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(223768260 ^ 223644496))) + StringDecoder.Get2(48350555 ^ 48325717));
                }
                // Seller values come from p rather than from n. Like the n values, they get digit
                // localization but no ApplyFont.
                y.Append(StringDecoder.Get2(168982294 ^ 168858404) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.SellerText) + StringDecoder.Get2(564380650 ^ 564355812));
                // m[3] is reused here as the label beside EconomicalCodeText. Further down, m[6],
                // m[7] and m[8] label the postal code, the phone and the address, so these label
                // slots serve both the order rows and the seller block.
                y.Append(StringDecoder.Get2(-1121950504 ^ -1121812412) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[3])) + StringDecoder.Get2(-778106205 ^ -778064979));
                y.Append(StringDecoder.Get2(-850625792 ^ -850485348) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.EconomicalCodeText) + StringDecoder.Get2(-38185746 ^ -38144544));
                if (p.CompanyType == StringDecoder.Get2(35562993 ^ 35571629))
                {
                    y.Append(StringDecoder.Get2(-434801405 ^ -434663009) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-450545538 ^ -450417040))) + StringDecoder.Get2(1394496017 ^ 1394537247));
                }
                else
                {
                    y.Append(StringDecoder.Get2(1473892843 ^ 1473983863) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-545115440 ^ -545204382))) + StringDecoder.Get2(223768260 ^ 223793098));
                }
                y.Append(StringDecoder.Get2(580859302 ^ 580768058) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.NationalCodeText) + StringDecoder.Get2(961487082 ^ 961511908));
                y.Append(StringDecoder.Get2(1033048344 ^ 1033089866));
                y.Append(StringDecoder.Get2(-257438369 ^ -257462427));
                if (p.CompanyType == StringDecoder.Get2(497836841 ^ 497811829))
                {
                    y.Append(StringDecoder.Get2(-545115440 ^ -545205992) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(1922056601 ^ 1922193287))) + StringDecoder.Get2(1308798499 ^ 1308757805));
                }
                else
                {
                    y.Append(StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -520071162) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(774274464 ^ 774150248))) + StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605912214));
                }
                y.Append(StringDecoder.Get2(-213156707 ^ -213280593) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.ShShText) + StringDecoder.Get2(1035180567 ^ 1035156249));
                y.Append(StringDecoder.Get2(481472376 ^ 481315812) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[6])) + StringDecoder.Get2(48350555 ^ 48325717));
                y.Append(StringDecoder.Get2(-1607880820 ^ -1607775472) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.PostalCodeText) + StringDecoder.Get2(-38185746 ^ -38144544));
                y.Append(StringDecoder.Get2(720940510 ^ 721045826) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[7])) + StringDecoder.Get2(828999531 ^ 828974693));
                y.Append(StringDecoder.Get2(-303464120 ^ -303340076) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.TelText) + StringDecoder.Get2(1156651636 ^ 1156692858));
                y.Append(StringDecoder.Get2(611803538 ^ 611828672));
                y.Append(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974350398));
                y.Append(StringDecoder.Get2(-26028038 ^ -26201038) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[8])) + StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243982135));
                y.Append(StringDecoder.Get2(-2084671657 ^ -2084795463) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.AddressText) + StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243982135));
                y.Append(StringDecoder.Get2(-1463199592 ^ -1463158070));
            }
            else
            {
                // In this layout the seller block comes first, built from the same p fields and
                // the same three CompanyType choices as the other branch. The m/n rows 2 to 8
                // follow after it.
                y.Append(StringDecoder.Get2(649793647 ^ 649835093));
                y.Append(StringDecoder.Get2(-1607880820 ^ -1607775008) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-929602541 ^ -929724485))) + StringDecoder.Get2(-795374883 ^ -795399213));
                y.Append(StringDecoder.Get2(-641718003 ^ -641692833));
                y.Append(StringDecoder.Get2(-1218831053 ^ -1218789623));
                if (p.CompanyType == StringDecoder.Get2(-1121950504 ^ -1121974652))
                {
                    y.Append(StringDecoder.Get2(-213156707 ^ -213278891) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-1857935498 ^ -1858027008))) + StringDecoder.Get2(-581319588 ^ -581343918));
                }
                else
                {
                    y.Append(StringDecoder.Get2(-213156707 ^ -213278891) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-299622970 ^ -299435950))) + StringDecoder.Get2(-2077682329 ^ -2077641623));
                }
                y.Append(StringDecoder.Get2(-765252198 ^ -765343320) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.SellerText) + StringDecoder.Get2(537376840 ^ 537336134));
                y.Append(StringDecoder.Get2(-2077682329 ^ -2077494789) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[3])) + StringDecoder.Get2(-559485839 ^ -559526529));
                y.Append(StringDecoder.Get2(961487082 ^ 961397878) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.EconomicalCodeText) + StringDecoder.Get2(-1463199592 ^ -1463158378));
                if (p.CompanyType == StringDecoder.Get2(1275408909 ^ 1275416657))
                {
                    y.Append(StringDecoder.Get2(-1984293461 ^ -1984368329) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(40477088 ^ 40613806))) + StringDecoder.Get2(1035180567 ^ 1035156249));
                }
                else
                {
                    y.Append(StringDecoder.Get2(-1075350856 ^ -1075472860) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-929602541 ^ -929726047))) + StringDecoder.Get2(-1764723072 ^ -1764698226));
                }
                y.Append(StringDecoder.Get2(828999531 ^ 829121527) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.NationalCodeText) + StringDecoder.Get2(1308798499 ^ 1308757805));
                y.Append(StringDecoder.Get2(-1121950504 ^ -1121925494));
                y.Append(StringDecoder.Get2(1156651636 ^ 1156692046));
                if (p.CompanyType == StringDecoder.Get2(143094656 ^ 143069660))
                {
                    y.Append(StringDecoder.Get2(-278262692 ^ -278335596) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(1104303091 ^ 1104168429))) + StringDecoder.Get2(-1984293461 ^ -1984252763));
                }
                else
                {
                    y.Append(StringDecoder.Get2(-278262692 ^ -278335596) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(-1166804069 ^ -1166991789))) + StringDecoder.Get2(-795374883 ^ -795399213));
                }
                y.Append(StringDecoder.Get2(580859302 ^ 580768148) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.ShShText) + StringDecoder.Get2(176115720 ^ 176156934));
                y.Append(StringDecoder.Get2(143094656 ^ 142972700) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[6])) + StringDecoder.Get2(537376840 ^ 537336134));
                y.Append(StringDecoder.Get2(-1463199592 ^ -1463043068) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.PostalCodeText) + StringDecoder.Get2(-1607880820 ^ -1607922046));
                y.Append(StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233615835) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[7])) + StringDecoder.Get2(-2084671657 ^ -2084647335));
                y.Append(StringDecoder.Get2(564380650 ^ 564209526) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.TelText) + StringDecoder.Get2(537376840 ^ 537336134));
                y.Append(StringDecoder.Get2(-75522288 ^ -75547326));
                y.Append(StringDecoder.Get2(-1714738866 ^ -1714713740));
                y.Append(StringDecoder.Get2(1410287313 ^ 1410180377) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[8])) + StringDecoder.Get2(580859302 ^ 580883624));
                y.Append(StringDecoder.Get2(-75522288 ^ -75662338) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.AddressText) + StringDecoder.Get2(438122664 ^ 438147494));
                // The order rows 2 to 8 start here, after a fixed caption, and mirror the pairs
                // written first in the other branch.
                y.Append(StringDecoder.Get2(45093137 ^ 45134659));
                y.Append(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243982339));
                y.Append(StringDecoder.Get2(45093137 ^ 45281917) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(StringDecoder.Get2(1827517732 ^ 1827623036))) + StringDecoder.Get2(-1463199592 ^ -1463158378));
                y.Append(StringDecoder.Get2(1539725686 ^ 1539767076));
                y.Append(StringDecoder.Get2(1527906438 ^ 1527947964));
                y.Append(StringDecoder.Get2(-1121950504 ^ -1121810672) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[2])) + StringDecoder.Get2(-929602541 ^ -929577699));
                y.Append(StringDecoder.Get2(1741575776 ^ 1741468242) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[2]) + StringDecoder.Get2(558172860 ^ 558214066));
                y.Append(StringDecoder.Get2(40477088 ^ 40584508) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[3])) + StringDecoder.Get2(18371208 ^ 18412422));
                y.Append(StringDecoder.Get2(1156651636 ^ 1156841192) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[3]) + StringDecoder.Get2(-1773599382 ^ -1773558684));
                y.Append(StringDecoder.Get2(1611020476 ^ 1610931232) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[4])) + StringDecoder.Get2(-1779643807 ^ -1779668113));
                y.Append(StringDecoder.Get2(-1927093920 ^ -1927281156) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[4]) + StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519955776));
                y.Append(StringDecoder.Get2(-1075350856 ^ -1075326742));
                y.Append(StringDecoder.Get2(443918838 ^ 443878348));
                y.Append(StringDecoder.Get2(-1647178251 ^ -1647251907) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[5])) + StringDecoder.Get2(-1764723072 ^ -1764698226));
                y.Append(StringDecoder.Get2(-508444096 ^ -508352910) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[5]) + StringDecoder.Get2(497836841 ^ 497861159));
                y.Append(StringDecoder.Get2(-125180007 ^ -125107451) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[6])) + StringDecoder.Get2(-1075350856 ^ -1075326026));
                y.Append(StringDecoder.Get2(15888744 ^ 15767028) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[6]) + StringDecoder.Get2(1394496017 ^ 1394537247));
                y.Append(StringDecoder.Get2(-2077682329 ^ -2077494789) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[7])) + StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243982135));
                y.Append(StringDecoder.Get2(-1607880820 ^ -1607775472) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[7]) + StringDecoder.Get2(69020040 ^ 69044358));
                y.Append(StringDecoder.Get2(1035180567 ^ 1035155525));
                y.Append(StringDecoder.Get2(223768260 ^ 223792382));
                y.Append(StringDecoder.Get2(-1218831053 ^ -1218904325) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[8])) + StringDecoder.Get2(1201894005 ^ 1201918843));
                y.Append(StringDecoder.Get2(168982294 ^ 168858616) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[8]) + StringDecoder.Get2(1061460707 ^ 1061436397));
                y.Append(StringDecoder.Get2(-583855799 ^ -583814373));
            }
            // @as starts at 1. It gains one for every optional single column whose setting hides
            // it, and two when the pair of columns tied to FactorRasmi is hidden. Its value is
            // written beside the wide columns in the header and in every body row. Example: with
            // FactorRow 3, FactorUnit 3, FactorRasmi 2, FactorEndTime 3, every other setting 2,
            // and IsSpecialDayCode false for n[17] and n[20], the result is 1+1+1+2 = 5.
            int @as = 1;
            if (p.FactorRow != 2)
            {
                @as++;
            }
            if (p.FactorProductCode != 2)
            {
                @as++;
            }
            if (p.FactorCount != 2)
            {
                @as++;
            }
            if (p.FactorUnit != 2)
            {
                @as++;
            }
            if (p.FactorAmountFi != 2)
            {
                @as++;
            }
            // Because && binds tighter than ||, this test counts the column as hidden when
            // FactorStartTime is not 2, or when both n[17] and n[20] pass IsSpecialDayCode. That
            // is the exact negation of the test that prints the start-time title and cells.
            if (p.FactorStartTime != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]) && PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[20]))
            {
                @as++;
            }
            // This is the negation of the test for the TaxText column, which prints only when
            // FactorServiceFi is 2 and n[20] fails IsSpecialDayCode.
            if (p.FactorServiceFi != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[20]))
            {
                @as++;
            }
            // Each FactorRasmi value ties two columns to one setting: FactorEndTime for 2,
            // DiscountUnit for 3, and ShopPrice for 4. For any other FactorRasmi nothing is added
            // here, and neither loop prints those two columns either.
            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
            {
                if (p.FactorEndTime != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                {
                    @as += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
            {
                if (p.DiscountUnit != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                {
                    @as += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
            {
                if (p.ShopPrice != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                {
                    @as += 2;
                }
            }
            // This fragment opens the header row, which the loop below fills with one cell per
            // visible title.
            y.Append(StringDecoder.Get2(-581319588 ^ -581343642));
            bool bt;
            // Each title in e produces at most one header cell, found by comparing it with fixed
            // texts in order. A title that matches none of them, or whose setting hides it, adds
            // nothing.
            foreach (string cs in e)
            {
                if (cs == StringDecoder.Get2(-1730860563 ^ -1730866773))
                {
                    // A setting of 2 prints the title. Any other value prints nothing, and that
                    // value was already counted in @as.
                    if (p.FactorRow == 2)
                    {
                        y.Append(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244119863) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(-778106205 ^ -778064979));
                    }
                }
                else if (cs == StringDecoder.Get2(1717520517 ^ 1717530839))
                {
                    if (p.FactorProductCode == 2)
                    {
                        y.Append(StringDecoder.Get2(1579309698 ^ 1579192776) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(-1730860563 ^ -1730836253));
                    }
                }
                else if (cs == StringDecoder.Get2(1381694327 ^ 1381679953) || cs == StringDecoder.Get2(-2101873943 ^ -2102052497) || cs == StringDecoder.Get2(537376840 ^ 537245498) || cs == StringDecoder.Get2(-894220800 ^ -894206630))
                {
                    // These four titles are always printed, whatever the settings. Their cell is
                    // the one that carries the @as number between its fragments.
                    y.Append(StringDecoder.Get2(-1714738866 ^ -1714822280) + @as.ToString() + StringDecoder.Get2(-583855799 ^ -583935263) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(1473892843 ^ 1473868005));
                }
                else if (cs == StringDecoder.Get2(-1206498048 ^ -1206487708) || cs == StringDecoder.Get2(-765252198 ^ -765258214))
                {
                    if (p.FactorCount == 2)
                    {
                        y.Append(StringDecoder.Get2(1156651636 ^ 1156829618) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(537376840 ^ 537336134));
                    }
                }
                else if (cs == StringDecoder.Get2(-1193992742 ^ -1193990744))
                {
                    if (p.FactorUnit == 2)
                    {
                        y.Append(StringDecoder.Get2(-1764723072 ^ -1764573882) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(1611020476 ^ 1611045298));
                    }
                }
                else if (cs == StringDecoder.Get2(1156651636 ^ 1156653578))
                {
                    if (p.FactorAmountFi == 2)
                    {
                        y.Append(StringDecoder.Get2(-1218831053 ^ -1218914571) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605912214));
                    }
                }
                else if (cs == StringDecoder.Get2(788054975 ^ 788069239))
                {
                    // The title prints only when FactorStartTime is 2 and at least one of n[17]
                    // and n[20] fails IsSpecialDayCode.
                    if (p.FactorStartTime == 2 && (!PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]) || !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[20])))
                    {
                        y.Append(StringDecoder.Get2(-215354698 ^ -215271056) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(-511178386 ^ -511137696));
                    }
                }
                else
                {
                    // Under FactorRasmi 2, either of these two titles is handled here and the loop
                    // moves on. Under any other FactorRasmi, the title falls through to the tests
                    // below and prints only if it also equals one of the texts compared there.
                    if (cs == StringDecoder.Get2(-1764723072 ^ -1764733350) || cs == StringDecoder.Get2(-321811407 ^ -321800275))
                    {
                        if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                        {
                            if (p.FactorEndTime != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                            {
                                // continue skips the remaining comparisons, so a title hidden by
                                // FactorEndTime is never tested against the later texts.
                                continue;
                            }
                            y.Append(StringDecoder.Get2(-850625792 ^ -850480954) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605912214));
                            continue;
                        }
                    }
                    // Under FactorRasmi 3, this title depends on DiscountUnit being 2 and on n[17]
                    // failing IsSpecialDayCode.
                    if (cs == StringDecoder.Get2(-75522288 ^ -75520124) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        if (p.DiscountUnit == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                        {
                            y.Append(StringDecoder.Get2(-25145313 ^ -24994855) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(-38185746 ^ -38144544));
                        }
                    }
                    else if (cs == StringDecoder.Get2(1061460707 ^ 1061462607) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        if (p.ShopPrice == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                        {
                            y.Append(StringDecoder.Get2(40477088 ^ 40594022) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(-25145313 ^ -25104111));
                        }
                    }
                    else if (cs == StringDecoder.Get2(1308798499 ^ 1308792523))
                    {
                        // This is the second column tied to FactorRasmi. Each of the values 2, 3
                        // and 4 applies its own setting together with the n[17] test. Any other
                        // FactorRasmi prints nothing for this title.
                        if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                        {
                            if (p.FactorEndTime == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                            {
                                y.Append(StringDecoder.Get2(781149436 ^ 781037370) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(-929602541 ^ -929577699));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                        {
                            if (p.DiscountUnit == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                            {
                                y.Append(StringDecoder.Get2(997024041 ^ 997173999) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(1539725686 ^ 1539766392));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && p.ShopPrice == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                        {
                            y.Append(StringDecoder.Get2(1104303091 ^ 1104189493) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(497836841 ^ 497861159));
                        }
                    }
                    else if (cs == ValdaLor.Code.Utils.DisplayData.TaxText)
                    {
                        // The tax title is matched against DisplayData.TaxText rather than a fixed
                        // text, so changing that setting changes which title is recognised.
                        if (p.FactorServiceFi == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[20]))
                        {
                            y.Append(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974229954) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(-278262692 ^ -278221486));
                        }
                    }
                    else if (cs == StringDecoder.Get2(-1042894586 ^ -1042905078) + ValdaLor.Controls.CurrencyLabel.Currency + StringDecoder.Get2(-1436383079 ^ -1436369129))
                    {
                        // The expected title is built around CurrencyLabel.Currency, so the match
                        // follows the current value of that label. When the title matches, its
                        // cell is always printed.
                        y.Append(StringDecoder.Get2(1922056601 ^ 1922206303) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(cs)) + StringDecoder.Get2(-1436383079 ^ -1436407401));
                    }
                }
            }
            // The header row is closed here, before any body rows are written.
            y.Append(StringDecoder.Get2(443918838 ^ 443878308));
            y.Append(StringDecoder.Get2(-866416737 ^ -866562953));
            // Each element of f becomes one row. Cell ds of a row is paired with title e[ds], so e
            // needs at least f[0].Length titles and every row needs at least f[0].Length cells.
            for (int @do = 0; @do < f.Count; @do++)
            {
                y.Append(StringDecoder.Get2(558172860 ^ 558213254));
                // The inner loop takes its bound from the first row and uses it for every row.
                for (int ds = 0; ds < f[0].Length; ds++)
                {
                    // This chain repeats the header loop test for test, keyed by e[ds], with the
                    // cells styled in x[4] instead of x[3]. If one side changes without the other,
                    // the cells stop lining up with their titles.
                    if (e[ds] == StringDecoder.Get2(788054975 ^ 788069369))
                    {
                        if (p.FactorRow == 2)
                        {
                            y.Append(StringDecoder.Get2(-303464120 ^ -303347020) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(-1463199592 ^ -1463158378));
                        }
                    }
                    else if (e[ds] == StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974380630))
                    {
                        if (p.FactorProductCode == 2)
                        {
                            y.Append(StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189658038) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(1061460707 ^ 1061436397));
                        }
                    }
                    else if (e[ds] == StringDecoder.Get2(-583855799 ^ -583849617) || e[ds] == StringDecoder.Get2(45093137 ^ 45275799) || e[ds] == StringDecoder.Get2(1308798499 ^ 1308664145) || e[ds] == StringDecoder.Get2(1410287313 ^ 1410301323))
                    {
                        // The same four wide columns repeat @as in every cell, just as they do in
                        // the header.
                        y.Append(StringDecoder.Get2(-1984293461 ^ -1984372835) + @as.ToString() + StringDecoder.Get2(1741575776 ^ 1741616968) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(-1105873325 ^ -1105914019));
                    }
                    else if (e[ds] == StringDecoder.Get2(-434801405 ^ -434811545) || e[ds] == StringDecoder.Get2(-257438369 ^ -257427745))
                    {
                        if (p.FactorCount == 2)
                        {
                            y.Append(StringDecoder.Get2(-1779643807 ^ -1779564131) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(1104303091 ^ 1104343805));
                        }
                    }
                    else if (e[ds] == StringDecoder.Get2(-1105873325 ^ -1105883615))
                    {
                        if (p.FactorUnit == 2)
                        {
                            y.Append(StringDecoder.Get2(828999531 ^ 829115543) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(1813535847 ^ 1813577065));
                        }
                    }
                    else if (e[ds] == StringDecoder.Get2(-1042894586 ^ -1042904712))
                    {
                        if (p.FactorAmountFi == 2)
                        {
                            y.Append(StringDecoder.Get2(564380650 ^ 564201494) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(143094656 ^ 143118990));
                        }
                    }
                    else if (e[ds] == StringDecoder.Get2(-914008597 ^ -914002653))
                    {
                        // This uses the same start-time condition as the header, so the cell
                        // appears exactly when its title does.
                        if (p.FactorStartTime == 2 && (!PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]) || !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[20])))
                        {
                            y.Append(StringDecoder.Get2(1539725686 ^ 1539609226) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(1354994358 ^ 1354970040));
                        }
                    }
                    else
                    {
                        // Under FactorRasmi 2, these two titles either skip the cell or print it
                        // and move on. Under other values they fall through, as in the header
                        // loop.
                        if (e[ds] == StringDecoder.Get2(223768260 ^ 223761950) || e[ds] == StringDecoder.Get2(1156651636 ^ 1156653544))
                        {
                            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                            {
                                if (p.FactorEndTime != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                                {
                                    continue;
                                }
                                y.Append(StringDecoder.Get2(1156651636 ^ 1156829576) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(143094656 ^ 143118990));
                                continue;
                            }
                        }
                        // Under FactorRasmi 3, the DiscountUnit setting and the n[17] test decide
                        // this cell.
                        if (e[ds] == StringDecoder.Get2(1615516116 ^ 1615522112) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                        {
                            if (p.DiscountUnit == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                            {
                                y.Append(StringDecoder.Get2(1611020476 ^ 1610937152) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(-511178386 ^ -511137696));
                            }
                        }
                        else if (e[ds] == StringDecoder.Get2(1354994358 ^ 1355000346) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                        {
                            if (p.ShopPrice == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                            {
                                y.Append(StringDecoder.Get2(-988135319 ^ -988247147) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(-125180007 ^ -125221225));
                            }
                        }
                        else if (e[ds] == StringDecoder.Get2(340096699 ^ 340086355))
                        {
                            // The three branches here mirror the header loop's second FactorRasmi
                            // column exactly.
                            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                            {
                                if (p.FactorEndTime == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                                {
                                    y.Append(StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -520064974) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(-1110441424 ^ -1110400194));
                                }
                            }
                            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                            {
                                if (p.DiscountUnit == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                                {
                                    y.Append(StringDecoder.Get2(-1042894586 ^ -1043039494) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(35562993 ^ 35521791));
                                }
                            }
                            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && p.ShopPrice == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                            {
                                y.Append(StringDecoder.Get2(497836841 ^ 497985749) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(-1400541911 ^ -1400517593));
                            }
                        }
                        else if (e[ds] == ValdaLor.Code.Utils.DisplayData.TaxText)
                        {
                            // Tax cells follow the same FactorServiceFi and n[20] test as their
                            // title.
                            if (p.FactorServiceFi == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[20]))
                            {
                                y.Append(StringDecoder.Get2(1717520517 ^ 1717404537) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(176115720 ^ 176156934));
                            }
                        }
                        else if (e[ds] == StringDecoder.Get2(-38185746 ^ -38179358) + ValdaLor.Controls.CurrencyLabel.Currency + StringDecoder.Get2(-360762021 ^ -360774955))
                        {
                            // The currency-matched column is always printed once its title
                            // matches.
                            y.Append(StringDecoder.Get2(-1491130382 ^ -1491211250) + ReceiptPrinter.ApplyFont(x[4], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(f[@do][ds])) + StringDecoder.Get2(45093137 ^ 45133855));
                        }
                    }
                }
                // Each row is closed before the next one starts.
                y.Append(StringDecoder.Get2(-2101873943 ^ -2101915461));
            }
            // bt decides whether the totals block is written at all. It becomes true if n[10] or
            // n[11] fails IsSpecialDayCode, or if any of the optional totals below is shown. When
            // it stays false, the whole block is left out, including the n[9] row.
            bt = false;
            if (!PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[10]))
            {
                bt = true;
            }
            if (!PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[11]))
            {
                bt = true;
            }
            // The count-and-duration total needs FactorCount and FactorDuration both at 2, and
            // n[15] failing IsSpecialDayCode. The same test chooses the dt path below and guards
            // the n[15] row.
            if (p.FactorCount == 2 && p.FactorDuration == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[15]))
            {
                bt = true;
            }
            if (p.FactorServiceFi == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[20]))
            {
                bt = true;
            }
            // Each FactorRasmi value brings in its own tied total, under the same condition that
            // prints its column.
            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
            {
                if (p.FactorEndTime == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                {
                    bt = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
            {
                if (p.DiscountUnit == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                {
                    bt = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && p.ShopPrice == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
            {
                bt = true;
            }
            if (bt)
            {
                // dt starts at 3 and is written beside label m[9]. Without the count-and-duration
                // row, FactorRasmi 2 adds 3 at once and FactorRasmi 3 or 4 adds 4. With that row,
                // only hidden unit, price and FactorRasmi settings add one each. Example:
                // FactorUnit 2, FactorAmountFi 3, FactorRasmi 2, FactorEndTime 3, start and
                // service settings 2, and no IsSpecialDayCode hits give 3+1+2 = 6.
                int dt = 3;
                if (p.FactorCount != 2 || p.FactorDuration != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[15]))
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                    {
                        dt += 3;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        dt += 4;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        dt += 4;
                    }
                }
                else
                {
                    // These increments run only on the path that shows the count-and-duration row.
                    if (p.FactorUnit != 2)
                    {
                        dt++;
                    }
                    if (p.FactorAmountFi != 2)
                    {
                        dt++;
                    }
                    // For FactorRasmi 3 and 4, a hidden DiscountUnit or ShopPrice adds one, and so
                    // does n[11] passing IsSpecialDayCode.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        if (p.DiscountUnit != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[11]))
                        {
                            dt++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        if (p.ShopPrice != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[11]))
                        {
                            dt++;
                        }
                    }
                }
                // These two increments use the same tests as @as for the start-time and tax
                // columns.
                if (p.FactorStartTime != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]) && PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[20]))
                {
                    dt++;
                }
                if (p.FactorServiceFi != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[20]))
                {
                    dt++;
                }
                // FactorRasmi 2 adds two here when FactorEndTime hides its columns, while
                // FactorRasmi 3 and 4 add one under their own settings.
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                {
                    if (p.FactorEndTime != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                    {
                        dt += 2;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                {
                    if (p.DiscountUnit != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                    {
                        dt++;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                {
                    if (p.ShopPrice != 2 || PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                    {
                        dt++;
                    }
                }
                y.Append(StringDecoder.Get2(69020040 ^ 69045170));
                // dt is placed between two fragments ahead of the m[9] label. m[9] is styled with
                // x[3] but is not passed through LocalizeNumberDigits.
                y.Append(StringDecoder.Get2(176115720 ^ 176003646) + dt.ToString() + StringDecoder.Get2(-1491130382 ^ -1491211174) + ReceiptPrinter.ApplyFont(x[3], m[9]) + StringDecoder.Get2(1813535847 ^ 1813577065));
                // The n[15] row is written with LocalizeNumberSeparators. Then one of up to three
                // fragments follows, chosen by how many of the unit, price and FactorRasmi
                // settings are at 2.
                if (p.FactorCount == 2 && p.FactorDuration == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[15]))
                {
                    y.Append(StringDecoder.Get2(720940510 ^ 721053208) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(n[15])) + StringDecoder.Get2(-1607880820 ^ -1607922046));
                    // Under FactorRasmi 2, FactorUnit and FactorAmountFi both at 2 picks the first
                    // fragment, and exactly one of them picks the second. When neither is at 2,
                    // nothing is appended.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                    {
                        if (p.FactorUnit == 2 && p.FactorAmountFi == 2)
                        {
                            y.Append(StringDecoder.Get2(997024041 ^ 997174583));
                        }
                        else if (p.FactorUnit == 2 || p.FactorAmountFi == 2)
                        {
                            y.Append(StringDecoder.Get2(-1685278616 ^ -1685160950));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        // Under FactorRasmi 3, all three settings at 2 picks the first fragment,
                        // any two pick the second, and any one picks the third. DiscountUnit
                        // counts in the first two tests only when n[11] fails IsSpecialDayCode,
                        // but in the third test it counts without checking n[11].
                        if (p.FactorUnit == 2 && p.FactorAmountFi == 2 && p.DiscountUnit == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[11]))
                        {
                            y.Append(StringDecoder.Get2(-939854242 ^ -940033328));
                        }
                        else if (p.FactorUnit == 2 && p.FactorAmountFi == 2 || (p.FactorUnit == 2 && p.DiscountUnit == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[11]) || p.FactorAmountFi == 2 && p.DiscountUnit == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[11])))
                        {
                            y.Append(StringDecoder.Get2(-508444096 ^ -508359074));
                        }
                        else if (p.FactorUnit == 2 || p.FactorAmountFi == 2 || p.DiscountUnit == 2)
                        {
                            y.Append(StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189658156));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        // This uses the same scheme as FactorRasmi 3, with ShopPrice in place of
                        // DiscountUnit.
                        if (p.FactorUnit == 2 && p.FactorAmountFi == 2 && p.ShopPrice == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[11]))
                        {
                            y.Append(StringDecoder.Get2(-25145313 ^ -24994671));
                        }
                        else if (p.FactorUnit == 2 && p.FactorAmountFi == 2 || (p.FactorUnit == 2 && p.ShopPrice == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[11]) || p.FactorAmountFi == 2 && p.ShopPrice == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[11])))
                        {
                            y.Append(StringDecoder.Get2(1061460707 ^ 1061574397));
                        }
                        else if (p.FactorUnit == 2 || p.FactorAmountFi == 2 || p.ShopPrice == 2)
                        {
                            y.Append(StringDecoder.Get2(168982294 ^ 168868724));
                        }
                    }
                }
                // The start-time total shows n[16] under the same condition that prints the
                // start-time column.
                if (p.FactorStartTime == 2)
                {
                    if (!PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]) || !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[20]))
                    {
                        y.Append(StringDecoder.Get2(304955306 ^ 305132652) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(n[16])) + StringDecoder.Get2(-914008597 ^ -913967899));
                    }
                }
                // FactorRasmi 2 writes two rows, n[17] and n[19]. FactorRasmi 3 and 4 write only
                // n[19]. Each row is guarded by its own setting together with the n[17] test.
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                {
                    if (p.FactorEndTime == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                    {
                        y.Append(StringDecoder.Get2(997024041 ^ 997173999) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(n[17])) + StringDecoder.Get2(1922056601 ^ 1922097303));
                        y.Append(StringDecoder.Get2(493197347 ^ -773045114 ^ -863299741) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(n[19])) + StringDecoder.Get2(-315053073 ^ -315094303));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                {
                    if (p.DiscountUnit == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                    {
                        y.Append(StringDecoder.Get2(-1075350856 ^ -1075463810) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(n[19])) + StringDecoder.Get2(580859302 ^ 580883624));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && p.ShopPrice == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[17]))
                {
                    y.Append(StringDecoder.Get2(-866416737 ^ -866562983) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(n[19])) + StringDecoder.Get2(1813535847 ^ 1813577065));
                }
                // The service total shows n[20] under the same test used for the tax column.
                if (p.FactorServiceFi == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[20]))
                {
                    y.Append(StringDecoder.Get2(-1779643807 ^ -1779564121) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(n[20])) + StringDecoder.Get2(1201894005 ^ 1201918843));
                }
                // The n[9] row is always the last row of the totals block whenever bt is true.
                y.Append(StringDecoder.Get2(2028858732 ^ 2028938922) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(n[9])) + StringDecoder.Get2(828999531 ^ 828974693));
                y.Append(StringDecoder.Get2(-42195803 ^ -42170633));
            }
            // Outside the totals block, the n[10] and n[11] rows each appear only when their value
            // fails IsSpecialDayCode. Their labels go through LocalizeNumberSeparators rather than
            // LocalizeNumberDigits.
            if (!PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[10]))
            {
                y.Append(StringDecoder.Get2(1061460707 ^ 1061574193) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(m[10])) + StringDecoder.Get2(1717520517 ^ 1717405145) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(n[10]) + StringDecoder.Get2(774274464 ^ 774299522));
            }
            if (!PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[11]))
            {
                y.Append(StringDecoder.Get2(-450545538 ^ -450366292) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(m[11])) + StringDecoder.Get2(774274464 ^ 774156540) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(n[11]) + StringDecoder.Get2(1308798499 ^ 1308756993));
            }
            // The m[12]/n[12] row is always written, with both parts styled in x[3].
            y.Append(string.Concat(new string[]
            {
                StringDecoder.Get2(-1075350856 ^ -1075462282),
                ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[12])),
                StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -520063524),
                ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[12])),
                StringDecoder.Get2(1611020476 ^ 1611045534)
            }));
            // FactorAmountLetter at 2 adds the m[13]/n[13] row. Its label is styled but its value
            // is not.
            if (p.FactorAmountLetter == 2)
            {
                y.Append(StringDecoder.Get2(825172446 ^ 825094112) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[13])) + StringDecoder.Get2(1611020476 ^ 1611010288) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[13]) + StringDecoder.Get2(1876806811 ^ 1876782777));
            }
            // The profit row needs ShowYourProfit at 2 and n[18] failing IsSpecialDayCode. Its
            // label uses LocalizeNumberSeparators and its value uses LocalizeNumberDigits.
            if (p.ShowYourProfit == 2 && !PersianCalendarUtilities.PersianFormatting.IsSpecialDayCode(n[18]))
            {
                y.Append(string.Concat(new string[]
                {
                    StringDecoder.Get2(-1121950504 ^ -1121802230),
                    ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberSeparators(m[18])),
                    StringDecoder.Get2(45093137 ^ 45276237),
                    ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[18])),
                    StringDecoder.Get2(-360762021 ^ -360736903)
                }));
            }
            // o is inserted exactly as given, with no localization and no font, between the amount
            // rows and the debtor rows.
            y.Append(o);
            // The debtor rows are read only when m has more than 22 items. n is indexed at 22 and
            // 23 inside this block as well.
            if (m.Count > 22)
            {
                // FactorDebtor at 2 prints the m[22]/n[22] row with both the label and the value
                // styled.
                if (p.FactorDebtor == 2)
                {
                    y.Append(StringDecoder.Get2(-125180007 ^ -125097385) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[22])) + StringDecoder.Get2(-257438369 ^ -257621171) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[22])) + StringDecoder.Get2(1813535847 ^ 1813577285));
                }
                // The letter row uses m[23]/n[23] when the debtor row is also shown. Otherwise it
                // falls back to m[22]/n[22] with an unstyled value.
                if (p.FactorDebtor == 2 && p.FactorDebtorLetter == 2)
                {
                    y.Append(StringDecoder.Get2(-317707171 ^ -317529501) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[23])) + StringDecoder.Get2(-1730860563 ^ -1730870879) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[23]) + StringDecoder.Get2(-317707171 ^ -317682049));
                }
                else if (p.FactorDebtorLetter == 2)
                {
                    y.Append(StringDecoder.Get2(-1042894586 ^ -1043038408) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[22])) + StringDecoder.Get2(-257438369 ^ -257432301) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[22]) + StringDecoder.Get2(-914008597 ^ -913967159));
                }
            }
            // The description prints only when FactorDesc is 2 and n[14] is not empty. One fixed
            // text inside n[14] is replaced by another before digit localization.
            if (p.FactorDesc == 2 && n[14] != "")
            {
                y.Append(StringDecoder.Get2(-303464120 ^ -303345718) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[14])) + StringDecoder.Get2(-575268988 ^ -575258680) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[14].Replace(StringDecoder.Get2(48350555 ^ 48344407), StringDecoder.Get2(1035180567 ^ 1035156291))) + StringDecoder.Get2(-213156707 ^ -213131585));
            }
            // Description and signature settings are read from SignDescList[1], so the list needs
            // at least two entries. An empty Desc prints nothing, and a non-empty Desc gets its
            // own text replacement before localization.
            if (p.SignDescList[1].DescEnable && p.SignDescList[1].Desc != "")
            {
                y.Append(StringDecoder.Get2(-125180007 ^ -125097701) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.SignDescList[1].Desc.Replace(StringDecoder.Get2(-929602541 ^ -929625057), StringDecoder.Get2(-508444096 ^ -508468460))) + StringDecoder.Get2(45093137 ^ 45134643));
            }
            // TpUID at 2 together with a non-empty n[21] adds the m[21]/n[21] row.
            if (p.TpUID == 2 && n[21] != "")
            {
                y.Append(StringDecoder.Get2(-575268988 ^ -575350522) + ReceiptPrinter.ApplyFont(x[3], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(m[21])) + StringDecoder.Get2(1527906438 ^ 1527916746) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(n[21]) + StringDecoder.Get2(-1436383079 ^ -1436407109));
            }
            if (p.SignDescList[1].SignEnable)
            {
                // du is the text placed beside a signature caption. When SignDigitalEnable is set,
                // it is rebuilt around Setup.AppConfiguration.AppDirectory.
                string du = StringDecoder.Get2(-2084671657 ^ -2084789855);
                if (p.SignDescList[1].SignDigitalEnable)
                {
                    du = StringDecoder.Get2(1275408909 ^ 1275591955) + Setup.AppConfiguration.AppDirectory + StringDecoder.Get2(-934468399 ^ -934286515);
                }
                // With this marker in c, du always follows Sign1. Without it, du follows Sign1
                // only when SignCount is 1, and follows Sign2 when SignCount is 2, 3 or 4. A
                // SignCount outside 1 to 4 adds no signature text at all.
                if (c.Contains(StringDecoder.Get2(-1105873325 ^ -1105757795)))
                {
                    if (p.SignDescList[1].SignCount == 1)
                    {
                        y.Append(StringDecoder.Get2(-1166804069 ^ -1166986175) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign1) + StringDecoder.Get2(-75522288 ^ -75547068) + du + StringDecoder.Get2(19266126 ^ 1587355094 ^ 1606039302));
                    }
                    else if (p.SignDescList[1].SignCount == 2)
                    {
                        y.Append(StringDecoder.Get2(-894220800 ^ -894334502) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign1) + StringDecoder.Get2(-1111184737 ^ -1111225397) + du + StringDecoder.Get2(-894220800 ^ -894330892) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign2) + StringDecoder.Get2(1104303091 ^ 1104183541));
                    }
                    else if (p.SignDescList[1].SignCount == 3)
                    {
                        // Three or four signatures span two appends: Sign1, du and Sign2 go in the
                        // first, and Sign3, plus Sign4 when the count is four, go in the second.
                        y.Append(StringDecoder.Get2(493197347 ^ -773045114 ^ -863300737) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign1) + StringDecoder.Get2(-778106205 ^ -778064905) + du + StringDecoder.Get2(-1779643807 ^ -1779557483) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign2) + StringDecoder.Get2(1460697061 ^ -1635370403 ^ -913006914));
                        y.Append(StringDecoder.Get2(1922056601 ^ 1922207299) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign3) + StringDecoder.Get2(-1218831053 ^ -1218916739));
                    }
                    else if (p.SignDescList[1].SignCount == 4)
                    {
                        y.Append(string.Concat(new string[]
                        {
                            StringDecoder.Get2(340096699 ^ 340244833),
                            ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign1),
                            StringDecoder.Get2(-315053073 ^ -315094341),
                            du,
                            StringDecoder.Get2(-866416737 ^ -866560405),
                            ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign2),
                            StringDecoder.Get2(580859302 ^ 580773536)
                        }));
                        y.Append(StringDecoder.Get2(-434801405 ^ -434652455) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign3) + StringDecoder.Get2(-75522288 ^ -75674684) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign4) + StringDecoder.Get2(1460697061 ^ -1635370403 ^ -913006914));
                    }
                }
                else if (p.SignDescList[1].SignCount == 1)
                {
                    y.Append(StringDecoder.Get2(1555794134 ^ 1555646220) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign1) + StringDecoder.Get2(1381694327 ^ 1381653027) + du + StringDecoder.Get2(497836841 ^ 497988535));
                }
                else if (p.SignDescList[1].SignCount == 2)
                {
                    y.Append(string.Concat(new string[]
                    {
                        StringDecoder.Get2(1410287313 ^ 1410173195),
                        ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign1),
                        StringDecoder.Get2(1527906438 ^ 1527829586),
                        ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign2),
                        StringDecoder.Get2(481472376 ^ 481431084),
                        du,
                        StringDecoder.Get2(1539725686 ^ 1539767124)
                    }));
                }
                else if (p.SignDescList[1].SignCount == 3)
                {
                    y.Append(StringDecoder.Get2(774274464 ^ 774156922) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign1) + StringDecoder.Get2(-303464120 ^ -303344228) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign2) + StringDecoder.Get2(-1730860563 ^ -1730836295) + du + StringDecoder.Get2(1156651636 ^ 1156692054));
                    y.Append(StringDecoder.Get2(-1714738866 ^ -1714821484) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign3) + StringDecoder.Get2(558172860 ^ 558356978));
                }
                else if (p.SignDescList[1].SignCount == 4)
                {
                    y.Append(StringDecoder.Get2(-850625792 ^ -850479910) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign1) + StringDecoder.Get2(-2025282747 ^ -2025162863) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign2) + StringDecoder.Get2(1655987254 ^ 1656028514) + du + StringDecoder.Get2(825172446 ^ 825197564));
                    y.Append(StringDecoder.Get2(-2077682329 ^ -2077500739) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign3) + StringDecoder.Get2(-215354698 ^ -215275934) + ReceiptPrinter.ApplyFont(x[3], p.SignDescList[1].Sign4) + StringDecoder.Get2(611803538 ^ 611693204));
                }
            }
            // This fragment follows the optional rows and the signatures in every case, whichever
            // of them were written.
            y.Append(StringDecoder.Get2(-1105873325 ^ -1105914817));
            // The footer line uses the value 3 for Tel and Address, not 2. The phone is styled in
            // x[1] with localized digits, and the address is styled in x[2] without digit
            // localization.
            if (p.Tel == 3 || p.Address == 3)
            {
                string dv = "";
                if (p.Tel == 3)
                {
                    dv = dv + ReceiptPrinter.ApplyFont(x[1], PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(p.TelText)) + StringDecoder.Get2(-450545538 ^ -450520790);
                }
                if (p.Address == 3)
                {
                    dv = dv + ReceiptPrinter.ApplyFont(x[2], p.AddressText) + StringDecoder.Get2(649793647 ^ 649834811);
                }
                // The footer wrapper is appended only when Tel or Address added text to dv, so an
                // empty dv is never written.
                y.Append(StringDecoder.Get2(-1193992742 ^ -1193951398));
                y.Append(StringDecoder.Get2(1555794134 ^ 1555652288) + dv + StringDecoder.Get2(-26028038 ^ -26052876));
                y.Append(StringDecoder.Get2(-1779643807 ^ -1779668205));
            }
            // PrintDate at 2 adds a date stamp. dw starts with one text, and PrintDateColor 1
            // swaps it for another. s from the header is placed in the same line.
            if (p.PrintDate == 2)
            {
                string dw = StringDecoder.Get2(-581319588 ^ -581346898);
                if (p.PrintDateColor == 1)
                {
                    dw = StringDecoder.Get2(-26028038 ^ -26064402);
                }
                y.Append(StringDecoder.Get2(5223715 ^ 5067005) + dw + StringDecoder.Get2(438122664 ^ 438145748) + s + StringDecoder.Get2(961487082 ^ 961514098));
                y.Append(StringDecoder.Get2(15888744 ^ 15767530));
                // The time comes from DateTime.Now with a format text taken from
                // StringDecoder.Get2, and the date from FormatDateDisplay applied to
                // DateTime.Today. Both are digit-localized.
                y.Append(StringDecoder.Get2(-315053073 ^ -315096919) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(System.DateTime.Now.ToString(StringDecoder.Get2(438122664 ^ 438147532))) + StringDecoder.Get2(223768260 ^ 223790472) + PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(PersianCalendarUtilities.PersianFormatting.FormatDateDisplay(System.DateTime.Today)));
                y.Append(StringDecoder.Get2(304955306 ^ 304987298));
            }
            // BuildFooterNote receives the same s that BuildFactorHeader produced at the start.
            y.Append(ReceiptPrinter.BuildFooterNote(s));
            y.Append(StringDecoder.Get2(493197347 ^ -773045114 ^ -863412331));
            // The builder's full content is returned as the result, and nothing is written
            // anywhere else.
            return y.ToString();
        }
    }
}
