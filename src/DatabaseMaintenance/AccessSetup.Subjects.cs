/*
 * Applies one-off schema upgrades to an Access database through OLE DB and reads product and
 * customer rows into Subjects.SubjectItem lists. Each of the three setup routines first calls
 * CreateBackupInFolder, then opens MainConnection, runs ALTER and UPDATE statements, and
 * optionally seeds rows through a helper that reuses the same open connection. MainConnection is
 * closed in a finally block, and an exception from any step skips the remaining statements without
 * being rethrown. The remaining helpers build an ORDER BY clause from a SearchFilter and an HTML
 * header fragment.
 */
namespace DatabaseMaintenance {
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;

    internal partial class AccessSetup : DataAccess.DatabaseHelper {

        private static void RunInitialSetup() {
            try {
                CreateBackupInFolder(BackupKind.Authorization, @"AA30801B-C236-4F98-B3D1-3F0D93F4A197", true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(@"ALTER TABLE SecurityLogin ADD FailedAttempts Int;"); 
                ExecuteCommand(@"ALTER TABLE SecurityLogin ADD UnlockDate DateTime;");
                ExecuteCommand(@"ALTER TABLE SecurityLogin ADD LockStatus YesNo;");
                ExecuteCommand(@"ALTER TABLE SecurityLogin ADD TemporaryPassword YesNo;");
                ExecuteCommand(@"update SecurityLogin set Activate =1 , changepass=1 , vip=0 , FailedAttempts=0 , LockStatus=false , TemporaryPassword=false;"); 
                ExecuteCommand(@"update SecurityLogin set PasswordHint=1 where name ='admin' or name ='system';");   
                
                ExecuteCommand(@"ALTER TABLE FinancialDocument ADD Edit YesNo;");
                ExecuteCommand(@"ALTER TABLE FinancialDocLog ADD DocType VarChar (30);");
                return;
            } catch (Exception) {
                
                return;
            } finally {
                // Runs on success and on a caught exception, so the connection is closed whichever
                // way the method returns.
                MainConnection.Close();
            }
        }
        private static void RunPostSetup() {
            try {
                CreateBackupInFolder(BackupKind.Authorization, @"AA30801B-C236-4F98-B3D1-3F0D93F4A197", true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(@"ALTER TABLE InternalReport ADD sort Int;");
                ExecuteCommand(@"UPDATE InternalReport SET sort=1 where name='st17';");
                ExecuteCommand(@"UPDATE InternalReport SET sort=2 where name='st16';");
                // Runs while MainConnection is still open, because InsertSampleRecords opens no
                // connection of its own.
                InsertSampleRecords();
                return;
            } catch (Exception) {

                return;
            } finally {
                MainConnection.Close();
            }
        }

        private static void InsertSampleRecords() {
            // Needs MainConnection to be open already. On an empty table MAX returns DBNull, so
            // the int cast throws and the empty catch leaves nextId at 1.
            OleDbCommand command = new OleDbCommand(@"Select max(int(ID)) from InternalReport;", MainConnection);
            int nextId = 1;
            try {
                // Example: if the highest ID is 41, the five rows below get IDs 42 through 46.
                nextId = (int)command.ExecuteScalar() + 1;
            }
            catch {}

            // The values fill seven columns in table order. Text values are quoted, and the
            // booleans are formatted as False or True by string.Format.
            string template = "insert into InternalReport Values({0},'{1}','{2}',{3},'{4}',{5},{6});";
            ExecuteCommand(string.Format(template, new object[] { nextId++, "st18", "با عنوان", false, "عنوان", false, true }));
            ExecuteCommand(string.Format(template, new object[] { nextId++, "st18", "با عنوان و تحویل دهنده", false, "عنوان", false, true }));
            ExecuteCommand(string.Format(template, new object[] { nextId++, "st18", "مبالغ پرداخت شده", false, "شماره حساب", false, true }));
            ExecuteCommand(string.Format(template, new object[] { nextId++, "st18", "پس از انتخاب چک", false, "عنوان", false, true }));
            ExecuteCommand(string.Format(template, new object[] { nextId++, "st18", "نمایش کد حسابداری در پایان عنوان", false, "عنوان", false, true }));
        }


        private static void RunUpgradeSetup() {
            try {
                CreateBackupInFolder(BackupKind.Authorization, @"9C02381D-EB30-46AE-9AA4-4DE89E2BA34F", true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(@"ALTER TABLE RoutePath ADD DayTime DATETIME;");
                InsertUpgradeRecords();
                return;
            } catch (Exception) {
                return;
            } finally {
                MainConnection.Close();
            }
        }

        private static void InsertUpgradeRecords() {
            // Same next-ID scheme as InsertSampleRecords, applied to RolePermission: an empty
            // table or a failed cast starts the IDs at 1.
            OleDbCommand command = new OleDbCommand(@"Select max(int(ID)) from RolePermission;", MainConnection);
            int nextId = 1;
            try {
                nextId = (int)command.ExecuteScalar() + 1;
            }
            catch {}

            // The fourth column is fixed to the identifier that RunUpgradeSetup passes to
            // CreateBackupInFolder, so every row inserted here carries that value.
            string template = "insert into RolePermission Values({0},'{1}',{2},'" + @"9C02381D-EB30-46AE-9AA4-4DE89E2BA34F" + "');";
            // Twelve rows are inserted with consecutive IDs. The third value runs 1 to 5, then 2,
            // then 7 to 12, and the last six rows have an empty name.
            ExecuteCommand(string.Format(template, nextId++, @"یک هفته ای و لیست تجمیعی", 1));
            ExecuteCommand(string.Format(template, nextId++, @"فاکتورهای تک تک طراحان و درجه یک ها", 2));
            ExecuteCommand(string.Format(template, nextId++, @"لیست نحوه جمع فاکتور و مبلغ کل فاکتور", 3));
            ExecuteCommand(string.Format(template, nextId++, @"ترتیب مشتری ها و محل های آن ها در هر مسیر", 4));
            ExecuteCommand(string.Format(template, nextId++, @"تاریخچه میان برها", 5));
            ExecuteCommand(string.Format(template, nextId++, @"میان برهای تخصیصی منطقهٔ شرقی کاشان", 2));
            ExecuteCommand(string.Format(template, nextId++, @"", 7));
            ExecuteCommand(string.Format(template, nextId++, @"", 8));
            ExecuteCommand(string.Format(template, nextId++, @"", 9));
            ExecuteCommand(string.Format(template, nextId++, @"", 10));
            ExecuteCommand(string.Format(template, nextId++, @"", 11));
            ExecuteCommand(string.Format(template, nextId++, @"", 12));
        }

        public static bool IsSubjectActive(int c) {
            return BusinessRules.SubjectRules.IsActive(c);
        }

        public static bool IsSubjectLocked(int c) {
            return BusinessRules.SubjectRules.IsLocked(c);
        }


        /// <summary>
        /// A subjectId of zero or less leaves the WHERE clause empty, so every Product row is
        /// returned. A positive value filters on [ID].
        /// </summary>
        public static List<Subjects.SubjectItem> GetSubjectItems(int subjectId) {
            string whereClause = "";
            if (subjectId > 0)
            {whereClause = " where [ID]" + "=" + subjectId;}
            List<Subjects.SubjectItem> items = new List<Subjects.SubjectItem>();
            ValdaLor.Code.Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(@"SELECT [ID],[WithWeight],[Name],[Barcode],[Binary] FROM Product" + whereClause, MainConnection).ExecuteReader();
            while (reader.Read()) {
                string weightNote = "";
                // WithWeight is compared with its string form. Any value other than True or False,
                // such as a DBNull that converts to an empty string, leaves weightNote empty.
                if (reader[@"WithWeight"].ToString() == @"True") {
                    weightNote = @"   وزن تشخیصی کالاها را می پذیرند";
                }
                else if (reader[@"WithWeight"].ToString() == @"False") {
                    weightNote = @"   وزن تشخیصی کالاها را نمی پذیرند ";
                }
                // The raw WithWeight text goes into Extra3, and the matching Persian note goes
                // into Extra5.
                Subjects.SubjectItem item = new Subjects.SubjectItem { SubID = (int)reader[@"ID"], Extra1 = reader[@"Barcode"].ToString().Trim(), SubName = reader[@"Name"].ToString().Trim(), Extra3 = reader[@"WithWeight"].ToString().Trim(), Extra4 = reader[@"Binary"].ToString(), Extra5 = weightNote
                };
                items.Add(item);
            }
            reader.Close();
            MainConnection.Close();
            return items;
        }

        /// <summary>
        /// When filter.Sort1 is null, Sort is used exactly as given, without bracket quoting,
        /// together with Allsort. Example: Sort1 "p.Name" ascending and Sort2 "Code" descending
        /// give "order by [p].[Name] asc, [Code] desc". The result has no leading space.
        /// </summary>
        public static string BuildOrderByClause(string Sort, bool Allsort, ValdaLor.Entities.SearchFilter filter) {
            string orderBy = @"order by ";
            string sortColumn = filter.Sort1 == null ? Sort : QuoteSortColumn(filter.Sort1);
            bool ascending = filter.Sort1 == null ? Allsort : filter.SortAsc1;

            orderBy += sortColumn + (ascending ? " asc" : " desc");
            // A second key is added only when Sort1 is set and Sort2 is non-null and differs from
            // Sort1. The comparison is an exact string match, so "Name" and "[Name]" count as
            // different.
            if (filter.Sort1 != null && filter.Sort1 != filter.Sort2) {
                orderBy += filter.Sort2 == null ? "" : (", " + QuoteSortColumn(filter.Sort2) + (filter.SortAsc2 ? " asc" : " desc"));
            }

            return orderBy;
        }

        /// <summary>
        /// Each dot-separated part is trimmed, stripped of any brackets and wrapped in new ones.
        /// Example: " [a] . b" becomes "[a].[b]". The caller must pass a non-null string.
        /// </summary>
        private static string QuoteSortColumn(string column) {
            string[] parts = column.Split('.');
            for (int i = 0; i < parts.Length; i++) {
                parts[i] = "[" + parts[i].Trim().Replace("[", "").Replace("]", "") + "]";
            }
            return string.Join(".", parts);
        }

        public static List<Subjects.SubjectItem> GetDisplayNames() {
            List<Subjects.SubjectItem> names = new List<Subjects.SubjectItem>();
            ValdaLor.Code.Utils.OpenConnection();
            // Rows come back ordered by Code, so the list follows that order.
            OleDbDataReader reader = new OleDbCommand(@"SELECT Code,Name,PhoneNo,PhoneNumbers,Mobile,SmsMobile FROM CustomerCharacter order by Code", MainConnection).ExecuteReader();
            while (reader.Read()) {
                string displayName = reader["Name"].ToString();
                // The SMS number is appended after " | " only when ShowMobile equals 2 and
                // SmsMobile is not empty.
                if (
                    ValdaLor.Code.Utils.DisplayData.ShowMobile == 2 && reader["SmsMobile"].ToString() != ""
                ) {
                    displayName += " | " + reader["SmsMobile"].ToString();
                }
                names.Add(new Subjects.SubjectItem((int)reader["Code"], displayName));
            }
            reader.Close();
            MainConnection.Close();
            return names;
        }

        /// <summary>
        /// Returns a blue HTML header rather than a connection string. It holds a bold plus sign
        /// followed by seven labels separated by bold dashes, and the last two labels are empty.
        /// </summary>
        public static string BuildConnectionString() {
            string header = "";
            header += @"<font color='blue'>";
            header += @"<b>+</b> ";
            header += FormatDelimitedValues(@"<b>", @"ردیف") + " <b> - </b> ";
            header += FormatDelimitedValues(@"<b>", @"کد") + " <b> - </b> ";
            header += FormatDelimitedValues(@"<b>", @"نام") + " <b> - </b> ";
            header += FormatDelimitedValues(@"<b>", @"موجودی") + " <b> - </b> ";
            header += FormatDelimitedValues(@"<b>", @"واحد") + " <b> - </b> ";
            header += FormatDelimitedValues(@"<b>", @"") + " <b> - </b> ";
            header += FormatDelimitedValues(@"<b>", @"") + " ";
            header += @"</font>";
            return header;
        }
        /// <summary>
        /// Places Color six times before Word and three times after it, then ends with a closing
        /// bold and font tag. With "&lt;b&gt;" the result is six "&lt;b&gt;" tags, Word, three
        /// "&lt;b&gt;" tags and "&lt;/b&gt;&lt;/font&gt;".
        /// </summary>
        private static string FormatDelimitedValues(string Color, string Word) {
            return string.Concat(new string[] { "", Color, "", Color, "", Color, "", Color, "", Color, "", Color, "", Word, "", Color, "", Color, "", Color, @"</b></font>" });
        }
    }
}
