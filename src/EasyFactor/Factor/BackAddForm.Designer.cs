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
        private EasyDateTime ReSHaCcKtuk;
        private ComboBox moCHMS8R7mx, wNgHaN0lyEy, e8OHaUeqZp4, pABHap68J2D, N90HMn7SHFT;
        private TextBox hl9HacL0Giv, WT7Hsi0K1IM;
        private NumericTextBox odLHaVlZFnd, u5vHaxWnwjO, quantityTextBox;
        private ListView DLvHM5Oe2sk;
        private Label aIJHanHxTJu, gVeHaQqnIG0;
        private Button addItemButton, deleteItemButton, okButton, cancelButton;
        private readonly List<SellBackItem> DbtHs2xxbnl = new List<SellBackItem>(), HjQHsu3jcEe = new List<SellBackItem>(),
            Bd8HsI0wl7K = new List<SellBackItem>(), t8yHsqroWKt = new List<SellBackItem>();
        private int TAZHslfni0x, v50Hs88sXs6, b8yHsbAjYbB, lkGHsdquuv3;
        private readonly string Xn5Hsjv1Yue;
        private double fkaHsWAJeR5, ouVHsPBVu7J, kv6HsO13aOn;
        private DateTime wFCHs9Gi2jo;

        /// <summary>id 0 for a new return; with id, mode "ویرایش" edits it and "کپی" saves a new one with its items.</summary>
        public BackAddForm(int id, string mode)
        {
            TAZHslfni0x = id;
            Xn5Hsjv1Yue = mode;
            InitializeComponent();
            ControlTools.SetFormFont(this);
        }

        private void ProductCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            wNgHaN0lyEy.SelectedIndex = DbtHs2xxbnl.FindIndex(p => p.Code2 == e8OHaUeqZp4.Text);
        }

        /// <summary>A row from the chosen product: its price, its discount per unit and its tax percent.</summary>
        private void AddItemButton_Click(object sender, EventArgs e)
        {
            double quantity;
            if (wNgHaN0lyEy.SelectedIndex < 0 || !double.TryParse(quantityTextBox.Text, out quantity) || quantity <= 0)
            {
                MessageBoxFa.Show("کالا و تعداد را وارد کنید.", "عدم فرم پر", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            SellBackItem product = DbtHs2xxbnl[wNgHaN0lyEy.SelectedIndex];
            double discount = quantity * product.Price, tax = (quantity * product.Quantity - discount) * product.TaxRate / 100;
            var item = new ListViewItem(new[] { (DLvHM5Oe2sk.Items.Count + 1).ToString(), product.Name, "", quantity.ToString(), product.Quantity.ToString(), (quantity * product.Quantity).ToString(),
                tax.ToString(), discount.ToString(), (quantity * product.Quantity - discount + tax).ToString(), product.Note }) { Tag = product.Id.ToString() };
            DLvHM5Oe2sk.Items.Add(item);
            UpdateTotal(sender, e);
        }

        private void DeleteItemButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in DLvHM5Oe2sk.SelectedItems)
                DLvHM5Oe2sk.Items.Remove(item);
            for (int i = 0; i < DLvHM5Oe2sk.Items.Count; i++)
                DLvHM5Oe2sk.Items[i].SubItems[0].Text = (i + 1).ToString();
            UpdateTotal(sender, e);
        }

        private void UpdateTotal(object sender, EventArgs e)
        {
            double discount, tax;
            ouVHsPBVu7J = 0;
            foreach (ListViewItem item in DLvHM5Oe2sk.Items)
                ouVHsPBVu7J += double.Parse(item.SubItems[8].Text);
            double.TryParse(odLHaVlZFnd.Text, out discount);
            double.TryParse(u5vHaxWnwjO.Text, out tax);
            kv6HsO13aOn = ouVHsPBVu7J - discount + tax;
            aIJHanHxTJu.Text = ouVHsPBVu7J.ToString();
            gVeHaQqnIG0.Text = kv6HsO13aOn.ToString();
        }

        /// <summary>Writes the return and its rows into Factor / Factor_Item (DocType BackFactor), new or over the one edited.</summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (DLvHM5Oe2sk.Items.Count == 0 || pABHap68J2D.SelectedIndex < 0 || ReSHaCcKtuk.Value == null)
            {
                MessageBoxFa.Show("طرف حساب، تاریخ و کالاهای برگشتی را وارد کنید.", "عدم فرم پر", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            string separator = StringDecoder.Get2(95016);
            SellBackItem person = HjQHsu3jcEe[pABHap68J2D.SelectedIndex];
            int payType = moCHMS8R7mx.SelectedIndex > 0 ? moCHMS8R7mx.SelectedIndex + 1 : 0;
            int bankId = N90HMn7SHFT.Enabled && N90HMn7SHFT.SelectedIndex >= 0 ? Bd8HsI0wl7K[N90HMn7SHFT.SelectedIndex].Id : 0;
            Utils.OpenConnection();
            var cmd = new OleDbCommand(TAZHslfni0x == 0
                ? "INSERT INTO Factor (FactorCode, MoshtariId, MoshtariName, UserDate, Enter_Price, Free_Tas, Tax_Ent, Moshtari_Mali, Comment, PosType, PosTypeId, User_Ident, DocType) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)"
                : "UPDATE Factor SET FactorCode = ?, MoshtariId = ?, MoshtariName = ?, UserDate = ?, Enter_Price = ?, Free_Tas = ?, Tax_Ent = ?, Moshtari_Mali = ?, Comment = ?, PosType = ?, PosTypeId = ?, User_Ident = ?, DocType = ? WHERE Id = ?",
                DatabaseHelper.MainConnection);
            double discount, tax;
            double.TryParse(odLHaVlZFnd.Text, out discount);
            double.TryParse(u5vHaxWnwjO.Text, out tax);
            foreach (object value in new object[] { hl9HacL0Giv.Text, person.Id, person.Name.Split(new[] { separator }, StringSplitOptions.None)[0], ReSHaCcKtuk.Value.Value, ouVHsPBVu7J,
                discount, tax, kv6HsO13aOn, WT7Hsi0K1IM.Text, payType, bankId, User.CurrentUser.ID, (int)DocTypes.BackFactor })
                cmd.Parameters.AddWithValue("?", value);
            bool isNew = TAZHslfni0x == 0;
            if (!isNew)
                cmd.Parameters.AddWithValue("?", TAZHslfni0x);
            cmd.ExecuteNonQuery();
            if (isNew)
                TAZHslfni0x = (int)DatabaseHelper.ExecuteScalarQuery("SELECT Max(Id) FROM Factor");
            else
                DatabaseHelper.ExecuteCommand("DELETE FROM Factor_Item WHERE Factor_Id = " + TAZHslfni0x);
            object maxId = DatabaseHelper.ExecuteScalarQuery("SELECT Max(Id) FROM Factor_Item");
            int itemId = maxId is int ? (int)maxId : 0;
            for (int i = 0; i < DLvHM5Oe2sk.Items.Count; i++)
            {
                ListViewItem.ListViewSubItemCollection row = DLvHM5Oe2sk.Items[i].SubItems;
                cmd = new OleDbCommand("INSERT INTO Factor_Item (Id, Factor_Id, Factor_Item_ID, Item_Id, I_Title, Comment, I_EnterCount, SalePrice, Tax, Discount, SaleMali, Vahed) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
                foreach (object value in new object[] { ++itemId, TAZHslfni0x, i + 1, int.Parse(DLvHM5Oe2sk.Items[i].Tag.ToString()), row[1].Text.Split(new[] { separator }, StringSplitOptions.None)[0],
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
            hl9HacL0Giv = new TextBox { Name = "numberTextBox" };
            pABHap68J2D = new ComboBox { Name = "personComboBox", AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
            ReSHaCcKtuk = new EasyDateTime { Name = "dateBox" };
            moCHMS8R7mx = new ComboBox { Name = "payTypeComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
            moCHMS8R7mx.Items.AddRange(new object[] { "نقدی", "بانک و کارتخوان", "نسیه", "چک" });
            N90HMn7SHFT = new ComboBox { Name = "bankComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Enabled = AppConfiguration.SelectedSoftware != Softwares.Factor && AppConfiguration.SelectedSoftware != Softwares.Taxpayer && AppConfiguration.SelectedSoftware != Softwares.Asset };
            Control[] fields = { hl9HacL0Giv, pABHap68J2D, ReSHaCcKtuk, moCHMS8R7mx, N90HMn7SHFT };
            string[] captions = { "شماره:", "طرف حساب:", "تاریخ:", "نحوه پرداخت:", "بانک یا کارتخوان:" };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12 + i % 3 * 300, 15 + i / 3 * 32, 100, 23) });
                fields[i].Bounds = new Rectangle(115 + i % 3 * 300, 12 + i / 3 * 32, 180, 23);
                Controls.Add(fields[i]);
            }

            e8OHaUeqZp4 = new ComboBox { Name = "codeComboBox", Bounds = new Rectangle(60, 84, 100, 23) };
            e8OHaUeqZp4.SelectedIndexChanged += ProductCode_SelectedIndexChanged;
            wNgHaN0lyEy = new ComboBox { Name = "productComboBox", Bounds = new Rectangle(170, 84, 250, 23), AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
            quantityTextBox = new NumericTextBox { Name = "quantityTextBox", Text = "1", Bounds = new Rectangle(480, 84, 70, 23) };
            addItemButton = new Button { Name = "addItemButton", Text = "افزودن", Bounds = new Rectangle(600, 82, 90, 27) };
            addItemButton.Click += AddItemButton_Click;
            deleteItemButton = new Button { Name = "deleteItemButton", Text = "حذف ردیف", Bounds = new Rectangle(700, 82, 90, 27) };
            deleteItemButton.Click += DeleteItemButton_Click;
            Controls.Add(new Label { Text = "کالا:", Bounds = new Rectangle(12, 87, 45, 23) });
            Controls.Add(new Label { Text = "تعداد:", Bounds = new Rectangle(430, 87, 50, 23) });
            Controls.AddRange(new Control[] { e8OHaUeqZp4, wNgHaN0lyEy, quantityTextBox, addItemButton, deleteItemButton });

            DLvHM5Oe2sk = new ListView { Name = "ItemsListView", View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, Bounds = new Rectangle(12, 118, 880, 260) };
            foreach (string header in new[] { "ردیف", "شرح کالا", "توضیحات", "تعداد", "فی", "مبلغ", "مالیات", "تخفیف", "مبلغ کل", "واحد" })
                DLvHM5Oe2sk.Columns.Add(header, 85);
            Controls.Add(DLvHM5Oe2sk);

            odLHaVlZFnd = new NumericTextBox { Name = "discountTextBox", Text = "0" };
            u5vHaxWnwjO = new NumericTextBox { Name = "taxTextBox", Text = "0" };
            WT7Hsi0K1IM = new TextBox { Name = "descriptionTextBox" };
            odLHaVlZFnd.TextChanged += UpdateTotal;
            u5vHaxWnwjO.TextChanged += UpdateTotal;
            fields = new Control[] { odLHaVlZFnd, u5vHaxWnwjO, WT7Hsi0K1IM };
            captions = new[] { "تخفیف:", "مالیات و عوارض:", "توضیحات:" };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12 + i * 300, 393, 110, 23) });
                fields[i].Bounds = new Rectangle(125 + i * 300, 390, 170, 23);
                Controls.Add(fields[i]);
            }
            Controls.Add(new Label { Text = "جمع کالاها:", Bounds = new Rectangle(12, 433, 80, 23) });
            aIJHanHxTJu = new Label { Name = "sumLabel", Text = "0", Bounds = new Rectangle(95, 433, 120, 23) };
            Controls.Add(new Label { Text = "جمع کل:", Bounds = new Rectangle(230, 433, 70, 23) });
            gVeHaQqnIG0 = new Label { Name = "totalLabel", Text = "0", Bounds = new Rectangle(300, 433, 120, 23) };
            okButton = new Button { Name = "okButton", Text = "ذخیره", Bounds = new Rectangle(690, 428, 95, 30) };
            okButton.Click += OkButton_Click;
            cancelButton = new Button { Name = "cancelButton", Text = "انصراف", Bounds = new Rectangle(795, 428, 95, 30), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { aIJHanHxTJu, gVeHaQqnIG0, okButton, cancelButton });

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
