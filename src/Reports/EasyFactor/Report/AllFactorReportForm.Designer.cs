using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using EasyFactor.Properties;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyFactor.Report
{
    /// <summary>The invoice report of one document type (DocTypes.Factor: every type): constructor, controls and the
    /// parts of the query BuildReport joins.</summary>
    public partial class AllFactorReportForm
    {
        private readonly DocTypes docType;
        private IContainer components;
        private ToolStrip commandStrip;
        private ToolStrip filterStrip;
        private ToolStrip productStrip;
        private ToolStripButton showButton;
        private ToolStripButton printButton;
        private ToolStripButton previewButton;
        private ToolStripButton pageSetupButton;
        private ToolStripButton excelButton;
        private ToolStripButton pdfButton;
        private SplitContainer splitContainer;
        private SaveFileDialog saveFileDialog;

        public AllFactorReportForm(DocTypes docType)
        {
            this.docType = docType;
            InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            switch (docType)
            {
                case DocTypes.SellFactor:
                    Text = "گزارش جامع فروش کالا";
                    break;
                case DocTypes.BuyFactor:
                    Text = "گزارش جامع خرید کالا";
                    break;
                case DocTypes.ReturnFactor:
                    Text = "گزارش جامع برگشت از فروش کالا";
                    break;
                case DocTypes.BackFactor:
                    Text = "گزارش جامع برگشت از خرید کالا";
                    break;
                case DocTypes.PreSellFactor:
                    Text = "گزارش جامع پیش فروش کالا";
                    break;
                default:
                    Text = "گزارش جامع همه اسناد";
                    break;
            }
            detailFromBox.Enabled = docType == DocTypes.Factor;
            LoadFilters();
        }

        private string BuildTitle()
        {
            return Text;
        }

        private string BuildBaseCondition()
        {
            return docType == DocTypes.Factor ? "" : "AND ( IDType = " + ((int)docType).ToString() + " )";
        }

        private string BuildExtraCondition()
        {
            return "{where} ORDER BY AddDateTime, IDFactor, ID";
        }

        private void LoadFilters()
        {
            itemFilterBox.Items.Add(new FilterItem { Caption = "همه انبارها" });
            supplierFilterBox.Items.Add(new FilterItem { Caption = "همه اشخاص" });
            customerFilterBox.Items.Add(new FilterItem { Caption = "همه کاربران" });
            groupFilterBox.Items.Add(new FilterItem { Caption = "همه کالاها" });
            groupDetailBox.Items.Add(new DetailFilterItem { Text = "همه گروه ها" });
            Utils.OpenConnection();
            AddItems(itemFilterBox, "SELECT ID, Name FROM Store ORDER BY Name");
            AddItems(supplierFilterBox, "SELECT py_id, py_esname FROM tblPersons ORDER BY py_esname");
            AddItems(customerFilterBox, "SELECT UserID, Name FROM SecurityLogin ORDER BY Name");
            AddItems(groupFilterBox, "SELECT ID, Name FROM Product ORDER BY Name");
            OleDbDataReader reader = new OleDbCommand("SELECT ID, title FROM groups WHERE type = 2 ORDER BY title", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                groupDetailBox.Items.Add(new DetailFilterItem { Index = (int)reader[0], Text = reader[1].ToString() });
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            detailFromBox.Items.Add(new DetailFilterItem { Text = "همه انواع سند" });
            string[] kinds = { "فروش", "خرید", "برگشت از فروش", "برگشت از خرید", "پیش فاکتور" };
            for (int i = 0; i < kinds.Length; i++)
            {
                detailFromBox.Items.Add(new DetailFilterItem { Index = i + 1, Text = kinds[i] });
            }
            detailTypeBox.Items.Add(new DetailFilterItem { Text = "همه" });
            foreach (ToolStripComboBox box in new[] { itemFilterBox, supplierFilterBox, customerFilterBox, groupFilterBox, groupDetailBox, detailFromBox, detailTypeBox, groupModeBox, groupKindBox, summaryModeBox })
            {
                box.SelectedIndex = 0;
            }
            for (int i = 0; i < columnChecklist.Items.Count; i++)
            {
                columnChecklist.SetItemChecked(i, true);
            }
        }

        private static void AddItems(ToolStripComboBox box, string query)
        {
            OleDbDataReader reader = new OleDbCommand(query, DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                box.Items.Add(new FilterItem { Row = (int)reader[0], Caption = reader[1].ToString() });
            }
            reader.Close();
        }

        private void OnGroupKindChanged(object sender, EventArgs e)
        {
            groupFilterBox.Visible = groupKindBox.SelectedIndex == 0;
            groupDetailBox.Visible = groupKindBox.SelectedIndex == 1;
            searchTextBox.Visible = groupKindBox.SelectedIndex == 2;
        }

        private void OnShowClick(object sender, EventArgs e)
        {
            BuildReport();
        }

        private void OnExcelClick(object sender, EventArgs e)
        {
            if (reportRows == null || reportRows.Count == 0)
            {
                MessageBoxFa.Show("هیچ اطلاعاتی برای ذخیره کردن وجود ندارد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Utils.ExportExcel(saveFileDialog.FileName, selectedColumns, reportRows);
            }
        }

        private void OnPdfClick(object sender, EventArgs e)
        {
            if (reportBrowser.DocumentText == "")
            {
                MessageBoxFa.Show("گزارش خاصی برای سازندگی فایل PDF وجود ندارد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.ExportPdf(reportBrowser);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static ToolStripButton MakeButton(string text, Image image, EventHandler click)
        {
            var button = new ToolStripButton(text, image, click) { ImageTransparentColor = Color.Magenta };
            return button;
        }

        private void InitializeComponent()
        {
            components = new Container();
            showButton = MakeButton("نمایش گزارش", Resources.Report_16, OnShowClick);
            printButton = MakeButton("چاپ", Resources.Print_16, (s, e) => reportBrowser.ShowPrintDialog());
            previewButton = MakeButton("پیش نمایش چاپ", Resources.PrintPreview_16, (s, e) => reportBrowser.ShowPrintPreviewDialog());
            pageSetupButton = MakeButton("تنظیم صفحه", Resources.PrintSetup_16, (s, e) => reportBrowser.ShowPageSetupDialog());
            excelButton = MakeButton("خروجی اکسل", Resources.Excel_16, OnExcelClick);
            pdfButton = MakeButton("خروجی PDF", Resources.Pdf_16, OnPdfClick);
            summaryModeBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Standard, Font = new Font("Tahoma", 9F), Size = new Size(60, 25) };
            summaryModeBox.Items.AddRange(new object[] { "A4", "A5" });
            commandStrip = new ToolStrip();
            commandStrip.Items.AddRange(new ToolStripItem[] { showButton, printButton, previewButton, pageSetupButton, excelButton, pdfButton, summaryModeBox });

            fromDatePicker = new ValdaLor.ToolStripEasyDateTime { Control = { MinimumSize = new Size(90, 0) } };
            toDatePicker = new ValdaLor.ToolStripEasyDateTime { Control = { MinimumSize = new Size(90, 0) } };
            supplierFilterBox = new EasyCompletionToolStripComboBox { Size = new Size(160, 25), DropDownHeight = 300 };
            customerFilterBox = new EasyCompletionToolStripComboBox { Size = new Size(120, 25), DropDownHeight = 300 };
            itemFilterBox = new EasyCompletionToolStripComboBox { Size = new Size(120, 25), DropDownHeight = 300 };
            filterStrip = new ToolStrip();
            filterStrip.Items.AddRange(new ToolStripItem[] {
                new ToolStripLabel("از تاریخ"), fromDatePicker, new ToolStripLabel("تا تاریخ"), toDatePicker,
                new ToolStripLabel("شخص"), supplierFilterBox, new ToolStripLabel("کاربر"), customerFilterBox,
                new ToolStripLabel("انبار"), itemFilterBox });

            groupModeBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Standard, Font = new Font("Tahoma", 9F), Size = new Size(130, 25) };
            groupModeBox.Items.AddRange(new object[] { "همه ردیف ها", "ردیف کالا و خدمت", "اسناد دارای انبار", "همه انواع سند" });
            detailFromBox = new EasyCompletionToolStripComboBox { Size = new Size(120, 25) };
            detailTypeBox = new EasyCompletionToolStripComboBox { Visible = false };
            groupKindBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Standard, Font = new Font("Tahoma", 9F), Size = new Size(100, 25) };
            groupKindBox.Items.AddRange(new object[] { "کالا", "گروه کالا", "شرح کالا شامل" });
            groupKindBox.SelectedIndexChanged += OnGroupKindChanged;
            groupFilterBox = new EasyCompletionToolStripComboBox { Size = new Size(180, 25), DropDownHeight = 300 };
            groupDetailBox = new EasyCompletionToolStripComboBox { Size = new Size(180, 25), Visible = false };
            searchTextBox = new ToolStripTextBox { Size = new Size(180, 25), Visible = false };
            productStrip = new ToolStrip();
            productStrip.Items.AddRange(new ToolStripItem[] {
                new ToolStripLabel("ردیف ها"), groupModeBox, new ToolStripLabel("نوع سند"), detailFromBox, detailTypeBox,
                groupKindBox, groupFilterBox, groupDetailBox, searchTextBox });

            columnChecklist = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            columnChecklist.Items.AddRange(new object[] {
                "ردیف", "کاربر", "تاریخ فاکتور", "شماره فاکتور", "انبار", "نام شخص", "کد شخص", "گروه شخص", "نوع سند",
                "تاریخ ویرایش", "ساعت", "کد کالا", "شرح کالا", "شماره اقتصادی", "شماره ملی", "کد پستی", "بارکد",
                "شماره همراه", "گروه کالا", "تعداد", "واحد", "فی", "مالیات هر واحد", "تخفیف هر واحد", "مبلغ", "مالیات",
                "مبلغ کل", "تخفیف" });
            reportBrowser = new WebBrowser { Dock = DockStyle.Fill, MinimumSize = new Size(20, 20) };
            splitContainer = new SplitContainer { Dock = DockStyle.Fill, Size = new Size(1000, 425), SplitterDistance = 180 };
            splitContainer.Panel1.Controls.Add(columnChecklist);
            splitContainer.Panel2.Controls.Add(reportBrowser);
            saveFileDialog = new SaveFileDialog { Filter = "Excel Files (*.xlsx)|*.xlsx", FileName = "گزارش" };

            ClientSize = new Size(1000, 500);
            Controls.Add(splitContainer);
            Controls.Add(productStrip);
            Controls.Add(filterStrip);
            Controls.Add(commandStrip);
            Name = "AllFactorReportForm";
        }
    }
}
