namespace EasyFactor.Factor
{
    partial class FactorPrintForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactorPrintForm));
            this.webBrowserFactor = new System.Windows.Forms.WebBrowser();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.PrintButton = new System.Windows.Forms.ToolStripButton();
            this.PrintPView = new System.Windows.Forms.ToolStripButton();
            this.PrintSetupButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Raste = new System.Windows.Forms.ToolStripComboBox();
            this.PDFButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.webBrowserFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserFactor.Location = new System.Drawing.Point(0, 25);
            this.webBrowserFactor.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserFactor.Name = "webBrowserFactor";
            this.webBrowserFactor.Size = new System.Drawing.Size(734, 387);
            this.webBrowserFactor.TabIndex = 6;
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrintButton,
            this.PrintPView,
            this.PrintSetupButton,
            this.toolStripSeparator1,
            this.Raste,
            this.PDFButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(734, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            this.PrintButton.Image = global::EasyFactor.Properties.Resources.Print_16;
            this.PrintButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(49, 22);
            this.PrintButton.Text = "چاپ";
            this.PrintButton.ToolTipText = "چاپ";
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            this.PrintPView.Image = global::EasyFactor.Properties.Resources.PrintPreview_16;
            this.PrintPView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintPView.Name = "PrintPView";
            this.PrintPView.Size = new System.Drawing.Size(87, 22);
            this.PrintPView.Text = "پیش نمایش";
            this.PrintPView.ToolTipText = "پیش نمایش";
            this.PrintPView.Click += new System.EventHandler(this.PrintPView_Click);
            this.PrintSetupButton.Image = global::EasyFactor.Properties.Resources.PrintSetup_16;
            this.PrintSetupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintSetupButton.Name = "PrintSetupButton";
            this.PrintSetupButton.Size = new System.Drawing.Size(101, 22);
            this.PrintSetupButton.Text = "تنظیمات چاپ";
            this.PrintSetupButton.Click += new System.EventHandler(this.PrintSetupButton_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.Raste.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Raste.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.Raste.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Raste.Items.AddRange(new object[] {
            "A4",
            "A5"});
            this.Raste.Name = "Raste";
            this.Raste.Size = new System.Drawing.Size(100, 25);
            this.Raste.SelectedIndexChanged += new System.EventHandler(this.Raste_SelectedIndexChanged);
            this.PDFButton.Image = global::EasyFactor.Properties.Resources.Pdf_16;
            this.PDFButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PDFButton.Name = "PDFButton";
            this.PDFButton.Size = new System.Drawing.Size(92, 22);
            this.PDFButton.Text = "تولید PDF";
            this.PDFButton.ToolTipText = "تولید PDF";
            this.PDFButton.Click += new System.EventHandler(this.PDFButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 412);
            this.Controls.Add(this.webBrowserFactor);
            this.Controls.Add(this.toolStrip1);
            this.Icon = global::EasyFactor.Properties.Resources.FactorPrintForm_Icon;
            this.Name = "FactorPrintForm";
            this.Text = "پیش نمایش چاپ";
            this.Load += new System.EventHandler(this.FactorPrintForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.WebBrowser webBrowserFactor;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton PrintButton;
        private System.Windows.Forms.ToolStripButton PrintPView;
        private System.Windows.Forms.ToolStripButton PrintSetupButton;
        private System.Windows.Forms.ToolStripButton PDFButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox Raste;
    }
}
