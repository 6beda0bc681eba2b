/*
 * Builds a complete receipt as one string by appending resource fragments, font-wrapped captions
 * and values to a StringBuilder in a fixed order: page header, title, header amounts, column
 * captions, item rows, an optional summary row, amount lines, descriptions, signatures, contact
 * details and footer. What appears is decided by three things: the shared settings object from
 * Utils.DisplayData; the A4 flag, which picks FactorA4 or FactorA5 as the layout mode; and
 * IsSpecialDayCode tests on fixed slots of FactorAmountValueList. The caption pass and the row
 * pass apply the same visibility settings per caption. The counters columnCount and summaryColSpan
 * add up the columns those passes leave out, so all four places must change together. The fonts
 * and font description from BuildPageHeader are reused by every later step and by BuildFooterNote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using ValdaLor.Code;
using PersianCalendarUtilities;

namespace Receipts2
{
    partial class FactorTextBuilder : Receipts.ReceiptPrinter
    {
        #region 产生无纸打印的HTML
        /// <summary>
        /// CaptionList and ValueList1 are parallel: cell j of every row is kept or dropped by
        /// looking at CaptionList[j]. FactorAmountCaptionList and FactorAmountValueList are read by
        /// fixed index up to 15 with no bounds checks, so both need at least 16 entries. Indices 16
        /// and 17 are read only when the caption list has more than 16 entries. BodyHtmlEndDesc
        /// goes in verbatim between the amount lines and the debtor block.
        /// </summary>
        public static string BuildReceiptText(string title, List<string> CaptionList, List<string[]> ValueList1, bool A4, List<string> FactorAmountCaptionList,
            List<string> FactorAmountValueList, string BodyHtmlEndDesc)
        {
            // Local reference to the shared settings, used for every visibility test except the
            // layout mode. FactorA4 and FactorA5 are read through Utils.DisplayData each time they
            // are needed.
            DisplayInfo displayInfo = Utils.DisplayData;
            string sFontHtml = "";
            // BuildPageHeader assigns this array through its out parameter, so the allocation here
            // is replaced. The code below reads indices 1 to 4: index 3 for the title, captions
            // and amount lines, index 4 for item cells, and 1 and 2 for the phone and address
            // text.
            Font[] font = new Font[5];
            StringBuilder html = new StringBuilder();
            // The header has to come first because the same call yields sFontHtml, which is kept
            // unchanged until BuildFooterNote at the very end.
            html.Append(BuildPageHeader(A4, out font, out sFontHtml));
            // font[4] is written out once through FontDescriptor between two fragments, ahead of
            // the item cells that later use the same font through ApplyFont.
            html.Append(StringResources.StringDecoder.Get2(774274464 ^ 774298672) + FontDescriptor(font[4]) + StringResources.StringDecoder.Get2(-1773599382 ^ -1773558652));
            html.Append(StringResources.StringDecoder.Get2(~-1354994359 ^ 1354849118));
            html.Append(StringResources.StringDecoder.Get2(-832897196 >> 5 ^ -26053184));
            // The title is passed through LocalizeNumberDigits, wrapped in font[3] and placed
            // between two fixed fragments.
            html.Append(StringResources.StringDecoder.Get2(-1166804069 ^ -1166986655) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(title))
                + StringResources.StringDecoder.Get2(1308798499 ^ 1308757805));
            html.Append(StringResources.StringDecoder.Get2(-1300382216 ^ -1300422742));
            html.Append(StringResources.StringDecoder.Get2(-1218831053 ^ -1218789623));
            // leftWith goes into the slot 0 header cell and rightWith into the slot 1 cell. Each
            // becomes 11 when the other cell is not written. With FactorNumber and FactorDate both
            // 2, the values stay 5 and 6, which add up to 11. With only FactorNumber at 2,
            // leftWith becomes 11 and the slot 1 cell is skipped.
            int leftWith = 5;
            int rightWith = 6;
            if (displayInfo.FactorNumber != 2)
            {
                // Triggered by FactorNumber, which also decides whether the slot 0 cell is written
                // below; that cell uses leftWith, not rightWith.
                rightWith = 11;
            }
            if (displayInfo.FactorDate != 2)
            {
                leftWith = 11;
            }
            if (displayInfo.FactorNumber == 2)
            {
                // The slot 0 caption is localized and wrapped in font[3]. Its value is localized
                // but not font-wrapped, and leftWith sits inside the opening fragment.
                html.Append(StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 15776606) + leftWith.ToString() + StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35418021)
                    + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountCaptionList[0])) + PersianFormatting.LocalizeNumberDigits(FactorAmountValueList[0])
                    + StringResources.StringDecoder.Get2(~-837411601 ^ 837370398));
            }
            if (displayInfo.FactorDate == 2)
            {
                // Same shape as the slot 0 cell, using rightWith and slot 1, and governed by
                // FactorDate.
                html.Append(StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028939098) + rightWith.ToString() + StringResources.StringDecoder.Get2(1185710594 + -81407503 ^ 1104189863)
                    + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountCaptionList[1])) + PersianFormatting.LocalizeNumberDigits(FactorAmountValueList[1])
                    + StringResources.StringDecoder.Get2(1442243195 - 1757296268 ^ -315094303));
            }
            // Fragments that close the first header band and open the next. Unlike slots 0 and 1,
            // the slot 2 amount written next has no visibility test.
            html.Append(StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586238301));
            html.Append(StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647136817));
            html.Append(StringResources.StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438301194) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountCaptionList[2]))
                + PersianFormatting.LocalizeNumberDigits(FactorAmountValueList[2]) + StringResources.StringDecoder.Get2(1381694327 ^ 1381653113));
            // Fragment written before any caption; the caption row itself starts only after
            // columnCount is fully computed.
            html.Append(StringResources.StringDecoder.Get2(1615516116 ^ 1615491974));
            // columnCount starts at 1 and gains one for each optional column the caption and row
            // passes will leave out. Example: FactorRow and FactorUnit not 2, every other setting
            // 2, and no hidden mode column gives 1 + 1 + 1 = 3.
            int columnCount = 1;
            if (displayInfo.FactorRow != 2)
            {
                columnCount++;
            }
            if (displayInfo.FactorProductCode != 2)
            {
                columnCount++;
            }
            if (displayInfo.FactorCount != 2)
            {
                columnCount++;
            }
            if (displayInfo.FactorUnit != 2)
            {
                columnCount++;
            }
            if (displayInfo.FactorAmountFi != 2)
            {
                columnCount++;
            }
            // && binds tighter than ||. The start-time column counts as hidden when
            // FactorStartTime is not 2, or when slots 11 and 14 are both special. The emit tests
            // in both loops match this: they write the column only if at least one of those two
            // slots is not special.
            if (displayInfo.FactorStartTime != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]) && PersianFormatting.IsSpecialDayCode(FactorAmountValueList[14]))
            {
                columnCount++;
            }
            // The column captioned by the runtime TaxText counts as hidden when FactorServiceFi is
            // not 2 or slot 14 is special, the same rule the caption and cell tests use.
            if (displayInfo.FactorServiceFi != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[14]))
            {
                columnCount++;
            }
            // Each "A4 && … || !A4 && …" test reads FactorA4 for A4 paper and FactorA5 otherwise.
            // Mode 2, 3 or 4 picks FactorEndTime, DiscountUnit or ShopPrice to govern the
            // mode-dependent columns. Two are added because each mode controls its own caption
            // test plus the caption shared by all three modes. A mode outside 2 to 4 adds nothing
            // here and writes none of these columns.
            if (A4 && Utils.DisplayData.FactorA4 == 2 || !A4 && Utils.DisplayData.FactorA5 == 2)
            {
                if (displayInfo.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                {
                    columnCount += 2;
                }
            }
            else if (A4 && Utils.DisplayData.FactorA4 == 3 || !A4 && Utils.DisplayData.FactorA5 == 3)
            {
                // Mode 3 uses DiscountUnit with the same slot 11 test as mode 2.
                if (displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                {
                    columnCount += 2;
                }
            }
            else if (A4 && Utils.DisplayData.FactorA4 == 4 || !A4 && Utils.DisplayData.FactorA5 == 4)
            {
                // Mode 4 uses ShopPrice with the same slot 11 test.
                if (displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                {
                    columnCount += 2;
                }
            }
            // Fragment that opens the caption row.
            html.Append(StringResources.StringDecoder.Get2(-1400541911 ^ -1400516845));
            // Each caption is compared with resource strings in a fixed order, and the first match
            // decides. The matched branches end with continue, so later tests never see that
            // caption. A caption that matches nothing produces no output and is not counted
            // anywhere.
            foreach (string s in CaptionList)
            {
                // Governed by FactorRow. When it is 2 the caption is written as a plain cell;
                // otherwise it was already counted in columnCount and is skipped here.
                if (s == StringResources.StringDecoder.Get2(825172446 ^ 825170328))
                {
                    if (displayInfo.FactorRow == 2)
                    {
                        html.Append(StringResources.StringDecoder.Get2(483099668 ^ 482955034) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(-914008597 ^ -913967899));
                    }
                    continue;
                }
                else if (s == StringResources.StringDecoder.Get2(-545115440 ^ -545125758))
                {
                    // Governed by FactorProductCode; follows the same pattern as the row caption.
                    if (displayInfo.FactorProductCode == 2)
                    {
                        html.Append(StringResources.StringDecoder.Get2(176115720 ^ 176003906) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649834849));
                    }
                    continue;
                }
                else if (s == StringResources.StringDecoder.Get2(537376840 ^ 537362542) || s == StringResources.StringDecoder.Get2(-450545538 ^ -450366472)
                    || s == StringResources.StringDecoder.Get2(1615516116 ^ 1615388326) || s == StringResources.StringDecoder.Get2(580859302 ^ 580849404))
                {
                    // Any of these four captions is written unconditionally, with columnCount
                    // inside its opening fragment. The number written therefore grows by one for
                    // every column counted as hidden above.
                    html.Append(StringResources.StringDecoder.Get2(1527906438 ^ 1527827120) + columnCount.ToString() + StringResources.StringDecoder.Get2(1615516116 ^ 1615338108)
                        + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(1527906438 ^ 1527947656));
                    continue;
                }
                else if (s == StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974380640) || s == StringResources.StringDecoder.Get2(168982294 ^ 168971414))
                {
                    // Either of two captions is governed by FactorCount.
                    if (displayInfo.FactorCount == 2)
                    {
                        html.Append(StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54841340) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(774274464 ^ 774298798));
                    }
                    continue;
                }
                else if (s == StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811146227))
                {
                    // Governed by FactorUnit.
                    if (displayInfo.FactorUnit == 2)
                    {
                        html.Append(StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974229954) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(1156651636 ^ 1156692858));
                    }
                    continue;
                }
                else if (s == StringResources.StringDecoder.Get2(-832897196 >> 5 ^ -26022012))
                {
                    // Governed by FactorAmountFi.
                    if (displayInfo.FactorAmountFi == 2)
                    {
                        html.Append(StringResources.StringDecoder.Get2(-38185746 ^ -38035672) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519955776));
                    }
                    continue;
                }
                else if (s == StringResources.StringDecoder.Get2(~-837411601 ^ 837409752))
                {
                    if (displayInfo.FactorStartTime == 2)
                    {
                        // Repeats the counting rule: written unless slots 11 and 14 are both
                        // special, and only when FactorStartTime is 2.
                        if (!PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]) || !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[14]))
                        {
                            html.Append(StringResources.StringDecoder.Get2(-1206498048 ^ -1206614330) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(333886091 ^ 333845381));
                        }
                    }
                    continue;
                }
                else
                {
                    // Mode 2 captions are written only when FactorEndTime is 2 and slot 11 is not
                    // special. Under another mode the caption falls through to the mode 3 and 4
                    // tests and then to the remaining comparisons, and is dropped if none match.
                    if (s == StringResources.StringDecoder.Get2(1527906438 ^ 1527920732) || s == StringResources.StringDecoder.Get2(-1111184737 ^ -1111191293))
                    {
                        if (A4 && Utils.DisplayData.FactorA4 == 2 || !A4 && Utils.DisplayData.FactorA5 == 2)
                        {
                            if (displayInfo.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                            {
                                // This continue also skips the shared comparisons further down, so
                                // a hidden mode caption cannot be written by another branch.
                                continue;
                            }
                            html.Append(StringResources.StringDecoder.Get2(-1569888118 ^ -1569742004) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(2121695152 ^ 2121719486));
                            continue;
                        }
                    }
                    // Mode 3 caption, written only when DiscountUnit is 2 and slot 11 is not
                    // special.
                    if (s == StringResources.StringDecoder.Get2(~-1354994359 ^ 1355000354))
                    {
                        if (A4 && Utils.DisplayData.FactorA4 == 3 || !A4 && Utils.DisplayData.FactorA5 == 3)
                        {
                            if (displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                            {
                                continue;
                            }
                            html.Append(StringResources.StringDecoder.Get2(-795374883 ^ -795524837) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 443877624));
                            continue;
                        }
                    }
                    // Mode 4 caption, written only when ShopPrice is 2 and slot 11 is not special.
                    if (s == StringResources.StringDecoder.Get2(~1463199591 ^ -1463197644))
                    {
                        if (A4 && Utils.DisplayData.FactorA4 == 4 || !A4 && Utils.DisplayData.FactorA5 == 4)
                        {
                            if (displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                            {
                                continue;
                            }
                            html.Append(StringResources.StringDecoder.Get2(545814328 << 4 ^ 142981190) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(340096699 ^ 340121525));
                            continue;
                        }
                    }
                    // Caption shared by all three modes. It is written under whichever mode is
                    // active when that mode's setting is 2 and slot 11 is not special. Under a
                    // mode outside 2 to 4 it is skipped without output.
                    if (s == StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481466256))
                    {
                        if (A4 && Utils.DisplayData.FactorA4 == 2 || !A4 && Utils.DisplayData.FactorA5 == 2)
                        {
                            if (displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                            {
                                html.Append(StringResources.StringDecoder.Get2(788054975 ^ 788138105) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42170965));
                            }
                        }
                        else if (A4 && Utils.DisplayData.FactorA4 == 3 || !A4 && Utils.DisplayData.FactorA5 == 3)
                        {
                            if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                            {
                                html.Append(StringResources.StringDecoder.Get2(-1111184737 ^ -1111072423) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(-213156707 ^ -213131885));
                            }
                        }
                        else if ((A4 && Utils.DisplayData.FactorA4 == 4 || !A4 && Utils.DisplayData.FactorA5 == 4) && (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11])))
                        {
                            html.Append(StringResources.StringDecoder.Get2(720940510 ^ 721053208) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074190028));
                        }
                    }
                    else if (s == Utils.DisplayData.TaxText)
                    {
                        // The caption equal to TaxText is written only when FactorServiceFi is 2
                        // and slot 14 is not special, the same rule counted into columnCount.
                        if (displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[14]))
                        {
                            html.Append(StringResources.StringDecoder.Get2(1922056601 ^ 1922206303) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(1527906438 ^ 1527947656));
                        }
                    }
                    else if (s == StringResources.StringDecoder.Get2(-1491130382 ^ -1491132674) + ValdaLor.Controls.CurrencyLabel.Currency + StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508430898))
                    {
                        // The caption built around the current CurrencyLabel.Currency is always
                        // written. The expected string is rebuilt on each comparison from the
                        // currency value at that moment.
                        html.Append(StringResources.StringDecoder.Get2(-1111184737 ^ -1111072423) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(s)) + StringResources.StringDecoder.Get2(-1730860563 ^ -1730836253));
                    }
                }
            }

            // Closes the caption row; the next fragment opens the item section.
            html.Append(StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741616178));
            html.Append(StringResources.StringDecoder.Get2(-1166804069 ^ -1166987149));

            // One output row per entry of ValueList1. With an empty list no row is written and
            // ValueList1[0] is never read.
            for (int i = 0; i < ValueList1.Count; i++)
            {
                html.Append(StringResources.StringDecoder.Get2(1891894455 << 1 ^ -511136940));
                // The inner bound comes from the first row, so every row must be at least that
                // long and CaptionList must have at least that many entries. Cells are filtered by
                // their caption using the same settings and slot tests as the caption row.
                for (int j = 0; j < ValueList1[0].Length; j++)
                {
                    if (CaptionList[j] == StringResources.StringDecoder.Get2(-317707171 ^ -317713381))
                    {
                        if (displayInfo.FactorRow == 2)
                        {
                            // Item cells are localized and wrapped in font[4]; captions used
                            // font[3].
                            html.Append(StringResources.StringDecoder.Get2(-1857935498 ^ -1858016118) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028817506));
                        }
                        continue;
                    }
                    else if (CaptionList[j] == StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497834875))
                    {
                        if (displayInfo.FactorProductCode == 2)
                        {
                            html.Append(StringResources.StringDecoder.Get2(-1218831053 ^ -1218914609) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581343918));
                        }
                        continue;
                    }
                    else if (CaptionList[j] == StringResources.StringDecoder.Get2(-215354698 ^ -215364976) || CaptionList[j] == StringResources.StringDecoder.Get2(~-837411601 ^ 837494934)
                        || CaptionList[j] == StringResources.StringDecoder.Get2(1249832216 ^ 1249698410) || CaptionList[j] == StringResources.StringDecoder.Get2(-1166804069 ^ -1166819135))
                    {
                        // The four always-written columns carry columnCount in their opening
                        // fragment for each row too.
                        html.Append(StringResources.StringDecoder.Get2(304955306 ^ 305132956) + columnCount.ToString() + StringResources.StringDecoder.Get2(-434801405 ^ -434777045)
                            + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811119247));
                        continue;
                    }
                    else if (CaptionList[j] == StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75520140) || CaptionList[j] == StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811146241))
                    {
                        if (displayInfo.FactorCount == 2)
                        {
                            // FactorCount decides this cell, as it did the caption.
                            html.Append(StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647262199) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(-283428767 + 328521904 ^ 45133855));
                        }
                        continue;
                    }
                    else if (CaptionList[j] == StringResources.StringDecoder.Get2(-988135319 ^ -988121061))
                    {
                        if (displayInfo.FactorUnit == 2)
                        {
                            html.Append(StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 444031498) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(788054975 ^ 788030129));
                        }
                        continue;
                    }
                    else if (CaptionList[j] == StringResources.StringDecoder.Get2(1579309698 ^ 1579311868))
                    {
                        if (displayInfo.FactorAmountFi == 2)
                        {
                            // FactorAmountFi decides this cell, as it did the caption.
                            html.Append(StringResources.StringDecoder.Get2(781149436 ^ 781037312) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189765960));
                        }
                        continue;
                    }
                    else if (CaptionList[j] == StringResources.StringDecoder.Get2(~1463199591 ^ -1463197616))
                    {
                        if (displayInfo.FactorStartTime == 2)
                        {
                            // Same start-time rule as the caption row: at least one of slots 11
                            // and 14 must not be special.
                            if (!PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]) || !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[14]))
                            {
                                html.Append(StringResources.StringDecoder.Get2(-1193992742 ^ -1193814490) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764698226));
                            }
                        }
                        continue;
                    }
                    else
                    {
                        if (CaptionList[j] == StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581305210) || CaptionList[j] == StringResources.StringDecoder.Get2(1033048344 ^ 1033054852))
                        {
                            // Mode 2 cells follow FactorEndTime and slot 11. A hidden cell hits
                            // continue, so it never reaches the shared tests.
                            if (A4 && Utils.DisplayData.FactorA4 == 2 || !A4 && Utils.DisplayData.FactorA5 == 2)
                            {
                                if (displayInfo.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                                {
                                    continue;
                                }
                                html.Append(StringResources.StringDecoder.Get2(1555794134 ^ 1555645226) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764698226));
                                continue;
                            }
                        }
                        if (CaptionList[j] == StringResources.StringDecoder.Get2(-831825376 - 243525480 ^ -1075361236))
                        {
                            // Mode 3 cells follow DiscountUnit and slot 11.
                            if (A4 && Utils.DisplayData.FactorA4 == 3 || !A4 && Utils.DisplayData.FactorA5 == 3)
                            {
                                if (displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                                {
                                    continue;
                                }
                                html.Append(StringResources.StringDecoder.Get2(483099668 ^ 482955240) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(-1121950504 ^ -1121925674));
                                continue;
                            }
                        }
                        if (CaptionList[j] == StringResources.StringDecoder.Get2(1394496017 ^ 1394502333))
                        {
                            // Mode 4 cells follow ShopPrice and slot 11.
                            if (A4 && Utils.DisplayData.FactorA4 == 4 || !A4 && Utils.DisplayData.FactorA5 == 4)
                            {
                                if (displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                                {
                                    continue;
                                }
                                html.Append(StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 444031498) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 443877624));
                                continue;
                            }
                        }
                        if (CaptionList[j] == StringResources.StringDecoder.Get2(-1868936798 >> 1 ^ -934470599))
                        {
                            // The shared mode cell is chosen by the active mode, exactly as its
                            // caption was.
                            if (A4 && Utils.DisplayData.FactorA4 == 2 || !A4 && Utils.DisplayData.FactorA5 == 2)
                            {
                                if (displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                                {
                                    html.Append(StringResources.StringDecoder.Get2(1579309698 ^ 1579192702) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497861159));
                                }
                            }
                            else if (A4 && Utils.DisplayData.FactorA4 == 3 || !A4 && Utils.DisplayData.FactorA5 == 3)
                            {
                                if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                                {
                                    html.Append(StringResources.StringDecoder.Get2(~-1354994359 ^ 1354848586) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(-641718003 ^ -641693693));
                                }
                            }
                            else if ((A4 && Utils.DisplayData.FactorA4 == 4 || !A4 && Utils.DisplayData.FactorA5 == 4) && (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11])))
                            {
                                html.Append(StringResources.StringDecoder.Get2(-929602541 ^ -929714193) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(-360762021 ^ -360737707));
                            }
                        }
                        else if (CaptionList[j] == Utils.DisplayData.TaxText)
                        {
                            // The tax cell follows FactorServiceFi and slot 14.
                            if (displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[14]))
                            {
                                html.Append(StringResources.StringDecoder.Get2(-874847825 - 1209823832 ^ -2084789077) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(-1730860563 ^ -1730836253));
                            }
                        }
                        else if (CaptionList[j] == StringResources.StringDecoder.Get2(-272625645 - -710748309 ^ 438108580) + ValdaLor.Controls.CurrencyLabel.Currency + StringResources.StringDecoder.Get2(1442243195 - 1757296268 ^ -315057055))
                        {
                            // The currency cell is always written.
                            html.Append(StringResources.StringDecoder.Get2(2121695152 ^ 2121577548) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(ValueList1[i][j])) + StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40435886));
                        }
                    }
                }
                // Closes the current item row before the next one starts.
                html.Append(StringResources.StringDecoder.Get2(168982294 ^ 169006404));
            }
            // showSummary becomes true if any of these holds: slot 4 or slot 5 is not special;
            // FactorCount and FactorDuration are both 2 and slot 9 is not special; the tax column
            // is on with slot 14 not special; or the active mode's setting is 2 with slot 11 not
            // special. If none holds, the whole summary row is skipped.
            bool showSummary = false;
            if (!PersianFormatting.IsSpecialDayCode(FactorAmountValueList[4]))
            {
                showSummary = true;
            }
            if (!PersianFormatting.IsSpecialDayCode(FactorAmountValueList[5]))
            {
                showSummary = true;
            }
            // FactorDuration appears only in summary decisions, always together with FactorCount
            // and slot 9.
            if (displayInfo.FactorCount == 2 && displayInfo.FactorDuration == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[9]))
            {
                showSummary = true;
            }
            if (displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[14]))
            {
                showSummary = true;
            }
            if (A4 && Utils.DisplayData.FactorA4 == 2 || !A4 && Utils.DisplayData.FactorA5 == 2)
            {
                if (displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                {
                    showSummary = true;
                }
            }
            else if (A4 && Utils.DisplayData.FactorA4 == 3 || !A4 && Utils.DisplayData.FactorA5 == 3)
            {
                if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                {
                    showSummary = true;
                }
            }
            else if (A4 && Utils.DisplayData.FactorA4 == 4 || !A4 && Utils.DisplayData.FactorA5 == 4)
            {
                if (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                {
                    showSummary = true;
                }
            }
            if (showSummary)
            {
                // summaryColSpan starts at 3 and goes inside the first summary cell. If the
                // duration cell (slot 9) is not written, a fixed 3 is added for mode 2 and 4 for
                // modes 3 and 4. Otherwise one is added for each hidden unit or fi column and,
                // under modes 3 and 4, for the hidden mode column.
                int summaryColSpan = 3;
                if (displayInfo.FactorCount != 2 || displayInfo.FactorDuration != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[9]))
                {
                    if (A4 && Utils.DisplayData.FactorA4 == 2 || !A4 && Utils.DisplayData.FactorA5 == 2)
                    {
                        summaryColSpan += 3;
                    }
                    else if (A4 && Utils.DisplayData.FactorA4 == 3 || !A4 && Utils.DisplayData.FactorA5 == 3)
                    {
                        summaryColSpan += 4;
                    }
                    else if (A4 && Utils.DisplayData.FactorA4 == 4 || !A4 && Utils.DisplayData.FactorA5 == 4)
                    {
                        summaryColSpan += 4;
                    }
                }
                else
                {
                    // Example: mode 3 with the duration cell shown, FactorUnit not 2,
                    // FactorAmountFi 2, DiscountUnit 2 and slot 11 not special gives 3 + 1 = 4,
                    // before the additions that follow.
                    if (displayInfo.FactorUnit != 2)
                    {
                        summaryColSpan++;
                    }
                    if (displayInfo.FactorAmountFi != 2)
                    {
                        summaryColSpan++;
                    }
                    if (A4 && Utils.DisplayData.FactorA4 == 3 || !A4 && Utils.DisplayData.FactorA5 == 3)
                    {
                        if (displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                        {
                            summaryColSpan++;
                        }
                    }
                    else if (A4 && Utils.DisplayData.FactorA4 == 4 || !A4 && Utils.DisplayData.FactorA5 == 4)
                    {
                        if (displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                        {
                            summaryColSpan++;
                        }
                    }
                }
                // Added in both branches: a hidden start-time column and a hidden tax column each
                // add one, by the same tests used for columnCount.
                if (displayInfo.FactorStartTime != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]) && PersianFormatting.IsSpecialDayCode(FactorAmountValueList[14]))
                {
                    summaryColSpan++;
                }
                if (displayInfo.FactorServiceFi != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[14]))
                {
                    summaryColSpan++;
                }
                // A hidden mode 2 column adds two, while modes 3 and 4 add one. Trace: mode 4,
                // duration not shown, ShopPrice not 2, start time and tax shown gives 3 + 4 = 7,
                // then + 1 here = 8.
                if (A4 && Utils.DisplayData.FactorA4 == 2 || !A4 && Utils.DisplayData.FactorA5 == 2)
                {
                    if (displayInfo.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                    {
                        summaryColSpan += 2;
                    }
                }
                else if (A4 && Utils.DisplayData.FactorA4 == 3 || !A4 && Utils.DisplayData.FactorA5 == 3)
                {
                    if (displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                    {
                        summaryColSpan++;
                    }
                }
                else if (A4 && Utils.DisplayData.FactorA4 == 4 || !A4 && Utils.DisplayData.FactorA5 == 4)
                {
                    if (displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                    {
                        summaryColSpan++;
                    }
                }
                // Opens the summary row.
                html.Append(StringResources.StringDecoder.Get2(1061460707 ^ 1061435609));
                // The summary caption is slot 3, wrapped in font[3] without LocalizeNumberDigits.
                // The slot 3 value is written last in the row.
                html.Append(StringResources.StringDecoder.Get2(720940510 ^ 721053672) + summaryColSpan.ToString() + StringResources.StringDecoder.Get2(~1463199591 ^ -1463053520)
                    + ApplyFont(font[3], FactorAmountCaptionList[3]) + StringResources.StringDecoder.Get2(-1193992742 ^ -1193952044));
                if (displayInfo.FactorCount == 2 && displayInfo.FactorDuration == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[9]))
                {
                    // The slot 9 value is passed through LocalizeNumberSeparators. Which fragment
                    // follows depends on how many of the unit and fi columns (plus the mode column
                    // under modes 3 and 4) are shown.
                    html.Append(StringResources.StringDecoder.Get2(-1714738866 ^ -1714822520) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(FactorAmountValueList[9])) + StringResources.StringDecoder.Get2(-1685278616 ^ -1685319322));
                    if (A4 && Utils.DisplayData.FactorA4 == 2 || !A4 && Utils.DisplayData.FactorA5 == 2)
                    {
                        if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2)
                        {
                            // Mode 2: one fragment when both unit and fi are shown, another when
                            // exactly one is, and nothing when neither is.
                            html.Append(StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497987383));
                        }
                        else if (displayInfo.FactorUnit == 2 || displayInfo.FactorAmountFi == 2)
                        {
                            html.Append(StringResources.StringDecoder.Get2(-299622970 ^ -299445852));
                        }
                    }
                    else if (A4 && Utils.DisplayData.FactorA4 == 3 || !A4 && Utils.DisplayData.FactorA5 == 3)
                    {
                        // Mode 3: one fragment when unit, fi and the discount column are all
                        // shown, another for any two, and a third for at least one. That last test
                        // checks DiscountUnit alone, without slot 11.
                        if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 && displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                        {
                            html.Append(StringResources.StringDecoder.Get2(-215354698 ^ -215269832));
                        }
                        else if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 || (displayInfo.FactorUnit == 2 && displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11])
                            || displayInfo.FactorAmountFi == 2 && displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11])))
                        {
                            html.Append(StringResources.StringDecoder.Get2(2144716526 ^ 2144799472));
                        }
                        else if (displayInfo.FactorUnit == 2 || displayInfo.FactorAmountFi == 2 || displayInfo.DiscountUnit == 2)
                        {
                            html.Append(StringResources.StringDecoder.Get2(333886091 ^ 333741801));
                        }
                    }
                    else if (A4 && Utils.DisplayData.FactorA4 == 4 || !A4 && Utils.DisplayData.FactorA5 == 4)
                    {
                        // Mode 4 uses the same three-level choice with ShopPrice as the third
                        // column.
                        if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 && displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                        {
                            html.Append(StringResources.StringDecoder.Get2(545814328 << 4 ^ 142982926));
                        }
                        else if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 || (displayInfo.FactorUnit == 2 && displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11])
                            || displayInfo.FactorAmountFi == 2 && displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11])))
                        {
                            html.Append(StringResources.StringDecoder.Get2(-1218831053 ^ -1218916051));
                        }
                        else if (displayInfo.FactorUnit == 2 || displayInfo.FactorAmountFi == 2 || displayInfo.ShopPrice == 2)
                        {
                            html.Append(StringResources.StringDecoder.Get2(-1436383079 ^ -1436531461));
                        }
                    }
                }
                // Slot 10 is written under the start-time rule used for the column.
                if (displayInfo.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]) || !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[14])))
                {
                    html.Append(StringResources.StringDecoder.Get2(-641718003 ^ -641539381) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(FactorAmountValueList[10])) + StringResources.StringDecoder.Get2(-1569888118 ^ -1569863292));
                }
                // Under mode 2 this writes slots 11 and 13, while modes 3 and 4 write only slot
                // 13, each guarded by its own setting and slot 11.
                if (A4 && Utils.DisplayData.FactorA4 == 2 || !A4 && Utils.DisplayData.FactorA5 == 2)
                {
                    if (displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                    {
                        html.Append(StringResources.StringDecoder.Get2(961487082 ^ 961407788) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(FactorAmountValueList[11])) + StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850601458));
                        html.Append(StringResources.StringDecoder.Get2(-1300382216 ^ -1300269506) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(FactorAmountValueList[13])) + StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54961460));
                    }
                }
                else if (A4 && Utils.DisplayData.FactorA4 == 3 || !A4 && Utils.DisplayData.FactorA5 == 3)
                {
                    if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                    {
                        html.Append(StringResources.StringDecoder.Get2(-1857935498 ^ -1858016080) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(FactorAmountValueList[13])) + StringResources.StringDecoder.Get2(580859302 ^ 580883624));
                    }
                }
                else if (A4 && Utils.DisplayData.FactorA4 == 4 || !A4 && Utils.DisplayData.FactorA5 == 4)
                {
                    if (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[11]))
                    {
                        html.Append(StringResources.StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244120063) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(FactorAmountValueList[13])) + StringResources.StringDecoder.Get2(1308798499 ^ 1308757805));
                    }
                }
                // Slot 14 is written under the tax column rule.
                if (displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[14]))
                {
                    html.Append(StringResources.StringDecoder.Get2(-215354698 ^ -215271056) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(FactorAmountValueList[14])) + StringResources.StringDecoder.Get2(537376840 ^ 537336134));
                }
                // The slot 3 value completes the row, and the next fragment closes it.
                html.Append(StringResources.StringDecoder.Get2(961487082 ^ 961407788) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(FactorAmountValueList[3])) + StringResources.StringDecoder.Get2(1249832216 ^ 1249790998));
                html.Append(StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581343730));
            }

            // Slots 4 and 5 each get their own line whenever the value is not special, separate
            // from the summary row. The caption goes through LocalizeNumberSeparators and the
            // value is not font-wrapped.
            if (!PersianFormatting.IsSpecialDayCode(FactorAmountValueList[4]))
            {
                html.Append(StringResources.StringDecoder.Get2(-1730860563 ^ -1730681537) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(FactorAmountCaptionList[4]))
                    + StringResources.StringDecoder.Get2(-948750755 + -659130065 ^ -1607769392) + PersianFormatting.LocalizeNumberSeparators(FactorAmountValueList[4])
                    + StringResources.StringDecoder.Get2(-1016654968 + 150238231 ^ -866441795));
            }
            if (!PersianFormatting.IsSpecialDayCode(FactorAmountValueList[5]))
            {
                html.Append(StringResources.StringDecoder.Get2(18371208 ^ 18521690) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(FactorAmountCaptionList[5]))
                    + StringResources.StringDecoder.Get2(1615516116 ^ 1615338632) + PersianFormatting.LocalizeNumberSeparators(FactorAmountValueList[5])
                    + StringResources.StringDecoder.Get2(450612300 + -1010098139 ^ -559526317));
            }

            // Slot 6 is always written, with both caption and value localized and wrapped in
            // font[3].
            html.Append(StringResources.StringDecoder.Get2(1033048344 ^ 1032969430) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountCaptionList[6])) + StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863300937)
                + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountValueList[6])) + StringResources.StringDecoder.Get2(1061460707 ^ 1061435585));
            // Slot 7 is written only when FactorAmountLetter is 2; its value is localized but not
            // font-wrapped.
            if (displayInfo.FactorAmountLetter == 2)
            {
                html.Append(StringResources.StringDecoder.Get2(-1868936798 >> 1 ^ -934286609) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountCaptionList[7])) + StringResources.StringDecoder.Get2(-1868936798 >> 1 ^ -934474595)
                    + PersianFormatting.LocalizeNumberDigits(FactorAmountValueList[7]) + StringResources.StringDecoder.Get2(-283428767 + 328521904 ^ 45134643));
            }
            // Slot 12 needs ShowYourProfit set to 2 and a value that is not special.
            if (displayInfo.ShowYourProfit == 2 && !PersianFormatting.IsSpecialDayCode(FactorAmountValueList[12]))
            {
                html.Append(StringResources.StringDecoder.Get2(1555794134 ^ 1555645444) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(FactorAmountCaptionList[12])) + StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927271364)
                    + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountValueList[12])) + StringResources.StringDecoder.Get2(18371208 ^ 18411690));
            }

            // Caller-supplied text, added with no localization or font.
            html.Append(BodyHtmlEndDesc);

            // The debtor lines exist only when the caption list has more than 16 entries. With
            // FactorDebtor at 2, slot 16 is written, and slot 17 follows if FactorDebtorLetter is
            // also 2. With only FactorDebtorLetter at 2, slot 16 is written in the second layout
            // instead.
            if (FactorAmountCaptionList.Count > 16)
            {
                if (displayInfo.FactorDebtor == 2)
                {
                    html.Append(StringResources.StringDecoder.Get2(~-1354994359 ^ 1354850168) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountCaptionList[16])) + StringResources.StringDecoder.Get2(-1166804069 ^ -1166985847)
                        + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountValueList[16])) + StringResources.StringDecoder.Get2(558172860 ^ 558213278));
                }
                if (displayInfo.FactorDebtor == 2 && displayInfo.FactorDebtorLetter == 2)
                {
                    html.Append(StringResources.StringDecoder.Get2(-1730860563 ^ -1730680877) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountCaptionList[17])) + StringResources.StringDecoder.Get2(-1685278616 ^ -1685284828)
                        + PersianFormatting.LocalizeNumberDigits(FactorAmountValueList[17]) + StringResources.StringDecoder.Get2(-2025282747 ^ -2025324185));
                }
                else if (displayInfo.FactorDebtorLetter == 2)
                {
                    html.Append(StringResources.StringDecoder.Get2(-1193992742 ^ -1193815068) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountCaptionList[16])) + StringResources.StringDecoder.Get2(-1436383079 ^ -1436376875)
                        + PersianFormatting.LocalizeNumberDigits(FactorAmountValueList[16]) + StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811120035));
                }
            }
            // The slot 8 description is skipped when empty. Otherwise, before localization, each
            // occurrence of one resource fragment is replaced by another.
            if (displayInfo.FactorDesc == 2 && FactorAmountValueList[8] != "")
            {
                html.Append(StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481321466) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountCaptionList[8])) + StringResources.StringDecoder.Get2(168982294 ^ 168976218)
                    + PersianFormatting.LocalizeNumberDigits(FactorAmountValueList[8].Replace(StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581325744), StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 443877538)))
                    + StringResources.StringDecoder.Get2(1410287313 ^ 1410327795));
            }
            // Entry 1 of SignDescList supplies both this description and the signature settings,
            // so the list must have at least two entries. The description gets the same fragment
            // replacement as slot 8.
            if (displayInfo.SignDescList[1].DescEnable && displayInfo.SignDescList[1].Desc != "")
            {
                html.Append(StringResources.StringDecoder.Get2(223768260 ^ 223649862)
                    + PersianFormatting.LocalizeNumberDigits(displayInfo.SignDescList[1].Desc.Replace(StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -25151469), StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605912268)))
                    + StringResources.StringDecoder.Get2(168982294 ^ 169006388));
            }
            // Slot 15 is written when TpUID is 2 and the value is not empty.
            if (displayInfo.TpUID == 2 && FactorAmountValueList[15] != "")
            {
                html.Append(StringResources.StringDecoder.Get2(623854418 - 554834378 ^ 69199626) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(FactorAmountCaptionList[15])) + StringResources.StringDecoder.Get2(~1779643806 ^ -1779637715)
                    + PersianFormatting.LocalizeNumberDigits(FactorAmountValueList[15]) + StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189766252));
            }
            // The signature block depends only on SignDescList[1]: SignEnable, SignDigitalEnable,
            // SignCount and Sign1 to Sign4.
            if (displayInfo.SignDescList[1].SignEnable)
            {
                // Default caption text, replaced by the next step when SignDigitalEnable is set.
                string sCaption1 = StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -24994071);
                if (displayInfo.SignDescList[1].SignDigitalEnable)
                {
                    // The replacement places AppConfiguration.AppDirectory between two fragments,
                    // so the output depends on where the application runs.
                    sCaption1 = StringResources.StringDecoder.Get2(-215354698 ^ -215269976) + Setup.AppConfiguration.AppDirectory + StringResources.StringDecoder.Get2(-929602541 ^ -929715313);
                }
                // A title containing a given resource fragment selects the first layout; any other
                // title selects the second. In both layouts, a SignCount outside 1 to 4 writes
                // nothing.
                if (title.Contains(StringResources.StringDecoder.Get2(336151720 - 614414412 ^ -278346862)))
                {
                    if (displayInfo.SignDescList[1].SignCount == 1)
                    {
                        // In the first layout, sCaption1 always comes right after Sign1.
                        html.Append(StringResources.StringDecoder.Get2(1394496017 ^ 1394384331) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(483099668 ^ 483075392)
                            + sCaption1 + StringResources.StringDecoder.Get2(913758866 << 1 ^ 1827628474));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 2)
                    {
                        html.Append(StringResources.StringDecoder.Get2(102974910 ^ 102861412) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077641677)
                            + sCaption1 + StringResources.StringDecoder.Get2(304955306 ^ 305131102) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(-765252198 ^ -765329764));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 3)
                    {
                        html.Append(StringResources.StringDecoder.Get2(-1121950504 ^ -1121801470) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974350160)
                            + sCaption1 + StringResources.StringDecoder.Get2(1876806811 ^ 1876893039) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(564380650 ^ 564203756));

                        // The third signature is added as a separate piece after the first two.
                        html.Append(StringResources.StringDecoder.Get2(2144716526 ^ 2144799028) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(1891894455 << 1 ^ -510993888));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 4)
                    {
                        // Four signatures: the first pair with sCaption1 after Sign1, then Sign3
                        // and Sign4 in a second piece.
                        html.Append(StringResources.StringDecoder.Get2(48350555 ^ 48433793) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(483099668 ^ 483075392)
                            + sCaption1 + StringResources.StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244125645) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(-38185746 ^ -38041624));

                        html.Append(StringResources.StringDecoder.Get2(-213156707 ^ -213273785) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(-213156707 ^ -213276599)
                            + ApplyFont(font[3], displayInfo.SignDescList[1].Sign4) + StringResources.StringDecoder.Get2(-929602541 ^ -929712363));
                    }
                }
                else
                {
                    if (displayInfo.SignDescList[1].SignCount == 1)
                    {
                        // With one signature, sCaption1 follows Sign1 in this layout as well.
                        html.Append(StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508359270) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(997024041 ^ 997048445)
                            + sCaption1 + StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586389393));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 2)
                    {
                        // From two signatures up, this layout places sCaption1 after Sign2 rather
                        // than after Sign1.
                        html.Append(StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189659028) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(~-1354994359 ^ 1354843746)
                            + ApplyFont(font[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(-303464120 ^ -303488996) + sCaption1 + StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927134398));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 3)
                    {
                        html.Append(StringResources.StringDecoder.Get2(-303464120 ^ -303346030) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(-1105873325 ^ -1105763705)
                            + ApplyFont(font[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(~-1354994359 ^ 1354970082) + sCaption1 + StringResources.StringDecoder.Get2(-795374883 ^ -795399937));

                        // The third signature stands alone in its own appended piece.
                        html.Append(StringResources.StringDecoder.Get2(1460697061 ^ -1635370403 ^ -913014174) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(-450545538 ^ -450368720));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 4)
                    {
                        html.Append(StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35416619) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54841582)
                            + ApplyFont(font[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(1922056601 ^ 1922097357) + sCaption1 + StringResources.StringDecoder.Get2(1221883274 ^ 1221908392));
                        // Sign3 and Sign4 share the second piece, without a caption.
                        html.Append(StringResources.StringDecoder.Get2(-125180007 ^ -125097917) + ApplyFont(font[3], displayInfo.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(-283428767 + 328521904 ^ 45270469)
                            + ApplyFont(font[3], displayInfo.SignDescList[1].Sign4) + StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189655888));
                    }
                }
            }
            // A fragment that is always written, between the signatures and the contact block.
            html.Append(StringResources.StringDecoder.Get2(-1685278616 ^ -1685319164));
            // The contact block is written only when Tel or Address is 3, unlike the other
            // settings here, which are tested against 2.
            if (displayInfo.Tel == 3 || displayInfo.Address == 3)
            {
                string sTelAddress = "";
                if (displayInfo.Tel == 3)
                {
                    // Phone text is localized and uses font[1]; a fragment follows it.
                    sTelAddress = sTelAddress + ApplyFont(font[1], PersianFormatting.LocalizeNumberDigits(displayInfo.TelText)) + StringResources.StringDecoder.Get2(-1773599382 ^ -1773558722);
                }
                if (displayInfo.Address == 3)
                {
                    // Address text uses font[2] and is not passed through LocalizeNumberDigits.
                    sTelAddress = sTelAddress + ApplyFont(font[2], displayInfo.AddressText) + StringResources.StringDecoder.Get2(-283428767 + 328521904 ^ 45133893);
                }
                html.Append(StringResources.StringDecoder.Get2(-609808427 + 1683974125 ^ 1074189634));
                // The combined phone and address text sits between fixed fragments, inside the
                // opening and closing pieces on either side.
                html.Append(StringResources.StringDecoder.Get2(2121695152 ^ 2121574822) + sTelAddress + StringResources.StringDecoder.Get2(-1193992742 ^ -1193952044));
                html.Append(StringResources.StringDecoder.Get2(-1016654968 + 150238231 ^ -866441491));
            }
            // The footer reuses sFontHtml, the font description produced by BuildPageHeader at the
            // start.
            html.Append(BuildFooterNote(sFontHtml));

            // A closing fragment ends the document before the builder is turned into the returned
            // string.
            html.Append(StringResources.StringDecoder.Get2(-914008597 ^ -913975589));
            return html.ToString();
        }
        #endregion
    }
}
