using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using Setup;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Constants = ValdaLor.Classes.Constants;

namespace EasyFactor.Factor
{
    public partial class SellAddForm
    {
        /// <summary>A person, bank or product of the form's lists (Mobile holds a product's unit).</summary>
        private class CustomerItem
        {
            public int Id;
            public string Title;
            public string Mobile;
            public double Price;

            public override string ToString()
            {
                return Title;
            }
        }

        private IContainer components;
        private ValidatorExtender validator;
        private ListView itemsListView;
        private TextBox factorCodeTextBox, descriptionTextBox;
        private ComboBox customerComboBox, payTypeComboBox, bankComboBox, productComboBox;
        private EasyDateTime factorDatePicker;
        private NumericTextBox paidTextBox, discountTextBox, quantityTextBox, priceTextBox;
        private Button addItemButton, deleteItemButton, okButton, cancelButton;
        private Label totalLabel;
        private readonly List<CustomerItem> customers = new List<CustomerItem>();
        private readonly List<CustomerItem> products = new List<CustomerItem>();
        private double totalAmount, maxPaidAmount;
        private int factorId;
        private readonly string mode;
        private readonly DocTypes docType;
        private readonly Constants.FactorPatterns pattern;

        /// <summary>id 0 for a new invoice; with id, mode "ویرایش" edits it and "کپی" saves a new one with its items.</summary>
        public SellAddForm(int id, string mode) : this(id, mode, DocTypes.SellFactor, Constants.FactorPatterns.Sell, "فاکتور فروش")
        {
        }

        /// <summary>The same form for another kind of invoice (BuyAddForm, ReturnAddForm, PreSellAddForm).</summary>
        protected SellAddForm(int id, string mode, DocTypes docType, Constants.FactorPatterns pattern, string title)
        {
            factorId = id;
            this.mode = mode;
            this.docType = docType;
            this.pattern = pattern;
            InitializeComponent();
            ControlTools.SetFormFont(this);
            Text = title;
        }

