/*
 * Builds one receipt as a single string by joining fixed fragments from
 * StringResources.StringDecoder.Get2 with the caller's data in a set order. The order is: the
 * opening from BuildFishHeader, the title, up to three caption/value lines, a header line from
 * headers, one line per entry of rows, an optional summary block, totals, optional caption/value
 * lines, extraText, signatures, contact details, print date and a closing block. Which parts
 * appear depends on flags read from Utils.DisplayData, most of them compared against 2, and on
 * FactorRoll. FactorRoll (2, 3 or 4) decides which settings govern the two combined columns. The
 * fonts and the js string returned by BuildFishHeader are reused throughout, and the counters num1
 * and num3 are derived from the same conditions that later leave columns out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using ValdaLor.Code;
using Receipts;
using PersianCalendarUtilities;
using Setup;

namespace Receipts2
{
    internal partial class FactorTextBuilder : ReceiptPrinter
    {
        /// <summary>
        /// Lays the receipt out from parallel inputs. headers[j] names the column of each row cell
        /// rows[i][j]. captions and values are read at fixed positions, with captions[k] labelling
        /// values[k] in most lines. The method reads values[2], values[4], values[5] and values[6]
        /// without any guard, so values needs at least seven entries and captions at least three.
        /// Other indexes up to 17 are read only when the flag guarding them is set.
        /// </summary>
        public static string BuildReceiptText(string title, List<string> headers, List<string[]> rows, List<string> captions, List<string> values, string extraText)
        {
            // Most settings are read from this local, but every FactorRoll test goes straight to
            // Utils.DisplayData. Both must describe the same configuration for the header, row and
            // summary sections to agree.
            DisplayInfo displayInfo = Utils.DisplayData;

            // int.Parse throws FormatException when FishWidth is not an integer and
            // OverflowException when it is out of int range. Nothing here catches either, so a bad
            // setting stops the whole receipt.
            int width = int.Parse(displayInfo.FishWidth);
            // The reduced width is what the rest of the method uses. For example, a FishWidth of
            // "80" gives 74, which is written into the opening fragment and also scaled by 0.4 for
            // the digital signature at the end.
            width -= 6;
            string js = "";

            Font[] fonts = new Font[5];

            StringBuilder stringBuilder = new StringBuilder();
            // BuildFishHeader must run first: its output starts the text, and its out parameters
            // supply fonts and js. fonts[1] through fonts[4] and js are all read further down, so
            // the header call fixes the styling of everything after it.
            stringBuilder.Append(BuildFishHeader(out fonts, out js));

            // The reduced width appears twice here, once as a plain number and once through
            // FontWithNumber with fonts[4], the same font later used for row cells.
            stringBuilder.Append(StringResources.StringDecoder.Get2(-1984293461 ^ -1984250817) + width.ToString() + StringResources.StringDecoder.Get2(-1730860563 ^ -1730838439) + FontWithNumber(fonts[4], width) + StringResources.StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193952204));
            stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-(-18371208)) ^ 18411698));
            // The title has its digits localized and is wrapped with fonts[3], the font used for
            // labels and headers. The same raw title is tested again in the signature section to
            // choose a layout.
            stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438293090) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(title)) + StringResources.StringDecoder.Get2(774274464 ^ 774298798));
            stringBuilder.Append(StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110400926));
            stringBuilder.Append(StringResources.StringDecoder.Get2(-317707171 ^ -317682073));

            // Only when FactorNumber is 2 does this line appear, built from captions[0] and
            // values[0]. The caption goes through ApplyFont, but the value is only digit-localized
            // and carries no font.
            if (displayInfo.FactorNumber == 2)
            {
                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866441819));
                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314949397) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(captions[0])) + PersianFormatting.LocalizeNumberDigits(values[0]) + StringResources.StringDecoder.Get2(969334008 ^ 969309686));
                stringBuilder.Append(StringResources.StringDecoder.Get2(2047778793 ^ 2047753659));
            }

            // When FactorDate is 2, this line repeats the pattern of the FactorNumber block for
            // captions[1] and values[1], with only the caption wrapped in fonts[3].
            if (displayInfo.FactorDate == 2)
            {
                stringBuilder.Append(StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927134374));
                stringBuilder.Append(StringResources.StringDecoder.Get2(1473892843 ^ 1473985263) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(captions[1])) + PersianFormatting.LocalizeNumberDigits(values[1]) + StringResources.StringDecoder.Get2(-2101873943 ^ -2101914649));
                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539767076));
            }
            stringBuilder.Append(StringResources.StringDecoder.Get2(-641718003 ^ -641692833));
            stringBuilder.Append(StringResources.StringDecoder.Get2(825172446 ^ 825197540));
            // The index 2 caption/value line has no flag, so captions[2] and values[2] must exist
            // on every call, even when the two lines above are switched off.
            stringBuilder.Append(StringResources.StringDecoder.Get2(-832897196 >> 5 ^ -26198786) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(captions[2])) + PersianFormatting.LocalizeNumberDigits(values[2]) + StringResources.StringDecoder.Get2(168982294 ^ 169006616));
            stringBuilder.Append(StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75547326));
            // num1 starts at 1 and gains one for each optional column that the header and row
            // loops will leave out. Every increment below is the exact negation of the condition
            // under which that column is emitted, so a change to one side must be mirrored on the
            // other. Example: with FactorRow 2, FactorProductCode 1, FactorCount 2 and FactorUnit
            // 3, the two non-2 flags give num1 = 3 before the FactorRoll part.
            int num1 = 1;
            if (displayInfo.FactorRow != 2) { num1 += 1; }

            if (displayInfo.FactorProductCode != 2) { num1 += 1; }
            if (displayInfo.FactorCount != 2) { num1 += 1; }

            if (displayInfo.FactorUnit != 2) { num1 += 1; }

            // With FactorRoll 2 there are two optional combined columns. The first is emitted when
            // FactorAmountFi is 2, or when FactorStartTime is 2 and values[11] and values[14] do
            // not both satisfy IsSpecialDayCode. The second, the end column, is emitted when
            // FactorEndTime is 2 and values[11] fails IsSpecialDayCode. Each increment here fires
            // only when its column is absent.
            if (Utils.DisplayData.FactorRoll == 2)
            {
                if (displayInfo.FactorAmountFi != 2)
                {
                    // Because of short-circuiting, values[11] and values[14] are read only when
                    // FactorAmountFi is not 2 and FactorStartTime is 2. Example: FactorAmountFi 1,
                    // FactorStartTime 2, and both values satisfying the predicate leave no visible
                    // half, so num1 grows by one.
                    if (displayInfo.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(values[11]) && PersianFormatting.IsSpecialDayCode(values[14])))
                    {
                        num1++;
                    }
                }
                // The end column exists only in FactorRoll 2. This increment counts it as missing
                // when FactorEndTime is not 2 or when values[11] satisfies IsSpecialDayCode.
                if (displayInfo.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(values[11]))
                {
                    num1 += 1;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 3)
            {
                // With FactorRoll 3, DiscountUnit takes the place of FactorStartTime for the
                // second half of the first combined column. That column is absent only when
                // FactorAmountFi is not 2 and the DiscountUnit half is also off, meaning
                // DiscountUnit is not 2 or values[11] satisfies the predicate.
                if (displayInfo.FactorAmountFi != 2)
                {
                    if (displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(values[11]))
                    {
                        num1++;
                    }
                }
                // This is the second combined column of FactorRoll 3. It is absent only when both
                // its halves are off: the FactorStartTime half, and the DiscountUnit half tested
                // on values[11].
                if ((displayInfo.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(values[11]) && PersianFormatting.IsSpecialDayCode(values[14])))
                    && (displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(values[11])))
                {
                    num1 += 1;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 4)
            {
                // FactorRoll 4 repeats the FactorRoll 3 counting with ShopPrice in place of
                // DiscountUnit, so the two modes produce the same num1 for matching settings.
                if (displayInfo.FactorAmountFi != 2)
                {
                    if (displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(values[11]))
                    {
                        num1 += 1;
                    }
                }
                // The nested ifs here equal the single conjunction used in the FactorRoll 3
                // branch: num1 grows only when both the FactorStartTime half and the ShopPrice
                // half are off.
                if (displayInfo.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(values[11]) && PersianFormatting.IsSpecialDayCode(values[14])))
                {
                    if (displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(values[11]))
                    {
                        num1 += 1;
                    }
                }

            }

            // Starts the header line. Each matched header below adds its own opening fragment,
            // label and closing fragment.
            stringBuilder.Append(StringResources.StringDecoder.Get2(168982294 ^ 169006380));

            // Each header is compared against fixed Get2 fragments. A header matching none of them
            // adds nothing, and a repeated header is emitted once per occurrence. The order of
            // output follows the order of headers.
            foreach (string factorFeature in headers)
            {
                // This column is shown only when FactorRow is 2; in every other case num1 has
                // already counted it as missing.
                if (factorFeature == StringResources.StringDecoder.Get2(1876806811 ^ 1876815773))
                {
                    if (displayInfo.FactorRow == 2)
                    {
                        stringBuilder.Append(StringResources.StringDecoder.Get2(333886091 ^ 333731327) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)) + StringResources.StringDecoder.Get2(-303464120 ^ -303488954));
                    }
                }
                else if (factorFeature == StringResources.StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69014366))
                {
                    // Shows this column only when FactorProductCode is 2, the same flag that added
                    // to num1 when not 2.
                    if (displayInfo.FactorProductCode == 2)
                    {
                        stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539620550) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)) + StringResources.StringDecoder.Get2(781149436 ^ 781174258));
                    }
                }
                else if (factorFeature == StringResources.StringDecoder.Get2(-1714738866 ^ -1714744972) || factorFeature == StringResources.StringDecoder.Get2(-2025282747 ^ -2025175895) || factorFeature == StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54791018))
                {
                    // Any of three header texts selects the column that is always emitted. num1 is
                    // written into its fragment here and again in every row cell of that column,
                    // so header and rows carry the same number.
                    stringBuilder.Append(StringResources.StringDecoder.Get2(-765252198 ^ -765335636) + num1.ToString() + StringResources.StringDecoder.Get2(20894861 >> 2 ^ 5070117) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)) + StringResources.StringDecoder.Get2(-1400541911 ^ -1400517593));
                }
                else if (factorFeature == StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586268523))
                {
                    // Emitted only when FactorCount is 2. The same flag also takes part in the
                    // summary test on values[9].
                    if (displayInfo.FactorCount == 2)
                    {
                        stringBuilder.Append(StringResources.StringDecoder.Get2(-929602541 ^ -929714193) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)) + StringResources.StringDecoder.Get2(340096699 ^ 340121525));
                    }
                }
                else if (factorFeature == StringResources.StringDecoder.Get2(-1166804069 ^ -1166818327))
                {
                    // Emitted only when FactorUnit is 2. The summary section checks FactorUnit
                    // again to choose fragments.
                    if (displayInfo.FactorUnit == 2)
                    {
                        stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539609226) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)) + StringResources.StringDecoder.Get2(unchecked(-(-18371208)) ^ 18412422));
                    }

                }
                else if (factorFeature == StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741581502))
                {
                    // The first combined header holds up to two labels. The header's own text
                    // appears when FactorAmountFi is 2, and a fixed label appears for the second
                    // half. The separator at 159 is added only when both halves are present.
                    // Example: FactorAmountFi 1 and FactorStartTime 2 with values[11] failing the
                    // predicate gives the opening, the second label and the closing, with no
                    // separator.
                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        if (displayInfo.FactorAmountFi == 2 || (displayInfo.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))))
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -24994845));
                            if (displayInfo.FactorAmountFi == 2)
                            {
                                stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)));
                            }
                            if (displayInfo.FactorAmountFi == 2 && displayInfo.FactorStartTime == 2)
                            {
                                if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                {
                                    stringBuilder.Append(StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110400156));
                                }
                            }
                            if (displayInfo.FactorStartTime == 2)
                            {
                                if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                {
                                    stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(1527906438 ^ 1527921150))));
                                }
                            }
                            stringBuilder.Append(StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35521791));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        // In FactorRoll 3 the second half of this header depends on DiscountUnit
                        // being 2 and values[11] failing IsSpecialDayCode. values[14] plays no
                        // part here. Otherwise the layout matches the FactorRoll 2 branch.
                        if (displayInfo.FactorAmountFi == 2 || (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11])))
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(2121695152 ^ 2121577548));
                            if (displayInfo.FactorAmountFi == 2)
                            {
                                stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)));
                            }
                            // The separator needs both halves, so the condition combines
                            // FactorAmountFi with the full DiscountUnit test. Leaving part of it
                            // out would print a separator next to a missing label.
                            if (displayInfo.FactorAmountFi == 2 && displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                            {
                                stringBuilder.Append(StringResources.StringDecoder.Get2(304955306 ^ 304979710));
                            }
                            if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                            {
                                stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(-1714738866 ^ -1714744940))));
                            }
                            stringBuilder.Append(StringResources.StringDecoder.Get2(-1042894586 ^ -1042935800));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        // FactorRoll 4 builds the same two-part header as FactorRoll 3, with
                        // ShopPrice deciding the second half.
                        if (displayInfo.FactorAmountFi == 2 || (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11])))
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 444031498));
                            if (displayInfo.FactorAmountFi == 2)
                            {
                                stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)));
                            }
                            if (displayInfo.FactorAmountFi == 2 && displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                            {
                                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69044444));
                            }
                            if (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                            {
                                stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(969334008 ^ 969325920))));
                            }
                            stringBuilder.Append(StringResources.StringDecoder.Get2(102974910 ^ 103015600));
                        }
                    }
                }
                else if (factorFeature == StringResources.StringDecoder.Get2(545814328 << 4 ^ 143084378) && Utils.DisplayData.FactorRoll == 2)
                {
                    // This end column is matched only while FactorRoll is 2. Under other modes, a
                    // header with this text falls through to the later comparisons and normally
                    // produces nothing. When shown, it prints the header text, a separator and a
                    // second fixed label.
                    if (displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                    {
                        stringBuilder.Append(StringResources.StringDecoder.Get2(-1714738866 ^ -1714822478));
                        stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)));
                        stringBuilder.Append(StringResources.StringDecoder.Get2(1579309698 ^ 1579350998));
                        stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(825172446 ^ 825170636))));
                        stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193952044));
                    }
                }
                else if (factorFeature == StringResources.StringDecoder.Get2(2121695152 ^ 2121680760))
                {
                    // This second combined header is built only in FactorRoll 3 and 4, so in
                    // FactorRoll 2 a header with this text adds nothing. The header's own text is
                    // the FactorStartTime half, and a fixed label is the DiscountUnit or ShopPrice
                    // half. A separator goes between them only when both are shown.
                    if (Utils.DisplayData.FactorRoll == 3)
                    {
                        if ((displayInfo.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14])))
                            || (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11])))
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(-1111184737 ^ -1111072413));
                            if (displayInfo.FactorStartTime == 2)
                            {
                                if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                {
                                    stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)));
                                }
                            }
                            // This repeats the FactorStartTime test from the block above so the
                            // separator appears only after a visible first half. It also needs the
                            // DiscountUnit half to be visible.
                            if (displayInfo.FactorStartTime == 2)
                            {
                                if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                {
                                    if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                    {
                                        stringBuilder.Append(StringResources.StringDecoder.Get2(-1166804069 ^ -1166845233));
                                    }
                                }
                            }
                            if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                            {
                                stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(-2101873943 ^ -2101884421))));
                            }
                            stringBuilder.Append(StringResources.StringDecoder.Get2(340096699 ^ 340121525));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        // FactorRoll 4 mirrors the FactorRoll 3 header, with ShopPrice replacing
                        // DiscountUnit in both the outer test and the separator test.
                        if ((displayInfo.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14])))
                            || (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11])))
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(48350555 ^ 48434855));
                            if (displayInfo.FactorStartTime == 2)
                            {
                                if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                {
                                    stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)));
                                }
                            }
                            if (displayInfo.FactorStartTime == 2)
                            {
                                if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                {
                                    if (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                    {
                                        stringBuilder.Append(StringResources.StringDecoder.Get2(223768260 ^ 223793040));
                                    }
                                }
                            }
                            if (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                            {
                                stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(StringResources.StringDecoder.Get2(961487082 ^ 961485816))));
                            }
                            stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074190028));
                        }
                    }
                }
                else if (factorFeature == StringResources.StringDecoder.Get2(720940510 ^ 720934638))
                {
                    // This column is always emitted. When FactorServiceFi is 2 and values[14]
                    // fails IsSpecialDayCode, Utils.DisplayData.TaxText and a separator are placed
                    // before the header text. The row loop adds the neighbouring cell under the
                    // same condition.
                    stringBuilder.Append(StringResources.StringDecoder.Get2(1394496017 ^ 1394383341));
                    if (displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(values[14]))
                    {
                        stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(Utils.DisplayData.TaxText)));
                        stringBuilder.Append(StringResources.StringDecoder.Get2(1249832216 ^ 1249791052));
                    }
                    stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(factorFeature)));
                    stringBuilder.Append(StringResources.StringDecoder.Get2(-1400541911 ^ -1400517593));
                }
            }
            // Closes the header line before any rows are written.
            stringBuilder.Append(StringResources.StringDecoder.Get2(-38185746 ^ -38144324));

            // An empty rows list writes no row lines, and rows[0] is never touched in that case,
            // so no row count is required.
            for (int i2 = 0; i2 < rows.Count; i2++)
            {
                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42170721));

                // The column count comes from rows[0] for every row. Each row must be at least
                // that long, and headers must have at least that many entries, or indexing throws
                // ArgumentOutOfRangeException or IndexOutOfRangeException.
                for (int j2 = 0; j2 < rows[0].Length; j2++)
                {
                    // Row cells use the same header matching and flags as the header loop, so a
                    // column is present in the rows exactly when it was present in the header.
                    // Cell text uses fonts[4] rather than the fonts[3] used for headers.
                    if (headers[j2] == StringResources.StringDecoder.Get2(-929602541 ^ -929609963))
                    {
                        if (displayInfo.FactorRow == 2)
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(304955306 ^ 305132630) + ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])) + StringResources.StringDecoder.Get2(-1685278616 ^ -1685319322));
                        }
                    }
                    else if (headers[j2] == StringResources.StringDecoder.Get2(-1685278616 ^ -1685288258))
                    {
                        if (displayInfo.FactorProductCode == 2)
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410174253) + ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])) + StringResources.StringDecoder.Get2(997024041 ^ 997048359));
                        }
                    }
                    else if (headers[j2] == StringResources.StringDecoder.Get2(-1730860563 ^ -1730866729) || headers[j2] == StringResources.StringDecoder.Get2(781149436 ^ 781026064) || headers[j2] == StringResources.StringDecoder.Get2(558172860 ^ 558302700))
                    {
                        // This is the always-present cell, carrying num1 in every row to match the
                        // number written in the header.
                        stringBuilder.Append(StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257620119) + num1.ToString() + StringResources.StringDecoder.Get2(-1400541911 ^ -1400517631) + ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])) + StringResources.StringDecoder.Get2(unchecked(-(-18371208)) ^ 18412422));
                    }
                    else if (headers[j2] == StringResources.StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559492075))
                    {
                        if (displayInfo.FactorCount == 2)
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(-317707171 ^ -317528159) + ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])) + StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075326026));
                        }
                    }
                    else if (headers[j2] == StringResources.StringDecoder.Get2(-778106205 ^ -778095919))
                    {
                        if (displayInfo.FactorUnit == 2)
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233605819) + ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])) + StringResources.StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074190028));
                        }
                    }
                    else if (headers[j2] == StringResources.StringDecoder.Get2(-2101873943 ^ -2101884873))
                    {
                        // The FactorRoll 2 combined cell pairs the current cell with the one three
                        // places to its right. For example, j2 = 5 reads cells 5 and 8, so the row
                        // needs at least nine cells. The loop bound does not cover that offset.
                        // Those side cells appear in output only here, unless their own header
                        // matches some branch.
                        if (Utils.DisplayData.FactorRoll == 2)
                        {
                            if (displayInfo.FactorAmountFi == 2 || (displayInfo.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))))
                            {
                                stringBuilder.Append(StringResources.StringDecoder.Get2(-795374883 ^ -795524831));
                                if (displayInfo.FactorAmountFi == 2)
                                {
                                    stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])));
                                }
                                if (displayInfo.FactorAmountFi == 2 && displayInfo.FactorStartTime == 2)
                                {
                                    if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                    {
                                        stringBuilder.Append(StringResources.StringDecoder.Get2(1527906438 ^ 1527947730));
                                    }
                                }
                                if (displayInfo.FactorStartTime == 2)
                                {
                                    if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                    {
                                        // rows[i2][j2 + 3] is read only when the FactorStartTime
                                        // half is shown, so narrower rows are accepted when that
                                        // half is off.
                                        stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2 + 3])));
                                    }
                                }

                                stringBuilder.Append(StringResources.StringDecoder.Get2(558172860 ^ 558214066));
                            }
                        }
                        else if (Utils.DisplayData.FactorRoll == 3)
                        {
                            // In FactorRoll 3 the second half of this combined cell comes from the
                            // cell just to the right (j2 + 1). It is shown under the same
                            // DiscountUnit test as the header.
                            if (displayInfo.FactorAmountFi == 2 || (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11])))
                            {
                                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077499749));
                                if (displayInfo.FactorAmountFi == 2)
                                {
                                    stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])));
                                }
                                if (displayInfo.FactorAmountFi == 2 && displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                {
                                    stringBuilder.Append(StringResources.StringDecoder.Get2(-1218831053 ^ -1218790297));
                                }
                                if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                {
                                    stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2 + 1])));
                                }
                                stringBuilder.Append(StringResources.StringDecoder.Get2(~1779643806 ^ -1779668113));
                            }
                        }
                        else if (Utils.DisplayData.FactorRoll == 4)
                        {
                            // In FactorRoll 4 the second half comes from j2 + 2 and is controlled
                            // by ShopPrice, matching the FactorRoll 4 header.
                            if (displayInfo.FactorAmountFi == 2 || (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11])))
                            {
                                stringBuilder.Append(StringResources.StringDecoder.Get2(1033048344 ^ 1032968932));
                                if (displayInfo.FactorAmountFi == 2)
                                {
                                    stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])));
                                }
                                if (displayInfo.FactorAmountFi == 2 && displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                {
                                    stringBuilder.Append(StringResources.StringDecoder.Get2(788054975 ^ 788030187));
                                }
                                if (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                {
                                    stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2 + 2])));
                                }
                                stringBuilder.Append(StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581343918));
                            }

                        }
                    }
                    else if (headers[j2] == StringResources.StringDecoder.Get2(1615516116 ^ 1615522062) && Utils.DisplayData.FactorRoll == 2)
                    {
                        // The end cell, FactorRoll 2 only, prints the current cell, a separator
                        // and the next cell (j2 + 1). The header shows this column under the same
                        // FactorEndTime and values[11] test.
                        if (displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(-641718003 ^ -641539343));
                            stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])));
                            stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075325972));
                            stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2 + 1])));
                            stringBuilder.Append(StringResources.StringDecoder.Get2(-303464120 ^ -303488954));
                        }
                    }
                    else if (headers[j2] == StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201883837))
                    {
                        // In FactorRoll 3 this second combined cell shows the current cell for the
                        // FactorStartTime half and the cell two places right (j2 + 2) for the
                        // DiscountUnit half. A separator is added only when both are shown.
                        if (Utils.DisplayData.FactorRoll == 3)
                        {
                            if (displayInfo.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14])) ||
                                displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                            {
                                stringBuilder.Append(StringResources.StringDecoder.Get2(-1685278616 ^ -1685161068));
                                if (displayInfo.FactorStartTime == 2)
                                {
                                    if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                    {
                                        stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])));
                                    }
                                }
                                if (displayInfo.FactorStartTime == 2)
                                {
                                    if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                    {
                                        if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                        {
                                            stringBuilder.Append(StringResources.StringDecoder.Get2(-1218831053 ^ -1218790297));
                                        }
                                    }
                                }
                                if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                {
                                    stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2 + 2])));
                                }
                                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201918843));
                            }
                        }
                        else if (Utils.DisplayData.FactorRoll == 4)
                        {
                            // The FactorRoll 4 version reads the same offsets, j2 and j2 + 2, with
                            // ShopPrice deciding the second half.
                            if (displayInfo.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14])) ||
                                displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                            {
                                stringBuilder.Append(StringResources.StringDecoder.Get2(611803538 ^ 611691118));
                                if (displayInfo.FactorStartTime == 2)
                                {
                                    if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                    {
                                        stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])));
                                    }
                                }
                                if (displayInfo.FactorStartTime == 2)
                                {
                                    if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                                    {
                                        if (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                        {
                                            stringBuilder.Append(StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605912268));
                                        }
                                    }
                                }
                                if (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                {
                                    stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2 + 2])));
                                }
                                stringBuilder.Append(StringResources.StringDecoder.Get2(1922056601 ^ 1922097303));
                            }
                        }
                    }
                    else if (headers[j2] == StringResources.StringDecoder.Get2(-583855799 ^ -583849351))
                    {
                        // The always-present cell. When FactorServiceFi is 2 and values[14] fails
                        // the predicate, the cell to its left (j2 - 1) comes first. Under those
                        // settings this header cannot be the first column, because j2 - 1 would be
                        // -1 and the access would throw.
                        stringBuilder.Append(StringResources.StringDecoder.Get2(-1105873325 ^ -1105756753));
                        if (displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(values[14]))
                        {
                            stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2 - 1])));
                            stringBuilder.Append(StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764698156));
                        }
                        stringBuilder.Append(ApplyFont(fonts[4], PersianFormatting.LocalizeNumberDigits(rows[i2][j2])));
                        stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104343805));
                    }
                }
                // Closes the row. Every row gets this closing fragment, whatever cells were
                // emitted for it.
                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028818238));
            }
            // Decides whether the summary block is written. It becomes true when values[4] or
            // values[5] fails IsSpecialDayCode, or when a flag-gated value is shown. Those values
            // are values[9] under FactorCount and FactorDuration, values[14] under
            // FactorServiceFi, and values[11] under the mode-specific flag.
            bool properties = false;
            if (!PersianFormatting.IsSpecialDayCode(values[4]))
            {
                properties = true;
            }

            if (!PersianFormatting.IsSpecialDayCode(values[5]))
            {
                properties = true;
            }

            // values[9] is read only when FactorCount and FactorDuration are both 2. The same
            // three-part test picks the num3 branch and the line at 640.
            if (displayInfo.FactorCount == 2 && displayInfo.FactorDuration == 2 && !PersianFormatting.IsSpecialDayCode(values[9]))
            {
                properties = true;
            }
            if (displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(values[14]))
            {
                properties = true;
            }
            if (Utils.DisplayData.FactorRoll == 2)
            {
                if (displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                {
                    properties = true;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 3)
            {
                if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                {
                    properties = true;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 4)
            {
                if (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                {
                    properties = true;
                }
            }

            if (properties)
            {
                // num3 starts at 3 and is written into the summary's first fragment. When the
                // values[9] line will not be shown, num3 gains 2 plus mode-dependent steps.
                // Otherwise it gains one per missing column, as num1 does. Example: values[9]
                // shown, FactorUnit 1, FactorRoll 2, FactorAmountFi 1 and FactorStartTime 1, with
                // FactorEndTime 2 and values[11] failing the predicate, gives 3 + 1 + 1 = 5.
                int num3 = 3;
                if (displayInfo.FactorCount != 2 || displayInfo.FactorDuration != 2 || PersianFormatting.IsSpecialDayCode(values[9]))
                {
                    num3 += 2;

                    // In this branch FactorRoll 2 adds one when the FactorStartTime half is off
                    // and one when the end column is off. FactorAmountFi is not consulted.
                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        if (displayInfo.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(values[11]) && PersianFormatting.IsSpecialDayCode(values[14])))
                        {
                            num3++;
                        }
                        if (displayInfo.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(values[11]))
                        {
                            num3++;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        // In this branch FactorRoll 3 adds one when FactorAmountFi is 2, or
                        // DiscountUnit is 2, or values[11] fails IsSpecialDayCode. It then adds
                        // another when both halves of the second combined column are off.
                        if (displayInfo.FactorAmountFi == 2 || displayInfo.DiscountUnit == 2 || !PersianFormatting.IsSpecialDayCode(values[11]))
                        {
                            num3++;
                        }

                        if ((displayInfo.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(values[11]) && PersianFormatting.IsSpecialDayCode(values[14])))
                            && (displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(values[11])))
                        {
                            num3 += 1;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        // FactorRoll 4 applies the same two tests as FactorRoll 3 in this branch,
                        // with ShopPrice in place of DiscountUnit.
                        if (displayInfo.FactorAmountFi == 2 || displayInfo.ShopPrice == 2 || !PersianFormatting.IsSpecialDayCode(values[11]))
                        {
                            num3++;
                        }

                        if ((displayInfo.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(values[11]) && PersianFormatting.IsSpecialDayCode(values[14])))
                            && (displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(values[11])))
                        {
                            num3 += 1;
                        }
                    }
                }
                else
                {
                    // When the values[9] line is shown, num3 follows the num1 rules for the
                    // FactorUnit column and the mode-specific columns. FactorRow,
                    // FactorProductCode and FactorCount are left out of this count.
                    if (displayInfo.FactorUnit != 2)
                    {
                        num3 += 1;
                    }
                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        if (displayInfo.FactorAmountFi != 2)
                        {
                            if (displayInfo.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(values[11]) && PersianFormatting.IsSpecialDayCode(values[14])))
                            {
                                num3 += 1;
                            }
                        }
                        if (displayInfo.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(values[11]))
                        {
                            num3 += 1;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        if (displayInfo.FactorAmountFi != 2)
                        {
                            if (displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(values[11]))
                            {
                                num3 += 1;
                            }
                        }
                        if ((displayInfo.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(values[11]) && PersianFormatting.IsSpecialDayCode(values[14])))
                            && (displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(values[11])))
                        {
                            num3 += 1;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        if (displayInfo.FactorAmountFi != 2)
                        {
                            if (displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(values[11]))
                            {
                                num3 += 1;
                            }
                        }
                        if (displayInfo.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(values[11]) && PersianFormatting.IsSpecialDayCode(values[14])))
                        {
                            if (displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(values[11]))
                            {
                                num3 += 1;
                            }
                        }
                    }
                }
                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559526325));
                // num3 goes into the opening fragment, followed by captions[3] in fonts[3]. Unlike
                // most captions, captions[3] is not passed through LocalizeNumberDigits.
                stringBuilder.Append(StringResources.StringDecoder.Get2(1555794134 ^ 1555645152) + num3.ToString() + StringResources.StringDecoder.Get2(1579309698 ^ 1579201156) + ApplyFont(fonts[3], captions[3]) + StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647137541));

                // values[9] goes through LocalizeNumberSeparators rather than
                // LocalizeNumberDigits. The fragment that follows depends on which of the unit,
                // amount and mode-specific flags are set.
                if (displayInfo.FactorCount == 2 && displayInfo.FactorDuration == 2 && !PersianFormatting.IsSpecialDayCode(values[9]))
                {
                    stringBuilder.Append(StringResources.StringDecoder.Get2(564380650 ^ 564201494) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(values[9])) + StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647137541));

                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        // The FactorRoll 2 choice is checked in order: unit and amount together,
                        // then unit alone, then amount alone, where amount counts only while the
                        // FactorStartTime half is off. If none of these applies, nothing follows
                        // values[9].
                        if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2
                            && (displayInfo.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(values[11]) && PersianFormatting.IsSpecialDayCode(values[14]))))
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(176115720 ^ 176011308));
                        }
                        else if (displayInfo.FactorUnit == 2)
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(-317707171 ^ -317537227));
                        }
                        else if (displayInfo.FactorAmountFi == 2 && (displayInfo.FactorStartTime != 2 || (PersianFormatting.IsSpecialDayCode(values[11]) && PersianFormatting.IsSpecialDayCode(values[14]))))
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(2047778793 ^ 2047637377));
                        }

                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        // For FactorRoll 3, one fragment is used when FactorUnit, FactorAmountFi
                        // and DiscountUnit are all 2. A second is used when at least one but not
                        // all are 2. None gives no fragment.
                        if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 && displayInfo.DiscountUnit == 2)
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077491901));
                        }
                        else if (displayInfo.FactorUnit == 2 || displayInfo.FactorAmountFi == 2 || displayInfo.DiscountUnit == 2)
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649721863));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        // FactorRoll 4 makes the same all/some/none choice with ShopPrice as the
                        // third flag.
                        if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 && displayInfo.ShopPrice == 2)
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(-1218831053 ^ -1218906857));
                        }
                        else if (displayInfo.FactorUnit == 2 || displayInfo.FactorAmountFi == 2 || displayInfo.ShopPrice == 2)
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(-778106205 ^ -778181941));
                        }
                    }
                }
                // The summary repeats the combined-column values. values[10] stands for the
                // FactorStartTime half and values[13] for the end or second half, gated by the
                // same tests as the header and rows. In FactorRoll 2 they go through
                // LocalizeNumberSeparators and are written as separate pieces.
                if (Utils.DisplayData.FactorRoll == 2)
                {
                    if (displayInfo.FactorStartTime == 2)
                    {
                        if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                        {
                            stringBuilder.Append(StringResources.StringDecoder.Get2(102974910 ^ 102862402) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(values[10])) + StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850601458));
                        }
                    }
                    if (displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                    {
                        stringBuilder.Append(StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 15776404) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(values[13])) + StringResources.StringDecoder.Get2(1394496017 ^ 1394537247));
                    }
                }
                else if (Utils.DisplayData.FactorRoll == 3)
                {
                    // For FactorRoll 3, values[10] and values[13] share one piece, with a
                    // separator only when both halves are shown. Here they are passed through
                    // LocalizeNumberDigits instead of LocalizeNumberSeparators.
                    if (displayInfo.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14])) || displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                    {
                        stringBuilder.Append(StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863299751));
                        if (displayInfo.FactorStartTime == 2)
                        {
                            if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                            {
                                stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[10])));
                            }
                        }
                        if (displayInfo.FactorStartTime == 2)
                        {
                            if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                            {
                                if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                {
                                    stringBuilder.Append(StringResources.StringDecoder.Get2(-778106205 ^ -778064905));
                                }
                            }
                        }
                        if (displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                        {
                            stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[13])));
                        }

                        stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121925674));
                    }
                }
                else if (Utils.DisplayData.FactorRoll == 4)
                {
                    // FactorRoll 4 builds the same shared piece as FactorRoll 3, with ShopPrice
                    // deciding whether values[13] appears.
                    if (displayInfo.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14])) || displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                    {
                        stringBuilder.Append(StringResources.StringDecoder.Get2(-583855799 ^ -583935307));
                        if (displayInfo.FactorStartTime == 2)
                        {
                            if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                            {
                                stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[10])));
                            }
                        }
                        if (displayInfo.FactorStartTime == 2)
                        {
                            if (!PersianFormatting.IsSpecialDayCode(values[11]) || !PersianFormatting.IsSpecialDayCode(values[14]))
                            {
                                if (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                                {
                                    stringBuilder.Append(StringResources.StringDecoder.Get2(-988135319 ^ -988094147));
                                }
                            }
                        }
                        if (displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(values[11]))
                        {

                            stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[13])));
                        }

                        stringBuilder.Append(StringResources.StringDecoder.Get2(564380650 ^ 564355812));
                    }
                }
                // The last summary piece shows values[3], preceded by values[14] and a separator
                // under the FactorServiceFi condition used for the service column. This keeps the
                // summary aligned with that column's two-part cells.
                stringBuilder.Append(StringResources.StringDecoder.Get2(-213156707 ^ -213272735));

                if (displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(values[14]))
                {
                    stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[14])));
                    stringBuilder.Append(StringResources.StringDecoder.Get2(~1463199591 ^ -1463158324));
                }
                stringBuilder.Append(ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[3])));
                stringBuilder.Append(StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811119247));
                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028818238));
            }
            // values[4] and values[5] get their own lines whenever they fail IsSpecialDayCode.
            // These are the same tests that can turn on the summary block above.
            if (!PersianFormatting.IsSpecialDayCode(values[4]))
            {
                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201772893) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(captions[4])) + StringResources.StringDecoder.Get2(-914008597 ^ -913851151) + PersianFormatting.LocalizeNumberSeparators(values[4]) + StringResources.StringDecoder.Get2(-303464120 ^ -303488150));
            }
            if (!PersianFormatting.IsSpecialDayCode(values[5]))
            {
                stringBuilder.Append(StringResources.StringDecoder.Get2(1876806811 ^ 1876895667) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(captions[5])) + StringResources.StringDecoder.Get2(~1779643806 ^ -1779555461) + PersianFormatting.LocalizeNumberSeparators(values[5]) + StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647136809));
            }
            // The captions[6] and values[6] line has no condition. Unlike the lines just above,
            // the value here is also wrapped in fonts[3].
            stringBuilder.Append(StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481313810) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(captions[6])) + StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866554235) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[6])) + StringResources.StringDecoder.Get2(-321811407 ^ -321835501));
            // Shown only when FactorAmountFi... no: shown only when FactorAmountLetter is 2, using
            // captions[7] and values[7], with only the caption carrying a font.
            if (displayInfo.FactorAmountLetter == 2)
            {
                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1607777248) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(captions[7])) + StringResources.StringDecoder.Get2(1156651636 ^ 1156657720) + PersianFormatting.LocalizeNumberDigits(values[7]) + StringResources.StringDecoder.Get2(1615516116 ^ 1615492086));
            }
            // values[12] is read only when ShowYourProfit is 2, and the line appears only if
            // values[12] also fails IsSpecialDayCode.
            if (displayInfo.ShowYourProfit == 2 && !PersianFormatting.IsSpecialDayCode(values[12]))
            {
                stringBuilder.Append(StringResources.StringDecoder.Get2(2121695152 ^ 2121569432) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberSeparators(captions[12])) + StringResources.StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278338234) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[12])) + StringResources.StringDecoder.Get2(48350555 ^ 48326521));
            }
            // extraText is added as given, with no font and no digit localization, between the
            // totals and the debtor lines. A null extraText adds nothing.
            stringBuilder.Append(extraText);

            // Only captions.Count is checked. values must also reach index 16, and reach index 17
            // when both debtor flags are 2, since captions[17] and values[17] are read at 797.
            if (captions.Count > 16)
            {
                if (displayInfo.FactorDebtor == 2)
                {
                    stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1222024804) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(captions[16])) + StringResources.StringDecoder.Get2(-2025282747 ^ -2025174361) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(values[16])) + StringResources.StringDecoder.Get2(223768260 ^ 223792358));
                }
                // When FactorDebtor and FactorDebtorLetter are both 2, index 17 gets the second
                // line. When only FactorDebtorLetter is 2, index 16 is written with the fragments
                // of this second kind of line instead of the ones at 793.
                if (displayInfo.FactorDebtor == 2 && displayInfo.FactorDebtorLetter == 2)
                {
                    stringBuilder.Append(StringResources.StringDecoder.Get2(-1857935498 ^ -1858024230) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(captions[17])) + StringResources.StringDecoder.Get2(720940510 ^ 720930194) + PersianFormatting.LocalizeNumberDigits(values[17]) + StringResources.StringDecoder.Get2(-1166804069 ^ -1166845511));
                }
                else if (displayInfo.FactorDebtorLetter == 2)
                {
                    stringBuilder.Append(StringResources.StringDecoder.Get2(-1300382216 ^ -1300277676) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(captions[16])) + StringResources.StringDecoder.Get2(1891894455 << 1 ^ -511172318) + PersianFormatting.LocalizeNumberDigits(values[16]) + StringResources.StringDecoder.Get2(-125180007 ^ -125221445));
                }
            }
            // Skipped when FactorDesc is not 2 or values[8] is the empty string. Otherwise one
            // Get2 fragment inside values[8] is replaced by another before digit localization.
            if (displayInfo.FactorDesc == 2 && values[8] != "")
            {
                stringBuilder.Append(StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189650042) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(captions[8])) + StringResources.StringDecoder.Get2(1308798499 ^ 1308788335) + PersianFormatting.LocalizeNumberDigits(values[8].Replace(StringResources.StringDecoder.Get2(304955306 ^ 304961446), StringResources.StringDecoder.Get2(1035180567 ^ 1035156291))) + StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315094579));
            }
            // SignDescList[1] is indexed directly, so the list needs at least two entries. Its
            // Desc goes through the same kind of fragment replacement as values[8].
            if (displayInfo.SignDescList[1].DescEnable && displayInfo.SignDescList[1].Desc != "")
            {
                stringBuilder.Append(StringResources.StringDecoder.Get2(-125180007 ^ -125105239) + PersianFormatting.LocalizeNumberDigits(displayInfo.SignDescList[1].Desc.Replace(StringResources.StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1611026608), StringResources.StringDecoder.Get2(1394496017 ^ 1394537285))) + StringResources.StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104343505));
            }
            // values[15] is read only when TpUID is 2 and is written only when it is not the empty
            // string.
            if (displayInfo.TpUID == 2 && values[15] != "")
            {
                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278339476) + ApplyFont(fonts[3], PersianFormatting.LocalizeNumberDigits(captions[15])) + StringResources.StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69009860) + PersianFormatting.LocalizeNumberDigits(values[15]) + StringResources.StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243982363));
            }


            // js2 starts as a fixed fragment. When SignDigitalEnable is set, js2 is rebuilt from
            // width * 0.4 and AppConfiguration.AppDirectory. The number is formatted by
            // double.ToString in the current culture; for example, a width of 74 gives 29.6.
            if (displayInfo.SignDescList[1].SignEnable)
            {
                string js2 = StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974230770);
                if (displayInfo.SignDescList[1].SignDigitalEnable)
                {
                    js2 = StringResources.StringDecoder.Get2(-125180007 ^ -125104691) + (width * 0.4).ToString() + StringResources.StringDecoder.Get2(-778106205 ^ -778182611) + AppConfiguration.AppDirectory + StringResources.StringDecoder.Get2(1249832216 ^ 1249649284);
                }
                // Whether the title contains a particular fragment decides the signature layout.
                // In this layout js2 always follows Sign1. In the other layout, js2 follows Sign2
                // when SignCount is 2 to 4. A SignCount outside 1 to 4 writes no signature lines
                // in either layout.
                if (title.Contains(StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410173215)))
                {
                    if (displayInfo.SignDescList[1].SignCount == 1)
                    {
                        stringBuilder.Append(StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1606028228) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(~1779643806 ^ -1779668171) + js2 + StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863293051));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 2)
                    {
                        stringBuilder.Append(StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1810969053) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(102974910 ^ 103015658) + js2 + StringResources.StringDecoder.Get2(~-837411601 ^ 837487974) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(1249832216 ^ 1249656350));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 3)
                    {
                        // With three signatures, Sign1, js2 and Sign2 make one line and Sign3 gets
                        // a line of its own.
                        stringBuilder.Append(StringResources.StringDecoder.Get2(-929602541 ^ -929724337) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(-125180007 ^ -125221171) + js2 + StringResources.StringDecoder.Get2(~1779643806 ^ -1779555305) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(1527906438 ^ 1527829376));

                        stringBuilder.Append(StringResources.StringDecoder.Get2(564380650 ^ 564211638) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(2121695152 ^ 2121568312));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 4)
                    {
                        // With four signatures, two lines are written, each holding two names, and
                        // js2 sits after Sign1 on the first line.
                        stringBuilder.Append(StringResources.StringDecoder.Get2(1579309698 ^ 1579202270) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(-939854242 ^ -939895030) + js2 + StringResources.StringDecoder.Get2(1579309698 ^ 1579201780) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586389513));
                        stringBuilder.Append(StringResources.StringDecoder.Get2(2121695152 ^ 2121569260) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(-1423258344 << 6 ^ -894322930) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign4) + StringResources.StringDecoder.Get2(969334008 ^ 969150462));
                    }
                }
                else if (displayInfo.SignDescList[1].SignCount == 1)
                {
                    // In the other layout, a single signature is written with js2 right after
                    // Sign1, as in the matching case above.
                    stringBuilder.Append(StringResources.StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244128357) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(825172446 ^ 825196682) + js2 + StringResources.StringDecoder.Get2(-299622970 ^ -299437850));
                }
                else if (displayInfo.SignDescList[1].SignCount == 2)
                {
                    // With two signatures, both names come first and js2 is placed after Sign2.
                    stringBuilder.Append(StringResources.StringDecoder.Get2(-1868936798 >> 1 ^ -934295411) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(969334008 ^ 969158134) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35521701) + js2 + StringResources.StringDecoder.Get2(537376840 ^ 537336426));
                }
                else if (displayInfo.SignDescList[1].SignCount == 3)
                {
                    stringBuilder.Append(StringResources.StringDecoder.Get2(-929602541 ^ -929724337) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(720940510 ^ 721050832) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912855828) + js2 + StringResources.StringDecoder.Get2(223768260 ^ 223792358));

                    stringBuilder.Append(StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257613565) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(1308798499 ^ 1308639659));
                }
                else if (displayInfo.SignDescList[1].SignCount == 4)
                {
                    // With four signatures, js2 follows Sign2 on the first line, and Sign3 and
                    // Sign4 share the second line.
                    stringBuilder.Append(StringResources.StringDecoder.Get2(483099668 ^ 482961480) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign1) + StringResources.StringDecoder.Get2(-450545538 ^ -450377360) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign2) + StringResources.StringDecoder.Get2(340096699 ^ 340121583) + js2 + StringResources.StringDecoder.Get2(-914008597 ^ -913967159));
                    stringBuilder.Append(StringResources.StringDecoder.Get2(-545115440 ^ -545202548) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign3) + StringResources.StringDecoder.Get2(168982294 ^ 168855064) + ApplyFont(fonts[3], displayInfo.SignDescList[1].Sign4) + StringResources.StringDecoder.Get2(-360762021 ^ -360847779));
                }
            }
            // This fragment is always written, whether or not any signature lines were added.
            stringBuilder.Append(StringResources.StringDecoder.Get2(1381694327 ^ 1381652763));
            // The contact block appears when Tel or Address is 3. js3 collects the telephone text
            // in fonts[1] and the address text in fonts[2], in that order. Only the telephone text
            // has its digits localized.
            if (displayInfo.Tel == 3 || displayInfo.Address == 3)
            {
                string js3 = "";
                if (displayInfo.Tel == 3)
                {
                    js3 = js3 + ApplyFont(fonts[1], PersianFormatting.LocalizeNumberDigits(displayInfo.TelText)) + StringResources.StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121925748);
                }

                if (displayInfo.Address == 3)
                {
                    js3 = js3 + ApplyFont(fonts[2], displayInfo.AddressText) + StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -25104053);
                }
                stringBuilder.Append(StringResources.StringDecoder.Get2(-299622970 ^ -299581626));
                stringBuilder.Append(StringResources.StringDecoder.Get2(1876806811 ^ 1876892301) + js3 + StringResources.StringDecoder.Get2(-914008597 ^ -913967899));
                stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075326006));
            }
            // When PrintDate is 2, a print-time line is added. js4 defaults to one fragment and is
            // replaced when PrintDateColor is 1. The js string from BuildFishHeader is placed next
            // to it.
            if (displayInfo.PrintDate == 2)
            {
                string js4 = StringResources.StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193967576);
                if (displayInfo.PrintDateColor == 1)
                {
                    js4 = StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110402012);
                }

                stringBuilder.Append(StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35523587) + js4 + StringResources.StringDecoder.Get2(102974910 ^ 103018434) + js + StringResources.StringDecoder.Get2(-1685278616 ^ -1685316880));
                stringBuilder.Append(StringResources.StringDecoder.Get2(223768260 ^ 223790186));
                // The time comes from DateTime.Now with a Get2 format string. The date comes from
                // PersianFormatting.FormatDateDisplay(DateTime.Today), which reads the clock a
                // second time. Both results have their digits localized.
                stringBuilder.Append(StringResources.StringDecoder.Get2(-1105873325 ^ -1105912555) + PersianFormatting.LocalizeNumberDigits(DateTime.Now.ToString(StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189765934))) + StringResources.StringDecoder.Get2(1555794134 ^ 1555768218) + PersianFormatting.LocalizeNumberDigits(PersianFormatting.FormatDateDisplay(DateTime.Today)));
                stringBuilder.Append(StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40444584));
            }
            // js from BuildFishHeader appears again in the closing block, so the header call's
            // second output affects both the print-date line and the closing.
            stringBuilder.Append(StringResources.StringDecoder.Get2(-765252198 ^ -765229328) + js + StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605913522));
            stringBuilder.Append(StringResources.StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193951264));
            // AppConfiguration.LookupTextFour is placed between fixed fragments as read, with no
            // font or localization.
            stringBuilder.Append(StringResources.StringDecoder.Get2(558172860 ^ 558211090) + AppConfiguration.LookupTextFour + StringResources.StringDecoder.Get2(2121695152 ^ 2121719750));
            stringBuilder.Append(StringResources.StringDecoder.Get2(1308798499 ^ 1308757105));
            stringBuilder.Append(StringResources.StringDecoder.Get2(1555794134 ^ 1555770042));
            stringBuilder.Append(StringResources.StringDecoder.Get2(-1105873325 ^ -1105906333));
            // Returns the joined text. This method writes nothing back to displayInfo or to the
            // caller's lists.
            return stringBuilder.ToString();
        }
    }
}
