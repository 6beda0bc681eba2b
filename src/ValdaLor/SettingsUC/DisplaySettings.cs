using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// تنظیمات نمایش: واحد پول، گرد کردن، خط و رنگ های جدول، سربرگ (لوگو، نام، تلفن، آدرس، تاریخ) و زبان اعداد و تاریخ
    /// </summary>
    public class DisplaySettings : UserControl
    {
        private readonly ComboBox cmbCurrency = new ComboBox();
        private readonly NumericUpDown numRoundMoney = new NumericUpDown { Minimum = -4, Maximum = 6, RightToLeft = RightToLeft.No };
        private readonly NumericUpDown numRoundValue = new NumericUpDown { Minimum = -4, Maximum = 6, RightToLeft = RightToLeft.No };
        private readonly TextBox txtLine = new TextBox { RightToLeft = RightToLeft.No };
        private readonly TextBox[] txtColors = new TextBox[4];
        private readonly ComboBox cmbLogo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox chkName = new CheckBox();
        private readonly ComboBox cmbTel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbAddress = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox chkPrintDate = new CheckBox();
        private readonly ComboBox cmbDateColor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbNumberLanguage = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbDateLanguage = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public DisplaySettings()
        {
            Size = new Size(930, 420);
            string[] place = { "نمایش داده نشود", "در سربرگ", "در پاورقی" };
            PanelTools.Field(this, 0, 0, "واحد پول", cmbCurrency).Items.AddRange(new object[] { "ریال", "تومان" });
            PanelTools.Field(this, 0, 1, "گرد کردن مبالغ (رقم)", numRoundMoney);
            PanelTools.Field(this, 0, 2, "گرد کردن مقادیر (رقم)", numRoundValue);
            PanelTools.Field(this, 0, 3, "خط جدول", txtLine);
            string[] colorCaptions = { "رنگ عنوان", "رنگ سرستون", "رنگ ردیف فرد", "رنگ ردیف زوج" };
            for (int i = 0; i < txtColors.Length; i++)
            {
                TextBox box = txtColors[i] = PanelTools.Field(this, 0, 4 + i, colorCaptions[i], new TextBox { RightToLeft = RightToLeft.No });
                box.TextChanged += delegate { box.BackColor = ToColor(box.Text); };
            }
            PanelTools.Field(this, 1, 0, "لوگو", cmbLogo).Items.AddRange(new object[] { "بدون لوگو", "لوگو بالای نام", "نام و سپس لوگو", "نام راست، لوگو چپ", "لوگو راست، نام چپ" });
            PanelTools.Field(this, 1, 1, "نام فروشگاه", chkName).Text = "نمایش در سربرگ";
            PanelTools.Field(this, 1, 2, "تلفن", cmbTel).Items.AddRange(place);
            PanelTools.Field(this, 1, 3, "آدرس", cmbAddress).Items.AddRange(place);
            PanelTools.Field(this, 1, 4, "تاریخ چاپ", chkPrintDate).Text = "نمایش";
            PanelTools.Field(this, 1, 5, "رنگ تاریخ", cmbDateColor).Items.AddRange(new object[] { "سیاه", "قرمز" });
            PanelTools.Field(this, 1, 6, "اعداد", cmbNumberLanguage).Items.AddRange(new object[] { "لاتین", "فارسی" });
            PanelTools.Field(this, 1, 7, "تاریخ", cmbDateLanguage).Items.AddRange(new object[] { "میلادی", "شمسی" });
            PanelTools.SaveButton(this, 9, btnSave_Click);
        }

        public void Init(Form form)
        {
            DisplayInfo info = Utils.DisplayData;
            cmbCurrency.Text = info.Currency;
            numRoundMoney.Value = Math.Max(numRoundMoney.Minimum, Math.Min(numRoundMoney.Maximum, info.FormatMoney));
            numRoundValue.Value = Math.Max(numRoundValue.Minimum, Math.Min(numRoundValue.Maximum, info.FormatValue));
            txtLine.Text = info.Line;
            string[] colors = { info.BackColorTitle, info.BackColorHeader, info.BackColorOdd, info.BackColorEven };
            for (int i = 0; i < txtColors.Length; i++)
                txtColors[i].Text = colors[i];
            cmbLogo.SelectedIndex = Index(info.Logo, 5);
            chkName.Checked = info.Name == 2;
            cmbTel.SelectedIndex = Index(info.Tel, 3);
            cmbAddress.SelectedIndex = Index(info.Address, 3);
            chkPrintDate.Checked = info.PrintDate == 2;
            cmbDateColor.SelectedIndex = Index(info.PrintDateColor, 2);
            cmbNumberLanguage.SelectedIndex = Index(info.NumberLanguage, 2);
            cmbDateLanguage.SelectedIndex = Index(info.DateLanguage, 2);
        }

        /// <summary>
        /// واحد پولی که پیش نمایش در سرستون مبلغ می نویسد
        /// </summary>
        public string GetCurrency()
        {
            return cmbCurrency.Text.Trim();
        }

        /// <summary>
        /// خط جدول (مثلا 1px solid black) به صورت یک خط HTML
        /// </summary>
        public string GetLineHtml()
        {
            return "<div style=\"border-top:" + txtLine.Text.Trim() + ";\"></div>";
        }

        /// <summary>
        /// رنگ های عنوان، سرستون، ردیف فرد و ردیف زوج به صورت HTML
        /// </summary>
        public string[] GetColorsHtml()
        {
            return Array.ConvertAll(txtColors, box => "#" + box.Text.Trim());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string line = txtLine.Text.Trim() + " " + string.Join(" ", Array.ConvertAll(txtColors, box => box.Text.Trim()));
            PanelTools.Save(info =>
            {
                info.Logo = cmbLogo.SelectedIndex + 1;
                info.Name = PanelTools.Flag(chkName.Checked);
                info.Tel = cmbTel.SelectedIndex + 1;
                info.Address = cmbAddress.SelectedIndex + 1;
                info.PrintDate = PanelTools.Flag(chkPrintDate.Checked);
                info.PrintDateColor = cmbDateColor.SelectedIndex + 1;
                info.NumberLanguage = cmbNumberLanguage.SelectedIndex + 1;
                info.DateLanguage = cmbDateLanguage.SelectedIndex + 1;
            }, (6, numRoundMoney.Value + "#" + numRoundValue.Value), (7, cmbCurrency.Text.Trim()), (8, line));
        }

        private static int Index(int value, int count)
        {
            return Math.Max(0, Math.Min(count, value) - 1);
        }

        private static Color ToColor(string hex)
        {
            int rgb;
            return int.TryParse(hex.Trim(), System.Globalization.NumberStyles.HexNumber, null, out rgb) ? Color.FromArgb(255, Color.FromArgb(rgb)) : SystemColors.Window;
        }
    }
}
