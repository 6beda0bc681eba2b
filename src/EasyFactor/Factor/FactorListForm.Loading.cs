/*
 * Fills the factor list view from the database for the chosen date range and type filter, then
 * refreshes the total, the count and the button states. LoadItems builds a query, reads it row by
 * row, and fills one cell per list column by matching each column header against known labels. The
 * helpers BuildStatusText, BuildSpecialText and BuildDifferenceText turn a row's settlement fields
 * into the status cell text, using the form's documentType to choose the wording. LoadItems adds
 * each item to both LoadedItems and the list view, so FilterFactorItems can later filter from the
 * full loaded set.
 */
using System;
using ValdaLor.Forms;
using System.Windows.Forms;
using ValdaLor.Controls;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using Setup;
using StringDecoder = StringResources.StringDecoder;
using Constants = ValdaLor.Classes.Constants;

namespace EasyFactor.Factor
{
    public partial class FactorListForm : LocalForm
    {
        /// <summary>
        /// Rebuilds the list from scratch on each call: the view, LoadedItems and TotalAmount are
        /// all reset before any row is read.
        /// </summary>
        void LoadItems()
        {
            // The list stays hidden while its items are rebuilt and is shown again only after all
            // rows, totals and button states are set.
            factorListView.Visible = false;

            DateTime? d1 = FromDatePicker.Value;
            DateTime? d2 = ToDatePicker.Value;

            factorListView.Items.Clear();
            LoadedItems.Clear();

            // Index 0 of the type filter leaves factorType empty; indexes 1 and 2 put a decoded
            // fragment into the query between the header and the sort expression.
            string factorType = "";
            if (TypeFilterComboBox.SelectedIndex == 1)
                factorType = StringDecoder.Get2(588970);
            else if (TypeFilterComboBox.SelectedIndex == 2)
                factorType = StringDecoder.Get2(589020);

            TotalAmount = 0.0;

            // The connection opened here is closed near the end through
            // DataAccess.DatabaseHelper.MainConnection, after the reader is closed.
            Utils.OpenConnection();

            string cmd = StringDecoder.Get2(344750) +
                BuildDocumentHeader() +
                StringDecoder.Get2(344786) +
                factorType + StringDecoder.Get2(330726) +
                BuildSortExpression();

            // For these three software types the query built above is replaced by one that uses
            // BuildDocumentSubHeader in place of BuildDocumentHeader; the type filter and sort
            // order stay the same.
            if (AppConfiguration.SelectedSoftware == Constants.Softwares.Factor ||
                AppConfiguration.SelectedSoftware == Constants.Softwares.Asset ||
                AppConfiguration.SelectedSoftware == Constants.Softwares.Taxpayer)
            {
                cmd = StringDecoder.Get2(344750) +
                    BuildDocumentSubHeader() +
                    StringDecoder.Get2(344786) +
                    factorType + StringDecoder.Get2(330726) +
                    BuildSortExpression();
            }

            OleDbCommand command = Utils.GetDateCmd(cmd, StringDecoder.Get2(589072), d1, d2);
            OleDbDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                string NetTotalPercent = "";
                string TotalTaxBurdenPercent = "";
                string DiscountPercent = "";
                string TaxBurdenPercent = "";
                // Percent suffixes are computed only in PercentInColumn mode; otherwise they stay
                // empty and the amount cells show plain numbers.
                if (Utils.DisplayData.ShowPercent == Constants.ShowPercentTypes.PercentInColumn)
                {
                    double netTotal = double.Parse(reader[StringDecoder.Get2(589096)].ToString());
                    double taxBurden = double.Parse(reader[StringDecoder.Get2(589128)].ToString());
                    // The base total adds the net amount and subtracts the tax burden. Example:
                    // stored 100, net 10, burden 5 gives total 105.
                    double total = double.Parse(reader[StringDecoder.Get2(589150)].ToString()) +
                        netTotal - taxBurden;

                    double netPercent = 0;
                    if (netTotal != 0.0)
                    {
                        // Continuing the example: 10 * 100 / 105 gives about 9.52, wrapped in the
                        // decoded prefix and suffix.
                        netPercent = netTotal * 100 / total;
                        NetTotalPercent = StringDecoder.Get2(13656) + Utils.ToNumberString(netPercent, false) + StringDecoder.Get2(13664);
                    }

                    double taxBurdenPercent = 0;
                    if (taxBurden != 0.0)
                    {
                        // The burden percent is measured against the total minus the net amount: 5
                        // * 100 / (105 - 10) gives about 5.26.
                        taxBurdenPercent = taxBurden * 100 / (total - netTotal);
                        TotalTaxBurdenPercent = StringDecoder.Get2(13656) + Utils.ToNumberString(taxBurdenPercent, false) + StringDecoder.Get2(13664);
                    }

                    double noBurdenTaxed = double.Parse(reader[StringDecoder.Get2(344856)].ToString());
                    double noBurdenUntaxed = double.Parse(reader[StringDecoder.Get2(344896)].ToString());
                    double noBurdenTotal = double.Parse(reader[StringDecoder.Get2(344822)].ToString());

                    double discountPercent = 0;
                    if (noBurdenTaxed != 0)
                    {
                        // Example: taxed 20 of a total of 200 gives 20 * 100 / 200 = 10.
                        discountPercent = (noBurdenTaxed * 100) / noBurdenTotal;
                        DiscountPercent = StringDecoder.Get2(13656) + Utils.ToNumberString(discountPercent, false) + StringDecoder.Get2(13664);
                    }

                    double untaxedPercent = 0;
                    if (noBurdenUntaxed != 0)
                    {
                        // The untaxed share is measured against what is left after the taxed part:
                        // untaxed 30 with total 200 and taxed 20 gives 30 * 100 / 180, about
                        // 16.67.
                        untaxedPercent = (noBurdenUntaxed * 100) / (noBurdenTotal - noBurdenTaxed);
                        TaxBurdenPercent = StringDecoder.Get2(13656) + Utils.ToNumberString(untaxedPercent, false) + StringDecoder.Get2(13664);
                    }
                }

                // Cell values are written starting at slot 1, so slot 0 of the array is not set by
                // this loop.
                int i = 1;
                string[] vs = new string[factorListView.Columns.Count];

                for (int j = 0; j < factorListView.Columns.Count; j++)
                {
                    string text = factorListView.Columns[j].Text;
                    // Header text is cut at the first "(" and trimmed before matching, so a header
                    // such as "Amount (Rial)" is matched as "Amount".
                    if (text.Contains("("))
                    {
                        int index = text.IndexOf('(');
                        text = text.Substring(0, index).Trim();
                    }

                    // GetFieldName maps the trimmed header to the reader column that holds that
                    // cell's value.
                    string cs = GetFieldName(text);

                    if (text == StringDecoder.Get2(137082) ||
                        text == StringDecoder.Get2(202018) ||
                        text == StringDecoder.Get2(584038) ||
                        text == StringDecoder.Get2(25708))
                    {
                        vs[i++] = reader[cs].ToString();
                    }
                    else if (text == StringDecoder.Get2(1200))
                    {
                        // The stored value is parsed as a DateTime and shown through the Persian
                        // calendar display formatter.
                        vs[i++] = PersianCalendarUtilities.PersianFormatting.FormatDateDisplay(DateTime.Parse(reader[cs].ToString()));
                    }
                    else if (text == StringDecoder.Get2(436832) ||
                        text == StringDecoder.Get2(342336) ||
                        text == StringDecoder.Get2(436854))
                    {
                        vs[i++] = Utils.ToNumberStringList(double.Parse(reader[cs].ToString()), true);
                    }
                    else if (text == StringDecoder.Get2(202278))
                    {
                        vs[i++] = Utils.ToNumberStringList(double.Parse(reader[cs].ToString()), true) + DiscountPercent;
                    }
                    else if (text == StringDecoder.Get2(202416))
                    {
                        vs[i++] = Utils.ToNumberStringList(double.Parse(reader[cs].ToString()), true) + TaxBurdenPercent;
                    }
                    else if (text == StringDecoder.Get2(14554))
                    {
                        vs[i++] = Utils.ToNumberStringList(double.Parse(reader[cs].ToString()), true) + NetTotalPercent;
                    }
                    else if (text == StringDecoder.Get2(342356))
                    {
                        vs[i++] = Utils.ToNumberStringList(double.Parse(reader[cs].ToString()), true) + TotalTaxBurdenPercent;
                    }
                    else if (text == StringDecoder.Get2(136840))
                    {
                        // Line breaks are replaced with a decoded string so multi-line text stays
                        // on one line in its cell.
                        vs[i++] = reader[cs].ToString()
                            .Replace(Environment.NewLine, StringDecoder.Get2(10316));
                    }
                    else if (text == StringDecoder.Get2(588742) ||
                        text == StringDecoder.Get2(437384))
                    {
                        // The status cell is filled only outside the Factor and Taxpayer software
                        // and for document types other than PreSellFactor; otherwise no value is
                        // written and i does not advance.
                        if (AppConfiguration.SelectedSoftware != Constants.Softwares.Factor &&
                            AppConfiguration.SelectedSoftware != Constants.Softwares.Taxpayer &&
                            documentType != DocTypes.PreSellFactor)
                        {
                            var settle = int.Parse(reader[StringDecoder.Get2(345008)].ToString());
                            var amount = double.Parse(reader[StringDecoder.Get2(345020)].ToString());
                            var payment = double.Parse(reader[StringDecoder.Get2(589150)].ToString());
                            var packed = int.Parse(reader[StringDecoder.Get2(345044)].ToString());
                            var consume = reader[StringDecoder.Get2(345070)].ToString();

                            // A settled count above zero, or a special field equal to the decoded
                            // value, gives the settlement status text; any other special value
                            // goes to BuildSpecialText.
                            if (settle > 0 || reader[StringDecoder.Get2(345100)].ToString() == StringDecoder.Get2(7304))
                                vs[i++] = BuildStatusText(settle, amount, payment, packed, consume);
                            else
                                vs[i++] = BuildSpecialText(reader[StringDecoder.Get2(345100)].ToString());
                        }
                    }
                    else if (text == StringDecoder.Get2(589176))
                    {
                        // Only AccountingPlus and AS put a marker in this cell, and only when the
                        // field matches the decoded value. i advances either way, so later columns
                        // keep their slots.
                        if (AppConfiguration.SelectedSoftware == Constants.Softwares.AccountingPlus ||
                            AppConfiguration.SelectedSoftware == Constants.Softwares.AS)
                        {
                            if (reader[cs].ToString() == StringDecoder.Get2(2356))
                                vs[i] = StringDecoder.Get2(589202);
                        }
                        i++;
                    }
                    else
                    {
                        // Tax column headers depend on the configured tax label. The header with
                        // the decoded suffix gets the untaxed percent, and the bare label gets the
                        // total-burden percent.
                        var displayTaxText = Utils.DisplayData.TaxText + StringDecoder.Get2(589212);
                        var displayTaxText2 = Utils.DisplayData.TaxText;

                        if (text == displayTaxText)
                        {
                            vs[i++] = Utils.ToNumberStringList(double.Parse(reader[cs].ToString()), true) + TaxBurdenPercent;
                        }

                        if (text == displayTaxText2)
                        {
                            vs[i++] = Utils.ToNumberStringList(double.Parse(reader[cs].ToString()), true) + TotalTaxBurdenPercent;
                        }
                    }
                }

                ListViewItem li = new ListViewItem(vs);
                // The item's Tag holds an integer field from the row, and a true boolean field
                // gives the item image 0.
                li.Tag = (int)reader[StringDecoder.Get2(589226)];
                if ((bool)reader[StringDecoder.Get2(589246)])
                    li.ImageIndex = 0;

                LoadedItems.Add(li);
                factorListView.Items.Add(li);

                // TotalAmount sums the same stored field used as the base total and as the payment
                // value above.
                TotalAmount += double.Parse(reader[StringDecoder.Get2(589150)].ToString());
            }

