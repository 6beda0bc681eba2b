using System.Drawing;
using System.Windows.Forms;
using ValdaLor.SettingsUC;

namespace EasyFactor.Setting
{
    /// <summary>مشخصات فروشگاه: همان پنل مشخصات شرکت تنظیمات برنامه، در یک پنجره</summary>
    public class ProfileForm : ValdaLor.Forms.LocalForm
    {
        private readonly ProfileSettings profileSettings = new ProfileSettings { Dock = DockStyle.Fill, RightToLeft = RightToLeft.Yes };

        public ProfileForm()
        {
            Name = "ProfileForm";
            Text = "مشخصات فروشگاه";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 420);
            Controls.Add(profileSettings);
            Load += (s, e) => profileSettings.Init(this);
        }
    }
}
