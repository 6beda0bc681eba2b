using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyFactor.Factor
{
    public partial class SellAddQuickForm
    {
        /// <summary>A product of the sale list (group, id, name, barcode, price, discount per unit, tax percent, unit)
        /// or a store (id in the first field, name in the last).</summary>
        private struct SellRow
        {
            public int GroupOrStoreId;
            public int ProductId;
            public string ProductName;
            public string Barcode;
            public double SalePrice;
            public double UnitDiscount;
            public double TaxPercent;
            public string UnitOrStoreName;

            public override string ToString()
            {
                return ProductName ?? UnitOrStoreName;
            }
        }

        private sealed class ItemIdFilter
        {
            public int ItemId;

            public bool MatchesItemId(SellRow row)
            {
                return row.ProductId == ItemId;
            }
        }

        private sealed class ItemTagFilter
        {
            public int ItemTagId;

            public bool MatchesItemTagId(SellRow row)
            {
                return row.ProductId == ItemTagId;
            }
        }

        private ComboBox productComboBox, storeComboBox;
        private readonly List<SellRow> productList = new List<SellRow>(), storeList = new List<SellRow>();
        private int savedFactorId;
        private ListView sellItemsListView;
        private NumericTextBox quantityTextBox, priceTextBox, amountTextBox, discountTextBox, taxPercentTextBox, taxTextBox, netTextBox, discountPercentTextBox;
        private Button lastCashButton, lastChequeButton, lastPosButton, lastPos2Button, lastFactorButton;

        public SellAddQuickForm()
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
        }

        private void SellAddQuickForm_Load(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT P.ID, P.GroupID, P.Name, P.Barcode, P.SalePrice, P.Discount, P.Tax, U.Name AS Unit FROM Product AS P LEFT JOIN Unit AS U ON P.UnitID = U.ID ORDER BY P.Name", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                productList.Add(new SellRow { GroupOrStoreId = (int)reader["GroupID"], ProductId = (int)reader["ID"], ProductName = reader["Name"].ToString(), Barcode = reader["Barcode"].ToString(),
                    SalePrice = double.Parse(reader["SalePrice"].ToString()), UnitDiscount = double.Parse(reader["Discount"].ToString()), TaxPercent = double.Parse(reader["Tax"].ToString()), UnitOrStoreName = reader["Unit"].ToString() });
            reader.Close();
            reader = new OleDbCommand("SELECT ID, Name FROM Store ORDER BY ID", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                storeList.Add(new SellRow { GroupOrStoreId = (int)reader["ID"], UnitOrStoreName = reader["Name"].ToString() });
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            foreach (SellRow row in productList)
                productComboBox.Items.Add(row);
            foreach (SellRow row in storeList)
                storeComboBox.Items.Add(row);
            storeComboBox.SelectedIndex = storeList.Count > 0 ? 0 : -1;
        }

        private void ProductSelected(object sender, EventArgs e)
        {
            if (productComboBox.SelectedIndex < 0)
                return;
            priceTextBox.Text = productList[productComboBox.SelectedIndex].SalePrice.ToString();
            taxPercentTextBox.Text = productList[productComboBox.SelectedIndex].TaxPercent.ToString();
            QuantityTextChanged(sender, e);
        }

        /// <summary>A discount percent typed by hand replaces the product's discount per unit.</summary>
        private void DiscountPercentChanged(object sender, EventArgs e)
        {
            double percent, amount;
            if (discountPercentTextBox.Focused && double.TryParse(discountPercentTextBox.Text, out percent) && double.TryParse(amountTextBox.Text, out amount))
                discountTextBox.Text = (amount * percent / 100).ToString();
        }

        /// <summary>The line in the entry boxes becomes a row of the sale: name, quantity, discount, price, net, tax, unit.</summary>
        private void AddLineButtonClick(object sender, EventArgs e)
        {
            double quantity;
            if (productComboBox.SelectedIndex < 0 || !double.TryParse(quantityTextBox.Text, out quantity) || quantity <= 0 || netTextBox.Text == "")
            {
                MessageBoxFa.Show("کالا و تعداد را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            SellRow product = productList[productComboBox.SelectedIndex];
            sellItemsListView.Items.Add(new ListViewItem(new[] { (sellItemsListView.Items.Count + 1).ToString(), product.ProductName, product.Barcode, quantityTextBox.Text, "0",
                discountTextBox.Text == "" ? "0" : discountTextBox.Text, priceTextBox.Text, netTextBox.Text, taxTextBox.Text, product.UnitOrStoreName }) { Tag = product.ProductId });
        }

        private void DeleteLineButtonClick(object sender, EventArgs e)
        {
            foreach (ListViewItem item in sellItemsListView.SelectedItems)
                sellItemsListView.Items.Remove(item);
            for (int i = 0; i < sellItemsListView.Items.Count; i++)
                sellItemsListView.Items[i].SubItems[0].Text = (i + 1).ToString();
        }

        /// <summary>
        /// The mode buttons: the sale is saved as a sell invoice to the cash customer, paid in full by the mode's way
        /// (1 cash, 2 cheque, 3 card reader, 4 second card reader), its store document made (StorageFactor), and the
        /// mode's button (and the last-invoice button) opens it.
        /// </summary>
        private void SaveSale(int mode)
        {
            if (sellItemsListView.Items.Count == 0)
            {
                MessageBoxFa.Show("هیچ کالایی در فاکتور وجود ندارد", "خطا در ثبت فاکتور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            double discount = 0, tax = 0, total = 0;
            foreach (ListViewItem item in sellItemsListView.Items)
            {
                discount += double.Parse(item.SubItems[5].Text);
                total += double.Parse(item.SubItems[7].Text);
                tax += double.Parse(item.SubItems[8].Text);
            }
            Utils.OpenConnection();
            string number = DatabaseHelper.GenerateFactorNumber("Factor", "Id", "UserDate", "FactorCode", FactorPatterns.Sell);
            var cmd = new OleDbCommand("INSERT INTO Factor (FactorCode, MoshtariId, MoshtariName, UserDate, Enter_Price, Free_Tas, Tax_Ent, Moshtari_Mali, PosType, StoreID, User_Ident, DocType) SELECT ?, py_id, py_esname, ?, ?, ?, ?, ?, ?, ?, ?, ? FROM tblPersons WHERE py_id = 1", DatabaseHelper.MainConnection);
            foreach (object value in new object[] { number, DateTime.Today, total, discount, tax, total, mode, storeComboBox.SelectedIndex < 0 ? 0 : storeList[storeComboBox.SelectedIndex].GroupOrStoreId, User.CurrentUser.ID, (int)DocTypes.SellFactor })
                cmd.Parameters.AddWithValue("?", value);
            cmd.ExecuteNonQuery();
            savedFactorId = (int)DatabaseHelper.ExecuteScalarQuery("SELECT Max(Id) FROM Factor");
            try
            {
                object maxId = DatabaseHelper.ExecuteScalarQuery("SELECT Max(Id) FROM Factor_Item");
                int itemId = maxId is int ? (int)maxId : 0;
                for (int i = 0; i < sellItemsListView.Items.Count; i++)
                {
                    ListViewItem.ListViewSubItemCollection row = sellItemsListView.Items[i].SubItems;
                    cmd = new OleDbCommand("INSERT INTO Factor_Item (Id, Factor_Id, Factor_Item_ID, Item_Id, I_Title, Barcode, I_EnterCount, Discount, SalePrice, SaleMali, Tax, Vahed) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
                    foreach (object value in new object[] { ++itemId, savedFactorId, i + 1, (int)sellItemsListView.Items[i].Tag, row[1].Text, row[2].Text, double.Parse(row[3].Text), double.Parse(row[5].Text),
                        double.Parse(row[6].Text), double.Parse(row[7].Text), double.Parse(row[8].Text), row[9].Text })
                        cmd.Parameters.AddWithValue("?", value);
                    cmd.ExecuteNonQuery();
                }
                StorageFactor();
            }
            catch
            {
                // the sale's rows go with it: no invoice stays without its lines
                DatabaseHelper.ExecuteCommand("DELETE FROM Factor_Item WHERE Factor_Id = " + savedFactorId);
                DatabaseHelper.ExecuteCommand("DELETE FROM Factor WHERE Id = " + savedFactorId);
                DatabaseHelper.MainConnection.Close();
                throw;
            }
            DatabaseHelper.MainConnection.Close();
            Pattern.UpdateNumber(FactorPatterns.Sell);
            foreach (Button button in new[] { new[] { lastCashButton, lastChequeButton, lastPosButton, lastPos2Button }[mode - 1], lastFactorButton })
            {
                button.Tag = savedFactorId;
                button.Enabled = true;
            }
            sellItemsListView.Items.Clear();
            MessageBoxFa.Show("فاکتور فروش شماره " + number + " ثبت شد", "ثبت فاکتور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        private static Button NewButton(string text, int x, int y, EventHandler click)
        {
            var button = new Button { Text = text, Bounds = new Rectangle(x, y, 110, 30) };
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            productComboBox = new ComboBox { Name = "productComboBox", Bounds = new Rectangle(70, 12, 260, 23), AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
            productComboBox.SelectedIndexChanged += ProductSelected;
            storeComboBox = new ComboBox { Name = "storeComboBox", Bounds = new Rectangle(420, 12, 160, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            Controls.Add(new Label { Text = "کالا:", Bounds = new Rectangle(12, 15, 55, 23) });
            Controls.Add(new Label { Text = "انبار:", Bounds = new Rectangle(360, 15, 55, 23) });
            Controls.AddRange(new Control[] { productComboBox, storeComboBox, NewButton("قیمت گروهی", 600, 9, ButtonGroupPriceClick) });

            NumericTextBox[] boxes = { quantityTextBox = new NumericTextBox { Name = "quantityTextBox" }, priceTextBox = new NumericTextBox { Name = "priceTextBox" },
                amountTextBox = new NumericTextBox { Name = "amountTextBox", ReadOnly = true }, discountPercentTextBox = new NumericTextBox { Name = "discountPercentTextBox" },
                discountTextBox = new NumericTextBox { Name = "discountTextBox" }, taxPercentTextBox = new NumericTextBox { Name = "taxPercentTextBox" },
                taxTextBox = new NumericTextBox { Name = "taxTextBox", ReadOnly = true }, netTextBox = new NumericTextBox { Name = "netTextBox", ReadOnly = true } };
            string[] captions = { "تعداد:", "فی:", "مبلغ:", "درصد تخفیف:", "تخفیف:", "درصد مالیات:", "مالیات:", "خالص:" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12 + i % 4 * 190, 47 + i / 4 * 30, 80, 23) });
                boxes[i].Bounds = new Rectangle(95 + i % 4 * 190, 44 + i / 4 * 30, 90, 23);
                Controls.Add(boxes[i]);
            }
            quantityTextBox.TextChanged += QuantityTextChanged;
            priceTextBox.TextChanged += QuantityTextChanged;
            taxPercentTextBox.TextChanged += QuantityTextChanged;
            discountPercentTextBox.TextChanged += DiscountPercentChanged;
            amountTextBox.TextChanged += KuliMelliMaskedTextBoxTextChanged;
            discountTextBox.TextChanged += KuliMelliMaskedTextBoxTextChanged;
            taxTextBox.TextChanged += KuliMelliMaskedTextBoxTextChanged;
            Controls.AddRange(new Control[] { NewButton("محاسبه", 770, 42, OKButtonClick), NewButton("افزودن", 770, 72, AddLineButtonClick) });

            sellItemsListView = new ListView { Name = "sellItemsListView", View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, Bounds = new Rectangle(12, 110, 760, 260) };
            foreach (string header in new[] { "ردیف", "شرح کالا", "بارکد", "تعداد", "مقدار", "تخفیف", "فی", "خالص", "مالیات", "واحد" })
                sellItemsListView.Columns.Add(header, 75);
            sellItemsListView.ColumnClick += SellItemsListColumnClick;
            Controls.Add(sellItemsListView);
            Controls.AddRange(new Control[] { NewButton("اول", 780, 110, ButtonItemUpEndClick), NewButton("بالا", 780, 144, ButtonItemUpClick), NewButton("پایین", 780, 178, ButtonItemDownClick),
                NewButton("آخر", 780, 212, ButtonItemDownEndClick), NewButton("حذف ردیف", 780, 246, DeleteLineButtonClick) });

            Controls.AddRange(new Control[] { NewButton("نقدی", 12, 380, ButtonMode1Click), NewButton("چک", 132, 380, ButtonMode2Click), NewButton("کارتخوان", 252, 380, ButtonMode3Click),
                NewButton("کارتخوان ۲", 372, 380, ButtonMode4Click) });
            Button[] last = { lastCashButton = NewButton("آخرین نقدی", 12, 416, ButtonItemStoreClick), lastChequeButton = NewButton("آخرین چک", 132, 416, ButtonItemChequeStoreClick),
                lastPosButton = NewButton("آخرین کارتخوان", 252, 416, ButtonItemPOSClick), lastPos2Button = NewButton("آخرین کارتخوان ۲", 372, 416, ButtonItemPOS2Click),
                lastFactorButton = NewButton("آخرین فاکتور", 492, 416, IatBankPOSClick) };
            foreach (Button button in last)
                button.Enabled = false;
            Controls.AddRange(last);

            FormClosing += SellAddQuickFormFormClosing;
            Load += SellAddQuickForm_Load;
            ClientSize = new Size(900, 460);
            Name = "SellAddQuickForm";
            Text = "فروش فوری";
        }
    }
}
