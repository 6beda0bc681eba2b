using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// اطلاعات کالا در چاپ فاکتور: ستون هایی از ردیف های کالا و خدمت که چاپ می شوند (علامت های نمایش DisplayInfo)
    /// </summary>
    public class PrintSettings : UserControl
    {
        private static readonly string[,] Flags =
        {
            { "FactorRow", "ردیف" },
            { "FactorProductCode", "کد کالا" },
            { "FactorGroup", "گروه کالا" },
            { "FactorSubGroup", "زیر گروه کالا" },
            { "FactorSerial", "سریال کالا" },
            { "FactorUnit", "واحد" },
            { "FactorCount", "تعداد" },
            { "FactorAmountFi", "فی" },
            { "DiscountUnit", "تخفیف واحد" },
            { "ShopPrice", "قیمت مصرف کننده" },
            { "ShowPercent", "درصد تخفیف و مالیات" },
            { "ShowYourProfit", "سود شما از خرید" },
            { "FactorServiceName", "نام خدمت" },
            { "FactorServiceCount", "تعداد خدمت" },
            { "FactorServiceFi", "فی خدمت" },
        };

        private readonly CheckedListBox lstFlags = new CheckedListBox { CheckOnClick = true, Height = 290, RightToLeft = RightToLeft.No };

        public PrintSettings()
        {
            Size = new Size(930, 420);
            for (int i = 0; i < Flags.GetLength(0); i++)
                lstFlags.Items.Add(Flags[i, 1]);
            PanelTools.Field(this, 0, 0, "ستون های چاپ", lstFlags);
            PanelTools.SaveButton(this, 11, btnSave_Click);
        }

        public void Init()
        {
            for (int i = 0; i < Flags.GetLength(0); i++)
                lstFlags.SetItemChecked(i, (int)Field(i).GetValue(Utils.DisplayData) == 2);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            PanelTools.Save(info =>
            {
                for (int i = 0; i < Flags.GetLength(0); i++)
                    Field(i).SetValue(info, PanelTools.Flag(lstFlags.GetItemChecked(i)));
            });
        }

        private static FieldInfo Field(int index)
        {
            return typeof(DisplayInfo).GetField(Flags[index, 0]);
        }
    }
}
