/*
 * Shows the program's settings pages in tabs and builds HTML previews of printed invoices in three
 * layouts. The constructor reads the shared DisplayInfo, and the Load handler then either hands
 * this form to the built-in settings controls (local mode) or strips the built-in tabs (server
 * mode), lets the app configuration add its own tabs, pads tab captions and selects the requested
 * tab. PrintMethod picks a layout and builds one HTML string from Info's fonts and flags, fixed
 * sample table data, and the currency, line text and colors read from the display settings
 * control, with getHeader supplying the company header for every layout. The number helpers switch
 * digits between Latin and Persian from Info, so Info must be read before any preview is built.
 * Closing the form asks the main window to redraw its background.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ValdaLor.Code;
using ValdaLor.SettingsUC;
using System.Globalization;
using System.Text;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Six of the settings controls receive this instance through Init(this); the public Info field
    /// and PrintMethod are what this class exposes to other code.
    /// </summary>
    public class MainSettingsForm : LocalForm
    {
        /// <summary>
        /// Tab position requested by the caller; MainSetting_Load caps it at the last tab once all
        /// tabs are in place.
        /// </summary>
        private int initIndex;
        /// <summary>
        /// Display and print options filled by Read() in the constructor; the preview builders take
        /// fonts, on/off flags, texts and logo sizes from it.
        /// </summary>
        public Code.DisplayInfo Info = new Code.DisplayInfo();
        /// <summary>
        /// Five headers for the sample invoice table; the array length sets the column count used
        /// for spans. Each preview overwrites the last entry with the amount header for the current
        /// currency, so the field changes on every preview call.
        /// </summary>
        private string[] columnNames = new string[]
        {
            StringResources.StringDecoder.Get2(102974910 ^ 103013564),
            StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75561468),
            StringResources.StringDecoder.Get2(-303464120 ^ -303490962),
            StringResources.StringDecoder.Get2((-1292180926 - -2121180457) ^ 829013775),
            StringResources.StringDecoder.Get2(781149436 ^ 781188548)
        };
        /// <summary>
        /// Three sample rows of five cells each; the previews parse columns 3 and 4 as
        /// invariant-culture numbers, so those entries must stay numeric text.
        /// </summary>
        private string[,] sampleRows = new string[,]
        {
            {
                StringResources.StringDecoder.Get2(-1714738866 ^ -1714704374),
                StringResources.StringDecoder.Get2((-283428767 + 328521904) ^ 45123655),
                StringResources.StringDecoder.Get2(1156651636 ^ 1156678428),
                StringResources.StringDecoder.Get2(1275408909 ^ 1275439991),
                StringResources.StringDecoder.Get2(-929602541 ^ -929563261)
            },
            {
                StringResources.StringDecoder.Get2((-1016654968 + 150238231) ^ -866443719),
                StringResources.StringDecoder.Get2(-2101873943 ^ -2101908655),
                StringResources.StringDecoder.Get2((1442243195 - 1757296268) ^ -315084251),
                StringResources.StringDecoder.Get2(-1300382216 ^ -1300421596),
                StringResources.StringDecoder.Get2(~-837411601 ^ 837384928)
            },
            {
                StringResources.StringDecoder.Get2((-493630174 + 2033355860) ^ 1539752816),
                StringResources.StringDecoder.Get2(340096699 ^ 340126883),
                StringResources.StringDecoder.Get2(788054975 ^ 788027797),
                StringResources.StringDecoder.Get2(~-1354994359 ^ 1354958986),
                StringResources.StringDecoder.Get2(340096699 ^ 340126961)
            }
        };
        /// <summary>
        /// Total row: entry 0 is the label cell, and every non-empty later entry becomes its own
        /// cell. If entries 1 and 2 are both non-empty, the label spans 5 - 2 = 3 of the five
        /// columns.
        /// </summary>
        private string[] totalRow = new string[]
        {
            StringResources.StringDecoder.Get2(-1569888118 ^ -1569893902),
            StringResources.StringDecoder.Get2((272613072 + -314808875) ^ -42156289),
            StringResources.StringDecoder.Get2(2047778793 ^ 2047739265)
        };
        /// <summary>
        /// Title text that both previews place before the column headers, after digit localization.
        /// </summary>
        private string numberColumnTitle = StringResources.StringDecoder.Get2(961487082 ^ 961526428);



        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tabs are added in the order page1, page2, page5, page3, page4, page6, page7, page8, so
        /// tab positions do not follow the field numbers.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        /// <summary>
        /// Each settings control fills its own tab page; displaySettings1 is also read by the
        /// previews for currency, line text and colors.
        /// </summary>
        private ProfileSettings profileSettings1;
        private DisplaySettings displaySettings1;
        private A4Settings a4Settings1;
        private A5Settings a5Settings1;
        private ThermalSettings thermalSettings1;
        private ThemeSettings themeSettings1;
        private PrintSettings printSettings;
        private SMSSettings sMSSettings1;

        /// <summary>
        /// InitializeComponent runs first so the controls exist, then Info is read, so Info is
        /// filled before Load fires and before any preview call.
        /// </summary>
        public MainSettingsForm(int index)
        {
            InitializeComponent();
            initIndex = index;
            Info.Read();
        }
        /// <summary>
        /// Runs once when the form is first shown, after the constructor has read Info.
        /// </summary>
        private void MainSetting_Load(object sender, EventArgs e)
        {            
            // In local mode the controls are initialized; the first six get this form, while the
            // print and SMS controls take no argument.
            if (!DataAccess.DatabaseHelper.IsServerMode)
            {                
                this.profileSettings1.Init(this);
                this.displaySettings1.Init(this);
                this.themeSettings1.Init(this);
                this.a4Settings1.Init(this);
                this.a5Settings1.Init(this);
                this.thermalSettings1.Init(this);
                this.printSettings.Init();
                this.sMSSettings1.Init();
            }
            else
            {
                // Removing index 0 eight times takes out the eight built-in pages, because each
                // removal shifts the remaining pages down one place. The count must match the
                // pages added in InitializeComponent if a built-in page is added or removed.
                tabControl1.TabPages.RemoveAt(0);
                tabControl1.TabPages.RemoveAt(0);
                tabControl1.TabPages.RemoveAt(0);
                tabControl1.TabPages.RemoveAt(0);
                tabControl1.TabPages.RemoveAt(0);
                tabControl1.TabPages.RemoveAt(0);
                tabControl1.TabPages.RemoveAt(0);
                tabControl1.TabPages.RemoveAt(0);
            }

            // Runs in both modes after the built-in pages are dealt with, so in server mode only
            // tabs added here remain.
            Setup.AppConfiguration.AddSettingsTabs(tabControl1);
            
            // Pads each caption with trailing spaces to at least 15 characters; a 10-character
            // caption gets 5 spaces, and longer captions are left unchanged.
            foreach (TabPage tb in tabControl1.TabPages)
            {
                if (tb.Text.Length < 15)
                {
                    for (int j = tb.Text.Length; j < 15; j++)
                    {
                        tb.Text += " ";
                    }
                }
            }

            // Caps the requested index at the last tab: asking for 9 with 8 tabs selects 7. With
            // no tabs this gives -1, meaning nothing is selected; only the upper end is capped.
            tabControl1.SelectedIndex = Math.Min(initIndex, tabControl1.TabCount - 1);
                      

        }

   

        /// <summary>
        /// Closes with Cancel so a caller using ShowDialog can tell the dialog was dismissed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

     

        /// <summary>
        /// Closes with OK so a caller using ShowDialog can act on the saved settings.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Formats a number string for table cells. When NumberLanguage is 1 the digits become
        /// Latin and '/' becomes '.', so "12/5" becomes "12.5". Otherwise the digits become Persian
        /// and '.' becomes '/'.
        /// </summary>
        private string EnDate(string c)
        {
            if (Info.NumberLanguage == 1)
            {
                return PersianCalendarUtilities.PersianFormatting.ConvertToLatinDigits(c).Replace('/', '.');
            }
            else
            {
                return PersianCalendarUtilities.PersianFormatting.ConvertToPersianDigits(c).Replace('.', '/');
            }
        }
        /// <summary>
        /// Same digit switch as EnDate but with punctuation left alone; nearly every text placed in
        /// a preview passes through it.
        /// </summary>
        private string LocalizeDigits(string c)
        {
            if (Info.NumberLanguage == 1)
            {
                return PersianCalendarUtilities.PersianFormatting.ConvertToLatinDigits(c);
            }
            else
            {
                return PersianCalendarUtilities.PersianFormatting.ConvertToPersianDigits(c);
            }
        }

        /// <summary>
        /// DateLanguage 1 gives a yyyy/MM/dd string from DateTime.ToString, which uses the current
        /// culture's calendar and date separator. Any other value uses the Persian date formatter.
        /// </summary>
        private string PerDate(DateTime c)
        {
            if (Info.DateLanguage == 1)
            {
                return c.ToString("yyyy/MM/dd");
            }
            else
            {
                return PersianCalendarUtilities.PersianFormatting.FormatPersianDateYmd(c);
            }
        }
        /// <summary>
        /// Page 1 builds the A5 layout and page 2 the receipt layout; every other value, including
        /// 0 and negative numbers, builds A4.
        /// </summary>
        public string PrintMethod(int page)
        {
            if (page == 1)
            {
                return printPageA4(1);
            }
            else if (page == 2)
            {
                return printPageFish();//Srting Xml
            }
            else
            {
                return printPageA4(0);
            }
        }

        /// <summary>
        /// Builds the A4 preview, or the A5 preview when c is 1. The two differ only in font set,
        /// logo size, name alignment and footer width. Info.Fonts needs at least ten entries here
        /// and fifteen for the receipt preview.
        /// </summary>
        private string printPageA4(int c)//Srting A4 OR A5
        {
            Font[] fs = new Font[5];
            fs[0] = Info.Fonts[0];
            fs[1] = Info.Fonts[1];
            fs[2] = Info.Fonts[2];
            fs[3] = Info.Fonts[3];
            fs[4] = Info.Fonts[4];

            string tableWidth = "90%";//AA4
            string nameHSize = Info.LogoSizeA4; //Company Size
            string nameAlgin = "right"; //right or left

            if (c == 1)//A5
            {
                fs[0] = Info.Fonts[5];
                fs[1] = Info.Fonts[6];
                fs[2] = Info.Fonts[7];
                fs[3] = Info.Fonts[8];
                fs[4] = Info.Fonts[9];

                tableWidth = "100%";//A5
                nameHSize = Info.LogoSizeA5;//A5
                nameAlgin = "center";//A5
            }

            // Rewrites the shared header array on each call so the amount column shows the
            // currency currently chosen in the display settings.
            columnNames[columnNames.Length - 1] = "مبلغ (" + this.displaySettings1.GetCurrency() + " " + "ريال)";

            int cols = columnNames.Length;
          
            // The header is built first and then placed inside a one-cell table further down.
            string str = getHeader(fs, nameHSize);
            string line = this.displaySettings1.GetLineHtml();
            string hColor = "#CECECE";
            string cColor = "#F5F5F5";
            StringBuilder sb = new StringBuilder();
            sb.Append("<div style=\"width:100%; font-family:'B Nazanin'; \">");          
            // Needs at least four colors: entries 3 and 2 form bars of 3px and 2px above the line
            // text, and entries 1 and 0 form bars of 1px and 2px below it.
            string[] color = this.displaySettings1.GetColorsHtml();
            sb.Append("<body style=\"background-color:#FFFFFF;overflow:visible;\">");            
            sb.Append("<tr><td><div id=\"line1\" style =\"background-color:" + color[3] + ";height:3px; \"></div>");
            sb.Append("<div id = \"line2\" style =\" background-color:" + color[2] + ";height:2px;\"></div>");
            sb.Append("<div style=\"font-size: 90%\">" + line + "</div>");
            sb.Append("<div id=\"line1\" style =\"background-color:" + color[1] + ";height:1px; \"></div>");
            sb.Append("<div id = \"line2\" style =\" background-color:" + color[0] + ";height:2px;\"></div>");
            sb.Append(StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35534895));
            // The date is red unless PrintDateColor is 1.
            string dateColor = "red";
            if (Info.PrintDateColor == 1)
            {
                dateColor = "black";
            }

            sb.Append(StringResources.StringDecoder.Get2(-125180007 ^ -125208145));
            sb.Append(StringResources.StringDecoder.Get2(2121695152 ^ 2121720076));
            sb.Append(StringResources.StringDecoder.Get2((-283428767 + 328521904) ^ 45125241) + nameAlgin + StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 443889268) + fs[0].FontFamily.Name + StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110400390) + Setup.AppConfiguration.LookupTextFour + StringResources.StringDecoder.Get2(-303464120 ^ -303488706));
            sb.Append("<table width=\"100%\"><tr><td>"+str+"</td></tr>");
            sb.Append(StringResources.StringDecoder.Get2(545814328 << 4 ^ 143125736) + nameAlgin + StringResources.StringDecoder.Get2(1655987254 ^ 1656013748) + fs[0].FontFamily.Name + StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497861173) + "color:" + dateColor + ";" + StringResources.StringDecoder.Get2(1555794134 ^ 1555769854));

            // The date and time appear only when PrintDate is 2; the time uses a 12-hour clock
            // with an AM/PM marker.
            if (Info.PrintDate == 2)
            {
                sb.Append("</font>"+LocalizeDigits(PerDate(DateTime.Today))+" " + LocalizeDigits(DateTime.Now.ToString("hh:mm:tt")));
            }

            sb.Append("</span></span></td></tr></table>");            
            sb.Append(StringResources.StringDecoder.Get2(-1111184737 ^ -1111225363));
            // First header row, drawn with the table body font fs[4].
            sb.Append("<tr"+ Receipts.ReceiptPrinter.FontDescriptor(fs[4])+"><td align='center'>شماره</td>");
            sb.Append(StringResources.StringDecoder.Get2(~1779643806 ^ -1779668075) + cols + StringResources.StringDecoder.Get2(-1206498048 ^ -1206456550) + cColor + StringResources.StringDecoder.Get2(-2101873943 ^ -2101914873) + Receipts.ReceiptPrinter.ApplyFont(fs[3], LocalizeDigits(numberColumnTitle)) + StringResources.StringDecoder.Get2(-583855799 ^ -583814293));
            sb.Append(StringResources.StringDecoder.Get2(2047778793 ^ 2047753683));
            
            // One shaded header cell per column, drawn with fs[3].
            foreach (string name in columnNames)
            {
                sb.Append(StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110400906) + hColor + StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077641591) + Receipts.ReceiptPrinter.ApplyFont(fs[3], LocalizeDigits(name)) + StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508468402));
            }
            sb.Append("</tr>");


            // Columns 3 and 4 are parsed with the invariant culture, so '.' is the decimal point
            // on any machine. They are formatted with the flag off and on respectively, then
            // passed through EnDate; all cells are then digit-localized.
            for (int i = 0; i < sampleRows.GetLength(0); i++)
            {
                sb.Append("<tr>");
                for (int j = 0; j < sampleRows.GetLength(1); j++)
                {
                    string na = sampleRows[i, j];
                    if (j == 3)
                    {
                        double qv = double.Parse(sampleRows[i, j], CultureInfo.InvariantCulture);
                        na = EnDate(ValdaLor.Code.Utils.ToNumberString(qv, false, Info));
                    }
                    else if (j == 4)
                    {
                        double qv = double.Parse(sampleRows[i, j], CultureInfo.InvariantCulture);
                        na = EnDate(ValdaLor.Code.Utils.ToNumberString(qv, true, Info));
                    }
                    sb.Append("<td align='center'>" + LocalizeDigits(na) + "</td>");
                }
                sb.Append("</tr>");
            }
            // m counts the non-empty total entries after the label, so the label can fill the
            // columns they do not use.
            if (totalRow != null)
            {
                int m = 0;
                for (int k = 1; k < totalRow.Length; k++)
                {
                    if (totalRow[k] != "")
                    {
                        m++;
                    }
                }
                // The label spans cols - m columns; if the entries would fill every column, no
                // total row is written.
                if ((cols - m) > 0)
                {
                    sb.Append(StringResources.StringDecoder.Get2(-38185746 ^ -38144742) + (cols - m) + StringResources.StringDecoder.Get2(-1166804069 ^ -1166845567) + hColor + StringResources.StringDecoder.Get2(1156651636 ^ 1156692890) + Receipts.ReceiptPrinter.ApplyFont(fs[3], LocalizeDigits(totalRow[0])) + StringResources.StringDecoder.Get2(1891894455 << 1 ^ -511137696));
                    for (int s = 1; s < totalRow.Length; s++)
                    {
                        if (totalRow[s] != "")
                        {
                            string q = totalRow[s];
                            if (s == 1)
                            {
                                // Parsed with the current culture, unlike the sample rows, so the
                                // decimal separator depends on machine settings.
                                double qv = double.Parse(totalRow[s]);
                                q = EnDate(ValdaLor.Code.Utils.ToNumberString(qv, false, Info));
                            }
                            else if (s == 2)
                            {
                                double qv = double.Parse(totalRow[s]);
                                q = EnDate(ValdaLor.Code.Utils.ToNumberString(qv, true, Info));
                            }
                            sb.Append(StringResources.StringDecoder.Get2(1555794134 ^ 1555770000) + hColor + StringResources.StringDecoder.Get2(-215354698 ^ -215395496) + Receipts.ReceiptPrinter.ApplyFont(fs[3], LocalizeDigits(q)) + StringResources.StringDecoder.Get2(223768260 ^ 223793098));
                        }
                    }
                    sb.Append("</tr>");
                }
            }

            sb.Append(StringResources.StringDecoder.Get2((-1292180926 - -2121180457) ^ 828974343));


            // Phone and address flagged 3 go in a block under the table, while getHeader places
            // those flagged 2 in the header.
            if (Info.Tel == 3 || Info.Address == 3)
            {
                string contact = "";
                if (Info.Tel == 3)
                {
                    contact += Receipts.ReceiptPrinter.ApplyFont(fs[1], LocalizeDigits(Info.TelText)) + " ";
                }
                if (Info.Address == 3)
                {
                    contact += Receipts.ReceiptPrinter.ApplyFont(fs[2], Info.AddressText) + " ";
                }
                sb.Append("<div style='font-family:\"Cambria Math\";padding:20px;'>");
                sb.Append(StringResources.StringDecoder.Get2(-1436383079 ^ -1436407169) + contact + StringResources.StringDecoder.Get2(997024041 ^ 997048359));
                sb.Append("</div>");
            }
            // The footer note is the only place that uses tableWidth: 90% for A4 and 100% for A5.
            sb.Append(Receipts.ReceiptPrinter.BuildFooterNote(tableWidth));
            sb.Append("</div>");




            return sb.ToString();
        }

        /// <summary>
        /// Returns header HTML from Info. When Name is 2, Logo picks one of five layouts: 1 shows
        /// the name without a logo, 2 shows the logo then the name, 3 shows the name then the logo,
        /// and 4 and 5 put phone and address in a separate floated block. Any other Logo value
        /// gives an empty header. When Name is not 2, only the logo (unless Logo is 1), phone and
        /// address are added.
        /// </summary>
        private string getHeader(Font[] fs, string HeaderSize)
        {
            string str = "";
            if (Info.Name == 2)
            {
                switch (Info.Logo)
                {
                    case 1:
                        str += Receipts.ReceiptPrinter.ApplyFont( fs[0], LocalizeDigits(Info.NameText)) + "";
                        if (Info.Tel == 2)
                        {
                            str += Receipts.ReceiptPrinter.ApplyFont(fs[1], LocalizeDigits(Info.TelText)) + " ";
                        }
                        if (Info.Address == 2)
                        {
                            str += Receipts.ReceiptPrinter.ApplyFont(fs[2], Info.AddressText) + StringResources.StringDecoder.Get2(-1857935498 ^ -1857911262);
                        }
                        break;
                    case 2:
                        // The logo markup is built from HeaderSize and the application directory,
                        // so the size differs per layout while the location does not.
                        str += StringResources.StringDecoder.Get2(580859302 ^ 580884188) + HeaderSize + StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974350738) + Setup.AppConfiguration.AppDirectory + StringResources.StringDecoder.Get2((-609808427 + 1683974125) ^ 1074189422);
                        str += Receipts.ReceiptPrinter.ApplyFont(fs[0], LocalizeDigits(Info.NameText)) + StringResources.StringDecoder.Get2(48350555 ^ 48325647);
                        if (Info.Tel == 2)
                        {
                            str += Receipts.ReceiptPrinter.ApplyFont(fs[1], LocalizeDigits(Info.TelText)) + " ";
                        }
                        if (Info.Address == 2)
                        {
                            str += Receipts.ReceiptPrinter.ApplyFont(fs[2], Info.AddressText) + StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189765918);
                        }
                        break;
                    case 3:
                        str += Receipts.ReceiptPrinter.ApplyFont(fs[0], LocalizeDigits(Info.NameText)) + " ";
                        str += StringResources.StringDecoder.Get2(1891894455 << 1 ^ -511137260) + HeaderSize + StringResources.StringDecoder.Get2(913758866 << 1 ^ 1827477170) + Setup.AppConfiguration.AppDirectory + StringResources.StringDecoder.Get2(1579309698 ^ 1579350318);
                        if (Info.Tel == 2)
                        {
                            str += Receipts.ReceiptPrinter.ApplyFont(fs[1], LocalizeDigits(Info.TelText)) + " ";
                        }
                        if (Info.Address == 2)
                        {
                            str += Receipts.ReceiptPrinter.ApplyFont(fs[2], Info.AddressText) + StringResources.StringDecoder.Get2(-213156707 ^ -213131831);
                        }
                        break;
                    case 4:
                        str+= "<br>";
                        str = str + StringResources.StringDecoder.Get2(-929602541 ^ -929578979) + Receipts.ReceiptPrinter.ApplyFont(fs[0], LocalizeDigits(Info.NameText)) + StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35521791);
                        str += StringResources.StringDecoder.Get2(913758866 << 1 ^ 1827475844) + HeaderSize + StringResources.StringDecoder.Get2(2121695152 ^ 2121718822) + Setup.AppConfiguration.AppDirectory + StringResources.StringDecoder.Get2(-2025282747 ^ -2025322999);
                        str += StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -850601646);
                        // The floated block is opened only when at least one of phone or address
                        // is shown, so no empty block is written.
                        if (Info.Tel == 2 || Info.Address == 2)
                        {
                            str += "<div style=\"float:right; width:75%;padding-left:65px;\">";
                            if (Info.Tel == 2)
                            {
                                str += Receipts.ReceiptPrinter.ApplyFont(fs[1], LocalizeDigits(Info.TelText));
                            }
                            // Inserts a space only when both parts are present, to keep them
                            // apart.
                            if (Info.Tel == 2 && Info.Address == 2)
                            {
                                str += " ";
                            }
                            if (Info.Address == 2)
                            {
                                str += Receipts.ReceiptPrinter.ApplyFont(fs[2], Info.AddressText);
                            }
                            str += "</div>";
                        }
                        str += StringResources.StringDecoder.Get2(~-837411601 ^ 837370236); break;
                    case 5:
                        str += StringResources.StringDecoder.Get2(-213156707 ^ -213131445);
                        str += StringResources.StringDecoder.Get2(1035180567 ^ 1035156541) + HeaderSize + StringResources.StringDecoder.Get2(580859302 ^ 580884016) + Setup.AppConfiguration.AppDirectory + StringResources.StringDecoder.Get2(-575268988 ^ -575229240);
                        str += "<div style=\"float:left;padding-left:65px;\">"+Receipts.ReceiptPrinter.ApplyFont(fs[0], LocalizeDigits(Info.NameText)) + "</div> <br>";
                        str += StringResources.StringDecoder.Get2(-1714738866 ^ -1714713828);
                        if (Info.Tel == 2 || Info.Address == 2)
                        {
                            str += "<div style=\"float:right; width:75%;padding-left:65px;\">";
                            if (Info.Tel == 2)
                            {
                                str += Receipts.ReceiptPrinter.ApplyFont(fs[1], LocalizeDigits(Info.TelText));
                            }
                            if (Info.Tel == 2 && Info.Address == 2)
                            {
                                str += " ";
                            }
                            if (Info.Address == 2)
                            {
                                str += Receipts.ReceiptPrinter.ApplyFont(fs[2], Info.AddressText);
                            }
                            str += "</div>";
                        }
                        str += StringResources.StringDecoder.Get2(1394496017 ^ 1394536573);
                        break;
                }
            }
            else
            {
                // Without the company name, a logo is still shown for every Logo value except 1.
                if (Info.Logo != 1)
                {
                    str += StringResources.StringDecoder.Get2(564380650 ^ 564355216) + HeaderSize + StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481430766) + Setup.AppConfiguration.AppDirectory + StringResources.StringDecoder.Get2(-1193992742 ^ -1193951626);
                }
                if (Info.Tel == 2)
                {
                    str += Receipts.ReceiptPrinter.ApplyFont(fs[1], LocalizeDigits(Info.TelText)) + " ";
                }
                if (Info.Address == 2)
                {
                    str += Receipts.ReceiptPrinter.ApplyFont(fs[2], Info.AddressText) + StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233468947);
                }
            }
            return str;
        }



        /// <summary>
        /// Builds the narrow receipt preview. The width comes from Info.FishWidth as text, and
        /// int.Parse throws if that text is not a whole number. Compared with A4/A5, it uses fonts
        /// 10-14, a cell color for body cells, and puts the date and configuration text at the
        /// bottom.
        /// </summary>
        private string printPageFish()// Print Xml Fish
        {
            int btwidth = int.Parse(Info.FishWidth);
            // Takes 6 off the configured width, so 80 becomes 74; that value sets the width markup
            // and is passed to FontWithNumber.
            btwidth -= 6;

            Font[] fs = new Font[5];

            fs[0] = Info.Fonts[10];
            fs[1] = Info.Fonts[11];
            fs[2] = Info.Fonts[12];
            fs[3] = Info.Fonts[13];
            fs[4] = Info.Fonts[14];

            // Fixed size used in the date block and footer markup.
            string paperSize = "228";//Fish
            string nameHSize = Info.LogoSizeFish; //Company Size

            // Same rewrite of the shared amount header as in printPageA4.
            columnNames[columnNames.Length - 1] = "مبلغ (" + this.displaySettings1.GetCurrency() + " " + "ريال)";

            int cols = columnNames.Length;

            string str = getHeader(fs, nameHSize);
            string line = this.displaySettings1.GetLineHtml();
            string hColor = "#CECECE";
            string cColor = "#F5F5F5";
            // Background for body cells; the A4/A5 body cells have none.
            string cellColor = StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863405107);
            StringBuilder sb = new StringBuilder();
            sb.Append("<div style=\"width:100%; font-family:'B Mitra'; \">");            
            sb.Append("<body style=\"background-color:#FFFFFF;overflow:visible;\">");
            sb.Append("<div style=\"font-size:80%\">" + line + "</div>");
            sb.Append(StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811117533));
            sb.Append(StringResources.StringDecoder.Get2(-2101873943 ^ -2101912963));
            sb.Append(StringResources.StringDecoder.Get2((1524887398 - 322993393) ^ 1201920677));
            sb.Append(StringResources.StringDecoder.Get2(-321811407 ^ -321837767));
            sb.Append(StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508466428));
            sb.Append(StringResources.StringDecoder.Get2(1876806811 ^ 1876780483));
            sb.Append(StringResources.StringDecoder.Get2((-874847825 - 1209823832) ^ -2084638071));
            sb.Append(StringResources.StringDecoder.Get2((1185710594 + -81407503) ^ 1104334277));
            sb.Append(StringResources.StringDecoder.Get2(-583855799 ^ -583814199));
            sb.Append("<table width=\"100%\"><tr><td>"+str+"</td></tr>");
            sb.Append(StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764698126));
            sb.Append(StringResources.StringDecoder.Get2(-303464120 ^ -303486756) + btwidth + StringResources.StringDecoder.Get2(1579309698 ^ 1579348790) + Receipts.ReceiptPrinter.FontWithNumber(fs[4], btwidth) + StringResources.StringDecoder.Get2(-321811407 ^ -321835553));
            sb.Append(StringResources.StringDecoder.Get2(611803538 ^ 611827814) + cols + StringResources.StringDecoder.Get2(537376840 ^ 537336402) + cColor + StringResources.StringDecoder.Get2(2121695152 ^ 2121719390) + Receipts.ReceiptPrinter.ApplyFont(fs[3], LocalizeDigits(numberColumnTitle)) + StringResources.StringDecoder.Get2(-1984293461 ^ -1984252023));
            sb.Append(StringResources.StringDecoder.Get2(-1105873325 ^ -1105914775));
            foreach (string name in columnNames)
            {
                sb.Append(StringResources.StringDecoder.Get2(-1730860563 ^ -1730835541) + hColor + StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974350314) + Receipts.ReceiptPrinter.ApplyFont(fs[3], LocalizeDigits(name)) + StringResources.StringDecoder.Get2(-1868936798 >> 1 ^ -934443553));
            }
            sb.Append("</tr>");
            // Body cells here use the body font fs[4] and cellColor; the numeric rules for columns
            // 3 and 4 match the A4 preview.
            for (int i = 0; i < sampleRows.GetLength(0); i++)
            {
                sb.Append("<tr>");
                for (int j = 0; j < sampleRows.GetLength(1); j++)
                {
                    string na = sampleRows[i, j];
                    if (j == 3)
                    {
                        double qv = double.Parse(sampleRows[i, j], CultureInfo.InvariantCulture);
                        na = EnDate(ValdaLor.Code.Utils.ToNumberString(qv, false, Info));
                    }
                    else if (j == 4)
                    {
                        double qv = double.Parse(sampleRows[i, j], CultureInfo.InvariantCulture);

                        na = EnDate(ValdaLor.Code.Utils.ToNumberString(qv, true, Info));
                    }
                    sb.Append(StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508469242) + cellColor + StringResources.StringDecoder.Get2((-609808427 + 1683974125) ^ 1074189868) + Receipts.ReceiptPrinter.ApplyFont(fs[4], LocalizeDigits(na)) + StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 443877624));
                }
                sb.Append("</tr>");
            }
            // Total row logic matches printPageA4: the label spans the columns not used by
            // non-empty entries.
            if (totalRow != null)
            {
                int m = 0;
                for (int j = 1; j < totalRow.Length; j++)
                {
                    if (totalRow[j] != "")
                    {
                        m++;
                    }
                }
                if ((cols - m) > 0)
                {
                    sb.Append(StringResources.StringDecoder.Get2(1813535847 ^ 1813577107) + (cols - m) + StringResources.StringDecoder.Get2((-272625645 - -710748309) ^ 438147762) + hColor + StringResources.StringDecoder.Get2(223768260 ^ 223792938) + Receipts.ReceiptPrinter.ApplyFont(fs[3], LocalizeDigits(totalRow[0])) + StringResources.StringDecoder.Get2(-1400541911 ^ -1400517593));
                    for (int j = 1; j < totalRow.Length; j++)
                    {
                        if (totalRow[j] != "")
                        {
                            string q = totalRow[j];
                            if (j == 1)
                            {
                                // Current-culture parse, as in the A4 total row.
                                double qv = double.Parse(totalRow[j]);
                                q = EnDate(ValdaLor.Code.Utils.ToNumberString(qv, false, Info));
                            }
                            else if (j == 2)
                            {
                                double qv = double.Parse(totalRow[j]);
                                q = EnDate(ValdaLor.Code.Utils.ToNumberString(qv, true, Info));
                            }
                            sb.Append(StringResources.StringDecoder.Get2(580859302 ^ 580884448) + hColor + StringResources.StringDecoder.Get2(-795374883 ^ -795399373) + Receipts.ReceiptPrinter.ApplyFont(fs[3], LocalizeDigits(q)) + StringResources.StringDecoder.Get2(997024041 ^ 997048359));
                        }
                    }
                    sb.Append("</tr>");
                }
            }
            sb.Append(StringResources.StringDecoder.Get2(176115720 ^ 176157284));
            if (Info.Tel == 3 || Info.Address == 3)
            {
                string contact = "";
                if (Info.Tel == 3)
                {
                    contact += Receipts.ReceiptPrinter.ApplyFont(fs[1], LocalizeDigits(Info.TelText)) + " ";
                }
                if (Info.Address == 3)
                {
                    contact += Receipts.ReceiptPrinter.ApplyFont(fs[2], Info.AddressText) + " ";
                }
                sb.Append("<div style='font-family:\"Cambria Math\";font-size:80%'>");
                sb.Append(StringResources.StringDecoder.Get2(340096699 ^ 340121109) + contact + StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481431158));
                sb.Append("</div>");
            }

            // Unlike A4, the date block comes after the table, with the time before the date.
            if (Info.PrintDate == 2)
            {
                string dateColor = "red";
                if (Info.PrintDateColor == 1)
                {
                    dateColor = "black";
                }                
                sb.Append(StringResources.StringDecoder.Get2(-2101873943 ^ -2101912805) + dateColor + StringResources.StringDecoder.Get2(176115720 ^ 176159348) + paperSize + StringResources.StringDecoder.Get2((-1257772556 - 389405695) ^ -1647138963));
                sb.Append(StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257464335));
                sb.Append("</font>"+ LocalizeDigits(DateTime.Now.ToString("hh:mm:tt")) + " "+ LocalizeDigits(PerDate(DateTime.Today)));
                sb.Append("</span></span></td></tr></table>");
            }
            // Footer markup sized by paperSize, followed by the configuration text that A4 shows
            // near the top.
            sb.Append(StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863406129) + paperSize + StringResources.StringDecoder.Get2(~-837411601 ^ 837373754));
            sb.Append(StringResources.StringDecoder.Get2((-1016654968 + 150238231) ^ -866441819));
            sb.Append("<div style=\"color:black;\">" + Setup.AppConfiguration.LookupTextFour +" "+ "</div>");
            sb.Append(StringResources.StringDecoder.Get2(333886091 ^ 333844697));
            sb.Append(StringResources.StringDecoder.Get2(1611020476 ^ 1611045584));
            sb.Append("</div>");
            return sb.ToString();
        }

        /// <summary>
        /// Reloads the pattern data and display info, then asks the window two parents up to redraw
        /// its background. That window must be a MainForm, or the cast fails.
        /// </summary>
        private void mainSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Pattern.ReadDB();
            Utils.ReadDisplayInfo();
            ((EasyFactor.MainForm)this.Parent.Parent).SetBackground();
        }

        /// <summary>
        /// Hooked to FormClosed in InitializeComponent, so closing the form makes the startup main
        /// window redraw its background with the new settings.
        /// </summary>
        private void profileSettings1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Launcher.Startup.MainWindow.SetBackground();

        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the component container when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tab pages and settings controls with layout suspended, adds the pages in the
        /// order that sets their positions, and hooks Load and FormClosed. All tab pages are
        /// 936x495 inside a 944x521 client area, and each control fills its page with right-to-left
        /// layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainSettingsForm));
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.profileSettings1 = new ProfileSettings();
            this.tabPage2 = new TabPage();
            this.displaySettings1 = new DisplaySettings();
            this.tabPage5 = new TabPage();
            this.themeSettings1 = new ThemeSettings();
            this.tabPage3 = new TabPage();
            this.a4Settings1 = new A4Settings();
            this.tabPage4 = new TabPage();
            this.a5Settings1 = new A5Settings();
            this.tabPage6 = new TabPage();
            this.thermalSettings1 = new ThermalSettings();
            this.tabPage7 = new TabPage();
            this.printSettings = new PrintSettings();
            this.tabPage8 = new TabPage();
            this.sMSSettings1 = new SMSSettings();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(944, 521);
            this.tabControl1.TabIndex = 0;
            this.tabPage1.Controls.Add(this.profileSettings1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new Size(936, 495);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "مشخصات شركت";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.profileSettings1.Dock = DockStyle.Fill;
            this.profileSettings1.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.profileSettings1.Location = new Point(3, 3);
            this.profileSettings1.Name = "profileSettings1";
            this.profileSettings1.RightToLeft = RightToLeft.Yes;
            this.profileSettings1.Size = new Size(930, 489);
            this.profileSettings1.TabIndex = 0;
            this.tabPage2.Controls.Add(this.displaySettings1);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new Size(936, 495);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "تنظیمات نمایشگر";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.displaySettings1.Dock = DockStyle.Fill;
            this.displaySettings1.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.displaySettings1.Location = new Point(3, 3);
            this.displaySettings1.Name = "displaySettings1";
            this.displaySettings1.RightToLeft = RightToLeft.Yes;
            this.displaySettings1.Size = new Size(930, 489);
            this.displaySettings1.TabIndex = 0;
            this.tabPage5.Controls.Add(this.themeSettings1);
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(936, 495);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "ظاهر فرم ها";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.themeSettings1.Dock = DockStyle.Fill;
            this.themeSettings1.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.themeSettings1.Location = new Point(0, 0);
            this.themeSettings1.Name = "themeSettings1";
            this.themeSettings1.RightToLeft = RightToLeft.Yes;
            this.themeSettings1.Size = new Size(936, 495);
            this.themeSettings1.TabIndex = 0;
            this.tabPage3.Controls.Add(this.a4Settings1);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(936, 495);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "تنظیمات قالب A4";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.a4Settings1.Dock = DockStyle.Fill;
            this.a4Settings1.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.a4Settings1.Location = new Point(0, 0);
            this.a4Settings1.Name = "a4Settings1";
            this.a4Settings1.RightToLeft = RightToLeft.Yes;
            this.a4Settings1.Size = new Size(936, 495);
            this.a4Settings1.TabIndex = 0;
            this.tabPage4.Controls.Add(this.a5Settings1);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(936, 495);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "تنظیمات قالب A5";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.a5Settings1.Dock = DockStyle.Fill;
            this.a5Settings1.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.a5Settings1.Location = new Point(0, 0);
            this.a5Settings1.Name = "a5Settings1";
            this.a5Settings1.RightToLeft = RightToLeft.Yes;
            this.a5Settings1.Size = new Size(936, 495);
            this.a5Settings1.TabIndex = 0;
            this.tabPage6.Controls.Add(this.thermalSettings1);
            this.tabPage6.Location = new Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new Size(936, 495);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "تنظیمات فیش گرمائی";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.thermalSettings1.Dock = DockStyle.Fill;
            this.thermalSettings1.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.thermalSettings1.Location = new Point(0, 0);
            this.thermalSettings1.Name = "thermalSettings1";
            this.thermalSettings1.RightToLeft = RightToLeft.Yes;
            this.thermalSettings1.Size = new Size(936, 495);
            this.thermalSettings1.TabIndex = 0;
            this.tabPage7.Controls.Add(this.printSettings);
            this.tabPage7.Location = new Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new Size(936, 495);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "اطلاعات محصول";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.printSettings.Dock = DockStyle.Fill;
            this.printSettings.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.printSettings.Location = new Point(0, 0);
            this.printSettings.Name = "printSettings";
            this.printSettings.RightToLeft = RightToLeft.Yes;
            this.printSettings.Size = new Size(936, 495);
            this.printSettings.TabIndex = 0;
            this.tabPage8.Controls.Add(this.sMSSettings1);
            this.tabPage8.Location = new Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new Size(936, 495);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "تنظیمات پیامک";
            this.tabPage8.UseVisualStyleBackColor = true;
            this.sMSSettings1.Dock = DockStyle.Fill;
            this.sMSSettings1.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.sMSSettings1.Location = new Point(0, 0);
            this.sMSSettings1.Name = "sMSSettings1";
            this.sMSSettings1.RightToLeft = RightToLeft.Yes;
            this.sMSSettings1.Size = new Size(936, 495);
            this.sMSSettings1.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(944, 521);
            this.Controls.Add(this.tabControl1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "MainSettingsForm";
            this.Text = "تنظیمات برنامه";
            this.FormClosed += new FormClosedEventHandler(profileSettings1_FormClosed);
            this.Load += new EventHandler(MainSetting_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
