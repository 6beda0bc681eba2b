/*
 * Static helpers that a Windows Forms accounting program shares across its screens. They cover
 * startup, date-filtered queries, number formatting, exports and UI text. InitValues runs the
 * startup steps in a fixed order. CorrectItemValues opens and closes DatabaseHelper.MainConnection
 * while it patches the database. ReadDisplayInfo then loads the shared DisplayData that
 * CheckUpdates, SetDates and the number formatters read later. SetDates turns a period chosen in a
 * combo box into a nullable from/to pair in the Persian or Gregorian calendar; GetDateCmd turns
 * that pair into SQL conditions and OleDb parameters. InitSoftwareFonts must fill the three font
 * collections before GetSoftwareFont can build fonts from them.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DataAccess;
using DatabaseMaintenance;
using EasyFactor;
using EasyFactor.About;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Sources;
using Microsoft.Win32;
using OfficeOpenXml;
using PersianCalendarUtilities;
using Setup;
using VersionChecker;
using Encoding = System.Text.Encoding;

#endregion

namespace ValdaLor.Code {
    
    public static class Utils {
        #region struct enums

        /// <summary>
        /// Target position for MoveListViewItems: one step up or down, or straight to the first or
        /// last row.
        /// </summary>
        public enum MoveDirection {
            Up = 0,
            Down = 1,
            UpEnd = 2,
            DownEnd = 3,
        }

        #endregion

        #region static vars

        /// <summary>
        /// Settings shared by the whole program; null until ReadDisplayInfo runs, so every reader
        /// here must be called after it.
        /// </summary>
        public static DisplayInfo DisplayData;
        /// <summary>
        /// One-element separator arrays for string.Split. Using the consts declared below is fine
        /// because consts are compile-time values, so field order doesn't matter.
        /// </summary>
        public static string[] SepRows = {SepRow};
        public static string[] SepCols = {SepCol};
        /// <summary>
        /// Multi-character markers used to join rows and columns into one string. They must not
        /// occur inside the data they separate.
        /// </summary>
        public const string SepRow = "|*#";
        public const string SepCol = "%$&";
        public const string DateSeperator = " [";   // a row title, then its date in brackets (ShowPriceForm)
        public const string Dollar = " ";           // between the "-" of a missing value and its note (ShowPriceForm)
        // The invoice lists' access tags (FactorListForm.accessTag) and, for each, the DocType of the store
        // document an invoice of that kind makes (Exit, Enter, InBack, OutBack: FactorListForm.SyncFactorPatterns).
        public const string GET_SELL_FACTOR_CHAR = "Sell";
        public const string GET_SELL_FACTOR_SIGN = "20";
        public const string GET_BUY_FACTOR_CHAR = "Buy";
        public const string GET_BUY_FACTOR_SIGN = "19";
        public const string GET_RETURN_BUY_FACTOR_CHAR = "ReturnBuy";
        public const string GET_RETURN_BUY_FACTOR_SIGN = "21";
        public const string GET_RETURN_SELL_FACTOR_CHAR = "ReturnSell";
        public const string GET_RETURN_SELL_FACTOR_SIGN = "22";

        /// <summary>
        /// Set by ExitApp just before Application.Exit, so other code can tell a shutdown requested
        /// by the program apart from one started by the user.
        /// </summary>
        public static bool AutoExit;

        /// <summary>
        /// Filled from font files by InitSoftwareFonts; GetSoftwareFont reads Families[0] of each,
        /// so they stay empty until that call.
        /// </summary>
        public static PrivateFontCollection YekanFonts = new PrivateFontCollection();
        public static PrivateFontCollection YekanEnFonts = new PrivateFontCollection();
        public static PrivateFontCollection PfcKoodak = new PrivateFontCollection();

        #endregion

        #region api

        /// <summary>
        /// WinINet call that reports the machine's connection state from local information; no
        /// network request is sent.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        #endregion

        #region methods

        /// <summary>
        /// Runs a background update check at most about once a day, and only when the AutoUpdate
        /// setting is 2. Any other value returns at once.
        /// </summary>
        public static void CheckUpdates() {
            if (DisplayData.AutoUpdate != 2) return;
            // LastCheckUpdate is stored as a midnight date, while now carries the clock time. A
            // check recorded on yesterday's date therefore differs by more than one day as soon as
            // today starts (for example 1.4 days at 10:00), so the next check happens on the
            // following calendar day.
            var today = new TimeSpan(DateTime.Now.Ticks);
            var lastCheck = new TimeSpan(DisplayData.LastCheckUpdate.Ticks);
            if (today.Subtract(lastCheck).TotalDays > 1) {
                // The new check date is written to the database and to DisplayData before the
                // thread starts. A check that fails or finds nothing is therefore not repeated
                // until the next day.
                DatabaseHelper.ExecuteCommand("UPDATE DISPLAYINFOS SET [VALUE] = '" + PersianFormatting.FormatMonthDayYear(DateTime.Today) + "' WHERE ID = 12");
                DisplayData.LastCheckUpdate = DateTime.Today;
                // The version lookup and the dialog run on a new thread so startup is not held up
                // by the network request; the dialog is shown only when a newer version is
                // reported.
                var updateChecker = new Thread(() => {
                    if (VersionComparer.CheckNewUpdate(Assembly.GetExecutingAssembly().GetName().Version)) {
                        new UpdateForm(true).ShowDialog();
                    }
                });
                updateChecker.Start();
            }
        }

        /// <summary>
        /// Same check as CheckUpdates but synchronous and without the setting or date gate, so the
        /// caller waits for the network request.
        /// </summary>
        public static void CheckUpdatesNet() {
            if (VersionComparer.CheckNewUpdate(Assembly.GetExecutingAssembly().GetName().Version)) {
                new UpdateForm(true).ShowDialog();
            }
        }

        /// <summary>
        /// Looks up an installed printer through WMI's Win32_Printer class and returns the first
        /// entry whose Name matches the argument ignoring case, or null when none matches.
        /// </summary>
        public static ManagementObject ExistPrinter(string printer) {
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer"))
            using (var printerCollection = searcher.Get()) {
                foreach (ManagementObject pr in printerCollection) {
                    // string.Compare with ignoreCase true, so "pdf24" and "PDF24" are treated as
                    // the same printer.
                    if (string.Compare(pr["Name"].ToString(), printer, true) == 0)
                        return pr;
                }
            }

            return null;
        }

        /// <summary>
        /// Prints the page in the given WebBrowser to the first PDF printer driver found from a
        /// fixed list. Because the browser prints to the Windows default printer, that driver is
        /// made the default for the print and the earlier default is restored afterwards.
        /// </summary>
        public static bool ExportPdf(WebBrowser wb) {
            var devices = new[] {
                "CutePDF Writer",
                "Microsoft Print to PDF",
                "pdf24",
                "pdfFactory Pro"
            };
            ManagementObject printer = null;
            var ps = new PrinterSettings();
            string defaultPrinterName = ps.PrinterName;
            int index = -1;

            // Drivers are tried in list order and the first one installed wins; index remembers
            // its position in the list.
            for (int i = 0; i < devices.Length; i++) {
                printer = ExistPrinter(devices[i]);
                if (printer != null) {
                    index = i;
                    break;
                }
            }

            // No known PDF driver is installed: a form is shown instead and nothing is printed.
            if (printer == null) {
                new PdfPrinterForm().ShowDialog();
                return false;
            }

            // Makes the found driver the system default through WMI, since WebBrowser.Print sends
            // the page to the default printer.
            printer.InvokeMethod("SetDefaultPrinter", null, null);
            ps.PrinterName = devices[index];

            wb.Print();
            // Restores the previous default. If that printer can no longer be found, ExistPrinter
            // returns null and the resulting exception is swallowed, leaving the PDF driver as the
            // default.
            try {
                printer = ExistPrinter(defaultPrinterName);
                printer.InvokeMethod("SetDefaultPrinter", null, null);
            } catch {
            }

            ps.PrinterName = defaultPrinterName;
            return true;
        }

        /// <summary>
        /// Return values date
        /// </summary>
        /// <param name="index">Combobox value index</param>
        /// <param name="from">'Date from' value</param>
        /// <param name="to">'Date at' Value</param>
        public static void SetDates(int index, ref DateTime? from, ref DateTime? to) {
            // Chooses the calendar from the saved setting: DateLanguage 1 uses Gregorian
            // boundaries and any other value uses Persian ones.
            SetDates(index, ref from, ref to, DisplayData.DateLanguage != 1);
        }

        /// <summary>
        /// Combo index meanings, shared by both calendars: 0 leaves both dates unchanged, 1 is
        /// today, 2 the current week, 3 the month, 4 the year, 5 opens the end, 6 opens the start
        /// and 7 clears both. Indexes outside 0 to 7 also leave the dates unchanged.
        /// </summary>
        public static void SetDates(int index, ref DateTime? from, ref DateTime? to, bool fa) {
            if (fa) {
                SetDatesFa(index, ref from, ref to);
            } else {
                SetDatesEn(index, ref from, ref to);
            }
        }

        /// <summary>
        /// Works out the range in the Persian calendar. The DateTime values it returns are ordinary
        /// Gregorian dates that mark the Persian boundaries.
        /// </summary>
        private static void SetDatesFa(int index, ref DateTime? from, ref DateTime? to) {
            // year and month are Persian numbers for today and feed the DateTime constructors
            // below, which take the calendar as their last argument.
            var persian = new PersianCalendar();
            int year = persian.GetYear(DateTime.Today);
            int month = persian.GetMonth(DateTime.Today);
            switch (index) {
                // Index 0 keeps whatever dates the caller passed in, so hand-entered dates
                // survive.
                case 0:
                    break;
                //Today
                case 1:
                    // Both ends are set to today's date at midnight. GetDateCmd adds a day to the
                    // end date, so the whole day is covered.
                    to = from = DateTime.Today;
                    break;
                //Current week
                case 2:
                    // Maps the day of the week so Saturday is 0 and Friday is 6: Saturday (6)
                    // gives (6+1)%7 = 0 and Wednesday (3) gives 4. The range then runs from the
                    // last Saturday to the next Friday.
                    int d = ((int) persian.GetDayOfWeek(DateTime.Today) + 1) % 7;
                    from = DateTime.Today.AddDays(d*-1);
                    to = DateTime.Today.AddDays(6 - d);
                    break;
                //Current month
                case 3:
                    // From the first day of the Persian month to the day before the first of the
                    // next month. For month 12 the next month is month 1 of the next year, so the
                    // last day comes out right whether that month has 29 or 30 days.
                    from = new DateTime(year, month, 1, persian);
                    to = month >= 12 ? new DateTime(year + 1, 1, 1, persian) : new DateTime(year, month + 1, 1, persian);
                    to = to.Value.AddDays(-1);
                    break;
                //Current year
                case 4:
                    // The whole Persian year: from the first day of month 1 to the day before the
                    // next year begins, which also covers leap years.
                    from = new DateTime(year, 1, 1, persian);
                    to = new DateTime(year + 1, 1, 1, persian);
                    to = to.Value.AddDays(-1);
                    break;
                //From specified time
                case 5:
                    // An open end: the start date is kept and defaults to today when the caller
                    // passed none.
                    to = null;
                    if (!from.HasValue)
                        from = DateTime.Today;
                    break;
                //Up to specified time
                case 6:
                    // An open start: the end date is kept and defaults to today when the caller
                    // passed none.
                    from = null;
                    if (!to.HasValue)
                        to = DateTime.Today;
                    break;
                //All time
                case 7:
                    // No bounds. GetDateCmd then removes the date condition from the query
                    // entirely.
                    from = null;
                    to = null;
                    break;
            }
        }

        /// <summary>
        /// Same cases as SetDatesFa, using Gregorian months and years.
        /// </summary>
        private static void SetDatesEn(int index, ref DateTime? from, ref DateTime? to) {
            int year = DateTime.Today.Year;
            int month = DateTime.Today.Month;
            switch (index) {
                case 0:
                    break;
                //Today
                case 1:
                    to = from = DateTime.Today;
                    break;
                //Current week
                case 2:
                    // The week also starts on Saturday here: DayOfWeek.Saturday (6) gives 0,
                    // Sunday (0) gives 1, so both calendar modes show the same week.
                    int d = ((int) DateTime.Today.DayOfWeek + 1) % 7;
                    from = DateTime.Today.AddDays(d*-1);
                    to = DateTime.Today.AddDays(6 - d);
                    break;
                //Current month
                case 3:
                    // Current Gregorian month. For December the next-month boundary moves to the
                    // first of January of the next year before one day is subtracted.
                    from = new DateTime(year, month, 1);
                    to = month >= 12 ? new DateTime(year + 1, 1, 1) : new DateTime(year, month + 1, 1);
                    to = to.Value.AddDays(-1);
                    break;
                //Current year
                case 4:
                    from = new DateTime(year, 1, 1);
                    to = new DateTime(year + 1, 1, 1);
                    to = to.Value.AddDays(-1);
                    break;
                //From specified time
                case 5:
                    to = null;
                    if (!from.HasValue)
                        from = DateTime.Today;
                    break;
                //Up to specified time
                case 6:
                    from = null;
                    if (!to.HasValue)
                        to = DateTime.Today;
                    break;
                //All time
                case 7:
                    from = null;
                    to = null;
                    break;
            }
        }

        /// <summary>
        /// Fills a query template with a date filter. {where} is replaced by "and" conditions on
        /// field. When both dates are null, the markers |where|, |Where|, |iswhere|, |and|, |Or|
        /// and |or| are stripped instead, so the template can hold words that are needed only when
        /// a filter exists.
        /// </summary>
        public static OleDbCommand GetDateCmd(string query, string field, DateTime? date1, DateTime? date2) {
            string where = "";
            // The end date is made exclusive: from the 3rd to the 5th becomes field >= 3rd and
            // field < 6th, so rows with a time of day on the 5th are still included.
            if (date2 != null) date2 = date2.Value.AddDays(1);
            // OleDb binds parameters by position, not by name, so from must come before to in the
            // text. The AddWithValue calls below add them in that same order.
            if (date1 != null && date2 != null) {
                where = " and {field}>=@from and {field}<@to";
            } else if (date1 == null && date2 != null) {
                where = " and  {field}<@to";
            } else if (date1 != null) {
                where = " and {field}>=@from";
            } else {
                // The markers are stripped only in the no-date case. When a filter is present the
                // bare |where| text stays in the query, so templates must place these markers
                // where the combined text is still valid.
                query = query.Replace('|' + "where" + '|', "");
                query = query.Replace('|' + "Where" + '|', "");
                query = query.Replace('|' + "iswhere" + '|', "");
                query = query.Replace('|' + "and" + '|', "");
                query = query.Replace('|' + "Or" + '|', "");
                query = query.Replace('|' + "or" + '|', "");
            }
            where = where.Replace('{' + "field" + '}', field);
            query = query.Replace('{' + "where" + '}', where);
            // The command is bound to the shared main connection. The caller must open it before
            // running the command.
            var cmd = new OleDbCommand(query, DatabaseHelper.MainConnection);
            // Parameters are added only for the dates that exist, which matches the placeholders
            // the chosen condition contains.
            if (date1 != null) cmd.Parameters.AddWithValue("from", date1.Value.Date);
            if (date2 != null) cmd.Parameters.AddWithValue("to", date2.Value.Date);
            return cmd;
        }

        /// <summary>
        /// Same as GetDateCmd except that the placeholders are written ?from and ?to, for query
        /// templates that need the question-mark form.
        /// </summary>
        public static OleDbCommand GetDateCmdWithFunc(string query, string field, DateTime? date1, DateTime? date2) {
            string where = "";
            if (date2 != null) date2 = date2.Value.AddDays(1);
            // The same three-way choice as GetDateCmd: both bounds, only the exclusive end, or
            // only the start.
            if (date1 != null && date2 != null) {
                where = " and {field}>=?from and {field}<?to";
            } else if (date1 == null && date2 != null) {
                where = " and  {field}<?to";
            } else if (date1 != null) {
                where = " and {field}>=?from";
            } else {
                query = query.Replace('|' + "where" + '|', "");
                query = query.Replace('|' + "Where" + '|', "");
                query = query.Replace('|' + "iswhere" + '|', "");
                query = query.Replace('|' + "and" + '|', "");
                query = query.Replace('|' + "Or" + '|', "");
                query = query.Replace('|' + "or" + '|', "");
            }
            where = where.Replace('{' + "field" + '}', field);
            query = query.Replace('{' + "where" + '}', where);
            var cmd = new OleDbCommand(query, DatabaseHelper.MainConnection);
            if (date1 != null) cmd.Parameters.AddWithValue("from", date1.Value.Date);
            if (date2 != null) cmd.Parameters.AddWithValue("to", date2.Value.Date);
            return cmd;
        }

        /// <summary>
        /// Two independent date filters: field with date1 and date2 fills {where}, and field2 with
        /// date3 and date4 fills {where2}. Both end dates are made exclusive by adding a day.
        /// </summary>
        public static OleDbCommand GetDateCmd(string query, string field, DateTime? date1, DateTime? date2, string field2,
            DateTime? date3,
            DateTime? date4) {
            string where = "";
            // As in the single-range version, the end dates cover the whole last day.
            if (date2 != null) date2 = date2.Value.AddDays(1);
            if (date4 != null) date4 = date4.Value.AddDays(1);
            if (date1 != null && date2 != null) {
                where = " and {field}>=@from1 and {field}<@to1";
            } else if (date1 == null && date2 != null) {
                where = " and  {field}<@to1";
            } else if (date1 != null) {
                where = " and {field}>=@from1";
            } else {
                query = query.Replace('|' + "where" + '|', "");
                query = query.Replace('|' + "Where" + '|', "");
                query = query.Replace('|' + "iswhere" + '|', "");
                query = query.Replace('|' + "and" + '|', "");
            }
            where = where.Replace('{' + "field" + '}', field);
            query = query.Replace('{' + "where" + '}', where);
            where = "";
            // The second range uses its own placeholders from2 and to2. Because OleDb binds by
            // position, {where} must come before {where2} in the template to match the order in
            // which parameters are added below.
            if (date3 != null && date4 != null) {
                where = " and {field}>=@from2 and {field}<@to2";
            } else if (date3 == null && date4 != null) {
                where = " and  {field}<@to2";
            } else if (date3 != null) {
                where = " and {field}>=@from2";
            } else {
                // With no second range, the connector markers |and|, |And|, |Or| and |or| are
                // stripped. |and| may already have been removed by the first range's empty case.
                query = query.Replace('|' + "and" + '|', "");
                query = query.Replace('|' + "And" + '|', "");
                query = query.Replace('|' + "Or" + '|', "");
                query = query.Replace('|' + "or" + '|', "");
            }
            where = where.Replace('{' + "field" + '}', field2);
            // field2 names the column for the second range; it can differ from the first range's
            // column.
            query = query.Replace('{' + "where2" + '}', where);
            var cmd = new OleDbCommand(query, DatabaseHelper.MainConnection);
            // Added in the order from1, to1, from2, to2, skipping missing dates, so the list lines
            // up with the placeholders left in the text.
            if (date1 != null) cmd.Parameters.AddWithValue("from1", date1.Value.Date);
            if (date2 != null) cmd.Parameters.AddWithValue("to1", date2.Value.Date);
            if (date3 != null) cmd.Parameters.AddWithValue("from2", date3.Value.Date);
            if (date4 != null) cmd.Parameters.AddWithValue("to2", date4.Value.Date);
            return cmd;
        }

        /// <summary>
        /// Writes a header row and string rows to a new workbook with the EPPlus library, turning
        /// numeric text into numbers, styling the table and opening the file. It returns false
        /// after showing an error box if any step throws.
        /// </summary>
        public static bool ExportExcel(string path, List<string> headers, List<string[]> data) {
            try {
                var excelFile = new FileInfo(path);
                // An existing file is deleted first, so the package starts from an empty workbook
                // rather than loading the old one.
                if (excelFile.Exists) {
                    excelFile.Delete();
                    excelFile = new FileInfo(path);
                }
                using (var package = new ExcelPackage(excelFile)) {
                    var worksheet = package.Workbook.Worksheets.Add("Sheet1");
                    // Headers go in row 1 and data starts in row 2; EPPlus cell indexes are
                    // 1-based.
                    for (int i = 0; i < headers.Count; i++) {
                        worksheet.Cells[1, i + 1].Value = headers[i];
                    }
                    for (int i = 0; i < data.Count; i++) {
                        for (int j = 0; j < data[i].Length; j++) {
                            // Cells whose text StringTools accepts as a number are stored as
                            // doubles so the spreadsheet can calculate with them; all other text
                            // is stored as is.
                            if (StringTools.IsNumber(data[i][j])) {
                                worksheet.Cells[i + 2, j + 1].Value = Convert.ToDouble(StringTools.GetExcellNumber(data[i][j]));
                            } else {
                                worksheet.Cells[i + 2, j + 1].Value = data[i][j];
                            }
                        }
                    }
                    // Borders, centering and font are applied to rows 1 to data.Count + 1 and
                    // columns 1 to headers.Count. With 2 headers and 3 rows that is A1:B4; cells
                    // in data rows longer than the header list get no style.
                    using (var range = worksheet.Cells[1, 1, data.Count + 1, headers.Count]) {
                        range.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        range.Style.Fill.BackgroundColor.SetColor(Color.White);
                        range.Style.Font.Color.SetColor(Color.Black);
                        range.Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                        range.Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                        range.Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                        range.Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                        range.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
                        range.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        range.Style.Font.Name = "B Yekan";
                        range.Style.Font.Size = 12;
                    }
                    // The header row is then drawn bold and white on a blue fill over the base
                    // style.
                    using (var range = worksheet.Cells[1, 1, 1, headers.Count]) {
                        range.Style.Font.Bold = true;
                        range.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        range.Style.Fill.BackgroundColor.SetColor(Color.FromArgb(0, 162, 232));
                        range.Style.Font.Color.SetColor(Color.White);
                    }
                    // Sizes columns to their content; the 0 argument sets the minimum width.
                    worksheet.Cells.AutoFitColumns(0);
                    package.Workbook.Properties.Title = "Factor financial";
                    package.Workbook.Properties.Author = "http://www.ValdaLor.example";
                    package.Workbook.Properties.Comments = "";
                    package.Workbook.Properties.Company = "ValdaLor";
                    package.Save();
                    // Opens the saved file in whatever program is registered for its extension. An
                    // error here also leads to the false return, even though the file was already
                    // saved.
                    Process.Start(package.File.FullName);
                }
            } catch {
                // Every failure, including a locked file or an unparsable number, ends up in this
                // one message box.
                MessageBoxFa.Show("خروجی در محصل ذخیره نشد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Plain version of ExportExcel: values are stored as text, without styling, and the file
        /// is not opened afterwards.
        /// </summary>
        public static bool ExportExcelClassic(string path, List<string> headers, List<string[]> data) {
            try {
                var excelFile = new FileInfo(path);
                if (excelFile.Exists) {
                    excelFile.Delete();
                    excelFile = new FileInfo(path);
                }
                using (var package = new ExcelPackage(excelFile)) {
                    var worksheet = package.Workbook.Worksheets.Add("Sheet1");
                    for (int i = 0; i < headers.Count; i++) {
                        worksheet.Cells[1, i + 1].Value = headers[i];
                    }
                    for (int i = 0; i < data.Count; i++) {
                        for (int j = 0; j < data[i].Length; j++) {
                            worksheet.Cells[i + 2, j + 1].Value = data[i][j];
                        }
                    }
                    worksheet.Cells.AutoFitColumns(0);
                    package.Workbook.Properties.Title = "Factor financial";
                    package.Workbook.Properties.Author = "http://www.ValdaLor.example";
                    package.Workbook.Properties.Comments = "";
                    package.Workbook.Properties.Company = "ValdaLor";
                    package.Save();
                }
            } catch (Exception exp) {
                MessageBoxFa.Show("خروجی در محصل ذخیره نشد.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes page-setup values under the current user's Internet Explorer PageSetup key, which
        /// the WebBrowser control reads when printing. If the key is missing nothing is written,
        /// and errors are ignored.
        /// </summary>
        public static void SetPrinterPage() {
            try {
                const string path = @"Software\Microsoft\Internet Explorer\PageSetup";
                // The key is opened writable; OpenSubKey returns null when it doesn't exist, and
                // this method never creates it.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true);
                if (key != null) {
                    key.SetValue("footer_sharp", 1, RegistryValueKind.DWord); //--> print footer
                    key.SetValue("footer_a", 9, RegistryValueKind.DWord); //--> print date/time
                    key.SetValue("header_sharp", 1, RegistryValueKind.DWord); //--> print Width
                    key.Close();
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Stores the right and bottom print margins as the string "1" in the same PageSetup key; a
        /// missing key or an error leaves the margins unchanged.
        /// </summary>
        public static void SetPrinterMargin() {
            try {
                const string path = @"Software\Microsoft\Internet Explorer\PageSetup";
                RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true);
                if (key != null) {
                    key.SetValue("margin_right", 1, RegistryValueKind.String); //--> right Margin
                    key.SetValue("margin_bottom", 1, RegistryValueKind.String); //--> bottom Margin
                    key.Close();
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Clears the print header and footer templates and turns on background printing for
        /// WebBrowser printouts. InitValues calls it at every startup.
        /// </summary>
        public static void SetPrinterHeaderFooter() {
            try {
                const string path = @"Software\Microsoft\Internet Explorer\PageSetup";
                RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true);
                if (key != null) {
                    key.SetValue("footer", "", RegistryValueKind.String); //--> print footer
                    key.SetValue("header", "", RegistryValueKind.String); //--> print header
                    key.SetValue("Print_Background", "yes", RegistryValueKind.String); //--> print background
                    key.Close();
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Extension form that formats with the shared DisplayData settings.
        /// </summary>
        public static string ToNumberString(this double value, bool money) {
            return ToNumberString(value, money, DisplayData);
        }

        /// <summary>
        /// Formats a money or quantity value using its digit setting. A count of zero or below sets
        /// the number of decimals (-2 gives "0.00"). A positive count rounds to that power of ten
        /// and adds group separators. Negative results get a trailing minus, and separators are
        /// then localized.
        /// </summary>
        public static string ToNumberString(double value, bool money, DisplayInfo info) {
            // FormatMoney applies to amounts and FormatValue to quantities; both come from the
            // info passed in.
            int count = money ? info.FormatMoney : info.FormatValue;
            string format = "";
            double vl = value;
            // Zero or negative: -count zeros follow the decimal point.
            if (count <= 0) {
                for (int i = 0; i < (count*-1); i++) {
                    format += "0";
                }
                format = "0." + format;
            } else {
                format = "#,##0";
                // Rounds to 10^count. With count 3, 12345 becomes 12 thousands and prints as
                // "12,000". Math.Round uses banker's rounding, so 12500 also becomes 12000 while
                // 13500 becomes 14000.
                vl = Math.Round(vl/Math.Pow(10, count), 0)*Math.Pow(10, count);
            }
            if (!money) format = format.Replace(";0", "");
            // The section after ";" formats negatives with the minus at the end, so -12000 becomes
            // "12,000-". The result is then passed through PersianFormatting for localized
            // separators.
            return PersianFormatting.LocalizeNumberSeparators(vl.ToString(format + ";" + format + "-"));
        }

        /// <summary>
        /// Same rounding and format as ToNumberString but read from DisplayData and without
        /// localizing separators. leftNegative true keeps the usual leading minus ("-12,000")
        /// instead of the trailing one.
        /// </summary>
        public static string ToNumberStringList(double value, bool money, bool leftNegative) {
            int count = money ? DisplayData.FormatMoney : DisplayData.FormatValue;
            string format = "";
            double vl = value;
            if (count <= 0) {
                for (int i = 0; i < (count*-1); i++) {
                    format += "0";
                }
                format = "0." + format;
            } else {
                format = "#,##0";
                vl = Math.Round(vl/Math.Pow(10, count), 0)*Math.Pow(10, count);
            }
            if (!money) format = format.Replace(";0", "");
            // A format with one section makes .NET put the minus sign in front.
            if (leftNegative) return vl.ToString(format);
            return vl.ToString(format + ";" + format + "-");
        }

        public static string ToNumberStringList(double value, bool money) {
            return ToNumberStringList(value, money, false);
        }

        /// <summary>
        /// Replaces the shared DisplayData with a fresh object loaded by DisplayInfo.Read. Code
        /// that kept the old reference keeps the old values.
        /// </summary>
        public static void ReadDisplayInfo() {
            DisplayData = new DisplayInfo();
            DisplayData.Read();
        }

        /// <summary>
        /// Repairs and seeds the database at startup: it reshapes webInfo.otherInfo, makes sure
        /// default groups and sync settings exist, builds the DisplayInfo rows, resets account
        /// totals and closes the connection.
        /// </summary>
        public static void CorrectItemValues() {
            // Opens the shared connection that every query in this method uses; it is closed near
            // the end.
            OpenConnection();
            var cmd = new OleDbCommand("Select * from webInfo", DatabaseHelper.MainConnection);
            OleDbDataReader dr = cmd.ExecuteReader();
            // Only the first webInfo row is read.
            if (dr.Read()) {
                char[] d = {'#'};
                string[] datas = dr["otherInfo"].ToString().Split(d);
                // An otherInfo of exactly 12 '#'-separated fields is grown to 14. The first ten
                // are kept, "0" is inserted, fields 10 and 11 follow, and "0" is appended, so
                // "a#…#j#k#l" becomes "a#…#j#0#k#l#0". Strings with any other field count are left
                // alone.
                if (datas.Length == 12) {
                    string value = "";
                    for (int i = 0; i < 10; i++) {
                        value += datas[i] + "#";
                    }
                    value += "0#";
                    value += datas[10] + "#" + datas[11] + "#0";
                    DatabaseHelper.ExecuteCommand("Update webInfo Set otherInfo='" + value + "'");
                }
            } else DatabaseHelper.ExecuteCommand("Update webInfo Set otherInfo=''");
            dr.Close();
            // Each group type 1, 2 and 3 gets one default group with idGroup 0 if it has none, so
            // later code always finds a group of every type.
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From groups Where type=1") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into groups(title,type,idGroup) Values('اصلی',1,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From groups Where type=2") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into groups(title,type,idGroup) Values('اصلی',2,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From groups Where type=3") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into groups(title,type,idGroup) Values('اصلی',3,0)");
            }
            // The three sync timestamps are created with value '0' only when missing; existing
            // values are not reset.
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From setting Where name='botanLastSync'") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into setting(name,value) Values('botanLastSync','0')");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From setting Where name='cashierLastSync'") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into setting(name,value) Values('cashierLastSync','0')");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From setting Where name='mojodLastSync'") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into setting(name,value) Values('mojodLastSync','0')");
            }
            var displayInfo = new DisplayInfo();
            bool s = false;
            // On an empty DisplayInfo table, a row is inserted and its flags are built from the
            // old footer table's checkboxes. s records that these flags still have to be saved.
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address) Values(0,0,0,0)");
                displayInfo = new DisplayInfo();
                // The footer table is read as four rows in a row, so it must hold at least four.
                // Each row fills one or two flags from its "checked" columns.
                cmd = new OleDbCommand("Select * From footer", DatabaseHelper.MainConnection);
                dr = cmd.ExecuteReader();
                dr.Read();
                if (dr["showDate"].ToString() == "checked")
                    displayInfo.Name = 1;
                if (dr["showLogo"].ToString() == "checked")
                    displayInfo.Logo = 1;
                dr.Read();
                if (dr["showDate"].ToString() == "checked")
                    displayInfo.Tel = 1;
                if (dr["showTel"].ToString() == "checked")
                    displayInfo.FactorGroup = 1;
                dr.Read();
                if (dr["showDate"].ToString() == "checked")
                    displayInfo.Address = 1;
                if (dr["showAddress"].ToString() == "checked")
                    displayInfo.FactorSubGroup = 1;
                dr.Read();
                if (dr["showEnName"].ToString() == "checked")
                    displayInfo.FactorSerial = 1;
                dr.Close();
                // Marks that displayInfo holds values taken from the footer table; they are saved
                // only after the connection is closed.
                s = true;
            }
            // From here each check counts the DisplayInfo rows that match a condition and, when
            // there are none, inserts or updates rows so that one matches. The order matters,
            // because a row inserted by one check can satisfy a later count and skip its update.
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where logo=1") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set logo=1 Where id=1");
            }
            // Every insert below with four columns gives Tel 0, so after this insert the next
            // count on Tel=0 is nonzero and its update does not run.
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Tel=0") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address) Values(0,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Tel=0") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set Name=0,Logo=0,Time=0,Tel=0,FactorGroup=0,Address=0,FactorSubGroup=0,FactorSerial=1 Where FactorSerial=0");
            }
            // The dates are compared as text using the short date format of the current culture,
            // so the stored values only match when they were written under the same culture
            // settings.
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Date not like '" + DateTime.Today.ToShortDateString() + "'") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set Date='" + DateTime.Today.ToShortDateString() + "' Where Time=1");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Name=0") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address) Values(1,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where FactorGroup=0") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address) Values(0,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where FactorGroup=0") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set Name=0,Logo=0,Time=0,Tel=0,FactorGroup=1,Address=0,FactorSubGroup=0,FactorSerial=0 Where FactorGroup=0");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where FactorSubGroup=0") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address) Values(0,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where FactorSubGroup=0") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set Name=0,Logo=0,Time=0,Tel=0,FactorGroup=0,Address=1,FactorSubGroup=1,FactorSerial=0 Where FactorSubGroup=0");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where FactorSerial=0") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address) Values(0,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where FactorSerial=0") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set Name=0,Logo=0,Time=0,Tel=0,FactorGroup=0,Address=0,FactorSubGroup=0,FactorSerial=1 Where FactorSerial=0");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Name=1") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address,Time,FactorGroup,FactorSubGroup,FactorSerial) Values(1,0,0,0,1,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Time=1") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address) Values(0,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Time=1") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set Name=0,Logo=0,Time=1,Tel=0,FactorGroup=0,Address=0,FactorSubGroup=0,FactorSerial=0 Where FactorGroup=0");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Logo=1") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address,Time,FactorGroup,FactorSubGroup,FactorSerial) Values(0,1,0,0,0,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Logo=1 And Address=1") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address,Time,FactorGroup,FactorSubGroup,FactorSerial) Values(1,1,0,1,0,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Time=1 And Date like '" + DateTime.Today.ToShortDateString() + "'") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address) Values(0,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Time=1 And Date like '" + DateTime.Today.ToShortDateString() + "'") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set Name=0,Logo=0,Time=1,Tel=0,FactorGroup=0,Address=0,FactorSubGroup=0,FactorSerial=0 Where FactorGroup=0");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Logo=0 And Tel=0 And Address=0") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address) Values(0,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Logo=0 And Tel=0 And Address=0") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set Name=0,Logo=0,Time=0,Tel=0,FactorGroup=0,Address=0,FactorSubGroup=0,FactorSerial=1 Where FactorSerial=0");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Logo=0 And Address=0 And FactorSubGroup=0") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address) Values(0,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Logo=0 And Address=0 And FactorSubGroup=0") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set Name=0,Logo=0,Time=0,Tel=0,FactorGroup=0,Address=1,FactorSubGroup=1,FactorSerial=0 Where FactorSubGroup=0");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where Logo=0 And Address=0 And FactorSubGroup=0") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set Name=0,Logo=0,Time=1,Tel=0,FactorGroup=0,Address=1,FactorSubGroup=1,FactorSerial=0 Where FactorSubGroup=0");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where FactorSerial=1") == 0) {
                DatabaseHelper.ExecuteCommand("Insert Into DisplayInfo(Name,Logo,Tel,Address) Values(0,0,0,0)");
            }
            if ((int) DatabaseHelper.ExecuteScalarQuery("Select Count(*) From DisplayInfo Where FactorSerial=1") == 0) {
                DatabaseHelper.ExecuteCommand("Update DisplayInfo Set Name=0,Logo=0,Time=0,Tel=0,FactorGroup=0,Address=0,FactorSubGroup=0,FactorSerial=1 Where FactorSerial=0");
            }
            // Resets the four stored totals on every account row to zero at each startup; these
            // columns are not recalculated here.
            DatabaseHelper.ExecuteCommand("Update account Set daramad=0,hazine=0,bedehkar=0,bestankar=0");
            // Closes the connection that OpenConnection opened. OpenConnection treats an already
            // open connection as an error, so this close must happen before the next call to it.
            DatabaseHelper.MainConnection.Close();
            // Saving happens after the close, so Save works outside this method's connection.
            if (s) displayInfo.Save();
        }

        /// <summary>
        /// Startup sequence. CorrectItemValues must run before ReadDisplayInfo so the settings are
        /// read after the rows are repaired, and the settings must be loaded before the tasks run
        /// at the end.
        /// </summary>
        public static void InitValues() {
            CorrectItemValues();
            AccessSetup.EmptyHook();
            Utils.SetPrinterHeaderFooter();
            Utils.ReadDisplayInfo();
            SMS.ReadDB();
            Pattern.ReadDB();
            AccessSetup.RunSelectedTasks();
        }

        /// <summary>
        /// Change currency shows in check list
        /// </summary>
        /// <param name="clb">CheckedListbox</param>
        public static void EditCheckedListCurrency(ref CheckedListBox clb) {
            // Swaps the fixed currency word in every item for the label chosen in CurrencyLabel.
            // Items are turned into strings, so non-string items become their ToString text.
            for (int i = 0; i < clb.Items.Count; i++) {
                clb.Items[i] = clb.Items[i].ToString().Replace(" تومان", " " + CurrencyLabel.Currency);
            }
        }

        /// <summary>
        /// Edit ListView columns currency
        /// </summary>
        /// <param name="lv">ListView</param>
        public static void EditListViewCurrency(ref ListView lv) {
            // Replaces the currency word in parentheses in every column header with the chosen
            // currency label.
            for (int i = 0; i < lv.Columns.Count; i++) {
                lv.Columns[i].Text = lv.Columns[i].Text.Replace("(تومان)", "(" + CurrencyLabel.Currency + ")");
            }
        }

        /// <summary>
        /// Copy directory
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        public static void CopyDirectory(string source, string target) 
        {
             // Copies only the files at the top level of source into target, overwriting files
             // with the same name; subfolders are not copied. GetFiles throws if source does not
             // exist.
             DirectoryInfo sourse = new DirectoryInfo(source);

            // If the destination directory doesn't exist, create it
            System.IO.Directory.CreateDirectory(target);

            // Get the file contents of the directory to copy
            FileInfo[] fileList = sourse.GetFiles();

            // A file that cannot be copied, for example because it is locked, is skipped and the
            // loop goes on with the rest.
            foreach (FileInfo file in fileList)
            {
                try
                {
                    // Create the path to the new copy of the file
                    string destFileName =
                        System.IO.Path.Combine(target, file.Name);

                    // Copy the file
                    file.CopyTo(destFileName, true);
                }
                catch
                {
                    continue;
                }
            }

     
        }


        /// <summary>
        /// Open database connection
        /// </summary>
        public static void OpenConnection() {
            // An already open main connection is handled as fatal: an error box is shown, the
            // connection is closed, the restart script runs and the process ends.
            if (DatabaseHelper.MainConnection.State == System.Data.ConnectionState.Open) {
                MessageBoxFa.Show("خطا: بانک اطلاعاتی در سیستم شما نصب نیست.", "خطا", MessageBoxFaButtons.OK,
                    MessageBoxFaIcon.Error);
                DatabaseHelper.MainConnection.Close();
                RestartApp();
                Environment.Exit(0);
            }
            // When the first open fails in local mode without StartupFlagTwo, the exception is
            // swallowed and the connection stays closed.
            try {
                DatabaseHelper.MainConnection.Open();
            } catch {
                // In server mode or when StartupFlagTwo is set, the user is asked to retry, and
                // the message text depends on which of the two applies.
                if (DatabaseHelper.IsServerMode || AppConfiguration.StartupFlagTwo) {
                    string text = "برقراری ارتباط با بانک اطلاعاتی دفترچیک: متاسفانه راه حلی یافت نشد. (ادامه)";
                    if (AppConfiguration.StartupFlagTwo) {
                        text = "راه اندازی نرم افزار برای اولین بار: بانک اطلاعاتی یافت نشد.(ادامه)";
                    }
                    // Yes retries the open and leaves the loop on success. No ends the process
                    // with Environment.Exit, so the break after it is never reached.
                    do {
                        if (MessageBoxFa.Show(text, "خطا", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) ==
                            MBFDialogResult.Yes) {
                            try {
                                DatabaseHelper.MainConnection.Open();
                                break;
                            } catch {
                                // A failed retry goes back to the same question, so the user can
                                // retry as often as wanted.
                                continue;
                            }
                        }
                        Environment.Exit(0);
                        break;
                    } while (true);
                }
            }
        }

        /// <summary>
        /// Local-database version of OpenConnection without the retry prompt. A failed Open throws
        /// straight to the caller.
        /// </summary>
        public static void OpenConnectionLocal() {
            if (DatabaseHelper.LocalConnection.State == System.Data.ConnectionState.Open) {
                MessageBoxFa.Show("خطا: بانک اطلاعاتی محلی در سیستم شما نصب نیست.", "خطا", MessageBoxFaButtons.OK,
                    MessageBoxFaIcon.Error);
                DatabaseHelper.LocalConnection.Close();
                RestartApp();
                Environment.Exit(0);
            }
            // No try/catch here, so the caller must handle a failed open.
            DatabaseHelper.LocalConnection.Open();
        }

        /// <summary>
        /// Restart the program
        /// </summary>
        public static void RestartApp() {
            // Starts a batch file in the application folder, named from configuration, so the
            // program can start again after it closes. If the file is missing or fails to start,
            // the error is ignored and the program only exits.
            try {
                Process.Start(Path.Combine(AppConfiguration.AppDirectoryPath, AppConfiguration.LookupTextOne + ".bat"));
            } catch (Exception exp) {
            }
            ExitApp();
        }

        /// <summary>
        /// Exit program
        /// </summary>
        public static void ExitApp() {
            // AutoExit is set before Application.Exit so handlers that run while forms close can
            // see that the program started the exit.
            AutoExit = true;
            Application.Exit();
        }

        /// <summary>
        /// The description flags are discarded; only the boolean result is returned.
        /// </summary>
        public static bool IsConnectedtoInternet() {
            int Desc;
            return InternetGetConnectedState(out Desc, 0);
        }

        /// <summary>
        /// Builds an invoice number from today's Persian date as yyMMdd plus maxID padded to four
        /// digits. A year ending in 05, month 3, day 9 and maxID 42 give "0503090042"; a maxID
        /// above 9999 makes the number longer.
        /// </summary>
        public static string GetFactorDate(int maxID) {
            var persian = new PersianCalendar();
            // Substring(2) keeps the last two digits of the four-digit Persian year.
            string v = persian.GetYear(DateTime.Now).ToString().Substring(2);
            string v1 = (persian.GetMonth(DateTime.Now)).ToString("00");
            string v2 = persian.GetDayOfMonth(DateTime.Now).ToString("00");
            return v + v1 + v2 + maxID.ToString("0000");
        }

        /// <summary>
        /// Move listview selected items
        /// </summary>
        /// <param name="direction">Move direction</param>
        public static void MoveListViewItems(ListView sender, MoveDirection direction) {
            // Sorting is turned off first; otherwise the list would re-sort itself and undo the
            // new order.
            sender.Sorting = SortOrder.None;
            sender.ListViewItemSorter = null;
            // Only the first selected item moves, and at least one item must be selected or this
            // index throws.
            ListViewItem lvi = sender.SelectedItems[0];
            int newIndex = 0;
            switch (direction) {
                case MoveDirection.Up:
                    // Up on the first item gives -1 and Down on the last gives one past the end;
                    // Insert throws in both cases, so callers must not ask for those moves.
                    newIndex = lvi.Index - 1;
                    break;
                case MoveDirection.Down:
                    newIndex = lvi.Index + 1;
                    break;
                case MoveDirection.UpEnd:
                    newIndex = 0;
                    break;
                case MoveDirection.DownEnd:
                    // Computed before the item is removed, so after the removal Count - 1 is the
                    // end of the shortened list: with 5 items, index 4 is where the moved item
                    // ends up.
                    newIndex = sender.Items.Count - 1;
                    break;
            }
            // The item is removed and inserted again rather than swapped, so the items between the
            // two positions each shift by one.
            sender.Items.RemoveAt(lvi.Index);
            sender.Items.Insert(newIndex, lvi);
            // After the move, the first column is renumbered 1, 2, 3 and so on to match the new
            // display order.
            for (int i = 0; i < sender.Items.Count; i++) {
                sender.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Replace ListView header text
        /// </summary>
        /// <param name="lv">The ListView Object</param>
        /// <param name="oldText">The text wanted to be replaced</param>
        /// <param name="newText">The replace text</param>
        public static void TextReplace(ListView lv, string oldText, string newText) {
            // Replaces the text in every column header of the ListView; item text is left
            // untouched.
            for (int i = 0; i < lv.Columns.Count; i++) {
                lv.Columns[i].Text = lv.Columns[i].Text.Replace(oldText, newText);
            }
        }

        /// <summary>
        /// Replace ComboBox items text
        /// </summary>
        /// <param name="cmb">The ComboBox Object</param>
        /// <param name="oldText">The text wanted to be replaced</param>
        /// <param name="newText">The replace text</param>
        public static void TextReplace(ComboBox cmb, string oldText, string newText) {
            // Every item is replaced by its string form with the text swapped, so items that were
            // other objects become plain strings.
            for (var i = 0; i < cmb.Items.Count; i++) {
                cmb.Items[i] = cmb.Items[i].ToString().Replace(oldText, newText);
            }
        }

        /// <summary>
        /// Replace control's (in group box) text
        /// </summary>
        /// <param name="gb">The GroupBox Object</param>
        /// <param name="oldText">The text wanted to be replaced</param>
        /// <param name="newText">The replace text</param>
        public static void TextReplace(GroupBox gb, string oldText, string newText) {
            // Only the group box's direct children are visited; a GroupBox or ToolStrip inside it
            // has only its own Text changed, and only ComboBoxes get their items updated.
            foreach (Control o in gb.Controls) {
                o.Text = o.Text.Replace(oldText, newText);
                if (o.GetType() == typeof (ComboBox)) {
                    TextReplace((ComboBox) o, oldText, newText);
                }
            }
        }

        /// <summary>
        /// Replace toolstrip's item and it's items text
        /// </summary>
        /// <param name="ts">The ToolStrip Object</param>
        /// <param name="oldText">The text wanted to be replaced</param>
        /// <param name="newText">The replace text</param>
        public static void TextReplace(ToolStrip ts, string oldText, string newText) {
            // The inner loop runs once for each item, so every text is replaced as many times as
            // there are items. This only shows when newText itself contains oldText. Drop-down
            // sub-items are not visited.
            foreach (object o in ts.Items) {
                for (var i = 0; i < ts.Items.Count; i++) {
                    ts.Items[i].Text = ts.Items[i].Text.Replace(oldText, newText);
                    if (ts.Items[i].ToolTipText != null)
                        ts.Items[i].ToolTipText = ts.Items[i].ToolTipText.Replace(oldText, newText);
                }
            }
        }

        /// <summary>
        /// Replace form and control's text
        /// </summary>
        /// <param name="form">The Form Object</param>
        /// <param name="oldText">The text wanted to be replaced</param>
        /// <param name="newText">The replace text</param>
        public static void TextReplace(Form form, string oldText, string newText) {
            // Visits only the form's direct controls. The type checks use exact types, so
            // subclasses of GroupBox, ComboBox, ListView or ToolStrip get only their own Text
            // changed, not their contents.
            foreach (Control o in form.Controls) {
                // WebBrowser controls are skipped entirely, so their Text is never changed.
                if (o.GetType() != typeof (WebBrowser)) {
                    o.Text = o.Text.Replace(oldText, newText);
                    if (o.GetType() == typeof (GroupBox)) {
                        TextReplace((GroupBox) o, oldText, newText);
                    } else if (o.GetType() == typeof (ComboBox)) {
                        TextReplace((ComboBox) o, oldText, newText);
                    } else if (o.GetType() == typeof (ListView)) {
                        TextReplace((ListView) o, oldText, newText);
                    } else if (o.GetType() == typeof (ToolStrip)) {
                        TextReplace((ToolStrip) o, oldText, newText);
                    }
                }
            }
            form.Text = form.Text.Replace(oldText, newText);
        }

        /// <summary>
        /// Gzip Compression in WebTransfer
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetUrlData(string url) {
            // Downloads a URL as text, asking the server for compressed content. The TLS and
            // connection-limit settings are process-wide and affect all later requests.
            using (var client = new WebClient()) {
                // Forces TLS 1.2 for every later HttpWebRequest and WebClient in the process, not
                // only this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.DefaultConnectionLimit = 9999;
                try {
                    client.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2;)");

                    client.Headers[HttpRequestHeader.ContentType] = "text/plain; charset=UTF-8";
                    client.Encoding = Encoding.UTF8;
                    // Gzip is requested because the stream below is always read through a
                    // GZipStream.
                    client.Headers[HttpRequestHeader.AcceptEncoding] = "gzip";
                    client.Headers.Add("Accept-Encoding", "gzip, deflate");

                    // Assumes the server sent a gzip body. An uncompressed body or any other error
                    // lands in the catch.
                    var result = new StreamReader(new GZipStream(client.OpenRead(url), CompressionMode.Decompress)).ReadToEnd();
                    return result;
                } catch (Exception ex) {
                    // The fallback makes a second request and reads it as a plain string; an
                    // exception here goes to the caller.
                    var result = client.DownloadString(url);
                    return result;
                }
            }
        }

        /// <summary>
        /// Init software fonts
        /// </summary>
        public static void InitSoftwareFonts() {
            // Each font is unpacked from embedded resources into the application folder the first
            // time. A failed write is ignored, but then AddFontFile throws because the file does
            // not exist.
            string B_Yekan = Path.Combine(AppConfiguration.AppDirectoryPath, "B Yekan.ttf");
            if (!File.Exists(B_Yekan)) {
                try {
                    File.WriteAllBytes(B_Yekan, MainResource.B_Yekan);
                } catch (Exception exp) {
                }
            }
            // Loading from the file on disk lets the private collection expose the family that
            // GetSoftwareFont reads as Families[0].
            YekanFonts.AddFontFile(B_Yekan);

            string B_Yekan_En = Path.Combine(AppConfiguration.AppDirectoryPath, "BYekanEn.ttf");
            if (!File.Exists(B_Yekan_En)) {
                try {
                    File.WriteAllBytes(B_Yekan_En, MainResource.B_Yekan_En);
                } catch (Exception exp) {
                }
            }
            YekanEnFonts.AddFontFile(B_Yekan_En);

            string B_Koodak = Path.Combine(AppConfiguration.AppDirectoryPath, "B Koodak.ttf");
            if (!File.Exists(B_Koodak)) {
                try {
                    File.WriteAllBytes(B_Koodak, MainResource.B_Koodak);
                } catch (Exception exp) {
                }
            }
            PfcKoodak.AddFontFile(B_Koodak);
        }

        /// <summary>
        /// Get software font
        /// </summary>
        /// <param name="index">Font Item Index</param>
        /// <returns></returns>
        public static Font GetSoftwareFont(int index) {
            // Index 0 to 5 pick the three private fonts in two sizes each, and 6 and 7 pick system
            // fonts. Any other index returns null. Any failure, such as an empty collection before
            // InitSoftwareFonts ran, falls back to 9-point Times New Roman.
            Font f = null;
            try {
                switch (index) {
                    case 0:
                        f = new Font(YekanFonts.Families[0], 9.5f, FontStyle.Regular);
                        break;
                    case 1:
                        f = new Font(YekanFonts.Families[0], 11.5f, FontStyle.Regular);
                        break;
                    case 2:
                        f = new Font(YekanEnFonts.Families[0], 11, FontStyle.Regular);
                        break;
                    case 3:
                        f = new Font(YekanEnFonts.Families[0], 13, FontStyle.Regular);
                        break;
                    case 4:
                        f = new Font(PfcKoodak.Families[0], 10, FontStyle.Bold);
                        break;
                    case 5:
                        f = new Font(PfcKoodak.Families[0], 12, FontStyle.Bold);
                        break;
                    case 6:
                        f = new Font("Times new roman", 9f, FontStyle.Regular);
                        break;

                    case 7:
                        f = new Font("Arial", 11, FontStyle.Regular);
                        break;
                }
            } catch {
                f = new Font("Times new roman", 9f, FontStyle.Regular);
            }
            return f;
        }

        public static void DeletePersonPics() {
            // Lists only the top level of a folder under the application folder whose name ends
            // with a configured text; GetFiles throws if the folder is missing.
            string[] files = Directory.GetFiles(AppConfiguration.AppDirectory + @"Logs\ApplicantListPic" + AppConfiguration.ReservedText);
            foreach (string f in files) {
                // Only .jpg files are deleted, compared ignoring case; files with other extensions
                // remain.
                if (Path.GetExtension(f).ToLower() == ".jpg") {
                    try {
                        File.Delete(f);
                    } catch {
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Central hook for caught exceptions: it only writes them to the text error log and shows
        /// nothing to the user.
        /// </summary>
        public static void ExceptionHandler(Exception exp) {
            LogHelper.TextLogError(exp);
        }

        #endregion
    }
}
