using System;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace EasyFactor.Setting
{
    /// <summary>The invoice print settings of DisplayInfo: the layout of each print type, the paper, the fifteen
    /// print fonts and the signatures and note under an invoice.</summary>
    public class PrintSettingForm : ValdaLor.Forms.LocalForm
    {
        private static readonly string[] Layouts =
        {
            "طرح ۱ - ستون تخفیف", "طرح ۱ - ستون تخفیف واحد", "طرح ۱ - ستون فی با تخفیف",
            "طرح ۲ - ستون تخفیف", "طرح ۲ - ستون تخفیف واحد", "طرح ۲ - ستون فی با تخفیف"
        };
        private static readonly string[] FontGroups = { "A4", "A5", "رول" };
        private static readonly string[] FontRoles = { "نام فروشگاه", "تلفن", "نشانی", "عنوان ها", "جدول" };

        internal readonly ComboBox A4Combo = new ComboBox();
        internal readonly ComboBox A5Combo = new ComboBox();
        internal readonly ComboBox RollCombo = new ComboBox();
        internal readonly ComboBox RasmiCombo = new ComboBox();
        internal readonly ComboBox PaperCombo = new ComboBox();
        internal readonly ListBox FontList = new ListBox();
        internal readonly CheckBox SignCheck = new CheckBox();
        internal readonly ComboBox SignCountCombo = new ComboBox();
        internal readonly TextBox[] SignBoxes = { new TextBox(), new TextBox(), new TextBox(), new TextBox() };
        internal readonly CheckBox DigitalCheck = new CheckBox();
        internal readonly CheckBox DescCheck = new CheckBox();
        internal readonly TextBox DescBox = new TextBox();
        internal readonly Button SaveButton = new Button();
        private readonly Button fontButton = new Button();
        private readonly Button cancelButton = new Button();
        private readonly Font[] fonts = new Font[15];

        public PrintSettingForm()
        {
            Name = "PrintSettingForm";
            Text = "تنظیمات چاپ";
            ClientSize = new Size(560, 470);
            StartPosition = FormStartPosition.CenterScreen;
            string[] captions = { "فاکتور A4:", "فاکتور A5:", "فیش (رول):", "فاکتور رسمی:", "اندازه کاغذ:" };
            ComboBox[] combos = { A4Combo, A5Combo, RollCombo, RasmiCombo, PaperCombo };
            for (int i = 0; i < combos.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(440, 12 + i * 30, 110, 24) });
                combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combos[i].Bounds = new Rectangle(250, 12 + i * 30, 180, 24);
                combos[i].Items.AddRange(i < 4 ? Layouts : new object[] { "A4", "A5" });
                Controls.Add(combos[i]);
            }
            FontList.Bounds = new Rectangle(12, 12, 230, 150);
            fontButton.Text = "انتخاب قلم";
            fontButton.Bounds = new Rectangle(12, 166, 100, 28);
            fontButton.Click += ChooseFont;
            SignCheck.Text = "چاپ محل امضا";
            SignCheck.Bounds = new Rectangle(400, 200, 150, 24);
            SignCountCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            SignCountCombo.Items.AddRange(new object[] { "۱", "۲", "۳", "۴" });
            SignCountCombo.Bounds = new Rectangle(320, 200, 70, 24);
            DigitalCheck.Text = "امضای دیجیتال";
            DigitalCheck.Bounds = new Rectangle(170, 200, 140, 24);
            for (int i = 0; i < SignBoxes.Length; i++)
            {
                Controls.Add(new Label { Text = "امضای " + (i + 1) + ":", Bounds = new Rectangle(440, 232 + i * 30, 110, 24) });
                SignBoxes[i].Bounds = new Rectangle(250, 232 + i * 30, 180, 24);
                Controls.Add(SignBoxes[i]);
            }
            DescCheck.Text = "چاپ توضیحات زیر فاکتور";
            DescCheck.Bounds = new Rectangle(350, 354, 200, 24);
            DescBox.Multiline = true;
            DescBox.Bounds = new Rectangle(12, 354, 330, 60);
            SaveButton.Text = "ذخیره";
            SaveButton.Bounds = new Rectangle(12, 428, 100, 30);
            SaveButton.Click += SaveSettings;
            cancelButton.Text = "انصراف";
            cancelButton.Bounds = new Rectangle(120, 428, 100, 30);
            cancelButton.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { FontList, fontButton, SignCheck, SignCountCombo, DigitalCheck, DescCheck, DescBox, SaveButton, cancelButton });
            ReadSettings();
        }

        private void ReadSettings()
        {
            DisplayInfo info = Utils.DisplayData;
            int[] codes = { info.FactorA4, info.FactorA5, info.FactorRoll, info.FactorRasmi };
            ComboBox[] combos = { A4Combo, A5Combo, RollCombo, RasmiCombo };
            for (int i = 0; i < combos.Length; i++)
            {
                combos[i].SelectedIndex = Math.Min(Math.Max(codes[i] - 2, 0), Layouts.Length - 1);
            }
            PaperCombo.SelectedIndex = info.PaperSize == 1 ? 1 : 0;
            for (int i = 0; i < fonts.Length; i++)
            {
                fonts[i] = info.Fonts[i];
                FontList.Items.Add("");
                ShowFont(i);
            }
            FontList.SelectedIndex = 0;
            SignDesc sign = info.SignDescList[1];
            SignCheck.Checked = sign.SignEnable;
            SignCountCombo.SelectedIndex = Math.Min(Math.Max(sign.SignCount - 1, 0), 3);
            string[] names = { sign.Sign1, sign.Sign2, sign.Sign3, sign.Sign4 };
            for (int i = 0; i < SignBoxes.Length; i++)
            {
                SignBoxes[i].Text = names[i];
            }
            DigitalCheck.Checked = sign.SignDigitalEnable;
            DescCheck.Checked = sign.DescEnable;
            DescBox.Text = sign.Desc;
        }

        private void ShowFont(int i)
        {
            FontList.Items[i] = FontGroups[i / 5] + " - " + FontRoles[i % 5] + ": " + FontText(fonts[i]);
        }

        private void ChooseFont(object sender, EventArgs e)
        {
            using (var dialog = new FontDialog { Font = fonts[FontList.SelectedIndex] })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    fonts[FontList.SelectedIndex] = dialog.Font;
                    ShowFont(FontList.SelectedIndex);
                }
            }
        }

        /// <summary>A font as ReceiptPrinter.ParseFont reads it back.</summary>
        private static string FontText(Font font)
        {
            string text = font.Name + "; " + font.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt";
            return font.Style == FontStyle.Regular ? text : text + "; style=" + font.Style;
        }

        private void SaveSettings(object sender, EventArgs e)
        {
            DisplayInfo info = Utils.DisplayData;
            info.FactorA4 = A4Combo.SelectedIndex + 2;
            info.FactorA5 = A5Combo.SelectedIndex + 2;
            info.FactorRoll = RollCombo.SelectedIndex + 2;
            info.FactorRasmi = RasmiCombo.SelectedIndex + 2;
            info.PaperSize = PaperCombo.SelectedIndex == 1 ? 1 : 2;
            info.Save();
            SignDesc sign = info.SignDescList[1];
            sign.SignEnable = SignCheck.Checked;
            sign.SignCount = SignCountCombo.SelectedIndex + 1;
            sign.Sign1 = SignBoxes[0].Text;
            sign.Sign2 = SignBoxes[1].Text;
            sign.Sign3 = SignBoxes[2].Text;
            sign.Sign4 = SignBoxes[3].Text;
            sign.SignDigitalEnable = DigitalCheck.Checked;
            sign.DescEnable = DescCheck.Checked;
            sign.Desc = DescBox.Text;
            string fontText = string.Join("#", fonts.Select(FontText)) + "#" + info.LogoSizeA4 + "#" + info.LogoSizeA5 + "#" + info.LogoSizeFish + "#" + info.FishWidth;
            string signText = string.Join(Utils.SepRow, info.SignDescList.Select(s => string.Join(Utils.SepCol, s.SignEnable, s.SignCount, s.Sign1, s.Sign2, s.Sign3, s.Sign4, s.SignDigitalEnable, s.DescEnable, s.Desc)));
            Utils.OpenConnection();
            SaveRow(4, fontText);
            SaveRow(19, signText);
            DatabaseHelper.MainConnection.Close();
            info.Read();
            DialogResult = DialogResult.OK;
            Close();
        }

        private static void SaveRow(int id, string value)
        {
            var cmd = new OleDbCommand("UPDATE [DISPLAYINFOS] SET [VALUE] = ? WHERE ID = " + id, DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("VALUE", value);
            cmd.ExecuteNonQuery();
        }
    }
}
