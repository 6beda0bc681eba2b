using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor;

namespace EasyFactor.Factor
{
    public partial class FactorListForm
    {
        /// <summary>
        /// The list window's controls (the fields are declared in the form's other part): the search and date bar,
        /// the command bar, the invoice list with its fifteen columns and the status bar.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            iconList = new ImageList(components);

            factorListView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, SmallImageList = iconList, RightToLeftLayout = true };
            string[] headers = { "", "سند", "تاریخ", "مشتری", "شماره", "مبلغ", "جمع تخفیف", "کالامالیات کالا", "عوارض", "توضیحات", "کالامالیات", "خالص فاکتور (تومان)", "تخفیف", "سرجمع فروش", "هزینه متفرقه یا حقوق" };
            ColumnHeader[] columns = { codeColumn = new ColumnHeader(), titleColumn = new ColumnHeader(), dateColumn = new ColumnHeader(), numberColumn = new ColumnHeader(),
                amountColumn = new ColumnHeader(), priceColumn = new ColumnHeader(), discountColumn = new ColumnHeader(), vatColumn = new ColumnHeader(), quantityColumn = new ColumnHeader(),
                descriptionColumn = new ColumnHeader(), noteColumn = new ColumnHeader(), totalColumn = new ColumnHeader(), balanceColumn = new ColumnHeader(), statusColumn = new ColumnHeader(),
                warehouseColumn = new ColumnHeader() };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Text = headers[i];
                columns[i].Width = i == 0 ? 24 : 100;
            }
            factorListView.Columns.AddRange(columns);
            factorListView.SelectedIndexChanged += UpdateButtonStates;
            factorListView.ColumnClick += SortListByColumn;
            factorListView.DoubleClick += EditDocument;

            mainToolStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            filterLabel = new ToolStripLabel("جستجو:");
            searchTextBox = new ToolStripTextBox { Width = 150 };
            searchTextBox.TextChanged += RefreshListIfWithinLimit;
            refreshButton = new ToolStripButton("نمایش (F5)");
            refreshButton.Click += ClearSearchText;
            fromDateLabel = new ToolStripLabel("از تاریخ:");
            FromDatePicker = new ToolStripEasyDateTime { AutoSize = false, Width = 90 };
            toDateLabel = new ToolStripLabel("تا تاریخ:");
            ToDatePicker = new ToolStripEasyDateTime { AutoSize = false, Width = 90 };
            datePeriodComboBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            datePeriodComboBox.Items.AddRange(new object[] { "دوره دلخواه", "امروز", "هفته جاری", "ماه جاری", "سال جاری", "از تاریخ", "تا تاریخ", "همه" });
            datePeriodComboBox.SelectedIndexChanged += SetDatesFromPeriod;
            TypeFilterComboBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            TypeFilterComboBox.Items.AddRange(new object[] { "همه", "تسویه شده", "تسویه نشده" });
            SearchLimitLabel = new ToolStripLabel("تعداد زیاد است: برای جستجو دکمه جستجو را بزنید") { Visible = false };
            ShowAllButton = new ToolStripButton("جستجو") { Visible = false };
            ShowAllButton.Click += OnRefreshClick;
            toggleToolStripButton = new ToolStripButton { Image = Properties.Resources.up_1_16, ToolTipText = "نمایش نوار ابزار" };
            toggleToolStripButton.Click += ToggleToolStrip;
            closeButton = new ToolStripButton("بستن");
            closeButton.Click += (s, e) => Close();
            mainToolStrip.Items.AddRange(new ToolStripItem[] { filterLabel, searchTextBox, refreshButton, new ToolStripSeparator(), fromDateLabel, FromDatePicker, toDateLabel, ToDatePicker,
                datePeriodComboBox, TypeFilterComboBox, SearchLimitLabel, ShowAllButton, toggleToolStripButton, closeButton });

            imageToolStrip = new ToolStrip { Dock = DockStyle.Top, ImageScalingSize = new Size(48, 48) };
            newButton = Command("جدید (Ctrl+N)", Properties.Resources.FolderAdd_48, AddDocument);
            editButton = Command("ویرایش (Ctrl+E)", Properties.Resources.FolderEdit_48, EditDocument);
            copyButton = Command("کپی (Ctrl+C)", Properties.Resources.FolderAdd_48, CopyDocument);
            deleteButton = Command("حذف (Ctrl+D)", Properties.Resources.FolderDelete_48, DeleteSelectedDocuments);
            PrintButton = Command("چاپ (Ctrl+P)", Properties.Resources.FolderPrint_48, PrintDocument);
            printSlipButton = Command("چاپ فیش (Ctrl+Q)", Properties.Resources.FolderPrint_48, PrintDocumentCopy);
            printOfficialButton = Command("چاپ رسمی (Ctrl+R)", Properties.Resources.FolderPrint_48, PrintDocumentAlternate);
            accountsButton = Command("تنظیمات چاپ (Ctrl+S)", Properties.Resources.FolderInfo_48, OpenPrintSettings);
            smsButton = Command("پیامک (Ctrl+M)", Properties.Resources.FolderInfo_48, OnSendSmsClick);
            starButton = Command("ستاره", Properties.Resources.FolderInfo_48, ToggleSelectedFlag);
            profitButton = Command("سود فروش (Ctrl+G)", Properties.Resources.FolderInfo_48, ShowProfitSellReport);
            postPrintButton = Command("چاپ پستی (Ctrl+V)", Properties.Resources.FolderPrint_48, OpenPostPrint);
            storeExitButton = Command("حواله انبار (Ctrl+Y)", Properties.Resources.FolderDown_48, OnConvertDetailsClick);
            deleteSheetButton = Command("حذف برگه (Ctrl+T)", Properties.Resources.FolderCancel_48, OnDeleteFactorClick);
            settleButton = Command("تسویه (Ctrl+O)", Properties.Resources.FolderInfo_48, OnPlaceholderClick);
            expenseButton = Command("هزینه (Ctrl+T)", Properties.Resources.FolderInfo_48, ReservedShortcutAction);
            extraButton = Command("تنظیمات نمایش", Properties.Resources.FolderInfo_48, ApplyCustomColumnSettings);
            imageToolStrip.Items.AddRange(new ToolStripItem[] { newButton, editButton, copyButton, deleteButton, PrintButton, printSlipButton, printOfficialButton, accountsButton,
                smsButton, starButton, profitButton, postPrintButton, storeExitButton, deleteSheetButton, settleButton, expenseButton, extraButton });

            statusStrip = new StatusStrip();
            recordCountLabel = new ToolStripStatusLabel("تعداد:");
            CountLabel = new ToolStripStatusLabel("0");
            TotalLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleRight };
            statusLabel = new ToolStripStatusLabel("پهنای ستون ها") { IsLink = true };
            statusLabel.Click += AutoSizeColumns;
            statusStrip.Items.AddRange(new ToolStripItem[] { recordCountLabel, CountLabel, TotalLabel, statusLabel });

            Controls.Add(factorListView);
            Controls.Add(imageToolStrip);
            Controls.Add(mainToolStrip);
            Controls.Add(statusStrip);
            ClientSize = new Size(1000, 560);
            KeyPreview = true;
            KeyDown += HandleShortcutKeys;
            Load += OnFormLoad;
            Name = "FactorListForm";
            Text = "لیست فاکتورها";
        }

        private static ToolStripButton Command(string text, Image image, EventHandler click)
        {
            var button = new ToolStripButton(text, image, click) { TextImageRelation = TextImageRelation.ImageAboveText };
            return button;
        }

        private void OnSellFactorToolClick(object sender, EventArgs e)
        {
            ShowProfitSellReport(sender, e);
        }

        private void OnDeliveryClick(object sender, EventArgs e)
        {
            OpenPostPrint(sender, e);
        }

        /// <summary>The store exit document of the selected invoice, from its items (store editions, SaveFactorToStore).</summary>
        private void OnConvertDetailsClick(object sender, EventArgs e)
        {
            ValdaLor.Code.Utils.OpenConnection();
            SaveFactorToStore();
            DataAccess.DatabaseHelper.MainConnection.Close();
        }
    }
}
