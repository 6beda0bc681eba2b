using System.Drawing;
using System.Windows.Forms;
using ValdaLor.ToolsUC;

namespace EasyFactor.Tools
{
    /// <summary>ابزارها: تاریخ و ساعت، بررسی شماره شبا و تبدیل واحد</summary>
    public class MainToolsForm : ValdaLor.Forms.LocalForm
    {
        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill, RightToLeftLayout = true };
        private readonly ZamanTools zamanTools = new ZamanTools { Dock = DockStyle.Fill };
        private readonly ShabaValidateTools shabaValidateTools = new ShabaValidateTools { Dock = DockStyle.Fill };
        private readonly UnitConverterTools unitConverterTools = new UnitConverterTools { Dock = DockStyle.Fill };

        public MainToolsForm()
        {
            Name = "MainToolsForm";
            Text = "ابزارها";
            ClientSize = new Size(470, 260);
            AddTab("تاریخ و ساعت", zamanTools);
            AddTab("بررسی شماره شبا", shabaValidateTools);
            AddTab("تبدیل واحد", unitConverterTools);
            Controls.Add(tabControl);
            Load += (s, e) => shabaValidateTools.Init();
        }

        private void AddTab(string text, Control tool)
        {
            TabPage page = new TabPage(text);
            page.Controls.Add(tool);
            tabControl.TabPages.Add(page);
        }
    }
}
