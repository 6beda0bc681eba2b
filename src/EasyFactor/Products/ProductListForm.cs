using System;
using System.Windows.Forms;
using EasyFactor.Factor;
using ValdaLor.Classes;

namespace EasyFactor.Products
{
    /// <summary>
    /// کالاها: فهرست و جستجو؛ افزودن و ویرایش با ProductAddForm، حذف، ورود از اکسل و نمایش قیمت های کالا
    /// </summary>
    public class ProductListForm : TableListForm
    {
        public ProductListForm() : base("ProductListForm", "کالاها", "Product", "کد کالا", "شرح کالا", "گروه", "زیر گروه", "واحد", "بارکد", "قیمت خرید", "قیمت فروش")
        {
            AddButton("جدید", NewProductClick);
            AddButton("ویرایش", EditProductClick);
            AddButton("حذف", DeleteClick);
            AddButton("ورود از اکسل", ExcelImportClick);
            AddButton("نمایش قیمت", ShowPriceClick);
            itemListView.DoubleClick += EditProductClick;
            FinishLayout();
        }

        protected override string SelectSql
        {
            get
            {
                return "SELECT Product.ID, Product.Code, Product.Name, g.title, s.title, Unit.Name, Product.Barcode, Product.BuyPrice, Product.SalePrice " +
                       "FROM ((Product LEFT JOIN groups AS g ON Product.GroupID = g.ID) LEFT JOIN groups AS s ON Product.SubGroupID = s.ID) " +
                       "LEFT JOIN Unit ON Product.UnitID = Unit.ID ORDER BY Product.Code, Product.Name";
            }
        }

        private void NewProductClick(object sender, EventArgs e)
        {
            if (MainAccess.HasAccess(AccessRules.Add, true) && new ProductAddForm(0, 0, "", "", false, "").ShowDialog() == DialogResult.OK)
                LoadList();
        }

        private void EditProductClick(object sender, EventArgs e)
        {
            if (SelectedId != 0 && MainAccess.HasAccess(AccessRules.Edit, true) && new ProductAddForm(0, SelectedId, "", "", true, "ویرایش کالا").ShowDialog() == DialogResult.OK)
                LoadList();
        }

        private void ExcelImportClick(object sender, EventArgs e)
        {
            if (!MainAccess.HasAccess(AccessRules.Add | AccessRules.Edit, true))
                return;
            ExcelImport.ImportWizardLauncher.LaunchImportWizard();
            LoadList();
        }

        private void ShowPriceClick(object sender, EventArgs e)
        {
            if (SelectedId != 0)
                new ShowPriceForm(SelectedId).ShowDialog();
        }
    }
}
