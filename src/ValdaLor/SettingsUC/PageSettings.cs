using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// قالب یک نوع چاپ (A4، A5 یا فیش گرمائی): پنج قلم آن از پانزده قلم تنظیمات، اندازه لوگو (و پهنای فیش)، و پیش نمایش
    /// MainSettingsForm.PrintMethod همان قالب
    /// </summary>
    public class PageSettings : UserControl
    {
        private static readonly string[] FontCaptions = { "قلم نام فروشگاه", "قلم تلفن", "قلم آدرس", "قلم جدول", "قلم عنوان جدول" };

        private readonly int page;
        private readonly TextBox[] txtFonts = new TextBox[5];
        private readonly TextBox txtLogoSize = new TextBox { RightToLeft = RightToLeft.No };
        private readonly TextBox txtWidth;
        private Form settingsForm;
        private WebBrowser preview;

        /// <param name="page">0 A4، 1 A5، 2 فیش گرمائی (همان شماره PrintMethod)</param>
        protected PageSettings(int page)
        {
            this.page = page;
            Size = new Size(930, 420);
            for (int i = 0; i < txtFonts.Length; i++)
            {
                TextBox box = txtFonts[i] = PanelTools.Field(this, 0, i, FontCaptions[i], new TextBox { RightToLeft = RightToLeft.No });
                box.Width -= 35;
                Button choose = new Button { Text = "...", Bounds = new Rectangle(box.Right + 5, box.Top, 30, 23) };
                choose.Click += delegate { ChooseFont(box); };
                Controls.Add(choose);
            }
            PanelTools.Field(this, 0, 5, "اندازه لوگو", txtLogoSize);
            if (page == 2)
                txtWidth = PanelTools.Field(this, 0, 6, "پهنای فیش (میلی متر)", new TextBox { RightToLeft = RightToLeft.No });
            PanelTools.SaveButton(this, 8, btnSave_Click);
        }

        /// <remarks>ردیف قلم ها (DisplayInfo.FontText): پانزده قلم A4، A5 و فیش، اندازه لوگوی هر سه و پهنای فیش، با # جدا شده</remarks>
        public void Init(Form form)
        {
            settingsForm = form;
            string[] parts = Utils.DisplayData.FontText.Split('#');
            for (int i = 0; i < txtFonts.Length; i++)
                txtFonts[i].Text = parts[page * 5 + i];
            txtLogoSize.Text = parts[15 + page];
            if (txtWidth != null)
                txtWidth.Text = parts[18];
            if (preview == null && form.GetType().GetMethod("PrintMethod") != null)
            {
                preview = new WebBrowser { Bounds = new Rectangle(470, 10, 450, 400), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
                Controls.Add(preview);
            }
            ShowPreview();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string[] parts = Utils.DisplayData.FontText.Split('#');
            for (int i = 0; i < txtFonts.Length; i++)
                parts[page * 5 + i] = txtFonts[i].Text.Trim();
            parts[15 + page] = txtLogoSize.Text.Trim();
            if (txtWidth != null)
                parts[18] = txtWidth.Text.Trim();
            PanelTools.Save(null, (4, string.Join("#", parts)));
            ShowPreview();
        }

        // پیش نمایش از فرم تنظیمات (MainSettingsForm): تنظیمات تازه Info آن و خروجی PrintMethod این قالب
        private void ShowPreview()
        {
            if (preview == null)
                return;
            ((DisplayInfo)settingsForm.GetType().GetField("Info").GetValue(settingsForm)).Read();
            preview.DocumentText = (string)settingsForm.GetType().GetMethod("PrintMethod").Invoke(settingsForm, new object[] { page });
        }

        private void ChooseFont(TextBox box)
        {
            using (FontDialog dialog = new FontDialog())
            {
                try
                {
                    dialog.Font = Receipts.ReceiptPrinter.ParseFont(box.Text);
                }
                catch
                {
                }
                if (dialog.ShowDialog() == DialogResult.OK)
                    box.Text = FontText(dialog.Font);
            }
        }

        /// <summary>
        /// قلم به صورتی که ReceiptPrinter.ParseFont می خواند: «نام; اندازهpt; style=...»
        /// </summary>
        private static string FontText(Font font)
        {
            string text = font.Name + "; " + font.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt";
            return font.Style == FontStyle.Regular ? text : text + "; style=" + font.Style;
        }
    }
}
