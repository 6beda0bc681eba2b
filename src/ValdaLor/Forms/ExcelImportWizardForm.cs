using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using PersianCalendarUtilities;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// ورود از اکسل: فایل xlsx را می خواند، ستون های آن را به فیلدها نسبت می دهد (هم نام ها خودکار)، سطرها را به
    /// تابع ثبت می دهد و نتیجه هر سطر را نشان می دهد؛ فایل نمونه (سرستون ها و یک سطر مثال) را هم می سازد
    /// </summary>
    public class ExcelImportWizardForm : LocalForm
    {
        private readonly ExcelData data;
        private readonly List<ComboBox> columnComboBoxes = new List<ComboBox>();
        private List<object[]> sheetRows = new List<object[]>();

        private TextBox fileTextBox;
        private Button browseButton, readButton, templateButton, importButton;
        private CheckBox updateCheckBox;
        private ListView resultListView;
        private Label resultLabel;

        public ExcelImportWizardForm(ExcelData data)
        {
            this.data = data;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Name = "ExcelImportWizardForm";
            Text = "ورود اطلاعات از اکسل";
            ClientSize = new Size(660, 580);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "فایل اکسل:", Bounds = new Rectangle(12, 15, 75, 23) });
            fileTextBox = new TextBox { Name = "fileTextBox", Bounds = new Rectangle(90, 12, 290, 23), RightToLeft = RightToLeft.No };
            browseButton = new Button { Name = "browseButton", Text = "...", Bounds = new Rectangle(385, 11, 35, 25) };
            readButton = new Button { Name = "readButton", Text = "خواندن فایل", Bounds = new Rectangle(425, 11, 100, 25) };
            templateButton = new Button { Name = "templateButton", Text = "فایل نمونه", Bounds = new Rectangle(530, 11, 118, 25) };
            Controls.AddRange(new Control[] { fileTextBox, browseButton, readButton, templateButton });

            var mapPanel = new TableLayoutPanel { Name = "mapPanel", Bounds = new Rectangle(12, 45, 636, 260), AutoScroll = true, ColumnCount = 3 };
            mapPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            mapPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180));
            mapPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (ExcelField field in data.Fields)
            {
                var comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 170 };
                comboBox.Items.Add("-");
                comboBox.SelectedIndex = 0;
                columnComboBoxes.Add(comboBox);
                mapPanel.Controls.Add(new Label { Text = field.Name + (field.AllowEmpty ? "" : " *"), AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
                mapPanel.Controls.Add(comboBox);
                mapPanel.Controls.Add(new Label { Text = field.Description, AutoSize = true, Margin = new Padding(3, 7, 3, 3), ForeColor = Color.DimGray });
            }
            Controls.Add(mapPanel);

            updateCheckBox = new CheckBox { Name = "updateCheckBox", Text = "به روز رسانی موارد موجود", Bounds = new Rectangle(12, 315, 250, 24) };
            importButton = new Button { Name = "importButton", Text = "ورود اطلاعات", Bounds = new Rectangle(528, 312, 120, 28) };
            resultLabel = new Label { Name = "resultLabel", Bounds = new Rectangle(12, 345, 636, 23) };
            resultListView = new ListView { Name = "resultListView", View = View.Details, FullRowSelect = true, GridLines = true, Bounds = new Rectangle(12, 372, 636, 196) };
            resultListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            resultListView.Columns.Add("ردیف", 60);
            resultListView.Columns.Add("نتیجه", 120);
            resultListView.Columns.Add("توضیحات", 430);
            Controls.AddRange(new Control[] { updateCheckBox, importButton, resultLabel, resultListView });

            browseButton.Click += BrowseClick;
            readButton.Click += (s, e) => ReadFile();
            templateButton.Click += TemplateClick;
            importButton.Click += ImportClick;
        }

        private void BrowseClick(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = "Excel (*.xlsx)|*.xlsx" };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            fileTextBox.Text = dialog.FileName;
            ReadFile();
        }

        /// <summary>سرستون ها و سطرهای نخستین برگه را می خواند و ستون هم نام هر فیلد را برمی گزیند</summary>
        private void ReadFile()
        {
            var headers = new List<string>();
            sheetRows = new List<object[]>();
            try
            {
                using (var package = new ExcelPackage(new FileInfo(fileTextBox.Text.Trim())))
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets.First();
                    if (sheet.Dimension != null)
                    {
                        int columns = sheet.Dimension.End.Column;
                        for (int c = 1; c <= columns; c++)
                            headers.Add(sheet.Cells[1, c].Text.Trim());
                        for (int r = 2; r <= sheet.Dimension.End.Row; r++)
                        {
                            object[] cells = new object[columns];
                            for (int c = 1; c <= columns; c++)
                                cells[c - 1] = sheet.Cells[r, c].Value;
                            if (cells.Any(v => v != null && v.ToString().Trim() != ""))
                                sheetRows.Add(cells);
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxFa.Show("فایل اکسل خوانده نشد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            for (int i = 0; i < columnComboBoxes.Count; i++)
            {
                ComboBox comboBox = columnComboBoxes[i];
                comboBox.Items.Clear();
                comboBox.Items.Add("-");
                for (int c = 0; c < headers.Count; c++)
                    comboBox.Items.Add(headers[c] == "" ? "ستون " + (c + 1) : headers[c]);
                comboBox.SelectedIndex = headers.IndexOf(data.Fields[i].Name) + 1;
            }
            resultLabel.Text = "تعداد سطرها: " + sheetRows.Count;
        }

        private void ImportClick(object sender, EventArgs e)
        {
            if (sheetRows.Count == 0)
            {
                MessageBoxFa.Show("ابتدا فایل اکسل دارای اطلاعات را بخوانید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            var rows = new List<ExcelRow>();
            for (int r = 0; r < sheetRows.Count; r++)
            {
                var row = new ExcelRow { Row = r + 2 };
                for (int i = 0; i < data.Fields.Count; i++)
                {
                    int column = columnComboBoxes[i].SelectedIndex - 1;
                    string error;
                    row.Values.Add(ReadCell(data.Fields[i], column >= 0 ? sheetRows[r][column] : null, out error));
                    if (error != null && row.IsValid)
                    {
                        row.IsValid = false;
                        row.Desc = error;
                    }
                }
                rows.Add(row);
            }
            data.AddToDB(rows, updateCheckBox.Checked);
            resultListView.Items.Clear();
            string[] names = { "ثبت نشد", "افزوده شد", "به روز شد", "تکراری", "خطا" };
            foreach (ExcelRow row in rows)
                resultListView.Items.Add(new ListViewItem(new[] { row.Row.ToString(), row.IsValid ? names[(int)row.AddResult] : "نامعتبر", row.Desc }));
            resultLabel.Text = string.Format("افزوده: {0}   به روز شده: {1}   تکراری: {2}   خطا یا نامعتبر: {3}",
                rows.Count(x => x.IsValid && x.AddResult == AddDBResult.Insert), rows.Count(x => x.IsValid && x.AddResult == AddDBResult.Update),
                rows.Count(x => x.IsValid && x.AddResult == AddDBResult.Ignored), rows.Count(x => !x.IsValid || x.AddResult == AddDBResult.Fail || x.AddResult == AddDBResult.None));
        }

        /// <summary>مقدار خانه به نوع فیلد؛ خانه خالی مقدار پیش فرض را می گیرد و error علت نادرستی است</summary>
        private static object ReadCell(ExcelField field, object cell, out string error)
        {
            error = null;
            string text = Convert.ToString(cell, CultureInfo.InvariantCulture).Trim();
            if (text == "")
            {
                if (!field.AllowEmpty)
                    error = "ستون «" + field.Name + "» خالی است.";
                return field.DefaultValue;
            }
            if (field.Converter != null)
                return field.Converter(text);
            if (field.DataType == ExcelDataType.String)
                return text;
            if (field.DataType == ExcelDataType.Double)
            {
                double number;
                if (cell is double)
                    return cell;
                if (double.TryParse(StringTools.GetExcellNumber(text), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    return number;
            }
            else
            {
                string date = PersianFormatting.ConvertToLatinDigits(text);
                if (cell is DateTime)
                    return cell;
                if (cell is double)
                    return DateTime.FromOADate((double)cell);
                if (PersianFormatting.IsValidPersianDate(date))
                    return PersianFormatting.ParsePersianDate(date);
            }
            error = "مقدار ستون «" + field.Name + "» معتبر نیست.";
            return field.DefaultValue;
        }

        private void TemplateClick(object sender, EventArgs e)
        {
            var dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = "نمونه.xlsx" };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            using (var package = new ExcelPackage())
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Sheet1");
                sheet.View.RightToLeft = true;
                for (int r = 0; r < data.Template.GetLength(0); r++)
                    for (int c = 0; c < data.Template.GetLength(1); c++)
                        sheet.Cells[r + 1, c + 1].Value = data.Template[r, c];
                sheet.Cells.AutoFitColumns(0);
                package.SaveAs(new FileInfo(dialog.FileName));
            }
        }
    }
}
