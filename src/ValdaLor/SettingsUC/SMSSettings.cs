using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// تنظیمات پیامک: فعال بودن، پنل و حساب آن، و ارسال خودکار و متن پیامک هر نوع فاکتور
    /// </summary>
    public class SMSSettings : UserControl
    {
        private static readonly SMS.SMSSections[] Sections =
            { SMS.SMSSections.FactorSell, SMS.SMSSections.FactorBuy, SMS.SMSSections.FactorBack, SMS.SMSSections.FactorReturn, SMS.SMSSections.FactorPrv };
        private static readonly string[] SectionCaptions = { "فاکتور فروش", "فاکتور خرید", "برگشت از فروش", "برگشت از خرید", "پیش فاکتور" };

        private readonly CheckBox chkEnable = new CheckBox { Text = "ارسال پیامک فعال است" };
        private readonly ComboBox cmbPanel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtTelNumber = new TextBox { RightToLeft = RightToLeft.No };
        private readonly TextBox txtUserName = new TextBox { RightToLeft = RightToLeft.No };
        private readonly TextBox txtPassword = new TextBox { RightToLeft = RightToLeft.No, UseSystemPasswordChar = true };
        private readonly TextBox txtApiKey = new TextBox { RightToLeft = RightToLeft.No };
        private readonly CheckBox[] chkAutoSend = new CheckBox[Sections.Length];
        private readonly TextBox[] txtTexts = new TextBox[Sections.Length];

        public SMSSettings()
        {
            Size = new Size(930, 420);
            PanelTools.Field(this, 0, 0, "پیامک", chkEnable);
            PanelTools.Field(this, 0, 1, "پنل پیامک", cmbPanel);
            PanelTools.Field(this, 0, 2, "شماره ارسال", txtTelNumber);
            PanelTools.Field(this, 0, 3, "نام کاربری", txtUserName);
            PanelTools.Field(this, 0, 4, "رمز عبور", txtPassword);
            PanelTools.Field(this, 0, 5, "کلید API", txtApiKey);
            for (int i = 0; i < Sections.Length; i++)
            {
                chkAutoSend[i] = PanelTools.Field(this, 1, i * 2, SectionCaptions[i], new CheckBox { Text = "ارسال خودکار" });
                txtTexts[i] = PanelTools.Field(this, 1, i * 2 + 1, "متن پیامک", new TextBox());
            }
            PanelTools.SaveButton(this, 11, btnSave_Click);
        }

        public void Init()
        {
            SMS.ReadDB();
            chkEnable.Checked = SMS.Enable;
            cmbPanel.Items.Clear();
            cmbPanel.Items.AddRange(SMS.Panels.Select(p => p.Provider).ToArray());
            cmbPanel.SelectedIndex = SMS.Panels.FindIndex(p => p.ID == SMS.PanelID);
            txtTelNumber.Text = SMS.TelNumber;
            txtUserName.Text = SMS.UserName;
            txtPassword.Text = SMS.Password;
            txtApiKey.Text = SMS.ApiKey;
            for (int i = 0; i < Sections.Length; i++)
            {
                SMSSection section = Section(i);
                chkAutoSend[i].Checked = section.AutoSend;
                txtTexts[i].Text = section.Text;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SMS.Enable = chkEnable.Checked;
            SMS.PanelID = cmbPanel.SelectedIndex < 0 ? -1 : SMS.Panels[cmbPanel.SelectedIndex].ID;
            SMS.TelNumber = txtTelNumber.Text.Trim();
            SMS.UserName = txtUserName.Text.Trim();
            SMS.Password = txtPassword.Text;
            SMS.ApiKey = txtApiKey.Text.Trim();
            for (int i = 0; i < Sections.Length; i++)
            {
                SMSSection section = Section(i);
                section.AutoSend = chkAutoSend[i].Checked;
                section.Text = txtTexts[i].Text;
            }
            SMS.SaveDB();
        }

        private static SMSSection Section(int index)
        {
            return Array.Find(Setup.AppConfiguration.SmsSections, s => s.ID == (int)Sections[index]);
        }
    }
}
