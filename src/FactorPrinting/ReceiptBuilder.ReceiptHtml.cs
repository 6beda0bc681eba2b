/*
 * Builds one HTML string for a printed receipt. The string holds a heading cell with the print
 * format, then number and date cells, a member line, and an item table. The item table's header
 * and body columns are filtered by Utils.DisplayData settings. After it come subtotal, total,
 * profit, debtor, description, signature and contact rows. Most settings are compared with 2 to
 * decide whether a column or row is emitted, and IsSpecialDayName on certain entries of values can
 * also suppress a column. The header loop, the row loop, the colspan sums and the subtotal cells
 * test the same conditions, so they must change together or the columns drift out of line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using ValdaLor.Code;
using StringConstantDecoder;

namespace FactorPrinting
{
	internal partial class ReceiptBuilder : fP2O7wPF2EidqtVvRWs.BaseReportBuilder
	{
		/// <summary>
		/// Returns the receipt markup. headers names the columns of rows by position, and values
		/// and details are read by fixed index. values[4], values[5] and values[6] are read on
		/// every call; other entries (up to values[16]) are read only when their settings are on.
		/// values[7] is not read here. isA4 chooses whether FactorA4 or FactorA5 supplies the
		/// layout mode used for the mode-specific columns. printFormat is only a local copy, so
		/// normalizing it does not affect the caller.
		/// </summary>
		public static string BuildReceiptHtml(string printFormat, List<string> headers, List<string[]> rows, bool isA4, List<string> details, List<string> values, string extraRows)
		{
			// Most column and row flags below are read through this local. The layout mode and
			// TaxText are read through Utils.DisplayData directly.
			DisplayInfo displayData = Utils.DisplayData;
			// Both closingText and fonts are assigned through out parameters by the first append
			// below. Later code indexes fonts[1] through fonts[4], so that call must come before
			// any of them.
			string closingText = "";
			Font[] fonts = new Font[5];
			StringBuilder stringBuilder = new StringBuilder();
			// Collapses the known format names to 两联, 三联 or 单联. 全页一联, 全页两联, 半页一联 and 半页两联 all
			// become 两联, and 热敏 becomes 单联. Any other value passes through unchanged. The
			// normalized value is both printed in the heading and tested with Contains("两联") to
			// pick the signature layout near the end.
			switch (printFormat)
			{
				case "全页一联":
				case "全页两联":
				case "半页一联":
					printFormat = "两联";
					break;
				case "半页两联":
					printFormat = "两联";
					break;
				case "全页三联":
					printFormat = "三联";
					break;
				case "半页三联":
					printFormat = "三联";
					break;
				case "热敏":
					printFormat = "单联";
					break;
			}
			// Opens the document with the result of tnEPJdsr3p. The same call supplies the fonts
			// array and the closing text that is appended just before </table>.
			stringBuilder.Append(fP2O7wPF2EidqtVvRWs.BaseReportBuilder.tnEPJdsr3p(isA4, out fonts, out closingText));
			// The table's base font size comes from ehoPoCWCDT applied to fonts[4]. fonts[4] is
			// also the font used for item cells, while fonts[3] renders labels and totals.
			stringBuilder.Append("<br><br><table class=\"DivContent\" style=\"font-size:" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.ehoPoCWCDT(fonts[4]) + "pt\">\r\n");
			stringBuilder.Append("<tr>\r\n");
			stringBuilder.Append("  <td width=\"100%\" style=\"padding:0px;margin:0px\"  colspan=\"");
			// The heading cell spans the row. Its opening and closing pieces come from
			// StringTable, and the normalized print format text is rendered with fonts[3] between
			// them.
			stringBuilder.Append(StringTable.sLECZrRPHmc(1086053820 ^ 1085897980) + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(printFormat)) + StringTable.sLECZrRPHmc(137792973 ^ 137818755));
			stringBuilder.Append("</tr>\r\n");
			stringBuilder.Append("<tr>\r\n");
			// Default widths are used when both the number and date cells show. Each cell widens
			// to 11% when the other is hidden. For example, with FactorNumber 2 and FactorDate 5,
			// numberCellWidth becomes 11 and only the number cell is written. With both set to 2,
			// the widths stay 5% and 6%.
			int numberCellWidth = 5;
			int dateCellWidth = 6;
			if (displayData.FactorNumber != 2)
			{
				dateCellWidth = 11;
			}
			if (displayData.FactorDate != 2)
			{
				numberCellWidth = 11;
			}
			// The number cell appears only when FactorNumber is 2. It shows a StringTable label
			// rendered with fonts[3], followed by values[0].
			if (displayData.FactorNumber == 2)
			{
				stringBuilder.Append("<td width=\"" + numberCellWidth.ToString() + "%\"><span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-120387606 << 6 ^ 885216588))) + PersianDateTools.PersianDateHelper.NumberForDisplay(values[0]) + "</td>");
			}
			// The date cell follows the same pattern, using FactorDate and values[1].
			if (displayData.FactorDate == 2)
			{
				stringBuilder.Append("<td width=\"" + dateCellWidth.ToString() + "%\"><span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(~331113811 ^ -331270836))) + PersianDateTools.PersianDateHelper.NumberForDisplay(values[1]) + "</td>");
			}
			stringBuilder.Append("</TR>");
			// The title prefix stays empty unless details[2] equals plm_woman exactly. The
			// comparison is case-sensitive.
			string memberTitle = "";
			if (details[2] == "plm_woman")
			{
				memberTitle = "Mrs.";
			}
			stringBuilder.Append("<tr>\r\n");
			// values[2] has the substrings businessman and manager replaced wherever they occur
			// before display. The title prefix is rendered with fonts[3], but the name itself is
			// appended without a font wrapper.
			stringBuilder.Append("  <td width=\"64%\"><span class=\"Bold\">北京会员:</span> " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(memberTitle)) + PersianDateTools.PersianDateHelper.NumberForDisplay(values[2].Replace("businessman", "业务经理").Replace("manager", "店长")) + "</td>\r\n");
			stringBuilder.Append("</tr>\r\n");
			// columnWidth becomes the percentage width of the name-type column. It starts at 1 and
			// grows by one for every optional column that is hidden, so the name column absorbs
			// the freed space. For example, with FactorRow and FactorUnit hidden and mode 5 with
			// FactorEndTime hidden, the width is 1 + 1 + 1 + 2 = 5%.
			int columnWidth = 1;
			if (displayData.FactorRow != 2)
			{
				columnWidth++;
			}
			if (displayData.FactorProductCode != 2)
			{
				columnWidth++;
			}
			if (displayData.FactorCount != 2)
			{
				columnWidth++;
			}
			if (displayData.FactorUnit != 2)
			{
				columnWidth++;
			}
			if (displayData.FactorAmountFi != 2)
			{
				columnWidth++;
			}
			// The start-time column counts as hidden when its setting is not 2 or when
			// IsSpecialDayName reports true for values[11]. This is the exact negation of the
			// header and cell tests, so the width stays in step with what is emitted.
			if (displayData.FactorStartTime != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
			{
				columnWidth++;
			}
			// The tax column uses values[14] rather than values[11] in the same way.
			if (displayData.FactorServiceFi != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[14]))
			{
				columnWidth++;
			}
			// The layout mode is FactorA4 when isA4, otherwise FactorA5. Mode 5 pairs a column
			// gated by FactorEndTime with 实际金额, mode 6 uses DiscountUnit, and mode 7 uses
			// ShopPrice. Each pair is two columns, hence += 2 when the pair is hidden. Any other
			// mode adds no pair and nothing to the width.
			if ((isA4 && Utils.DisplayData.FactorA4 == 5) || (!isA4 && Utils.DisplayData.FactorA5 == 5))
			{
				if (displayData.FactorEndTime != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
				{
					columnWidth += 2;
				}
			}
			else if ((isA4 && Utils.DisplayData.FactorA4 == 6) || (!isA4 && Utils.DisplayData.FactorA5 == 6))
			{
				if (displayData.DiscountUnit != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
				{
					columnWidth += 2;
				}
			}
			else if (((isA4 && Utils.DisplayData.FactorA4 == 7) || (!isA4 && Utils.DisplayData.FactorA5 == 7)) && (displayData.ShopPrice != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11])))
			{
				columnWidth += 2;
			}
			stringBuilder.Append("<tr>\r\n");
			// Headers are matched by their exact text. A header that matches no branch emits no
			// <th>, and the row loop must then skip the same position. The visibility test in each
			// branch is repeated in the row loop below.
			foreach (string header in headers)
			{
				if (header == "序号")
				{
					if (displayData.FactorRow == 2)
					{
						stringBuilder.Append("<th> <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-1492452662 ^ -1492628878))) + "</span></th>");
					}
				}
				else if (header == "商品编号")
				{
					if (displayData.FactorProductCode == 2)
					{
						stringBuilder.Append("<th> <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(1442898163 ^ 1442992177))) + "</span></th>");
					}
				}
				else if (header == "商品名称" || header == "服务名称" || header == "会员性别" || header == "提成额")
				{
					// Name, service, gender and commission headers are emitted unconditionally
					// with the computed width. Their label is a single fixed StringTable entry
					// rather than the header text.
					stringBuilder.Append("  <th width=\"" + columnWidth.ToString() + "%\"> <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-207123474 ^ -207275216))) + "</span></th>");
				}
				else if (header == "元数" || header == "余数")
				{
					if (displayData.FactorCount == 2)
					{
						stringBuilder.Append("<th > <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-2140162317 ^ -2140338679))) + "</span></th>");
					}
				}
				else if (header == "单位")
				{
					if (displayData.FactorUnit == 2)
					{
						stringBuilder.Append("<th > <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(125435979 ^ 125350209))) + "</span></th>");
					}
				}
				else if (header == "消费额")
				{
					if (displayData.FactorAmountFi == 2)
					{
						stringBuilder.Append("<th > <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-1550538775 ^ -1550444801))) + "</span></th>");
					}
				}
				else if (header == "服务时间")
				{
					// The start-time header needs FactorStartTime 2 and values[11] not reported
					// special by IsSpecialDayName.
					if (displayData.FactorStartTime == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
					{
						stringBuilder.Append("<th > <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(110542198 ^ 110365784))) + "</span></th>");
					}
				}
				else if ((header == StringTable.sLECZrRPHmc(137792973 ^ 137800931) || header == StringTable.sLECZrRPHmc(1435458378 >> 5 ^ 44849450)) && ((isA4 && Utils.DisplayData.FactorA4 == 5) || (!isA4 && Utils.DisplayData.FactorA5 == 5)))
				{
					// Two different header strings map to the mode-5 column, and either is
					// accepted only while the mode is 5. In any other mode the header falls
					// through to the later branches. With no match there, it emits nothing.
					if (displayData.FactorEndTime == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
					{
						stringBuilder.Append(StringTable.sLECZrRPHmc(-520958703 ^ -1376470179 ^ 1292162368) + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(~-1916598301 ^ 1916684628))) + StringTable.sLECZrRPHmc(-1766327757 ^ -1766357635));
					}
				}
				else if (header == StringTable.sLECZrRPHmc(-1070588509 ^ -1070580405) && ((isA4 && Utils.DisplayData.FactorA4 == 6) || (!isA4 && Utils.DisplayData.FactorA5 == 6)))
				{
					// The mode-6 column is shown only when DiscountUnit is 2 and values[11] is not
					// special.
					if (displayData.DiscountUnit == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
					{
						stringBuilder.Append(StringTable.sLECZrRPHmc(~1572177206 ^ -1572283963) + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(725010884 ^ 724859032))) + StringTable.sLECZrRPHmc(752690289 ^ 752704319));
					}
				}
				else if (header == StringTable.sLECZrRPHmc(-1070588509 ^ -1070580573) && ((isA4 && Utils.DisplayData.FactorA4 == 7) || (!isA4 && Utils.DisplayData.FactorA5 == 7)))
				{
					// The mode-7 column is gated the same way by ShopPrice.
					if (displayData.ShopPrice == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
					{
						stringBuilder.Append(StringTable.sLECZrRPHmc(-1197867774 ^ -1197777394) + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-422233354 ^ -422081652))) + StringTable.sLECZrRPHmc(unchecked(440283672 + 2142834922) ^ -1711850420));
					}
				}
				else if (header == "实际金额")
				{
					// 实际金额 is the second column of the mode pair. It is emitted under exactly the
					// same mode and flag conditions as the mode-specific column, so the two appear
					// or vanish together.
					if ((isA4 && Utils.DisplayData.FactorA4 == 5) || (!isA4 && Utils.DisplayData.FactorA5 == 5))
					{
						if (displayData.FactorEndTime == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
						{
							stringBuilder.Append("<th > <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-183353815 ^ -183464005))) + "</span></th>");
						}
					}
					else if ((isA4 && Utils.DisplayData.FactorA4 == 6) || (!isA4 && Utils.DisplayData.FactorA5 == 6))
					{
						if (displayData.DiscountUnit == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
						{
							stringBuilder.Append("<th > <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(~-655756775 ^ 655670388))) + "</span></th>");
						}
					}
					else if (((isA4 && Utils.DisplayData.FactorA4 == 7) || (!isA4 && Utils.DisplayData.FactorA5 == 7)) && (displayData.ShopPrice == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11])))
					{
						stringBuilder.Append("<th > <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-260829473 ^ -260653235))) + "</span></th>");
					}
				}
				else if (header == Utils.DisplayData.TaxText)
				{
					// The tax header is matched against the configurable TaxText and printed with
					// its own text. It is shown when FactorServiceFi is 2 and values[14] is not
					// special.
					if (displayData.FactorServiceFi == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[14]))
					{
						stringBuilder.Append("<th > <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(header)) + "</span></th>");
					}
				}
				else if (header == "单价(" + ValdaLor.Controls.CurrencyLabel.Currency + ")")
				{
					// The unit-price header includes the current currency label and is emitted
					// without any setting check.
					stringBuilder.Append("<th > <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay("单价(" + ValdaLor.Controls.CurrencyLabel.Currency + ")")) + "</span></th>");
				}
			}
			stringBuilder.Append("</tr>");
			// A StringTable entry is appended after the header row closes, before the first item
			// row.
			stringBuilder.Append(StringTable.sLECZrRPHmc(-1278716175 ^ -1278544417));
			// Every row is laid out against headers by position. An empty rows list writes no item
			// rows and never touches rows[0].
			for (int i = 0; i < rows.Count; i++)
			{
				stringBuilder.Append("<tr>\r\n");
				// The column count comes from rows[0]. headers must have at least that many
				// entries, and each later row must be at least that long, or indexing throws.
				for (int j = 0; j < rows[0].Length; j++)
				{
					if (headers[j] == "序号")
					{
						if (displayData.FactorRow == 2)
						{
							// Row numbers use fonts[4] with no bold span, unlike the product code
							// cell below.
							stringBuilder.Append("<td >" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + "</td>");
						}
					}
					else if (headers[j] == "商品编号")
					{
						if (displayData.FactorProductCode == 2)
						{
							stringBuilder.Append("<td > <span class=\"Bold\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + "</span></td>");
						}
					}
					else if (headers[j] == "商品名称" || headers[j] == "服务名称" || headers[j] == "提成额" || headers[j] == "会员性别")
					{
						// Name-type cells get the same width percentage as their header. The
						// surrounding markup pieces are StringTable entries.
						stringBuilder.Append(StringTable.sLECZrRPHmc(1890519778 ^ 1890429854) + columnWidth.ToString() + StringTable.sLECZrRPHmc(unchecked(1474684329 - -862105131) ^ -1958075958) + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.sLECZrRPHmc(268121858 ^ 268126284));
					}
					else if (headers[j] == "元数" || headers[j] == "余数")
					{
						if (displayData.FactorCount == 2)
						{
							stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + "</td>");
						}
					}
					else if (headers[j] == "单位")
					{
						if (displayData.FactorUnit == 2)
						{
							stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + "</td>");
						}
					}
					else if (headers[j] == "消费额")
					{
						if (displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + "</td>");
						}
					}
					else if (headers[j] == "服务时间")
					{
						if (displayData.FactorStartTime == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
						{
							stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + "</td>");
						}
					}
					else if ((headers[j] == StringTable.sLECZrRPHmc(unchecked(-1008641154 - 1656969963) ^ 1629364669) || headers[j] == StringTable.sLECZrRPHmc(259225470 ^ 259216526)) && ((isA4 && Utils.DisplayData.FactorA4 == 5) || (!isA4 && Utils.DisplayData.FactorA5 == 5)))
					{
						if (displayData.FactorEndTime == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
						{
							// This cell mirrors the mode-5 header branch. Its opening and closing
							// markup are StringTable entries.
							stringBuilder.Append(StringTable.sLECZrRPHmc(1271005579 << 2 ^ 789226862) + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.sLECZrRPHmc(-2140162317 ^ -2140157507));
						}
					}
					else if (headers[j] == StringTable.sLECZrRPHmc(-2038407803 ^ -2038399635) && ((isA4 && Utils.DisplayData.FactorA4 == 6) || (!isA4 && Utils.DisplayData.FactorA5 == 6)))
					{
						if (displayData.DiscountUnit == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
						{
							stringBuilder.Append(StringTable.sLECZrRPHmc(-1215346474 ^ -1215435884) + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.sLECZrRPHmc(205717906 ^ 205749980));
						}
					}
					else if (headers[j] == StringTable.sLECZrRPHmc(-183353815 ^ -183361751) && ((isA4 && Utils.DisplayData.FactorA4 == 7) || (!isA4 && Utils.DisplayData.FactorA5 == 7)))
					{
						if (displayData.ShopPrice == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
						{
							stringBuilder.Append(StringTable.sLECZrRPHmc(unchecked(-909526423 + 1677797328) ^ 768098683) + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + StringTable.sLECZrRPHmc(-288862673 ^ -497369080 ^ 210956649));
						}
					}
					else if (headers[j] == "实际金额")
					{
						// The 实际金额 cell re-evaluates the mode and flag chain from the header loop,
						// so a row cell appears exactly when its header did.
						if ((isA4 && Utils.DisplayData.FactorA4 == 5) || (!isA4 && Utils.DisplayData.FactorA5 == 5))
						{
							if (displayData.FactorEndTime == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
							{
								stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + "</td>");
							}
						}
						else if ((isA4 && Utils.DisplayData.FactorA4 == 6) || (!isA4 && Utils.DisplayData.FactorA5 == 6))
						{
							if (displayData.DiscountUnit == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
							{
								stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + "</td>");
							}
						}
						else if (((isA4 && Utils.DisplayData.FactorA4 == 7) || (!isA4 && Utils.DisplayData.FactorA5 == 7)) && displayData.ShopPrice == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
						{
							stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + "</td>");
						}
					}
					else if (headers[j] == Utils.DisplayData.TaxText)
					{
						// The tax cell uses the same FactorServiceFi and values[14] test as its
						// header.
						if (displayData.FactorServiceFi == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[14]))
						{
							stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + "</td>");
						}
					}
					else if (headers[j] == "单价(" + ValdaLor.Controls.CurrencyLabel.Currency + ")")
					{
						stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[4], PersianDateTools.PersianDateHelper.NumberForDisplay(rows[i][j])) + "</td>");
					}
				}
				stringBuilder.Append("</tr>\r\n");
			}
			// A subtotal row is written if any of several items would appear in it. These items
			// are the total in values[4], the values[5] entry, the count total in values[9]
			// (needing both FactorCount and FactorDuration 2), the service fee in values[14], or
			// the visible mode-specific column.
			bool hasSubtotal = false;
			if (!PersianDateTools.PersianDateHelper.IsSpecialDayName(values[4]))
			{
				hasSubtotal = true;
			}
			if (!PersianDateTools.PersianDateHelper.IsSpecialDayName(values[5]))
			{
				hasSubtotal = true;
			}
			if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[9]))
			{
				hasSubtotal = true;
			}
			if (displayData.FactorServiceFi == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[14]))
			{
				hasSubtotal = true;
			}
			if ((isA4 && Utils.DisplayData.FactorA4 == 5) || (!isA4 && Utils.DisplayData.FactorA5 == 5))
			{
				if (displayData.FactorEndTime == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
				{
					hasSubtotal = true;
				}
			}
			else if ((isA4 && Utils.DisplayData.FactorA4 == 6) || (!isA4 && Utils.DisplayData.FactorA5 == 6))
			{
				if (displayData.DiscountUnit == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
				{
					hasSubtotal = true;
				}
			}
			else if (((isA4 && Utils.DisplayData.FactorA4 == 7) || (!isA4 && Utils.DisplayData.FactorA5 == 7)) && displayData.ShopPrice == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
			{
				hasSubtotal = true;
			}
			if (hasSubtotal)
			{
				// The leading label cell spans enough columns to sit over every column that has no
				// subtotal value. The count starts at 3 and then adds columns depending on which
				// cells follow.
				int subtotalColspan = 3;
				// When the count total is not shown, a fixed block is added: 3 for mode 5, 4 for
				// modes 6 and 7, nothing otherwise. For example, mode 5 with FactorCount not 2 and
				// every other column shown gives 3 + 3 = 6.
				if (displayData.FactorCount != 2 || displayData.FactorDuration != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[9]))
				{
					if ((isA4 && Utils.DisplayData.FactorA4 == 5) || (!isA4 && Utils.DisplayData.FactorA5 == 5))
					{
						subtotalColspan += 3;
					}
					else if ((isA4 && Utils.DisplayData.FactorA4 == 6) || (!isA4 && Utils.DisplayData.FactorA5 == 6))
					{
						subtotalColspan += 4;
					}
					else if ((isA4 && Utils.DisplayData.FactorA4 == 7) || (!isA4 && Utils.DisplayData.FactorA5 == 7))
					{
						subtotalColspan += 4;
					}
				}
				else
				{
					// When the count total is shown, only the unit, amount and mode-6/7 columns
					// that are actually hidden are added. Filler cells after the count cell cover
					// the visible ones.
					if (displayData.FactorUnit != 2)
					{
						subtotalColspan++;
					}
					if (displayData.FactorAmountFi != 2)
					{
						subtotalColspan++;
					}
					if ((isA4 && Utils.DisplayData.FactorA4 == 6) || (!isA4 && Utils.DisplayData.FactorA5 == 6))
					{
						if (displayData.DiscountUnit != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
						{
							subtotalColspan++;
						}
					}
					else if (((isA4 && Utils.DisplayData.FactorA4 == 7) || (!isA4 && Utils.DisplayData.FactorA5 == 7)) && (displayData.ShopPrice != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11])))
					{
						subtotalColspan++;
					}
				}
				// Hidden start-time and tax columns each widen the label cell by one more, because
				// their subtotal cells are skipped below.
				if (displayData.FactorStartTime != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
				{
					subtotalColspan++;
				}
				if (displayData.FactorServiceFi != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[14]))
				{
					subtotalColspan++;
				}
				// A hidden mode-5 pair adds 2 because both of its subtotal cells are skipped. A
				// hidden mode-6 or mode-7 column adds 1, since only one subtotal cell (values[13])
				// belongs to it.
				if ((isA4 && Utils.DisplayData.FactorA4 == 5) || (!isA4 && Utils.DisplayData.FactorA5 == 5))
				{
					if (displayData.FactorEndTime != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
					{
						subtotalColspan += 2;
					}
				}
				else if ((isA4 && Utils.DisplayData.FactorA4 == 6) || (!isA4 && Utils.DisplayData.FactorA5 == 6))
				{
					if (displayData.DiscountUnit != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
					{
						subtotalColspan++;
					}
				}
				else if (((isA4 && Utils.DisplayData.FactorA4 == 7) || (!isA4 && Utils.DisplayData.FactorA5 == 7)) && (displayData.ShopPrice != 2 || PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11])))
				{
					subtotalColspan++;
				}
				stringBuilder.Append("<tr>\r\n");
				// The label cell is right-aligned. It renders a StringTable entry with fonts[3],
				// followed by the literal 小计.
				stringBuilder.Append(string.Concat(new string[]
				{
					"  <td colspan=\"",
					subtotalColspan.ToString(),
					"\" style=\"text-align:right;padding:0px;margin:0px\">",
					fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], StringTable.sLECZrRPHmc(unchecked(417975480 + -1916561644) ^ -1498426992)),
					" : </span> 小计</td>\r\n"
				}));
				// The count total from values[9] sits under the count column. The empty filler
				// cells after it stand in for the visible unit, amount and mode columns that have
				// no subtotal.
				if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[9]))
				{
					stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.FormatNumberForDisplay(values[9])) + "</td>\r\n");
					// In mode 5 the filler covers unit and amount. Both shown gives one cell with
					// colspan 2, one shown gives a single empty cell, and neither adds nothing.
					// For example, unit hidden with amount shown writes one empty cell and adds 1
					// to the label colspan.
					if ((isA4 && Utils.DisplayData.FactorA4 == 5) || (!isA4 && Utils.DisplayData.FactorA5 == 5))
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append("<td colspan=\"2\"></td>\r\n");
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append("<td ></td>\r\n");
						}
					}
					else if ((isA4 && Utils.DisplayData.FactorA4 == 6) || (!isA4 && Utils.DisplayData.FactorA5 == 6))
					{
						// In mode 6 the filler also covers the discount column when DiscountUnit
						// is 2 and values[11] is not special. All three visible gives colspan 3,
						// any two give colspan 2, and one gives a single cell.
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
						{
							stringBuilder.Append("<td colspan=\"3\"></td>\r\n");
						}
						else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.DiscountUnit == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11])) || (displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11])))
						{
							stringBuilder.Append("<td colspan=\"2\"></td>\r\n");
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
						{
							stringBuilder.Append("<td ></td>\r\n");
						}
					}
					else if ((isA4 && Utils.DisplayData.FactorA4 == 7) || (!isA4 && Utils.DisplayData.FactorA5 == 7))
					{
						// Mode 7 repeats the mode-6 filler choice with ShopPrice in place of
						// DiscountUnit. Its markup pieces come from StringTable.
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
						{
							stringBuilder.Append("<td colspan=\"3\"></td>\r\n");
						}
						else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.ShopPrice == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11])) || (displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11])))
						{
							stringBuilder.Append(StringTable.sLECZrRPHmc(unchecked(407699611 + -1914905425) ^ -1507099090));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.sLECZrRPHmc(-229943251 ^ -230032507));
						}
					}
				}
				// The start-time subtotal shows values[10], formatted by FormatNumberForDisplay
				// and rendered with fonts[3].
				if (displayData.FactorStartTime == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
				{
					stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.FormatNumberForDisplay(values[10])) + "</td>\r\n");
				}
				// Mode 5 writes two subtotal cells, values[11] then values[13], matching its two
				// columns. Modes 6 and 7 write only values[13].
				if ((isA4 && Utils.DisplayData.FactorA4 == 5) || (!isA4 && Utils.DisplayData.FactorA5 == 5))
				{
					if (displayData.FactorEndTime == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
					{
						stringBuilder.Append("<td >" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.FormatNumberForDisplay(values[11])) + "</td>\r\n");
						stringBuilder.Append("<td >" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.FormatNumberForDisplay(values[13])) + "</td>\r\n");
					}
				}
				else if ((isA4 && Utils.DisplayData.FactorA4 == 6) || (!isA4 && Utils.DisplayData.FactorA5 == 6))
				{
					if (displayData.DiscountUnit == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
					{
						stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.FormatNumberForDisplay(values[13])) + "</td>\r\n");
					}
				}
				else if (((isA4 && Utils.DisplayData.FactorA4 == 7) || (!isA4 && Utils.DisplayData.FactorA5 == 7)) && displayData.ShopPrice == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[11]))
				{
					stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.FormatNumberForDisplay(values[13])) + "</td>\r\n");
				}
				// The tax subtotal shows values[14] under the tax column.
				if (displayData.FactorServiceFi == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[14]))
				{
					stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.FormatNumberForDisplay(values[14])) + "</td>\r\n");
				}
				// The last subtotal cell, values[3], is written whenever the subtotal row exists,
				// and so lands under the final column.
				stringBuilder.Append("<td > " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.FormatNumberForDisplay(values[3])) + "</td>\r\n");
				stringBuilder.Append("</tr>\r\n");
			}
			// The total row appears when values[4] is not special. Its label is built from
			// StringTable pieces around the currency name.
			if (!PersianDateTools.PersianDateHelper.IsSpecialDayName(values[4]))
			{
				stringBuilder.Append("  <tr><td colspan=\"5\" style=\"text-align:right;padding:0px;margin:0px\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.FormatNumberForDisplay(StringTable.sLECZrRPHmc(-661086194 ^ -660991208) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.sLECZrRPHmc(392541056 ^ 392539234))) + "</span> 合计 : " + PersianDateTools.PersianDateHelper.FormatNumberForDisplay(values[4]) + "</td></tr>\r\n");
			}
			// This row is labelled by details[5] and shows values[5]. It is gated only by
			// IsSpecialDayName on values[5].
			if (!PersianDateTools.PersianDateHelper.IsSpecialDayName(values[5]))
			{
				stringBuilder.Append(string.Concat(new string[]
				{
					"<tr><td colspan=\"5\" style=\"text-align:right;padding:0px;margin:0px\">",
					fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.FormatNumberForDisplay(details[5])),
					" : </span> ",
					PersianDateTools.PersianDateHelper.FormatNumberForDisplay(values[5]),
					"</td></tr>\r\n"
				}));
			}
			// This row is appended unconditionally, showing values[6] with a currency label. All
			// of its markup comes from StringTable entries.
			stringBuilder.Append(StringTable.sLECZrRPHmc(-1435052257 ^ -1435209205) + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-1568589172 << 2 ^ -1979295458) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.sLECZrRPHmc(774601052 ^ 774596286))) + StringTable.sLECZrRPHmc(831825777 ^ 831914537) + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(values[6])) + StringTable.sLECZrRPHmc(282315926 ^ 282283252));
			// The profit row requires ShowYourProfit 2 and values[12] not special. The label cell
			// takes 60% and the amount cell 40%.
			if (displayData.ShowYourProfit == 2 && !PersianDateTools.PersianDateHelper.IsSpecialDayName(values[12]))
			{
				stringBuilder.Append("<tr><td width=\"60%\" colspan=\"3\" style=\"text-align:left;padding:0px;margin:0px\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.FormatNumberForDisplay(StringTable.sLECZrRPHmc(-264550380 ^ -264635556) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.sLECZrRPHmc(-520150601 ^ -520143275))) + "</td><td width=\"40%\" colspan=\"2\" style=\"text-align:right;padding:0px;margin:0px\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(values[12])) + "</td></tr>\r\n");
			}
			// extraRows is inserted verbatim, after the profit row and before the debtor row. The
			// caller supplies complete row markup.
			stringBuilder.Append(extraRows);
			// The debtor row is written only when details has more than 16 entries and
			// FactorDebtor is 2. It shows values[16].
			if (details.Count > 16 && displayData.FactorDebtor == 2)
			{
				stringBuilder.Append("<tr><td width=\"100%\" colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-262508983 ^ -262611515))) + " : " + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(values[16])) + "</td></tr>\r\n");
			}
			// The description row needs FactorDesc 2 and a non-empty values[8]. Only \n characters
			// are stripped from it, so any \r remains.
			if (displayData.FactorDesc == 2 && values[8] != "")
			{
				stringBuilder.Append(string.Concat(new string[]
				{
					"<tr><td width=\"100%\" colspan=\"6\" style=\"padding:0px;margin:0px\">",
					fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-1028617902 ^ -1028506366))),
					" : ",
					PersianDateTools.PersianDateHelper.NumberForDisplay(values[8].Replace("\n", "")),
					"</td></tr>\r\n"
				}));
			}
			// The second SignDescList entry drives both this text row and the signature block, so
			// that list needs at least two entries. The literal <f> marker is removed from the
			// text before output.
			if (displayData.SignDescList[1].DescEnable && displayData.SignDescList[1].Desc != "")
			{
				stringBuilder.Append("<tr><td width=\"100%\" colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\">" + PersianDateTools.PersianDateHelper.NumberForDisplay(displayData.SignDescList[1].Desc.Replace("<f>", "")) + "</td></tr>");
			}
			// values[15] and TpUID only decide whether this row is written. The label comes from
			// details[15], and the text inside the Tp span is a fixed StringTable entry.
			if (displayData.TpUID == 2 && values[15] != "")
			{
				stringBuilder.Append(string.Concat(new string[]
				{
					"<tr><td width=\"100%\" colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\">",
					fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], PersianDateTools.PersianDateHelper.NumberForDisplay(details[15])),
					"：<span class=\"Tp\">",
					PersianDateTools.PersianDateHelper.NumberForDisplay(StringTable.sLECZrRPHmc(-783869887 ^ -783963089)),
					"</span></td></tr>\r\n"
				}));
			}
			// Signature cells are laid out from SignCount 1 to 4, and any other count writes no
			// signature cells. The layout differs between 两联 and other formats (三联, 单联 or unmapped
			// names).
			if (displayData.SignDescList[1].SignEnable)
			{
				string signText = "";
				if (displayData.SignDescList[1].SignDigitalEnable)
				{
					// With digital signing on, the SignatureInfo value is wrapped in ^ marks and
					// placed after the first signature label (after the second in the non-两联
					// two-signature case).
					signText = "^" + RMrZNBinndhGAHwIIO4.SignatureInfo.frZiHn7dvw + "^";
				}
				// The test reads the normalized printFormat from the switch above. For example,
				// 半页一联 arrives here as 两联 and takes this branch.
				if (printFormat.Contains("两联"))
				{
					if (displayData.SignDescList[1].SignCount == 1)
					{
						stringBuilder.Append(string.Concat(new string[]
						{
							StringTable.sLECZrRPHmc(unchecked(790066377 + -129327202) ^ 660644087),
							fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign1),
							"</span>",
							signText,
							"</td>\r\n"
						}));
					}
					else if (displayData.SignDescList[1].SignCount == 2)
					{
						stringBuilder.Append(string.Concat(new string[]
						{
							"<td colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\">( <span class=\"Bottom\">",
							fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign1),
							"</span>",
							signText,
							"&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; <span class=\"Bottom\">",
							fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign2),
							"</span> )</td>\r\n"
						}));
					}
					else if (displayData.SignDescList[1].SignCount == 3)
					{
						stringBuilder.Append(string.Concat(new string[]
						{
							"<td colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\">( <span class=\"Bottom\">",
							fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign1),
							"</span>",
							signText,
							"&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; <span class=\"Bottom\">",
							fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign2),
							"</span> &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;"
						}));
						stringBuilder.Append("<span class=\"Bottom\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign3) + "</span> )</td>\r\n");
					}
					else if (displayData.SignDescList[1].SignCount == 4)
					{
						// Four signatures are split over two lines. Sign1 and Sign2 share the
						// first cell and Sign3 and Sign4 the second, separated by runs of
						// non-breaking spaces.
						stringBuilder.Append(string.Concat(new string[]
						{
							"<td colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\">( <span class=\"Bottom\">",
							fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign1),
							"</span>",
							signText,
							" &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; <span class=\"Bottom\">",
							fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign2),
							"</td>\r\n<tr>\r\n "
						}));
						stringBuilder.Append(string.Concat(new string[]
						{
							"<td colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\">(<span class=\"Bottom\">",
							fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign3),
							"</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; <span class=\"Bottom\">",
							fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign4),
							"</span>) </td>\r\n"
						}));
					}
				}
				else if (displayData.SignDescList[1].SignCount == 1)
				{
					// For formats other than 两联, a single signature is written in parentheses,
					// followed by signText.
					stringBuilder.Append(string.Concat(new string[]
					{
						"<td colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\">( <span class=\"Bottom\">",
						fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign1),
						"</span>",
						signText,
						" )</td>\r\n"
					}));
				}
				else if (displayData.SignDescList[1].SignCount == 2)
				{
					stringBuilder.Append(string.Concat(new string[]
					{
						"<td colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\">(<span class=\"Bottom\">",
						fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign1),
						"</span> &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<span class=\"Bottom\">",
						fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign2),
						"</span>",
						signText,
						"</td>\r\n"
					}));
				}
				else if (displayData.SignDescList[1].SignCount == 3)
				{
					// The three-signature layout ends its first piece with a StringTable entry
					// before the Sign3 span.
					stringBuilder.Append(string.Concat(new string[]
					{
						"<td colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\">(<span class=\"Bottom\">",
						fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign1),
						"</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<span class=\"Bottom\">",
						fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign2),
						"</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;",
						signText,
						StringTable.sLECZrRPHmc(14439196 ^ 138171648 ^ 148932222)
					}));
					stringBuilder.Append("<span class=\"Bottom\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign3) + "</span> </td>\r\n");
				}
				else if (displayData.SignDescList[1].SignCount == 4)
				{
					stringBuilder.Append(string.Concat(new string[]
					{
						"<td colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\">(<span class=\"Bottom\">",
						fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign1),
						"</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<span class=\"Bottom\">",
						fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign2),
						"</span>",
						signText,
						" </td></tr>"
					}));
					stringBuilder.Append(" <tr> <td colspan=\"6\" style=\"text-align:left;padding:0px;margin:0px\"><span class=\"Bottom\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign3) + "</span>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<span class=\"Bottom\">" + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[3], displayData.SignDescList[1].Sign4) + "</span> </td>\r\n");
				}
			}
			// This closing tag is appended whether or not a signature cell was written.
			stringBuilder.Append("</tr>\r\n");
			// Contact details use the value 3, not 2, to mean shown. Phone and address share one
			// centered row spanning six columns, with each entry followed by a comma.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string contactText = "";
				if (displayData.Tel == 3)
				{
					// The phone text goes through NumberForDisplay and is rendered with fonts[1].
					// The address is rendered with fonts[2] without that conversion.
					contactText = contactText + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[1], PersianDateTools.PersianDateHelper.NumberForDisplay(displayData.TelText)) + ",";
				}
				if (displayData.Address == 3)
				{
					contactText = contactText + fP2O7wPF2EidqtVvRWs.BaseReportBuilder.R0sPWavnDe(fonts[2], displayData.AddressText) + ",";
				}
				stringBuilder.Append("  <tr>");
				stringBuilder.Append("<td colspan=\"6\" style=\"text-align:center;padding:0px;margin:0px\">" + contactText + " </td>");
				stringBuilder.Append("</tr>\r\n");
			}
			// The closing text from the first base builder call is passed to hIBPu4Vox8 and placed
			// before the table is closed.
			stringBuilder.Append(fP2O7wPF2EidqtVvRWs.BaseReportBuilder.hIBPu4Vox8(closingText));
			stringBuilder.Append("</table>");
			return stringBuilder.ToString();
		}
	}
}
