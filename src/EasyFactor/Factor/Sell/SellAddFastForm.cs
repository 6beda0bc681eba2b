/*
 * Records a quick sale invoice. SaveFactor checks the item list, the form validator and a future
 * date. It then writes one Factor header row and one Factor_Item row per list entry over the
 * shared DatabaseHelper.MainConnection, giving each new row the current highest Id plus one. Both
 * save buttons go through SaveFactor, and the save-and-print handler detects a successful save by
 * watching SavedFactorNo change before it prints the invoice HTML through a browser control. After
 * a save, ResetForm clears the entry controls, draws the next invoice number and rebuilds the menu
 * of year, month and today totals through LoadOtherFactorsMenu.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using Setup;
using DataAccess;
using SalesSupport;
using Constants = ValdaLor.Classes.Constants;

namespace EasyFactor.Factor
{
    /// <summary>
    /// این فرم به منظور ثبت سریع فاکتورهای فروش می باشد
    /// </summary>
    
    public partial class SellAddFastForm : LocalForm
    {
        #region Methods (2)

        // Private Methods (2) 

        private void SaveFactor()
        {

            // An empty item list stops the save before any database work, so SavedFactorNo keeps
            // its old value.
            if (ItemsListView.Items.Count <= 0)
            {
                MessageBoxFa.Show("هیچ کالایی در فاکتور وجود ندارد", "خطا در ثبت فاکتور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            if (!FormValidator.Validate()) return;

            // A date after today needs an explicit Yes; answering No returns with nothing written.
            if (FactorDatePicker.Value > System.DateTime.Today)
                if (MessageBoxFa.Show("تاریخ وارد شده در آینده می باشد" + Environment.NewLine + "آیا اطمینان دارید؟", "ثبت تاریخ آینده", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.No)
                    return;

            string strSql;
            // The connection opened here stays open across number generation, the header insert
            // and every item insert until it is closed after the item loop.
            Utils.OpenConnection();

            // The invoice number is drawn again at save time, replacing the one ResetForm
            // displayed, so the stored code reflects the table at the moment of writing.
            FactorNumberTextBox.Text = DatabaseHelper.GenerateFactorNumber("Factor", "Id", "UserDate", "FactorCode", Constants.FactorPatterns.Sell);

            // Customer maps combo index 0 to 0 and any later index n to n+1; for example, index 2
            // gives 3.
            int No_R = 0, Customer = 0;
            if (CustomerTypeComboBox.SelectedIndex > 0)
                Customer = CustomerTypeComboBox.SelectedIndex + 1;

            int No_Customer = -1;
            string Name_Customer = "";

            #region New Code For Contarct
            // Only outside the Factor, Taxpayer and Asset software does index 1 read the selected
            // PatternOption's Id and Title. An Id of 0 sets Customer to 1 instead of the 2 that
            // index 1 gave above. Otherwise No_Customer stays -1 and the name stays empty.
            if ((AppConfiguration.SelectedSoftware != Constants.Softwares.Factor) &&
                (AppConfiguration.SelectedSoftware != Constants.Softwares.Taxpayer) &&
                (AppConfiguration.SelectedSoftware != Constants.Softwares.Asset))
            {
                if (CustomerTypeComboBox.SelectedIndex == 1)
                {
                    PatternOption n = (PatternOption)CustomerComboBox.SelectedItem;
                    No_Customer = n.Id;
                    Name_Customer = n.Title;
                    if (n.Id == 0)
                    {
                        Customer = 1;
                    }
                }
            }
            #endregion

            // The header Id is the highest existing Id plus one. On an empty table ExecuteScalar
            // yields null, the unboxing cast throws, the catch leaves 0, and the first invoice
            // gets Id 1.
            try
            {
                No_R = (int)DatabaseHelper.ExecuteScalarQuery("SELECT TOP 1 [Id] FROM [Factor] ORDER BY [Id] DESC");
            }
            catch { }
            No_R += 1;

            // The zero-based display setting is stored one-based.
            int BillType = Utils.DisplayData.BillType + 1;

            int BillPattern = 1;
            // Display values 0 to 3 map to 1, 4, 5 and 6; any other value keeps the default of 1.
            switch (Utils.DisplayData.BillPattern)
            {
                case 0:
                    BillPattern = 1;
                    break;
                case 1:
                    BillPattern = 4;
                    break;
                case 2:
                    BillPattern = 5;
                    break;
                case 3:
                    BillPattern = 6;
                    break;
            }

            // With BillPayEnable set, the whole TotalPrice goes to Cash when BillPay is 0 and to
            // Cheque for any other value; otherwise both stay 0.
            double Cash = 0, Cheque = 0;
            if (Utils.DisplayData.BillPayEnable)
                if (Utils.DisplayData.BillPay == 0)
                    Cash = TotalPrice;
                else Cheque = TotalPrice;

            // DocType is written as the literal 1 in both statements, the same value
            // LoadOtherFactorsMenu filters on.
            strSql = "INSERT INTO [Factor] ( [Id], [FactorCode], [MoshtariId], [MoshtariName], [UserDate], [Free_Tas], [Tax_Ent], [Moshtari_Mali], [Comment], [User_Ident], [Type], [BedAmount], [BesAmount], [MainButton], [DocType] ) VALUES ( @No, @H13, @30X, @12H, @5rh, @댩, @dHD, @89x, @Pattern, @m2M, @fg3, @Cash, @Cheque, @Kog, 1 )";

            if ((AppConfiguration.SelectedSoftware != Constants.Softwares.Factor) &&
               (AppConfiguration.SelectedSoftware != Constants.Softwares.Taxpayer) &&
               (AppConfiguration.SelectedSoftware != Constants.Softwares.Asset))
            {
                // This longer statement inserts PosType, PosTypeId and PosTypeTitle between
                // Comment and User_Ident.
                strSql = "INSERT INTO [Factor] ( [Id], [FactorCode], [MoshtariId], [MoshtariName], [UserDate], [Free_Tas], [Tax_Ent], [Moshtari_Mali], [Comment], [PosType], [PosTypeId], [PosTypeTitle], [User_Ident], [Type], [BedAmount], [BesAmount], [MainButton], [DocType] ) VALUES ( @No, @H13, @30X, @12H, @5rh, @댩, @dHD, @89x, @Pattern, @eY8, @enM, @T_No, @m2M, @fg3, @Cash, @Cheque, @Kog, 1 )";
            }

            OleDbCommand Command = new OleDbCommand(strSql, DatabaseHelper.MainConnection);
            // OleDb binds parameters by position, not by name, so the AddWithValue calls must
            // follow the order of the placeholders in strSql.
            Command.Parameters.AddWithValue("@No", No_R);
            Command.Parameters.AddWithValue("@H13", FactorNumberTextBox.Text);
            // PatternComboBox's SelectedIndex indexes PatternOptions directly, so the combo
            // entries must line up one-to-one with that list.
            Command.Parameters.AddWithValue("@30X", PatternOptions[PatternComboBox.SelectedIndex].Id);
            Command.Parameters.AddWithValue("@12H", PatternOptions[PatternComboBox.SelectedIndex].Title);
            Command.Parameters.AddWithValue("@5rh", FactorDatePicker.Value);
            // double.Parse throws a FormatException on non-numeric text, and that happens after
            // the connection has been opened but before the header insert runs.
            Command.Parameters.AddWithValue("@댩", double.Parse(DiscountTextBox.Text));
            Command.Parameters.AddWithValue("@dHD", double.Parse(TaxTextBox.Text));
            Command.Parameters.AddWithValue("@89x", TotalPrice);
            Command.Parameters.AddWithValue("@Pattern", DescriptionTextBox.Text);

            // This repeats the condition that chose the longer statement, so the three extra
            // values are added exactly when their placeholders exist and land between the comment
            // and the user id.
            if ((AppConfiguration.SelectedSoftware != Constants.Softwares.Factor) &&
                (AppConfiguration.SelectedSoftware != Constants.Softwares.Taxpayer) &&
                (AppConfiguration.SelectedSoftware != Constants.Softwares.Asset))
            {
                Command.Parameters.AddWithValue("@eY8", Customer);
                Command.Parameters.AddWithValue("@enM", No_Customer);
                Command.Parameters.AddWithValue("@T_No", Name_Customer);
            }

            Command.Parameters.AddWithValue("@m2M", User.CurrentUser.ID);
            Command.Parameters.AddWithValue("@fg3", BillType);
            Command.Parameters.AddWithValue("@Cash", Cash);
            Command.Parameters.AddWithValue("@Cheque", Cheque);
            Command.Parameters.AddWithValue("@Kog", BillPattern);
            Command.ExecuteNonQuery();

            // SavedFactorNo is set once the header row exists; SavePrintButton_Click compares it
            // with its earlier value to decide whether to print.
            SavedFactorNo = No_R;

            OnFactorInserted();

            // Item Ids follow the same rule of highest plus one, starting from 0 when the table is
            // empty.
            strSql = "SELECT TOP 1 [Id] FROM [Factor_Item] ORDER BY [Id] DESC";
            Command = new OleDbCommand(strSql, DatabaseHelper.MainConnection);

            int No_d67 = 0;
            try
            {
                No_d67 = (int)Command.ExecuteScalar();
            }
            catch { }

            // Example: if the last Factor_Item Id is 57 and the list has three rows, the rows get
            // Ids 58, 59 and 60, and all of them carry Factor_Id No_R.
            for (int i = 0; i < ItemsListView.Items.Count; i++)
            {
                No_d67 += 1;

                strSql = "INSERT INTO [Factor_Item] ([Id], [Factor_Id], [Item_Id], [I_Title], [I_EnterCount], [I_ScaleCount], [SalePrice], [Vahed], [SaleMali]) VALUES (@No, @fZ3, @Yqk, @6Xu, @nHo, @vYe, @D1l, @xSj, @d1c)";
                Command = new OleDbCommand(strSql, DatabaseHelper.MainConnection);
                Command.Parameters.AddWithValue("@No", No_d67);
                Command.Parameters.AddWithValue("@fZ3", No_R);
                // Each row's Tag holds the item id as text. Sub-items 1, 3, 4, 6, 9 and 7 supply
                // the title, the two counts, the sale price, the unit text and the SaleMali value;
                // every numeric column must parse as a double.
                Command.Parameters.AddWithValue("@Yqk", int.Parse(ItemsListView.Items[i].Tag.ToString()));
                Command.Parameters.AddWithValue("@6Xu", ItemsListView.Items[i].SubItems[1].Text);
                Command.Parameters.AddWithValue("@nHo", double.Parse(ItemsListView.Items[i].SubItems[3].Text));
                Command.Parameters.AddWithValue("@vYe", double.Parse(ItemsListView.Items[i].SubItems[4].Text));
                Command.Parameters.AddWithValue("@D1l", double.Parse(ItemsListView.Items[i].SubItems[6].Text));
                Command.Parameters.AddWithValue("@xSj", ItemsListView.Items[i].SubItems[9].Text);
                Command.Parameters.AddWithValue("@d1c", double.Parse(ItemsListView.Items[i].SubItems[7].Text));
                Command.ExecuteNonQuery();
                System.Threading.Thread.Sleep(10);
            }
            // The connection is closed before Pattern.UpdateNumber and ProcessSavedFactor run, and
            // ResetForm reopens it to draw the next number.
            DatabaseHelper.MainConnection.Close();

            // The sell pattern's numbering advances only after the header and every item row have
            // been written.
            Pattern.UpdateNumber(Constants.FactorPatterns.Sell);

            ProcessSavedFactor(No_R);

            MessageBoxFa.Show("فاکتور فروش شما با موفقیت ثبت شد", "ثبت فاکتور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            // ResetForm clears the entry controls and shows the next invoice number for the
            // following sale.
            ResetForm();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveFactor();
        }

        private void SavePrintButton_Click(object sender, EventArgs e)
        {
            // Example: if saved is 41 and the save succeeds, SavedFactorNo becomes 42 and printing
            // goes ahead. Any early return in SaveFactor leaves it at 41, and nothing is printed.
            int saved = SavedFactorNo;
            SaveFactor();
            if (SavedFactorNo == saved)
                return;

            // The template combo is zero-based, while FactorPrintForm receives a one-based
            // template number.
            FactorPrintForm FactorPrint = new FactorPrintForm(SavedFactorNo, PrintTemplateComboBox.SelectedIndex + 1, DocTypes.SellFactor);
            string intPrint = FactorPrint.PrintMethod();
            // Navigating to about:blank gives the browser a document that OpenNew and Write can
            // fill with the HTML returned by PrintMethod before Print is called.
            PrintBrowser.Navigate("about:blank");
            PrintBrowser.Document.OpenNew(false);
            PrintBrowser.Document.Write(intPrint);
            PrintBrowser.Refresh();
            PrintBrowser.Print();
        }
        #endregion Methods 

        private void LoadOtherFactorsMenu()
        {
            // All five items are hidden first, so only items matched by a returned row become
            // visible again.
            YearFactorsMenuItem.Enabled = YearFactorsMenuItem.Visible = false;
            MonthFactorsMenuItem.Enabled = MonthFactorsMenuItem.Visible = false;
            TodayFactorsMenuItem.Enabled = TodayFactorsMenuItem.Visible = false;
            TempFactorsMenuItem.Enabled = TempFactorsMenuItem.Visible = false;
            PreFactorsMenuItem.Enabled = PreFactorsMenuItem.Visible = false;

            int i = 1;
            DateTime? yearFrom = null, monthFrom = null, to = null;
            // SetDates with codes 4 and 3 fills yearFrom and monthFrom, which start the first two
            // sums.
            Utils.SetDates(4, ref yearFrom, ref to);
            Utils.SetDates(3, ref monthFrom, ref to);
            // Each UNION ALL part sums Moshtari_Mali of DocType 1 invoices dated on or after its
            // start date, and Nz turns the null sum over no rows into 0. The positional
            // placeholders are filled in the order year start, month start, today.
            OleDbCommand otherCommand = new OleDbCommand("SELECT 1, Nz(SUM(Moshtari_Mali), 0) FROM [Factor] WHERE DocType = 1 AND UserDate >= ? UNION ALL SELECT 2, Nz(SUM(Moshtari_Mali), 0) FROM [Factor] WHERE DocType = 1 AND UserDate >= ? UNION ALL SELECT 3, Nz(SUM(Moshtari_Mali), 0) FROM [Factor] WHERE DocType = 1 AND UserDate >= ?", DatabaseHelper.MainConnection);
            foreach (DateTime? from in new[] { yearFrom, monthFrom, DateTime.Today })
                otherCommand.Parameters.AddWithValue("?", from.Value);
            OleDbDataReader dr = otherCommand.ExecuteReader();
            // The counter i pairs the nth row read with the nth menu item, so the rows must arrive
            // in the order of their SELECT parts.
            while (dr.Read())
            {
                switch (i)
                {
                    case 1:
                        YearFactorsMenuItem.Enabled = YearFactorsMenuItem.Visible = true;
                        // Tag takes the literal 1, 2 or 3 from the row's first column.
                        YearFactorsMenuItem.Tag = dr[0].ToString();
                        YearFactorsMenuItem.Text = "سایر فاکتورهای سال جاری (" + Utils.ToNumberStringList(double.Parse(dr[1].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;

                    case 2:
                        MonthFactorsMenuItem.Enabled = MonthFactorsMenuItem.Visible = true;
                        MonthFactorsMenuItem.Tag = dr[0].ToString();
                        MonthFactorsMenuItem.Text = "سایر فاکتورهای این ماه (" + Utils.ToNumberStringList(double.Parse(dr[1].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;

                    case 3:
                        TodayFactorsMenuItem.Enabled = TodayFactorsMenuItem.Visible = true;
                        TodayFactorsMenuItem.Tag = dr[0].ToString();
                        TodayFactorsMenuItem.Text = "سایر فاکتورهای امروز (" + Utils.ToNumberStringList(double.Parse(dr[1].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;

                    case 4:
                        TempFactorsMenuItem.Enabled = TempFactorsMenuItem.Visible = true;
                        TempFactorsMenuItem.Tag = dr[0].ToString();
                        TempFactorsMenuItem.Text = "فاکتورهای موقت (" + Utils.ToNumberStringList(double.Parse(dr[1].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                    case 5:
                        PreFactorsMenuItem.Enabled = PreFactorsMenuItem.Visible = true;
                        PreFactorsMenuItem.Tag = dr[0].ToString();
                        PreFactorsMenuItem.Text = "فاکتورهای پیش فروش (" + Utils.ToNumberStringList(double.Parse(dr[1].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                }
                i += 1;
            }
            dr.Close();
        }

        private void ResetForm()
        {
            FactorDatePicker.Value = System.DateTime.Today;
            SaleTypeLabel.Text = "فروش نقدی";
            BarcodeTextBox.Text = DescriptionTextBox.Text = ProductCodeComboBox.Text = ProductNameComboBox.Text = ItemDescriptionTextBox.Text = UnitTextBox.Text = "";
            QuantityTextBox.Text = UnitPriceTextBox.Text = ItemDiscountTextBox.Text
                = DiscountTextBox.Text = ItemTaxTextBox.Text = ItemTotalTextBox.Text = PaidTextBox.Text = RemainTextBox.Text = ChangeTextBox.Text = TaxTextBox.Text = "0";

            ItemsListView.Items.Clear();

            TotalLabel.Text = Utils.ToNumberStringList(0d, true) + " " + CurrencyLabel.Currency;
            this.Text = "فاکتور ساده ی فروش";

            InfoLabel.Text = "";

            // The running totals return to zero so the next invoice starts from an empty list.
            TotalPrice = SubtotalPrice = 0;

            PatternComboBox.SelectedIndex = 0;
            // Focus goes to the input of whichever search mode is selected, ready for the next
            // item.
            if (SearchByCodeRadio.Checked) ProductCodeComboBox.Focus();
            else if (SearchByNameRadio.Checked) ProductNameComboBox.Focus();
            else if (SearchByBarcodeRadio.Checked) BarcodeTextBox.Focus();

            EditItemButton.Enabled = DeleteItemButton.Enabled = false;
            MoveUpButton.Enabled = MoveDownButton.Enabled = MoveFirstButton.Enabled = MoveLastButton.Enabled = false;

            PaymentsListView.Items.Clear();
            PaymentsTotalLabel.Text = "0 " + CurrencyLabel.Currency;
            PaymentsRemainLabel.Text = "0 " + CurrencyLabel.Currency;
            PaymentsCountLabel.Text = PaymentsListView.Items.Count.ToString();
            DeleteItemButton.Enabled = false;

            // The connection is opened for both the number generation and the menu query and is
            // closed after both finish.
            Utils.OpenConnection();
            FactorNumberTextBox.Text = DatabaseHelper.GenerateFactorNumber("Factor", "Id", "UserDate", "FactorCode", Constants.FactorPatterns.Sell);

            LoadOtherFactorsMenu();

            DatabaseHelper.MainConnection.Close();

            // Column auto-sizing runs for every AutoSizeList setting except 2.
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(ItemsListView);
        }
    }
}
