/*
 * Implements several actions of the factor list. It builds SMS texts for the selected factors from
 * a configured template, soft-deletes a factor, rebuilds the DocType 20 record and item rows
 * linked to a factor, and flags linked records by a document type taken from accessTag. It also
 * re-filters the cached list rows. The SMS and delete handlers open DatabaseHelper.MainConnection
 * through Utils.OpenConnection and close it when done. SaveFactorToStore reads through readers on
 * MainConnection without opening it, so the connection must already be open when it runs.
 * Filtering uses only LoadedItems and TotalAmount and never queries the database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Management;
using System.Drawing.Printing;
using System.Threading;
using SSP1126.PcPos.Net2;
using DataAccess;
using PersianCalendarUtilities;
using SalesSupport;
using Setup;

namespace EasyFactor.Factor
{
	public partial class FactorListForm : ValdaLor.Forms.LocalForm
	{
		void OnSendSmsClick(object ob, EventArgs e)
		{
			// Array.Find gives null when no section matches, and smsSection is only read for rows
			// that have a mobile number. smsMessages is a field reused between clicks, so it is
			// cleared first.
			ValdaLor.Code.SMSSection smsSection = Array.Find(AppConfiguration.SmsSections, MatchesDocumentType);
			smsMessages.Clear();

			// Builds an OR chain from each selected item's Tag. Tags 5 and 9 give "Factor.Id = 5
			// OR Factor.Id = 9 OR ", and cutting 3 characters drops the trailing "OR ". With no
			// selection the string stays empty and the handler returns before any database work.
			string where = "";
			for (int i = 0; i < this.factorListView.SelectedItems.Count; i++)
			{
				where += "Factor.Id = " + this.factorListView.SelectedItems[i].Tag?.ToString() + " OR ";
			}
			if (where.Length == 0)
				return;
			where = where.Substring(0, where.Length - 3);

			ValdaLor.Code.Utils.OpenConnection();
			// Aliases carry the accessTag prefix, so the reader is indexed below with accessTag
			// plus "_Date", "_Sum" or "_No". The LEFT JOIN keeps factors that have no store, which
			// gives an empty Ware. Total_Anbar is an empty literal, so @ANBAR is always replaced
			// by an empty string.
			OleDbDataReader reader = new OleDbCommand
				("SELECT py_mobile AS Customer_Mobile, " +
				"py_esname AS Name, " +
				"py_code AS Code, " +
				"MoshtariId AS Customer_ID, " +
				"UserDate AS " + this.accessTag + "_Date, " +
				"Moshtari_Mali AS " + this.accessTag + "_Sum, " +
				"FactorCode AS " + this.accessTag + "_No, " +
				"Store.Name AS Ware, " +
				"'' AS " + this.accessTag + "_Total_Anbar " +
				"FROM (tblPersons INNER JOIN " +
				"Factor ON tblPersons.py_id = Factor.MoshtariId) LEFT JOIN " +
				"Store ON Factor.StoreID = Store.ID " +
				"WHERE " + where, DatabaseHelper.MainConnection).ExecuteReader();

			while (reader.Read())
			{
				// A row with an empty mobile still adds an entry, but its first argument is the
				// trimmed customer name and its text is empty.
				if (reader["Customer_Mobile"].ToString() == "")
				{
					smsMessages.Add(new ValdaLor.Code.SMSMessage(reader["Name"].ToString().Trim(), reader["Code"].ToString(), ""));
				}
				else
				{
					// Each placeholder is replaced wherever it appears. The date cast needs a
					// DateTime in UserDate. The sum goes through double.Parse, which throws on an
					// empty value.
					string text = smsSection.Text;
					text = text.Replace("@NAME", reader["Name"].ToString());
					text = text.Replace("@CODE", reader["Code"].ToString());
					text = text.Replace("@WARE", reader["Ware"].ToString());
					text = text.Replace("@DATE", PersianFormatting.FormatDateDisplay((DateTime)reader[this.accessTag + "_Date"]));
					text = text.Replace("@SUM", ValdaLor.Code.Utils.ToNumberString(double.Parse(reader[this.accessTag + "_Sum"].ToString()), true));
					text = text.Replace("@FNO", reader[this.accessTag + "_No"].ToString());
					text = text.Replace("@ANBAR", reader[this.accessTag + "_Total_Anbar"].ToString());
					text = text.Replace("@TODAY", PersianFormatting.FormatDateDisplay(System.DateTime.Today));
					// @TOTALREMIND is filled only for sell factors under Accounting or
					// AccountingPlus; in every other case the token stays in the text.
					if (documentType == ValdaLor.Code.DocTypes.SellFactor)
					{
						if (AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting ||
									 AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus)
						{
							double customerTotalRemind = SalesHelper.GetPreviousBalance(int.Parse(reader["Customer_ID"].ToString()));
							// Only a negative balance is reported, and it is turned positive. For
							// example, -150000 becomes 150000, while 20000 or 0 gives 0.
							customerTotalRemind = customerTotalRemind < 0 ? customerTotalRemind * -1 : 0;
							text = text.Replace("@TOTALREMIND", ValdaLor.Code.Utils.ToNumberString(customerTotalRemind, true));
						}
					}

					smsMessages.Add(new ValdaLor.Code.SMSMessage(reader["Customer_Mobile"].ToString().Trim(), reader["Code"].ToString(), text));
				}
			}
			// Both the reader and the connection are closed before the modal sending form opens
			// with the filled list.
			reader.Close();
			DatabaseHelper.MainConnection.Close();
			new ValdaLor.Forms.SMSSendingForm(this.smsMessages).ShowDialog();
		}

		void OnPlaceholderClick(object ob, EventArgs e)
		{
		}

		void OnDeleteFactorClick(object ob, EventArgs e)
		{
			if (!this.currentAccess.HasAccess(ValdaLor.Classes.AccessRules.Edit, true))
				return;

			if (ValdaLor.Controls.MessageBoxFa.Show("آيا از حذف فاکتور انتخاب شده اطمينان داريد؟", "هشدار", ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Information) == ValdaLor.Controls.MBFDialogResult.No)
				return;

			// Only the first selected item is deleted. Its Tag must hold a boxed int, and with no
			// selection the indexer throws.
			int FactorID = (int)this.factorListView.SelectedItems[0].Tag;

			ValdaLor.Code.Utils.OpenConnection();
			// Soft delete: the row stays, flagged as deleted, with the edit time and current user
			// recorded.
			DatabaseHelper.ExecuteCommand("UPDATE Factor SET IsDelete = true, EditingDate = now(), User_Ident = " + ValdaLor.Classes.User.CurrentUser.ID.ToString() + " WHERE Id = " + FactorID.ToString());

			// Under AccountingPlus or AS with AutoStore 2, DocType 20 rows whose DocID is this
			// factor are flagged as well; these are the rows SaveFactorToStore creates.
			if ((AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus ||
				AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS) &&
				ValdaLor.Code.Utils.DisplayData.AutoStore == 2)
				DatabaseHelper.ExecuteCommand("UPDATE Factor SET IsDelete = true WHERE DocType = 20 AND DocID = " + FactorID.ToString());

			DatabaseHelper.MainConnection.Close();

			this.LoadItems();
		}

		/// <summary>
		/// Active only under AccountingPlus or AS with AutoStore 2. Copies the selected factor's
		/// non-deleted items into a new DocType 20 header, reusing the number, comment and date of
		/// a previous linked header when one exists.
		/// </summary>
		void SaveFactorToStore()
		{
			if (AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus ||
				AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				if (ValdaLor.Code.Utils.DisplayData.AutoStore == 2)
				{
					int factorID = (int)this.factorListView.SelectedItems[0].Tag;

					// Parallel lists that are always filled together, one entry per item row, and
					// read by the same index in the insert loop.
					List<int> wareIDs = new List<int>(); List<string> wareBACs = new List<string>(); List<double> Qty = new List<double>();
					List<string> QtyUnits = new List<string>();

					string sqlString = "SELECT * FROM Factor_Item WHERE Factor_Id = " + factorID + " AND IsDelete = false";
					OleDbDataReader reader = new OleDbCommand(sqlString, DatabaseHelper.MainConnection).ExecuteReader();
					while (reader.Read())
					{
						wareIDs.Add((int)reader["Item_Id"]);
						wareBACs.Add(reader["Barcode"].ToString());
						Qty.Add(double.Parse(reader["I_EnterCount"].ToString()));
						QtyUnits.Add(reader["Vahed"].ToString());
					}
					reader.Close();

					// If the factor has no live items, nothing is changed and any existing linked
					// record is kept.
					if (wareIDs.Count == 0)
						return;

					// Defaults used when there is no earlier linked header: number 0, empty
					// comment and today's date.
					int ANo = 0;
					string desc = "";
					DateTime date = System.DateTime.Today;
					sqlString = "SELECT * FROM Factor WHERE DocType = 20 AND IsDelete = false AND DocID = " + factorID;
					reader = new OleDbCommand(sqlString, DatabaseHelper.MainConnection).ExecuteReader();
					if (reader.HasRows)
					{
						reader.Read();
						ANo = int.Parse(reader["Factor_Number"].ToString());
						desc = reader["Comment"].ToString();
						date = DateTime.Parse(reader["UserDate"].ToString());
					}
					reader.Close();

					// Old linked headers are only flagged here; their Factor_Item rows are left
					// untouched.
					sqlString = "UPDATE Factor SET IsDelete = true WHERE DocType = 20 AND DocID = " + factorID;
					DatabaseHelper.ExecuteCommand(sqlString);

					// Read before the insert, across all DocType 20 rows including flagged ones.
					// The value is later written into every new item's Comment.
					sqlString = "SELECT MAX(FactorCode) FROM Factor WHERE DocType = 20";
					string maxANum = (string)DatabaseHelper.ExecuteScalarQuery(sqlString);

					// Takes the SubType of the DocType 20 row with the highest Factor_Number and
					// adds one, so a last SubType of 4 gives 5. If the query or cast fails, the
					// catch keeps 1.
					sqlString = "SELECT TOP 1 SubType FROM Factor WHERE DocType = 20 ORDER BY Factor_Number DESC";
					int ANTypeNumber = 1;
					try
					{
						ANTypeNumber = (int)DatabaseHelper.ExecuteScalarQuery(sqlString) + 1;
					}
					catch { }
					string ANcode = DatabaseHelper.GenerateFactorNumber("Factor", "Id", "UserDate", "FactorCode", ValdaLor.Classes.Constants.FactorPatterns.Exit);

					// OleDb binds parameters by position, so the AddWithValue order must match the
					// ? marks and the names are not used. DocType is fixed at 20 in the SQL text.
					sqlString = "INSERT INTO Factor (SubType, FactorCode, Factor_Number, Comment, UserDate, DocID, User_Ident, DocType) VALUES (?, ?, ?, ?, ?, ?, ?, 20)";
					OleDbCommand Command = new OleDbCommand(sqlString, DatabaseHelper.MainConnection);
					Command.Parameters.AddWithValue("AFType", ANTypeNumber);
					Command.Parameters.AddWithValue("ANcode", ANcode);
					Command.Parameters.AddWithValue("ANno", ANo);
					Command.Parameters.AddWithValue("Description", desc);
					Command.Parameters.AddWithValue("date", date);
					Command.Parameters.AddWithValue("DocID", factorID);
					Command.Parameters.AddWithValue("userID", ValdaLor.Classes.User.CurrentUser.ID);
					Command.ExecuteNonQuery();

					// The new header's Id is taken as the largest DocType 20 Id, which relies on
					// the row just inserted having the highest Id.
					sqlString = "SELECT MAX(Id) FROM Factor WHERE DocType = 20";
					int MaxID = (int)DatabaseHelper.ExecuteScalarQuery(sqlString);

					// Item Ids are assigned here and incremented before each insert. A current max
					// of 120 with three items gives 121, 122 and 123. If the query fails, the
					// catch leaves 0, so the first Id is 1.
					sqlString = "SELECT MAX(Id) FROM Factor_Item";
					int anWareID = 0;
					try
					{
						anWareID = (int)DatabaseHelper.ExecuteScalarQuery(sqlString);
					}
					catch { }
					for (int index = 0; index < wareIDs.Count; index++)
					{
						anWareID++;
						sqlString = "INSERT INTO Factor_Item (Id, Factor_Item_ID, Item_Id, Barcode, I_EnterCount, Factor_Id, Comment, Vahed) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
						Command = new OleDbCommand(sqlString, DatabaseHelper.MainConnection);
						Command.Parameters.AddWithValue("AnWareIDP", anWareID);
						// Every item gets the same SubType value in Factor_Item_ID and the same
						// maxANum in Comment.
						Command.Parameters.AddWithValue("AFType", ANTypeNumber);
						Command.Parameters.AddWithValue("Ware_ID", wareIDs[index]);
						Command.Parameters.AddWithValue("Ware_BAC", wareBACs[index]);
						Command.Parameters.AddWithValue("Qty", Qty[index]);
						Command.Parameters.AddWithValue("ANID", MaxID);
						Command.Parameters.AddWithValue("ANo", maxANum);
						Command.Parameters.AddWithValue("AnbarUnits", QtyUnits[index]);
						Command.ExecuteNonQuery();
						System.Threading.Thread.Sleep(10);
					}
				}
			}
		}

		/// <summary>
		/// Flags records whose DocID equals the given value and whose DocType comes from accessTag.
		/// Returns at once for pre-sell factors and does nothing outside AccountingPlus and AS.
		/// </summary>
		void SyncFactorPatterns(int type)
		{
			if (this.documentType == ValdaLor.Code.DocTypes.PreSellFactor)
				return;

			if (AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus ||
				AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				string temp1 = "";
				// Maps the factor kind character to its DocType sign; for any other tag temp1
				// stays empty.
				switch (this.accessTag)
				{
					case ValdaLor.Code.Utils.GET_SELL_FACTOR_CHAR:
						temp1 = ValdaLor.Code.Utils.GET_SELL_FACTOR_SIGN;
						break;
					case ValdaLor.Code.Utils.GET_BUY_FACTOR_CHAR:
						temp1 = ValdaLor.Code.Utils.GET_BUY_FACTOR_SIGN;
						break;
					case ValdaLor.Code.Utils.GET_RETURN_BUY_FACTOR_CHAR:
						temp1 = ValdaLor.Code.Utils.GET_RETURN_BUY_FACTOR_SIGN;
						break;
					case ValdaLor.Code.Utils.GET_RETURN_SELL_FACTOR_CHAR:
						temp1 = ValdaLor.Code.Utils.GET_RETURN_SELL_FACTOR_SIGN;
						break;
				}
				// With AutoStore 2, only the first Id returned is flagged, together with its
				// items. A failed or empty lookup leaves no at 0, and nothing is changed.
				// Otherwise every matching header is flagged, but its items are not.
				if (ValdaLor.Code.Utils.DisplayData.AutoStore == 2)
				{
					int no = 0;
					string temp2 = "SELECT Id FROM Factor WHERE DocType = " + temp1 + " AND DocID = " + type.ToString();
					try
					{
						no = (int)DatabaseHelper.ExecuteScalarQuery(temp2);
					}
					catch { }
					if (no != 0)
					{
						DatabaseHelper.ExecuteCommand("UPDATE Factor SET IsDelete = true WHERE Id = " + no.ToString());
						DatabaseHelper.ExecuteCommand("UPDATE Factor_Item SET IsDelete = true WHERE Factor_Id = " + no.ToString());
						return;
					}
				}
				else
				{
					DatabaseHelper.ExecuteCommand("UPDATE Factor SET IsDelete = true WHERE DocType = " + temp1 + " AND DocID = " + type.ToString());
				}
			}
		}

		void OnRefreshClick(object ob, EventArgs e)
		{
			// The list is hidden while it is refilled, then shown again.
			this.factorListView.Visible = false;
			this.FilterFactorItems();
			this.factorListView.Visible = true;
		}

		void FilterFactorItems()
		{
			// Finds the sum column by header text. If none matches, the index stays -1 and a
			// filtered search reports 0.
			int sumIndex = -1;

			for (int i = 0; i < this.factorListView.Columns.Count; i++)
			{
				if (this.factorListView.Columns[i].Text.Contains("خالص فاکتور"))
				{
					sumIndex = i;
					break;
				}
			}

			double sum = 0;
			this.factorListView.Items.Clear();

			string SearchText = PersianFormatting.NormalizePersianLetters(this.searchTextBox.Text);

			// An empty search shows every cached item and uses the stored TotalAmount instead of
			// summing the rows.
			if (string.IsNullOrEmpty(SearchText))
			{
				this.factorListView.Items.AddRange(this.LoadedItems.ToArray());
				sum = this.TotalAmount;
			}
			else
			{
				// Each item is added at most once, because of the break after its first matching
				// sub-item. Both sides are normalized so letter variants compare equal.
				foreach (ListViewItem item in this.LoadedItems)
				{
					for (int index = 0; index < item.SubItems.Count; index++)
					{
						if (PersianFormatting.NormalizePersianLetters(item.SubItems[index].Text).Contains(SearchText))
						{
							this.factorListView.Items.Add(item);

							double sub = 0;
							if (sumIndex >= 0)
							{
								// Sums that do not parse are skipped; parsing uses the current
								// culture.
								if (double.TryParse(item.SubItems[sumIndex].Text, out sub))
								{
									sum = sum + sub;
								}
							}
							break;
						}
					}
				}
			}

			this.TotalLabel.Text = "جمع کل: " + ValdaLor.Code.Utils.ToNumberStringList(sum, true) + " " + ValdaLor.Controls.CurrencyLabel.Currency;

			this.CountLabel.Text = this.factorListView.Items.Count.ToString();

			// All of these buttons are disabled after every refill, whatever the filter result.
			this.deleteButton.Enabled = this.editButton.Enabled =
				this.printSlipButton.Enabled = this.copyButton.Enabled =
				this.smsButton.Enabled = this.settleButton.Enabled =
				this.starButton.Enabled = this.expenseButton.Enabled =
				this.printOfficialButton.Enabled = this.PrintButton.Enabled =
				this.deleteSheetButton.Enabled = this.profitButton.Enabled =
				this.storeExitButton.Enabled = this.postPrintButton.Enabled = false;
		}
	}
}
