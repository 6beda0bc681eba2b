using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using EasyFactor.Properties;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyFactor.Report
{
    /// <summary>
    /// The frame the report screens share: a tool bar with show, print and export buttons, one with the date range and
    /// the filters a report adds; the report is an HTML table (ReceiptPrinter.BuildTable) in a web browser, as in
    /// ProductPriceReportForm.
    /// </summary>
    public abstract class SimpleReportForm : ValdaLor.Forms.LocalForm
    {
        protected ToolStrip toolStrip;
        protected ToolStrip filterStrip;
        protected ToolStripButton showButton;
        protected ValdaLor.ToolStripEasyDateTime fromDatePicker;
        protected ValdaLor.ToolStripEasyDateTime toDatePicker;
        protected WebBrowser reportBrowser;
        protected SaveFileDialog saveFileDialog;
        protected List<string> ColumnsList = new List<string>();
        protected List<string[]> ReportRows = new List<string[]>();
        protected string[] SumLine;
        protected DateTime? FromDate;
        protected DateTime? ToDate;

        protected class ComboItem
        {
            public int Id;
            public string Label;

            public override string ToString()
            {
                return Label;
            }
        }

        protected SimpleReportForm(string name, string title, bool dates)
        {
            Name = name;
            Text = title;
            ClientSize = new Size(900, 500);
            toolStrip = new ToolStrip();
            filterStrip = new ToolStrip();
            showButton = AddButton("نمایش گزارش", Resources.Report_16, (s, e) => ShowReport());
            AddButton("چاپ", Resources.Print_16, (s, e) => reportBrowser.ShowPrintDialog());
            AddButton("پیش نمایش چاپ", Resources.PrintPreview_16, (s, e) => reportBrowser.ShowPrintPreviewDialog());
            AddButton("خروجی اکسل", Resources.Excel_16, (s, e) => ExportExcel());
            AddButton("خروجی PDF", Resources.Pdf_16, (s, e) => ExportPdf());
            if (dates)
            {
                fromDatePicker = new ValdaLor.ToolStripEasyDateTime { Control = { MinimumSize = new Size(90, 0) } };
                toDatePicker = new ValdaLor.ToolStripEasyDateTime { Control = { MinimumSize = new Size(90, 0) } };
                filterStrip.Items.AddRange(new ToolStripItem[] { new ToolStripLabel("از تاریخ"), fromDatePicker, new ToolStripLabel("تا تاریخ"), toDatePicker });
            }
            reportBrowser = new WebBrowser { Dock = DockStyle.Fill, MinimumSize = new Size(20, 20) };
            saveFileDialog = new SaveFileDialog { Filter = "Excel Files (*.xlsx)|*.xlsx", FileName = title };
            Controls.Add(reportBrowser);
            Controls.Add(filterStrip);
            Controls.Add(toolStrip);
            ControlTools.SetFormFont(this);
        }

        private ToolStripButton AddButton(string text, Image image, EventHandler click)
        {
            var button = new ToolStripButton(text, image, click) { ImageTransparentColor = Color.Magenta };
            toolStrip.Items.Add(button);
            return button;
        }

        /// <summary>A combo of the tool bar whose first item (Id 0) is "all"; filled from a query of (id, title).</summary>
        protected ToolStripComboBox AddFilter(string label, string all, string query)
        {
            var box = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Standard, Font = new Font("Tahoma", 9F), Size = new Size(180, 25) };
            box.Items.Add(new ComboItem { Label = all });
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(query, DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                box.Items.Add(new ComboItem { Id = (int)reader[0], Label = reader[1].ToString() });
            }
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            box.SelectedIndex = 0;
            filterStrip.Items.AddRange(new ToolStripItem[] { new ToolStripLabel(label), box });
            return box;
        }

        protected static int SelectedId(ToolStripComboBox box)
        {
            return ((ComboItem)box.SelectedItem).Id;
        }

        /// <summary>Columns, rows and the sum line of the report, read on the open main connection.</summary>
        protected abstract void Fill();

        /// <summary>The rows of query whose date field lies in the chosen range ({where} marks the place).</summary>
        protected OleDbDataReader Read(string query, string dateField)
        {
            return Utils.GetDateCmd(query, dateField, FromDate, ToDate).ExecuteReader();
        }

        protected static string Number(object value, bool money)
        {
            return Utils.ToNumberString(double.Parse(value.ToString()), money);
        }

        protected static string DocTypeName(int docType)
        {
            switch ((DocTypes)docType)
            {
                case DocTypes.SellFactor:
                    return "فروش";
                case DocTypes.BuyFactor:
                    return "خرید";
                case DocTypes.ReturnFactor:
                    return "برگشت از فروش";
                case DocTypes.BackFactor:
                    return "برگشت از خرید";
                case DocTypes.PreSellFactor:
                    return "پیش فاکتور";
            }
            return "سند";
        }

        public void ShowReport()
        {
            FromDate = fromDatePicker == null ? null : fromDatePicker.Value;
            ToDate = toDatePicker == null ? null : toDatePicker.Value;
            ColumnsList = new List<string>();
            ReportRows = new List<string[]>();
            SumLine = null;
            Utils.OpenConnection();
            try
            {
                Fill();
            }
            finally
            {
                DatabaseHelper.MainConnection.Close();
            }
            string title = Text;
            if (FromDate.HasValue)
                title += " - از تاریخ " + PersianCalendarUtilities.PersianFormatting.FormatDateDisplay(FromDate.Value);
            if (ToDate.HasValue)
                title += " - تا تاریخ " + PersianCalendarUtilities.PersianFormatting.FormatDateDisplay(ToDate.Value);
            reportBrowser.DocumentText = Receipts.ReceiptPrinter.BuildTable(title, ColumnsList, ReportRows, SumLine, Utils.DisplayData.PaperSize != 1);
        }

        private void ExportExcel()
        {
            if (ReportRows.Count == 0)
            {
                MessageBoxFa.Show("هیچ اطلاعاتی برای ذخیره کردن وجود ندارد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Utils.ExportExcel(saveFileDialog.FileName, ColumnsList, ReportRows);
            }
        }

        private void ExportPdf()
        {
            if (reportBrowser.DocumentText == "")
            {
                MessageBoxFa.Show("گزارش خاصی برای سازندگی فایل PDF وجود ندارد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.ExportPdf(reportBrowser);
        }
    }
}
