/*
 * Shows today's date in three calendars, an analog clock and a digital time label. The constructor
 * builds the layout, fills the dates and the clock offset once through Init, sets three label
 * fonts, and then starts the timer. Each tick rewrites only the time label, so the dates stay as
 * they were until Init runs again.
 */
using ValdaLor.AnalogClock;
using PersianCalendarUtilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.ToolsUC
{
	public class ZamanTools : UserControl
	{
		public ZamanTools()
		{
			this.InitializeComponent();
			this.Init();
			this.lbl_ShamsiDate.Font = Classes.ControlTools.GetSoftwareFontSmall();
			this.lbl_QamariDate.Font = Classes.ControlTools.GetSoftwareFontSmall();
			this.lbl_Time.Font = Classes.ControlTools.GetSoftwareFontSmall();
			this.timer1.Start();
		}

		public void Init()
		{
			// The offset is read once, at this moment, rather than on each tick.
			this.clock1.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
			this.lbl_ShamsiDate.Text = PersianFormatting.GetPersianWeekdayName(DateTime.Today) + "  " + PersianFormatting.ToPersianDateText(DateTime.Today);
			this.lbl_LatinDate.Text = DateTime.Today.ToLongDateString();
			this.lbl_QamariDate.Text = Classes.Zaman.GetQamariDay(DateTime.Today) + "  " + Classes.Zaman.GetLongQamariDate(DateTime.Today);
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// "HH" gives 24-hour time with seconds, for example 14:05:09.
			this.lbl_Time.Text = DateTime.Now.ToString("HH:mm:ss");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.groupBox1 = new GroupBox();
			this.lbl_Time = new Label();
			this.lbl_QamariDate = new Label();
			this.lbl_LatinDate = new Label();
			this.lbl_ShamsiDate = new Label();
			this.clock1 = new Clock();
			this.timer1 = new Timer(this.components);
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.lbl_Time);
			this.groupBox1.Controls.Add(this.lbl_QamariDate);
			this.groupBox1.Controls.Add(this.lbl_LatinDate);
			this.groupBox1.Controls.Add(this.lbl_ShamsiDate);
			this.groupBox1.Controls.Add(this.clock1);
			this.groupBox1.Dock = DockStyle.Fill;
			this.groupBox1.Location = new Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(447, 210);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.lbl_Time.Location = new Point(18, 149);
			this.lbl_Time.Name = "lbl_Time";
			this.lbl_Time.Size = new Size(220, 30);
			this.lbl_Time.TabIndex = 19;
			this.lbl_Time.Text = "00:00:00";
			this.lbl_Time.TextAlign = ContentAlignment.MiddleCenter;
			this.lbl_QamariDate.Location = new Point(18, 108);
			this.lbl_QamariDate.Name = "lbl_QamariDate";
			this.lbl_QamariDate.Size = new Size(220, 30);
			this.lbl_QamariDate.TabIndex = 20;
			this.lbl_QamariDate.Text = "qamari date";
			this.lbl_QamariDate.TextAlign = ContentAlignment.MiddleCenter;
			this.lbl_LatinDate.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lbl_LatinDate.Location = new Point(18, 67);
			this.lbl_LatinDate.Name = "lbl_LatinDate";
			this.lbl_LatinDate.Size = new Size(220, 30);
			this.lbl_LatinDate.TabIndex = 21;
			this.lbl_LatinDate.Text = "latin date";
			this.lbl_LatinDate.TextAlign = ContentAlignment.MiddleCenter;
			this.lbl_ShamsiDate.Location = new Point(18, 26);
			this.lbl_ShamsiDate.Name = "lbl_ShamsiDate";
			this.lbl_ShamsiDate.Size = new Size(220, 30);
			this.lbl_ShamsiDate.TabIndex = 22;
			this.lbl_ShamsiDate.Text = "shamsi date";
			this.lbl_ShamsiDate.TextAlign = ContentAlignment.MiddleCenter;
			this.clock1.AccessibleDescription = "";
			this.clock1.AccessibleName = "";
			this.clock1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.clock1.BackColor = Color.White;
			this.clock1.BigMarkers = new Marker[]
			{
				new Marker("0", 90f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("1", 60f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("2", 30f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("3", 0f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("4", 330f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("5", 300f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("6", 270f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("7", 240f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("8", 210f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("9", 180f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("10", 150f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("11", 120f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null)
			};
			this.clock1.BorderStyle = BorderStyles.Round;
			this.clock1.CenterPoint.Color = Color.White;
			this.clock1.CenterPoint.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1f);
			this.clock1.CenterPoint.RelativeRadius = 0.03f;
			this.clock1.CenterPoint.Tag = null;
			this.clock1.HourHand.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1f);
			this.clock1.HourHand.RelativeRadius = 0.6f;
			this.clock1.HourHand.Tag = null;
			this.clock1.HourHand.Width = 4f;
			this.clock1.Location = new Point(295, 34);
			this.clock1.MinuteHand.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1f);
			this.clock1.MinuteHand.RelativeRadius = 0.8f;
			this.clock1.MinuteHand.Tag = null;
			this.clock1.MinuteHand.Width = 3f;
			this.clock1.Name = "clock1";
			this.clock1.SecondHand.Color = Color.Red;
			this.clock1.SecondHand.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1f);
			this.clock1.SecondHand.RelativeRadius = 0.9f;
			this.clock1.SecondHand.Tag = null;
			this.clock1.SecondHand.Width = 2f;
			this.clock1.Size = new Size(130, 130);
			this.clock1.SmallMarkers = new Marker[]
			{
				new Marker("0", 90f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("1", 84f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("2", 78f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("3", 72f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("4", 66f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("5", 60f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("6", 54f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("7", 48f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("8", 42f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("9", 36f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("10", 30f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("11", 24f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("12", 18f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("13", 12f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("14", 6f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("15", 0f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("16", 354f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("17", 348f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("18", 342f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("19", 336f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("20", 330f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("21", 324f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("22", 318f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("23", 312f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("24", 306f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("25", 300f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("26", 294f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("27", 288f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("28", 282f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("29", 276f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("30", 270f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("31", 264f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("32", 258f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("33", 252f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("34", 246f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("35", 240f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("36", 234f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("37", 228f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("38", 222f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("39", 216f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("40", 210f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("41", 204f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("42", 198f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("43", 192f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("44", 186f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("45", 180f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("46", 174f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("47", 168f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("48", 162f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("49", 156f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("50", 150f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("51", 144f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("52", 138f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("53", 132f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("54", 126f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("55", 120f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("56", 114f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("57", 108f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("58", 102f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null),
				new Marker("59", 96f, Color.Black, MarkerStyle.ArrowHead, true, 65f, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null)
			};
			this.clock1.Symbols = new Symbol[]
			{
				new Symbol("12", 90f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 0, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new Symbol("1", 60f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 1, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new Symbol("2", 30f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 2, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new Symbol("3", 0f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 3, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new Symbol("4", 330f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 4, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new Symbol("5", 300f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 5, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new Symbol("6", 270f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 6, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new Symbol("7", 240f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 7, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new Symbol("8", 210f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 8, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new Symbol("9", 180f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 9, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new Symbol("10", 150f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 10, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
				new Symbol("11", 120f, "Tahoma", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 11, true, true, SymbolStyle.Upright, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null)
			};
			this.clock1.TabIndex = 18;
			this.clock1.TabStop = false;
			this.clock1.Tag = "";
			this.timer1.Tick += this.timer1_Tick;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.groupBox1);
			this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.Name = "ZamanTools";
			this.RightToLeft = RightToLeft.Yes;
			base.Size = new Size(447, 210);
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private IContainer components;

		private GroupBox groupBox1;

		private Label lbl_Time;

		private Label lbl_QamariDate;

		private Label lbl_LatinDate;

		private Label lbl_ShamsiDate;

		private Clock clock1;

		private Timer timer1;
	}
}
