namespace EasyFactor
{
    public partial class MainForm : ValdaLor.Forms.LocalForm
    {
        private System.Windows.Forms.ToolStripButton tsbtnBack;
        private System.Windows.Forms.ToolStripButton tsbtnWarehouseRecipt;
        private System.Windows.Forms.ToolStripButton tsbtnWarehouseDelivery;
        private System.Windows.Forms.ToolStripMenuItem tsmnuProduct;
        private System.Windows.Forms.ToolStripMenuItem tsmnuUser;
        private System.Windows.Forms.ToolStripMenuItem tsmnuPOSDevice;
        private System.Windows.Forms.ToolStripMenuItem tsmnuSignOut;
        private System.Windows.Forms.ToolStripMenuItem tsmnuActionOther;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportSaleFactorDaily;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportSaleFactorRange;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportPaymentDaily;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportPaymentRange;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportStatementRange;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportPrintInvoice;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReceiptList;
        private System.Windows.Forms.ToolStripMenuItem tsmnuOptions2;
        private System.Windows.Forms.ToolStripMenuItem tsmnuOptions3;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportSaleDaily;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportSaleRange;
        private System.Windows.Forms.ToolStripMenuItem tsmnuWarehouse;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReport4;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReport5;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReport6;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReport7;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReport8;
        private System.Windows.Forms.ToolStripMenuItem tsmnuWarehouseMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportWarehouseDelivery;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportWarehouseInventory;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportWarehouseReceipt;
        private System.Windows.Forms.ToolStripMenuItem tsmnuWarehouseShipping;
        private System.Windows.Forms.ToolStripMenuItem tsmnuWarehouse5;
        private System.Windows.Forms.ToolStripMenuItem tsmnuWarehouse6;
        private System.Windows.Forms.ToolStripMenuItem tsmnuPhoneBook;
        private System.Windows.Forms.ToolStripMenuItem tsmnuSms;
        private System.Windows.Forms.ToolStripMenuItem tsmnuCalc;
        private System.Windows.Forms.ToolStripMenuItem tsmnuPcPos;
        private System.Windows.Forms.ToolStripMenuItem tsmnuUtilities;
        private System.Windows.Forms.ToolStripMenuItem tsmnuDownload;
        private System.Windows.Forms.ToolStripMenuItem tsmnuGameClub;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAccounting3;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAccounting7;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAbout2;
        private System.Windows.Forms.ToolStripMenuItem tsmnuHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmnuSupport;
        private System.Windows.Forms.ToolStripMenuItem mnuActionBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuActionBack;
        private System.Windows.Forms.ToolStripMenuItem mnuActionSale;
        private System.Windows.Forms.ToolStripMenuItem mnuActionWarehouseReceipt;
        private System.Windows.Forms.ToolStripMenuItem mnuActionWarehouseDelivery;
        private System.Windows.Forms.ToolStripMenuItem mnuActionReportSale;
        private System.Windows.Forms.ToolStripMenuItem mnuActionBalance;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.mdiTabStrip = new ValdaLor.MdiTabStrip.MdiTabStrip();
            this.tabContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabCloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.clockToggleLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lastValueLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.userLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.nameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.trialLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainToolbar = new System.Windows.Forms.ToolStrip();
            this.personToolButton = new System.Windows.Forms.ToolStripButton();
            this.productToolButton = new System.Windows.Forms.ToolStripButton();
            this.buyFactorToolButton = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBack = new System.Windows.Forms.ToolStripButton();
            this.factorToolButton = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWarehouseRecipt = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWarehouseDelivery = new System.Windows.Forms.ToolStripButton();
            this.reportToolButton = new System.Windows.Forms.ToolStripButton();
            this.backupToolButton = new System.Windows.Forms.ToolStripButton();
            this.licenseToolButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuUser = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuPOSDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.usersAdminMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuSignOut = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subProductsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuActionOther = new System.Windows.Forms.ToolStripMenuItem();
            this.factorsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportSaleFactorDaily = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportSaleFactorRange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportPaymentDaily = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportPaymentRange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportStatementRange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportPrintInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReceiptList = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuOptions2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuOptions3 = new System.Windows.Forms.ToolStripMenuItem();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportSaleDaily = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportSaleRange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuWarehouse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReport4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReport5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReport6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReport7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReport8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuWarehouseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportWarehouseDelivery = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportWarehouseInventory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportWarehouseReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuWarehouseShipping = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuWarehouse5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuWarehouse6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuPhoneBook = new System.Windows.Forms.ToolStripMenuItem();
            this.remindersShortcutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuSms = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuPcPos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuUtilities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuGameClub = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAccounting3 = new System.Windows.Forms.ToolStripMenuItem();
            this.adminOnlyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupAdminMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountingAdminMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAccounting7 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsAdminMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAbout2 = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateCheckMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.versionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutValdaLorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serverMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsAdminMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mdiContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.personsShortcutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productsShortcutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionBack = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionSale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionWarehouseReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionWarehouseDelivery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionReportSale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.analogClock = new ValdaLor.AnalogClock.Clock();
            this.nameValueLabel = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.mdiTabStrip)).BeginInit();
            this.tabContextMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.mainToolbar.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.mdiContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Easy Factor";
            this.notifyIcon.Visible = true;
            // 
            // mdiTabStrip
            // 
            this.mdiTabStrip.ActiveTabFont = new System.Drawing.Font("تاهوما", 8F);
            this.mdiTabStrip.AllowDrop = true;
            this.mdiTabStrip.ContextMenuStrip = this.tabContextMenu;
            this.mdiTabStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdiTabStrip.InactiveTabFont = new System.Drawing.Font("تاهوما", 8F);
            this.mdiTabStrip.Location = new System.Drawing.Point(0, 93);
            this.mdiTabStrip.MdiNewTabImage = null;
            this.mdiTabStrip.MdiWindowState = ValdaLor.MdiTabStrip.MdiChildWindowState.Maximized;
            this.mdiTabStrip.MinimumSize = new System.Drawing.Size(50, 33);
            this.mdiTabStrip.MouseOverTabFont = new System.Drawing.Font("تاهوما", 8F);
            this.mdiTabStrip.Name = "mdiTabStrip";
            this.mdiTabStrip.NewTabToolTipText = "";
            this.mdiTabStrip.Padding = new System.Windows.Forms.Padding(5, 3, 20, 5);
            this.mdiTabStrip.Size = new System.Drawing.Size(934, 35);
            this.mdiTabStrip.TabIndex = 9;
            this.mdiTabStrip.Text = "mdiTabStrip";
            this.mdiTabStrip.Visible = false;
            this.mdiTabStrip.MdiTabAdded += new ValdaLor.MdiTabStrip.MdiTabStrip.MdiTabAddedEventHandler(this.OnTabClosed);
            this.mdiTabStrip.MdiTabRemoved += new ValdaLor.MdiTabStrip.MdiTabStrip.MdiTabRemovedEventHandler(this.OnTabRemoved);
            // 
            // tabContextMenu
            // 
            this.tabContextMenu.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabCloseMenuItem});
            this.tabContextMenu.Name = "tabContextMenu";
            this.tabContextMenu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tabContextMenu.Size = new System.Drawing.Size(175, 26);
            // 
            // tabCloseMenuItem
            // 
            this.tabCloseMenuItem.Image = global::EasyFactor.Properties.Resources.Cancel_16;
            this.tabCloseMenuItem.Name = "tabCloseMenuItem";
            this.tabCloseMenuItem.Size = new System.Drawing.Size(174, 22);
            this.tabCloseMenuItem.Tag = "CloseForm";
            this.tabCloseMenuItem.Text = "بستن   فرم جاری";
            this.tabCloseMenuItem.Click += new System.EventHandler(this.CloseActiveChild);
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.lastValueLabel,
            this.userLabel,
            this.nameLabel,
            this.nameValueLabel,
            this.trialLabel,
            this.dateLabel,
            this.clockToggleLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 390);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(934, 22);
            this.statusStrip.TabIndex = 5;
            this.statusStrip.Text = "statusStrip";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(38, 17);
            this.statusLabel.Text = "وضعیت";
            // 
            // clockToggleLabel
            // 
            this.clockToggleLabel.Image = global::EasyFactor.Properties.Resources.up_1_16;
            this.clockToggleLabel.Name = "clockToggleLabel";
            this.clockToggleLabel.Size = new System.Drawing.Size(16, 17);
            this.clockToggleLabel.ToolTipText = "ساعت";
            this.clockToggleLabel.Click += new System.EventHandler(this.ToggleClock);
            // 
            // lastValueLabel
            // 
            this.lastValueLabel.Name = "lastValueLabel";
            this.lastValueLabel.Size = new System.Drawing.Size(12, 17);
            this.lastValueLabel.Text = "0";
            // 
            // userLabel
            // 
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(37, 17);
            this.userLabel.Text = "جاری...";
            // 
            // nameLabel
            // 
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(12, 17);
            this.nameLabel.Text = ".";
            this.nameLabel.Visible = false;
            // 
            // trialLabel
            // 
            this.trialLabel.ForeColor = System.Drawing.Color.Red;
            this.trialLabel.Name = "trialLabel";
            this.trialLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // dateLabel
            // 
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(773, 17);
            this.dateLabel.Spring = true;
            this.dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mainToolbar
            // 
            this.mainToolbar.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainToolbar.ImageScalingSize = new System.Drawing.Size(96, 48);
            this.mainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.personToolButton,
            this.productToolButton,
            this.buyFactorToolButton,
            this.tsbtnBack,
            this.factorToolButton,
            this.tsbtnWarehouseRecipt,
            this.tsbtnWarehouseDelivery,
            this.reportToolButton,
            this.backupToolButton,
            this.licenseToolButton});
            this.mainToolbar.Location = new System.Drawing.Point(0, 24);
            this.mainToolbar.Name = "mainToolbar";
            this.mainToolbar.Size = new System.Drawing.Size(934, 69);
            this.mainToolbar.TabIndex = 3;
            this.mainToolbar.Text = "mainToolbar";
            // 
            // personToolButton
            // 
            this.personToolButton.Image = global::EasyFactor.Properties.Resources.Person_48;
            this.personToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.personToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.personToolButton.Name = "personToolButton";
            this.personToolButton.Size = new System.Drawing.Size(60, 66);
            this.personToolButton.Tag = "";
            this.personToolButton.Text = "طرف حساب";
            this.personToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.personToolButton.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // productToolButton
            // 
            this.productToolButton.Image = global::EasyFactor.Properties.Resources.Product_48;
            this.productToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.productToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.productToolButton.Name = "productToolButton";
            this.productToolButton.Size = new System.Drawing.Size(64, 66);
            this.productToolButton.Tag = "";
            this.productToolButton.Text = "کالاها";
            this.productToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.productToolButton.Click += new System.EventHandler(this.OpenProductList);
            // 
            // buyFactorToolButton
            // 
            this.buyFactorToolButton.Image = global::EasyFactor.Properties.Resources.Factor_Down_48;
            this.buyFactorToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buyFactorToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buyFactorToolButton.Name = "buyFactorToolButton";
            this.buyFactorToolButton.Size = new System.Drawing.Size(74, 66);
            this.buyFactorToolButton.Tag = "";
            this.buyFactorToolButton.Text = "خرید کالا";
            this.buyFactorToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buyFactorToolButton.ToolTipText = "خرید از تامین کننده";
            this.buyFactorToolButton.Click += new System.EventHandler(this.OpenBuyFactorList);
            // 
            // tsbtnBack
            // 
            this.tsbtnBack.Image = global::EasyFactor.Properties.Resources.Factor_UpOrange_48;
            this.tsbtnBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBack.Name = "tsbtnBack";
            this.tsbtnBack.Size = new System.Drawing.Size(74, 66);
            this.tsbtnBack.Tag = "";
            this.tsbtnBack.Text = "پیش فاکتور";
            this.tsbtnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnBack.ToolTipText = "لیست برگه های فروش";
            this.tsbtnBack.Click += new System.EventHandler(this.OpenPreSellFactorList);
            // 
            // factorToolButton
            // 
            this.factorToolButton.Image = global::EasyFactor.Properties.Resources.Factor_Up_48;
            this.factorToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.factorToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.factorToolButton.Name = "factorToolButton";
            this.factorToolButton.Size = new System.Drawing.Size(81, 66);
            this.factorToolButton.Tag = "";
            this.factorToolButton.Text = "فروش کالا";
            this.factorToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.factorToolButton.ToolTipText = "فروش به مشتری";
            this.factorToolButton.Click += new System.EventHandler(this.OpenSellFactorList);
            // 
            // tsbtnWarehouseRecipt
            // 
            this.tsbtnWarehouseRecipt.Image = global::EasyFactor.Properties.Resources.FileBarcode_48;
            this.tsbtnWarehouseRecipt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnWarehouseRecipt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWarehouseRecipt.Name = "tsbtnWarehouseRecipt";
            this.tsbtnWarehouseRecipt.Size = new System.Drawing.Size(80, 66);
            this.tsbtnWarehouseRecipt.Tag = "";
            this.tsbtnWarehouseRecipt.Text = "فروش سریع";
            this.tsbtnWarehouseRecipt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnWarehouseRecipt.ToolTipText = "فاکتور فروش سریع";
            this.tsbtnWarehouseRecipt.Click += new System.EventHandler(this.OpenSellAddFast);
            // 
            // tsbtnWarehouseDelivery
            // 
            this.tsbtnWarehouseDelivery.Image = global::EasyFactor.Properties.Resources.ReportFactorDown_48;
            this.tsbtnWarehouseDelivery.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnWarehouseDelivery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWarehouseDelivery.Name = "tsbtnWarehouseDelivery";
            this.tsbtnWarehouseDelivery.Size = new System.Drawing.Size(79, 66);
            this.tsbtnWarehouseDelivery.Tag = "";
            this.tsbtnWarehouseDelivery.Text = "گزارش خرید";
            this.tsbtnWarehouseDelivery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnWarehouseDelivery.ToolTipText = "گزارش فاکتور های خرید در بازه زمانی";
            this.tsbtnWarehouseDelivery.Click += new System.EventHandler(this.OpenBuyFactorReport);
            // 
            // reportToolButton
            // 
            this.reportToolButton.Image = global::EasyFactor.Properties.Resources.ReportFactorUp_48;
            this.reportToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reportToolButton.Name = "reportToolButton";
            this.reportToolButton.Size = new System.Drawing.Size(86, 66);
            this.reportToolButton.Tag = "";
            this.reportToolButton.Text = "گزارش فروش";
            this.reportToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.reportToolButton.ToolTipText = "گزارش فاکتور های فروش در بازه زمانی";
            this.reportToolButton.Click += new System.EventHandler(this.OpenSellFactorReport);
            // 
            // backupToolButton
            // 
            this.backupToolButton.Image = global::EasyFactor.Properties.Resources.Database_48;
            this.backupToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.backupToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.backupToolButton.Name = "backupToolButton";
            this.backupToolButton.Size = new System.Drawing.Size(76, 66);
            this.backupToolButton.Tag = "";
            this.backupToolButton.Text = "پشتیبان گیری";
            this.backupToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.backupToolButton.Click += new System.EventHandler(this.OpenBackup);
            // 
            // licenseToolButton
            // 
            this.licenseToolButton.Image = global::EasyFactor.Properties.Resources.Pay_48;
            this.licenseToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.licenseToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.licenseToolButton.Name = "licenseToolButton";
            this.licenseToolButton.Size = new System.Drawing.Size(86, 66);
            this.licenseToolButton.Tag = "";
            this.licenseToolButton.Text = "تمدید اعتبار";
            this.licenseToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.licenseToolButton.Click += new System.EventHandler(this.ShowActivationDialog);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.dataMenuItem,
            this.factorsMenuItem,
            this.settingsMenuItem,
            this.reportsMenuItem,
            this.tsmnuWarehouseMenu,
            this.toolsMenuItem,
            this.accountingMenuItem,
            this.windowMenuItem,
            this.helpMenuItem,
            this.tsmnuHelp,
            this.serverMenuItem,
            this.stockReportMenuItem,
            this.helpMenuItem2,
            this.toolsAdminMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(934, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "mnuPos";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.personListMenuItem,
            this.tsmnuProduct,
            this.tsmnuUser,
            this.tsmnuPOSDevice,
            this.usersAdminMenuItem,
            this.passwordMenuItem,
            this.tsmnuSignOut,
            this.exitMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(50, 20);
            this.fileMenuItem.Text = "اطلاعات";
            // 
            // personListMenuItem
            // 
            this.personListMenuItem.Image = global::EasyFactor.Properties.Resources.Person_16;
            this.personListMenuItem.Name = "personListMenuItem";
            this.personListMenuItem.Size = new System.Drawing.Size(177, 22);
            this.personListMenuItem.Tag = "";
            this.personListMenuItem.Text = "طرف حساب";
            this.personListMenuItem.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // tsmnuProduct
            // 
            this.tsmnuProduct.Name = "tsmnuProduct";
            this.tsmnuProduct.Size = new System.Drawing.Size(177, 22);
            this.tsmnuProduct.Tag = "";
            this.tsmnuProduct.Text = "گروه اشخاص";
            this.tsmnuProduct.Click += new System.EventHandler(this.OpenPersonGroupList);
            // 
            // tsmnuUser
            // 
            this.tsmnuUser.Image = global::EasyFactor.Properties.Resources.Product_16;
            this.tsmnuUser.Name = "tsmnuUser";
            this.tsmnuUser.Size = new System.Drawing.Size(177, 22);
            this.tsmnuUser.Tag = "";
            this.tsmnuUser.Text = "واحدها";
            this.tsmnuUser.Click += new System.EventHandler(this.OpenUnitList);
            // 
            // tsmnuPOSDevice
            // 
            this.tsmnuPOSDevice.Image = global::EasyFactor.Properties.Resources.Pos_16;
            this.tsmnuPOSDevice.Name = "tsmnuPOSDevice";
            this.tsmnuPOSDevice.Size = new System.Drawing.Size(177, 22);
            this.tsmnuPOSDevice.Tag = "";
            this.tsmnuPOSDevice.Text = "  دستگاهای POS";
            this.tsmnuPOSDevice.Click += new System.EventHandler(this.OpenPosList);
            // 
            // usersAdminMenuItem
            // 
            this.usersAdminMenuItem.Image = global::EasyFactor.Properties.Resources.user16;
            this.usersAdminMenuItem.Name = "usersAdminMenuItem";
            this.usersAdminMenuItem.Size = new System.Drawing.Size(177, 22);
            this.usersAdminMenuItem.Text = "حسابهای کاربری";
            this.usersAdminMenuItem.Click += new System.EventHandler(this.OpenUserList);
            // 
            // passwordMenuItem
            // 
            this.passwordMenuItem.Name = "passwordMenuItem";
            this.passwordMenuItem.Size = new System.Drawing.Size(177, 22);
            this.passwordMenuItem.Text = "تغییر رمز عبور";
            this.passwordMenuItem.Click += new System.EventHandler(this.ShowUserPassword);
            // 
            // tsmnuSignOut
            // 
            this.tsmnuSignOut.Name = "tsmnuSignOut";
            this.tsmnuSignOut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F3)));
            this.tsmnuSignOut.Size = new System.Drawing.Size(177, 22);
            this.tsmnuSignOut.Text = StringResources.StringDecoder.Get2(-1105873325 ^ -1106181817);
            this.tsmnuSignOut.Click += new System.EventHandler(this.RestartApplication);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Image = global::EasyFactor.Properties.Resources.logout16;
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitMenuItem.Size = new System.Drawing.Size(177, 22);
            this.exitMenuItem.Text = "خروج از برنامه";
            this.exitMenuItem.Click += new System.EventHandler(this.OnExitClick);
            // 
            // dataMenuItem
            // 
            this.dataMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.groupsMenuItem,
            this.subProductsMenuItem,
            this.productsMenuItem,
            this.tsmnuActionOther});
            this.dataMenuItem.Name = "dataMenuItem";
            this.dataMenuItem.Size = new System.Drawing.Size(96, 20);
            this.dataMenuItem.Text = "عمليات";
            // 
            // groupsMenuItem
            // 
            this.groupsMenuItem.Image = global::EasyFactor.Properties.Resources.Product_16;
            this.groupsMenuItem.Name = "groupsMenuItem";
            this.groupsMenuItem.Size = new System.Drawing.Size(136, 22);
            this.groupsMenuItem.Tag = "";
            this.groupsMenuItem.Text = "گروه کالا";
            this.groupsMenuItem.Click += new System.EventHandler(this.OpenGroupList);
            // 
            // subProductsMenuItem
            // 
            this.subProductsMenuItem.Name = "subProductsMenuItem";
            this.subProductsMenuItem.Size = new System.Drawing.Size(136, 22);
            this.subProductsMenuItem.Tag = "";
            this.subProductsMenuItem.Text = "زیر گروه کالا";
            this.subProductsMenuItem.Click += new System.EventHandler(this.OpenSubProductList);
            // 
            // productsMenuItem
            // 
            this.productsMenuItem.Name = "productsMenuItem";
            this.productsMenuItem.Size = new System.Drawing.Size(136, 22);
            this.productsMenuItem.Tag = "";
            this.productsMenuItem.Text = "کالاها";
            this.productsMenuItem.Click += new System.EventHandler(this.OpenProductList);
            // 
            // tsmnuActionOther
            // 
            this.tsmnuActionOther.Name = "tsmnuActionOther";
            this.tsmnuActionOther.Size = new System.Drawing.Size(136, 22);
            this.tsmnuActionOther.Tag = StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110334630);
            this.tsmnuActionOther.Text = StringResources.StringDecoder.Get2(1891894455 << 1 ^ -510873160);
            this.tsmnuActionOther.Click += new System.EventHandler(this.OpenServiceList);
            // 
            // factorsMenuItem
            // 
            this.factorsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuReportSaleFactorDaily,
            this.tsmnuReportSaleFactorRange,
            this.tsmnuReportPaymentDaily,
            this.tsmnuReportPaymentRange,
            this.tsmnuReportStatementRange,
            this.tsmnuReportPrintInvoice,
            this.tsmnuReceiptList});
            this.factorsMenuItem.Name = "factorsMenuItem";
            this.factorsMenuItem.Size = new System.Drawing.Size(59, 20);
            this.factorsMenuItem.Text = StringResources.StringDecoder.Get2(-1857935498 ^ -1857642926);
            // 
            // tsmnuReportSaleFactorDaily
            // 
            this.tsmnuReportSaleFactorDaily.Image = global::EasyFactor.Properties.Resources.Down_16;
            this.tsmnuReportSaleFactorDaily.Name = "tsmnuReportSaleFactorDaily";
            this.tsmnuReportSaleFactorDaily.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.tsmnuReportSaleFactorDaily.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportSaleFactorDaily.Tag = "";
            this.tsmnuReportSaleFactorDaily.Text = "فاکتورهای خرید";
            this.tsmnuReportSaleFactorDaily.Click += new System.EventHandler(this.OpenBuyFactorList);
            // 
            // tsmnuReportSaleFactorRange
            // 
            this.tsmnuReportSaleFactorRange.Image = global::EasyFactor.Properties.Resources.UpOrange_16;
            this.tsmnuReportSaleFactorRange.Name = "tsmnuReportSaleFactorRange";
            this.tsmnuReportSaleFactorRange.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.tsmnuReportSaleFactorRange.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportSaleFactorRange.Tag = "";
            this.tsmnuReportSaleFactorRange.Text = "پیش فاکتورها";
            this.tsmnuReportSaleFactorRange.Click += new System.EventHandler(this.OpenPreSellFactorList);
            // 
            // tsmnuReportPaymentDaily
            // 
            this.tsmnuReportPaymentDaily.Image = global::EasyFactor.Properties.Resources.Up_16;
            this.tsmnuReportPaymentDaily.Name = "tsmnuReportPaymentDaily";
            this.tsmnuReportPaymentDaily.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.tsmnuReportPaymentDaily.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportPaymentDaily.Tag = StringResources.StringDecoder.Get2(-317707171 ^ -317616747);
            this.tsmnuReportPaymentDaily.Text = "فاکتورهای فروش";
            this.tsmnuReportPaymentDaily.Click += new System.EventHandler(this.OpenSellFactorList);
            // 
            // tsmnuReportPaymentRange
            // 
            this.tsmnuReportPaymentRange.Name = "tsmnuReportPaymentRange";
            this.tsmnuReportPaymentRange.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportPaymentRange.Tag = "";
            this.tsmnuReportPaymentRange.Text = "برگشت از فروش";
            this.tsmnuReportPaymentRange.Click += new System.EventHandler(this.OpenReturnFactorList);
            // 
            // tsmnuReportStatementRange
            // 
            this.tsmnuReportStatementRange.Name = "tsmnuReportStatementRange";
            this.tsmnuReportStatementRange.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportStatementRange.Tag = "";
            this.tsmnuReportStatementRange.Text = "برگشت از خرید";
            this.tsmnuReportStatementRange.Click += new System.EventHandler(this.OpenBackFactorList);
            // 
            // tsmnuReportPrintInvoice
            // 
            this.tsmnuReportPrintInvoice.Image = global::EasyFactor.Properties.Resources.BarcodeCircle_16;
            this.tsmnuReportPrintInvoice.Name = "tsmnuReportPrintInvoice";
            this.tsmnuReportPrintInvoice.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.tsmnuReportPrintInvoice.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportPrintInvoice.Tag = StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850536160);
            this.tsmnuReportPrintInvoice.Text = "فروش سریع";
            this.tsmnuReportPrintInvoice.Click += new System.EventHandler(this.OpenSellAddFast);
            // 
            // tsmnuReceiptList
            // 
            this.tsmnuReceiptList.Name = "tsmnuReceiptList";
            this.tsmnuReceiptList.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F6)));
            this.tsmnuReceiptList.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReceiptList.Tag = StringResources.StringDecoder.Get2(-1436383079 ^ -1436341541);
            this.tsmnuReceiptList.Text = StringResources.StringDecoder.Get2(1249832216 ^ 1249771362);
            this.tsmnuReceiptList.Click += new System.EventHandler(this.OpenSellAddQuick);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adminMenuItem,
            this.tsmnuOptions2,
            this.tsmnuOptions3,
            this.printMenuItem});
            this.settingsMenuItem.Name = "settingsMenuItem";
            this.settingsMenuItem.Size = new System.Drawing.Size(59, 20);
            this.settingsMenuItem.Text = StringResources.StringDecoder.Get2(788054975 ^ 788033097);
            // 
            // adminMenuItem
            // 
            this.adminMenuItem.Image = global::EasyFactor.Properties.Resources.Settings_16;
            this.adminMenuItem.Name = "adminMenuItem";
            this.adminMenuItem.Size = new System.Drawing.Size(201, 22);
            this.adminMenuItem.Tag = StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110396958);
            this.adminMenuItem.Text = StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410071923);
            this.adminMenuItem.Click += new System.EventHandler(this.OpenMainSettings);
            // 
            // tsmnuOptions2
            // 
            this.tsmnuOptions2.Name = "tsmnuOptions2";
            this.tsmnuOptions2.Size = new System.Drawing.Size(201, 22);
            this.tsmnuOptions2.Tag = StringResources.StringDecoder.Get2(~-1354994359 ^ 1354973028);
            this.tsmnuOptions2.Text = StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075590830);
            this.tsmnuOptions2.Click += new System.EventHandler(this.OpenAdditionalSettings);
            // 
            // tsmnuOptions3
            // 
            this.tsmnuOptions3.Name = "tsmnuOptions3";
            this.tsmnuOptions3.Size = new System.Drawing.Size(201, 22);
            this.tsmnuOptions3.Tag = StringResources.StringDecoder.Get2(-1218831053 ^ -1218793247);
            this.tsmnuOptions3.Text = StringResources.StringDecoder.Get2(-1042894586 ^ -1043198664);
            this.tsmnuOptions3.Click += new System.EventHandler(this.OpenExtraSettings);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Name = "printMenuItem";
            this.printMenuItem.Size = new System.Drawing.Size(201, 22);
            this.printMenuItem.Tag = StringResources.StringDecoder.Get2(~-1354994359 ^ 1354973028);
            this.printMenuItem.Text = StringResources.StringDecoder.Get2(-2101873943 ^ -2102178177);
            this.printMenuItem.Click += new System.EventHandler(this.OpenPrintSettings);
            // 
            // reportsMenuItem
            // 
            this.reportsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuReportSaleDaily,
            this.tsmnuReportSaleRange,
            this.tsmnuWarehouse,
            this.tsmnuReport4,
            this.tsmnuReport5,
            this.tsmnuReport6,
            this.tsmnuReport7,
            this.tsmnuReport8});
            this.reportsMenuItem.Name = "reportsMenuItem";
            this.reportsMenuItem.Size = new System.Drawing.Size(84, 20);
            this.reportsMenuItem.Text = "گزارشگيري";
            // 
            // tsmnuReportSaleDaily
            // 
            this.tsmnuReportSaleDaily.Image = global::EasyFactor.Properties.Resources.Report_16;
            this.tsmnuReportSaleDaily.Name = "tsmnuReportSaleDaily";
            this.tsmnuReportSaleDaily.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReportSaleDaily.Tag = "";
            this.tsmnuReportSaleDaily.Text = "گزارش اشخاص";
            this.tsmnuReportSaleDaily.Click += new System.EventHandler(this.OpenPersonReport);
            // 
            // tsmnuReportSaleRange
            // 
            this.tsmnuReportSaleRange.Name = "tsmnuReportSaleRange";
            this.tsmnuReportSaleRange.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReportSaleRange.Tag = "";
            this.tsmnuReportSaleRange.Text = "گزارش کالاها";
            this.tsmnuReportSaleRange.Click += new System.EventHandler(this.OpenProductReport);
            // 
            // tsmnuWarehouse
            // 
            this.tsmnuWarehouse.Name = "tsmnuWarehouse";
            this.tsmnuWarehouse.Size = new System.Drawing.Size(187, 22);
            this.tsmnuWarehouse.Tag = StringResources.StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559460671);
            this.tsmnuWarehouse.Text = "کاردکس کالا";
            this.tsmnuWarehouse.Click += new System.EventHandler(this.OpenKardeksReport);
            // 
            // tsmnuReport4
            // 
            this.tsmnuReport4.Name = "tsmnuReport4";
            this.tsmnuReport4.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReport4.Tag = StringResources.StringDecoder.Get2(-583855799 ^ -583879777);
            this.tsmnuReport4.Text = StringResources.StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1610885144);
            this.tsmnuReport4.Click += new System.EventHandler(this.OpenServiceReport);
            // 
            // tsmnuReport5
            // 
            this.tsmnuReport5.Name = "tsmnuReport5";
            this.tsmnuReport5.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReport5.Tag = StringResources.StringDecoder.Get2(223768260 ^ 223857720);
            this.tsmnuReport5.Text = StringResources.StringDecoder.Get2(~-1354994359 ^ 1354859428);
            this.tsmnuReport5.Click += new System.EventHandler(this.OpenProfitFactorReport);
            // 
            // tsmnuReport6
            // 
            this.tsmnuReport6.Name = "tsmnuReport6";
            this.tsmnuReport6.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReport6.Tag = StringResources.StringDecoder.Get2(-1773599382 ^ -1773623738);
            this.tsmnuReport6.Text = StringResources.StringDecoder.Get2(1308798499 ^ 1308671825);
            this.tsmnuReport6.Click += new System.EventHandler(this.OpenProductPriceReport);
            // 
            // tsmnuReport7
            // 
            this.tsmnuReport7.Name = "tsmnuReport7";
            this.tsmnuReport7.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReport7.Tag = StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315029325);
            this.tsmnuReport7.Text = StringResources.StringDecoder.Get2(774274464 ^ 774205244);
            this.tsmnuReport7.Click += new System.EventHandler(this.OpenGardeshReport);
            // 
            // tsmnuReport8
            // 
            this.tsmnuReport8.Name = "tsmnuReport8";
            this.tsmnuReport8.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReport8.Tag = StringResources.StringDecoder.Get2(1394496017 ^ 1394602387);
            this.tsmnuReport8.Text = StringResources.StringDecoder.Get2(223768260 ^ 223531466);
            this.tsmnuReport8.Click += new System.EventHandler(this.OpenFullReport);
            // 
            // tsmnuWarehouseMenu
            // 
            this.tsmnuWarehouseMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuReportWarehouseDelivery,
            this.tsmnuReportWarehouseInventory,
            this.tsmnuReportWarehouseReceipt,
            this.tsmnuWarehouseShipping,
            this.tsmnuWarehouse5,
            this.tsmnuWarehouse6});
            this.tsmnuWarehouseMenu.Name = "tsmnuWarehouseMenu";
            this.tsmnuWarehouseMenu.Size = new System.Drawing.Size(95, 20);
            this.tsmnuWarehouseMenu.Text = StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233199151);
            // 
            // tsmnuReportWarehouseDelivery
            // 
            this.tsmnuReportWarehouseDelivery.Image = global::EasyFactor.Properties.Resources.Report_16;
            this.tsmnuReportWarehouseDelivery.Name = "tsmnuReportWarehouseDelivery";
            this.tsmnuReportWarehouseDelivery.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.tsmnuReportWarehouseDelivery.Size = new System.Drawing.Size(248, 22);
            this.tsmnuReportWarehouseDelivery.Tag = StringResources.StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 68979242);
            this.tsmnuReportWarehouseDelivery.Text = "گزارش خرید";
            this.tsmnuReportWarehouseDelivery.Click += new System.EventHandler(this.OpenBuyFactorReport);
            // 
            // tsmnuReportWarehouseInventory
            // 
            this.tsmnuReportWarehouseInventory.Name = "tsmnuReportWarehouseInventory";
            this.tsmnuReportWarehouseInventory.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.tsmnuReportWarehouseInventory.Size = new System.Drawing.Size(248, 22);
            this.tsmnuReportWarehouseInventory.Tag = StringResources.StringDecoder.Get2(-1857935498 ^ -1857846090);
            this.tsmnuReportWarehouseInventory.Text = "گزارش فروش";
            this.tsmnuReportWarehouseInventory.Click += new System.EventHandler(this.OpenSellFactorReport);
            // 
            // tsmnuReportWarehouseReceipt
            // 
            this.tsmnuReportWarehouseReceipt.Name = "tsmnuReportWarehouseReceipt";
            this.tsmnuReportWarehouseReceipt.Size = new System.Drawing.Size(248, 22);
            this.tsmnuReportWarehouseReceipt.Tag = StringResources.StringDecoder.Get2(-1857935498 ^ -1857846122);
            this.tsmnuReportWarehouseReceipt.Text = "گزارش برگشت از فروش";
            this.tsmnuReportWarehouseReceipt.Click += new System.EventHandler(this.OpenReturnFactorReport);
            // 
            // tsmnuWarehouseShipping
            // 
            this.tsmnuWarehouseShipping.Name = "tsmnuWarehouseShipping";
            this.tsmnuWarehouseShipping.Size = new System.Drawing.Size(248, 22);
            this.tsmnuWarehouseShipping.Tag = StringResources.StringDecoder.Get2(-1300382216 ^ -1300489732);
            this.tsmnuWarehouseShipping.Text = "گزارش برگشت از خرید";
            this.tsmnuWarehouseShipping.Click += new System.EventHandler(this.OpenBackFactorReport);
            // 
            // tsmnuWarehouse5
            // 
            this.tsmnuWarehouse5.Name = "tsmnuWarehouse5";
            this.tsmnuWarehouse5.Size = new System.Drawing.Size(248, 22);
            this.tsmnuWarehouse5.Tag = StringResources.StringDecoder.Get2(-215354698 ^ -215460206);
            this.tsmnuWarehouse5.Text = StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519984872);
            this.tsmnuWarehouse5.Click += new System.EventHandler(this.OpenPreSellFactorReport);
            // 
            // tsmnuWarehouse6
            // 
            this.tsmnuWarehouse6.Name = "tsmnuWarehouse6";
            this.tsmnuWarehouse6.Size = new System.Drawing.Size(248, 22);
            this.tsmnuWarehouse6.Tag = StringResources.StringDecoder.Get2(-2101873943 ^ -2101979485);
            this.tsmnuWarehouse6.Text = StringResources.StringDecoder.Get2(-765252198 ^ -764941100);
            this.tsmnuWarehouse6.Click += new System.EventHandler(this.OpenFactorReport);
            // 
            // toolsMenuItem
            // 
            this.toolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuPhoneBook,
            this.remindersShortcutMenuItem,
            this.tsmnuSms,
            this.tsmnuCalc,
            this.tsmnuPcPos,
            this.tsmnuUtilities,
            this.tsmnuDownload,
            this.tsmnuGameClub,
            this.printToolMenuItem});
            this.toolsMenuItem.Name = "toolsMenuItem";
            this.toolsMenuItem.Size = new System.Drawing.Size(55, 20);
            this.toolsMenuItem.Text = StringResources.StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084917533);
            // 
            // tsmnuPhoneBook
            // 
            this.tsmnuPhoneBook.Image = global::EasyFactor.Properties.Resources.Phone_16;
            this.tsmnuPhoneBook.Name = "tsmnuPhoneBook";
            this.tsmnuPhoneBook.Size = new System.Drawing.Size(201, 22);
            this.tsmnuPhoneBook.Tag = StringResources.StringDecoder.Get2(558172860 ^ 558149320);
            this.tsmnuPhoneBook.Text = StringResources.StringDecoder.Get2(720940510 ^ 721141536);
            this.tsmnuPhoneBook.Click += new System.EventHandler(this.OpenTellList);
            // 
            // remindersShortcutMenuItem
            // 
            this.remindersShortcutMenuItem.Image = global::EasyFactor.Properties.Resources.time_16;
            this.remindersShortcutMenuItem.Name = "remindersShortcutMenuItem";
            this.remindersShortcutMenuItem.Size = new System.Drawing.Size(201, 22);
            this.remindersShortcutMenuItem.Tag = StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647072923);
            this.remindersShortcutMenuItem.Text = StringResources.StringDecoder.Get2(961487082 ^ 961295346);
            this.remindersShortcutMenuItem.Click += new System.EventHandler(this.OpenReminderList);
            // 
            // tsmnuSms
            // 
            this.tsmnuSms.Image = global::EasyFactor.Properties.Resources.SMS_16;
            this.tsmnuSms.Name = "tsmnuSms";
            this.tsmnuSms.Size = new System.Drawing.Size(201, 22);
            this.tsmnuSms.Tag = StringResources.StringDecoder.Get2(-795374883 ^ -795464087);
            this.tsmnuSms.Text = StringResources.StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -41994347);
            this.tsmnuSms.Click += new System.EventHandler(this.OpenSmsGroupSend);
            // 
            // tsmnuCalc
            // 
            this.tsmnuCalc.Image = global::EasyFactor.Properties.Resources.calc_16;
            this.tsmnuCalc.Name = "tsmnuCalc";
            this.tsmnuCalc.Size = new System.Drawing.Size(201, 22);
            this.tsmnuCalc.Tag = StringResources.StringDecoder.Get2(1876806811 ^ 1876715587);
            this.tsmnuCalc.Text = StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863318033);
            this.tsmnuCalc.Click += new System.EventHandler(this.OpenWebsite);
            // 
            // tsmnuPcPos
            // 
            this.tsmnuPcPos.Image = global::EasyFactor.Properties.Resources.Pos_16;
            this.tsmnuPcPos.Name = "tsmnuPcPos";
            this.tsmnuPcPos.Size = new System.Drawing.Size(201, 22);
            this.tsmnuPcPos.Tag = StringResources.StringDecoder.Get2(720940510 ^ 720963886);
            this.tsmnuPcPos.Text = StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233554469);
            this.tsmnuPcPos.Click += new System.EventHandler(this.ShowPosPrice);
            // 
            // tsmnuUtilities
            // 
            this.tsmnuUtilities.Image = global::EasyFactor.Properties.Resources.tools_16;
            this.tsmnuUtilities.Name = "tsmnuUtilities";
            this.tsmnuUtilities.Size = new System.Drawing.Size(201, 22);
            this.tsmnuUtilities.Tag = StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927068564);
            this.tsmnuUtilities.Text = StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850602882);
            this.tsmnuUtilities.Click += new System.EventHandler(this.OpenMainTools);
            // 
            // tsmnuDownload
            // 
            this.tsmnuDownload.Image = global::EasyFactor.Properties.Resources.Down_16;
            this.tsmnuDownload.Name = "tsmnuDownload";
            this.tsmnuDownload.Size = new System.Drawing.Size(201, 22);
            this.tsmnuDownload.Tag = StringResources.StringDecoder.Get2(1381694327 ^ 1381719637);
            this.tsmnuDownload.Text = StringResources.StringDecoder.Get2(-125180007 ^ -124967909);
            this.tsmnuDownload.Click += new System.EventHandler(this.OpenCommentList);
            // 
            // tsmnuGameClub
            // 
            this.tsmnuGameClub.Image = global::EasyFactor.Properties.Resources.GameClub_16;
            this.tsmnuGameClub.Name = "tsmnuGameClub";
            this.tsmnuGameClub.Size = new System.Drawing.Size(201, 22);
            this.tsmnuGameClub.Tag = StringResources.StringDecoder.Get2(-1730860563 ^ -1730900771);
            this.tsmnuGameClub.Text = "باشگاه مشتریان";
            this.tsmnuGameClub.Click += new System.EventHandler(this.OpenGameTools);
            // 
            // printToolMenuItem
            // 
            this.printToolMenuItem.Name = "printToolMenuItem";
            this.printToolMenuItem.Size = new System.Drawing.Size(201, 22);
            this.printToolMenuItem.Tag = "";
            this.printToolMenuItem.Text = "تنظیمات چاپ";
            this.printToolMenuItem.Click += new System.EventHandler(this.ShowPrintSettings);
            // 
            // accountingMenuItem
            // 
            this.accountingMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backupMenuItem,
            this.restoreMenuItem,
            this.tsmnuAccounting3,
            this.adminOnlyMenuItem,
            this.backupAdminMenuItem,
            this.accountingAdminMenuItem,
            this.tsmnuAccounting7,
            this.reportsAdminMenuItem,
            this.logsMenuItem});
            this.accountingMenuItem.Name = "accountingMenuItem";
            this.accountingMenuItem.Size = new System.Drawing.Size(66, 20);
            this.accountingMenuItem.Text = StringResources.StringDecoder.Get2(48350555 ^ 48562541);
            // 
            // backupMenuItem
            // 
            this.backupMenuItem.Image = global::EasyFactor.Properties.Resources.Database_16;
            this.backupMenuItem.Name = "backupMenuItem";
            this.backupMenuItem.Size = new System.Drawing.Size(195, 22);
            this.backupMenuItem.Tag = StringResources.StringDecoder.Get2(20894861 >> 2 ^ 5115935);
            this.backupMenuItem.Text = StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586471619);
            this.backupMenuItem.Click += new System.EventHandler(this.OpenBackup);
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Name = "restoreMenuItem";
            this.restoreMenuItem.Size = new System.Drawing.Size(195, 22);
            this.restoreMenuItem.Tag = StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605976780);
            this.restoreMenuItem.Text = StringResources.StringDecoder.Get2(1249832216 ^ 1249771248);
            this.restoreMenuItem.Click += new System.EventHandler(this.OpenRestore);
            // 
            // tsmnuAccounting3
            // 
            this.tsmnuAccounting3.Name = "tsmnuAccounting3";
            this.tsmnuAccounting3.Size = new System.Drawing.Size(195, 22);
            this.tsmnuAccounting3.Tag = StringResources.StringDecoder.Get2(-1218831053 ^ -1218725795);
            this.tsmnuAccounting3.Text = StringResources.StringDecoder.Get2(-1685278616 ^ -1685085086);
            this.tsmnuAccounting3.Click += new System.EventHandler(this.ShowAutoBackupDialog);
            // 
            // adminOnlyMenuItem
            // 
            this.adminOnlyMenuItem.Name = "adminOnlyMenuItem";
            this.adminOnlyMenuItem.Size = new System.Drawing.Size(195, 22);
            this.adminOnlyMenuItem.Text = StringResources.StringDecoder.Get2(1394496017 ^ 1394441791);
            this.adminOnlyMenuItem.Click += new System.EventHandler(this.ShowDatabaseOptimise);
            // 
            // backupAdminMenuItem
            // 
            this.backupAdminMenuItem.Name = "backupAdminMenuItem";
            this.backupAdminMenuItem.Size = new System.Drawing.Size(195, 22);
            this.backupAdminMenuItem.Text = StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497591925);
            this.backupAdminMenuItem.Click += new System.EventHandler(this.ShowDatabaseReset);
            // 
            // accountingAdminMenuItem
            // 
            this.accountingAdminMenuItem.Name = "accountingAdminMenuItem";
            this.accountingAdminMenuItem.Size = new System.Drawing.Size(195, 22);
            this.accountingAdminMenuItem.Text = StringResources.StringDecoder.Get2(-213156707 ^ -213364501);
            this.accountingAdminMenuItem.Click += new System.EventHandler(this.ShowNewYear);
            // 
            // tsmnuAccounting7
            // 
            this.tsmnuAccounting7.Name = "tsmnuAccounting7";
            this.tsmnuAccounting7.Size = new System.Drawing.Size(195, 22);
            this.tsmnuAccounting7.Tag = StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519889344);
            this.tsmnuAccounting7.Text = StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -24951771);
            this.tsmnuAccounting7.Click += new System.EventHandler(this.ShowWebBackup);
            // 
            // reportsAdminMenuItem
            // 
            this.reportsAdminMenuItem.Image = global::EasyFactor.Properties.Resources.Report_16;
            this.reportsAdminMenuItem.Name = "reportsAdminMenuItem";
            this.reportsAdminMenuItem.Size = new System.Drawing.Size(195, 22);
            this.reportsAdminMenuItem.Text = StringResources.StringDecoder.Get2(2047778793 ^ 2047498739);
            this.reportsAdminMenuItem.Click += new System.EventHandler(this.OpenBackupReport);
            // 
            // logsMenuItem
            // 
            this.logsMenuItem.Name = "logsMenuItem";
            this.logsMenuItem.Size = new System.Drawing.Size(195, 22);
            this.logsMenuItem.Text = StringResources.StringDecoder.Get2(-1111184737 ^ -1111462669);
            this.logsMenuItem.Click += new System.EventHandler(this.OpenUserLogReport);
            // 
            // windowMenuItem
            // 
            this.windowMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeAllMenuItem});
            this.windowMenuItem.Name = "windowMenuItem";
            this.windowMenuItem.Size = new System.Drawing.Size(49, 20);
            this.windowMenuItem.Text = "پنجره";
            // 
            // closeAllMenuItem
            // 
            this.closeAllMenuItem.Name = "closeAllMenuItem";
            this.closeAllMenuItem.Size = new System.Drawing.Size(192, 22);
            this.closeAllMenuItem.Tag = "";
            this.closeAllMenuItem.Text = "بستن همه فرم ها";
            this.closeAllMenuItem.Click += new System.EventHandler(this.CloseAllChildren);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpContentMenuItem,
            this.tsmnuAbout2,
            this.licenseMenuItem,
            this.updateCheckMenuItem});
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(49, 20);
            this.helpMenuItem.Text = "راهنما";
            // 
            // helpContentMenuItem
            // 
            this.helpContentMenuItem.Image = global::EasyFactor.Properties.Resources.Pdf_16;
            this.helpContentMenuItem.Name = "helpContentMenuItem";
            this.helpContentMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpContentMenuItem.Size = new System.Drawing.Size(192, 22);
            this.helpContentMenuItem.Text = StringResources.StringDecoder.Get2(304955306 ^ 304714854);
            this.helpContentMenuItem.Click += new System.EventHandler(this.OpenPrimaryPdf);
            // 
            // tsmnuAbout2
            // 
            this.tsmnuAbout2.Name = "tsmnuAbout2";
            this.tsmnuAbout2.Size = new System.Drawing.Size(192, 22);
            this.tsmnuAbout2.Text = StringResources.StringDecoder.Get2(~1779643806 ^ -1779931545);
            this.tsmnuAbout2.Click += new System.EventHandler(this.OpenSecondaryPdf);
            // 
            // licenseMenuItem
            // 
            this.licenseMenuItem.Name = "licenseMenuItem";
            this.licenseMenuItem.Size = new System.Drawing.Size(192, 22);
            this.licenseMenuItem.Text = StringResources.StringDecoder.Get2(-1218831053 ^ -1218520415);
            this.licenseMenuItem.Click += new System.EventHandler(this.ShowActivationDialog);
            // 
            // updateCheckMenuItem
            // 
            this.updateCheckMenuItem.Image = global::EasyFactor.Properties.Resources.Refresh_16;
            this.updateCheckMenuItem.Name = "updateCheckMenuItem";
            this.updateCheckMenuItem.Size = new System.Drawing.Size(192, 22);
            this.updateCheckMenuItem.Text = StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 443641344);
            this.updateCheckMenuItem.Click += new System.EventHandler(this.ShowUpdateDialog);
            // 
            // tsmnuHelp
            // 
            this.tsmnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionMenuItem,
            this.tsmnuSupport,
            this.supportMenuItem,
            this.aboutValdaLorMenuItem,
            this.aboutMenuItem});
            this.tsmnuHelp.Name = "tsmnuHelp";
            this.tsmnuHelp.Size = new System.Drawing.Size(60, 20);
            this.tsmnuHelp.Text = "درباره";
            // 
            // versionMenuItem
            // 
            this.versionMenuItem.Image = global::EasyFactor.Properties.Resources.Factor_16;
            this.versionMenuItem.Name = "versionMenuItem";
            this.versionMenuItem.Size = new System.Drawing.Size(183, 22);
            this.versionMenuItem.Text = StringResources.StringDecoder.Get2(-939854242 ^ -939639058);
            this.versionMenuItem.Click += new System.EventHandler(this.OpenHistory);
            // 
            // tsmnuSupport
            // 
            this.tsmnuSupport.Name = "tsmnuSupport";
            this.tsmnuSupport.Size = new System.Drawing.Size(183, 22);
            this.tsmnuSupport.Text = StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077368941);
            this.tsmnuSupport.Click += new System.EventHandler(this.ShowProfile);
            // 
            // supportMenuItem
            // 
            this.supportMenuItem.Name = "supportMenuItem";
            this.supportMenuItem.Size = new System.Drawing.Size(183, 22);
            this.supportMenuItem.Text = StringResources.StringDecoder.Get2(-1491130382 ^ -1491341678);
            this.supportMenuItem.Click += new System.EventHandler(this.OpenSupportPage);
            // 
            // aboutValdaLorMenuItem
            // 
            this.aboutValdaLorMenuItem.Name = "aboutValdaLorMenuItem";
            this.aboutValdaLorMenuItem.Size = new System.Drawing.Size(183, 22);
            this.aboutValdaLorMenuItem.Text = StringResources.StringDecoder.Get2(-939854242 ^ -939638910);
            this.aboutValdaLorMenuItem.Click += new System.EventHandler(this.ShowAboutValdaLorDialog);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Image = global::EasyFactor.Properties.Resources.Logo_16;
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(183, 22);
            this.aboutMenuItem.Text = StringResources.StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45407069);
            this.aboutMenuItem.Click += new System.EventHandler(this.ShowAboutDialog);
            // 
            // serverMenuItem
            // 
            this.serverMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.serverMenuItem.Image = global::EasyFactor.Properties.Resources.up_1_16;
            this.serverMenuItem.Name = "serverMenuItem";
            this.serverMenuItem.Size = new System.Drawing.Size(28, 20);
            this.serverMenuItem.Click += new System.EventHandler(this.ToggleToolStrip);
            // 
            // stockReportMenuItem
            // 
            this.stockReportMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.stockReportMenuItem.Image = global::EasyFactor.Properties.Resources.SiteBlue_16;
            this.stockReportMenuItem.Name = "stockReportMenuItem";
            this.stockReportMenuItem.Size = new System.Drawing.Size(28, 20);
            this.stockReportMenuItem.ToolTipText = "وب سایت";
            this.stockReportMenuItem.Click += new System.EventHandler(this.OpenWebLink);
            // 
            // helpMenuItem2
            // 
            this.helpMenuItem2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.helpMenuItem2.Image = global::EasyFactor.Properties.Resources.ProfileBlue_16;
            this.helpMenuItem2.Name = "helpMenuItem2";
            this.helpMenuItem2.Size = new System.Drawing.Size(28, 20);
            this.helpMenuItem2.ToolTipText = "مشخصات فروشگاه";
            this.helpMenuItem2.Click += new System.EventHandler(this.ShowProfile);
            // 
            // toolsAdminMenuItem
            // 
            this.toolsAdminMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolsAdminMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toolsAdminMenuItem.Image")));
            this.toolsAdminMenuItem.Name = "toolsAdminMenuItem";
            this.toolsAdminMenuItem.Size = new System.Drawing.Size(28, 20);
            this.toolsAdminMenuItem.ToolTipText = "تنظیمات";
            this.toolsAdminMenuItem.Click += new System.EventHandler(this.OpenMainSettings);
            // 
            // mdiContextMenu
            // 
            this.mdiContextMenu.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mdiContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.personsShortcutMenuItem,
            this.productsShortcutMenuItem,
            this.mnuActionBuy,
            this.mnuActionBack,
            this.mnuActionSale,
            this.mnuActionWarehouseReceipt,
            this.mnuActionWarehouseDelivery,
            this.mnuActionReportSale,
            this.mnuActionBalance});
            this.mdiContextMenu.Name = "mdiContextMenu";
            this.mdiContextMenu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mdiContextMenu.Size = new System.Drawing.Size(216, 202);
            // 
            // personsShortcutMenuItem
            // 
            this.personsShortcutMenuItem.Image = global::EasyFactor.Properties.Resources.Person_16;
            this.personsShortcutMenuItem.Name = "personsShortcutMenuItem";
            this.personsShortcutMenuItem.Size = new System.Drawing.Size(215, 22);
            this.personsShortcutMenuItem.Tag = "";
            this.personsShortcutMenuItem.Text = "اشخاص";
            this.personsShortcutMenuItem.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // productsShortcutMenuItem
            // 
            this.productsShortcutMenuItem.Image = global::EasyFactor.Properties.Resources.Product_16;
            this.productsShortcutMenuItem.Name = "productsShortcutMenuItem";
            this.productsShortcutMenuItem.Size = new System.Drawing.Size(215, 22);
            this.productsShortcutMenuItem.Tag = "";
            this.productsShortcutMenuItem.Text = "کالاها";
            this.productsShortcutMenuItem.Click += new System.EventHandler(this.OpenProductList);
            // 
            // mnuActionBuy
            // 
            this.mnuActionBuy.Image = global::EasyFactor.Properties.Resources.Down_16;
            this.mnuActionBuy.Name = "mnuActionBuy";
            this.mnuActionBuy.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnuActionBuy.Size = new System.Drawing.Size(215, 22);
            this.mnuActionBuy.Tag = "";
            this.mnuActionBuy.Text = "فاکتورهای خرید";
            this.mnuActionBuy.Click += new System.EventHandler(this.OpenBuyFactorList);
            // 
            // mnuActionBack
            // 
            this.mnuActionBack.Image = global::EasyFactor.Properties.Resources.UpOrange_16;
            this.mnuActionBack.Name = "mnuActionBack";
            this.mnuActionBack.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuActionBack.Size = new System.Drawing.Size(215, 22);
            this.mnuActionBack.Tag = StringResources.StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121860226);
            this.mnuActionBack.Text = StringResources.StringDecoder.Get2(1555794134 ^ 1555602162);
            this.mnuActionBack.Click += new System.EventHandler(this.OpenPreSellFactorList);
            // 
            // mnuActionSale
            // 
            this.mnuActionSale.Image = global::EasyFactor.Properties.Resources.Up_16;
            this.mnuActionSale.Name = "mnuActionSale";
            this.mnuActionSale.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.mnuActionSale.Size = new System.Drawing.Size(215, 22);
            this.mnuActionSale.Tag = StringResources.StringDecoder.Get2(1275408909 ^ 1275368389);
            this.mnuActionSale.Text = StringResources.StringDecoder.Get2(333886091 ^ 333816011);
            this.mnuActionSale.Click += new System.EventHandler(this.OpenSellFactorList);
            // 
            // mnuActionWarehouseReceipt
            // 
            this.mnuActionWarehouseReceipt.Image = global::EasyFactor.Properties.Resources.BarcodeCircle_16;
            this.mnuActionWarehouseReceipt.Name = "mnuActionWarehouseReceipt";
            this.mnuActionWarehouseReceipt.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.mnuActionWarehouseReceipt.Size = new System.Drawing.Size(215, 22);
            this.mnuActionWarehouseReceipt.Tag = StringResources.StringDecoder.Get2(-321811407 ^ -321901039);
            this.mnuActionWarehouseReceipt.Text = StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508227904);
            this.mnuActionWarehouseReceipt.Click += new System.EventHandler(this.OpenSellAddFast);
            // 
            // mnuActionWarehouseDelivery
            // 
            this.mnuActionWarehouseDelivery.Image = global::EasyFactor.Properties.Resources.Report_16;
            this.mnuActionWarehouseDelivery.Name = "mnuActionWarehouseDelivery";
            this.mnuActionWarehouseDelivery.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.mnuActionWarehouseDelivery.Size = new System.Drawing.Size(215, 22);
            this.mnuActionWarehouseDelivery.Tag = StringResources.StringDecoder.Get2(558172860 ^ 558147870);
            this.mnuActionWarehouseDelivery.Text = StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233620703);
            this.mnuActionWarehouseDelivery.Click += new System.EventHandler(this.OpenBuyFactorReport);
            // 
            // mnuActionReportSale
            // 
            this.mnuActionReportSale.Name = "mnuActionReportSale";
            this.mnuActionReportSale.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.mnuActionReportSale.Size = new System.Drawing.Size(215, 22);
            this.mnuActionReportSale.Tag = StringResources.StringDecoder.Get2(~1463199591 ^ -1463223464);
            this.mnuActionReportSale.Text = StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927221084);
            this.mnuActionReportSale.Click += new System.EventHandler(this.OpenSellFactorReport);
            // 
            // mnuActionBalance
            // 
            this.mnuActionBalance.Image = global::EasyFactor.Properties.Resources.Database_16;
            this.mnuActionBalance.Name = "mnuActionBalance";
            this.mnuActionBalance.Size = new System.Drawing.Size(215, 22);
            this.mnuActionBalance.Tag = StringResources.StringDecoder.Get2(-545115440 ^ -545024020);
            this.mnuActionBalance.Text = StringResources.StringDecoder.Get2(-2101873943 ^ -2102075099);
            this.mnuActionBalance.Click += new System.EventHandler(this.OpenBackup);
            // 
            // analogClock
            // 
            this.analogClock.AccessibleDescription = "";
            this.analogClock.AccessibleName = "";
            this.analogClock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.analogClock.BackColor = System.Drawing.Color.White;
            this.analogClock.BigMarkers = new ValdaLor.AnalogClock.Marker[] {
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927089620), 90F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1218831053 ^ -1218834859), 60F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1394496017 ^ 1394491793), 30F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1308798499 ^ 1308802489), 0F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1381694327 ^ 1381689541), 330F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-2101873943 ^ -2101878489), 300F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(168982294 ^ 168977660), 270F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(2144716526 ^ 2144719592), 240F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1922056601 ^ 1922061755), 210F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1473892843 ^ 1473889749), 180F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110436246), 150F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1105873325 ^ -1105878491), 120F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null)};
            this.analogClock.BorderStyle = ValdaLor.AnalogClock.BorderStyles.SingleBorder;
            this.analogClock.CenterPoint.Color = System.Drawing.Color.White;
            this.analogClock.CenterPoint.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.analogClock.CenterPoint.RelativeRadius = 0.03F;
            this.analogClock.CenterPoint.Tag = null;
            this.analogClock.HourHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.analogClock.HourHand.RelativeRadius = 0.6F;
            this.analogClock.HourHand.Tag = null;
            this.analogClock.HourHand.Width = 4F;
            this.analogClock.Location = new System.Drawing.Point(805, 258);
            this.analogClock.MinuteHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.analogClock.MinuteHand.RelativeRadius = 0.8F;
            this.analogClock.MinuteHand.Tag = null;
            this.analogClock.MinuteHand.Width = 3F;
            this.analogClock.Name = "analogClock";
            this.analogClock.SecondHand.Color = System.Drawing.Color.Red;
            this.analogClock.SecondHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.analogClock.SecondHand.RelativeRadius = 0.9F;
            this.analogClock.SecondHand.Tag = null;
            this.analogClock.SecondHand.Width = 2F;
            this.analogClock.Size = new System.Drawing.Size(125, 125);
            this.analogClock.SmallMarkers = new ValdaLor.AnalogClock.Marker[] {
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1491130382 ^ -1491127472), 90F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1579309698 ^ 1579306562), 84F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233488793), 78F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(333886091 ^ 333882999), 72F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(969334008 ^ 969329122), 66F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1730860563 ^ -1730855723), 60F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508438762), 54F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35565701), 48F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(545814328 << 4 ^ 143091218), 42F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(483099668 ^ 483103140), 36F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1193992742 ^ -1193998316), 30F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(20894861 >> 2 ^ 5218511), 24F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1035180567 ^ 1035176989), 18F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(~-1354994359 ^ 1354990750), 12F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-303464120 ^ -303458546), 6F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-283428767 + 328521904 ^ 45090675), 0F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764728578), 354F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1381694327 ^ 1381690857), 348F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-283428767 + 328521904 ^ 45090735), 342F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1891894455 << 1 ^ -511172688), 336F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(18371208 ^ 18367606), 330F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1984293461 ^ -1984298315), 324F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1206498048 ^ -1206494658), 318F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1569888118 ^ -1569882156), 312F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(2144716526 ^ 2144719248), 306F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1394496017 ^ 1394492815), 300F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974372282), 294F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1442243195 - 1757296268 ^ -315048911), 288F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586276081), 282F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(18371208 ^ 18369174), 276F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-125180007 ^ -125173849), 270F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(774274464 ^ 774268414), 264F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(2047778793 ^ 2047772567), 258F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481474534), 252F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1111184737 ^ -1111182815), 246F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40483198), 240F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-493630174 + 2033355860 ^ 1539719560), 234F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(~1463199591 ^ -1463205498), 228F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863386213), 222F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1615516116 ^ 1615513738), 216F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1569888118 ^ -1569885708), 210F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1714738866 ^ -1714736944), 204F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-125180007 ^ -125174233), 198F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581313150), 192F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(333886091 ^ 333884277), 186F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75528946), 180F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(483099668 ^ 483106346), 174F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(20894861 >> 2 ^ 5222269), 168F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508438466), 162F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764725730), 156F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497842583), 150F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(~1779643806 ^ -1779642177), 144F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-299622970 ^ -299628744), 138F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-303464120 ^ -303457706), 132F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189735800), 126F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(-1111184737 ^ -1111182911), 120F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605958886), 114F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(2144716526 ^ 2144722288), 108F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(1275408909 ^ 1275406771), 102F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker(StringResources.StringDecoder.Get2(720940510 ^ 720942592), 96F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Square, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null)};
            this.analogClock.Symbols = new ValdaLor.AnalogClock.Symbol[] {
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(-1218831053 ^ -1218836785), 90F, "09", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 0, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(-215354698 ^ -215355750), 60F, "10", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 1, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(-1016654968 + 150238231 ^ -866411553), 30F, "11", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 2, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(-583855799 ^ -583856877), 0F, "12", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 3, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850630798), 330F, "01", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 4, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605958422), 300F, "02", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 5, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(2047778793 ^ 2047771459), 270F, "03", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 6, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912895618), 240F, "04", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 7, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(1275408909 ^ 1275408111), 210F, "05", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 8, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912895674), 180F, "06", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 9, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35567851), 150F, "07", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 10, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol(StringResources.StringDecoder.Get2(-1984293461 ^ -1984296805), 120F, "08", new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 11, true, true, ValdaLor.AnalogClock.SymbolStyle.Ellipse, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null)};
            this.analogClock.TabIndex = 16;
            this.analogClock.TabStop = false;
            this.analogClock.Tag = "";
            this.analogClock.Visible = false;
            // 
            // nameValueLabel
            // 
            this.nameValueLabel.Name = "nameValueLabel";
            this.nameValueLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 412);
            this.Controls.Add(this.analogClock);
            this.Controls.Add(this.mdiTabStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainToolbar);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.ShowInTaskbar = true;
            this.Text = "EasyFactor-متصل به سرور";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosingConfirm);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HandleFormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.RearrangeMenuItems);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCloseActiveChildKey);
            ((System.ComponentModel.ISupportInitialize)(this.mdiTabStrip)).EndInit();
            this.tabContextMenu.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainToolbar.ResumeLayout(false);
            this.mainToolbar.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.mdiContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
