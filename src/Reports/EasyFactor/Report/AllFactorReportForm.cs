/*
 * Builds a tabular report of invoice line items from an OleDb database and shows it in an embedded
 * web browser. The filters come from the form's toolbar boxes and a date range. BuildReport turns
 * each filter box into an SQL condition fragment and a title fragment, then runs one joined query
 * through Utils.GetDateCmd and copies each reader row into a FactorRecord. Each record then
 * becomes a fixed-order cell array aligned with columnChecklist's items, and only the checked
 * positions are kept. The selectedColumns and reportRows fields are rebuilt on each run and
 * passed, with the title and an optional totals row, to ReceiptPrinter.BuildTable. GetPeriodLabel
 * is a separate string mapping that BuildReport does not call.
 */
using ValdaLor.Code;
using ValdaLor.Controls;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EasyFactor.Report
{
    public partial class AllFactorReportForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Captions of the checked columns, in checklist order. BuildReport replaces this list on
        /// every run that gets past the empty-selection check.
        /// </summary>
        private List<string> selectedColumns;
        /// <summary>
        /// One string array per fetched record, holding only the checked cells. BuildReport
        /// replaces this list on each run and hands it to BuildTable.
        /// </summary>
        private List<string[]> reportRows;
        private ToolStripComboBox summaryModeBox;
        private System.Windows.Forms.WebBrowser reportBrowser;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox supplierFilterBox;
        private System.Windows.Forms.ToolStripComboBox groupModeBox;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox itemFilterBox;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox detailFromBox;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox detailTypeBox;
        private ValdaLor.ToolStripEasyDateTime fromDatePicker;
        private ValdaLor.ToolStripEasyDateTime toDatePicker;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox groupFilterBox;
        private ToolStripComboBox groupKindBox;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox groupDetailBox;
        private System.Windows.Forms.ToolStripTextBox searchTextBox;
        private CheckedListBox columnChecklist;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox customerFilterBox;
        /// <summary>
        /// Maps a mode string and a ratio name to a label using exact string equality. For the
        /// first mode, two specific ratio names get one label and every other ratio gets a second
        /// label. Each of the four test modes returns its own fixed label whatever the ratio is.
        /// Any other mode, including null, falls through to the empty string.
        /// </summary>
        private string GetPeriodLabel(string mode, string ratioName)
        {
            if (mode == "تجميعي")
            {
                if (ratioName == "رأس المال العامل" || ratioName == "رأس المال العامل/الأصول")
                {
                    return "المتوسط";
                }
                return "المجموع";
            }
            if (mode == "اختبارات السيولة")
            {
                return "اختبار السيولة";
            }
            if (mode == "اختبارات الربحية")
            {
                return "اختبار الربحية";
            }
            if (mode == "اختبارات النشاط")
            {
                return "اختبار النشاط";
            }
            if (mode == "اختبارات المديونية")
            {
                return "اختبار المديونية";
            }
            return "";
        }
        /// <summary>
        /// Reads every filter control, queries invoices with their items, formats the rows and
        /// totals, and replaces the browser's document with the generated table. Filter casts that
        /// fail are swallowed by empty catch blocks, so a bad item just leaves that filter and its
        /// title piece empty.
        /// </summary>
        private void BuildReport()
        {
            List<AllFactorReportForm.FactorRecord> records = new List<AllFactorReportForm.FactorRecord>();
            // Captured before anything else because it is reused later: totals slots are filled
            // only when more than one column is checked.
            int checkedCount = columnChecklist.CheckedItems.Count;
            // Returning here happens before selectedColumns and reportRows are reset, so the
            // previous report data and browser contents stay as they were.
            if (checkedCount == 0)
            {
                MessageBoxFa.Show("يجب اختيار نسب من قائمة النسب المالية.", "تحليل القوائم المالية", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // Both bounds are nullable. A null value adds no title piece and is passed on as null
            // to GetDateCmd.
            DateTime? fromDate = fromDatePicker.Value;
            DateTime? toDate = toDatePicker.Value;
            selectedColumns = new List<string>();
            reportRows = new List<string[]>();
            string itemCondition = "";
            string itemTitle = "";
            
            // Index 0 acts as the no-filter entry. Any later selection is cast to FilterItem, and
            // its Row value becomes the compared id.
            if (itemFilterBox.SelectedIndex > 0)
            {
                try
                {
                    AllFactorReportForm.FilterItem item = (AllFactorReportForm.FilterItem)itemFilterBox.SelectedItem;
                    // Every condition fragment starts with AND so it can be appended after WHERE
                    // (ReadSP = 1) in any combination, or left empty.
                    itemCondition = "AND ( IDItem = " + item.Row.ToString() + " )";
                    itemTitle = " - من [" + item.Caption;
                }
                catch
                {
                }
            }
            string clientCondition = "";
            string clientTitle = "";
            
            // Same pattern as the item filter, but it matches the invoice's person id through the
            // IDClient alias.
            if (supplierFilterBox.SelectedIndex > 0)
            {
                try
                {
                    AllFactorReportForm.FilterItem item = (AllFactorReportForm.FilterItem)supplierFilterBox.SelectedItem;
                    clientCondition = "AND ( IDClient = " + item.Row.ToString() + " )";
                    clientTitle = " - [" + item.Caption;
                }
                catch
                {
                }
            }
            string userCondition = "";
            string userTitle = "";
            
            // Same pattern again, matching the invoice's creating user through the IDUser alias.
            if (customerFilterBox.SelectedIndex > 0)
            {
                try
                {
                    AllFactorReportForm.FilterItem item = (AllFactorReportForm.FilterItem)customerFilterBox.SelectedItem;
                    userCondition = "AND ( IDUser = " + item.Row.ToString() + " )";
                    userTitle = " - إنشاؤها من قبل [" + item.Caption;
                }
                catch
                {
                }
            }
            string typeCondition = "";
            string typeTitle = "";
            string detailTitle = "";
            // The type filter is skipped when group mode index 3 is chosen or when detailFromBox
            // is on its first entry.
            if (groupModeBox.SelectedIndex != 3 && detailFromBox.SelectedIndex > 0)
            {
                // With a second-level type chosen, the IDType condition uses detailTypeBox's
                // Index, and detailFromBox adds only its title text. For example, a detailTypeBox
                // entry with Index 4 yields AND ( IDType = 4 ).
                if (detailTypeBox.SelectedIndex > 0)
                {
                    try
                    {
                        AllFactorReportForm.DetailFilterItem detail = (AllFactorReportForm.DetailFilterItem)detailTypeBox.SelectedItem;
                        typeCondition = "AND ( IDType = " + detail.Index.ToString() + " )";
                        detailTitle = " - [" + detail.Text;
                    }
                    catch
                    {
                    }
                    try
                    {
                        AllFactorReportForm.DetailFilterItem detail = (AllFactorReportForm.DetailFilterItem)detailFromBox.SelectedItem;
                        typeTitle = " - [" + detail.Text;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // With no second-level choice, detailFromBox alone supplies both the IDType
                    // condition and the title. For example, Index 2 yields AND ( IDType = 2 ).
                    try
                    {
                        AllFactorReportForm.DetailFilterItem detail = (AllFactorReportForm.DetailFilterItem)detailFromBox.SelectedItem;
                        typeCondition = "AND ( IDType = " + detail.Index.ToString() + " )";
                        typeTitle = " - [" + detail.Text;
                    }
                    catch
                    {
                    }
                }
            }
            string productCondition = "";
            string productTitle = "";
            // groupKindBox decides how the product filter works: 0 filters by product id, 1 by
            // product category, and any other index by name search text.
            if (groupKindBox.SelectedIndex == 0)
            {
                if (groupFilterBox.SelectedIndex > 0)
                {
                    try
                    {
                        AllFactorReportForm.FilterItem item = (AllFactorReportForm.FilterItem)groupFilterBox.SelectedItem;
                        productCondition = "AND ( IDProduct = " + item.Row.ToString() + " )";
                        productTitle = " - [" + item.Caption;
                    }
                    catch
                    {
                    }
                }
            }
            else if (groupKindBox.SelectedIndex == 1)
            {
                if (groupDetailBox.SelectedIndex > 0)
                {
                    try
                    {
                        AllFactorReportForm.DetailFilterItem detail = (AllFactorReportForm.DetailFilterItem)groupDetailBox.SelectedItem;
                        productCondition = "AND ( IDProductCategory = " + detail.Index.ToString() + " )";
                        productTitle = " - [" + detail.Text;
                    }
                    catch
                    {
                    }
                }
            }
            else if (!string.IsNullOrEmpty(searchTextBox.Text))
            {
                productTitle = " - تحتوي على [" + searchTextBox.Text.Trim();
                // Single quotes are doubled so that a quote typed by the user stays inside the SQL
                // string literal.
                productCondition = "AND ( NameProduct LIKE '%" + searchTextBox.Text.Trim().Replace("'", "''") + "%' )";
            }
            // These fallback conditions apply only when no product filter was set. Mode 2 keeps
            // rows whose invoice has a nonzero store id. Mode 3 keeps rows with a positive item
            // id, which drops invoices that the LEFT JOIN left without any item row.
            if (productCondition == "")
            {
                if (groupModeBox.SelectedIndex == 2)
                {
                    productCondition = "AND ( IDItem <> 0 )";
                }
                else if (groupModeBox.SelectedIndex == 3)
                {
                    productCondition = "AND ( ID > 0 )";
                }
            }
            // The title is BuildTitle's text followed by the filter pieces in a fixed order: item,
            // client, type, detail type, product, user.
            string title = this.BuildTitle() + itemTitle + clientTitle + typeTitle + detailTitle + productTitle + userTitle;
            if (fromDate.HasValue)
            {
                // Dates are formatted for display and then converted to Persian digits before
                // being appended to the title.
                title += " - من [" + PersianCalendarUtilities.PersianFormatting.ConvertToPersianDigits(PersianCalendarUtilities.PersianFormatting.FormatDateDisplay(fromDate.Value));
            }
            if (toDate.HasValue)
            {
                title += " - إلى تاريخ [" + PersianCalendarUtilities.PersianFormatting.ConvertToPersianDigits(PersianCalendarUtilities.PersianFormatting.FormatDateDisplay(toDate.Value));
            }
            // Only summaryModeBox index 1 switches BuildTable into its non-detailed form; every
            // other index keeps the detailed layout.
            bool detailed = true;
            if (summaryModeBox.SelectedIndex == 1)
            {
                detailed = false;
            }
            // CheckedItems follows item index order. That is the same order the per-row loop uses
            // below to pick cells, so captions and cells line up.
            foreach (object checkedItem in columnChecklist.CheckedItems)
            {
                selectedColumns.Add(checkedItem.ToString());
            }
            // The reader is closed first and MainConnection after it, once all rows have been
            // copied into records.
            Utils.OpenConnection();
            // The inner query flattens invoice, item, product, service, group, person, store and
            // login tables with LEFT JOINs, so invoices without items still yield one row with
            // null item columns. ReadSP is computed inside so that the outer WHERE can drop rows
            // flagged IsDelete. Nz turns numeric nulls into 0 and missing dates into a fixed
            // fallback date, so the Parse calls below receive text they can parse. Per-unit tax
            // and discount divide by I_EnterCount only when it is nonzero, and otherwise give 0.
            // The column name AddDateTime and both dates are passed to GetDateCmd along with the
            // SQL.
            System.Data.OleDb.OleDbDataReader reader = Utils.GetDateCmd(@"
SELECT *
FROM (SELECT Factor.Id AS IDFactor, IIF(Factor.IsDelete, 0, 1) AS ReadSP, Factor.DocType AS IDType, Factor.StoreID AS IDItem, Factor.MoshtariId AS IDClient, Factor.User_Ident AS IDUser,
IIF(Factor_Item.Kind = 0, Factor_Item.Item_Id, 0) AS IDProduct, Product.GroupID AS IDProductCategory, Factor_Item.I_Title AS NameProduct, Factor_Item.Id AS ID,
Nz(Product.Code, Service.Code) AS Catalog, Factor_Item.I_Title AS Name, tblPersons.py_economiccode AS TaxCardNo, tblPersons.py_nationalcode AS TaxCardName, tblPersons.py_postalcode AS TaxRegisterOfficialNo,
Factor_Item.Barcode AS NameContact, tblPersons.py_mobile AS MobileContact, Factor_Item.Vahed AS ClientType, tblPersons.py_code AS ClientSpecification,
Nz(Factor_Item.I_EnterCount, 0) AS PriceTotal, Nz(Factor_Item.SalePrice, 0) AS PriceSubTotal, IIF(Factor_Item.I_EnterCount <> 0, Nz(Factor_Item.Tax / Factor_Item.I_EnterCount, 0), 0) AS SubTotalTax,
IIF(Factor_Item.I_EnterCount <> 0, Nz(Factor_Item.Discount / Factor_Item.I_EnterCount, 0), 0) AS SubTotalDiscount, Nz(Factor_Item.Tax, 0) AS PaidCash,
Nz(Factor_Item.SaleMali - Factor_Item.Discount + Factor_Item.Tax, 0) AS PaidPoint, Nz(Factor_Item.SaleMali, 0) AS PriceCost, Nz(Factor_Item.Discount, 0) AS QtyItem,
Nz(Factor.UserDate, #01/01/1900 00:00:00#) AS AddDateTime, Nz(Factor.UserDate, #01/01/1900 00:00:00#) AS DateFactor, Nz(Factor.EditingDate, Nz(Factor.UserDate, #01/01/1900 00:00:00#)) AS DatePayment,
Store.Name AS NameStorage, Nz(tblPersons.py_esname, Factor.MoshtariName) AS NameWarehouse,
IIF(Factor.DocType = 1, 'فروش', IIF(Factor.DocType = 2, 'خرید', IIF(Factor.DocType = 3, 'برگشت از فروش', IIF(Factor.DocType = 4, 'برگشت از خرید', IIF(Factor.DocType = 5, 'پیش فاکتور', 'سند'))))) AS NameMoney,
Nz(Factor.FactorCode, Factor.Factor_Number) AS NameItem, pg.title AS NameCategory, cg.title AS NameGroup, SecurityLogin.Name AS NameUser
FROM (((((((Factor LEFT JOIN Factor_Item ON Factor_Item.Factor_Id = Factor.Id) LEFT JOIN Product ON Product.ID = Factor_Item.Item_Id AND Factor_Item.Kind = 0)
LEFT JOIN Service ON Service.ID = Factor_Item.Item_Id AND Factor_Item.Kind = 1) LEFT JOIN groups pg ON pg.ID = Product.GroupID) LEFT JOIN tblPersons ON tblPersons.py_id = Factor.MoshtariId)
LEFT JOIN groups cg ON cg.ID = tblPersons.py_groupid) LEFT JOIN Store ON Store.ID = Factor.StoreID) LEFT JOIN SecurityLogin ON SecurityLogin.UserID = Factor.User_Ident) AS Factors
WHERE (ReadSP = 1) " + this.BuildBaseCondition() + @"
" + itemCondition + clientCondition + typeCondition + productCondition + userCondition + @"
" + this.BuildExtraCondition(), "AddDateTime", fromDate, toDate).ExecuteReader();
            // Each row is copied into a FactorRecord whose field names differ from the query
            // aliases. For example, PriceTotal, the entered count, goes into Amount, and
            // PriceCost, the SaleMali value, goes into NetAmount. The double and DateTime parses
            // work on the reader's string forms, so they follow the current culture's number and
            // date formats.
            while (reader.Read())
            {
                AllFactorReportForm.FactorRecord record;
                record = default(AllFactorReportForm.FactorRecord);
                record.Currency = reader["Catalog"].ToString();
                record.Status = reader["Name"].ToString();
                record.Region = reader["TaxCardNo"].ToString();
                record.Salesman = reader["TaxCardName"].ToString();
                record.Department = reader["TaxRegisterOfficialNo"].ToString();
                // The barcode and mobile values pass through AddHiddenChar before display; the
                // other text fields are copied unchanged.
                record.Product = ValdaLor.Classes.StringTools.AddHiddenChar(reader["NameContact"].ToString());
                record.Unit = ValdaLor.Classes.StringTools.AddHiddenChar(reader["MobileContact"].ToString());
                record.AmountUnit = reader["ClientType"].ToString();
                record.CustomerCode = reader["ClientSpecification"].ToString();
                record.Amount = double.Parse(reader["PriceTotal"].ToString());
                record.TaxAmount = double.Parse(reader["PriceSubTotal"].ToString());
                record.UnitPrice = double.Parse(reader["SubTotalTax"].ToString());
                record.Discount = double.Parse(reader["SubTotalDiscount"].ToString());
                record.Rate = double.Parse(reader["PaidCash"].ToString());
                record.Quantity = double.Parse(reader["PaidPoint"].ToString());
                record.NetAmount = double.Parse(reader["PriceCost"].ToString());
                record.Balance = double.Parse(reader["QtyItem"].ToString());
                record.StartDate = DateTime.Parse(reader["AddDateTime"].ToString());
                record.EndDate = DateTime.Parse(reader["DateFactor"].ToString());
                record.InvoiceDate = DateTime.Parse(reader["DatePayment"].ToString());
                record.ReportNo = reader["NameStorage"].ToString();
                record.CustomerName = reader["NameWarehouse"].ToString();
                record.MoneyName = reader["NameMoney"].ToString();
                record.InvoiceNo = reader["NameItem"].ToString();
                record.Terms = reader["NameCategory"].ToString();
                record.Memo = reader["NameGroup"].ToString();
                record.Reference = reader["NameUser"].ToString();
                records.Add(record);
            }
            reader.Close();
            DataAccess.DatabaseHelper.MainConnection.Close();
            double totalAmount = 0d;
            double totalNet = 0d;
            double totalRate = 0d;
            double totalQuantity = 0d;
            double totalBalance = 0d;
            bool sameUnit = true;
            bool firstRecord = true;
            string unit = "";
            // For each record, cells is sized to the checklist's item count and filled in a fixed
            // order of 28 positions. Position j must mean the same column as checklist item j, so
            // the checklist needs at least 28 items in that same order.
            for (int i = 0; i < records.Count; i++)
            {
                int col = 0;
                string[] cells = new string[columnChecklist.Items.Count];
                // The first cell is a 1-based running row number, not a database value.
                cells[col++] = (i + 1).ToString();
                cells[col++] = records[i].Reference;
                cells[col++] = PersianCalendarUtilities.PersianFormatting.FormatDateWithPersianCalendar(records[i].StartDate);
                cells[col++] = records[i].InvoiceNo;
                cells[col++] = records[i].ReportNo;
                cells[col++] = records[i].CustomerName;
                cells[col++] = records[i].CustomerCode;
                cells[col++] = records[i].Memo;
                cells[col++] = records[i].MoneyName;
                // InvoiceDate comes from EditingDate, falling back to UserDate. EndDate, shown
                // here only as a short time, comes from UserDate.
                cells[col++] = PersianCalendarUtilities.PersianFormatting.FormatDateDisplay(records[i].InvoiceDate);
                cells[col++] = PersianCalendarUtilities.PersianFormatting.FormatTimeShort(records[i].EndDate);
                cells[col++] = records[i].Currency;
                cells[col++] = records[i].Status;
                cells[col++] = records[i].Region;
                cells[col++] = records[i].Salesman;
                cells[col++] = records[i].Department;
                cells[col++] = records[i].Product;
                cells[col++] = records[i].Unit;
                cells[col++] = records[i].Terms;
                cells[col++] = ValdaLor.Code.Utils.ToNumberString(records[i].Amount, false);
                cells[col++] = records[i].AmountUnit;
                cells[col++] = ValdaLor.Code.Utils.ToNumberString(records[i].TaxAmount, true);
                cells[col++] = ValdaLor.Code.Utils.ToNumberString(records[i].UnitPrice, true);
                cells[col++] = ValdaLor.Code.Utils.ToNumberString(records[i].Discount, true);
                cells[col++] = ValdaLor.Code.Utils.ToNumberString(records[i].NetAmount, true);
                cells[col++] = ValdaLor.Code.Utils.ToNumberString(records[i].Rate, true);
                cells[col++] = ValdaLor.Code.Utils.ToNumberString(records[i].Quantity, true);
                cells[col++] = ValdaLor.Code.Utils.ToNumberString(records[i].Balance, true);
                int k = 0;
                // Only checked positions are copied, packed from the left. For example, with items
                // 0, 3 and 5 checked, the row is cells[0], cells[3], cells[5].
                string[] row = new string[selectedColumns.Count];
                for (int j = 0; j < columnChecklist.Items.Count; j++)
                {
                    if (columnChecklist.GetItemChecked(j))
                    {
                        row[k] = cells[j];
                        k++;
                    }
                }
                reportRows.Add(row);
                // The sums include every record whether or not their columns are shown. Only the
                // display of each total depends on the checklist.
                totalAmount += records[i].Amount;
                totalNet += records[i].NetAmount;
                totalRate += records[i].Rate;
                totalQuantity += records[i].Quantity;
                totalBalance += records[i].Balance;
                // The first record's AmountUnit becomes the reference. sameUnit turns false as
                // soon as any later record has a different unit, and it never turns back to true.
                if (firstRecord)
                {
                    unit = records[i].AmountUnit;
                    firstRecord = false;
                }
                if (unit != records[i].AmountUnit)
                {
                    sameUnit = false;
                }
            }
            // The ten-slot totals row is used only when every record shares one unit and the
            // summed Amount is positive. The positive total makes the three divisions by
            // totalAmount safe.
            if (sameUnit && totalAmount > 0d)
            {
                string[] totals = new string[]
                {
                    "الإجمالي",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                };
                // Slots are tied to the last nine checklist items by their offset from the end.
                // With 28 items, Count-9 is the Amount column and Count-1 is the Balance column.
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 9) && checkedCount > 1)
                {
                    totals[1] = ValdaLor.Code.Utils.ToNumberString(totalAmount, false);
                }
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 8) && checkedCount > 1)
                {
                    totals[2] = unit;
                }
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 7) && checkedCount > 1)
                {
                    // Slots 3 to 5 hold sums divided by the total Amount. For example, Amounts 2
                    // and 3 with NetAmounts 100 and 200 give 300 / 5 = 60. These slots are gated
                    // by the columns at Count-7, Count-6 and Count-5.
                    totals[3] = ValdaLor.Code.Utils.ToNumberString(totalNet / totalAmount, true);
                }
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 6) && checkedCount > 1)
                {
                    totals[4] = ValdaLor.Code.Utils.ToNumberString(totalRate / totalAmount, true);
                }
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 5) && checkedCount > 1)
                {
                    totals[5] = ValdaLor.Code.Utils.ToNumberString(totalBalance / totalAmount, true);
                }
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 4) && checkedCount > 1)
                {
                    totals[6] = ValdaLor.Code.Utils.ToNumberString(totalNet, true);
                }
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 3) && checkedCount > 1)
                {
                    totals[7] = ValdaLor.Code.Utils.ToNumberString(totalRate, true);
                }
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 2) && checkedCount > 1)
                {
                    totals[8] = ValdaLor.Code.Utils.ToNumberString(totalQuantity, true);
                }
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 1) && checkedCount > 1)
                {
                    totals[9] = ValdaLor.Code.Utils.ToNumberString(totalBalance, true);
                }
                // When no summed-value slot is filled, the first cell's label is swapped for the
                // alternate string. Slot 2, the unit, and slots 3 to 5, the averages, are not part
                // of this test.
                if (totals[1] == "" && totals[6] == "" && totals[7] == "" && totals[8] == "" && totals[9] == "")
                {
                    totals[0] = "الفواتير";
                }
                // If nothing but the unit slot is filled, totals becomes null and is passed to
                // BuildTable as null.
                if (totals[1] == "" && totals[3] == "" && totals[4] == "" && totals[5] == "" && totals[6] == "" && totals[7] == "" && totals[8] == "" && totals[9] == "")
                {
                    totals = null;
                }
                // The browser's whole document is replaced by BuildTable's output, built from the
                // same title, captions, rows, totals and detailed flag.
                this.reportBrowser.Refresh();
                this.reportBrowser.DocumentText = Receipts.ReceiptPrinter.BuildTable(title, selectedColumns, reportRows, totals, detailed, null);
                // Returning here means the block below runs only when units differ or the total
                // Amount is zero or less.
                return;
            }
            {
                // This fallback row holds only the four plain sums for NetAmount, Rate, Quantity
                // and Balance. It has no Amount, unit or averaged slots, so it never divides by
                // totalAmount.
                string[] totals = new string[]
                {
                    "الإجمالي",
                    "",
                    "",
                    "",
                    ""
                };
                // These four slots are gated by the same last four checklist offsets as slots 6 to
                // 9 above, and also need more than one checked column.
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 4) && checkedCount > 1)
                {
                    totals[1] = ValdaLor.Code.Utils.ToNumberString(totalNet, true);
                }
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 3) && checkedCount > 1)
                {
                    totals[2] = ValdaLor.Code.Utils.ToNumberString(totalRate, true);
                }
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 2) && checkedCount > 1)
                {
                    totals[3] = ValdaLor.Code.Utils.ToNumberString(totalQuantity, true);
                }
                if (columnChecklist.GetItemChecked(columnChecklist.Items.Count - 1) && checkedCount > 1)
                {
                    totals[4] = ValdaLor.Code.Utils.ToNumberString(totalBalance, true);
                }
                // With none of the four sums shown, the totals row is dropped and null goes to
                // BuildTable.
                if (totals[1] == "" && totals[2] == "" && totals[3] == "" && totals[4] == "")
                {
                    totals = null;
                }
                // The same table build as the branch above, differing only in the shorter totals
                // array.
                this.reportBrowser.Refresh();
                this.reportBrowser.DocumentText = Receipts.ReceiptPrinter.BuildTable(title, selectedColumns, reportRows, totals, detailed, null);
            }
        }
    }
}
