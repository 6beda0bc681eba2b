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
using StringResources;
using ValdaLor.Classes.Constants;

namespace EasyFactor.Factor
{
    public partial class BackAddForm
    {
        /// <summary>A product, person or bank of the form's lists (a product's price in Quantity, its unit discount
        /// in Price, its subgroup and group in Barcode and Category, its unit in Note).</summary>
        private class SellBackItem
        {
            public int Id, Kind;
            public string Name, Code2, Unit, Description, Barcode, Category, Note, Phone;
            public double Quantity, Price, TaxRate;

            public override string ToString()
            {
                return Name;
            }
        }

        private IContainer components;
        private EasyDateTime datePicker;
        private ComboBox payTypeComboBox, productComboBox, productCodeComboBox, personComboBox, bankComboBox;
        private TextBox numberTextBox, descriptionTextBox;
        private NumericTextBox discountTextBox, taxTextBox, quantityTextBox;
        private ListView itemsListView;
        private Label itemsTotalLabel, totalLabel;
        private Button addItemButton, deleteItemButton, okButton, cancelButton;
        private readonly List<SellBackItem> products = new List<SellBackItem>(), persons = new List<SellBackItem>(),
            banks = new List<SellBackItem>(), originalItems = new List<SellBackItem>();
        private int factorId, originalPersonId, originalPayType, originalBankId;
        private readonly string formMode;
        private double originalItemsTotal, itemsTotal, grandTotal;
        private DateTime originalDate;

        /// <summary>id 0 for a new return; with id, mode "ویرایش" edits it and "کپی" saves a new one with its items.</summary>
        public BackAddForm(int id, string mode)
        {
            factorId = id;
            formMode = mode;
            InitializeComponent();
            ControlTools.SetFormFont(this);
        }

        private void ProductCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            productComboBox.SelectedIndex = products.FindIndex(p => p.Code2 == productCodeComboBox.Text);
        }

        /// <summary>A row from the chosen product: its price, its discount per unit and its tax percent.</summary>
        private void AddItemButton_Click(object sender, EventArgs e)
        {
            double quantity;
            if (productComboBox.SelectedIndex < 0 || !double.TryParse(quantityTextBox.Text, out quantity) || quantity <= 0)
            {
                MessageBoxFa.Show("کالا و تعداد را وارد کنید.", "عدم فرم پر", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            SellBackItem product = products[productComboBox.SelectedIndex];
            double discount = quantity * product.Price, tax = (quantity * product.Quantity - discount) * product.TaxRate / 100;
            var item = new ListViewItem(new[] { (itemsListView.Items.Count + 1).ToString(), product.Name, "", quantity.ToString(), product.Quantity.ToString(), (quantity * product.Quantity).ToString(),
                tax.ToString(), discount.ToString(), (quantity * product.Quantity - discount + tax).ToString(), product.Note }) { Tag = product.Id.ToString() };
            itemsListView.Items.Add(item);
            UpdateTotal(sender, e);
        }

        private void DeleteItemButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in itemsListView.SelectedItems)
                itemsListView.Items.Remove(item);
            for (int i = 0; i < itemsListView.Items.Count; i++)
                itemsListView.Items[i].SubItems[0].Text = (i + 1).ToString();
            UpdateTotal(sender, e);
        }

        private void UpdateTotal(object sender, EventArgs e)
        {
            double discount, tax;
            itemsTotal = 0;
            foreach (ListViewItem item in itemsListView.Items)
                itemsTotal += double.Parse(item.SubItems[8].Text);
            double.TryParse(discountTextBox.Text, out discount);
            double.TryParse(taxTextBox.Text, out tax);
            grandTotal = itemsTotal - discount + tax;
            itemsTotalLabel.Text = itemsTotal.ToString();
            totalLabel.Text = grandTotal.ToString();
        }

