using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelPackage = OfficeOpenXml.ExcelPackage;
using ExcelWorksheet = OfficeOpenXml.ExcelWorksheet;
using ValdaLor.Forms;
using Xunit;

namespace EasyFactor.Tests
{
    public class ExcelImportWizardTests
    {
        /// <summary>Writes an .xlsx of the given rows (the first is the header) and returns its path.</summary>
        internal static string MakeSheet(params object[][] rows)
        {
            string path = Path.Combine(TestData.Folder, Guid.NewGuid().ToString("N") + ".xlsx");
            using (var package = new ExcelPackage())
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Sheet1");
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        sheet.Cells[r + 1, c + 1].Value = rows[r][c];
                package.SaveAs(new FileInfo(path));
            }
            return path;
        }

        /// <summary>Reads the file in the open wizard and imports it, as a user does with its buttons.</summary>
        internal static ListView ImportInWizard(Form wizard, string path)
        {
            wizard.Controls.Find("fileTextBox", true)[0].Text = path;
            ((Button)wizard.Controls.Find("readButton", true)[0]).PerformClick();
            ((Button)wizard.Controls.Find("importButton", true)[0]).PerformClick();
            return (ListView)wizard.Controls.Find("resultListView", true)[0];
        }

        [Fact]
        public void TheWizardMatchesColumnsByNameConvertsTheCellsAndMarksARowWithoutItsRequiredField()
        {
            string path = MakeSheet(new object[] { "تاریخ", "نام", "مبلغ" },
                                    new object[] { "1403/01/01", "کالا", "1,500" },
                                    new object[] { "", "", 20d });
            List<ExcelRow> received = null;
            var data = new ExcelData(new string[,] { { "نام", "مبلغ", "تاریخ" } }, (rows, update) =>
            {
                received = rows;
                rows.ForEach(r => r.AddResult = AddDBResult.Insert);
                return true;
            });
            data.Fields.Add(new ExcelField("نام", false, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField("مبلغ", true, "", null, ExcelDataType.Double, 0d));
            data.Fields.Add(new ExcelField("تاریخ", true, "", null, ExcelDataType.Date, ""));
            var wizard = new ExcelImportWizardForm(data);
            wizard.Show();
            ListView result = ImportInWizard(wizard, path);
            wizard.Close();

            Assert.Equal(new object[] { "کالا", 1500d, new DateTime(2024, 3, 20) }, received[0].Values);
            Assert.True(received[0].IsValid);
            Assert.Equal(new object[] { "", 20d, "" }, received[1].Values);
            Assert.False(received[1].IsValid);
            Assert.Equal(new[] { "افزوده شد", "نامعتبر" }, result.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        }
    }
}
