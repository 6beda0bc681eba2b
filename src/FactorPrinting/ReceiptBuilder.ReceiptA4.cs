/*
 * Builds one receipt as an HTML string by appending pieces to a StringBuilder in a fixed order.
 * The order is: style and fonts, page heading, number, date and third info rows, a column-header
 * row, one row per item, an optional summary row, totals and optional text rows, the caller's
 * footer, signatures, a contact strip and a closing footer. Which cells appear depends on settings
 * read from ValdaLor.Code.Utils.DisplayData, most of them compared with 2, and on a per-paper mode
 * that picks one of three optional columns. Some cells are also dropped when
 * PersianDateHelper.IsSpecialDayName is true for a FaText entry. The width and span counters
 * computed early must agree with the cells emitted later, so the header, item rows and summary row
 * all repeat the same conditions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

using PersianDateTools;
using StringTable = StringConstantDecoder.StringTable;

namespace FactorPrinting
{
    internal partial class ReceiptBuilder : BaseReportBuilder
    {
        /// <summary>
        /// ColumnList labels the columns of AllRows by position. EnText and FaText are parallel
        /// label/value lists read by fixed index: 0 to 15, plus 16 and 17 when EnText has more than
        /// 16 entries. Both must be long enough for every index the active settings reach. Footer
        /// is inserted verbatim after the totals block, and the finished HTML is returned.
        /// </summary>
        public static string BuildReceipt(string FactorPage, List<string> ColumnList, List<string[]> AllRows, bool isA4
            , List<string> EnText, List<string> FaText, string Footer)
        {
            // Settings object used for most visibility checks; the paper-mode checks further down
            // read ValdaLor.Code.Utils.DisplayData directly instead.
            ValdaLor.Code.DisplayInfo displayInfo = ValdaLor.Code.Utils.DisplayData;
            string AmountLetter = "";
            Font[] Fonts = new Font[5];
            StringBuilder html = new StringBuilder();
            // GetHtmlStyle returns the opening style and fills two out parameters: the Fonts
            // array, which replaces the one allocated above, and AmountLetter, which is later
            // handed to GetFooter. Fonts[3] formats labels, headings and totals; Fonts[4] formats
            // item-row values.
            html.Append(GetHtmlStyle(isA4, out Fonts, out AmountLetter));
            // The first heading piece is wrapped in the Fonts[4] tag produced by FontTag, not by
            // FontText.
            html.Append(StringTable.Get(392541056 ^ 392547408) + FontTag(Fonts[4]) + StringTable.Get(-262508983 ^ -262476185));
            html.Append(StringTable.Get(987454927 ^ 987364577));
            html.Append(StringTable.Get(-183353815 ^ -183321005));
            // FactorPage is shown in display digits via NumberForDisplay; its raw text is tested
            // again for "الف" when choosing the signature layout.
            html.Append(StringTable.Get(unchecked(-(-110542198) ^ 110369846)) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(FactorPage)) + StringTable.Get(unchecked(-1484832863 - -2098514757 ^ 613709224)));
            html.Append(StringTable.Get(unchecked(531635824 - -1543998111 ^ 2075601309)));
            html.Append(StringTable.Get(1890519778 ^ 1890552472));
            // The number and date cells share 11 columns: 5 and 6 when both are shown. When one of
            // them is not shown, the other takes all 11. Example: FactorNumber 2 and FactorDate 1
            // give NumberColSpan 11, and the date cell is skipped.
            int NumberColSpan = 5;
            int DateColSpan = 6;
            // DateColSpan widens because the number cell will be missing, which is why each span
            // checks the other cell's setting.
            if (displayInfo.FactorNumber != 2)
            {
                DateColSpan = 11;
            }
            if (displayInfo.FactorDate != 2)
            {
                NumberColSpan = 11;
            }
            if (displayInfo.FactorNumber == 2)
            {
                // Number cell: the EnText[0] label goes through FontText in Fonts[3], and the
                // FaText[0] value follows as plain text.
                html.Append(StringTable.Get(-1939415178 << 1 ^ 416227216) + NumberColSpan.ToString() + StringTable.Get(unchecked(-2010445856 - -951348322 ^ -1059203624)) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(EnText[0])) + PersianDateHelper.NumberForDisplay(FaText[0]) + StringTable.Get(-480391698 ^ -480398688));
            }
            if (displayInfo.FactorDate == 2)
            {
                // Date cell, built from the index 1 pair with the same label-then-value layout as
                // the number cell.
                html.Append(StringTable.Get(unchecked(-1076932506 - 1012060963 ^ -2088838081)) + DateColSpan.ToString() + StringTable.Get(-181157355 ^ 2104677707 ^ -2008828220) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(EnText[1])) + PersianDateHelper.NumberForDisplay(FaText[1]) + StringTable.Get(-1163941655 ^ -1163929689));
            }
            html.Append(StringTable.Get(unchecked(440283672 + 2142834922 ^ -1711815792)));
            html.Append(StringTable.Get(-262508983 ^ -262476237));
            // The index 2 pair is emitted regardless of any setting.
            html.Append(StringTable.Get(679978261 ^ 710212781 ^ 47315024) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(EnText[2])) + PersianDateHelper.NumberForDisplay(FaText[2]) + StringTable.Get(1086053820 ^ 1086038770));
            html.Append(StringTable.Get(1086053820 ^ 1086020910));
            // DescColSpan is later written as the description column's width percentage. It starts
            // at 1 and adds 1 for each optional column that will be hidden, plus 2 when the active
            // mode's extra column is hidden. Example: row number and product code hidden,
            // everything else shown, gives 1+1+1 = 3, so width=3%. Each condition is the exact
            // negation of the one that emits that column's header cell.
            int DescColSpan = 1;
            if (displayInfo.FactorRow != 2) DescColSpan++;
            if (displayInfo.FactorProductCode != 2) DescColSpan++;
            if (displayInfo.FactorCount != 2) DescColSpan++;
            if (displayInfo.FactorUnit != 2) DescColSpan++;
            if (displayInfo.FactorAmountFi != 2) DescColSpan++;
            // The start-time column counts as hidden either through its setting or when
            // IsSpecialDayName is true for FaText[11]. The same FaText[11] test also gates all
            // mode-dependent columns, while FaText[14] gates the tax column.
            if (displayInfo.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(FaText[11]))
                DescColSpan++;
            if (displayInfo.FactorServiceFi != 2 || PersianDateHelper.IsSpecialDayName(FaText[14]))
                DescColSpan++;
            // The mode is FactorA4 when isA4 is true and FactorA5 otherwise; && binds tighter than
            // ||, so each side pairs the paper flag with its own setting. Values 2, 3 and 4 select
            // the column governed by FactorEndTime, DiscountUnit or ShopPrice respectively. Any
            // other value selects none.
            if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 2)
            {
                // In mode 2 the hidden column adds 2, not 1. Example: mode 2 with FactorEndTime
                // not 2, everything else shown, gives DescColSpan 1+2 = 3.
                if (displayInfo.FactorEndTime != 2 || PersianDateHelper.IsSpecialDayName(FaText[11]))
                    DescColSpan += 2;
            }
            else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 3)
            {
                if (displayInfo.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(FaText[11]))
                    DescColSpan += 2;
            }
            else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 4)
            {
                if (displayInfo.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(FaText[11]))
                    DescColSpan += 2;
            }
            html.Append(StringTable.Get(1890519778 ^ 1890552472));
            // Header row: each label in ColumnList is compared with known labels. A cell is
            // appended only when its setting is 2 and its FaText test is false, except for the
            // description and total columns, which are always emitted. A label that matches
            // nothing adds no cell.
            foreach (string col in ColumnList)
            {
                if (col == "ردیف")
                {
                    if (displayInfo.FactorRow == 2)
                    {
                        // Header cells other than the description use fixed percentage widths (4,
                        // 8, 10, 12, 15 or 30) that do not depend on DescColSpan.
                        html.Append("<td align=\"center\" width=\"4%\"> <font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                    }
                }
                else if (col == "کد کالا")
                {
                    if (displayInfo.FactorProductCode == 2)
                    {
                        html.Append("<td align=\"center\" width=\"8%\"> <font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                    }
                }
                else if (col == "شرح کالا" || col == "کالا/خدمات" || col == "موضوع خدمت" || col == "شرح خدمت")
                {
                    // The description header takes DescColSpan as its width, so it grows as other
                    // columns are hidden.
                    html.Append("<td width=" + DescColSpan.ToString() + "% align=\"center\"><font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                }
                else if (col == StringTable.Get(-1560222357 >> 4 ^ -97505554) || col == StringTable.Get(1747864733 ^ 162316565 ^ 1635954268))
                {
                    if (displayInfo.FactorCount == 2)
                    {
                        html.Append("<td align=\"center\" width=\"8%\"> <font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                    }
                }
                else if (col == "واحد/نرخ")
                {
                    if (displayInfo.FactorUnit == 2)
                    {
                        html.Append("<td align=\"center\" width=\"8%\"><font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                    }
                }
                else if (col == StringTable.Get(unchecked(531635824 - -1543998111 ^ 2075625949)))
                {
                    if (displayInfo.FactorAmountFi == 2)
                    {
                        html.Append("<td align=\"center\" width=\"10%\"><font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                    }
                }
                else if (col == "مدت خدمت")
                {
                    if (displayInfo.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                    {
                        html.Append("<td align=\"center\" width=\"12%\"><font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                    }
                }
                else if ((col == "تخفیف" || col == "مبلغ تخفیف") && (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 2))
                {
                    // These two labels match only in mode 2; in other modes the same label falls
                    // through to the later branches.
                    if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                    {
                        html.Append("<td align=\"center\" width=\"30%\"><font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                    }
                }
                else if (col == StringTable.Get(-1476529589 ^ -1476537693) && (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 3))
                {
                    // Mode 3 variant, shown only when DiscountUnit is 2 and FaText[11] is not
                    // flagged.
                    if (displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                    {
                        html.Append("<td align=\"center\" width=\"10%\"><font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                    }
                }
                else if (col == StringTable.Get(unchecked(67220840 - -526798340 ^ 594027116)) && (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 4))
                {
                    // Mode 4 variant, shown only when ShopPrice is 2 and FaText[11] is not
                    // flagged.
                    if (displayInfo.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                    {
                        html.Append("<td align=\"center\" width=\"12%\"><font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                    }
                }
                else if (col == StringTable.Get(unchecked(-2010445856 - -951348322 ^ -1059105410)))
                {
                    // This column's visibility follows the mode: mode 2 checks FactorEndTime, mode
                    // 3 checks DiscountUnit and mode 4 checks ShopPrice, each together with the
                    // FaText[11] test. Each mode uses its own StringTable pieces around the label.
                    if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 2)
                    {
                        if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                        {
                            html.Append(StringTable.Get(328235732 ^ 328391128) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + StringTable.Get(-920743133 ^ -920720275));
                        }
                    }
                    else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 3)
                    {
                        if (displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                        {
                            html.Append(StringTable.Get(~-655756775 ^ 655666922) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + StringTable.Get(-1163941655 ^ -1163929689));
                        }
                    }
                    else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 4) && (displayInfo.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11])))
                    {
                        html.Append(StringTable.Get(987454927 ^ 987365059) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + StringTable.Get(-2036258087 ^ -2036247145));
                    }
                }
                else if (col == displayInfo.TaxText)
                {
                    // The tax column is found by comparing against displayInfo.TaxText rather than
                    // a fixed label. It is hidden by FactorServiceFi or by the FaText[14] test.
                    if (displayInfo.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(FaText[14]))
                    {
                        html.Append("<td align=\"center\" width=\"10%\"><font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                    }
                }
                else if (col == "مبلغ کل" + ValdaLor.Controls.CurrencyLabel.Currency + "")
                {
                    // The total label includes the current CurrencyLabel.Currency text, so
                    // ColumnList must be built with the same currency text for this cell to match.
                    html.Append("<td align=\"center\" width=\"15%\"><font size=5px>" + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(col)) + "</font></td>");
                }
            }
            // Closes the header row; the StringTable piece after it is appended before any item
            // row.
            html.Append("</tr>");
            html.Append(StringTable.Get(-1411338596 ^ -1411248718));
            // Item rows run each row through the same label tests as the header, so a value cell
            // is emitted exactly where a header cell was. An empty AllRows emits no rows and never
            // reads AllRows[0].
            for (int i = 0; i < AllRows.Count; i++)
            {
                html.Append("<tr>");
                // The column count comes from the first row and is also used to index ColumnList.
                // ColumnList and every row therefore need at least AllRows[0].Length entries.
                for (int j = 0; j < AllRows[0].Length; j++)
                {
                    if (ColumnList[j] == "ردیف")
                    {
                        if (displayInfo.FactorRow == 2)
                        {
                            // Item values use Fonts[4], while the header used Fonts[3].
                            html.Append("<td align=\"center\" > <font size=4px>" + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                        }
                    }
                    else if (ColumnList[j] == "کد کالا")
                    {
                        if (displayInfo.FactorProductCode == 2)
                        {
                            html.Append("<td align=\"center\"> <font size=4px>" + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                        }
                    }
                    else if (ColumnList[j] == "شرح کالا" || ColumnList[j] == "کالا/خدمات" || ColumnList[j] == "موضوع خدمت" || ColumnList[j] == "شرح خدمت")
                    {
                        // The description cell repeats DescColSpan as its width so it stays
                        // aligned with the header.
                        html.Append(StringTable.Get(-476868063 ^ -477023395) + DescColSpan.ToString() + StringTable.Get(~-21587197 ^ 21568404) + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                    }
                    else if (ColumnList[j] == StringTable.Get(unchecked(480949236 + 2061011894 ^ -1753014510)) || ColumnList[j] == StringTable.Get(-1492452662 ^ -1492461282))
                    {
                        if (displayInfo.FactorCount == 2)
                        {
                            html.Append("<td align=\"center\"><font size=4px>" + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                        }
                    }
                    else if (ColumnList[j] == "واحد/نرخ")
                    {
                        if (displayInfo.FactorUnit == 2)
                        {
                            html.Append("<td align=\"center\"> <font size=4px>" + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                        }
                    }
                    else if (ColumnList[j] == StringTable.Get(1086053820 ^ 1086061934))
                    {
                        if (displayInfo.FactorAmountFi == 2)
                        {
                            html.Append("<td align=\"center\"><font size=4px>" + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                        }
                    }
                    else if (ColumnList[j] == "مدت خدمت")
                    {
                        if (displayInfo.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                        {
                            html.Append("<td align=\"center\"><font size=4px>" + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                        }
                    }
                    else if ((ColumnList[j] == "تخفیف" || ColumnList[j] == "مبلغ تخفیف") && (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 2))
                    {
                        if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                        {
                            html.Append("<td align=\"center\"><font size=4px>" + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                        }
                    }
                    else if (ColumnList[j] == StringTable.Get(~-655756775 ^ 655764750) && (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 3))
                    {
                        if (displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                        {
                            html.Append("<td align=\"center\"><font size=4px>" + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                        }
                    }
                    else if (ColumnList[j] == StringTable.Get(342601997 >> 3 ^ 42817313) && (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 4))
                    {
                        if (displayInfo.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                        {
                            html.Append("<td align=\"center\"> <font size=4px>" + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                        }
                    }
                    else if (ColumnList[j] == StringTable.Get(1860433567 ^ 1860425635))
                    {
                        // The mode split mirrors the header branch exactly; if the two branches
                        // differ, a header and its values end up in different columns.
                        if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 2)
                        {
                            if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                            {
                                html.Append(StringTable.Get(unchecked(417975480 + -1916561644 ^ -1498431346)) + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + StringTable.Get(-543679050 ^ -1825692186 ^ 1287014174));
                            }
                        }
                        else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 3)
                        {
                            if (displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                            {
                                html.Append(StringTable.Get(~-180743150 ^ 180832431) + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + StringTable.Get(~331113811 ^ -331094558));
                            }
                        }
                        else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 4) && (displayInfo.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11])))
                        {
                            html.Append(StringTable.Get(unchecked(-2010445856 - -951348322 ^ -1059203328)) + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + StringTable.Get(~-1909933156 ^ 1909930797));
                        }
                    }
                    else if (ColumnList[j] == displayInfo.TaxText)
                    {
                        if (displayInfo.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(FaText[14]))
                        {
                            html.Append("<td align=\"center\"><font size=4px>" + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                        }
                    }
                    else if (ColumnList[j] == "مبلغ کل" + ValdaLor.Controls.CurrencyLabel.Currency + "")
                    {
                        html.Append("<td align=\"center\"> <font size=4px>" + FontText(Fonts[4], PersianDateHelper.NumberForDisplay(AllRows[i][j])) + "</font></td>");
                    }
                }
                // Each item row is closed after all its columns; hidden columns leave no
                // placeholder cell.
                html.Append("</tr>");
            }
            // isEmpty becomes true when any summary value is present: FaText[4] or FaText[5] not
            // flagged, the count/duration value, the tax value, or the active mode's extra value.
            // When it stays false, the whole summary row is skipped.
            bool isEmpty = false;
            if (!PersianDateHelper.IsSpecialDayName(FaText[4]))
            {
                isEmpty = true;
            }
            if (!PersianDateHelper.IsSpecialDayName(FaText[5]))
            {
                isEmpty = true;
            }
            if (displayInfo.FactorCount == 2 && displayInfo.FactorDuration == 2 && !PersianDateHelper.IsSpecialDayName(FaText[9]))
            {
                isEmpty = true;
            }
            if (displayInfo.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(FaText[14]))
            {
                isEmpty = true;
            }
            if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 2)
            {
                if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                {
                    isEmpty = true;
                }
            }
            else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 3) && displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
            {
                isEmpty = true;
            }
            else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 4) && displayInfo.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
            {
                isEmpty = true;
            }
            // Summary row: the leading label cell's colspan must cover every column before the
            // first value cell, so that each value sits under its own header.
            if (isEmpty)
            {
                // Example: count/duration shown, FactorUnit and FactorAmountFi shown, mode 2,
                // start time, tax and mode-2 column shown. No branch adds anything and ColSpan
                // stays 3.
                int ColSpan = 3;
                // Without the count/duration cell, the label takes a fixed extra span: 3 in mode
                // 2, 4 in modes 3 and 4. Example: count hidden and mode 3 with all other columns
                // shown gives 3+4 = 7.
                if (displayInfo.FactorCount != 2 || displayInfo.FactorDuration != 2 || PersianDateHelper.IsSpecialDayName(FaText[9]))
                {
                    if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 2)
                    {
                        ColSpan += 3;
                    }
                    else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 3)
                    {
                        ColSpan += 4;
                    }
                    else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 4)
                    {
                        ColSpan += 4;
                    }
                }
                else
                {
                    // With the count/duration cell present, each hidden column among FactorUnit,
                    // FactorAmountFi and the mode 3/4 extra column widens the label by 1.
                    if (displayInfo.FactorUnit != 2) ColSpan++;
                    if (displayInfo.FactorAmountFi != 2) ColSpan++;
                    if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 3)
                    {
                        if (displayInfo.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(FaText[11]))
                            ColSpan++;
                    }
                    else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 4)
                    {
                        if (displayInfo.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(FaText[11]))
                            ColSpan++;
                    }
                }
                // These additions apply in both branches: a hidden start-time or tax column adds
                // 1, a hidden mode-2 column adds 2, and a hidden mode 3/4 column adds 1. Example:
                // count shown, mode 3 and DiscountUnit not 2 gives 3+1+1 = 5.
                if (displayInfo.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(FaText[11]))
                    ColSpan++;
                if (displayInfo.FactorServiceFi != 2 || PersianDateHelper.IsSpecialDayName(FaText[14]))
                    ColSpan++;
                if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 2)
                {
                    if (displayInfo.FactorEndTime != 2 || PersianDateHelper.IsSpecialDayName(FaText[11]))
                        ColSpan += 2;
                }
                else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 3)
                {
                    if (displayInfo.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(FaText[11]))
                        ColSpan++;
                }
                else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 4)
                {
                    if (displayInfo.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(FaText[11]))
                        ColSpan++;
                }
                html.Append("<tr>");
                // The label cell carries EnText[3] and spans ColSpan columns.
                html.Append(StringTable.Get(2016924491 ^ 2016768567) + ColSpan.ToString() + StringTable.Get(1400989908 ^ 1401145914) + FontText(Fonts[3], EnText[3]) + StringTable.Get(unchecked(-1737359063 - 763331452 ^ 1794245347)));
                // Count/duration value FaText[9], formatted with FormatNumberForDisplay. Blank
                // cells then fill the shown columns that have no summary value.
                if (displayInfo.FactorCount == 2 && displayInfo.FactorDuration == 2 && !PersianDateHelper.IsSpecialDayName(FaText[9]))
                {
                    html.Append(StringTable.Get(-1593221174 ^ 734990394 ^ -1966805764) + FontText(Fonts[3], PersianDateHelper.FormatNumberForDisplay(FaText[9])) + StringTable.Get(-543679050 ^ -1825692186 ^ 1287014174));
                    if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 2)
                    {
                        // In mode 2, one blank is emitted for each shown column among FactorUnit
                        // and FactorAmountFi, giving 0, 1 or 2 cells.
                        if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2)
                        {
                            html.Append("<td>&nbsp;</td><td>&nbsp;</td>");
                        }
                        else if (displayInfo.FactorUnit == 2 || displayInfo.FactorAmountFi == 2)
                        {
                            html.Append("<td>&nbsp;</td>");
                        }
                    }
                    else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 3)
                    {
                        // Modes 3 and 4 also count the mode's extra column: three blanks when all
                        // three are shown, two when any two are shown, and one when any single
                        // setting is 2.
                        if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 && displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                        {
                            html.Append("<td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td>");
                        }
                        else if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 || displayInfo.FactorUnit == 2 && displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]) || displayInfo.FactorAmountFi == 2 && displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                        {
                            html.Append("<td>&nbsp;</td><td>&nbsp;</td>");
                        }
                        else if (displayInfo.FactorUnit == 2 || displayInfo.FactorAmountFi == 2 || displayInfo.DiscountUnit == 2)
                        {
                            html.Append("<td>&nbsp;</td>");
                        }
                    }
                    else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 4)
                    {
                        if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 && displayInfo.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                        {
                            html.Append("<td>&nbsp;</td><td>&nbsp;</td><td>&nbsp;</td>");
                        }
                        else if (displayInfo.FactorUnit == 2 && displayInfo.FactorAmountFi == 2 || displayInfo.FactorUnit == 2 && displayInfo.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]) || displayInfo.FactorAmountFi == 2 && displayInfo.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                        {
                            html.Append("<td>&nbsp;</td><td>&nbsp;</td>");
                        }
                        else if (displayInfo.FactorUnit == 2 || displayInfo.FactorAmountFi == 2 || displayInfo.ShopPrice == 2)
                        {
                            html.Append("<td>&nbsp;</td>");
                        }
                    }
                }
                // The start-time value is FaText[10], while its visibility test uses FaText[11].
                if (displayInfo.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                {
                    html.Append(StringTable.Get(987454927 ^ 987365059) + FontText(Fonts[3], PersianDateHelper.FormatNumberForDisplay(FaText[10])) + StringTable.Get(-517890780 ^ -517873046));
                }
                if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 2)
                {
                    if (displayInfo.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                    {
                        // Mode 2 emits two cells, FaText[11] then FaText[13]; modes 3 and 4 emit
                        // only FaText[13].
                        html.Append(StringTable.Get(-480391698 ^ -480284958) + FontText(Fonts[3], PersianDateHelper.FormatNumberForDisplay(FaText[11])) + StringTable.Get(-1492452662 ^ -1492482684));
                        html.Append(StringTable.Get(-1411338596 ^ -1411248752) + FontText(Fonts[3], PersianDateHelper.FormatNumberForDisplay(FaText[13])) + StringTable.Get(-512265813 ^ -512291099));
                    }
                }
                else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 3)
                {
                    if (displayInfo.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                    {
                        html.Append(StringTable.Get(19071223 ^ 18981883) + FontText(Fonts[3], PersianDateHelper.FormatNumberForDisplay(FaText[13])) + StringTable.Get(~-1729335 ^ 1711224));
                    }
                }
                else if (isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || !isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 4)
                {
                    if (displayInfo.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(FaText[11]))
                    {
                        html.Append(StringTable.Get(~-1729335 ^ 1622074) + FontText(Fonts[3], PersianDateHelper.FormatNumberForDisplay(FaText[13])) + StringTable.Get(1890519778 ^ 1890547116));
                    }
                }
                // The tax value is FaText[14], shown under the same test as the tax column.
                if (displayInfo.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(FaText[14]))
                {
                    html.Append(StringTable.Get(-133767536 ^ 36830804 ^ -97156152) + FontText(Fonts[3], PersianDateHelper.FormatNumberForDisplay(FaText[14])) + StringTable.Get(205717906 ^ 205749980));
                }
                // FaText[3] is always the last cell of the summary row.
                html.Append(StringTable.Get(-517940139 ^ -517832871) + FontText(Fonts[3], PersianDateHelper.FormatNumberForDisplay(FaText[3])) + StringTable.Get(-1939415178 << 1 ^ 416137634));
                html.Append("</tr>");
            }
            // Rows for the index 4 and 5 pairs, each emitted only when IsSpecialDayName is false
            // for its FaText value. These are the same tests that set isEmpty.
            if (!PersianDateHelper.IsSpecialDayName(FaText[4]))
            {
                html.Append(StringTable.Get(unchecked(407699611 + -1914905425 ^ -1507100334)) + FontText(Fonts[3], PersianDateHelper.FormatNumberForDisplay(EnText[4])) + StringTable.Get(14439196 ^ 138171648 ^ 149070526) + PersianDateHelper.FormatNumberForDisplay(FaText[4]) + StringTable.Get(~-1705848206 ^ 1705881071));
            }
            if (!PersianDateHelper.IsSpecialDayName(FaText[5]))
            {
                html.Append(StringTable.Get(-1070588509 ^ -1070417477) + FontText(Fonts[3], PersianDateHelper.FormatNumberForDisplay(EnText[5])) + StringTable.Get(-1087096609 ^ -1086940035) + PersianDateHelper.FormatNumberForDisplay(FaText[5]) + StringTable.Get(-288862673 ^ -497369080 ^ 210898501));
            }
            // The index 6 pair is emitted in every case, with both parts in Fonts[3].
            html.Append(StringTable.Get(~959779460 ^ -959952785) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(EnText[6])) + StringTable.Get(-512265813 ^ -512371469) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(FaText[6])) + StringTable.Get(-262508983 ^ -262476245));
            // The index 7 pair appears only when FactorAmountLetter is 2.
            if (displayInfo.FactorAmountLetter == 2)
            {
                html.Append(StringTable.Get(unchecked(-(1121222461) ^ -1121376953)) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(EnText[7])) + StringTable.Get(-520150601 ^ -520146467) + PersianDateHelper.NumberForDisplay(FaText[7]) + StringTable.Get(-520150601 ^ -520117803));
            }
            // The index 12 pair appears only when ShowYourProfit is 2 and FaText[12] is not
            // flagged.
            if (displayInfo.ShowYourProfit == 2 && !PersianDateHelper.IsSpecialDayName(FaText[12]))
            {
                html.Append(StringTable.Get(-1359595338 ^ -1359700818) + FontText(Fonts[3], PersianDateHelper.FormatNumberForDisplay(EnText[12])) + StringTable.Get(-1215346474 ^ -1215435660) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(FaText[12])) + StringTable.Get(unchecked(-(1550538775) ^ -1550571637)));
            }
            // The caller's Footer goes here, between the totals and the debtor, description and
            // signature rows.
            html.Append(Footer);
            // Debtor rows read index 16, and index 17 when both debtor settings are 2, so they are
            // considered only when EnText has more than 16 entries.
            if (EnText.Count > 16)
            {
                if (displayInfo.FactorDebtor == 2)
                {
                    html.Append(StringTable.Get(19071223 ^ 18982371) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(EnText[16])) + StringTable.Get(1219736658 ^ 1219563786) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(FaText[16])) + StringTable.Get(-1560222357 >> 4 ^ -97481164));
                }
                if (displayInfo.FactorDebtor == 2 && displayInfo.FactorDebtorLetter == 2)
                {
                    html.Append(StringTable.Get(-1492452662 ^ -1492623538) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(EnText[17])) + StringTable.Get(-422233354 ^ -422237540) + PersianDateHelper.NumberForDisplay(FaText[17]) + StringTable.Get(-1492452662 ^ -1492485464));
                }
                else if (displayInfo.FactorDebtorLetter == 2)
                {
                    // With FactorDebtorLetter alone, the index 16 pair is emitted in the second
                    // layout instead of the index 17 pair.
                    html.Append(StringTable.Get(-1673315115 ^ -1673422511) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(EnText[16])) + StringTable.Get(unchecked(-1008641154 - 1656969963 ^ 1629360377)) + PersianDateHelper.NumberForDisplay(FaText[16]) + StringTable.Get(unchecked(-(-1365164298) ^ 1365131624)));
                }
            }
            // The description FaText[8] is skipped when empty. Its CRLF pairs become &nbsp;, so a
            // multi-line note renders on one line.
            if (displayInfo.FactorDesc == 2 && FaText[8] != "")
            {
                html.Append(StringTable.Get(unchecked(67220840 - -526798340 ^ 594192036)) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(EnText[8])) + StringTable.Get(~-1729335 ^ 1733468) + PersianDateHelper.NumberForDisplay(FaText[8].Replace("\r\n", "&nbsp;")) + StringTable.Get(-120387606 << 6 ^ 885095138));
            }
            // Free text from SignDescList[1], with the same CRLF replacement. Entry 1 of
            // SignDescList supplies every signature setting used below.
            if (displayInfo.SignDescList[1].DescEnable && displayInfo.SignDescList[1].Desc != "")
            {
                html.Append(StringTable.Get(1086053820 ^ 1085896820) + PersianDateHelper.NumberForDisplay(displayInfo.SignDescList[1].Desc.Replace("\r\n", "&nbsp;")) + StringTable.Get(613627572 ^ 613660374));
            }
            // The index 15 pair appears only when TpUID is 2 and FaText[15] is non-empty.
            if (displayInfo.TpUID == 2 && FaText[15] != "")
            {
                html.Append(StringTable.Get(unchecked(-(-475812767) ^ 475985495)) + FontText(Fonts[3], PersianDateHelper.NumberForDisplay(EnText[15])) + StringTable.Get(unchecked(-(1550538775) ^ -1550534781)) + PersianDateHelper.NumberForDisplay(FaText[15]) + StringTable.Get(502844094 ^ -1985530637 ^ -1805681105));
            }
            // Signature block: sp is the signature-area content. It defaults to a StringTable
            // entry and becomes SignatureImageTag wrapped in other entries when SignDigitalEnable
            // is set.
            if (displayInfo.SignDescList[1].SignEnable)
            {
                string sp = StringTable.Get(unchecked(480949236 + 2061011894 ^ -1753114218));
                if (displayInfo.SignDescList[1].SignDigitalEnable)
                {
                    sp = StringTable.Get(613627572 ^ 613519568) + SignatureInfo.SignatureImageTag + StringTable.Get(1219736658 ^ 1219564208);
                }
                // When FactorPage contains "الف", sp follows Sign1; otherwise, for two or more
                // signers, sp follows Sign2. With one signer, sp follows Sign1 either way. A
                // SignCount outside 1 to 4 emits no signature row.
                if (FactorPage.Contains("الف"))
                {
                    if (displayInfo.SignDescList[1].SignCount == 1)
                    {
                        html.Append(StringTable.Get(-1663199725 ^ -1663094477) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(1588834093 << 1 ^ -1117314610) + sp + StringTable.Get(929649782 ^ 929821586));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 2)
                    {
                        html.Append(StringTable.Get(1685323358 ^ 1685150078) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(-422233354 ^ -422230686) + sp + StringTable.Get(562579760 ^ -1562910851 ^ -2091040905) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(-1492452662 ^ -1492627322));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 3)
                    {
                        html.Append(StringTable.Get(-391289049 ^ -391135225) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(~-1148442701 ^ 1148430296) + sp + StringTable.Get(unchecked(67220840 - -526798340 ^ 594192982)) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(259225470 ^ 259120434));
                        // The third signer, and the fourth in the next branch, go into a second
                        // appended piece.
                        html.Append(StringTable.Get(unchecked(-1484832863 - -2098514757 ^ 613854662)) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign3) + StringTable.Get(unchecked(67220840 - -526798340 ^ 594192888)));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 4)
                    {
                        html.Append(StringTable.Get(-288862673 ^ -497369080 ^ 210774279) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(-1278716175 ^ -1278727835) + sp + StringTable.Get(1271005579 << 2 ^ 789229334) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(920982133 ^ -1663520258 ^ -1438709305));
                        html.Append(StringTable.Get(268121858 ^ 268013602) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign3) + StringTable.Get(unchecked(417975480 + -1916561644 ^ -1498427434)) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign4) + StringTable.Get(-520150601 ^ -520254469));
                    }
                }
                else
                {
                    if (displayInfo.SignDescList[1].SignCount == 1)
                    {
                        html.Append(StringTable.Get(unchecked(460574930 + 129636458 ^ 590302748)) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(-1939415178 << 1 ^ 416137592) + sp + StringTable.Get(unchecked(-(1550538775) ^ -1550450675)));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 2)
                    {
                        html.Append(StringTable.Get(-181157355 ^ 2104677707 ^ -2008829826) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(831825777 ^ 831916907) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(unchecked(-931206046 + -529005151 ^ -1460236905)) + sp + StringTable.Get(502844094 ^ -1985530637 ^ -1805681105));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 3)
                    {
                        html.Append(StringTable.Get(1219736658 ^ 1219564402) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(-1886600109 ^ -1886492599) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(-1214798905 ^ -756004028 ^ 1701287703) + sp + StringTable.Get(1747864733 ^ 162316565 ^ 1635913194));
                        html.Append(StringTable.Get(-480391698 ^ -480286002) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign3) + StringTable.Get(-422233354 ^ -422080414));
                    }
                    else if (displayInfo.SignDescList[1].SignCount == 4)
                    {
                        html.Append(StringTable.Get(1435458378 >> 5 ^ 45014522) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign1) + StringTable.Get(1747864733 ^ 162316565 ^ 1635787154) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign2) + StringTable.Get(-924100811 << 3 ^ 1197131324) + sp + StringTable.Get(unchecked(1455665445 + 1897036839 ^ -942232274)));
                        html.Append(StringTable.Get(-1214798905 ^ -756004028 ^ 1701138339) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign3) + StringTable.Get(613627572 ^ 613522094) + FontText(Fonts[3], displayInfo.SignDescList[1].Sign4) + StringTable.Get(unchecked(-(260829473) ^ -260660077)));
                    }
                }
            }
            // Closes the main table before the optional contact strip.
            html.Append("</table>");
            // Tel and Address are compared with 3 here, not 2. Either one set to 3 produces a
            // centred contact strip between two horizontal rules.
            if (displayInfo.Tel == 3 || displayInfo.Address == 3)
            {
                string TelAddress = "";
                if (displayInfo.Tel == 3)
                {
                    // The phone goes through NumberForDisplay in Fonts[1] and the address is used
                    // as is in Fonts[2]; each is followed by two non-breaking spaces.
                    TelAddress = TelAddress + FontText(Fonts[1], PersianDateHelper.NumberForDisplay(displayInfo.TelText)) + "&nbsp;&nbsp;";
                }
                if (displayInfo.Address == 3)
                {
                    TelAddress = TelAddress + FontText(Fonts[2], displayInfo.AddressText) + "&nbsp;&nbsp;";
                }
                html.Append("<hr width=\"95%\" align=\"center\">");

                html.Append("<div align=\"center\"><font color=\"796D58\" size=2px>" + TelAddress + "</font></div>");
                html.Append("<hr width=\"95%\" align=\"center\">");
            }
            // GetFooter receives the AmountLetter produced by GetHtmlStyle, and a final closing
            // table tag follows before the string is returned.
            html.Append(GetFooter(AmountLetter));
            html.Append("</table>");
            return html.ToString();
        }
    }
}
