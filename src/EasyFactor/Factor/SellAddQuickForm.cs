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
		void ButtonGroupPriceClick(object sender, EventArgs e)
		{
			if (dNtHNGqvqsY.SelectedIndex < 0) {
				MessageBoxFa.Show(StringDecoder.Get2(580859302 ^ 580385408), StringDecoder.Get2(-778106205 ^ -778079489), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			int ProductCategoryID = O4CH1rmt8x0[dNtHNGqvqsY.SelectedIndex].f6AH3I93CZa;
			int ProductId = O4CH1rmt8x0[dNtHNGqvqsY.SelectedIndex].L6qH3KvFd8s;
			if (ProductId == 0) {
				MessageBoxFa.Show(StringDecoder.Get2(-1491130382 ^ -1491605350), StringDecoder.Get2(781149436 ^ 781130912), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			string ProductName = O4CH1rmt8x0[dNtHNGqvqsY.SelectedIndex].rHcH3D8nIp9;
			string BarCode = O4CH1rmt8x0[dNtHNGqvqsY.SelectedIndex].JSTH3iGqmHh;
			ProductAddForm productAddForm = new ProductAddForm(ProductCategoryID, ProductId, ProductName, BarCode, true, StringDecoder.Get2(-317707171 ^ -317167575));
			if (productAddForm.ShowDialog() == DialogResult.OK) {
				Utils.OpenConnection();
				OleDbDataReader dataReader = new OleDbCommand(StringDecoder.Get2(1035180567 ^ 1035717493) + ProductId.ToString(), DatabaseHelper.MainConnection).ExecuteReader();
				dataReader.Read();
				SellRow itemAtIndex = O4CH1rmt8x0[dNtHNGqvqsY.SelectedIndex];
				itemAtIndex.MfvH3q26LEA = double.Parse(dataReader[StringDecoder.Get2(-2059506949 >> 3 ^ -257871225)].ToString());
				itemAtIndex.dXkH33nKpxg = double.Parse(dataReader[StringDecoder.Get2(-213156707 ^ -213091199)].ToString());
				itemAtIndex.idtH3FL43eO = double.Parse(dataReader[StringDecoder.Get2(1061460707 ^ 1061316017)].ToString());
				O4CH1rmt8x0[dNtHNGqvqsY.SelectedIndex] = itemAtIndex;
				CDGHNbn6RZY.Text = dataReader[StringDecoder.Get2(-1773599382 ^ -1773143374)].ToString();
				nhYHNudDKuV.Text = (itemAtIndex.dXkH33nKpxg * double.Parse(omgHN9l3IKS.Text)).ToString();
				jMDHUoLZpN4.Text = dataReader[StringDecoder.Get2(~1779643806 ^ -1779813069)].ToString();
				dataReader.Close();
				DatabaseHelper.MainConnection.Close();
			}
		}
		void SellItemsListColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (e.Column == 0) {
				return;
			}
			// Determine if clicked column is already the column that is being sorted.
			if (nyJHNjgjWdG.ListViewItemSorter == null) {
				// Set the ListViewItemSorter property to a new ListViewItemComparer
				nyJHNjgjWdG.ListViewItemSorter = new ListViewItemComparer(e.Column);
			} else {
				((ListViewItemComparer)nyJHNjgjWdG.ListViewItemSorter).UpdateComparer(e.Column);
			}
			nyJHNjgjWdG.Sort();
			for (int i = 0; i < nyJHNjgjWdG.Items.Count; i++) {
				nyJHNjgjWdG.Items[i].SubItems[0].Text = (i + 1).ToString();
			}
		}
		void ButtonItemUpClick(object sender, EventArgs e)
		{
			Utils.MoveListViewItems(nyJHNjgjWdG, Utils.MoveDirection.Up);
		}
		void ButtonItemDownClick(object sender, EventArgs e)
		{
			Utils.MoveListViewItems(nyJHNjgjWdG, Utils.MoveDirection.Down);
		}
		void ButtonItemUpEndClick(object sender, EventArgs e)
		{
			Utils.MoveListViewItems(nyJHNjgjWdG, Utils.MoveDirection.UpEnd);
		}
		void ButtonItemDownEndClick(object sender, EventArgs e)
		{
			Utils.MoveListViewItems(nyJHNjgjWdG, Utils.MoveDirection.DownEnd);
		}
		void StorageFactor()
		{
			if (AppConfiguration.SelectedSoftware == Softwares.AccountingPlus || AppConfiguration.SelectedSoftware == Softwares.AS) {
				if (Utils.DisplayData.AutoStore == 2) {
					bool flag = true;
					for (int i = 0; i < nyJHNjgjWdG.Items.Count; i++) {
						ItemIdFilter idFilter = new ItemIdFilter();
						idFilter.b52HF16VsKA = int.Parse(nyJHNjgjWdG.Items[i].Tag.ToString());
						if (O4CH1rmt8x0.Find(new Predicate<SellRow>(idFilter.icLHFth4UM7)).L6qH3KvFd8s > 0) {
							flag = false;
							break;
						}
					}
					if (flag) {
						return;
					}
					string SQLItem = StringDecoder.Get2(-321811407 ^ -321305611) + C49H1KYl4Vv.ToString();
					DatabaseHelper.ExecuteCommand(SQLItem);
					SQLItem = StringDecoder.Get2(1016879652 >> 6 ^ 16425294);
					int FactorNumber = (int)DatabaseHelper.ExecuteScalarQuery(SQLItem);
					SQLItem = StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42666891);
					string StorageNumber = (string)DatabaseHelper.ExecuteScalarQuery(SQLItem);
					SQLItem = StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193423708);
					int subnumber = 1;
					try {
						subnumber = (int)DatabaseHelper.ExecuteScalarQuery(SQLItem) + 1;
					} catch {
					}
					string StorageSubtitle = DatabaseHelper.GenerateFactorNumber(StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792117080), StringDecoder.Get2(786820408 ^ 1531673916 ^ 1973830098), StringDecoder.Get2(1249832216 ^ 1249262846), StringDecoder.Get2(~1779643806 ^ -1780212837), FactorPatterns.Exit);
					SQLItem = StringDecoder.Get2(-9440286 << 3 ^ -76067582);
					OleDbCommand cmd = new OleDbCommand(SQLItem, DatabaseHelper.MainConnection);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1775675355 >> 2 ^ 444430976), subnumber);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1074814672), StorageSubtitle);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201748731), vS0H1DIhU2T[PwSHN0oRLiq.SelectedIndex].f6AH3I93CZa);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(~-1354994359 ^ 1354870682), vS0H1DIhU2T[PwSHN0oRLiq.SelectedIndex].yVwH32Lj9su);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(340096699 ^ 340632857), DateTime.Today);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1491130382 ^ -1491602358), C49H1KYl4Vv);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1685278616 ^ -1685128234), User.CurrentUser.ID);
					cmd.ExecuteNonQuery();
					SQLItem = StringDecoder.Get2(~1779643806 ^ -1780213329);
					int counter = 0;
					try {
						counter = (int)DatabaseHelper.ExecuteScalarQuery(SQLItem);
					} catch {
					}
					for (int i = 0; i < nyJHNjgjWdG.Items.Count; i++) {
						ItemTagFilter tagFilter = new ItemTagFilter();
						tagFilter.WyDHFUDAWqY = int.Parse(nyJHNjgjWdG.Items[i].Tag.ToString());
						if (O4CH1rmt8x0.Find(new Predicate<SellRow>(tagFilter.kEOHFNYRBGt)).L6qH3KvFd8s != 0) {
							counter++;
							SQLItem = StringDecoder.Get2(~1463199591 ^ -1463710542);
							OleDbCommand cmd2 = new OleDbCommand(SQLItem, DatabaseHelper.MainConnection);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 437644624), counter);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(1615516116 ^ 1614938786), subnumber);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(1138015777 >> 5 ^ 35400979), nyJHNjgjWdG.Items[i].Tag);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(-9440286 << 3 ^ -75687156), nyJHNjgjWdG.Items[i].SubItems[1].Text);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244519983), double.Parse(nyJHNjgjWdG.Items[i].SubItems[3].Text));
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(2047778793 ^ 2047618319), FactorNumber);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(-9440286 << 3 ^ -76068572), StorageNumber);
							cmd2.Parameters.AddWithValue(StringDecoder.Get2(1527906438 ^ 1528485578), nyJHNjgjWdG.Items[i].SubItems[9].Text);
							cmd2.ExecuteNonQuery();
							Thread.Sleep(10);
						}
					}
				}
			}
		}
		void SellAddQuickFormFormClosing(object sender, FormClosingEventArgs e)
		{
			if (nyJHNjgjWdG.Items.Count > 0 && MessageBoxFa.Show(StringDecoder.Get2(788054975 ^ 787486167), StringDecoder.Get2(-641718003 ^ -641719395), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.No) {
				e.Cancel = true;
			}
		}
		void QuantityTextChanged(object sender, EventArgs e)
		{
			double temp = 0;
			if (double.TryParse(omgHN9l3IKS.Text, out temp) && double.TryParse(CDGHNbn6RZY.Text, out temp)) {
				try { do2HN2tpMYV.Text = (double.Parse(omgHN9l3IKS.Text) * double.Parse(CDGHNbn6RZY.Text)).ToString(); } catch { }
			}
			if (double.TryParse(omgHN9l3IKS.Text, out temp)) {
				try {
					DIEHUU4rjwa.Text = StringDecoder.Get2(-1166804069 ^ -1166806347);
					nhYHNudDKuV.Text = (double.Parse(omgHN9l3IKS.Text) * O4CH1rmt8x0[dNtHNGqvqsY.SelectedIndex].dXkH33nKpxg).ToString();
				} catch { }
			}
			if (double.TryParse(omgHN9l3IKS.Text, out temp) && double.TryParse(jMDHUoLZpN4.Text, out temp) && double.TryParse(nhYHNudDKuV.Text, out temp)) {
				try {
					double Tax = double.Parse(jMDHUoLZpN4.Text);
					double temp2 = (double.Parse(omgHN9l3IKS.Text) * double.Parse(CDGHNbn6RZY.Text)) - double.Parse(nhYHNudDKuV.Text);
					FXPHUsr7qmo.Text = (temp2 * Tax / 100).ToString();
				} catch { }
			}
		}
		void OKButtonClick(object sender, EventArgs e)
		{
			double temp = 0;
			try {
				if (double.TryParse(omgHN9l3IKS.Text, out temp) && double.TryParse(CDGHNbn6RZY.Text, out temp)) {
					do2HN2tpMYV.Text = (double.Parse(omgHN9l3IKS.Text) * double.Parse(CDGHNbn6RZY.Text)).ToString();
				}
			} catch { }
		}
		void KuliMelliMaskedTextBoxTextChanged(object sender, EventArgs e)
		{
			double temp = 0;
			if (!(double.TryParse(do2HN2tpMYV.Text, out temp) && double.TryParse(nhYHNudDKuV.Text, out temp) && double.TryParse(FXPHUsr7qmo.Text, out temp))) {
				return;
			}
			try {
				zkvHNPFIEJa.Text = (double.Parse(do2HN2tpMYV.Text) - double.Parse(nhYHNudDKuV.Text) + double.Parse(FXPHUsr7qmo.Text)).ToString();
			} catch { }
		}
		void ButtonItemStoreClick(object sender, EventArgs e)
		{
			new SellAddForm(int.Parse(k9nHUyNfHNl.Tag.ToString()), StringDecoder.Get2(unchecked(-(575268988)) ^ -574729232)).ShowDialog();
		}
		void ButtonItemChequeStoreClick(object sender, EventArgs e)
		{
			new SellAddForm(int.Parse(sw0HUVeLFGb.Tag.ToString()), StringDecoder.Get2(1381694327 ^ 1381154563)).ShowDialog();
		}
		void ButtonItemPOSClick(object sender, EventArgs e)
		{
			new SellAddForm(int.Parse(pmeHUxbnmxa.Tag.ToString()), StringDecoder.Get2(-1714738866 ^ -1715245766)).ShowDialog();
		}
		void ButtonItemPOS2Click(object sender, EventArgs e)
		{
			new SellAddForm(int.Parse(rVEHUnf2BSp.Tag.ToString()), StringDecoder.Get2(-1105873325 ^ -1105333721)).ShowDialog();
		}
		void IatBankPOSClick(object sender, EventArgs e)
		{
			new SellAddForm(int.Parse(HbdHUSjV2Lg.Tag.ToString()), StringDecoder.Get2(564380650 ^ 564889502)).ShowDialog();
		}
		void ButtonMode1Click(object sender, EventArgs e)
		{
			kZ3H1ZQwCLj(1);
		}
		void ButtonMode2Click(object sender, EventArgs e)
		{
			kZ3H1ZQwCLj(2);
		}
		void ButtonMode3Click(object sender, EventArgs e)
		{
			kZ3H1ZQwCLj(3);
		}
		void ButtonMode4Click(object sender, EventArgs e)
		{
			kZ3H1ZQwCLj(4);
		}
	}
}
