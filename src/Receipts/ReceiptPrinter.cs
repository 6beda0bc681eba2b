/*
 * Builds receipt and invoice markup as strings: HTML pages with inline font styles, plus RTF
 * fragments for a titled line and for discount rows. The page builders read shared settings from
 * ValdaLor.Code.Utils.DisplayData. They pick five fonts: indices 0–4 when main is true, 5–9 when
 * it is false, and 10–14 for the footer and fish layouts. They hand those fonts and a body font
 * family name back through out parameters, so callers can style later content the same way.
 * BuildDetailedTable chains the others: page header, column table, total and signature rows,
 * optional contact row, footer note, then the closing tags.
 */
using PersianCalendarUtilities;
using Setup;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using StringDecoder = StringResources.StringDecoder;

namespace Receipts
{
	internal class ReceiptPrinter
	{
		public static string FontTagWithText(Font font, string txt, string faktor_kharid)
		{
			string text = "{\\f1\\fnil\\fprq2\\fcharset178 " + font.FontFamily.Name;
			text = text + " \\fs" + font.Size.ToString() + " \\cf1 ";
			text = text + " \\b\\u" + faktor_kharid + "\\cf2 \\ul\\par ";
			if (font.Bold)
			{
				text += "\\b";
			}
			if (font.Italic)
			{
				text += "\\i";
			}
			text += txt;
			if (font.Italic)
			{
				text += "\\i0";
			}
			if (font.Bold)
			{
				text += "\\b0";
			}
			text += " \\ul0\\cf1  \\b0 \\par";
			return text;
		}

		/// <summary>
		/// Wraps txt in a span whose font family and point size come from the font, with b and i
		/// tags when the font has those styles. txt is inserted unchanged, so any markup it carries
		/// is kept. Example: a 10pt bold font in family X gives &lt;span style="font-family:X;
		/// font-size:10pt;"&gt;&lt;b&gt;txt&lt;/b&gt;&lt;/span&gt;; the tags close in reverse order
		/// so they stay properly nested.
		/// </summary>
		public static string ApplyFont(Font font, string txt)
		{
			string text = "<span style=\"font-family:" + font.FontFamily.Name;
			text = text + "; font-size:" + font.Size.ToString() + "pt;\">";
			if (font.Bold)
			{
				text += "<b>";
			}
			if (font.Italic)
			{
				text += "<i>";
			}
			text += txt;
			if (font.Italic)
			{
				text += "</i>";
			}
			if (font.Bold)
			{
				text += "</b>";
			}
			text += "</span>";
			return text;
		}

		public static string FontDescriptor(Font font)
		{
			// When the assembled text ends in a double quote, TrimEnd('"') strips it so the bold
			// or italic declaration lands inside the attribute before the quote is put back. The
			// trailing space lets the result sit between other attributes inside a tag, as
			// BuildDetailedTable does in its table tag.
			string text = StringDecoder.Get2(-778106205 ^ -778272559) + font.FontFamily.Name + "; font-size:" + font.Size.ToString() + StringDecoder.Get2(-2088319223 << 6 ^ -508409634);
			if (font.Bold)
			{
				text = text.TrimEnd('"') + " font-weight:bold;\"";
			}
			if (font.Italic)
			{
				text = text.TrimEnd('"') + " font-style:italic;\"";
			}
			text += " ";
			return text;
		}

		/// <summary>
		/// Returns a closed RTF group that sets font f2 and adds one table row per amount. Each row
		/// has the same cell edges at 2250, 7450, 7550 and 8550 twips, the number right-aligned in
		/// one cell and a fixed Persian label in the next.
		/// </summary>
		public static string FontWithCoordinates(Font font, int zakhamat, int mab_ob, int mab_kol)
		{
			string text = "{ \\f2\\fnil\\fprq2\\fcharset178 " + font.FontFamily.Name + " \\fs" + font.Size.ToString() + " ";
			if (font.Bold)
			{
				text += " \\b ";
			}
			if (font.Italic)
			{
				text += " \\i ";
			}
			// A zero zakhamat drops its row entirely, while the mab_ob and mab_kol rows are always
			// written, even for zero.
			if (zakhamat != 0)
			{
				text = text + "  \\trowd\\trgaph60\\trrh360\\cellx2250 \\cellx7450\\cellx7550\\cellx8550\\pard\\intbl\\qr\\fs12\\cgrid   " + zakhamat.ToString() + "\\cell  \\qr\\fs10 جمع با فاکتور قبل\\ql\\cell";
			}
			text = text + "  \\trowd\\trgaph60\\trrh360\\cellx2250 \\cellx7450\\cellx7550\\cellx8550\\pard\\intbl\\qr\\fs12\\cgrid   " + mab_ob.ToString() + "\\cell  \\qr\\fs10 مبلغ تخفیف جزیی\\cell ";
			text = text + " \\trowd\\trgaph60\\trrh360\\cellx2250 \\cellx7450\\cellx7550\\cellx8550\\pard\\intbl\\qr\\fs12\\cgrid   " + mab_kol.ToString() + "\\cell  \\qr\\fs10 مبلغ تخفیف کلی\\cell ";
			// Ends the last row, turns bold off and closes the brace opened at the start of the
			// string.
			text += "\\intbl\\ql\\fs12\\cgrid \\cell \\row\\pard \\b0 \\par}";
			return text;
		}

		/// <summary>
		/// Builds an HTML style attribute with family, point size and a width in millimetres.
		/// Example: a 9pt bold font in family X with zakhamat 30 gives style="font-family:X;
		/// font-size:9pt; width:30mm;". The closing quote is then trimmed and "
		/// font-weight:bold;\"" is appended, followed by a trailing space.
		/// </summary>
		public static string FontWithNumber(Font font, int zakhamat)
		{
			string text = " style=\"font-family:" + font.FontFamily.Name + "; font-size:" + font.Size.ToString() + "pt; width:" + zakhamat.ToString() + "mm;\"";
			if (font.Bold)
			{
				text = text.TrimEnd('"') + " font-weight:bold;\"";
			}
			if (font.Italic)
			{
				text = text.TrimEnd('"') + " font-style:italic;\"";
			}
			text += " ";
			return text;
		}

