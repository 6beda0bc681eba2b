using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using SalesSupport;
using Setup;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Constants = ValdaLor.Classes.Constants;

namespace EasyFactor.Factor
{
    public partial class SellAddFastForm
    {
        /// <summary>A person or bank of the form's lists.</summary>
        private class PatternOption
        {
            public int Id;
            public string Title;

            public override string ToString()
            {
                return Title;
            }
        }

        /// <summary>A product of the entry lists.</summary>
        private class ProductOption
        {
            public int Id;
            public string Name, Code, Barcode, Unit;
            public double Price;
        }

        private IContainer components;
        private ValidatorExtender FormValidator;
        private ListView ItemsListView, PaymentsListView;
        private EasyDateTime FactorDatePicker;
        private TextBox FactorNumberTextBox, BarcodeTextBox, DescriptionTextBox, ItemDescriptionTextBox, UnitTextBox;
        private NumericTextBox QuantityTextBox, UnitPriceTextBox, ItemDiscountTextBox, DiscountTextBox, ItemTaxTextBox, ItemTotalTextBox, PaidTextBox, RemainTextBox, ChangeTextBox, TaxTextBox;
        private ComboBox CustomerTypeComboBox, CustomerComboBox, PatternComboBox, PrintTemplateComboBox, ProductCodeComboBox, ProductNameComboBox;
        private WebBrowser PrintBrowser;
        private ToolStripMenuItem YearFactorsMenuItem, MonthFactorsMenuItem, TodayFactorsMenuItem, TempFactorsMenuItem, PreFactorsMenuItem;
        private Label SaleTypeLabel, TotalLabel, InfoLabel, PaymentsTotalLabel, PaymentsRemainLabel, PaymentsCountLabel;
        private RadioButton SearchByCodeRadio, SearchByNameRadio, SearchByBarcodeRadio;
        private Button AddItemButton, EditItemButton, DeleteItemButton, MoveUpButton, MoveDownButton, MoveFirstButton, MoveLastButton, SaveButton, SavePrintButton;
        private readonly List<PatternOption> PatternOptions = new List<PatternOption>();
        private readonly List<ProductOption> products = new List<ProductOption>();
        private int SavedFactorNo;
        private double TotalPrice, SubtotalPrice;

        public SellAddFastForm()
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
        }

        private void SellAddFastForm_Load(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT py_id, py_esname FROM tblPersons ORDER BY py_id", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                PatternOptions.Add(new PatternOption { Id = (int)reader["py_id"], Title = reader["py_esname"].ToString() });
            reader.Close();
            PatternComboBox.Items.AddRange(PatternOptions.ToArray());
            reader = new OleDbCommand("SELECT P.ID, P.Name, P.Code, P.Barcode, P.SalePrice, U.Name AS Unit FROM Product AS P LEFT JOIN Unit AS U ON P.UnitID = U.ID ORDER BY P.Name", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                products.Add(new ProductOption { Id = (int)reader["ID"], Name = reader["Name"].ToString(), Code = reader["Code"].ToString(), Barcode = reader["Barcode"].ToString(), Unit = reader["Unit"].ToString(), Price = double.Parse(reader["SalePrice"].ToString()) });
            reader.Close();
            products.ForEach(p => { ProductNameComboBox.Items.Add(p.Name); ProductCodeComboBox.Items.Add(p.Code); });
            if (AppConfiguration.SelectedSoftware != Constants.Softwares.Factor && AppConfiguration.SelectedSoftware != Constants.Softwares.Taxpayer && AppConfiguration.SelectedSoftware != Constants.Softwares.Asset)
            {
                reader = new OleDbCommand("SELECT ID, Name FROM Bank ORDER BY ID", DatabaseHelper.MainConnection).ExecuteReader();
                while (reader.Read())
                    CustomerComboBox.Items.Add(new PatternOption { Id = (int)reader["ID"], Title = reader["Name"].ToString() });
                reader.Close();
                CustomerTypeComboBox.Enabled = true;
            }
            DatabaseHelper.MainConnection.Close();
            CustomerTypeComboBox.SelectedIndex = PrintTemplateComboBox.SelectedIndex = 0;
            ResetForm();
        }

        /// <summary>What the customer paid, up to the invoice total, on the invoice just inserted.</summary>
        private void OnFactorInserted()
        {
            double paid;
            double.TryParse(PaidTextBox.Text, out paid);
            OleDbCommand command = new OleDbCommand("UPDATE Factor SET Enter_Price = ? WHERE Id = ?", DatabaseHelper.MainConnection);
            command.Parameters.AddWithValue("?", Math.Min(paid, TotalPrice));
            command.Parameters.AddWithValue("?", SavedFactorNo);
            command.ExecuteNonQuery();
        }

        /// <summary>The customer's SMS for the saved invoice, as SellAddForm sends it.</summary>
        private void ProcessSavedFactor(int id)
        {
            if (SMS.Enable)
                SalesHelper.SendAutoSms(id);
        }

        private void SelectProduct(int index)
        {
            if (index < 0)
                return;
            ProductNameComboBox.SelectedIndex = ProductCodeComboBox.SelectedIndex = index;
            UnitPriceTextBox.Text = products[index].Price.ToString();
            UnitTextBox.Text = products[index].Unit;
            ItemDiscountTextBox.Text = ItemTaxTextBox.Text = "0";
            if (QuantityTextBox.Text == "0")
                QuantityTextBox.Text = "1";
        }

        private void BarcodeTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SelectProduct(products.FindIndex(p => p.Barcode != "" && p.Barcode == BarcodeTextBox.Text.Trim()));
        }

