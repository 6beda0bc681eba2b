using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;

namespace EasyFactor.Products
{
    partial class ProductAddForm
    {
        private IContainer components;
        private ValidatorExtender validator;
        private ComboBox cmbGroup, cmbSub, cmbUnit;
        private TextBox txtName, txtCode, txtBarcode, txtBarcode2;
        private NumericTextBox txtPrice, txtCost, txtDiscount, txtBuy, txtBuyCost, txtBuyDiscount, txtShopPrice, txtUnit2Rate, txtMinStock, txtTax;
        private Button saveButton;
        private List<ProductItem> groups = new List<ProductItem>();
        private List<ProductItem> subGroups = new List<ProductItem>();
        private int currentProductId;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            validator = new ValidatorExtender(components);
            cmbGroup = new ComboBox { Name = "cmbGroup" };
            cmbSub = new ComboBox { Name = "cmbSub" };
            txtName = new TextBox { Name = "textBox1" };
            txtCode = new TextBox { Name = "txtCode" };
            cmbUnit = new ComboBox { Name = "cmbUnit" };
            txtBarcode = new TextBox { Name = "txtBarcode", RightToLeft = RightToLeft.No };
            txtBarcode2 = new TextBox { Name = "txtBarcode2", RightToLeft = RightToLeft.No };
            txtUnit2Rate = new NumericTextBox { Name = "txtUnit2Rate", Text = "1" };
            txtMinStock = new NumericTextBox { Name = "txtMinStock", Text = "1" };
            txtPrice = new NumericTextBox { Name = "txtPrice", Text = "0" };
            txtCost = new NumericTextBox { Name = "txtCost", Text = "0" };
            txtDiscount = new NumericTextBox { Name = "txtDiscount", Text = "0" };
            txtBuy = new NumericTextBox { Name = "txtBuy", Text = "0" };
            txtBuyCost = new NumericTextBox { Name = "txtBuyCost", Text = "0" };
            txtBuyDiscount = new NumericTextBox { Name = "txtBuyDiscount", Text = "0" };
            txtShopPrice = new NumericTextBox { Name = "txtShopPrice", Text = "0" };
            txtTax = new NumericTextBox { Name = "txtTax", Text = "0" };
            Control[] fields = { cmbGroup, cmbSub, txtName, txtCode, cmbUnit, txtBarcode, txtBarcode2, txtUnit2Rate, txtMinStock,
                txtPrice, txtCost, txtDiscount, txtBuy, txtBuyCost, txtBuyDiscount, txtShopPrice, txtTax };
            string[] captions = { "گروه:", "زیر گروه:", "شرح کالا:", "کد کالا:", "واحد:", "بارکد:", "بارکد دوم:", "تعداد در بسته:", "حداقل موجودی:",
                "قیمت فروش:", "بهای تمام شده فروش:", "تخفیف فروش:", "قیمت خرید:", "بهای تمام شده خرید:", "تخفیف خرید:", "قیمت مصرف کننده:", "درصد مالیات:" };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12 + i / 9 * 330, 15 + i % 9 * 32, 125, 23) });
                fields[i].Bounds = new Rectangle(140 + i / 9 * 330, 12 + i % 9 * 32, 180, 23);
                Controls.Add(fields[i]);
            }
            // the order in which the validator checks them (OnValidatePro compares one price with the one before it)
            foreach (Control field in new Control[] { cmbGroup, cmbSub, txtName, txtShopPrice, txtPrice, txtBuy, txtCost, txtDiscount, txtBuyCost,
                txtBuyDiscount, cmbUnit, txtCode, txtBarcode, txtBarcode2, txtUnit2Rate, txtMinStock, txtTax })
                validator.SetRequired(field, true);
            validator.ValidatePro += OnValidatePro;
            cmbGroup.SelectedIndexChanged += GroupComboBox_SelectedIndexChanged;

            saveButton = new Button { Name = "saveButton", Text = "ذخیره", Bounds = new Rectangle(12, 305, 110, 30) };
            saveButton.Click += SaveButton_Click;
            Controls.Add(saveButton);
            AcceptButton = saveButton;
            Name = "ProductAddForm";
            Text = "کالای جدید";
            ClientSize = new Size(672, 347);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
