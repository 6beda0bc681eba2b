/*
 * Decides whether the program may run on this machine by decrypting a licence key kept in a local
 * OleDb table and checking it against a product code, a machine code built from the system product
 * UUID in WMI, and the clock. Day counts are measured from a fixed base date and kept in the same
 * table, encrypted with AES through EncryptString and DecryptString, so the last recorded day can
 * be compared with today to catch a clock set back. CheckActivation is the main instance path: it
 * reads the table rows, fills DaysUsed and ProductCode, calls ValidateLicenseKey, which fills
 * ExpiryDate and IsLifetime, and on success writes the day count back. IsLicenseValid is a static
 * check that reads a different row layout and reports each failure in a message box. The
 * constructor must supply the key password before ValidateLicenseKey or CheckActivation runs.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using ValdaLor.Controls;
using ValdaLor.EasyLock;
using Int128 = System.Numerics.BigInteger;

namespace Licensing
{
    class LicenseManager
    {
        /// <summary>
        /// Read from the table by CheckActivation; ValidateLicenseKey compares the first seven
        /// characters of the decrypted key against the code passed to it.
        /// </summary>
        public string ProductCode = "";
        /// <summary>
        /// Set by ValidateLicenseKey to the base date plus the key's day field; CheckActivation
        /// presets it to the current time before validating.
        /// </summary>
        public DateTime ExpiryDate;
        /// <summary>
        /// Becomes true only when ValidateLicenseKey sees the lifetime day value; IsPermanent and
        /// HideFooterNote both return it.
        /// </summary>
        public bool IsLifetime;
        /// <summary>
        /// Last recorded number of whole days since the base date. ValidateLicenseKey rejects a
        /// clock earlier than this, then raises it to today's count, and CheckActivation stores it
        /// back.
        /// </summary>
        public int DaysUsed = 0;
        /// <summary>
        /// Password for the licence key itself, separate from the fixed password used for the
        /// stored day counts.
        /// </summary>
        private string keyPassword;

        /// <summary>
        /// Turns every decryption failure, such as bad Base64 or bad padding, into one plain
        /// Exception, so callers need a single catch and learn nothing of the cause.
        /// </summary>
        static string DecryptKey(string value, string password)
        {
            try
            {
                return DecryptString(value, password);
            }
            catch
            {
                throw new System.Exception("Object");
            }
        }
        /// <summary>
        /// Splits value into 20 base-100 digits, least significant first, and appends a table entry
        /// for each. A digit below 10 uses the entry at 100 plus the digit in every position but
        /// the last, and the entry at the digit itself otherwise. For example 1234 gives the
        /// entries for 34 and 12, then the entry at 100 for positions 2 to 18, then the entry at 0.
        /// GetMachineCode parses the result back as a decimal integer.
        /// </summary>
        private static string EncodeDigitPairs(Int128 value)
        {
            string result = "";

            for (int i = 0; i < 20; i++)
            {
                long rem = (long)(value % 100);
                value = value / 100;

                if (rem < 10 && i < 19)
                {
                    result += DigitTable[100 + rem];
                }
                else
                {
                    result += DigitTable[rem];
                }
            }

            return result;
        }
        /// <summary>
        /// Writes value in radix 2 to 36 with lowercase digits, filling a 64-character buffer from
        /// its end and adding a minus sign for negatives. For example 35 in radix 36 gives "z", and
        /// -255 in radix 16 gives "-ff".
        /// </summary>
        public static string ToBaseString(Int128 value, int radix)
        {
            if (radix < 2 || radix > "0123456789abcdefghijklmnopqrstuvwxyz".Length)
            {
                throw new ArgumentException("Base must be between 2 and " + "0123456789abcdefghijklmnopqrstuvwxyz".Length);
            }

            // Handled here because the loop below would write no digit for zero.
            if (value == 0)
            {
                return "0";
            }

            // i is the next free slot from the right, so after the loop i + 1 is the first digit
            // written.
            int i = 63;
            Int128 remaining = value;

            if (remaining < 0)
            {
                // Digits come from the magnitude; the sign is restored at the end from the
                // untouched value.
                remaining *= -1;
            }

            char[] buffer = new char[64];

            while (remaining != 0)
            {
                int rem = (int)(remaining % radix);
                buffer[i--] = "0123456789abcdefghijklmnopqrstuvwxyz"[rem];
                remaining = remaining / radix;
            }

            string finalString = new string(buffer, i + 1, 64 - i - 1);

            if (value < 0)
            {
                finalString = "-" + finalString;
            }

            return finalString;
        }
        /// <summary>
        /// Builds the code a licence key must end with: the UUID without hyphens is read as one hex
        /// number, re-encoded through EncodeDigitPairs, parsed as decimal and written in base 36.
        /// The result is also cached in the static MachineCode.
        /// </summary>
        public static string GetMachineCode()
        {
            Int128 encodedId = Int128.Parse(EncodeDigitPairs(Int128.Parse(GetSystemUuid().Replace("-", ""), NumberStyles.HexNumber)));

            string machineCode = ToBaseString(encodedId, 36);

            // Pads on the right with zeros up to 25 characters, the length ValidateLicenseKey
            // compares against; a longer code is kept as is.
            while (machineCode.Length < 25)
            {
                machineCode = machineCode + "0";
            }

            MachineCode = machineCode;
            return machineCode;
        }
        /// <summary>
        /// Reads three property values from the WMI objects returned and joins them with two
        /// separators. When several objects come back, the last one that has each property wins,
        /// since every object overwrites the values. Each read has its own try, so a missing
        /// property leaves that value as it was.
        /// </summary>
        public static string GetHardwareInfo()
        {
            string primaryId = "";
            string secondId = "";
            string thirdId = "";
            foreach (ManagementObject item in new ManagementObjectSearcher(StringResources.StringDecoder.Get2(1061460707 ^ 1061529759)).Get())
            {
                try
                {
                    primaryId = item[StringResources.StringDecoder.Get2(~1779643806 ^ -1779566425)].ToString();
                }
                catch 
                { 
                }
                try
                {
                    secondId = item[StringResources.StringDecoder.Get2(-1436383079 ^ -1436304831)].ToString();
                }
                catch
                {
                }
                try
                {
                    thirdId = item[StringResources.StringDecoder.Get2(-1423258344 << 6 ^ -894274312)].ToString();
                }
                catch
                {
                }
            }

            // With no first value from WMI, the Windows install date from the registry takes its
            // place.
            if (string.IsNullOrEmpty(primaryId) || string.IsNullOrEmpty(primaryId.Trim()))
            {
                try
                {
                    Microsoft.Win32.RegistryKey versionKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion");

                    if (versionKey != null)
                    {
                        primaryId = (string)versionKey.GetValue("InstallDate");
                    }
                }
                catch
                {

                }
            }

            // Strips spaces, tabs, line feeds, carriage returns, hyphens and backslashes from the
            // first value only; the other two are joined unchanged.
            primaryId = primaryId.Replace(" ", "").Trim();
            primaryId = primaryId.Replace(Convert.ToChar(9).ToString(), "").Trim();
            primaryId = primaryId.Replace(Convert.ToChar(10).ToString(), "").Trim();
            primaryId = primaryId.Replace(Convert.ToChar(13).ToString(), "").Trim();
            primaryId = primaryId.Replace("-", "").Trim();
            primaryId = primaryId.Replace("\\", "").Trim();

            return primaryId + StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508478512) + secondId + StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110377568) + thirdId;
        }
        /// <summary>
        /// Returns the UUID of the first Win32_ComputerSystemProduct object, or a fixed all-zero
        /// UUID string when the query fails or returns nothing.
        /// </summary>
        static string GetSystemUuid()
        {
            try
            {
                foreach (ManagementObject item in new ManagementObjectSearcher("SELECT UUID FROM Win32_ComputerSystemProduct").Get())
                {
                    return item["UUID"].ToString();
                }
            }
            catch 
            {
            }

            return "00000000-0000-0000-0000-000000000000";
        }
        /// <summary>
        /// Reads the first row of the table, decrypts its day count with the fixed password and
        /// returns the base date plus that many days. Any failure in reading, decrypting or parsing
        /// gives null. The connection is opened only if it was closed and closed again after, so a
        /// caller's open connection stays open.
        /// </summary>
        public static DateTime? ReadExpiryDate(OleDbConnection connection)
        {
            DateTime? expiryDate = null;
            // Records the caller's state so the method can leave the connection as it found it.
            bool wasClosed = connection.State != ConnectionState.Open;

            if (wasClosed)
            {
                connection.Open();
            }

            try
            {
                OleDbCommand command = new OleDbCommand("SELECT * FROM GtBw39stk0RP", connection);
                OleDbDataReader reader = command.ExecuteReader();
                reader.Read();
                string storedValue = reader["zV6wCwutRt"].ToString();
                reader.Close();

                storedValue = DecryptString(storedValue, "5L2HhK604ZTt");

                int days;
                if (int.TryParse(storedValue, out days))
                {
                    expiryDate = new DateTime(2015, 1, 1).AddDays(days);
                }
            }
            catch (Exception)
            {
                expiryDate = null;
            }

            if (wasClosed)
            {
                connection.Close();
            }

            return expiryDate;
        }
        /// <summary>
        /// Overwrites the stored value with today's day count since the base date, encrypted with
        /// the fixed password. The WHERE clause matches by the old value, so only rows holding
        /// exactly what the first row holds change. Like ReadExpiryDate, it restores the
        /// connection's open or closed state.
        /// </summary>
        public static void StoreElapsedDays(OleDbConnection connection)
        {
            bool wasClosed = connection.State != ConnectionState.Open;

            if (wasClosed)
            {
                connection.Open();
            }

            int days = (DateTime.Today - new DateTime(2015, 1, 1)).Days;

            string encryptedDays = EncryptString(days.ToString(), "5L2HhK604ZTt");
            // ExecuteScalar returns the first column of the first row, which becomes the value to
            // replace.
            object storedDays = new OleDbCommand("SELECT * FROM GtBw39stk0RP", connection).ExecuteScalar();

            // OleDb binds ? placeholders by position, so the parameters must be added in this
            // order; their names play no part.
            OleDbCommand command = new OleDbCommand("UPDATE GtBw39stk0RP SET zV6wCwutRt =? WHERE zV6wCwutRt = ?", connection);

            command.Parameters.AddWithValue("zV6wCwutRt", encryptedDays);
            command.Parameters.AddWithValue("stored", storedDays);

            command.ExecuteNonQuery();

            if (wasClosed)
            {
                connection.Close();
            }
        }
        /// <summary>
        /// Encrypts with AES-256, deriving key and IV from password and the class salt through
        /// Rfc2898DeriveBytes, and returns Base64. Because the IV is derived as well, equal text
        /// with equal password always gives equal output, so the same day count is stored as the
        /// same text.
        /// </summary>
        public static string EncryptString(string plainText, string password)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                throw new ArgumentNullException("plainText");
            }

            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentNullException("password");
            }

            string encrypted;

            using (RijndaelManaged Rijndael = new RijndaelManaged { KeySize = 256 })
            {
                Rfc2898DeriveBytes pDeriveBytes = new Rfc2898DeriveBytes(password, Salt);

                // Key bytes come first and IV bytes next from the same derive stream, 32 bytes for
                // the 256-bit key and then 16 for the 128-bit block; DecryptString must take them
                // in the same order.
                Rijndael.Key = pDeriveBytes.GetBytes(Rijndael.KeySize / 8);
                Rijndael.IV = pDeriveBytes.GetBytes(Rijndael.BlockSize / 8);

                ICryptoTransform Encryptor = Rijndael.CreateEncryptor(Rijndael.Key, Rijndael.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, Encryptor, CryptoStreamMode.Write))
                    {
                        // Disposing the writer closes the crypto stream, which writes the final
                        // padded block, so the buffer is read only after that.
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(plainText);
                        }
                    }

                    encrypted = Convert.ToBase64String(msEncrypt.ToArray());
                }
            }

            return encrypted;
        }
        /// <summary>
        /// Reverses EncryptString with the same derived key and IV. Invalid Base64 makes
        /// Convert.FromBase64String throw a FormatException; other damaged input can throw from the
        /// crypto stream.
        /// </summary>
        public static string DecryptString(string cipherText, string password)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                throw new ArgumentNullException("cipherText");
            }

            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentNullException("password");
            }

            string plaintext;

            using (RijndaelManaged Rijndael = new RijndaelManaged { KeySize = 256 })
            {
                Rfc2898DeriveBytes pDeriveBytes = new Rfc2898DeriveBytes(password, Salt);

                Rijndael.Key = pDeriveBytes.GetBytes(Rijndael.KeySize / 8);
                Rijndael.IV = pDeriveBytes.GetBytes(Rijndael.BlockSize / 8);

                ICryptoTransform Decryptor = Rijndael.CreateDecryptor(Rijndael.Key, Rijndael.IV);

                using (MemoryStream msDecrypt = new MemoryStream(Convert.FromBase64String(cipherText)))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, Decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            // Character 149 in the result becomes character 167; ValidateLicenseKey and
            // IsLicenseValid map 167 back to 149 in the key before decrypting.
            plaintext = plaintext.Replace(Convert.ToChar(149).ToString(), Convert.ToChar(167).ToString());

            return plaintext;
        }
        /// <summary>
        /// The password decrypts licence keys in ValidateLicenseKey; the static methods take their
        /// passwords as arguments.
        /// </summary>
        public LicenseManager(string password)
        {
            keyPassword = password;
        }

        // The names Startup and the screens read the licence by. Its tables are in the local data file.
        public bool IsPermanent { get { return IsLifetime; } }
        public bool HideFooterNote { get { return IsLifetime; } }
        /// <summary>
        /// Reads the licence through the shared local connection from DataAccess.DatabaseHelper.
        /// </summary>
        public bool Validate(string dataPath) { return CheckActivation(DataAccess.DatabaseHelper.LocalConnection); }
        public static DateTime? GetLastDate(string dataPath) { return ReadExpiryDate(DataAccess.DatabaseHelper.LocalConnection); }
        public static void SaveLastDate(string dataPath) { StoreElapsedDays(DataAccess.DatabaseHelper.LocalConnection); }
        public static bool VerifyCertificate(OleDbConnection connection, string password) { return IsLicenseValid(connection, password); }

        /// <summary>The SHA-256 of the non-empty fields of data (split by separator), as hex: one code for a machine.</summary>
        public static string ComputeHash(string data, string separator)
        {
            // Empty fields are dropped before hashing, so "a||b" with separator "|" is hashed as
            // "a|b"; the hex is lowercase and 64 characters long.
            string fields = string.Join(separator, data.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries));
            using (SHA256 sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(fields)).Select(b => b.ToString("x2")));
            }
        }
        /// <summary>
        /// Returns the first check that fails, in this order: key length, decryption, decrypted
        /// length and characters, product code, machine code, clock, expiry. The 37-character
        /// decrypted text holds 7 characters of product code, 5 digits of day count and 25
        /// characters of machine code. On success it updates ExpiryDate and DaysUsed, or ExpiryDate
        /// and IsLifetime for a lifetime key.
        /// </summary>
        public LicenseTypes.LicenseStatus ValidateLicenseKey(string licenseKey, string productCode)
        {
            // 37 bytes of text pad to 48 bytes in 16-byte AES blocks, and 48 bytes take exactly 64
            // Base64 characters, so no other length can carry a valid key.
            if (licenseKey.Length != 64)
            {
                return LicenseTypes.LicenseStatus.Invalid;
            }

            licenseKey = licenseKey.Replace(Convert.ToChar(167).ToString(), Convert.ToChar(149).ToString());

            string decrypted;
            try
            {
                decrypted = DecryptKey(licenseKey, keyPassword);
            }
            catch 
            {
                return LicenseTypes.LicenseStatus.Invalid;
            }

            if (decrypted.Length != 37)
            {
                return LicenseTypes.LicenseStatus.Invalid;
            }

            // The whole text may hold only lowercase letters and digits.
            if (!Regex.IsMatch(decrypted, "^[0-9a-z]{0,37}$") || !Regex.IsMatch(decrypted.Substring(0, 12), "^[a-zA-Z0-9_ ]{0,12}$"))
            {
                return LicenseTypes.LicenseStatus.Invalid;
            }

            if (productCode != decrypted.Substring(0, 7))
            {
                return LicenseTypes.LicenseStatus.ProductMismatch;
            }

            // The last 25 characters must equal this machine's code, which the call also caches in
            // MachineCode.
            if (decrypted.Substring(12) != GetMachineCode())
            {
                return LicenseTypes.LicenseStatus.MachineMismatch;
            }

            DateTime startDate = new DateTime(2015, 1, 1);

            TimeSpan now = new TimeSpan(DateTime.Now.Ticks);

            int expiryDays = int.Parse(decrypted.Substring(7, 5));
            // This day value marks a lifetime key; it returns Valid before the clock check, so
            // DaysUsed stays as read.
            if (expiryDays == 87654)
            {
                ExpiryDate = startDate.AddDays(expiryDays);
                IsLifetime = true;
                return LicenseTypes.LicenseStatus.Valid;
            }

            // Whole days from the base date to now, truncated, so 10.5 days after the base date
            // counts as 10.
            int elapsedDays = now.Subtract(new TimeSpan(startDate.Ticks)).Days;

            // A count before the base date, or below the last recorded one, means the clock is
            // behind a previous run.
            if (elapsedDays < 0 || elapsedDays < DaysUsed)
            {
                return LicenseTypes.LicenseStatus.ClockChanged;
            }

            DaysUsed = elapsedDays;

            ExpiryDate = startDate.AddDays(expiryDays);

            // Expiry falls at the midnight that starts base date plus expiryDays, so a key is
            // already Expired during that day.
            if (ExpiryDate < DateTime.Now)
            {
                return LicenseTypes.LicenseStatus.Expired;
            }
            else
            {
                return LicenseTypes.LicenseStatus.Valid;
            }
        }
        /// <summary>
        /// Reads the licence rows, validates them and reacts with dialogs. Returns true only for a
        /// valid key whose day count was written back, or when the activation dialog closes with
        /// OK. The connection must be closed on entry, since Open on an open connection throws and
        /// ends in the first catch.
        /// </summary>
        public bool CheckActivation(OleDbConnection connection)
        {
            string productCode;
            string licenseKey;
            string storedDays;
            string storedCipher = "";

            try
            {
                connection.Open();
                OleDbCommand command = new OleDbCommand("SELECT * FROM GtBw39stk0RP", connection);

                OleDbDataReader reader = command.ExecuteReader();
                // Rows are taken by position: the fourth holds the product code, the fifth the
                // licence key and the sixth the encrypted day count, all in the same column.
                reader.Read();
                reader.Read();
                reader.Read();
                reader.Read();
                ProductCode = productCode = reader["zV6wCwutRt"].ToString();
                reader.Read();
                licenseKey = reader["zV6wCwutRt"].ToString();
                reader.Read();
                storedDays = reader["zV6wCwutRt"].ToString();
                reader.Close(); 

                connection.Close();
            }
            catch (Exception ex)
            {
                connection.Close();

                MessageBoxFa.Show("شما قادر به دریافت اطلاعات از دیتا بیس نمی باشید: " + ex.Message, "خطا",
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);

                return false;
            }

            try
            {
                // The cipher text is kept so the later UPDATE can find the row by its exact stored
                // value.
                storedCipher = storedDays;
                storedDays = DecryptString(storedDays, "5L2HhK604ZTt");

                int days;
                if (!int.TryParse(storedDays, out days))
                {
                    throw new Exception();
                }

                DaysUsed = days;
            }
            catch
            {
                MessageBoxFa.Show("متاسفانه یکی از جدول های شما خراب شده است", "خطا",
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);

                return false;
            }

            ActivationUI.ActivationForm activationForm = new ActivationUI.ActivationForm(ActivationType.Activation, this, connection);

            // With no product code or key stored, the user goes straight to activation and the
            // dialog's result decides.
            if (productCode == "" || licenseKey == "")
            {
                return activationForm.ShowDialog() == DialogResult.OK;
            }

            // ExpiryDate shows the current time unless validation gets far enough to set it.
            ExpiryDate = DateTime.Now;

            string corruptedMessage = "بسته نرم افزاری شما به خطا خورده است، لطفا نسبت به تهیه فایل تولید و پیغام بعدی را با کسب راهنمایی از پشتیبانی به ما پس از اطمینان از وارد نمودن تاریخ های درست ارسال نمائید";
            string unregisteredMessage = "دستگاه موردنظر در سیستم ثبت نمی باشد";
            string cannotOpenMessage = "شما قادر به باز کردن سیستم نیستید";

            LicenseTypes.LicenseStatus status = ValidateLicenseKey(licenseKey, productCode);
            switch (status)
            {
                case LicenseTypes.LicenseStatus.Invalid:
                    MessageBoxFa.Show(corruptedMessage, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    activationForm.ShowDialog();
                    return false;
                // Both mismatches get the same message and activation dialog as an invalid key.
                case LicenseTypes.LicenseStatus.MachineMismatch:
                case LicenseTypes.LicenseStatus.ProductMismatch:
                    MessageBoxFa.Show(corruptedMessage, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    activationForm.ShowDialog();
                    return false;
                case LicenseTypes.LicenseStatus.ClockChanged:
                    MessageBoxFa.Show(unregisteredMessage, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return false;
                // The method returns false after the extension dialog closes, whatever that dialog
                // did.
                case LicenseTypes.LicenseStatus.Expired:
                    ActivationUI.ActivationForm extensionForm = new ActivationUI.ActivationForm(ActivationType.Extension, this, connection);
                    MessageBoxFa.Show("فعلا امکان تمدید نمی باشد", "توجه",
                        MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    extensionForm.ShowDialog();
                    return false;
                // Writes DaysUsed, as raised by ValidateLicenseKey, over the sixth row's cipher
                // with the fixed password, so the next run can detect a clock set behind today.
                case LicenseTypes.LicenseStatus.Valid:
                    try
                    {
                        connection.Open();

                        string encryptedDays = EncryptString(DaysUsed.ToString(), "5L2HhK604ZTt");
                        OleDbCommand command = new OleDbCommand("UPDATE GtBw39stk0RP SET zV6wCwutRt =? WHERE zV6wCwutRt = ?", connection);
                        command.Parameters.AddWithValue("zV6wCwutRt", encryptedDays);
                        command.Parameters.AddWithValue("stored", storedCipher);
                        command.ExecuteNonQuery();

                        connection.Close();
                    }
                    catch
                    {
                        connection.Close();

                        MessageBoxFa.Show("مشکل در ارتباط با دیتا بیس", "توجه",
                            MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);

                        return false;
                    }

                    return true;
            }
            // Reached only for a status that no case above handles.
            MessageBoxFa.Show(cannotOpenMessage, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            return false;
        }
        /// <summary>
        /// Static variant that takes the licence key from the first row and the encrypted day count
        /// from the second. It decrypts the key with password, then checks the lifetime value, the
        /// clock and expiry, showing a message for each failure. It checks neither product nor
        /// machine code and writes nothing back. Like CheckActivation it opens the connection
        /// itself, so the connection must be closed on entry.
        /// </summary>
        public static bool IsLicenseValid(OleDbConnection connection, string password)
        {
            string licenseKey;
            string storedValue;

            try
            {
                connection.Open(); 
                OleDbDataReader reader = new OleDbCommand("SELECT * FROM GtBw39stk0RP", connection).ExecuteReader();

                reader.Read();
                licenseKey = reader["zV6wCwutRt"].ToString();
                reader.Read();
                storedValue = reader["zV6wCwutRt"].ToString();
                reader.Close();

                connection.Close();
            }
            catch (Exception ex)
            {
                connection.Close();

                MessageBoxFa.Show("شما قادر به دریافت اطلاعات از دیتا بیس نمی باشید: " + ex.Message, "خطا",
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);

                return false;
            }

            int storedDays;
            try
            {
                storedValue = DecryptString(storedValue, "5L2HhK604ZTt");

                int parsedDays;
                if (!int.TryParse(storedValue, out parsedDays))
                {
                    throw new Exception();
                }

                storedDays = parsedDays;
            }
            catch
            {
                MessageBoxFa.Show("متاسفانه یکی از جدول های شما خراب شده است", "خطا",
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);

                return false;
            }

            if (licenseKey == "")
            {
                MessageBoxFa.Show("دسترسی شما به سیستم بسته شده است", "خطا",
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);

                return false;
            }
            licenseKey = licenseKey.Replace(Convert.ToChar(167).ToString(), Convert.ToChar(149).ToString());

            string decrypted = "";
            try
            {
                decrypted = DecryptKey(licenseKey, password);
            }
            catch
            {
                MessageBoxFa.Show("فایل حفاظتی شما خراب است1", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);

                return false;
            }

            DateTime startDate = new DateTime(2015, 1, 1);

            TimeSpan now = new TimeSpan(DateTime.Now.Ticks);

            // Same layout as in ValidateLicenseKey: characters 7 to 11 hold the day count from the
            // base date.
            int expiryDays = int.Parse(decrypted.Substring(7, 5));
            if (expiryDays == 87654)
            {
                return true;
            }

            int elapsedDays = now.Subtract(new TimeSpan(startDate.Ticks)).Days;

            if (elapsedDays < 0 || elapsedDays < storedDays)
            {
                MessageBoxFa.Show("متاسفانه زمان سیستم شما تغییر یافته است", "خطا",
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);

                return false;
            }

            if (startDate.AddDays(expiryDays) < DateTime.Now)
            {
                MessageBoxFa.Show("مدت زمان استفاده دمو شما به اتمام رسیده است", "خطا",
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);

                return false;
            }

            return true;
        }
        /// <summary>
        /// Looked up by EncodeDigitPairs, indexes 0 to 99 for a base-100 digit and 100 to 109 for a
        /// digit below 10 in any but the last position. Its last entries come from
        /// StringResources.StringDecoder when the type initializes.
        /// </summary>
        private static string[] DigitTable = {
            "33373237", "32323231", "38353732", "37333337", "38353733", "37353637", "36363237", "32313532", "34363534", "39323437", "75663936", "75663637", "75674262", "75666164",
            "75665539", "75666263", "1%عدد", "1%خان", "75666365", "75663539", "75663837", "7566%%عدد", "7566%%خان", "75663433", "75666135", "7566%%ریال", 
            "75663337", "75663236", "75663334", "7566قیمت", "75663238", "7566تومان", "75663534", "75663835", "75663334", "75666364", "75666232", "75666338", 
            "75663032", "75663162", "75663836", "75663034", "75663932", "75663534", "75663734", "75663835", "75663535", "75663931", "75663933", "75663431", 
            "75663964", "75663332", "75666335", "75666235", "75666464", "75663539", "75666163", "1%دلار", "75663436", "7566عدد", "7566لاریخ", "75666365", 
            "7566لاریا", "75663234", "75666164", "75666562", "75666162", "75663839", "75663932", "75663833", "75663233", "75666635", "75666337", 
            "7566دینار", "75666139", "75663836", "75663633", "75663330", "7566X%%%عدد", "756655387466%لاریخ", "75665538", "75665537", "756655394666لاریا",
            "7566rgba(0,32,64,0.5)", "756656264666لاریخ", "7566انمبتانمسبت%عدد", "7566نم%عدد", "75665434%%دینار", "7566f", "7566هلرسحخعق%ریال", "7566C", 
            "75666231", "7566عدد%%سلههل", "7566blue", "75666261", "75663533", "75663136",
            StringResources.StringDecoder.Get2(1922056601 ^ 1922137749), StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508442232),
            StringResources.StringDecoder.Get2(-1685278616 ^ -1685221508), StringResources.StringDecoder.Get2(1473892843 ^ 1473834743),
            StringResources.StringDecoder.Get2(1308798499 ^ 1308856583), StringResources.StringDecoder.Get2(-(575268988) ^ -575273500),
            StringResources.StringDecoder.Get2(-1042894586 ^ -1042837974), StringResources.StringDecoder.Get2(643514842 << 6 ^ -1764669004),
            StringResources.StringDecoder.Get2(483099668 ^ 483104444), StringResources.StringDecoder.Get2(176115720 ^ 176058164),
            StringResources.StringDecoder.Get2(-(-1717520517) ^ 1717517967), StringResources.StringDecoder.Get2(564380650 ^ 564329646),
            StringResources.StringDecoder.Get2(168982294 ^ 168977798),
    };

        /// <summary>
        /// Shared by EncryptString and DecryptString; changing it changes the derived key and IV,
        /// so stored ciphers and issued keys could no longer be decrypted.
        /// </summary>
        static byte[] Salt = System.Text.Encoding.ASCII.GetBytes("ChrvjYZjqNMQ");
        /// <summary>
        /// Last machine code computed by GetMachineCode; empty until it is first called.
        /// </summary>
        public static string MachineCode = "";
    }
}
