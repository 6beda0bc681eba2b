/*
 * Loads, saves and deletes system users in a database over OleDb, and keeps one shared User in
 * CurrentUser. Reads go through EntityFromDataReader and writes through InsUpParametersFromEntity,
 * so both use the same column names, all fetched as text from StringResources. Which software
 * AppConfiguration.SelectedSoftware names decides whether two extra columns, LockDateTime and
 * IncDec, are read and written. Methods that call Utils.OpenConnection close
 * DatabaseHelper.MainConnection before returning. CanDelete and GetHasError instead pair
 * OpenIfClosed with CloseIfOpened, so they can also run while Delete already has the connection
 * open.
 */
using System;
using System.Collections.Generic;
using ValdaLor.Entities;
using System.Data.OleDb;
using ValdaLor.Code;
using DataAccess;
using Setup;
using Constants = ValdaLor.Classes.Constants;

namespace ValdaLor.Classes
{
    /// <summary>
    /// کاربر سیستم
    /// </summary>
    public class User : IEntity
    {
        #region Fields (9)


        private int _id, _default;
        private string _name, _firstName,
            _lastName, _upassword, _username;
        private bool savename, savepass;
        private string lockDateTime, incDec;

        private System.DateTime dateTime;

        private System.Collections.Generic.List<UserAccess> userAccessEntityList;

        /// <summary>
        /// Shared instance that any code can read or replace; it starts as a blank user with ID 0
        /// and an empty Name.
        /// </summary>
        public static User CurrentUser = new User();

        #endregion Fields


        #region Properties (12)

        /// <summary>
        /// شماره کاربر
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// نام کاربر
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// نام کاربری کاربر
        /// </summary>
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// اسم کوچک کاربر
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        /// <summary>
        /// نام خانوادگی کاربر
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        /// <summary>
        /// نام و نام خانوادگی کاربر
        /// </summary>
        public string FullName
        {
            // Joins FirstName, a separator text from StringResources and LastName, then trims the
            // whole result. A null name part joins as empty in C# concatenation, so a missing part
            // still gives a usable string.
            get { return (FirstName + StringResources.StringDecoder.Get2(-450545538 ^ -450555854) + LastName).Trim(); }
        }

        /// <summary>
        /// رمز کاربر
        /// </summary>
        public string Password
        {
            get { return _upassword; }
            set { _upassword = value; }
        }

        /// <summary>
        /// مشخص کردن آیا کاربر پیش فرض است یا خیر
        /// </summary>
        public int Default
        {
            // Filled from the database by EntityFromDataReader, which turns a null column value
            // into 1.
            get { return _default; }
            set { _default = value; }
        }

        /// <summary>
        /// مشخص کردن تیک ذخیره نام کاربری
        /// </summary>
        public bool SaveName
        {
            get { return savename; }
            set { savename = value; }
        }

        /// <summary>
        /// مشخص کردن تیک ذخیره رمز عبور
        /// </summary>
        public bool SavePass
        {
            get { return savepass; }
            set { savepass = value; }
        }

        /// <summary>
        /// تاریخ و زمان قفل
        /// </summary>
        public string LockDateTime
        {
            get { return lockDateTime; }
            set { lockDateTime = value; }
        }

        /// <summary>
        /// Filled from the database only for the Rollcall, SalaryPlus and AS software choices; for
        /// any other choice it stays an empty string.
        /// </summary>
        public string IncDec
        {
            get { return incDec; }
            set { incDec = value; }
        }

        /// <summary>
        /// زمان ثبت کاربر
        /// </summary>
        public System.DateTime RegTime
        {
            get { return dateTime; }
            set { dateTime = value; }
        }

        /// <summary>
        /// لیست دسترسی های کاربر
        /// </summary>
        public List<UserAccess> AccessList
        {
            get { return userAccessEntityList; }
            set { userAccessEntityList = value; }
        }


        #endregion Properties


        #region Constructors (2)

        /// <summary>
        /// Chains to the two-argument constructor, so a new blank user has ID 0, empty Name and
        /// UserName, and an empty, non-null AccessList.
        /// </summary>
        public User()
            : this(0, "")
        {
        }

        /// <summary>
        /// سازنده کاربر سیستم با مشخص کردن اطلاعات کاربر
        /// </summary>
        /// <param name="id">شماره کاربر</param>
        /// <param name="name">نام کاربر</param>
        public User(int id, string name)
        {
            ID = id;
            // Name and UserName get the same value here, and later writes to one do not change the
            // other.
            Name = UserName = name;
            // AccessList starts as an empty list, so Insert and Update can pass it to
            // UserAccess.InsertGroup without a null check.
            AccessList = new List<UserAccess>();
        }

        #endregion Constructors


        #region Methods (26)

        public override string ToString()
        {
            return Name;
        }


