// Stand-in for DatabaseFix.exe, the outside repair program of the data file that
// DatabaseHelper.BackupAndRunExternalTool runs (its source is not to be had). It takes one argument, the data
// file's name and password joined ("<name>.mdb<password>") and encrypted as the caller encrypts it
// (LicenseManager.EncryptString with the caller's key), compacts that file (relative to the working folder)
// and prints one answer line the caller reads: OK, NO_FILE or IN_USE_.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;

internal static class DatabaseFix
{
    private static int Main(string[] args)
    {
        string plain = Decrypt(args[0], "ValdaLor1");
        string file = plain.Substring(0, plain.IndexOf(".mdb", StringComparison.OrdinalIgnoreCase) + 4);
        if (!File.Exists(file))
        {
            Console.WriteLine("NO_FILE");
            return 1;
        }
        try
        {
            using (var connection = new SqliteConnection("Data Source=" + Path.GetFullPath(file)))
            {
                connection.Open();
                new SqliteCommand("VACUUM", connection).ExecuteNonQuery();
            }
        }
        catch (SqliteException)
        {
            Console.WriteLine("IN_USE_");
            return 1;
        }
        Console.WriteLine("OK");
        return 0;
    }

    // LicenseManager.DecryptString: AES-256 with key and IV from Rfc2898DeriveBytes(password, its salt).
    private static string Decrypt(string cipherText, string password)
    {
        using (var aes = new RijndaelManaged { KeySize = 256 })
        {
            var derive = new Rfc2898DeriveBytes(password, Encoding.ASCII.GetBytes("ChrvjYZjqNMQ"));
            aes.Key = derive.GetBytes(32);
            aes.IV = derive.GetBytes(16);
            using (var reader = new StreamReader(new CryptoStream(new MemoryStream(Convert.FromBase64String(cipherText)), aes.CreateDecryptor(), CryptoStreamMode.Read)))
                return reader.ReadToEnd();
        }
    }
}
