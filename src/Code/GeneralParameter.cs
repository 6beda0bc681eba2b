namespace ValdaLor.Code
{
    /// <summary>The fixed texts of SystemHash: how hardware values are normalised before they are hashed, the WMI
    /// queries that find the system disk, and the messages of the re-activation check.</summary>
    internal static class GeneralParameter
    {
        // Normalisation: a NUL is dropped, runs of white space become one space, placeholder values mean "none",
        // and vendor suffixes are cut.
        public static string nCryptS = "\0";
        public static string nCryptS2 = " ";
        public static string nCryptS3 = @"\s+";
        public static string nCryptS4 = "To be filled by O.E.M.";
        public static string nCryptS5 = "";
        public static string nCryptS6 = "Default string";
        public static string nCryptS7 = "";
        public static string nCryptS8 = "System Serial Number";
        public static string nCryptS9 = "";
        public static string nCryptS10 = "None";
        public static string nCryptS11 = "";
        public static string nCryptS12 = "Not Available";
        public static string nCryptS13 = "";
        public static string nCryptS14 = "Not Specified";
        public static string nCryptS15 = "";
        public static string nCryptS16 = "OEM";
        public static string nCryptS17 = "";
        public static string nCryptS18 = "Default";
        public static string nCryptS19 = "";
        public static string nCryptS20 = "Unknown";
        public static string nCryptS21 = "";
        public static string nCryptS22 = "0";
        public static string nCryptS23 = "";
        public static string nCryptS24 = "00000000";
        public static string nCryptS25 = "";
        public static string nCryptS26 = "123456789";
        public static string nCryptS27 = "";
        public static string nCryptS28 = "Base Board Serial Number";
        public static string nCryptS29 = "";
        public static string nCryptS40 = "Corporation";
        public static string nCryptS41 = "";
        public static string nCryptS42 = "Inc.";
        public static string nCryptS43 = "";
        public static string nCryptS44 = "(R)";
        public static string nCryptS45 = "(TM)";
        public static string nCryptS46 = "(tm)";
        public static string nCryptS47 = "Co., Ltd.";
        public static string nCryptS48 = "Ltd.";

        // The disk that holds the system drive: disk -> partition -> logical disk.
        public static string dIisA02dHV = "SELECT * FROM Win32_DiskDrive";
        public static string qnAfd87eqK = "DeviceID";
        public static string qnAfd87eqK2 = @"\";
        public static string qnAfd87eqK3 = @"\\";
        public static string OMHd6PJc7K = "ASSOCIATORS OF {Win32_DiskDrive.DeviceID='";
        public static string iI25HN9er = "'} WHERE AssocClass = Win32_DiskDriveToDiskPartition";
        public static string EMfLD8iUQ = "DeviceID";
        public static string EMfLD8iUQ2 = @"\";
        public static string oe9x1FMgO = @"\\";
        public static string SnOmg46RH = "ASSOCIATORS OF {Win32_DiskPartition.DeviceID='";
        public static string OUuBj745Z = "'} WHERE AssocClass = Win32_LogicalDiskToPartition";
        public static string lE6hLWq9sbd = "DeviceID";

        // The re-activation check: the key's character swap, its patterns, and a message and caption for each refusal.
        public static string H1GU9H3Qgg2 = ((char)167).ToString();
        public static string je4d7BtUs = ((char)149).ToString();
        public static string OdLc2qasWG3Xk = "^[0-9a-z]{0,37}$";
        public static string IdI0vVe2 = "^[a-zA-Z0-9_ ]{0,12}$";
        public static string iGd5Hbj3zE = "کد محصول این سیستم معتبر نیست. برنامه بسته می شود.";
        public static string hF87cK2207 = "کد محصول";
        public static string H1GU9H3Qgg = "کد فعال سازی این سیستم معتبر نیست. برنامه بسته می شود.";
        public static string mN5dEr4JcV = "کد فعال سازی";
        public static string NSi6AmI5j1 = "کد فعال سازی با این نسخه از نرم افزار خوانده نمی شود. برنامه بسته می شود.";
        public static string u3CzM21AeQ = "کد فعال سازی";
        public static string sR2DFnZq8 = "طول کد فعال سازی درست نیست. برنامه بسته می شود.";
        public static string qrWkedbs = "کد فعال سازی";
        public static string BmsbsnFMh = "قالب کد فعال سازی درست نیست. برنامه بسته می شود.";
        public static string ff8b4s = "کد فعال سازی";
        public static string gF8Bkl2m8w = "کد فعال سازی برای این محصول صادر نشده است. برنامه بسته می شود.";
        public static string bUsE210 = "کد محصول";
        public static string J1I14o9w = "کد فعال سازی برای این رایانه صادر نشده است. برنامه بسته می شود.";
        public static string QzvMat4nSV = "کد سیستم";
    }
}
