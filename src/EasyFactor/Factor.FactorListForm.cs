using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.EasyExcel;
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
			ValdaLor.Code.SMSSection smsSection = Array.Find(AppConfiguration.SmsSections, s => s.Type == ValdaLor.Code.SMSTypes.SellFactor);
			smsMessages.Clear();

			string where = "";
			for (int i = 0; i < this.factorListView.SelectedItems.Count; i++)
			{
				where += this.accessTag + " = " + this.factorListView.SelectedItems[i].Tag?.ToString() + " OR ";
			}
			where = where.Substring(0, where.Length - 3);

			ValdaLor.Code.Utils.OpenConnection();
			OleDbDataReader reader = new OleDbCommand
				("SELECT Customer_Mobile, " +
				"Customer_NameL AS Name, " +
				"Customer_Code AS Code, " +
				"Customer_ID, " +
				this.accessTag + "_Date, " +
				this.accessTag + "_Sum, " +
				this.accessTag + "_No, " +
				"Ware_NameL AS Ware, " +
				this.accessTag + "_Total_Anbar " +
				"FROM C_CustomersNames INNER JOIN " +
				"Doc_" + this.accessTag + "s ON C_CustomersNames.CustomerID = Doc_" + this.accessTag + "s.Customer_ID INNER JOIN " +
				"A_Wares ON Doc_" + this.accessTag + "s.Ware_ID = A_Wares.Ware_ID " +
				"WHERE " + where, DatabaseHelper.MainConnection).ExecuteReader();

			while (reader.Read())
			{
				if (reader["Customer_Mobile"].ToString() == "")
				{
					smsMessages.Add(new ValdaLor.Code.SMSMessage(reader["Name"].ToString().Trim(), reader["Code"].ToString(), ""));
				}
				else
				{
					string text = smsSection.Text;
					text = text.Replace("@NAME", reader["Name"].ToString());
					text = text.Replace("@CODE", reader["Code"].ToString());
					text = text.Replace("@WARE", reader["Ware"].ToString());
					text = text.Replace("@DATE", PersianFormatting.FormatDateDisplay((DateTime)reader[this.accessTag + "_Date"]));
					text = text.Replace("@SUM", ValdaLor.Code.Utils.ToNumberString(double.Parse(reader[this.accessTag + "_Sum"].ToString()), true));
					text = text.Replace("@FNO", reader[this.accessTag + "_No"].ToString());
					text = text.Replace("@ANBAR", reader[this.accessTag + "_Total_Anbar"].ToString());
					text = text.Replace("@TODAY", PersianFormatting.FormatDateDisplay(System.DateTime.Today));
					if (documentType == ValdaLor.Code.DocTypes.SellFactor)
					{
						if (AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting ||
									 AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus)
						{
							double customerTotalRemind = SalesHelper.GetPreviousBalance(int.Parse(reader["Customer_ID"].ToString()));
							customerTotalRemind = customerTotalRemind < 0 ? customerTotalRemind * -1 : 0;
							text = text.Replace("@TOTALREMIND", ValdaLor.Code.Utils.ToNumberString(customerTotalRemind, true));
						}
					}

					smsMessages.Add(new ValdaLor.Code.SMSMessage(reader["Customer_Mobile"].ToString().Trim(), reader["Code"].ToString(), text));
				}
			}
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

			int FactorID = (int)this.factorListView.SelectedItems[0].Tag;

			ValdaLor.Code.Utils.OpenConnection();
			DatabaseHelper.ExecuteCommand("UPDATE Doc_SFs SET IsDelete = true, EditingDate = now(), User_ID = " + ValdaLor.Classes.User.CurrentUser.ID.ToString() + " WHERE SFID = " + FactorID.ToString());

			this.SaveFactorToStore();

			DatabaseHelper.MainConnection.Close();

			this.LoadItems();
		}

		void SaveFactorToStore()
		{
			if (AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus ||
				AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				if (ValdaLor.Code.Utils.DisplayData.AutoStore == 2)
				{
					int factorID = (int)this.factorListView.SelectedItems[0].Tag;

					List<int> wareIDs = new List<int>(); List<string> wareBACs = new List<string>(); List<double> Qty = new List<double>();
					List<string> QtyUnits = new List<string>();

					string sqlString = "SELECT * FROM Doc_SFs_Wares WHERE SFID = " + factorID + " AND IsDelete = false";
					OleDbDataReader reader = new OleDbCommand(sqlString, DatabaseHelper.MainConnection).ExecuteReader();
					while (reader.Read())
					{
						wareIDs.Add((int)reader["Ware_ID"]);
						wareBACs.Add(reader["Ware_BAC"].ToString());
						Qty.Add(double.Parse(reader["Qty"].ToString()));
						QtyUnits.Add(reader["AnbarUnits"].ToString());
					}
					reader.Close();

					if (wareIDs.Count == 0)
						return;

					int ANo = 0;
					string desc = "";
					DateTime date = System.DateTime.Today;
					sqlString = "SELECT * FROM Doc_ANs WHERE IsDelete = false AND DocID = " + factorID;
					reader = new OleDbCommand(sqlString, DatabaseHelper.MainConnection).ExecuteReader();
					if (reader.HasRows)
					{
						reader.Read();
						ANo = int.Parse(reader["ANo"].ToString());
						desc = reader["Desc"].ToString();
						date = DateTime.Parse(reader["Date"].ToString());
					}
					reader.Close();

					sqlString = "UPDATE Doc_ANs SET IsDelete = true WHERE DocID = " + factorID;
					DatabaseHelper.ExecuteCommand(sqlString);

					sqlString = "SELECT ANID FROM Doc_ANs WHERE IsDelete = false ORDER BY ANID DESC";
					int MaxID = (int)DatabaseHelper.ExecuteScalarQuery(sqlString);

					sqlString = "SELECT MAX(ANo) FROM Doc_ANs";
					string maxANum = (string)DatabaseHelper.ExecuteScalarQuery(sqlString);

					sqlString = "SELECT TOP 1 AFType FROM Doc_ANs ORDER BY ANo DESC";
					int ANTypeNumber = 1;
					try
					{
						ANTypeNumber = (int)DatabaseHelper.ExecuteScalarQuery(sqlString) + 1;
					}
					catch { }
					string ANcode = DatabaseHelper.GenerateFactorNumber("Doc_ANs", "ANo", "ANcode", "AN", ValdaLor.Classes.Constants.FactorPatterns.Exit);

					sqlString = "INSERT INTO Doc_ANs (AFType, ANcode, ANo, [Desc], [Date], DocID, userID) VALUES (?, ?, ?, ?, ?, ?, ?)";
					OleDbCommand Command = new OleDbCommand(sqlString, DatabaseHelper.MainConnection);
					Command.Parameters.AddWithValue("AFType", ANTypeNumber);
					Command.Parameters.AddWithValue("ANcode", ANcode);
					Command.Parameters.AddWithValue("ANno", ANo);
					Command.Parameters.AddWithValue("Description", desc);
					Command.Parameters.AddWithValue("date", date);
					Command.Parameters.AddWithValue("DocID", factorID);
					Command.Parameters.AddWithValue("userID", ValdaLor.Classes.User.CurrentUser.ID);
					Command.ExecuteNonQuery();

					sqlString = "SELECT MAX(AnWareIDP) FROM Doc_A_Wares";
					int anWareID = 0;
					try
					{
						anWareID = (int)DatabaseHelper.ExecuteScalarQuery(sqlString);
					}
					catch { }
					for (int index = 0; index < wareIDs.Count; index++)
					{
						anWareID++;
						sqlString = "INSERT INTO Doc_A_Wares (AnWareIDP, AFType, Ware_ID, Ware_BAC, Qty, ANID, ANo, AnbarUnits) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
						Command = new OleDbCommand(sqlString, DatabaseHelper.MainConnection);
						Command.Parameters.AddWithValue("AnWareIDP", anWareID);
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

		void SyncFactorPatterns(int type)
		{
			if (this.documentType == ValdaLor.Code.DocTypes.PreSellFactor)
				return;

			if (AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus ||
				AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				string temp1 = "";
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
				if (ValdaLor.Code.Utils.DisplayData.AutoStore == 2)
				{
					int no = 0;
					string temp2 = "SELECT " + temp1 + "ID FROM Doc_" + temp1 + "s WHERE DocID = " + type.ToString();
					try
					{
						no = (int)DatabaseHelper.ExecuteScalarQuery(temp2);
					}
					catch { }
					if (no != 0)
					{
						DatabaseHelper.ExecuteCommand("UPDATE Doc_" + temp1 + "s SET IsDelete = true WHERE " + temp1 + "ID = " + no.ToString());
						DatabaseHelper.ExecuteCommand("UPDATE Doc_" + temp1 + "s_Wares SET IsDelete = true WHERE " + temp1 + "ID = " + no.ToString());
						return;
					}
				}
				else
				{
					DatabaseHelper.ExecuteCommand("UPDATE Doc_" + temp1 + "s SET IsDelete = true WHERE DocID = " + type.ToString());
				}
			}
		}

		void OnRefreshClick(object ob, EventArgs e)
		{
			this.factorListView.Visible = false;
			this.FilterFactorItems();
			this.factorListView.Visible = true;
		}

		void FilterFactorItems()
		{
			int sumIndex = -1;

			for (int i = 0; i < this.factorListView.Columns.Count; i++)
			{
				if (this.factorListView.Columns[i].Text.Contains("جمع کل"))
				{
					sumIndex = i;
					break;
				}
			}

			double sum = 0;
			this.factorListView.Items.Clear();

			string SearchText = PersianFormatting.NormalizePersianLetters(this.searchTextBox.Text);

			if (string.IsNullOrEmpty(SearchText))
			{
				this.factorListView.Items.AddRange(this.LoadedItems.ToArray());
				sum = this.TotalAmount;
			}
			else
			{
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

			this.deleteButton.Enabled = this.editButton.Enabled =
				this.refreshButton.Enabled = this.NewButton.Enabled =
				this.DeleteButton.Enabled = this.ExportButton.Enabled =
				this.MoveUpButton.Enabled = this.EditButton.Enabled =
				this.RemoveButton.Enabled = this.PrintButton.Enabled =
				this.RefreshButton.Enabled = this.NextButton.Enabled =
				this.SaveButton.Enabled = this.CancelButton.Enabled = false;
		}
	}
}
