/*
 * Event handlers for a quick sale-entry form. They look up and edit product prices, sort and
 * reorder the item list, write stock-movement rows for a saved invoice, keep the amount, discount,
 * tax and net boxes in step, open SellAddForm for earlier documents, and save in one of four
 * modes. Several pieces of state are shared: productList is read at productComboBox.SelectedIndex,
 * so the two must stay aligned. The same holds for storeList and storeComboBox, and each list view
 * item's Tag holds an id that is matched against productList.
 */
using DataAccess;
using EasyFactor.Products;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Setup;
using StringResources;
using System; 
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;

namespace EasyFactor.Factor
{
	public partial class SellAddQuickForm : LocalForm
	{
		/// <summary>
		/// Opens ProductAddForm for the selected product. If the dialog returns OK, it re-reads
		/// that product's row from the database and copies the sale price, unit discount and tax
		/// percent into the cached SellRow and the text boxes.
		/// </summary>
		void ButtonGroupPriceClick(object sender, EventArgs e)
		{
			if (productComboBox.SelectedIndex < 0) {
				MessageBoxFa.Show(StringDecoder.Get2(580859302 ^ 580385408), StringDecoder.Get2(-778106205 ^ -778079489), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			int ProductCategoryID = productList[productComboBox.SelectedIndex].GroupOrStoreId;
			int ProductId = productList[productComboBox.SelectedIndex].ProductId;
			// A row with ProductId 0 is treated as not editable, so the dialog is never opened for
			// it.
			if (ProductId == 0) {
				MessageBoxFa.Show(StringDecoder.Get2(-1491130382 ^ -1491605350), StringDecoder.Get2(781149436 ^ 781130912), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			string ProductName = productList[productComboBox.SelectedIndex].ProductName;
			string BarCode = productList[productComboBox.SelectedIndex].Barcode;
			ProductAddForm productAddForm = new ProductAddForm(ProductCategoryID, ProductId, ProductName, BarCode, true, StringDecoder.Get2(-317707171 ^ -317167575));
			if (productAddForm.ShowDialog() == DialogResult.OK) {
				// MainConnection must be open before the reader runs. The query is the decoded
				// text with the product id appended.
				Utils.OpenConnection();
				OleDbDataReader dataReader = new OleDbCommand(StringDecoder.Get2(1035180567 ^ 1035717493) + ProductId.ToString(), DatabaseHelper.MainConnection).ExecuteReader();
				dataReader.Read();
				SellRow itemAtIndex = productList[productComboBox.SelectedIndex];
				itemAtIndex.SalePrice = double.Parse(dataReader[StringDecoder.Get2(-2059506949 >> 3 ^ -257871225)].ToString());
				itemAtIndex.UnitDiscount = double.Parse(dataReader[StringDecoder.Get2(-213156707 ^ -213091199)].ToString());
				itemAtIndex.TaxPercent = double.Parse(dataReader[StringDecoder.Get2(1061460707 ^ 1061316017)].ToString());
				// The edited row is written back into productList, so the change holds even if
				// SellRow is a value type.
				productList[productComboBox.SelectedIndex] = itemAtIndex;
				priceTextBox.Text = dataReader[StringDecoder.Get2(-1773599382 ^ -1773143374)].ToString();
				// The discount box shows the unit discount times the quantity, e.g. 500 × 3 =
				// 1500. double.Parse throws if the quantity box is not numeric.
				discountTextBox.Text = (itemAtIndex.UnitDiscount * double.Parse(quantityTextBox.Text)).ToString();
				taxPercentTextBox.Text = dataReader[StringDecoder.Get2(~1779643806 ^ -1779813069)].ToString();
				dataReader.Close();
				DatabaseHelper.MainConnection.Close();
			}
		}
		/// <summary>
		/// Column 0 holds the row number, so clicks on it do nothing. After any other sort, rows
		/// are renumbered 1..n in their new order.
		/// </summary>
		void SellItemsListColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (e.Column == 0) {
				return;
			}
			// Determine if clicked column is already the column that is being sorted.
			if (sellItemsListView.ListViewItemSorter == null) {
				// Set the ListViewItemSorter property to a new ListViewItemComparer
				sellItemsListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
			} else {
				((ListViewItemComparer)sellItemsListView.ListViewItemSorter).UpdateComparer(e.Column);
			}
			sellItemsListView.Sort();
			for (int i = 0; i < sellItemsListView.Items.Count; i++) {
				sellItemsListView.Items[i].SubItems[0].Text = (i + 1).ToString();
			}
		}
		/// <summary>
		/// All four move handlers delegate to Utils.MoveListViewItems and differ only in the
		/// MoveDirection.
		/// </summary>
		void ButtonItemUpClick(object sender, EventArgs e)
		{
			Utils.MoveListViewItems(sellItemsListView, Utils.MoveDirection.Up);
		}
		void ButtonItemDownClick(object sender, EventArgs e)
		{
			Utils.MoveListViewItems(sellItemsListView, Utils.MoveDirection.Down);
		}
		void ButtonItemUpEndClick(object sender, EventArgs e)
		{
			Utils.MoveListViewItems(sellItemsListView, Utils.MoveDirection.UpEnd);
		}
		void ButtonItemDownEndClick(object sender, EventArgs e)
		{
			Utils.MoveListViewItems(sellItemsListView, Utils.MoveDirection.DownEnd);
		}
		/// <summary>
		/// Runs only for AccountingPlus or AS when AutoStore is 2. It writes one header row for
		/// savedFactorId, then one detail row per list item whose product is known.
		/// </summary>
		void StorageFactor()
		{
			if (AppConfiguration.SelectedSoftware == Softwares.AccountingPlus || AppConfiguration.SelectedSoftware == Softwares.AS) {
				if (Utils.DisplayData.AutoStore == 2) {
					bool flag = true;
					// Returns early unless at least one list item's Tag matches a productList row
					// with a ProductId above 0.
					for (int i = 0; i < sellItemsListView.Items.Count; i++) {
						ItemIdFilter idFilter = new ItemIdFilter();
						idFilter.ItemId = int.Parse(sellItemsListView.Items[i].Tag.ToString());
						if (productList.Find(new Predicate<SellRow>(idFilter.MatchesItemId)).ProductId > 0) {
							flag = false;
							break;
						}
					}
					if (flag) {
						return;
					}
					string SQLItem = StringDecoder.Get2(-321811407 ^ -321305611) + savedFactorId.ToString();
					DatabaseHelper.ExecuteCommand(SQLItem);
					SQLItem = StringDecoder.Get2(1016879652 >> 6 ^ 16425294);
					int FactorNumber = (int)DatabaseHelper.ExecuteScalarQuery(SQLItem);
					SQLItem = StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42666891);
					string StorageNumber = (string)DatabaseHelper.ExecuteScalarQuery(SQLItem);
					SQLItem = StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193423708);
					// subnumber is the scalar result plus 1. If the scalar cannot be cast to int
					// (e.g. DBNull), the exception is swallowed and it stays 1; e.g. a result of 7
					// gives 8.
					int subnumber = 1;
					try {
						subnumber = (int)DatabaseHelper.ExecuteScalarQuery(SQLItem) + 1;
					} catch {
					}
					string StorageSubtitle = DatabaseHelper.GenerateFactorNumber(StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792117080), StringDecoder.Get2(786820408 ^ 1531673916 ^ 1973830098), StringDecoder.Get2(1249832216 ^ 1249262846), StringDecoder.Get2(~1779643806 ^ -1780212837), FactorPatterns.Exit);
					SQLItem = StringDecoder.Get2(-9440286 << 3 ^ -76067582);
					// OleDb binds parameters by position, not by name, so the AddWithValue calls
					// must stay in the same order as the placeholders in the query text.
					OleDbCommand cmd = new OleDbCommand(SQLItem, DatabaseHelper.MainConnection);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1775675355 >> 2 ^ 444430976), subnumber);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1074814672), StorageSubtitle);
					// The store comes from storeList at storeComboBox.SelectedIndex. An index of
					// -1 throws here.
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201748731), storeList[storeComboBox.SelectedIndex].GroupOrStoreId);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(~-1354994359 ^ 1354870682), storeList[storeComboBox.SelectedIndex].UnitOrStoreName);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(340096699 ^ 340632857), DateTime.Today);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1491130382 ^ -1491602358), savedFactorId);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1685278616 ^ -1685128234), User.CurrentUser.ID);
					cmd.ExecuteNonQuery();
					SQLItem = StringDecoder.Get2(~1779643806 ^ -1780213329);
					// counter starts from the scalar result, or 0 if that fails. It is incremented
					// before each insert, so the first detail row gets the start value plus 1.
					int counter = 0;
					try {
						counter = (int)DatabaseHelper.ExecuteScalarQuery(SQLItem);
					} catch {
					}
					for (int i = 0; i < sellItemsListView.Items.Count; i++) {
						ItemTagFilter tagFilter = new ItemTagFilter();
						tagFilter.ItemTagId = int.Parse(sellItemsListView.Items[i].Tag.ToString());
						// Only items whose matched product has a nonzero ProductId get a detail
						// row. Each row shares subnumber, FactorNumber and StorageNumber with the
						// header.
						if (productList.Find(new Predicate<SellRow>(tagFilter.MatchesItemTagId)).ProductId != 0) {
							counter++;
							SQLItem = StringDecoder.Get2(~1463199591 ^ -1463710542);
							OleDbCommand cmd2 = new OleDbCommand(SQLItem, DatabaseHelper.MainConnection);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 437644624), counter);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(1615516116 ^ 1614938786), subnumber);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(1138015777 >> 5 ^ 35400979), sellItemsListView.Items[i].Tag);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(-9440286 << 3 ^ -75687156), sellItemsListView.Items[i].SubItems[1].Text);
							// Subitem 3 is parsed as a double, and subitems 1 and 9 are passed as
							// text. A non-numeric subitem 3 throws and stops the loop.
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244519983), double.Parse(sellItemsListView.Items[i].SubItems[3].Text));
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(2047778793 ^ 2047618319), FactorNumber);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(-9440286 << 3 ^ -76068572), StorageNumber);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(1527906438 ^ 1528485578), sellItemsListView.Items[i].SubItems[9].Text);
							cmd2.ExecuteNonQuery();
							Thread.Sleep(10);
						}
					}
				}
			}
		}
		void SellAddQuickFormFormClosing(object sender, FormClosingEventArgs e)
		{
			// Asks for confirmation only when the list has items; answering No cancels the close.
			if (sellItemsListView.Items.Count > 0 && MessageBoxFa.Show(StringDecoder.Get2(788054975 ^ 787486167), StringDecoder.Get2(-641718003 ^ -641719395), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.No) {
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Recomputes amount = quantity × price, discount = quantity × unit discount, and tax =
		/// (amount − discount) × tax% / 100. For quantity 2, price 1000, discount 100 and tax 9,
		/// tax is 1900 × 9 / 100 = 171. Each block checks its inputs with TryParse; temp is only a
		/// throwaway out value.
		/// </summary>
		void QuantityTextChanged(object sender, EventArgs e)
		{
			double temp = 0;
			if (double.TryParse(quantityTextBox.Text, out temp) && double.TryParse(priceTextBox.Text, out temp)) {
				try { amountTextBox.Text = (double.Parse(quantityTextBox.Text) * double.Parse(priceTextBox.Text)).ToString(); } catch { }
			}
			if (double.TryParse(quantityTextBox.Text, out temp)) {
				try {
					// The discount percent box is reset before the discount is set from the unit
					// discount. With no product selected, the -1 index throws and the empty catch
					// leaves the discount box unchanged.
					discountPercentTextBox.Text = StringDecoder.Get2(-1166804069 ^ -1166806347);
					discountTextBox.Text = (double.Parse(quantityTextBox.Text) * productList[productComboBox.SelectedIndex].UnitDiscount).ToString();
				} catch { }
			}
			if (double.TryParse(quantityTextBox.Text, out temp) && double.TryParse(taxPercentTextBox.Text, out temp) && double.TryParse(discountTextBox.Text, out temp)) {
				try {
					double Tax = double.Parse(taxPercentTextBox.Text);
					// priceTextBox is not checked by TryParse here; a non-numeric price throws and
					// the empty catch leaves the tax box as it was.
					double temp2 = (double.Parse(quantityTextBox.Text) * double.Parse(priceTextBox.Text)) - double.Parse(discountTextBox.Text);
					taxTextBox.Text = (temp2 * Tax / 100).ToString();
				} catch { }
			}
		}
		/// <summary>
		/// Only recomputes the amount box; nothing is saved in this handler.
		/// </summary>
		void OKButtonClick(object sender, EventArgs e)
		{
			double temp = 0;
			try {
				if (double.TryParse(quantityTextBox.Text, out temp) && double.TryParse(priceTextBox.Text, out temp)) {
					amountTextBox.Text = (double.Parse(quantityTextBox.Text) * double.Parse(priceTextBox.Text)).ToString();
				}
			} catch { }
		}
		/// <summary>
		/// Net is amount − discount + tax, e.g. 2000 − 100 + 171 = 2071. It is left untouched
		/// unless all three boxes parse as numbers.
		/// </summary>
		void KuliMelliMaskedTextBoxTextChanged(object sender, EventArgs e)
		{
			double temp = 0;
			if (!(double.TryParse(amountTextBox.Text, out temp) && double.TryParse(discountTextBox.Text, out temp) && double.TryParse(taxTextBox.Text, out temp))) {
				return;
			}
			try {
				netTextBox.Text = (double.Parse(amountTextBox.Text) - double.Parse(discountTextBox.Text) + double.Parse(taxTextBox.Text)).ToString();
			} catch { }
		}
		/// <summary>
		/// Each of these handlers opens SellAddForm modally, passing the id parsed from a button's
		/// Tag. int.Parse throws if the Tag is null or not numeric.
		/// </summary>
		void ButtonItemStoreClick(object sender, EventArgs e)
		{
			new SellAddForm(int.Parse(lastCashButton.Tag.ToString()), StringDecoder.Get2(unchecked(-(575268988)) ^ -574729232)).ShowDialog();
		}
		void ButtonItemChequeStoreClick(object sender, EventArgs e)
		{
			new SellAddForm(int.Parse(lastChequeButton.Tag.ToString()), StringDecoder.Get2(1381694327 ^ 1381154563)).ShowDialog();
		}
		void ButtonItemPOSClick(object sender, EventArgs e)
		{
			new SellAddForm(int.Parse(lastPosButton.Tag.ToString()), StringDecoder.Get2(-1714738866 ^ -1715245766)).ShowDialog();
		}
		void ButtonItemPOS2Click(object sender, EventArgs e)
		{
			new SellAddForm(int.Parse(lastPos2Button.Tag.ToString()), StringDecoder.Get2(-1105873325 ^ -1105333721)).ShowDialog();
		}
		void IatBankPOSClick(object sender, EventArgs e)
		{
			new SellAddForm(int.Parse(lastFactorButton.Tag.ToString()), StringDecoder.Get2(564380650 ^ 564889502)).ShowDialog();
		}
		/// <summary>
		/// The four mode buttons differ only in the value 1–4 they pass to SaveSale.
		/// </summary>
		void ButtonMode1Click(object sender, EventArgs e)
		{
			SaveSale(1);
		}
		void ButtonMode2Click(object sender, EventArgs e)
		{
			SaveSale(2);
		}
		void ButtonMode3Click(object sender, EventArgs e)
		{
			SaveSale(3);
		}
		void ButtonMode4Click(object sender, EventArgs e)
		{
			SaveSale(4);
		}
	}
}
