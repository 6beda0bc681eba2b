/*
 * Builds a JSON array that lays out a printable sales-document table for one document number and
 * document type. It reads the line table chosen by the type and derives gross, net, discount and
 * tax figures for each line. It then reads the document's header totals from factorMain. Column
 * visibility comes from the shared Utils.DisplayData settings, where a value of 2 shows a column,
 * and the same tests are repeated for headings, rows and the sum row so their cells line up. Data
 * flows from a list of InvoiceLine objects into escaped string rows, then a fixed-index totals
 * list, then one StringBuilder whose text is returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Controls;
using DataAccess;
using PersianCalendarUtilities;
using Receipts;
using SalesSupport;

namespace Receipts2
{
    internal partial class FactorTextBuilder : ReceiptPrinter
    {
        /// <summary>
        /// Returns the JSON text. factorType picks both the line table, suffixed with factorNo, and
        /// the column prefix used on factorMain, so the two reads always refer to the same kind of
        /// document. Both queries run on DatabaseHelper.MainConnection, which must already be open
        /// for ExecuteReader to succeed.
        /// </summary>
        public static string BuildFactorJson(int factorNo, int factorType)
        {
            // heads fixes the column order with thirteen entries. Every later index into a row
            // array (d, sD, datas[h]) and every heading comparison depends on this exact order.
            List<string> heads = new List<string>();
            // Holds one string array per invoice line. The cells are already JSON-escaped, with
            // one cell per heading.
            List<string[]> datas = new List<string[]>();
            // Filled later with exactly fifteen entries at fixed positions. The layout logic reads
            // slots 3, 4, 5, 6, 9, 10, 11, 13 and 14 by index, so inserting or reordering an Add
            // shifts every one of those checks.
            List<string> totals = new List<string>();

            heads.Add("項次");
            heads.Add("代碼");
            heads.Add("商品名稱");
            heads.Add("數量");
            heads.Add("單位");
            heads.Add("售價");
            heads.Add("折扣");
            heads.Add("折扣單價");
            heads.Add("小計");
            heads.Add("成本單價");
            heads.Add("成本小計");
            // The tax heading text comes from settings. The tax column is therefore matched later
            // by comparing against the same property rather than a literal.
            heads.Add(Utils.DisplayData.TaxText);
            // The amount heading includes the currency label. The comparisons in both loops
            // rebuild the same concatenation, so they must stay in step with this line.
            heads.Add("金額"+CurrencyLabel.Currency + "");

            // Only factorType 1, 2, 3 and 19 assign these two values. For example, type 2 with
            // number 15 reads table factorUnitCode15, then reads SKTotal, SKDiscount and SKTaxFi
            // from the factorMain row where SKNo equals 15.
            string tblName = "";
            string billName = "";
            if (factorType == 1)
            {
                tblName = "factorBarcode" + factorNo.ToString();
                billName = "AK";
            }
            else if (factorType == 2)
            {
                tblName = "factorUnitCode" + factorNo.ToString();
                billName = "SK";
            }
            else if (factorType == 3)
            {
                tblName = "factorItemCode" + factorNo.ToString();
                billName = "DK";
            }
            else if (factorType == 19)
            {
                tblName = "factorStoreCode" + factorNo.ToString();
                billName = "PK";
            }
            string sql = "SELECT * FROM " + tblName;

            // Each database row becomes one InvoiceLine, but the properties do not hold what their
            // names suggest. Amount holds cnt, Quantity holds price, Price holds discountAmount
            // and Total holds taxFi.
            List<FactorTextBuilder.InvoiceLine> ds = new List<FactorTextBuilder.InvoiceLine>();
            // This reader is read to the end and closed before dr is reassigned to the second
            // query on the same connection.
            OleDbDataReader dr = new OleDbCommand(sql, DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                FactorTextBuilder.InvoiceLine dd = new FactorTextBuilder.InvoiceLine();
                // CDID goes through int.Parse, so a non-numeric value throws FormatException and
                // aborts the whole build.
                dd.RowNumber = int.Parse(dr["CDID"].ToString());
                // Tables for type 19 carry storeCode in place of itemCode. Either value ends up in
                // Category.
                if (factorType == 19)
                {
                    dd.Category = dr["storeCode"].ToString();
                }
                else
                {
                    dd.Category = dr["itemCode"].ToString();
                }
                dd.Code = dr["barcode"].ToString();
                dd.Title = dr["unitCode"].ToString();
                dd.Description = dr["sizeColor"].ToString().Trim();
                dd.Region = dr["category"].ToString().Trim();
                // Reference is the text shown in the name column. Remarks (itemName) is shown in
                // the 單位 column and is also the value the all-lines-equal check compares.
                dd.Reference = DocumentFormatting.DocumentRules.BuildItemName(dd.Category, dd.Title, dd.Code, dd.Description, dd.Region);
                dd.Remarks = dr["itemName"].ToString();
                // double.Parse uses the current culture and throws on empty or non-numeric text.
                dd.Amount = double.Parse(dr["cnt"].ToString());
                dd.Quantity = double.Parse(dr["price"].ToString());
                dd.Price = double.Parse(dr["discountAmount"].ToString());
                dd.Total = double.Parse(dr["taxFi"].ToString());

                // Worked example with cnt 4, price 25, discountAmount 10 and taxFi 9. Rate is 100
                // (count times price) and Weight is 90 (Rate minus discount). Margin is 99 (Weight
                // plus tax), Subtotal is 10 (discount as a percent of Rate) and Balance is 10 (tax
                // as a percent of Weight).
                dd.Rate = dd.Amount * dd.Quantity;
                dd.Weight = dd.Rate - dd.Price;
                dd.Margin = dd.Rate - dd.Price + dd.Total;
                dd.Subtotal = dd.Price * 100 / dd.Rate;
                dd.Balance = dd.Total * 100 / dd.Weight;
                dd.UnitDiscount = 0;
                dd.Discount = 0;
                // The per-unit split is computed only for a positive count. With cnt 4 and
                // discount 10, UnitDiscount is 2.5 and Discount, the price left per unit, is 22.5.
                // A zero or negative count leaves both at 0.
                if (dd.Amount > 0)
                {
                    dd.UnitDiscount = dd.Price / dd.Amount;
                    dd.Discount = dd.Quantity - dd.UnitDiscount;
                }

                // Both default to empty, so the concatenations in the row builder add nothing
                // unless percent display is on.
                dd.Notes = "";
                dd.Footer = "";
                // With ShowPercent equal to 2, a positive discount gets Subtotal appended as
                // "(…%)" and a positive tax gets Balance appended the same way. Notes goes on two
                // cells and Footer on the tax cell.
                if (Utils.DisplayData.ShowPercent == 2)
                {
                    if (dd.Price > 0)
                    {
                        dd.Notes = "(" + dd.Subtotal.ToNumberString(false) + "%)";
                    }
                    if (dd.Total > 0)
                    {
                        dd.Footer = "(" + dd.Balance.ToNumberString(false) + "%)";
                    }
                }

                ds.Add(dd);
            }
            dr.Close();

            // Running sums over all lines, each feeding one fixed totals slot. TotalProfit goes to
            // 3, TotalCnt to 9, BeginAmount to 10, TotalAmount to 11, TotalCost to 13 and TotalTax
            // to 14.
            double TotalCnt = 0;
            double BeginAmount = 0;
            double TotalAmount = 0;
            double TotalCost = 0;
            double TotalTax = 0;
            double TotalProfit = 0;
            // AllCash stays true only while every line has the same Remarks as the first.
            // FirstCash marks that the first Remarks has not been captured yet.
            bool AllCash = true;
            bool FirstCash = true;
            string NameType = "";

            for (int j = 0; j < ds.Count; ++j)
            {
                // Cells follow heads. d[0] is the 1-based position and d[1] the CDID value. Then
                // come count, Remarks, unit price, UnitDiscount plus Notes, Discount, Rate, Price
                // plus Notes, Weight, tax plus Footer, and finally Margin. Counts use
                // ToNumberString(false) and money values use ToNumberString(true).
                string[] d = new string[heads.Count];
                d[0] = (j + 1).ToString();
                d[1] = ds[j].RowNumber.ToString();
                d[2] = ds[j].Reference;
                d[3] = ds[j].Amount.ToNumberString(false);
                d[4] = ds[j].Remarks;
                d[5] = ds[j].Quantity.ToNumberString(true);
                d[6] = ds[j].UnitDiscount.ToNumberString(true) + ds[j].Notes;
                d[7] = ds[j].Discount.ToNumberString(true);
                d[8] = ds[j].Rate.ToNumberString(true);
                d[9] = ds[j].Price.ToNumberString(true) + ds[j].Notes;
                d[10] = ds[j].Weight.ToNumberString(true);
                d[11] = ds[j].Total.ToNumberString(true) + ds[j].Footer;
                d[12] = ds[j].Margin.ToNumberString(true);

                TotalCnt += ds[j].Amount;
                BeginAmount += ds[j].Rate;
                TotalAmount += ds[j].Price;
                TotalCost += ds[j].Weight;
                TotalTax += ds[j].Total;
                TotalProfit += ds[j].Margin;

                // The first line's Remarks becomes the reference value. Any later line that
                // differs clears AllCash for the rest of the loop.
                if (FirstCash)
                {
                    NameType = ds[j].Remarks;
                    FirstCash = false;
                }
                if (NameType != ds[j].Remarks)
                {
                    AllCash = false;
                }

                // Every cell passes through EscapeJsonText before it is stored, because each one
                // is later placed inside a quoted JSON string. idx always equals k.
                int idx = 0;
                string[] sD = new string[heads.Count];
                for (int k = 0; k < heads.Count; ++k)
                {
                    sD[idx] = EscapeJsonText(d[k]);
                    ++idx;
                }
                datas.Add(sD);
            }

            // When lines differ in Remarks, the printed total count becomes 0. An empty document
            // keeps AllCash true, and TotalCnt is already 0.
            if (!AllCash)
            {
                TotalCnt = 0;
            }

            // Reads the header figures from factorMain using the prefix chosen earlier. Only the
            // first returned row is used.
            sql = "SELECT " + billName + "Total," + billName + "Discount," + billName + "TaxFi FROM factorMain WHERE " + billName + "No=" + factorNo.ToString();
            dr = new OleDbCommand(sql, DatabaseHelper.MainConnection).ExecuteReader();
            dr.Read();
            double BillTotal = double.Parse(dr[billName + "Total"].ToString());
            double BillDiscount = double.Parse(dr[billName + "Discount"].ToString());
            double BillTax = double.Parse(dr[billName + "TaxFi"].ToString());
            // BillReceive is tax plus total minus discount. For example, total 1000, discount 100
            // and tax 90 give 990.
            double BillReceive = BillTax + BillTotal - BillDiscount;
            dr.Close();

            // Both stay empty unless ShowPercent is 2 and the matching header figure is nonzero.
            string Fr1 = ""; 
            string Fr2 = ""; 
            // Fr1 is BillTotal as a percent of BillReceive. Fr2 divides BillDiscount by
            // BillReceive minus BillTotal, which equals BillTax minus BillDiscount. Each suffix is
            // built only when its numerator is nonzero.
            if (Utils.DisplayData.ShowPercent == 2)
            {
                double Fr1Tmp = 0;
                if (BillTotal != 0)
                {
                    Fr1Tmp = BillTotal * 100 / BillReceive;
                    Fr1 = "(" + Fr1Tmp.ToNumberString(false) + "%)";
                }

                double Fr2Tmp = 0;
                if (BillDiscount != 0)
                {
                    Fr2Tmp = BillDiscount * 100 / (BillReceive - BillTotal);
                    Fr2 = "(" + Fr2Tmp.ToNumberString(false) + "%)";
                }
            }

            // Slot layout: 3 TotalProfit, 4 BillTotal with Fr1, 5 BillDiscount with Fr2, 6
            // BillTax, 9 TotalCnt, 10 BeginAmount, 11 TotalAmount, 12 TotalAmount plus BillTotal,
            // 13 TotalCost and 14 TotalTax. Slots 0, 1, 2, 7 and 8 are empty. Slots 4 and 5
            // include any percent suffix when IsSpecialDayCode tests them.
            totals.Add("");
            totals.Add("");
            totals.Add("");
            totals.Add(TotalProfit.ToNumberString(true));
            totals.Add(BillTotal.ToNumberString(true)+Fr1);
            totals.Add(BillDiscount.ToNumberString(true)+Fr2);
            totals.Add(BillTax.ToNumberString(true));
            totals.Add("");
            totals.Add("");
            totals.Add(TotalCnt.ToNumberString(false));
            totals.Add(BeginAmount.ToNumberString(true));
            totals.Add(TotalAmount.ToNumberString(true));
            totals.Add((TotalAmount + BillTotal).ToNumberString(true));
            totals.Add(TotalCost.ToNumberString(true));
            totals.Add(TotalTax.ToNumberString(true));
            // The output is a JSON array of layout elements. In order it holds a title, heading
            // cells, a separator, one row element per line, an optional separator and sum row, and
            // the trailing summary fragments.
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            DisplayInfo di = Utils.DisplayData;
            // tcount is the colspan of the name column. It starts at 1, grows by one for each
            // hidden single column, and grows by two when the mode's pair of extra columns is
            // hidden. For a given FactorA4 mode, the row therefore keeps the same total width
            // whichever columns are hidden. Each condition below is the exact negation of the
            // matching visibility test in the heading and row loops.
            int tcount = 1;
            if (di.FactorRow != 2)
            {
                ++tcount;
            }
            if (di.FactorProductCode != 2)
            {
                ++tcount;
            }
            if (di.FactorCount != 2)
            {
                ++tcount;
            }
            if (di.FactorUnit != 2)
            {
                ++tcount;
            }
            if (di.FactorAmountFi != 2)
            {
                ++tcount;
            }
            // This mirrors the 小計 visibility test. That column shows only when FactorStartTime is
            // 2 and IsSpecialDayCode is false for totals[11] or totals[14]. Because && binds
            // tighter than ||, this adds one when the setting is not 2 or when both checks are
            // true.
            if (di.FactorStartTime != 2 || PersianFormatting.IsSpecialDayCode(totals[11]) && PersianFormatting.IsSpecialDayCode(totals[14]))
            {
                ++tcount;
            }
            if (di.FactorServiceFi != 2 || PersianFormatting.IsSpecialDayCode(totals[14]))
            {
                ++tcount;
            }
            // FactorA4 modes come in pairs: 2/5, 3/6 and 4/7. Each pair shows 成本小計 plus one other
            // column (成本單價, 折扣 or 折扣單價), gated by FactorEndTime, DiscountUnit or ShopPrice
            // respectively, so hiding them adds 2. Any other mode shows neither column and adds
            // nothing.
            if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5)
            {
                if (di.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(totals[11]))
                {
                    tcount += 2;
                }
            }
            else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6)
            {
                if (di.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(totals[11]))
                {
                    tcount += 2;
                }
            }
            else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7)
            {
                if (di.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(totals[11]))
                {
                    tcount += 2;
                }
            }
            
            
            // The title element spans a fixed 15 columns regardless of tcount.
            sb.Append("{\"type\": \"title\",\"line\": 1,\"colspan\": 15,\"text\": \"交易明細總表\"},");
            foreach (string s in heads)
            {
                if (s == "項次")
                {
                    if (di.FactorRow == 2)
                    {
                        sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"center\"},");
                    }
                }
                else if (s == "代碼")
                {
                    if (di.FactorProductCode == 2)
                    {
                        sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"left\"},");
                    }
                }
                else if (s == "商品名稱" || s == StringResources.StringDecoder.Get2(183174) || s == StringResources.StringDecoder.Get2(135026) || s == StringResources.StringDecoder.Get2(15194))
                {
                    sb.Append("{\"type\": \"text\",\"line\": 2,\"colspan\": " + tcount.ToString() + ",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"left\"},");
                }
                else if (s == "數量" || s == StringResources.StringDecoder.Get2(15232))
                {
                    if (di.FactorCount == 2)
                    {
                        sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"left\"},");
                    }
                }
                else if (s == "單位")
                {
                    if (di.FactorUnit == 2)
                    {
                        sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"right\"},");
                    }
                }
                else if (s == "售價")
                {
                    if (di.FactorAmountFi == 2)
                    {
                        sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"right\"},");
                    }
                }
                else if (s == "小計")
                {
                    if (di.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(totals[11]) || !PersianFormatting.IsSpecialDayCode(totals[14])))
                    {
                        sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"right\"},");
                    }
                }
                else if (s == "成本單價" || s == StringResources.StringDecoder.Get2(15260))
                {
                    // The mode-specific headings appear only inside their own FactorA4 pair. In
                    // modes outside 2 to 7, none of 成本單價, 折扣, 折扣單價 or 成本小計 is printed.
                    if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5)
                    {
                        if (di.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                        {
                            sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"right\"},");
                        }
                    }
                }
                else if (s == "折扣")
                {
                    if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6)
                    {
                        if (di.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                        {
                            sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"right\"},");
                        }
                    }
                }
                else if (s == "折扣單價")
                {
                    if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7)
                    {
                        if (di.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                        {
                            sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"right\"},");
                        }
                    }
                }
                else if (s == "成本小計")
                {
                    if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5)
                    {
                        if (di.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                        {
                            sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"right\"},");
                        }
                        
                    }
                    else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6)
                    {
                        if (di.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                        {
                            sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"right\"},");
                        }
                    }
                    else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7)
                    {
                        if (di.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                        {
                            sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"right\"},");
                        }
                    }
                }
                else if (s==Utils.DisplayData.TaxText)
                {
                    if (di.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(totals[14]))
                    {
                        sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"right\"},");
                    }
                }
                else if (s == "金額"+CurrencyLabel.Currency+"")
                {
                    sb.Append("{\"type\": \"text\",\"line\": 2,\"text\": \"" + PersianFormatting.LocalizeNumberDigits(s) + "\",\"align\": \"right\"},");
                }
            }
            // Separator element between the headings and the data rows.
            sb.Append("{\"type\": \"linef\",\"line\": 1,\"colspan\": 15},");
            
            // Each data row is a row element whose cols array repeats the heading loop's
            // visibility tests cell by cell. heads is indexed by the same position j as the cell,
            // so headings and values stay aligned. Every row has the same length as the heading
            // list, so datas[0].Length serves for all rows.
            for (int h = 0; h < datas.Count; ++h)
            {
                sb.Append("{\"type\":\"row\",\"cols\":[");
                for (int j = 0; j < datas[0].Length; ++j)
                {
                    string s = heads[j];
                    if (s == "項次")
                    {
                        if (di.FactorRow == 2)
                        {
                            sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"center\"},");
                        }
                    }
                    else if (s == "代碼")
                    {
                        if (di.FactorProductCode == 2)
                        {
                            sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"left\"},");
                        }
                    }
                    else if (s == "商品名稱" || s == StringResources.StringDecoder.Get2(183174) || s == StringResources.StringDecoder.Get2(135026) || s == StringResources.StringDecoder.Get2(15194))
                    {
                        // The name cell carries colspan tcount, matching its heading, so hidden
                        // columns widen it instead of leaving gaps in the row.
                        sb.Append("{\"colspan\": " + tcount.ToString() + ",\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"left\"},");
                    }
                    else if (s == "數量" || s == StringResources.StringDecoder.Get2(15232))
                    {
                        if (di.FactorCount == 2)
                        {
                            sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"left\"},");
                        }
                    }
                    else if (s == "單位")
                    {
                        if (di.FactorUnit == 2)
                        {
                            sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"right\"},");
                        }
                    }
                    else if (s == "售價")
                    {
                        if (di.FactorAmountFi == 2)
                        {
                            sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"right\"},");
                        }
                    }
                    else if (s == "小計")
                    {
                        if (di.FactorStartTime == 2 && (!PersianFormatting.IsSpecialDayCode(totals[11]) || !PersianFormatting.IsSpecialDayCode(totals[14])))
                        {
                            sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"right\"},");
                        }
                    }
                    else if (s == "成本單價" || s == StringResources.StringDecoder.Get2(15260))
                    {
                        if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5)
                        {
                            if (di.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                            {
                                sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"right\"},");
                            }
                        }
                    }
                    else if (s == "折扣")
                    {
                        if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6)
                        {
                            if (di.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                            {
                                sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"right\"},");
                            }
                        }
                    }
                    else if (s == "折扣單價")
                    {
                        if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7)
                        {
                            if (di.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                            {
                                sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"right\"},");
                            }
                        }
                    }
                    else if (s == "成本小計")
                    {
                        if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5)
                        {
                            if (di.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                            {
                                sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"right\"},");
                            }
                        }
                        else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6)
                        {
                            if (di.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                            {
                                sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"right\"},");
                            }
                        }
                        else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7)
                        {
                            if (di.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                            {
                                sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"right\"},");
                            }
                        }
                    }
                    else if (s == Utils.DisplayData.TaxText)
                    {
                        if (di.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(totals[14]))
                        {
                            sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"right\"},");
                        }
                    }
                    else if (s == "金額" + CurrencyLabel.Currency + "")
                    {
                        sb.Append("{\"type\": \"text\",\"text\": \"" + PersianFormatting.LocalizeNumberDigits(datas[h][j]) + "\",\"align\": \"right\"},");
                    }
                }
                sb.Append("]},");
            }

            // The sum row is added when IsSpecialDayCode is false for slot 4 or slot 5. It is also
            // added when the count total, the tax total or the mode-specific totals would be
            // printed in it.
            bool AddSumLine = false;
            if (!PersianFormatting.IsSpecialDayCode(totals[4]))
            {
                AddSumLine = true;
            }
            if (!PersianFormatting.IsSpecialDayCode(totals[5]))
            {
                AddSumLine = true;
            }
            
            if (di.FactorCount == 2)
            {
                if (di.FactorDuration == 2 && !PersianFormatting.IsSpecialDayCode(totals[9]))
                {
                    AddSumLine = true;
                }
            }
            if (di.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(totals[14]))
            {
                AddSumLine = true;
            }
            if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5)
            {
                if (di.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                {
                    AddSumLine = true;
                }
            }
            else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6)
            {
                if (di.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                {
                    AddSumLine = true;
                }
            }
            else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7)
            {
                if (di.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                {
                    AddSumLine = true;
                }
            }
            if (AddSumLine)
            {
                // sumcol is the colspan of the 合計 label and starts at 3. If no count total is
                // printed, it adds 3 in mode 2/5 or 4 in modes 3/6 and 4/7. Otherwise it adds one
                // for each hidden unit or price column and, in modes 3/6 and 4/7, one for a hidden
                // discount-type column.
                int sumcol = 3;
                // The count total is printed only when FactorCount and FactorDuration are both 2
                // and IsSpecialDayCode is false for totals[9]. This condition is the exact
                // negation of that test.
                if (!di.FactorCount.Equals(2) || !di.FactorDuration.Equals(2) || PersianFormatting.IsSpecialDayCode(totals[9]))
                {
                    if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5)
                    {
                        sumcol += 3;
                    }
                    else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6)
                    {
                        sumcol += 4;
                    }
                    else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7)
                    {
                        sumcol += 4;
                    }
                }
                else
                {
                    if (di.FactorUnit != 2)
                    {
                        ++sumcol;
                    }

                    if (di.FactorAmountFi != 2)
                    {
                        ++sumcol;
                    }

                    if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6)
                    {
                        if (di.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(totals[11]))
                        {
                            ++sumcol;
                        }
                    }
                    else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7)
                    {
                        if (di.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(totals[11]))
                        {
                            ++sumcol;
                        }
                    }
                }

                // Every mode then adds one for a hidden 小計 column and one for a hidden tax column.
                // For hidden mode columns, it adds two in mode 2/5 but one in modes 3/6 and 4/7.
                if (di.FactorStartTime != 2 || PersianFormatting.IsSpecialDayCode(totals[11]) && PersianFormatting.IsSpecialDayCode(totals[14]))
                {
                    ++sumcol;
                }
                
                if (di.FactorServiceFi != 2 || PersianFormatting.IsSpecialDayCode(totals[14]))
                {
                    ++sumcol;
                }

                if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5)
                {
                    if (di.FactorEndTime != 2 || PersianFormatting.IsSpecialDayCode(totals[11]))
                    {
                        sumcol += 2;
                    }
                }
                else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6)
                {
                    if (di.DiscountUnit != 2 || PersianFormatting.IsSpecialDayCode(totals[11]))
                    {
                        ++sumcol;
                    }
                }
                else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7)
                {
                    if (di.ShopPrice != 2 || PersianFormatting.IsSpecialDayCode(totals[11]))
                    {
                        ++sumcol;
                    }
                }
                // A second separator, then the sum row, whose first cell is the 合計 label spanning
                // sumcol.
                sb.Append("{\"type\":\"linef\",\"line\":2},");
                sb.Append("{\"type\":\"row\",\"cols\":[");
                sb.Append("{\"type\":\"text\",\"text\":\"合計\",\"colspan\":" + sumcol.ToString() + "},");

                // The count total spans 3 columns and is followed by a stored fragment chosen from
                // the visible columns. In mode 2/5, 190500 is used when both unit and price show
                // and 190568 when only one does. In modes 3/6 and 4/7, 190612 is used when unit,
                // price and the mode column all show, 190500 when two do, and otherwise 190568
                // when any is enabled.
                if (di.FactorCount == 2 && di.FactorDuration == 2 && !PersianFormatting.IsSpecialDayCode(totals[9]))
                {
                    sb.Append("{\"type\":\"text\",\"text\":\"" + PersianFormatting.LocalizeNumberSeparators(totals[9]) + "\",\"align\": \"left\",\"colspan\": 3},");
                    if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5)
                    {
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2)
                        {
                            sb.Append(StringResources.StringDecoder.Get2(190500));
                        }
                        else if(di.FactorUnit == 2 || di.FactorAmountFi == 2)
                        {
                            sb.Append(StringResources.StringDecoder.Get2(190568));
                        }
                    }
                    else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6)
                    {
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2 && di.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                        {
                            sb.Append(StringResources.StringDecoder.Get2(190612));
                        }
                        else if (di.FactorUnit == 2 && di.FactorAmountFi == 2 || 
                            (di.FactorUnit == 2 && di.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(totals[11])) ||
                            (di.FactorAmountFi == 2 && di.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(totals[11])))
                        {
                            sb.Append(StringResources.StringDecoder.Get2(190500));
                        }
                        else if (di.FactorUnit == 2 || di.FactorAmountFi == 2 || di.DiscountUnit==2)
                        {
                            sb.Append(StringResources.StringDecoder.Get2(190568));
                        }
                    }
                    else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7)
                    {
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2 && di.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                        {
                            sb.Append(StringResources.StringDecoder.Get2(190612));
                        }
                        else if (di.FactorUnit == 2 && di.FactorAmountFi == 2 ||
                            (di.FactorUnit == 2 && di.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(totals[11])) ||
                            (di.FactorAmountFi == 2 && di.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(totals[11])))
                        {
                            sb.Append(StringResources.StringDecoder.Get2(190500));
                        }
                        else if (di.FactorUnit == 2 || di.FactorAmountFi == 2 || di.ShopPrice ==2)
                        {
                            sb.Append(StringResources.StringDecoder.Get2(190568));
                        }
                    }
                }
                // BeginAmount (slot 10) sits under the 小計 column and uses the same visibility
                // test.
                if (di.FactorStartTime == 2)
                {
                    if (!PersianFormatting.IsSpecialDayCode(totals[11]) || !PersianFormatting.IsSpecialDayCode(totals[14]))
                    {
                        sb.Append("{\"type\":\"text\",\"text\":\"" + PersianFormatting.LocalizeNumberSeparators(totals[10]) + "\",\"align\": \"left\"},");
                    }
                }
                // Mode 2/5 prints TotalAmount (slot 11) and TotalCost (slot 13) under its two
                // extra columns. Modes 3/6 and 4/7 print only TotalCost.
                if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5)
                {
                    if (di.FactorEndTime == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                    {
                        sb.Append("{\"type\":\"text\",\"text\":\"" + PersianFormatting.LocalizeNumberSeparators(totals[11]) + "\",\"align\": \"right\"},");
                        sb.Append("{\"type\":\"text\",\"text\":\"" + PersianFormatting.LocalizeNumberSeparators(totals[13]) + "\",\"align\": \"right\"},");
                    }
                }
                else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6)
                {
                    if (di.DiscountUnit == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                    {
                        sb.Append("{\"type\":\"text\",\"text\":\"" + PersianFormatting.LocalizeNumberSeparators(totals[13]) + "\",\"align\": \"right\"},");
                    }
                }
                else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7)
                {
                    if (di.ShopPrice == 2 && !PersianFormatting.IsSpecialDayCode(totals[11]))
                    {
                        sb.Append("{\"type\":\"text\",\"text\":\"" + PersianFormatting.LocalizeNumberSeparators(totals[13]) + "\",\"align\": \"right\"},");
                    }
                }
                // TotalTax (slot 14) goes under the tax column. TotalProfit (slot 3) then fills
                // the amount column, which is always present.
                if (di.FactorServiceFi == 2 && !PersianFormatting.IsSpecialDayCode(totals[14]))
                {
                    sb.Append("{\"type\":\"text\",\"text\":\"" + PersianFormatting.LocalizeNumberSeparators(totals[14]) + "\",\"align\": \"right\"},");
                }
                sb.Append("{\"type\":\"text\",\"text\":\"" + PersianFormatting.LocalizeNumberSeparators(totals[3]) + "\",\"align\": \"right\"},");
                sb.Append("]},");
            }
            // After the sum row, summary fragments are appended for BillTotal (slot 4) and
            // BillDiscount (slot 5) when IsSpecialDayCode is false for them. BillTax (slot 6) is
            // appended unconditionally. Each fragment wraps the currency label and the localized
            // value in stored text pieces.
            if (!PersianFormatting.IsSpecialDayCode(totals[4]))
            {
                sb.Append(StringResources.StringDecoder.Get2(198570) + CurrencyLabel.Currency + StringResources.StringDecoder.Get2(198722) + PersianFormatting.LocalizeNumberSeparators(totals[4]) + StringResources.StringDecoder.Get2(41506));
            }
            if (!PersianFormatting.IsSpecialDayCode(totals[5]))
            {
                sb.Append(StringResources.StringDecoder.Get2(183506) + Utils.DisplayData.TaxText + StringResources.StringDecoder.Get2(13656) + CurrencyLabel.Currency + StringResources.StringDecoder.Get2(198722) + PersianFormatting.LocalizeNumberSeparators(totals[5]) + StringResources.StringDecoder.Get2(41506));
            }
            sb.Append(StringResources.StringDecoder.Get2(198838) + CurrencyLabel.Currency + StringResources.StringDecoder.Get2(198922) + PersianFormatting.LocalizeNumberDigits(totals[6]) + StringResources.StringDecoder.Get2(41506));

            // Closes the array opened at the start.
            sb.Append("]");

            return sb.ToString();
        }

        /// <summary>
        /// Escapes backslashes first and double quotes second, so the backslashes added in front of
        /// quotes are not doubled again. For example, a"b becomes a\"b and a\b becomes a\\b. A null
        /// value is returned as null.
        /// </summary>
        private static string EscapeJsonText(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
