using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using DataAccess;
using ValdaLor.Controls;

namespace ValdaLor.Classes
{
    /// <summary>A form on which a user's rights can be closed: its id, its tag (the form's Name or document tag) and caption.</summary>
    public class AccessForm
    {
        public int Id;
        public string Tag;
        public string Text;

        public AccessForm(int id, string tag, string text)
        {
            Id = id;
            Tag = tag;
            Text = text;
        }
    }

    /// <summary>The rights closed to one user on one form (table UserAccess): TypesEnable[i] is true when right i
    /// (View, Add, Edit, Delete) is closed; a single '1' closes them all.</summary>
    public class UserAccess
    {
        public int ID;
        public int UserID;
        public int FormID;
        public string FormTag = "";
        public bool[] TypesEnable = new bool[4];

        public static AccessForm[] AccessForms =
        {
            new AccessForm(1, "PersonListForm", "اشخاص"),
            new AccessForm(2, "PersonGroupListForm", "گروه اشخاص"),
            new AccessForm(3, "UnitListForm", "واحدها"),
            new AccessForm(4, "PosListForm", "کارتخوان ها"),
            new AccessForm(5, "GroupListForm", "گروه کالا"),
            new AccessForm(6, "SubListForm", "زیر گروه کالا"),
            new AccessForm(7, "ProductListForm", "کالاها"),
            new AccessForm(8, "ServiceListForm", "خدمات"),
            new AccessForm(9, "BuyListForm", "فاکتورهای خرید"),
            new AccessForm(10, "PreSellListForm", "پیش فاکتورها"),
            new AccessForm(11, "SellListForm", "فاکتورهای فروش"),
            new AccessForm(12, "ReturnListForm", "برگشت از خرید"),
            new AccessForm(13, "BackListForm", "برگشت از فروش"),
            new AccessForm(14, "SellAddFastForm", "فروش سریع"),
            new AccessForm(15, "SellAddQuickForm", "فروش فوری"),
            new AccessForm(16, "MainSettingsForm", "تنظیمات"),
            new AccessForm(17, "PersonReportForm", "گزارش اشخاص"),
            new AccessForm(18, "ProductReportForm", "گزارش کالاها"),
            new AccessForm(19, "KardeksReportForm", "کاردکس کالا"),
            new AccessForm(20, "ServiceReportForm", "گزارش خدمات"),
            new AccessForm(21, "ProfitFactorReportForm", "گزارش سود فاکتورها"),
            new AccessForm(22, "ProductPriceReportForm", "گزارش قیمت کالاها"),
            new AccessForm(23, "GardeshReportForm", "گزارش گردش"),
            new AccessForm(24, "FullReportForm", "گزارش کامل"),
            new AccessForm(25, "BuyReportForm", "گزارش خرید"),
            new AccessForm(26, "SellReportForm", "گزارش فروش"),
            new AccessForm(27, "ReturnReportForm", "گزارش برگشت از خرید"),
            new AccessForm(28, "BackReportForm", "گزارش برگشت از فروش"),
            new AccessForm(29, "PreSellReportForm", "گزارش پیش فاکتور"),
            new AccessForm(30, "AllFactorReportForm", "گزارش همه فاکتورها"),
            new AccessForm(31, "TellListForm", "دفترچه تلفن"),
            new AccessForm(32, "ReminderListForm", "یادآوری ها"),
            new AccessForm(33, "SMSGroupSendForm", "ارسال پیامک گروهی"),
            new AccessForm(34, "Calculator", "ماشین حساب"),
            new AccessForm(35, "PosPriceForm", "نمایش قیمت"),
            new AccessForm(36, "MainTools", "ابزارها"),
            new AccessForm(37, "Excel", "ورود از اکسل"),
            new AccessForm(38, "Club", "باشگاه مشتریان"),
            new AccessForm(39, "BackupForm", "پشتیبان گیری"),
            new AccessForm(40, "RestoreForm", "بازیابی"),
            new AccessForm(41, "AutoBackupForm", "پشتیبان گیری خودکار"),
            new AccessForm(42, "WebBackupForm", "پشتیبان گیری اینترنتی"),
        };

        /// <summary>The current user's row for a form; a user without a row has every right.</summary>
        public static UserAccess GetFromTag(string tag)
        {
            UserAccess access = User.CurrentUser == null ? null : User.CurrentUser.AccessList.FirstOrDefault(a => a.FormTag == tag);
            return access ?? new UserAccess { FormTag = tag };
        }

        public bool HasAccess(AccessRules rules, bool showMessage)
        {
            for (int i = 0; i < TypesEnable.Length; i++)
            {
                if (TypesEnable[i] && ((int)rules & (1 << i)) != 0)
                {
                    if (showMessage)
                        MessageBoxFa.Show("شما به این بخش دسترسی ندارید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            return true;
        }

        public static List<UserAccess> GetGroup(int userId)
        {
            var list = new List<UserAccess>();
            bool opened = DatabaseHelper.OpenIfClosed();
            var cmd = new OleDbCommand("SELECT * FROM UserAccess WHERE UserID = ?", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@UserID", userId);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                string types = dr["TypesEnable"].ToString();
                list.Add(new UserAccess
                {
                    ID = (int)dr["ID"],
                    UserID = (int)dr["UserID"],
                    FormID = (int)dr["FormID"],
                    FormTag = dr["FormTag"].ToString(),
                    TypesEnable = types == "1" ? new[] { true, true, true, true } : types.PadRight(4, '0').Select(c => c == '1').ToArray(),
                });
            }
            dr.Close();
            DatabaseHelper.CloseIfOpened(opened);
            return list;
        }

        public static void InsertGroup(List<UserAccess> list, int userId)
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            foreach (UserAccess access in list)
            {
                int id = (int)DatabaseHelper.ExecuteScalarQuery("SELECT IIF(MAX(ID) IS NULL, 0, MAX(ID)) + 1 FROM UserAccess");
                var cmd = new OleDbCommand("INSERT INTO UserAccess (ID, UserID, FormID, FormTag, TypesEnable) VALUES (?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.Parameters.AddWithValue("@UserID", userId);
                cmd.Parameters.AddWithValue("@FormID", access.FormID);
                cmd.Parameters.AddWithValue("@FormTag", access.FormTag);
                cmd.Parameters.AddWithValue("@TypesEnable", string.Concat(access.TypesEnable.Select(t => t ? '1' : '0')));
                cmd.ExecuteNonQuery();
            }
            DatabaseHelper.CloseIfOpened(opened);
        }

        public static void DeleteGroup(int userId)
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            DatabaseHelper.ExecuteCommand("DELETE FROM UserAccess WHERE UserID = " + userId);
            DatabaseHelper.CloseIfOpened(opened);
        }
    }
}