        private void ItemValues_TextChanged(object sender, EventArgs e)
        {
            double quantity, price, discount, tax;
            double.TryParse(QuantityTextBox.Text, out quantity);
            double.TryParse(UnitPriceTextBox.Text, out price);
            double.TryParse(ItemDiscountTextBox.Text, out discount);
            double.TryParse(ItemTaxTextBox.Text, out tax);
            ItemTotalTextBox.Text = (quantity * price - discount + tax).ToString();
        }

        private void AddItemButton_Click(object sender, EventArgs e)
        {
            double quantity;
            int index = ProductNameComboBox.SelectedIndex;
            if (index < 0 || !double.TryParse(QuantityTextBox.Text, out quantity) || quantity <= 0)
            {
                MessageBoxFa.Show("کالا و تعداد را وارد کنید.", "خطا در ثبت فاکتور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            string title = products[index].Name + (ItemDescriptionTextBox.Text.Trim() == "" ? "" : " - " + ItemDescriptionTextBox.Text.Trim());
            var item = new ListViewItem(new[] { "", title, products[index].Code, QuantityTextBox.Text, "0", ItemDiscountTextBox.Text, UnitPriceTextBox.Text, ItemTotalTextBox.Text, ItemTaxTextBox.Text, UnitTextBox.Text })
                { Tag = products[index].Id };
            ItemsListView.Items.Add(item);
            ProductNameComboBox.SelectedIndex = ProductCodeComboBox.SelectedIndex = -1;
            BarcodeTextBox.Text = ItemDescriptionTextBox.Text = UnitTextBox.Text = "";
            QuantityTextBox.Text = UnitPriceTextBox.Text = ItemDiscountTextBox.Text = ItemTaxTextBox.Text = "0";
            UpdateTotals(sender, e);
        }

        /// <summary>The selected row goes back into the entry boxes to be added again.</summary>
        private void EditItemButton_Click(object sender, EventArgs e)
        {
            ListViewItem item = ItemsListView.SelectedItems[0];
            SelectProduct(products.FindIndex(p => p.Id == (int)item.Tag));
            QuantityTextBox.Text = item.SubItems[3].Text;
            ItemDiscountTextBox.Text = item.SubItems[5].Text;
            UnitPriceTextBox.Text = item.SubItems[6].Text;
            ItemTaxTextBox.Text = item.SubItems[8].Text;
            ItemsListView.Items.Remove(item);
            UpdateTotals(sender, e);
        }

        private void DeleteItemButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in ItemsListView.SelectedItems)
                ItemsListView.Items.Remove(item);
            UpdateTotals(sender, e);
        }

