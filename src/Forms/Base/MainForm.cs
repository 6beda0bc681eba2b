/*
 * Hosts the application's MDI shell. On load it applies display settings from Utils.DisplayData
 * and shows the current user, the date and the licence status. It then runs startup queries and
 * checks against DatabaseHelper.MainConnection and hides menu, toolbar and context-menu entries
 * the current user may not use. Menu and toolbar handlers open child windows through
 * ActivateChildIfOpen, which brings an already open child forward instead of creating a second
 * one. SetBackground must run before the MDI client's context menu is assigned, because it is what
 * stores the MdiClient in _Client.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DataAccess;
using EasyFactor.About;
using EasyFactor.Backup;
using EasyFactor.Factor;
using EasyFactor.Framework;
using EasyFactor.Products;
using EasyFactor.Setting;
using EasyFactor.Properties;
using EasyFactor.Tools;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using PersianCalendarUtilities;
using Setup;

namespace EasyFactor
{
	public partial class MainForm : LocalForm
	{
		/// <summary>
		/// Set by SetBackground to the form's MdiClient control and null until then; MainForm_Load
		/// dereferences it right after calling SetBackground.
		/// </summary>
		private MdiClient? _Client;
		private IContainer components;
		private ToolStripMenuItem fileMenuItem;
		private ToolStripMenuItem dataMenuItem;
		private ToolStripMenuItem settingsMenuItem;
		private ToolStripMenuItem reportsMenuItem;
		private ToolStripMenuItem accountingMenuItem;
		private ToolStripMenuItem toolsMenuItem;
		private ToolStripMenuItem windowMenuItem;
		private ToolStripMenuItem helpMenuItem;
		private ToolStripMenuItem backupMenuItem;
		private ToolStripMenuItem restoreMenuItem;
		private ToolStripMenuItem personListMenuItem;
		private ToolStripMenuItem userListMenuItem;
		private ToolStrip mainToolbar;
		private ToolStripButton personToolButton;
		private ToolStripButton productToolButton;
		private ToolStripButton factorToolButton;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel dateLabel;
		private ToolStripStatusLabel statusLabel;
		private ToolStripStatusLabel userLabel;
		private ToolStripMenuItem productsMenuItem;
		private ToolStripMenuItem groupsMenuItem;
		private ToolStripMenuItem factorsMenuItem;
		private ToolStripMenuItem subProductsMenuItem;
		private ToolStripMenuItem aboutMenuItem;
		private ToolStripButton backupToolButton;
		private ToolStripMenuItem aboutValdaLorMenuItem;
		private ToolStripMenuItem exitMenuItem;
		private ToolStripButton groupsToolButton;
		private ToolStripButton buyFactorToolButton;
		private ToolStripButton subProductToolButton;
		private ToolStripMenuItem reminderMenuItem;
		private ToolStripButton reminderToolButton;
		private ValdaLor.MdiTabStrip.MdiTabStrip mdiTabStrip;
		private ToolStripMenuItem windowCascadeMenuItem;
		private ToolStripMenuItem windowTileMenuItem;
		private ToolStripMenuItem windowArrangeMenuItem;
		private ToolStripMenuItem closeAllMenuItem;
		private ToolStripMenuItem arrangeIconsMenuItem;
		private ToolStripMenuItem sessionMenuItem;
		private ToolStripMenuItem logMenuItem;
		private ToolStripMenuItem updateMenuItem;
		private ToolStripMenuItem versionMenuItem;
		private ToolStripMenuItem passwordMenuItem;
		private ToolStripMenuItem licenseMenuItem;
		private ToolStripStatusLabel trialLabel;
		private NotifyIcon notifyIcon;
		private ToolStripMenuItem updateCheckMenuItem;
		private ToolStripMenuItem languageMenuItem;
		private ToolStripMenuItem fontMenuItem;
		private ToolStripMenuItem backgroundMenuItem;
		private ToolStripMenuItem imageSizeMenuItem;
		private ToolStripMenuItem colorMenuItem;
		/// <summary>
		/// Public, unlike the other controls; ApplyUserAccess depends on the order of its top-level
		/// items and checks all but the last six of them.
		/// </summary>
		public MenuStrip menuStrip1;
		private ToolStripMenuItem exportMenuItem;
		private ToolStripMenuItem importMenuItem;
		private ToolStripMenuItem printMenuItem;
		private ToolStripMenuItem previewMenuItem;
		private ToolStripMenuItem adminOnlyMenuItem;
		private ToolStripMenuItem rolesMenuItem;
		private ToolStripButton reportToolButton;
		private ToolStripMenuItem accessMenuItem;
		private ToolStripMenuItem adminMenuItem;
		private ToolStripMenuItem personsShortcutMenuItem;
		private ToolStripMenuItem productsShortcutMenuItem;
		private ToolStripMenuItem exportPdfMenuItem;
		private ToolStripButton licenseToolButton;
		private ToolStripMenuItem printToolMenuItem;
		/// <summary>
		/// Filled in by MainForm_Load with the Flag column of today's UseDays row, if one exists.
		/// </summary>
		private ToolStripStatusLabel lastValueLabel;
		private ToolStripMenuItem helpContentMenuItem;
		private ToolStripMenuItem remindersShortcutMenuItem;
		private ToolStripMenuItem supportMenuItem;
		private ToolStripMenuItem forumMenuItem;
		private ToolStripMenuItem websiteMenuItem;
		private ToolStripMenuItem emailMenuItem;
		private ToolStripMenuItem manualUpdateMenuItem;
		private ToolStripMenuItem feedbackMenuItem;
		/// <summary>
		/// Attached to the MDI client area in MainForm_Load; ApplyUserAccess filters its items per
		/// user, casting each to ToolStripMenuItem and reading its Tag.
		/// </summary>
		private ContextMenuStrip mdiContextMenu;
		private ToolStripMenuItem tabCloseMenuItem;
		private ToolStripMenuItem tabCloseAllMenuItem;
		private ToolStripMenuItem tabCopyMenuItem;
		private ToolStripMenuItem tabPinMenuItem;
		private ToolStripMenuItem contextRefreshMenuItem;
		private ToolStripMenuItem contextSettingsMenuItem;
		private ToolStripMenuItem contextPrintMenuItem;
		private ToolStripMenuItem contextExportMenuItem;
		private ToolStripMenuItem contextSearchMenuItem;
		private ToolStripMenuItem contextFilterMenuItem;
		private ToolStripMenuItem reportsAdminMenuItem;
		private ToolStripMenuItem logsMenuItem;
		private ToolStripMenuItem backupAdminMenuItem;
		private ToolStripMenuItem usersAdminMenuItem;
		private ToolStripMenuItem sessionsMenuItem;
		private ToolStripMenuItem dbMaintenanceMenuItem;
		private ToolStripMenuItem serverMenuItem;
		private ToolStripMenuItem stockReportMenuItem;
		private ToolStripMenuItem helpMenuItem2;
		private ToolStripMenuItem toolsAdminMenuItem;
		private ContextMenuStrip tabContextMenu;
		private ToolStripMenuItem tabNewMenuItem;
		private ToolStripMenuItem tabRenameMenuItem;
		private ToolStripMenuItem tabMoveLeftMenuItem;
		private ToolStripMenuItem accountingAdminMenuItem;
		private ToolStripMenuItem tabMoveRightMenuItem;
		private ToolStripMenuItem tabDetachMenuItem;
		private ToolStripMenuItem tabCloseOthersMenuItem;
		private ToolStripMenuItem tabSaveMenuItem;
		private ToolStripStatusLabel clockToggleLabel;
		private ValdaLor.AnalogClock.Clock analogClock;
		private ToolStripMenuItem clockToggleMenuItem;
		private ToolStripMenuItem clockMenuItem;
		private ToolStripStatusLabel nameLabel;
		private ToolStripStatusLabel nameValueLabel;

		/// <summary>
		/// سازنده فرم مدیریت
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// بستن فرم داخلی جدید
		/// </summary>
		/// <param name="Title"></param>
		/// <returns>
		/// فرمی که قبلا باز شده فعال می کنیم
		/// </returns>
		internal bool ActivateChildIfOpen(string Title)
		{
			// Matches on either the form's Name or its Text, so callers can pass a form name such
			// as PersonListForm or a window caption, as OpenBuyFactorList does.
			foreach (System.Windows.Forms.Form Child in MdiChildren)
			{
				if(Title == Child.Name || Title == Child.Text)
				{
					Child.Activate();
					// A match was found and brought forward, so false tells the caller not to
					// create another instance.
					return false;
				}
			}
			// No open child matched; true tells the caller to create and show the form.
			return true;
		}

		/// <summary>
		/// به روزرسانی متن مربوط به کاربر جاری
		/// </summary>
		public void RefreshUserLabel()
		{
			// Trim drops the joining space when one name part is empty, so a user with only a
			// first name shows just that name.
			userLabel.Text = "کاربر " +
				(User.CurrentUser.FirstName + " " + User.CurrentUser.LastName).Trim();
		}

		/// <summary>
		/// Shows the name only when ShowNameInDown is 2 and NameText is non-empty; any other case
		/// hides the label and clears the text, so a later call undoes an earlier display.
		/// </summary>
		public void RefreshNameLabel()
		{
			if(
				Utils.DisplayData.ShowNameInDown == 2 &&
				Utils.DisplayData.NameText != ""
			)
			{
				nameLabel.Visible = true;
				nameValueLabel.Text = Utils.DisplayData.NameText;
			}
			else
			{
				nameLabel.Visible = false;
				nameValueLabel.Text = "";
			}
		}

		#region رویداد های فرم
		/// <summary>
		/// بارگذاری اولیه فرم
		/// </summary>
		private void MainForm_Load(object? sender, EventArgs? e)
		{
			// The offset is taken once, for the current moment, and is not recalculated while the
			// form stays open.
			analogClock.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);

			RegisterExceptionHandlers();

			SetSoftwareFont();

			SetToolbarImageSize();

			// Must precede the next line, because SetBackground is where _Client is found among
			// Controls.
			SetBackground();

			_Client.ContextMenuStrip = mdiContextMenu;

			// Appends to the label's designer text rather than replacing it, whereas ChangeDate
			// overwrites the whole label.
			dateLabel.Text +=
				PersianFormatting.GetPersianWeekdayName(DateTime.Today) + " " + PersianFormatting.ToPersianDateText(DateTime.Today);

			RefreshUserLabel();

			RefreshNameLabel();

			//تاریخ پایان برنامه
			TimeSpan d = new(Launcher.Startup.License.ExpiryDate.Ticks);
			// Whole days until licence expiry, truncated toward zero: expiry 40 days and 6 hours
			// ahead gives 40, so no warning, while 10 days ahead shows 10. A past expiry gives
			// zero or a negative count, shown the same way.
			int RemaindDay = d.Subtract(new TimeSpan(DateTime.Now.Ticks)).Days;
			// A permanent licence hides every licence control whatever the remaining days.
			if(Launcher.Startup.License.IsPermanent)
			{
				licenseMenuItem.Visible = false;
				licenseToolButton.Visible = false;
				trialLabel.Visible = false;
			}
			else if(RemaindDay < 32)
				trialLabel.Text = "فقط " + RemaindDay.ToString() + " روز تا پایان تاریخ استفاده";

			// Opens the shared connection that the reminder, UseDays and trial queries below run
			// on; it is closed again at the end of that section.
			ValdaLor.Code.Utils.OpenConnection();

			ApplyUserAccess();

			personsShortcutMenuItem.Tag = "";
			productsShortcutMenuItem.Tag = "";
			remindersShortcutMenuItem.Tag = "";

			// The result is kept and acted on only near the end of Load, after the reminder and
			// backup steps.
			bool s = Internet.NeedSendVersion();

			//جستجو در نسخه آپدیت برنامه
			if(DatabaseHelper.SyncStoredVersion())
				new HistoryForm { MdiParent = this }.Show();

			// Only records whether any reminder is current today, meaning FromDate on or before
			// today and Date on or after today; the reminder form itself is opened after the
			// connection is closed.
			bool HasReminder = false;
			OleDbCommand rc = new(
				"select * from Reminder where " +
				"[FromDate]<=@Date1 and [Date]>=@Date2",
				DatabaseHelper.MainConnection);
			rc.Parameters.AddWithValue("@Date1", DateTime.Today);
			rc.Parameters.AddWithValue("@Date2", DateTime.Today);
			OleDbDataReader dr = rc.ExecuteReader();
			if(dr.HasRows)
				HasReminder = true;
			// The reader is closed before the same connection runs the next command.
			dr.Close();

			OleDbCommand c = new(
				"select Flag from UseDays where [Date]=@Date",
				DatabaseHelper.MainConnection);
			c.Parameters.AddWithValue("@Date", DateTime.Today);
			dr = c.ExecuteReader();
			if(dr.HasRows)
			{
				// Only the first matching UseDays row is read.
				dr.Read();
				lastValueLabel.Text = dr["Flag"].ToString();
			}
			dr.Close();

			// Acted on later and only outside server mode: a positive value opens CheckBackupForm,
			// -1 writes a backup straight to the folder, and any other value does nothing.
			int BakStatus = DatabaseHelper.CheckTrialExpiry();

			//جستجو در وب برای پیدا کردن مشخصات آپدیت جدید نرم افزار
			if(AppConfiguration.StartupFlagOne)
			{
				// Errors from the update check are swallowed so they cannot stop startup.
				try
				{
					ValdaLor.Code.Utils.CheckUpdates();
				}
				catch { }
			}
			else
				updateCheckMenuItem.Visible = false;

			DatabaseHelper.MainConnection.Close();

			//بررسی یادآور
			if(HasReminder)
				new ReminderForm { MdiParent = this }.Show();

			//بررسی زمان آخرین پشتیبان گیری
			if(!DatabaseHelper.IsServerMode)
			{
				if(BakStatus > 0)
					new CheckBackupForm().ShowDialog();
				else if(BakStatus == -1)
					DatabaseHelper.CreateBackupInFolder(
						DatabaseHelper.BackupKind.NotBackup,
						"", true);
			}

			//ارسال نسخه برنامه در وب
			if(s)
				Internet.SendVersion();

			//فایل Hash را بررسی می کند
			try
			{
				// Hash-check errors are ignored, and the log check below runs either way.
				SystemHash.CheckHash();
			}
			catch { }

			//بررسی فایل های لاگ
			LogHelper.CheckLogs();
		}

		private void RegisterExceptionHandlers()
		{
			// Attached on each Load of this form; both handlers report the exception through
			// Utils.ExceptionHandler and then exit the application.
			Application.ThreadException += OnThreadException;
			AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
		}

		private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// ExceptionObject is typed as object and is cast to Exception before being reported.
			Utils.ExceptionHandler((Exception)e.ExceptionObject);
			Utils.ExitApp();
		}

		/// <summary>
		/// بررسی حوادث نشده در برنامه
		/// </summary>
		private void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			Utils.ExceptionHandler(e.Exception);
			Utils.ExitApp();
		}

		/// <summary>
		/// تغییر زمان
		/// </summary>
		public void ChangeDate()
		{
			// Replaces the whole label text, dropping anything placed before the date at design
			// time or by Load.
			dateLabel.Text = PersianFormatting.GetPersianWeekdayName(DateTime.Today) + " " + PersianFormatting.ToPersianDateText(DateTime.Today);
		}

		/// <summary>
		/// نمایش فونت مناسب
		/// </summary>
		public void SetSoftwareFont()
		{
			// The chained assignment gives all three bars the same Font instance.
			mainToolbar.Font =
			menuStrip1.Font = statusStrip.Font =
				Utils.DisplayData.SoftwareFont;
		}

		/// <summary>
		/// نمایش آیکن های با اندازه مناسب در نوار ابزار اصلی
		/// </summary>
		public void SetToolbarImageSize()
		{
			int i;

			// Both arrays are indexed by toolbar position, so the toolbar items must stay in this
			// order and number no more than ten; the two report buttons share one 16-pixel image.
			Image[] Img32 = new Image[] {
				Resources.Person_48,
				Resources.Product_48,
				Resources.Factor_Down_48,
				Resources.Factor_UpOrange_48,
				Resources.Factor_Up_48,
				Resources.FileBarcode_48,
				Resources.ReportFactorDown_48,
				Resources.ReportFactorUp_48,
				Resources.Database_48,
				Resources.Pay_48,
			};

			Image[] Img16 = new Image[] {
				Resources.Person_16,
				Resources.Product_16,
				Resources.Down_16,
				Resources.UpOrange_16,
				Resources.Up_16,
				Resources.BarcodeCircle_16,
				Resources.Report_16,
				Resources.Report_16,
				Resources.Database_16,
				Resources.Pay_16,
			};

			for(i = 0; i < mainToolbar.Items.Count; i++)
			{
				// A size setting of 1 selects small icons beside the text; any other value selects
				// large icons above the text.
				if(Utils.DisplayData.MainToolbarImageSize == 1)
				{
					mainToolbar.Items[i].TextImageRelation = TextImageRelation.ImageBeforeText;
					mainToolbar.Items[i].Image = Img16[i];
				}
				else
				{
					mainToolbar.Items[i].TextImageRelation = TextImageRelation.ImageAboveText;
					mainToolbar.Items[i].Image = Img32[i];
				}
			}
		}

		/// <summary>
		/// تعیین رنگ صفحه
		/// </summary>
		public void SetBackground()
		{
			// Only MdiClient controls are adjusted, and the last one found is kept in _Client.
			foreach(Control cRawr in Controls)
			{
				if(cRawr.GetType() == typeof(MdiClient))
				{
					_Client = (MdiClient)cRawr;
					((MdiClient)cRawr).RightToLeft = RightToLeft.No;
					((MdiClient)cRawr).BackColor = Utils.DisplayData.BackgroundColor;
				}
			}

			// An undefined layout index, or a missing or unreadable Background.jpg, throws here;
			// the catch leaves the background as it stood at that point.
			try
			{
				// BackgroundImageLayout tells the Form
				// how to arrange the image.
				BackgroundImageLayout = (ImageLayout)Utils.DisplayData.BackgroundLayoutIndex;

				// Associate the Image object with the Form's BackgroundImage property.
				BackgroundImage = null;
				// Any positive BackgroundIndex loads the same Background.jpg from the application
				// directory; zero or below leaves no image.
				if(Utils.DisplayData.BackgroundIndex > 0)
					BackgroundImage = Image.FromFile(AppConfiguration.AppDirectory + @"\Background.jpg");
			}
			catch { }
		}

		/// <summary>
		/// فعال کردن گزینه های در دسترس برای کاربر جاری برنامه
		/// </summary>
		private void ApplyUserAccess()
		{
			// Only the first Count minus six top-level menus are filtered and possibly hidden; the
			// last six are never checked here.
			var MenuCount = menuStrip1.Items.Count - 6; //تعداد آیتم هائی از منوی اصلی که چک شود

			static void VisibleFalse(ToolStripItem item)
			{
				item.Visible = item.Enabled = false;
			}

			// User ID 1 keeps every item; any other user loses the admin-only items below and then
			// whatever the access list names.
			if(User.CurrentUser.ID != 1)
			{
				VisibleFalse(helpMenuItem2);
				VisibleFalse(adminOnlyMenuItem);
				VisibleFalse(settingsMenuItem);
				VisibleFalse(logsMenuItem);
				VisibleFalse(backupAdminMenuItem);
				VisibleFalse(usersAdminMenuItem);
				VisibleFalse(accountingAdminMenuItem);
				VisibleFalse(reportsAdminMenuItem);

				// An item is hidden when its Tag equals an access entry's FormTag and that entry's
				// first TypesEnable flag is set. For example, an entry whose FormTag matches a
				// menu item's tag and whose TypesEnable[0] is true hides that item.
				foreach(UserAccess ua in User.CurrentUser.AccessList)
				{
					//بررسی مناسب بودن گزینه های منوی اصلی
					for(var i = 0; i < MenuCount; i++)
					{
						var menu = (ToolStripMenuItem)menuStrip1.Items[i];
						for(var j = 0; j < menu.DropDownItems.Count; j++)
						{
							var item = menu.DropDownItems[j];
							// Dropdown items with a null or empty tag are skipped, and the cast
							// above requires every checked top-level item to be a
							// ToolStripMenuItem.
							if(
								item.Tag != null && item.Tag.ToString() != "" &&
								item.Tag.ToString() == ua.FormTag &&
								ua.TypesEnable[0]
							)
							{
								VisibleFalse(item);
							}
						}
					}

					//بررسی مناسب بودن گزینه های نوار ابزار
					for(var i = 0; i < mainToolbar.Items.Count; i++)
					{
						// Each toolbar item is cast to ToolStripButton and its Tag is read without
						// a null check. The loop stops at the first match, so one access entry
						// hides at most one button.
						var item = (ToolStripButton)mainToolbar.Items[i];
						if(
							item.Tag.ToString() == ua.FormTag &&
							ua.TypesEnable[0]
						)
						{
							VisibleFalse(item);
							break;
						}
					}

					//بررسی مناسب بودن گزینه های منوی راست کلیک
					for(var i = 0; i < mdiContextMenu.Items.Count; i++)
					{
						// As with the toolbar, each item must be a ToolStripMenuItem with a Tag,
						// and at most one context-menu item is hidden per access entry.
						var item = (ToolStripMenuItem)mdiContextMenu.Items[i];
						if(
							item.Tag.ToString() == ua.FormTag &&
							ua.TypesEnable[0]
						)
						{
							VisibleFalse(item);
							break;
						}
					}
				}

				// منوی اصلی را مخفی می‌کند، زمانی که هیچ زیر منوی آن فعال نباشد
				void DisabledMainMenu(int i)
				{
					// A top-level menu stays visible if any non-separator entry is still enabled;
					// Enabled is tested because VisibleFalse clears both flags.
					var mainMenu = (ToolStripMenuItem)menuStrip1.Items[i];
					var f = false; //در هر منو اگر یک زیر منو قابل مشاهده باشد

					for(var j = 0; j < mainMenu.DropDownItems.Count; j++)
					{
						var subMenu = mainMenu.DropDownItems[j];
						// Separators are recognised by the text "-".
						if(subMenu.Text != "-" && subMenu.Enabled)
						{
							f = true;
						}
					}

					if(f == false) //اگر در داخل هیچ منویی یک آیتم قابل مشاهده نباشد
					{
						mainMenu.Visible = false;
					}
				}

				for(var i = 0; i < MenuCount; i++)
				{
					DisabledMainMenu(i);
				}

				// The tools admin entry follows the enabled state that adminMenuItem has after the
				// filtering above.
				toolsAdminMenuItem.Visible = toolsAdminMenuItem.Enabled = adminMenuItem.Enabled;
			}
		}
		#endregion

		#region منوی فایل
		private void OpenPersonList(object sender, EventArgs? e)
		{
			// ActivateChildIfOpen returns true only when no child with this name or caption is
			// open.
			if(ActivateChildIfOpen("PersonListForm"))
				new PersonListForm { MdiParent = this }.Show();
		}

		private void OnExitClick(object sender, EventArgs? e)
		{
			Close();
		}
		#endregion

		#region منوی امکانات
		private void OpenUserList(object sender, EventArgs? e)
		{
			if(ActivateChildIfOpen("UserListForm"))
				new UserListForm { MdiParent = this }.Show();
		}

		private void ShowAboutDialog(object sender, EventArgs? e)
		{
			// ShowDialog opens the form without an MdiParent, so the check only ever finds an MDI
			// child that has this name or caption.
			if(ActivateChildIfOpen("AboutForm"))
				new AboutForm().ShowDialog();
		}

		private void ShowAboutValdaLorDialog(object sender, EventArgs? e)
		{
			if(ActivateChildIfOpen("ValdaLorForm"))
				new ValdaLorForm().ShowDialog();
		}

		private void OpenBackup(object sender, EventArgs? e)
		{
			// Opened modally, without the open-window check used by the other handlers.
			new BackupForm().ShowDialog();
		}

		private void OpenRestore(object sender, EventArgs? e)
		{
			if(ActivateChildIfOpen("RestoreForm"))
				new RestoreForm().ShowDialog();
		}
		#endregion

		#region منوی ثبت فاکتور
		private void OpenProductList(object sender, EventArgs? e)
		{
			if(ActivateChildIfOpen("ProductListForm"))
			{
				// Same pattern as the other list handlers, written with explicit assignments.
				var pf = new ProductListForm();
				pf.MdiParent = this;
				pf.Show();
			}
		}

		private void OpenGroupList(object sender, EventArgs? e)
		{
			if(ActivateChildIfOpen("GroupListForm"))
				new GroupListForm { MdiParent = this }.Show();
		}

		private void OpenBuyFactorList(object sender, EventArgs? e)
		{
			// Matched by caption rather than form name, so the buy-factor FactorListForm is
			// expected to carry this text as its Name or Text.
			if(ActivateChildIfOpen("لیست فاکتورهای خرید"))
				new FactorListForm(ValdaLor.Code.DocTypes.BuyFactor) { MdiParent = this }.Show();
		}

		private void OpenSubProductList(object sender, EventArgs? e)
		{
			if(ActivateChildIfOpen("SubListForm"))
				new SubListForm { MdiParent = this }.Show();
		}
		#endregion
	}
}
