namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// قالب A5
    /// </summary>
    public class A5Settings : PageSettings
    {
        public A5Settings()
            : base(1)
        {
        }
    }
}
