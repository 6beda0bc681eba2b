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
            public int f6AH3I93CZa;
            public int L6qH3KvFd8s;
            public string rHcH3D8nIp9;
            public string JSTH3iGqmHh;
            public double MfvH3q26LEA;
            public double dXkH33nKpxg;
            public double idtH3FL43eO;
            public string yVwH32Lj9su;

            public override string ToString()
            {
                return rHcH3D8nIp9 ?? yVwH32Lj9su;
            }
        }

        private sealed class ItemIdFilter
        {
            public int b52HF16VsKA;

            public bool icLHFth4UM7(SellRow row)
            {
                return row.L6qH3KvFd8s == b52HF16VsKA;
            }
        }

        private sealed class ItemTagFilter
        {
            public int WyDHFUDAWqY;

            public bool kEOHFNYRBGt(SellRow row)
            {
                return row.L6qH3KvFd8s == WyDHFUDAWqY;
            }
        }

        private ComboBox dNtHNGqvqsY, PwSHN0oRLiq;
        private readonly List<SellRow> O4CH1rmt8x0 = new List<SellRow>(), vS0H1DIhU2T = new List<SellRow>();
        private int C49H1KYl4Vv;
        private ListView nyJHNjgjWdG;
        private NumericTextBox omgHN9l3IKS, CDGHNbn6RZY, do2HN2tpMYV, nhYHNudDKuV, jMDHUoLZpN4, FXPHUsr7qmo, zkvHNPFIEJa, DIEHUU4rjwa;
        private Button k9nHUyNfHNl, sw0HUVeLFGb, pmeHUxbnmxa, rVEHUnf2BSp, HbdHUSjV2Lg;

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
                O4CH1rmt8x0.Add(new SellRow { f6AH3I93CZa = (int)reader["GroupID"], L6qH3KvFd8s = (int)reader["ID"], rHcH3D8nIp9 = reader["Name"].ToString(), JSTH3iGqmHh = reader["Barcode"].ToString(),
                    MfvH3q26LEA = double.Parse(reader["SalePrice"].ToString()), dXkH33nKpxg = double.Parse(reader["Discount"].ToString()), idtH3FL43eO = double.Parse(reader["Tax"].ToString()), yVwH32Lj9su = reader["Unit"].ToString() });
            reader.Close();
            reader = new OleDbCommand("SELECT ID, Name FROM Store ORDER BY ID", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                vS0H1DIhU2T.Add(new SellRow { f6AH3I93CZa = (int)reader["ID"], yVwH32Lj9su = reader["Name"].ToString() });
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            foreach (SellRow row in O4CH1rmt8x0)
                dNtHNGqvqsY.Items.Add(row);
            foreach (SellRow row in vS0H1DIhU2T)
                PwSHN0oRLiq.Items.Add(row);
            PwSHN0oRLiq.SelectedIndex = vS0H1DIhU2T.Count > 0 ? 0 : -1;
        }

        private void ProductSelected(object sender, EventArgs e)
        {
            if (dNtHNGqvqsY.SelectedIndex < 0)
                return;
            CDGHNbn6RZY.Text = O4CH1rmt8x0[dNtHNGqvqsY.SelectedIndex].MfvH3q26LEA.ToString();
            jMDHUoLZpN4.Text = O4CH1rmt8x0[dNtHNGqvqsY.SelectedIndex].idtH3FL43eO.ToString();
            QuantityTextChanged(sender, e);
        }

        /// <summary>A discount percent typed by hand replaces the product's discount per unit.</summary>
        private void DiscountPercentChanged(object sender, EventArgs e)
        {
            double percent, amount;
            if (DIEHUU4rjwa.Focused && double.TryParse(DIEHUU4rjwa.Text, out percent) && double.TryParse(do2HN2tpMYV.Text, out amount))
                nhYHNudDKuV.Text = (amount * percent / 100).ToString();
        }

        /// <summary>The line in the entry boxes becomes a row of the sale: name, quantity, discount, price, net, tax, unit.</summary>
        private void AddLineButtonClick(object sender, EventArgs e)
        {
            double quantity;
            if (dNtHNGqvqsY.SelectedIndex < 0 || !double.TryParse(omgHN9l3IKS.Text, out quantity) || quantity <= 0 || zkvHNPFIEJa.Text == "")
            {
                MessageBoxFa.Show("کالا و تعداد را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            SellRow product = O4CH1rmt8x0[dNtHNGqvqsY.SelectedIndex];
            nyJHNjgjWdG.Items.Add(new ListViewItem(new[] { (nyJHNjgjWdG.Items.Count + 1).ToString(), product.rHcH3D8nIp9, product.JSTH3iGqmHh, omgHN9l3IKS.Text, "0",
                nhYHNudDKuV.Text == "" ? "0" : nhYHNudDKuV.Text, CDGHNbn6RZY.Text, zkvHNPFIEJa.Text, FXPHUsr7qmo.Text, product.yVwH32Lj9su }) { Tag = product.L6qH3KvFd8s });
        }

        private void DeleteLineButtonClick(object sender, EventArgs e)
        {
            foreach (ListViewItem item in nyJHNjgjWdG.SelectedItems)
                nyJHNjgjWdG.Items.Remove(item);
            for (int i = 0; i < nyJHNjgjWdG.Items.Count; i++)
                nyJHNjgjWdG.Items[i].SubItems[0].Text = (i + 1).ToString();
        }

        /// <summary>
        /// The mode buttons: the sale is saved as a sell invoice to the cash customer, paid in full by the mode's way
        /// (1 cash, 2 cheque, 3 card reader, 4 second card reader), its store document made (StorageFactor), and the
        /// mode's button (and the last-invoice button) opens it.
        /// </summary>
        private void kZ3H1ZQwCLj(int mode)
        {
            if (nyJHNjgjWdG.Items.Count == 0)
            {
                MessageBoxFa.Show("هیچ کالایی در فاکتور وجود ندارد", "خطا در ثبت فاکتور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            double discount = 0, tax = 0, total = 0;
            foreach (ListViewItem item in nyJHNjgjWdG.Items)
            {
                discount += double.Parse(item.SubItems[5].Text);
                total += double.Parse(item.SubItems[7].Text);
                tax += double.Parse(item.SubItems[8].Text);
            }
            Utils.OpenConnection();
            string number = DatabaseHelper.GenerateFactorNumber("Factor", "Id", "UserDate", "FactorCode", FactorPatterns.Sell);
            var cmd = new OleDbCommand("INSERT INTO Factor (FactorCode, MoshtariId, MoshtariName, UserDate, Enter_Price, Free_Tas, Tax_Ent, Moshtari_Mali, PosType, StoreID, User_Ident, DocType) SELECT ?, py_id, py_esname, ?, ?, ?, ?, ?, ?, ?, ?, ? FROM tblPersons WHERE py_id = 1", DatabaseHelper.MainConnection);
            foreach (object value in new object[] { number, DateTime.Today, total, discount, tax, total, mode, PwSHN0oRLiq.SelectedIndex < 0 ? 0 : vS0H1DIhU2T[PwSHN0oRLiq.SelectedIndex].f6AH3I93CZa, User.CurrentUser.ID, (int)DocTypes.SellFactor })
                cmd.Parameters.AddWithValue("?", value);
            cmd.ExecuteNonQuery();
            C49H1KYl4Vv = (int)DatabaseHelper.ExecuteScalarQuery("SELECT Max(Id) FROM Factor");
            object maxId = DatabaseHelper.ExecuteScalarQuery("SELECT Max(Id) FROM Factor_Item");
            int itemId = maxId is int ? (int)maxId : 0;
            for (int i = 0; i < nyJHNjgjWdG.Items.Count; i++)
            {
                ListViewItem.ListViewSubItemCollection row = nyJHNjgjWdG.Items[i].SubItems;
                cmd = new OleDbCommand("INSERT INTO Factor_Item (Id, Factor_Id, Factor_Item_ID, Item_Id, I_Title, Barcode, I_EnterCount, Discount, SalePrice, SaleMali, Tax, Vahed) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
                foreach (object value in new object[] { ++itemId, C49H1KYl4Vv, i + 1, (int)nyJHNjgjWdG.Items[i].Tag, row[1].Text, row[2].Text, double.Parse(row[3].Text), double.Parse(row[5].Text),
                    double.Parse(row[6].Text), double.Parse(row[7].Text), double.Parse(row[8].Text), row[9].Text })
                    cmd.Parameters.AddWithValue("?", value);
                cmd.ExecuteNonQuery();
            }
            StorageFactor();
            DatabaseHelper.MainConnection.Close();
            Pattern.UpdateNumber(FactorPatterns.Sell);
            foreach (Button button in new[] { new[] { k9nHUyNfHNl, sw0HUVeLFGb, pmeHUxbnmxa, rVEHUnf2BSp }[mode - 1], HbdHUSjV2Lg })
            {
                button.Tag = C49H1KYl4Vv;
                button.Enabled = true;
            }
            nyJHNjgjWdG.Items.Clear();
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
            dNtHNGqvqsY = new ComboBox { Name = "productComboBox", Bounds = new Rectangle(70, 12, 260, 23), AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
            dNtHNGqvqsY.SelectedIndexChanged += ProductSelected;
            PwSHN0oRLiq = new ComboBox { Name = "storeComboBox", Bounds = new Rectangle(420, 12, 160, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            Controls.Add(new Label { Text = "کالا:", Bounds = new Rectangle(12, 15, 55, 23) });
            Controls.Add(new Label { Text = "انبار:", Bounds = new Rectangle(360, 15, 55, 23) });
            Controls.AddRange(new Control[] { dNtHNGqvqsY, PwSHN0oRLiq, NewButton("قیمت گروهی", 600, 9, ButtonGroupPriceClick) });

            NumericTextBox[] boxes = { omgHN9l3IKS = new NumericTextBox { Name = "quantityTextBox" }, CDGHNbn6RZY = new NumericTextBox { Name = "priceTextBox" },
                do2HN2tpMYV = new NumericTextBox { Name = "amountTextBox", ReadOnly = true }, DIEHUU4rjwa = new NumericTextBox { Name = "discountPercentTextBox" },
                nhYHNudDKuV = new NumericTextBox { Name = "discountTextBox" }, jMDHUoLZpN4 = new NumericTextBox { Name = "taxPercentTextBox" },
                FXPHUsr7qmo = new NumericTextBox { Name = "taxTextBox", ReadOnly = true }, zkvHNPFIEJa = new NumericTextBox { Name = "netTextBox", ReadOnly = true } };
            string[] captions = { "تعداد:", "فی:", "مبلغ:", "درصد تخفیف:", "تخفیف:", "درصد مالیات:", "مالیات:", "خالص:" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12 + i % 4 * 190, 47 + i / 4 * 30, 80, 23) });
                boxes[i].Bounds = new Rectangle(95 + i % 4 * 190, 44 + i / 4 * 30, 90, 23);
                Controls.Add(boxes[i]);
            }
            omgHN9l3IKS.TextChanged += QuantityTextChanged;
            CDGHNbn6RZY.TextChanged += QuantityTextChanged;
            jMDHUoLZpN4.TextChanged += QuantityTextChanged;
            DIEHUU4rjwa.TextChanged += DiscountPercentChanged;
            do2HN2tpMYV.TextChanged += KuliMelliMaskedTextBoxTextChanged;
            nhYHNudDKuV.TextChanged += KuliMelliMaskedTextBoxTextChanged;
            FXPHUsr7qmo.TextChanged += KuliMelliMaskedTextBoxTextChanged;
            Controls.AddRange(new Control[] { NewButton("محاسبه", 770, 42, OKButtonClick), NewButton("افزودن", 770, 72, AddLineButtonClick) });

            nyJHNjgjWdG = new ListView { Name = "sellItemsListView", View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, Bounds = new Rectangle(12, 110, 760, 260) };
            foreach (string header in new[] { "ردیف", "شرح کالا", "بارکد", "تعداد", "مقدار", "تخفیف", "فی", "خالص", "مالیات", "واحد" })
                nyJHNjgjWdG.Columns.Add(header, 75);
            nyJHNjgjWdG.ColumnClick += SellItemsListColumnClick;
            Controls.Add(nyJHNjgjWdG);
            Controls.AddRange(new Control[] { NewButton("اول", 780, 110, ButtonItemUpEndClick), NewButton("بالا", 780, 144, ButtonItemUpClick), NewButton("پایین", 780, 178, ButtonItemDownClick),
                NewButton("آخر", 780, 212, ButtonItemDownEndClick), NewButton("حذف ردیف", 780, 246, DeleteLineButtonClick) });

            Controls.AddRange(new Control[] { NewButton("نقدی", 12, 380, ButtonMode1Click), NewButton("چک", 132, 380, ButtonMode2Click), NewButton("کارتخوان", 252, 380, ButtonMode3Click),
                NewButton("کارتخوان ۲", 372, 380, ButtonMode4Click) });
            Button[] last = { k9nHUyNfHNl = NewButton("آخرین نقدی", 12, 416, ButtonItemStoreClick), sw0HUVeLFGb = NewButton("آخرین چک", 132, 416, ButtonItemChequeStoreClick),
                pmeHUxbnmxa = NewButton("آخرین کارتخوان", 252, 416, ButtonItemPOSClick), rVEHUnf2BSp = NewButton("آخرین کارتخوان ۲", 372, 416, ButtonItemPOS2Click),
                HbdHUSjV2Lg = NewButton("آخرین فاکتور", 492, 416, IatBankPOSClick) };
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
