using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    /// <summary>
    /// فونت نرم افزار، اندازه آیکن های نوار ابزار و پهنای ستون های فهرست ها
    /// </summary>
    public static class ControlTools
    {
        public static Font GetSoftwareFont()
        {
            return Utils.DisplayData.SoftwareFont;
        }

        public static Font GetSoftwareFontSmall()
        {
            Font font = GetSoftwareFont();
            return new Font(font.FontFamily, font.Size - 1.5f, font.Style);
        }

        /// <summary>
        /// فونت نرم افزار برای فرم و نوارهای ابزار آن (نوار ابزار فونت فرم را به ارث نمی برد)
        /// </summary>
        public static void SetFormFont(Form form)
        {
            form.Font = GetSoftwareFont();
            SetToolStripFonts(form, form.Font);
        }

        private static void SetToolStripFonts(Control parent, Font font)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is ToolStrip)
                    control.Font = font;
                SetToolStripFonts(control, font);
            }
        }

        /// <summary>
        /// آیکن های کوچک (۱۶ نقطه) کنار متن دکمه ها
        /// </summary>
        public static void SetToolStripImage(ToolStrip toolStrip)
        {
            toolStrip.ImageScalingSize = new Size(16, 16);
            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        /// <summary>
        /// هر ستون به پهنای بلندترین نوشته خود یا سرستون
        /// </summary>
        public static void ListAutoSizeColumns(ListView listView)
        {
            foreach (ColumnHeader column in listView.Columns)
            {
                column.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                int width = column.Width;
                column.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                if (column.Width < width)
                    column.Width = width;
            }
        }
    }
}