        /// <summary>
        /// دریافت لیست کاربران
        /// </summary>
        /// <returns>شی از نوع لیست کاربران ارائه شده</returns>
        public static List<User> GetList()
        {
            // Same as GetList(false): the optional middle part of the command text is left out.
            return GetList(false);
        }
        /// <summary>
        /// دریافت لیست کاربران
        /// </summary>
        /// <param name="useNetwork">مشخص کردن نام کاربران شبکه ساکن در سیستم</param>
        /// <returns>شی از نوع لیست کاربران ارائه شده</returns>
        public static List<User> GetList(bool useNetwork)
        {
            List<User> userEntityList = new List<User>();

            Utils.OpenConnection();

            // Builds the command text from three resource strings; the middle one is added only
            // when useNetwork is true. With false, the text is just the first and last parts
            // joined.
            OleDbDataReader dr = new OleDbCommand(
                StringResources.StringDecoder.Get2(48350555 ^ 48588267) +
                (useNetwork ? StringResources.StringDecoder.Get2(unchecked(-948750755 + -659130065) ^ -1607659668) : "") +
                StringResources.StringDecoder.Get2(168982294 ^ 169268752),
                DatabaseHelper.MainConnection).ExecuteReader();

            // Turns each row into a User, in the order the reader returns them; no rows gives an
            // empty list, not null.
            while (dr.Read())
            {
                User userEntity = EntityFromDataReader(dr);
                userEntityList.Add(userEntity);
            }

            // The reader is closed before the connection it reads from.
            dr.Close();
            DatabaseHelper.MainConnection.Close();

            return userEntityList;
        }


        public static void SetDefault(int id)
        {
            Utils.OpenConnection();

            // Two commands run in order: first one with no user ID, then a second with the ID
            // added as text at the end. For example, id 5 adds the characters "5" to the second
            // resource string.
            DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539821142));
            DatabaseHelper.ExecuteCommand(StringResources.StringDecoder.Get2(unchecked(-(1193992742)) ^ -1194214242) + id.ToString());

