// Blank placeholders for the lost art: each property loads a small transparent PNG (or a blank .ico) embedded from
// src/Properties/Resources/, one per name the code uses.
using System.Drawing;

namespace EasyFactor.Properties
{
    internal class Resources
    {
        internal static Bitmap Back_BlueDark { get { return Load("Back_BlueDark"); } }

        internal static Bitmap Back_BlueLight { get { return Load("Back_BlueLight"); } }

        internal static Bitmap Back_BrownDark { get { return Load("Back_BrownDark"); } }

        internal static Bitmap Back_BrownLight { get { return Load("Back_BrownLight"); } }

        internal static Bitmap Back_GrayDark { get { return Load("Back_GrayDark"); } }

        internal static Bitmap Back_GrayLight { get { return Load("Back_GrayLight"); } }

        internal static Bitmap Back_GreenDark { get { return Load("Back_GreenDark"); } }

        internal static Bitmap Back_GreenLight { get { return Load("Back_GreenLight"); } }

        internal static Bitmap Back_PinkDark { get { return Load("Back_PinkDark"); } }

        internal static Bitmap Back_PinkLight { get { return Load("Back_PinkLight"); } }

        internal static Bitmap Back_PurpleDark { get { return Load("Back_PurpleDark"); } }

        internal static Bitmap Back_PurpleLight { get { return Load("Back_PurpleLight"); } }

        internal static Bitmap Back_RedDark { get { return Load("Back_RedDark"); } }

        internal static Bitmap Back_RedLight { get { return Load("Back_RedLight"); } }

        internal static Bitmap BarcodeCircle_16 { get { return Load("BarcodeCircle_16"); } }

        internal static Bitmap Cancel_16 { get { return Load("Cancel_16"); } }

        internal static Bitmap Database_16 { get { return Load("Database_16"); } }

        internal static Bitmap Database_48 { get { return Load("Database_48"); } }

        internal static Bitmap DeselectAll_16 { get { return Load("DeselectAll_16"); } }

        internal static Bitmap Down_16 { get { return Load("Down_16"); } }

        internal static Bitmap Emp { get { return Load("Emp"); } }

        internal static Bitmap Excel_16 { get { return Load("Excel_16"); } }

        internal static Icon FactorPrintForm_Icon { get { return LoadIcon("FactorPrintForm_Icon"); } }

        internal static Bitmap Factor_16 { get { return Load("Factor_16"); } }

        internal static Bitmap Factor_Down_48 { get { return Load("Factor_Down_48"); } }

        internal static Bitmap Factor_UpOrange_48 { get { return Load("Factor_UpOrange_48"); } }

        internal static Bitmap Factor_Up_48 { get { return Load("Factor_Up_48"); } }

        internal static Bitmap FileBarcode_48 { get { return Load("FileBarcode_48"); } }

        internal static Bitmap FolderAdd_48 { get { return Load("FolderAdd_48"); } }

        internal static Bitmap FolderCancel_48 { get { return Load("FolderCancel_48"); } }

        internal static Bitmap FolderDelete_48 { get { return Load("FolderDelete_48"); } }

        internal static Bitmap FolderDown_48 { get { return Load("FolderDown_48"); } }

        internal static Bitmap FolderEdit_48 { get { return Load("FolderEdit_48"); } }

        internal static Bitmap FolderExcel_48 { get { return Load("FolderExcel_48"); } }

        internal static Bitmap FolderInfo_48 { get { return Load("FolderInfo_48"); } }

        internal static Bitmap FolderPrint_48 { get { return Load("FolderPrint_48"); } }

        internal static Bitmap GameClub_16 { get { return Load("GameClub_16"); } }

        internal static Bitmap Left_1_16 { get { return Load("Left_1_16"); } }

        internal static Bitmap Logo_16 { get { return Load("Logo_16"); } }

        internal static Bitmap Pay_16 { get { return Load("Pay_16"); } }

        internal static Bitmap Pay_48 { get { return Load("Pay_48"); } }

        internal static Bitmap Pdf_16 { get { return Load("Pdf_16"); } }