            reader.Close();
            DataAccess.DatabaseHelper.MainConnection.Close();

            TotalLabel.Text = StringDecoder.Get2(589270) + Utils.ToNumberStringList(TotalAmount, true) + StringDecoder.Get2(10316) + CurrencyLabel.Currency;
            CountLabel.Text = factorListView.Items.Count + "";

            // Every action button is disabled because the rebuilt list starts with no item
            // selected.
            copyButton.Enabled = smsButton.Enabled = printOfficialButton.Enabled =
                settleButton.Enabled = starButton.Enabled = expenseButton.Enabled =
                deleteButton.Enabled = editButton.Enabled = PrintButton.Enabled =
                deleteSheetButton.Enabled = printSlipButton.Enabled = storeExitButton.Enabled = profitButton.Enabled = postPrintButton.Enabled = false;

            factorListView.Visible = true;

            // The limit label and the show-all button appear only when a positive search count is
            // set and more rows were loaded than that count.
            if (Utils.DisplayData.SearchCount > 0 && LoadedItems.Count > Utils.DisplayData.SearchCount)
                SearchLimitLabel.Visible = ShowAllButton.Visible = true;
            else
                SearchLimitLabel.Visible = ShowAllButton.Visible = false;

            // A non-empty search box is applied again to the fresh rows.
            if (searchTextBox.Text.Length > 0)
                FilterFactorItems();

