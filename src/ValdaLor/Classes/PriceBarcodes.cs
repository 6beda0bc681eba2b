namespace ValdaLor.Classes
{
    /// <summary>The scale barcode setting: a barcode that carries a product code and its amount.</summary>
    public static class PriceBarcodes
    {
        public static bool PriceBarcodeEnable;
        public static int ProductID;
        public static double ProductAmount;
        public static int BarcodePreCount;
        public static int BarcodeCount;
        public static int BarcodePostCount;
    }
}
