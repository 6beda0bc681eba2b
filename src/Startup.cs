/*
 * Starts the desktop application. It allows one running copy per install folder and shows a splash
 * screen on its own thread. It then runs a fixed chain of startup checks (culture, fonts,
 * database, license, database license) on the main thread, stopping at the first failure. After
 * the checks pass it shows the login form and then the main window. A shared timer and the system
 * time-change event both call CheckDate, which compares today with a stored last date and with the
 * license expiry, using the checkingDate flag so that only one check runs at a time.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.OleDb;
using ValdaLor.Classes;
using ValdaLor.Classes.Constants;
using ValdaLor.Controls;

namespace Launcher
{
    internal static class Startup
    {
        /// <summary>
        /// Built once from the stored license data when the class is initialized; RunStartup and
        /// CheckDate both read it.
        /// </summary>
        public static Licensing.LicenseManager License = new Licensing.LicenseManager(Setup.AppConfiguration.LoadLicenseData());
        /// <summary>
        /// Stays null until login succeeds, so CheckDate has to handle the null case.
        /// </summary>
        public static EasyFactor.MainForm MainWindow;
        private static EasyFactor.SplashForm splash;
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the thread that pumps messages, between UI
        /// events.
        /// </summary>
        private static Timer dayTimer = new Timer();
        /// <summary>
        /// Set while CheckDate runs, so a second tick or time-change event arriving in the meantime
        /// returns at once.
        /// </summary>
        private static bool checkingDate;

        [STAThread]
        static void Main(string[] args)
        {
            Bootstrap.Initializer.Initialize();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The mutex name ends with the startup path with backslashes turned into underscores,
            // e.g. C:\App becomes C:_App, so copies installed in different folders can run side by
            // side. The using block holds the mutex until RunStartup returns, and RunStartup
            // covers the whole application run.
            using (System.Threading.Mutex instanceMutex = new System.Threading.Mutex(false, Text.StringLookup.Get(~-1006453225 ^ 1006187534) + Setup.AppConfiguration.StartupPath.Replace('\\', '_')))
            {
                try
                {
                    // A zero timeout makes the check immediate: if another process owns the mutex,
                    // this copy exits instead of waiting.
                    if (!instanceMutex.WaitOne(0, false))
                        return;
                }
                catch
                {
                    // Any exception while acquiring the mutex, such as an abandoned mutex, also
                    // ends startup.
                    return;
                }

                // A zero-sized, borderless form is shown and closed on the main thread before the
                // splash thread starts.
                Form dummyForm = new Form();
                dummyForm.Visible = false;
                dummyForm.StartPosition = FormStartPosition.Manual;
                dummyForm.FormBorderStyle = FormBorderStyle.None;
                dummyForm.Width = 0;
                dummyForm.Height = 0;
                dummyForm.Show();
                dummyForm.Close();

                splash = new EasyFactor.SplashForm();
                // The splash runs its own modal loop on a separate thread, so the main thread can
                // go on with RunStartup and advance the splash progress meanwhile.
                var splashThread = new System.Threading.Thread(new System.Threading.ThreadStart(() => splash.ShowDialog()));
                splashThread.Start();

                RunStartup();
            }
        }

        /// <summary>
        /// Errors while closing are ignored, so calling this more than once, or after the splash is
        /// gone, does not stop startup.
        /// </summary>
        public static void CloseSplash()
        {
            try
            {
                Utilities.FormHelper.CloseForm(splash);
            }
            catch { }
        }

        /// <summary>
        /// Each step advances the splash by one notch. A failing step closes the splash and
        /// returns, which ends Main and releases the instance mutex.
        /// </summary>
        public static void RunStartup()
        {
            SetCulture();

            splash.IncreaseProgress();
            ValdaLor.Code.Utils.InitSoftwareFonts();

            splash.IncreaseProgress();
            if (!DataAccess.DatabaseHelper.Load())
            {
                CloseSplash();
                return;
            }

            splash.IncreaseProgress();
            Protection.Protector.Protect();

            splash.IncreaseProgress();
            if (!License.Validate(DataAccess.DatabaseHelper.DataPath))
            {
                CloseSplash();
                return;
            }

            splash.IncreaseProgress();
            if (!CheckDatabaseLicense())
            {
                CloseSplash();
                return;
            }

            splash.IncreaseProgress();

            // The time-change and timer hooks are attached only after every check passes, so
            // CheckDate never runs during startup.
            CloseSplash();
            SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);
            dayTimer.Tick += new EventHandler(DayTimer_Tick);
            ResetTimerInterval();
            dayTimer.Start();

            // The day timer is already running here, so date checks can happen while the login
            // dialog is open.
            if (new EasyFactor.LoginForm().ShowDialog() == DialogResult.OK)
            {
                ValdaLor.Code.Utils.InitValues();
                MainWindow = new EasyFactor.MainForm();
                Application.Run(MainWindow);
            }
        }

        static void SetCulture()
        {
            // Only the current thread gets this culture. Its number format is replaced with groups
            // of three digits and negative pattern 1, which writes negatives as -n.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(Text.StringLookup.Get(429002322 ^ 429292458));

            System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo()
            {
                CurrencyDecimalSeparator = Text.StringLookup.Get(1717743642 ^ 1717808738),
                CurrencyGroupSeparator = Text.StringLookup.Get(unchecked(-1602102957 + 1822790039) ^ 220624020),
                CurrencyGroupSizes = new int[] { 3 },
                NumberDecimalSeparator = Text.StringLookup.Get(-610965619 ^ -611026443),
                NumberGroupSeparator = Text.StringLookup.Get(-265918454 << 4 ^ 40345310),
                NumberGroupSizes = new int[] { 3 },
                NumberNegativePattern = 1,
                PercentDecimalSeparator = Text.StringLookup.Get(-1560199436 >> 3 ^ -194954842),
                PercentGroupSeparator = Text.StringLookup.Get(~-1973430476 ^ 1973499573),
                PercentGroupSizes = new int[] { 3 }
            };
            ci.NumberFormat = nfi;

            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
        }

        /// <summary>
        /// Only the six listed software kinds are checked; any other kind passes with true. For
        /// those kinds, the database must pass CheckDatabase. When a license is required, the
        /// certificate must also verify, followed by the taxpayer record for Taxpayer or the
        /// company record for the rest. Every failure calls Shutdown before returning false.
        /// </summary>
        private static bool CheckDatabaseLicense()
        {
            if (Setup.AppConfiguration.StartupSoftware == Softwares.Accounting ||
                Setup.AppConfiguration.StartupSoftware == Softwares.AccountingPlus ||
                Setup.AppConfiguration.StartupSoftware == Softwares.AS ||
                Setup.AppConfiguration.StartupSoftware == Softwares.Inventory ||
                Setup.AppConfiguration.StartupSoftware == Softwares.Guard ||
                Setup.AppConfiguration.StartupSoftware == Softwares.Taxpayer)
            {
                if (!DataAccess.DatabaseHelper.CheckDatabase())
                {
                    DataAccess.DatabaseHelper.Shutdown();
                    return false;
                }

                if (DataAccess.DatabaseHelper.LicenseRequired)
                {
                    if (!Licensing.LicenseManager.VerifyCertificate(DataAccess.DatabaseHelper.Connection, Setup.AppConfiguration.LicenseCert))
                    {
                        DataAccess.DatabaseHelper.Shutdown();
                        return false;
                    }

                    if (Setup.AppConfiguration.StartupSoftware == Softwares.Taxpayer)
                    {
                        if (!DataAccess.DatabaseHelper.ValidateTaxpayer())
                        {
                            DataAccess.DatabaseHelper.Shutdown();
                            return false;
                        }
                    }
                    else
                    {
                        if (!DataAccess.DatabaseHelper.ValidateCompany())
                        {
                            DataAccess.DatabaseHelper.Shutdown();
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Called from the timer with fromTimer true and from a time change with false. Nothing
        /// happens for a permanent license, or when the stored last date is missing or equals
        /// today. From the timer, reaching the expiry date shows an error and exits, and a today
        /// later than the stored date saves the new date and shows a message. From a time change,
        /// any other stored date, earlier or later, shows an error and exits. Exceptions are
        /// ignored and the flag is cleared at the end.
        /// </summary>
        static void CheckDate(bool fromTimer)
        {
            if (checkingDate)
                return;
            checkingDate = true;

            MainWindow?.ChangeDate();

            // The timer is re-aimed on every call, since a time change shifts how far away
            // midnight is.
            ResetTimerInterval();

            if (License.IsPermanent)
            {
                checkingDate = false;
                return;
            }

            try
            {
                DateTime? lastDate = Licensing.LicenseManager.GetLastDate(DataAccess.DatabaseHelper.DataPath);
                if (!lastDate.HasValue || lastDate == DateTime.Today)
                {
                    checkingDate = false;
                    return;
                }

                if (fromTimer)
                {
                    if (DateTime.Today >= License.ExpiryDate)
                    {
                        ValdaLor.Controls.MessageBoxFa.Show(Text.StringLookup.Get(429002322 ^ 429291604), Text.StringLookup.Get(327039515 ^ 383014813 ^ 95053090), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                        ValdaLor.Code.Utils.ExitApp();
                    }
                    else if (DateTime.Today > lastDate.Value)
                    {
                        Licensing.LicenseManager.SaveLastDate(DataAccess.DatabaseHelper.DataPath);
                        ValdaLor.Controls.MessageBoxFa.Show(Text.StringLookup.Get(~-1892261106 ^ 1892543035), Text.StringLookup.Get(-276525401 << 6 ^ -517758620), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                    }
                }
                else
                {
                    ValdaLor.Controls.MessageBoxFa.Show(Text.StringLookup.Get(-237149060 ^ -237432172), Text.StringLookup.Get(~1043248190 ^ -1043250331), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                    ValdaLor.Code.Utils.ExitApp();
                }
            }
            catch (Exception)
            {
            }
            checkingDate = false;
        }

        static void DayTimer_Tick(object sender, EventArgs e)
        {
            CheckDate(true);
        }

        static void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            CheckDate(false);
        }

        static void ResetTimerInterval()
        {
            // Aims the next tick ten seconds after the coming midnight: at 23:00:00 this is
            // 3,610,000 ms, and at 23:59:55 it is 15,000 ms.
            dayTimer.Interval = (int)(DateTime.Today.AddDays(1).AddSeconds(10) - DateTime.Now).TotalMilliseconds;
        }

        /// <summary>
        /// Returns false for null or empty arguments. When the first argument, trimmed and
        /// lower-cased, matches the looked-up keyword, it runs a query and closes the reader and
        /// the connection. It then returns false if rows exist and the user answers Yes. Every
        /// other path returns true.
        /// </summary>
        private static bool CheckArguments(string[] args)
        {
            if (args == null || args.Length == 0)
                return false;
            else
            {
                if (args[0].Trim().ToLower() == Text.StringLookup.Get(-1786928747 ^ -1787177239))
                {
                    ValdaLor.Code.Utils.OpenConnection();

                    bool hasRows = false;
                    var reader = new OleDbCommand(Text.StringLookup.Get(unchecked(1466220695 + -927691020) ^ 538785819), DataAccess.DatabaseHelper.Connection).ExecuteReader();
                    if (reader.HasRows)
                        hasRows = true;
                    reader.Close();

                    DataAccess.DatabaseHelper.Connection.Close();
                    
                    if (hasRows && ValdaLor.Controls.MessageBoxFa.Show(Text.StringLookup.Get(-1810701452 ^ -1810457646), Setup.AppConfiguration.Caption, ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Question) == ValdaLor.Controls.MBFDialogResult.Yes)
                        return false;
                }
            }
            return true;
        }
    }
}
