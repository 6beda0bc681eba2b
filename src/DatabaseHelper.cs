/*
 * Provides static OleDb helpers for the application's database: row-existence and count checks,
 * parameterised inserts and updates built from DBQueryField lists, next-id and pattern-based
 * number generation, version checks against a value read from the database, and startup checks of
 * the database file and local settings. It also makes file-copy backups, and one path hands the
 * database to an external process. Most methods share the static MainConnection; only the
 * local-settings helpers use LocalConnection. Methods that call Utils.OpenConnection close the
 * connection themselves, while ExecuteCommand, ExecuteScalarQuery, GetNextId, InsertRecord,
 * ExecuteUpdate, SyncStoredVersion, EnsureSchema and CheckTrialExpiry expect the caller to have
 * opened it. In server mode InitializeConnection must run first, because it replaces
 * MainConnection and rewrites AppConfiguration.AppDirectory, which later paths read.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyFactor.Backup;
using ValdaLor.Classes;
using ValdaLor.Code;
using static ValdaLor.Code.SMS;
using ValdaLor.Controls;
using Setup;
using Constants = ValdaLor.Classes.Constants;
using StringDecoder = StringResources.StringDecoder;

namespace DataAccess
{
    internal partial class DatabaseHelper
    {
        /// <summary>
        /// Set from the local settings row by ReadLocalSettings. When true, InitializeConnection
        /// rebuilds MainConnection from DataSource, and CreateBackupArchive copies the
        /// EmptyText-named files instead of the LookupText-named ones.
        /// </summary>
        public static bool IsServerMode;
        /// <summary>
        /// Compared by CheckSoftwareVersion against three pairs of decoded texts to choose a
        /// minimum stored version. A value that matches none of them makes that check pass.
        /// </summary>
        public static string VersionState;
        /// <summary>
        /// Built once during type initialisation from AppConfiguration.LookupTextFive and
        /// LookupTextNine. Later changes to those settings do not reach this string or the two
        /// connections created from it.
        /// </summary>
        private static string ConnectionString = string.Concat(StringDecoder.Get2(-2025282747 ^ -2025090389), AppConfiguration.LookupTextFive, StringDecoder.Get2(20894861 >> 2 ^ 5020971), AppConfiguration.LookupTextNine);
        /// <summary>
        /// The connection almost every helper here uses. Because it is one shared static object, a
        /// helper that closes it closes it for every caller. OpenIfClosed and the noLock flags let
        /// a caller keep it open across several helpers. InitializeConnection may replace the
        /// object in server mode.
        /// </summary>
        public static OleDbConnection MainConnection = new OleDbConnection(ConnectionString);
        /// <summary>
        /// Starts from the same connection string as MainConnection. Only ReadLocalSettings,
        /// ExecuteLocalCommand and ClearLocalData use it, and nothing here replaces it.
        /// </summary>
        public static OleDbConnection LocalConnection = new OleDbConnection(ConnectionString);
        /// <summary>
        /// Filled from the local settings row. In server mode it becomes the prefix of the database
        /// path and also replaces AppConfiguration.AppDirectory.
        /// </summary>
        public static string DataSource = "";
        
        /// <summary>
        /// Returns the first field whose SubID equals colID, or the default value when none
        /// matches. A null array throws.
        /// </summary>
        public static DBField FindFieldBySubId(int colID, DBField[] fields)
        {
            return fields.FirstOrDefault(item => item.SubID == colID);
        }
        
        /// <summary>
        /// Scans in order and returns the position of the first matching SubID, or -1. With
        /// duplicate SubIDs the lowest index wins, which is the same element FindFieldBySubId
        /// returns.
        /// </summary>
        public static int IndexOfSubId(int colID, DBField[] fields)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                if (fields[i].SubID == colID)
                {
                    return i;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Checks a single column value with no extra filter and no key clause unless index is
        /// non-negative. MainConnection is opened and closed around the query.
        /// </summary>
        public static bool RecordExists(string tableName, string colName, string finalValue, string colforID, int index)
        {
            return RecordExistsFull(tableName, colName, finalValue, null, null, colforID, index, false);
        }
        
        /// <summary>
        /// Runs the same check as RecordExists. When noLock is true, the caller must already have
        /// MainConnection open, and it is left open afterwards.
        /// </summary>
        public static bool RecordExistsKeepOpen(string tableName, string colName, string finalValue, string colforID, int index, bool noLock)
        {
            return RecordExistsFull(tableName, colName, finalValue, null, null, colforID, index, noLock);
        }
        
        /// <summary>
        /// Adds one extra column/value filter. The connection is opened and closed inside
        /// QueryRecordExists.
        /// </summary>
        public static bool RecordExistsWithFilter(string tableName, string colName, string finalValue, string with, string value, string colforID, int index)
        {
            return QueryRecordExists(tableName, colName, finalValue, with, value, null, null, colforID, index, false);
        }
        
        /// <summary>
        /// Passes null for the second filter pair. The first pair is also dropped if either with or
        /// value is null, because QueryRecordExists needs both halves of a pair.
        /// </summary>
        public static bool RecordExistsFull(string tableName, string colName, string finalValue, string with, string value, string colforID, int index, bool noLock)
        {
            return QueryRecordExists(tableName, colName, finalValue, with, value, null, null, colforID, index, noLock);
        }
        
        /// <summary>
        /// Checks the value together with two column/value filter pairs, always opening and closing
        /// the connection itself.
        /// </summary>
        public static bool RecordExistsWithTwoFilters(string tableName, string colName, string finalValue, string with, string value, string with2, string value2, string colforID, int index)
        {
            return QueryRecordExists(tableName, colName, finalValue, with, value, with2, value2, colforID, index, false);
        }
        
        /// <summary>
        /// Builds command text from decoded fragments around tableName and colName. It then appends
        /// the optional parts in a fixed order: the first filter pair, the second pair, and a
        /// colforID clause that carries index as a literal number. Parameters are added in that
        /// same order because OleDb binds them by position, not by name. A filter pair is used only
        /// when both its column and its value are non-null. The result is true when the reader
        /// reports any row.
        /// </summary>
        public static bool QueryRecordExists(string tableName, string colName, string finalValue, string with, string value, string with2, string value2, string colforID, int index, bool noLock)
        {
            bool result = false;
            string cmdStr = StringDecoder.Get2(1922056601 ^ 1922259039) + tableName + StringDecoder.Get2(1035180567 ^ 1034978289) + colName + StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028926100);
            if (with != null && value != null)
            {
                cmdStr += StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084735673) + with + StringDecoder.Get2(-283428767 + 328521904 ^ 45288207);
            }
            if (with2 != null && value2 != null)
            {
                cmdStr += StringDecoder.Get2(-(1193992742) ^ -1193932854) + with2 + StringDecoder.Get2(-283428767 + 328521904 ^ 45288231);
            }
            // A negative index leaves out the colforID clause. For example, index 7 appends
            // colforID followed by the text 7, while -1 appends nothing.
            if (index >= 0)
            {
                cmdStr += StringDecoder.Get2(-1569888118 ^ -1569820006) + colforID + StringDecoder.Get2(-1436383079 ^ -1436445993) + index.ToString();
            }
            // When noLock is false, the connection is opened here and closed before returning.
            // When it is true, the open connection belongs to the caller.
            if (!noLock)
            {
                ValdaLor.Code.Utils.OpenConnection();
            }
            OleDbCommand cmd = new OleDbCommand(cmdStr, MainConnection);
            // finalValue is always bound first, so it lines up with the first value slot in the
            // base text. The filter values follow in the order their fragments were appended.
            cmd.Parameters.AddWithValue(StringDecoder.Get2(537376840 ^ 537174546), finalValue);
            if (with != null && value != null)
            {
                cmd.Parameters.AddWithValue(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974307438), value);
            }
            if (with2 != null && value2 != null)
            {
                cmd.Parameters.AddWithValue(StringDecoder.Get2(1061460707 ^ 1061650591), value2);
            }
            OleDbDataReader dataReader = cmd.ExecuteReader();
            // Only HasRows is tested and no row is read, so one match and many matches both give
            // true.
            if (dataReader.HasRows)
            {
                result = true;
            }
            dataReader.Close();
            if (!noLock)
            {
                MainConnection.Close();
            }
            return result;
        }
        
        /// <summary>
        /// Checks the value with one filter pair through HasMatchingRowsCore, whose base text comes
        /// from different decoded fragments than QueryRecordExists.
        /// </summary>
        public static bool HasMatchingRows(string tableName, string colName, string finalValue, string with, string value, string colforID, int index)
        {
            return HasMatchingRowsCore(tableName, colName, finalValue, with, value, null, null, colforID, index, false);
        }
        
        /// <summary>
        /// Runs the same check as HasMatchingRows. When noLock is true, the caller supplies an open
        /// MainConnection and it stays open.
        /// </summary>
        public static bool HasMatchingRowsKeepOpen(string tableName, string colName, string finalValue, string with, string value, string colforID, int index, bool noLock)
        {
            return HasMatchingRowsCore(tableName, colName, finalValue, with, value, null, null, colforID, index, noLock);
        }
        
        /// <summary>
        /// Checks the value with two filter pairs, always opening and closing the connection.
        /// </summary>
        public static bool HasMatchingRowsWithFilter(string tableName, string colName, string finalValue, string with, string value, string with2, string value2, string colforID, int index)
        {
            return HasMatchingRowsCore(tableName, colName, finalValue, with, value, with2, value2, colforID, index, false);
        }
        
        /// <summary>
        /// Mirrors QueryRecordExists step for step: optional filter pairs used only when both
        /// halves are non-null, an optional colforID clause with a literal index, parameters bound
        /// in append order, and true on any returned row. Only the decoded fragments that make up
        /// the command text differ.
        /// </summary>
        public static bool HasMatchingRowsCore(string tableName, string colName, string finalValue, string with, string value, string with2, string value2, string colforID, int index, bool noLock)
        {
            bool result = false;
            string cmdStr = StringDecoder.Get2(-1569888118 ^ -1569820340) + tableName + StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539654648) + colName + StringDecoder.Get2(2144716526 ^ 2144788246);
            if (with != null && value != null)
            {
                cmdStr += StringDecoder.Get2(2144716526 ^ 2144787530) + with + StringDecoder.Get2(223768260 ^ 223704282);
            }
            if (with2 != null && value2 != null)
            {
                cmdStr += StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 498039181) + with2 + StringDecoder.Get2(1891894455 << 1 ^ -510979240);
            }
            if (index >= 0)
            {
                cmdStr += StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438182424) + colforID + StringDecoder.Get2(-1300382216 ^ -1300322378) + index.ToString();
            }
            // Connection ownership follows noLock exactly as in QueryRecordExists.
            if (!noLock)
            {
                ValdaLor.Code.Utils.OpenConnection();
            }
            OleDbCommand cmd = new OleDbCommand(cmdStr, MainConnection);
            cmd.Parameters.AddWithValue(StringDecoder.Get2(2121695152 ^ 2121623018), finalValue);
            if (with != null && value != null)
            {
                cmd.Parameters.AddWithValue(StringDecoder.Get2(~1463199591 ^ -1463139598), value);
            }
            if (with2 != null && value2 != null)
            {
                cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -41992487), value2);
            }
            OleDbDataReader dataReader = cmd.ExecuteReader();
            if (dataReader.HasRows)
            {
                result = true;
            }
            dataReader.Close();
            if (!noLock)
            {
                MainConnection.Close();
            }
            return result;
        }
        
        /// <summary>
        /// Binds one field as an OleDb parameter named from a decoded prefix plus field.Name.
        /// Ignore fields add nothing, and null or DBNull binds DBNull. Otherwise the boxed value is
        /// unboxed to the type its DataType names, so a mismatch, such as a long in an Integer
        /// field, throws InvalidCastException. DataType values with no case here, such as DateTime
        /// and Now, add no parameter. That keeps the list aligned with InsertRecord and
        /// ExecuteUpdate, which write those values into the text instead.
        /// </summary>
        private static void AddWithValue(OleDbCommand cmd, DBQueryField field)
        {
            if (field.DataType == DBDataType.Ignore)
            {
                return;
            }
            // This is tested before the type switch, so a null value of any non-Ignore type,
            // DateTime and Now included, still gets a DBNull parameter. That matches the slot
            // InsertRecord gives a DBNull DateTime field.
            if (field.Value == System.DBNull.Value || field.Value == null)
            {
                cmd.Parameters.AddWithValue(StringDecoder.Get2(558172860 ^ 558234158) + field.Name, System.DBNull.Value);
                return;
            }
            switch (field.DataType)
            {
                case DBDataType.String:
                case DBDataType.StringTrim:
                    cmd.Parameters.AddWithValue(StringDecoder.Get2(-929602541 ^ -929590143) + field.Name, (string) field.Value);
                    break;
                case DBDataType.Integer:
                    cmd.Parameters.AddWithValue(StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912868054) + field.Name, (int) field.Value);
                    break;
                case DBDataType.Double:
                    cmd.Parameters.AddWithValue(StringDecoder.Get2(340096699 ^ 340100649) + field.Name, (double) field.Value);
                    break;
                case DBDataType.Date:
                    cmd.Parameters.AddWithValue(StringDecoder.Get2(1061460707 ^ 1061448305) + field.Name, (System.DateTime) field.Value);
                    break;
                case DBDataType.Boolean:
                    cmd.Parameters.AddWithValue(StringDecoder.Get2(-1042894586 ^ -1042923116) + field.Name, (bool) field.Value);
                    break;
            }
        }
        
        /// <summary>
        /// Runs a scalar query over colID in tableName and returns that value plus one. For
        /// example, a scalar of 41 gives 42. If the scalar is not a boxed int (such as DBNull or
        /// null) or the command throws, the result stays 1. MainConnection must already be open.
        /// </summary>
        public static int GetNextId(string tableName, string colID)
        {
            OleDbCommand cmd = new OleDbCommand(StringDecoder.Get2(-450545538 ^ -450485572) + colID + StringDecoder.Get2(-2088319223 << 6 ^ -508372836) + tableName, MainConnection);
            int result = 1;
            try
            {
                result = ((int) cmd.ExecuteScalar()) + 1;
            }
            catch
            {
            }
            return result;
        }
        
        /// <summary>
        /// Opens MainConnection, reads the next id from the column named by fields[0], writes it
        /// into fields[0].Value, inserts the row and closes the connection. fields[0] must
        /// therefore be the id field. The id is returned, not the affected row count.
        /// </summary>
        public static int InsertWithNewId(List<DBQueryField> fields, string tableName)
        {
            ValdaLor.Code.Utils.OpenConnection();
            // The id is read and the row inserted on the same open connection, because neither
            // GetNextId nor InsertRecord opens it.
            int result = GetNextId(tableName, fields[0].Name);
            fields[0].Value = result;
            InsertRecord(fields, tableName);
            MainConnection.Close();
            return result;
        }
        
        /// <summary>
        /// Builds a column list and a value list from every non-Ignore field. A DateTime field is
        /// written into the text as formatted date text, and a Now field gets a fixed decoded
        /// fragment. Every other field gets a parameter slot named from its Name, and so does a
        /// DateTime or Now field whose value is DBNull. Returns the affected row count. The caller
        /// must open MainConnection.
        /// </summary>
        public static int InsertRecord(List<DBQueryField> fields, string tableName)
        {
            string fs = "";
            string vs = "";
            foreach (DBQueryField field in fields)
            {
                if (field.DataType != DBDataType.Ignore)
                {
                    if (field.Value != System.DBNull.Value && field.DataType == DBDataType.DateTime)
                    {
                        fs += StringDecoder.Get2(-38185746 ^ -38045776) + field.Name;
                        vs += StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278325582) + ((System.DateTime) field.Value).ToString(StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1810941817)) + StringDecoder.Get2(-804649988 >> 5 ^ -25106859);
                    }
                    else if (field.Value != System.DBNull.Value && field.DataType == DBDataType.Now)
                    {
                        fs += StringDecoder.Get2(~1463199591 ^ -1463059514) + field.Name;
                        vs += StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028926542);
                    }
                    else
                    {
                        fs += StringDecoder.Get2(1813535847 ^ 1813675833) + field.Name;
                        vs += StringDecoder.Get2(223768260 ^ 223704560) + field.Name;
                    }
                }
            }
            // Substring(2) drops the first two characters of each list, which come from the prefix
            // added for the first field. If every field is Ignore, both lists are empty and
            // Substring throws ArgumentOutOfRangeException.
            OleDbCommand cmd = new OleDbCommand(StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410096623) + tableName + StringDecoder.Get2(1555794134 ^ 1555807630) + fs.Substring(2) + StringDecoder.Get2(-1714738866 ^ -1714933228) + vs.Substring(2) + StringDecoder.Get2(-213156707 ^ -213169389), MainConnection);
            // Every field is passed, but AddWithValue skips Ignore fields and the DateTime and Now
            // values already written into the text. The bound parameters therefore follow the slot
            // order of the value list.
            foreach (DBQueryField field in fields)
            {
                AddWithValue(cmd, field);
            }
            return cmd.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Opens MainConnection, runs ExecuteUpdate, closes the connection and returns the affected
        /// row count.
        /// </summary>
        public static int UpdateRecord(List<DBQueryField> fields, string tableName)
        {
            ValdaLor.Code.Utils.OpenConnection();
            int result = ExecuteUpdate(fields, tableName);
            MainConnection.Close();
            return result;
        }
        
        /// <summary>
        /// fields[0] is the key. Fields 1 to Count-1 form the assignment list, and fields[0].Name
        /// appears after it at the end of the text. Values are handled as in InsertRecord: DateTime
        /// is written as formatted text, Now as a fixed fragment, and everything else as a named
        /// parameter. The caller must open the connection.
        /// </summary>
        public static int ExecuteUpdate(List<DBQueryField> fields, string tableName)
        {
            string fs = "";
            // Starting at 1 keeps the key field out of the assignment list.
            for (int i = 1; i < fields.Count; i++)
            {
                if (fields[i].DataType != DBDataType.Ignore)
                {
                    if (fields[i].Value != System.DBNull.Value && fields[i].DataType == DBDataType.DateTime)
                    {
                        string time = ((System.DateTime) fields[i].Value).ToString(StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1222078322));
                        fs = fs + StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717398491) + fields[i].Name + StringDecoder.Get2(-1857935498 ^ -1857995772) + time + StringDecoder.Get2(-1111184737 ^ -1111221035);
                    }
                    else if (fields[i].Value != System.DBNull.Value && fields[i].DataType == DBDataType.Now)
                    {
                        fs = fs + StringDecoder.Get2(-1105873325 ^ -1105750771) + fields[i].Name + StringDecoder.Get2(825172446 ^ 824982176);
                    }
                    else
                    {
                        fs = fs + StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1610882018) + fields[i].Name + StringDecoder.Get2(545814328 << 4 ^ 142895122) + fields[i].Name;
                    }
                }
            }
            // Substring(2) strips the first field's prefix, as in InsertRecord. With only a key
            // field, or only Ignore fields after it, fs is empty and Substring throws.
            OleDbCommand cmd = new OleDbCommand(StringDecoder.Get2(-1111184737 ^ -1110986495) + tableName + StringDecoder.Get2(-1773599382 ^ -1773527334) + fs.Substring(2) + StringDecoder.Get2(1615516116 ^ 1615448114) + fields[0].Name + StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1201695207) + fields[0].Name, MainConnection);
            // The assignment parameters are bound first and the key last, matching their positions
            // in the text, since OleDb binds by position.
            for (int i = 1; i < fields.Count; i++)
            {
                AddWithValue(cmd, fields[i]);
            }
            AddWithValue(cmd, fields[0]);
            return cmd.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Every field goes into the text as a name/slot pair and is then bound through
        /// AddWithValue. Unlike ExecuteUpdate, no field is held back as a key. Substring(4) cuts
        /// the first four characters of the joined list, which come from the first field's prefix.
        /// The connection is opened and closed here.
        /// </summary>
        public static int UpdateFields(string tableName, List<DBQueryField> fields)
        {
            string fs = "";
            foreach (DBQueryField field in fields)
            {
                fs = fs + StringDecoder.Get2(-939854242 ^ -939922182) + field.Name + StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559548445) + field.Name;
            }
            string cmdStr = StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278325278) + tableName + StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189538736) + fs.Substring(4);
            ValdaLor.Code.Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(cmdStr, MainConnection);
            foreach (DBQueryField field in fields)
            {
                AddWithValue(cmd, field);
            }
            int result = cmd.ExecuteNonQuery();
            MainConnection.Close();
            return result;
        }
        
        /// <summary>
        /// Runs a non-query on MainConnection and returns the affected row count. Opening and
        /// closing the connection are left to the caller.
        /// </summary>
        public static int ExecuteCommand(string cmdStr)
        {
            OleDbCommand cmd = new OleDbCommand(cmdStr, MainConnection);
            return cmd.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Runs a non-query on LocalConnection. The caller opens and closes that connection, as
        /// ClearLocalData does.
        /// </summary>
        public static int ExecuteLocalCommand(string cmdStr)
        {
            OleDbCommand cmd = new OleDbCommand(cmdStr, LocalConnection);
            return cmd.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Returns the first column of the first row, or null when no row comes back. Callers here
        /// cast or parse the result directly, so null or DBNull makes them throw unless they catch.
        /// </summary>
        public static object ExecuteScalarQuery(string cmdStr)
        {
            OleDbCommand cmd = new OleDbCommand(cmdStr, MainConnection);
            return cmd.ExecuteScalar();
        }
        
        /// <summary>
        /// Produces the next free number text for the pattern whose ID equals pattern. A reset code
        /// becomes a date range, and a starting counter comes either from the database or from the
        /// pattern's cached MaxNumber and MaxDate. The counter is raised to at least Start-1. It is
        /// then incremented one step at a time, and each candidate is formatted with today's date
        /// and counted in numberCol until a count of zero is found.
        /// </summary>
        public static string GenerateFactorNumber(string table, string col, string date, string numberCol, Constants.FactorPatterns pattern)
        {
            System.Nullable<System.DateTime> fromDate = null;
            System.Nullable<System.DateTime> toDate = null;
            int pID = 0;
            // If no pattern has this ID, pID stays 0 and the first pattern is used.
            for (int i = 0; i < AppConfiguration.Patterns.Length; i++)
            {
                if (AppConfiguration.Patterns[i].ID == (int) pattern)
                {
                    pID = i;
                    break;
                }
            }
            int max = 0;
            int resetID = ValdaLor.Code.Pattern.GetResetID(AppConfiguration.Patterns[pID].ResetCode);
            // Only reset ids 0 to 3 ask SetDates to end the range today.
            bool endIsToday = resetID < 4;
            int datePart = 0;
            // Maps reset ids to the period code passed to Utils.SetDates: 0 gives 1, 1 and 4 give
            // 2, 2 and 5 give 3, 3 and 6 give 4, and 7 gives 7. Any other id leaves 0.
            switch (resetID)
            {
                case 0:
                    datePart = 1;
                    break;
                case 1:
                case 4:
                    datePart = 2;
                    break;
                case 2:
                case 5:
                    datePart = 3;
                    break;
                case 3:
                case 6:
                    datePart = 4;
                    break;
                case 7:
                    datePart = 7;
                    break;
            }
            ValdaLor.Code.Utils.SetDates(datePart, ref fromDate, ref toDate, endIsToday);
            ValdaLor.Code.Pattern p = AppConfiguration.Patterns[pID];
            // TempNumber holds MaxNumber until the starting counter is known, and is then
            // overwritten with that counter.
            p.TempNumber = p.MaxNumber;
            // With a negative MaxNumber, the counter is a scalar over col that Utils.GetDateCmd
            // limits to the from/to range on the date column. A failing or non-int result gives 0.
            if (p.MaxNumber < 0)
            {
                OleDbCommand cmd = ValdaLor.Code.Utils.GetDateCmd(StringDecoder.Get2(537376840 ^ 537174930) + col + StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -41992583) + table + StringDecoder.Get2(340096699 ^ 340159811), date, fromDate, toDate);
                try
                {
                    max = ((int) cmd.ExecuteScalar());
                }
                catch
                {
                    max = 0;
                }
            }
            else
            {
                // The cached MaxNumber is used only when MaxDate lies inside the range, and a null
                // bound is not checked. For example, with a range covering one month and MaxDate
                // in the previous month, max stays 0 and counting starts over.
                bool sameDate = true;
                if (fromDate != null)
                {
                    if (AppConfiguration.Patterns[pID].MaxDate < fromDate)
                    {
                        sameDate = false;
                    }
                }
                if (toDate != null)
                {
                    if (AppConfiguration.Patterns[pID].MaxDate > toDate)
                    {
                        sameDate = false;
                    }
                }
                if (sameDate)
                {
                    max = AppConfiguration.Patterns[pID].MaxNumber + 1;
                }
            }
            // Sets a floor so the first candidate is at least Start. With Start 1000 and max 12,
            // max becomes 999 and 1000 is tried first.
            if (max < AppConfiguration.Patterns[pID].Start - 1)
            {
                max = AppConfiguration.Patterns[pID].Start - 1;
            }
            p.TempNumber = max;
            string lastNumber = "";
            string str;
            int check;
            do
            {
                max++;
                str = ValdaLor.Code.Pattern.GetFactorNumber(System.DateTime.Today, max, AppConfiguration.Patterns[pID].PatternCode);
                // If two successive counters format to the same text, the pattern does not depend
                // on the counter. The loop stops and returns that text instead of repeating
                // forever.
                if (lastNumber == str)
                {
                    break;
                }
                lastNumber = str;
                // The candidate text goes straight into the command text, and the loop repeats
                // while the scalar is non-zero. A failing or non-int scalar leaves check at 0 and
                // accepts the candidate. For example, with 1000 and 1001 taken, 1002 is returned.
                OleDbCommand cmdCheck = new OleDbCommand(StringDecoder.Get2(-2059506949 >> 3 ^ -257632635) + col + StringDecoder.Get2(-545115440 ^ -545183732) + table + StringDecoder.Get2(1138015777 >> 5 ^ 35503127) + numberCol + StringDecoder.Get2(-2059506949 >> 3 ^ -257632723) + str + StringDecoder.Get2(-1436383079 ^ -1436401965), MainConnection);
                check = 0;
                try
                {
                    check = ((int) cmdCheck.ExecuteScalar());
                }
                catch
                {
                }
            } while (!(check == 0));
            return str;
        }
        
        /// <summary>
        /// Checks for the code with no extra condition.
        /// </summary>
        public static bool HasDuplicateCode(string tableName, string colName, int value)
        {
            return HasDuplicateCodeWithFilter(tableName, colName, value, "");
        }
        
        /// <summary>
        /// Opens and closes the connection itself. tableName is used twice in the text, value is
        /// written as a literal number, and extraWhere is appended unchanged right after it.
        /// Returns true when the int scalar is above zero; a null scalar makes the cast throw.
        /// </summary>
        public static bool HasDuplicateCodeWithFilter(string tableName, string colName, int value, string extraWhere)
        {
            ValdaLor.Code.Utils.OpenConnection();
            int count = (int) ExecuteScalarQuery(StringDecoder.Get2(-641718003 ^ -641518889) + tableName + StringDecoder.Get2(-1143144413 << 4 ^ -1110237636) + tableName + StringDecoder.Get2(-9440286 << 3 ^ -75726040) + colName + StringDecoder.Get2(-939854242 ^ -939921250) + value.ToString() + extraWhere);
            MainConnection.Close();
            return count > 0;
        }
        
        /// <summary>
        /// Returns true only when version is strictly below other, so equal versions give false.
        /// Comparison is numeric per component: "1.2" against "1.10" compares 2 with 10 and returns
        /// true. Malformed text throws from the Version constructor.
        /// </summary>
        public static bool IsVersionLower(string version, string other)
        {
            System.Version otherVer = new System.Version(other);
            if (new System.Version(version).CompareTo(otherVer) >= 0)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Reads the stored version text and parses it. If the running assembly's version is
        /// higher, it runs a command carrying that version and returns true. Equal or lower
        /// versions, and any failure, return false. The caller must open MainConnection.
        /// </summary>
        public static bool SyncStoredVersion()
        {
            try
            {
                System.Version sqlVer = new System.Version((string) ExecuteScalarQuery(StringDecoder.Get2(1061460707 ^ 1061652145)));
                System.Version appVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                if (appVer.CompareTo(sqlVer) > 0)
                {
                    ExecuteCommand(StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438115236) + appVer + StringDecoder.Get2(2121695152 ^ 2121622278));
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        
        /// <summary>
        /// Opens the connection and compares the assembly version with the stored one. If the app
        /// is newer, it shows a message and returns false. If the app is older, it asks a yes/no
        /// question; a yes runs CheckUpdatesNet and then ExitApp, and false is returned. Equal
        /// versions return true, and so does any exception, including unparsable stored text. The
        /// finally block also runs after the early closes, and Close on an already closed
        /// OleDbConnection does nothing.
        /// </summary>
        public static bool CheckVersionCompatibility()
        {
            try
            {
                ValdaLor.Code.Utils.OpenConnection();
                System.Version sqlVer = new System.Version((string) ExecuteScalarQuery(StringDecoder.Get2(961487082 ^ 961297592)));
                System.Version appVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                if (appVer.CompareTo(sqlVer) > 0)
                {
                    MainConnection.Close();
                    ValdaLor.Controls.MessageBoxFa.Show(StringDecoder.Get2(223768260 ^ 223703588) + appVer + StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519985664) + sqlVer, StringDecoder.Get2(1156651636 ^ 1156649188), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
                else
                {
                    if (appVer.CompareTo(sqlVer) < 0)
                    {
                        MainConnection.Close();
                        if (ValdaLor.Controls.MessageBoxFa.Show(StringDecoder.Get2(1369725996 << 3 ^ -1927151766) + appVer + StringDecoder.Get2(-929602541 ^ -929793571) + sqlVer, StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811142417), ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Question) == ValdaLor.Controls.MBFDialogResult.Yes)
                        {
                            ValdaLor.Code.Utils.CheckUpdatesNet();
                            ValdaLor.Code.Utils.ExitApp();
                        }
                        return false;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                MainConnection.Close();
            }
            return true;
        }
        
        /// <summary>
        /// Picks the minimum stored version from VersionState, then fails with a message when the
        /// stored version is lower. If VersionState matches none of the pairs, minVersion stays
        /// empty, new Version("") throws, and the catch lets the method return true.
        /// </summary>
        public static bool CheckSoftwareVersion()
        {
            try
            {
                string minVersion = "";
                string state = VersionState;
                if (state == StringDecoder.Get2(647633421 >> 4 ^ 40478868) || state == StringDecoder.Get2(102974910 ^ 102979526))
                {
                    minVersion = StringDecoder.Get2(2144716526 ^ 2144786454);
                }
                else if (state == StringDecoder.Get2(-9440286 << 3 ^ -75529268) || state == StringDecoder.Get2(-145329897 << 2 ^ -581314860))
                {
                    minVersion = StringDecoder.Get2(1249832216 ^ 1249768416);
                }
                else if (state == StringDecoder.Get2(1061460707 ^ 1061456019) || state == StringDecoder.Get2(1891894455 << 1 ^ -511173634))
                {
                    minVersion = StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69088898);
                }
                ValdaLor.Code.Utils.OpenConnection();
                System.Version sqlVer = new System.Version((string) ExecuteScalarQuery(StringDecoder.Get2(168982294 ^ 168913732)));
                System.Version requiredVer = new System.Version(minVersion);
                if (requiredVer.CompareTo(sqlVer) > 0)
                {
                    MainConnection.Close();
                    ValdaLor.Controls.MessageBoxFa.Show(StringDecoder.Get2(788054975 ^ 788257955) + requiredVer + StringDecoder.Get2(1156651636 ^ 1156725352) + sqlVer, StringDecoder.Get2(-988135319 ^ -988132615), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            catch
            {
            }
            finally
            {
                MainConnection.Close();
            }
            return true;
        }
        
        /// <summary>
        /// Opens the connection, reads one scalar as text and closes. If the command throws or the
        /// scalar is null (ToString then throws), the decoded default text is returned.
        /// </summary>
        public static string GetStoredVersionText()
        {
            ValdaLor.Code.Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(StringDecoder.Get2(-1300382216 ^ -1300486088), MainConnection);
            string result = StringDecoder.Get2(-215354698 ^ -215455976);
            try
            {
                result = cmd.ExecuteScalar().ToString();
            }
            catch
            {
            }
            MainConnection.Close();
            return result;
        }
        
        /// <summary>
        /// Probes by running a reader and closing it at once. Any exception counts as missing and
        /// runs a second command, whatever the cause of the failure. MainConnection must already be
        /// open.
        /// </summary>
        public static void EnsureSchema()
        {
            bool missing = true;
            OleDbCommand cmd = new OleDbCommand(StringDecoder.Get2(2144716526 ^ 2144790158), MainConnection);
            try
            {
                cmd.ExecuteReader().Close();
                missing = false;
            }
            catch
            {
                missing = true;
            }
            if (missing)
            {
                ExecuteCommand(StringDecoder.Get2(-929602541 ^ -929807223));
            }
        }
        
        /// <summary>
        /// Maps document types to finance types one to one. Types with no case here, such as
        /// Creditor or Enter, fall back to Pay.
        /// </summary>
        public static FinanceTypes ToFinanceType(DocTypes dType)
        {
            switch (dType)
            {
                case DocTypes.Received:
                    return FinanceTypes.Received;
                case DocTypes.Pay:
                    return FinanceTypes.Pay;
                case DocTypes.Fund:
                    return FinanceTypes.Fund;
                case DocTypes.Harvest:
                    return FinanceTypes.Harvest;
                case DocTypes.Income:
                    return FinanceTypes.Income;
                case DocTypes.Cost:
                    return FinanceTypes.Cost;
                case DocTypes.BuyCheck:
                    return FinanceTypes.BuyCheck;
                case DocTypes.SellCheck:
                    return FinanceTypes.SellCheck;
                case DocTypes.Transfer:
                    return FinanceTypes.Transfer;
                case DocTypes.Wage:
                    return FinanceTypes.Wage;
                case DocTypes.Dealing:
                    return FinanceTypes.Dealing;
            }
            return FinanceTypes.Pay;
        }
        
        /// <summary>
        /// Maps document types to SMS sections. Types with no case here, such as Cost or Transfer,
        /// fall back to Pay.
        /// </summary>
        public static SMSSections ToSmsSection(DocTypes dType)
        {
            switch (dType)
            {
                case DocTypes.Received:
                    return SMSSections.Receive;
                case DocTypes.Pay:
                    return SMSSections.Pay;
                case DocTypes.Fund:
                    return SMSSections.Fund;
                case DocTypes.Harvest:
                    return SMSSections.Harvest;
                case DocTypes.Income:
                    return SMSSections.Income;
                case DocTypes.Creditor:
                    return SMSSections.AddCreditor;
                case DocTypes.Debtor:
                    return SMSSections.AddDebtor;
                case DocTypes.Enter:
                    return SMSSections.InvEntry;
                case DocTypes.Exit:
                    return SMSSections.InvExit;
                case DocTypes.InBack:
                    return SMSSections.InvInBack;
                case DocTypes.OutBack:
                    return SMSSections.InvOutBack;
                case DocTypes.BuyFactor:
                    return SMSSections.FactorBuy;
                case DocTypes.SellFactor:
                    return SMSSections.FactorSell;
                case DocTypes.BackFactor:
                    return SMSSections.FactorBack;
                case DocTypes.ReturnFactor:
                    return SMSSections.FactorReturn;
                case DocTypes.PreSellFactor:
                    return SMSSections.FactorPrv;
                case DocTypes.Wage:
                    return SMSSections.Wage;
            }
            return SMSSections.Pay;
        }
        
        /// <summary>
        /// Uses the decoded text as a composite format string filled with extra, name and code.
        /// When includeAll is true, a second fragment is appended first and becomes part of that
        /// format string. OpenIfClosed and CloseIfOpened leave an already open connection open.
        /// Returns true when the int scalar is above zero.
        /// </summary>
        public static bool HasMatchingCount(string extra, string name, int code, bool includeAll = false)
        {
            bool bl = OpenIfClosed();
            int userPassID = (int) ExecuteScalarQuery(string.Format(StringDecoder.Get2(-1206498048 ^ -1206555058) + (includeAll ? StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 829072547) : ""), extra, name, code));
            CloseIfOpened(bl);
            return userPassID > 0;
        }
        
        /// <summary>
        /// Returns 0, -1 or 1. If the first scalar is non-DBNull and its lowercase text equals the
        /// decoded text, the method returns 0 at once. Otherwise it reads a date: DBNull gives -1,
        /// a date more than seven days before today gives 1, and anything else gives 0. For
        /// example, with today the 20th, the 12th gives 1 and the 13th gives 0. Exceptions,
        /// including a null scalar, also give 0. The caller must open MainConnection.
        /// </summary>
        public static int CheckTrialExpiry()
        {
            try
            {
                object perValue = ExecuteScalarQuery(StringDecoder.Get2(340096699 ^ 340153665));
                if (perValue != System.DBNull.Value && perValue.ToString().ToLower() == StringDecoder.Get2(-939854242 ^ -939929078))
                {
                    return 0;
                }
                object date = ExecuteScalarQuery(StringDecoder.Get2(1527906438 ^ 1527850212));
                if (date == System.DBNull.Value)
                {
                    return -1;
                }
                if ((((System.DateTime) date).Date < System.DateTime.Today.AddDays(-7)))
                {
                    return 1;
                }
            }
            catch
            {
            }
            return 0;
        }
        
        /// <summary>
        /// Opens the connection, reads at most one row and closes in finally. Exceptions go on to
        /// the caller, which lets VerifyDatabaseFile use this as a readability test.
        /// </summary>
        private static void FirstRead()
        {
            try
            {
                ValdaLor.Code.Utils.OpenConnection();
                OleDbCommand cmd = new OleDbCommand(StringDecoder.Get2(1249832216 ^ 1249757630), MainConnection);
                OleDbDataReader dataReader = cmd.ExecuteReader();
                dataReader.Read();
                dataReader.Close();
            }
            finally
            {
                MainConnection.Close();
            }
        }
        
        /// <summary>
        /// Fails with a message when the database file is missing under AppDirectory. It then tries
        /// one read. A failure whose lowercase message contains a decoded text shows a message and
        /// returns false without repair. Any other failure runs BackupAndRunExternalTool without
        /// logging and reads once more; a second failure returns false. Only that retry decides the
        /// result, not the text the tool returns.
        /// </summary>
        public static bool VerifyDatabaseFile()
        {
            string path = AppConfiguration.AppDirectory + StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792548304) + AppConfiguration.LookupTextFive + StringDecoder.Get2(168982294 ^ 168907278);
            if (!File.Exists(path))
            {
                ValdaLor.Controls.MessageBoxFa.Show(StringDecoder.Get2(168982294 ^ 168907314) + path, StringDecoder.Get2(-145329897 << 2 ^ -581316916), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return false;
            }
            try
            {
                FirstRead();
            }
            catch (System.Exception ex)
            {
                if (ex.Message.ToLower().Contains(StringDecoder.Get2(333886091 ^ 333813583)))
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringDecoder.Get2(483099668 ^ 482910670), StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792614598));
                    return false;
                }
                try
                {
                    BackupAndRunExternalTool(false);
                    FirstRead();
                }
                catch
                {
                    ValdaLor.Controls.MessageBoxFa.Show(StringDecoder.Get2(-1166804069 ^ -1167008465), StringDecoder.Get2(-1105873325 ^ -1105871677), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Loads DataSource and IsServerMode from the first local settings row. Failures are
        /// swallowed and both fields keep their earlier values, except that DataSource is already
        /// updated if bool.Parse then fails. bool.Parse accepts True and False in any case.
        /// LocalConnection is closed in finally.
        /// </summary>
        private static void ReadLocalSettings()
        {
            try
            {
                ValdaLor.Code.Utils.OpenConnectionLocal();
                OleDbCommand cmd = new OleDbCommand(StringDecoder.Get2(-321811407 ^ -321737881), LocalConnection);
                OleDbDataReader dataReader = cmd.ExecuteReader();
                dataReader.Read();
                DataSource = dataReader[StringDecoder.Get2(-145329897 << 2 ^ -581358232)].ToString();
                IsServerMode = bool.Parse(dataReader[StringDecoder.Get2(-38185746 ^ -38023010)].ToString());
                dataReader.Close();
            }
            catch
            {
            }
            finally
            {
                LocalConnection.Close();
            }
        }
        
        /// <summary>
        /// Does nothing when StartupFlagTwo is set. Otherwise it loads local settings. In server
        /// mode it builds a new MainConnection from DataSource, EmptyTextTwo and EmptyTextThree,
        /// and points AppDirectory at DataSource, so later backups and file checks use the server
        /// location. Returns false only when the server database file is missing.
        /// </summary>
        public static bool InitializeConnection()
        {
            if (!AppConfiguration.StartupFlagTwo)
            {
                ReadLocalSettings();
                if (IsServerMode)
                {
                    MainConnection = new OleDbConnection(StringDecoder.Get2(-1714738866 ^ -1714942236) + DataSource + AppConfiguration.EmptyTextTwo + StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586469127) + AppConfiguration.EmptyTextThree);
                    AppConfiguration.AppDirectory = DataSource;
                    string path = DataSource + AppConfiguration.EmptyTextTwo + StringDecoder.Get2(-38185746 ^ -38112778);
                    if (!File.Exists(path))
                    {
                        string shownPath = path;
                        // When the path starts with a decoded prefix, every occurrence of a
                        // decoded text is removed and a decoded suffix is added to the path shown
                        // to the user. Otherwise the path is shown unchanged.
                        if (path.StartsWith(StringDecoder.Get2(-765252198 ^ -765302576)))
                        {
                            shownPath = path.Replace(StringDecoder.Get2(720940510 ^ 721126800), "") + StringDecoder.Get2(-299622970 ^ -299420280);
                        }
                        ValdaLor.Controls.MessageBoxFa.Show(StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233565457) + shownPath, StringDecoder.Get2(558172860 ^ 558170156), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Asks a yes/no question. A yes clears the local data and restarts the application, and a
        /// no does nothing.
        /// </summary>
        public static void ConfirmRestoreAndRestart()
        {
            if (ValdaLor.Controls.MessageBoxFa.Show(StringDecoder.Get2(545814328 << 4 ^ 142891654), StringDecoder.Get2(-641718003 ^ -641719395), ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Question) == ValdaLor.Controls.MBFDialogResult.Yes)
            {
                ClearLocalData();
                ValdaLor.Code.Utils.RestartApp();
            }
        }
        
        /// <summary>
        /// Opens LocalConnection, runs one fixed decoded command on it and closes it.
        /// </summary>
        public static void ClearLocalData()
        {
            ValdaLor.Code.Utils.OpenConnectionLocal();
            ExecuteLocalCommand(StringDecoder.Get2(-804649988 >> 5 ^ -24937987));
            LocalConnection.Close();
        }
        
        /// <summary>
        /// Opens and closes the connection passed in, so it must be closed on entry, and Open
        /// throws if it is not. Only the fourth of the four restriction values is set; the null
        /// entries leave those restrictions open. Returns the value in column 2 of each schema row,
        /// in row order.
        /// </summary>
        public static List<string> GetTableNames(OleDbConnection sQLiteConnection)
        {
            string[] restricts = new string[4];
            restricts[3] = StringDecoder.Get2(48350555 ^ 48426763);
            sQLiteConnection.Open();
            System.Data.DataTable Tables = sQLiteConnection.GetSchema(StringDecoder.Get2(168982294 ^ 168910152), restricts);
            sQLiteConnection.Close();
            List<string> list = new List<string>();
            for (int i = 0; i < Tables.Rows.Count; i++)
            {
                list.Add(Tables.Rows[i][2].ToString());
            }
            return list;
        }
        
        /// <summary>
        /// Returns true when this call opened MainConnection. Passing the result to CloseIfOpened
        /// means only the opener closes it. For example, if the connection was already open, false
        /// comes back and CloseIfOpened(false) leaves it open.
        /// </summary>
        public static bool OpenIfClosed()
        {
            bool needOpen = (MainConnection.State != System.Data.ConnectionState.Open);
            if (needOpen)
            {
                ValdaLor.Code.Utils.OpenConnection();
            }
            return needOpen;
        }
        
        /// <summary>
        /// Closes MainConnection only when the matching OpenIfClosed call opened it.
        /// </summary>
        public static void CloseIfOpened(bool needOpen)
        {
            if (needOpen)
            {
                MainConnection.Close();
            }
        }
        
        /// <summary>
        /// Returns true when automatic backup is off or not yet due. It is due when BackupDays is 0
        /// or at least BackupDays days have passed since LastBackup, fractions included. For
        /// example, with BackupDays 3, a backup 3.5 days old is due and one 2.9 days old is not. A
        /// due backup goes to BackupPath as Scheduled. If the copied file then exists, today's date
        /// is stored through FormatMonthDayYear. A missing file or any exception returns false.
        /// </summary>
        public static bool RunAutoBackup()
        {
            if (ValdaLor.Code.Utils.DisplayData.BackupAuto == false)
            {
                return true;
            }
            // The TimeSpans are built from raw ticks so that subtracting them gives fractional
            // days.
            System.TimeSpan todayTime = new System.TimeSpan(System.DateTime.Now.Ticks);
            System.TimeSpan lastTime = new System.TimeSpan(ValdaLor.Code.Utils.DisplayData.LastBackup.Ticks);
            if (ValdaLor.Code.Utils.DisplayData.BackupDays == 0 || todayTime.Subtract(lastTime).TotalDays >= ValdaLor.Code.Utils.DisplayData.BackupDays)
            {
                try
                {
                    if (System.IO.File.Exists(CreateBackupAt(ValdaLor.Code.Utils.DisplayData.BackupPath, BackupKind.Scheduled, true)))
                    {
                        ValdaLor.Code.Utils.OpenConnection();
                        ExecuteCommand(StringDecoder.Get2(-2088319223 << 6 ^ -508368850) + PersianCalendarUtilities.PersianFormatting.FormatMonthDayYear(System.DateTime.Today) + StringDecoder.Get2(1922056601 ^ 1922263861));
                        MainConnection.Close();
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Uses the same timing rule with LastBackupWeb and BackupWebDays. BackupWebType 0 builds
        /// the form from the BackupWebFtp settings, and any other type from the mail settings. A
        /// dialog result of OK stores today's date and returns true. Any other result, or an
        /// exception, returns false.
        /// </summary>
        public static bool RunWebAutoBackup()
        {
            if (ValdaLor.Code.Utils.DisplayData.BackupWebAuto == false)
            {
                return true;
            }
            System.TimeSpan todayTime = new System.TimeSpan(System.DateTime.Now.Ticks);
            System.TimeSpan lastTime = new System.TimeSpan(ValdaLor.Code.Utils.DisplayData.LastBackupWeb.Ticks);
            if (ValdaLor.Code.Utils.DisplayData.BackupWebDays == 0 || todayTime.Subtract(lastTime).TotalDays >= ValdaLor.Code.Utils.DisplayData.BackupWebDays)
            {
                try
                {
                    if (((ValdaLor.Code.Utils.DisplayData.BackupWebType == 0) ? (new WebBackupLoadingForm(ValdaLor.Code.Utils.DisplayData.BackupWebFtpServer, ValdaLor.Code.Utils.DisplayData.BackupWebFtpUser, ValdaLor.Code.Utils.DisplayData.BackupWebFtpPass, false)) : (new WebBackupLoadingForm(ValdaLor.Code.Utils.DisplayData.BackupWebMailServer, ValdaLor.Code.Utils.DisplayData.BackupWebPort, ValdaLor.Code.Utils.DisplayData.BackupWebSsl, ValdaLor.Code.Utils.DisplayData.BackupWebMailUser, ValdaLor.Code.Utils.DisplayData.BackupWebMailPass, ValdaLor.Code.Utils.DisplayData.BackupWebMailSender, ValdaLor.Code.Utils.DisplayData.BackupWebMailReceiver, false))).ShowDialog() == DialogResult.OK)
                    {
                        ValdaLor.Code.Utils.OpenConnection();
                        ExecuteCommand(StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42004789) + PersianCalendarUtilities.PersianFormatting.FormatMonthDayYear(System.DateTime.Today) + StringDecoder.Get2(-1984293461 ^ -1984348289));
                        MainConnection.Close();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Backs up into the default folder with no extra suffix on the folder name.
        /// </summary>
        public static string CreateBackup(BackupKind dataType, bool log = true)
        {
            return CreateBackupInFolder(dataType, "", log);
        }
        
        /// <summary>
        /// Backs up under the given path with no extra suffix on the folder name.
        /// </summary>
        public static string CreateBackupAt(string path, BackupKind dataType, bool log = true)
        {
            return CreateBackupArchive(path, dataType, "", log);
        }
        
        /// <summary>
        /// The base folder is AppDirectory plus one of two decoded fragments, chosen by whether
        /// AppDirectory already ends with a decoded text.
        /// </summary>
        public static string CreateBackupInFolder(BackupKind dataType, string ext, bool log = true)
        {
            string path = AppConfiguration.AppDirectory;
            if (path.EndsWith(StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649745701)))
            {
                path += StringDecoder.Get2(48350555 ^ 48426917);
            }
            else
            {
                path += StringDecoder.Get2(1527906438 ^ 1527851912);
            }
            return CreateBackupArchive(path, dataType, ext, log);
        }
        
        /// <summary>
        /// Creates a folder under path named from the current time, a per-kind suffix and ext,
        /// copies the database file into it with overwrite, and returns the copied file's path.
        /// Both arrays are indexed by (int)dataType and hold 19 entries, so a kind outside 0 to 18
        /// throws IndexOutOfRangeException. A failure copying the main file propagates to the
        /// caller.
        /// </summary>
        public static string CreateBackupArchive(string path, BackupKind dataType, string ext, bool log = true)
        {
            string[] typeSuffixes = unchecked(new string[]
			{
				StringDecoder.Get2(1185710594 + -81407503 ^ 1104246995),
				StringDecoder.Get2(1171668362 + 620960528 ^ 1792701362),
				StringDecoder.Get2(158234570 - -2059050397 ^ -2077606313),
				StringDecoder.Get2(-641718003 ^ -641531339),
				StringDecoder.Get2(1655987254 ^ 1656190838),
				StringDecoder.Get2(1016879652 >> 6 ^ 15817248),
				StringDecoder.Get2(-874847825 - 1209823832 ^ -2084748283),
				StringDecoder.Get2(1876806811 ^ 1876879303),
				StringDecoder.Get2(1275408909 ^ 1275468139),
				StringDecoder.Get2(2047778793 ^ 2047718553),
				StringDecoder.Get2(1757448018 >> 5 ^ 54865728),
				StringDecoder.Get2(223768260 ^ 223692096),
				StringDecoder.Get2(2144716526 ^ 2144791906),
				StringDecoder.Get2(1757448018 >> 5 ^ 54865836),
				StringDecoder.Get2(304955306 ^ 305009674),
				StringDecoder.Get2(-38185746 ^ -38109372),
				StringDecoder.Get2(-1143144413 << 4 ^ -1110234748),
				StringDecoder.Get2(1460697061 ^ -1635370403 ^ -912955898),
				StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1810953801),
			});
            string[] logNames = unchecked(new string[]
			{
				StringDecoder.Get2(1035180567 ^ 1034990021),
				StringDecoder.Get2(~1463199591 ^ -1463126884),
				StringDecoder.Get2(168982294 ^ 168909624),
				StringDecoder.Get2(-1042894586 ^ -1042965160),
				StringDecoder.Get2(611803538 ^ 611611258),
				StringDecoder.Get2(-1550428689 << 3 ^ 481395470),
				StringDecoder.Get2(913758866 << 1 ^ 1827576146),
				StringDecoder.Get2(-299622970 ^ -299421264),
				StringDecoder.Get2(611803538 ^ 611601892),
				StringDecoder.Get2(-(-1717520517) ^ 1717331187),
				StringDecoder.Get2(-939854242 ^ -939926844),
				StringDecoder.Get2(-1491130382 ^ -1491334332),
				StringDecoder.Get2(1156651636 ^ 1156724390),
				StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1810952503),
				StringDecoder.Get2(-1983931323 - 1661242326 ^ 649608327),
				StringDecoder.Get2(1033048344 ^ 1032863206),
				StringDecoder.Get2(333886091 ^ 333815697),
				StringDecoder.Get2(-1105873325 ^ -1105815003),
				StringDecoder.Get2(1138015777 >> 5 ^ 35490183),
			});
            // If the formatted time repeats for the same kind and ext, the existing folder is
            // reused. CreateDirectory does not fail on it, and the copy overwrites the earlier
            // file.
            string d = System.DateTime.Now.ToString(StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792701918)) + typeSuffixes[(int) dataType] + ext;
            string newpath = path;
            // Makes sure path ends with the decoded text before the folder name is combined with
            // it.
            if (!newpath.EndsWith(StringDecoder.Get2(-2025282747 ^ -2025200113)))
            {
                newpath += StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717439951);
            }
            string src = "";
            string dst = "";
            // Server mode copies the EmptyText-named database, and local mode copies the
            // LookupText-named one. Both read from AppDirectory, which InitializeConnection sets
            // to DataSource in server mode.
            if (IsServerMode)
            {
                newpath = System.IO.Path.Combine(newpath, AppConfiguration.EmptyTextOne + StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -315075969) + d);
                System.IO.Directory.CreateDirectory(newpath);
                src = System.IO.Path.Combine(AppConfiguration.AppDirectory, AppConfiguration.EmptyTextTwo + StringDecoder.Get2(unchecked(-(434801405)) ^ -434745317));
                dst = System.IO.Path.Combine(newpath, AppConfiguration.EmptyTextTwo + StringDecoder.Get2(1555794134 ^ 1555606990));
            }
            else
            {
                newpath = System.IO.Path.Combine(newpath, AppConfiguration.LookupTextOne + StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193941942) + d);
                System.IO.Directory.CreateDirectory(newpath);
                src = System.IO.Path.Combine(AppConfiguration.AppDirectory, AppConfiguration.LookupTextFive + StringDecoder.Get2(48350555 ^ 48422979));
                dst = System.IO.Path.Combine(newpath, AppConfiguration.LookupTextFive + StringDecoder.Get2(-1206498048 ^ -1206556648));
            }
            System.IO.File.Copy(src, dst, true);
            // Keeps the database copy path, because src and dst are reused for the extra files
            // below.
            string fileDst = dst;
            // Only the eleven listed kinds copy the extra files. Other kinds, such as Repair and
            // Scheduled, save the database file alone.
            switch (dataType)
            {
                case BackupKind.Auto:
                case BackupKind.Manual:
                case BackupKind.Restore:
                case BackupKind.LocalRestore:
                case BackupKind.Log:
                case BackupKind.FromWeb:
                case BackupKind.LogExport:
                case BackupKind.FromWebYear:
                case BackupKind.Sync:
                case BackupKind.LogImport:
                case BackupKind.Restart:
                    string[] fileTypes = unchecked(new string[]
					{
						StringDecoder.Get2(-1773599382 ^ -1773524980),
						StringDecoder.Get2(825172446 ^ 824970404),
						StringDecoder.Get2(-2025282747 ^ -2025091361),
						StringDecoder.Get2(-874847825 - 1209823832 ^ -2084748569),
						StringDecoder.Get2(1922056601 ^ 1922264159),
						StringDecoder.Get2(-1206498048 ^ -1206558500),
						StringDecoder.Get2(-1892608876 + -1904521579 ^ 498028251),
					});
                    // Each extra file is copied into a subfolder of the backup folder inside its
                    // own try block, so a missing file skips only itself. The subfolder is created
                    // on each pass, which does nothing once it exists.
                    foreach (string f in fileTypes)
                    {
                        try
                        {
                            src = System.IO.Path.Combine(AppConfiguration.AppDirectory, f);
                            dst = System.IO.Path.Combine(newpath, StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647238147) + f);
                            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(newpath, StringDecoder.Get2(1757448018 >> 5 ^ 54864418)));
                            System.IO.File.Copy(src, dst, true);
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    // When ReservedText is not empty, the folder of that name under AppDirectory
                    // is copied whole through Utils.CopyDirectory.
                    if (AppConfiguration.ReservedText != "")
                    {
                        src = System.IO.Path.Combine(AppConfiguration.AppDirectory, AppConfiguration.ReservedText);
                        dst = System.IO.Path.Combine(newpath, AppConfiguration.ReservedText);
                        ValdaLor.Code.Utils.CopyDirectory(src, dst);
                    }
                    break;
            }
            // Writes a log entry of Type 1 with the per-kind name and the database copy path as
            // its description.
            if (log)
            {
                ValdaLor.Classes.Log.Insert(new ValdaLor.Classes.Log()
                {
                    Name = logNames[(int) dataType],
                    Type = 1,
                    Desc = fileDst
                });
            }
            return fileDst;
        }
        
        /// <summary>
        /// Runs the backup-then-tool sequence with logging turned on.
        /// </summary>
        public static string BackupAndRunExternalToolDefault()
        {
            return BackupAndRunExternalTool(true);
        }
        
        /// <summary>
        /// First makes a Repair backup, then starts an external process with no window and
        /// redirected output. The process gets LookupTextFive and LookupTextNine joined by a
        /// decoded text, encrypted through LicenseManager.EncryptString; if encryption throws, the
        /// plain joined text is sent. Five known output lines map to five result texts, any other
        /// line to a default, and a failure to start to another text. Exceptions from the backup
        /// are not caught here.
        /// </summary>
        public static string BackupAndRunExternalTool(bool log)
        {
            CreateBackup(BackupKind.Repair, log);
            string arguments = AppConfiguration.LookupTextFive + StringDecoder.Get2(-1300382216 ^ -1300326176) + AppConfiguration.LookupTextNine;
            try
            {
                arguments = Licensing.LicenseManager.EncryptString(arguments, StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539667792));
            }
            catch
            {
            }
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
            startInfo.FileName = StringDecoder.Get2(1891894455 << 1 ^ -510974126);
            startInfo.Arguments = arguments;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            p.StartInfo = startInfo;
            try
            {
                p.Start();
                // Only the first output line is read, and the method does not wait for the process
                // to exit. ReadLine blocks until a line arrives, and returns null if output closes
                // first, which falls to the default result.
                string result = p.StandardOutput.ReadLine();
                string backRes = "";
                if (result == StringDecoder.Get2(-1436383079 ^ -1436440889))
                {
                    backRes = StringDecoder.Get2(304955306 ^ 305008900);
                }
                else if (result == StringDecoder.Get2(1308798499 ^ 1308721221))
                {
                    backRes = StringDecoder.Get2(-914008597 ^ -913933551);
                }
                else if (result == StringDecoder.Get2(1035180567 ^ 1034990703))
                {
                    backRes = StringDecoder.Get2(1473892843 ^ 1473969815);
                }
                else if (result == StringDecoder.Get2(-988135319 ^ -988188957))
                {
                    backRes = StringDecoder.Get2(-1042894586 ^ -1042964744);
                }
                else if (result == StringDecoder.Get2(-1166804069 ^ -1167010553))
                {
                    backRes = StringDecoder.Get2(20894861 >> 2 ^ 5014947);
                }
                else
                {
                    backRes = StringDecoder.Get2(1473892843 ^ 1473962221);
                }
                return backRes;
            }
            catch
            {
                return StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1647231879);
            }
        }
    }
}