		/// <summary>
		/// Parses text such as "X; 10pt; style=Bold, Italic" into a Font. Null, empty or all-blank
		/// input returns null. A family name with no separator becomes a Font of 8.25pt, Regular
		/// style. The unit is always points.
		/// </summary>
		public static Font ParseFont(string s)
		{
			CultureInfo curCulture = CultureInfo.InvariantCulture;
			string text = s;
			if (text == null)
			{
				return null;
			}
			string text2 = text.Trim();
			if (text2.Length == 0)
			{
				return null;
			}
			// Candidate separators, tried in order: Arabic semicolon, semicolon, the culture list
			// separator (a comma under InvariantCulture) and a comma. c remembers which one split
			// the text, and the style list is later split by that same character.
			char[] array = new char[4]
			{
				'؛',
				';',
				'\0',
				','
			};
			array[2] = curCulture.TextInfo.ListSeparator[0];
			char c = array[0];
			string text3 = text2;
			string text4 = null;
			float emSize = 8.25f;
			FontStyle fontStyle = FontStyle.Regular;
			GraphicsUnit unit = GraphicsUnit.Point;
			int num = -1;
			char[] array2 = array;
			// The first separator found past index 0 wins. A separator at index 0 does not count,
			// so the search moves on to the next candidate. If none qualifies, num ends at 0 or -1
			// and the whole trimmed text becomes the family name.
			foreach (char c2 in array2)
			{
				num = text2.IndexOf(c2);
				c = c2;
				if (num > 0)
				{
					break;
				}
			}
			if (num > 0)
			{
				text3 = text2.Substring(0, num);
				// Size and style are only read when at least one character follows the separator.
				if (num < text2.Length - 1)
				{
					int num2 = text2.IndexOf("style=");
					string text5;
					// When "style=" is present, the size text is the slice between the separator
					// and "style=", and text4 holds everything from "style=" to the end.
					if (num2 != -1)
					{
						text4 = text2.Substring(num2, text2.Length - num2);
						if (!text4.StartsWith("style="))
						{
							throw new Exception();
						}
						text5 = text2.Substring(num + 1, num2 - num - 1);
					}
					else
					{
						text5 = text2.Substring(num + 1, text2.Length - num - 1);
					}
					string[] array3 = new string[2];
					text5 = text5.Trim();
					int length = text5.Length;
					// Splits the size text at its first letter: leading non-letters become the
					// number and the rest is kept as the unit text. Example: "10pt;" gives num3 =
					// 2, so array3[0] = "10" and array3[1] = "pt" once the separator and spaces
					// are trimmed.
					if (length > 0)
					{
						int num3 = 0;
						while (num3 < length && !char.IsLetter(text5[num3]))
						{
							num3++;
						}
						char[] separator = new char[2]
						{
							c,
							' '
						};
						if (num3 > 0)
						{
							array3[0] = text5.Substring(0, num3).Trim(separator);
						}
						if (num3 < length)
						{
							array3[1] = text5.Substring(num3).TrimEnd(separator);
						}
					}
					if (array3[0] != null)
					{
						array3[0] = array3[0].Replace("pt", "");
					}
					if (array3[0] != null)
					{
						try
						{
							// The number is parsed with InvariantCulture, so "8.5" needs a dot
							// whatever the machine's culture. Any parse failure surfaces as a
							// plain Exception.
							emSize = (float)TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(null, curCulture, array3[0]);
						}
						catch
						{
							throw new Exception();
						}
					}
					if (text4 != null)
					{
						int num4 = text4.IndexOf("=");
						// Skips the six characters of "style=". Example: "style=Bold, Italic"
						// leaves "Bold, Italic".
						string value = text4.Substring(num4 + 1, text4.Length - "style=".Length);
						char[] separator = new char[1]
						{
							c
						};
						string[] array4 = value.Split(separator);
						for (int j = 0; j < array4.Length; j++)
						{
							string text6 = array4[j].Trim();
							try
							{
								// Enum.Parse ignores case and accepts comma-joined names, so
								// "Bold, Italic" yields Bold|Italic in one call. Parts split by c
								// are OR-ed together.
								fontStyle |= (FontStyle)Enum.Parse(typeof(FontStyle), text6, true);
							}
							catch (Exception ex)
							{
								// InvalidEnumArgumentException is rethrown as is, and any other
								// parse failure, such as an unknown name, becomes a plain
								// Exception.
								if (!(ex is InvalidEnumArgumentException))
								{
									throw new Exception();
								}
								throw;
							}
							FontStyle fontStyle2 = FontStyle.Bold | FontStyle.Italic | FontStyle.Regular | FontStyle.Strikeout | FontStyle.Underline;
							// Rejects a combined value with bits outside the five defined styles.
							// Regular is zero, so it adds no bits.
							if ((fontStyle | fontStyle2) != fontStyle2)
							{
								throw new InvalidEnumArgumentException("Style", (int)fontStyle, typeof(FontStyle));
							}
						}
					}
				}
			}
			return new Font(text3, emSize, fontStyle, unit);
		}

