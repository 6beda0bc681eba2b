using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// ظاهر فرم ها: قلم نرم افزار، تصویر، رنگ و چیدمان زمینه پنجره اصلی، اندازه آیکن ها و فهرست ها
    /// </summary>
    public class ThemeSettings : UserControl
    {
        private readonly ComboBox cmbFont = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbBackground = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtBackColor = new TextBox { RightToLeft = RightToLeft.No };
        private readonly ComboBox cmbLayout = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbMainToolbar = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbToolbar = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown numSearchCount = new NumericUpDown { Maximum = 100000, RightToLeft = RightToLeft.No };
        private readonly CheckBox chkAutoSizeList = new CheckBox { Text = "پهنای ستون ها به اندازه نوشته ها" };

        public ThemeSettings()
        {
            Size = new Size(930, 420);
            string[] sizes = { "کوچک", "بزرگ" };
            PanelTools.Field(this, 0, 0, "قلم نرم افزار", cmbFont).Items.AddRange(new object[]
                { "B Yekan 9.5", "B Yekan 11.5", "BYekanEn 11", "BYekanEn 13", "B Koodak 10", "B Koodak 12", "Times New Roman 9", "Arial 11" });
            PanelTools.Field(this, 0, 1, "تصویر زمینه", cmbBackground).Items.AddRange(new object[]
            {
                "بدون تصویر", "آبی تیره", "آبی روشن", "قرمز تیره", "قرمز روشن", "سبز تیره", "سبز روشن", "خاکستری تیره", "خاکستری روشن",
                "بنفش تیره", "بنفش روشن", "صورتی تیره", "صورتی روشن", "قهوه ای تیره", "قهوه ای روشن"
            });
            PanelTools.Field(this, 0, 2, "رنگ زمینه", txtBackColor);
            PanelTools.Field(this, 0, 3, "چیدمان تصویر", cmbLayout).Items.AddRange(new object[] { "معمولی", "کاشی", "وسط", "کشیده", "بزرگنمایی" });
            PanelTools.Field(this, 0, 4, "آیکن های نوار اصلی", cmbMainToolbar).Items.AddRange(sizes);
            PanelTools.Field(this, 0, 5, "آیکن های فرم ها", cmbToolbar).Items.AddRange(sizes);
            PanelTools.Field(this, 0, 6, "تعداد ردیف جستجو", numSearchCount);
            PanelTools.Field(this, 0, 7, "فهرست ها", chkAutoSizeList);
            PanelTools.SaveButton(this, 9, btnSave_Click);
        }

        public void Init(Form form)
        {
            DisplayInfo info = Utils.DisplayData;
            cmbFont.SelectedIndex = Math.Max(0, Math.Min(cmbFont.Items.Count - 1, info.SoftwareFontIndex));
            cmbBackground.SelectedIndex = Math.Max(0, Math.Min(cmbBackground.Items.Count - 1, info.BackgroundIndex));
            txtBackColor.Text = (info.BackgroundColor.ToArgb() & 0xFFFFFF).ToString("X6");
            cmbLayout.SelectedIndex = Math.Max(0, Math.Min(cmbLayout.Items.Count - 1, info.BackgroundLayoutIndex));
            cmbMainToolbar.SelectedIndex = info.MainToolbarImageSize == 1 ? 0 : 1;
            cmbToolbar.SelectedIndex = info.ToolbarImageSize == 1 ? 0 : 1;
            numSearchCount.Value = Math.Max(0, Math.Min(numSearchCount.Maximum, info.SearchCount));
            chkAutoSizeList.Checked = info.AutoSizeList != 2;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int rgb;
            if (!int.TryParse(txtBackColor.Text.Trim(), System.Globalization.NumberStyles.HexNumber, null, out rgb))
                rgb = 0xFFFFFF;
            Color color = Color.FromArgb(rgb);
            // MainForm.SetBackground زمینه را از Background.jpg پوشه برنامه می خواند
            if (cmbBackground.SelectedIndex > 0)
                DisplayInfo.Backgrounds[cmbBackground.SelectedIndex - 1].Save(Path.Combine(Setup.AppConfiguration.AppDirectory, "Background.jpg"), ImageFormat.Jpeg);
            PanelTools.Save(info =>
            {
                info.MainToolbarImageSize = cmbMainToolbar.SelectedIndex + 1;
                info.ToolbarImageSize = cmbToolbar.SelectedIndex + 1;
                info.AutoSizeList = chkAutoSizeList.Checked ? 1 : 2;
            }, (11, cmbBackground.SelectedIndex + "#" + color.R + "#" + color.G + "#" + color.B + "#" + cmbLayout.SelectedIndex),
                (13, cmbFont.SelectedIndex.ToString()), (14, numSearchCount.Value.ToString()));
        }
    }
}
