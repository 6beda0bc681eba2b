/*
 * A product edit form that loads product groups and units into combo boxes and, when editing,
 * prefills its fields from one Product row. On save it writes either an UPDATE or an INSERT,
 * depending on whether a product id is already set. The constructor and the save handler each open
 * the shared connection, run their commands and close it again. OleDb binds parameters by
 * position, so the column list and the value list must be built in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyFactor.Products
{
    /// <summary>
    /// 新增商品
    /// </summary>
    public partial class ProductAddForm : LocalForm
    {
        /// <summary>
        /// categoryId: گروه پیش فرض کالای جدید؛ productId: کالای ویرایشی؛ name و barcode: نام و بارکد کالای جدید؛
        /// edit: خواندن کالای productId؛ title: عنوان فرم
        /// </summary>
        public ProductAddForm(int categoryId, int productId, string name, string barcode, bool edit, string title)
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            // A value of zero or less makes SaveButton_Click insert a new row instead of updating
            // one.
            currentProductId = productId;
            if (!string.IsNullOrEmpty(title))
                Text = title;
            Utils.OpenConnection();
            // Each group goes into both groups and cmbGroup in the same order, so a combo index
            // can be used directly as an index into groups when saving.
            OleDbDataReader reader = new OleDbCommand("SELECT ID, title FROM groups WHERE type = 2 ORDER BY title", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                ProductItem item = new ProductItem { Id = (int)reader[0], Name = reader[1].ToString() };
                groups.Add(item);
                cmbGroup.Items.Add(item);
            }
            reader.Close();
            reader = new OleDbCommand("SELECT ID, Name FROM Unit ORDER BY ID", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                cmbUnit.Items.Add(new ProductItem { Id = (int)reader[0], Name = reader[1].ToString() });
            reader.Close();
            // These are the defaults for a new product: the group comes from categoryId, and the
            // unit with ID 1 is preselected.
            int groupId = categoryId, subGroupId = 0, unitId = 1;
            txtName.Text = name;
            txtBarcode.Text = barcode;
            // When editing, values read from the row replace the name and barcode passed to the
            // constructor.
            if (edit)
            {
                reader = new OleDbCommand("SELECT * FROM Product WHERE ID = " + productId, DatabaseHelper.MainConnection).ExecuteReader();
                if (reader.Read())
                {
                    groupId = (int)reader["GroupID"];
                    subGroupId = (int)reader["SubGroupID"];
                    unitId = (int)reader["UnitID"];
                    txtName.Text = reader["Name"].ToString();
                    txtCode.Text = reader["Code"].ToString();
                    txtBarcode.Text = reader["Barcode"].ToString();
                    txtBarcode2.Text = reader["Barcode2"].ToString();
                    // Each PriceColumns[i] pairs with PriceBoxes[i]; for example, index 0 copies
                    // SalePrice into txtPrice.
                    for (int i = 0; i < PriceColumns.Length; i++)
                        PriceBoxes[i].Text = reader[PriceColumns[i]].ToString();
                }
                reader.Close();
            }
            DatabaseHelper.MainConnection.Close();
            // SelectItem leaves a combo unchanged when no item has the given id.
            SelectItem(cmbGroup, groupId);
            SelectItem(cmbSub, subGroupId);
            SelectItem(cmbUnit, unitId);
        }

        /// <summary>ستون های عددی کالا و جعبه های متن آن ها</summary>
        private static readonly string[] PriceColumns = { "SalePrice", "SaleCost", "Discount", "BuyPrice", "BuyCost", "BuyDiscount", "ShopPrice", "Unit2Rate", "MinStock", "Tax" };

        /// <summary>
        /// Builds a new array on every access, and its order must match PriceColumns exactly.
        /// </summary>
        private TextBox[] PriceBoxes
        {
            get { return new TextBox[] { txtPrice, txtCost, txtDiscount, txtBuy, txtBuyCost, txtBuyDiscount, txtShopPrice, txtUnit2Rate, txtMinStock, txtTax }; }
        }

        /// <summary>
        /// Checks every item, so if several items share an id, the last one stays selected.
        /// </summary>
        private static void SelectItem(ComboBox comboBox, int id)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
                if (((ProductItem)comboBox.Items[i]).Id == id)
                    comboBox.SelectedIndex = i;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (!validator.Validate())
                return;
            var columns = new List<string> { "Code", "Name", "GroupID", "SubGroupID", "UnitID", "Barcode", "Barcode2", "User_Ident" };
            columns.AddRange(PriceColumns);
            // The join adds " = ?, " between column names, giving "Code = ?, Name = ?, … Tax = ?
            // WHERE ID = ?", with 19 placeholders for 18 columns plus the ID.
            string sql = "UPDATE Product SET " + string.Join(" = ?, ", columns) + " = ? WHERE ID = ?";
            Utils.OpenConnection();
            if (currentProductId <= 0)
            {
                // The new ID is fetched before the INSERT and appended last, so the same value
                // order works for both statements.
                currentProductId = DatabaseHelper.GetNextId("Product", "ID");
                sql = "INSERT INTO Product (" + string.Join(", ", columns) + ", ID) VALUES (" + string.Join(", ", columns.ConvertAll(c => "?")) + ", ?)";
            }
            OleDbCommand command = new OleDbCommand(sql, DatabaseHelper.MainConnection);
            // The order here must follow the columns list exactly.
            var values = new List<object> { txtCode.Text.Trim(), txtName.Text.Trim(), groups[cmbGroup.SelectedIndex].Id, subGroups[cmbSub.SelectedIndex].Id,
                ((ProductItem)cmbUnit.SelectedItem).Id, txtBarcode.Text.Trim(), txtBarcode2.Text.Trim(), User.CurrentUser.ID };
            foreach (TextBox box in PriceBoxes)
                values.Add(double.Parse(box.Text.Trim()));
            // The ID comes last in both statements: after WHERE in the UPDATE and as the final
            // value in the INSERT.
            values.Add(currentProductId);
            foreach (object value in values)
                command.Parameters.AddWithValue("?", value);
            command.ExecuteNonQuery();
            DatabaseHelper.MainConnection.Close();
            // Setting OK tells a caller that opened the form with ShowDialog that the row was
            // saved.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// A combo-box entry whose ToString returns Name, so the combo shows the name while code
        /// reads Id.
        /// </summary>
        private struct ProductItem
        {
            public int Id;

            /// <summary>
            /// 显示在外的文本
            /// </summary>
            public string Name;

            public override string ToString()
            {
                return Name;
            }
        }

        private sealed class ProductIdFilter
        {
            public int ProductId;

            /// <summary>
            /// Returns true when the item's Id equals ProductId.
            /// </summary>
            internal bool MatchesProductId(ProductItem x)
            {
                return x.Id == ProductId;
            }
        }

        /// <summary>
        /// Each of its three predicates compares the item's Id with ProductId and returns the same
        /// result.
        /// </summary>
        private sealed class ProductIdMatcher
        {
            public int ProductId;

            internal bool MatchesProductId(ProductItem n)
            {
                return n.Id == ProductId;
            }

            internal bool IsSameProduct(ProductItem n)
            {
                return n.Id == ProductId;
            }

            internal bool HasProductId(ProductItem n)
            {
                return n.Id == ProductId;
            }
        }
    }
}
