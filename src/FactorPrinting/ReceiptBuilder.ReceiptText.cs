/*
 * Builds one printable receipt as a single string from a title, column names, row cells, two
 * parallel label and value lists, and an extra text, with Utils.DisplayData deciding what appears.
 * BaseReportBuilder.BuildPrinterHeader runs first and supplies the fonts and font spec that every
 * later FormatText call uses, so it must precede the rest. After it come, in this order: the
 * title, optional header pairs, a header row, one line per data row, an optional summary row,
 * totals and notes, signatures, contact, print date and footer. Display flags equal to 2 turn most
 * parts on. Tel and Address use 3 instead. labels and values are read by fixed position, so their
 * order is part of the contract.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using ValdaLor.Code;
using System.Linq;
using System;
using ValdaLor;
using fP2O7wPF2EidqtVvRWs;
using PersianDateTools;
using Strings = StringConstantDecoder.StringTable;

namespace FactorPrinting {
	internal partial class ReceiptBuilder : BaseReportBuilder {
		/// <summary>
		/// Each call reads the shared Utils.DisplayData settings and builds a fresh StringBuilder,
		/// so repeated calls are independent. labels and values must both have at least seven
		/// entries, because labels[2], labels[6], values[2], values[4], values[5] and values[6] are
		/// read on every call. Other positions are read only when their flags select them. rows may
		/// be empty; then no body lines are produced.
		/// </summary>
		public static string BuildReceiptText(string title, List<string> columns, List<string[]> rows, List<string> labels, List<string> values, string extraText) {
			DisplayInfo display = Utils.DisplayData;
			// FishWidth is stored as text; int.Parse throws FormatException on non-numeric text
			// and OverflowException on values outside the int range, which aborts the whole
			// receipt.
			int width = int.Parse(display.FishWidth);
			// The parsed width is reduced by six before any use, so every width written below is
			// the reduced one, for example FishWidth "80" gives 74 here.
			width -= 6;
			string fontSpec = "";
			Font[] fonts = new Font[5];
			StringBuilder builder = new StringBuilder();

			// BuildPrinterHeader fills fonts and fontSpec through out parameters, replacing the
			// array allocated above. Later code reads fonts[1] for the phone text, fonts[2] for
			// the address and fonts[3] for labels and headers. It reads fonts[4] for row cells and
			// the width fragment, so the header must return at least five fonts.
			builder.Append(BaseReportBuilder.BuildPrinterHeader(out fonts, out fontSpec));
			// The reduced width is written twice: as plain digits and again through FontWidthSpec
			// with the row font, so both depend on the same 74-style value computed above.
			builder.Append(Strings.Get(-520958703 ^ -1376470179 ^ 1292300696) + width.ToString() + Strings.Get(-229943251 ^ -229908519) + BaseReportBuilder.FontWidthSpec(fonts[4], width) + Strings.Get(-154990566 ^ -154957772));
			builder.Append(Strings.Get(-1070588509 ^ -1070555687));
			// The title goes through NumberForDisplay before FormatText, so any digits in it are
			// shown the same way as the numbers in the body.
			builder.Append(Strings.Get(1400989908 ^ 1401137860) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(title)) + Strings.Get(920982133 ^ -1663520258 ^ -1438786363));
			builder.Append(Strings.Get(~-21587197 ^ 21619822));
			builder.Append(Strings.Get(282315926 ^ 282283244));

			// The first optional header pair uses labels[0] and values[0]; only the label is
			// passed through FormatText, the value is appended with NumberForDisplay alone.
			if (display.FactorNumber == 2) {
				builder.Append(Strings.Get(unchecked(67220840 - -526798340) ^ 594051862));
				builder.Append(Strings.Get(-1197867774 ^ -1197785272) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(labels[0])) + PersianDateHelper.NumberForDisplay(values[0]) + Strings.Get(~-180743150 ^ 180720803));
				builder.Append(Strings.Get(-517890780 ^ -517923402));
			}

			// The second optional header pair, driven by FactorDate, reads labels[1] and values[1]
			// in the same label-formatted, value-plain way as the pair above.
			if (display.FactorDate == 2) {
				builder.Append(Strings.Get(1813038607 ^ -479447046 ^ -1887669873));
				builder.Append(Strings.Get(~-180743150 ^ 180824487) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(labels[1])) + PersianDateHelper.NumberForDisplay(values[1]) + Strings.Get(1086053820 ^ 1086038770));
				builder.Append(Strings.Get(-1673315115 ^ -1673282489));
			}

			builder.Append(Strings.Get(1021391892 << 5 ^ -1675230702));
			builder.Append(Strings.Get(-2036258087 ^ -2036225373));
			// The third header pair, labels[2] and values[2], has no flag and is always written.
			builder.Append(Strings.Get(-422233354 ^ -422053700) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(labels[2])) + PersianDateHelper.NumberForDisplay(values[2]) + Strings.Get(-1070588509 ^ -1070570771));
			builder.Append(Strings.Get(-1298872017 ^ -1298904643));

			// columnCount starts at 1 and gains one for each column part whose cell is not written
			// on its own. The value is then written with the three grouped column names below.
			// Example: FactorRow 2, FactorProductCode 1, FactorCount 2, FactorUnit 1, FactorRoll
			// 2, FactorAmountFi 2, FactorEndTime 1 gives 1, then 2, then 3, then 4.
			int columnCount = 1;
			if (display.FactorRow != 2) {
				columnCount++;
			}
			if (display.FactorProductCode != 2) {
				columnCount++;
			}
			if (display.FactorCount != 2) {
				columnCount++;
			}
			if (display.FactorUnit != 2) {
				columnCount++;
			}
			// FactorRoll chooses which flags pair with the amount column; values 2, 3 and 4 each
			// have their own rules, and any other value adds nothing here.
			if (Utils.DisplayData.FactorRoll == 2) {
				if (display.FactorAmountFi != 2) {
					// The amount cell below is written when either of its two parts shows, so it
					// is counted here only when both are hidden. That means FactorAmountFi is not
					// 2 and the start-time part is hidden too, either by its flag or because
					// IsSpecialDayName returns true for values[11].
					if (display.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
						columnCount++;
					}
				}

				// This is the exact negation of the condition that writes the FactorRoll 2
				// end-time cell, so each case either writes that cell or adds one to columnCount,
				// never both.
				if (display.FactorEndTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
					columnCount++;
				}
			} else if (Utils.DisplayData.FactorRoll == 3) {
				if (display.FactorAmountFi != 2) {
					if (display.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
						columnCount++;
					}
				}

				if (display.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
					if (display.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
						columnCount++;
					}
				}
			} else if (Utils.DisplayData.FactorRoll == 4) {
				if (display.FactorAmountFi != 2) {
					if (display.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
						columnCount++;
					}
				}

				if (display.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
					if (display.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
						columnCount++;
					}
				}
			}
			builder.Append(Strings.Get(-1476529589 ^ -1476562383));

			// Header cells are chosen by comparing each column name with fixed table strings.
			// Names that match none of the branches produce no output. A name listed twice in
			// columns produces its cell twice.
			foreach (string column in columns) {
				// The first single cells are written only when their own flag is 2. A hidden one
				// instead adds to columnCount, which is written with the grouped names.
				if (column == Strings.Get(847514567 ^ 847511951)) {
					if (display.FactorRow == 2) {
						builder.Append(Strings.Get(~331113811 ^ -331275242) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)) + Strings.Get(-207123474 ^ -207096672));
					}
				} else if (column == Strings.Get(1223701918 ^ 1223694004)) {
					if (display.FactorProductCode == 2) {
						builder.Append(Strings.Get(-262508983 ^ -262614849) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)) + Strings.Get(929649782 ^ 929639224));
					}
				} else if (column == Strings.Get(unchecked(-(1550538775)) ^ -1550547097) || column == Strings.Get(-661086194 ^ -660988100) || column == Strings.Get(-520150601 ^ -520173603)) {
					builder.Append(Strings.Get(~-655756775 ^ 655666330) + columnCount.ToString() + Strings.Get(unchecked(-1484832863 - -2098514757) ^ 613856682) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)) + Strings.Get(-432151725 ^ -432169955));
				} else if (column == Strings.Get(-1492452662 ^ -1492460942)) {
					if (display.FactorCount == 2) {
						builder.Append(Strings.Get(-1766327757 ^ -1766499983) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)) + Strings.Get(unchecked(-2010445856 - -951348322) ^ -1059124468));
					}
				} else if (column == Strings.Get(-229943251 ^ -229934869)) {
					if (display.FactorUnit == 2) {
						builder.Append(Strings.Get(-1939415178 << 1 ^ 416226734) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)) + Strings.Get(19071223 ^ 19103673));
					}
				} else if (column == Strings.Get(953077652 >> 4 ^ 59559883)) {
					// The amount header combines up to two texts in one cell: the column name when
					// FactorAmountFi is 2, and a fixed table text for the start-time part. A
					// separator goes between them only when both are present, so a single part
					// never gets a stray separator.
					if (Utils.DisplayData.FactorRoll == 2) {
						// The && binds tighter than ||, so this reads as FactorAmountFi is 2, or
						// the start-time part is both enabled and IsSpecialDayName is false for
						// values[11].
						if (display.FactorAmountFi == 2 || display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(Strings.Get(-1352991795 ^ -1353164657));
							if (display.FactorAmountFi == 2) {
								builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)));
							}
							if (display.FactorAmountFi == 2 && display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(Strings.Get(-689487169 ^ -689488597));
							}
							if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(Strings.Get(-920743133 ^ -920734993))));
							}
							builder.Append(Strings.Get(~-1916598301 ^ 1916569426));
						}
					} else if (Utils.DisplayData.FactorRoll == 3) {
						// FactorRoll 3 uses the same one-or-two-part cell as above, with
						// DiscountUnit as the second part and its own fixed table text.
						if (display.FactorAmountFi == 2 || display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(Strings.Get(-1476529589 ^ -1476439799));
							if (display.FactorAmountFi == 2) {
								builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)));
							}
							if (display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(Strings.Get(unchecked(1474684329 - -862105131) ^ -1958155200));
							}
							if (display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(Strings.Get(137792973 ^ 137800931))));
							}
							builder.Append(Strings.Get(~-655756775 ^ 655782568));
						}
					} else if (Utils.DisplayData.FactorRoll == 4) {
						// FactorRoll 4 builds the same combined cell with ShopPrice as the second
						// part.
						if (display.FactorAmountFi == 2 || display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(Strings.Get(-1278716175 ^ -1278544461));
							if (display.FactorAmountFi == 2) {
								builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)));
							}
							if (display.FactorAmountFi == 2 && display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(Strings.Get(unchecked(967542733 - 1244800647) ^ -277274926));
							}
							if (display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(Strings.Get(147294368 ^ 147309290))));
							}
							builder.Append(Strings.Get(2016924491 ^ 2016914437));
						}
					}
				} else if (column == Strings.Get(-207123474 ^ -207115584) && Utils.DisplayData.FactorRoll == 2) {
					// When shown, this cell always holds two texts: the column name and a fixed
					// table text, joined by a separator.
					if (display.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
						builder.Append(Strings.Get(unchecked(1474684329 - -862105131) ^ -1958072170));
						builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)));
						builder.Append(Strings.Get(-1673315115 ^ -1673313471));
						builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(Strings.Get(929649782 ^ 929658640))));
						builder.Append(Strings.Get(752690289 ^ 752704319));
					}
				} else if (column == Strings.Get(-520150601 ^ -520159061)) {
					if (Utils.DisplayData.FactorRoll == 3) {
						if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) || display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(Strings.Get(-1125571771 ^ -1125416953));
							if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)));
							}
							if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) && display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(Strings.Get(unchecked(1455665445 + 1897036839) ^ -942255400));
							}
							if (display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(Strings.Get(unchecked(-1484832863 - -2098514757) ^ 613689728))));
							}
							builder.Append(Strings.Get(~1572177206 ^ -1572207225));
						}
					} else if (Utils.DisplayData.FactorRoll == 4) {
						if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) || display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(Strings.Get(-293077638 >> 4 ^ -18162539));
							if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)));
							}
							if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) && display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(Strings.Get(~1572177206 ^ -1572207267));
							}
							if (display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(Strings.Get(1086053820 ^ 1086062298))));
							}
							builder.Append(Strings.Get(-1405359426 >> 3 ^ -175701479));
						}
					}
				} else if (column == Strings.Get(-924100811 << 3 ^ 1197120044)) {
					builder.Append(Strings.Get(774601052 ^ 774494750));
					if (display.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(values[14])) {
						builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(Utils.DisplayData.TaxText)));
						builder.Append(Strings.Get(1223701918 ^ 1223707146));
					}
					builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(column)));
					builder.Append(Strings.Get(1271005579 << 2 ^ 789084514));
				}
			}

			// The body starts here; every row produces one opening fragment, its cells and one
			// closing fragment.
			builder.Append(Strings.Get(2016924491 ^ 2016891865));

			for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++) {
				builder.Append(Strings.Get(613627572 ^ 613660366));
				// Each row is walked using the first row's length. Every row must therefore have
				// at least rows[0].Length cells, plus any extra cells reached by the offsets
				// below, and columns must have at least that many names. The header branches are
				// repeated with fonts[4] and the row's cell text instead of the column name.
				for (int cellIndex = 0; cellIndex < rows[0].Length; cellIndex++) {
					if (columns[cellIndex] == Strings.Get(-1352991795 ^ -1352994427)) {
						if (display.FactorRow == 2) {
							builder.Append(Strings.Get(1889247218 ^ 1889090736) + BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])) + Strings.Get(unchecked(-909526423 + 1677797328) ^ 768253303));
						}
					} else if (columns[cellIndex] == Strings.Get(1086053820 ^ 1086062230)) {
						if (display.FactorProductCode == 2) {
							builder.Append(Strings.Get(unchecked(-(-110542198)) ^ 110370356) + BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])) + Strings.Get(259225470 ^ 259196976));
						}
					} else if (columns[cellIndex] == Strings.Get(-512265813 ^ -512274139) || columns[cellIndex] == Strings.Get(-1359595338 ^ -1359706236) || columns[cellIndex] == Strings.Get(-207123474 ^ -207196796)) {
						builder.Append(Strings.Get(-1278716175 ^ -1278543987) + columnCount.ToString() + Strings.Get(1747864733 ^ 162316565 ^ 1635971808) + BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])) + Strings.Get(259225470 ^ 259196976));
					} else if (columns[cellIndex] == Strings.Get(-1405359426 >> 3 ^ -175677969)) {
						if (display.FactorCount == 2) {
							builder.Append(Strings.Get(-512265813 ^ -512371991) + BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])) + Strings.Get(unchecked(-(260829473)) ^ -260804207));
						}
					} else if (columns[cellIndex] == Strings.Get(unchecked(-1008641154 - 1656969963) ^ 1629364309)) {
						if (display.FactorUnit == 2) {
							builder.Append(Strings.Get(~-1909933156 ^ 1909843745) + BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])) + Strings.Get(-920743133 ^ -920720275));
						}
					} else if (columns[cellIndex] == Strings.Get(-1087096609 ^ -1087104019)) {
						if (Utils.DisplayData.FactorRoll == 2) {
							if (display.FactorAmountFi == 2 || display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(Strings.Get(~1240774897 ^ -1240865716));
								if (display.FactorAmountFi == 2) {
									builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])));
								}
								if (display.FactorAmountFi == 2 && display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									builder.Append(Strings.Get(-1682998072 ^ -1683029156));
								}
								// The second part of the FactorRoll 2 combined cell is not the
								// current cell but the one three positions later. For example, an
								// amount column at index 4 shows rows[r][4] and then rows[r][7].
								if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex + 3])));
								}
								builder.Append(Strings.Get(-133767536 ^ 36830804 ^ -97034358));
							}
						} else if (Utils.DisplayData.FactorRoll == 3) {
							if (display.FactorAmountFi == 2 || display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(Strings.Get(147294368 ^ 147139554));
								if (display.FactorAmountFi == 2) {
									builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])));
								}
								if (display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									builder.Append(Strings.Get(1889247218 ^ 1889263718));
								}
								if (display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									// For FactorRoll 3 the DiscountUnit part comes from the next
									// cell, cellIndex + 1, while FactorRoll 4 below reads
									// cellIndex + 2 for ShopPrice.
									builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex + 1])));
								}
								builder.Append(Strings.Get(~-1909933156 ^ 1909930797));
							}
						} else if (Utils.DisplayData.FactorRoll == 4) {
							if (display.FactorAmountFi == 2 || display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(Strings.Get(1086053820 ^ 1085898494));
								if (display.FactorAmountFi == 2) {
									builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])));
								}
								if (display.FactorAmountFi == 2 && display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									builder.Append(Strings.Get(342601997 >> 3 ^ 42797493));
								}
								if (display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex + 2])));
								}
								builder.Append(Strings.Get(-1214798905 ^ -756004028 ^ 1701287885));
							}
						}
					} else if (columns[cellIndex] == Strings.Get(~-655756775 ^ 655764680) && Utils.DisplayData.FactorRoll == 2) {
						if (display.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(Strings.Get(-1568589172 << 2 ^ -1979299470));
							builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])));
							builder.Append(Strings.Get(687706307 ^ 687730519));
							builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex + 1])));
							builder.Append(Strings.Get(502844094 ^ -1985530637 ^ -1805680381));
						}
					} else if (columns[cellIndex] == Strings.Get(unchecked(-1076932506 - 1012060963) ^ -2089001889)) {
						if (Utils.DisplayData.FactorRoll == 3) {
							// In the combined start-time cell, both FactorRoll 3 and FactorRoll 4
							// take their second part from two cells ahead, cellIndex + 2.
							if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) || display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(Strings.Get(unchecked(-(264550380)) ^ -264639658));
								if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])));
								}
								if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) && display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									builder.Append(Strings.Get(-2038407803 ^ -2038423023));
								}
								if (display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex + 2])));
								}
								builder.Append(Strings.Get(-480391698 ^ -480398688));
							}
						} else if (Utils.DisplayData.FactorRoll == 4) {
							if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) || display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
								builder.Append(Strings.Get(unchecked(1735793543 - 1373995922) ^ 361903287));
								if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])));
								}
								if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) && display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									builder.Append(Strings.Get(-1028617902 ^ -1028589882));
								}
								if (display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
									builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex + 2])));
								}
								builder.Append(Strings.Get(unchecked(-1484832863 - -2098514757) ^ 613709224));
							}
						}
					} else if (columns[cellIndex] == Strings.Get(505978340 ^ 505986656)) {
						builder.Append(Strings.Get(-1028617902 ^ -1028511216));
						if (display.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(values[14])) {
							builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex - 1])));
							builder.Append(Strings.Get(-1682998072 ^ -1683029156));
						}
						builder.Append(BaseReportBuilder.FormatText(fonts[4], PersianDateHelper.NumberForDisplay(rows[rowIndex][cellIndex])));
						builder.Append(Strings.Get(-1359595338 ^ -1359591432));
					}
				}
				builder.Append(Strings.Get(-229943251 ^ -229910337));
			}

			// The summary row is emitted if any one of these checks passes. Absent entries at
			// values[4] or values[5], as judged by IsSpecialDayName, do not block it when another
			// check passes.
			bool hasSummary = false;

			if (!PersianDateHelper.IsSpecialDayName(values[4])) {
				hasSummary = true;
			}
			if (!PersianDateHelper.IsSpecialDayName(values[5])) {
				hasSummary = true;
			}
			if (display.FactorCount == 2 && display.FactorDuration == 2 && !PersianDateHelper.IsSpecialDayName(values[9])) {
				hasSummary = true;
			}
			if (display.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(values[14])) {
				hasSummary = true;
			}

			// The FactorRoll-specific check uses the same flag that decides the second part of the
			// amount or start-time cells: FactorEndTime, DiscountUnit or ShopPrice.
			if (Utils.DisplayData.FactorRoll == 2) {
				if (display.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
					hasSummary = true;
				}
			} else if (Utils.DisplayData.FactorRoll == 3) {
				if (display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
					hasSummary = true;
				}
			} else if (Utils.DisplayData.FactorRoll == 4) {
				if (display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
					hasSummary = true;
				}
			}

			if (hasSummary) {
				// summaryColumns sets how wide the summary label cell is written. It starts at 3
				// and then takes one of two counting paths, depending on whether the values[9]
				// cell is written next to the label.
				int summaryColumns = 3;
				// This path runs when the values[9] cell will not be written and adds 2 at once.
				// Example: FactorCount 2, FactorDuration 1, FactorRoll 2, FactorStartTime 2 with
				// IsSpecialDayName false for values[11], and FactorEndTime 1 gives 3 + 2 + 0 + 1 =
				// 6.
				if (display.FactorCount != 2 || display.FactorDuration != 2 || PersianDateHelper.IsSpecialDayName(values[9])) {
					summaryColumns += 2;
					if (Utils.DisplayData.FactorRoll == 2) {
						if (display.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
							summaryColumns++;
						}

						if (display.FactorEndTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
							summaryColumns++;
						}
					} else if (Utils.DisplayData.FactorRoll == 3) {
						if (display.FactorAmountFi == 2 || display.DiscountUnit == 2 || !PersianDateHelper.IsSpecialDayName(values[11])) {
							summaryColumns++;
						}

						if (display.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
							if (display.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
								summaryColumns++;
							}
						}
					} else if (Utils.DisplayData.FactorRoll == 4) {
						if (display.FactorAmountFi == 2 || display.ShopPrice == 2 || !PersianDateHelper.IsSpecialDayName(values[11])) {
							summaryColumns++;
						}

						if (display.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
							if (display.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
								summaryColumns++;
							}
						}
					}
				} else {
					if (display.FactorUnit != 2) {
						summaryColumns++;
					}
					if (Utils.DisplayData.FactorRoll == 2) {
						if (display.FactorAmountFi != 2) {
							if (display.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
								summaryColumns++;
							}
						}

						if (display.FactorEndTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
							summaryColumns++;
						}
					} else if (Utils.DisplayData.FactorRoll == 3) {
						if (display.FactorAmountFi != 2) {
							if (display.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
								summaryColumns++;
							}
						}

						if (display.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
							if (display.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
								summaryColumns++;
							}
						}
					} else if (Utils.DisplayData.FactorRoll == 4) {
						if (display.FactorAmountFi != 2) {
							if (display.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
								summaryColumns++;
							}
						}

						if (display.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
							if (display.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(values[11])) {
								summaryColumns++;
							}
						}
					}
				}

				builder.Append(Strings.Get(~331113811 ^ -331146538));
				// labels[3] is formatted without NumberForDisplay, unlike most labels, and is
				// written with summaryColumns beside it.
				builder.Append(Strings.Get(-689487169 ^ -689577021) + summaryColumns.ToString() + Strings.Get(613627572 ^ 613517816) + BaseReportBuilder.FormatText(fonts[3], labels[3]) + Strings.Get(unchecked(1474684329 - -862105131) ^ -1958155110));

				// values[9] uses FormatNumberForDisplay rather than NumberForDisplay. It is
				// followed by one fixed table fragment chosen from the FactorUnit, FactorAmountFi
				// and FactorRoll-specific flags. For FactorRoll 2, when neither FactorUnit nor the
				// amount condition holds, no fragment is added.
				if (display.FactorCount == 2 && display.FactorDuration == 2 && !PersianDateHelper.IsSpecialDayName(values[9])) {
					builder.Append(Strings.Get(unchecked(-(1550538775)) ^ -1550449493) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.FormatNumberForDisplay(values[9])) + Strings.Get(~-21587197 ^ 21568434));
					if (Utils.DisplayData.FactorRoll == 2) {
						if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && (display.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(values[11]))) {
							builder.Append(Strings.Get(unchecked(67220840 - -526798340) ^ 594197510));
						} else if (display.FactorUnit == 2) {
							builder.Append(Strings.Get(-1352991795 ^ -1353169821));
						} else if (display.FactorAmountFi == 2 && (display.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(values[11]))) {
							builder.Append(Strings.Get(502844094 ^ -1985530637 ^ -1805827613));
						}
					} else if (Utils.DisplayData.FactorRoll == 3) {
						if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.DiscountUnit == 2) {
							builder.Append(Strings.Get(unchecked(790066377 + -129327202) ^ 660646669));
						} else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.DiscountUnit == 2) {
							builder.Append(Strings.Get(1219736658 ^ 1219562492));
						}
					} else if (Utils.DisplayData.FactorRoll == 4) {
						if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.ShopPrice == 2) {
							builder.Append(Strings.Get(342601997 >> 3 ^ 42977611));
						} else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.ShopPrice == 2) {
							builder.Append(Strings.Get(unchecked(440283672 + 2142834922) ^ -1711932244));
						}
					}
				}

				// For FactorRoll 2 the start and end values, values[10] and values[13], go into
				// separate cells. FactorRoll 3 and 4 put them into one combined cell with a
				// separator only when both parts show.
				if (Utils.DisplayData.FactorRoll == 2) {
					if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
						builder.Append(Strings.Get(unchecked(-1008641154 - 1656969963) ^ 1629266897) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.FormatNumberForDisplay(values[10])) + Strings.Get(-1568589172 << 2 ^ -1979411074));
					}
					if (display.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
						builder.Append(Strings.Get(-1435052257 ^ -1435208611) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.FormatNumberForDisplay(values[13])) + Strings.Get(687706307 ^ 687730573));
					}
				} else if (Utils.DisplayData.FactorRoll == 3) {
					if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) || display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
						builder.Append(Strings.Get(-2140162317 ^ -2140334671));
						if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(values[10])));
						}
						if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) && display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(Strings.Get(328235732 ^ 328205632));
						}
						if (display.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(values[13])));
						}
						builder.Append(Strings.Get(-2140162317 ^ -2140157507));
					}
				} else if (Utils.DisplayData.FactorRoll == 4) {
					if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) || display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
						builder.Append(Strings.Get(~-1909933156 ^ 1909843745));
						if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(values[10])));
						}
						if (display.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(values[11]) && display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(Strings.Get(~-180743150 ^ 180720761));
						}
						if (display.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(values[11])) {
							builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(values[13])));
						}
						builder.Append(Strings.Get(-1663199725 ^ -1663178403));
					}
				}

				// The last summary cell holds values[3], optionally preceded by values[14] and a
				// separator under the same FactorServiceFi test used for the header and body.
				builder.Append(Strings.Get(-1070588509 ^ -1070416159));
				if (display.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(values[14])) {
					builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(values[14])));
					builder.Append(Strings.Get(unchecked(-2010445856 - -951348322) ^ -1059124266));
				}
				builder.Append(BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(values[3])));
				builder.Append(Strings.Get(-480391698 ^ -480398688));
				builder.Append(Strings.Get(-2140162317 ^ -2140195231));
			}

			// values[4] and values[5] are each printed with their labels only when
			// IsSpecialDayName returns false for them. Both labels and values go through
			// FormatNumberForDisplay.
			if (!PersianDateHelper.IsSpecialDayName(values[4])) {
				builder.Append(Strings.Get(268121858 ^ 268039532) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.FormatNumberForDisplay(labels[4])) + Strings.Get(-154990566 ^ -155072390) + PersianDateHelper.FormatNumberForDisplay(values[4]) + Strings.Get(unchecked(-(1622014070)) ^ -1621981208));
			}
			if (!PersianDateHelper.IsSpecialDayName(values[5])) {
				builder.Append(Strings.Get(847514567 ^ 847694249) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.FormatNumberForDisplay(labels[5])) + Strings.Get(unchecked(1735793543 - 1373995922) ^ 361912213) + PersianDateHelper.FormatNumberForDisplay(values[5]) + Strings.Get(-1359595338 ^ -1359562540));
			}

			// labels[6] and values[6] have no flag and appear on every receipt.
			builder.Append(Strings.Get(-920743133 ^ -920890989) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(labels[6])) + Strings.Get(1517575387 ^ 1517722811) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(values[6])) + Strings.Get(679978261 ^ 710212781 ^ 47438298));

			// labels[7] and values[7] are printed when FactorAmountLetter is 2; only the label is
			// formatted with a font.
			if (display.FactorAmountLetter == 2) {
				builder.Append(Strings.Get(831825777 ^ 831939971) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(labels[7])) + Strings.Get(unchecked(417975480 + -1916561644) ^ -1498582106) + PersianDateHelper.NumberForDisplay(values[7]) + Strings.Get(-133767536 ^ 36830804 ^ -97017690));
			}

			// ShowYourProfit must be 2 and IsSpecialDayName must be false for values[12]; the
			// check short-circuits, so values[12] is read only when the flag is 2.
			if (display.ShowYourProfit == 2 && !PersianDateHelper.IsSpecialDayName(values[12])) {
				builder.Append(Strings.Get(1219736658 ^ 1219589692) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.FormatNumberForDisplay(labels[12])) + Strings.Get(-1359595338 ^ -1359677226) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(values[12])) + Strings.Get(774601052 ^ 774633790));
			}

			// extraText is appended exactly as given, with no font or number conversion, between
			// the profit line and the debtor lines.
			builder.Append(extraText);

			// The debtor lines depend only on labels having more than 16 entries. values[16] is
			// read here too, and when both flags are 2, labels[17] and values[17] are read as
			// well.
			if (labels.Count > 16) {
				if (display.FactorDebtor == 2) {
					builder.Append(Strings.Get(1735793543 - 1373995922 ^ 361911489) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(labels[16])) + Strings.Get(-(1622014070) ^ -1622096222) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(values[16])) + Strings.Get(-(-475812767) ^ 475845629));
				}

				// When both debtor flags are 2, the letter line uses position 17. When only
				// FactorDebtorLetter is 2, the same layout is filled from position 16 instead.
				if (display.FactorDebtor == 2 && display.FactorDebtorLetter == 2) {
					builder.Append(Strings.Get(-391289049 ^ -391141931) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(labels[17])) + Strings.Get(-1568589172 << 2 ^ -1979385254) + PersianDateHelper.NumberForDisplay(values[17]) + Strings.Get(-1125571771 ^ -1125539033));
				} else if (display.FactorDebtorLetter == 2) {
					builder.Append(Strings.Get(-154990566 ^ -155071768) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(labels[16])) + Strings.Get(205717906 ^ 205722104) + PersianDateHelper.NumberForDisplay(values[16]) + Strings.Get(-517940139 ^ -517972937));
				}
			}

			// The description needs FactorDesc set to 2 and a non-empty values[8]. Every
			// occurrence of one table string in it is replaced with another before display, and
			// the &&  keeps values[8] from being read unless the flag is 2.
			if (display.FactorDesc == 2 && values[8] != "") {
				builder.Append(Strings.Get(~-21587197 ^ 21735306) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(labels[8])) + Strings.Get(unchecked(-1737359063 - 763331452) ^ 1794272711) + PersianDateHelper.NumberForDisplay(values[8].Replace(Strings.Get(-1197867774 ^ -1197888150), Strings.Get(-1298872017 ^ -1298876741))) + Strings.Get(-924100811 << 3 ^ 1197095370));
			}

			// Entry 1 of SignDescList supplies both this description and the signature block
			// below, so the list must have at least two entries. Its text gets the same kind of
			// string replacement as values[8].
			if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "") {
				builder.Append(Strings.Get(-207123474 ^ -207271784) + PersianDateHelper.NumberForDisplay(display.SignDescList[1].Desc.Replace(Strings.Get(-1673315115 ^ -1673302851), Strings.Get(19071223 ^ 19103587))) + Strings.Get(1890519778 ^ 1890552448));
			}

			// labels[15] and values[15] are read only when TpUID is 2, thanks to the short-circuit
			// &&.
			if (display.TpUID == 2 && values[15] != "") {
				builder.Append(Strings.Get(1747864733 ^ 162316565 ^ 1635798782) + BaseReportBuilder.FormatText(fonts[3], PersianDateHelper.NumberForDisplay(labels[15])) + Strings.Get(-1359595338 ^ -1359599396) + PersianDateHelper.NumberForDisplay(values[15]) + Strings.Get(1021391892 << 5 ^ -1675230494));
			}

			if (display.SignDescList[1].SignEnable) {
				// signatureText starts as a fixed table string. With SignDigitalEnable it is
				// rebuilt around SignatureInfo.DigitalSignature and a size of 0.4 times the
				// reduced width, for example 74 gives 29.6. That number is formatted with the
				// current culture's decimal separator.
				string signatureText = Strings.Get(~1572177206 ^ -1572283147);

				if (display.SignDescList[1].SignDigitalEnable) {
					signatureText = Strings.Get(unchecked(-2010445856 - -951348322) ^ -1059211816) + (width * 0.4).ToString() + Strings.Get(1219736658 ^ 1219589510) + RMrZNBinndhGAHwIIO4.SignatureInfo.DigitalSignature + Strings.Get(562579760 ^ -1562910851 ^ -2091044689);
				}
				// Whether the title contains a fixed table string chooses between two layouts. In
				// the first, signatureText follows Sign1 directly. In the other, it follows the
				// last signer on the first line: Sign1 for one signer, Sign2 for two to four.
				if (title.Contains(Strings.Get(-934858916 ^ -934967224))) {
					// SignCount picks how many of Sign1 to Sign4 are written. Three or four
					// signers take two appended lines, and any count outside 1 to 4 writes no
					// signature block at all.
					if (display.SignDescList[1].SignCount == 1) {
						builder.Append(Strings.Get(-476868063 ^ -477015677) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign1) + Strings.Get(831825777 ^ 831838437) + signatureText + Strings.Get(-154990566 ^ -155071364));
					} else if (display.SignDescList[1].SignCount == 2) {
						builder.Append(Strings.Get(unchecked(-(1121222461)) ^ -1121369247) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign1) + Strings.Get(1888826612 ^ 1888832352) + signatureText + Strings.Get(679978261 ^ 710212781 ^ 47291396) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign2) + Strings.Get(1726766220 ^ 1726936768));
					} else if (display.SignDescList[1].SignCount == 3) {
						builder.Append(Strings.Get(1400989908 ^ 1401138038) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign1) + Strings.Get(~-180743150 ^ 180720761) + signatureText + Strings.Get(-262508983 ^ -262624267) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign2) + Strings.Get(-1298872017 ^ -1298767005));
						builder.Append(Strings.Get(unchecked(-1484832863 - -2098514757) ^ 613861700) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign3) + Strings.Get(unchecked(440283672 + 2142834922) ^ -1711962676));
					} else if (display.SignDescList[1].SignCount == 4) {
						builder.Append(Strings.Get(1271511755 ^ 1271626089) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign1) + Strings.Get(unchecked(-931206046 + -529005151) ^ -1460236905) + signatureText + Strings.Get(668603203 ^ 668522239) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign2) + Strings.Get(-783869887 ^ -783961587));
						builder.Append(Strings.Get(-1298872017 ^ -1298789747) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign3) + Strings.Get(-1359595338 ^ -1359679262) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign4) + Strings.Get(-2140162317 ^ -2140332865));
					}
				} else {
					// Same four cases for the other layout; here signatureText moves to the end of
					// the first line.
					if (display.SignDescList[1].SignCount == 1) {
						builder.Append(Strings.Get(-120387606 << 6 ^ 885209378) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign1) + Strings.Get(502844094 ^ -1985530637 ^ -1805680167) + signatureText + Strings.Get(-293077638 >> 4 ^ -18170959));
					} else if (display.SignDescList[1].SignCount == 2) {
						builder.Append(Strings.Get(1442898163 ^ 1442980689) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign1) + Strings.Get(-1411338596 ^ -1411225912) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign2) + Strings.Get(-476868063 ^ -476844619) + signatureText + Strings.Get(unchecked(-2010445856 - -951348322) ^ -1059064800));
					} else if (display.SignDescList[1].SignCount == 3) {
						builder.Append(Strings.Get(unchecked(1735793543 - 1373995922) ^ 361911383) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign1) + Strings.Get(unchecked(1474684329 - -862105131) ^ -1958061184) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign2) + Strings.Get(-1197867774 ^ -1197899114) + signatureText + Strings.Get(unchecked(-2010445856 - -951348322) ^ -1059064800));
						builder.Append(Strings.Get(-1435052257 ^ -1435233091) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign3) + Strings.Get(-480391698 ^ -480310496));
					} else if (display.SignDescList[1].SignCount == 4) {
						builder.Append(Strings.Get(~-1148442701 ^ 1148263406) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign1) + Strings.Get(687706307 ^ 687822999) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign2) + Strings.Get(unchecked(-(1622014070)) ^ -1621985250) + signatureText + Strings.Get(-262508983 ^ -262476245));
						builder.Append(Strings.Get(1888826612 ^ 1889007446) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign3) + Strings.Get(~-180743150 ^ 180822969) + BaseReportBuilder.FormatText(fonts[3], display.SignDescList[1].Sign4) + Strings.Get(~-1705848206 ^ 1706002369));
					}
				}
			}

			// This fragment is always appended, whether or not the contact block below is written.
			builder.Append(Strings.Get(-2140162317 ^ -2140195233));
			// Contact details use the value 3, not 2, as their on state. The block is written when
			// either the phone or the address is enabled.
			if (display.Tel == 3 || display.Address == 3) {
				string contactText = "";

				// The phone text uses fonts[1] and the address uses fonts[2]. Each is followed by
				// its own fixed fragment, so enabling both gives phone then address inside one
				// wrapper.
				if (display.Tel == 3) {
					contactText = contactText + BaseReportBuilder.FormatText(fonts[1], PersianDateHelper.NumberForDisplay(display.TelText)) + Strings.Get(725010884 ^ 725005904);
				}
				if (display.Address == 3) {
					contactText = contactText + BaseReportBuilder.FormatText(fonts[2], display.AddressText) + Strings.Get(1950249803 ^ 1950223583);
				}

				builder.Append(Strings.Get(-183353815 ^ -183320855));
				builder.Append(Strings.Get(562579760 ^ -1562910851 ^ -2091042031) + contactText + Strings.Get(831825777 ^ 831838271));
				builder.Append(Strings.Get(-133767536 ^ 36830804 ^ -97034378));
			}

			// PrintDate 2 adds a line with the current time and date. PrintDateColor 1 switches to
			// a second fixed color fragment; any other value keeps the first.
			if (display.PrintDate == 2) {
				string colorSpec = Strings.Get(-207123474 ^ -207095844);
				if (display.PrintDateColor == 1) {
					colorSpec = Strings.Get(~1240774897 ^ -1240777894);
				}
				builder.Append(Strings.Get(unchecked(-(1622014070)) ^ -1621979208) + colorSpec + Strings.Get(-1411338596 ^ -1411373536) + fontSpec + Strings.Get(847514567 ^ 847545119));
				builder.Append(Strings.Get(unchecked(-(260829473)) ^ -260798927));
				// The time comes from DateTime.Now with a table format string. The date comes from
				// PersianDateHelper.DateForDisplay(DateTime.Today); both are read separately, so
				// around midnight they can come from different days.
				builder.Append(Strings.Get(-1673315115 ^ -1673284269) + PersianDateHelper.NumberForDisplay(DateTime.Now.ToString(Strings.Get(unchecked(-2010445856 - -951348322) ^ -1059124250))) + Strings.Get(752690289 ^ 752725501) + PersianDateHelper.NumberForDisplay(PersianDateHelper.DateForDisplay(DateTime.Today)));
				builder.Append(Strings.Get(-1568589172 << 2 ^ -1979416156));
			}

			// The footer reuses fontSpec from BuildPrinterHeader and embeds
			// SignatureInfo.SignatureFooter, so it is always written after all optional sections.
			builder.Append(Strings.Get(-1352991795 ^ -1353026969) + fontSpec + Strings.Get(~-1916598301 ^ 1916564086));
			builder.Append(Strings.Get(-1163941655 ^ -1163974509));
			builder.Append(Strings.Get(1219736658 ^ 1219706044) + RMrZNBinndhGAHwIIO4.SignatureInfo.SignatureFooter + Strings.Get(1726766220 ^ 1726751290));
			builder.Append(Strings.Get(679978261 ^ 710212781 ^ 47438122));
			builder.Append(Strings.Get(19071223 ^ 19103835));
			builder.Append(Strings.Get(unchecked(-1008641154 - 1656969963) ^ 1629383471));

			// The fragments are returned exactly in the order appended, with no trimming or
			// validation of the result.
			return builder.ToString();
		}
	}
}