            DatabaseHelper.MainConnection.Close();
        }


        /// <summary>
        /// دریافت یک کاربر با مشخص کردن شماره ایی
        /// </summary>
        /// <param name="id">شماره کاربر</param>
        /// <returns>شی از نوع کاربر ارائه شده</returns>
        public static User Get(int id)
        {
            User Entity = null;

            Utils.OpenConnection();

            // The format text takes three values: two more resource strings and the ID as {2}.
            OleDbDataReader dr = new OleDbCommand(
                string.Format(StringResources.StringDecoder.Get2(-1042894586 ^ -1043191024),
                StringResources.StringDecoder.Get2(788054975 ^ 788292113),
                StringResources.StringDecoder.Get2(1876806811 ^ 1876785671), id),
                DatabaseHelper.MainConnection).ExecuteReader();

            // Reads only the first row. If no row matches, Entity stays null, so callers must
            // check for null.
            if (dr.Read())
            {
                Entity = EntityFromDataReader(dr);
            }

            dr.Close();
            DatabaseHelper.MainConnection.Close();
            return Entity;
        }


        /// <summary>
        /// دریافت اولین کاربری که نام آن در بانک اطلاعاتی ثبت شده است
        /// </summary>
        /// <returns>شی از نوع کاربر ارائه شده</returns>
        public static User GetFirst()
        {
            User Entity = null;

            Utils.OpenConnection();

            // Unlike Get, this command takes no parameters; only its first row is used, and the
            // result is null when the query returns nothing.
            OleDbDataReader dr = new OleDbCommand(
                StringResources.StringDecoder.Get2(1922056601 ^ 1922359387), DatabaseHelper.MainConnection).ExecuteReader();

            if (dr.Read())
            {
                Entity = EntityFromDataReader(dr);
            }

            dr.Close();
            DatabaseHelper.MainConnection.Close();

            return Entity;
        }


        /// <summary>
        /// دریافت اولین کاربر پیش فرض موجود در بانک اطلاعاتی
        /// </summary>
        /// <returns>شی از نوع کاربر ارائه شده</returns>
        public static User GetDefaultFirst()
        {
            User Entity = null;

            Utils.OpenConnection();

            // Same pattern as GetFirst with a different command text; the result is null when no
            // row is returned.
            OleDbDataReader dr = new OleDbCommand(
                StringResources.StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717299867), DatabaseHelper.MainConnection).ExecuteReader();

            if (dr.Read())
            {
                Entity = EntityFromDataReader(dr);
            }

            dr.Close();
            DatabaseHelper.MainConnection.Close();

            return Entity;
        }


        /// <summary>
        /// اضافه کردن یک کاربر
        /// </summary>
        /// <param name="item">شی از نوع کاربر اضافه شونده</param>
        /// <returns>شماره کاربر اضافه شده</returns>
        public static int Insert(User item)
        {
            List<DBQueryField> fields = InsUpParametersFromEntity(item, false);

            // Adds one more integer field with the fixed value 1 on insert only; Update does not
            // send this field.
            fields.Add(new DBQueryField(StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539505122), 1, DBDataType.Integer));

            // The new ID returned by InsertWithNewId is then used to store the user's access list,
            // so the user row must be written first.
            int id = DatabaseHelper.InsertWithNewId(fields, StringResources.StringDecoder.Get2(-1491130382 ^ -1491368356));

            UserAccess.InsertGroup(item.AccessList, id);

            return id;
        }


        /// <summary>
        /// ویرایش یک کاربر
        /// </summary>
        /// <param name="item">شی از نوع کاربر ویرایش شونده</param>
        /// <returns>تعداد ردیف تأثیر پذیرفته در بانک اطلاعاتی</returns>
        public static int Update(User item)
        {
            // The returned count comes only from this UpdateRecord call; the access-list rewrite
            // below does not change it.
            int returnValue = DatabaseHelper.UpdateRecord(InsUpParametersFromEntity(item, true),
                StringResources.StringDecoder.Get2(1876806811 ^ 1876520245));

            // Calls DeleteAccessList, then InsertGroup with the same ID, so what is stored ends up
            // matching item.AccessList; an empty list leaves only what DeleteGroup left.
            DeleteAccessList(item.ID);
            UserAccess.InsertGroup(item.AccessList, item.ID);

            return returnValue;
        }


        /// <summary>
        /// حذف یک کاربر
        /// </summary>
        /// <param name="id">شماره کاربر</param>
        public static UserDeleteState Delete(int id)
        {
            // Runs Delete with check on, so CanDelete's ID rule applies.
            return Delete(id, true);
        }

        /// <summary>
        /// حذف یک کاربر
        /// </summary>
        /// <param name="id">شماره کاربر</param>
        /// <param name="check">مشخص کردن اینکه آیا شماره کاربر چک شود یا خیر</param>
        public static UserDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();

            // With check false, result stays OK and the delete commands always run, even for ID 1.
            UserDeleteState result = UserDeleteState.OK;
            if (check)
                result = CanDelete(id);

            if (result == UserDeleteState.OK)
            {
                // Two commands run, each with the ID as a format value; the second also gets two
                // column or table texts from StringResources.
                DatabaseHelper.ExecuteCommand(string.Format(StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1585976225), id));
                DatabaseHelper.ExecuteCommand(string.Format(StringResources.StringDecoder.Get2(-545115440 ^ -545093748), StringResources.StringDecoder.Get2(545814328 << 4 ^ 142856750), StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1221903126), id));
            }

            // The connection is closed whether or not anything was deleted, and the state is
            // returned so the caller can tell why nothing happened.
            DatabaseHelper.MainConnection.Close();

            return result;
        }

        public static void DeleteAccessList(int id)
        {
            UserAccess.DeleteGroup(id);
        }

        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed before the check, so "ali " and "ali" compare the same. The ID
            // is passed along with a column name, and a null name throws on Trim.
            return DatabaseHelper.RecordExists(StringResources.StringDecoder.Get2(-765252198 ^ -764965836), StringResources.StringDecoder.Get2(~-1354994359 ^ 1355231896),
                name.Trim(), StringResources.StringDecoder.Get2(-778106205 ^ -778060737), id);
        }

        private static User EntityFromDataReader(OleDbDataReader dr)
        {
            // The first column is cast straight to int, so a null or non-integer value there
            // throws instead of giving 0.
            User Entity = new User((int)dr[StringResources.StringDecoder.Get2(-939854242 ^ -939900734)],
                dr[StringResources.StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717299371)].ToString())
                {
                    Password = dr[StringResources.StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314832623)].ToString(),
                    FirstName = dr[StringResources.StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1221645768)].ToString(),
                    LastName = dr[StringResources.StringDecoder.Get2(1813535847 ^ 1813838911)].ToString(),
                    Default = dr[StringResources.StringDecoder.Get2(969334008 ^ 969047660)] == DBNull.Value ? 1 : (int)dr[StringResources.StringDecoder.Get2(-1730860563 ^ -1731097735)],
                    SaveName = dr[StringResources.StringDecoder.Get2(176115720 ^ 175895322)] != DBNull.Value && (bool)dr[StringResources.StringDecoder.Get2(913758866 << 1 ^ 1827214902)],
                    SavePass = dr[StringResources.StringDecoder.Get2(340096699 ^ 339858837)] != DBNull.Value && (bool)dr[StringResources.StringDecoder.Get2(~1779643806 ^ -1779930801)],
                    LockDateTime = "",
                    IncDec = ""
                };

            // Only these three software choices read the two extra columns; the same check in
            // InsUpParametersFromEntity controls writing them, so reads and writes match.
            if (AppConfiguration.SelectedSoftware == Constants.Softwares.Rollcall || AppConfiguration.SelectedSoftware == Constants.Softwares.SalaryPlus
                || AppConfiguration.SelectedSoftware == Constants.Softwares.AS)
            {
                Entity.LockDateTime = dr[StringResources.StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410187937)].ToString();
                Entity.IncDec = dr[StringResources.StringDecoder.Get2(1615516116 ^ 1615401546)].ToString();
            }

            return Entity;
        }

        private static List<DBQueryField> InsUpParametersFromEntity(User entity, bool update)
        {
            // Precondition: Name, Password, FirstName and LastName must be non-null, because each
            // is trimmed here. A User built with new User() has a null Password and would throw.
            List<DBQueryField> parameters = new List<DBQueryField>();
            {
                // The ID goes into the field list for both insert and update; the update flag does
                // not change which fields are added.
                parameters.Add(new DBQueryField(StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811114781), entity.ID, DBDataType.Integer));
                parameters.Add(new DBQueryField(StringResources.StringDecoder.Get2(-2101873943 ^ -2102177081), entity.Name.Trim(), DBDataType.String));
                parameters.Add(new DBQueryField(StringResources.StringDecoder.Get2(-545115440 ^ -544829394), entity.Password.Trim(), DBDataType.String));
                parameters.Add(new DBQueryField(StringResources.StringDecoder.Get2(-1436383079 ^ -1436145445), entity.FirstName.Trim(), DBDataType.String));
                parameters.Add(new DBQueryField(StringResources.StringDecoder.Get2(~1779643806 ^ -1779930567), entity.LastName.Trim(), DBDataType.String));
                parameters.Add(new DBQueryField(StringResources.StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243720491), entity.SaveName, DBDataType.Boolean));
                parameters.Add(new DBQueryField(StringResources.StringDecoder.Get2(48350555 ^ 48588405), entity.SavePass, DBDataType.Boolean));
            }
            {
                // buffer refers to the same list object as parameters, so the fields added through
                // it are in the returned list.
                List<DBQueryField> buffer = parameters;

                if (AppConfiguration.SelectedSoftware == Constants.Softwares.Rollcall || AppConfiguration.SelectedSoftware == Constants.Softwares.SalaryPlus
                    || AppConfiguration.SelectedSoftware == Constants.Softwares.AS)
                {
                    // For the three listed software choices, LockDateTime and IncDec must also be
                    // non-null, because they are trimmed here.
                    buffer.Add(new DBQueryField(StringResources.StringDecoder.Get2(1615516116 ^ 1615353252), entity.LockDateTime.Trim(), DBDataType.String));
                    buffer.Add(new DBQueryField(StringResources.StringDecoder.Get2(340096699 ^ 340178213), entity.IncDec.Trim(), DBDataType.String));
                }
            }
            return parameters;
        }


        /// <summary>
        /// بررسی وابسته نبودن شماره کاربر به سایر جداول بانک اطلاعاتی
        /// </summary>
        /// <param name="id">شماره کاربر</param>
        /// <returns>وضعیت امکان حذف کاربر</returns>
        public static UserDeleteState CanDelete(int id)
        {
            // autoOpened records whether this call opened the connection, so CloseIfOpened closes
            // only what was opened here and leaves a caller's open connection alone.
            bool autoOpened = DatabaseHelper.OpenIfClosed();

            UserDeleteState result = UserDeleteState.OK;

            // The only rule checked: ID 1 gives IDError and every other ID gives OK. For example,
            // CanDelete(1) returns IDError and CanDelete(7) returns OK.
            if (id == 1)
                result = UserDeleteState.IDError;


            DatabaseHelper.CloseIfOpened(autoOpened);

            return result;
        }


        public static string GetHasError(int id)
        {
            // ID 1 returns a fixed message at once, without touching the connection.
            if (id == 1)
                return StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811061289);

            string[] tables = { };
            string[] objread = { };

            string err = "";

            bool autoOpened = DatabaseHelper.OpenIfClosed();

            // Each entry in tables is checked in turn with a count query for this ID; the first
            // one with a count above zero sets a message formatted from objread at the same index
            // and stops the loop. So objread needs at least as many entries as tables.
            for (int i = 0; i < tables.Length; i++)
            {
                if ((int)DatabaseHelper.ExecuteScalarQuery(string.Format(StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75809702), tables[i], id.ToString())) > 0)
                {
                    err = string.Format(StringResources.StringDecoder.Get2(-317707171 ^ -317419625), objread[i]);
                    break;
                }
            }

            DatabaseHelper.CloseIfOpened(autoOpened);

            // An empty string means no check found a link for this ID.
            return err;
        }
        #endregion Methods
    }
}
