/*
 * Builds the complete printable text of an invoice as one string. It appends fixed fragments from
 * StringDecoder.Get2 and formatted values to a single StringBuilder, in this order: opening page
 * part, header, buyer line, column titles, item rows, summary row, payment lines, notes,
 * signatures, contact line and footer note. Almost every part is gated by a DisplayInfo setting
 * compared with 2, often together with PersianFormatting.IsSpecialDayCode on an entry of
 * list_GetGeneral. Span counts are worked out before the cells they size. The title loop, the row
 * loop and the summary block repeat the same visibility tests so that cells line up. The fonts and
 * font string filled by BuildPageFooter are reused all the way down to BuildFooterNote.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ValdaLor.Code;
using PersianCalendarUtilities;
using Receipts;
using Setup;
using Controls = ValdaLor.Controls;

namespace Receipts2
{
    internal partial class FactorTextBuilder : ReceiptPrinter
    {
        /// <summary>
        /// Returns the whole invoice text. DataTitleNames names the columns in order and is indexed
        /// in step with each row of Datas. list_GetGeneral is read by index: 0 and 1 in the
        /// FactorNumber and FactorDate cells, 2 in the buyer line, 9 to 14 in the summary row with
        /// 3 as its last cell, 4 to 6 and 12 in the payment lines, 8, 15 and 16 in the closing
        /// lines. list_GetArray supplies labels at 2, 5 and 15, and Stimul is inserted as given. A5
        /// true reads FactorA4 for the mode column, false reads FactorA5. A list too short for an
        /// index a setting reaches throws ArgumentOutOfRangeException.
        /// </summary>
        public static String BuildReceiptText2(
            string KeyName, List<string> DataTitleNames, List<string[]> Datas,
            bool A5, List<string> list_GetArray,
            List<String> list_GetGeneral, string Stimul)
        {
            // Normalises KeyName before it is printed as the title and before the Contains test
            // that picks the signature layout. Three values collapse to one replacement, four
            // others each map to their own, and any other value passes through unchanged. The
            // comparisons are ordinal string equality, so a value differing only in case or
            // spacing is left as it is.
            if (KeyName == StringResources.StringDecoder.Get2(-1218831053 ^ -1218827843)
                || KeyName == StringResources.StringDecoder.Get2(-778106205 ^ -778183665)
                || KeyName == StringResources.StringDecoder.Get2(-1773599382 ^ -1773415492))
            {
                KeyName = StringResources.StringDecoder.Get2(102974910 ^ 102863530);
            }
            else if (KeyName == StringResources.StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104180993))
            {
                KeyName = StringResources.StringDecoder.Get2(1275408909 ^ 1275585827);
            }
            else if (KeyName == StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201755929))
            {
                KeyName = StringResources.StringDecoder.Get2(-1868936798 >> 1 ^ -934284393);
            }
            else if (KeyName == StringResources.StringDecoder.Get2(-1857935498 ^ -1858076106))
            {
                KeyName = StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647256933);
            }
            else if (KeyName == StringResources.StringDecoder.Get2(-1218831053 ^ -1218917439))
            {
                KeyName = StringResources.StringDecoder.Get2(-1206498048 ^ -1206609260);
            }
            // Most visibility checks use this cached DisplayInfo, while the mode checks and the
            // TaxText comparison read Utils.DisplayData directly.
            DisplayInfo DisplayData = Utils.DisplayData;

            // These starting values are never read. BuildPageFooter assigns both through out
            // parameters first. Within this method font[4] is used for the opening descriptor and
            // item cells, font[3] for titles, labels and totals, and font[1] and font[2] for the
            // phone and address text; font[0] is not read here.
            string sfont = "";
            Font[] font = new Font[5];

            System.Text.StringBuilder PrintBuilder = new System.Text.StringBuilder();
            // BuildPageFooter runs first and its text opens the document. It also fills font and
            // sfont, which every later ApplyFont call and the closing BuildFooterNote depend on,
            // so this call has to stay ahead of them.
            PrintBuilder.Append(BuildPageFooter(A5, out font, out sfont));

            // The opening fragment embeds FontDescriptor of font[4], the same font later applied
            // to item values.
            PrintBuilder.Append(StringResources.StringDecoder.Get2(-317707171 ^ -317522965) + FontDescriptor(font[4]) + StringResources.StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45134079));
            PrintBuilder.Append(StringResources.StringDecoder.Get2(788054975 ^ 788138583));
            PrintBuilder.Append(StringResources.StringDecoder.Get2(1655987254 ^ 1656028684));
            // The title cell shows KeyName after the normalisation above, with its digits
            // localised and font[3] applied.
            PrintBuilder.Append(StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189657524) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(KeyName)) + StringResources.StringDecoder.Get2(-1105873325 ^ -1105914019));
            PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866441779));
            PrintBuilder.Append(StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741616218));
            // number_colSpan and date_colSpan split one header row. When both cells are shown they
            // take 5 and 6, eleven in all. When either setting is not 2, the other cell alone is
            // widened to 11. Example: FactorNumber 2 and FactorDate 0 gives number_colSpan 11 and
            // no date cell. When neither is 2, no cell is emitted and both spans go unused.
            int number_colSpan = 5;
            int date_colSpan = 6;
            if (DisplayData.FactorNumber != 2) { date_colSpan = 11; }
            if (DisplayData.FactorDate != 2) { number_colSpan = 11; }
            if (DisplayData.FactorNumber == 2)
            {
                // The label is localised and wrapped in font[3]; the value list_GetGeneral[0]
                // follows it with localised digits but no font.
                PrintBuilder.Append(StringResources.StringDecoder.Get2(-1166804069 ^ -1166986835) + number_colSpan.ToString() + StringResources.StringDecoder.Get2(720940510 ^ 721057226) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(-1042894586 ^ -1043043968))) + PersianFormatting.LocalizeNumberDigits(list_GetGeneral[0]) + StringResources.StringDecoder.Get2(-303464120 ^ -303488954));
            }
            // Same layout as the number cell, using date_colSpan and the value list_GetGeneral[1].
            if (DisplayData.FactorDate == 2)
            {
                PrintBuilder.Append(string.Concat(StringResources.StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42013037), date_colSpan.ToString(), StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539604834),
                ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(1579309698 ^ 1579188760))), PersianFormatting.LocalizeNumberDigits(list_GetGeneral[1]), StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828974693)));
            }
            // Closes the header row. The same fragment also closes the column-title row and the
            // summary row further down.
            PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828974393));
            // buyerTitle holds one of two labels. The alternative is taken only when
            // list_GetArray[2] equals one fixed value, so list_GetArray needs at least three
            // entries on every call.
            string buyerTitle = StringResources.StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438296578);
            if (list_GetArray[2] == StringResources.StringDecoder.Get2(-2025282747 ^ -2025285109))
            {
                buyerTitle = StringResources.StringDecoder.Get2(-38185746 ^ -38040494);
            }
            PrintBuilder.Append(StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75547350));
            // The buyer text list_GetGeneral[2] passes through two Replace calls in sequence
            // before digit localisation. Text produced by the first replacement can therefore be
            // matched by the second, and a null entry throws NullReferenceException.
            PrintBuilder.Append(StringResources.StringDecoder.Get2(-321811407 ^ -321694495) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(buyerTitle)) + PersianFormatting.LocalizeNumberDigits(list_GetGeneral[2].Replace(StringResources.StringDecoder.Get2(1061460707 ^ 1061599283), StringResources.StringDecoder.Get2(580859302 ^ 580775110)).Replace(StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201754319), StringResources.StringDecoder.Get2(545814328 << 4 ^ 142977768))) + StringResources.StringDecoder.Get2(1033048344 ^ 1033089046));
            PrintBuilder.Append(StringResources.StringDecoder.Get2(-450545538 ^ -450520532));
            // DataTitleNames_WidthIndex is the span of the wide column, the one selected by any of
            // four alternative titles. It starts at 1 and grows for every fixed column that is
            // hidden, so the table keeps one total width. Example: FactorRow and FactorUnit not 2,
            // every other column shown, gives 1 + 1 + 1 = 3.
            int DataTitleNames_WidthIndex = 1;
            if (DisplayData.FactorRow != 2) { DataTitleNames_WidthIndex++; }
            if (DisplayData.FactorProductCode != 2) { DataTitleNames_WidthIndex++; }
            if (DisplayData.FactorCount != 2) { DataTitleNames_WidthIndex++; }
            if (DisplayData.FactorUnit != 2) { DataTitleNames_WidthIndex++; }
            if (DisplayData.FactorAmountFi != 2) { DataTitleNames_WidthIndex++; }
            // The start-time column counts as hidden when its setting is not 2 or when both
            // list_GetGeneral[11] and [14] are special codes. That is the exact negation of the
            // test that later emits its title and cells.
            if (DisplayData.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]) && PersianFormatting.IsSpecialDayCode(list_GetGeneral[14]))) { DataTitleNames_WidthIndex++; }
            // The service column counts as hidden when FactorServiceFi is not 2 or
            // list_GetGeneral[14] is a special code. Short-circuiting means [14] is read only when
            // the setting is 2.
            if (DisplayData.FactorServiceFi != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[14])) { DataTitleNames_WidthIndex++; }
            // The mode (5, 6 or 7) comes from FactorA4 when A5 is true and from FactorA5
            // otherwise; && binds tighter than ||, so each side is one pairing. Each mode owns two
            // columns, its own title plus one title shared by all modes, so a hidden mode column
            // adds 2. It is hidden when the mode's setting is not 2 or list_GetGeneral[11] is
            // special. A mode value other than 5, 6 or 7 adds nothing.
            if (A5 && Utils.DisplayData.FactorA4 == 5 || !A5 && Utils.DisplayData.FactorA5 == 5)
            { if (DisplayData.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11])) { DataTitleNames_WidthIndex += 2; } }
            else if (A5 && Utils.DisplayData.FactorA4 == 6 || !A5 && Utils.DisplayData.FactorA5 == 6)
            { if (DisplayData.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11])) { DataTitleNames_WidthIndex += 2; } }
            else if (A5 && Utils.DisplayData.FactorA4 == 7 || !A5 && Utils.DisplayData.FactorA5 == 7)
            { if (DisplayData.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11])) { DataTitleNames_WidthIndex += 2; } }
            // Opens the column-title row.
            PrintBuilder.Append(StringResources.StringDecoder.Get2(304955306 ^ 304979344));
            // Titles are emitted in DataTitleNames order. Each is compared with the known names
            // and yields a cell only when its condition holds, so an unknown title, or a known one
            // whose setting is off, produces no cell. These conditions must match the row loop and
            // the width count, or values shift under the wrong title.
            foreach (string DataTitleNamesa in DataTitleNames)
            {
                // Row-number title, gated only by FactorRow.
                if (DataTitleNamesa == StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257428199))
                {
                    if (DisplayData.FactorRow == 2)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(340096699 ^ 340245941) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028942366))) + StringResources.StringDecoder.Get2(-1491130382 ^ -1491106052));
                    }
                }
                else if (DataTitleNamesa == StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866402355))
                {
                    // Product-code title, gated only by FactorProductCode.
                    if (DisplayData.FactorProductCode == 2)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(-450545538 ^ -450366668) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074048702))) + StringResources.StringDecoder.Get2(1275408909 ^ 1275433731));
                    }
                }
                else if (DataTitleNamesa == StringResources.StringDecoder.Get2(1555794134 ^ 1555804400) ||
                (DataTitleNamesa == StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 829115629)) ||
                (DataTitleNamesa == StringResources.StringDecoder.Get2(-1730860563 ^ -1730730337)) ||
                (DataTitleNamesa == StringResources.StringDecoder.Get2(545814328 << 4 ^ 143083738)))
                {
                    PrintBuilder.Append(StringResources.StringDecoder.Get2(720940510 ^ 721053672) + DataTitleNames_WidthIndex.ToString() + StringResources.StringDecoder.Get2(969334008 ^ 969152336) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(-2101873943 ^ -2102056079))) + StringResources.StringDecoder.Get2(-765252198 ^ -765227884));
                }
                else if (DataTitleNamesa == StringResources.StringDecoder.Get2(-1868936798 >> 1 ^ -934470475) || DataTitleNamesa == StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508429888))
                {
                    if (DisplayData.FactorCount == 2)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(997024041 ^ 997173999) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863304431))) + StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586237441));
                    }
                }
                else if (DataTitleNamesa == StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581305298))
                {
                    // Unit title, gated by FactorUnit; it counts toward the width above when that
                    // setting is not 2.
                    if (DisplayData.FactorUnit == 2)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(-450545538 ^ -450366536) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850484540))) + StringResources.StringDecoder.Get2(-38185746 ^ -38144544));
                    }
                }
                else if (DataTitleNamesa == StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315059311))
                {
                    // FactorAmountFi title, shown only when that setting is 2.
                    if (DisplayData.FactorAmountFi == 2)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(1275408909 ^ 1275591115) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(1156651636 ^ 1156826020))) + StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481431158));
                    }
                }
                else if (DataTitleNamesa == StringResources.StringDecoder.Get2(-317707171 ^ -317713259))
                {
                    // Shown when FactorStartTime is 2 and at least one of list_GetGeneral[11] or
                    // [14] is not a special code.
                    if (DisplayData.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]) || !PersianFormatting.IsSpecialDayCode(list_GetGeneral[14])))
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(333886091 ^ 333740365) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(-2101873943 ^ -2102056191))) + StringResources.StringDecoder.Get2(961487082 ^ 961511908));
                    }
                }
                else
                {
                    // Mode-specific titles. When the current mode matches, the title is settled
                    // here, emitted or skipped, and continue moves to the next title. When the
                    // mode does not match, control falls through to the checks below, and this
                    // title produces a cell there only if it also equals one of those names.
                    if (DataTitleNamesa == StringResources.StringDecoder.Get2(537376840 ^ 537362578) || DataTitleNamesa == StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40475196))
                    {
                        // Mode 5 is active: the column shows only with FactorEndTime at 2 and
                        // list_GetGeneral[11] not special.
                        if (A5 && Utils.DisplayData.FactorA4 == 5 || !A5 && Utils.DisplayData.FactorA5 == 5)
                        {
                            if (DisplayData.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                            {
                                // Hidden in this mode: move on without a cell, consistent with the
                                // 2 added to the width.
                                continue;
                            }
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(-765252198 ^ -765335972) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(-1111184737 ^ -1111068515))) + StringResources.StringDecoder.Get2(1655987254 ^ 1656028472));
                            continue;
                        }
                    }
                    // Mode 6 title, gated by DiscountUnit and list_GetGeneral[11] in the same way.
                    if (DataTitleNamesa == StringResources.StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649799931))
                    {
                        if (A5 && Utils.DisplayData.FactorA4 == 6 || !A5 && Utils.DisplayData.FactorA5 == 6)
                        {
                            if (DisplayData.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                            {
                                continue;
                            }
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(483099668 ^ 482955218) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(537376840 ^ 537223774))) + StringResources.StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42170965));
                            continue;
                        }
                    }
                    // Mode 7 title, gated by ShopPrice and list_GetGeneral[11].
                    if (DataTitleNamesa == StringResources.StringDecoder.Get2(176115720 ^ 176122020))
                    {
                        if (A5 && Utils.DisplayData.FactorA4 == 7 || !A5 && Utils.DisplayData.FactorA5 == 7)
                        {
                            if (DisplayData.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                            {
                                continue;
                            }
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028938922) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(-832897196 >> 5 ^ -26210866))) + StringResources.StringDecoder.Get2(825172446 ^ 825196752));
                            continue;
                        }
                    }
                    // One title shared by all three modes. It is shown under the same setting as
                    // the active mode's own column, so the pair appears or vanishes together,
                    // matching the 2 added per mode in the width count.
                    if (DataTitleNamesa == StringResources.StringDecoder.Get2(-213156707 ^ -213171083))
                    {
                        if (A5 && Utils.DisplayData.FactorA4 == 5 || !A5 && Utils.DisplayData.FactorA5 == 5)
                        {
                            // In mode 5 the shared title follows FactorEndTime and
                            // list_GetGeneral[11].
                            if (DisplayData.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                            {
                                PrintBuilder.Append(StringResources.StringDecoder.Get2(-1300382216 ^ -1300269506) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717408457))) + StringResources.StringDecoder.Get2(-778106205 ^ -778064979));
                            }
                        }
                        else if (A5 && Utils.DisplayData.FactorA4 == 6 || !A5 && Utils.DisplayData.FactorA5 == 6)
                        {
                            // In mode 6 the shared title follows DiscountUnit and
                            // list_GetGeneral[11].
                            if (DisplayData.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                            {
                                PrintBuilder.Append(StringResources.StringDecoder.Get2(-832897196 >> 5 ^ -26207172) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(~-1354994359 ^ 1354844410))) + StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 443877624));
                            }
                        }
                        else if ((A5 && Utils.DisplayData.FactorA4 == 7 || !A5 && Utils.DisplayData.FactorA5 == 7)
                        && (DisplayData.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11])))
                        {
                            // In mode 7 the mode test and the ShopPrice test are folded into one
                            // condition; the result matches the separate checks used for modes 5
                            // and 6.
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(176115720 ^ 176004046) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(1394496017 ^ 1394378845))) + StringResources.StringDecoder.Get2(-1206498048 ^ -1206457330));
                        }
                    }
                    else if (DataTitleNamesa == Utils.DisplayData.TaxText)
                    {
                        if (DisplayData.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[14]))
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(-1569888118 ^ -1569742004) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(DataTitleNamesa)) + StringResources.StringDecoder.Get2(340096699 ^ 340121525));
                        }
                    }
                    else if (DataTitleNamesa == StringResources.StringDecoder.Get2(825172446 ^ 825170130) + Controls.CurrencyLabel.Currency + StringResources.StringDecoder.Get2(-360762021 ^ -360774955))
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(~-1354994359 ^ 1354848624) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69202928) + Controls.CurrencyLabel.Currency + StringResources.StringDecoder.Get2(1156651636 ^ 1156656634))) + StringResources.StringDecoder.Get2(304955306 ^ 304979620));
                    }
                }
            }
            // Closes the title row; the next fragment opens the item body.
            PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828974393));
            PrintBuilder.Append(StringResources.StringDecoder.Get2(-988135319 ^ -988247167));
            // One table row per entry of Datas. An empty Datas emits no rows and never touches
            // Datas[0].
            for (int i = 0; i < Datas.Count; i++)
            {
                PrintBuilder.Append(StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40436634));
                // The column count is taken from Datas[0].Length for every row. Each row therefore
                // needs at least that many values, and DataTitleNames at least that many titles,
                // or the indexing throws.
                for (int j = 0; j < Datas[0].Length; j++)
                {
                    // Same dispatch as the title loop, cell for cell, but values use font[4].
                    // Every condition here must stay identical to the title loop and the width
                    // count.
                    if (DataTitleNames[j] == StringResources.StringDecoder.Get2(-360762021 ^ -360772323))
                    {
                        // Row value cell, shown under the same FactorRow gate as its title.
                        if (DisplayData.FactorRow == 2)
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028943304) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(1876806811 ^ 1876782485));
                        }
                    }
                    else if (DataTitleNames[j] == StringResources.StringDecoder.Get2(-1218831053 ^ -1218828959))
                    {
                        // Product-code value, gated like its title.
                        if (DisplayData.FactorProductCode == 2)
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(~1779643806 ^ -1779564131) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(102974910 ^ 103015600));
                        }
                    }
                    else if (DataTitleNames[j] == StringResources.StringDecoder.Get2(-299622970 ^ -299620896) || DataTitleNames[j] == StringResources.StringDecoder.Get2(1473892843 ^ 1473976941)
                    || DataTitleNames[j] == StringResources.StringDecoder.Get2(-360762021 ^ -360891863) || DataTitleNames[j] == StringResources.StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074154648))
                    {
                        // Wide value cell, spanning DataTitleNames_WidthIndex columns exactly like
                        // its title.
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54840844) + DataTitleNames_WidthIndex.ToString() + StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410178057) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189765960));
                    }
                    else if (DataTitleNames[j] == StringResources.StringDecoder.Get2(-1436383079 ^ -1436372739) || DataTitleNames[j] == StringResources.StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1611006780))
                    {
                        // Count value, for either of the two count titles, gated by FactorCount.
                        if (DisplayData.FactorCount == 2)
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(~1779643806 ^ -1779564131) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(1922056601 ^ 1922097303));
                        }
                    }
                    else if (DataTitleNames[j] == StringResources.StringDecoder.Get2(~-1354994359 ^ 1355000516))
                    {
                        // Unit value, gated by FactorUnit.
                        if (DisplayData.FactorUnit == 2)
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764573828) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201918843));
                        }
                    }
                    else if (DataTitleNames[j] == StringResources.StringDecoder.Get2(-1105873325 ^ -1105883603))
                    {
                        // FactorAmountFi value, gated by that setting.
                        if (DisplayData.FactorAmountFi == 2)
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189658038) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077641623));
                        }
                    }
                    else if (DataTitleNames[j] == StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497834977))
                    {
                        // Same two-index test as the start-time title. It is re-evaluated for
                        // every cell, although its inputs do not change within the call.
                        if (DisplayData.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(list_GetGeneral[11])
                        || !PersianFormatting.IsSpecialDayCode(list_GetGeneral[14])))
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(-1105873325 ^ -1105756753) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(1033048344 ^ 1033089046));
                        }
                    }
                    else
                    {
                        // Mode-specific values mirror the mode titles: a matching mode settles the
                        // cell and continues, and a non-matching mode falls through.
                        if (DataTitleNames[j] == StringResources.StringDecoder.Get2(-1111184737 ^ -1111190971) || DataTitleNames[j] == StringResources.StringDecoder.Get2(168982294 ^ 168971402))
                        {
                            if (A5 && Utils.DisplayData.FactorA4 == 5 || !A5 && Utils.DisplayData.FactorA5 == 5)
                            {
                                if (DisplayData.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                                {
                                    // Here continue advances to the next column j of the same row,
                                    // not to the next row.
                                    continue;
                                }
                                PrintBuilder.Append(StringResources.StringDecoder.Get2(-765252198 ^ -765335962) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1221907588));
                                continue;
                            }
                        }
                        // Mode 6 value, gated by DiscountUnit and list_GetGeneral[11].
                        if (DataTitleNames[j] == StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028852728))
                        {
                            if (A5 && Utils.DisplayData.FactorA4 == 6 || !A5 && Utils.DisplayData.FactorA5 == 6)
                            {
                                if (DisplayData.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                                {
                                    continue;
                                }
                                PrintBuilder.Append(StringResources.StringDecoder.Get2(-360762021 ^ -360841561) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(-1105873325 ^ -1105914019));
                                continue;
                            }
                        }
                        // Mode 7 value, gated by ShopPrice and list_GetGeneral[11].
                        if (DataTitleNames[j] == StringResources.StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1611005968))
                        {
                            if (A5 && Utils.DisplayData.FactorA4 == 7 || !A5 && Utils.DisplayData.FactorA5 == 7)
                            {
                                if (DisplayData.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                                {
                                    continue;
                                }
                                PrintBuilder.Append(StringResources.StringDecoder.Get2(-1730860563 ^ -1730682351) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(580859302 ^ 580883624));
                                continue;
                            }
                        }
                        // Value for the shared mode title, emitted under the same per-mode setting
                        // as its title.
                        if (DataTitleNames[j] == StringResources.StringDecoder.Get2(304955306 ^ 304940866))
                        {
                            if (A5 && Utils.DisplayData.FactorA4 == 5 || !A5 && Utils.DisplayData.FactorA5 == 5)
                            {
                                if (DisplayData.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                                {
                                    PrintBuilder.Append(StringResources.StringDecoder.Get2(-545115440 ^ -545195732) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(-303464120 ^ -303488954));
                                }
                            }
                            else if (A5 && Utils.DisplayData.FactorA4 == 6 || !A5 && Utils.DisplayData.FactorA5 == 6)
                            {
                                if (DisplayData.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                                {
                                    PrintBuilder.Append(StringResources.StringDecoder.Get2(-299622970 ^ -299444678) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792670100));
                                }
                            }
                            else if ((A5 && Utils.DisplayData.FactorA4 == 7 || !A5 && Utils.DisplayData.FactorA5 == 7) && (DisplayData.ShopPrice == 2
                            && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11])))
                            {
                                PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 829115543) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(-1491130382 ^ -1491106052));
                            }
                        }
                        else if (DataTitleNames[j] == Utils.DisplayData.TaxText)
                        {
                            // Tax column value, under the same gate as the TaxText title.
                            if (DisplayData.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[14]))
                            {
                                PrintBuilder.Append(StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863299751) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(913758866 << 1 ^ 1827476522));
                            }
                        }
                        else if (DataTitleNames[j] == StringResources.StringDecoder.Get2(1527906438 ^ 1527921034) + Controls.CurrencyLabel.Currency + StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974380426))
                        {
                            // Currency column value, matched against the same composed title and
                            // always emitted when it matches.
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(-1730860563 ^ -1730682351) + ApplyFont(font[4], PersianFormatting.LocalizeNumberDigits(Datas[i][j])) + StringResources.StringDecoder.Get2(2144716526 ^ 2144692192));
                        }
                    }
                }
                // Closes the item row.
                PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1221908440));
            }

            // isInvoice decides whether the summary row is printed at all. It turns true when
            // list_GetGeneral[4] or [5] is not a special code, or when the count total is enabled
            // and [9] is present. It also turns true when the service total is enabled and [14] is
            // present, or when the active mode's column is enabled and [11] is present. If none of
            // these holds, the whole summary block is skipped.
            bool isInvoice = false;
            if (!PersianFormatting.IsSpecialDayCode(list_GetGeneral[4]))
            {
                isInvoice = true;
            }
            if (!PersianFormatting.IsSpecialDayCode(list_GetGeneral[5]))
            {
                isInvoice = true;
            }
            // The count total needs FactorCount and FactorDuration both at 2 and
            // list_GetGeneral[9] not special. The same triple chooses the span branch and the
            // count cell below.
            if (DisplayData.FactorCount == 2 && DisplayData.FactorDuration == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[9]))
            {
                isInvoice = true;
            }
            if (DisplayData.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[14]))
            {
                isInvoice = true;
            }
            // Only the active mode's column is considered, with the same setting and
            // list_GetGeneral[11] test used for its cells.
            if (A5 && Utils.DisplayData.FactorA4 == 5 || !A5 && Utils.DisplayData.FactorA5 == 5)
            {
                if (DisplayData.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                {
                    isInvoice = true;
                }
            }
            else if (A5 && Utils.DisplayData.FactorA4 == 6 || !A5 && Utils.DisplayData.FactorA5 == 6)
            {
                if (DisplayData.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                {
                    isInvoice = true;
                }
            }
            else if (A5 && Utils.DisplayData.FactorA4 == 7 || !A5 && Utils.DisplayData.FactorA5 == 7)
            {
                if (DisplayData.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                {
                    isInvoice = true;
                }
            }

            if (isInvoice)
            {
                // invoice_rowSpanCount is the span of the label cell that opens the summary row,
                // sized so that the total cells after it fall under their columns. It starts at 3.
                int invoice_rowSpanCount = 3;
                // Without a count total, the label widens by a fixed amount per mode: 3 in mode 5
                // and 4 in modes 6 and 7. Example: count total off and mode 6 gives 3 + 4 = 7
                // before the additions further on.
                if (DisplayData.FactorCount != 2 || DisplayData.FactorDuration != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[9]))
                {
                    if (A5 && Utils.DisplayData.FactorA4 == 5 || !A5 && Utils.DisplayData.FactorA5 == 5)
                    {
                        invoice_rowSpanCount += 3;
                    }
                    else if (A5 && Utils.DisplayData.FactorA4 == 6 || !A5 && Utils.DisplayData.FactorA5 == 6)
                    {
                        invoice_rowSpanCount += 4;
                    }
                    else if (A5 && Utils.DisplayData.FactorA4 == 7 || !A5 && Utils.DisplayData.FactorA5 == 7)
                    {
                        invoice_rowSpanCount += 4;
                    }
                }
                else
                {
                    // With a count total present, the label instead widens by one for each hidden
                    // unit or FactorAmountFi column, and by one for a hidden mode-6 or mode-7
                    // column.
                    if (DisplayData.FactorUnit != 2) { invoice_rowSpanCount += 1; }
                    if (DisplayData.FactorAmountFi != 2) { invoice_rowSpanCount += 1; }
                    if (A5 && Utils.DisplayData.FactorA4 == 6 || !A5 && Utils.DisplayData.FactorA5 == 6)
                    {
                        if (DisplayData.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                        {
                            invoice_rowSpanCount += 1;
                        }
                    }
                    else if (A5 && Utils.DisplayData.FactorA4 == 7 || !A5 && Utils.DisplayData.FactorA5 == 7)
                    {
                        if (DisplayData.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                        {
                            invoice_rowSpanCount += 1;
                        }
                    }
                }
                // && binds tighter than ||, so this reads FactorStartTime != 2 || ([11] special &&
                // [14] special), the same hidden test used in the width count.
                if (DisplayData.FactorStartTime != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]) && PersianFormatting.IsSpecialDayCode(list_GetGeneral[14]))
                { invoice_rowSpanCount += 1; }
                // A hidden service column adds one, matching the service total cell that is then
                // left out.
                if (DisplayData.FactorServiceFi != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[14]))
                {
                    invoice_rowSpanCount += 1;
                }
                // A hidden mode column adds 2 in mode 5, where two total cells would appear, and 1
                // in modes 6 and 7, where one would. Example: count total shown, FactorUnit
                // hidden, everything else shown and present gives 3 + 1 = 4.
                if (A5 && Utils.DisplayData.FactorA4 == 5 || !A5 && Utils.DisplayData.FactorA5 == 5)
                {
                    if (DisplayData.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                    {
                        invoice_rowSpanCount += 2;
                    }
                }
                else if (A5 && Utils.DisplayData.FactorA4 == 6 || !A5 && Utils.DisplayData.FactorA5 == 6)
                {
                    if (DisplayData.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                    {
                        invoice_rowSpanCount += 1;
                    }
                }
                else if (A5 && Utils.DisplayData.FactorA4 == 7 || !A5 && Utils.DisplayData.FactorA5 == 7)
                {
                    if (DisplayData.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                    {
                        invoice_rowSpanCount += 1;
                    }
                }
                // Opens the summary row. The label cell that follows carries invoice_rowSpanCount,
                // and its text gets font[3] without digit localisation.
                PrintBuilder.Append(StringResources.StringDecoder.Get2(-1166804069 ^ -1166845535));
                PrintBuilder.Append(StringResources.StringDecoder.Get2(-939854242 ^ -940032920) + invoice_rowSpanCount.ToString() + StringResources.StringDecoder.Get2(1891894455 << 1 ^ -510999866) + ApplyFont(font[3], StringResources.StringDecoder.Get2(-1105873325 ^ -1105760955)) + StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581343918));
                // Count total list_GetGeneral[9], formatted with LocalizeNumberSeparators as all
                // summary values are. The fixed fragment after it is chosen by which of the unit,
                // FactorAmountFi and mode columns are visible; when none are, nothing is added.
                if (DisplayData.FactorCount == 2 && DisplayData.FactorDuration == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[9]))
                {
                    PrintBuilder.Append(StringResources.StringDecoder.Get2(1460697061 ^ -1635370403 ^ -913013122) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(list_GetGeneral[9])) + StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35521791));
                    if (A5 && Utils.DisplayData.FactorA4 == 5 || !A5 && Utils.DisplayData.FactorA5 == 5)
                    {
                        // In mode 5 one fragment is used when unit and FactorAmountFi are both
                        // shown, another when exactly one is, and none otherwise. The mode-5
                        // column is not counted here.
                        if (DisplayData.FactorUnit == 2 && DisplayData.FactorAmountFi == 2)
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(-1218831053 ^ -1218916051));
                        }
                        else if (DisplayData.FactorUnit == 2 || DisplayData.FactorAmountFi == 2)
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539609876));
                        }
                    }
                    else if (A5 && Utils.DisplayData.FactorA4 == 6 || !A5 && Utils.DisplayData.FactorA5 == 6)
                    {
                        // Modes 6 and 7 weigh three columns. The first branch needs all three
                        // visible, the second any two, the third any one; with none visible
                        // nothing is appended.
                        if (DisplayData.FactorUnit == 2 && DisplayData.FactorAmountFi == 2
                        && DisplayData.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(176115720 ^ 176004230));
                        }
                        else if (DisplayData.FactorUnit == 2 && DisplayData.FactorAmountFi == 2
                        || (DisplayData.FactorUnit == 2 && DisplayData.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]) || (DisplayData.FactorAmountFi == 2
                        && DisplayData.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))))
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974230042));
                        }
                        else if (DisplayData.FactorUnit == 2 || DisplayData.FactorAmountFi == 2 || DisplayData.DiscountUnit == 2)
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(-988135319 ^ -988247029));
                        }
                    }
                    else if (A5 && Utils.DisplayData.FactorA4 == 7 || !A5 && Utils.DisplayData.FactorA5 == 7)
                    {
                        // Mode 7 follows the same three-way choice with ShopPrice in place of
                        // DiscountUnit.
                        if (DisplayData.FactorUnit == 2 && DisplayData.FactorAmountFi == 2
                        && DisplayData.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(-1773599382 ^ -1773418012));
                        }
                        else if (DisplayData.FactorUnit == 2 && DisplayData.FactorAmountFi == 2
                        || (DisplayData.FactorUnit == 2 && DisplayData.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11])
                        || (DisplayData.FactorAmountFi == 2 && DisplayData.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))))
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792775300));
                        }
                        else if (DisplayData.FactorUnit == 2 || DisplayData.FactorAmountFi == 2 || DisplayData.ShopPrice == 2)
                        {
                            PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1222031848));
                        }
                    }
                }
                // Start-time total list_GetGeneral[10], under the same two-index test as its
                // column.
                if (DisplayData.FactorStartTime == 2)
                {
                    if (!PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]) || !PersianFormatting.IsSpecialDayCode(list_GetGeneral[14]))
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(168982294 ^ 168869072) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(list_GetGeneral[10])) + StringResources.StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104343805));
                    }
                }
                // Mode 5 emits two total cells, list_GetGeneral[11] then [13]. Modes 6 and 7 emit
                // only [13], which is why a hidden column adds 2 or 1 to the span.
                if (A5 && Utils.DisplayData.FactorA4 == 5 || !A5 && Utils.DisplayData.FactorA5 == 5)
                {
                    if (DisplayData.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539609264) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(list_GetGeneral[11])) + StringResources.StringDecoder.Get2(-321811407 ^ -321835713));
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(-1423258344 << 6 ^ -894333498) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(list_GetGeneral[13])) + StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 15913062));
                    }
                }
                else if (A5 && Utils.DisplayData.FactorA4 == 6 || !A5 && Utils.DisplayData.FactorA5 == 6)
                {
                    if (DisplayData.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(-1491130382 ^ -1491211212) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(list_GetGeneral[13])) + StringResources.StringDecoder.Get2(1061460707 ^ 1061436397));
                    }
                }
                else if (A5 && Utils.DisplayData.FactorA4 == 7 || !A5 && Utils.DisplayData.FactorA5 == 7)
                {
                    if (DisplayData.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[11]))
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(2047778793 ^ 2047628335) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(list_GetGeneral[13])) + StringResources.StringDecoder.Get2(-125180007 ^ -125221225));
                    }
                }
                // Service total list_GetGeneral[14], under the same gate as the tax column.
                if (DisplayData.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[14]))
                {
                    PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314941399) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(list_GetGeneral[14])) + StringResources.StringDecoder.Get2(-1773599382 ^ -1773558684));
                }
                // list_GetGeneral[3] is always the last summary cell, and the row closes right
                // after it.
                PrintBuilder.Append(StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764573882) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(list_GetGeneral[3])) + StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110400194));
                PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828974393));
            }

            // Payment lines appear only when their value is not a special code. Here the label is
            // composed around the currency label and passed through LocalizeNumberSeparators along
            // with the value.
            if (!PersianFormatting.IsSpecialDayCode(list_GetGeneral[4]))
            {
                PrintBuilder.Append(string.Concat(StringResources.StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438297480),
                ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075467928)
                + Controls.CurrencyLabel.Currency + StringResources.StringDecoder.Get2(564380650 ^ 564393060))), StringResources.StringDecoder.Get2(-1206498048 ^ -1206615972), PersianFormatting.LocalizeNumberSeparators(list_GetGeneral[4]), StringResources.StringDecoder.Get2(611803538 ^ 611828656)));
            }
            // The label for list_GetGeneral[5] comes from list_GetArray[5], which is read only on
            // this path.
            if (!PersianFormatting.IsSpecialDayCode(list_GetGeneral[5]))
            {
                PrintBuilder.Append(StringResources.StringDecoder.Get2(-1111184737 ^ -1111068225) + ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(list_GetArray[5]))
                + StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075462172) + PersianFormatting.LocalizeNumberSeparators(list_GetGeneral[5]) + StringResources.StringDecoder.Get2(-1857935498 ^ -1857911468));
            }
            // Always emitted. Its label is composed around the currency label, the value is
            // list_GetGeneral[6], and both use LocalizeNumberDigits and font[3].
            PrintBuilder.Append(StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189658504) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(-1218831053 ^ -1218918693) + Controls.CurrencyLabel.Currency + StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077678871)))
            + StringResources.StringDecoder.Get2(774274464 ^ 774157234) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(list_GetGeneral[6])) + StringResources.StringDecoder.Get2(-321811407 ^ -321835501));
            // Optional line for list_GetGeneral[12], shown when ShowYourProfit is 2 and the value
            // is not a special code.
            if (DisplayData.ShowYourProfit == 2 && !PersianFormatting.IsSpecialDayCode(list_GetGeneral[12]))
            {
                PrintBuilder.Append(string.Concat(StringResources.StringDecoder.Get2(-125180007 ^ -125092679),
                ApplyFont(font[3], PersianFormatting.LocalizeNumberSeparators(StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028941678) + Controls.CurrencyLabel.Currency + StringResources.StringDecoder.Get2(-1685278616 ^ -1685288986))), StringResources.StringDecoder.Get2(483099668 ^ 482953544), ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(list_GetGeneral[12])), StringResources.StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792670392)));
            }

            // Stimul is appended exactly as passed, with no font or digit localisation, between
            // the payment lines and the notes.
            PrintBuilder.Append(Stimul);

            // Gated on list_GetArray holding more than 16 entries and FactorDebtor being 2. The
            // value comes from list_GetGeneral[16], so that list needs at least 17 entries on this
            // path.
            if (list_GetArray.Count > 16 && DisplayData.FactorDebtor == 2)
            {
                PrintBuilder.Append(StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 444032056) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(-213156707 ^ -213278501))) + StringResources.StringDecoder.Get2(304955306 ^ 305131960) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(list_GetGeneral[16])) + StringResources.StringDecoder.Get2(-939854242 ^ -939895684));
            }
            // Description list_GetGeneral[8], skipped when empty. A Replace runs on it before
            // digit localisation.
            if (DisplayData.FactorDesc == 2 && list_GetGeneral[8] != "")
            {
                PrintBuilder.Append(StringResources.StringDecoder.Get2(1249832216 ^ 1249653098) + ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(-1714738866 ^ -1714817980))) + StringResources.StringDecoder.Get2(2121695152 ^ 2121684988) + PersianFormatting.LocalizeNumberDigits(list_GetGeneral[8].Replace(StringResources.StringDecoder.Get2(-1984293461 ^ -1984266841), StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315094341))) + StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605911994));
            }
            // SignDescList[1] drives both the description text and the whole signature block, so
            // the list must hold at least two entries when these flags are read.
            if (DisplayData.SignDescList[1].DescEnable)
            {
                // The description is added only when enabled and non-empty, after the same kind of
                // Replace and digit localisation as the invoice description.
                if (DisplayData.SignDescList[1].Desc != "")
                {
                    PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084785371) + PersianFormatting.LocalizeNumberDigits(DisplayData.SignDescList[1].Desc.Replace(StringResources.StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649820259), StringResources.StringDecoder.Get2(1579309698 ^ 1579350998))) + StringResources.StringDecoder.Get2(-317707171 ^ -317682049));
                }
            }
            // Extra line with label list_GetArray[15] and value list_GetGeneral[15], shown when
            // TpUID is 2 and the value is non-empty.
            if (DisplayData.TpUID == 2)
            {
                if (list_GetGeneral[15] != "")
                {
                    PrintBuilder.Append(string.Concat(StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586392445), ApplyFont(font[3], PersianFormatting.LocalizeNumberDigits(list_GetArray[15])), StringResources.StringDecoder.Get2(788054975 ^ 788065267), PersianFormatting.LocalizeNumberDigits(list_GetGeneral[15]), StringResources.StringDecoder.Get2(-778106205 ^ -778065791)));
                }
            }
            // dsignstring is the fragment placed in the signature area. When SignDigitalEnable is
            // set it is rebuilt around AppConfiguration.AppDirectory.
            if (DisplayData.SignDescList[1].SignEnable)
            {
                string dsignstring = StringResources.StringDecoder.Get2(unchecked(-(-18371208)) ^ 18521214);
                if (DisplayData.SignDescList[1].SignDigitalEnable)
                {
                    dsignstring = StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647262997) + AppConfiguration.AppDirectory + StringResources.StringDecoder.Get2(-303464120 ^ -303345964);
                }
                // The layout depends on the normalised KeyName. When it contains one fixed
                // fragment, dsignstring follows Sign1. Otherwise it follows Sign1 for a single
                // signer and Sign2 for two to four.
                if (KeyName.Contains(StringResources.StringDecoder.Get2(-2025282747 ^ -2025199207)))
                {
                    // SignCount 3 and 4 use two appends, with the later signers in the second. A
                    // count outside 1 to 4 emits no signature at all.
                    if (DisplayData.SignDescList[1].SignCount == 1)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75677094) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104343719) + dsignstring + StringResources.StringDecoder.Get2(-1218831053 ^ -1218919673));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 2)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54843760) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1221907678) + dsignstring + StringResources.StringDecoder.Get2(-1042894586 ^ -1043042678) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(20894861 >> 2 ^ 5072421));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 3)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(611803538 ^ 611695832) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(564380650 ^ 564355774) + dsignstring + StringResources.StringDecoder.Get2(2121695152 ^ 2121572412) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(611803538 ^ 611693204));
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741458218) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(-1685278616 ^ -1685172024));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 4)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257617899) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315094341) + dsignstring + StringResources.StringDecoder.Get2(-988135319 ^ -988241947) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(781149436 ^ 781039610));
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(-1105873325 ^ -1105761511) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(223768260 ^ 223644908) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign4) + StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -520066872));
                    }
                }
                else
                {
                    // Same counts as the branch above, but with dsignstring moved after Sign2
                    // whenever there is more than one signer.
                    if (DisplayData.SignDescList[1].SignCount == 1)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201778495) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(1308798499 ^ 1308757879) + dsignstring + StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927266476));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 2)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(-545115440 ^ -545198182) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(-795374883 ^ -795514635) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(1555794134 ^ 1555769730) + dsignstring + StringResources.StringDecoder.Get2(1922056601 ^ 1922098107));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 3)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -520067452) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69192608) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110400156) + dsignstring + StringResources.StringDecoder.Get2(1813535847 ^ 1813577285));
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481325618) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(1555794134 ^ 1555654774));
                    }
                    else if (DisplayData.SignDescList[1].SignCount == 4)
                    {
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927267286) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(-1206498048 ^ -1206603992) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(2121695152 ^ 2121719524) + dsignstring + StringResources.StringDecoder.Get2(-360762021 ^ -360736903));
                        PrintBuilder.Append(StringResources.StringDecoder.Get2(~-837411601 ^ 837500506) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1222023074) + ApplyFont(font[3], DisplayData.SignDescList[1].Sign4) + StringResources.StringDecoder.Get2(1394496017 ^ 1394376983));
                    }
                }
            }
            PrintBuilder.Append(StringResources.StringDecoder.Get2(304955306 ^ 304979398));
            // The contact line tests Tel and Address for 3, not 2. splstr collects the phone text
            // (font[1], digits localised) and the address text (font[2], not localised), each
            // followed by its own fragment.
            if (DisplayData.Tel == 3 || DisplayData.Address == 3)
            {
                string splstr = "";
                if (DisplayData.Tel == 3)
                {
                    splstr += ApplyFont(font[1], PersianFormatting.LocalizeNumberDigits(DisplayData.TelText)) + StringResources.StringDecoder.Get2(483099668 ^ 483075392);
                }
                if (DisplayData.Address == 3)
                {
                    splstr += ApplyFont(font[2], DisplayData.AddressText) + StringResources.StringDecoder.Get2(unchecked(-(575268988)) ^ -575228208);
                }
                // The contact line is written only when at least one part exists, between its
                // opening and closing fragments.
                PrintBuilder.Append(StringResources.StringDecoder.Get2(1275408909 ^ 1275433101));
                PrintBuilder.Append(StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1606037902) + splstr + StringResources.StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193952044));
                PrintBuilder.Append(StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811119347));
            }
            // BuildFooterNote receives the sfont filled by BuildPageFooter at the start.
            PrintBuilder.Append(BuildFooterNote(sfont));
            // The final fragment closes the document before the builder's contents are returned.
            PrintBuilder.Append(StringResources.StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243974409));
            return PrintBuilder.ToString();
        }
    }
}
