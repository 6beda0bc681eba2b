/*
 * Assembles one output string from the display settings in Utils.DisplayData, two parallel lists
 * of labels and values, a list of column titles and a table of product rows. Most of the text is
 * fragments from StringTable.sLECZrRPHmc, keyed by constant integer expressions. Label and value
 * text goes through PersianDateHelper and is wrapped by R0sPWavnDe with fonts that sR0PIuXXNt
 * fills in at the start. The pieces are appended in a fixed order: preamble, a title row, one row
 * per product, an optional totals block, summary lines, the caller's header, then signatures and a
 * footer. A column gets its own cells only when its flag equals 2 and no special-day override
 * applies; otherwise it widens the shared wide cells, so the header loop and the row loop must
 * test the same conditions to keep cells aligned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ValdaLor.Code;
using PersianDateTools;
using StringTable = StringConstantDecoder.StringTable;

namespace FactorPrinting
{
    internal partial class ReceiptBuilder : fP2O7wPF2EidqtVvRWs.BaseReportBuilder
    {


        /// <summary>
        /// titleInfoList holds labels and TitleInfoList1 holds the matching values at the same
        /// index; indexes 0 through 17 are read, and 16 and 17 only when titleInfoList has more
        /// than 16 entries. Every product row is read up to the length of productInfoList[0], and
        /// titleList supplies one title per cell index. header is appended unchanged partway
        /// through the output, not at the start.
        /// </summary>
        public static string BuildReceipt(string data1, List<string> titleList, List<string[]> productInfoList,
    List<string> titleInfoList,List<string> TitleInfoList1, string header)
        {
            // Later FactorRoll checks read ValdaLor.Code.Utils.DisplayData directly rather than
            // going through TfI; the other settings are read through TfI.
            DisplayInfo TfI = Utils.DisplayData;
            // int.Parse throws a FormatException if FishWidth is not an integer string. A
            // FishWidth of "80" gives Tsize 74 after the subtraction below. That value is written
            // into the preamble and used to scale the digital signature width.
            int Tsize = int.Parse(TfI.FishWidth);
            Tsize -= 6;
            string s = "";
            // The array and s are both replaced through the out parameters of sR0PIuXXNt. In this
            // method, font[1] and font[2] wrap the contact text, font[3] wraps labels and totals,
            // and font[4] wraps product cells and the width call.
            Font[] font = new Font[5];
            StringBuilder sb = new StringBuilder();
            sb.Append(sR0PIuXXNt(out font, out s));
            // Tsize is written as plain text and also passed with font[4] to NhsPggJ6ne, so both
            // depend on the width parsed above.
            sb.Append(StringTable.sLECZrRPHmc(392541056 ^ 392508500) + Tsize.ToString() + StringTable.sLECZrRPHmc(unchecked(1455665445 + 1897036839) ^ -942232904) + NhsPggJ6ne(font[4], Tsize) + StringTable.sLECZrRPHmc(19071223 ^ 19103961));
            sb.Append(StringTable.sLECZrRPHmc(unchecked(1455665445 + 1897036839) ^ -942232266));
            // data1 is shown through NumberForDisplay here. The signature section later searches
            // the raw data1 for a fragment to choose its layout.
            sb.Append(StringTable.sLECZrRPHmc(1950249803 ^ 1950141715) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(data1)) + StringTable.sLECZrRPHmc(268121858 ^ 268126284));
            sb.Append(StringTable.sLECZrRPHmc(613627572 ^ 613660198));
            sb.Append(StringTable.sLECZrRPHmc(-120387606 << 6 ^ 885095162));
            // Header flags use the value 2 to mean "show". These two lines read index 0 (number)
            // and index 1 (date) from both lists, so both lists need at least three entries even
            // when these lines are off, because index 2 is always read.
            if (TfI.FactorNumber == 2)
            {
                sb.Append(StringTable.sLECZrRPHmc(505978340 ^ 505945502));
                sb.Append(StringTable.sLECZrRPHmc(unchecked(1474684329 - -862105131) ^ -1958073024) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(titleInfoList[0])) + PersianDateHelper.NumberForDisplay(TitleInfoList1[0]) + StringTable.sLECZrRPHmc((407699611 + -1914905425) ^ -1507220988));
                sb.Append(StringTable.sLECZrRPHmc(268121858 ^ 268154768));
            }
            if (TfI.FactorDate == 2)
            {
                sb.Append(StringTable.sLECZrRPHmc(502844094 ^ -1985530637 ^ -1805681097));
                sb.Append(StringTable.sLECZrRPHmc(668603203 ^ 668511703) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(titleInfoList[1])) + PersianDateHelper.NumberForDisplay(TitleInfoList1[1]) + StringTable.sLECZrRPHmc(1889247218 ^ 1889263804));
                sb.Append(StringTable.sLECZrRPHmc(1271511755 ^ 1271478873));
            }
            // The index 2 label/value line is written with no flag check.
            sb.Append(StringTable.sLECZrRPHmc(-1492452662 ^ -1492485544));
            sb.Append(StringTable.sLECZrRPHmc(-229943251 ^ -229910441));
            sb.Append(StringTable.sLECZrRPHmc(1271511755 ^ 1271596127) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(titleInfoList[2])) + PersianDateHelper.NumberForDisplay(TitleInfoList1[2]) + StringTable.sLECZrRPHmc(-1682998072 ^ -1683029114));
            sb.Append(StringTable.sLECZrRPHmc(-1069025317 ^ -1069058231));
            // qqq starts at 1 and gains one for each optional column that is hidden (flag not 2).
            // It becomes the span of the wide title and value cells, so hidden columns are
            // absorbed there. Example: ProductCode=1, Unit=1, ServiceFi=1, everything else 2,
            // FactorRoll=5 and index 11 not special gives 1+1+1+1=4.
            int qqq = 1;//基础列数
            if (TfI.FactorRow != 2)
            {
                qqq = qqq + 1;
            }//行号
            if (TfI.FactorProductCode != 2)
            {
                qqq = qqq + 1;
            }//项目代码
            if (TfI.FactorCount != 2)
            {
                qqq = qqq + 1;
            }//数量
            if (TfI.FactorUnit != 2)
            {
                qqq = qqq + 1;
            }//单位
            if (TfI.FactorAmountFi != 2)
            {
                qqq = qqq + 1;
            }//实收
            // A special-day value at TitleInfoList1[11] hides the column even when its flag is 2.
            // The same index 11 test also governs the end time, discount and shop price columns
            // below.
            if ((TfI.FactorStartTime != 2) || PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
            {
                qqq = qqq + 1;
            }//开始时间
            // The service column uses TitleInfoList1[14] for its special-day test, not index 11.
            if ((TfI.FactorServiceFi != 2) || PersianDateHelper.IsSpecialDayName(TitleInfoList1[14]))
            {
                qqq = qqq + 1;
            }//服务费
            // Exactly one roll mode can apply. The mode's column adds 2 when hidden because, in
            // that mode, two title branches below (the mode-specific one and the shared one) are
            // governed by the same flag. For any FactorRoll other than 5, 6 or 7, nothing is added
            // and neither of those columns is ever printed.
            if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
            {
                if ((TfI.FactorEndTime != 2) || PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                {
                    qqq = qqq + 2;
                }//结束时间
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
            {
                if ((TfI.DiscountUnit != 2) || PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                {
                    qqq = qqq + 2;
                }//折扣
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
            {
                if ((TfI.ShopPrice != 2) || PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                {
                    qqq = qqq + 2;
                }//门市价
            }
            // The title row begins here. Each title in titleList is matched against fixed
            // fragments in order, and a title that matches none emits nothing.
            sb.Append(StringTable.sLECZrRPHmc(-1568589172 << 2 ^ -1979422134));
            foreach (string qw in titleList)
            {
                // Row-number title: printed only when FactorRow is 2. When hidden, its width was
                // already counted in qqq.
                if (qw == StringTable.sLECZrRPHmc(1021391892 << 5 ^ -1675196216))
                {
                    if (TfI.FactorRow == 2)
                    {
                        sb.Append(StringTable.sLECZrRPHmc(-1214798905 ^ -756004028 ^ 1701140025) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(1588834093 << 1 ^ -1117314796));
                    }

                }
                else if (qw == StringTable.sLECZrRPHmc(~-1729335 ^ 1720348))
                {
                    if (TfI.FactorProductCode == 2)
                    {
                        sb.Append(StringTable.sLECZrRPHmc(259225470 ^ 259115400) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(-(-110542198) ^ 110543416));

                    }

                }
                else if (qw == StringTable.sLECZrRPHmc(687706307 ^ 687714381) ||
                  qw == StringTable.sLECZrRPHmc(-806417648 << 1 ^ -1612928750) ||
                  qw == StringTable.sLECZrRPHmc(-1405359426 >> 3 ^ -175727811)
                 )
                {
                    sb.Append(StringTable.sLECZrRPHmc(-2140162317 ^ -2140334193) + qqq.ToString() + StringTable.sLECZrRPHmc(-1435052257 ^ -1435211693) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(-1359595338 ^ -1359591432));

                }
                else if (qw == StringTable.sLECZrRPHmc(-207123474 ^ -207115434))
                {
                    if (TfI.FactorCount == 2)
                    {
                        sb.Append(StringTable.sLECZrRPHmc(~-1909933156 ^ 1909843745) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(~331113811 ^ -331094558));
                    }
                }
                else if (qw == StringTable.sLECZrRPHmc(-(260829473) ^ -260821479))
                {
                    if (TfI.FactorUnit == 2)
                    {

                        sb.Append(StringTable.sLECZrRPHmc(~-1729335 ^ 1622132) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(-1215346474 ^ -1215350888));
                    }
                }
                else if (qw == StringTable.sLECZrRPHmc(929649782 ^ 929658692))
                {
                    if (TfI.FactorAmountFi == 2)
                    {
                        sb.Append(StringTable.sLECZrRPHmc(14439196 ^ 138171648 ^ 149071198) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(1890519778 ^ 1890547116));
                    }
                }
                else if (qw == StringTable.sLECZrRPHmc(1813038607 ^ -479447046 ^ -1887645463))
                {
                    // Start time is hidden when TitleInfoList1[11] is a special-day name, even if
                    // FactorStartTime is 2, matching the qqq increment for this column.
                    if (TfI.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                    {
                        sb.Append(StringTable.sLECZrRPHmc((417975480 + -1916561644) ^ -1498431346) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(-120387606 << 6 ^ 885097934));
                    }
                }
                else if (qw == StringTable.sLECZrRPHmc(-517890780 ^ -517882870) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                {
                    if (TfI.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                    {
                        sb.Append(StringTable.sLECZrRPHmc((67220840 - -526798340) ^ 594190382) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(1813038607 ^ -479447046 ^ -1887662405));
                    }
                }
                else if (qw == StringTable.sLECZrRPHmc(unchecked(-1737359063 - 763331452) ^ 1794268823) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                {
                    if (TfI.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                    {
                        sb.Append(StringTable.sLECZrRPHmc(-154990566 ^ -155079848) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(-1886600109 ^ -1886602467));
                    }
                }
                else if (qw == StringTable.sLECZrRPHmc(1271511755 ^ 1271503237) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                {
                    if (TfI.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                    {
                        sb.Append(StringTable.sLECZrRPHmc((460574930 + 129636458) ^ 590301822) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(-476868063 ^ -476844689));
                    }
                }
                else if (qw == StringTable.sLECZrRPHmc(-1278716175 ^ -1278708329))
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                    {
                        if (TfI.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(-(264550380) ^ -264639658) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc((-1076932506 - 1012060963) ^ -2089025011));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                    {
                        if (TfI.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(392541056 ^ 392630466) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(1271005579 << 2 ^ 789084514));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7 && TfI.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                    {
                        sb.Append(StringTable.sLECZrRPHmc(679978261 ^ 710212781 ^ 47315706) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(-512265813 ^ -512291099));
                    }
                }
                else if (qw == ValdaLor.Code.Utils.DisplayData.TaxText)
                {
                    if (TfI.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[14]))
                    {
                        sb.Append(StringTable.sLECZrRPHmc(-512265813 ^ -512371991) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(1813038607 ^ -479447046 ^ -1887662405));
                    }
                }
                else if (qw == StringTable.sLECZrRPHmc(-391289049 ^ -391297885))
                {
                    sb.Append(StringTable.sLECZrRPHmc(282315926 ^ 282161108) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(qw)) + StringTable.sLECZrRPHmc(-1197867774 ^ -1197899188));
                }
            }
            // Closes the title row before the product rows begin.
            sb.Append(StringTable.sLECZrRPHmc(1086053820 ^ 1086020910));
            //显示每个子项的信息
            for (int i = 0; i < productInfoList.Count; i++)
            {
                sb.Append(StringTable.sLECZrRPHmc((967542733 - 1244800647) ^ -277225156));
                // The bound comes from the first row for every row. Each row needs at least
                // productInfoList[0].Length entries, and titleList needs at least that many
                // titles, or indexing throws.
                for (int j = 0; j < productInfoList[0].Length; j++)
                {

                    // Cells are chosen by the title at the same index, with the same tests as the
                    // title row, so each value lands under its heading. Product cells use font[4]
                    // instead of font[3].
                    if (titleList[j] == StringTable.sLECZrRPHmc(-1215346474 ^ -1215348066))
                    {
                        if (TfI.FactorRow == 2)
                        {
                            sb.Append(StringTable.sLECZrRPHmc(725010884 ^ 724855430) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(-661086194 ^ -661070016));
                        }

                    }
                    else if (titleList[j] == StringTable.sLECZrRPHmc(-1673315115 ^ -1673322497))
                    {
                        if (TfI.FactorProductCode == 2)
                        {
                            sb.Append(StringTable.sLECZrRPHmc(725010884 ^ 724855430) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(1685323358 ^ 1685291280));

                        }

                    }
                    else if (titleList[j] == StringTable.sLECZrRPHmc(-133767536 ^ 36830804 ^ -97058742) ||
                      titleList[j] == StringTable.sLECZrRPHmc((-1076932506 - 1012060963) ^ -2088844687) ||
                      titleList[j] == StringTable.sLECZrRPHmc(1271511755 ^ 1271422113))
                    {

                        sb.Append(StringTable.sLECZrRPHmc(-1352991795 ^ -1353164111) + qqq.ToString() + StringTable.sLECZrRPHmc(-689487169 ^ -689488425) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(-1125571771 ^ -1125557237));

                    }
                    else if (titleList[j] == StringTable.sLECZrRPHmc(-1411338596 ^ -1411346908))
                    {
                        if (TfI.FactorCount == 2)
                        {
                            sb.Append(StringTable.sLECZrRPHmc(unchecked(-1008641154 - 1656969963) ^ 1629266897) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(-1214798905 ^ -756004028 ^ 1701287885));
                        }
                    }
                    else if (titleList[j] == StringTable.sLECZrRPHmc(~-1916598301 ^ 1916590298))
                    {
                        if (TfI.FactorUnit == 2)
                        {
                            sb.Append(StringTable.sLECZrRPHmc(328235732 ^ 328391062) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(-1125571771 ^ -1125557237));
                        }
                    }
                    else if (titleList[j] == StringTable.sLECZrRPHmc(-1435052257 ^ -1435044819))
                    {
                        if (TfI.FactorAmountFi == 2)
                        {
                            sb.Append(StringTable.sLECZrRPHmc(-512265813 ^ -512371991) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(-(1622014070) ^ -1621985084));
                        }
                    }
                    else if (titleList[j] == StringTable.sLECZrRPHmc(~1388643622 ^ -1388651579))
                    {
                        if (TfI.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(679978261 ^ 710212781 ^ 47315706) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc((-931206046 + -529005151) ^ -1460236979));
                        }
                    }
                    else if (titleList[j] == StringTable.sLECZrRPHmc(1271511755 ^ 1271503845) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                    {
                        if (TfI.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(-517940139 ^ -517832937) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(~-1909933156 ^ 1909930797));
                        }
                    }
                    else if (titleList[j] == StringTable.sLECZrRPHmc(-1492452662 ^ -1492461072) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                    {
                        if (TfI.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(-974466769 ^ -974622099) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(-1069025317 ^ -1069053803));
                        }
                    }
                    else if (titleList[j] == StringTable.sLECZrRPHmc(~-21587197 ^ 21579698) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                    {
                        if (TfI.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(1086053820 ^ 1085898494) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(~-180743150 ^ 180720803));
                        }
                    }
                    else if (titleList[j] == StringTable.sLECZrRPHmc(-120387606 << 6 ^ 885119462))
                    {
                        if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                        {
                            if (TfI.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                            {
                                sb.Append(StringTable.sLECZrRPHmc(~959779460 ^ -959951303) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(757918356 ^ 757896666));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                        {
                            if (TfI.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                            {
                                sb.Append(StringTable.sLECZrRPHmc(-183353815 ^ -183460501) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc((-1076932506 - 1012060963) ^ -2089025011));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7 && TfI.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(-1215346474 ^ -1215435884) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(~-1729335 ^ 1711224));
                        }
                    }
                    else if (titleList[j] == ValdaLor.Code.Utils.DisplayData.TaxText)
                    {
                        if (TfI.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[14]))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(~959779460 ^ -959951303) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc((-909526423 + 1677797328) ^ 768253303));
                        }

                    }
                    else if (titleList[j] == StringTable.sLECZrRPHmc(1685323358 ^ 1685315034))
                    {
                        sb.Append(StringTable.sLECZrRPHmc(259225470 ^ 259118140) + R0sPWavnDe(font[4], PersianDateHelper.NumberForDisplay(productInfoList[i][j])) + StringTable.sLECZrRPHmc(~1388643622 ^ -1388673641));
                    }
                }
                sb.Append(StringTable.sLECZrRPHmc(831825777 ^ 831793123));
            }

            // flag turns on the totals block when any of its lines would print: index 4 or index 5
            // values that are not special, the duration line, the service total, or the current
            // mode's total.
            bool flag = false;
            if (!PersianDateHelper.IsSpecialDayName(TitleInfoList1[4]))
            {
                flag = true;
            }
            if (!PersianDateHelper.IsSpecialDayName(TitleInfoList1[5]))
            {
                flag = true;
            }
            // The duration line needs both FactorCount and FactorDuration set to 2, and a
            // non-special value at TitleInfoList1[9].
            if (TfI.FactorCount == 2 && TfI.FactorDuration == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[9]))
            {
                flag = true;
            }
            if (TfI.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[14]))//服务费
            {
                flag = true;
            }
            if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
            {
                if (TfI.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))//结束时间
                {
                    flag = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
            {
                if (TfI.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                {
                    flag = true;
                }//折扣
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
            {

                if (TfI.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                {
                    flag = true;
                }//门市价
            }
            if (flag)
            {
                // count is the span of the totals label cell; it starts at 3 and grows with the
                // columns that have no total of their own. With the duration line hidden, the mode
                // adds 3, 4 or 4. Example: mode 5, duration hidden, start time, service and end
                // time all shown gives 3+3=6.
                int count = 3;
                if (TfI.FactorCount != 2 || TfI.FactorDuration != 2 || PersianDateHelper.IsSpecialDayName(TitleInfoList1[9]))
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                    {
                        count = count + 3;
                    }
                    else if(ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                    {
                        count = count + 4;
                    }
                    else if(ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                    {
                        count = count + 4;
                    }
                }
                else
                {
                    // With the duration line shown, hidden unit and amount columns widen the label
                    // instead. In mode 6 or 7 a hidden discount or shop price adds one here and
                    // one more below, giving the same two columns that qqq counts.
                    if (TfI.FactorUnit != 2)
                    {
                        count++;
                    }
                    if (TfI.FactorAmountFi != 2)
                    {
                        count++;
                    }
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                    {
                        if (TfI.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                        {
                            count++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                    {
                        if (TfI.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                        {
                            count++;
                        }
                    }
                }

                // Start time and service columns hidden, or overridden by a special day, widen the
                // label cell by one each.
                if ((TfI.FactorStartTime != 2) || PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                {
                    count++;
                }




                if ((TfI.FactorServiceFi != 2) || PersianDateHelper.IsSpecialDayName(TitleInfoList1[14]))
                {
                    count++;
                }//服务费


                // Mode 5 adds 2 here for hidden end time. Modes 6 and 7 add 1 here, and the other
                // 1 was added above only when the duration line is shown.
                if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                {
                    if ((TfI.FactorEndTime != 2) || PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                    {
                        count += 2;
                    }//结束时间
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                {
                    if ((TfI.DiscountUnit != 2) || PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                    {
                        count++;
                    }//折扣
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                {
                    if ((TfI.ShopPrice != 2) || PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                    {
                        count++;
                    }//门市价
                }



                // Opens the totals block. The label cell below uses the computed count as its span
                // and titleInfoList[3] without number formatting.
                sb.Append(StringTable.sLECZrRPHmc(~959779460 ^ -959812351));
                sb.Append(StringTable.sLECZrRPHmc(-783869887 ^ -783959747) + count.ToString() + StringTable.sLECZrRPHmc(unchecked(-1008641154 - 1656969963) ^ 1629274079) + R0sPWavnDe(font[3], titleInfoList[3]) + StringTable.sLECZrRPHmc(1950249803 ^ 1950223365));
                // The duration total writes TitleInfoList1[9], then one filler fragment picked by
                // how many of the unit, amount and mode columns are shown. Mode 6 and 7 have three
                // fillers, for three, two or one shown; mode 5 has two.
                if ((TfI.FactorCount == 2 && TfI.FactorDuration == 2) && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[9]))
                {
                    sb.Append(StringTable.sLECZrRPHmc(-924100811 << 3 ^ 1196956394) + R0sPWavnDe(font[3], PersianDateHelper.FormatNumberForDisplay(TitleInfoList1[9])) + StringTable.sLECZrRPHmc(-1163941655 ^ -1163929689));
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                    {
                        if ((TfI.FactorUnit == 2 && TfI.FactorAmountFi == 2))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(-512265813 ^ -512373055));

                        }
                        else if (TfI.FactorUnit == 2 || TfI.FactorAmountFi == 2 )
                        {
                            sb.Append(StringTable.sLECZrRPHmc((-909526423 + 1677797328) ^ 768105879));

                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                    {
                        // All three columns shown: the first filler. The next branch covers
                        // exactly two shown, and the last branch any single one.
                        if (TfI.FactorUnit == 2 && TfI.FactorAmountFi == 2 && TfI.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(-1028617902 ^ -1028508024));
                        }
                        else if ((TfI.FactorUnit == 2 && TfI.FactorAmountFi == 2) ||
                            (TfI.FactorUnit == 2 && TfI.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11])) ||
                            (TfI.FactorAmountFi == 2 && TfI.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11])))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(-480391698 ^ -480284028));

                        }
                        else if (TfI.FactorUnit == 2 || TfI.FactorAmountFi == 2 || TfI.DiscountUnit == 2)
                        {
                            sb.Append(StringTable.sLECZrRPHmc(-154990566 ^ -155076684));

                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7) 
                    {
                        if (TfI.FactorUnit == 2 && TfI.FactorAmountFi == 2 && TfI.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(1950249803 ^ 1950141585));
                        }
                        else if ((TfI.FactorUnit == 2 && TfI.FactorAmountFi == 2) ||
                            (TfI.FactorUnit == 2 && TfI.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11])) ||
                            (TfI.FactorAmountFi == 2 && TfI.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11])))
                        {
                            sb.Append(StringTable.sLECZrRPHmc(-(1550538775) ^ -1550444413));

                        }
                        else if (TfI.FactorUnit == 2 || TfI.FactorAmountFi == 2 || TfI.ShopPrice == 2)
                        {
                            sb.Append(StringTable.sLECZrRPHmc(-1069025317 ^ -1069201291));

                        }

                    }
                }
                // The start time total shows TitleInfoList1[10], while its visibility is tested on
                // index 11.
                if ((TfI.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11])))
                {
                    sb.Append(StringTable.sLECZrRPHmc(1234763005 ^ 1234853823) + R0sPWavnDe(font[3], PersianDateHelper.FormatNumberForDisplay(TitleInfoList1[10])) + StringTable.sLECZrRPHmc(920982133 ^ -1663520258 ^ -1438786363));
                }
                if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5)
                {
                    // Mode 5 writes two totals from indexes 11 and 13. Modes 6 and 7 write one
                    // total from index 13.
                    if (TfI.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                    {
                        sb.Append(StringTable.sLECZrRPHmc(-476868063 ^ -477023901) + R0sPWavnDe(font[3], PersianDateHelper.FormatNumberForDisplay(TitleInfoList1[11])) + StringTable.sLECZrRPHmc(1950249803 ^ 1950223365));
                        sb.Append(StringTable.sLECZrRPHmc(-1070588509 ^ -1070416159) + R0sPWavnDe(font[3], PersianDateHelper.FormatNumberForDisplay(TitleInfoList1[13])) + StringTable.sLECZrRPHmc(-1352991795 ^ -1353022333));
                    }

                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 6)
                {
                    if (TfI.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                    {
                        sb.Append(StringTable.sLECZrRPHmc(757918356 ^ 758008278) + R0sPWavnDe(font[3], PersianDateHelper.FormatNumberForDisplay(TitleInfoList1[13])) + StringTable.sLECZrRPHmc(~-1148442701 ^ 1148430082));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                {
                    if (TfI.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[11]))
                    {
                        sb.Append(StringTable.sLECZrRPHmc(-1476529589 ^ -1476439799) + R0sPWavnDe(font[3], PersianDateHelper.FormatNumberForDisplay(TitleInfoList1[13])) + StringTable.sLECZrRPHmc(-432151725 ^ -432169955));
                    }
                }
                // Service total from TitleInfoList1[14], under the same test used for the service
                // column.
                if (TfI.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[14]))
                {
                    sb.Append(StringTable.sLECZrRPHmc(1271511755 ^ 1271601545) + R0sPWavnDe(font[3], PersianDateHelper.FormatNumberForDisplay(TitleInfoList1[14])) + StringTable.sLECZrRPHmc(-(-475812767) ^ 475802833));
                }
                // The block's main value, TitleInfoList1[3], pairs with the label written at the
                // start of the block and is always written when the block is.
                sb.Append(StringTable.sLECZrRPHmc(unchecked(1455665445 + 1897036839) ^ -942371314) + R0sPWavnDe(font[3], PersianDateHelper.FormatNumberForDisplay(TitleInfoList1[3])) + StringTable.sLECZrRPHmc(505978340 ^ 505995946));
                sb.Append(StringTable.sLECZrRPHmc((1735793543 - 1373995922) ^ 361764711));
            }
            // Index 4 and index 5 lines are written whenever their values are not special-day
            // names, even outside the totals block.
            if (!PersianDateHelper.IsSpecialDayName(TitleInfoList1[4]))
            {
                sb.Append(StringTable.sLECZrRPHmc(-1435052257 ^ -1435232511) + R0sPWavnDe(font[3], PersianDateHelper.FormatNumberForDisplay(titleInfoList[4])) + StringTable.sLECZrRPHmc(~-655756775 ^ 655674758) + PersianDateHelper.FormatNumberForDisplay(TitleInfoList1[4]) + StringTable.sLECZrRPHmc(1234763005 ^ 1234730143));
            }
            if (!PersianDateHelper.IsSpecialDayName(TitleInfoList1[5]))
            {
                sb.Append(StringTable.sLECZrRPHmc(929649782 ^ 929797224) + R0sPWavnDe(font[3], PersianDateHelper.FormatNumberForDisplay(titleInfoList[5])) + StringTable.sLECZrRPHmc(-480391698 ^ -480309874) + PersianDateHelper.FormatNumberForDisplay(TitleInfoList1[5]) + StringTable.sLECZrRPHmc((-931206046 + -529005151) ^ -1460243871));
            }

            // The index 6 pair is always written. Both label and value are wrapped with font[3].
            sb.Append(StringTable.sLECZrRPHmc(752690289 ^ 752870613) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(titleInfoList[6])) + StringTable.sLECZrRPHmc(-(-475812767) ^ 475960319) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(TitleInfoList1[6])) + StringTable.sLECZrRPHmc(~-1705848206 ^ 1705881071));

            //是否显示金额大写
            if (TfI.FactorAmountLetter == 2)
            {
                sb.Append(StringTable.sLECZrRPHmc(259225470 ^ 259117818) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(titleInfoList[7])) + StringTable.sLECZrRPHmc(-(260829473) ^ -260825419) + PersianDateHelper.NumberForDisplay(TitleInfoList1[7]) + StringTable.sLECZrRPHmc(unchecked(1474684329 - -862105131) ^ -1958210634));
            }
            //是否显示盈亏标签
            if (TfI.ShowYourProfit == 2 && !PersianDateHelper.IsSpecialDayName(TitleInfoList1[12]))
            {
                sb.Append(StringTable.sLECZrRPHmc(1219736658 ^ 1219589196) + R0sPWavnDe(font[3], PersianDateHelper.FormatNumberForDisplay(titleInfoList[12])) + StringTable.sLECZrRPHmc(1442898163 ^ 1442979987) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(TitleInfoList1[12])) + StringTable.sLECZrRPHmc(687706307 ^ 687673505));
            }
            // The caller's header text is inserted here as is, after the summary lines.
            sb.Append(header);
            // The count check lets titleInfoList[16] be read; TitleInfoList1 is indexed at the
            // same positions.
            if (titleInfoList.Count > 16)
            {
                if (TfI.FactorDebtor == 2)
                {
                    sb.Append(StringTable.sLECZrRPHmc(-517940139 ^ -517858125) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(titleInfoList[16])) + StringTable.sLECZrRPHmc(19071223 ^ 18989535) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(TitleInfoList1[16])) + StringTable.sLECZrRPHmc(-1492452662 ^ -1492485464));
                }
                // With both debtor flags at 2, index 17 is written. With only FactorDebtorLetter
                // at 2, the index 16 pair is written through a different fragment.
                if (TfI.FactorDebtor == 2 && TfI.FactorDebtorLetter == 2)
                {
                    sb.Append(StringTable.sLECZrRPHmc(-1359595338 ^ -1359700686) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(titleInfoList[17])) + StringTable.sLECZrRPHmc(-1886600109 ^ -1886596039) + PersianDateHelper.NumberForDisplay(TitleInfoList1[17]) + StringTable.sLECZrRPHmc(-(260829473) ^ -260796739));
                }
                else if (TfI.FactorDebtorLetter == 2)
                {
                    sb.Append(StringTable.sLECZrRPHmc(1271511755 ^ 1271603023) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(titleInfoList[16])) + StringTable.sLECZrRPHmc(-520958703 ^ -1376470179 ^ 1292264998) + PersianDateHelper.NumberForDisplay(TitleInfoList1[16]) + StringTable.sLECZrRPHmc(unchecked(480949236 + 2061011894) ^ -1752973368));
                }

            }
            // The description line is skipped when TitleInfoList1[8] is empty. Before display,
            // each occurrence of one fragment in it is replaced by another.
            if (TfI.FactorDesc == 2 && (TitleInfoList1[8] != ""))
            {
                sb.Append(StringTable.sLECZrRPHmc((967542733 - 1244800647) ^ -277110742) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(titleInfoList[8])) + StringTable.sLECZrRPHmc((67220840 - -526798340) ^ 594023174) + PersianDateHelper.NumberForDisplay(TitleInfoList1[8].Replace(StringTable.sLECZrRPHmc(-432151725 ^ -432164037), StringTable.sLECZrRPHmc(-1215346474 ^ -1215350974))) + StringTable.sLECZrRPHmc(-661086194 ^ -661118868));
            }

            // Only the second entry of SignDescList is used in this method. Its description gets
            // the same replace-then-format treatment as the description above.
            if (TfI.SignDescList[1].DescEnable && TfI.SignDescList[1].Desc != "")
            {
                sb.Append(StringTable.sLECZrRPHmc(268121858 ^ 268039790) + PersianDateHelper.NumberForDisplay(TfI.SignDescList[1].Desc.Replace(StringTable.sLECZrRPHmc((-2010445856 - -951348322) ^ -1059118038), StringTable.sLECZrRPHmc(125435979 ^ 125468639))) + StringTable.sLECZrRPHmc(1889247218 ^ 1889214352));
            }
            // The index 15 line needs TpUID set to 2 and a non-empty value.
            if (TfI.TpUID == 2 && TitleInfoList1[15] != "")
            {
                sb.Append(StringTable.sLECZrRPHmc(-181157355 ^ 2104677707 ^ -2008820174) + R0sPWavnDe(font[3], PersianDateHelper.NumberForDisplay(titleInfoList[15])) + StringTable.sLECZrRPHmc(-2038407803 ^ -2038411793) + PersianDateHelper.NumberForDisplay(TitleInfoList1[15]) + StringTable.sLECZrRPHmc(~-1916598301 ^ 1916565630));
            }
            if (TfI.SignDescList[1].SignEnable)
            {
                // kd holds the text placed next to a signature label. By default it is a fixed
                // fragment.
                string kd = StringTable.sLECZrRPHmc(unchecked(-1008641154 - 1656969963) ^ 1629267631);
                if (TfI.SignDescList[1].SignDigitalEnable)
                {
                    // The digital signature fragment embeds 40% of Tsize; for example, Tsize 74
                    // gives 29.6. double.ToString uses the current culture, so the decimal
                    // separator follows system settings. It also embeds
                    // RMrZNBinndhGAHwIIO4.SignatureInfo.frZiHn7dvw.
                    kd = StringTable.sLECZrRPHmc(-2140162317 ^ -2140309655) + (Tsize * 0.4).ToString() + StringTable.sLECZrRPHmc(1890519778 ^ 1890437942) + RMrZNBinndhGAHwIIO4.SignatureInfo.frZiHn7dvw + StringTable.sLECZrRPHmc(562579760 ^ -1562910851 ^ -2091044689);
                }
                // The layout depends on whether data1 contains a fixed fragment. In this layout kd
                // always follows Sign1. In the other layout kd follows Sign1 for one signature and
                // Sign2 for two to four. A SignCount outside 1 to 4 writes no signatures.
                if (data1.Contains(StringTable.sLECZrRPHmc(-1560222357 >> 4 ^ -97343166)))
                {
                    if (TfI.SignDescList[1].SignCount == 1)
                    {
                        sb.Append(StringTable.sLECZrRPHmc(-517940139 ^ -517833867) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign1) + StringTable.sLECZrRPHmc((-909526423 + 1677797328) ^ 768253357) + kd + StringTable.sLECZrRPHmc((967542733 - 1244800647) ^ -277100894));
                    }
                    else if (TfI.SignDescList[1].SignCount == 2)
                    {
                        sb.Append(StringTable.sLECZrRPHmc(-1028617902 ^ -1028510094) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign1) + StringTable.sLECZrRPHmc(-1593221174 ^ 734990394 ^ -1966722972) + kd + StringTable.sLECZrRPHmc(~-655756775 ^ 655664348) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign2) + StringTable.sLECZrRPHmc(-(-475812767) ^ 475986387));

                    }
                    else if (TfI.SignDescList[1].SignCount == 3)
                    {
                        sb.Append(StringTable.sLECZrRPHmc(-154990566 ^ -155078854) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign1) + StringTable.sLECZrRPHmc((-1484832863 - -2098514757) ^ 613709170) + kd + StringTable.sLECZrRPHmc(~331113811 ^ -331271274) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign2) + StringTable.sLECZrRPHmc(-1125571771 ^ -1125414647));
                        // Three or four signatures need a second line for Sign3, and for Sign4
                        // when there are four.
                        sb.Append(StringTable.sLECZrRPHmc(-207123474 ^ -207278898) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign3) + StringTable.sLECZrRPHmc(-293077638 >> 4 ^ -18164413));
                    }
                    else if (TfI.SignDescList[1].SignCount == 4)
                    {
                        sb.Append(StringTable.sLECZrRPHmc(847514567 ^ 847686887) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign1) + StringTable.sLECZrRPHmc((967542733 - 1244800647) ^ -277274926) + kd + StringTable.sLECZrRPHmc(953077652 >> 4 ^ 59655619) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign2) + StringTable.sLECZrRPHmc(-(264550380) ^ -264641960));
                        sb.Append(StringTable.sLECZrRPHmc((417975480 + -1916561644) ^ -1498430228) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign3) + StringTable.sLECZrRPHmc(-517940139 ^ -517836721) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign4) + StringTable.sLECZrRPHmc(-1352991795 ^ -1353166463));
                    }

                }
                else if (TfI.SignDescList[1].SignCount == 1)
                {
                    sb.Append(StringTable.sLECZrRPHmc(1860433567 ^ 1860260287) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign1) + StringTable.sLECZrRPHmc(-517940139 ^ -517954623) + kd + StringTable.sLECZrRPHmc(unchecked(1474684329 - -862105131) ^ -1958071248));

                }
                else if (TfI.SignDescList[1].SignCount == 2)
                {
                    sb.Append(StringTable.sLECZrRPHmc(-229943251 ^ -230031603) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign1) + StringTable.sLECZrRPHmc(-520958703 ^ -1376470179 ^ 1292163670) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign2) + StringTable.sLECZrRPHmc(unchecked(-1008641154 - 1656969963) ^ 1629388551) + kd + StringTable.sLECZrRPHmc(725010884 ^ 724978086));
                }
                else if (TfI.SignDescList[1].SignCount == 3)
                {
                    sb.Append(StringTable.sLECZrRPHmc(-924100811 << 3 ^ 1196957320) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign1) + StringTable.sLECZrRPHmc(~1240774897 ^ -1240863980) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign2) + StringTable.sLECZrRPHmc(562579760 ^ -1562910851 ^ -2090866215) + kd + StringTable.sLECZrRPHmc(-1886600109 ^ -1886632911));
                    sb.Append(StringTable.sLECZrRPHmc(~-1916598301 ^ 1916690236) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign3) + StringTable.sLECZrRPHmc(1889247218 ^ 1889088870));
                }
                else if (TfI.SignDescList[1].SignCount == 4)
                {
                    sb.Append(StringTable.sLECZrRPHmc(1223701918 ^ 1223856830) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign1) + StringTable.sLECZrRPHmc(unchecked(-1008641154 - 1656969963) ^ 1629269129) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign2) + StringTable.sLECZrRPHmc(unchecked(440283672 + 2142834922) ^ -1711850346) + kd + StringTable.sLECZrRPHmc(-1939415178 << 1 ^ 416104078));
                    sb.Append(StringTable.sLECZrRPHmc(1890519778 ^ 1890430402) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign3) + StringTable.sLECZrRPHmc(~-21587197 ^ 21743846) + R0sPWavnDe(font[3], TfI.SignDescList[1].Sign4) + StringTable.sLECZrRPHmc(-1492452662 ^ -1492627322));
                }
            }
            // Closes the body before the optional contact section.
            sb.Append(StringTable.sLECZrRPHmc(1442898163 ^ 1442865247));
            // The contact section uses the value 3, not 2. The phone is wrapped with font[1] and
            // the address with font[2], joined in one string so that a single cell holds whichever
            // are enabled.
            if (TfI.Tel == 3 || TfI.Address == 3)
            {
                string tel = "";
                if (TfI.Tel == 3)
                {
                    tel += R0sPWavnDe(font[1], PersianDateHelper.NumberForDisplay(TfI.TelText)) + StringTable.sLECZrRPHmc(-1352991795 ^ -1353022375);
                }
                if (TfI.Address == 3)
                {
                    tel += R0sPWavnDe(font[2], TfI.AddressText) + StringTable.sLECZrRPHmc(-1766327757 ^ -1766357593);
                }
                sb.Append(StringTable.sLECZrRPHmc(752690289 ^ 752723121));
                sb.Append(StringTable.sLECZrRPHmc(-262508983 ^ -262618347) + tel + StringTable.sLECZrRPHmc(-1405359426 >> 3 ^ -175701479));

                sb.Append(StringTable.sLECZrRPHmc(-1163941655 ^ -1163929765));
            }

            // The print-date line uses a default color fragment, replaced when PrintDateColor is
            // 1, and inserts s from sR0PIuXXNt.
            if (TfI.PrintDate == 2)//打印日期
            {
                string color = StringTable.sLECZrRPHmc(987454927 ^ 987439613);
                if(TfI.PrintDateColor == 1)
                {
                    color = StringTable.sLECZrRPHmc(-1411338596 ^ -1411329336);
                }
                sb.Append(StringTable.sLECZrRPHmc(987454927 ^ 987485693) + color + StringTable.sLECZrRPHmc(-288862673 ^ -497369080 ^ 210896539) + s + StringTable.sLECZrRPHmc(1435458378 >> 5 ^ 44888578));
                sb.Append(StringTable.sLECZrRPHmc(-1359595338 ^ -1359564712));
                // The time comes from DateTime.Now with a format fragment, and the date from
                // DateForDisplay(DateTime.Today). Both then pass through NumberForDisplay.
                sb.Append(StringTable.sLECZrRPHmc(1086053820 ^ 1086018618) + PersianDateHelper.NumberForDisplay(DateTime.Now.ToString(StringTable.sLECZrRPHmc(~-1705848206 ^ 1705857577))) + StringTable.sLECZrRPHmc((460574930 + 129636458) ^ 590176432) + PersianDateHelper.NumberForDisplay(PersianDateHelper.DateForDisplay(DateTime.Today)));
                sb.Append(StringTable.sLECZrRPHmc(14439196 ^ 138171648 ^ 148925832));
            }
            // The closing fragments run regardless of settings. They reuse s and embed
            // RMrZNBinndhGAHwIIO4.SignatureInfo.vQGirRb7Rw before the final text is returned.
            sb.Append(StringTable.sLECZrRPHmc(687706307 ^ 687675753) + s + StringTable.sLECZrRPHmc(~-180743150 ^ 180707719));
            sb.Append(StringTable.sLECZrRPHmc(147294368 ^ 147261658));
            sb.Append(StringTable.sLECZrRPHmc(-(260829473) ^ -260798927) + RMrZNBinndhGAHwIIO4.SignatureInfo.vQGirRb7Rw + StringTable.sLECZrRPHmc(-(1121222461) ^ -1121190283));
            sb.Append(StringTable.sLECZrRPHmc(-543679050 ^ -1825692186 ^ 1287043266));
            sb.Append(StringTable.sLECZrRPHmc(-262508983 ^ -262476059));
            sb.Append(StringTable.sLECZrRPHmc(2016924491 ^ 2016917751));
            return sb.ToString();
        }
    }
}
