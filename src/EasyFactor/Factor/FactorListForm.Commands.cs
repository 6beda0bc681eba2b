/*
 * Runs the commands of a list form that shows one kind of document, chosen by documentType: buy,
 * sell, return, pre-sell or back. The two header builders each start from a resource template and
 * swap parts of it for the kind, and the pre-sell header reuses the sub-header builder.
 * UpdateButtonStates enables the commands only while rows are selected. The shortcut handler sends
 * Ctrl key combinations to the same handlers the buttons use. Add, edit and copy open a per-kind
 * entry form and reload through LoadItems when it returns OK, while deletion removes database rows
 * for each selected item and then reloads. Each row's Tag holds the document's integer id, which
 * edit, copy, delete and the print handlers read.
 */
using System;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Setup;
using Constants = ValdaLor.Classes.Constants;

namespace EasyFactor.Factor
{
    public partial class FactorListForm : LocalForm
    {
        /// <summary>
        /// Fetches one resource template and applies Replace calls in sequence for the current
        /// kind. Each Replace works on the result of the one before it, so their order matters when
        /// a replacement text contains a later search text. Buy documents get the template
        /// unchanged. Any documentType value that matches no case also returns the template
        /// unchanged.
        /// </summary>
        private string BuildDocumentHeader()
        {
            string translated = StringResources.StringDecoder.Get2(176115720 ^ 175615578);
            switch (documentType)
            {
                case DocTypes.SellFactor:
                    translated = translated.Replace(StringResources.StringDecoder.Get2(-1166804069 ^ -1166346325), StringResources.StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278724592));
                    translated = translated.Replace(StringResources.StringDecoder.Get2(-1857935498 ^ -1857851990), StringResources.StringDecoder.Get2(1308798499 ^ 1308878193));
                    translated = translated.Replace(StringResources.StringDecoder.Get2(774274464 ^ 774320156), StringResources.StringDecoder.Get2(961487082 ^ 961441474));
                    translated = translated.Replace(StringResources.StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1608473840), StringResources.StringDecoder.Get2(788054975 ^ 787599107));
                    break;
                case DocTypes.ReturnFactor:
                    translated = translated.Replace(StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764672420), StringResources.StringDecoder.Get2(-1042894586 ^ -1042809438));
                    translated = translated.Replace(StringResources.StringDecoder.Get2(1527906438 ^ 1527991610), StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586364199));
                    translated = translated.Replace(StringResources.StringDecoder.Get2(720940510 ^ 720478530), StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1074889116));
                    break;
                case DocTypes.BackFactor:
                    translated = translated.Replace(StringResources.StringDecoder.Get2(781149436 ^ 781069856), StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866465107));
                    translated = translated.Replace(StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 16481780), StringResources.StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1608473744));
                    break;
                case DocTypes.PreSellFactor:
                    // Throws away the template fetched above and uses the whole sub-header
                    // instead, so a pre-sell header equals its sub-header.
                    translated = BuildDocumentSubHeader();
                    break;
                case DocTypes.BuyFactor:
                    break;
            }
            return translated;
        }
        /// <summary>
        /// Follows the same pattern as BuildDocumentHeader but starts from a different template.
        /// Buy documents get it unchanged, and pre-sell documents get two replacements instead of
        /// being redirected.
        /// </summary>
        private string BuildDocumentSubHeader()
        {
            string translated = StringResources.StringDecoder.Get2(-2101873943 ^ -2101411851);
            switch (documentType)
            {
                case DocTypes.SellFactor:
                    translated = translated.Replace(StringResources.StringDecoder.Get2(-914008597 ^ -914088137), StringResources.StringDecoder.Get2(1061460707 ^ 1061540273));
                    translated = translated.Replace(StringResources.StringDecoder.Get2(-1423258344 << 6 ^ -893759460), StringResources.StringDecoder.Get2(-360762021 ^ -361356439));
                    break;
                case DocTypes.ReturnFactor:
                    // Return and back documents replace the same search text, fetched with key
                    // 595484, but each puts a different text in its place.
                    translated = translated.Replace(StringResources.StringDecoder.Get2(595484), StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764672988));
                    break;
                case DocTypes.BackFactor:
                    translated = translated.Replace(StringResources.StringDecoder.Get2(595484), StringResources.StringDecoder.Get2(-1436383079 ^ -1436301909));
                    break;
                case DocTypes.PreSellFactor:
                    translated = translated.Replace(StringResources.StringDecoder.Get2(333886091 ^ 333969495), StringResources.StringDecoder.Get2(961487082 ^ 961440696));
                    translated = translated.Replace(StringResources.StringDecoder.Get2(788054975 ^ 787600803), StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -24557981));
                    break;
                case DocTypes.BuyFactor:
                    break;
            }
            return translated;
        }
        /// <summary>
        /// With a selection, finds the payment column by comparing each header text with two
        /// resource strings and keeps the first match. It enables every command, then may turn
        /// store exit off again. With no selection, every command, store exit included, is
        /// disabled.
        /// </summary>
        private void UpdateButtonStates(object sender, EventArgs e)
        {
            if (factorListView.SelectedItems.Count > 0)
            {
                // Stays -1 when no header matches. The cell check below is then skipped, and store
                // exit stays enabled unless the edition or kind check turns it off.
                int PaymentDocIndex = -1;
                for (int i = 0; i < factorListView.Columns.Count; i++)
                {
                    if (factorListView.Columns[i].Text == StringResources.StringDecoder.Get2(-1111184737 ^ -1111357929) || factorListView.Columns[i].Text == StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481973438))
                    {
                        PaymentDocIndex = i;
                        break;
                    }
                }
                // A chained assignment gives every button in the chain the same value. These three
                // lines together enable all the commands at once.
                deleteButton.Enabled = editButton.Enabled = printSlipButton.Enabled = copyButton.Enabled = smsButton.Enabled = true;
                settleButton.Enabled = starButton.Enabled = expenseButton.Enabled = printOfficialButton.Enabled = true;
                PrintButton.Enabled = deleteSheetButton.Enabled = profitButton.Enabled = storeExitButton.Enabled = postPrintButton.Enabled = true;
                // Store exit is off for the Factor, Asset and Taxpayer editions and for pre-sell
                // lists in any edition. The return skips the payment-cell check.
                if (AppConfiguration.SelectedSoftware == Constants.Softwares.Factor || AppConfiguration.SelectedSoftware == Constants.Softwares.Asset || AppConfiguration.SelectedSoftware == Constants.Softwares.Taxpayer || documentType == DocTypes.PreSellFactor)
                {
                    storeExitButton.Enabled = false;
                    return;
                }
                // Only the first selected row is examined, even when several are selected. If its
                // payment cell holds either of two resource values, store exit is disabled.
                if (PaymentDocIndex >= 0 && (factorListView.SelectedItems[0].SubItems[PaymentDocIndex].Text == StringResources.StringDecoder.Get2(-317707171 ^ -317364177) || factorListView.SelectedItems[0].SubItems[PaymentDocIndex].Text == StringResources.StringDecoder.Get2(-804649988 >> 5 ^ -24832959)))
                {
                    storeExitButton.Enabled = false;
                    return;
                }
            }
            else
            {
                deleteButton.Enabled = editButton.Enabled = printSlipButton.Enabled = copyButton.Enabled = smsButton.Enabled = false;
                settleButton.Enabled = starButton.Enabled = expenseButton.Enabled = printOfficialButton.Enabled = false;
                PrintButton.Enabled = deleteSheetButton.Enabled = profitButton.Enabled = storeExitButton.Enabled = postPrintButton.Enabled = false;
            }
        }

        /// <summary>
        /// The first column click creates a comparer for that column. Later clicks pass the new
        /// column to the same comparer through UpdateComparer, so any state it keeps carries over
        /// from click to click.
        /// </summary>
        private void SortListByColumn(object sender, ColumnClickEventArgs e)
        {
            if (factorListView.ListViewItemSorter == null)
            {
                factorListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            else
            {
                ((ListViewItemComparer)factorListView.ListViewItemSorter).UpdateComparer(e.Column);
            }
            // Changing the comparer's column through UpdateComparer does not reorder the items, so
            // Sort is called explicitly after either branch.
            factorListView.Sort();
        }

        /// <summary>
        /// Skips live filtering when SearchCount is positive and fewer than the loaded item count.
        /// With SearchCount 500, 800 loaded items are not filtered but 300 are. A SearchCount of 0
        /// or less always filters.
        /// </summary>
        private void RefreshListIfWithinLimit(object sender, EventArgs e)
        {
            if (Utils.DisplayData.SearchCount > 0 && LoadedItems.Count > Utils.DisplayData.SearchCount)
            {
                return;
            }
            FilterFactorItems();
        }

        /// <summary>
        /// Reloads the full list through LoadItems rather than filtering, because an empty search
        /// text is wanted to show every item.
        /// </summary>
        private void ClearSearchText(object sender, EventArgs e)
        {
            searchTextBox.Text = "";
            LoadItems();
        }

        /// <summary>
        /// Stops silently when HasAccess reports no Add right. It passes 0 as the id, where edit
        /// and copy pass the selected row's id. The default branch covers back documents and any
        /// other kind.
        /// </summary>
        private void AddDocument(object sender, EventArgs e)
        {
            if (!currentAccess.HasAccess(AccessRules.Add, true))
            {
                return;
            }
            Form form;
            switch (documentType)
            {
                case DocTypes.BuyFactor:
                    form = new BuyAddForm(0, StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866925579));
                    break;
                case DocTypes.SellFactor:
                    form = new SellAddForm(0, StringResources.StringDecoder.Get2(1156651636 ^ 1157193246));
                    break;
                case DocTypes.ReturnFactor:
                    form = new ReturnAddForm(0, StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1585771877));
                    break;
                case DocTypes.PreSellFactor:
                    form = new PreSellAddForm(0, StringResources.StringDecoder.Get2(-125180007 ^ -125721613));
                    break;
                default:
                    form = new BackAddForm(0, StringResources.StringDecoder.Get2(1655987254 ^ 1656494172));
                    break;
            }
            // Reloads only on OK, so a cancelled dialog leaves the list and the current selection
            // as they were.
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadItems();
            }
        }

        /// <summary>
        /// Reads SelectedItems[0] without checking the count, so it relies on a selection existing.
        /// The shortcut handler checks the count first, and UpdateButtonStates disables the edit
        /// button when nothing is selected. The cast throws if a Tag is not a boxed int.
        /// </summary>
        private void EditDocument(object sender, EventArgs e)
        {
            if (!currentAccess.HasAccess(AccessRules.Edit, true))
            {
                return;
            }
            int FactorID = (int)factorListView.SelectedItems[0].Tag;
            Form form;
            switch (documentType)
            {
                case DocTypes.BuyFactor:
                    // The resource string passed to each form differs from the one used for the
                    // same kind in add and copy.
                    form = new BuyAddForm(FactorID, StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -851165324));
                    break;
                case DocTypes.SellFactor:
                    form = new SellAddForm(FactorID, StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 55459918));
                    break;
                case DocTypes.ReturnFactor:
                    form = new ReturnAddForm(FactorID, StringResources.StringDecoder.Get2(-1569888118 ^ -1570427650));
                    break;
                case DocTypes.PreSellFactor:
                    form = new PreSellAddForm(FactorID, StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828490527));
                    break;
                default:
                    form = new BackAddForm(FactorID, StringResources.StringDecoder.Get2(1922056601 ^ 1922565613));
                    break;
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadItems();
            }
        }

        /// <summary>
        /// After a Yes answer, opens the connection once and processes every selected row in turn.
        /// It closes the connection and reloads the list only after the loop.
        /// </summary>
        private void DeleteSelectedDocuments(object sender, EventArgs e)
        {
            if (!currentAccess.HasAccess(AccessRules.Delete, true))
            {
                return;
            }
            if (MessageBoxFa.Show(StringResources.StringDecoder.Get2(537376840 ^ 537093504), StringResources.StringDecoder.Get2(-1042894586 ^ -1042888358), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                for (int i = 0; i < factorListView.SelectedItems.Count; i++)
                {
                    int FactorID = (int)factorListView.SelectedItems[i].Tag;
                    // Runs before that id's delete commands, so the document's rows still exist
                    // while it works.
                    SyncFactorPatterns(FactorID);
                    // Builds the SQL by joining resource text with the table Factor_Item, the
                    // column Factor_Id and the numeric id. Item rows are removed before the
                    // document row on the next line.
                    DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(-1121950504 ^ -1121747098) + "Factor_Item" + StringResources.StringDecoder.Get2(340096699 ^ 340159107) + "Factor_Id" + StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764528064) + FactorID.ToString());
                    DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(-988135319 ^ -988193833) + "Factor" + StringResources.StringDecoder.Get2(-583855799 ^ -583399539) + "Id" + StringResources.StringDecoder.Get2(-1218831053 ^ -1218896909) + FactorID.ToString());
                    // The extra delete runs only outside the Factor edition, and only for sell and
                    // back lists. It uses a different command for each of the two.
                    if (AppConfiguration.SelectedSoftware != Constants.Softwares.Factor)
                    {
                        if (documentType == DocTypes.SellFactor)
                        {
                            DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(-434801405 ^ -434347031) + FactorID.ToString());
                        }
                        else if (documentType == DocTypes.BackFactor)
                        {
                            DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(1555794134 ^ 1555210160) + FactorID.ToString());
                        }
                    }
                }
                DatabaseHelper.MainConnection.Close();
                LoadItems();
            }
        }

        /// <summary>
        /// Opens the print form in mode 1 for the first selected document. PrintDocumentCopy uses
        /// mode 2 and PrintDocumentAlternate uses mode 3.
        /// </summary>
        private void PrintDocument(object sender, EventArgs e)
        {
            new FactorPrintForm((int)factorListView.SelectedItems[0].Tag, 1, documentType).ShowDialog();
        }

        private void SetDatesFromPeriod(object sender, EventArgs e)
        {
            // Index 0 leaves both pickers untouched. Any other index starts both dates at today
            // and lets Utils.SetDates shift them for that period.
            if (datePeriodComboBox.SelectedIndex > 0)
            {
                DateTime? dateFrom = DateTime.Today, dateTo = DateTime.Today;
                Utils.SetDates(datePeriodComboBox.SelectedIndex, ref dateFrom, ref dateTo);
                FromDatePicker.Value = dateFrom;
                ToDatePicker.Value = dateTo;
            }
        }

        private void PrintDocumentCopy(object sender, EventArgs e)
        {
            new FactorPrintForm((int)factorListView.SelectedItems[0].Tag, 2, documentType).ShowDialog();
        }

        private void OpenPrintSettings(object sender, EventArgs e)
        {
            new EasyFactor.Setting.PrintSettingForm().ShowDialog();
        }

        /// <summary>
        /// Works in two separate stages. The first handles keys that need no selection, and the
        /// second runs only while rows are selected, which protects the handlers that read
        /// SelectedItems[0]. The two stages share no key, so at most one action runs per key press.
        /// </summary>
        private void HandleShortcutKeys(object sender, KeyEventArgs e)
        {
            // F5 clears the search box and reloads, the same work ClearSearchText does.
            if (e.KeyCode == Keys.F5)
            {
                searchTextBox.Text = "";
                LoadItems();
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                AddDocument(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.S && accountsButton.Enabled)
            {
                // Ctrl+S opens print settings only while accountsButton is enabled. Otherwise the
                // key is ignored.
                OpenPrintSettings(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                searchTextBox.Focus();
            }
            if (factorListView.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E)
                {
                    EditDocument(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    DeleteSelectedDocuments(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.P)
                {
                    PrintDocument(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Q)
                {
                    PrintDocumentCopy(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.R)
                {
                    PrintDocumentAlternate(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.O)
                {
                    // Ctrl+O works everywhere except the Factor and Taxpayer editions.
                    if (AppConfiguration.SelectedSoftware != Constants.Softwares.Factor && AppConfiguration.SelectedSoftware != Constants.Softwares.Taxpayer)
                    {
                        OnPlaceholderClick(sender, e);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    CopyDocument(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.M)
                {
                    OnSendSmsClick(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.T)
                {
                    // The kind is checked before the edition. In pre-sell lists Ctrl+T calls
                    // OnDeleteFactorClick in any edition. Other kinds reach ReservedShortcutAction
                    // only in the AccountingPlus and AS editions.
                    if (documentType == DocTypes.PreSellFactor)
                    {
                        OnDeleteFactorClick(sender, e);
                    }
                    else if (AppConfiguration.SelectedSoftware == Constants.Softwares.AccountingPlus || AppConfiguration.SelectedSoftware == Constants.Softwares.AS)
                    {
                        ReservedShortcutAction(sender, e);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.G)
                {
                    if (documentType == DocTypes.SellFactor)
                    {
                        OnSellFactorToolClick(sender, e);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.V && postPrintButton.Visible)
                {
                    // Ctrl+V works only while postPrintButton is visible, and then only in sell
                    // lists.
                    if (documentType == DocTypes.SellFactor)
                    {
                        OnDeliveryClick(sender, e);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.Y && documentType != DocTypes.PreSellFactor)
                {
                    // Ctrl+Y works for every kind except pre-sell.
                    OnConvertDetailsClick(sender, e);
                }
            }
        }

        /// <summary>
        /// Has an empty body, so Ctrl+T does nothing in the AccountingPlus and AS editions.
        /// </summary>
        private void ReservedShortcutAction(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the print form in mode 3 for the first selected document, in the same way the
        /// other two print handlers do.
        /// </summary>
        private void PrintDocumentAlternate(object sender, EventArgs e)
        {
            new FactorPrintForm((int)factorListView.SelectedItems[0].Tag, 3, documentType).ShowDialog();
        }
        /// <summary>
        /// Checks Add access, as AddDocument does, rather than Edit access. It passes the selected
        /// row's id along with a resource string for each kind that differs from both add and edit.
        /// The list reloads only on OK.
        /// </summary>
        private void CopyDocument(object sender, EventArgs e)
        {
            if (!currentAccess.HasAccess(AccessRules.Add, true))
            {
                return;
            }
            int FactorID = (int)factorListView.SelectedItems[0].Tag;
            Form form;
            switch (documentType)
            {
                case DocTypes.BuyFactor:
                    form = new BuyAddForm(FactorID, StringResources.StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866361755));
                    break;
                case DocTypes.SellFactor:
                    form = new SellAddForm(FactorID, StringResources.StringDecoder.Get2(-832897196 >> 5 ^ -25883136));
                    break;
                case DocTypes.ReturnFactor:
                    form = new ReturnAddForm(FactorID, StringResources.StringDecoder.Get2(-303464120 ^ -303146830));
                    break;
                case DocTypes.PreSellFactor:
                    form = new PreSellAddForm(FactorID, StringResources.StringDecoder.Get2(1775675355 >> 2 ^ 443707404));
                    break;
                default:
                    form = new BackAddForm(FactorID, StringResources.StringDecoder.Get2(-1111184737 ^ -1111264411));
                    break;
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadItems();
            }
        }
    }
}
