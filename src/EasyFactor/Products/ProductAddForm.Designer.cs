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
        private ComboBox rlpzGtQfQr, miGzlL1rBV, xcNzZVLEwk;
        private TextBox ywOzsVXkCH, rNlzEWYseb, SYQzWwPwae, aeazuowPYO;
        private NumericTextBox ePdzv5RiBh, LvDz6gWkiW, LirzPpKo5X, aO2zCVEKeu, CWEz7s9t5e, w4NzOCNNFZ, deIz0dbcWQ, PufHBHwZYb7, spJHBBY9PZB, y5gHBAD6tiG;
        private Button saveButton;
        private List<ProductItem> yjrzx5cce5 = new List<ProductItem>();
        private List<ProductItem> zedzVgGlS1 = new List<ProductItem>();
        private int mBszcOSJQ5;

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
            rlpzGtQfQr = new ComboBox { Name = "cmbGroup" };
            miGzlL1rBV = new ComboBox { Name = "cmbSub" };
            ywOzsVXkCH = new TextBox { Name = "textBox1" };
            rNlzEWYseb = new TextBox { Name = "txtCode" };
            xcNzZVLEwk = new ComboBox { Name = "cmbUnit" };
            SYQzWwPwae = new TextBox { Name = "txtBarcode", RightToLeft = RightToLeft.No };
            aeazuowPYO = new TextBox { Name = "txtBarcode2", RightToLeft = RightToLeft.No };
            PufHBHwZYb7 = new NumericTextBox { Name = "txtUnit2Rate", Text = "1" };
            spJHBBY9PZB = new NumericTextBox { Name = "txtMinStock", Text = "1" };
            ePdzv5RiBh = new NumericTextBox { Name = "txtPrice", Text = "0" };
            LvDz6gWkiW = new NumericTextBox { Name = "txtCost", Text = "0" };
            LirzPpKo5X = new NumericTextBox { Name = "txtDiscount", Text = "0" };
            aO2zCVEKeu = new NumericTextBox { Name = "txtBuy", Text = "0" };
            CWEz7s9t5e = new NumericTextBox { Name = "txtBuyCost", Text = "0" };
            w4NzOCNNFZ = new NumericTextBox { Name = "txtBuyDiscount", Text = "0" };
            deIz0dbcWQ = new NumericTextBox { Name = "txtShopPrice", Text = "0" };
            y5gHBAD6tiG = new NumericTextBox { Name = "txtTax", Text = "0" };
            Control[] fields = { rlpzGtQfQr, miGzlL1rBV, ywOzsVXkCH, rNlzEWYseb, xcNzZVLEwk, SYQzWwPwae, aeazuowPYO, PufHBHwZYb7, spJHBBY9PZB,
                ePdzv5RiBh, LvDz6gWkiW, LirzPpKo5X, aO2zCVEKeu, CWEz7s9t5e, w4NzOCNNFZ, deIz0dbcWQ, y5gHBAD6tiG };
            string[] captions = { "گروه:", "زیر گروه:", "شرح کالا:", "کد کالا:", "واحد:", "بارکد:", "بارکد دوم:", "تعداد در بسته:", "حداقل موجودی:",
                "قیمت فروش:", "بهای تمام شده فروش:", "تخفیف فروش:", "قیمت خرید:", "بهای تمام شده خرید:", "تخفیف خرید:", "قیمت مصرف کننده:", "درصد مالیات:" };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12 + i / 9 * 330, 15 + i % 9 * 32, 125, 23) });
                fields[i].Bounds = new Rectangle(140 + i / 9 * 330, 12 + i % 9 * 32, 180, 23);
                Controls.Add(fields[i]);
            }
            // the order in which the validator checks them (OnValidatePro compares one price with the one before it)
            foreach (Control field in new Control[] { rlpzGtQfQr, miGzlL1rBV, ywOzsVXkCH, deIz0dbcWQ, ePdzv5RiBh, aO2zCVEKeu, LvDz6gWkiW, LirzPpKo5X, CWEz7s9t5e,
                w4NzOCNNFZ, xcNzZVLEwk, rNlzEWYseb, SYQzWwPwae, aeazuowPYO, PufHBHwZYb7, spJHBBY9PZB, y5gHBAD6tiG })
                validator.SetRequired(field, true);
            validator.ValidatePro += OnValidatePro;
            rlpzGtQfQr.SelectedIndexChanged += GroupComboBox_SelectedIndexChanged;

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
