namespace LicenseTypes
{
    /// <summary>What LicenseManager.ValidateLicenseKey found.</summary>
    public enum LicenseStatus
    {
        Invalid,
        ProductMismatch,
        MachineMismatch,
        ClockChanged,
        Expired,
        Valid,
    }
}