        internal static Bitmap Person_16 { get { return Load("Person_16"); } }

        internal static Bitmap Person_48 { get { return Load("Person_48"); } }

        internal static Bitmap Phone_16 { get { return Load("Phone_16"); } }

        internal static Bitmap Pos_16 { get { return Load("Pos_16"); } }

        internal static Bitmap PrintPreview_16 { get { return Load("PrintPreview_16"); } }

        internal static Bitmap PrintSetup_16 { get { return Load("PrintSetup_16"); } }

        internal static Bitmap Print_16 { get { return Load("Print_16"); } }

        internal static Bitmap Product_16 { get { return Load("Product_16"); } }

        internal static Bitmap Product_48 { get { return Load("Product_48"); } }

        internal static Bitmap ProfileBlue_16 { get { return Load("ProfileBlue_16"); } }

        internal static Bitmap Refresh_16 { get { return Load("Refresh_16"); } }

        internal static Bitmap ReportFactorDown_48 { get { return Load("ReportFactorDown_48"); } }

        internal static Bitmap ReportFactorUp_48 { get { return Load("ReportFactorUp_48"); } }

        internal static Bitmap Report_16 { get { return Load("Report_16"); } }

        internal static Bitmap Report_48 { get { return Load("Report_48"); } }

        internal static Bitmap Resize_16 { get { return Load("Resize_16"); } }

        internal static Bitmap Right_1_16 { get { return Load("Right_1_16"); } }

        internal static Bitmap SMS_16 { get { return Load("SMS_16"); } }

        internal static Bitmap Save_16 { get { return Load("Save_16"); } }

        internal static Bitmap Search_16 { get { return Load("Search_16"); } }

        internal static Bitmap SelectAll_16 { get { return Load("SelectAll_16"); } }

        internal static Bitmap SelectDefault_16 { get { return Load("SelectDefault_16"); } }

        internal static Bitmap Settings_16 { get { return Load("Settings_16"); } }

        internal static Bitmap SiteBlue_16 { get { return Load("SiteBlue_16"); } }

        internal static Bitmap UpOrange_16 { get { return Load("UpOrange_16"); } }

        internal static Bitmap Up_16 { get { return Load("Up_16"); } }

        internal static Icon Up_Orange_48 { get { return LoadIcon("Up_Orange_48"); } }

        internal static Bitmap calc_16 { get { return Load("calc_16"); } }

        internal static Bitmap down_1_16 { get { return Load("down_1_16"); } }

        internal static Icon down_48 { get { return LoadIcon("down_48"); } }

        internal static Bitmap info_16 { get { return Load("info_16"); } }

        internal static Bitmap logout16 { get { return Load("logout16"); } }

        internal static Bitmap star { get { return Load("star"); } }

        internal static Bitmap time_16 { get { return Load("time_16"); } }

        internal static Bitmap tools_16 { get { return Load("tools_16"); } }

        internal static Bitmap up_1_16 { get { return Load("up_1_16"); } }

        internal static Icon up_48 { get { return LoadIcon("up_48"); } }

        internal static Bitmap user16 { get { return Load("user16"); } }

        // The texts of ShowPriceForm's rows (one product's prices): the product's own, its last sale and last purchase.
        internal static string STR_GENERAL { get { return "قیمت کالا"; } }

        internal static string STR_PREPAIDSTOCK { get { return "آخرین فروش"; } }

        internal static string STR_CUSTOMERS { get { return "آخرین خرید"; } }

        internal static string STR_NODATA { get { return "فروشی ثبت نشده"; } }

        internal static string STR_TYPE { get { return "خریدی ثبت نشده"; } }

        private static Bitmap Load(string name)
        {
            // GDI+ reads the image from the stream for as long as the bitmap lives, so the stream stays open.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("EasyFactor.Properties.Resources." + name + ".png"));
        }

        private static Icon LoadIcon(string name)
        {
            using (System.IO.Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("EasyFactor.Properties.Resources." + name + ".ico"))
            {
                return new Icon(stream);
            }
        }
    }
}
