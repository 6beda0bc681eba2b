/*
 * Sends text messages through a configurable HTTP gateway and keeps its settings in static fields
 * shared by the whole program. ReadDB loads the panel list, account, enable flag, sent count and
 * per-section templates from the sms table, and SaveDB and UpdateSMSCount write them back. SendSMS
 * requests the chosen panel's URL pattern and passes the reply to a C# function compiled at run
 * time from that panel's ResultFunction. The section senders fill a section's template from one
 * query row, then route it through SendSMS. The auto variants honour the section's AutoSend flag
 * and show no dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using EasyFactor;
using Microsoft.CSharp;
using DataAccess;

using ValdaLor.Controls;

namespace ValdaLor.Code
{
    public class SMS
    {
        /// <summary>
        /// Pay is set to 1 and each later member is one more, so Receive is 2 and Debtor is 3;
        /// adding a member anywhere but the end shifts the number of every member after it.
        /// </summary>
        public enum SMSSections
        {
            Pay = 1, Receive, Debtor, Birthday,
            MemberReg,CoachReg,RegDateEnd,ClassGroup,ClassReg,ClassDateEnd,ClassSessionsEnd,Service,ServiceDateEnd,
            In, Out, In2, Out2, Mission, Vacation, Absence, InOutReport, Loan, LoanPay, Salary, Entry, Exit,
            Order, OrderReady, OrderDeliver,
            Queue, QueueVisit, QueueCancel, QueueRem,
            DischargeDate, Charge, Notify,
            FactorBuy, FactorSell, FactorBack, FactorPrv, CheckPay, CheckReceive, AddCreditor, AddDebtor, Fund, Harvest,FactorReturn
            ,InvEntry,InvExit,InvTransfer,InvInBack,InvOutBack
            ,Income,OrderEdit,OrderCancel,OrderDelete,LoanUnpay,LoanUnpayExpired,Forming
            ,Wage
        };

        static public bool Enable;

        /// <summary>
        /// Replaced as a whole by SetPanelsData whenever it gets non-empty data.
        /// </summary>
        static public List<SMSPanel> Panels = new List<SMSPanel>();
        /// <summary>
        /// A negative value means no panel is chosen, and SendSMS refuses to send in that case.
        /// </summary>
        static public int PanelID = -1;
        static public string TelNumber = "";
        static public string UserName = "";
        static public string Password = "";
        static public string ApiKey = "";
        /// <summary>
        /// Running total of the counts reported by panels' result functions; it is saved with
        /// LastCountDate by UpdateSMSCount.
        /// </summary>
        static public int SMSCount;
        static public DateTime LastCountDate;

        static private string[] ResultSeparator = new string[] { "\n" };

        /// <summary>
        /// Parallel to SMSDataTypes: index k names a placeholder, written "@" + keyword + "@" in a
        /// section text, and SMSDataTypes[k] decides how its value is formatted; both arrays hold
        /// 52 entries and must stay aligned.
        /// </summary>
        static public string[] SMSKeywords = new string[] 
        {"Factor.CustomerName","Factor.Cashier","Factor.Number","Factor.Date","Factor.Paid"
        ,"Factor.PayMethod","Factor.SellerOption","Factor.SellerOptionDate","Factor.SendDate","Factor.Transport"
        ,"Factor.Driver","Factor.Plaque","Factor.SendTime","Factor.RefFactorNumber","Factor.RefFactorNumberDate"
        ,"Factor.bTime","Factor.eTime","Factor.ETime","Factor.aTime","Factor.Section"
        ,"Factor.Time","BalanceStock.Date","BalanceStock.Time","Factor.Title","BalanceStock.Title"
        ,"Factor.Price","Transaction.Title","User.UserName","User.Mobile","Master.CheckMoney"
        ,"Customer.CustomerName","Customer.Code","Customer.Mobile","Customer.Amount","Customer.Title"
        ,"Factor.ServiceCost","Factor.RegisterDate","Master.Date","Master.Time","Master.Bank"
        ,"Master.CreditCardNumber","Master.AccountNumber","Master.ForDate","Master.ChequeNumber","Master.Description"
        ,"Factor.Tax","RemHospital.Date","RemVet.Date","Creditor.DebtDay","FactorProfit"
        ,"Loan.Amount","LoanModel.Amount"};

        static public SMSDataType[] SMSDataTypes = new SMSDataType[]
        { SMSDataType.String,SMSDataType.String,SMSDataType.String,SMSDataType.Date,SMSDataType.Money
        ,SMSDataType.String,SMSDataType.String,SMSDataType.Date,SMSDataType.Date,SMSDataType.String
        ,SMSDataType.String,SMSDataType.String,SMSDataType.Time,SMSDataType.String,SMSDataType.Date
        ,SMSDataType.Time,SMSDataType.Time,SMSDataType.Time,SMSDataType.Time,SMSDataType.String
        ,SMSDataType.Time,SMSDataType.Date,SMSDataType.Time,SMSDataType.String,SMSDataType.String
        ,SMSDataType.Money,SMSDataType.String,SMSDataType.String,SMSDataType.String,SMSDataType.Money
        ,SMSDataType.String,SMSDataType.String,SMSDataType.String,SMSDataType.Money,SMSDataType.String
        ,SMSDataType.Money,SMSDataType.Date,SMSDataType.Date,SMSDataType.Time,SMSDataType.String
        ,SMSDataType.String,SMSDataType.String,SMSDataType.Date,SMSDataType.String,SMSDataType.String
        ,SMSDataType.Money,SMSDataType.Date,SMSDataType.Date,SMSDataType.Number,SMSDataType.Money
        ,SMSDataType.Money,SMSDataType.Money
        };

        /// <summary>
        /// Returns the first panel with a matching ID, or null when none matches.
        /// </summary>
        public static SMSPanel GetPanel(int id)
        {
            return Panels.FirstOrDefault(item => item.ID == id);
        }

        /// <summary>
        /// Reads four rows in order and takes a different column from each: panels from the first,
        /// account and enable from the second, count from the third, sections from the fourth.
        /// SaveDB updates without a WHERE clause, so every row holds every column.
        /// </summary>
        public static void ReadDB()
        {
            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand("select * from sms", DatabaseHelper.MainConnection).ExecuteReader();

            dr.Read();
            string panels = dr["panels"].ToString();
            dr.Read();
            string account = dr["account"].ToString();
            string enable = dr["enable"].ToString();
            dr.Read();
            string count = dr["count"].ToString();
            dr.Read();
            string sections = dr["sections"].ToString();

            dr.Close();
            DatabaseHelper.MainConnection.Close();

            SetPanelsData(panels);
            Enable = bool.Parse(enable);

            // Account fields are panel id, sender number, user name, password and API key. If the
            // panel id fails to parse, the remaining fields keep their earlier values.
            string[] sa = account.Split(Utils.SepCols, StringSplitOptions.None);
            if (sa.Length >= 5)
            {
                try
                {
                    PanelID = int.Parse(sa[0]);
                    TelNumber = sa[1];
                    UserName = sa[2];
                    Password = sa[3];
                    ApiKey = sa[4];
                }
                catch { }
            }

            sa = count.Split(Utils.SepCols, StringSplitOptions.None);
            if (sa.Length >= 2)
            {
                try
                {
                    SMSCount = int.Parse(sa[0]);
                    LastCountDate = DateTime.Parse(sa[1]);
                }
                catch { }
            }

            // RemoveEmptyEntries drops the empty piece after the trailing row separator that
            // SaveDB writes.
            var arr = sections.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries);
            foreach (string r in arr)
            {
                int id = -1;
                bool a = false;
                string tx = "";
                sa = r.Split(Utils.SepCols, StringSplitOptions.None);
                id = -1;
                // If the id parses but a later field is missing or invalid, the section is still
                // updated, using the values parsed before the failure and the defaults false and
                // "" for the rest.
                try
                {
                    id = int.Parse(sa[0]);
                    a = bool.Parse(sa[1]);
                    tx = sa[2];
                }
                catch { }
                if (id > 0)
                {
                    SMSSection sec = Array.Find(Setup.AppConfiguration.SmsSections, delegate(SMSSection s) { return s.ID == id; });
                    if (sec != null)
                    {
                        sec.AutoSend = a;
                        sec.Text = tx;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the same separator formats that ReadDB and SetPanelsData split, with fields in
        /// the same order, so the two methods must change together.
        /// </summary>
        public static void SaveDB()
        {
            string COLSEP = Utils.SepCol;

            Utils.OpenConnection();

            string sql = "";
            // Eight fields per panel, in the order SetPanelsData reads values[0] to values[7].
            foreach (SMSPanel p in Panels)
            {
                if (sql != "") sql += Utils.SepRow;
                sql += p.ID + COLSEP;
                sql += p.Provider + COLSEP;
                sql += p.RegisterLink + COLSEP;
                sql += p.LogoLink + COLSEP;
                sql += p.Separator + COLSEP;
                sql += p.Type + COLSEP;
                sql += p.SendPattern + COLSEP;
                sql += p.ResultFunction;
            }
            OleDbCommand DBC = new OleDbCommand("Update [sms] Set [panels] = @Value", DatabaseHelper.MainConnection);
            DBC.Parameters.AddWithValue("@Value", sql);
            DBC.ExecuteNonQuery();

            sql = "";
            sql += PanelID + COLSEP;
            sql += TelNumber + COLSEP;
            sql += UserName + COLSEP;
            sql += Password + COLSEP;
            sql += ApiKey;
            OleDbCommand DBC1 = new OleDbCommand("Update [sms] Set [account] = @Value1, [enable] = @Value2", DatabaseHelper.MainConnection);
            DBC1.Parameters.AddWithValue("@Value1", sql);
            // bool.ToString gives "True" or "False", and bool.Parse in ReadDB accepts both.
            DBC1.Parameters.AddWithValue("@Value2", Enable.ToString());
            DBC1.ExecuteNonQuery();

            sql = "";
            // Each section is followed by a row separator, including the last one.
            foreach (SMSSection s in Setup.AppConfiguration.SmsSections)
            {
                sql += s.ID + COLSEP;
                sql += s.AutoSend + COLSEP;
                sql += s.Text + Utils.SepRow;
            }

            OleDbCommand DBC2 = new OleDbCommand("Update [sms] Set [sections] = @Value", DatabaseHelper.MainConnection);
            DBC2.Parameters.AddWithValue("@Value", sql);
            DBC2.ExecuteNonQuery();

            DatabaseHelper.MainConnection.Close();
        }

        public static void UpdateSMSCount()
        {
            var wait = DatabaseHelper.OpenIfClosed();

            // Stored as count, separator, short date; ReadDB parses it back with int.Parse and
            // DateTime.Parse under the current culture.
            string sql = SMSCount + Utils.SepCol + LastCountDate.ToShortDateString();

            DatabaseHelper.ExecuteCommand("Update [sms] set [count] = '" + sql+ "'");
            DatabaseHelper.CloseIfOpened(wait);
        }

        /// <summary>
        /// Shows the outcome text in a dialog whether or not the send succeeded.
        /// </summary>
        public static bool SendSMS(string to, string msg)
        {
            string msgResult;
            bool result = SendSMS(to, msg, out msgResult);
            MessageBoxFa.Show(msgResult, ValdaLor.Code.Msg.Info, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            return result;
        }

        /// <summary>
        /// Checks run in order: enabled, non-empty recipient, non-empty message, panel chosen,
        /// panel found. The first that fails sets its message and returns false before any request
        /// is made.
        /// </summary>
        public static bool SendSMS(string to, string msg, out string msgResult)
        {
            if (!Enable)
            {
                msgResult = ValdaLor.Code.Msg.D12;
                return false;
            }

            to = to.Trim();
            msg = msg.Trim();
            if (to == "")
            {
                msgResult = ValdaLor.Code.Msg.D13;
                return false;
            }

            if (msg == "")
            {
                msgResult = ValdaLor.Code.Msg.D14;
                return false;
            }

            if (PanelID < 0)
            {
                msgResult = ValdaLor.Code.Msg.D15;
                return false;
            }

            SMSPanel p = GetPanel(PanelID);
            if (p == null)
            {
                msgResult = ValdaLor.Code.Msg.D16;
                return false;
            }

            string response = "";
            try
            {
                // The pattern's placeholders are {0} sender number, {1} recipient, {2} escaped
                // message, {3} user name, {4} password and {5} API key. A pattern may leave any of
                // them out.
                WebRequest r = WebRequest.Create(string.Format(p.SendPattern, TelNumber, to, Uri.EscapeDataString(msg), UserName, Password, ApiKey));
                try
                {
                    using (WebResponse answer = r.GetResponse())
                        response = new StreamReader(answer.GetResponseStream()).ReadToEnd();
                }
                catch (WebException ex)
                {
                    // An HTTP error reply still carries a body, so that body is read and handed to
                    // the result function like a normal reply. If there is no response, the
                    // failure falls to the outer catch.
                    using (WebResponse answer = ex.Response)
                        response = new StreamReader(answer.GetResponseStream()).ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // When the request fails outright, the result function is given the exception
                // message. Every branch here returns false, whatever text results.
                if (Utils.IsConnectedtoInternet())
                {
                    string result;
                    try
                    {
                        var met = CreateFunction(p.ResultFunction, "GetResult");
                        result = ((Func<string, string>)Delegate.CreateDelegate(typeof(Func<string, string>), met)).Invoke(ex.Message);
                    }
                    catch
                    {
                        msgResult = ValdaLor.Code.Msg.Err;
                        return false;
                    }
                    // A result equal to Msg.Empty means the function had nothing to say, so the
                    // raw exception message is shown after Msg.Err.
                    if (result == ValdaLor.Code.Msg.Empty)
                    {
                        msgResult = ValdaLor.Code.Msg.Err + ex.Message;
                        return false;
                    }
                    else
                    {
                        msgResult = result;
                        return false;
                    }
                }
                else 
                {
                    msgResult = Msg.D12dot1;
                    return false;
                }
            }           

            string r1;
            try
            {
                // The panel's code is compiled again on each send. A compile error, a missing
                // method or a delegate mismatch lands in the catch.
                var met = CreateFunction(p.ResultFunction, "GetResult");
                r1 = ((Func<string, string>)Delegate.CreateDelegate(typeof(Func<string, string>), met)).Invoke(response);
            }
            catch
            {
                msgResult = ValdaLor.Code.Msg.D12dot2;
                return false;
            }

            int count = 0;
            // A result of two or more non-empty lines is read as a count on the first and the
            // message on the second; later lines are dropped. For example, "2\nSent" adds 2 to
            // SMSCount and returns "Sent". A single line such as "Sent" is returned unchanged and
            // counts nothing. A first line that doesn't parse leaves count at 0.
            string[] sa = r1.Split(ResultSeparator, StringSplitOptions.RemoveEmptyEntries);
            if (sa.Length > 1)
            {
                int.TryParse(sa[0],out count);
                r1 = sa[1];
            }

            if (count > 0)
            {
                SMSCount += count;
                UpdateSMSCount();
            }

            msgResult = r1;
            // True means the result function ran. Whether the gateway accepted the message is only
            // in msgResult.
            return true;
        }

        /// <summary>
        /// Manual send: section errors and the send outcome are shown in dialogs.
        /// </summary>
        public static bool SendSectionSMS(int sec,string query,string[] fileds)
        {
            string msgResult;
            return _SendSectionSMS(sec, query, fileds, out msgResult);
        }

        public static bool SendSectionSMS(int sec, string mobile, string text) 
        {
            string msgResult;
            return _SendSectionSMS(sec, mobile, text, out msgResult);
        }

        /// <summary>
        /// Appends each id to the end of the query text, so the query must end where an id value
        /// belongs. Returns one outcome text per id, in the same order; sections with AutoSend off
        /// give empty strings.
        /// </summary>
        public static List<string> SendGroupAutoSectionSMS(int sec, string query, List<int> ids, string[] fileds)
        {
            var res = new List<string>();
            
            string s1;
            foreach (int id in ids)
            {
                SendAutoSectionSMS(sec, query + id.ToString(), fileds, out s1);
                res.Add(s1);
            }
            return res;
        }

        public static bool SendAutoSectionSMS(int sec, string query, string[] fileds, out string msgResult)
        {
            return _SendSectionSMS(sec, query, fileds, out msgResult, true);
        }

        public static bool SendAutoSectionSMS(int sec, string mobile, string text, out string msgResult)
        {
            return _SendSectionSMS(sec, mobile, text, out msgResult, true);
        }

        /// <summary>
        /// The query runs and the message is built before the section and its AutoSend flag are
        /// checked.
        /// </summary>
        private static bool _SendSectionSMS(int sec, string query, string[] fileds, out string msgResult, bool auto = false)
        {
            string mobile = "";
            var txt = BuildSectionMessage(sec, query, fileds, out mobile);

            return _SendSectionSMS(sec, mobile, txt, out msgResult, auto);
        }

        private static bool _SendSectionSMS(int sec, string mobile, string text, out string msgResult, bool auto = false)
        {
            var _sec = Array.Find(Setup.AppConfiguration.SmsSections, delegate(SMSSection s) { return s.ID == sec; });
            if (_sec == null)
            {
                msgResult = Msg.Err;
                if (!auto) MessageBoxFa.Show(msgResult, ValdaLor.Code.Msg.Info, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            // An auto send to a section with AutoSend off is skipped silently with an empty
            // result.
            if (auto && !_sec.AutoSend)
            {
                msgResult = "";
                return false;
            }
            if (auto)
            {
                return SendSMS(mobile, text, out msgResult);
            }
            else
            {
                // The manual path uses the dialog overload, so the caller gets an empty msgResult.
                msgResult = "";
                return SendSMS(mobile, text);
            }
        }

        private static string BuildSectionMessage(int sec, string query,string[] fileds, out string mobile)
        {
            var _sec = Array.Find(Setup.AppConfiguration.SmsSections, delegate(SMSSection s) { return s.ID == sec; });
            if (_sec == null)
            {
                mobile = "";
                return "";
            }
            string mes = _sec.Text;

            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand(query, DatabaseHelper.MainConnection).ExecuteReader();

            dr.Read();
            mobile = dr["Mobile"].ToString();
            // An empty mobile returns empty text, which SendSMS then rejects as having no
            // recipient.
            if (mobile == "")
            {
                dr.Close();
                DatabaseHelper.MainConnection.Close();
                return "";
            }

            for (int i = 0; i < _sec.Keywords.Length; i++)
            {
                int k = _sec.Keywords[i];
                try
                {
                    // The casts need the exact stored types: double for Number and Money, DateTime
                    // for Date, and int minutes for Time. A different type or a null value throws,
                    // and the catch removes the placeholder.
                    switch (SMS.SMSDataTypes[k]) 
                    { 
                        case SMSDataType.String:
                            // Replace swaps every occurrence, so a placeholder repeated in the
                            // text is filled each time.
                            mes = mes.Replace("@" + SMSKeywords[k] + "@", dr[fileds[i]].ToString());
                            break;
                        case SMSDataType.Number:
                            mes = mes.Replace("@" + SMSKeywords[k] + "@", Utils.ToNumberString((double)dr[fileds[i]], false));
                            break;
                        case SMSDataType.Money:
                            mes = mes.Replace("@" + SMSKeywords[k] + "@", Utils.ToNumberString((double)dr[fileds[i]], true));
                            break;
                        case SMSDataType.Date:
                            mes = mes.Replace("@" + SMSKeywords[k] + "@", PersianCalendarUtilities.PersianFormatting.FormatDateDisplay((DateTime)dr[fileds[i]]));
                            break;
                        case SMSDataType.Time:
                            mes = mes.Replace("@" + SMSKeywords[k] + "@", PersianCalendarUtilities.PersianFormatting.FormatMinutesAsTime((int)dr[fileds[i]]));
                            break;
                    }
                }
                catch
                {
                    mes = mes.Replace("@" + SMSKeywords[k] + "@", "");
                }
            }

            dr.Close();
            DatabaseHelper.MainConnection.Close();

            // Digits are localized last, so they cover both the template text and the inserted
            // values.
            return PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(mes);
        }

        /// <summary>
        /// Empty input returns false and leaves Panels untouched. Otherwise Panels is cleared, and
        /// lines with fewer than eight fields or a bad number are skipped. The result is still true
        /// even if no panel was added.
        /// </summary>
        public static bool SetPanelsData(string data)
        {
            string[] lines = data.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0) return false;

            Panels.Clear();

            foreach (string l in lines)
            {
                string[] values = l.Split(Utils.SepCols, StringSplitOptions.None);
                if (values.Length >= 8)
                {
                    try
                    {
                        SMSPanel p = new SMSPanel() 
                        {
                            ID = int.Parse(values[0]),
                            Provider = PersianCalendarUtilities.PersianFormatting.LocalizeNumberDigits(values[1]),
                            RegisterLink = PersianCalendarUtilities.PersianFormatting.ConvertToLatinDigits(values[2]), 
                            LogoLink = PersianCalendarUtilities.PersianFormatting.ConvertToLatinDigits(values[3]),
                            Separator = values[4],
                            Type = int.Parse(values[5]),
                            SendPattern = values[6],
                            ResultFunction = values[7]
                        };
                        Panels.Add(p);
                    }
                    catch { }
                }
            }
            return true;
        }

        /// <summary>
        /// Compiles the source in memory-free default parameters and looks up a top-level type
        /// named SMS with no namespace. CreateDelegate with a Type binds only static methods, so
        /// the method must be a public static string GetResult(string). A failed compile throws
        /// when CompiledAssembly is read, and callers catch that.
        /// </summary>
        public static MethodInfo CreateFunction(string code, string method)
        {
            CSharpCodeProvider csc = new CSharpCodeProvider();
            System.CodeDom.Compiler.CompilerResults cr = csc.CompileAssemblyFromSource(new System.CodeDom.Compiler.CompilerParameters(), code);
            return cr.CompiledAssembly.GetType("SMS").GetMethod(method);
        }

    }
}
