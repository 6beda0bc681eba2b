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
        public static double CurrentBalance, PreviousBalance;

        public static string BuildSelectedFactorKey(string Title, string SubCode, string GroupCode)
        {
            string txt = Title;
            if (Utils.DisplayData.FactorSelectSub == 2 & SubCode != "") txt += "-" + SubCode;
            if (Utils.DisplayData.FactorSelectGroup == 2 & GroupCode != "") txt += "-" + GroupCode;
            return txt;
        }

        public static string BuildDisplayTitle(string Title, string SubCode, string GroupCode, string Temp, string TableNO)
        {
            string txt = "";
            if (Utils.DisplayData.FactorGroup == 2 & GroupCode != "") txt += GroupCode + "-";
            if (Utils.DisplayData.FactorSubGroup == 2 & SubCode != "") txt += SubCode + "-";
            txt += Title;
            if (Utils.DisplayData.FactorSerial == 2 & Temp != "") txt += "(" + Temp + ")";
            if (Utils.DisplayData.FactorTableNo == 2 & TableNO != "") txt += "(" + TableNO.Replace("میز", "");
            return txt;
        }

        public static bool ValidateEntryAllowed(int RConnection)
        {
            if (Softwares.Accounting == AppConfiguration.SelectedSoftware |
                Softwares.AccountingPlus == AppConfiguration.SelectedSoftware |
                Softwares.Factor == AppConfiguration.SelectedSoftware |
                Softwares.Taxpayer == AppConfiguration.SelectedSoftware |
                Softwares.AS == AppConfiguration.SelectedSoftware)
            {
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(-1193992742 ^ -1194037528), StringDecoder.Get2(-450545538 ^ -450596718), RConnection))
                {
                    MessageBoxFa.Show("تعداد بیش از حد اشخاص لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(-2084671657 ^ -2084627305), StringDecoder.Get2(837411600 ^ 837331964), RConnection))
                {
                    MessageBoxFa.Show("تعداد بیش از حد کالا لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(720940510 ^ 721017266), StringDecoder.Get2(40477088 ^ 40429900), RConnection))
                {
                    MessageBoxFa.Show("تعداد بیش از حد صندوق لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(45093137 ^ 45179907), StringDecoder.Get2(54920250 ^ 55004374), RConnection))
                {
                    MessageBoxFa.Show("تعداد بیش از حد بانک لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            if (AppConfiguration.SelectedSoftware == Softwares.AccountingPlus |
                Softwares.Inventory == AppConfiguration.SelectedSoftware |
                Softwares.AS == AppConfiguration.SelectedSoftware)
            {
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(-317707171 ^ -317635819), StringDecoder.Get2(1221883274 ^ 1221934438), RConnection))
                {
                    MessageBoxFa.Show("تعداد بیش از حد انبار لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(5223715 ^ 5167867), StringDecoder.Get2(19266126 ^ 1587355094 ^ 1606004596), RConnection))
                {
                    MessageBoxFa.Show("تعداد بیش از حد شعبه لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(1655987254 ^ 1656040558), StringDecoder.Get2(-1166804069 ^ -1166888073), RConnection))
                {
                    MessageBoxFa.Show("تعداد بیش از حد کارمند لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(1717520517 ^ 1717450859), StringDecoder.Get2(438122664 ^ 438071364), RConnection))
                {
                    MessageBoxFa.Show("تعداد بیش از حد کارمند لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(1354994358 ^ 1354950086), StringDecoder.Get2(1655987254 ^ 1656034522), RConnection))
                {
                    MessageBoxFa.Show("تعداد بیش از حد سرفصل کالا لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(-1714738866 ^ -1714790730), StringDecoder.Get2(-795374883 ^ -795426255), RConnection))
                {
                    MessageBoxFa.Show("تعداد بیش از حد بخش لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(45093137 ^ 45172067), StringDecoder.Get2(-1773599382 ^ -1773646458), RConnection))
                {
                    MessageBoxFa.Show("تعداد بیش از حد کارمند لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(1615516116 ^ 1615571256), StringDecoder.Get2(1035180567 ^ 1035129595), RConnection))
                {
                    MessageBoxFa.Show(StringDecoder.Get2(-360762021 ^ -360821287), "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(1792628890 ^ 1792543850), StringDecoder.Get2(1827517732 ^ 1827470792), RConnection))
                {
                    MessageBoxFa.Show(StringDecoder.Get2(-1121950504 ^ -1121903150), "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(1813535847 ^ 1813589557), StringDecoder.Get2(-1206498048 ^ -1206450708), RConnection))
                {
                    MessageBoxFa.Show(StringDecoder.Get2(564380650 ^ 564312800), "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            if (AppConfiguration.SelectedSoftware == Softwares.Order && DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(1792628890 ^ 1792549362), StringDecoder.Get2(1308798499 ^ 1308878543), RConnection))
            {
                MessageBoxFa.Show("تعداد بیش از حد نظارت بر حملات لازم است", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            if (AppConfiguration.SelectedSoftware == Softwares.Bourse)
            {
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974461238), StringDecoder.Get2(1579309698 ^ 1579356782), RConnection))
                {
                    MessageBoxFa.Show("تعدادحواله لازم است بیش از حد فروش", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974461380), StringDecoder.Get2(19266126 ^ 1587355094 ^ 1606004596), RConnection))
                {
                    MessageBoxFa.Show("تعداد رسید کالا لازم است بیش از حد ", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            if (AppConfiguration.SelectedSoftware == Softwares.Coin)
            {
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(69020040 ^ 68969300), StringDecoder.Get2(-1193992742 ^ -1194044106), RConnection))
                {
                    MessageBoxFa.Show("تعداد خطا لازم است بیش از حد ", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(1615516116 ^ 1615567494), StringDecoder.Get2(781149436 ^ 781069328), RConnection))
                {
                    MessageBoxFa.Show("تعداد منصود لازم است بیش از حد ", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(54920250 ^ 55004902), StringDecoder.Get2(828999531 ^ 828964301), RConnection))
                {
                    MessageBoxFa.Show("تعداد فرشته لازم است بیش از حد ", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (DatabaseHelper.HasDuplicateCode(StringDecoder.Get2(-1550428689 << 3 ^ 481551402), StringDecoder.Get2(825172446 ^ 825121656), RConnection))
                {
                    MessageBoxFa.Show(StringDecoder.Get2(1717520517 ^ 1717449645), "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }

            return true;
        }

        public static void AddStartupEntries()
        {
            DatabaseHelper.ExecuteCommand("delete from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183");
            DatabaseHelper.ExecuteCommand("delete from factor_salefactordetail_tbl where  salefactorid in (select id from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183)");
            DatabaseHelper.ExecuteCommand("delete from order_orderdetail_tbl where ordersid in (select id from order_orders_tbl where proforma=false and balancecode is null and date_s < sysdate -183 )");
            DatabaseHelper.ExecuteCommand("delete from order_orders_tbl where proforma=false and balancecode is null and date_s < sysdate -183 ");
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
            if (AppConfiguration.SelectedSoftware == Softwares.Taxpayer | AppConfiguration.SelectedSoftware == Softwares.Accounting | AppConfiguration.SelectedSoftware == Softwares.AccountingPlus | AppConfiguration.SelectedSoftware == Softwares.AS)
            {
                DatabaseHelper.ExecuteCommand("delete from factor_salefactorexpressdetail_tbl where salefactorid in (select id from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183)");
                DatabaseHelper.ExecuteCommand("delete from factor_salefactortransmition_tbl where salefactorid in (select id from factor_salefactordebit_tbl where proforma=false and balancecode is null and (persondebit=0) and (personcredit=0) and date_s < sysdate -183)");
            }
        }

        public static void AddSoftwareSpecificEntries()
        {
            if (AppConfiguration.SelectedSoftware == Softwares.Bourse | AppConfiguration.SelectedSoftware == Softwares.Coin)
            {
                string sql = "delete from posfactor_detail_tbl where pos_factorid in (select id from posfactor_tbl where final='N' and sale_listid is null)";
                if (AppConfiguration.SelectedSoftware == Softwares.Coin)
                    sql = "delete from posfactor_detailcoin_tbl where pos_factorid in (select id from posfactor_tbl where final='N' and sale_listid is null)";
                DatabaseHelper.ExecuteCommand(sql);
                sql = "delete from posfactor_tbl where final='N' and sale_listid is null";
                DatabaseHelper.ExecuteCommand(sql);
                sql = StringDecoder.Get2(-2077682329 ^ -2077713919);
                DatabaseHelper.ExecuteCommand(sql);
                return;
            }
            if (AppConfiguration.SelectedSoftware == Softwares.Order)
            {
                DatabaseHelper.ExecuteCommand("delete from factor_salefactorpos_tbl where posfactorid in (select id from posfactor_tbl where factorid is null)");
                DatabaseHelper.ExecuteCommand("delete from posfactor_detail_tbl where pos_factorid in (select id from posfactor_tbl where factorid is null)");
                DatabaseHelper.ExecuteCommand("delete from posfactor_tbl where factorid is null");
                DatabaseHelper.ExecuteCommand(StringDecoder.Get2(-575268988 ^ -575175006));
                return;
            }
            DatabaseHelper.ExecuteCommand("delete from factor_salefactorpharmdetail_tbl where salefactorid in (select id from factor_salefactordebit_tbl where id not in (select factorid from posfactor_tbl))");
            DatabaseHelper.ExecuteCommand("delete from factor_salefactorradiologydetail_tbl where salefactorid in (select id from factor_salefactordebit_tbl where id not in (select factorid from posfactor_tbl))");
            DatabaseHelper.ExecuteCommand("delete from factor_salefactorlabdetail_tbl where salefactorid in (select id from factor_salefactordebit_tbl where id not in (select factorid from posfactor_tbl))");
            DatabaseHelper.ExecuteCommand("delete from factor_salefactorpathologydetail_tbl where salefactorid in (select id from factor_salefactordebit_tbl where id not in (select factorid from posfactor_tbl))");

            if (AppConfiguration.SelectedSoftware == Softwares.Inventory | AppConfiguration.SelectedSoftware == Softwares.AccountingPlus | AppConfiguration.SelectedSoftware == Softwares.AS)
            {
                DatabaseHelper.ExecuteCommand(StringDecoder.Get2(45093137 ^ 45187979));
                DatabaseHelper.ExecuteCommand(StringDecoder.Get2(720940510 ^ 720977672));
                DatabaseHelper.ExecuteCommand(StringDecoder.Get2(45093137 ^ 45187609));
            }
        }

        public static void AddInventoryEntries()
        {
            DatabaseHelper.ExecuteCommand("delete from factor_salefactorguaranteedetail_tbl where salefactorid not in (select id from factor_salefactordebit_tbl)");
            if (AppConfiguration.SelectedSoftware == Softwares.AccountingPlus | AppConfiguration.SelectedSoftware == Softwares.Inventory | AppConfiguration.SelectedSoftware == Softwares.AS)
            {
                DatabaseHelper.ExecuteCommand("delete from factor_salefactorgoodwaybilldetail_tbl where salefactorid not in (select id from factor_salefactordebit_tbl)");
                DatabaseHelper.ExecuteCommand("delete from factor_salefactorcollectdetail_tbl where salefactorid not in (select id from factor_salefactordebit_tbl)");
            }
        }

        public static bool IsBalanceWithinLimit(int k, int drCode, double Mandeh)
        {
            string drName = "";
            string ChkValidDrName = "";
            string Fields = "";
            if (drCode != 0)
            {
                drName = " as persondebit" + drCode.ToString();
                ChkValidDrName = " as ChkValidDr" + drCode.ToString();
                Fields = " ,persondebit" + drCode.ToString();
            }

            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand(StringDecoder.Get2(1074165698 ^ 1074203556) + drName +
                StringDecoder.Get2(1473892843 ^ 1473794489) + drName +
                StringDecoder.Get2(1104303091 ^ 1104400903) + drName +
                StringDecoder.Get2(-1691012628 << 6 ^ -850528168) + drName +
                StringDecoder.Get2(-1463199592 ^ -1463231444) + drName +
                StringDecoder.Get2(304955306 ^ 304921014) + ChkValidDrName +
                StringDecoder.Get2(-317707171 ^ -317610977) + Fields +
                StringDecoder.Get2(483099668 ^ 483003982) + drName +
                StringDecoder.Get2(1813535847 ^ 1813632981) + drName +
                StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912801636) + k.ToString(),
            MainConnection).ExecuteReader();
            if (dr.HasRows)
            {
                dr.Read();
                CurrentBalance = double.Parse(dr["valueCredit"].ToString());
                PreviousBalance = double.Parse(dr["valueDebit"].ToString());
            }
            dr.Close();

            MainConnection.Close();

            if ((CurrentBalance - PreviousBalance) < Mandeh) return true;
            else return false;
        }

        public static double GetStoredAmount(int k)
        {
            Utils.OpenConnection();
            double TotalPtu = 0;

            OleDbDataReader dr = new OleDbCommand("select SUM(ptu) as TotalPtu from accounting_ptu_tbl where loanid in (select id from accounting_loans_tbl where loanid=" + k.ToString(), MainConnection).ExecuteReader();
            if (dr.HasRows)
            {
                dr.Read();
                if (dr["TotalPtu"].ToString() != "")
                {
                    TotalPtu = double.Parse(dr["TotalPtu"].ToString());
                }
            }
            dr.Close();
            MainConnection.Close();

            return TotalPtu;
        }

        public static void ResetDailyRecords(DateTime Date)
        {
            OleDbCommand cmd = new OleDbCommand("update accounting_ptu_tbl set completed=1 where date_s>=?", MainConnection);
            cmd.Parameters.AddWithValue("@date_s", Date);
            cmd.ExecuteNonQuery();
            new OleDbCommand("update accounting_loans_tbl set ptu_completed=1 where id in(select loanid from accounting_generaljournalbig_tbl where ptu_save_date>=@save_date)", MainConnection).ExecuteNonQuery();
            cmd = new OleDbCommand("update Accounting_generaljournalbig_tbl set ptu_completed = 1 where ptu_save_date>=?", MainConnection);
            cmd.Parameters.AddWithValue("@ptu_save_date", Date);
            cmd.ExecuteNonQuery();
            new OleDbCommand("update Accounting_table_tbl set ptu_completed = 1 where id in (select table_id from accounting_generaljournalbig_tbl where ptu_save_date>=@ptu_save_date)", MainConnection).ExecuteNonQuery();

            if (AppConfiguration.SelectedSoftware != Softwares.Bourse & AppConfiguration.SelectedSoftware != Softwares.Coin)
            {
                cmd = new OleDbCommand("update factor_salefactordebit_tbl set ptu_completed = 1 where ptu_save_date>=?", MainConnection);
                cmd.Parameters.AddWithValue("@ptu_save_date", Date);
                cmd.ExecuteNonQuery();
                new OleDbCommand("update factor_salefactordebit_tbl set ptu_completed = 1 where id in (select salefactorid from  report_pharmas_tbl where report_pharma_id in (select mastertable_id from accounting_generaljournalbig_tbl where ptu_save_date>=@ptu_save_date))", MainConnection).ExecuteNonQuery();
                cmd = new OleDbCommand("update factor_salecloseings_tbl set ptu_completed = 1 where ptu_save_date>=?", MainConnection);
                cmd.Parameters.AddWithValue("@ptu_save_date", Date);
                cmd.ExecuteNonQuery();
                new OleDbCommand("update factor_salecloseings_tbl set ptu_completed = 1 where salefactorid in (select salefactorid from factor_salecloseingpharmasdetail_tbl where ID IN(select closingid from report_closings_tbl where report_pharma_id in (select mastertable_id from accounting_generaljournalbig_tbl where ptu_save_date>=@ptu_save_date)))", MainConnection).ExecuteNonQuery();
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
            dr.Close();
            foreach (DailyAmountRow ptuItem in _listPTU)
            {
                cmd = new OleDbCommand("update accounting_generaljournalbig_tbl set ptu_new=@ptu_new where mastertable_id in(select id from order_orders_tbl where personid=@personid and ordersdate_s=@date_s)", MainConnection);
                cmd.Parameters.AddWithValue("@ptu_new", ptuItem.Amount);
                cmd.Parameters.AddWithValue("@personid", ptuItem.RecordId);
                cmd.ExecuteNonQuery();
            }
        }

        public static double GetPreviousBalance(int id)
        {
            double dblP = 0;
            string txt = "select sum(salefactorgiftptudetail_tbl.ptu) as totalPTU from accounting_generaljournalbig_tbl,salefactorgiftptudetail_tbl where";
            if (AppConfiguration.SelectedSoftware == Softwares.AS) txt += " (GeneralJournalBigType<>'Factor' and GeneralJournalBigType<>'Order') and ";
            txt += " accounting_generaljournalbig_tbl.id=salefactorgiftptudetail_tbl.generaljournalbigid and accounting_generaljournalbig_tbl.mastertable_id=@salefactorid";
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
            SMSSection section = Array.Find(AppConfiguration.SmsSections, s => s.ID == 38);
            if (section == null || !section.AutoSend) return;

            string txt = section.Text;
            string sPhone = "";

            Utils.OpenConnection();
            OleDbDataReader dr3 = new OleDbCommand("select salefactordebit_tbl.code,salefactordebit_tbl.date_s,salefactordebit_tbl.inparts,salefactordebit_tbl.netpay,persons_tbl.name,persons_tbl.tel from salefactordebit_tbl,persons_tbl where persons_tbl.id=salefactordebit_tbl.persondebit and salefactordebit_tbl.id=" + code.ToString(), MainConnection).ExecuteReader();
            if (dr3.Read())
            {
                sPhone = dr3["tel"].ToString();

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
                    if (balance < 0) balance *= -1;
                    else balance = 0;
                    txt = txt.Replace("مانده فاکتور", Utils.ToNumberString(balance, true));
                }
            }
            dr3.Close();
            MainConnection.Close();

            string sMsg = "";
            SMS.SendSMS(sPhone, txt, out sMsg);
        }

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
