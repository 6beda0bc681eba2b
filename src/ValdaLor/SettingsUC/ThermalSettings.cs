namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// قالب فیش گرمائی
    /// </summary>
    public class ThermalSettings : PageSettings
    {
        public ThermalSettings()
            : base(2)
        {
        }
    }
}
