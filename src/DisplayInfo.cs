/*
 * Loads and stores the program's display, printing, backup and invoice settings, which live as
 * rows of the DISPLAYINFOS table with packed text in their second column. Read steps through the
 * rows in a fixed order, splits each value on '#', spaces or Utils.SepRows/SepCols, fills the
 * public fields and also sets static state on CurrencyLabel and PriceBarcodes. Some row texts are
 * held until the reader and connection are closed and are parsed afterwards. Save packs the
 * integer options into one '#'-joined string in row ID 9, and SaveValues writes ShowValues there
 * and then calls Read to reload.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using DataAccess;
using EasyFactor.Properties;
using ValdaLor.Classes;
using ValdaLor.Controls;
using PersianCalendarUtilities;
using Receipts;

namespace ValdaLor.Code
{
	/// <summary>
	/// Holds one in-memory copy of the settings; the field initializers are the values in effect
	/// until Read overwrites them from the database.
	/// </summary>
	public class DisplayInfo
	{
		public string NameText = "";

		public string TelText = "";

		public string AddressText = "";

		public string TaxText = "";

		public string ManualBackupPath = "";

		public string PostalCodeText = "";

		public string NationalCodeText = "";

		public string ShShText = "";

		public string EconomicalCodeText = "";

		public string SellerText = "";

		public string CompanyType = "";

		public string YektaTax = "";

		public string PrivateKey = "";

		public Font SoftwareFont = new Font("Tahoma", 9f, FontStyle.Regular);

		/// <summary>
		/// Five slots; Read fills one entry per row of the stored sign text, so that text must hold
		/// at most five rows.
		/// </summary>
		public SignDesc[] SignDescList = new SignDesc[5];

		public int PaperSize = 2;

		public string FontText = "";

		/// <summary>
		/// Fifteen fonts parsed from the first fifteen '#' tokens of FontText; tokens 15 to 18 of
		/// the same text supply the logo sizes and FishWidth.
		/// </summary>
		public Font[] Fonts = new Font[15];

		public string LogoSizeA4 = "75 80";

		public string LogoSizeA5 = "19 25";

		public string LogoSizeFish = "10 11 12.5 15 17";

		public string FishWidth = "82";

		public string ExtraFontText = "";

		/// <summary>
		/// Three fonts parsed from the first three '#' tokens of ExtraFontText.
		/// </summary>
		public Font[] ExtraFonts = new Font[3];

		public string RoundText = "";

		/// <summary>
		/// Set by Read from the first '#' token of RoundText; FormatValue comes from the second.
		/// </summary>
		public int FormatMoney = 1000;

		public int FormatValue = 1000;

		public string Currency = "";

		public string Line = "";

		public string BackColorTitle = "CAD5C9";

		public string BackColorHeader = "0F22B";

		public string BackColorOdd = "F1CDCA";

		public string BackColorEven = "9AD8CE";

		/// <summary>
		/// Shared by all instances and built once from resources: fourteen images, in dark and
		/// light pairs for each color.
		/// </summary>
		public static Bitmap[] Backgrounds = new Bitmap[14]
		{
			Resources.Back_BlueDark,
			Resources.Back_BlueLight,
			Resources.Back_RedDark,
			Resources.Back_RedLight,
			Resources.Back_GreenDark,
			Resources.Back_GreenLight,
			Resources.Back_GrayDark,
			Resources.Back_GrayLight,
			Resources.Back_PurpleDark,
			Resources.Back_PurpleLight,
			Resources.Back_PinkDark,
			Resources.Back_PinkLight,
			Resources.Back_BrownDark,
			Resources.Back_BrownLight
		};

		public int BackupDays = 1;

		public string BackupPath = "";

		public bool BackupWebAuto = false;

		public int BackupWebDays = 1;

		public int BackupWebType = 0;

		public string BackupWebFtpServer = "";

		public string BackupWebFtpUser = "";

		public string BackupWebFtpPass = "";

		public string BackupWebMailServer = "";

		public int BackupWebPort = 587;

		public bool BackupWebSsl = false;

		public string BackupWebMailUser = "";

		public string BackupWebMailPass = "";

		public string BackupWebMailSender = "";

		public string BackupWebMailReceiver = "";

		public DateTime LastBackupWeb;

		/// <summary>
		/// Raw '#' tokens of the ninth settings row, kept so SaveValues can write them back
		/// unchanged; Read parses the per-item integer fields from it by position.
		/// </summary>
		public string[] ShowValues;

		public int SearchCount = 200;

		public int SoftwareFontIndex = 0;

		public int BackgroundIndex = 0;

		public Color BackgroundColor = Color.FromArgb(255, 255, 255, 255);

		public int BackgroundLayoutIndex = 0;

		public bool BackupAuto = false;

		public bool SendVersionStatus = false;

		public string SendVersionName = "";

		public int BillPattern = 0;

		public int BillType = 0;

		public bool BillPayEnable = false;

		public int BillPay = 0;

		public int BillNo = 0;

		public int BillInvalidDate = 0;

		public int BillUpdateDate = 0;

		public DateTime LastCheckUpdate;

		public DateTime LastBackup;

		public string ContractText = "";

		public int Logo = 2;

		public int Name = 2;

		public int Tel = 2;

		public int Address = 2;

		public int PrintDate = 2;

		public int AutoUpdate = 2;

		public int ShowNameInDown = 2;

		public int FactorNumber = 2;

		public int FactorDate = 2;

		public int FactorTel = 2;

		public int FactorMobile = 2;

		public int FactorAddress = 2;

		public int FactorRow = 2;

		public int FactorProductCode = 2;

		public int FactorUnit = 2;

		public int FactorCount = 2;

		public int FactorAmountFi = 2;

		public int FactorGroup = 2;

		public int FactorSubGroup = 2;

		public int FactorSerial = 2;

		public int FactorAmountLetter = 2;

		public int FactorDebtor = 2;

		public int FactorDebtorLetter = 2;

		public int FactorDesc = 2;

		public int FactorDeliveryLoc = 2;

		public int FactorEarnest = 2;

		public int FactorEarnestLetter = 2;

		public int FactorUserFullName = 2;

		public int FactorTableName = 2;

		public int FactorTableNo = 2;

		public int FactorStartTime = 2;

		public int FactorEndTime = 2;

		public int FactorDuration = 2;

		public int FactorSelectGroup = 2;

		public int FactorSelectSub = 2;

		public int DocCode = 2;

		public int DocDate = 2;

		public int DocTel = 2;

		public int DocAddress = 2;

		public int DocAccountName = 2;

		public int DocDesc = 2;

		public int DocAmountLetter = 2;

		public int DocSign = 2;

		public int FactorServiceName = 2;

		public int FactorServiceCount = 2;

		public int FactorServiceFi = 2;

		public int PersonCode = 2;

		public int PersonFatherName = 2;

		public int PersonMelliCode = 2;

		public int PersonShSh = 2;

		public int PersonJob = 2;

		public int PersonPic = 2;

		public int PersonAccount = 2;

		public int PersonCard = 2;

		public int PersonBank = 2;

		public int WorkInc = 2;

		public int WorkDec = 2;

		public int WorkHoliday = 2;

		public int WorkAbsence = 2;

		public int WorkMission = 2;

		public int WorkVacation = 2;

		public int WorkVacationYear = 2;

		public int WorkVacationRemained = 2;

		public int LoanRemained = 2;

		public int NumberLanguage = 2;

		public int DateLanguage = 2;

		public int EnterDateLanguage = 2;

		public int ShowMobile = 2;

		public int AutoStore = 2;

		public int ShowYourProfit = 2;

		public int DiscountUnit = 2;

		public int ShopPrice = 2;

		public int FactorA4 = 2;

		public int FactorA5 = 2;

		public int FactorRoll = 2;

		public int FactorRasmi = 2;

		public int FactorFinance = 2;

		public int FactorFinanceDebtor = 2;

		public int ProductAmountError = 2;

		public int ShowPercent = 2;

		public int PersonSeparation = 2;

		public int SimilarProduct = 2;

		public int PersonCount = 2;

		public int PreDebtor = 2;

		public int TpUID = 2;

		public int ToolbarImageSize = 2;

		public int MainToolbarImageSize = 2;

		public int PrintDateColor = 2;

		public int AutoSizeList = 2;

		public int FactorPrint = 2;

		/// <summary>
		/// Each reader Read() call moves to the next row, so every setting is taken by its row's
		/// position in the query result. A parse failure outside the try blocks propagates to the
		/// caller.
		/// </summary>
		public void Read()
		{
			char[] array = new char[1]
			{
				'#'
			};
			char[] separator = new char[1]
			{
				' '
			};
			Utils.OpenConnection();
			// Column 1 of each row holds the packed value; column 2 is read only for the two
			// backup rows, where it holds a date, and for the send-version row, where it holds a
			// boolean.
			OleDbDataReader oleDbDataReader = new OleDbCommand("SELECT * FROM [DISPLAYINFOS]", DatabaseHelper.MainConnection).ExecuteReader();
			oleDbDataReader.Read();
			NameText = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			TelText = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			AddressText = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			FontText = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			// The fifth row packs the backup flag, day count and path as '#' tokens, for example
			// "True#3#D:\b" gives BackupAuto true, BackupDays 3 and BackupPath "D:\b".
			string[] array2 = oleDbDataReader[1].ToString().Split(array);
			BackupAuto = bool.Parse(array2[0]);
			BackupDays = int.Parse(array2[1]);
			BackupPath = array2[2];
			try
			{
				// A null or empty date column and a date that fails to parse both fall back to the
				// same fixed date.
				LastBackup = ((oleDbDataReader[2] != DBNull.Value && !string.IsNullOrEmpty(oleDbDataReader[2].ToString())) ? PersianFormatting.ParseDateOrDefault(oleDbDataReader[2].ToString()) : new DateTime(2017, 1, 1));
			}
			catch
			{
				LastBackup = new DateTime(2017, 1, 1);
			}
			oleDbDataReader.Read();
			RoundText = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			Currency = oleDbDataReader[1].ToString();
			// Copies the currency into static CurrencyLabel state so labels elsewhere pick it up
			// without holding this instance.
			CurrencyLabel.Currency = Currency;
			oleDbDataReader.Read();
			// The eighth row is split on spaces: the first three tokens are rejoined into Line, so
			// fewer than three tokens throws.
			string[] array3 = oleDbDataReader[1].ToString().Split(separator);
			Line = array3[0] + " " + array3[1] + " " + array3[2];
			// The four color tokens are optional; with six or fewer tokens the colors keep their
			// current values.
			if (array3.Length >= 7)
			{
				BackColorTitle = array3[3];
				BackColorHeader = array3[4];
				BackColorOdd = array3[5];
				BackColorEven = array3[6];
			}
			oleDbDataReader.Read();
			// The show-values text is only stored here and parsed after the connection closes.
			string text = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			// Postal, national, ShSh and economical codes are required; seller, company type and
			// YektaTax are optional trailing entries.
			string[] array4 = oleDbDataReader[1].ToString().Split(Utils.SepRows, StringSplitOptions.None);
			PostalCodeText = array4[0];
			NationalCodeText = array4[1];
			ShShText = array4[2];
			EconomicalCodeText = array4[3];
			if (array4.Length > 4)
			{
				SellerText = array4[4];
			}
			if (array4.Length > 5)
			{
				CompanyType = array4[5];
			}
			else
			{
				// When the stored text has no company type entry, a fixed default string is used.
				CompanyType = "حقوقی";
			}
			if (array4.Length > 6)
			{
				YektaTax = array4[6];
			}
			// A malformed background row is replaced by the built-in default of background index
			// 0, an opaque white color and layout index 0.
			try
			{
				oleDbDataReader.Read();
				string[] array5 = oleDbDataReader[1].ToString().Split(array);
				BackgroundIndex = int.Parse(array5[0]);
				// Alpha is fixed at 255; the next three '#' tokens are red, green and blue, for
				// example "3#200#10#10#1" gives index 3, a dark red color and layout 1.
				BackgroundColor = Color.FromArgb(255, int.Parse(array5[1]), int.Parse(array5[2]), int.Parse(array5[3]));
				BackgroundLayoutIndex = int.Parse(array5[4]);
			}
			catch
			{
				string[] array6 = "0#255#255#255#0".Split(array);
				BackgroundIndex = int.Parse(array6[0]);
				BackgroundColor = Color.FromArgb(255, int.Parse(array6[1]), int.Parse(array6[2]), int.Parse(array6[3]));
				BackgroundLayoutIndex = int.Parse(array6[4]);
				if ((int)DatabaseHelper.ExecuteScalarQuery("") == 0)
				{
					DatabaseHelper.ExecuteCommand("");
				}
			}
			oleDbDataReader.Read();
			LastCheckUpdate = PersianFormatting.ParseDateOrDefault(oleDbDataReader[1].ToString());
			oleDbDataReader.Read();
			// The stored index is resolved through Utils.GetSoftwareFont, so SoftwareFont always
			// follows SoftwareFontIndex after a Read.
			SoftwareFontIndex = int.Parse(oleDbDataReader[1].ToString());
			SoftwareFont = Utils.GetSoftwareFont(SoftwareFontIndex);
			oleDbDataReader.Read();
			SearchCount = int.Parse(oleDbDataReader[1].ToString());
			oleDbDataReader.Read();
			TaxText = oleDbDataReader[1].ToString();
			// A blank or whitespace-only tax value becomes "7".
			if (TaxText.Trim() == "")
			{
				TaxText = "7";
			}
			oleDbDataReader.Read();
			ExtraFontText = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			ManualBackupPath = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			PrivateKey = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			// The sign and price-barcode rows are kept as raw text and parsed after the reader
			// closes.
			string text2 = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			string text3 = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			// The web backup row needs all thirteen entries in the order shown; a shorter row
			// throws IndexOutOfRangeException.
			string[] array7 = oleDbDataReader[1].ToString().Split(Utils.SepRows, StringSplitOptions.None);
			BackupWebAuto = bool.Parse(array7[0]);
			BackupWebDays = int.Parse(array7[1]);
			BackupWebType = int.Parse(array7[2]);
			BackupWebFtpServer = array7[3];
			BackupWebFtpUser = array7[4];
			BackupWebFtpPass = array7[5];
			BackupWebMailServer = array7[6];
			BackupWebPort = int.Parse(array7[7]);
			BackupWebSsl = bool.Parse(array7[8]);
			BackupWebMailUser = array7[9];
			BackupWebMailPass = array7[10];
			BackupWebMailSender = array7[11];
			BackupWebMailReceiver = array7[12];
			try
			{
				// Same date fallback as LastBackup, applied to this row's second column.
				LastBackupWeb = ((oleDbDataReader[2] != DBNull.Value && !string.IsNullOrEmpty(oleDbDataReader[2].ToString())) ? PersianFormatting.ParseDateOrDefault(oleDbDataReader[2].ToString()) : new DateTime(2017, 1, 1));
			}
			catch
			{
				LastBackupWeb = new DateTime(2017, 1, 1);
			}
			oleDbDataReader.Read();
			string[] array8 = oleDbDataReader[1].ToString().Split(Utils.SepRows, StringSplitOptions.None);
			BillPattern = int.Parse(array8[0]);
			BillType = int.Parse(array8[1]);
			BillPayEnable = bool.Parse(array8[2]);
			BillPay = int.Parse(array8[3]);
			BillNo = int.Parse(array8[4]);
			// Older rows hold only five bill entries; when a row has more, both entry 5 and entry
			// 6 are read, so a row of exactly six entries throws.
			if (array8.Length > 5)
			{
				BillInvalidDate = int.Parse(array8[5]);
				BillUpdateDate = int.Parse(array8[6]);
			}
			oleDbDataReader.Read();
			SendVersionName = oleDbDataReader[1].ToString();
			// The second column must hold text that bool.Parse accepts, such as "True" or "False".
			SendVersionStatus = bool.Parse(oleDbDataReader[2].ToString());
			oleDbDataReader.Read();
			ContractText = oleDbDataReader[1].ToString();
			// The reader and connection are closed before the deferred texts are parsed, so a
			// parse error past this point leaves no database resources open.
			oleDbDataReader.Close();
			DatabaseHelper.MainConnection.Close();
			string[] array9 = text2.Split(Utils.SepRows, StringSplitOptions.None);
			for (int i = 0; i < array9.Length; i++)
			{
				// Each row of the sign text is split by Utils.SepCols into nine columns: enable
				// flag, count, four sign texts, digital flag, description flag and description.
				string[] array10 = array9[i].Split(Utils.SepCols, StringSplitOptions.None);
				SignDescList[i] = new SignDesc
				{
					SignEnable = bool.Parse(array10[0]),
					SignCount = int.Parse(array10[1]),
					Sign1 = array10[2],
					Sign2 = array10[3],
					Sign3 = array10[4],
					Sign4 = array10[5],
					SignDigitalEnable = bool.Parse(array10[6]),
					DescEnable = bool.Parse(array10[7]),
					Desc = array10[8]
				};
			}
			string[] array11 = FontText.Split(array);
			for (int j = 0; j < 15; j++)
			{
				// A font token that fails to parse, or is missing, falls back to a fixed default
				// font instead of failing the whole Read.
				try
				{
					Fonts[j] = ReceiptPrinter.ParseFont(array11[j]);
				}
				catch
				{
					Fonts[j] = new Font("B Yekan", 10f);
				}
			}
			// These four tokens are read outside any try block, so FontText must have at least
			// nineteen '#' tokens.
			LogoSizeA4 = array11[15];
			LogoSizeA5 = array11[16];
			LogoSizeFish = array11[17];
			FishWidth = array11[18];
			string[] array12 = ExtraFontText.Split(array);
			for (int k = 0; k < 3; k++)
			{
				try
				{
					ExtraFonts[k] = ReceiptPrinter.ParseFont(array12[k]);
				}
				catch
				{
					ExtraFonts[k] = new Font("Tahoma", 10f);
				}
			}
			string[] array13 = RoundText.Split(array);
			FormatMoney = int.Parse(array13[0]);
			FormatValue = int.Parse(array13[1]);
			string[] array14 = text3.Split(Utils.SepRows, StringSplitOptions.None);
			// The price barcode settings go to static fields on PriceBarcodes, not to this
			// instance.
			PriceBarcodes.PriceBarcodeEnable = bool.Parse(array14[0]);
			PriceBarcodes.ProductID = int.Parse(array14[1]);
			// double.Parse uses the current culture, so the stored decimal separator must match
			// it.
			PriceBarcodes.ProductAmount = double.Parse(array14[2]);
			PriceBarcodes.BarcodePreCount = int.Parse(array14[3]);
			PriceBarcodes.BarcodeCount = int.Parse(array14[4]);
			PriceBarcodes.BarcodePostCount = int.Parse(array14[5]);
			ShowValues = text.Split(array);
			// ShowValues is read by fixed position and needs at least 94 tokens; positions 7, 42
			// and 43 are skipped, and Save writes "0" in those places to keep the later positions
			// aligned.
			Logo = int.Parse(ShowValues[0]);
			Name = int.Parse(ShowValues[1]);
			Tel = int.Parse(ShowValues[2]);
			Address = int.Parse(ShowValues[3]);
			FactorGroup = int.Parse(ShowValues[4]);
			FactorSubGroup = int.Parse(ShowValues[5]);
			FactorSerial = int.Parse(ShowValues[6]);
			PrintDate = int.Parse(ShowValues[8]);
			FactorProductCode = int.Parse(ShowValues[9]);
			AutoUpdate = int.Parse(ShowValues[10]);
			FactorNumber = int.Parse(ShowValues[11]);
			FactorDate = int.Parse(ShowValues[12]);
			FactorTel = int.Parse(ShowValues[13]);
			FactorAddress = int.Parse(ShowValues[14]);
			FactorRow = int.Parse(ShowValues[15]);
			FactorUnit = int.Parse(ShowValues[16]);
			FactorCount = int.Parse(ShowValues[17]);
			FactorAmountFi = int.Parse(ShowValues[18]);
			FactorAmountLetter = int.Parse(ShowValues[19]);
			FactorDebtor = int.Parse(ShowValues[20]);
			FactorDebtorLetter = int.Parse(ShowValues[21]);
			FactorDesc = int.Parse(ShowValues[22]);
			FactorDeliveryLoc = int.Parse(ShowValues[23]);
			FactorEarnest = int.Parse(ShowValues[24]);
			FactorEarnestLetter = int.Parse(ShowValues[25]);
			FactorUserFullName = int.Parse(ShowValues[26]);
			FactorTableName = int.Parse(ShowValues[27]);
			FactorTableNo = int.Parse(ShowValues[28]);
			FactorStartTime = int.Parse(ShowValues[29]);
			FactorEndTime = int.Parse(ShowValues[30]);
			FactorDuration = int.Parse(ShowValues[31]);
			FactorSelectGroup = int.Parse(ShowValues[32]);
			FactorSelectSub = int.Parse(ShowValues[33]);
			DocCode = int.Parse(ShowValues[34]);
			DocDate = int.Parse(ShowValues[35]);
			DocTel = int.Parse(ShowValues[36]);
			DocAddress = int.Parse(ShowValues[37]);
			DocAccountName = int.Parse(ShowValues[38]);
			DocDesc = int.Parse(ShowValues[39]);
			DocAmountLetter = int.Parse(ShowValues[40]);
			DocSign = int.Parse(ShowValues[41]);
			// After DocSign at position 41, the next field read is at position 44, because 42 and
			// 43 are unused.
			FactorServiceName = int.Parse(ShowValues[44]);
			FactorServiceCount = int.Parse(ShowValues[45]);
			FactorServiceFi = int.Parse(ShowValues[46]);
			PersonCode = int.Parse(ShowValues[47]);
			PersonFatherName = int.Parse(ShowValues[48]);
			PersonMelliCode = int.Parse(ShowValues[49]);
			PersonShSh = int.Parse(ShowValues[50]);
			PersonJob = int.Parse(ShowValues[51]);
			PersonPic = int.Parse(ShowValues[52]);
			PersonAccount = int.Parse(ShowValues[53]);
			PersonCard = int.Parse(ShowValues[54]);
			PersonBank = int.Parse(ShowValues[55]);
			WorkInc = int.Parse(ShowValues[56]);
			WorkDec = int.Parse(ShowValues[57]);
			WorkHoliday = int.Parse(ShowValues[58]);
			WorkAbsence = int.Parse(ShowValues[59]);
			WorkMission = int.Parse(ShowValues[60]);
			WorkVacation = int.Parse(ShowValues[61]);
			WorkVacationYear = int.Parse(ShowValues[62]);
			WorkVacationRemained = int.Parse(ShowValues[63]);
			LoanRemained = int.Parse(ShowValues[64]);
			NumberLanguage = int.Parse(ShowValues[65]);
			DateLanguage = int.Parse(ShowValues[66]);
			PaperSize = int.Parse(ShowValues[67]);
			ShowMobile = int.Parse(ShowValues[68]);
			AutoStore = int.Parse(ShowValues[69]);
			ShowYourProfit = int.Parse(ShowValues[70]);
			DiscountUnit = int.Parse(ShowValues[71]);
			ShopPrice = int.Parse(ShowValues[72]);
			FactorA4 = int.Parse(ShowValues[73]);
			FactorA5 = int.Parse(ShowValues[74]);
			FactorRoll = int.Parse(ShowValues[75]);
			FactorRasmi = int.Parse(ShowValues[76]);
			ToolbarImageSize = int.Parse(ShowValues[77]);
			MainToolbarImageSize = int.Parse(ShowValues[78]);
			EnterDateLanguage = int.Parse(ShowValues[79]);
			FactorMobile = int.Parse(ShowValues[80]);
			FactorFinance = int.Parse(ShowValues[81]);
			FactorFinanceDebtor = int.Parse(ShowValues[82]);
			ProductAmountError = int.Parse(ShowValues[83]);
			PrintDateColor = int.Parse(ShowValues[84]);
			ShowPercent = int.Parse(ShowValues[85]);
			PersonSeparation = int.Parse(ShowValues[86]);
			SimilarProduct = int.Parse(ShowValues[87]);
			PersonCount = int.Parse(ShowValues[88]);
			PreDebtor = int.Parse(ShowValues[89]);
			AutoSizeList = int.Parse(ShowValues[90]);
			FactorPrint = int.Parse(ShowValues[91]);
			TpUID = int.Parse(ShowValues[92]);
			ShowNameInDown = int.Parse(ShowValues[93]);
		}

		/// <summary>
		/// Writes the current ShowValues array back without using the individual fields, then
		/// reloads everything so the fields match what was stored.
		/// </summary>
		public void SaveValues()
		{
			Utils.OpenConnection();
			string text = "";
			string[] array = ShowValues;
			// Every token, including the last, gets a trailing '#', so the stored text ends with
			// an extra empty token; Read ignores tokens past position 93.
			foreach (string text2 in array)
			{
				text = text + text2 + "#";
			}
			DatabaseHelper.ExecuteCommand("UPDATE [DISPLAYINFOS] SET VALUE = '" + text + "' WHERE ID = 9");
			DatabaseHelper.MainConnection.Close();
			// Read reopens the connection itself, which is why it runs only after the connection
			// here is closed.
			Read();
		}

		/// <summary>
		/// Builds the show-values string from the fields in the same positional order that Read
		/// parses. Unlike SaveValues, it does not call Read, so ShowValues keeps its old tokens
		/// until the next Read.
		/// </summary>
		public void Save()
		{
			Utils.OpenConnection();
			// Literal "0" tokens fill positions 7, 42 and 43 so that, for example, PrintDate stays
			// at position 8 and FactorServiceName at position 44.
			string text = Logo + "#" + Name + "#" + Tel + "#" + Address + "#" + FactorGroup + "#" + FactorSubGroup + "#" + FactorSerial + "#0#" + PrintDate + "#" + FactorProductCode + "#" + AutoUpdate + "#" + FactorNumber + "#" + FactorDate + "#" + FactorTel + "#" + FactorAddress + "#" + FactorRow + "#" + FactorUnit + "#" + FactorCount + "#" + FactorAmountFi + "#" + FactorAmountLetter + "#" + FactorDebtor + "#" + FactorDebtorLetter + "#" + FactorDesc + "#" + FactorDeliveryLoc + "#" + FactorEarnest + "#" + FactorEarnestLetter + "#" + FactorUserFullName + "#" + FactorTableName + "#" + FactorTableNo + "#" + FactorStartTime + "#" + FactorEndTime + "#" + FactorDuration + "#" + FactorSelectGroup + "#" + FactorSelectSub + "#" + DocCode + "#" + DocDate + "#" + DocTel + "#" + DocAddress + "#" + DocAccountName + "#" + DocDesc + "#" + DocAmountLetter + "#" + DocSign + "#0#0#" + FactorServiceName + "#" + FactorServiceCount + "#" + FactorServiceFi + "#" + PersonCode + "#" + PersonFatherName + "#" + PersonMelliCode + "#" + PersonShSh + "#" + PersonJob + "#" + PersonPic + "#" + PersonAccount + "#" + PersonCard + "#" + PersonBank + "#" + WorkInc + "#" + WorkDec + "#" + WorkHoliday + "#" + WorkAbsence + "#" + WorkMission + "#" + WorkVacation + "#" + WorkVacationYear + "#" + WorkVacationRemained + "#" + LoanRemained + "#" + NumberLanguage + "#" + DateLanguage + "#" + PaperSize + "#" + ShowMobile + "#" + AutoStore + "#" + ShowYourProfit + "#" + DiscountUnit + "#" + ShopPrice + "#" + FactorA4 + "#" + FactorA5 + "#" + FactorRoll + "#" + FactorRasmi + "#" + ToolbarImageSize + "#" + MainToolbarImageSize + "#" + EnterDateLanguage + "#" + FactorMobile + "#" + FactorFinance + "#" + FactorFinanceDebtor + "#" + ProductAmountError + "#" + PrintDateColor + "#" + ShowPercent + "#" + PersonSeparation + "#" + SimilarProduct + "#" + PersonCount + "#" + PreDebtor + "#" + AutoSizeList + "#" + FactorPrint + "#" + TpUID + "#" + ShowNameInDown;
			// Appends fifty empty trailing fields after position 93, which gives 144 tokens when
			// split on '#'; Read parses only the first 94.
			for (int i = 0; i < 50; i++)
			{
				text += "#";
			}
			// Row ID 9 is the row that Read takes ninth as the show-values text.
			DatabaseHelper.ExecuteCommand("UPDATE [DISPLAYINFOS] SET VALUE = '" + text + "' WHERE ID = 9");
			DatabaseHelper.MainConnection.Close();
		}
	}
}
