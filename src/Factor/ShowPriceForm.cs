/*
 * Shows the sale and purchase price, and the profit, of one product as six coloured rows in a
 * list. On load it opens the shared connection and runs five queries in order through one reused
 * reader: the product's own record, then item rows of document types 1 to 4. It then closes the
 * connection and adds three green rows (state 1) and three pink rows (state 2) through addData.
 * Values that a query does not find stay at -1, and addData shows placeholder text for them.
 * Escape closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Forms;
using DataAccess;
using PersianCalendarUtilities;
using EasyFactor.Properties;

namespace EasyFactor.Factor
{
    /// <summary>
    /// ShowPriceForm
    /// </summary>
    public partial class ShowPriceForm : LocalForm
    {
        /// <summary>
        /// Product id, set once in the constructor and concatenated into the WHERE clause of every
        /// query.
        /// </summary>
        private int _id;

        /// <summary>
        /// ShowPriceForm
        /// </summary>
        /// <param name="id"></param>
        public ShowPriceForm(int id)
        {
            // This must run first so that hrcInformation exists before the font and currency
            // helpers change it.
            InitializeComponent();
            ControlTools.SetFormFont(this);
            Utils.EditListViewCurrency(ref hrcInformation);
            _id = id;
        }
        /// <summary>
        /// ShowPriceForm_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowPriceForm_Load(object sender, EventArgs e)
        {
            #region Variable
            // These start at 0, not -1, so a missing product row shows zeros rather than the
            // no-data placeholder.
            double costExport = 0, profitExport = 0, costImport = 0, profitImport = 0;

            double prepaidStock = -1, profitPrepaidStock = -1;
            // Today's date is only a default, because it is shown only when the matching value was
            // found.
            DateTime dateTimePrepaidStock = DateTime.Today;
            
            double prepaidExport = -1, profitPrepaidExport = -1;

            double prepaidImport = -1, profitPrepaidImport = -1;

            double report = -1, profitReport = -1;
            DateTime dateTimeReport = DateTime.Today;
            #endregion

            Utils.OpenConnection();
            #region Get Information
            // General
            OleDbDataReader dataReader = new OleDbCommand("SELECT SaleCost,SalePrice,BuyCost,BuyPrice FROM Product WHERE ID=" + _id.ToString(), DatabaseHelper.MainConnection).ExecuteReader();
            if (dataReader.Read())
            {
                // Profit is price minus cost, for example a SalePrice of 120 and a SaleCost of 100
                // give 20.
                costExport = Double.Parse(dataReader["SalePrice"].ToString()); profitExport = Double.Parse(dataReader["SalePrice"].ToString()) - Double.Parse(dataReader["SaleCost"].ToString());
                costImport = Double.Parse(dataReader["BuyPrice"].ToString()); profitImport = Double.Parse(dataReader["BuyPrice"].ToString()) - Double.Parse(dataReader["BuyCost"].ToString());
            }
            // PrepaidStock
            dataReader.Close();
            // Rows are grouped by product price, item buy price and date, newest date first, and
            // only the first row is read. The price is therefore the highest item sale price
            // within the latest date. Profit uses the product's current SalePrice from the left
            // join, minus that group's item buy price.
            dataReader = new OleDbCommand("SELECT MAX(Factor_Item.SalePrice) AS PurPrice, Product.SalePrice, Factor_Item.BuyPrice AS PurCost, UserDate AS Dates FROM Factor, Factor_Item LEFT JOIN Product ON Factor_Item.Item_Id = Product.ID WHERE (Item_Id = " + _id.ToString() + ") AND (Factor_Item.Kind = 0) AND (Factor_Item.Factor_Id = Factor.Id) AND (DocType = 1) GROUP BY Product.SalePrice, Factor_Item.BuyPrice, UserDate ORDER BY UserDate DESC", DatabaseHelper.MainConnection).ExecuteReader();
            if (dataReader.Read())
            {
                prepaidStock = Double.Parse(dataReader["PurPrice"].ToString()); profitPrepaidStock = Double.Parse(dataReader["SalePrice"].ToString()) - Double.Parse(dataReader["PurCost"].ToString());
                dateTimePrepaidStock = (DateTime)dataReader["Dates"];
            }
            // Report
            dataReader.Close();
            // There is no ORDER BY here, so which group is read first is left to the database.
            // Profit is that group's highest sale price minus its buy price.
            dataReader = new OleDbCommand("SELECT MAX(SalePrice) AS PurPrice, BuyPrice AS PurCost, UserDate AS Dates FROM Factor, Factor_Item WHERE (Item_Id = " + _id.ToString() + ") AND (Kind = 0) AND (Factor_Item.Factor_Id = Factor.Id) AND (DocType = 2) GROUP BY BuyPrice, UserDate", DatabaseHelper.MainConnection).ExecuteReader();
            if (dataReader.Read())
            {
                report = Double.Parse(dataReader["PurPrice"].ToString());
                profitReport = Double.Parse(dataReader["PurPrice"].ToString()) - Double.Parse(dataReader["PurCost"].ToString());
                dateTimeReport = (DateTime)dataReader["Dates"];
            }
            // PrepaidExport
            dataReader.Close();
            // An aggregate without GROUP BY returns one row even when no items match. Read
            // therefore succeeds, and the empty-string test on the null MAX is what keeps the -1
            // values. Profit is the highest sale price minus the highest buy price, and these may
            // come from different rows.
            dataReader = new OleDbCommand("SELECT MAX(SalePrice) AS PurPrice, MAX(BuyPrice) AS PurCost FROM Factor, Factor_Item WHERE (Factor_Item.Factor_Id = Factor.Id) AND (DocType = 3) AND Kind = 0 AND Item_Id = " + _id.ToString(), DatabaseHelper.MainConnection).ExecuteReader();
            if (dataReader.Read() && dataReader["PurPrice"].ToString() != "")
            {
                prepaidExport = Double.Parse(dataReader["PurPrice"].ToString());
                profitPrepaidExport = Double.Parse(dataReader["PurPrice"].ToString()) - Double.Parse(dataReader["PurCost"].ToString());
            }
            // PrepaidImport
            dataReader.Close();
            // Same shape as the DocType 3 query, for DocType 4.
            dataReader = new OleDbCommand("SELECT MAX(SalePrice) AS PurPrice, MAX(BuyPrice) AS PurCost FROM Factor, Factor_Item WHERE (Factor_Item.Factor_Id = Factor.Id) AND (DocType = 4) AND Kind = 0 AND Item_Id = " + _id.ToString(), DatabaseHelper.MainConnection).ExecuteReader();
            if (dataReader.Read() && dataReader["PurPrice"].ToString() != "")
            {
                prepaidImport = Double.Parse(dataReader["PurPrice"].ToString());
                profitPrepaidImport = Double.Parse(dataReader["PurPrice"].ToString()) - Double.Parse(dataReader["PurCost"].ToString());
            }
            dataReader.Close();
            DatabaseHelper.MainConnection.Close();
            #endregion

            // The date suffix is added only when a value was found: Utils.DateSeperator, the
            // Persian-formatted date and a closing bracket.
            string NameData = Resources.STR_PREPAIDSTOCK;
            if (prepaidStock != -1)
                NameData += Utils.DateSeperator + PersianFormatting.FormatDateDisplay(dateTimePrepaidStock) + "]";

            string NameData2 = Resources.STR_CUSTOMERS;
            if (report != -1)
                NameData2 += Utils.DateSeperator + PersianFormatting.FormatDateDisplay(dateTimeReport) + "]";

            // The order of calls fixes the row order. The DocType 3 values go under STR_CUSTOMERS,
            // and the DocType 4 values go under STR_PREPAIDSTOCK.
            addData(Resources.STR_GENERAL, costExport, profitExport, 1);
            addData(NameData, prepaidStock, profitPrepaidStock, 1);
            addData(Resources.STR_CUSTOMERS, prepaidExport, profitPrepaidExport, 1);
            addData(Resources.STR_GENERAL, costImport, profitImport, 2);
            addData(NameData2, report, profitReport, 2);
            addData(Resources.STR_PREPAIDSTOCK, prepaidImport, profitPrepaidImport, 2);
        }
        /// <summary>
        /// addData
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="state"></param>
        private void addData(string name , double value1 , double value2 , int state)
        {
            // Any state other than 2 gets green and STR_NODATA; state 2 gets pink and STR_TYPE.
            Color c = Color.LightGreen;
            string d = Resources.STR_NODATA;
            if (state == 2)
            {
                c = Color.Pink; 
                d = Resources.STR_TYPE;
            }
            string[] d1 = new string[3];
            d1[0] = name;
            // Only value1 is tested against -1. When it matches, both columns show "-",
            // Utils.Dollar and the placeholder, whatever value2 holds.
            if (value1 == -1)
            {
                d1[1] = "-" + Utils.Dollar + d;
                d1[2] = "-" + Utils.Dollar + d;
            }
            else
            {
                d1[1] = Utils.ToNumberStringList (value1 ,true );
                d1[2] = Utils.ToNumberStringList(value2, true);
            }
            ListViewItem l = new ListViewItem(d1);
            l.BackColor = c;
            hrcInformation.Items.Add(l);
        }
        /// <summary>
        /// ShowPriceForm_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowPriceForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The form receives Escape before the list view because KeyPreview is set.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