            if (Utils.DisplayData.AutoSizeList != Constants.AutoSizeList.No)
                ControlTools.ListAutoSizeColumns(factorListView);
        }

        /// <summary>
        /// Maps a special field value to a label. Any value matching none of the four decoded cases
        /// gives an empty string.
        /// </summary>
        string BuildSpecialText(string value)
        {
            var result = "";

            if (value == StringDecoder.Get2(2350))
            {
                // For the first case, buy and back factors get one wording and every other
                // document type gets the other, the same split BuildStatusText uses when settle is
                // 0.
                if (documentType == DocTypes.BuyFactor ||
                    documentType == DocTypes.BackFactor)
                    result = StringDecoder.Get2(345182);
                else
                    result = StringDecoder.Get2(345202);
            }
            else if (value == StringDecoder.Get2(2356))
            {
                result = StringDecoder.Get2(255598);
            }
            else if (value == StringDecoder.Get2(7252))
            {
                result = StringDecoder.Get2(255610);
            }
            else if (value == StringDecoder.Get2(7276))
            {
                result = StringDecoder.Get2(255622);
            }

            return result;
        }

        /// <summary>
        /// The settle count chooses the branch: 0 gives an unsettled label by document type; 1
        /// checks whether amount equals payment and, if so, checks the packed state; above 1 adds
        /// the difference only when the amounts differ. A negative settle returns an empty string.
        /// </summary>
        string BuildStatusText(int settle, double amount,
            double payment, int packed, string consume)
        {
            if (settle == 0)
            {
                if (documentType == DocTypes.BuyFactor ||
                    documentType == DocTypes.BackFactor)
                    return StringDecoder.Get2(345182);

                return StringDecoder.Get2(345202);
            }

            if (settle == 1)
            {
                if (amount == payment)
                {
                    // With equal amounts, packed -1 and packed 0 each give a fixed label, and a
                    // positive packed value wraps the consume text. A value below -1 falls through
                    // to the last label.
                    if (packed == -1)
                        return StringDecoder.Get2(589370);

                    if (packed == 0)
                        return StringDecoder.Get2(345218);

                    if (packed > 0)
                        return StringDecoder.Get2(345246) + consume + StringDecoder.Get2(14222);

                    return StringDecoder.Get2(230200);
                }

                // Unequal amounts add the difference text after the settled prefix, for example
                // amount 100 and payment 120 add a difference of 20.
                return StringDecoder.Get2(345262) + BuildDifferenceText(amount, payment);
            }

            if (settle > 1)
            {
                if (amount == payment)
                    return StringDecoder.Get2(345262);

                return StringDecoder.Get2(345262) + BuildDifferenceText(amount, payment);
            }

            return "";
        }

