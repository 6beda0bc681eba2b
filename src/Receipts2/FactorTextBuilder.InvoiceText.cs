/*
 * Builds the complete invoice text as one string by joining text returned by StringDecoder.Get2
 * with caller-supplied labels (str), values (fileld), column names (lst) and row cells (arr), all
 * steered by the display settings read from ValdaLor.Code.Utils.DisplayData. Output runs in a
 * fixed order: the header from BuildFishHeader, the title, the number and date lines, a
 * column-name row, one row per arr entry, an optional summary block, the totals, the caller's end
 * text, debtor and description lines, signatures, contact and print-date lines, then the footer.
 * The visibility rules for each column appear four times (colNum, the name row, the cell rows and
 * spanNum), and these copies must stay in agreement.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using PersianCalendarUtilities;
using Receipts;
using Setup;
using StringResources;

namespace Receipts2
{
    internal partial class FactorTextBuilder : ReceiptPrinter
    {
        /// <summary>
        /// str and fileld are parallel lists: a label and its value share an index. Indices 0
        /// through 17 are read, most of them only when a setting enables that part. Both lists
        /// therefore need enough entries for every enabled part, or indexing throws
        /// ArgumentOutOfRangeException. lst names the columns in output order, and each arr entry
        /// is one row whose cells line up with lst by position. reportir is the title, and it also
        /// selects the signature layout. end is inserted unchanged after the totals.
        /// </summary>
        public static string BuildInvoiceText(string reportir, List<string> lst, List<string[]> arr, List<string> str,
            List<string> fileld, string end)
        {
            // Settings are read through this local, but FactorRoll and TaxText are read again from
            // ValdaLor.Code.Utils.DisplayData at each use below.
            ValdaLor.Code.DisplayInfo _displayInfo = ValdaLor.Code.Utils.DisplayData;
            // int.Parse throws FormatException if FishWidth is not a plain integer, and
            // ArgumentNullException if it is null.
            int _printWidth = int.Parse(_displayInfo.FishWidth);

            // Reduces the configured width by six. For example, a FishWidth of "80" gives 74,
            // which is then used in the width fragment below and, scaled by 0.4, in the digital
            // signature fragment.
            _printWidth = _printWidth - 6;
            string _time;
            // The new array is replaced at once, because BuildFishHeader returns its own font
            // array through the out parameter. Indices 1 to 4 are used below: 1 for the phone
            // text, 2 for the address, 3 for labels and column names, 4 for row cells and the
            // width fragment.
            Font[] _ft = new Font[5];
            StringBuilder _stringBuilder = new StringBuilder();

            // BuildFishHeader supplies the header text that starts the output, and fills _ft and
            // _time as out parameters, so it must run before any font or time is used.
            _stringBuilder.Append(BuildFishHeader(out _ft, out _time));

            // The reduced width appears twice, once as a plain number and once through
            // FontWithNumber with the row-cell font.
            _stringBuilder.Append(StringDecoder.Get2(-2088319223 << 6 ^ -508466220) + _printWidth + StringDecoder.Get2(336151720 - 614414412 ^ -278223384) + FontWithNumber(_ft[4], _printWidth) + StringDecoder.Get2(-874847825 - 1209823832 ^ -2084647239));

            _stringBuilder.Append(StringDecoder.Get2(-1042894586 ^ -1042934980));
            // The title reportir gets its digits converted by LocalizeNumberDigits and is wrapped
            // in the label font.
            _stringBuilder.Append(StringDecoder.Get2(-321811407 ^ -321688797) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(reportir)) +
                                  StringDecoder.Get2(825172446 ^ 825196752));
            _stringBuilder.Append(StringDecoder.Get2(-1166804069 ^ -1166845495));
            _stringBuilder.Append(StringDecoder.Get2(1615516116 ^ 1615492078));

            // The number line is printed only when FactorNumber equals 2. The label str[0] is
            // wrapped in the label font, while the value fileld[0] is only digit-localized.
            if (_displayInfo.FactorNumber == 2)
            {
                _stringBuilder.Append(StringDecoder.Get2(611803538 ^ 611828648));
                _stringBuilder.Append(StringDecoder.Get2(-832897196 >> 5 ^ -26201932) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(str[0])) +
                                      PersianFormatting.LocalizeNumberDigits(fileld[0]) + StringDecoder.Get2(997024041 ^ 997048359));

                _stringBuilder.Append(StringDecoder.Get2(102974910 ^ 103016428));
            }
            // The date line follows the same pattern as the number line, using index 1 and the
            // FactorDate setting.
            if (_displayInfo.FactorDate == 2)
            {
                _stringBuilder.Append(StringDecoder.Get2(1035180567 ^ 1035155501));
                _stringBuilder.Append(StringDecoder.Get2(-1984293461 ^ -1984367899) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(str[1])) +
                                      PersianFormatting.LocalizeNumberDigits(fileld[1]) + StringDecoder.Get2(-575268988 ^ -575228278));
                _stringBuilder.Append(StringDecoder.Get2(-1193992742 ^ -1193951352));
            }

            _stringBuilder.Append(StringDecoder.Get2(1922056601 ^ 1922098123));
            _stringBuilder.Append(StringDecoder.Get2(-575268988 ^ -575228482));
            // The index 2 label and value are printed with no setting check, so str[2] and
            // fileld[2] must always exist.
            _stringBuilder.Append(StringDecoder.Get2(-317707171 ^ -317535469) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(str[2])) +
                                  PersianFormatting.LocalizeNumberDigits(fileld[2]) + StringDecoder.Get2(1156651636 ^ 1156692858));
            _stringBuilder.Append(StringDecoder.Get2(1156651636 ^ 1156692006));
            // colNum starts at 1 and gains one for every column whose name and cells are left out
            // below, so it equals one plus the number of hidden column slots. Example: FactorUnit
            // is 1, every other setting is 2, no checked fileld entry is a special day code, and
            // FactorRoll is 5. Only the unit column is hidden, so colNum is 2.
            int colNum = 1;
            if (_displayInfo.FactorRow != 2)
            {
                colNum++;
            }
            if (_displayInfo.FactorProductCode != 2)
            {
                colNum++;
            }
            if (_displayInfo.FactorCount != 2)
            {
                colNum++;
            }
            if (_displayInfo.FactorUnit != 2)
            {
                colNum++;
            }
            if (_displayInfo.FactorAmountFi != 2)
            {
                colNum++;
            }
            // && binds tighter than ||, so this reads as FactorStartTime != 2 || (fileld[11]
            // special && fileld[14] special). That is the exact negation of the show condition
            // used for this column in the name and cell loops.
            if (_displayInfo.FactorStartTime != 2 || PersianFormatting.IsSpecialDayCode(fileld[11]) && PersianFormatting.IsSpecialDayCode(fileld[14]))
            {
                colNum++;
            }
            // This counts the service column exactly when the loops skip the TaxText column, that
            // is, when FactorServiceFi is not 2 or fileld[14] is a special day code.
            if (_displayInfo.FactorServiceFi != 2 || PersianFormatting.IsSpecialDayCode(fileld[14]))
            {
                colNum++;
            }
            // FactorRoll values 5, 6 and 7 each pick a pair of columns that is shown or hidden
            // together. The pair adds 2 because two lst entries are gated by the same condition.
            // Any other FactorRoll value adds nothing here and shows neither member of the pair
            // below.
            if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
            {
                if (_displayInfo.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(fileld[11]))
                {
                    colNum += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
            {
                if (_displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(fileld[11]))
                {
                    colNum += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
            {
                if (_displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(fileld[11]))
                {
                    colNum += 2;
                }
            }

            _stringBuilder.Append(StringDecoder.Get2(~-1354994359 ^ 1354969228));

            // Each column name is matched against decoded names in a fixed order. A name that
            // matches no branch produces no output, and the output order follows lst, not the
            // order of these branches.
            foreach (var item in lst)
            {
                // The row-number column name is printed only when FactorRow equals 2, which
                // matches the increment of colNum above when it does not.
                if (item == StringDecoder.Get2(1410287313 ^ 1410295255))
                {
                    if (_displayInfo.FactorRow == 2)
                    {
                        _stringBuilder.Append(StringDecoder.Get2(-939854242 ^ -940043990) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                              StringDecoder.Get2(545814328 << 4 ^ 143118990));
                    }
                }
                else if (item == StringDecoder.Get2(-804649988 >> 5 ^ -25138487))
                {
                    if (_displayInfo.FactorProductCode == 2)
                    {
                        _stringBuilder.Append(StringDecoder.Get2(223768260 ^ 223644020) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                              StringDecoder.Get2(-1984293461 ^ -1984252763));
                    }
                }
                else if (item == StringDecoder.Get2(48350555 ^ 48364897) || item == StringDecoder.Get2(1185710594 + -81407503 ^ 1104196639) ||
                         item == StringDecoder.Get2(1369725996 << 3 ^ -1927221712))
                {
                    _stringBuilder.Append(StringDecoder.Get2(1473892843 ^ 1473977309) + colNum + StringDecoder.Get2(-360762021 ^ -360850083) +
                                          ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) + StringDecoder.Get2(48350555 ^ 48325717));
                }
                else if (item == StringDecoder.Get2(788054975 ^ 788069339))
                {
                    if (_displayInfo.FactorCount == 2)
                    {
                        _stringBuilder.Append(StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1810962045) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                              StringDecoder.Get2(1655987254 ^ 1656028472));
                    }
                }
                else if (item == StringDecoder.Get2(493197347 ^ -773045114 ^ -863378217))
                {
                    if (_displayInfo.FactorUnit == 2)
                    {
                        _stringBuilder.Append(StringDecoder.Get2(-1206498048 ^ -1206614276) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                              StringDecoder.Get2(2121695152 ^ 2121719486));
                    }
                }
                else if (item == StringDecoder.Get2(1876806811 ^ 1876817477))
                {
                    if (_displayInfo.FactorAmountFi == 2)
                    {
                        _stringBuilder.Append(StringDecoder.Get2(-1042894586 ^ -1043039494) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                              StringDecoder.Get2(1527906438 ^ 1527947656));
                    }
                }
                else if (item == StringDecoder.Get2(-1042894586 ^ -1042904626))
                {
                    // This negates the colNum condition for the start-time column: the column is
                    // shown only when FactorStartTime is 2 and at least one of fileld[11] and
                    // fileld[14] is not a special day code.
                    if (_displayInfo.FactorStartTime == 2 &&
                        (!PersianFormatting.IsSpecialDayCode(fileld[11]) || !PersianFormatting.IsSpecialDayCode(fileld[14])))
                    {
                        _stringBuilder.Append(StringDecoder.Get2(1757448018 >> 5 ^ 54841286) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                              StringDecoder.Get2(-874847825 - 1209823832 ^ -2084647335));
                    }
                }
                else if (item == StringDecoder.Get2(-1193992742 ^ -1193990912) &&
                         ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                {
                    // This is the first member of the FactorRoll 5 pair. It is shown only when
                    // FactorEndTime is 2 and fileld[11] is not a special day code.
                    if (_displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                    {
                        _stringBuilder.Append(StringDecoder.Get2(~-837411601 ^ 837495020) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                              StringDecoder.Get2(-450545538 ^ -450520720));
                    }
                }
                else if (item == StringDecoder.Get2(969334008 ^ 969336350) &&
                         ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                {
                    // This is the first member of the FactorRoll 6 pair, gated by DiscountUnit and
                    // fileld[11].
                    if (_displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                    {
                        _stringBuilder.Append(StringDecoder.Get2(-38185746 ^ -38035694) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                              StringDecoder.Get2(-283428767 + 328521904 ^ 45133855));
                    }
                }
                else if (item == StringDecoder.Get2(450612300 + -1010098139 ^ -559491445) &&
                         ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                {
                    // This is the first member of the FactorRoll 7 pair, gated by ShopPrice and
                    // fileld[11].
                    if (_displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                    {
                        _stringBuilder.Append(StringDecoder.Get2(643514842 << 6 ^ -1764573828) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                              StringDecoder.Get2(720940510 ^ 720899280));
                    }
                }
                else if (item == StringDecoder.Get2(1615516116 ^ 1615522502))
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                    {
                        if (_displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(1775675355 >> 2 ^ 444031498) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                                  StringDecoder.Get2(720940510 ^ 720899280));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                    {
                        if (_displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(1138015777 >> 5 ^ 35417613) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                                  StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605912214));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                    {
                        if (_displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1810962045) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                                  StringDecoder.Get2(-1491130382 ^ -1491106052));
                        }
                    }
                }
                else if (item == ValdaLor.Code.Utils.DisplayData.TaxText)
                {
                    if (_displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(fileld[14]))
                    {
                        _stringBuilder.Append(StringDecoder.Get2(-778106205 ^ -778190497) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                              StringDecoder.Get2(2047778793 ^ 2047753959));
                    }
                }
                else if (item == StringDecoder.Get2(483099668 ^ 483114788))
                {
                    _stringBuilder.Append(StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189658038) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(item)) +
                                          StringDecoder.Get2(1275408909 ^ 1275433731));
                }
            }

            _stringBuilder.Append(StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189766172));

            // One output row per arr entry. When arr is empty, the loop body never runs and arr[0]
            // is never read.
            for (int i = 0; i < arr.Count; i++)
            {
                _stringBuilder.Append(StringDecoder.Get2(1442243195 - 1757296268 ^ -315094571));
                // The column count comes from arr[0] and is used for every row. Each arr entry and
                // lst itself must therefore have at least arr[0].Length items, or indexing throws.
                for (int j = 0; j < arr[0].Length; j++)
                {
                    // This repeats the name-row dispatch cell by cell, matching on lst[j] and
                    // writing arr[i][j] in font 4. A change to a visibility rule in one loop must
                    // be copied to the other, or cells will no longer line up under their names.
                    if (lst[j] == StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077673887))
                    {
                        if (_displayInfo.FactorRow == 2)
                        {
                            _stringBuilder.Append(StringDecoder.Get2(1061460707 ^ 1061572895) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                  StringDecoder.Get2(1473892843 ^ 1473868005));
                        }
                    }
                    else if (lst[j] == StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519929576))
                    {
                        if (_displayInfo.FactorProductCode == 2)
                        {
                            _stringBuilder.Append(StringDecoder.Get2(-360762021 ^ -360841561) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                  StringDecoder.Get2(-1491130382 ^ -1491106052));
                        }
                    }
                    else if (lst[j] == StringDecoder.Get2(336151720 - 614414412 ^ -278252442) || lst[j] == StringDecoder.Get2(-1257772556 - 389405695 ^ -1647252967) ||
                             lst[j] == StringDecoder.Get2(1171668362 + 620960528 ^ 1792759754))
                    {
                        // The same colNum is placed before each of these three always-shown cells,
                        // as in the name row.
                        _stringBuilder.Append(StringDecoder.Get2(-1569888118 ^ -1569742148) + colNum + StringDecoder.Get2(1249832216 ^ 1249791024) +
                                              ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) + StringDecoder.Get2(2144716526 ^ 2144692192));
                    }
                    else if (lst[j] == StringDecoder.Get2(643514842 << 6 ^ -1764733212))
                    {
                        if (_displayInfo.FactorCount == 2)
                        {
                            _stringBuilder.Append(StringDecoder.Get2(913758866 << 1 ^ 1827634904) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                  StringDecoder.Get2(-321811407 ^ -321835713));
                        }
                    }
                    else if (lst[j] == StringDecoder.Get2(18371208 ^ 18377466))
                    {
                        if (_displayInfo.FactorUnit == 2)
                        {
                            _stringBuilder.Append(StringDecoder.Get2(623854418 - 554834378 ^ 69198452) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                  StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649834849));
                        }
                    }
                    else if (lst[j] == StringDecoder.Get2(774274464 ^ 774260606))
                    {
                        if (_displayInfo.FactorAmountFi == 2)
                        {
                            _stringBuilder.Append(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244120005) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                  StringDecoder.Get2(-1400541911 ^ -1400517593));
                        }
                    }
                    else if (lst[j] == StringDecoder.Get2(1757448018 >> 5 ^ 54934770))
                    {
                        // This is the same start-time rule as in the name row: shown unless
                        // FactorStartTime is not 2 or both fileld[11] and fileld[14] are special
                        // day codes.
                        if (_displayInfo.FactorStartTime == 2 &&
                            (!PersianFormatting.IsSpecialDayCode(fileld[11]) || !PersianFormatting.IsSpecialDayCode(fileld[14])))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(272613072 + -314808875 ^ -42012839) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                  StringDecoder.Get2(-272625645 - -710748309 ^ 438147494));
                        }
                    }
                    else if (lst[j] == StringDecoder.Get2(1615516116 ^ 1615522062) &&
                             ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                    {
                        if (_displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(-1300382216 ^ -1300269564) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                  StringDecoder.Get2(~1779643806 ^ -1779668113));
                        }
                    }
                    else if (lst[j] == StringDecoder.Get2(1555794134 ^ 1555804720) &&
                             ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                    {
                        if (_displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(18371208 ^ 18520436) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                  StringDecoder.Get2(~1779643806 ^ -1779668113));
                        }
                    }
                    else if (lst[j] == StringDecoder.Get2(788054975 ^ 788068677) &&
                             ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                    {
                        if (_displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(2121695152 ^ 2121577548) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                  StringDecoder.Get2(913758866 << 1 ^ 1827476522));
                        }
                    }
                    else if (lst[j] == StringDecoder.Get2(272613072 + -314808875 ^ -42197065))
                    {
                        if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                        {
                            if (_displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                            {
                                _stringBuilder.Append(StringDecoder.Get2(-929602541 ^ -929714193) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                      StringDecoder.Get2(-1105873325 ^ -1105914019));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                        {
                            if (_displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                            {
                                _stringBuilder.Append(StringDecoder.Get2(1524887398 - 322993393 ^ 1201781129) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                      StringDecoder.Get2(558172860 ^ 558214066));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                        {
                            if (_displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                            {
                                _stringBuilder.Append(StringDecoder.Get2(1369725996 << 3 ^ -1927271780) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                      StringDecoder.Get2(168982294 ^ 169006616));
                            }
                        }
                    }
                    else if (lst[j] == ValdaLor.Code.Utils.DisplayData.TaxText)
                    {
                        if (_displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(fileld[14]))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497985749) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                                  StringDecoder.Get2(2121695152 ^ 2121719486));
                        }
                    }
                    else if (lst[j] == StringDecoder.Get2(-299622970 ^ -299620618))
                    {
                        _stringBuilder.Append(StringDecoder.Get2(-795374883 ^ -795524831) + ApplyFont(_ft[4], PersianFormatting.LocalizeNumberDigits(arr[i][j])) +
                                              StringDecoder.Get2(-641718003 ^ -641693693));
                    }
                }

                _stringBuilder.Append(StringDecoder.Get2(1813535847 ^ 1813577269));
            }

            // haveSpac decides whether the summary block is printed. It becomes true if any value
            // shown in that block would be non-special: fileld[4], fileld[5], the count/duration
            // value fileld[9], the service value fileld[14], or the FactorRoll pair value
            // fileld[11].
            bool haveSpac = false;
            if (!PersianFormatting.IsSpecialDayCode(fileld[4]))
                haveSpac = true;
            if (!PersianFormatting.IsSpecialDayCode(fileld[5]))
                haveSpac = true;

            // Short-circuit evaluation means fileld[9] is read only when FactorCount and
            // FactorDuration are both 2.
            if (_displayInfo.FactorCount == 2 && _displayInfo.FactorDuration == 2 && !PersianFormatting.IsSpecialDayCode(fileld[9]))
                haveSpac = true;
            if (_displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(fileld[14]))
                haveSpac = true;
            if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
            {
                if (_displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                    haveSpac = true;
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
            {
                if (_displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                    haveSpac = true;
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
            {
                if (_displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                    haveSpac = true;
            }

            if (haveSpac)
            {
                // spanNum is the number placed in the fragment before the summary label str[3]. It
                // starts at 3 and grows with hidden columns, following rules close to those of
                // colNum.
                int spanNum = 3;
                // This is the negation of the count/duration test. When the fileld[9] cell will
                // not be printed, a flat amount is added per FactorRoll: 3 for roll 5 and 4 for
                // rolls 6 and 7.
                if (_displayInfo.FactorCount != 2 || _displayInfo.FactorDuration != 2 || PersianFormatting.IsSpecialDayCode(fileld[9]))
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                    {
                        spanNum += 3;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                    {
                        spanNum += 4;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                    {
                        spanNum += 4;
                    }
                }
                else
                {
                    // When the fileld[9] cell is printed, only the columns actually hidden are
                    // counted: unit, per-unit amount and, for roll 6 or 7, the pair column.
                    if (_displayInfo.FactorUnit != 2)
                    {
                        spanNum++;
                    }
                    if (_displayInfo.FactorAmountFi != 2)
                    {
                        spanNum++;
                    }
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                    {
                        if (_displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            spanNum++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                    {
                        if (_displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            spanNum++;
                        }
                    }
                }
                // Same precedence as the colNum test: FactorStartTime != 2 || (fileld[11] special
                // && fileld[14] special).
                if (_displayInfo.FactorStartTime != 2 || PersianFormatting.IsSpecialDayCode(fileld[11]) && PersianFormatting.IsSpecialDayCode(fileld[14]))
                {
                    spanNum++;
                }
                if (_displayInfo.FactorServiceFi != 2 || PersianFormatting.IsSpecialDayCode(fileld[14]))
                {
                    spanNum++;
                }
                // Here roll 5 adds 2 while rolls 6 and 7 add 1. Example: FactorCount is 1,
                // FactorRoll is 6, DiscountUnit is 1, and the other settings are 2 with no special
                // codes. spanNum goes 3 + 4 = 7, the start and service tests add nothing, and the
                // pair test adds 1, giving 8.
                if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                {
                    if (_displayInfo.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(fileld[11]))
                    {
                        spanNum += 2;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                {
                    if (_displayInfo.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(fileld[11]))
                    {
                        spanNum++;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                {
                    if (_displayInfo.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(fileld[11]))
                    {
                        spanNum++;
                    }
                }

                _stringBuilder.Append(StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028818262));
                // spanNum is placed between two fixed fragments ahead of the summary label str[3].
                // The label is not digit-localized, unlike most other labels here.
                _stringBuilder.Append(StringDecoder.Get2(493197347 ^ -773045114 ^ -863299949) + spanNum + StringDecoder.Get2(-831825376 - 243525480 ^ -1075471682) +
                                      ApplyFont(_ft[3], str[3]) + StringDecoder.Get2(961487082 ^ 961511908));

                // The fileld[9] value uses LocalizeNumberSeparators rather than
                // LocalizeNumberDigits, as do all summary values below.
                if (_displayInfo.FactorCount == 2 && _displayInfo.FactorDuration == 2 && !PersianFormatting.IsSpecialDayCode(fileld[9]))
                {
                    _stringBuilder.Append(StringDecoder.Get2(-450545538 ^ -450366590) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberSeparators(fileld[9])) +
                                          StringDecoder.Get2(1016879652 >> 6 ^ 15913062));

                    // After the fileld[9] cell, one fixed fragment is chosen by how many of the
                    // following columns are visible. For roll 5 there is one fragment when both
                    // unit and per-unit amount are shown, another when only one is shown, and
                    // nothing when neither is.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                    {
                        if (_displayInfo.FactorUnit == 2 && _displayInfo.FactorAmountFi == 2)
                        {
                            _stringBuilder.Append(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974237216));
                        }
                        else if (_displayInfo.FactorUnit == 2 || _displayInfo.FactorAmountFi == 2)
                        {
                            _stringBuilder.Append(StringDecoder.Get2(304955306 ^ 305125314));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                    {
                        // For roll 6 there are three levels: all three of unit, per-unit amount
                        // and discount visible; any two visible; or any one visible. The discount
                        // counts as visible only when fileld[11] is not a special day code.
                        if (_displayInfo.FactorUnit == 2 && _displayInfo.FactorAmountFi == 2 && _displayInfo.DiscountUnit == 2 &&
                            !PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(~1463199591 ^ -1463046132));
                        }
                        else if (_displayInfo.FactorUnit == 2 && _displayInfo.FactorAmountFi == 2 || _displayInfo.FactorUnit == 2 &&
                                 _displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]) ||
                                 _displayInfo.FactorAmountFi == 2 && _displayInfo.DiscountUnit == 2 &&
                                 !PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497978125));
                        }
                        else if (_displayInfo.FactorUnit == 2 || _displayInfo.FactorAmountFi == 2 || _displayInfo.DiscountUnit == 2)
                        {
                            _stringBuilder.Append(StringDecoder.Get2(580859302 ^ 580771278));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                    {
                        // This is the same three-level choice for roll 7, with ShopPrice in place
                        // of DiscountUnit.
                        if (_displayInfo.FactorUnit == 2 && _displayInfo.FactorAmountFi == 2 && _displayInfo.ShopPrice == 2 &&
                            !PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(545814328 << 4 ^ 142973716));
                        }
                        else if (_displayInfo.FactorUnit == 2 && _displayInfo.FactorAmountFi == 2 || _displayInfo.FactorUnit == 2 &&
                                 _displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]) ||
                                 _displayInfo.FactorAmountFi == 2 && _displayInfo.ShopPrice == 2 &&
                                 !PersianFormatting.IsSpecialDayCode(fileld[11]))
                        {
                            _stringBuilder.Append(StringDecoder.Get2(493197347 ^ -773045114 ^ -863292287));
                        }
                        else if (_displayInfo.FactorUnit == 2 || _displayInfo.FactorAmountFi == 2 || _displayInfo.ShopPrice == 2)
                        {
                            _stringBuilder.Append(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244127313));
                        }
                    }
                }

                // The start-time total fileld[10] uses the same visibility test as the start-time
                // column.
                if (_displayInfo.FactorStartTime == 2)
                {
                    if (!PersianFormatting.IsSpecialDayCode(fileld[11]) || !PersianFormatting.IsSpecialDayCode(fileld[14]))
                    {
                        _stringBuilder.Append(StringDecoder.Get2(304955306 ^ 305132630) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberSeparators(fileld[10])) +
                                              StringDecoder.Get2(1171668362 + 620960528 ^ 1792670100));
                    }
                }

                // For roll 5 the pair contributes two totals, fileld[11] then fileld[13]. For
                // rolls 6 and 7 only fileld[13] is printed, under the fileld[11] test.
                if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                {
                    if (_displayInfo.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                    {
                        _stringBuilder.Append(StringDecoder.Get2(580859302 ^ 580779610) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberSeparators(fileld[11])) +
                                              StringDecoder.Get2(1757448018 >> 5 ^ 54961460));
                        _stringBuilder.Append(StringDecoder.Get2(-1193992742 ^ -1193814490) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberSeparators(fileld[13])) +
                                              StringDecoder.Get2(1775675355 >> 2 ^ 443877624));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                {
                    if (_displayInfo.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                    {
                        _stringBuilder.Append(StringDecoder.Get2(1611020476 ^ 1610937152) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberSeparators(fileld[13])) +
                                              StringDecoder.Get2(-832897196 >> 5 ^ -26052876));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                {
                    if (_displayInfo.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(fileld[11]))
                    {
                        _stringBuilder.Append(StringDecoder.Get2(336151720 - 614414412 ^ -278345824) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberSeparators(fileld[13])) +
                                              StringDecoder.Get2(1717520517 ^ 1717561739));
                    }
                }

                // The service total fileld[14] appears only when its column does.
                if (_displayInfo.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(fileld[14]))
                {
                    _stringBuilder.Append(StringDecoder.Get2(~1463199591 ^ -1463053468) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberSeparators(fileld[14])) +
                                          StringDecoder.Get2(-609808427 + 1683974125 ^ 1074190028));
                }

                // Inside the summary block, fileld[3] is always printed, after all the optional
                // totals.
                _stringBuilder.Append(StringDecoder.Get2(-321811407 ^ -321697843) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberSeparators(fileld[3])) +
                                      StringDecoder.Get2(~-837411601 ^ 837370398));
                _stringBuilder.Append(StringDecoder.Get2(1410287313 ^ 1410327683));
            }

            // The index 4 line appears whenever fileld[4] is not a special day code. It does not
            // depend on haveSpac, although that same test also set haveSpac.
            if (!PersianFormatting.IsSpecialDayCode(fileld[4]))
            {
                _stringBuilder.Append(StringDecoder.Get2(-1423258344 << 6 ^ -894325032) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberSeparators(str[4])) +
                                      StringDecoder.Get2(-2088319223 << 6 ^ -508351654) + PersianFormatting.LocalizeNumberSeparators(fileld[4]) + StringDecoder.Get2(-914008597 ^ -913967159));
            }

            // The index 5 line uses the same test on fileld[5].
            if (!PersianFormatting.IsSpecialDayCode(fileld[5]))
            {
                _stringBuilder.Append(StringDecoder.Get2(2047778793 ^ 2047637297) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberSeparators(str[5])) +
                                      StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974237470) + PersianFormatting.LocalizeNumberSeparators(fileld[5]) + StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028818254));
            }

            // The index 6 label and value are printed unconditionally, and both are wrapped in the
            // label font.
            _stringBuilder.Append(StringDecoder.Get2(1381694327 ^ 1381503529) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(str[6])) +
                                  StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244127523) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(fileld[6])) + StringDecoder.Get2(-874847825 - 1209823832 ^ -2084647563));
            // The index 7 line is printed only when FactorAmountLetter is 2. Its value is
            // digit-localized but not wrapped in a font.
            if (_displayInfo.FactorAmountLetter == 2)
            {
                _stringBuilder.Append(StringDecoder.Get2(-2088319223 << 6 ^ -508359554) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(str[7])) +
                                      StringDecoder.Get2(-778106205 ^ -778099985) + PersianFormatting.LocalizeNumberDigits(fileld[7]) + StringDecoder.Get2(340096699 ^ 340120729));
            }

            // The index 12 line needs ShowYourProfit to be 2 and fileld[12] to be non-special. The
            // label here goes through LocalizeNumberSeparators while the value goes through
            // LocalizeNumberDigits, the reverse of most lines above.
            if (_displayInfo.ShowYourProfit == 2 && !PersianFormatting.IsSpecialDayCode(fileld[12]))
            {
                _stringBuilder.Append(StringDecoder.Get2(-583855799 ^ -583927407) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberSeparators(str[12])) +
                                      StringDecoder.Get2(961487082 ^ 961399280) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(fileld[12])) + StringDecoder.Get2(493197347 ^ -773045114 ^ -863404409));
            }

            // The caller's end text goes in unchanged, between the totals and the debtor lines.
            _stringBuilder.Append(end);

            // Debtor lines need str to have more than 16 entries. When both FactorDebtor and
            // FactorDebtorLetter are 2, str[17] and fileld[17] are also read, so both lists need
            // at least 18 entries in that case.
            if (str.Count > 16)
            {
                if (_displayInfo.FactorDebtor == 2)
                {
                    _stringBuilder.Append(StringDecoder.Get2(1442243195 - 1757296268 ^ -314949041) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(str[16])) + StringDecoder.Get2(-988135319 ^ -988239477) +
                                          ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(fileld[16])) + StringDecoder.Get2(-145329897 << 2 ^ -581343618));
                }

                // When both settings are 2, the index 16 line above is followed by an index 17
                // line. When only FactorDebtorLetter is 2, index 16 is printed in the second
                // layout instead.
                if (_displayInfo.FactorDebtor == 2 && _displayInfo.FactorDebtorLetter == 2)
                {
                    _stringBuilder.Append(StringDecoder.Get2(-1714738866 ^ -1714821264) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(str[17])) + StringDecoder.Get2(754567884 << 3 ^ 1741585964) +
                                          PersianFormatting.LocalizeNumberDigits(fileld[17]) + StringDecoder.Get2(-929602541 ^ -929577423));
                }
                else if (_displayInfo.FactorDebtorLetter == 2)
                {
                    _stringBuilder.Append(StringDecoder.Get2(1611020476 ^ 1610937986) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(str[16])) + StringDecoder.Get2(611803538 ^ 611797470) + PersianFormatting.LocalizeNumberDigits(fileld[16]) +
                                          StringDecoder.Get2(1555794134 ^ 1555770100));
                }
            }

            // The description needs FactorDesc to be 2 and a non-empty fileld[8]. One decoded
            // fragment inside it is replaced with another before digit localization.
            if (_displayInfo.FactorDesc == 2 && fileld[8] != "")
            {
                _stringBuilder.Append(StringDecoder.Get2(-283428767 + 328521904 ^ 45284151) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(str[8])) +
                                      StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912890380) +
                                      PersianFormatting.LocalizeNumberDigits(fileld[8].Replace(StringDecoder.Get2(-874847825 - 1209823832 ^ -2084698277), StringDecoder.Get2(1308798499 ^ 1308757879)))
                                      + StringDecoder.Get2(1655987254 ^ 1656028692));
            }

            // The signature settings are always taken from SignDescList[1], so that list needs at
            // least two entries. The description text gets the same kind of replacement as
            // fileld[8].
            if (_displayInfo.SignDescList[1].DescEnable && _displayInfo.SignDescList[1].Desc != "")
            {
                _stringBuilder.Append(StringDecoder.Get2(1016879652 >> 6 ^ 15768398) + PersianFormatting.LocalizeNumberDigits(_displayInfo.SignDescList[1].Desc.Replace(
                        StringDecoder.Get2(2144716526 ^ 2144710370),
                        StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519955814)))
                    + StringDecoder.Get2(450612300 + -1010098139 ^ -559526317));
            }

            // The index 15 line needs TpUID to be 2 and a non-empty fileld[15]. The value is not
            // wrapped in a font.
            if (_displayInfo.TpUID == 2 && fileld[15] != "")
            {
                _stringBuilder.Append(StringDecoder.Get2(-1730860563 ^ -1730690101) + ApplyFont(_ft[3], PersianFormatting.LocalizeNumberDigits(str[15])) +
                                      StringDecoder.Get2(450612300 + -1010098139 ^ -559496131) +
                                      PersianFormatting.LocalizeNumberDigits(fileld[15]) + StringDecoder.Get2(-914008597 ^ -913967159));
            }

            // Signatures are printed only when SignEnable is set. A SignCount outside 1 to 4
            // prints nothing here.
            if (_displayInfo.SignDescList[1].SignEnable)
            {
                // sh is the fragment placed beside the signature names. It is a fixed fragment
                // unless the digital signature is enabled.
                string sh = StringDecoder.Get2(2144716526 ^ 2144798744);
                if (_displayInfo.SignDescList[1].SignDigitalEnable)
                {
                    // The digital form embeds 40 percent of the reduced print width and
                    // AppConfiguration.AppDirectory. For a width of 74 this is 29.6, and
                    // double.ToString() uses the current culture's decimal separator.
                    sh = StringDecoder.Get2(1555794134 ^ 1555653250) + (_printWidth * 0.4).ToString() + StringDecoder.Get2(-831825376 - 243525480 ^ -1075472330) +
                         AppConfiguration.AppDirectory + StringDecoder.Get2(223768260 ^ 223650136);
                }

                // Whether reportir contains a decoded fragment picks one of two layouts. In the
                // first layout, sh always follows Sign1.
                if (reportir.Contains(StringDecoder.Get2(1249832216 ^ 1249649366)))
                {
                    if (_displayInfo.SignDescList[1].SignCount == 1)
                    {
                        _stringBuilder.Append(StringDecoder.Get2(997024041 ^ 997175027) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign1) +
                                              StringDecoder.Get2(-914008597 ^ -913967937) + sh + StringDecoder.Get2(754567884 << 3 ^ 1741457150));
                    }
                    else if (_displayInfo.SignDescList[1].SignCount == 2)
                    {
                        // With two signers in the first layout, sh sits between Sign1 and Sign2.
                        _stringBuilder.Append(StringDecoder.Get2(1891894455 << 1 ^ -510998860) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign1) +
                                              StringDecoder.Get2(-939854242 ^ -939895030) + sh +
                                              StringDecoder.Get2(-434801405 ^ -434658057) +
                                              ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign2) +
                                              StringDecoder.Get2(-2025282747 ^ -2025164733));
                    }
                    else if (_displayInfo.SignDescList[1].SignCount == 3)
                    {
                        _stringBuilder.Append(StringDecoder.Get2(774274464 ^ 774156922) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign1) +
                                              StringDecoder.Get2(-1400541911 ^ -1400517507) + sh +
                                              StringDecoder.Get2(1655987254 ^ 1656131010) +
                                              ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign2) +
                                              StringDecoder.Get2(~1779643806 ^ -1779558041));
                        // For three or four signers, a second append adds Sign3, and for four
                        // signers also Sign4, on a further line.
                        _stringBuilder.Append(StringDecoder.Get2(-1868936798 >> 1 ^ -934286581) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign3) +
                                              StringDecoder.Get2(1655987254 ^ 1656131448));
                    }
                    else if (_displayInfo.SignDescList[1].SignCount == 4)
                    {
                        _stringBuilder.Append(StringDecoder.Get2(223768260 ^ 223650078) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign1) +
                                              StringDecoder.Get2(1891894455 << 1 ^ -511137734) + sh +
                                              StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586389243) +
                                              ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign2) +
                                              StringDecoder.Get2(-1105873325 ^ -1105762987));
                        _stringBuilder.Append(StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028937910) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign3) +
                                              StringDecoder.Get2(20894861 >> 2 ^ 5071351) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign4) +
                                              StringDecoder.Get2(-914008597 ^ -913864979));
                    }
                }
                else
                {
                    // In the second layout with one signer, sh follows Sign1, the same placement
                    // as the first layout.
                    if (_displayInfo.SignDescList[1].SignCount == 1)
                    {
                        _stringBuilder.Append(StringDecoder.Get2(304955306 ^ 305131632) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign1) +
                                              StringDecoder.Get2(1035180567 ^ 1035156291) + sh +
                                              StringDecoder.Get2(-1016654968 + 150238231 ^ -866560255));
                    }
                    else if (_displayInfo.SignDescList[1].SignCount == 2)
                    {
                        // For two or more signers in the second layout, sh follows Sign2 instead
                        // of Sign1.
                        _stringBuilder.Append(StringDecoder.Get2(1527906438 ^ 1527828316) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign1) +
                                              StringDecoder.Get2(-1121950504 ^ -1121800180) +
                                              ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign2) +
                                              StringDecoder.Get2(1579309698 ^ 1579350998) + sh +
                                              StringDecoder.Get2(493197347 ^ -773045114 ^ -863404409));
                    }
                    else if (_displayInfo.SignDescList[1].SignCount == 3)
                    {
                        _stringBuilder.Append(StringDecoder.Get2(-125180007 ^ -125097917) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign1) +
                                              StringDecoder.Get2(643514842 << 6 ^ -1764580780) +
                                              ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign2) +
                                              StringDecoder.Get2(-583855799 ^ -583815139) + sh +
                                              StringDecoder.Get2(825172446 ^ 825197564));
                        // The third signer goes in a separate append, as in the first layout.
                        _stringBuilder.Append(StringDecoder.Get2(-545115440 ^ -545194742) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign3) +
                                              StringDecoder.Get2(788054975 ^ 788140273));
                    }
                    else if (_displayInfo.SignDescList[1].SignCount == 4)
                    {
                        _stringBuilder.Append(StringDecoder.Get2(1016879652 >> 6 ^ 15777458) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign1) +
                                              StringDecoder.Get2(-1016654968 + 150238231 ^ -866561205) +
                                              ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign2) +
                                              StringDecoder.Get2(223768260 ^ 223793040) + sh +
                                              StringDecoder.Get2(-575268988 ^ -575228506));
                        _stringBuilder.Append(StringDecoder.Get2(1527906438 ^ 1527828316) + ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign3) +
                                              StringDecoder.Get2(-1218831053 ^ -1218917913) +
                                              ApplyFont(_ft[3], _displayInfo.SignDescList[1].Sign4) +
                                              StringDecoder.Get2(2047778793 ^ 2047626479));
                    }
                }
            }

            _stringBuilder.Append(StringDecoder.Get2(1442243195 - 1757296268 ^ -315094653));
            // The contact line appears when Tel or Address equals 3. Each part is added only when
            // its own setting is 3.
            if (_displayInfo.Tel == 3 || _displayInfo.Address == 3)
            {
                string _Address = "";
                if (_displayInfo.Tel == 3)
                {
                    // The phone text uses font 1 and digit localization.
                    _Address = _Address + ApplyFont(_ft[1], PersianFormatting.LocalizeNumberDigits(_displayInfo.TelText)) + StringDecoder.Get2(969334008 ^ 969309612);
                }
                if (_displayInfo.Address == 3)
                {
                    // The address text uses font 2 and has no digit localization.
                    _Address = _Address + ApplyFont(_ft[2], _displayInfo.AddressText) + StringDecoder.Get2(-948750755 + -659130065 ^ -1607921960);
                }

                _stringBuilder.Append(StringDecoder.Get2(-1143144413 << 4 ^ -1110400848));
                // The joined contact text sits between fixed fragments, after the fragment
                // appended just above.
                _stringBuilder.Append(StringDecoder.Get2(1185710594 + -81407503 ^ 1104184805) + _Address + StringDecoder.Get2(969334008 ^ 969309686));
                _stringBuilder.Append(StringDecoder.Get2(-1436383079 ^ -1436407317));
            }

            // The print-date section appears only when PrintDate is 2. Its colour fragment
            // defaults to one decoded value and switches to another when PrintDateColor is 1.
            if (_displayInfo.PrintDate == 2)
            {
                string Color = StringDecoder.Get2(-778106205 ^ -778070191);
                if (_displayInfo.PrintDateColor == 1)
                {
                    Color = StringDecoder.Get2(1138015777 >> 5 ^ 35535845);
                }

                // _time, the value returned by BuildFishHeader, is placed here together with the
                // chosen colour fragment.
                _stringBuilder.Append(StringDecoder.Get2(1813535847 ^ 1813575061) + Color + StringDecoder.Get2(1655987254 ^ 1656026698) + _time + StringDecoder.Get2(774274464 ^ 774297400));
                _stringBuilder.Append(StringDecoder.Get2(-1105873325 ^ -1105912579));
                // The current clock time is formatted with a decoded format string. Today's date
                // goes through FormatDateDisplay, and both are digit-localized.
                _stringBuilder.Append(StringDecoder.Get2(1138015777 >> 5 ^ 35524279) + PersianFormatting.LocalizeNumberDigits(System.DateTime.Now.ToString(StringDecoder.Get2(1016879652 >> 6 ^ 15912972))) + StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243980661) +
                                      PersianFormatting.LocalizeNumberDigits(PersianFormatting.FormatDateDisplay(System.DateTime.Today)));
                _stringBuilder.Append(StringDecoder.Get2(-360762021 ^ -360729005));
            }

            // _time is appended again here whether or not the print-date section was printed.
            _stringBuilder.Append(StringDecoder.Get2(-215354698 ^ -215393828) + _time + StringDecoder.Get2(-213156707 ^ -213135177));

            _stringBuilder.Append(StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649835093));
            // The footer includes AppConfiguration.LookupTextFour between fixed fragments. The
            // remaining appends close the text.
            _stringBuilder.Append(StringDecoder.Get2(-988135319 ^ -988091705) + AppConfiguration.LookupTextFour + StringDecoder.Get2(223768260 ^ 223792818));
            _stringBuilder.Append(StringDecoder.Get2(1615516116 ^ 1615491974));
            _stringBuilder.Append(StringDecoder.Get2(1308798499 ^ 1308757071));
            _stringBuilder.Append(StringDecoder.Get2(1033048344 ^ 1033081384));

            // The result is returned as one string. Nothing in this method writes to shared state,
            // so the same inputs and settings give the same text, apart from the current clock
            // time.
            return _stringBuilder.ToString();
        }
    }
}
