/*
 * Prepares the form for returning sold goods when it loads: it fills the product, person and bank
 * lists from the main database connection, proposes a new document number, and, when an existing
 * document id is set, loads that document's header and line items. Every query runs on the one
 * shared connection, opened at the start and closed near the end, and each reader is closed before
 * the next command runs. The product, person and bank lists are also filled in memory, and later
 * lookups such as finding the customer by id rely on them. Header values loaded for an existing
 * document are also kept in separate original* fields, apart from the editable controls.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Forms;
using SalesSupport;
using Setup;
using StringResources;

namespace EasyFactor.Factor
{
    public partial class BackAddForm : LocalForm
    {
        private void BackAddForm_Load(object sender, EventArgs e)
        {
            datePicker.Value = DateTime.Today;
            // The date picker defaults to today. When EnterDateLanguage is 1, the Persian calendar
            // format is turned off.
            if (Utils.DisplayData.EnterDateLanguage == 1)
            {
                datePicker.UsePersianFormat = false;
            }
            payTypeComboBox.SelectedIndex = 0;

            Utils.OpenConnection();
            var command = new OleDbCommand(StringDecoder.Get2(18428), DatabaseHelper.MainConnection);
            var reader = command.ExecuteReader();
            while (reader.Read())
            {
                var nc = new SellBackItem();
                nc.Id = (int)reader[StringDecoder.Get2(19334)];
                // The display name is built from three columns. The second and third are also
                // stored on their own as Barcode and Category below.
                nc.Name = DocumentFormatting.DocumentRules.BuildSelectedFactorKey(reader[StringDecoder.Get2(19356)].ToString(),
                    reader[StringDecoder.Get2(19382)].ToString(),
                    reader[StringDecoder.Get2(19414)].ToString());
                nc.Code2 = reader[StringDecoder.Get2(164946)].ToString();
                nc.Quantity = double.Parse(reader[StringDecoder.Get2(458712)].ToString());
                nc.Unit = reader[StringDecoder.Get2(164976)].ToString();
                nc.Description = reader[StringDecoder.Get2(164990)].ToString();
                nc.Price = double.Parse(reader[StringDecoder.Get2(458780)].ToString());
                nc.Kind = (int)reader[StringDecoder.Get2(172218)];
                nc.Barcode = reader[StringDecoder.Get2(19382)].ToString();
                nc.Category = reader[StringDecoder.Get2(19414)].ToString();
                nc.TaxRate = double.Parse(reader[StringDecoder.Get2(458578)].ToString());
                nc.Note = reader[StringDecoder.Get2(19450)].ToString();
                products.Add(nc);
                productComboBox.Items.Add(nc);
                // Only non-empty codes go into the code combo box, so its indexes need not line up
                // with productComboBox.
                if (reader[StringDecoder.Get2(164946)].ToString() != "")
                {
                    productCodeComboBox.Items.Add(reader[StringDecoder.Get2(164946)].ToString());
                }
            }
            reader.Close();

            var str = "";
            // When PersonSeparation is 2, an extra fragment is placed between the two fixed parts
            // of the person query.
            if (Utils.DisplayData.PersonSeparation == 2)
            {
                str = StringDecoder.Get2(341546);
            }
            command = new OleDbCommand(StringDecoder.Get2(341696) + str + StringDecoder.Get2(342180), DatabaseHelper.MainConnection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                var nc = new SellBackItem();
                nc.Id = (int)reader[StringDecoder.Get2(139996)];
                nc.Name = reader[StringDecoder.Get2(140016)].ToString();
                // The mobile number is added to the display name only when ShowMobile is 2 and the
                // number is not empty. Phone is stored either way.
                if (Utils.DisplayData.ShowMobile == 2 && reader[StringDecoder.Get2(144144)].ToString() != "")
                {
                    nc.Name += StringDecoder.Get2(95016) + reader[StringDecoder.Get2(144144)];
                }
                nc.Phone = reader[StringDecoder.Get2(144144)].ToString();
                persons.Add(nc);
                personComboBox.Items.Add(nc);
            }
            reader.Close();

            numberTextBox.Text = DatabaseHelper.GenerateFactorNumber(StringDecoder.Get2(608660), StringDecoder.Get2(608680), StringDecoder.Get2(467460), StringDecoder.Get2(608696),
                FactorPatterns.SellBack);
            if (AppConfiguration.SelectedSoftware != Softwares.Factor && AppConfiguration.SelectedSoftware != Softwares.Taxpayer &&
                AppConfiguration.SelectedSoftware != Softwares.Asset)
            {
                command = new OleDbCommand(StringDecoder.Get2(579342), DatabaseHelper.MainConnection);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var nc = new SellBackItem();
                    nc.Id = (int)reader[StringDecoder.Get2(298100)];
                    nc.Name = reader[StringDecoder.Get2(579492)].ToString();
                    banks.Add(nc);
                    bankComboBox.Items.Add(nc);
                }
                reader.Close();
                bankComboBox.SelectedIndex = 0;
            }
            if (factorId != 0)
            {
                if (formMode == StringDecoder.Get2(541812))
                {
                    command = new OleDbCommand(StringDecoder.Get2(608720) + factorId.ToString(), DatabaseHelper.MainConnection);
                    reader = command.ExecuteReader();
                    reader.Read();
                    numberTextBox.Text = reader[StringDecoder.Get2(608696)].ToString();
                    // The customer is matched by id against the persons list filled above. If no
                    // match is found, the person combo box keeps its current text.
                    var customer = persons.Find(item => item.Id == (int)reader["MoshtariId"]);
                    if (customer != null)
                    {
                        personComboBox.Text = customer.Name;
                    }
                    datePicker.Value = (DateTime)reader[StringDecoder.Get2(467460)];
                    discountTextBox.Text = reader[StringDecoder.Get2(608800)].ToString();
                    taxTextBox.Text = reader[StringDecoder.Get2(608828)].ToString();
                    descriptionTextBox.Text = reader[StringDecoder.Get2(608846)].ToString();
                    // These values are kept in fields apart from the editable controls, so the
                    // values as loaded stay available after the user changes the form.
                    originalPersonId = int.Parse(reader[StringDecoder.Get2(139996)].ToString());
                    originalItemsTotal = double.Parse(reader[StringDecoder.Get2(608866)].ToString());
                    originalDate = DateTime.Parse(reader[StringDecoder.Get2(467460)].ToString());
                    if (AppConfiguration.SelectedSoftware != Softwares.Factor && AppConfiguration.SelectedSoftware != Softwares.Taxpayer)
                    {
                        originalPayType = int.Parse(reader[StringDecoder.Get2(608888)].ToString());
                        originalBankId = int.Parse(reader[StringDecoder.Get2(298100)].ToString());
                    }
                    reader.Close();
                }
                command = new OleDbCommand(StringDecoder.Get2(608908) + factorId.ToString() +
                                           StringDecoder.Get2(609892), DatabaseHelper.MainConnection);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var price = double.Parse(reader[StringDecoder.Get2(197604)].ToString());
                    var cost = double.Parse(reader[StringDecoder.Get2(197632)].ToString());
                    var tax = double.Parse(reader[StringDecoder.Get2(197668)].ToString());
                    var discount = double.Parse(reader[StringDecoder.Get2(197702)].ToString());
                    var item = new string[itemsListView.Columns.Count];
                    item[1] = DocumentFormatting.DocumentRules.BuildSelectedFactorKey(reader[StringDecoder.Get2(197528)].ToString(), reader[StringDecoder.Get2(19382)].ToString(),
                        reader[StringDecoder.Get2(19414)].ToString());
                    item[2] = reader[StringDecoder.Get2(19450)].ToString();
                    item[3] = price.ToString();
                    item[4] = cost.ToString();
                    item[5] = (price * cost).ToString();
                    item[6] = tax.ToString();
                    item[7] = discount.ToString();
                    // The row total is price*cost - discount + tax. For example, price 2, cost 50,
                    // discount 5 and tax 3 give 100 in column 5 and 98 here.
                    item[8] = (price * cost - discount + tax).ToString();
                    item[9] = reader[StringDecoder.Get2(197578)].ToString();
                    var lvItem = new ListViewItem(item);
                    // The Tag holds the item id as a string, while originalItems keeps the same id
                    // as an int.
                    lvItem.Tag = reader[StringDecoder.Get2(19334)].ToString();
                    itemsListView.Items.Add(lvItem);
                    var nc = new SellBackItem();
                    nc.Id = (int)reader[StringDecoder.Get2(19334)];
                    nc.Quantity = double.Parse(reader[StringDecoder.Get2(197604)].ToString());
                    originalItems.Add(nc);
                    // The sum uses the same formula as column 8, so itemsTotal equals the sum of
                    // the row totals.
                    itemsTotal += price * cost - discount + tax;
                }
                reader.Close();
                itemsTotalLabel.Text = itemsTotal.ToString();
                // Header discount is subtracted from the summed rows and header tax is added. For
                // example, itemsTotal 100, discount 10 and tax 5 give a grand total of 95.
                grandTotal = itemsTotal - double.Parse(discountTextBox.Text) + double.Parse(taxTextBox.Text);
                totalLabel.Text = grandTotal.ToString();
            }
            else if (AppConfiguration.SelectedSoftware != Softwares.Factor && AppConfiguration.SelectedSoftware != Softwares.Taxpayer &&
                     AppConfiguration.SelectedSoftware != Softwares.Asset)
            {
                // If the first bank has a nonzero id, its name is shown. Otherwise the first combo
                // entry is selected, when one exists.
                if (banks[0].Id != 0)
                {
                    bankComboBox.Text = banks[0].Name;
                }
                else if (bankComboBox.Items.Count > 0)
                {
                    bankComboBox.SelectedIndex = 0;
                }
            }

            DatabaseHelper.MainConnection.Close();
            // Column 0 was left empty when each row was built, so it is filled here with 1-based
            // row numbers: 1, 2, 3 and so on.
            for (var i = 0; i < itemsListView.Items.Count; i++)
            {
                itemsListView.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
            // In this mode the loaded items stay in the list, but factorId is reset to 0, so the
            // form no longer refers to the source document by id.
            if (formMode == StringDecoder.Get2(514554))
            {
                factorId = 0;
            }
            // Columns are auto-sized unless AutoSizeList is 2.
            if (Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(itemsListView);
            }
        }
    }
}
