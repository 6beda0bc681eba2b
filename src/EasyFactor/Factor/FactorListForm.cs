/*
 * Lists invoices of one document type chosen at construction, shaping the window title, icon,
 * column headers and toolbar buttons to that type, to the selected software edition and to the
 * current user's access rights. The constructor applies the per-type look and permission checks.
 * The load handler then sets a date range from seven days ago to today, removes columns that the
 * edition or a saved display setting excludes, records the remaining column titles and loads the
 * items. Saved display and sort settings are both looked up by the window title, so the title set
 * in the constructor must already be in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Forms;
using ValdaLor.Code;
using ValdaLor.Classes;
using DataAccess;
using Setup;
using Constants = ValdaLor.Classes.Constants;

namespace EasyFactor.Factor
{
    public partial class FactorListForm : LocalForm
    {
        #region MEMBERS
        /// <summary>
        /// Permission set for the list as a whole, chosen at the end of the constructor:
        /// "&lt;accessTag&gt;Factor", or "PreSellFactor" for pre-sale sheets.
        /// </summary>
        private UserAccess currentAccess;
        private double TotalAmount;
        private System.ComponentModel.IContainer components;
        private ColumnHeader codeColumn;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel recordCountLabel;
        private ToolStripStatusLabel CountLabel;
        private ColumnHeader titleColumn;
        private ColumnHeader numberColumn;
        private ToolStripTextBox searchTextBox;
        private ToolStrip mainToolStrip;
        private ToolStripLabel filterLabel;
        private ToolStripButton refreshButton;
        private ColumnHeader amountColumn;
        private ColumnHeader statusColumn;
        private ToolStrip imageToolStrip;
        private ToolStripButton newButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ListView factorListView;
        private ToolStripButton copyButton;
        private ColumnHeader dateColumn;
        private ColumnHeader descriptionColumn;
        private ColumnHeader warehouseColumn;
        private ToolStripLabel fromDateLabel;
        private ToolStripLabel toDateLabel;
        private ToolStripLabel sortLabel;
        private ToolStripComboBox datePeriodComboBox;
        private ColumnHeader totalColumn;
        private ColumnHeader noteColumn;
        private ToolStripButton smsButton;
        private ToolStripEasyDateTime FromDatePicker;
        private ToolStripEasyDateTime ToDatePicker;
        private ToolStripButton accountsButton;
        private ColumnHeader balanceColumn;
        private ToolStripButton expenseButton;
        private ToolStripButton starButton;
        private ToolStripStatusLabel statusLabel;
        private ToolStripStatusLabel TotalLabel;
        private ToolStripButton printOfficialButton;
        private ToolStripButton PrintButton;
        private ToolStripButton settleButton;
        private ToolStripButton deleteSheetButton;
        private ToolStripButton ShowAllButton;
        private ToolStripLabel SearchLimitLabel;
        private ToolStripButton profitButton;
        private ToolStripButton toggleToolStripButton;
        private ToolStripButton extraButton;
        private ToolStripButton storeExitButton;
        private ToolStripButton postPrintButton;
        private ColumnHeader quantityColumn;
        private ColumnHeader priceColumn;
        private ColumnHeader discountColumn;
        private ImageList iconList;
        private ColumnHeader vatColumn;
        private ToolStripButton printSlipButton;
        private ToolStripComboBox TypeFilterComboBox;
        private ToolStripButton closeButton;
        /// <summary>
        /// Rows held by the form, separate from what the list view currently shows.
        /// </summary>
        private List<ListViewItem> LoadedItems = new List<ListViewItem>();
        /// <summary>
        /// Filled once in OnFormLoad with every non-empty header after tax-text substitution,
        /// including columns that saved display settings later remove.
        /// </summary>
        private List<string> columnTitles = new List<string>();
        /// <summary>
        /// Replaced by the constructor argument; Factor has no case in the constructor's switch, so
        /// for it the designer's title, icon and buttons stay unchanged.
        /// </summary>
        private DocTypes documentType = DocTypes.Factor;
        /// <summary>
        /// Prefix joined with "Factor" to form the permission tag; each switch case overwrites it.
        /// </summary>
        private string accessTag = "Sell";
        private List<SMSMessage> smsMessages = new List<SMSMessage>();
        #endregion MEMBERS
        #region OPERATIONS
        /// <summary>
        /// Configures the form for the given document type. Column indices used here are the
        /// designer positions, which hold only because OnFormLoad has not yet removed any column.
        /// </summary>
        public FactorListForm(DocTypes fm)
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            // A toolbar image size setting of 1 selects the alternate toolbar images; the per-type
            // cases below apply the same check to the images they set.
            if (Utils.DisplayData.ToolbarImageSize == 1) ControlTools.SetToolStripImage(this.imageToolStrip);
            documentType = fm;
            switch (documentType)
            {
                case DocTypes.BuyFactor:
                    this.Text = "لیست فاکتورهای خرید";
                    // The chained assignment sets all three properties to false, so
                    // storeExitButton is disabled here but stays visible unless the access checks
                    // below hide it.
                    this.profitButton.Enabled = this.storeExitButton.Enabled = this.profitButton.Visible = false;
                    this.deleteSheetButton.Enabled = this.deleteSheetButton.Visible = false;
                    this.postPrintButton.Enabled = this.postPrintButton.Visible = false;
                    accessTag = "Buy";
                    // Relabels the party column and the total column for purchases.
                    this.factorListView.Columns[3].Text = "طرف حسابی";
                    this.factorListView.Columns[13].Text = "سرجمع خرید";
                    this.Icon = Properties.Resources.down_48;
                    this.expenseButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        this.expenseButton.Image = Properties.Resources.Down_16;
                    // These checks use the type's own permission tag, not accessTag, so they
                    // decide the store-exit and expense buttons apart from currentAccess.
                    if (!UserAccess.GetFromTag("BuyFactor").HasAccess(AccessRules.View, false))
                        this.storeExitButton.Visible = this.storeExitButton.Enabled = false;
                    if (!UserAccess.GetFromTag("BuyFactor").HasAccess(AccessRules.Add, false))
                        this.expenseButton.Visible = this.expenseButton.Enabled = false;
                    break;
                case DocTypes.SellFactor:
                    this.Text = "لیست فاکتورهای فروش";
                    this.deleteSheetButton.Enabled = this.deleteSheetButton.Visible = false;
                    accessTag = "Sell";
                    this.Icon = Properties.Resources.up_48;
                    this.storeExitButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        this.storeExitButton.Image = Properties.Resources.Down_16;
                    if (!UserAccess.GetFromTag("SellFactor").HasAccess(AccessRules.View, false))
                        this.storeExitButton.Visible = this.storeExitButton.Enabled = false;
                    if (!UserAccess.GetFromTag("SellFactor").HasAccess(AccessRules.Add, false))
                        this.expenseButton.Visible = this.expenseButton.Enabled = false;
                    break;
                case DocTypes.ReturnFactor:
                    this.Text = "لیست برگشت از فروش";
                    this.profitButton.Enabled = this.storeExitButton.Enabled = this.profitButton.Visible = false;
                    this.deleteSheetButton.Enabled = this.deleteSheetButton.Visible = false;
                    this.postPrintButton.Enabled = this.postPrintButton.Visible = false;
                    // With this prefix, currentAccess for this type is read from
                    // "ReturnBuyFactor".
                    accessTag = "ReturnBuy";
                    factorListView.Columns[3].Text = "مشتری";
                    this.Icon = Properties.Resources.up_48;
                    this.storeExitButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        this.storeExitButton.Image = Properties.Resources.Down_16;
                    if (!UserAccess.GetFromTag("ReturnBuy").HasAccess(AccessRules.View, false))
                        this.storeExitButton.Visible = this.storeExitButton.Enabled = false;
                    if (!UserAccess.GetFromTag("ReturnBuy").HasAccess(AccessRules.Add, false))
                        this.expenseButton.Visible = this.expenseButton.Enabled = false;
                    break;
                case DocTypes.BackFactor:
                    this.Text = "لیست برگشت از خرید";
                    this.profitButton.Enabled = this.storeExitButton.Enabled = this.profitButton.Visible = false;
                    this.deleteSheetButton.Enabled = this.deleteSheetButton.Visible = false;
                    this.postPrintButton.Enabled = this.postPrintButton.Visible = false;
                    // With this prefix, currentAccess for this type is read from
                    // "ReturnSellFactor".
                    accessTag = "ReturnSell";
                    factorListView.Columns[13].Text = "سرجمع برگشت از خرید";
                    this.Icon = Properties.Resources.down_48;
                    this.expenseButton.Image = Properties.Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                        this.expenseButton.Image = Properties.Resources.Down_16;
                    if (!UserAccess.GetFromTag("ReturnSell").HasAccess(AccessRules.View, false))
                        this.storeExitButton.Visible = this.storeExitButton.Enabled = false;
                    if (!UserAccess.GetFromTag("ReturnSell").HasAccess(AccessRules.Add, false))
                        this.expenseButton.Visible = this.expenseButton.Enabled = false;
                    break;
                case DocTypes.PreSellFactor:
                    this.Text = "لیست برگه های فروش";
                    // Pre-sale sheets hide every settlement, store, profit and post-print action;
                    // only list, edit and print controls remain.
                    this.expenseButton.Enabled = this.expenseButton.Visible = false;
                    this.profitButton.Enabled = this.storeExitButton.Enabled = this.profitButton.Visible = false;
                    this.settleButton.Enabled = this.settleButton.Visible = false;
                    this.postPrintButton.Enabled = this.postPrintButton.Visible = false;
                    this.storeExitButton.Enabled = this.storeExitButton.Visible = false;
                    accessTag = "Sell";
                    this.Icon = Properties.Resources.Up_Orange_48;
                    break;
            }
            // Computed after the switch so that accessTag already holds the type's prefix.
            currentAccess = UserAccess.GetFromTag(accessTag + "Factor");
            if (documentType == DocTypes.PreSellFactor)
                currentAccess = UserAccess.GetFromTag("PreSellFactor");
            // The accounts button depends on the separate "Balance" permission, whatever the
            // document type.
            if (!UserAccess.GetFromTag("Balance").HasAccess(AccessRules.View, false))
                this.accountsButton.Visible = this.accountsButton.Enabled = false;
            // Post-print needs View on the list's own tag; for pre-sale sheets this tag is
            // "SellFactor", but the button is already hidden above.
            if (!UserAccess.GetFromTag(accessTag + "Factor").HasAccess(AccessRules.View, false))
                this.postPrintButton.Visible = this.postPrintButton.Enabled = false;
        }

        /// <summary>
        /// Prepares filters and columns, then loads the rows; columns must be final before
        /// LoadItems fills them.
        /// </summary>
        void OnFormLoad(object sender, EventArgs e)
        {
            // Registers the star image under a key so rows can refer to it by name.
            this.iconList.Images.Add("Star", Properties.Resources.star);
            // The chained assignment selects the first entry in both combo boxes.
            this.datePeriodComboBox.SelectedIndex = this.TypeFilterComboBox.SelectedIndex = 0;
            this.FromDatePicker.Value = DateTime.Today.AddDays(-7);
            this.ToDatePicker.Value = DateTime.Today;
            // A date language setting of 1 turns off the Persian calendar format in both pickers.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                this.FromDatePicker.UsePersianFormat = this.ToDatePicker.UsePersianFormat = false;
            }
            Utils.EditListViewCurrency(ref factorListView);
            // Column 14 is removed before column 13. In the reverse order, index 14 would point at
            // what was originally column 15.
            if ((documentType == DocTypes.PreSellFactor) || ((AppConfiguration.SelectedSoftware != Constants.Softwares.AccountingPlus) && (AppConfiguration.SelectedSoftware != Constants.Softwares.AS)))
            {
                factorListView.Columns.RemoveAt(14);
                this.expenseButton.Visible = this.expenseButton.Enabled = false;
            }
            // The settlement total column and its buttons are dropped for pre-sale sheets and for
            // the editions listed.
            if ((documentType == DocTypes.PreSellFactor) || (AppConfiguration.SelectedSoftware == Constants.Softwares.Factor)
                || (AppConfiguration.SelectedSoftware == Constants.Softwares.Asset) || (AppConfiguration.SelectedSoftware == Constants.Softwares.Taxpayer))
            {
                factorListView.Columns.RemoveAt(13);
                this.settleButton.Visible = this.settleButton.Enabled = false;
                this.storeExitButton.Visible = this.storeExitButton.Enabled = false;
            }
            if (AppConfiguration.SelectedSoftware == Constants.Softwares.Taxpayer)
                this.postPrintButton.Enabled = this.postPrintButton.Visible = false;
            // Headers with empty text are skipped and never enter columnTitles.
            for (int i = 0; i < factorListView.Columns.Count; i++)
            {
                if (factorListView.Columns[i].Text != "")
                {
                    // Each header containing the tax placeholder word is rewritten with the
                    // configured tax label before it is recorded.
                    factorListView.Columns[i].Text = factorListView.Columns[i].Text.Replace("کالامالیات", Utils.DisplayData.TaxText);
                    columnTitles.Add(factorListView.Columns[i].Text);
                }
            }
            // The connection is opened only for the display-settings read and closed right after.
            Utils.OpenConnection();
            // Display settings are keyed by the window title, so each document type keeps its own
            // column visibility.
            List<CustomShow> cs = CustomShow.GetList(this.Text);
            DatabaseHelper.MainConnection.Close();
            // Walks backwards so that removing a column does not shift the indices still to be
            // visited. The loop stops at index 1, so the first column is never removed. A column
            // is dropped only when a saved entry with the same title has FieldShow false.
            for (int i = factorListView.Columns.Count - 1; i >= 1; i--)
                if (cs.FindIndex(_cs => _cs.ColumnNameFa == factorListView.Columns[i].Text && _cs.FieldShow == false) >= 0)
                    factorListView.Columns.RemoveAt(i);
            LoadItems();
        }

        /// <summary>
        /// Builds an ORDER BY clause from the two saved sort levels for this window title. The
        /// result is an empty string when neither level maps to a field, and otherwise starts with
        /// a space so it can be appended to a query.
        /// </summary>
        private string BuildSortExpression()
        {
            CustomSort cs = CustomSort.Get(this.Text);
            string n1 = cs.Level1Name;
            string n2 = cs.Level2Name;
            // A colon at position 0 or no colon leaves the name as is. Otherwise the colon and the
            // character before it are cut: "Date :" has its colon at 5, and Substring(0, 4) gives
            // "Date".
            int i = n1.IndexOf(":");
            if (i > 0)
                n1 = n1.Substring(0, i - 1);
            i = n2.IndexOf(":");
            if (i > 0)
                n2 = n2.Substring(0, i - 1);
            string r1 = rName(n1);
            string r2 = rName(n2);
            // When neither level resolves, no clause is added, so the query keeps its own order.
            if ((r1 == "") && (r2 == ""))
                return "";
            // Example: if the two levels resolve to "A" and "B", with level 1 descending and level
            // 2 ascending, the result is " Order By A DESC , B".
            string OD = " Order By ";
            if (r1 != "")
            {
                OD += r1;
                if (!cs.Level1Asc)
                    OD += " DESC";
            }
            // The separator is added only when both levels are present, so a single level yields
            // no stray comma.
            if ((r1 != "") && (r2 != ""))
                OD += " , ";
            if (r2 != "")
            {
                OD += r2;
                if (!cs.Level2Asc)
                    OD += " DESC";
            }
            return OD;
        }
        #endregion OPERATIONS
    }
}