        /// <summary>Writes the return and its rows into Factor / Factor_Item (DocType BackFactor), new or over the one edited.</summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (itemsListView.Items.Count == 0 || personComboBox.SelectedIndex < 0 || datePicker.Value == null)
            {
                MessageBoxFa.Show("طرف حساب، تاریخ و کالاهای برگشتی را وارد کنید.", "عدم فرم پر", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            string separator = StringDecoder.Get2(95016);
            SellBackItem person = persons[personComboBox.SelectedIndex];
            int payType = payTypeComboBox.SelectedIndex > 0 ? payTypeComboBox.SelectedIndex + 1 : 0;
            int bankId = bankComboBox.Enabled && bankComboBox.SelectedIndex >= 0 ? banks[bankComboBox.SelectedIndex].Id : 0;
            Utils.OpenConnection();
            var cmd = new OleDbCommand(factorId == 0
                ? "INSERT INTO Factor (FactorCode, MoshtariId, MoshtariName, UserDate, Enter_Price, Free_Tas, Tax_Ent, Moshtari_Mali, Comment, PosType, PosTypeId, User_Ident, DocType) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)"
                : "UPDATE Factor SET FactorCode = ?, MoshtariId = ?, MoshtariName = ?, UserDate = ?, Enter_Price = ?, Free_Tas = ?, Tax_Ent = ?, Moshtari_Mali = ?, Comment = ?, PosType = ?, PosTypeId = ?, User_Ident = ?, DocType = ? WHERE Id = ?",
                DatabaseHelper.MainConnection);
            double discount, tax;
            double.TryParse(discountTextBox.Text, out discount);
            double.TryParse(taxTextBox.Text, out tax);
            foreach (object value in new object[] { numberTextBox.Text, person.Id, person.Name.Split(new[] { separator }, StringSplitOptions.None)[0], datePicker.Value.Value, itemsTotal,
                discount, tax, grandTotal, descriptionTextBox.Text, payType, bankId, User.CurrentUser.ID, (int)DocTypes.BackFactor })
                cmd.Parameters.AddWithValue("?", value);
            bool isNew = factorId == 0;
            if (!isNew)
                cmd.Parameters.AddWithValue("?", factorId);
            cmd.ExecuteNonQuery();
            if (isNew)
                factorId = (int)DatabaseHelper.ExecuteScalarQuery("SELECT Max(Id) FROM Factor");
            else
                DatabaseHelper.ExecuteCommand("DELETE FROM Factor_Item WHERE Factor_Id = " + factorId);
            object maxId = DatabaseHelper.ExecuteScalarQuery("SELECT Max(Id) FROM Factor_Item");
            int itemId = maxId is int ? (int)maxId : 0;
            for (int i = 0; i < itemsListView.Items.Count; i++)
            {
                ListViewItem.ListViewSubItemCollection row = itemsListView.Items[i].SubItems;
                cmd = new OleDbCommand("INSERT INTO Factor_Item (Id, Factor_Id, Factor_Item_ID, Item_Id, I_Title, Comment, I_EnterCount, SalePrice, Tax, Discount, SaleMali, Vahed) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
                foreach (object value in new object[] { ++itemId, factorId, i + 1, int.Parse(itemsListView.Items[i].Tag.ToString()), row[1].Text.Split(new[] { separator }, StringSplitOptions.None)[0],
                    row[2].Text, double.Parse(row[3].Text), double.Parse(row[4].Text), double.Parse(row[6].Text), double.Parse(row[7].Text), double.Parse(row[8].Text), row[9].Text })
                    cmd.Parameters.AddWithValue("?", value);
                cmd.ExecuteNonQuery();
            }
            DatabaseHelper.MainConnection.Close();
            if (isNew)
                Pattern.UpdateNumber(FactorPatterns.SellBack);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            components = new Container();
            numberTextBox = new TextBox { Name = "numberTextBox" };
            personComboBox = new ComboBox { Name = "personComboBox", AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
            datePicker = new EasyDateTime { Name = "dateBox" };
            payTypeComboBox = new ComboBox { Name = "payTypeComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
            payTypeComboBox.Items.AddRange(new object[] { "نقدی", "بانک و کارتخوان", "نسیه", "چک" });
            bankComboBox = new ComboBox { Name = "bankComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Enabled = AppConfiguration.SelectedSoftware != Softwares.Factor && AppConfiguration.SelectedSoftware != Softwares.Taxpayer && AppConfiguration.SelectedSoftware != Softwares.Asset };
            Control[] fields = { numberTextBox, personComboBox, datePicker, payTypeComboBox, bankComboBox };
            string[] captions = { "شماره:", "طرف حساب:", "تاریخ:", "نحوه پرداخت:", "بانک یا کارتخوان:" };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12 + i % 3 * 300, 15 + i / 3 * 32, 100, 23) });
                fields[i].Bounds = new Rectangle(115 + i % 3 * 300, 12 + i / 3 * 32, 180, 23);
                Controls.Add(fields[i]);
            }

            productCodeComboBox = new ComboBox { Name = "codeComboBox", Bounds = new Rectangle(60, 84, 100, 23) };
            productCodeComboBox.SelectedIndexChanged += ProductCode_SelectedIndexChanged;
            productComboBox = new ComboBox { Name = "productComboBox", Bounds = new Rectangle(170, 84, 250, 23), AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
            quantityTextBox = new NumericTextBox { Name = "quantityTextBox", Text = "1", Bounds = new Rectangle(480, 84, 70, 23) };
            addItemButton = new Button { Name = "addItemButton", Text = "افزودن", Bounds = new Rectangle(600, 82, 90, 27) };
            addItemButton.Click += AddItemButton_Click;
            deleteItemButton = new Button { Name = "deleteItemButton", Text = "حذف ردیف", Bounds = new Rectangle(700, 82, 90, 27) };
            deleteItemButton.Click += DeleteItemButton_Click;
            Controls.Add(new Label { Text = "کالا:", Bounds = new Rectangle(12, 87, 45, 23) });
            Controls.Add(new Label { Text = "تعداد:", Bounds = new Rectangle(430, 87, 50, 23) });
            Controls.AddRange(new Control[] { productCodeComboBox, productComboBox, quantityTextBox, addItemButton, deleteItemButton });

            itemsListView = new ListView { Name = "ItemsListView", View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, Bounds = new Rectangle(12, 118, 880, 260) };
            foreach (string header in new[] { "ردیف", "شرح کالا", "توضیحات", "تعداد", "فی", "مبلغ", "مالیات", "تخفیف", "مبلغ کل", "واحد" })
                itemsListView.Columns.Add(header, 85);
            Controls.Add(itemsListView);

            discountTextBox = new NumericTextBox { Name = "discountTextBox", Text = "0" };
            taxTextBox = new NumericTextBox { Name = "taxTextBox", Text = "0" };
            descriptionTextBox = new TextBox { Name = "descriptionTextBox" };
            discountTextBox.TextChanged += UpdateTotal;
            taxTextBox.TextChanged += UpdateTotal;
            fields = new Control[] { discountTextBox, taxTextBox, descriptionTextBox };
            captions = new[] { "تخفیف:", "مالیات و عوارض:", "توضیحات:" };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12 + i * 300, 393, 110, 23) });
                fields[i].Bounds = new Rectangle(125 + i * 300, 390, 170, 23);
                Controls.Add(fields[i]);
            }
            Controls.Add(new Label { Text = "جمع کالاها:", Bounds = new Rectangle(12, 433, 80, 23) });
            itemsTotalLabel = new Label { Name = "sumLabel", Text = "0", Bounds = new Rectangle(95, 433, 120, 23) };
            Controls.Add(new Label { Text = "جمع کل:", Bounds = new Rectangle(230, 433, 70, 23) });
            totalLabel = new Label { Name = "totalLabel", Text = "0", Bounds = new Rectangle(300, 433, 120, 23) };
            okButton = new Button { Name = "okButton", Text = "ذخیره", Bounds = new Rectangle(690, 428, 95, 30) };
            okButton.Click += OkButton_Click;
            cancelButton = new Button { Name = "cancelButton", Text = "انصراف", Bounds = new Rectangle(795, 428, 95, 30), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { itemsTotalLabel, totalLabel, okButton, cancelButton });

            Load += BackAddForm_Load;
            ClientSize = new Size(904, 470);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "BackAddForm";
            Text = "برگشت از خرید";
        }
    }
}
