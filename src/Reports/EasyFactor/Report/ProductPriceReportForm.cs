/*
 * Builds a per-line price report in a Windows Forms window. On load it fills the filter combos
 * from the database and restores the saved sort order and column choices. A show click loads every
 * purchase lot into memory, runs one filtered and ordered query, and works out a total per row by
 * one of five methods picked in cobConverLine. It then renders the checked columns as an HTML
 * table in the embedded browser. ColumnsList and ReportRows are written by the report run and read
 * by the Excel export, while MyPurchasesList is reloaded each run and read by PCalculatorParam.
 * Row building, sort-combo filling, the default selection and the sum line all address
 * clbbaseinfofield items by position, so that item order is a shared contract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Classes;
using CommandType = System.Data.CommandType;
using System.Data.SqlClient;
using System.Data.OleDb;
using ValdaLor.Controls;
using EasyFactor.Properties;
using DataAccess;

namespace EasyFactor.Report
{
	/// <summary>
	/// Report window; each database step opens the shared connection through Utils.OpenConnection
	/// and closes DatabaseHelper.MainConnection before the handler returns.
	/// </summary>
	public class ProductPriceReportForm : ValdaLor.Forms.LocalForm
	{
        /// <summary>
        /// One purchase lot read at the start of each report run; PCalculatorParam matches
        /// ProductCode against the row's product and uses Quantity with Cost or CostWithTax to
        /// price quantities.
        /// </summary>
        struct PriceRecord
        {
            /// <summary>
            /// Compared with the product number passed to PCalculatorParam to pick the lots of one
            /// product.
            /// </summary>
            public int ProductCode;
            public DateTime Date;
            /// <summary>
            /// Lot size; the whole-lot and partial-lot steps in PCalculatorParam divide cost by it.
            /// </summary>
            public double Quantity;
            public double NetAmount;
            public double GrossAmount;
            /// <summary>
            /// Cost of the whole lot, used when checkBox1 is unchecked.
            /// </summary>
            public double Cost;
            /// <summary>
            /// Cost of the whole lot used in place of Cost when checkBox1 is checked.
            /// </summary>
            public double CostWithTax;
        }

        /// <summary>
        /// Combo entry carrying a database id; an entry with Id 0 is the "all" choice that each
        /// filter treats as no restriction.
        /// </summary>
        private class ComboItem
        {
            public int Id;
            public string Label;

            /// <summary>
            /// Combos display the item through ToString, so the user sees Label while the code
            /// reads Id from SelectedItem.
            /// </summary>
            public override string ToString()
            {
                return Label;
            }
        }

        /// <summary>
        /// Labels of the checked columns in list order; null until the first report run, then
        /// reused by the Excel export.
        /// </summary>
        private List<string> ColumnsList;
        /// <summary>
        /// One string array per shown row, holding only checked columns, in the same order as
        /// ColumnsList.
        /// </summary>
        private List<string[]> ReportRows;
        /// <summary>
        /// Purchase lots in the order the reader returned them; cleared and refilled on every
        /// report run, so PCalculatorParam always sees the current data.
        /// </summary>
        private List<PriceRecord> MyPurchasesList = new List<PriceRecord>();
        /// <summary>
        /// Backing field for Level1Ascending; writing it directly skips the icon and tooltip update
        /// done by the property.
        /// </summary>
        private bool asc1 = true;
        private bool asc2 = true;

        private IContainer components;
        private ToolStripButton btnPageSetup;
        private ToolStripButton btnPrintPreview;
        private ToolStripButton btnPrint;
        private ToolStrip toolStrip2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnShowRep;
        private ToolStripComboBox tbnumber;
        private SplitContainer splitContainer1;
        private CheckedListBox clbbaseinfofield;
        private WebBrowser webBrowser1;
        private ToolStripButton btnExcel;
        private SaveFileDialog saveFileDialog1;
        private ToolStrip toolStrip1;
        private ToolStripLabel lblvoucher;
        private ToolStripComboBox tbvoucher;
        private ToolStripLabel lblrelation;
        private ToolStripComboBox tbrelation;
        private EasyCompletionToolStripComboBox ecbbuyer;
        private ToolStripButton btnPdf;
        private ToolStripComboBox tbextrafld;
        private EasyCompletionToolStripComboBox ecbseller;
        private ToolStrip toolStrip3;
        private ToolStripLabel lblConverLine;
        private ToolStripComboBox cobConverLine;
        private ToolStripButton btnHelp;
        private ToolStripLabel lblcheck;
        private ToolStripCheckBox checkBox1;
        private ToolStripButton toolStripButton6;
        private ToolStripTextBox txtextrafldvalue3;
        private ToolStripLabel lblBet;
        private ToolStripComboBox ddlBet;
        private ToolStripLabel lblconvert;
        private ToolStripComboBox cobconvert;
        private StatusStrip statusStrip1;
        private ToolStripButton cmdSelAll;
        private ToolStripButton btnDeselectAll;
        private ToolStripButton btnSelectDefault;
        private Button btnShowReport;
        private ToolStripButton formoption;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private Button pasc2;
        private ComboBox cobsort1;
        private ComboBox cobsort2;
        private Button pasc1;
        private Label lblsort;
        private Label lblasc;
        private ToolStripButton btnSaveSettings;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Sort direction of the first level; GetOrderBy appends " desc" when false. The setter
        /// also swaps the button icon and tooltip, so the button always shows the current state.
        /// </summary>
        protected bool Level1Ascending
        {
            get
            {
                return this.asc1;
            }
            set
            {
                this.asc1 = value;
                this.pasc1.Image = value ? Properties.Resources.up_1_16 : Properties.Resources.down_1_16;
                this.toolTip1.SetToolTip(this.pasc1, value ? "صعودی" : "نزولی");
            }
        }

        /// <summary>
        /// Same as Level1Ascending, for the second sort level and the pasc2 button.
        /// </summary>
        protected bool Level2Ascending
        {
            get
            {
                return this.asc2;
            }
            set
            {
                this.asc2 = value;
                this.pasc2.Image = value ? Properties.Resources.up_1_16 : Properties.Resources.down_1_16;
                this.toolTip1.SetToolTip(this.pasc2, value ? "صعودی" : "نزولی");
            }
        }

        /// <summary>
        /// After the designer setup, every column label in clbbaseinfofield is rewritten by
        /// replacing one fixed substring with another followed by Utils.DisplayData.TaxText. Saved
        /// column choices and sort names are matched against these rewritten labels.
        /// </summary>
        public ProductPriceReportForm()
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            this.btnShowReport.Font = ControlTools.GetSoftwareFont();
            this.tableLayoutPanel1.Font = Utils.DisplayData.SoftwareFont;
            Utils.EditCheckedListCurrency(ref clbbaseinfofield);
            for (int i = 0; i < this.clbbaseinfofield.Items.Count; i++)
            {
                this.clbbaseinfofield.Items[i] = this.clbbaseinfofield.Items[i].ToString().Replace(StringResources.StringDecoder.Get2(-1730860563 ^ -1730724133), StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741224098) + Utils.DisplayData.TaxText);
            }
        }

		#region Private method
		/// <summary>
		/// Load sequence: set defaults, fill the invoice and party combos, read saved settings,
		/// close the connection, select the "all" entries, refill the relation combo, then apply
		/// saved settings. LoadSortAndShow must run last because it indexes into cobsort combos
		/// filled earlier here.
		/// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			this.tbextrafld.SelectedIndex = 0;
            // PaperSize 1 selects index 1, which the report run turns into printedit false;
            // PaperSize 2 selects index 0. Any other value leaves no selection, which the report
            // run also treats as printedit true.
            if (Utils.DisplayData.PaperSize == 1)
                this.tbnumber.SelectedIndex = 1;
            else if (Utils.DisplayData.PaperSize == 2)
                this.tbnumber.SelectedIndex = 0;

            this.cobConverLine.SelectedIndex = 0;

			// Every column starts checked. Items 0, 13 and 14 are left out of both sort combos, so
			// combo index n maps to checked-list item n+1 for n below 12.
			for (int i=0;i<this.clbbaseinfofield.Items.Count;i++)
			{
				this.clbbaseinfofield.SetItemChecked(i, true);
				switch (i)
				{
					case 0:
						continue;
					case 13:
						continue;
					case 14:
						continue;
				}
				this.cobsort1.Items.Add(this.clbbaseinfofield.Items[i]);
				this.cobsort2.Items.Add(this.clbbaseinfofield.Items[i]);
			}
			this.ddlBet.SelectedIndex = 0;
            this.cobconvert.SelectedIndex = 0;
			ComboItem xdata = new ComboItem();
			xdata.Label = "کل فاکتورها";
            xdata.Id = 0;
			this.tbvoucher.Items.Add(xdata);

			// The invoice combo holds an "all" entry with Id 0, followed by non-deleted Factor
			// rows of DocType 1 or 2, with Id from column 0 and label from column 1.
			Utils.OpenConnection();

			OleDbDataReader xdr = (new OleDbCommand("select Id,FactorCode from Factor where IsDelete=False and DocType in (1,2)",
				DatabaseHelper.MainConnection)).ExecuteReader();

			while (xdr.Read())
			{
				xdata = new ComboItem();
				xdata.Label = xdr[1].ToString();
				xdata.Id = (int)xdr[0];
				this.tbvoucher.Items.Add(xdata);
			}
			xdr.Close();

            // Each party row is added to the buyer combo. It is added to the seller combo only
            // when the field checked on the next test is non-empty, so the seller list can be
            // shorter.
            this.ecbbuyer.Items.Add("کل خریداران");
            this.ecbseller.Items.Add("کل فروشندگان");
            xdr = new OleDbCommand(StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811247979),
                DatabaseHelper.MainConnection).ExecuteReader();

            while (xdr.Read())
            {
                xdata = new ComboItem();
                xdata.Label = xdr[StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315039629)].ToString();
                xdata.Id = (int)xdr[StringResources.StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1611035450)];
                this.ecbbuyer.Items.Add(xdata);
                if (xdr[StringResources.StringDecoder.Get2(1555794134 ^ 1555631236)].ToString() != "")
                {
                    xdata = new ComboItem();
                    xdata.Label = xdr[StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410187907)].ToString();
                    xdata.Id = (int)xdr[StringResources.StringDecoder.Get2(168982294 ^ 168967312)];
                    this.ecbseller.Items.Add(xdata);
                }
            }
            xdr.Close();

            // Saved settings are keyed by the form's Text and read while the connection is still
            // open.
            CustomSort xcs = CustomSort.Get(this.Text);

            List<CustomShow> csl = CustomShow.GetList(this.Text);

			DatabaseHelper.MainConnection.Close();

            // Selecting index 0 on tbvoucher can raise its change handler. The direct call below
            // refills tbrelation in either case.
            this.tbvoucher.SelectedIndex = 0;
            this.ecbbuyer.SelectedIndex = 0;
            this.ecbseller.SelectedIndex = 0;

			cobdoctype_SelectedIndexChanged(sender, e);

            LoadSortAndShow(xcs, csl);
		}
        /// <summary>
        /// Applies saved settings. Defaults are sort indexes 1 and 2, both ascending. A saved name
        /// missing from a combo keeps the default index, while the saved direction is still used.
        /// When UseCustomShow is set, every saved column whose FieldShow is false and whose label
        /// is still in the list gets unchecked; the others stay checked from Load.
        /// </summary>
        private void LoadSortAndShow(CustomSort pcs, List<CustomShow> pcsl)
        {
            int xindex1 = 1;
            int xindex2 = 2;
            bool xasc1 = true;
            bool xasc2 = true;

            if (pcs != null)
            {
                int x = this.cobsort1.Items.IndexOf(pcs.Level1Name);
                if (x >= 0) xindex1 = x; 
                xasc1 = pcs.Level1Asc;
                x = this.cobsort2.Items.IndexOf(pcs.Level2Name);
                if (x >= 0) xindex2 = x;
                xasc2 = pcs.Level2Asc;
                if (pcs.UseCustomShow)
                {
                    foreach (CustomShow xcs in pcsl)
                    {
                        x = this.clbbaseinfofield.Items.IndexOf(xcs.ColumnNameFa);
                        if (x >= 0 && xcs.FieldShow == false) this.clbbaseinfofield.SetItemChecked(x, false);
                    }
                }
            }
            this.cobsort1.SelectedIndex = xindex1;
            this.Level1Ascending = xasc1;
            this.cobsort2.SelectedIndex = xindex2;
            this.Level2Ascending = xasc2;
        }

        /// <summary>
        /// Turns the two sort combo labels into an ORDER BY suffix. Text from " (" onward is cut
        /// off, but only when it is not at position 0. Each label then goes through ToFieldName,
        /// and a label with no mapping is dropped. Example: level 1 "تاریخ فاکتور" descending and
        /// level 2 "تعداد کالا" ascending give " order by Factor.UserDate desc , Quantity". When
        /// both are unmapped the result is empty and the query is unordered.
        /// </summary>
        private string GetOrderBy()
        {
            string st1 = this.cobsort1.Text;
            string st2 = this.cobsort2.Text;
            int index = st1.IndexOf(" (");
            if (index > 0)
            {
                st1 = st1.Substring(0, index);
            }
            index = st2.IndexOf(" (");
            if (index > 0)
            {
                st2 = st2.Substring(0, index);
            }
            string f1 = ToFieldName(st1);
            string f2 = ToFieldName(st2);

            if (f1 == "" && f2 == "") return "";
            string xorderby = " order by ";

            if (f1 != "")
            {
                xorderby += f1;
                if (!this.Level1Ascending)
                    xorderby += " desc";
            }

            if (f1 != "" && f2 != "")
            {
                xorderby += " , ";
            }

            if (f2 != "")
            {
                xorderby += f2;
                if (!this.Level2Ascending)
                    xorderby += " desc";
            }
            return xorderby;
        }
		/// <summary>
		/// Report run. It builds the criteria and title from the filters, loads all purchase lots
		/// into MyPurchasesList, and reads the main query with criteria, conversion clause and
		/// ORDER BY appended. It then computes per-row totals, projects the checked columns into
		/// ReportRows, builds the sum line and renders the HTML. At least one column must be
		/// checked.
		/// </summary>
		private void btnShowRep_Click(object sender, System.EventArgs e)
		{
			if (this.clbbaseinfofield.CheckedItems.Count==0)
			{
                MessageBoxFa.Show("حداقل یک مورد بایستی به عنوان فیلد گزارش انتخاب شود.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}

            ColumnsList = new List<string>();
            ReportRows = new List<string[]>();

			ComboItem xvoucherdata = (ComboItem)this.tbvoucher.SelectedItem;
            ComboItem xbuyer=(ComboItem)this.tbrelation.SelectedItem;

            // printedit is false only when tbnumber is at index 1.
            bool printedit = true;

            if (this.tbnumber.SelectedIndex==1)
            {
                printedit = false;
            }

            string xcrit = "";

            string xcritor = "";

            string xcritorreal = "";

            // A specific invoice adds a criterion. When the relation combo is at "all", the filter
            // is on Factor.Id and xcritor names the invoice in the title; otherwise the relation
            // id is used and xcritorreal names it.
            if (xvoucherdata.Id!=0)
            {
                if (xbuyer.Id==0)
                {
                    xcrit = " and Factor.Id=" + xvoucherdata.Id.ToString();
                    xcritor = " فاکتور با شماره " + xvoucherdata.Label;
                }
                else
                {
                    xcrit = StringResources.StringDecoder.Get2(1555794134 ^ 1555900194) + xbuyer.Id.ToString();
                    xcritorreal = " خریدار " + xbuyer.Label;
                }
            }


            int xteminv = 0;
            string xextein = "";

            // tbextrafld chooses the extra filter: 0 reads the buyer combo, 1 the seller combo,
            // and any other index the free-text box. Index 0 in a party combo is the "all" entry
            // and adds nothing. When the selected item is not a ComboItem, the cast throws and the
            // id becomes -1, which still yields a criterion below because it is non-zero.
            if (this.tbextrafld.SelectedIndex==0)
            {
                if (this.ecbbuyer.SelectedIndex>0)
                {
                    xextein = StringResources.StringDecoder.Get2(-795374883 ^ -795788573) + this.ecbbuyer.Text;
                    try
                    {
                        xteminv = ((ComboItem)this.ecbbuyer.SelectedItem).Id;
                    }
                    catch (Exception)
                    {
                        xteminv = -1;
                    }
                }
            }
            else if (this.tbextrafld.SelectedIndex==1)
            {
                if (this.ecbseller.SelectedIndex>0)
                {
                    xextein = StringResources.StringDecoder.Get2(unchecked(-(1193992742)) ^ -1194202268) + this.ecbseller.Text;
                    try
                    {
                        xteminv = ((ComboItem)this.ecbseller.SelectedItem).Id;
                    }
                    catch (Exception)
                    {
                        xteminv = -1;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(this.txtextrafldvalue3.Text))
            {
                // The free text is trimmed and its single quotes are doubled before it is placed
                // inside the SQL string.
                xextein = StringResources.StringDecoder.Get2(1876806811 ^ 1876507263) + this.txtextrafldvalue3.Text.Trim();
                xcrit=xcrit + StringResources.StringDecoder.Get2(-1206498048 ^ -1206846126) + this.txtextrafldvalue3.Text.Trim().Replace("'", "''") + StringResources.StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1610647610);
            }
            if (xteminv != 0)
            {
                xcrit += StringResources.StringDecoder.Get2(-1300382216 ^ -1300579772) + xteminv.ToString(); 
            }

            string xconvert = "";

            // cobconvert index 0 adds nothing; indexes 1 and 2 append a fixed clause after the
            // criteria.
            if (this.cobconvert.SelectedIndex == 1)
            {
                xconvert = StringResources.StringDecoder.Get2(-795374883 ^ -795788695);
            }
            else if (this.cobconvert.SelectedIndex == 2)
            {
                xconvert = StringResources.StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717172323);
            }

		    string xtitle;
            string[] xsumline;
            OleDbDataReader xdr;

            // ColumnsList follows the checked-list order, which is also the order used when each
            // row is projected below.
            foreach (object xcolumn in this.clbbaseinfofield.CheckedItems)
            {
                ColumnsList.Add(xcolumn.ToString());
            }

            xtitle = StringResources.StringDecoder.Get2(unchecked(-(575268988)) ^ -575404298) + xcritor + xcritorreal;
            if (xextein != "")
            {
                xtitle = StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508308686) + xcritor + xcritorreal + xextein;
            }

			// Sum line cells: a label and then the three last-column totals. Cells stay empty
			// unless their column is checked.
			xsumline = new string[] {"جمع کل","","",""};

            Utils.OpenConnection();

            // MyPurchasesList is refilled before the main query so PCalculatorParam prices each
            // row against current lots.
            MyPurchasesList.Clear();
            OleDbDataReader mydr = new OleDbCommand(StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35234333), DatabaseHelper.MainConnection).ExecuteReader();
            while (mydr.Read())
            {
                PriceRecord xm;
                xm.ProductCode = (int)mydr[StringResources.StringDecoder.Get2(223768260 ^ 223749442)];
                xm.Date = DateTime.Parse(mydr[StringResources.StringDecoder.Get2(774274464 ^ 773944928)].ToString());
                xm.Quantity = double.Parse(mydr[StringResources.StringDecoder.Get2(-1042894586 ^ -1042959646)].ToString());
                xm.GrossAmount = double.Parse(mydr[StringResources.StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792828314)].ToString());
                xm.NetAmount = double.Parse(mydr[StringResources.StringDecoder.Get2(1891894455 << 1 ^ -510980754)].ToString());
                xm.Cost = double.Parse(mydr[StringResources.StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649996977)].ToString());
                xm.CostWithTax = double.Parse(mydr[StringResources.StringDecoder.Get2(774274464 ^ 774063746)].ToString());
                this.MyPurchasesList.Add(xm);
            }
            mydr.Close();

			xdr = new OleDbCommand(StringResources.StringDecoder.Get2(-1423258344 << 6 ^ -894153262) + xcrit + xconvert + GetOrderBy(), DatabaseHelper.MainConnection).ExecuteReader();

		    // xkol sums the row amount and xkolprice sums the derived total, both over included
		    // rows whose amount is above zero. xst holds the first included row's value of one
		    // field, and xonetype turns false when a later row differs from it.
		    double xkol = 0;
            double xkolprice = 0;
            bool xfirst = true;
            bool xonetype = true;
            string xst = "";
		    int xrcounter = 0;
			while (xdr.Read())
			{
				// xcurr is read only for the ddlBet filter. With ddlBet at index 0 every row is
				// kept; otherwise a row is kept when UsableInCompareToZero returns false.
				double xcurr = double.Parse(xdr[StringResources.StringDecoder.Get2(1275408909 ^ 1275463861)].ToString());

			    if (this.ddlBet.SelectedIndex <= 0 || !UsableInCompareToZero(xcurr))
                {
                    if (xfirst)
                    {
                        xst = xdr[StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866399131)].ToString();

                        xfirst = false;
                    }

                    if (xst != xdr[StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481485954)].ToString())
                        xonetype = false;

                    double xcolbuyprice = double.Parse(xdr[StringResources.StringDecoder.Get2(1891894455 << 1 ^ -510716490)].ToString());
                    double xcoltotprice = double.Parse(xdr[StringResources.StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193924766)].ToString());

                    // xcolsalbuy is the row amount minus the first price field; methods 2 to 4
                    // pass it to PCalculatorParam as the quantity to price.
                    double xcolsalbuy = xcoltotprice - xcolbuyprice;

                    double xcolbuytax = double.Parse(xdr[StringResources.StringDecoder.Get2(-1400541911 ^ -1400663393)].ToString());
                    double xcolsoldvbought = double.Parse(xdr[StringResources.StringDecoder.Get2(1473892843 ^ 1474244147)].ToString());

                    // With checkBox1 checked, both rate fields come from the alternate columns,
                    // matching the CostWithTax choice in PCalculatorParam.
                    if (this.checkBox1.Checked)
                    {
                        xcolbuytax = double.Parse(xdr[StringResources.StringDecoder.Get2(-778106205 ^ -778561963)].ToString());
                        xcolsoldvbought = double.Parse(xdr[StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077357955)].ToString());
                    }

                    // xcolbuytaxpric is the first price field times the rate, and it is added on
                    // top of the lot-based cost in methods 2 to 4.
                    double xcolbuytaxpric = xcolbuyprice*xcolbuytax;
                    double kolvespekhaevfrosh = 0;
                    double kolvtotqtprziafroosh = 0;

                    //Calculate price tax by defferent calculating method
                    switch (this.cobConverLine.SelectedIndex)
                    {
                        // Method 0 takes the rate and the total straight from the query, and
                        // method 1 uses the second rate with its own total column. Both read
                        // different columns depending on checkBox1.
                        case 0:
                            kolvespekhaevfrosh = xcolbuytax;
                            if (this.checkBox1.Checked)
                            {
                                kolvtotqtprziafroosh = double.Parse(xdr[StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811202241)].ToString());
                            }
                            else
                            {
                                kolvtotqtprziafroosh = double.Parse(xdr[StringResources.StringDecoder.Get2(unchecked(-(-18371208)) ^ 18830030)].ToString());
                            }
                            break;
                        case 1:
                            kolvespekhaevfrosh = xcolsoldvbought;
                            if (this.checkBox1.Checked)
                            {
                                kolvtotqtprziafroosh = double.Parse(xdr[StringResources.StringDecoder.Get2(580859302 ^ 580397304)].ToString());
                            }
                            else
                            {
                                kolvtotqtprziafroosh = double.Parse(xdr[StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54592602)].ToString());
                            }
                            break;
                        // Methods 2 to 4 price the quantity from purchase lots: 2 uses the
                        // weighted average, 3 takes lots from the start of the list and 4 from the
                        // end. The rate is that total divided by the row amount. When the amount
                        // is zero or negative, both stay 0.
                        case 2:
                        case 3:
                        case 4:
                            if (xcoltotprice > 0)
                            {
                                kolvtotqtprziafroosh =
                                    PCalculatorParam(int.Parse(xdr[StringResources.StringDecoder.Get2(1527906438 ^ 1527925504)].ToString()), xcolsalbuy, this.cobConverLine.SelectedIndex) +
                                    (xcolbuytaxpric);

                                kolvespekhaevfrosh =
                                    kolvtotqtprziafroosh/xcoltotprice;
                            }
                            break;
                    }

                    // Only rows with a positive amount feed the sums, so xkolprice / xkol below
                    // averages over those rows alone.
                    if (xcoltotprice > 0)
                    {
                        xkol +=
                            xcoltotprice;
                        xkolprice +=
                            kolvtotqtprziafroosh;
                    }

                    xrcounter++;

                    int j = 0;
                    // The row is filled in the fixed order of the 15 checked-list items: counter,
                    // nine fields, a sale/purchase text from a boolean field, the field compared
                    // for xonetype, the amount, the rate and the total. Adding or moving a list
                    // item needs the same change here.
                    string[] rows = new string[this.clbbaseinfofield.Items.Count];
                    rows[j++] = xrcounter.ToString();
                    rows[j++] = xdr[StringResources.StringDecoder.Get2(545814328 << 4 ^ 143079430)].ToString();
                    rows[j++] = xdr[StringResources.StringDecoder.Get2(1033048344 ^ 1033067214)].ToString();
                    rows[j++] = xdr[StringResources.StringDecoder.Get2(-832897196 >> 5 ^ -26043316)].ToString();
                    rows[j++] = xdr[StringResources.StringDecoder.Get2(-765252198 ^ -765237754)].ToString();
                    rows[j++] = xdr[StringResources.StringDecoder.Get2(1156651636 ^ 1156816422)].ToString();
                    rows[j++] = StringTools.AddHiddenChar(xdr[StringResources.StringDecoder.Get2(-215354698 ^ -215255354)].ToString());
                    rows[j++] = StringTools.AddHiddenChar(xdr[StringResources.StringDecoder.Get2(-765252198 ^ -765351452)].ToString());
                    rows[j++] = xdr[StringResources.StringDecoder.Get2(-321811407 ^ -321424637)].ToString();
                    rows[j++] = xdr[StringResources.StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104456865)].ToString();
                    if ((bool.Parse(xdr[StringResources.StringDecoder.Get2(-1868936798 >> 1 ^ -934552663)].ToString())))
                    {
                        rows[j++] = "فروش";
                    }
                    else
                    {
                        rows[j++] = "خرید";
                    }
                    rows[j++] = xdr[StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866399131)].ToString();
                    rows[j++] = Utils.ToNumberString(xcoltotprice, false);
                    // A negative amount shows a fixed text in place of the rate and total, because
                    // neither was computed for it.
                    if (xcoltotprice < 0)
                    {
                        rows[j++] = "بدون محاسبه";
                        rows[j++] = "بدون محاسبه";
                    }
                    else
                    {
                        rows[j++] = Utils.ToNumberString(kolvespekhaevfrosh, true);
                        rows[j++] = Utils.ToNumberString(kolvtotqtprziafroosh, true);
                    }
                    // Keeps only checked positions, so lines lines up with ColumnsList by index.
                    int i = 0;
                    string[] lines = new string[ColumnsList.Count];
                    for (int k = 0; k < this.clbbaseinfofield.Items.Count; k++)
                    {
                        if (this.clbbaseinfofield.GetItemChecked(k))
                        {
                            lines[i] = rows[k];
                            i++;
                        }
                    }
                    ReportRows.Add(lines);
                }
			}

            bool xsall = true;

			// The amount sum (item Count-3) is shown only when every included row shared the same
			// xst value.
			if (this.clbbaseinfofield.GetItemChecked(this.clbbaseinfofield.Items.Count-3) && xonetype)
			{
			    xsumline[1] = Utils.ToNumberString(xkol, false);
			    xsall = false;
			}

	        // The overall rate is total over amount sum. When the formatted result does not parse
	        // as an int after commas are removed, the cell shows the fixed text instead; this
	        // covers a zero amount sum, where the division gives no finite number.
	        if (this.clbbaseinfofield.GetItemChecked(this.clbbaseinfofield.Items.Count - 2))
            {
                xsumline[2] = Utils.ToNumberString(xkolprice / xkol, true);
                int xvt;
                if (!int.TryParse(xsumline[2].Replace(",", ""), out xvt))
                    xsumline[2] = "بدون محاسبه";
                xsall = false;
            }

	        if (this.clbbaseinfofield.GetItemChecked(this.clbbaseinfofield.Items.Count - 1))
	        {
	            xsumline[3] = Utils.ToNumberString(xkolprice, true);
	            xsall = false;
	        }

	        // When none of the three sum columns is checked, no sum line is passed to the table
	        // builder.
	        if (xsall)
	            xsumline = null;

			xdr.Close();
			
			DatabaseHelper.MainConnection.Close();

			this.webBrowser1.Refresh();

			// BuildTable gets the title, columns, rows, optional sum line and printedit, and its
			// HTML replaces the browser content.
			this.webBrowser1.DocumentText=Receipts.ReceiptPrinter.BuildTable(xtitle, ColumnsList, ReportRows, xsumline, printedit, null);
		}
        /// <summary>
        /// Returns the cost of a quantity (passed as pcost) of product pProduct from
        /// MyPurchasesList, using CostWithTax when checkBox1 is checked and Cost otherwise. It
        /// returns 0 for any method other than 2, 3 or 4, and when the product has no lots.
        /// </summary>
        private double PCalculatorParam(int pProduct, double pcost, int pMyCalculationTyype)
        {
            double xTotPic = 0;
            double xsumqt = 0;
            switch (pMyCalculationTyype)
            {
                // Weighted average: total cost over total quantity, times the requested quantity.
                // Example: lots 10 units costing 100 and 5 units costing 80 give 180/15 = 12 per
                // unit, so pcost 4 returns 48. A zero total quantity leaves the unit price 0.
                case 2:
                    foreach (PriceRecord xmd in this.MyPurchasesList)
                    {
                        if (xmd.ProductCode == pProduct)
                        {
                            xsumqt += xmd.Quantity; if (this.checkBox1.Checked) xTotPic += xmd.CostWithTax; else xTotPic += xmd.Cost;
                        }
                    }

                    double xpict = 0;
                    if (xsumqt != 0)
                    {
                        xpict = xTotPic / xsumqt;
                    }

                    xTotPic = xpict * pcost;
                    break;
                // Takes whole lots in list order while they fit, then a pro-rated share of the
                // next lot, and stops. Example: lots 10 costing 100 and 5 costing 80 with pcost 12
                // give 100 + 80/5 × 2 = 132. If the lots run out first, only what exists is
                // charged.
                case 3:
                    foreach (PriceRecord xeachpur in this.MyPurchasesList)
                    {
                        if (xeachpur.ProductCode == pProduct)
                        {
                            if (xsumqt + xeachpur.Quantity <= pcost)
                            {
                                xsumqt += xeachpur.Quantity; if (this.checkBox1.Checked) xTotPic += xeachpur.CostWithTax; else xTotPic += xeachpur.Cost;
                            }
                            else
                            {
                                if (this.checkBox1.Checked) xTotPic += xeachpur.CostWithTax / xeachpur.Quantity * (pcost - xsumqt); else xTotPic += xeachpur.Cost / xeachpur.Quantity * (pcost - xsumqt);
                                break;
                            }
                            if (xsumqt >= pcost)
                            {
                                break;
                            }
                        }
                    }
                    break;
                // Same as method 3 but walks the list from its last lot back to its first.
                case 4:
                    for (int xi = this.MyPurchasesList.Count - 1; xi >= 0; xi--)
                    {
                        if (this.MyPurchasesList[xi].ProductCode == pProduct)
                        {
                            if (xsumqt + this.MyPurchasesList[xi].Quantity <= pcost)
                            {
                                xsumqt += this.MyPurchasesList[xi].Quantity; if (this.checkBox1.Checked) xTotPic += this.MyPurchasesList[xi].CostWithTax; else xTotPic += this.MyPurchasesList[xi].Cost;
                            }
                            else
                            {
                                if (this.checkBox1.Checked) xTotPic += this.MyPurchasesList[xi].CostWithTax / this.MyPurchasesList[xi].Quantity * (pcost - xsumqt); else xTotPic += this.MyPurchasesList[xi].Cost / this.MyPurchasesList[xi].Quantity * (pcost - xsumqt);
                                break;
                            }
                            if (xsumqt >= pcost)
                            {
                                break;
                            }
                        }
                    }
                    break;
            }

            return xTotPic;
        }
		/// <summary>
		/// Refills the relation combo for the selected invoice: an Id 0 "all" entry first, then
		/// rows from a query with the invoice id appended, using id from column 0 and label from
		/// column 1. Selecting index 0 afterwards resets the relation filter on every invoice
		/// change.
		/// </summary>
		private void cobdoctype_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboItem xdata = (ComboItem)this.tbvoucher.SelectedItem;

			this.tbrelation.Items.Clear();

			ComboItem xdatan = new ComboItem();
			xdatan.Label = StringResources.StringDecoder.Get2(1460697061 ^ -1635370403 ^ -913224244);
            xdatan.Id = 0;

			this.tbrelation.Items.Add(xdatan); 


			Utils.OpenConnection();

			OleDbDataReader xdr = (new OleDbCommand(StringResources.StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243744429) + xdata.Id.ToString(),
				DatabaseHelper.MainConnection)).ExecuteReader();

			while (xdr.Read())
			{
				xdatan = new ComboItem();
				xdatan.Label = xdr[1].ToString();
				xdatan.Id = (int)xdr[0];
				this.tbrelation.Items.Add(xdatan);
			}
			xdr.Close();
			DatabaseHelper.MainConnection.Close();
			
			this.tbrelation.SelectedIndex = 0;
		}
		/// <summary>
		/// Wired to the print button; opens the browser's print dialog.
		/// </summary>
		private void btnPrePage_Click(object sender, System.EventArgs e)
		{
			this.webBrowser1.ShowPrintDialog();
		}

		/// <summary>
		/// Wired to the print-preview button.
		/// </summary>
		private void btnPrePrint_Click(object sender, System.EventArgs e)
		{
			this.webBrowser1.ShowPrintPreviewDialog();			
		}

		/// <summary>
		/// Wired to the page-setup button.
		/// </summary>
		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			this.webBrowser1.ShowPageSetupDialog();
		}

		/// <summary>
		/// Excel export of the last report run. It writes ColumnsList and ReportRows, not the HTML,
		/// so it reflects the columns that were checked when the report was built.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (this.webBrowser1.DocumentText=="" || this.ColumnsList.Count == 0)
			{
                MessageBoxFa.Show("هیچ اطلاعاتی برای ذخیره کردن وجود ندارد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
                Utils.ExportExcel(this.saveFileDialog1.FileName, ColumnsList, ReportRows);
            }
		}

		/// <summary>
		/// PDF export works from the rendered browser content.
		/// </summary>
		private void btnPDF_Click(object sender, System.EventArgs e)
		{
			if (this.webBrowser1.DocumentText=="")
			{
                MessageBoxFa.Show("گزارش خاصی برای سازندگی فایل PDF وجود ندارد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
				return;
			}

			Utils.ExportPdf(this.webBrowser1);
		}
        /// <summary>
        /// Shows only the input that matches the extra-filter kind: buyer combo, seller combo or
        /// free text. The report run reads the same index to decide which input to use.
        /// </summary>
        private void extrafldsel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.tbextrafld.SelectedIndex==0)
            {
                this.ecbbuyer.Visible=true;
                this.ecbseller.Visible=this.txtextrafldvalue3.Visible=false;
            }
            else if (this.tbextrafld.SelectedIndex==1)
            {
                this.ecbseller.Visible=true;
                this.ecbbuyer.Visible=this.txtextrafldvalue3.Visible=false;
            }
            else
            {
                this.txtextrafldvalue3.Visible=true;
                this.ecbbuyer.Visible=this.ecbseller.Visible=false;
            }

        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            new Help.AlgorithmHelpForm().ShowDialog();
        }

		/// <summary>
		/// Collapses or restores the left settings panel and flips the arrow icon to match.
		/// </summary>
		private void btnShoHide_Click(object sender, System.EventArgs e)
		{
			if (this.splitContainer1.Panel1Collapsed)
			{
				this.splitContainer1.Panel1Collapsed=false;
				this.splitContainer1.Panel1.Show();
				this.toolStripButton6.Image=Properties.Resources.Right_1_16;
			}
			else
			{
				this.splitContainer1.Panel1Collapsed=true;
				this.splitContainer1.Panel1.Hide();
				this.toolStripButton6.Image=Properties.Resources.Left_1_16;
			}
		}
        /// <summary>
        /// Returns true when the row should be dropped by the ddlBet filter. The value is formatted
        /// with ToNumberStringList, parsed back without commas, and negated when the input was
        /// negative. Index 1 then keeps values below zero, 2 keeps zero or below, 3 keeps exactly
        /// zero, 4 keeps zero or above and 5 keeps values above zero. Any other index returns
        /// false, so the row is kept.
        /// </summary>
        private bool UsableInCompareToZero(double avalue)
        {
            double xdv = double.Parse(Utils.ToNumberStringList(avalue,false).Replace(",",""));

            if (avalue < 0) xdv *= -1;

            if (this.ddlBet.SelectedIndex == 1)
            {
                if (!(xdv < 0)) return true;
            }
            else if (this.ddlBet.SelectedIndex == 2)
            {
                if (!(xdv <= 0)) return true;
            }
            else if (this.ddlBet.SelectedIndex == 3)
            {
                if (xdv != 0) return true;
            }
            else if (this.ddlBet.SelectedIndex == 4)
            {
                if (!(xdv >= 0)) return true;
            }
            else if (this.ddlBet.SelectedIndex == 5)
            {
                if (!(xdv > 0)) return true;
            }
            return false;
        }

        /// <summary>
        /// Hides or shows both filter toolbars together and flips the icon.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            if (this.toolStrip1.Visible)
            {
					this.toolStrip1.Visible = this.toolStrip3.Visible = false;
				this.formoption.Image = Properties.Resources.down_1_16;
			}
			else
			{
				this.toolStrip1.Visible = this.toolStrip3.Visible = true;
				this.formoption.Image = Properties.Resources.up_1_16;
			}
		}
		/// <summary>
		/// Checks every column.
		/// </summary>
		private void cmdSelAll_Click(object sender, System.EventArgs e)
		{
            for (int i = 0; i < this.clbbaseinfofield.Items.Count; i++)
            {
                this.clbbaseinfofield.SetItemChecked(i, true);
            }
		}

        /// <summary>
        /// Unchecks every column.
        /// </summary>
        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.clbbaseinfofield.Items.Count; i++)
            {
                this.clbbaseinfofield.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Default column set: everything checked except items 5 through 9.
        /// </summary>
        private void toolStripButton3_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.clbbaseinfofield.Items.Count; i++)
            {
                if ((i != 5) && (i != 6) && (i != 7) && (i != 8) && (i != 9))
                {
                    this.clbbaseinfofield.SetItemChecked(i, true);
                }
                else
                {
                    this.clbbaseinfofield.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Flips the first sort direction; the property setter updates the icon and tooltip.
        /// </summary>
        private void ascbutt1_Click(object sender, System.EventArgs e)
        {
            this.Level1Ascending = !this.Level1Ascending;
        }
        private void ascbutt2_Click(object sender, System.EventArgs e)
        {
            this.Level2Ascending = !this.Level2Ascending;
        }

        /// <summary>
        /// Saves the settings keyed by the form's Text. The sort record is inserted the first time
        /// and updated afterwards, and then the list of unchecked column labels is stored as a
        /// group. LoadSortAndShow reads both back on the next load.
        /// </summary>
        private void avaniyekhodemani_Click(object sender, System.EventArgs e)
        {
            CustomSort cs = CustomSort.Get(this.Text);
            // UseCustomShow is always saved as true, so the stored column list is applied on the
            // next load.
            CustomSort ncs = new CustomSort(0, this.Text) { Level1Name = this.cobsort1.Text, Level1Asc = this.Level1Ascending, Level2Name = this.cobsort2.Text, Level2Asc = this.Level2Ascending, UseCustomShow = true };
            if (cs == null)
            {
                ncs.ID = CustomSort.Insert(ncs);
            }
            else
            {
                ncs.ID = cs.ID;
                CustomSort.Update(ncs);
            }

            List<CustomShow> list = new List<CustomShow>();

            for (int i = 0; i < this.clbbaseinfofield.Items.Count; i++)
            {
                if (!this.clbbaseinfofield.GetItemChecked(i))
                {
                    CustomShow cf = new CustomShow() { FormName = this.Text, ColumnNameFa = (string)this.clbbaseinfofield.Items[i] };
                    list.Add(cf);
                }
            }
            CustomShow.InsertGroup(this.Text, list);

            MessageBoxFa.Show("تنظیماتی را که در بالا می بینید برای فرم در پایگاه داده ذخیره شدند . به این ترتیب دفعات بعدی که فرم اجرا شود دارای همین تنظیمات خواهد شد", "پیغام", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Maps a sort label, with any " (" suffix already removed, to its SQL field. An unknown
        /// label returns an empty string, which GetOrderBy skips.
        /// </summary>
        private string ToFieldName(string val)
        {
            string x = "";
            switch (val)
            {
                case "انبار":
                    x = "Factor.StoreID";
                    break;
                case "شاحه":
                    x = "Factor.OtherCode";
                    break;
                case "پروژه":
                    x = "Factor.FactorCode";
                    break;
                case "بارکد":
                    x = "Product.Barcode";
                    break;
                case "کد کالا":
                    x = "Code";
                    break;
                case "گروه کالا":
                    x = "Product.GroupID";
                    break;
                case "نام جنسی کالا":
                    x = "Product.Packing";
                    break;
                case "تعداد در بسته":
                    x = "Product.Unit2Rate";
                    break;
                case "تعداد کالا":
                    x = "Quantity";
                    break;
                case "میزان تخفیف":
                    x = "Factor_Item.Discount";
                    break;
                case "تاریخ فاکتور":
                    x = "Factor.UserDate";
                    break;
                case "شماره فاکتور":
                    x = "Factor.Id";
                    break;
            }
            return x;
        } 
		#endregion

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the handlers: both show buttons run
        /// btnShowRep_Click, and a tbvoucher change refills tbrelation. The order of the 15
        /// clbbaseinfofield items set here is the column order that the report run, Load and the
        /// default selection rely on. checkBox1 starts checked, so the alternate rate columns and
        /// CostWithTax are used by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductPriceReportForm));
            this.btnPageSetup = new ToolStripButton();
            this.btnPrintPreview = new ToolStripButton();
            this.btnPrint = new ToolStripButton();
            this.toolStrip2 = new ToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tbnumber = new ToolStripComboBox();
            this.btnShowRep = new ToolStripButton();
            this.btnExcel = new ToolStripButton();
            this.btnPdf = new ToolStripButton();
            this.formoption = new ToolStripButton();
            this.splitContainer1 = new SplitContainer();
            this.clbbaseinfofield = new CheckedListBox();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.pasc2 = new Button();
            this.cobsort1 = new ComboBox();
            this.cobsort2 = new ComboBox();
            this.pasc1 = new Button();
            this.lblsort = new Label();
            this.lblasc = new Label();
            this.btnShowReport = new Button();
            this.statusStrip1 = new StatusStrip();
            this.cmdSelAll = new ToolStripButton();
            this.btnDeselectAll = new ToolStripButton();
            this.btnSelectDefault = new ToolStripButton();
            this.btnSaveSettings = new ToolStripButton();
            this.webBrowser1 = new WebBrowser();
            this.saveFileDialog1 = new SaveFileDialog();
            this.toolStrip1 = new ToolStrip();
            this.lblvoucher = new ToolStripLabel();
            this.tbvoucher = new ToolStripComboBox();
            this.lblrelation = new ToolStripLabel();
            this.tbrelation = new ToolStripComboBox();
            this.tbextrafld = new ToolStripComboBox();
            this.ecbbuyer = new EasyCompletionToolStripComboBox();
            this.ecbseller = new EasyCompletionToolStripComboBox();
            this.txtextrafldvalue3 = new ToolStripTextBox();
            this.toolStrip3 = new ToolStrip();
            this.toolStripButton6 = new ToolStripButton();
            this.lblBet = new ToolStripLabel();
            this.ddlBet = new ToolStripComboBox();
            this.lblconvert = new ToolStripLabel();
            this.cobconvert = new ToolStripComboBox();
            this.lblConverLine = new ToolStripLabel();
            this.cobConverLine = new ToolStripComboBox();
            this.lblcheck = new ToolStripLabel();
            this.checkBox1 = new ToolStripCheckBox();
            this.btnHelp = new ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPageSetup
            // 
            this.btnPageSetup.Image = Properties.Resources.PrintSetup_16;
            this.btnPageSetup.ImageTransparentColor = Color.Magenta;
            this.btnPageSetup.Name = StringResources.StringDecoder.Get2(176115720 ^ 175890874);
            this.btnPageSetup.Size = new Size(101, 22);
            this.btnPageSetup.Text = StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1606277582);
            this.btnPageSetup.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Image = Properties.Resources.PrintPreview_16;
            this.btnPrintPreview.ImageTransparentColor = Color.Magenta;
            this.btnPrintPreview.Name = StringResources.StringDecoder.Get2(-1436383079 ^ -1436140613);
            this.btnPrintPreview.Size = new Size(87, 22);
            this.btnPrintPreview.Text = StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866207353);
            this.btnPrintPreview.Click += new EventHandler(this.btnPrePrint_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = Properties.Resources.Print_16;
            this.btnPrint.ImageTransparentColor = Color.Magenta;
            this.btnPrint.Name = StringResources.StringDecoder.Get2(-1730860563 ^ -1731193813);
            this.btnPrint.Size = new Size(49, 22);
            this.btnPrint.Text = StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508231758);
            this.btnPrint.Click += new EventHandler(this.btnPrePage_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257438153), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.btnPrint,
            this.btnPrintPreview,
            this.btnPageSetup,
            this.toolStripSeparator1,
            this.tbnumber,
            this.btnShowRep,
            this.btnExcel,
            this.btnPdf,
            this.formoption});
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = StringResources.StringDecoder.Get2(-299622970 ^ -299595764);
            this.toolStrip2.Size = new Size(1184, 25);
            this.toolStrip2.TabIndex = 7;
            this.toolStrip2.Text = StringResources.StringDecoder.Get2(537376840 ^ 537341314);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringResources.StringDecoder.Get2(-778106205 ^ -778306755);
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tbnumber
            // 
            this.tbnumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tbnumber.FlatStyle = FlatStyle.Standard;
            this.tbnumber.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508444376), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbnumber.Items.AddRange(new object[] {
            StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40469888),
            StringResources.StringDecoder.Get2(176115720 ^ 176125664)});
            this.tbnumber.Name = StringResources.StringDecoder.Get2(1308798499 ^ 1309118545);
            this.tbnumber.Size = new Size(75, 25);
            // 
            // btnShowRep
            // 
            this.btnShowRep.Image = Properties.Resources.Report_16;
            this.btnShowRep.ImageTransparentColor = Color.Magenta;
            this.btnShowRep.Name = StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 16171028);
            this.btnShowRep.Size = new Size(60, 22);
            this.btnShowRep.Text = StringResources.StringDecoder.Get2(1061460707 ^ 1061176583);
            this.btnShowRep.Click += new EventHandler(this.btnShowRep_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Image = Properties.Resources.Excel_16;
            this.btnExcel.ImageTransparentColor = Color.Magenta;
            this.btnExcel.Name = StringResources.StringDecoder.Get2(304955306 ^ 304713304);
            this.btnExcel.Size = new Size(102, 22);
            this.btnExcel.Text = StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -24809819);
            this.btnExcel.Click += new EventHandler(this.button1_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Image = Properties.Resources.Pdf_16;
            this.btnPdf.ImageTransparentColor = Color.Magenta;
            this.btnPdf.Name = StringResources.StringDecoder.Get2(-1730860563 ^ -1731094001);
            this.btnPdf.Size = new Size(92, 22);
            this.btnPdf.Text = StringResources.StringDecoder.Get2(720940510 ^ 721261270);
            this.btnPdf.Click += new EventHandler(this.btnPDF_Click);
            // 
            // formoption
            // 
            this.formoption.Alignment = ToolStripItemAlignment.Right;
            this.formoption.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.formoption.Image = Properties.Resources.up_1_16;
            this.formoption.ImageScaling = ToolStripItemImageScaling.None;
            this.formoption.ImageTransparentColor = Color.Magenta;
            this.formoption.Name = StringResources.StringDecoder.Get2(-1206498048 ^ -1206745236);
            this.formoption.Size = new Size(23, 22);
            this.formoption.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 75);
            this.splitContainer1.Name = StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54929372);
            this.splitContainer1.Panel1.Controls.Add(this.clbbaseinfofield);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.btnShowReport);
            this.splitContainer1.Panel1.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
            this.splitContainer1.Size = new Size(1184, 296);
            this.splitContainer1.SplitterDistance = 186;
            this.splitContainer1.TabIndex = 9;
            // 
            // clbbaseinfofield
            // 
            this.clbbaseinfofield.Dock = DockStyle.Fill;
            this.clbbaseinfofield.FormattingEnabled = true;
            this.clbbaseinfofield.Items.AddRange(new object[] {
            StringResources.StringDecoder.Get2(1891894455 << 1 ^ -511168216),
            StringResources.StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438108410),
            StringResources.StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084806497),
            StringResources.StringDecoder.Get2(48350555 ^ 48455081),
            StringResources.StringDecoder.Get2(558172860 ^ 558183066),
            StringResources.StringDecoder.Get2(-1984293461 ^ -1984429263),
            StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110305640),
            StringResources.StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438251038),
            StringResources.StringDecoder.Get2(1035180567 ^ 1035046159),
            StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 444055232),
            StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189607706),
            StringResources.StringDecoder.Get2(48350555 ^ 48364841),
            StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189277504),
            StringResources.StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243747821),
            StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811248655)});
            this.clbbaseinfofield.Location = new Point(0, 171);
            this.clbbaseinfofield.Name = StringResources.StringDecoder.Get2(969334008 ^ 969305852);
            this.clbbaseinfofield.Size = new Size(186, 103);
            this.clbbaseinfofield.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 60);
            this.groupBox1.Name = StringResources.StringDecoder.Get2(-1569888118 ^ -1569995686);
            this.groupBox1.Size = new Size(186, 111);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519602062);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.pasc2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cobsort1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cobsort2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pasc1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblsort, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblasc, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(-988135319 ^ -988134655), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.tableLayoutPanel1.Location = new Point(3, 17);
            this.tableLayoutPanel1.Margin = new Padding(1);
            this.tableLayoutPanel1.Name = StringResources.StringDecoder.Get2(564380650 ^ 564489986);
            this.tableLayoutPanel1.Padding = new Padding(0, 3, 0, 3);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new Size(180, 91);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // pasc2
            // 
            this.pasc2.Dock = DockStyle.Fill;
            this.pasc2.Image = Properties.Resources.up_1_16;
            this.pasc2.Location = new Point(1, 59);
            this.pasc2.Margin = new Padding(1);
            this.pasc2.Name = StringResources.StringDecoder.Get2(1527906438 ^ 1528081798);
            this.pasc2.Size = new Size(48, 28);
            this.pasc2.TabIndex = 32;
            this.pasc2.UseVisualStyleBackColor = true;
            this.pasc2.Click += new EventHandler(this.ascbutt2_Click);
            // 
            // cobsort1
            // 
            this.cobsort1.Dock = DockStyle.Fill;
            this.cobsort1.DropDownHeight = 300;
            this.cobsort1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobsort1.DropDownWidth = 142;
            this.cobsort1.FormattingEnabled = true;
            this.cobsort1.IntegralHeight = false;
            this.cobsort1.Location = new Point(51, 29);
            this.cobsort1.Margin = new Padding(1);
            this.cobsort1.Name = StringResources.StringDecoder.Get2(-1685278616 ^ -1685447298);
            this.cobsort1.Size = new Size(128, 22);
            this.cobsort1.TabIndex = 30;
            // 
            // cobsort2
            // 
            this.cobsort2.Dock = DockStyle.Fill;
            this.cobsort2.DropDownHeight = 300;
            this.cobsort2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobsort2.FormattingEnabled = true;
            this.cobsort2.IntegralHeight = false;
            this.cobsort2.Location = new Point(51, 59);
            this.cobsort2.Margin = new Padding(1);
            this.cobsort2.Name = StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764303958);
            this.cobsort2.Size = new Size(128, 22);
            this.cobsort2.TabIndex = 29;
            // 
            // pasc1
            // 
            this.pasc1.Dock = DockStyle.Fill;
            this.pasc1.Image = Properties.Resources.up_1_16;
            this.pasc1.Location = new Point(1, 29);
            this.pasc1.Margin = new Padding(1);
            this.pasc1.Name = StringResources.StringDecoder.Get2(-583855799 ^ -583680905);
            this.pasc1.Size = new Size(48, 28);
            this.pasc1.TabIndex = 31;
            this.pasc1.UseVisualStyleBackColor = true;
            this.pasc1.Click += new EventHandler(this.ascbutt1_Click);
            // 
            // lblsort
            // 
            this.lblsort.Dock = DockStyle.Fill;
            this.lblsort.Location = new Point(53, 3);
            this.lblsort.Name = StringResources.StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42300943);
            this.lblsort.Size = new Size(124, 25);
            this.lblsort.TabIndex = 34;
            this.lblsort.Text = StringResources.StringDecoder.Get2(-38185746 ^ -37984108);
            this.lblsort.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblasc
            // 
            this.lblasc.AutoSize = true;
            this.lblasc.Dock = DockStyle.Fill;
            this.lblasc.Location = new Point(1, 4);
            this.lblasc.Margin = new Padding(1);
            this.lblasc.Name = StringResources.StringDecoder.Get2(1579309698 ^ 1579481060);
            this.lblasc.Size = new Size(48, 23);
            this.lblasc.TabIndex = 35;
            this.lblasc.Text = StringResources.StringDecoder.Get2(1579309698 ^ 1579640334);
            this.lblasc.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnShowReport
            // 
            this.btnShowReport.Dock = DockStyle.Top;
            this.btnShowReport.Image = Properties.Resources.Report_48;
            this.btnShowReport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnShowReport.Location = new Point(0, 0);
            this.btnShowReport.Name = StringResources.StringDecoder.Get2(-914008597 ^ -914331279);
            this.btnShowReport.Size = new Size(186, 60);
            this.btnShowReport.TabIndex = 27;
            this.btnShowReport.Text = StringResources.StringDecoder.Get2(-1400541911 ^ -1400876647);
            this.btnShowReport.UseVisualStyleBackColor = true;
            this.btnShowReport.Click += new EventHandler(this.btnShowRep_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.cmdSelAll,
            this.btnDeselectAll,
            this.btnSelectDefault,
            this.btnSaveSettings});
            this.statusStrip1.Location = new Point(0, 274);
            this.statusStrip1.Name = StringResources.StringDecoder.Get2(-2025282747 ^ -2025262637);
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new Size(186, 22);
            this.statusStrip1.TabIndex = 21;
            this.statusStrip1.Text = StringResources.StringDecoder.Get2(-1868936798 >> 1 ^ -934447545);
            // 
            // cmdSelAll
            // 
            this.cmdSelAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.cmdSelAll.Image = Properties.Resources.SelectAll_16;
            this.cmdSelAll.ImageTransparentColor = Color.Magenta;
            this.cmdSelAll.Name = StringResources.StringDecoder.Get2(1555794134 ^ 1555815012);
            this.cmdSelAll.Size = new Size(23, 20);
            this.cmdSelAll.ToolTipText = StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863400381);
            this.cmdSelAll.Click += new EventHandler(this.cmdSelAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDeselectAll.Image = Properties.Resources.DeselectAll_16;
            this.btnDeselectAll.ImageTransparentColor = Color.Magenta;
            this.btnDeselectAll.Name = StringResources.StringDecoder.Get2(913758866 << 1 ^ 1827530714);
            this.btnDeselectAll.Size = new Size(23, 20);
            this.btnDeselectAll.ToolTipText = StringResources.StringDecoder.Get2(580859302 ^ 580871824);
            this.btnDeselectAll.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // btnSelectDefault
            // 
            this.btnSelectDefault.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSelectDefault.Image = Properties.Resources.SelectDefault_16;
            this.btnSelectDefault.ImageTransparentColor = Color.Magenta;
            this.btnSelectDefault.Name = StringResources.StringDecoder.Get2(1381694327 ^ 1382008767);
            this.btnSelectDefault.Size = new Size(23, 20);
            this.btnSelectDefault.ToolTipText = StringResources.StringDecoder.Get2(-1105873325 ^ -1105918741);
            this.btnSelectDefault.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Alignment = ToolStripItemAlignment.Right;
            this.btnSaveSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSaveSettings.Image = Properties.Resources.Save_16;
            this.btnSaveSettings.ImageTransparentColor = Color.Magenta;
            this.btnSaveSettings.Name = StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1409973205);
            this.btnSaveSettings.Size = new Size(23, 20);
            this.btnSaveSettings.ToolTipText = StringResources.StringDecoder.Get2(-1436383079 ^ -1436043849);
            this.btnSaveSettings.Click += new EventHandler(this.avaniyekhodemani_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = StringResources.StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792638508);
            this.webBrowser1.Size = new Size(994, 296);
            this.webBrowser1.TabIndex = 9;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = StringResources.StringDecoder.Get2(-1218831053 ^ -1218500997);
            this.saveFileDialog1.Filter = StringResources.StringDecoder.Get2(1813535847 ^ 1813568071);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828998659), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.lblvoucher,
            this.tbvoucher,
            this.lblrelation,
            this.tbrelation,
            this.tbextrafld,
            this.ecbbuyer,
            this.ecbseller,
            this.txtextrafldvalue3});
            this.toolStrip1.Location = new Point(0, 25);
            this.toolStrip1.Name = StringResources.StringDecoder.Get2(-1730860563 ^ -1731081761);
            this.toolStrip1.Size = new Size(1184, 25);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = StringResources.StringDecoder.Get2(-321811407 ^ -321557501);
            // 
            // lblvoucher
            // 
            this.lblvoucher.Name = StringResources.StringDecoder.Get2(-1423258344 << 6 ^ -893934006);
            this.lblvoucher.Size = new Size(33, 22);
            this.lblvoucher.Text = StringResources.StringDecoder.Get2(1275408909 ^ 1275189641);
            // 
            // tbvoucher
            // 
            this.tbvoucher.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tbvoucher.FlatStyle = FlatStyle.Standard;
            this.tbvoucher.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481471504), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbvoucher.Name = StringResources.StringDecoder.Get2(969334008 ^ 969005122);
            this.tbvoucher.Size = new Size(120, 25);
            this.tbvoucher.SelectedIndexChanged += new EventHandler(this.cobdoctype_SelectedIndexChanged);
            // 
            // lblrelation
            // 
            this.lblrelation.Name = StringResources.StringDecoder.Get2(825172446 ^ 824951064);
            this.lblrelation.Size = new Size(45, 22);
            this.lblrelation.Text = StringResources.StringDecoder.Get2(564380650 ^ 564591658);
            // 
            // tbrelation
            // 
            this.tbrelation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tbrelation.FlatStyle = FlatStyle.Standard;
            this.tbrelation.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(564380650 ^ 564379778), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbrelation.Name = StringResources.StringDecoder.Get2(-1569888118 ^ -1570083748);
            this.tbrelation.Size = new Size(120, 25);
            // 
            // tbextrafld
            // 
            this.tbextrafld.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tbextrafld.FlatStyle = FlatStyle.Standard;
            this.tbextrafld.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(-1436383079 ^ -1436382223), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbextrafld.Items.AddRange(new object[] {
            StringResources.StringDecoder.Get2(unchecked(-(575268988)) ^ -575461280),
            StringResources.StringDecoder.Get2(20894861 >> 2 ^ 4885209),
            StringResources.StringDecoder.Get2(774274464 ^ 774061492)});
            this.tbextrafld.Name = StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075694972);
            this.tbextrafld.Size = new Size(100, 25);
            this.tbextrafld.SelectedIndexChanged += new EventHandler(this.extrafldsel_SelectedIndexChanged);
            // 
            // ecbbuyer
            // 
            this.ecbbuyer.DropDownHeight = 300;
            this.ecbbuyer.DropDownWidth = 350;
            this.ecbbuyer.FlatStyle = FlatStyle.Standard;
            this.ecbbuyer.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(-795374883 ^ -795375179), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ecbbuyer.HighlightMatches = false;
            this.ecbbuyer.IntegralHeight = false;
            this.ecbbuyer.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.ecbbuyer.Name = StringResources.StringDecoder.Get2(168982294 ^ 168961916);
            this.ecbbuyer.Size = new Size(225, 25);
            // 
            // ecbseller
            // 
            this.ecbseller.DropDownHeight = 300;
            this.ecbseller.DropDownWidth = 350;
            this.ecbseller.FlatStyle = FlatStyle.Standard;
            this.ecbseller.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(1655987254 ^ 1655988062), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ecbseller.HighlightMatches = false;
            this.ecbseller.IntegralHeight = false;
            this.ecbseller.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.ecbseller.Name = StringResources.StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42375945);
            this.ecbseller.Size = new Size(225, 25);
            this.ecbseller.Visible = false;
            // 
            // txtextrafldvalue3
            // 
            this.txtextrafldvalue3.BorderStyle = BorderStyle.FixedSingle;
            this.txtextrafldvalue3.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(340096699 ^ 340096467), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtextrafldvalue3.Name = StringResources.StringDecoder.Get2(1275408909 ^ 1275187831);
            this.txtextrafldvalue3.Size = new Size(225, 25);
            this.txtextrafldvalue3.Visible = false;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075351088), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip3.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton6,
            this.lblBet,
            this.ddlBet,
            this.lblconvert,
            this.cobconvert,
            this.lblConverLine,
            this.cobConverLine,
            this.lblcheck,
            this.checkBox1,
            this.btnHelp});
            this.toolStrip3.Location = new Point(0, 50);
            this.toolStrip3.Name = StringResources.StringDecoder.Get2(unchecked(-(575268988)) ^ -575461162);
            this.toolStrip3.Size = new Size(1184, 25);
            this.toolStrip3.TabIndex = 14;
            this.toolStrip3.Text = StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314731331);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = Properties.Resources.Right_1_16;
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1646841185);
            this.toolStripButton6.Size = new Size(23, 22);
            this.toolStripButton6.Click += new EventHandler(this.btnShoHide_Click);
            // 
            // lblBet
            // 
            this.lblBet.Name = StringResources.StringDecoder.Get2(-1300382216 ^ -1300557694);
            this.lblBet.Size = new Size(51, 22);
            this.lblBet.Text = StringResources.StringDecoder.Get2(-1105873325 ^ -1106070851);
            // 
            // ddlBet
            // 
            this.ddlBet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlBet.FlatStyle = FlatStyle.Standard;
            this.ddlBet.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(-299622970 ^ -299622738), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ddlBet.Items.AddRange(new object[] {
            StringResources.StringDecoder.Get2(537376840 ^ 536919368),
            StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811208331),
            StringResources.StringDecoder.Get2(483099668 ^ 483164476),
            StringResources.StringDecoder.Get2(788054975 ^ 788514547),
            StringResources.StringDecoder.Get2(unchecked(-(-18371208)) ^ 18831328),
            StringResources.StringDecoder.Get2(483099668 ^ 483164568)});
            this.ddlBet.Name = StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863053553);
            this.ddlBet.Size = new Size(120, 25);
            // 
            // lblconvert
            // 
            this.lblconvert.Name = StringResources.StringDecoder.Get2(1381694327 ^ 1382008333);
            this.lblconvert.Size = new Size(46, 22);
            this.lblconvert.Text = StringResources.StringDecoder.Get2(1061460707 ^ 1061396259);
            // 
            // cobconvert
            // 
            this.cobconvert.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobconvert.FlatStyle = FlatStyle.Standard;
            this.cobconvert.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764723224), 8.25F);
            this.cobconvert.Items.AddRange(new object[] {
            StringResources.StringDecoder.Get2(774274464 ^ 773945504),
            StringResources.StringDecoder.Get2(997024041 ^ 996908735),
            StringResources.StringDecoder.Get2(1579309698 ^ 1579507538)});
            this.cobconvert.Name = StringResources.StringDecoder.Get2(~-837411601 ^ 837740274);
            this.cobconvert.Size = new Size(75, 25);
            // 
            // lblConverLine
            // 
            this.lblConverLine.Name = StringResources.StringDecoder.Get2(-321811407 ^ -321557221);
            this.lblConverLine.Size = new Size(92, 22);
            this.lblConverLine.Text = StringResources.StringDecoder.Get2(102974910 ^ 103045200);
            // 
            // cobConverLine
            // 
            this.cobConverLine.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobConverLine.FlatStyle = FlatStyle.Standard;
            this.cobConverLine.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104302235), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cobConverLine.Items.AddRange(new object[] {
            StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -24687091),
            StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028663634),
            StringResources.StringDecoder.Get2(-1868936798 >> 1 ^ -934659397),
            StringResources.StringDecoder.Get2(-1857935498 ^ -1857734162),
            StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741244630)});
            this.cobConverLine.Name = StringResources.StringDecoder.Get2(-1773599382 ^ -1773265986);
            this.cobConverLine.Size = new Size(150, 25);
            // 
            // lblcheck
            // 
            this.lblcheck.Name = StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1202164735);
            this.lblcheck.Size = new Size(11, 22);
            this.lblcheck.Text = StringResources.StringDecoder.Get2(483099668 ^ 483109976);
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = Color.Transparent;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Font = new System.Drawing.Font(StringResources.StringDecoder.Get2(unchecked(-(434801405)) ^ -434801045), 9F);
            this.checkBox1.Name = StringResources.StringDecoder.Get2(-145329897 << 2 ^ -580986196);
            this.checkBox1.Size = new Size(83, 22);
            this.checkBox1.Text = StringResources.StringDecoder.Get2(-939854242 ^ -939660972);
            // 
            // btnHelp
            // 
            this.btnHelp.Alignment = ToolStripItemAlignment.Right;
            this.btnHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnHelp.Image = Properties.Resources.info_16;
            this.btnHelp.ImageTransparentColor = Color.Magenta;
            this.btnHelp.Name = StringResources.StringDecoder.Get2(-303464120 ^ -303221492);
            this.btnHelp.Size = new Size(23, 22);
            this.btnHelp.Text = StringResources.StringDecoder.Get2(961487082 ^ 961036238);
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // ProductPriceReportForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1184, 371);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip3);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717552429))));
            this.Name = StringResources.StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912789868);
            this.Text = StringResources.StringDecoder.Get2(1381694327 ^ 1381558789);
            this.Load += new EventHandler(this.FormMain_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