		/// <summary>
		/// Picks fonts and a body font family name for the main (0–4) or alternate (5–9) layout and
		/// returns a style block. The block is built from stored fragments, with the even, odd,
		/// line, header and title colours inserted. f and bc are assigned on every path; the fonts
		/// are returned for the caller and not used in the style text itself.
		/// </summary>
		public static string BuildTableStyle(bool main, out Font[] f, out string bc)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			f = new Font[5]
			{
				displayData.Fonts[0],
				displayData.Fonts[1],
				displayData.Fonts[2],
				displayData.Fonts[3],
				displayData.Fonts[4]
			};
			bc = "B Yekan";
			if (!main)
			{
				f[0] = displayData.Fonts[5];
				f[1] = displayData.Fonts[6];
				f[2] = displayData.Fonts[7];
				f[3] = displayData.Fonts[8];
				f[4] = displayData.Fonts[9];
				bc = "Constantia";
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866443921));
			stringBuilder.Append(StringDecoder.Get2(720940510 ^ 720909942));
			stringBuilder.Append(StringDecoder.Get2(-215354698 ^ -215389942) + displayData.BackColorEven + StringDecoder.Get2(1473892843 ^ 1473859047));
			stringBuilder.Append(StringDecoder.Get2(1249832216 ^ 1249800462) + displayData.BackColorOdd + StringDecoder.Get2(unchecked(-(575268988)) ^ -575239288));
			stringBuilder.Append(StringDecoder.Get2(720940510 ^ 721101294) + displayData.Line + StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189768774));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075511780));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647214329));
			stringBuilder.Append(StringDecoder.Get2(-1984293461 ^ -1984325397));
			stringBuilder.Append(StringDecoder.Get2(-1042894586 ^ -1042933414));
			stringBuilder.Append(StringDecoder.Get2(1156651636 ^ 1156679534) + displayData.BackColorHeader + StringDecoder.Get2(1876806811 ^ 1876775405));
			stringBuilder.Append(StringDecoder.Get2(1035180567 ^ 1034949649) + displayData.BackColorHeader + StringDecoder.Get2(-1691012628 << 6 ^ -850598282));
			stringBuilder.Append(StringDecoder.Get2(643514842 << 6 ^ -1764693246) + displayData.BackColorTitle + StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912863026));
			stringBuilder.Append(StringDecoder.Get2(647633421 >> 4 ^ 40513534) + displayData.BackColorTitle + StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233453617));
			stringBuilder.Append(StringDecoder.Get2(-1714738866 ^ -1714716650));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866645747) + displayData.BackColorHeader + StringDecoder.Get2(961487082 ^ 961527196));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45326295) + displayData.BackColorTitle + StringDecoder.Get2(-939854242 ^ -939889880));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 829032565) + displayData.BackColorOdd + StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1607912710));
			stringBuilder.Append(StringDecoder.Get2(774274464 ^ 774299774));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084638367));
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Takes no layout flag: it always returns fonts 10–14 and the same family name. Its style
		/// block inserts only the line colour.
		/// </summary>
		public static string BuildFooterStyle(out Font[] f, out string bc)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			f = new Font[5]
			{
				displayData.Fonts[10],
				displayData.Fonts[11],
				displayData.Fonts[12],
				displayData.Fonts[13],
				displayData.Fonts[14]
			};
			bc = "B Yekan";
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringDecoder.Get2(-1984293461 ^ -1984262309));
			stringBuilder.Append(StringDecoder.Get2(176115720 ^ 176147360));
			stringBuilder.Append(StringDecoder.Get2(1891894455 << 1 ^ -510949868) + displayData.Line + StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974340616));
			stringBuilder.Append(StringDecoder.Get2(~1779643806 ^ -1779670467));
			stringBuilder.Append(StringDecoder.Get2(-321811407 ^ -321837915));
			stringBuilder.Append(StringDecoder.Get2(~-837411601 ^ 837372864));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-(-18371208)) ^ 18414464));
			stringBuilder.Append(StringDecoder.Get2(1275408909 ^ 1275435849));
			stringBuilder.Append(StringDecoder.Get2(1876806811 ^ 1876780483));
			stringBuilder.Append(StringDecoder.Get2(223768260 ^ 223802138));
			stringBuilder.Append(StringDecoder.Get2(-1857935498 ^ -1857898176));
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Returns the opening of an HTML page: a style block coloured from the display settings,
		/// an rtl body, and a header table. The main flag picks fonts 0–4 and the A4 logo height,
		/// or fonts 5–9, the A5 logo height and other font families.
		/// </summary>
		public static string BuildPageHeader(bool main, out Font[] f, out string bc)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			f = new Font[5]
			{
				displayData.Fonts[0],
				displayData.Fonts[1],
				displayData.Fonts[2],
				displayData.Fonts[3],
				displayData.Fonts[4]
			};
			string text = "Constantia";
			bc = "B Yekan";
			string logoSize = displayData.LogoSizeA4;
			string logoFont = StringDecoder.Get2(754567884 << 3 ^ 1741606086);
			if (!main)
			{
				f[0] = displayData.Fonts[5];
				f[1] = displayData.Fonts[6];
				f[2] = displayData.Fonts[7];
				f[3] = displayData.Fonts[8];
				f[4] = displayData.Fonts[9];
				text = "Arial Unicode MS";
				bc = "Constantia";
				logoSize = displayData.LogoSizeA5;
				logoFont = StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193972792);
			}
			// The contact block is built from the already chosen fonts and logo size, so the
			// non-main swap above must happen before this call.
			string text2 = BuildContactBlock(f, logoSize);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringDecoder.Get2(647633421 >> 4 ^ 40450896));
			stringBuilder.Append(StringDecoder.Get2(1615516116 ^ 1615481468));
			stringBuilder.Append(StringDecoder.Get2(-1569888118 ^ -1569852618) + displayData.BackColorEven + StringDecoder.Get2(-1730860563 ^ -1730824735));
			stringBuilder.Append(StringDecoder.Get2(558172860 ^ 558208682) + displayData.BackColorOdd + StringDecoder.Get2(-9440286 << 3 ^ -75562212));
			stringBuilder.Append(StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315082869) + displayData.Line + StringDecoder.Get2(333886091 ^ 333852295));
			stringBuilder.Append(StringDecoder.Get2(~-837411601 ^ 837447604));
			stringBuilder.Append(StringDecoder.Get2(-1569888118 ^ -1569790856));
			stringBuilder.Append(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244039125));
			stringBuilder.Append(StringDecoder.Get2(558172860 ^ 558211808));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586244629) + displayData.BackColorHeader + StringDecoder.Get2(-929602541 ^ -929564315));
			stringBuilder.Append(StringDecoder.Get2(774274464 ^ 774239142) + displayData.BackColorHeader + StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189769024));
			stringBuilder.Append(StringDecoder.Get2(223768260 ^ 223802182) + displayData.BackColorTitle + StringDecoder.Get2(-1491130382 ^ -1491092860));
			stringBuilder.Append(StringDecoder.Get2(913758866 << 1 ^ 1827552122) + displayData.BackColorTitle + StringDecoder.Get2(-145329897 << 2 ^ -581347030));
			stringBuilder.Append(StringDecoder.Get2(-38185746 ^ -38142538));
			stringBuilder.Append(StringDecoder.Get2(-583855799 ^ -584015909) + displayData.BackColorHeader + StringDecoder.Get2(-1685278616 ^ -1685312226));
			stringBuilder.Append(StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -520014584) + displayData.BackColorTitle + StringDecoder.Get2(1308798499 ^ 1308767061));
			stringBuilder.Append(StringDecoder.Get2(545814328 << 4 ^ 142933150) + displayData.BackColorOdd + StringDecoder.Get2(913758866 << 1 ^ 1827481682));
			stringBuilder.Append(StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912863130));
			string text3 = "color:black;";
			// A PrintDateColor of 1 prints the date in red; any other value prints it in black.
			if (displayData.PrintDateColor == 1)
			{
				text3 = "color:red;";
			}
			stringBuilder.Append("</head><body dir=\"rtl\" style=\"margin:4px;\">");
			stringBuilder.Append(StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201925321));
			stringBuilder.Append(StringDecoder.Get2(-778106205 ^ -778070581) + logoFont + StringDecoder.Get2(48350555 ^ 48323289) + text + StringDecoder.Get2(-1685278616 ^ -1685319646) + AppConfiguration.LookupTextFour + StringDecoder.Get2(537376840 ^ 537335870));
			stringBuilder.Append(StringDecoder.Get2(-38185746 ^ -38144960) + text2 + StringDecoder.Get2(unchecked(-(-18371208)) ^ 18412422));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-(434801405)) ^ -434771349) + logoFont + StringDecoder.Get2(340096699 ^ 340126009) + text + StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028817520) + text3 + StringDecoder.Get2(-1111184737 ^ -1111225417));
			// Date and time are printed only when PrintDate is 2. Both pass through
			// LocalizeNumberDigits. The "hh:mm" format is a 12-hour clock with no AM/PM marker.
			if (displayData.PrintDate == 2)
			{
				stringBuilder.Append(PersianFormatting.LocalizeNumberDigits(PersianFormatting.FormatDateDisplay(DateTime.Today)) + " - " + PersianFormatting.LocalizeNumberDigits(DateTime.Now.ToString("hh:mm")));
			}
			stringBuilder.Append("</td>");
			stringBuilder.Append("</tr></table>");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Same layout and branching as BuildPageHeader, except that the first cell shows
		/// AppConfiguration.LookupTextOne instead of LookupTextFour. It likewise leaves the body
		/// and html elements open for the caller.
		/// </summary>
		public static string BuildPageFooter(bool main, out Font[] f, out string bc)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			f = new Font[5]
			{
				displayData.Fonts[0],
				displayData.Fonts[1],
				displayData.Fonts[2],
				displayData.Fonts[3],
				displayData.Fonts[4]
			};
			string text = "Constantia";
			bc = "B Yekan";
			string logoSize = displayData.LogoSizeA4;
			string logoFont = StringDecoder.Get2(643514842 << 6 ^ -1764692954);
			if (!main)
			{
				f[0] = displayData.Fonts[5];
				f[1] = displayData.Fonts[6];
				f[2] = displayData.Fonts[7];
				f[3] = displayData.Fonts[8];
				f[4] = displayData.Fonts[9];
				text = "Arial Unicode MS";
				bc = "Constantia";
				logoSize = displayData.LogoSizeA5;
				logoFont = StringDecoder.Get2(1579309698 ^ 1579297936);
			}
			string text2 = BuildContactBlock(f, logoSize);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605926248));
			stringBuilder.Append(StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315084729));
			stringBuilder.Append(StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315084717) + displayData.BackColorEven + StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084637861));
			stringBuilder.Append(StringDecoder.Get2(~1779643806 ^ -1779673481) + displayData.BackColorOdd + StringDecoder.Get2(643514842 << 6 ^ -1764693364));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649825291) + displayData.Line + StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42157911));
			stringBuilder.Append(StringDecoder.Get2(-38185746 ^ -38086582));
			stringBuilder.Append(StringDecoder.Get2(788054975 ^ 788221773));
			stringBuilder.Append(StringDecoder.Get2(611803538 ^ 611643006));
			stringBuilder.Append(StringDecoder.Get2(-1550428689 << 3 ^ 481429284));
			stringBuilder.Append(StringDecoder.Get2(333886091 ^ 333852561) + displayData.BackColorHeader + StringDecoder.Get2(340096699 ^ 340126669));
			stringBuilder.Append(StringDecoder.Get2(1891894455 << 1 ^ -510949528) + displayData.BackColorHeader + StringDecoder.Get2(1579309698 ^ 1579337716));
			stringBuilder.Append(StringDecoder.Get2(913758866 << 1 ^ 1827481766) + displayData.BackColorTitle + StringDecoder.Get2(20894861 >> 2 ^ 5187669));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866645567) + displayData.BackColorTitle + StringDecoder.Get2(-1105873325 ^ -1105908955));
			stringBuilder.Append(StringDecoder.Get2(1033048344 ^ 1033091136));
			stringBuilder.Append(StringDecoder.Get2(788054975 ^ 788221229) + displayData.BackColorHeader + StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084638175));
			stringBuilder.Append(StringDecoder.Get2(754567884 << 3 ^ 1741543590) + displayData.BackColorTitle + StringDecoder.Get2(333886091 ^ 333852669));
			stringBuilder.Append(StringDecoder.Get2(647633421 >> 4 ^ 40513214) + displayData.BackColorOdd + StringDecoder.Get2(-804649988 >> 5 ^ -25113239));
			stringBuilder.Append(StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278228606));
			string text3 = "color:black;";
			if (displayData.PrintDateColor == 1)
			{
				text3 = "color:red;";
			}
			stringBuilder.Append("</head><body dir=\"rtl\" style=\"margin:4px;\">");
			stringBuilder.Append(StringDecoder.Get2(-1550428689 << 3 ^ 481378226));
			stringBuilder.Append(StringDecoder.Get2(-125180007 ^ -125208335) + logoFont + StringDecoder.Get2(1138015777 >> 5 ^ 35535475) + text + StringDecoder.Get2(-765252198 ^ -765227568) + AppConfiguration.LookupTextOne + StringDecoder.Get2(-583855799 ^ -583814849));
			stringBuilder.Append(StringDecoder.Get2(643514842 << 6 ^ -1764698578) + text2 + StringDecoder.Get2(-1730860563 ^ -1730836253));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084638657) + logoFont + StringDecoder.Get2(1035180567 ^ 1035142549) + text + StringDecoder.Get2(1922056601 ^ 1922097285) + text3 + StringDecoder.Get2(-303464120 ^ -303488928));
			if (displayData.PrintDate == 2)
			{
				stringBuilder.Append(PersianFormatting.LocalizeNumberDigits(PersianFormatting.FormatDateDisplay(DateTime.Today)) + " - " + PersianFormatting.LocalizeNumberDigits(DateTime.Now.ToString("hh:mm")));
			}
			stringBuilder.Append("</td></tr></table>");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Builds the invoice page header. It uses BuildNameBlock, which shows only the name and
		/// logo, where the page header uses the contact block. The extra text2 family styles the
		/// invoice detail cell. value is "left" in both branches, so alignment does not depend on
		/// main.
		/// </summary>
		public static string BuildFactorHeader(bool main, out Font[] f, out string bc, string fname, string fadr, string ftel, string ffax)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			f = new Font[5]
			{
				displayData.Fonts[0],
				displayData.Fonts[1],
				displayData.Fonts[2],
				displayData.Fonts[3],
				displayData.Fonts[4]
			};
			string text = "Constantia";
			bc = "B Yekan";
			string text2 = "B Yekan";
			string logoSize = displayData.LogoSizeA4;
			string value = "left";
			if (!main)
			{
				f[0] = displayData.Fonts[5];
				f[1] = displayData.Fonts[6];
				f[2] = displayData.Fonts[7];
				f[3] = displayData.Fonts[8];
				f[4] = displayData.Fonts[9];
				text = "Arial Unicode MS";
				bc = "Constantia";
				text2 = "Constantia";
				logoSize = displayData.LogoSizeA5;
				value = "left";
			}
			string text3 = BuildNameBlock(f, logoSize);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586244607));
			stringBuilder.Append(StringDecoder.Get2(-583855799 ^ -583824671));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717556025) + displayData.BackColorEven + StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084637861));
			stringBuilder.Append(StringDecoder.Get2(-641718003 ^ -641682149) + displayData.BackColorOdd + StringDecoder.Get2(-299622970 ^ -299597366));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717556449) + displayData.Line + StringDecoder.Get2(-299622970 ^ -299597366));
			stringBuilder.Append(StringDecoder.Get2(1655987254 ^ 1656213650));
			stringBuilder.Append(StringDecoder.Get2(-360762021 ^ -360924759));
			stringBuilder.Append(StringDecoder.Get2(1381694327 ^ 1381594267));
			stringBuilder.Append(StringDecoder.Get2(1156651636 ^ 1156690472));
			stringBuilder.Append(StringDecoder.Get2(-1550428689 << 3 ^ 481440354) + displayData.BackColorHeader + StringDecoder.Get2(781149436 ^ 781187466));
			stringBuilder.Append(StringDecoder.Get2(1033048344 ^ 1032888094) + displayData.BackColorHeader + StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559517433));
			stringBuilder.Append(StringDecoder.Get2(1757448018 >> 5 ^ 54958520) + displayData.BackColorTitle + StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605925614));
			stringBuilder.Append(StringDecoder.Get2(176115720 ^ 175955542) + displayData.BackColorTitle + StringDecoder.Get2(-2101873943 ^ -2101907553));
			stringBuilder.Append(StringDecoder.Get2(580859302 ^ 580885758));
			stringBuilder.Append(StringDecoder.Get2(-1206498048 ^ -1206533230) + displayData.BackColorHeader + StringDecoder.Get2(333886091 ^ 333852669));
			stringBuilder.Append(StringDecoder.Get2(1016879652 >> 6 ^ 15859630) + displayData.BackColorTitle + StringDecoder.Get2(-1105873325 ^ -1105908955));
			stringBuilder.Append(StringDecoder.Get2(558172860 ^ 558269858) + displayData.BackColorOdd + StringDecoder.Get2(-317707171 ^ -317673173));
			stringBuilder.Append(StringDecoder.Get2(-450545538 ^ -450517600));
			stringBuilder.Append("</head><body dir=\"rtl\" style=\"margin:4px;\">");
			stringBuilder.Append(StringDecoder.Get2(1473892843 ^ 1473859415));
			stringBuilder.Append(StringDecoder.Get2(-1206498048 ^ -1206463896) + value + StringDecoder.Get2(-832897196 >> 5 ^ -26064776) + text + StringDecoder.Get2(-795374883 ^ -795399529) + AppConfiguration.LookupTextFour + StringDecoder.Get2(-641718003 ^ -641693317));
			stringBuilder.Append(StringDecoder.Get2(611803538 ^ 611828028) + text3 + StringDecoder.Get2(-1857935498 ^ -1857911176));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1611048916) + value + StringDecoder.Get2(1655987254 ^ 1656013748) + text2 + StringDecoder.Get2(-1685278616 ^ -1685316542));
			// FactorNumber == 2 prints fname and fadr, and FactorDate == 2 prints ftel and ffax.
			// Each pair is digit-localized and joined by a stored separator. Either pair can be
			// omitted on its own.
			if (displayData.FactorNumber == 2)
			{
				stringBuilder.Append(PersianFormatting.LocalizeNumberDigits(fname) + StringDecoder.Get2(781149436 ^ 780989792) + PersianFormatting.LocalizeNumberDigits(fadr) + StringDecoder.Get2(-145329897 << 2 ^ -581343992));
			}
			if (displayData.FactorDate == 2)
			{
				stringBuilder.Append(PersianFormatting.LocalizeNumberDigits(ftel) + StringDecoder.Get2(20894861 >> 2 ^ 4990143) + PersianFormatting.LocalizeNumberDigits(ffax));
			}
			stringBuilder.Append(StringDecoder.Get2(-38185746 ^ -38144544));
			stringBuilder.Append(StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077641707));
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Returns an empty string when the license's HideFooterNote is set. Otherwise it returns a
		/// font-styled rule followed by lines built from AppConfiguration.AppDirectory and
		/// LookupTextTwo. s is used only as the font family; BuildDetailedTable passes its bc value
		/// here.
		/// </summary>
		public static string BuildFooterNote(string s)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (!Launcher.Startup.License.HideFooterNote)
			{
				stringBuilder.Append("<div style=\"font-family:" + s + "; font-size:8pt;\">");
				stringBuilder.Append("<hr /></div>");
				stringBuilder.Append(StringDecoder.Get2(-1206498048 ^ -1206526022) + AppConfiguration.AppDirectory + StringDecoder.Get2(20894861 >> 2 ^ 4990525));
				stringBuilder.Append(StringDecoder.Get2(-778106205 ^ -778266139) + AppConfiguration.LookupTextTwo + StringDecoder.Get2(-641718003 ^ -641484091));
				stringBuilder.Append(StringDecoder.Get2(1156651636 ^ 1156692006));
				stringBuilder.Append(StringDecoder.Get2(-1105873325 ^ -1105845189));
				stringBuilder.Append(StringDecoder.Get2(-2025282747 ^ -2025115457));
				stringBuilder.Append(StringDecoder.Get2(558172860 ^ 558213358));
				stringBuilder.Append(StringDecoder.Get2(997024041 ^ 997049157));
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Always uses fonts 10–14 and LogoSizeFish. The contact block built from them is placed
		/// inside a stored wrapper after a style block that inserts only the line colour.
		/// </summary>
		public static string BuildFishHeader(out Font[] f, out string bc)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			f = new Font[5]
			{
				displayData.Fonts[10],
				displayData.Fonts[11],
				displayData.Fonts[12],
				displayData.Fonts[13],
				displayData.Fonts[14]
			};
			bc = "B Yekan";
			string logoSizeFish = displayData.LogoSizeFish;
			string text = BuildContactBlock(f, logoSizeFish);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringDecoder.Get2(1016879652 >> 6 ^ 15920024));
			stringBuilder.Append(StringDecoder.Get2(-1550428689 << 3 ^ 481440976));
			stringBuilder.Append(StringDecoder.Get2(2121695152 ^ 2121717808) + displayData.Line + StringDecoder.Get2(-1730860563 ^ -1730824735));
			stringBuilder.Append(StringDecoder.Get2(-2025282747 ^ -2025321703));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586239899));
			stringBuilder.Append(StringDecoder.Get2(~1463199591 ^ -1463160760));
			stringBuilder.Append(StringDecoder.Get2(-2101873943 ^ -2101912607));
			stringBuilder.Append(StringDecoder.Get2(-988135319 ^ -988092115));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-(434801405)) ^ -434774949));
			stringBuilder.Append(StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028826802));
			stringBuilder.Append(StringDecoder.Get2(1876806811 ^ 1876775597));
			stringBuilder.Append(StringDecoder.Get2(1922056601 ^ 1922097945));
			stringBuilder.Append(StringDecoder.Get2(-1300382216 ^ -1300423338) + text + StringDecoder.Get2(-1773599382 ^ -1773558684));
			stringBuilder.Append(StringDecoder.Get2(1876806811 ^ 1876782569));
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Builds the name, logo, phone and address block. Name == 2 selects a layout by Logo
		/// value: 1 is text only, 2 puts the image before the name, 3 puts the name then the image,
		/// 4 is a table with name and image cells, and 5 is a table with image and name cells. Logo
		/// values outside 1–5 give an empty string. f[0] styles the name, f[1] the phone and f[2]
		/// the address. Only name and phone get localized digits.
		/// </summary>
		protected static string BuildContactBlock(Font[] f, string logosize)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			string text = "";
			if (displayData.Name == 2)
			{
				switch (displayData.Logo)
				{
				case 1:
					text = text + ApplyFont(f[0], PersianFormatting.LocalizeNumberDigits(displayData.NameText)) + "<br />";
					if (displayData.Tel == 2)
					{
						text = text + ApplyFont(f[1], PersianFormatting.LocalizeNumberDigits(displayData.TelText)) + "<br />";
					}
					if (displayData.Address == 2)
					{
						text = text + ApplyFont(f[2], displayData.AddressText) + "<br />";
					}
					break;
				case 2:
					text = text + "<img height=\"" + logosize + StringDecoder.Get2(1275408909 ^ 1275433371) + AppConfiguration.AppDirectory + StringDecoder.Get2(-9440286 << 3 ^ -75547460);
					text = text + ApplyFont(f[0], PersianFormatting.LocalizeNumberDigits(displayData.NameText)) + "<br />";
					if (displayData.Tel == 2)
					{
						text = text + ApplyFont(f[1], PersianFormatting.LocalizeNumberDigits(displayData.TelText)) + "<br />";
					}
					if (displayData.Address == 2)
					{
						text = text + ApplyFont(f[2], displayData.AddressText) + "<br />";
					}
					break;
				case 3:
					text = text + ApplyFont(f[0], PersianFormatting.LocalizeNumberDigits(displayData.NameText)) + " ";
					text = text + "<img height=\"" + logosize + StringDecoder.Get2(754567884 << 3 ^ 1741616630) + AppConfiguration.AppDirectory + StringDecoder.Get2(1369725996 << 3 ^ -1927134516);
					if (displayData.Tel == 2)
					{
						text = text + ApplyFont(f[1], PersianFormatting.LocalizeNumberDigits(displayData.TelText)) + "<br />";
					}
					if (displayData.Address == 2)
					{
						text = text + ApplyFont(f[2], displayData.AddressText) + "<br />";
					}
					break;
				case 4:
					text += StringDecoder.Get2(-795374883 ^ -795399925);
					text = text + "<td align=\"center\" valign=\"middle\">" + ApplyFont(f[0], PersianFormatting.LocalizeNumberDigits(displayData.NameText)) + "</td>";
					text = text + StringDecoder.Get2(-1773599382 ^ -1773559350) + logosize + StringDecoder.Get2(20894861 >> 2 ^ 5183157) + AppConfiguration.AppDirectory + StringDecoder.Get2(340096699 ^ 340120567);
					text += StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193951352);
					// In the table layouts, phone and address share one row spanning both columns.
					// The " - " joiner is added only when both are shown.
					if (displayData.Tel == 2 || displayData.Address == 2)
					{
						text += "<tr><td colspan=\"2\" align=\"center\">";
						if (displayData.Tel == 2)
						{
							text += ApplyFont(f[1], PersianFormatting.LocalizeNumberDigits(displayData.TelText));
						}
						if (displayData.Tel == 2 && displayData.Address == 2)
						{
							text += " - ";
						}
						if (displayData.Address == 2)
						{
							text += ApplyFont(f[2], displayData.AddressText);
						}
						text += "</td></tr>";
					}
					text += "</table>";
					break;
				case 5:
					text += StringDecoder.Get2(168982294 ^ 169006272);
					text = text + StringDecoder.Get2(-1111184737 ^ -1111225163) + logosize + StringDecoder.Get2(~1779643806 ^ -1779668489) + AppConfiguration.AppDirectory + StringDecoder.Get2(-795374883 ^ -795398255);
					text = text + "<td align=\"center\" valign=\"middle\">" + ApplyFont(f[0], PersianFormatting.LocalizeNumberDigits(displayData.NameText)) + "</td>";
					text += StringDecoder.Get2(754567884 << 3 ^ 1741616178);
					if (displayData.Tel == 2 || displayData.Address == 2)
					{
						text += "<tr><td colspan=\"2\" align=\"center\">";
						if (displayData.Tel == 2)
						{
							text += ApplyFont(f[1], PersianFormatting.LocalizeNumberDigits(displayData.TelText));
						}
						if (displayData.Tel == 2 && displayData.Address == 2)
						{
							text += " - ";
						}
						if (displayData.Address == 2)
						{
							text += ApplyFont(f[2], displayData.AddressText);
						}
						text += "</td></tr>";
					}
					text += "</table>";
					break;
				}
			}
			else
			{
				if (displayData.Logo != 1)
				{
					text = text + "<img height=\"" + logosize + StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315094919) + AppConfiguration.AppDirectory + StringDecoder.Get2(-641718003 ^ -641693023);
				}
				if (displayData.Tel == 2)
				{
					text = text + ApplyFont(f[1], PersianFormatting.LocalizeNumberDigits(displayData.TelText)) + StringDecoder.Get2(~1779643806 ^ -1779668171);
				}
				if (displayData.Address == 2)
				{
					text = text + ApplyFont(f[2], displayData.AddressText) + "<br />";
				}
			}
			return text;
		}

		/// <summary>
		/// Same Logo layouts as BuildContactBlock, but with the name and logo only, never phone or
		/// address. Layout 1 adds two line breaks after the name, and Logo values outside 1–5 give
		/// an empty string. A hidden name still shows the image unless Logo is 1.
		/// </summary>
		private static string BuildNameBlock(Font[] f, string logosize)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			string text = "";
			if (displayData.Name == 2)
			{
				switch (displayData.Logo)
				{
				case 1:
					text = text + ApplyFont(f[0], PersianFormatting.LocalizeNumberDigits(displayData.NameText)) + "<br /><br />";
					break;
				case 2:
					text = text + "<img height=\"" + logosize + StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649835513) + AppConfiguration.AppDirectory + StringDecoder.Get2(-778106205 ^ -778065649);
					text += ApplyFont(f[0], PersianFormatting.LocalizeNumberDigits(displayData.NameText));
					break;
				case 3:
					text = text + ApplyFont(f[0], PersianFormatting.LocalizeNumberDigits(displayData.NameText)) + " ";
					text = text + "<img height=\"" + logosize + StringDecoder.Get2(223768260 ^ 223792466) + AppConfiguration.AppDirectory + StringDecoder.Get2(-939854242 ^ -939957414);
					break;
				case 4:
					text += "<table width=\"100%\"><tr>";
					text = text + "<td align=\"center\" valign=\"middle\">" + ApplyFont(f[0], PersianFormatting.LocalizeNumberDigits(displayData.NameText)) + "</td>";
					text = text + StringDecoder.Get2(20894861 >> 2 ^ 5181827) + logosize + StringDecoder.Get2(-1857935498 ^ -1857911584) + AppConfiguration.AppDirectory + StringDecoder.Get2(2047778793 ^ 2047752869);
					text += "</tr></table>";
					break;
				case 5:
					text += "<table width=\"100%\"><tr>";
					text = text + StringDecoder.Get2(-1423258344 << 6 ^ -894181334) + logosize + StringDecoder.Get2(-804649988 >> 5 ^ -25103479) + AppConfiguration.AppDirectory + StringDecoder.Get2(545814328 << 4 ^ 143120076);
					text = text + StringDecoder.Get2(-778106205 ^ -778064777) + ApplyFont(f[0], PersianFormatting.LocalizeNumberDigits(displayData.NameText)) + "</td>";
					text += "</tr></table>";
					break;
				}
			}
			else if (displayData.Logo != 1)
			{
				text = text + "<img height=\"" + logosize + StringDecoder.Get2(-299622970 ^ -299581872) + AppConfiguration.AppDirectory + StringDecoder.Get2(333886091 ^ 333844775);
			}
			return text;
		}

		/// <summary>
		/// Overload with no service row; passes null so that row is skipped.
		/// </summary>
		public static string BuildTable(string dargir, List<string> mandeh, List<string[]> kala, string[] hidden, bool prev)
		{
			return BuildTable(dargir, mandeh, kala, hidden, prev, null);
		}

		/// <summary>
		/// Overload with no penalty rows; both extra arrays go through as null, and null arrays are
		/// skipped.
		/// </summary>
		public static string BuildTable(string dargir, List<string> mandeh, List<string[]> kala, string[] hidden, bool prev, string[] wakikhadmat)
		{
			return BuildDetailedTable(dargir, mandeh, kala, hidden, prev, wakikhadmat, null, null);
		}

		/// <summary>
		/// Builds a whole HTML page. prev is passed as main to BuildPageHeader, which chooses the
		/// fonts, and f[3] then styles every label cell. mandeh.Count sets the column count: the
		/// title spans all columns and each mandeh entry becomes one header cell. An empty mandeh
		/// gives a colspan of 0, and every total row is then skipped.
		/// </summary>
		public static string BuildDetailedTable(string dargir, List<string> mandeh, List<string[]> kala, string[] hidden, bool prev, string[] wakikhadmat, string[] wakijarimali, string[] wakijarimaliaroghi)
		{
			ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			Font[] f;
			string bc;
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(BuildPageHeader(prev, out f, out bc));
			int count = mandeh.Count;
			stringBuilder.Append("<table width=\"100%\" cellspacing=\"0\"" + FontDescriptor(f[4]) + ">");
			stringBuilder.Append("<thead><tr>");
			stringBuilder.Append("<td colspan=\"" + count.ToString() + "\" class=\"title\" align=\"center\">" + ApplyFont(f[3], PersianFormatting.LocalizeNumberDigits(dargir)) + "</td>");
			stringBuilder.Append("</tr><tr>");
			foreach (string s in mandeh)
			{
				stringBuilder.Append("<td align=\"center\">" + ApplyFont(f[3], PersianFormatting.LocalizeNumberDigits(s)) + "</td>");
			}
			stringBuilder.Append("</tr>");
			stringBuilder.Append(StringDecoder.Get2(580859302 ^ 580779598));
			// The first wakikhadmat entry is a label spanning the columns the other entries leave
			// free. Example: 6 columns and 3 entries give a label spanning 4, plus 2 value cells.
			// The row is omitted when the values alone would fill every column.
			if (wakikhadmat != null)
			{
				int num = wakikhadmat.Length - 1;
				if (count - num > 0)
				{
					stringBuilder.Append("<tr><td colspan=\"" + (count - num).ToString() + "\" align=\"center\">" + ApplyFont(f[3], PersianFormatting.LocalizeNumberDigits(wakikhadmat[0])) + "</td>");
					for (int i = 1; i < wakikhadmat.Length; i++)
					{
						stringBuilder.Append("<td align=\"center\">" + ApplyFont(f[3], PersianFormatting.LocalizeNumberDigits(wakikhadmat[i])) + "</td>");
					}
					stringBuilder.Append("</tr>");
				}
			}
			foreach (string[] row in kala)
			{
				stringBuilder.Append("<tr>");
				// Every row is read up to kala[0].Length, so each row needs at least as many
				// entries as the first row. An empty kala writes no rows. A cell containing the
				// stored marker text is written raw, without centering or digit conversion; every
				// other cell is centered with localized digits.
				for (int j = 0; j < kala[0].Length; j++)
				{
					if (row[j] != null && row[j].Contains(StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647208233)))
					{
						stringBuilder.Append("<td>" + row[j] + "</td>");
					}
					else
					{
						stringBuilder.Append("<td align=\"center\">" + PersianFormatting.LocalizeNumberDigits(row[j]) + "</td>");
					}
				}
				stringBuilder.Append("</tr>");
			}
			if (hidden != null)
			{
				int num2 = 0;
				// Only non-empty hidden entries after index 0 become cells; empty strings are
				// dropped and do not count toward the span. Example: 5 columns and hidden =
				// {label, "", "5", "7"} give num2 = 2, so the label spans 3.
				for (int k = 1; k < hidden.Length; k++)
				{
					if (hidden[k] != "")
					{
						num2++;
					}
				}
				if (count - num2 > 0)
				{
					stringBuilder.Append("<tr class=\"total\"><td colspan=\"" + (count - num2).ToString() + "\" align=\"center\">" + ApplyFont(f[3], PersianFormatting.LocalizeNumberDigits(hidden[0])) + "</td>");
					for (int l = 1; l < hidden.Length; l++)
					{
						if (hidden[l] != "")
						{
							stringBuilder.Append("<td align=\"center\">" + ApplyFont(f[3], PersianFormatting.LocalizeNumberDigits(hidden[l])) + "</td>");
						}
					}
					stringBuilder.Append("</tr>");
				}
			}
			// Both penalty arrays follow the wakikhadmat rule: the label spans the free columns,
			// every later entry gets a cell, and the row is skipped when no column would be left
			// for the label. These rows carry the total class.
			if (wakijarimali != null)
			{
				int num3 = wakijarimali.Length - 1;
				if (count - num3 > 0)
				{
					stringBuilder.Append("<tr class=\"total\"><td colspan=\"" + (count - num3).ToString() + "\" align=\"center\">" + ApplyFont(f[3], PersianFormatting.LocalizeNumberDigits(wakijarimali[0])) + "</td>");
					for (int m = 1; m < wakijarimali.Length; m++)
					{
						stringBuilder.Append("<td align=\"center\">" + ApplyFont(f[3], PersianFormatting.LocalizeNumberDigits(wakijarimali[m])) + "</td>");
					}
					stringBuilder.Append("</tr>");
				}
			}
			if (wakijarimaliaroghi != null)
			{
				int num4 = wakijarimaliaroghi.Length - 1;
				if (count - num4 > 0)
				{
					stringBuilder.Append("<tr class=\"total\"><td colspan=\"" + (count - num4).ToString() + "\" align=\"center\">" + ApplyFont(f[3], PersianFormatting.LocalizeNumberDigits(wakijarimaliaroghi[0])) + "</td>");
					for (int n = 1; n < wakijarimaliaroghi.Length; n++)
					{
						stringBuilder.Append("<td align=\"center\">" + ApplyFont(f[3], PersianFormatting.LocalizeNumberDigits(wakijarimaliaroghi[n])) + "</td>");
					}
					stringBuilder.Append("</tr>");
				}
			}
			int ii2 = mandeh.Count;
			// Signature settings come from SignDescList[4]. The description row appears only when
			// it is enabled and non-empty. Carriage returns are removed and the digits are
			// converted.
			if (displayData.SignDescList[4].DescEnable && displayData.SignDescList[4].Desc != "")
			{
				stringBuilder.Append(StringDecoder.Get2(-1550428689 << 3 ^ 481431180) + ii2.ToString() + StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539609378) + PersianFormatting.ConvertToPersianDigits(displayData.SignDescList[4].Desc.Replace("\r", "")) + StringDecoder.Get2(168982294 ^ 169006388));
			}
			if (displayData.SignDescList[4].SignEnable)
			{
				string text = "";
				// The digital signature image is attached only to the first signature row.
				// SignCount 1 to 4 writes that many full-width rows; any other count writes none.
				if (displayData.SignDescList[4].SignDigitalEnable)
				{
					text = "<br /><img style=\"height:20mm;\" src=\"" + AppConfiguration.AppDirectory + "/Sign.jpg\" />";
				}
				if (displayData.SignDescList[4].SignCount == 1)
				{
					stringBuilder.Append("<tr><td colspan=\"" + ii2.ToString() + "\" align=\"center\" valign=\"top\">" + ApplyFont(f[3], displayData.SignDescList[4].Sign1) + " " + text + StringDecoder.Get2(-583855799 ^ -583814293));
				}
				else if (displayData.SignDescList[4].SignCount == 2)
				{
					stringBuilder.Append("<tr><td colspan=\"" + ii2.ToString() + "\" align=\"center\" valign=\"top\">" + ApplyFont(f[3], displayData.SignDescList[4].Sign1) + " " + text + StringDecoder.Get2(304955306 ^ 304979336));
					stringBuilder.Append("<tr><td colspan=\"" + ii2.ToString() + "\" align=\"center\" valign=\"top\">" + ApplyFont(f[3], displayData.SignDescList[4].Sign2) + "</td></tr>");
				}
				else if (displayData.SignDescList[4].SignCount == 3)
				{
					stringBuilder.Append("<tr><td colspan=\"" + ii2.ToString() + "\" align=\"center\" valign=\"top\">" + ApplyFont(f[3], displayData.SignDescList[4].Sign1) + " " + text + StringDecoder.Get2(-215354698 ^ -215396204));
					stringBuilder.Append(StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717561713) + ii2.ToString() + StringDecoder.Get2(340096699 ^ 340189319) + ApplyFont(f[3], displayData.SignDescList[4].Sign2) + StringDecoder.Get2(-929602541 ^ -929762651));
					stringBuilder.Append(StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438147420) + ii2.ToString() + StringDecoder.Get2(825172446 ^ 825014242) + ApplyFont(f[3], displayData.SignDescList[4].Sign3) + StringDecoder.Get2(340096699 ^ 340189197));
				}
				else if (displayData.SignDescList[4].SignCount == 4)
				{
					stringBuilder.Append("<tr><td colspan=\"" + ii2.ToString() + "\" align=\"center\" valign=\"top\">" + ApplyFont(f[3], displayData.SignDescList[4].Sign1) + " " + text + StringDecoder.Get2(643514842 << 6 ^ -1764698974));
					stringBuilder.Append(StringDecoder.Get2(-545115440 ^ -545090780) + ii2.ToString() + StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559580595) + ApplyFont(f[3], displayData.SignDescList[4].Sign2) + StringDecoder.Get2(1016879652 >> 6 ^ 15853534));
					stringBuilder.Append("<tr><td colspan=\"" + ii2.ToString() + "\" align=\"center\" valign=\"top\">" + ApplyFont(f[3], displayData.SignDescList[4].Sign3) + StringDecoder.Get2(-1984293461 ^ -1984330979));
					stringBuilder.Append(StringDecoder.Get2(-1143144413 << 4 ^ -1110400060) + ii2.ToString() + StringDecoder.Get2(-1730860563 ^ -1730756655) + ApplyFont(f[3], displayData.SignDescList[4].Sign4) + StringDecoder.Get2(611803538 ^ 611645220));
				}
			}
			stringBuilder.Append("</table>");
			// The Tel and Address checks below run after displayData.Read(), so they see the
			// settings as they stand after that call, not necessarily those used for the header.
			displayData.Read();
			// A Tel or Address setting of 3 prints that item in a full-width row below the table.
			// The header block prints them only for a setting of 2.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string text2 = "";
				if (displayData.Tel == 3)
				{
					text2 = text2 + ApplyFont(f[1], PersianFormatting.LocalizeNumberDigits(displayData.TelText)) + "<br />";
				}
				if (displayData.Address == 3)
				{
					text2 = text2 + ApplyFont(f[2], displayData.AddressText) + "<br />";
				}
				stringBuilder.Append("<table class=\"head\" width=\"100%\"><tr>");
				stringBuilder.Append("<td align=\"center\">" + text2 + "</td>");
				stringBuilder.Append("</tr></table>");
			}
			stringBuilder.Append(BuildFooterNote(bc));
			stringBuilder.Append("</body></html>");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Overload without person or national codes; passes empty strings so neither is shown.
		/// </summary>
		public static string BuildContactInfo(string vahed, string tell, string fax, string address, ValdaLor.Code.PrintTypes ptype)
		{
			return BuildContactInfoWithCodes(vahed, tell, fax, address, ptype, "", "");
		}

		/// <summary>
		/// Joins phone, fax and address with " - ", each included only when non-blank and its
		/// Factor setting is 2. tell, fax, address, personcode and melliCode must all be non-null
		/// because each is trimmed. The final three characters cut the trailing " - ". Example:
		/// "123" and "X" give "123 - X - ", which becomes "123 - X".
		/// </summary>
		public static string BuildContactInfoWithCodes(string vahed, string tell, string fax, string address, ValdaLor.Code.PrintTypes ptype, string personcode, string melliCode)
		{
			string text = "";
			if (tell.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorTel == 2)
			{
				text = text + tell.Trim() + " - ";
			}
			if (fax.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorMobile == 2)
			{
				text = text + fax.Trim() + " - ";
			}
			if (address.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorAddress == 2)
			{
				text = text + address.Trim() + " - ";
			}
			if (text != "")
			{
				text = text.Substring(0, text.Length - 3);
			}
			string text2 = "";
			// Thermal output puts the contact line under vahed with no trailing break; other print
			// types add a trailing <br />. With no contact details, the result is vahed alone.
			if (ptype == ValdaLor.Code.PrintTypes.Thermal)
			{
				text2 = ((!(text == "")) ? (vahed + "<br />" + text) : vahed);
			}
			else
			{
				text2 = ((!(text == "")) ? (vahed + "<br />" + text + "<br />") : vahed);
			}
			// The person code begins a new line and ends in " - ", and the national code is
			// prefixed by " - ". With both present the joint reads "P -  - M ".
			if (personcode.Trim() != "" && ValdaLor.Code.Utils.DisplayData.PersonCode == 2)
			{
				text2 = text2 + "<br />" + personcode.Trim() + " - ";
			}
			if (melliCode.Trim() != "" && ValdaLor.Code.Utils.DisplayData.PersonMelliCode == 2)
			{
				text2 = text2 + " - " + melliCode.Trim() + " ";
			}
			return text2;
		}
	}
}