        /// <summary>
        /// Returns an empty string when payment equals amount. Otherwise the difference is reported
        /// as a positive number, and the sign chooses between two decoded prefixes.
        /// </summary>
        string BuildDifferenceText(double amount, double payment)
        {
            string text = "";

            // Example: amount 100 and payment 120 give 20, so sell and return factors get the
            // first prefix. Amount 120 and payment 100 give -20, which becomes 20 with the
            // prefixes swapped.
            double difference = payment - amount;

            if (difference > 0)
            {
                if (documentType == DocTypes.SellFactor ||
                    documentType == DocTypes.ReturnFactor)
                    text = StringDecoder.Get2(589318) + Utils.ToNumberStringList(difference, true) + StringDecoder.Get2(14222);
                else
                    text = StringDecoder.Get2(589342) + Utils.ToNumberStringList(difference, true) + StringDecoder.Get2(14222);
            }
            else if (difference < 0)
            {
                // The sign is flipped so the formatted number is always positive; the direction is
                // shown only by the prefix.
                difference *= -1;

                if (documentType == DocTypes.SellFactor ||
                    documentType == DocTypes.ReturnFactor)
                    text = StringDecoder.Get2(589342) + Utils.ToNumberStringList(difference, true) + StringDecoder.Get2(14222);
                else
                    text = StringDecoder.Get2(589318) + Utils.ToNumberStringList(difference, true) + StringDecoder.Get2(14222);
            }

            return text;
        }
    }
}
