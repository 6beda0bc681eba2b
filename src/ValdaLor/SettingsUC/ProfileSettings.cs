using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// مشخصات شرکت: نام، تلفن، آدرس، کدها، فروشنده، نوع شخص، درصد مالیات و لوگو
    /// </summary>
    public class ProfileSettings : UserControl
    {
        private readonly TextBox txtName = new TextBox();
        private readonly TextBox txtTel = new TextBox();
        private readonly TextBox txtAddress = new TextBox();
        private readonly TextBox txtPostalCode = new TextBox();
        private readonly TextBox txtNationalCode = new TextBox();
        private readonly TextBox txtShSh = new TextBox();
        private readonly TextBox txtEconomicalCode = new TextBox();
        private readonly TextBox txtSeller = new TextBox();
        private readonly ComboBox cmbCompanyType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtYektaTax = new TextBox();
        private readonly TextBox txtTax = new TextBox();
        private readonly Button btnLogo = new Button { Text = "انتخاب لوگو ..." };

        public ProfileSettings()
        {
            Size = new Size(930, 420);
            PanelTools.Field(this, 0, 0, "نام فروشگاه / شرکت", txtName);
            PanelTools.Field(this, 0, 1, "تلفن", txtTel);
            PanelTools.Field(this, 0, 2, "آدرس", txtAddress);
            PanelTools.Field(this, 0, 3, "کد پستی", txtPostalCode);
            PanelTools.Field(this, 0, 4, "شناسه / کد ملی", txtNationalCode);
            PanelTools.Field(this, 0, 5, "شماره ثبت", txtShSh);
            PanelTools.Field(this, 0, 6, "کد اقتصادی", txtEconomicalCode);
            PanelTools.Field(this, 0, 7, "فروشنده", txtSeller);
            PanelTools.Field(this, 0, 8, "نوع شخص", cmbCompanyType).Items.AddRange(new object[] { "حقیقی", "حقوقی" });
            PanelTools.Field(this, 0, 9, "کد رهگیری مالیاتی", txtYektaTax);
            PanelTools.Field(this, 0, 10, "درصد مالیات", txtTax);
            PanelTools.Field(this, 0, 11, "لوگو", btnLogo).Click += btnLogo_Click;
            PanelTools.SaveButton(this, 12, btnSave_Click);
        }

        public void Init(Form form)
        {
            DisplayInfo info = Utils.DisplayData;
            txtName.Text = info.NameText;
            txtTel.Text = info.TelText;
            txtAddress.Text = info.AddressText;
            txtPostalCode.Text = info.PostalCodeText;
            txtNationalCode.Text = info.NationalCodeText;
            txtShSh.Text = info.ShShText;
            txtEconomicalCode.Text = info.EconomicalCodeText;
            txtSeller.Text = info.SellerText;
            cmbCompanyType.Text = info.CompanyType;
            txtYektaTax.Text = info.YektaTax;
            txtTax.Text = info.TaxText;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string codes = string.Join(Utils.SepRow, txtPostalCode.Text.Trim(), txtNationalCode.Text.Trim(), txtShSh.Text.Trim(),
                txtEconomicalCode.Text.Trim(), txtSeller.Text.Trim(), cmbCompanyType.Text, txtYektaTax.Text.Trim());
            PanelTools.Save(null, (1, txtName.Text.Trim()), (2, txtTel.Text.Trim()), (3, txtAddress.Text.Trim()), (10, codes), (15, txtTax.Text.Trim()));
        }

        // لوگوی چاپ ها و پشتیبان ها: Logo.jpg در پوشه برنامه
        private void btnLogo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "تصویر|*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                try
                {
                    using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(dialog.FileName)))
                    using (Image logo = Image.FromStream(stream))
                        logo.Save(Path.Combine(Setup.AppConfiguration.AppDirectory, "Logo.jpg"), ImageFormat.Jpeg);
                }
                catch (Exception ex)
                {
                    MessageBoxFa.Show("لوگو ذخیره نشد.\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
            }
        }
    }
}
