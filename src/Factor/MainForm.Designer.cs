namespace EasyFactor
{
    public partial class MainForm : ValdaLor.Forms.LocalForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private ValdaLor.MdiTabStrip.MdiTabStrip mdiTabStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem mnuClose;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblSpace;
        private System.Windows.Forms.ToolStripStatusLabel lblpay;
        private System.Windows.Forms.ToolStripStatusLabel pbStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnCustomer;
        private System.Windows.Forms.ToolStripButton tsbtnProduct;
        private System.Windows.Forms.ToolStripButton tsbtnBuy;
        private System.Windows.Forms.ToolStripButton tsbtnBack;
        private System.Windows.Forms.ToolStripButton btnWarehouse;
        private System.Windows.Forms.ToolStripButton tsbtnWarehouseRecipt;
        private System.Windows.Forms.ToolStripButton tsbtnWarehouseDelivery;
        private System.Windows.Forms.ToolStripButton tsbtnReportSaleDaily;
        private System.Windows.Forms.ToolStripButton tsBtnReportSaleRange;
        private System.Windows.Forms.ToolStripButton tsbtnPayFactor;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmnuData;
        private System.Windows.Forms.ToolStripMenuItem tsmnuCustomer;
        private System.Windows.Forms.ToolStripMenuItem tsmnuProduct;
        private System.Windows.Forms.ToolStripMenuItem tsmnuUser;
        private System.Windows.Forms.ToolStripMenuItem tsmnuPOSDevice;
        private System.Windows.Forms.ToolStripMenuItem tsmnuVPC;
        private System.Windows.Forms.ToolStripMenuItem tsmnuSaleDevice;
        private System.Windows.Forms.ToolStripMenuItem tsmnuSignOut;
        private System.Windows.Forms.ToolStripMenuItem tsmnuClose;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAction;
        private System.Windows.Forms.ToolStripMenuItem tsmnuBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuPay;
        private System.Windows.Forms.ToolStripMenuItem tsmnuTotal;
        private System.Windows.Forms.ToolStripMenuItem tsmnuActionOther;
        private System.Windows.Forms.ToolStripMenuItem tsmnuFactor;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportSaleFactorDaily;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportSaleFactorRange;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportPaymentDaily;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportPaymentRange;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportStatementRange;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReportPrintInvoice;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReceiptList;
        private System.Windows.Forms.ToolStripMenuItem tsmnuOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmnuSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmnuOptions2;
        private System.Windows.Forms.ToolStripMenuItem tsmnuOptions3;
        private System.Windows.Forms.ToolStripMenuItem tsmnuOptions4;
        private System.Windows.Forms.ToolStripMenuItem tsmnuReport;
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
        private System.Windows.Forms.ToolStripMenuItem tsmnuTools;
        private System.Windows.Forms.ToolStripMenuItem tsmnuPhoneBook;
        private System.Windows.Forms.ToolStripMenuItem tsmnuTime;
        private System.Windows.Forms.ToolStripMenuItem tsmnuSms;
        private System.Windows.Forms.ToolStripMenuItem tsmnuCalc;
        private System.Windows.Forms.ToolStripMenuItem tsmnuPcPos;
        private System.Windows.Forms.ToolStripMenuItem tsmnuUtilities;
        private System.Windows.Forms.ToolStripMenuItem tsmnuDownload;
        private System.Windows.Forms.ToolStripMenuItem tsmnuGameClub;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAccounting;
        private System.Windows.Forms.ToolStripMenuItem tsmnuBalance;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAccounting2;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAccounting3;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAccounting4;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAccounting5;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAccounting6;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAccounting7;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAccounting8;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAccounting9;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmnuManual;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAbout2;
        private System.Windows.Forms.ToolStripMenuItem tsmnuPayFactor;
        private System.Windows.Forms.ToolStripMenuItem tsmnuRefresh;
        private System.Windows.Forms.ToolStripMenuItem tsmnuHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmnuHelpFactor;
        private System.Windows.Forms.ToolStripMenuItem tsmnuSupport;
        private System.Windows.Forms.ToolStripMenuItem tsmnuHelp3;
        private System.Windows.Forms.ToolStripMenuItem tsmnuHelp4;
        private System.Windows.Forms.ToolStripMenuItem tsmnuAboutProgram;
        private System.Windows.Forms.ToolStripMenuItem tsmnuUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmnuFile;
        private System.Windows.Forms.ToolStripMenuItem tsmnuMemo;
        private System.Windows.Forms.ToolStripMenuItem tsmnuSetting;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuActionCustomer;
        private System.Windows.Forms.ToolStripMenuItem mnuActionNewProduct;
        private System.Windows.Forms.ToolStripMenuItem mnuActionBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuActionBack;
        private System.Windows.Forms.ToolStripMenuItem mnuActionSale;
        private System.Windows.Forms.ToolStripMenuItem mnuActionWarehouseReceipt;
        private System.Windows.Forms.ToolStripMenuItem mnuActionWarehouseDelivery;
        private System.Windows.Forms.ToolStripMenuItem mnuActionReportSale;
        private System.Windows.Forms.ToolStripMenuItem mnuActionBalance;
        private ValdaLor.AnalogClock.Clock clock1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.mdiTabStrip1 = new ValdaLor.MdiTabStrip.MdiTabStrip();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSpace = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblpay = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslStatus2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnCustomer = new System.Windows.Forms.ToolStripButton();
            this.tsbtnProduct = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBuy = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBack = new System.Windows.Forms.ToolStripButton();
            this.btnWarehouse = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWarehouseRecipt = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWarehouseDelivery = new System.Windows.Forms.ToolStripButton();
            this.tsbtnReportSaleDaily = new System.Windows.Forms.ToolStripButton();
            this.tsBtnReportSaleRange = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPayFactor = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmnuData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuUser = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuPOSDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuVPC = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuSaleDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuSignOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAction = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuTotal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuActionOther = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuFactor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportSaleFactorDaily = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportSaleFactorRange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportPaymentDaily = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportPaymentRange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportStatementRange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReportPrintInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReceiptList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuOptions2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuOptions3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuOptions4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuReport = new System.Windows.Forms.ToolStripMenuItem();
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
            this.tsmnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuPhoneBook = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuSms = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuPcPos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuUtilities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuGameClub = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAccounting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAccounting2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAccounting3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAccounting4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAccounting5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAccounting6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAccounting7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAccounting8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAccounting9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuManual = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAbout2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuPayFactor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuHelpFactor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuHelp3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuHelp4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuAboutProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuMemo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuActionCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionNewProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionBack = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionSale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionWarehouseReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionWarehouseDelivery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionReportSale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActionBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.clock1 = new ValdaLor.AnalogClock.Clock();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.mdiTabStrip1)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Easy Factor";
            this.notifyIcon1.Visible = true;
            // 
            // mdiTabStrip1
            // 
            this.mdiTabStrip1.ActiveTabFont = new System.Drawing.Font("تاهوما", 8F);
            this.mdiTabStrip1.AllowDrop = true;
            this.mdiTabStrip1.ContextMenuStrip = this.contextMenuStrip2;
            this.mdiTabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdiTabStrip1.InactiveTabFont = new System.Drawing.Font("تاهوما", 8F);
            this.mdiTabStrip1.Location = new System.Drawing.Point(0, 93);
            this.mdiTabStrip1.MdiNewTabImage = null;
            this.mdiTabStrip1.MdiWindowState = ValdaLor.MdiTabStrip.MdiChildWindowState.Maximized;
            this.mdiTabStrip1.MinimumSize = new System.Drawing.Size(50, 33);
            this.mdiTabStrip1.MouseOverTabFont = new System.Drawing.Font("تاهوما", 8F);
            this.mdiTabStrip1.Name = "mdiTabStrip1";
            this.mdiTabStrip1.NewTabToolTipText = "";
            this.mdiTabStrip1.Padding = new System.Windows.Forms.Padding(5, 3, 20, 5);
            this.mdiTabStrip1.Size = new System.Drawing.Size(934, 35);
            this.mdiTabStrip1.TabIndex = 9;
            this.mdiTabStrip1.Text = "mdiTabStrip1";
            this.mdiTabStrip1.Visible = false;
            this.mdiTabStrip1.MdiTabAdded += new ValdaLor.MdiTabStrip.MdiTabStrip.MdiTabAddedEventHandler(this.mdiTabStrip1_MdiTabAdded);
            this.mdiTabStrip1.MdiTabRemoved += new ValdaLor.MdiTabStrip.MdiTabStrip.MdiTabRemovedEventHandler(this.mdiTabStrip1_MdiTabRemoved);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClose});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip2.Size = new System.Drawing.Size(175, 26);
            // 
            // mnuClose
            // 
            this.mnuClose.Image = global::EasyFactor.Properties.Resources.Cancel_16;
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Size = new System.Drawing.Size(174, 22);
            this.mnuClose.Tag = "CloseForm";
            this.mnuClose.Text = "بستن   فرم جاری";
            this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.lblpay,
            this.pbStatus,
            this.tsslStatus,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel1,
            this.tsslStatus2,
            this.lblSpace});
            this.statusStrip1.Location = new System.Drawing.Point(0, 390);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(934, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(38, 17);
            this.lblStatus.Text = "وضعیت";
            // 
            // lblSpace
            // 
            this.lblSpace.Image = global::EasyFactor.Properties.Resources.up_1_16;
            this.lblSpace.Name = "lblSpace";
            this.lblSpace.Size = new System.Drawing.Size(16, 17);
            this.lblSpace.ToolTipText = "فضای حافظه20گیگ";
            this.lblSpace.Click += new System.EventHandler(this.lblSpace_Click);
            // 
            // lblpay
            // 
            this.lblpay.Name = "lblpay";
            this.lblpay.Size = new System.Drawing.Size(12, 17);
            this.lblpay.Text = "0";
            // 
            // pbStatus
            // 
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(37, 17);
            this.pbStatus.Text = "جاری...";
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(12, 17);
            this.tsslStatus.Text = ".";
            this.tsslStatus.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // tsslStatus2
            // 
            this.tsslStatus2.Name = "tsslStatus2";
            this.tsslStatus2.Size = new System.Drawing.Size(773, 17);
            this.tsslStatus2.Spring = true;
            this.tsslStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(96, 48);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnCustomer,
            this.tsbtnProduct,
            this.tsbtnBuy,
            this.tsbtnBack,
            this.btnWarehouse,
            this.tsbtnWarehouseRecipt,
            this.tsbtnWarehouseDelivery,
            this.tsbtnReportSaleDaily,
            this.tsBtnReportSaleRange,
            this.tsbtnPayFactor});
            this.toolStrip2.Location = new System.Drawing.Point(0, 24);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(934, 69);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnCustomer
            // 
            this.tsbtnCustomer.Image = global::EasyFactor.Properties.Resources.Person_48;
            this.tsbtnCustomer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnCustomer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCustomer.Name = "tsbtnCustomer";
            this.tsbtnCustomer.Size = new System.Drawing.Size(60, 66);
            this.tsbtnCustomer.Tag = "";
            this.tsbtnCustomer.Text = "طرف حساب";
            this.tsbtnCustomer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnCustomer.Click += new System.EventHandler(this.tsbtnCustomer_Click);
            // 
            // tsbtnProduct
            // 
            this.tsbtnProduct.Image = global::EasyFactor.Properties.Resources.Product_48;
            this.tsbtnProduct.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnProduct.Name = "tsbtnProduct";
            this.tsbtnProduct.Size = new System.Drawing.Size(64, 66);
            this.tsbtnProduct.Tag = "";
            this.tsbtnProduct.Text = "حساب مالی";
            this.tsbtnProduct.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnProduct.Click += new System.EventHandler(this.tsbtnProduct_Click);
            // 
            // tsbtnBuy
            // 
            this.tsbtnBuy.Image = global::EasyFactor.Properties.Resources.Factor_Down_48;
            this.tsbtnBuy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnBuy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBuy.Name = "tsbtnBuy";
            this.tsbtnBuy.Size = new System.Drawing.Size(74, 66);
            this.tsbtnBuy.Tag = "";
            this.tsbtnBuy.Text = "خرید کالا";
            this.tsbtnBuy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnBuy.ToolTipText = "خرید از تامین کننده";
            this.tsbtnBuy.Click += new System.EventHandler(this.tsbtnBuy_Click);
            // 
            // tsbtnBack
            // 
            this.tsbtnBack.Image = global::EasyFactor.Properties.Resources.Factor_UpOrange_48;
            this.tsbtnBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBack.Name = "tsbtnBack";
            this.tsbtnBack.Size = new System.Drawing.Size(74, 66);
            this.tsbtnBack.Tag = "";
            this.tsbtnBack.Text = "عودت خرید";
            this.tsbtnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnBack.ToolTipText = "عودت کالا به تامین کننده";
            this.tsbtnBack.Click += new System.EventHandler(this.tsbtnBack_Click);
            // 
            // btnWarehouse
            // 
            this.btnWarehouse.Image = global::EasyFactor.Properties.Resources.Factor_Up_48;
            this.btnWarehouse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnWarehouse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWarehouse.Name = "btnWarehouse";
            this.btnWarehouse.Size = new System.Drawing.Size(81, 66);
            this.btnWarehouse.Tag = "";
            this.btnWarehouse.Text = "فروش کالا";
            this.btnWarehouse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnWarehouse.ToolTipText = "فروش به مشتری";
            this.btnWarehouse.Click += new System.EventHandler(this.btnWarehouse_Click);
            // 
            // tsbtnWarehouseRecipt
            // 
            this.tsbtnWarehouseRecipt.Image = global::EasyFactor.Properties.Resources.FileBarcode_48;
            this.tsbtnWarehouseRecipt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnWarehouseRecipt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWarehouseRecipt.Name = "tsbtnWarehouseRecipt";
            this.tsbtnWarehouseRecipt.Size = new System.Drawing.Size(80, 66);
            this.tsbtnWarehouseRecipt.Tag = "";
            this.tsbtnWarehouseRecipt.Text = "انبارگردانی";
            this.tsbtnWarehouseRecipt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnWarehouseRecipt.ToolTipText = "صدور رسید انبار";
            this.tsbtnWarehouseRecipt.Click += new System.EventHandler(this.tsbtnWarehouseRecipt_Click);
            // 
            // tsbtnWarehouseDelivery
            // 
            this.tsbtnWarehouseDelivery.Image = global::EasyFactor.Properties.Resources.ReportFactorDown_48;
            this.tsbtnWarehouseDelivery.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnWarehouseDelivery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnWarehouseDelivery.Name = "tsbtnWarehouseDelivery";
            this.tsbtnWarehouseDelivery.Size = new System.Drawing.Size(79, 66);
            this.tsbtnWarehouseDelivery.Tag = "";
            this.tsbtnWarehouseDelivery.Text = "خروج کالا";
            this.tsbtnWarehouseDelivery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnWarehouseDelivery.ToolTipText = "صدور برگ  تحویل کالا";
            this.tsbtnWarehouseDelivery.Click += new System.EventHandler(this.tsbtnWarehouseDelivery_Click);
            // 
            // tsbtnReportSaleDaily
            // 
            this.tsbtnReportSaleDaily.Image = global::EasyFactor.Properties.Resources.ReportFactorUp_48;
            this.tsbtnReportSaleDaily.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnReportSaleDaily.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnReportSaleDaily.Name = "tsbtnReportSaleDaily";
            this.tsbtnReportSaleDaily.Size = new System.Drawing.Size(86, 66);
            this.tsbtnReportSaleDaily.Tag = "";
            this.tsbtnReportSaleDaily.Text = "گزارش فروش";
            this.tsbtnReportSaleDaily.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnReportSaleDaily.ToolTipText = "گزارش فاکتور های فروش در بازه زمانی";
            this.tsbtnReportSaleDaily.Click += new System.EventHandler(this.tsbtnReportSaleDaily_Click);
            // 
            // tsBtnReportSaleRange
            // 
            this.tsBtnReportSaleRange.Image = global::EasyFactor.Properties.Resources.Database_48;
            this.tsBtnReportSaleRange.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnReportSaleRange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnReportSaleRange.Name = "tsBtnReportSaleRange";
            this.tsBtnReportSaleRange.Size = new System.Drawing.Size(76, 66);
            this.tsBtnReportSaleRange.Tag = "";
            this.tsBtnReportSaleRange.Text = "تراز گزاری";
            this.tsBtnReportSaleRange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnReportSaleRange.Click += new System.EventHandler(this.tsBtnReportSaleRange_Click);
            // 
            // tsbtnPayFactor
            // 
            this.tsbtnPayFactor.Image = global::EasyFactor.Properties.Resources.Pay_48;
            this.tsbtnPayFactor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnPayFactor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPayFactor.Name = "tsbtnPayFactor";
            this.tsbtnPayFactor.Size = new System.Drawing.Size(86, 66);
            this.tsbtnPayFactor.Tag = "";
            this.tsbtnPayFactor.Text = "پرداخت صورت حساب";
            this.tsbtnPayFactor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnPayFactor.Click += new System.EventHandler(this.tsbtnPayFactor_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuData,
            this.tsmnuAction,
            this.tsmnuFactor,
            this.tsmnuOptions,
            this.tsmnuReport,
            this.tsmnuWarehouseMenu,
            this.tsmnuTools,
            this.tsmnuAccounting,
            this.tsmnuAbout,
            this.tsmnuHelp,
            this.tsmnuUpdate,
            this.tsmnuFile,
            this.tsmnuMemo,
            this.tsmnuSetting});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(934, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "mnuPos";
            // 
            // tsmnuData
            // 
            this.tsmnuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuCustomer,
            this.tsmnuProduct,
            this.tsmnuUser,
            this.tsmnuPOSDevice,
            this.tsmnuVPC,
            this.tsmnuSaleDevice,
            this.tsmnuSignOut,
            this.tsmnuClose});
            this.tsmnuData.Name = "tsmnuData";
            this.tsmnuData.Size = new System.Drawing.Size(50, 20);
            this.tsmnuData.Text = "اطلاعات";
            // 
            // tsmnuCustomer
            // 
            this.tsmnuCustomer.Image = global::EasyFactor.Properties.Resources.Person_16;
            this.tsmnuCustomer.Name = "tsmnuCustomer";
            this.tsmnuCustomer.Size = new System.Drawing.Size(177, 22);
            this.tsmnuCustomer.Tag = "";
            this.tsmnuCustomer.Text = "طرف حساب";
            this.tsmnuCustomer.Click += new System.EventHandler(this.tsbtnCustomer_Click);
            // 
            // tsmnuProduct
            // 
            this.tsmnuProduct.Name = "tsmnuProduct";
            this.tsmnuProduct.Size = new System.Drawing.Size(177, 22);
            this.tsmnuProduct.Tag = "";
            this.tsmnuProduct.Text = "حساب مالی";
            this.tsmnuProduct.Click += new System.EventHandler(this.tsmnuProduct_Click);
            // 
            // tsmnuUser
            // 
            this.tsmnuUser.Image = global::EasyFactor.Properties.Resources.Product_16;
            this.tsmnuUser.Name = "tsmnuUser";
            this.tsmnuUser.Size = new System.Drawing.Size(177, 22);
            this.tsmnuUser.Tag = "";
            this.tsmnuUser.Text = "حسابهای کاربری";
            this.tsmnuUser.Click += new System.EventHandler(this.tsmnuUser_Click);
            // 
            // tsmnuPOSDevice
            // 
            this.tsmnuPOSDevice.Image = global::EasyFactor.Properties.Resources.Pos_16;
            this.tsmnuPOSDevice.Name = "tsmnuPOSDevice";
            this.tsmnuPOSDevice.Size = new System.Drawing.Size(177, 22);
            this.tsmnuPOSDevice.Tag = "";
            this.tsmnuPOSDevice.Text = "  دستگاهای POS";
            this.tsmnuPOSDevice.Click += new System.EventHandler(this.tsmnuPOS_Click);
            // 
            // tsmnuVPC
            // 
            this.tsmnuVPC.Image = global::EasyFactor.Properties.Resources.user16;
            this.tsmnuVPC.Name = "tsmnuVPC";
            this.tsmnuVPC.Size = new System.Drawing.Size(177, 22);
            this.tsmnuVPC.Text = "تنظیمات پارس تراشه";
            this.tsmnuVPC.Click += new System.EventHandler(this.tsmnuVPC_Click);
            // 
            // tsmnuSaleDevice
            // 
            this.tsmnuSaleDevice.Name = "tsmnuSaleDevice";
            this.tsmnuSaleDevice.Size = new System.Drawing.Size(177, 22);
            this.tsmnuSaleDevice.Text = "دستگاه های فروش";
            this.tsmnuSaleDevice.Click += new System.EventHandler(this.tsmnuSaleDevice_Click);
            // 
            // tsmnuSignOut
            // 
            this.tsmnuSignOut.Name = "tsmnuSignOut";
            this.tsmnuSignOut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F3)));
            this.tsmnuSignOut.Size = new System.Drawing.Size(177, 22);
            this.tsmnuSignOut.Text = StringResources.StringDecoder.Get2(-1105873325 ^ -1106181817);
            this.tsmnuSignOut.Click += new System.EventHandler(this.tsmnuSignOut_Click);
            // 
            // tsmnuClose
            // 
            this.tsmnuClose.Image = global::EasyFactor.Properties.Resources.logout16;
            this.tsmnuClose.Name = "tsmnuClose";
            this.tsmnuClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.tsmnuClose.Size = new System.Drawing.Size(177, 22);
            this.tsmnuClose.Text = "خروج از برنامه";
            this.tsmnuClose.Click += new System.EventHandler(this.tsmnuClose_Click);
            // 
            // tsmnuAction
            // 
            this.tsmnuAction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuBuy,
            this.mnuPay,
            this.tsmnuTotal,
            this.tsmnuActionOther});
            this.tsmnuAction.Name = "tsmnuAction";
            this.tsmnuAction.Size = new System.Drawing.Size(96, 20);
            this.tsmnuAction.Text = "عمليات";
            // 
            // tsmnuBuy
            // 
            this.tsmnuBuy.Image = global::EasyFactor.Properties.Resources.Product_16;
            this.tsmnuBuy.Name = "tsmnuBuy";
            this.tsmnuBuy.Size = new System.Drawing.Size(136, 22);
            this.tsmnuBuy.Tag = "";
            this.tsmnuBuy.Text = "ثبت خرید";
            this.tsmnuBuy.Click += new System.EventHandler(this.tsmnuBuy_Click);
            // 
            // mnuPay
            // 
            this.mnuPay.Name = "mnuPay";
            this.mnuPay.Size = new System.Drawing.Size(136, 22);
            this.mnuPay.Tag = "";
            this.mnuPay.Text = "برداخت";
            this.mnuPay.Click += new System.EventHandler(this.mnuPay_Click);
            // 
            // tsmnuTotal
            // 
            this.tsmnuTotal.Name = "tsmnuTotal";
            this.tsmnuTotal.Size = new System.Drawing.Size(136, 22);
            this.tsmnuTotal.Tag = "";
            this.tsmnuTotal.Text = "عودت کالا";
            this.tsmnuTotal.Click += new System.EventHandler(this.tsbtnProduct_Click);
            // 
            // tsmnuActionOther
            // 
            this.tsmnuActionOther.Name = "tsmnuActionOther";
            this.tsmnuActionOther.Size = new System.Drawing.Size(136, 22);
            this.tsmnuActionOther.Tag = StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110334630);
            this.tsmnuActionOther.Text = StringResources.StringDecoder.Get2(1891894455 << 1 ^ -510873160);
            this.tsmnuActionOther.Click += new System.EventHandler(this.tsmnuActionOther_Click);
            // 
            // tsmnuFactor
            // 
            this.tsmnuFactor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuReportSaleFactorDaily,
            this.tsmnuReportSaleFactorRange,
            this.tsmnuReportPaymentDaily,
            this.tsmnuReportPaymentRange,
            this.tsmnuReportStatementRange,
            this.tsmnuReportPrintInvoice,
            this.tsmnuReceiptList});
            this.tsmnuFactor.Name = "tsmnuFactor";
            this.tsmnuFactor.Size = new System.Drawing.Size(59, 20);
            this.tsmnuFactor.Text = StringResources.StringDecoder.Get2(-1857935498 ^ -1857642926);
            // 
            // tsmnuReportSaleFactorDaily
            // 
            this.tsmnuReportSaleFactorDaily.Image = global::EasyFactor.Properties.Resources.Down_16;
            this.tsmnuReportSaleFactorDaily.Name = "tsmnuReportSaleFactorDaily";
            this.tsmnuReportSaleFactorDaily.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.tsmnuReportSaleFactorDaily.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportSaleFactorDaily.Tag = "";
            this.tsmnuReportSaleFactorDaily.Text = "فاکتورهای خرید روزانه";
            this.tsmnuReportSaleFactorDaily.Click += new System.EventHandler(this.tsbtnBuy_Click);
            // 
            // tsmnuReportSaleFactorRange
            // 
            this.tsmnuReportSaleFactorRange.Image = global::EasyFactor.Properties.Resources.UpOrange_16;
            this.tsmnuReportSaleFactorRange.Name = "tsmnuReportSaleFactorRange";
            this.tsmnuReportSaleFactorRange.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.tsmnuReportSaleFactorRange.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportSaleFactorRange.Tag = "";
            this.tsmnuReportSaleFactorRange.Text = "فاکتور های خرید در بازه ";
            this.tsmnuReportSaleFactorRange.Click += new System.EventHandler(this.tsbtnBack_Click);
            // 
            // tsmnuReportPaymentDaily
            // 
            this.tsmnuReportPaymentDaily.Image = global::EasyFactor.Properties.Resources.Up_16;
            this.tsmnuReportPaymentDaily.Name = "tsmnuReportPaymentDaily";
            this.tsmnuReportPaymentDaily.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.tsmnuReportPaymentDaily.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportPaymentDaily.Tag = StringResources.StringDecoder.Get2(-317707171 ^ -317616747);
            this.tsmnuReportPaymentDaily.Text = "پرداخت های روزانه";
            this.tsmnuReportPaymentDaily.Click += new System.EventHandler(this.btnWarehouse_Click);
            // 
            // tsmnuReportPaymentRange
            // 
            this.tsmnuReportPaymentRange.Name = "tsmnuReportPaymentRange";
            this.tsmnuReportPaymentRange.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportPaymentRange.Tag = "";
            this.tsmnuReportPaymentRange.Text = "لیست پرداخت ها در بازه";
            this.tsmnuReportPaymentRange.Click += new System.EventHandler(this.tsmnuReportPaymentRange_Click);
            // 
            // tsmnuReportStatementRange
            // 
            this.tsmnuReportStatementRange.Name = "tsmnuReportStatementRange";
            this.tsmnuReportStatementRange.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportStatementRange.Tag = "";
            this.tsmnuReportStatementRange.Text = "صورت حساب ها در بازه";
            this.tsmnuReportStatementRange.Click += new System.EventHandler(this.tsmnuReportStatementRange_Click);
            // 
            // tsmnuReportPrintInvoice
            // 
            this.tsmnuReportPrintInvoice.Image = global::EasyFactor.Properties.Resources.BarcodeCircle_16;
            this.tsmnuReportPrintInvoice.Name = "tsmnuReportPrintInvoice";
            this.tsmnuReportPrintInvoice.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.tsmnuReportPrintInvoice.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReportPrintInvoice.Tag = StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850536160);
            this.tsmnuReportPrintInvoice.Text = "چاپ فاکتور";
            this.tsmnuReportPrintInvoice.Click += new System.EventHandler(this.tsbtnWarehouseRecipt_Click);
            // 
            // tsmnuReceiptList
            // 
            this.tsmnuReceiptList.Name = "tsmnuReceiptList";
            this.tsmnuReceiptList.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F6)));
            this.tsmnuReceiptList.Size = new System.Drawing.Size(211, 22);
            this.tsmnuReceiptList.Tag = StringResources.StringDecoder.Get2(-1436383079 ^ -1436341541);
            this.tsmnuReceiptList.Text = StringResources.StringDecoder.Get2(1249832216 ^ 1249771362);
            this.tsmnuReceiptList.Click += new System.EventHandler(this.tsmnuReceiptList_Click);
            // 
            // tsmnuOptions
            // 
            this.tsmnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuSettings,
            this.tsmnuOptions2,
            this.tsmnuOptions3,
            this.tsmnuOptions4});
            this.tsmnuOptions.Name = "tsmnuOptions";
            this.tsmnuOptions.Size = new System.Drawing.Size(59, 20);
            this.tsmnuOptions.Text = StringResources.StringDecoder.Get2(788054975 ^ 788033097);
            // 
            // tsmnuSettings
            // 
            this.tsmnuSettings.Image = global::EasyFactor.Properties.Resources.Settings_16;
            this.tsmnuSettings.Name = "tsmnuSettings";
            this.tsmnuSettings.Size = new System.Drawing.Size(201, 22);
            this.tsmnuSettings.Tag = StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110396958);
            this.tsmnuSettings.Text = StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410071923);
            this.tsmnuSettings.Click += new System.EventHandler(this.tsmnuSetting_Click);
            // 
            // tsmnuOptions2
            // 
            this.tsmnuOptions2.Name = "tsmnuOptions2";
            this.tsmnuOptions2.Size = new System.Drawing.Size(201, 22);
            this.tsmnuOptions2.Tag = StringResources.StringDecoder.Get2(~-1354994359 ^ 1354973028);
            this.tsmnuOptions2.Text = StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1075590830);
            this.tsmnuOptions2.Click += new System.EventHandler(this.tsmnuOptions2_Click);
            // 
            // tsmnuOptions3
            // 
            this.tsmnuOptions3.Name = "tsmnuOptions3";
            this.tsmnuOptions3.Size = new System.Drawing.Size(201, 22);
            this.tsmnuOptions3.Tag = StringResources.StringDecoder.Get2(-1218831053 ^ -1218793247);
            this.tsmnuOptions3.Text = StringResources.StringDecoder.Get2(-1042894586 ^ -1043198664);
            this.tsmnuOptions3.Click += new System.EventHandler(this.tsmnuOptions3_Click);
            // 
            // tsmnuOptions4
            // 
            this.tsmnuOptions4.Name = "tsmnuOptions4";
            this.tsmnuOptions4.Size = new System.Drawing.Size(201, 22);
            this.tsmnuOptions4.Tag = StringResources.StringDecoder.Get2(~-1354994359 ^ 1354973028);
            this.tsmnuOptions4.Text = StringResources.StringDecoder.Get2(-2101873943 ^ -2102178177);
            this.tsmnuOptions4.Click += new System.EventHandler(this.tsmnuOptions4_Click);
            // 
            // tsmnuReport
            // 
            this.tsmnuReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuReportSaleDaily,
            this.tsmnuReportSaleRange,
            this.tsmnuWarehouse,
            this.tsmnuReport4,
            this.tsmnuReport5,
            this.tsmnuReport6,
            this.tsmnuReport7,
            this.tsmnuReport8});
            this.tsmnuReport.Name = "tsmnuReport";
            this.tsmnuReport.Size = new System.Drawing.Size(84, 20);
            this.tsmnuReport.Text = "گزارشگيري";
            // 
            // tsmnuReportSaleDaily
            // 
            this.tsmnuReportSaleDaily.Image = global::EasyFactor.Properties.Resources.Report_16;
            this.tsmnuReportSaleDaily.Name = "tsmnuReportSaleDaily";
            this.tsmnuReportSaleDaily.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReportSaleDaily.Tag = "";
            this.tsmnuReportSaleDaily.Text = "فروش روزانه";
            this.tsmnuReportSaleDaily.Click += new System.EventHandler(this.tsmnuReportSaleDaily_Click);
            // 
            // tsmnuReportSaleRange
            // 
            this.tsmnuReportSaleRange.Name = "tsmnuReportSaleRange";
            this.tsmnuReportSaleRange.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReportSaleRange.Tag = "";
            this.tsmnuReportSaleRange.Text = "بازه فروش";
            this.tsmnuReportSaleRange.Click += new System.EventHandler(this.tsmnuReportSaleRange_Click);
            // 
            // tsmnuWarehouse
            // 
            this.tsmnuWarehouse.Name = "tsmnuWarehouse";
            this.tsmnuWarehouse.Size = new System.Drawing.Size(187, 22);
            this.tsmnuWarehouse.Tag = StringResources.StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559460671);
            this.tsmnuWarehouse.Text = "گزارش موجودی انبار";
            this.tsmnuWarehouse.Click += new System.EventHandler(this.tsmnuReportWarehouseInventory_Click);
            // 
            // tsmnuReport4
            // 
            this.tsmnuReport4.Name = "tsmnuReport4";
            this.tsmnuReport4.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReport4.Tag = StringResources.StringDecoder.Get2(-583855799 ^ -583879777);
            this.tsmnuReport4.Text = StringResources.StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1610885144);
            this.tsmnuReport4.Click += new System.EventHandler(this.tsmnuReport4_Click);
            // 
            // tsmnuReport5
            // 
            this.tsmnuReport5.Name = "tsmnuReport5";
            this.tsmnuReport5.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReport5.Tag = StringResources.StringDecoder.Get2(223768260 ^ 223857720);
            this.tsmnuReport5.Text = StringResources.StringDecoder.Get2(~-1354994359 ^ 1354859428);
            this.tsmnuReport5.Click += new System.EventHandler(this.tsmnuReport5_Click);
            // 
            // tsmnuReport6
            // 
            this.tsmnuReport6.Name = "tsmnuReport6";
            this.tsmnuReport6.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReport6.Tag = StringResources.StringDecoder.Get2(-1773599382 ^ -1773623738);
            this.tsmnuReport6.Text = StringResources.StringDecoder.Get2(1308798499 ^ 1308671825);
            this.tsmnuReport6.Click += new System.EventHandler(this.tsmnuReport6_Click);
            // 
            // tsmnuReport7
            // 
            this.tsmnuReport7.Name = "tsmnuReport7";
            this.tsmnuReport7.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReport7.Tag = StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315029325);
            this.tsmnuReport7.Text = StringResources.StringDecoder.Get2(774274464 ^ 774205244);
            this.tsmnuReport7.Click += new System.EventHandler(this.tsmnuReport7_Click);
            // 
            // tsmnuReport8
            // 
            this.tsmnuReport8.Name = "tsmnuReport8";
            this.tsmnuReport8.Size = new System.Drawing.Size(187, 22);
            this.tsmnuReport8.Tag = StringResources.StringDecoder.Get2(1394496017 ^ 1394602387);
            this.tsmnuReport8.Text = StringResources.StringDecoder.Get2(223768260 ^ 223531466);
            this.tsmnuReport8.Click += new System.EventHandler(this.tsmnuReport8_Click);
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
            this.tsmnuReportWarehouseDelivery.Text = "صدور برگ خروج کالا";
            this.tsmnuReportWarehouseDelivery.Click += new System.EventHandler(this.tsbtnWarehouseDelivery_Click);
            // 
            // tsmnuReportWarehouseInventory
            // 
            this.tsmnuReportWarehouseInventory.Name = "tsmnuReportWarehouseInventory";
            this.tsmnuReportWarehouseInventory.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.tsmnuReportWarehouseInventory.Size = new System.Drawing.Size(248, 22);
            this.tsmnuReportWarehouseInventory.Tag = StringResources.StringDecoder.Get2(-1857935498 ^ -1857846090);
            this.tsmnuReportWarehouseInventory.Text = "انبارگردانی به روش شمارش";
            this.tsmnuReportWarehouseInventory.Click += new System.EventHandler(this.tsbtnReportSaleDaily_Click);
            // 
            // tsmnuReportWarehouseReceipt
            // 
            this.tsmnuReportWarehouseReceipt.Name = "tsmnuReportWarehouseReceipt";
            this.tsmnuReportWarehouseReceipt.Size = new System.Drawing.Size(248, 22);
            this.tsmnuReportWarehouseReceipt.Tag = StringResources.StringDecoder.Get2(-1857935498 ^ -1857846122);
            this.tsmnuReportWarehouseReceipt.Text = "صدور رسید انبار";
            this.tsmnuReportWarehouseReceipt.Click += new System.EventHandler(this.tsmnuReportWarehouseReceipt_Click);
            // 
            // tsmnuWarehouseShipping
            // 
            this.tsmnuWarehouseShipping.Name = "tsmnuWarehouseShipping";
            this.tsmnuWarehouseShipping.Size = new System.Drawing.Size(248, 22);
            this.tsmnuWarehouseShipping.Tag = StringResources.StringDecoder.Get2(-1300382216 ^ -1300489732);
            this.tsmnuWarehouseShipping.Text = "صدور بر گ حمل و تحویل";
            this.tsmnuWarehouseShipping.Click += new System.EventHandler(this.tsmnuReport_Click);
            // 
            // tsmnuWarehouse5
            // 
            this.tsmnuWarehouse5.Name = "tsmnuWarehouse5";
            this.tsmnuWarehouse5.Size = new System.Drawing.Size(248, 22);
            this.tsmnuWarehouse5.Tag = StringResources.StringDecoder.Get2(-215354698 ^ -215460206);
            this.tsmnuWarehouse5.Text = StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519984872);
            this.tsmnuWarehouse5.Click += new System.EventHandler(this.tsmnuWarehouse5_Click);
            // 
            // tsmnuWarehouse6
            // 
            this.tsmnuWarehouse6.Name = "tsmnuWarehouse6";
            this.tsmnuWarehouse6.Size = new System.Drawing.Size(248, 22);
            this.tsmnuWarehouse6.Tag = StringResources.StringDecoder.Get2(-2101873943 ^ -2101979485);
            this.tsmnuWarehouse6.Text = StringResources.StringDecoder.Get2(-765252198 ^ -764941100);
            this.tsmnuWarehouse6.Click += new System.EventHandler(this.tsmnuWarehouse6_Click);
            // 
            // tsmnuTools
            // 
            this.tsmnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuPhoneBook,
            this.tsmnuTime,
            this.tsmnuSms,
            this.tsmnuCalc,
            this.tsmnuPcPos,
            this.tsmnuUtilities,
            this.tsmnuDownload,
            this.tsmnuGameClub});
            this.tsmnuTools.Name = "tsmnuTools";
            this.tsmnuTools.Size = new System.Drawing.Size(55, 20);
            this.tsmnuTools.Text = StringResources.StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084917533);
            // 
            // tsmnuPhoneBook
            // 
            this.tsmnuPhoneBook.Image = global::EasyFactor.Properties.Resources.Phone_16;
            this.tsmnuPhoneBook.Name = "tsmnuPhoneBook";
            this.tsmnuPhoneBook.Size = new System.Drawing.Size(201, 22);
            this.tsmnuPhoneBook.Tag = StringResources.StringDecoder.Get2(558172860 ^ 558149320);
            this.tsmnuPhoneBook.Text = StringResources.StringDecoder.Get2(720940510 ^ 721141536);
            this.tsmnuPhoneBook.Click += new System.EventHandler(this.tsmnuPhoneBook_Click);
            // 
            // tsmnuTime
            // 
            this.tsmnuTime.Image = global::EasyFactor.Properties.Resources.time_16;
            this.tsmnuTime.Name = "tsmnuTime";
            this.tsmnuTime.Size = new System.Drawing.Size(201, 22);
            this.tsmnuTime.Tag = StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647072923);
            this.tsmnuTime.Text = StringResources.StringDecoder.Get2(961487082 ^ 961295346);
            this.tsmnuTime.Click += new System.EventHandler(this.tsmnuTime_Click);
            // 
            // tsmnuSms
            // 
            this.tsmnuSms.Image = global::EasyFactor.Properties.Resources.SMS_16;
            this.tsmnuSms.Name = "tsmnuSms";
            this.tsmnuSms.Size = new System.Drawing.Size(201, 22);
            this.tsmnuSms.Tag = StringResources.StringDecoder.Get2(-795374883 ^ -795464087);
            this.tsmnuSms.Text = StringResources.StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -41994347);
            this.tsmnuSms.Click += new System.EventHandler(this.tsmnuSms_Click);
            // 
            // tsmnuCalc
            // 
            this.tsmnuCalc.Image = global::EasyFactor.Properties.Resources.calc_16;
            this.tsmnuCalc.Name = "tsmnuCalc";
            this.tsmnuCalc.Size = new System.Drawing.Size(201, 22);
            this.tsmnuCalc.Tag = StringResources.StringDecoder.Get2(1876806811 ^ 1876715587);
            this.tsmnuCalc.Text = StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863318033);
            this.tsmnuCalc.Click += new System.EventHandler(this.tsmnuCalc_Click);
            // 
            // tsmnuPcPos
            // 
            this.tsmnuPcPos.Image = global::EasyFactor.Properties.Resources.Pos_16;
            this.tsmnuPcPos.Name = "tsmnuPcPos";
            this.tsmnuPcPos.Size = new System.Drawing.Size(201, 22);
            this.tsmnuPcPos.Tag = StringResources.StringDecoder.Get2(720940510 ^ 720963886);
            this.tsmnuPcPos.Text = StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233554469);
            this.tsmnuPcPos.Click += new System.EventHandler(this.tsmnuPcPos_Click);
            // 
            // tsmnuUtilities
            // 
            this.tsmnuUtilities.Image = global::EasyFactor.Properties.Resources.tools_16;
            this.tsmnuUtilities.Name = "tsmnuUtilities";
            this.tsmnuUtilities.Size = new System.Drawing.Size(201, 22);
            this.tsmnuUtilities.Tag = StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927068564);
            this.tsmnuUtilities.Text = StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850602882);
            this.tsmnuUtilities.Click += new System.EventHandler(this.tsmnuUtilities_Click);
            // 
            // tsmnuDownload
            // 
            this.tsmnuDownload.Image = global::EasyFactor.Properties.Resources.Down_16;
            this.tsmnuDownload.Name = "tsmnuDownload";
            this.tsmnuDownload.Size = new System.Drawing.Size(201, 22);
            this.tsmnuDownload.Tag = StringResources.StringDecoder.Get2(1381694327 ^ 1381719637);
            this.tsmnuDownload.Text = StringResources.StringDecoder.Get2(-125180007 ^ -124967909);
            this.tsmnuDownload.Click += new System.EventHandler(this.tsmnuDownload_Click);
            // 
            // tsmnuGameClub
            // 
            this.tsmnuGameClub.Image = global::EasyFactor.Properties.Resources.GameClub_16;
            this.tsmnuGameClub.Name = "tsmnuGameClub";
            this.tsmnuGameClub.Size = new System.Drawing.Size(201, 22);
            this.tsmnuGameClub.Tag = StringResources.StringDecoder.Get2(-1730860563 ^ -1730900771);
            this.tsmnuGameClub.Text = "باشگاه مشتریان";
            this.tsmnuGameClub.Click += new System.EventHandler(this.tsmnuGameClub_Click);
            // 
            // tsmnuAccounting
            // 
            this.tsmnuAccounting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuBalance,
            this.tsmnuAccounting2,
            this.tsmnuAccounting3,
            this.tsmnuAccounting4,
            this.tsmnuAccounting5,
            this.tsmnuAccounting6,
            this.tsmnuAccounting7,
            this.tsmnuAccounting8,
            this.tsmnuAccounting9});
            this.tsmnuAccounting.Name = "tsmnuAccounting";
            this.tsmnuAccounting.Size = new System.Drawing.Size(66, 20);
            this.tsmnuAccounting.Text = StringResources.StringDecoder.Get2(48350555 ^ 48562541);
            // 
            // tsmnuBalance
            // 
            this.tsmnuBalance.Image = global::EasyFactor.Properties.Resources.Database_16;
            this.tsmnuBalance.Name = "tsmnuBalance";
            this.tsmnuBalance.Size = new System.Drawing.Size(195, 22);
            this.tsmnuBalance.Tag = StringResources.StringDecoder.Get2(20894861 >> 2 ^ 5115935);
            this.tsmnuBalance.Text = StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586471619);
            this.tsmnuBalance.Click += new System.EventHandler(this.tsBtnReportSaleRange_Click);
            // 
            // tsmnuAccounting2
            // 
            this.tsmnuAccounting2.Name = "tsmnuAccounting2";
            this.tsmnuAccounting2.Size = new System.Drawing.Size(195, 22);
            this.tsmnuAccounting2.Tag = StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605976780);
            this.tsmnuAccounting2.Text = StringResources.StringDecoder.Get2(1249832216 ^ 1249771248);
            this.tsmnuAccounting2.Click += new System.EventHandler(this.tsmnuAccounting2_Click);
            // 
            // tsmnuAccounting3
            // 
            this.tsmnuAccounting3.Name = "tsmnuAccounting3";
            this.tsmnuAccounting3.Size = new System.Drawing.Size(195, 22);
            this.tsmnuAccounting3.Tag = StringResources.StringDecoder.Get2(-1218831053 ^ -1218725795);
            this.tsmnuAccounting3.Text = StringResources.StringDecoder.Get2(-1685278616 ^ -1685085086);
            this.tsmnuAccounting3.Click += new System.EventHandler(this.tsmnuAccounting3_Click);
            // 
            // tsmnuAccounting4
            // 
            this.tsmnuAccounting4.Name = "tsmnuAccounting4";
            this.tsmnuAccounting4.Size = new System.Drawing.Size(195, 22);
            this.tsmnuAccounting4.Text = StringResources.StringDecoder.Get2(1394496017 ^ 1394441791);
            this.tsmnuAccounting4.Click += new System.EventHandler(this.tsmnuAccounting4_Click);
            // 
            // tsmnuAccounting5
            // 
            this.tsmnuAccounting5.Name = "tsmnuAccounting5";
            this.tsmnuAccounting5.Size = new System.Drawing.Size(195, 22);
            this.tsmnuAccounting5.Text = StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497591925);
            this.tsmnuAccounting5.Click += new System.EventHandler(this.tsmnuAccounting5_Click);
            // 
            // tsmnuAccounting6
            // 
            this.tsmnuAccounting6.Name = "tsmnuAccounting6";
            this.tsmnuAccounting6.Size = new System.Drawing.Size(195, 22);
            this.tsmnuAccounting6.Text = StringResources.StringDecoder.Get2(-213156707 ^ -213364501);
            this.tsmnuAccounting6.Click += new System.EventHandler(this.tsmnuAccounting6_Click);
            // 
            // tsmnuAccounting7
            // 
            this.tsmnuAccounting7.Name = "tsmnuAccounting7";
            this.tsmnuAccounting7.Size = new System.Drawing.Size(195, 22);
            this.tsmnuAccounting7.Tag = StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519889344);
            this.tsmnuAccounting7.Text = StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -24951771);
            this.tsmnuAccounting7.Click += new System.EventHandler(this.tsmnuAccounting7_Click);
            // 
            // tsmnuAccounting8
            // 
            this.tsmnuAccounting8.Image = global::EasyFactor.Properties.Resources.Report_16;
            this.tsmnuAccounting8.Name = "tsmnuAccounting8";
            this.tsmnuAccounting8.Size = new System.Drawing.Size(195, 22);
            this.tsmnuAccounting8.Text = StringResources.StringDecoder.Get2(2047778793 ^ 2047498739);
            this.tsmnuAccounting8.Click += new System.EventHandler(this.tsmnuAccounting8_Click);
            // 
            // tsmnuAccounting9
            // 
            this.tsmnuAccounting9.Name = "tsmnuAccounting9";
            this.tsmnuAccounting9.Size = new System.Drawing.Size(195, 22);
            this.tsmnuAccounting9.Text = StringResources.StringDecoder.Get2(-1111184737 ^ -1111462669);
            this.tsmnuAccounting9.Click += new System.EventHandler(this.tsmnuAccounting9_Click);
            // 
            // tsmnuAbout
            // 
            this.tsmnuAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuManual,
            this.tsmnuAbout2,
            this.tsmnuPayFactor,
            this.tsmnuRefresh});
            this.tsmnuAbout.Name = "tsmnuAbout";
            this.tsmnuAbout.Size = new System.Drawing.Size(49, 20);
            this.tsmnuAbout.Text = "ابزارها";
            // 
            // tsmnuManual
            // 
            this.tsmnuManual.Image = global::EasyFactor.Properties.Resources.Pdf_16;
            this.tsmnuManual.Name = "tsmnuManual";
            this.tsmnuManual.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.tsmnuManual.Size = new System.Drawing.Size(192, 22);
            this.tsmnuManual.Text = StringResources.StringDecoder.Get2(304955306 ^ 304714854);
            this.tsmnuManual.Click += new System.EventHandler(this.tsmnuManual_Click);
            // 
            // tsmnuAbout2
            // 
            this.tsmnuAbout2.Name = "tsmnuAbout2";
            this.tsmnuAbout2.Size = new System.Drawing.Size(192, 22);
            this.tsmnuAbout2.Text = StringResources.StringDecoder.Get2(~1779643806 ^ -1779931545);
            this.tsmnuAbout2.Click += new System.EventHandler(this.tsmnuAbout2_Click);
            // 
            // tsmnuPayFactor
            // 
            this.tsmnuPayFactor.Name = "tsmnuPayFactor";
            this.tsmnuPayFactor.Size = new System.Drawing.Size(192, 22);
            this.tsmnuPayFactor.Text = StringResources.StringDecoder.Get2(-1218831053 ^ -1218520415);
            this.tsmnuPayFactor.Click += new System.EventHandler(this.tsbtnPayFactor_Click);
            // 
            // tsmnuRefresh
            // 
            this.tsmnuRefresh.Image = global::EasyFactor.Properties.Resources.Refresh_16;
            this.tsmnuRefresh.Name = "tsmnuRefresh";
            this.tsmnuRefresh.Size = new System.Drawing.Size(192, 22);
            this.tsmnuRefresh.Text = StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 443641344);
            this.tsmnuRefresh.Click += new System.EventHandler(this.tsmnuRefresh_Click);
            // 
            // tsmnuHelp
            // 
            this.tsmnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmnuHelpFactor,
            this.tsmnuSupport,
            this.tsmnuHelp3,
            this.tsmnuHelp4,
            this.tsmnuAboutProgram});
            this.tsmnuHelp.Name = "tsmnuHelp";
            this.tsmnuHelp.Size = new System.Drawing.Size(60, 20);
            this.tsmnuHelp.Text = "تراز گزاری";
            // 
            // tsmnuHelpFactor
            // 
            this.tsmnuHelpFactor.Image = global::EasyFactor.Properties.Resources.Factor_16;
            this.tsmnuHelpFactor.Name = "tsmnuHelpFactor";
            this.tsmnuHelpFactor.Size = new System.Drawing.Size(183, 22);
            this.tsmnuHelpFactor.Text = StringResources.StringDecoder.Get2(-939854242 ^ -939639058);
            this.tsmnuHelpFactor.Click += new System.EventHandler(this.tsmnuHelpFactor_Click);
            // 
            // tsmnuSupport
            // 
            this.tsmnuSupport.Name = "tsmnuSupport";
            this.tsmnuSupport.Size = new System.Drawing.Size(183, 22);
            this.tsmnuSupport.Text = StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077368941);
            this.tsmnuSupport.Click += new System.EventHandler(this.tsmnuAbout_Click);
            // 
            // tsmnuHelp3
            // 
            this.tsmnuHelp3.Name = "tsmnuHelp3";
            this.tsmnuHelp3.Size = new System.Drawing.Size(183, 22);
            this.tsmnuHelp3.Text = StringResources.StringDecoder.Get2(-1491130382 ^ -1491341678);
            this.tsmnuHelp3.Click += new System.EventHandler(this.tsmnuHelp3_Click);
            // 
            // tsmnuHelp4
            // 
            this.tsmnuHelp4.Name = "tsmnuHelp4";
            this.tsmnuHelp4.Size = new System.Drawing.Size(183, 22);
            this.tsmnuHelp4.Text = StringResources.StringDecoder.Get2(-939854242 ^ -939638910);
            this.tsmnuHelp4.Click += new System.EventHandler(this.tsmnuHelp4_Click);
            // 
            // tsmnuAboutProgram
            // 
            this.tsmnuAboutProgram.Image = global::EasyFactor.Properties.Resources.Logo_16;
            this.tsmnuAboutProgram.Name = "tsmnuAboutProgram";
            this.tsmnuAboutProgram.Size = new System.Drawing.Size(183, 22);
            this.tsmnuAboutProgram.Text = StringResources.StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45407069);
            this.tsmnuAboutProgram.Click += new System.EventHandler(this.tsmnuAboutProgram_Click);
            // 
            // tsmnuUpdate
            // 
            this.tsmnuUpdate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmnuUpdate.Image = global::EasyFactor.Properties.Resources.up_1_16;
            this.tsmnuUpdate.Name = "tsmnuUpdate";
            this.tsmnuUpdate.Size = new System.Drawing.Size(28, 20);
            this.tsmnuUpdate.Click += new System.EventHandler(this.tsmnuRunUpdater_Click);
            // 
            // tsmnuFile
            // 
            this.tsmnuFile.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmnuFile.Image = global::EasyFactor.Properties.Resources.SiteBlue_16;
            this.tsmnuFile.Name = "tsmnuFile";
            this.tsmnuFile.Size = new System.Drawing.Size(28, 20);
            this.tsmnuFile.ToolTipText = "محیط نمایش";
            this.tsmnuFile.Click += new System.EventHandler(this.tsmnuFile_Click);
            // 
            // tsmnuMemo
            // 
            this.tsmnuMemo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmnuMemo.Image = global::EasyFactor.Properties.Resources.ProfileBlue_16;
            this.tsmnuMemo.Name = "tsmnuMemo";
            this.tsmnuMemo.Size = new System.Drawing.Size(28, 20);
            this.tsmnuMemo.ToolTipText = "پشتیبتی سیتم";
            this.tsmnuMemo.Click += new System.EventHandler(this.tsmnuAbout_Click);
            // 
            // tsmnuSetting
            // 
            this.tsmnuSetting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmnuSetting.Image = ((System.Drawing.Image)(resources.GetObject("tsmnuSetting.Image")));
            this.tsmnuSetting.Name = "tsmnuSetting";
            this.tsmnuSetting.Size = new System.Drawing.Size(28, 20);
            this.tsmnuSetting.ToolTipText = "تنظیمات";
            this.tsmnuSetting.Click += new System.EventHandler(this.tsmnuSetting_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuActionCustomer,
            this.mnuActionNewProduct,
            this.mnuActionBuy,
            this.mnuActionBack,
            this.mnuActionSale,
            this.mnuActionWarehouseReceipt,
            this.mnuActionWarehouseDelivery,
            this.mnuActionReportSale,
            this.mnuActionBalance});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(216, 202);
            // 
            // mnuActionCustomer
            // 
            this.mnuActionCustomer.Image = global::EasyFactor.Properties.Resources.Person_16;
            this.mnuActionCustomer.Name = "mnuActionCustomer";
            this.mnuActionCustomer.Size = new System.Drawing.Size(215, 22);
            this.mnuActionCustomer.Tag = "";
            this.mnuActionCustomer.Text = "ارسال پیامک تشکر ";
            this.mnuActionCustomer.Click += new System.EventHandler(this.tsbtnCustomer_Click);
            // 
            // mnuActionNewProduct
            // 
            this.mnuActionNewProduct.Image = global::EasyFactor.Properties.Resources.Product_16;
            this.mnuActionNewProduct.Name = "mnuActionNewProduct";
            this.mnuActionNewProduct.Size = new System.Drawing.Size(215, 22);
            this.mnuActionNewProduct.Tag = "";
            this.mnuActionNewProduct.Text = "ارسال پیامک تسویه حساب";
            this.mnuActionNewProduct.Click += new System.EventHandler(this.tsbtnProduct_Click);
            // 
            // mnuActionBuy
            // 
            this.mnuActionBuy.Image = global::EasyFactor.Properties.Resources.Down_16;
            this.mnuActionBuy.Name = "mnuActionBuy";
            this.mnuActionBuy.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnuActionBuy.Size = new System.Drawing.Size(215, 22);
            this.mnuActionBuy.Tag = "";
            this.mnuActionBuy.Text = "فروش  جدید";
            this.mnuActionBuy.Click += new System.EventHandler(this.tsbtnBuy_Click);
            // 
            // mnuActionBack
            // 
            this.mnuActionBack.Image = global::EasyFactor.Properties.Resources.UpOrange_16;
            this.mnuActionBack.Name = "mnuActionBack";
            this.mnuActionBack.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuActionBack.Size = new System.Drawing.Size(215, 22);
            this.mnuActionBack.Tag = StringResources.StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121860226);
            this.mnuActionBack.Text = StringResources.StringDecoder.Get2(1555794134 ^ 1555602162);
            this.mnuActionBack.Click += new System.EventHandler(this.tsbtnBack_Click);
            // 
            // mnuActionSale
            // 
            this.mnuActionSale.Image = global::EasyFactor.Properties.Resources.Up_16;
            this.mnuActionSale.Name = "mnuActionSale";
            this.mnuActionSale.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.mnuActionSale.Size = new System.Drawing.Size(215, 22);
            this.mnuActionSale.Tag = StringResources.StringDecoder.Get2(1275408909 ^ 1275368389);
            this.mnuActionSale.Text = StringResources.StringDecoder.Get2(333886091 ^ 333816011);
            this.mnuActionSale.Click += new System.EventHandler(this.btnWarehouse_Click);
            // 
            // mnuActionWarehouseReceipt
            // 
            this.mnuActionWarehouseReceipt.Image = global::EasyFactor.Properties.Resources.BarcodeCircle_16;
            this.mnuActionWarehouseReceipt.Name = "mnuActionWarehouseReceipt";
            this.mnuActionWarehouseReceipt.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.mnuActionWarehouseReceipt.Size = new System.Drawing.Size(215, 22);
            this.mnuActionWarehouseReceipt.Tag = StringResources.StringDecoder.Get2(-321811407 ^ -321901039);
            this.mnuActionWarehouseReceipt.Text = StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508227904);
            this.mnuActionWarehouseReceipt.Click += new System.EventHandler(this.tsbtnWarehouseRecipt_Click);
            // 
            // mnuActionWarehouseDelivery
            // 
            this.mnuActionWarehouseDelivery.Image = global::EasyFactor.Properties.Resources.Report_16;
            this.mnuActionWarehouseDelivery.Name = "mnuActionWarehouseDelivery";
            this.mnuActionWarehouseDelivery.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.mnuActionWarehouseDelivery.Size = new System.Drawing.Size(215, 22);
            this.mnuActionWarehouseDelivery.Tag = StringResources.StringDecoder.Get2(558172860 ^ 558147870);
            this.mnuActionWarehouseDelivery.Text = StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233620703);
            this.mnuActionWarehouseDelivery.Click += new System.EventHandler(this.tsbtnWarehouseDelivery_Click);
            // 
            // mnuActionReportSale
            // 
            this.mnuActionReportSale.Name = "mnuActionReportSale";
            this.mnuActionReportSale.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.mnuActionReportSale.Size = new System.Drawing.Size(215, 22);
            this.mnuActionReportSale.Tag = StringResources.StringDecoder.Get2(~1463199591 ^ -1463223464);
            this.mnuActionReportSale.Text = StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1927221084);
            this.mnuActionReportSale.Click += new System.EventHandler(this.tsbtnReportSaleDaily_Click);
            // 
            // mnuActionBalance
            // 
            this.mnuActionBalance.Image = global::EasyFactor.Properties.Resources.Database_16;
            this.mnuActionBalance.Name = "mnuActionBalance";
            this.mnuActionBalance.Size = new System.Drawing.Size(215, 22);
            this.mnuActionBalance.Tag = StringResources.StringDecoder.Get2(-545115440 ^ -545024020);
            this.mnuActionBalance.Text = StringResources.StringDecoder.Get2(-2101873943 ^ -2102075099);
            this.mnuActionBalance.Click += new System.EventHandler(this.tsBtnReportSaleRange_Click);
            // 
            // clock1
            // 
            this.clock1.AccessibleDescription = "";
            this.clock1.AccessibleName = "";
            this.clock1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.clock1.BackColor = System.Drawing.Color.White;
            this.clock1.BigMarkers = new ValdaLor.AnalogClock.Marker[] {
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
            this.clock1.BorderStyle = ValdaLor.AnalogClock.BorderStyles.SingleBorder;
            this.clock1.CenterPoint.Color = System.Drawing.Color.White;
            this.clock1.CenterPoint.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.clock1.CenterPoint.RelativeRadius = 0.03F;
            this.clock1.CenterPoint.Tag = null;
            this.clock1.HourHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.clock1.HourHand.RelativeRadius = 0.6F;
            this.clock1.HourHand.Tag = null;
            this.clock1.HourHand.Width = 4F;
            this.clock1.Location = new System.Drawing.Point(805, 258);
            this.clock1.MinuteHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.clock1.MinuteHand.RelativeRadius = 0.8F;
            this.clock1.MinuteHand.Tag = null;
            this.clock1.MinuteHand.Width = 3F;
            this.clock1.Name = "clock1";
            this.clock1.SecondHand.Color = System.Drawing.Color.Red;
            this.clock1.SecondHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.clock1.SecondHand.RelativeRadius = 0.9F;
            this.clock1.SecondHand.Tag = null;
            this.clock1.SecondHand.Width = 2F;
            this.clock1.Size = new System.Drawing.Size(125, 125);
            this.clock1.SmallMarkers = new ValdaLor.AnalogClock.Marker[] {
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
            this.clock1.Symbols = new ValdaLor.AnalogClock.Symbol[] {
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
            this.clock1.TabIndex = 16;
            this.clock1.TabStop = false;
            this.clock1.Tag = "";
            this.clock1.Visible = false;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 412);
            this.Controls.Add(this.clock1);
            this.Controls.Add(this.mdiTabStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.ShowInTaskbar = true;
            this.Text = "EasyFactor-متصل به سرور";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.mdiTabStrip1)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