        private void MoveItem(Utils.MoveDirection direction)
        {
            Utils.MoveListViewItems(ItemsListView, direction);
            UpdateTotals(this, EventArgs.Empty);
        }

        /// <summary>Rows numbered; the invoice total (items less the discount plus the tax) and what is left or given back.</summary>
        private void UpdateTotals(object sender, EventArgs e)
        {
            double discount, tax, paid;
            SubtotalPrice = 0;
            for (int i = 0; i < ItemsListView.Items.Count; i++)
            {
                ItemsListView.Items[i].Text = (i + 1).ToString();
                SubtotalPrice += double.Parse(ItemsListView.Items[i].SubItems[7].Text);
            }
            double.TryParse(DiscountTextBox.Text, out discount);
            double.TryParse(TaxTextBox.Text, out tax);
            double.TryParse(PaidTextBox.Text, out paid);
            TotalPrice = SubtotalPrice - discount + tax;
            TotalLabel.Text = Utils.ToNumberStringList(TotalPrice, true) + " " + CurrencyLabel.Currency;
            RemainTextBox.Text = Math.Max(0, TotalPrice - paid).ToString();
            ChangeTextBox.Text = Math.Max(0, paid - TotalPrice).ToString();
        }

        private void ItemsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            EditItemButton.Enabled = DeleteItemButton.Enabled = MoveUpButton.Enabled = MoveDownButton.Enabled = MoveFirstButton.Enabled = MoveLastButton.Enabled = ItemsListView.SelectedItems.Count > 0;
        }

        private Control Field(string caption, Control control, int x, int y, int width)
        {
            Controls.Add(new Label { Text = caption, Bounds = new Rectangle(x, y + 3, 75, 23) });
            control.Bounds = new Rectangle(x + 78, y, width, 23);
            Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            components = new Container();
            FormValidator = new ValidatorExtender(components);
            Field("شماره:", FactorNumberTextBox = new TextBox { Name = "FactorNumberTextBox" }, 12, 12, 90);
            Field("تاریخ:", FactorDatePicker = new EasyDateTime { Name = "FactorDatePicker" }, 190, 12, 90);
            Field("مشتری:", PatternComboBox = new ComboBox { Name = "PatternComboBox", DropDownStyle = ComboBoxStyle.DropDownList }, 370, 12, 160);
            Field("پرداخت:", CustomerTypeComboBox = new ComboBox { Name = "CustomerTypeComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false }, 620, 12, 100);
            CustomerTypeComboBox.Items.AddRange(new object[] { "نقدی", "بانک و کارتخوان", "نسیه", "چک" });
            Field("بانک:", CustomerComboBox = new ComboBox { Name = "CustomerComboBox", DropDownStyle = ComboBoxStyle.DropDownList }, 810, 12, 90);
            CustomerTypeComboBox.SelectedIndexChanged += (s, e) => CustomerComboBox.Enabled = CustomerTypeComboBox.Enabled && CustomerTypeComboBox.SelectedIndex == 1;

            SearchByCodeRadio = new RadioButton { Name = "SearchByCodeRadio", Text = "کد", Bounds = new Rectangle(12, 44, 50, 23) };
            SearchByNameRadio = new RadioButton { Name = "SearchByNameRadio", Text = "نام", Bounds = new Rectangle(64, 44, 50, 23), Checked = true };
            SearchByBarcodeRadio = new RadioButton { Name = "SearchByBarcodeRadio", Text = "بارکد", Bounds = new Rectangle(116, 44, 60, 23) };
            Controls.AddRange(new Control[] { SearchByCodeRadio, SearchByNameRadio, SearchByBarcodeRadio });
            Field("کد کالا:", ProductCodeComboBox = new ComboBox { Name = "ProductCodeComboBox", AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems }, 180, 44, 100);
            Field("نام کالا:", ProductNameComboBox = new ComboBox { Name = "ProductNameComboBox", AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems }, 370, 44, 200);
            Field("بارکد:", BarcodeTextBox = new TextBox { Name = "BarcodeTextBox" }, 660, 44, 120);
            ProductCodeComboBox.SelectedIndexChanged += (s, e) => SelectProduct(ProductCodeComboBox.SelectedIndex);
            ProductNameComboBox.SelectedIndexChanged += (s, e) => SelectProduct(ProductNameComboBox.SelectedIndex);
            BarcodeTextBox.KeyDown += BarcodeTextBox_KeyDown;

            Field("تعداد:", QuantityTextBox = new NumericTextBox { Name = "QuantityTextBox" }, 12, 76, 60);
            Field("واحد:", UnitTextBox = new TextBox { Name = "UnitTextBox", ReadOnly = true }, 160, 76, 60);
            Field("فی:", UnitPriceTextBox = new NumericTextBox { Name = "UnitPriceTextBox" }, 308, 76, 80);
            Field("تخفیف:", ItemDiscountTextBox = new NumericTextBox { Name = "ItemDiscountTextBox" }, 476, 76, 70);
            Field("مالیات:", ItemTaxTextBox = new NumericTextBox { Name = "ItemTaxTextBox" }, 634, 76, 70);
            Field("مبلغ:", ItemTotalTextBox = new NumericTextBox { Name = "ItemTotalTextBox", ReadOnly = true }, 792, 76, 90);
            Field("شرح:", ItemDescriptionTextBox = new TextBox { Name = "ItemDescriptionTextBox" }, 12, 106, 300);
            foreach (TextBox box in new TextBox[] { QuantityTextBox, UnitPriceTextBox, ItemDiscountTextBox, ItemTaxTextBox })
                box.TextChanged += ItemValues_TextChanged;
            AddItemButton = new Button { Name = "AddItemButton", Text = "افزودن", Bounds = new Rectangle(400, 104, 90, 27) };
            AddItemButton.Click += AddItemButton_Click;
            Controls.Add(AddItemButton);

            ItemsListView = new ListView { Name = "ItemsListView", View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, Bounds = new Rectangle(12, 138, 860, 220) };
            foreach (string header in new[] { "ردیف", "شرح کالا", "کد", "تعداد", "مقدار", "تخفیف", "فی", "مبلغ کل", "مالیات", "واحد" })
                ItemsListView.Columns.Add(header, 80);
            ItemsListView.SelectedIndexChanged += ItemsListView_SelectedIndexChanged;
            Controls.Add(ItemsListView);
            Button[] rowButtons = { EditItemButton = new Button { Name = "EditItemButton", Text = "ویرایش" }, DeleteItemButton = new Button { Name = "DeleteItemButton", Text = "حذف" },
                MoveFirstButton = new Button { Name = "MoveFirstButton", Text = "اول" }, MoveUpButton = new Button { Name = "MoveUpButton", Text = "بالا" },
                MoveDownButton = new Button { Name = "MoveDownButton", Text = "پایین" }, MoveLastButton = new Button { Name = "MoveLastButton", Text = "آخر" } };
            for (int i = 0; i < rowButtons.Length; i++)
                rowButtons[i].Bounds = new Rectangle(880, 138 + i * 34, 90, 28);
            Controls.AddRange(rowButtons);
            EditItemButton.Click += EditItemButton_Click;
            DeleteItemButton.Click += DeleteItemButton_Click;
            MoveFirstButton.Click += (s, e) => MoveItem(Utils.MoveDirection.UpEnd);
            MoveUpButton.Click += (s, e) => MoveItem(Utils.MoveDirection.Up);
            MoveDownButton.Click += (s, e) => MoveItem(Utils.MoveDirection.Down);
            MoveLastButton.Click += (s, e) => MoveItem(Utils.MoveDirection.DownEnd);

            Field("تخفیف:", DiscountTextBox = new NumericTextBox { Name = "DiscountTextBox" }, 12, 368, 90);
            Field("مالیات:", TaxTextBox = new NumericTextBox { Name = "TaxTextBox" }, 190, 368, 90);
            Field("دریافتی:", PaidTextBox = new NumericTextBox { Name = "PaidTextBox" }, 368, 368, 90);
            Field("مانده:", RemainTextBox = new NumericTextBox { Name = "RemainTextBox", ReadOnly = true }, 546, 368, 90);
            Field("باقیمانده:", ChangeTextBox = new NumericTextBox { Name = "ChangeTextBox", ReadOnly = true }, 724, 368, 90);
            Field("توضیحات:", DescriptionTextBox = new TextBox { Name = "DescriptionTextBox" }, 12, 400, 400);
            foreach (TextBox box in new TextBox[] { DiscountTextBox, TaxTextBox, PaidTextBox })
                box.TextChanged += UpdateTotals;

            PaymentsListView = new ListView { Name = "PaymentsListView", View = View.Details, Bounds = new Rectangle(12, 432, 500, 80) };
            PaymentsListView.Columns.Add("نوع پرداخت", 150);
            PaymentsListView.Columns.Add("مبلغ", 150);
            PaymentsTotalLabel = new Label { Name = "PaymentsTotalLabel", Bounds = new Rectangle(520, 432, 150, 23) };
            PaymentsRemainLabel = new Label { Name = "PaymentsRemainLabel", Bounds = new Rectangle(520, 458, 150, 23) };
            PaymentsCountLabel = new Label { Name = "PaymentsCountLabel", Bounds = new Rectangle(520, 484, 150, 23) };
            SaleTypeLabel = new Label { Name = "SaleTypeLabel", Bounds = new Rectangle(680, 432, 150, 23) };
            InfoLabel = new Label { Name = "InfoLabel", Bounds = new Rectangle(680, 458, 290, 23) };
            TotalLabel = new Label { Name = "TotalLabel", Bounds = new Rectangle(430, 400, 300, 25), Font = new Font(Font.FontFamily, 12, FontStyle.Bold) };
            Controls.AddRange(new Control[] { PaymentsListView, PaymentsTotalLabel, PaymentsRemainLabel, PaymentsCountLabel, SaleTypeLabel, InfoLabel, TotalLabel });

            Field("چاپ:", PrintTemplateComboBox = new ComboBox { Name = "PrintTemplateComboBox", DropDownStyle = ComboBoxStyle.DropDownList }, 12, 520, 110);
            PrintTemplateComboBox.Items.AddRange(new object[] { "A4 / A5", "فیش", "رسمی" });
            SaveButton = new Button { Name = "SaveButton", Text = "ثبت", Bounds = new Rectangle(240, 518, 100, 30) };
            SaveButton.Click += SaveButton_Click;
            SavePrintButton = new Button { Name = "SavePrintButton", Text = "ثبت و چاپ", Bounds = new Rectangle(350, 518, 100, 30) };
            SavePrintButton.Click += SavePrintButton_Click;
            var otherFactors = new MenuStrip { Dock = DockStyle.None, Bounds = new Rectangle(470, 520, 300, 26) };
            var otherFactorsItem = new ToolStripMenuItem("سایر فاکتورها");
            otherFactorsItem.DropDownItems.AddRange(new ToolStripItem[] { YearFactorsMenuItem = new ToolStripMenuItem(), MonthFactorsMenuItem = new ToolStripMenuItem(),
                TodayFactorsMenuItem = new ToolStripMenuItem(), TempFactorsMenuItem = new ToolStripMenuItem(), PreFactorsMenuItem = new ToolStripMenuItem() });
            otherFactors.Items.Add(otherFactorsItem);
            PrintBrowser = new WebBrowser { Name = "PrintBrowser", Bounds = new Rectangle(0, 0, 1, 1), Visible = false };
            Controls.AddRange(new Control[] { SaveButton, SavePrintButton, otherFactors, PrintBrowser });

            foreach (Control field in new Control[] { FactorNumberTextBox, FactorDatePicker, PatternComboBox, DiscountTextBox, TaxTextBox })
                FormValidator.SetRequired(field, true);
            Load += SellAddFastForm_Load;
            ClientSize = new Size(984, 560);
            Name = "SellAddFastForm";
            Text = "فاکتور ساده ی فروش";
        }
    }
}
