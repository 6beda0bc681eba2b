namespace Config
{
    /// <summary>The running licence, until Launcher.Startup (which holds it as Startup.License) is in the build.</summary>
    internal static class Runtime
    {
        public static Licensing.LicenseManager Options = new Licensing.LicenseManager(Setup.AppConfiguration.LoadLicenseData());
    }
}
