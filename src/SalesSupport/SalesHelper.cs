/*
 * Purges stale, unposted sale and order records, sums stored amounts for a loan, flags records
 * saved on or after a date as completed, copies per-person daily amounts onto journal rows, and
 * sends an automatic SMS for an invoice that includes the customer's outstanding balance. Every
 * method is static and runs against the shared MainConnection. GetStoredAmount and SendAutoSms
 * open it through Utils.OpenConnection and close it when done. ResetDailyRecords,
 * RecalculateDailyTotals and GetPreviousBalance need it already open. SendAutoSms calls
 * GetPreviousBalance while its own reader is still open. The tables each method touches depend on
 * AppConfiguration.SelectedSoftware.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Controls;
using DataAccess;
using PersianCalendarUtilities;
using Setup;
using StringDecoder = StringResources.StringDecoder;

namespace SalesSupport
{
    class SalesHelper : DatabaseHelper
    {
        public static void AddStartupEntries()
        {
            // A sale invoice qualifies for purging only if it is not a proforma, has no
            // balancecode, has zero persondebit and personcredit, and its date_s is more than 183
            // days before the current date. Detail rows are deleted first because their subqueries
            // select header ids. If the headers went first, those subqueries would match nothing
            // and the details would be left behind.
            DatabaseHelper.ExecuteCommand("delete from factor_salefactordetail_tbl where  salefactorid in (select id from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183)");
            DatabaseHelper.ExecuteCommand("delete from order_orderdetail_tbl where ordersid in (select id from order_orders_tbl where proforma=false and balancecode is null and date_s < sysdate -183 )");
            // Orders use a looser filter than invoices, with no debit or credit check. Their
            // details are removed before the headers for the same reason as the invoice details.
            DatabaseHelper.ExecuteCommand("delete from order_orders_tbl where proforma=false and balancecode is null and date_s < sysdate -183 ");
            // The & and | operators on bools evaluate both sides but give the same result as &&
            // and ||. Bourse and Coin skip the pharmacy, radiology and lab detail deletes and
            // instead clear coin details.
            if (AppConfiguration.SelectedSoftware != Softwares.Bourse & AppConfiguration.SelectedSoftware != Softwares.Coin)
            {
                DatabaseHelper.ExecuteCommand("delete from factor_salefactorpharmdetail_tbl where salefactorid in (select id from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183)");
                DatabaseHelper.ExecuteCommand("delete from factor_salefactorradiologydetail_tbl where salefactorid in (select id from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183)");
                DatabaseHelper.ExecuteCommand("delete from factor_salefactorlabdetail_tbl where salefactorid in (select id from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183)");
                DatabaseHelper.ExecuteCommand(StringDecoder.Get2(-559485839 ^ -559554637));
            }
            else
            {
                DatabaseHelper.ExecuteCommand("delete from factor_salefactorcoindetail_tbl where salefactorid in (select id from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183)");
            }
            // Only Taxpayer, Accounting, AccountingPlus and AS also hold express and transmission
            // detail rows, so only these delete them.
            if (AppConfiguration.SelectedSoftware == Softwares.Taxpayer | AppConfiguration.SelectedSoftware == Softwares.Accounting | AppConfiguration.SelectedSoftware == Softwares.AccountingPlus | AppConfiguration.SelectedSoftware == Softwares.AS)
            {
                DatabaseHelper.ExecuteCommand("delete from factor_salefactorexpressdetail_tbl where salefactorid in (select id from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183)");
                DatabaseHelper.ExecuteCommand("delete from factor_salefactortransmition_tbl where salefactorid in (select id from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183)");
            }
            // Invoice headers are deleted last, after every detail table has been cleared using
            // the same filter.
            DatabaseHelper.ExecuteCommand("delete from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183");
        }

        /// <summary>
        /// Adds up ptu across all accounting_ptu_tbl rows whose loan has loanid equal to k, and
        /// returns 0 when nothing matches. Opens and closes MainConnection itself.
        /// </summary>
        public static double GetStoredAmount(int k)
        {
            Utils.OpenConnection();
            double TotalPtu = 0;

            OleDbDataReader dr = new OleDbCommand("select SUM(ptu) as TotalPtu from accounting_ptu_tbl where loanid in (select id from accounting_loans_tbl where loanid=" + k.ToString() + ")", MainConnection).ExecuteReader();
            if (dr.HasRows)
            {
                dr.Read();
                // SUM over no rows yields a database null, which gives an empty string here. That
                // case leaves the total at 0 instead of letting double.Parse throw.
                if (dr["TotalPtu"].ToString() != "")
                {
                    TotalPtu = double.Parse(dr["TotalPtu"].ToString());
                }
            }
            dr.Close();
            MainConnection.Close();

            return TotalPtu;
        }

        /// <summary>
        /// Sets the completed flags on every record dated on or after Date, across the ptu, loan,
        /// journal, table and invoice tables. MainConnection must already be open, because this
        /// method neither opens nor closes it.
        /// </summary>
        public static void ResetDailyRecords(DateTime Date)
        {
            OleDbCommand cmd = new OleDbCommand("update accounting_ptu_tbl set completed=1 where date_s>=?", MainConnection);
            // OleDb binds parameters by position, not by name, so each command gets exactly one
            // value for its single ? or @ placeholder, whatever name is passed.
            cmd.Parameters.AddWithValue("@date_s", Date);
            cmd.ExecuteNonQuery();
            cmd = new OleDbCommand("update accounting_loans_tbl set ptu_completed=1 where id in(select loanid from accounting_generaljournalbig_tbl where ptu_save_date>=@save_date)", MainConnection);
            cmd.Parameters.AddWithValue("@save_date", Date);
            cmd.ExecuteNonQuery();
            cmd = new OleDbCommand("update Accounting_generaljournalbig_tbl set ptu_completed = 1 where ptu_save_date>=?", MainConnection);
            cmd.Parameters.AddWithValue("@ptu_save_date", Date);
            cmd.ExecuteNonQuery();
            cmd = new OleDbCommand("update Accounting_table_tbl set ptu_completed = 1 where id in (select table_id from accounting_generaljournalbig_tbl where ptu_save_date>=@ptu_save_date)", MainConnection);
            cmd.Parameters.AddWithValue("@ptu_save_date", Date);
            cmd.ExecuteNonQuery();

            // The invoice and closing flags follow the same software split as the purge. Each of
            // these tables is flagged both by its own ptu_save_date and through the report links
            // back to journal rows saved on or after Date.
            if (AppConfiguration.SelectedSoftware != Softwares.Bourse & AppConfiguration.SelectedSoftware != Softwares.Coin)
            {
                cmd = new OleDbCommand("update factor_salefactordebit_tbl set ptu_completed = 1 where ptu_save_date>=?", MainConnection);
                cmd.Parameters.AddWithValue("@ptu_save_date", Date);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("update factor_salefactordebit_tbl set ptu_completed = 1 where id in (select salefactorid from  report_pharmas_tbl where report_pharma_id in (select mastertable_id from accounting_generaljournalbig_tbl where ptu_save_date>=@ptu_save_date))", MainConnection);
                cmd.Parameters.AddWithValue("@ptu_save_date", Date);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("update factor_salecloseings_tbl set ptu_completed = 1 where ptu_save_date>=?", MainConnection);
                cmd.Parameters.AddWithValue("@ptu_save_date", Date);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("update factor_salecloseings_tbl set ptu_completed = 1 where salefactorid in (select salefactorid from factor_salecloseingpharmasdetail_tbl where ID IN(select closingid from report_closings_tbl where report_pharma_id in (select mastertable_id from accounting_generaljournalbig_tbl where ptu_save_date>=@ptu_save_date)))", MainConnection);
                cmd.Parameters.AddWithValue("@ptu_save_date", Date);
                cmd.ExecuteNonQuery();
            }

            if (AppConfiguration.SelectedSoftware == Softwares.Taxpayer | AppConfiguration.SelectedSoftware == Softwares.Accounting | AppConfiguration.SelectedSoftware == Softwares.AccountingPlus | AppConfiguration.SelectedSoftware == Softwares.AS)
            {
                cmd = new OleDbCommand("update factor_internal_tbl set ptu_completed = 1 where ptu_save_date>=?", MainConnection);
                cmd.Parameters.AddWithValue("@ptu_save_date", Date);
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("update factor_purchasefactor_tbl set ptu_completed = 1 where ptu_save_date>=?", MainConnection);
                cmd.Parameters.AddWithValue("@ptu_save_date", Date);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the ptu_new amount of each 'S' person row for Date, then writes it into ptu_new on
        /// the journal rows of that person's orders dated Date. MainConnection must already be
        /// open.
        /// </summary>
        public static void RecalculateDailyTotals(DateTime Date)
        {
            List<DailyAmountRow> _listPTU = new List<DailyAmountRow>();

            OleDbCommand cmd = new OleDbCommand("select personid,ptu_new from accounting_table_tbl where date_s=? and persontype='S'", MainConnection);
            cmd.Parameters.AddWithValue("@date_s", Date);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                DailyAmountRow ptu = new DailyAmountRow();
                ptu.RecordId = int.Parse(dr["personid"].ToString());
                ptu.Amount = double.Parse(dr["ptu_new"].ToString());
                _listPTU.Add(ptu);
            }
            // All rows are buffered and the reader is closed before any update runs. The updates
            // reuse MainConnection, so they cannot run while the reader is still open on it.
            dr.Close();
            foreach (DailyAmountRow ptuItem in _listPTU)
            {
                cmd = new OleDbCommand("update accounting_generaljournalbig_tbl set ptu_new=@ptu_new where mastertable_id in(select id from order_orders_tbl where personid=@personid and ordersdate_s=@date_s)", MainConnection);
                // Values are added in the order the placeholders appear, ptu_new, then personid,
                // then date_s, because OleDb binds them by position.
                cmd.Parameters.AddWithValue("@ptu_new", ptuItem.Amount);
                cmd.Parameters.AddWithValue("@personid", ptuItem.RecordId);
                cmd.Parameters.AddWithValue("@date_s", Date);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the net balance of a customer over all non-deleted Factor rows. DocType 1 and 4
        /// add Moshtari_Mali minus Enter_Price, DocType 2 and 3 add Enter_Price minus
        /// Moshtari_Mali, and any other type adds 0. For example, a type 1 row with 500 and 200
        /// plus a type 2 row with Enter_Price 100 and Moshtari_Mali 0 gives 300 + 100 = 400. No
        /// matching rows yields 0.
        /// </summary>
        public static double GetPreviousBalance(int id)
        {
            double dblP = 0;
            string txt = "select sum(IIF(DocType IN (1, 4), Moshtari_Mali - Enter_Price, IIF(DocType IN (2, 3), Enter_Price - Moshtari_Mali, 0))) as totalPTU from Factor where";
            txt += " IsDelete = False and MoshtariId=@salefactorid";
            OleDbCommand cmd = new OleDbCommand(txt, MainConnection);
            cmd.Parameters.AddWithValue("@salefactorid", id);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                dr.Read();
                if (dr["totalPTU"].ToString() != "")
                {
                    dblP = double.Parse(dr["totalPTU"].ToString());
                }
            }
            dr.Close();

            return dblP;
        }

        /// <summary>
        /// ارسال پیام کوتاه از فاکتور
        /// </summary>
        /// <param name="code">کد فاکتور</param>
        public static void SendAutoSms(int code)
        {
            // Looks up the SMS section with ID 38. Nothing is sent if that section is absent or
            // AutoSend is off.
            SMSSection section = Array.Find(AppConfiguration.SmsSections, s => s.ID == 38);
            if (section == null || !section.AutoSend) return;

            string txt = section.Text;
            string sPhone = "";

            Utils.OpenConnection();
            // The invoice id is concatenated into the SQL text. The query always returns 0 for
            // inparts and an empty string for firstDate_MN, so those placeholders are replaced
            // with "0" and nothing.
            OleDbDataReader dr3 = new OleDbCommand("select Factor.MoshtariId as id,Factor.FactorCode as code,Factor.UserDate as date_s,0 as inparts,'' as firstDate_MN,Factor.Moshtari_Mali as netpay,tblPersons.py_esname as name,tblPersons.py_mobile as tel from Factor,tblPersons where tblPersons.py_id=Factor.MoshtariId and Factor.Id=" + code.ToString(), MainConnection).ExecuteReader();
            if (dr3.Read())
            {
                sPhone = dr3["tel"].ToString();

                // Each Persian placeholder phrase in the template is replaced with the matching
                // invoice value. The raw date_s text and a formatted date come from the same
                // column.
                txt = txt.Replace("تاریخ فاکتور", dr3["date_s"].ToString());
                txt = txt.Replace("نام شخص", dr3["name"].ToString());
                txt = txt.Replace("کد فاکتور", dr3["code"].ToString());
                txt = txt.Replace("تاریخ من", PersianFormatting.FormatDateDisplay((DateTime)dr3["date_s"]));
                txt = txt.Replace("مبلغ فاکتور", Utils.ToNumberString(double.Parse(dr3["netpay"].ToString()), true));
                txt = txt.Replace("تعداد قسط فاکتور", dr3["inparts"].ToString());
                txt = txt.Replace("تاریخ راس قسط اول", dr3["firstDate_MN"].ToString());
                txt = txt.Replace(StringDecoder.Get2(1156651636 ^ 1156738882), PersianFormatting.FormatDateDisplay(DateTime.Today));

                if (AppConfiguration.SelectedSoftware == Softwares.Accounting | AppConfiguration.SelectedSoftware == Softwares.AccountingPlus)
                {
                    double balance = GetPreviousBalance(int.Parse(dr3["id"].ToString()));
                    // A negative balance is shown as its absolute value, and a zero or positive
                    // balance is shown as 0. For example, -1200 displays as 1200, while 300
                    // displays as 0.
                    if (balance < 0) balance *= -1;
                    else balance = 0;
                    txt = txt.Replace("مانده فاکتور", Utils.ToNumberString(balance, true));
                }
            }
            dr3.Close();
            MainConnection.Close();

            string sMsg = "";
            // Reached even when no invoice row was found. In that case sPhone is empty and the
            // template is passed on unfilled. The result text from SMS.SendSMS is discarded.
            SMS.SendSMS(sPhone, txt, out sMsg);
        }

        /// <summary>
        /// Row buffer for RecalculateDailyTotals. Of its fields, this file sets and reads only
        /// RecordId and Amount.
        /// </summary>
        private struct DailyAmountRow
        {
            public int SequenceNumber;
            public int GroupCode;
            public int SerialCode;
            public double Balance;
            public int RecordId;
            public double Amount;
            public int TableNumber;
            public double Total;
            public int ItemCount;
            public double Discount;
        }
    }
}
