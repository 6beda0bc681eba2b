namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// قالب A4
    /// </summary>
    public class A4Settings : PageSettings
    {
        public A4Settings()
            : base(0)
        {
        }
    }
}