        private void SellAddForm_Load(object sender, EventArgs e)
        {
            factorDatePicker.Value = DateTime.Today;
            if (Utils.DisplayData.EnterDateLanguage == 1)
                factorDatePicker.UsePersianFormat = false;
            payTypeComboBox.SelectedIndex = 0;
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT py_id, py_esname, py_mobile FROM tblPersons ORDER BY py_id", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                customers.Add(new CustomerItem { Id = (int)reader["py_id"], Title = reader["py_esname"].ToString(), Mobile = reader["py_mobile"].ToString() });
            reader.Close();
            customerComboBox.Items.AddRange(customers.ToArray());
            customerComboBox.SelectedIndex = customers.Count > 0 ? 0 : -1;
            reader = new OleDbCommand("SELECT P.ID, P.Name, P." + (docType == DocTypes.BuyFactor ? "BuyPrice" : "SalePrice") + " AS Price, U.Name AS Unit FROM Product AS P LEFT JOIN Unit AS U ON P.UnitID = U.ID ORDER BY P.Name", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                products.Add(new CustomerItem { Id = (int)reader["ID"], Title = reader["Name"].ToString(), Mobile = reader["Unit"].ToString(), Price = double.Parse(reader["Price"].ToString()) });
            reader.Close();
            productComboBox.Items.AddRange(products.ToArray());
            if (AppConfiguration.SelectedSoftware != Constants.Softwares.Factor && AppConfiguration.SelectedSoftware != Constants.Softwares.Taxpayer)
            {
                reader = new OleDbCommand("SELECT ID, Name FROM Bank ORDER BY ID", DatabaseHelper.MainConnection).ExecuteReader();
                while (reader.Read())
                    bankComboBox.Items.Add(new CustomerItem { Id = (int)reader["ID"], Title = reader["Name"].ToString() });
                reader.Close();
                payTypeComboBox.Enabled = true;
            }
            factorCodeTextBox.Text = DatabaseHelper.GenerateFactorNumber("Factor", "Id", "UserDate", "FactorCode", pattern);
            if (factorId != 0)
            {
                if (mode == StringResources.StringDecoder.Get2(541812))
                {
                    reader = new OleDbCommand("SELECT * FROM Factor WHERE Id = " + factorId, DatabaseHelper.MainConnection).ExecuteReader();
                    reader.Read();
                    factorCodeTextBox.Text = reader["FactorCode"].ToString();
                    customerComboBox.SelectedIndex = customers.FindIndex(c => c.Id == (int)reader["MoshtariId"]);
                    factorDatePicker.Value = (DateTime)reader["UserDate"];
                    paidTextBox.Text = reader["Enter_Price"].ToString();
                    discountTextBox.Text = reader["Free_Tas"].ToString();
                    descriptionTextBox.Text = reader["Comment"].ToString();
                    if (payTypeComboBox.Enabled)
                    {
                        payTypeComboBox.SelectedIndex = Math.Max(0, (int)reader["PosType"] - 1);
                        bankComboBox.SelectedIndex = bankComboBox.FindStringExact(reader["PosTypeTitle"].ToString());
                    }
                    reader.Close();
                }
                reader = new OleDbCommand("SELECT * FROM Factor_Item WHERE Factor_Id = " + factorId + " ORDER BY Id", DatabaseHelper.MainConnection).ExecuteReader();
                while (reader.Read())
                    AddItemRow((int)reader["Item_Id"], reader["I_Title"].ToString(), double.Parse(reader["I_EnterCount"].ToString()), reader["I_ScaleCount"].ToString(),
                        double.Parse(reader["SalePrice"].ToString()), double.Parse(reader["SaleMali"].ToString()), reader["Vahed"].ToString());
                reader.Close();
            }
            DatabaseHelper.MainConnection.Close();
            if (mode == StringResources.StringDecoder.Get2(514554))
                factorId = 0;
            UpdateTotal(sender, e);
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(itemsListView);
        }

        /// <summary>After a new invoice is written: its items go under the id the database gave it.</summary>
        private void CheckRialMode()
        {
            factorId = (int)DatabaseHelper.ExecuteScalarQuery("SELECT Max(Id) From Factor");
        }

        /// <summary>After an edited invoice is written: its old items go, the list is written again.</summary>
        private void UpdateEditMode()
        {
            DatabaseHelper.ExecuteCommand("DELETE FROM Factor_Item WHERE Factor_Id = " + factorId);
        }

        private void AddItemRow(int productId, string title, double quantity, string scaleCount, double price, double total, string unit)
        {
            var item = new ListViewItem(new[] { (itemsListView.Items.Count + 1).ToString(), title, "", quantity.ToString(), scaleCount, "", price.ToString(), total.ToString(), "", unit });
            item.Tag = productId;
            itemsListView.Items.Add(item);
        }

        private void AddItemButton_Click(object sender, EventArgs e)
        {
            double quantity, price;
            if (productComboBox.SelectedIndex < 0 || !double.TryParse(quantityTextBox.Text, out quantity) || quantity <= 0 || !double.TryParse(priceTextBox.Text, out price))
            {
                MessageBoxFa.Show("کالا، تعداد و فی را وارد کنید.", "عدم فرم پر", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            CustomerItem product = products[productComboBox.SelectedIndex];
            AddItemRow(product.Id, product.Title, quantity, "0", price, quantity * price, product.Mobile);
            UpdateTotal(sender, e);
        }

        private void DeleteItemButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in itemsListView.SelectedItems)
                itemsListView.Items.Remove(item);
            for (int i = 0; i < itemsListView.Items.Count; i++)
                itemsListView.Items[i].Text = (i + 1).ToString();
            UpdateTotal(sender, e);
        }

        /// <summary>The invoice total: its items less the discount; what is paid may not pass it.</summary>
        private void UpdateTotal(object sender, EventArgs e)
        {
            double sum = 0, discount;
            foreach (ListViewItem item in itemsListView.Items)
                sum += double.Parse(item.SubItems[7].Text);
            double.TryParse(discountTextBox.Text, out discount);
            totalAmount = maxPaidAmount = sum - discount;
            totalLabel.Text = "جمع کل: " + Utils.ToNumberString(totalAmount, true) + " " + CurrencyLabel.Currency;
        }

        private void InitializeComponent()
        {
            components = new Container();
            validator = new ValidatorExtender(components);
            factorCodeTextBox = new TextBox { Name = "FileNumberBox" };
            customerComboBox = new ComboBox { Name = "UserBox", AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
            factorDatePicker = new EasyDateTime { Name = "DateBox" };
            payTypeComboBox = new ComboBox { Name = "PayTypeBox", DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            payTypeComboBox.Items.AddRange(new object[] { "نقدی", "بانک و کارتخوان", "نسیه", "چک" });
            bankComboBox = new ComboBox { Name = "PayType", DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            payTypeComboBox.SelectedIndexChanged += (s, e) => bankComboBox.Enabled = payTypeComboBox.Enabled && payTypeComboBox.SelectedIndex == 1;
            Control[] fields = { factorCodeTextBox, customerComboBox, factorDatePicker, payTypeComboBox, bankComboBox };
            string[] captions = { "شماره فاکتور:", "طرف حساب:", "تاریخ:", "نحوه پرداخت:", "بانک یا کارتخوان:" };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12 + i % 3 * 300, 15 + i / 3 * 32, 100, 23) });
                fields[i].Bounds = new Rectangle(115 + i % 3 * 300, 12 + i / 3 * 32, 180, 23);
                Controls.Add(fields[i]);
            }

            productComboBox = new ComboBox { Name = "productComboBox", Bounds = new Rectangle(60, 84, 260, 23), AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
            productComboBox.SelectedIndexChanged += (s, e) => priceTextBox.Text = productComboBox.SelectedIndex < 0 ? "0" : products[productComboBox.SelectedIndex].Price.ToString();
            quantityTextBox = new NumericTextBox { Name = "quantityTextBox", Text = "1", Bounds = new Rectangle(375, 84, 70, 23) };
            priceTextBox = new NumericTextBox { Name = "priceTextBox", Text = "0", Bounds = new Rectangle(480, 84, 110, 23) };
            addItemButton = new Button { Name = "addItemButton", Text = "افزودن", Bounds = new Rectangle(600, 82, 90, 27) };
            addItemButton.Click += AddItemButton_Click;
            deleteItemButton = new Button { Name = "deleteItemButton", Text = "حذف ردیف", Bounds = new Rectangle(700, 82, 90, 27) };
            deleteItemButton.Click += DeleteItemButton_Click;
            Controls.Add(new Label { Text = "کالا:", Bounds = new Rectangle(12, 87, 45, 23) });
            Controls.Add(new Label { Text = "تعداد:", Bounds = new Rectangle(325, 87, 50, 23) });
            Controls.Add(new Label { Text = "فی:", Bounds = new Rectangle(450, 87, 30, 23) });
            Controls.AddRange(new Control[] { productComboBox, quantityTextBox, priceTextBox, addItemButton, deleteItemButton });

            itemsListView = new ListView { Name = "ItemsListView", View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, Bounds = new Rectangle(12, 118, 880, 260) };
            foreach (string header in new[] { "ردیف", "شرح کالا", "کد", "تعداد", "مقدار", "", "فی", "مبلغ کل", "", "واحد" })
                itemsListView.Columns.Add(header, header == "" ? 0 : 90);
            Controls.Add(itemsListView);

            discountTextBox = new NumericTextBox { Name = "ArzBox", Text = "0" };
            discountTextBox.TextChanged += UpdateTotal;
            paidTextBox = new NumericTextBox { Name = "PriceBox", Text = "0" };
            descriptionTextBox = new TextBox { Name = "DescriptionBox" };
            fields = new Control[] { discountTextBox, paidTextBox, descriptionTextBox };
            captions = new[] { "تخفیف و بسته بندی:", "دریافتی:", "توضیحات:" };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12 + i * 300, 393, 110, 23) });
                fields[i].Bounds = new Rectangle(125 + i * 300, 390, 170, 23);
                Controls.Add(fields[i]);
            }
            totalLabel = new Label { Name = "totalLabel", Bounds = new Rectangle(12, 430, 400, 25) };
            okButton = new Button { Name = "okButton", Text = "ذخیره", Bounds = new Rectangle(690, 428, 95, 30) };
            okButton.Click += OkButton_Click;
            cancelButton = new Button { Name = "cancelButton", Text = "انصراف", Bounds = new Rectangle(795, 428, 95, 30) };
            cancelButton.Click += cnlButton_Click;
            Controls.AddRange(new Control[] { totalLabel, okButton, cancelButton });

            foreach (Control field in new Control[] { factorCodeTextBox, customerComboBox, factorDatePicker, paidTextBox, discountTextBox, bankComboBox })
                validator.SetRequired(field, true);
            validator.ValidatePro += Validator_OnValidate;
            Load += SellAddForm_Load;
            ClientSize = new Size(904, 470);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = GetType().Name;
        }
    }
}
