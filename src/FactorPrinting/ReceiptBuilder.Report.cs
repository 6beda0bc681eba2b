/*
 * Builds an HTML receipt table for one document number. It loads detail lines from a source picked
 * by mode, computes each line's gross, discount, net and service-fee figures, and renders header,
 * detail, footer and total cells. The 13 titles in listHeader drive the whole build: each detail
 * row is a string array in the same column order, and both rendering loops match titles to decide
 * which cells to write. A second aggregate query over the table named by tname supplies
 * document-wide totals, which are kept with the line sums in listFoot at fixed indexes.
 * ValdaLor.Code.Utils.DisplayData flags control most columns: a value of 2 shows a column, and
 * FactorA4 picks one of three layouts. The colspan of the name cell and the footer label grows
 * with each hidden column, so every row spans the same width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text;
using ValdaLor.Code;
using ValdaLor.Controls;
using System.Linq;
using PersianDateTools;

namespace FactorPrinting
{
    partial class ReceiptBuilder : BaseReportBuilder
    {
        /// <summary>
        /// mode selects the data source. Modes 1, 2 and 3 query fixed detail tables, and mode 19
        /// uses a query text from the string table. factorNumber is an int concatenated straight
        /// into each WHERE clause. The return value is the text accumulated in s1, covering header,
        /// detail rows, footer and totals.
        /// </summary>
        public static string BuildReport(int factorNumber, int mode)
        {
            // Titles are in the same order as the v array filled below: 0 row counter, 1
            // ProductID, 2 formatted name, 3 quantity, 4 Unit text, 5 unit price, 6 unit discount,
            // 7 net unit price, 8 gross, 9 line discount, 10 net, 11 service fee, 12 line total.
            // Reordering an entry changes which value is rendered under each title.
            List<string> listHeader = new List<string>() { "[row]", "[product_code]", "[product_name]", "[count]", "[unit]", "[price]", "[discount]", "[actual_price]", "[amount]", "[amount_fi]", "[fareother]" };
            List<string[]> listRows = new List<string[]>();
            List<string> listFoot = new List<string>();
            // TaxText and a currency-labelled title are appended last, giving 13 titles. Every row
            // array is sized from this count, so index 11 is the service fee and index 12 the line
            // total.
            listHeader.Add(ValdaLor.Code.Utils.DisplayData.TaxText);
            listHeader.Add(StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(-(1121222461)) ^ -1121214045) + ValdaLor.Controls.CurrencyLabel.Currency + StringConstantDecoder.StringTable.sLECZrRPHmc(-1087096609 ^ -1087101123));
            string sql = "";
            string tname = "";
            // Only modes 1, 2, 3 and 19 assign sql and tname. tname is reused later as the table
            // name and as the alias prefix of the totals query, so each mode's tname must name a
            // real table.
            if (mode == 1)
            {
                sql = "select * from handoverdetails where Number=" + factorNumber;
                tname = "交班单汇总";
            }
            else if (mode == 2)
            {
                sql = "select * from orderfrandetail where Number=" + factorNumber;
                tname = "入库单";
            }
            else if (mode == 3)
            {
                sql = "select * from orderout where Number=" + factorNumber;
                tname = "出库单";
            }
            else if (mode == 19)
            {
                sql = StringConstantDecoder.StringTable.sLECZrRPHmc(~-655756775 ^ 655678360) + factorNumber;
                tname = StringConstantDecoder.StringTable.sLECZrRPHmc(-1125571771 ^ -1125644931);
            }
            // Lines are read completely into listDetail before any formatting. The reader is
            // closed before the totals query opens a second reader on the same connection.
            List<SalesLine> listDetail = new List<SalesLine>();
            OleDbDataReader reader = new OleDbCommand(sql, ConnectionSettings.Kih5asdG3e).ExecuteReader();
            while (reader.Read())
            {
                SalesLine model = new SalesLine();
                // ProductID is parsed as an int and later shown under the [product_code] title. A
                // DBNull converts to an empty string, which makes int.Parse throw and aborts the
                // whole build.
                model.LineNumber = int.Parse(reader["ProductID"].ToString());
                // Only mode 19 takes the name from ProductNameEx. All other modes read
                // ProductName, so the other three tables must expose that column.
                if (mode == 19)
                {
                    model.RawProductName = reader["ProductNameEx"].ToString();
                }
                else
                {
                    model.RawProductName = reader["ProductName"].ToString();
                }
                // The properties are filled from columns whose names differ: ProductUnit comes
                // from ProductColor, ProductColor from ProductSize, and SalePeriod from Unit. The
                // formatter call on the next lines receives them in this order.
                model.ProductSpec = reader["ProductCode"].ToString();
                model.ProductModel = reader["ProductKind"].ToString();
                model.ProductUnit = reader["ProductColor"].ToString().Trim();
                model.ProductColor = reader["ProductSize"].ToString().Trim();
                // The display name comes from ProductNameFormatter.daL5q7UvWo. It is given the raw
                // name, model, spec, unit and color values, in that order.
                model.ProductName = ProductNameFormatter.daL5q7UvWo(model.RawProductName, model.ProductModel, model.ProductSpec, model.ProductUnit, model.ProductColor);
                model.SalePeriod = reader["Unit"].ToString();
                // Count, Price, Discount and Fareother are parsed with double.Parse on the column
                // text, which uses the current culture. An empty or null column throws
                // FormatException.
                model.Quantity = double.Parse(reader["Count"].ToString());
                model.UnitPrice = double.Parse(reader["Price"].ToString());
                model.DiscountAmount = double.Parse(reader["Discount"].ToString());
                model.ServiceFee = double.Parse(reader["Fareother"].ToString());
                // Worked example: Count 4, Price 25, Discount 10, Fareother 9. Gross is 100, net
                // is 90, total is 99, DiscountPercent is 10 and ServiceFeePercent is 9*100/90 =
                // 10.
                model.GrossAmount = model.Quantity * model.UnitPrice;
                model.NetAmount = model.GrossAmount - model.DiscountAmount;
                model.TotalAmount = model.GrossAmount - model.DiscountAmount + model.ServiceFee;
                // Both percentages divide without a guard. In double arithmetic a zero GrossAmount
                // or NetAmount yields Infinity or NaN rather than an exception, and that value
                // reaches the text below only when ShowPercent is 2 and the amount is positive.
                model.DiscountPercent = model.DiscountAmount * 100 / model.GrossAmount;
                model.ServiceFeePercent = model.ServiceFee * 100 / model.NetAmount;

                model.UnitDiscount = 0;
                model.NetUnitPrice = 0;
                // Per-unit figures are derived only for a positive quantity; otherwise they stay
                // 0. With the example above, UnitDiscount is 10/4 = 2.5 and NetUnitPrice is 25 -
                // 2.5 = 22.5.
                if (model.Quantity > 0)
                {
                    model.UnitDiscount = model.DiscountAmount / model.Quantity;
                    model.NetUnitPrice = model.UnitPrice - model.UnitDiscount;
                }
                model.DiscountPercentText = "";
                model.ServiceFeePercentText = "";
                // With ShowPercent equal to 2, a bracketed percentage suffix is built, but only
                // for a positive discount or fee. Zero or negative amounts keep an empty suffix,
                // so no "(0%)" is printed.
                if (ValdaLor.Code.Utils.DisplayData.ShowPercent == 2)
                {
                    if (model.DiscountAmount > 0)
                        model.DiscountPercentText = " (" + ValdaLor.Code.Utils.ToNumberString(model.DiscountPercent, false) + "%)";
                    if (model.ServiceFee > 0)
                        model.ServiceFeePercentText = " (" + ValdaLor.Code.Utils.ToNumberString(model.ServiceFeePercent, false) + "%)";
                }
                listDetail.Add(model);
            }
            // The reader must be closed here because the reader variable is reassigned to the
            // totals query below.
            reader.Close();
            // These are running sums over all lines. The footer uses them: count is the quantity
            // total, amount the gross, discount the line discounts, amounttax the net amounts, fee
            // the service fees and collection the line totals.
            double count = 0;
            double amount = 0;
            double fee = 0;
            double amounttax = 0;
            double discount = 0;
            double collection = 0;
            // The sameness check compares each line's SalePeriod, which comes from the Unit
            // column, against the first line's value.
            bool isAllSameCur = true;
            bool isFirst = true;
            string firstcurcy = "";
            for (int i = 0; i < listDetail.Count; i++)
            {
                // The cells follow listHeader order. ToNumberString gets false for quantities and
                // true for money values.
                string[] v = new string[listHeader.Count];
                v[0] = (i + 1).ToString();
                v[1] = listDetail[i].LineNumber.ToString();
                v[2] = listDetail[i].ProductName;
                v[3] = ValdaLor.Code.Utils.ToNumberString(listDetail[i].Quantity, false);
                v[4] = listDetail[i].SalePeriod;
                v[5] = ValdaLor.Code.Utils.ToNumberString(listDetail[i].UnitPrice, true);
                // The discount percent suffix is appended to both the unit discount cell and the
                // line discount cell. The fee suffix goes only on the service fee cell.
                v[6] = ValdaLor.Code.Utils.ToNumberString(listDetail[i].UnitDiscount, true) + listDetail[i].DiscountPercentText;
                v[7] = ValdaLor.Code.Utils.ToNumberString(listDetail[i].NetUnitPrice, true);
                v[8] = ValdaLor.Code.Utils.ToNumberString(listDetail[i].GrossAmount, true);
                v[9] = ValdaLor.Code.Utils.ToNumberString(listDetail[i].DiscountAmount, true) + listDetail[i].DiscountPercentText;
                v[10] = ValdaLor.Code.Utils.ToNumberString(listDetail[i].NetAmount, true);
                v[11] = ValdaLor.Code.Utils.ToNumberString(listDetail[i].ServiceFee, true) + listDetail[i].ServiceFeePercentText;
                v[12] = ValdaLor.Code.Utils.ToNumberString(listDetail[i].TotalAmount, true);
                count += listDetail[i].Quantity;
                amount += listDetail[i].GrossAmount;
                discount += listDetail[i].DiscountAmount;
                amounttax += listDetail[i].NetAmount;
                fee += listDetail[i].ServiceFee;
                collection += listDetail[i].TotalAmount;
                // The first line fixes the reference Unit value. Any later line with a different
                // value clears isAllSameCur for good.
                if (isFirst) { firstcurcy = listDetail[i].SalePeriod; isFirst = false; }
                if (firstcurcy != listDetail[i].SalePeriod) isAllSameCur = false;

                #region 根据显示方式确定要打印在小票上的行
                // Every index is copied in order, so each row ends up equal to v. Column hiding is
                // not done here but in the HTML loops, which look up the title for each index.
                int cc = 0;
                string[] row = new string[listHeader.Count];
                for (int j = 0; j < listHeader.Count; j++)
                {
                    row[cc] = v[j];
                    cc++;
                }
                listRows.Add(row);
                #endregion
            }

            // When lines carry different Unit values, the quantity total is reset to 0 instead of
            // adding counts in different units. The footer then shows 0 for index 9.
            if (isAllSameCur == false) count = 0;
            // Document totals are read with SUM over the table named by tname, not from the detail
            // query above. Aliases are tname plus SumAmount, SumTax and SumFee, and the reads
            // below use the same keys.
            sql = "select sum(Count * Price) as " + tname + "SumAmount, sum(Amounttax) as " + tname + "SumTax, sum(Fareother) as " + tname + "SumFee from " + tname + " where Number=" + factorNumber;
            reader = new OleDbCommand(sql, ConnectionSettings.Kih5asdG3e).ExecuteReader();
            // An aggregate query with no WHERE match still returns one row, but SUM yields NULL
            // there. That is why each value is checked for DBNull and falls back to 0.
            reader.Read();
            double totalAmount = reader[tname + "SumAmount"] == DBNull.Value ? 0 : double.Parse(reader[tname + "SumAmount"].ToString());
            double totalTax = reader[tname + "SumTax"] == DBNull.Value ? 0 : double.Parse(reader[tname + "SumTax"].ToString());
            double totalFee = reader[tname + "SumFee"] == DBNull.Value ? 0 : double.Parse(reader[tname + "SumFee"].ToString());
            double totalCollection = totalFee + totalAmount - totalTax; // 总实收 = 总金额 - 总税 + 总服务费
            reader.Close();

            string totalDiscount = "";
            string totalFareother = "";
            // Document-level percentages are built only when ShowPercent is 2, and each one only
            // when its divisor source is nonzero. Otherwise the suffix stays empty.
            if (ValdaLor.Code.Utils.DisplayData.ShowPercent == 2)
            {
                double totalDiscountRate = 0;
                if (totalAmount != 0)
                {
                    // The line discount sum is divided by the SQL gross total. Example: discount
                    // 50 and totalAmount 1000 give " (5%)", which is appended after the total
                    // amount text in listFoot[4].
                    totalDiscountRate = discount * 100 / totalAmount;
                    totalDiscount = " (" + ValdaLor.Code.Utils.ToNumberString(totalDiscountRate, false) + "%)";
                }
                double totalFareotherRate = 0;
                if (totalTax != 0)
                {
                    // Algebraically the divisor totalCollection - totalAmount equals totalFee -
                    // totalTax. The resulting suffix is appended after the tax total in
                    // listFoot[5].
                    totalFareotherRate = totalTax * 100 / (totalCollection - totalAmount);
                    totalFareother = " (" + ValdaLor.Code.Utils.ToNumberString(totalFareotherRate, false) + "%)";
                }
            }

            // Fixed footer indexes used by the rendering below: 3 line-total sum, 4 SQL gross plus
            // discount percent, 5 SQL tax plus percent, 6 SQL fee, 9 quantity total, 10 gross sum,
            // 11 discount sum, 12 discount plus SQL gross, 13 net sum, 14 fee sum. Indexes 0, 1,
            // 2, 7 and 8 are empty strings.
            listFoot.Add("");
            listFoot.Add("");
            listFoot.Add("");
            listFoot.Add(ValdaLor.Code.Utils.ToNumberString(collection, true));
            listFoot.Add(ValdaLor.Code.Utils.ToNumberString(totalAmount, true) + totalDiscount);
            listFoot.Add(ValdaLor.Code.Utils.ToNumberString(totalTax, true) + totalFareother);
            listFoot.Add(ValdaLor.Code.Utils.ToNumberString(totalFee, true));
            listFoot.Add("");
            listFoot.Add("");
            listFoot.Add(ValdaLor.Code.Utils.ToNumberString(count, false));
            listFoot.Add(ValdaLor.Code.Utils.ToNumberString(amount, true));
            listFoot.Add(ValdaLor.Code.Utils.ToNumberString(discount, true));
            listFoot.Add(ValdaLor.Code.Utils.ToNumberString(discount + totalAmount, true));
            listFoot.Add(ValdaLor.Code.Utils.ToNumberString(amounttax, true));
            listFoot.Add(ValdaLor.Code.Utils.ToNumberString(fee, true));

            #region 显示表头
            // The output starts with a fixed opening fragment from the string table.
            StringBuilder s1 = new StringBuilder();
            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(259225470 ^ 259107154));

            // colcount starts at 1 for the name cell itself and grows by one for each optional
            // column that will not be written. Example: row and product code hidden, all else
            // shown, gives colspan 3, so the name cell covers the two missing cells.
            DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            int colcount = 1;
            if (displayData.FactorRow != 2) { colcount++; }
            if (displayData.FactorProductCode != 2) { colcount++; }
            if (displayData.FactorCount != 2) { colcount++; }
            if (displayData.FactorUnit != 2) { colcount++; }
            if (displayData.FactorAmountFi != 2) { colcount++; }
            // The [amount] and tax columns can also be hidden by an IsSpecialDayName result on the
            // discount sum (index 11) or the fee sum (index 14). The same conditions are repeated
            // in every later branch, and they must stay in sync with the header and detail checks.
            if (displayData.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(listFoot[11])) { colcount++; }
            if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsSpecialDayName(listFoot[14])) { colcount++; }
            // FactorA4 picks the layout. In 2/5, FactorEndTime governs [amount_fi] and
            // [fareother]; in 3/6, DiscountUnit governs [discount] and [fareother]; in 4/7,
            // ShopPrice governs [actual_price] and [fareother]. Each layout has two dependent
            // columns, so a hidden pair adds 2.
            if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
            {
                if (displayData.FactorEndTime != 2 || PersianDateHelper.IsSpecialDayName(listFoot[11])) { colcount += 2; }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
            {
                if (displayData.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(listFoot[11])) { colcount += 2; }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
            {
                if (displayData.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(listFoot[11])) { colcount += 2; }
            }

            // A fixed fragment opens the header row before the per-title cells.
            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(1860433567 ^ 1860400869));
            // Titles are tested in an else-if chain, so the first matching branch wins. A title
            // that matches no branch writes nothing.
            foreach (string title in listHeader)
            {
                // Each shown header cell is a string-table prefix, then the title passed through
                // PersianDateHelper.NumberForDisplay, then a string-table suffix.
                if (title == "[row]")
                {
                    if (displayData.FactorRow == 2)
                    {
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-1028617902 ^ -1028507672) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(-(-475812767)) ^ 475802833));
                    }
                }
                else if (title == "[product_code]")
                {
                    if (displayData.FactorProductCode == 2)
                    {
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-1359595338 ^ -1359706560) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(-1069025317 ^ -1069053803));
                    }
                }
                else if (title == "[product_name]" || title == StringConstantDecoder.StringTable.sLECZrRPHmc(-1766327757 ^ -1766500097) || title == StringConstantDecoder.StringTable.sLECZrRPHmc(-924100811 << 3 ^ 1197170468) || title == StringConstantDecoder.StringTable.sLECZrRPHmc(-1405359426 >> 3 ^ -175677703))
                {
                    s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(147294368 ^ 147139036) + colcount.ToString() + StringConstantDecoder.StringTable.sLECZrRPHmc(1271511755 ^ 1271596423) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(-120387606 << 6 ^ 885097934));
                }
                else if (title == "[count]" || title == StringConstantDecoder.StringTable.sLECZrRPHmc(687706307 ^ 687715095))
                {
                    if (displayData.FactorCount == 2)
                    {
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(847514567 ^ 847685765) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(-(1121222461)) ^ -1121190003));
                    }
                }
                else if (title == "[unit]")
                {
                    if (displayData.FactorUnit == 2)
                    {
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(440283672 + 2142834922) ^ -1711939520) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(-1568589172 << 2 ^ -1979411074));
                    }
                }
                else if (title == "[price]")
                {
                    if (displayData.FactorAmountFi == 2)
                    {
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(1474684329 - -862105131) ^ -1958072170) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(790066377 + -129327202) ^ 660761385));
                    }
                }
                else if (title == "[amount]")
                {
                    // Hidden columns write nothing here. Their width is already absorbed into the
                    // name cell's colspan.
                    if (displayData.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                    {
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-543679050 ^ -1825692186 ^ 1286904594) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(~1572177206 ^ -1572207225));
                    }
                }
                else if ((title == "[amount_fi]" || title == StringConstantDecoder.StringTable.sLECZrRPHmc(562579760 ^ -1562910851 ^ -2090879555)) && (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
                {
                    if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                    {
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-543679050 ^ -1825692186 ^ 1286904594) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(1442898163 ^ 1442881469));
                    }
                }
                else if (title == "[discount]" && (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
                {
                    if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                    {
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-1435052257 ^ -1435208611) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(440283672 + 2142834922) ^ -1711850420));
                    }
                }
                else if (title == "[actual_price]" && (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
                {
                    if (displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                    {
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(~-1729335 ^ 1622132) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(~-1916598301 ^ 1916569426));
                    }
                }
                else if (title == "[fareother]")
                {
                    // [fareother] is shared by all three layouts, and the flag of the active
                    // layout decides it. If FactorA4 is outside 2 to 7, no layout branch matches
                    // and the column is never written.
                    if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
                    {
                        if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-1214798905 ^ -756004028 ^ 1701137345) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(920982133 ^ -1663520258 ^ -1438786363));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
                    {
                        if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-207123474 ^ -207279956) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(~-1148442701 ^ 1148430082));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
                    {
                        if (displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(~-180743150 ^ 180832431) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(-2038407803 ^ -2038422837));
                        }
                    }
                }
                else if (title == ValdaLor.Code.Utils.DisplayData.TaxText)
                {
                    // The TaxText title heads the service fee values at index 11. It is hidden
                    // when FactorServiceFi is not 2 or the fee sum string passes IsSpecialDayName.
                    if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[14]))
                    {
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(1400989908 ^ 1401146262) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(-806417648 << 1 ^ -1612813970));
                    }
                }
                else if (title == StringConstantDecoder.StringTable.sLECZrRPHmc(687706307 ^ 687714723) + ValdaLor.Controls.CurrencyLabel.Currency + StringConstantDecoder.StringTable.sLECZrRPHmc(-391289049 ^ -391284539))
                {
                    s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-1560222357 >> 4 ^ -97342188) + PersianDateHelper.NumberForDisplay(title) + StringConstantDecoder.StringTable.sLECZrRPHmc(-1278716175 ^ -1278727745));
                }
            }

            // A fixed fragment closes the header row.
            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-288862673 ^ -497369080 ^ 210898613));
            #endregion

            #region 插入明细表
            // Each detail row repeats the header's title tests through listHeader[j], so header
            // and body cells are kept or dropped together.
            for (int i = 0; i < listRows.Count; i++)
            {
                s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-1673315115 ^ -1673282385));
                // The bound uses the first row's length. Every row has listHeader.Count entries,
                // so this matches for all rows, and the loop does not run when there are no lines.
                for (int j = 0; j < listRows[0].Length; j++)
                {
                    if (listHeader[j] == "[row]")
                    {
                        if (displayData.FactorRow == 2)
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-661086194 ^ -660995252) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(~331113811 ^ -331094558));
                        }
                    }
                    else if (listHeader[j] == "[product_code]")
                    {
                        if (displayData.FactorProductCode == 2)
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(-931206046 + -529005151) ^ -1460383423) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(-(1550538775)) ^ -1550526297));
                        }
                    }
                    else if (listHeader[j] == "[product_name]" || listHeader[j] == StringConstantDecoder.StringTable.sLECZrRPHmc(1219736658 ^ 1219565214) || listHeader[j] == StringConstantDecoder.StringTable.sLECZrRPHmc(774601052 ^ 774545360) || listHeader[j] == StringConstantDecoder.StringTable.sLECZrRPHmc(-133767536 ^ 36830804 ^ -97057942))
                    {
                        // The detail name cell gets the same colcount colspan as the header name
                        // cell.
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(328235732 ^ 328391592) + colcount.ToString() +
                            StringConstantDecoder.StringTable.sLECZrRPHmc(-1682998072 ^ -1683029088) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(~1572177206 ^ -1572207225));
                    }
                    else if (listHeader[j] == "[count]" || listHeader[j] == StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(-909526423 + 1677797328) ^ 768262637))
                    {
                        if (displayData.FactorCount == 2)
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(1474684329 - -862105131) ^ -1958072170) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(-432151725 ^ -432169955));
                        }
                    }
                    else if (listHeader[j] == "[unit]")
                    {
                        if (displayData.FactorUnit == 2)
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(~1240774897 ^ -1240865716) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(-1435052257 ^ -1435064239));
                        }
                    }
                    else if (listHeader[j] == "[price]")
                    {
                        if (displayData.FactorAmountFi == 2)
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(125435979 ^ 125346569) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(-(-110542198)) ^ 110543416));
                        }
                    }
                    else if (listHeader[j] == "[amount]")
                    {
                        // The gross cell under [amount] follows the same FactorStartTime and
                        // discount-sum check as its header cell.
                        if (displayData.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(1455665445 + 1897036839) ^ -942371314) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(-661086194 ^ -661070016));
                        }
                    }
                    else if ((listHeader[j] == "[amount_fi]" || listHeader[j] == StringConstantDecoder.StringTable.sLECZrRPHmc(342601997 >> 3 ^ 42816977)) && (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
                    {
                        if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(953077652 >> 4 ^ 59658171) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(-1560222357 >> 4 ^ -97488616));
                        }
                    }
                    else if (listHeader[j] == "[discount]" && (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
                    {
                        if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(929649782 ^ 929822516) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(-120387606 << 6 ^ 885097934));
                        }
                    }
                    else if (listHeader[j] == "[actual_price]" && (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
                    {
                        if (displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(1747864733 ^ 162316565 ^ 1635790538) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(147294368 ^ 147322862));
                        }
                    }
                    else if (listHeader[j] == "[fareother]")
                    {
                        // The net amount under [fareother] depends on the active layout's flag,
                        // mirroring the header branch.
                        if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
                        {
                            if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                            {
                                s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(-1737359063 - 763331452) ^ 1794170607) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(679978261 ^ 710212781 ^ 47392502));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
                        {
                            if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                            {
                                s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-1568589172 << 2 ^ -1979299470) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(-543679050 ^ -1825692186 ^ 1287014174));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
                        {
                            if (displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                            {
                                s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-1215346474 ^ -1215435884) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(-422233354 ^ -422230600));
                            }
                        }
                    }
                    else if (listHeader[j] == ValdaLor.Code.Utils.DisplayData.TaxText)
                    {
                        // The service fee cell, including any percent suffix, is written under the
                        // TaxText title.
                        if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[14]))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(~-180743150 ^ 180832431) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(531635824 - -1543998111) ^ 2075645505));
                        }
                    }
                    else if (listHeader[j] == StringConstantDecoder.StringTable.sLECZrRPHmc(679978261 ^ 710212781 ^ 47413464) + ValdaLor.Controls.CurrencyLabel.Currency + StringConstantDecoder.StringTable.sLECZrRPHmc(-2140162317 ^ -2140165871))
                    {
                        // The line total under the currency title is written for every row.
                        s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(~1572177206 ^ -1572284021) + PersianDateHelper.NumberForDisplay(listRows[i][j]) + StringConstantDecoder.StringTable.sLECZrRPHmc(-391289049 ^ -391309207));
                    }
                }
                // A fixed fragment closes the detail row.
                s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-2036258087 ^ -2036225461));
            }
            #endregion

            // The footer row is built only if at least one of the tested totals is visible. The
            // checks run in order and stop at the first true one.
            bool isShowFoot = false;
            #region 插入脚
            // The first two checks look at the SQL gross and tax total strings. When either passes
            // the !IsSpecialDayName test, the footer is shown regardless of the column flags.
            if (!PersianDateHelper.IsSpecialDayName(listFoot[4]))
            {
                isShowFoot = true;
            }
            else if (!PersianDateHelper.IsSpecialDayName(listFoot[5]))
            {
                isShowFoot = true;
            }
            else if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[9]))
            {
                // Otherwise, a visible quantity total needs FactorCount and FactorDuration both
                // equal to 2 and the quantity string not passing IsSpecialDayName.
                isShowFoot = true;
            }
            else if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[14]))
            {
                isShowFoot = true;
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
            {
                if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                {
                    isShowFoot = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
            {
                if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                {
                    isShowFoot = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
            {
                if (displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                {
                    isShowFoot = true;
                }
            }
            // cc is the colspan of the footer label. It must cover every column left of the first
            // footer value, including cells that the other totals leave empty.
            if (isShowFoot)
            {
                int cc = 3;
                // Without a quantity total, the label also spans the count-to-price region: 3 more
                // columns in layouts 2/5 and 4 in 3/6 and 4/7. Example: layout 2 with [amount],
                // [amount_fi], [fareother] and tax all shown gives cc = 3 + 3 = 6.
                if (displayData.FactorCount != 2 || displayData.FactorDuration != 2 || PersianDateHelper.IsSpecialDayName(listFoot[9]))
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
                    {
                        cc += 3;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
                    {
                        cc += 4;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
                    {
                        cc += 4;
                    }
                }
                else
                {
                    // With a quantity total, only hidden unit and price columns, and in layouts 3
                    // to 7 the hidden layout column, widen the label. The quantity cell and
                    // padding fill the rest.
                    if (displayData.FactorUnit != 2) { cc++; }
                    if (displayData.FactorAmountFi != 2) { cc++; }
                    if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
                    {
                        if (displayData.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(listFoot[11])) { cc++; }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
                    {
                        if (displayData.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(listFoot[11])) { cc++; }
                    }
                }

                // These widen the label for a hidden [amount] column or a hidden tax column. The
                // last block adds 2 in layouts 2/5 because both [amount_fi] and [fareother] go
                // missing, and 1 otherwise.
                if (displayData.FactorStartTime != 2 || PersianDateHelper.IsSpecialDayName(listFoot[11])) { cc++; }
                if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsSpecialDayName(listFoot[14])) { cc++; }
                if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
                {
                    if (displayData.FactorEndTime != 2 || PersianDateHelper.IsSpecialDayName(listFoot[11]))
                    {
                        cc += 2;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
                {
                    if (displayData.DiscountUnit != 2 || PersianDateHelper.IsSpecialDayName(listFoot[11]))
                    {
                        cc += 1;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
                {
                    if (displayData.ShopPrice != 2 || PersianDateHelper.IsSpecialDayName(listFoot[11]))
                    {
                        cc += 1;
                    }
                }

                // A fixed fragment opens the footer row.
                s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(953077652 >> 4 ^ 59534467));

                // The label cell is written with the computed cc as its colspan.
                s1.Append("<td colspan='" + cc + "'>所有金额</td>");

                // The quantity total is shown in parentheses. String-table padding is then
                // appended, and which fragment is chosen depends on how many of unit, price and
                // the layout column are shown.
                if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[9]))
                {
                    s1.Append("<td>(" + PersianDateHelper.FormatNumberForDisplay(listFoot[9]) + ")</td>");
                    if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
                    {
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2)
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-432151725 ^ -432055239));
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2)
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(1813038607 ^ -479447046 ^ -1887547813));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
                    {
                        // In layouts 3/6 and 4/7 the padding is picked by whether all three, any
                        // two, or one of unit, price and the layout column are shown.
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(268121858 ^ 268011736));
                        }
                        else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11])) || (displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11])))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-2140162317 ^ -2140337767));
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(-(-1365164298)) ^ 1365016228));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
                    {
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-783869887 ^ -783964261));
                        }
                        else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11])) || (displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11])))
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(-1737359063 - 763331452) ^ 1794163399));
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
                        {
                            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(unchecked(531635824 - -1543998111) ^ 2075465377));
                        }
                    }
                }

                // Footer values line up under their columns: the gross sum (index 10) goes under
                // [amount], and under the governed columns go the discount sum (11) and net sum
                // (13) in layout 2/5, or only the net sum in 3/6 and 4/7.
                if (displayData.FactorStartTime == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                {
                    s1.Append("<td>" + PersianDateHelper.FormatNumberForDisplay(listFoot[10]) + "</td>");
                }
                if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
                {
                    if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                    {
                        s1.Append("<td>" + PersianDateHelper.FormatNumberForDisplay(listFoot[11]) + "</td>");
                        s1.Append("<td>" + PersianDateHelper.FormatNumberForDisplay(listFoot[13]) + "</td>");
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
                {
                    if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                    {
                        s1.Append("<td>" + PersianDateHelper.FormatNumberForDisplay(listFoot[13]) + "</td>");
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
                {
                    if (displayData.ShopPrice == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[11]))
                    {
                        s1.Append("<td>" + PersianDateHelper.FormatNumberForDisplay(listFoot[13]) + "</td>");
                    }
                }

                // The fee sum (index 14) goes under the TaxText column, with the same visibility
                // test as that column.
                if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsSpecialDayName(listFoot[14]))
                {
                    s1.Append("<td>" + PersianDateHelper.FormatNumberForDisplay(listFoot[14]) + "</td>");
                }

                // The line-total sum (index 3) goes under the currency column, followed by one
                // empty cell.
                s1.Append("<td>" + PersianDateHelper.FormatNumberForDisplay(listFoot[3]) + "</td>");
                s1.Append("<td></td>");
            }
            #endregion

            #region 插入合计
            // The totals section prints the SQL gross total with the currency label, only when its
            // string does not pass IsSpecialDayName. The tax total follows under the same test,
            // labelled with TaxText.
            if (!PersianDateHelper.IsSpecialDayName(listFoot[4]))
            {
                s1.Append("<td></td><td>" + ValdaLor.Controls.CurrencyLabel.Currency + "</td><td>" + PersianDateHelper.FormatNumberForDisplay(listFoot[4]) + "</td>");
            }
            if (!PersianDateHelper.IsSpecialDayName(listFoot[5]))
            {
                s1.Append("<td>" + ValdaLor.Code.Utils.DisplayData.TaxText + "</td><td>" + ValdaLor.Controls.CurrencyLabel.Currency + "</td><td>" + PersianDateHelper.FormatNumberForDisplay(listFoot[5]) + "</td>");
            }

            // The SQL fee total (index 6) is always written, after the currency label.
            s1.Append("<td>" + ValdaLor.Controls.CurrencyLabel.Currency + "</td><td>" + PersianDateHelper.NumberForDisplay(listFoot[6]) + "</td>");
            #endregion

            // A fixed closing fragment ends the output before the accumulated text is returned.
            s1.Append(StringConstantDecoder.StringTable.sLECZrRPHmc(-934858916 ^ -934826000));
            return s1.ToString();
        }
    }
}
