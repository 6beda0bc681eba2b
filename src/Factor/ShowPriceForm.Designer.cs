namespace EasyFactor.Factor
{
    partial class ShowPriceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowPriceForm));
            this.hrcInformation = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.colProfit = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // hrcInformation
            // 
            this.hrcInformation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colValue,
            this.colProfit});
            this.hrcInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hrcInformation.FullRowSelect = true;
            this.hrcInformation.GridLines = true;
            this.hrcInformation.HideSelection = false;
            this.hrcInformation.Location = new System.Drawing.Point(0, 0);
            this.hrcInformation.MultiSelect = false;
            this.hrcInformation.Name = "hrcInformation";
            this.hrcInformation.RightToLeftLayout = true;
            this.hrcInformation.Size = new System.Drawing.Size(484, 211);
            this.hrcInformation.TabIndex = 31;
            this.hrcInformation.UseCompatibleStateImageBehavior = false;
            this.hrcInformation.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "";
            this.colName.Width = 210;
            // 
            // colValue
            // 
            this.colValue.Text = "";
            this.colValue.Width = 120;
            // 
            // colProfit
            // 
            this.colProfit.Text = "";
            this.colProfit.Width = 120;
            // 
            // ShowPriceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 211);
            this.Controls.Add(this.hrcInformation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 250);
            this.Name = "ShowPriceForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.ShowPriceForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowPriceForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView hrcInformation;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.ColumnHeader colProfit;
    }
}
