/*
 * Saves a sales invoice from this dialog into the OleDb database, after checking it and asking the
 * user to confirm a few cases. The OK handler first runs these checks, including the
 * Validator_OnValidate rules for each field. It then inserts a new Factor header when factorId is
 * 0, or updates the existing row otherwise. After that it writes every list-view row as a
 * Factor_Item row tied to factorId, closes the shared connection, and closes the form. For new
 * invoices it also advances the numbering pattern and may send an automatic SMS to the customer.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Classes;
using Newtonsoft.Json;
using PosInterface;
using DataAccess;
using Setup;
using SalesSupport;
using Constants = ValdaLor.Classes.Constants;
// ReSharper disable All


namespace EasyFactor.Factor
{
    public partial class SellAddForm : LocalForm
    {


        //--------------------------------------------------------------------------


        private void OkButton_Click(object sender, EventArgs e)
        {
            if (itemsListView.Items.Count == 0)
            {
                MessageBoxFa.Show("هیچ کالایی برای فروش ثبت نشده است.", "عدم فرم پر", MessageBoxFaButtons.OK,
                    MessageBoxFaIcon.Information);
                return;
            }
            if (!validator.Validate())
            {
                return;
            }
            // Asks before saving when the trimmed invoice code already exists in Factor; factorId
            // is passed along with the Id column to RecordExists. Answering No aborts without
            // touching the database.
            if (DatabaseHelper.RecordExists("Factor", "FactorCode", factorCodeTextBox.Text.Trim(), "Id", factorId) &&
                MessageBoxFa.Show("شماره فاکتور انتخاب شده قبلا ثبت گردیده است.آیا برای ذخیره تغییر داده شود؟", "عدم فرم پر",
                    MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.No)
                return;

            // A date after today is allowed, but only after the user confirms it.
            if (factorDatePicker.Value > DateTime.Today && MessageBoxFa.Show("تاریخ انتخاب شده بزرگ تر از تاریخ جاری است.آیا میخواهید قبض ثبت شود.", "عدم فرم پر",
                    MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.No)
                return;
            string query;
            OleDbCommand cmd;
            int factornumber = 0;
            // The shared connection opened here is used by every command below and is closed only
            // after the item loop.
            Utils.OpenConnection();
            int cuid = 0;
            // cuid encodes the payment type from the combo index: index 0 gives 0, and any higher
            // index gives index + 1, so index 1 gives 2 and index 2 gives 3.
            if (payTypeComboBox.SelectedIndex > 0)
                cuid = payTypeComboBox.SelectedIndex + 1;

            int BankId = -1; string BankTitle = "";
            // The bank choice is only read when the payment type index is 1 and the software is
            // neither Factor nor Taxpayer. If that bank item has Id 0, cuid is forced to 1.
            if (AppConfiguration.SelectedSoftware != Constants.Softwares.Factor && AppConfiguration.SelectedSoftware != Constants.Softwares.Taxpayer && payTypeComboBox.SelectedIndex == 1)
            {
                CustomerItem sel = (CustomerItem)bankComboBox.SelectedItem;
                BankId = sel.Id;
                BankTitle = sel.Title;
                if (sel.Id == 0) cuid = 1;
            }

            bool newEditMode = false;
            bool changeCounterNumber = false;
            // A factorId of 0 marks an invoice not yet stored; only this branch advances the
            // pattern counter and triggers the SMS after closing.
            if (factorId == 0)
            {
                newEditMode = true;
                changeCounterNumber = true;
                // On an empty table Max(Id) returns no number, so the cast throws and is
                // swallowed, leaving 0. The provisional Factor_Number then becomes 1.
                try { factornumber = (int)DatabaseHelper.ExecuteScalarQuery("SELECT Max(Id) From Factor "); }
                catch { }
                factornumber++;
                // The stored Type is the display bill type shifted up by one, so bill type 0 is
                // saved as 1.
                int billType = Utils.DisplayData.BillType + 1;
                int mainButton = 1;
                // Maps bill pattern 0, 1, 2 and 3 to MainButton 1, 4, 5 and 6; any other pattern
                // keeps the default of 1.
                switch (Utils.DisplayData.BillPattern)
                {
                    case 0:
                        mainButton = 1;
                        break;
                    case 1:
                        mainButton = 4;
                        break;
                    case 2:
                        mainButton = 5;
                        break;
                    case 3:
                        mainButton = 6;
                        break;
                }
                double BillBed = 0;
                double BillBes = 0;
                // When bill payment is enabled, the whole total goes to BedAmount if BillPay is 0
                // and to BesAmount otherwise; when disabled, both stay 0.
                if (Utils.DisplayData.BillPayEnable)
                {
                    if (Utils.DisplayData.BillPay == 0)
                        BillBed = totalAmount;
                    else
                        BillBes = totalAmount;
                }

                query =
AppConfiguration.SelectedSoftware == Constants.Softwares.Factor || AppConfiguration.SelectedSoftware == Constants.Softwares.Taxpayer ?
@"INSERT INTO Factor (Factor_Number,FactorCode,MoshtariId,MoshtariName,UserDate,Enter_Price,Free_Tas,Moshtari_Mali,Comment,User_Ident,[Type],BedAmount,BesAmount,MainButton,DocType) 
                    VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)" :
@"INSERT INTO Factor (Factor_Number,FactorCode,MoshtariId,MoshtariName,UserDate,Enter_Price,Free_Tas,Moshtari_Mali,Comment,PosType,PosTypeId,PosTypeTitle,User_Ident,[Type],BedAmount,BesAmount,MainButton,DocType) 
                    VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // OleDb binds the ? placeholders by position, not by name, so the order of the
                // AddWithValue calls must match the column list exactly. The names passed are not
                // used for binding, which is why some repeat. The three PosType values are added
                // only for the longer query, giving 15 or 18 parameters.
                cmd = new OleDbCommand(query, DatabaseHelper.MainConnection);
                cmd.Parameters.AddWithValue("Factor_Number", factornumber);
                cmd.Parameters.AddWithValue("Comment", factorCodeTextBox.Text);
                cmd.Parameters.AddWithValue("MoshtariId", customers[customerComboBox.SelectedIndex].Id);
                cmd.Parameters.AddWithValue("UserDate", customers[customerComboBox.SelectedIndex].Title);
                cmd.Parameters.AddWithValue("UserDate", factorDatePicker.Value);
                cmd.Parameters.AddWithValue("EnterPrice", double.Parse(paidTextBox.Text));
                cmd.Parameters.AddWithValue("FreeTas", double.Parse(discountTextBox.Text));
                cmd.Parameters.AddWithValue("Mali", totalAmount);
                cmd.Parameters.AddWithValue("Comment", descriptionTextBox.Text);
                if (AppConfiguration.SelectedSoftware != Constants.Softwares.Factor && AppConfiguration.SelectedSoftware != Constants.Softwares.Taxpayer)
                {
                    cmd.Parameters.AddWithValue("PosType", cuid);
                    cmd.Parameters.AddWithValue("PosTypeId", BankId);
                    cmd.Parameters.AddWithValue("PosTypeTitle", BankTitle);
                }
                cmd.Parameters.AddWithValue("User_Ident", User.CurrentUser.ID);
                cmd.Parameters.AddWithValue("[Type]", billType);

                cmd.Parameters.AddWithValue("BedAmount", BillBed);
                cmd.Parameters.AddWithValue("BesAmount", BillBes);
                cmd.Parameters.AddWithValue("MainButton", mainButton);
                cmd.Parameters.AddWithValue("DocType", (int)docType);

                cmd.ExecuteNonQuery();
                // The invoice number used in the insert was only a guess. The real Id is read back
                // as the new Max(Id), and Factor_Number is rewritten to equal it.
                factornumber = (int)DatabaseHelper.ExecuteScalarQuery("SELECT Max(Id) From Factor");
                DatabaseHelper.ExecuteCommand("UPDATE Factor SET Factor_Number = Id WHERE Id = " + factornumber.ToString());
                // Storing the new Id in factorId makes later saves from this form take the update
                // branch, and it is the Factor_Id given to the items below.
                factorId = factornumber;
                CheckRialMode();
            }
            else
            {
                // The update writes the same header fields as the insert, except number, type,
                // amounts side, MainButton and DocType. It is bound positionally too, and the last
                // parameter fills the Id in the WHERE clause.
                query =
AppConfiguration.SelectedSoftware == Constants.Softwares.Factor || AppConfiguration.SelectedSoftware == Constants.Softwares.Taxpayer ?
@"UPDATE Factor SET FactorCode=?,MoshtariId=?,MoshtariName=?,UserDate=?,Enter_Price=?,Free_Tas=?,Moshtari_Mali=?,Comment=?,User_Ident=? WHERE Id=?" :
@"UPDATE Factor SET FactorCode=?,MoshtariId=?,MoshtariName=?,UserDate=?,Enter_Price=?,Free_Tas=?,Moshtari_Mali=?,Comment=?,PosType=?,PosTypeId=?,PosTypeTitle=?,User_Ident=? WHERE Id=?";
                cmd = new OleDbCommand(query, DatabaseHelper.MainConnection);
                cmd.Parameters.AddWithValue("Comment", factorCodeTextBox.Text);
                cmd.Parameters.AddWithValue("MoshtariId", customers[customerComboBox.SelectedIndex].Id);
                cmd.Parameters.AddWithValue("UserDate", customers[customerComboBox.SelectedIndex].Title);
                cmd.Parameters.AddWithValue("UserDate", factorDatePicker.Value);
                cmd.Parameters.AddWithValue("EnterPrice", double.Parse(paidTextBox.Text));
                cmd.Parameters.AddWithValue("FreeTas", double.Parse(discountTextBox.Text));
                cmd.Parameters.AddWithValue("Mali", totalAmount);
                cmd.Parameters.AddWithValue("Comment", descriptionTextBox.Text);
                if (AppConfiguration.SelectedSoftware != Constants.Softwares.Factor && AppConfiguration.SelectedSoftware != Constants.Softwares.Taxpayer)
                {
                    cmd.Parameters.AddWithValue("PosType", cuid);
                    cmd.Parameters.AddWithValue("PosTypeId", BankId);
                    cmd.Parameters.AddWithValue("PosTypeTitle", BankTitle);
                }
                cmd.Parameters.AddWithValue("User_Ident", User.CurrentUser.ID);
                cmd.Parameters.AddWithValue("Factor_Number", factorId);
                cmd.ExecuteNonQuery();
                // Forces Factor_Number to match the row Id, the same rule the insert branch
                // applies.
                DatabaseHelper.ExecuteCommand("UPDATE Factor SET Factor_Number = Id WHERE Id = " + factorId.ToString());
                UpdateEditMode();
            }
            // Item Ids are assigned here rather than by the database: the current maximum is read
            // once and incremented per row. An empty table leaves the start at 0, so the first
            // item gets Id 1.
            query = "SELECT Max(Id) From Factor_Item ";
            cmd = new OleDbCommand(query, DatabaseHelper.MainConnection);
            int Factor_Item = 0;
            try { Factor_Item = (int)cmd.ExecuteScalar(); }
            catch { }
            // Each list-view row supplies its product Id from Tag and fixed sub-item columns: 1
            // title, 3 entered count, 4 scale count, 6 price, 7 line total, 9 unit. Numeric
            // columns must parse as double or the save stops mid-loop.
            for (int i = 0; i < itemsListView.Items.Count; i++)
            {
                Factor_Item++;
                query = @"INSERT INTO Factor_Item (Id,Factor_Id,[Item_Id],[I_Title],I_EnterCount,I_ScaleCount,SalePrice,Vahed,SaleMali)
                          VALUES (?,?,?,?,?,?,?,?,?)";
                cmd = new OleDbCommand(query, DatabaseHelper.MainConnection);
                cmd.Parameters.AddWithValue("Id", Factor_Item);
                cmd.Parameters.AddWithValue("Factor_Item_ID", factorId);
                cmd.Parameters.AddWithValue("Item_Id", int.Parse(itemsListView.Items[i].Tag.ToString()));
                cmd.Parameters.AddWithValue("I_Title", itemsListView.Items[i].SubItems[1].Text);
                cmd.Parameters.AddWithValue("I_EnterCount", double.Parse(itemsListView.Items[i].SubItems[3].Text));
                cmd.Parameters.AddWithValue("I_ScaleCount", double.Parse(itemsListView.Items[i].SubItems[4].Text));
                cmd.Parameters.AddWithValue("SalePrice", double.Parse(itemsListView.Items[i].SubItems[6].Text));
                cmd.Parameters.AddWithValue("Vahed", itemsListView.Items[i].SubItems[9].Text);
                cmd.Parameters.AddWithValue("SaleMali", double.Parse(itemsListView.Items[i].SubItems[7].Text));
                cmd.ExecuteNonQuery();
                // Waits 10 ms after each item insert before the next one.
                System.Threading.Thread.Sleep(10);
            }
            DatabaseHelper.MainConnection.Close();
            // Only a new invoice consumes a number from the pattern, so editing an invoice never
            // advances it.
            if (changeCounterNumber)
                Pattern.UpdateNumber(pattern);
            DialogResult = DialogResult.OK;
            Close();
            // factornumber holds the new invoice Id here, and it is passed to the SMS helper.
            if (newEditMode)
                SendMessageTOCustomer(factornumber);
        }

        private void SendMessageTOCustomer(int c)
        {
            // Nothing is sent when the selected customer has no mobile number or SMS is disabled.
            // Otherwise the SMS section matching this document type decides, through AutoSend,
            // whether the message goes out.
            if (customers[customerComboBox.SelectedIndex].Mobile == "") return;
            if (!SMS.Enable) return;
            if (Array.Find(AppConfiguration.SmsSections, s => s.ID == (int)DatabaseHelper.ToSmsSection(docType)).AutoSend)
                SalesHelper.SendAutoSms(c);
        }

        private void cnlButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Supplies custom rules per control, picked by the control's Name. Each branch turns off
        /// the default check and, on failure, sets a message and marks the field invalid.
        /// </summary>
        void Validator_OnValidate(object sender, ValidateProEventArgs e)
        {
            if (e.Control.Name == "FileNumberBox")
            {
                e.PerformDefault = false;
                if (factorCodeTextBox.Text == "")
                {
                    e.ErrorString = "وارد کردن کد فاکتور الزامی میباشد.";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "UserBox")
            {
                e.PerformDefault = false;
                // An empty customer text fails first; text that matches no list entry leaves
                // SelectedIndex at -1 and fails second. The OK handler relies on this, since it
                // indexes customers by SelectedIndex.
                if (customerComboBox.Text == "")
                {
                    e.ErrorString = "انتخاب کردن مشتری الزامی میباشد.";
                    e.ValidateOK = false;
                    return;
                }

                if (customerComboBox.SelectedIndex == -1)
                {
                    e.ErrorString = "مشتری وارد شده در بانک اطلاعاتی یافت نشد.";
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == "DateBox")
            {
                e.PerformDefault = false;
                if (factorDatePicker.Value == null)
                {
                    e.ErrorString = "پر کردن تاریخ فاکتور الزامی میباشد";
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == "PriceBox")
            {
                e.PerformDefault = false;
                // The paid amount must be present, numeric and no larger than maxPaidAmount. For
                // example, with maxPaidAmount 500, an entry of 600 is rejected while 500 passes.
                // The handler later parses this text with double.Parse, which depends on these
                // checks.
                if (paidTextBox.Text == "")
                {
                    e.ErrorString = "پر کردن فیلد بهای کالاها دریافتی در قسمت جزئیات فاکتور الزامی میباشد";
                    e.ValidateOK = false;
                    return;
                }
                double n;
                if (!double.TryParse(paidTextBox.Text, out n))
                {
                    e.ErrorString = "مقدار وارد شده عددی نیست";
                    e.ValidateOK = false;
                    return;
                }
                if (double.Parse(paidTextBox.Text) > maxPaidAmount)
                {
                    e.ErrorString = "مقدار وارد شده از کل مبلغ فاکتور بزرگ تر است.";
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == "ArzBox")
            {
                e.PerformDefault = false;
                // The discount only has to be present and numeric; unlike the paid amount, it has
                // no upper limit here.
                if (discountTextBox.Text == "")
                {
                    e.ErrorString = "پر کردن فیلد مبلغ تخفیف و بسته بندی در قسمت جزئیات فاکتور الزامی میباشد";
                    e.ValidateOK = false;
                    return;
                }
                double n;
                if (!double.TryParse(discountTextBox.Text, out n))
                {
                    e.ErrorString = "مقدار وارد شده عددی نیست";
                    e.ValidateOK = false;
                    return;
                }
            }
            else if (e.Control.Name == "PayType")
            {
                e.PerformDefault = false;
                // Fails whenever no bank entry is selected, whatever the payment type; the OK
                // handler casts the selected bank item when the payment type index is 1.
                if (bankComboBox.SelectedIndex == -1)
                {
                    e.ErrorString = "پر کردن فیلد نحوه وصول نقدی در قسمت جزئیات فاکتور الزامی میباشد";
                    e.ValidateOK = false;
                    return;
                }
            }
        }
    }
}
