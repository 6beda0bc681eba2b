/*
 * Builds a hardware fingerprint from WMI properties, records it in a local list of known
 * fingerprints, registers it with an online web service, and then checks a stored unlock code
 * against this machine. CheckHash runs the whole flow on a background thread. It waits while
 * RunningTask is set, reads three rows of the Hashed_CPU table, hashes the collected values
 * through GetMachineCodes, and hands the results to UpdateLocalCPU and then ReactivationCheck. All
 * methods share DatabaseHelper.LocalConnection, and each one opens and closes it around its own
 * work. The write steps skip their work when they find the connection already open.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Management;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using ValdaLor.Controls;
using DataAccess;
using Licensing;
using Setup;

namespace ValdaLor.Code
{
    public class SystemHash
    {
        /// <summary>
        /// Public static flag polled every 20 ms by the check thread. While it is true, the thread
        /// waits before touching the local database.
        /// </summary>
        public static bool RunningTask = false;
        /// <summary>
        /// Starts the check on a new thread and returns at once. Exceptions not caught inside the
        /// delegate end that thread, not the caller.
        /// </summary>
        public static void CheckHash()
        {
            var trdCheck = new Thread(delegate ()
            {
                // Hardware info is probed only when the machine code equals this decoded resource
                // string. If the probe returns "0", the check stops here. If the probe throws, the
                // fallback text lets the check go on.
                if (LicenseManager.MachineCode == StringResources.StringDecoder.Get2(60016))
                {
                    string PCCode = string.Empty;
                    try
                    {
                        PCCode = LicenseManager.GetHardwareInfo();
                    }
                    catch (Exception) {
                        PCCode = "WITHOUT_CODE";
                    }

                    if (PCCode == "0")
                        return;
                }

                while (RunningTask)
                    Thread.Sleep(20);

                Utils.OpenConnectionLocal();

                // The table is read by position. Row one, column 0 holds the CPU value, and row
                // two, column 0 holds the unlock code. Row three holds the '#'-separated hash list
                // in column 0 and the online flag in column 1. If there are fewer rows, reading a
                // column after Read returns false throws, and the thread ends.
                OleDbDataReader dr = new OleDbCommand("select * from [Hashed_CPU]", DatabaseHelper.LocalConnection).ExecuteReader();
                dr.Read();
                string CPU = dr[0].ToString();

                dr.Read();
                string UnlockCode=dr[0].ToString();

                dr.Read();
                string Hashes = dr[0].ToString();

                // bool.Parse accepts only "True" or "False" (case-insensitive, surrounding
                // whitespace allowed). Any other text throws.
                bool OnlineConfirm = bool.Parse(dr[1].ToString());

                dr.Close();
                DatabaseHelper.LocalConnection.Close();

                // The current hash must be computed before UpdateLocalCPU, which looks for it in
                // the stored list.
                string PCCodeHash = GetMachineCodes(CPU);
                UpdateLocalCPU(CPU, PCCodeHash, Hashes, OnlineConfirm);
                // The unlock code is validated only after the local and online registration steps
                // have run.
                ReactivationCheck(CPU, UnlockCode); 
            });
            trdCheck.Start();
        }

        /// <summary>
        /// i chooses the endpoint: 1 calls the first service and 2 the second, while any other
        /// value sends nothing and returns false. Both calls pass the OperatorId of the first
        /// service class. Exceptions from the web call are not caught here, which is what lets
        /// UpdateLocalCPU fall back to endpoint 2.
        /// </summary>
        static bool AddSystemToOnlineDB(int i, string CPU, string chash)
        {
            bool res = false;
            if (i == 1)
            {
                res = new EasyWS.ir.valdalor.product_system.SystemWebService().AddSystem(EasyWS.ir.valdalor.product_system.SystemWebService.OperatorId, CPU, LicenseManager.MachineCode, chash);
            }
            else if (i == 2)
            {
                res = new EasyWS.ir.valdalors_system.SystemWebService().AddSystem(EasyWS.ir.valdalor.product_system.SystemWebService.OperatorId, CPU, LicenseManager.MachineCode, chash);

            }

            if (res)
            {
                try
                {
                    // On success, an already open connection returns true without writing the
                    // confirmation flag. Errors in the local write are swallowed, and the method
                    // still returns true.
                    if (DatabaseHelper.LocalConnection.State == System.Data.ConnectionState.Open)
                        return true;
                    DatabaseHelper.LocalConnection.Open();
                    DatabaseHelper.ExecuteLocalCommand("Update Hashed_CPU Set OnlineConfirmation=True");
                    DatabaseHelper.LocalConnection.Close();
                }
                catch
                {

                }
            }
            return res;
        }
        /// <summary>
        /// Stored hashes form a '#'-separated list. Example: stored "A#B" and current "C" is
        /// absent, so the row holding "A#B" becomes "A#B#C" and "A#B#C" is sent online. Current "B"
        /// with confirmation true does nothing. Current "B" with confirmation false resends "A#B"
        /// unchanged.
        /// </summary>
        static void UpdateLocalCPU(string CPU, string cpuHash, string LocalCHash, bool OnlineConfirmation)
        {
            string value = LocalCHash;
            bool InsertedAlready = LocalCHash.Split('#').Any(h => h == cpuHash);

            if (!InsertedAlready)
            {
                // This return leaves the whole method, so an open connection skips the online
                // registration as well as the local write.
                if (DatabaseHelper.LocalConnection.State == System.Data.ConnectionState.Open)
                    return;

                DatabaseHelper.LocalConnection.Open();
                try
                {
                    // The WHERE clause matches the old list, so only the row holding it changes.
                    // OleDb binds parameters by position, so they must be added in the same order
                    // as the placeholders.
                    OleDbCommand cmd = new OleDbCommand("Update Hashed_CPU Set MachineCodesHash=@a Where MachineCodesHash=@b", DatabaseHelper.LocalConnection);

                    // An empty list gets the hash alone, so the value never starts with '#'.
                    if (LocalCHash == "")
                        value = cpuHash;
                    else
                        value = LocalCHash + "#" + cpuHash;

                    cmd.Parameters.AddWithValue("a", value);
                    cmd.Parameters.AddWithValue("b", LocalCHash);
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                }
                DatabaseHelper.LocalConnection.Close();
            }

            // Endpoint 2 is tried only when endpoint 1 throws. A plain false result from endpoint
            // 1 is not retried.
            if (!OnlineConfirmation || !InsertedAlready)
            {
                try
                {
                    AddSystemToOnlineDB(1, CPU, value);
                }
                catch
                {
                    try
                    {
                        AddSystemToOnlineDB(2, CPU, value);
                    }
                    catch
                    {
                    }
                }

            }
        }
        /// <summary>
        /// Builds tab-separated text starting with the CPU value and machine code. For each WMI
        /// class in orders, every instance adds one tab-terminated field whose properties are
        /// joined by '_'. A property that throws adds nothing, but its separator stays. The whole
        /// text is hashed by LicenseManager.ComputeHash with a tab as second argument.
        /// </summary>
        static string GetMachineCodes(string CPU)
        {
            StringBuilder coll = new StringBuilder();
            // The quoted separators are literal tab characters.
            coll.Append(CPU + "	" + LicenseManager.MachineCode + "	");

            string[] orders = new string[] { "Win32_BaseBoard", "Win32_Bios", "Win32_DiskDrive", "Win32_NetworkAdapter", "Win32_PnPEntity" };
            string[] BaseBoard = new string[] { "Model", "Manufacturer", "Name", "SerialNumber", "Version" };
            string[] Bios = new string[] { "Status", "Version", "BIOSVersion", "Description", "Manufacturer", "ReleaseDate", "SerialNumber", "SMBIOSBIOSVersion", "SMBIOSMajorVersion", "SMBIOSMinorVersion", "SMBIOSPresent", StringResources.StringDecoder.Get2(239318) };
            string[] HardDrive = new string[] { "Manufacturer", "Model", "Name", "SerialNumber", "FirmwareRevision", "Caption", "Description" };
            string[] NetworkAdapter = new string[] { "Manufacturer", "AdapterType", "Name", "MACAddress", StringResources.StringDecoder.Get2(239474), StringResources.StringDecoder.Get2(239488) };
            string[] DisplayAdapter = new string[] { "PNPDeviceID", StringResources.StringDecoder.Get2(21670), StringResources.StringDecoder.Get2(239536), StringResources.StringDecoder.Get2(78584), StringResources.StringDecoder.Get2(78974) };
            // orders and LinkedList must stay index-aligned. Index 4 pairs Win32_PnPEntity with
            // the DisplayAdapter names.
            string[][] LinkedList = new string[orders.Length][];

            LinkedList[0] = BaseBoard;
            LinkedList[1] = Bios;
            LinkedList[2] = HardDrive;
            LinkedList[3] = NetworkAdapter;
            LinkedList[4] = DisplayAdapter;


            for (int n = 0; n < orders.Length; n++)
            {
                string order = orders[n];
                ManagementObjectSearcher DBOBJ = new ManagementObjectSearcher("Select * from " + order);
                int found = 0;
                // A failing query counts as zero instances. The foreach below calls Get again, so
                // each class is queried twice.
                try { found = DBOBJ.Get().Count; } catch { } // no WMI: counted as no instance
                if (found > 0)
                {
                    foreach (ManagementObject info in DBOBJ.Get())
                    {
                        for (int a = 0; a < LinkedList[n].Length; a++)
                        {
                            if (a > 0)
                                coll.Append("_");
                            try
                            {
                                coll.Append(NormalizeCodes(info[LinkedList[n][a]]));
                            }
                            catch
                            {
                            }
                        }
                        coll.Append("	");
                    }
                }
                else
                {
                    // The loop starts at 1, so a missing class adds Length-1 "0<tab>" entries. For
                    // example, BaseBoard's 5 names give 4 entries.
                    for (int a = 1; a < LinkedList[n].Length; a++)
                    {
                        coll.Append("0	");
                    }
                }
            }

            // These names are read as properties of the object from GetCLocalHashCode. A property
            // that throws is skipped and leaves only its '_' separator. No tab follows this block.
            string[] HardDriveBrands = new string[] { "SAMSUNG",  "SimpliTech", "SUPERTALENT", "Transcend", "Unifosa" };
            ManagementObject bll = GetCLocalHashCode();
            if (bll != null)
            {
                for (int x = 0; x < HardDriveBrands.Length; x++)
                {
                    if (x > 0)
                        coll.Append("_");
                    try
                    {
                        coll.Append(NormalizeCodes(bll[HardDriveBrands[x]]));
                    }
                    catch
                    {
                    }
                }
            }

            return LicenseManager.ComputeHash(coll.ToString(), "	");
        }
        /// <summary>
        /// A null value becomes "". Otherwise, the text has one substring removed, a regex
        /// replacement applied, and is trimmed. It is then compared case-insensitively with
        /// GeneralParameter pairs: the first exact match returns its partner value, and after
        /// those, two suffix tests do the same. Text matching none of these has five more
        /// substrings removed, with a trim after each.
        /// </summary>
        static string NormalizeCodes(object CodeB)
        {
            if (CodeB == null)
                return "";

            string _c = CodeB.ToString();
            _c = _c.Replace(GeneralParameter.nCryptS, "");
            _c = Regex.Replace(_c, GeneralParameter.nCryptS3, GeneralParameter.nCryptS2);

            _c = _c.Trim();
            if (_c.ToLower() == GeneralParameter.nCryptS4.ToLower())
                return GeneralParameter.nCryptS5;
            if (_c.ToLower() == GeneralParameter.nCryptS6.ToLower())
                return GeneralParameter.nCryptS7;
            if (_c.ToLower() == GeneralParameter.nCryptS8.ToLower())
                return GeneralParameter.nCryptS9;
            if (_c.ToLower() == GeneralParameter.nCryptS10.ToLower())
                return GeneralParameter.nCryptS11;
            if (_c.ToLower() == GeneralParameter.nCryptS12.ToLower())
                return GeneralParameter.nCryptS13;
            if (_c.ToLower() == GeneralParameter.nCryptS14.ToLower())
                return GeneralParameter.nCryptS15;
            if (_c.ToLower() == GeneralParameter.nCryptS16.ToLower())
                return GeneralParameter.nCryptS17;
            if (_c.ToLower() == GeneralParameter.nCryptS18.ToLower())
                return GeneralParameter.nCryptS19;
            if (_c.ToLower() == GeneralParameter.nCryptS20.ToLower())
                return GeneralParameter.nCryptS21;
            if (_c.ToLower() == GeneralParameter.nCryptS22.ToLower())
                return GeneralParameter.nCryptS23;
            if (_c.ToLower() == GeneralParameter.nCryptS24.ToLower())
                return GeneralParameter.nCryptS25;
            if (_c.ToLower() == GeneralParameter.nCryptS26.ToLower())
                return GeneralParameter.nCryptS27;
            if (_c.ToLower() == GeneralParameter.nCryptS28.ToLower())
                return GeneralParameter.nCryptS29;
            // The suffix tests come after all exact comparisons, so an exact match takes
            // precedence.
            if (_c.ToLower().EndsWith(GeneralParameter.nCryptS40.ToLower()))
                return GeneralParameter.nCryptS41;
            if (_c.ToLower().EndsWith(GeneralParameter.nCryptS42.ToLower()))
                return GeneralParameter.nCryptS43;

            _c = _c.Replace(GeneralParameter.nCryptS44, "").Trim();
            _c = _c.Replace(GeneralParameter.nCryptS45, "").Trim();
            _c = _c.Replace(GeneralParameter.nCryptS46, "").Trim();
            _c = _c.Replace(GeneralParameter.nCryptS47, "").Trim();
            _c = _c.Replace(GeneralParameter.nCryptS48, "").Trim();

            return _c;
        }
        /// <summary>
        /// Runs three nested WMI queries built from GeneralParameter strings. A property of each
        /// outer object, after a substitution, is spliced into the second query, and each of its
        /// results feeds the third. The method returns the outer logdisk whose innermost drive
        /// property equals the system drive prefix, ignoring case. If nothing matches or anything
        /// throws, it returns null.
        /// </summary>
        static ManagementObject GetCLocalHashCode()
        {

            try
            {
                // Takes the first two characters of the system directory, e.g. "C:" from
                // "C:\Windows\system32".
                string systemDriveLetter = Environment.SystemDirectory.Substring(0, 2);
                using (ManagementObjectSearcher logDiskSet = new ManagementObjectSearcher(GeneralParameter.dIisA02dHV))
                {
                    foreach (ManagementObject logdisk in logDiskSet.Get())
                    {
                        String data = logdisk[GeneralParameter.qnAfd87eqK].ToString();
                        data = data.Replace(GeneralParameter.qnAfd87eqK2, GeneralParameter.qnAfd87eqK3);
                        using (ManagementObjectSearcher partitionSet = new ManagementObjectSearcher(GeneralParameter.OMHd6PJc7K + data +GeneralParameter.iI25HN9er))
                        {
                            foreach (ManagementObject partition in partitionSet.Get())
                            {
                                String partName = partition[GeneralParameter.EMfLD8iUQ].ToString();
                                partName = partName.Replace(GeneralParameter.EMfLD8iUQ2, GeneralParameter.oe9x1FMgO);
                                using (ManagementObjectSearcher driveSet = new ManagementObjectSearcher(GeneralParameter.SnOmg46RH+partName+   GeneralParameter.OUuBj745Z))
                                {
                                    foreach (ManagementObject drive in driveSet.Get())
                                    {
                                        if (drive[GeneralParameter.lE6hLWq9sbd].ToString().ToUpper() == systemDriveLetter.ToUpper())
                                        {
                                            // Returns the outermost object, not the inner match.
                                            // The using blocks dispose the searchers on the way
                                            // out.
                                            return logdisk;

                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return null;

        }

        /// <summary>
        /// uCode is the CPU value and aCode the unlock code read by CheckHash. The checks run in
        /// order: uCode has 7 characters, aCode has 64, aCode is decrypted, the plain text has 37
        /// characters, it passes two regexes, its first 7 characters equal uCode, and from index 12
        /// on it equals the machine code. Each failure shows its own message and calls
        /// Utils.ExitApp. The outer catch swallows anything else.
        /// </summary>
        public static void ReactivationCheck(string uCode, string aCode)
        {
            string ParsedDate = "";
            try
            {

                if (uCode.Length != 7)
                {
                    MessageBoxFa.Show(GeneralParameter.iGd5Hbj3zE,  GeneralParameter.hF87cK2207, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                if (aCode.Length != 64)
                {
                    MessageBoxFa.Show(GeneralParameter.H1GU9H3Qgg,  GeneralParameter.mN5dEr4JcV, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }

                // The substitution is applied after the length check, so the 64-character rule
                // applies to the stored form.
                aCode = aCode.Replace( GeneralParameter.H1GU9H3Qgg2, GeneralParameter.je4d7BtUs);
                try
                {
                    // Decryption errors get their own catch so they show a distinct message
                    // instead of reaching the silent outer catch.
                    ParsedDate = LicenseManager.DecryptString(aCode, AppConfiguration.LookupTextEight);
                }
                catch
                {
                    MessageBoxFa.Show( GeneralParameter.NSi6AmI5j1,  GeneralParameter.u3CzM21AeQ, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                if (ParsedDate.Length != 37)
                {
                    MessageBoxFa.Show( GeneralParameter.sR2DFnZq8,  GeneralParameter.qrWkedbs, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                // The second regex covers characters 0–11. Characters 7–11 are checked by it
                // alone, since the comparisons below use 0–6 and 12 onward.
                if (!Regex.IsMatch(ParsedDate,  GeneralParameter.OdLc2qasWG3Xk) || !Regex.IsMatch(ParsedDate.Substring(0, 12), GeneralParameter.IdI0vVe2))
                {
                    MessageBoxFa.Show( GeneralParameter.BmsbsnFMh,  GeneralParameter.ff8b4s, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                if (uCode != ParsedDate.Substring(0, 7))
                {
                    MessageBoxFa.Show( GeneralParameter.gF8Bkl2m8w,  GeneralParameter.bUsE210, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                // With 37 characters, Substring(12) leaves 25 characters to compare with
                // LicenseManager.GetMachineCode().
                if (ParsedDate.Substring(12) != LicenseManager.GetMachineCode())
                {
                    MessageBoxFa.Show( GeneralParameter.J1I14o9w,  GeneralParameter.QzvMat4nSV, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
            }
            catch { }
        }
    }
}
