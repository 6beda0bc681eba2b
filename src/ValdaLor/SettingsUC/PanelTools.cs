using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// چیدمان فیلدهای پنل های تنظیمات (دو ستون، هر فیلد با عنوانش در سمت راست) و ذخیره ردیف های DISPLAYINFOS
    /// </summary>
    internal static class PanelTools
    {
        public static T Field<T>(Control parent, int column, int row, string caption, T field) where T : Control
        {
            int left = 10 + column * 460;
            field.Bounds = new Rectangle(left, 12 + row * 30, 300, field.Height);
            parent.Controls.Add(field);
            parent.Controls.Add(new Label { Text = caption, Bounds = new Rectangle(left + 310, 15 + row * 30, 130, 21) });
            return field;
        }

        public static Button SaveButton(Control parent, int row, EventHandler click)
        {
            Button button = new Button { Text = "ذخیره", Bounds = new Rectangle(10, 15 + row * 30, 100, 28) };
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// ردیف های تنظیمات (ID، مقدار) و نمایش ها (setFlags روی تنظیمات تازه خوانده شده) را ذخیره می کند و تنظیمات برنامه را دوباره می خواند
        /// </summary>
        public static void Save(Action<DisplayInfo> setFlags, params (int Id, string Value)[] rows)
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            foreach (var row in rows)
            {
                OleDbCommand cmd = new OleDbCommand("UPDATE [DISPLAYINFOS] SET [VALUE] = ? WHERE [ID] = ?", DatabaseHelper.MainConnection);
                cmd.Parameters.AddWithValue("@Value", row.Value);
                cmd.Parameters.AddWithValue("@ID", row.Id);
                cmd.ExecuteNonQuery();
            }
            DatabaseHelper.CloseIfOpened(opened);
            if (setFlags != null)
            {
                DisplayInfo info = new DisplayInfo();
                info.Read();
                setFlags(info);
                info.Save();
            }
            Utils.ReadDisplayInfo();
        }

        /// <summary>
        /// مقدار ۲ (نمایش) یا ۱ (عدم نمایش) برای علامت های نمایش
        /// </summary>
        public static int Flag(bool show)
        {
            return show ? 2 : 1;
        }
    }
}
