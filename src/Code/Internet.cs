using System;
using System.Collections.Specialized;
using System.Data.OleDb;
using System.Net;
using System.Reflection;
using System.Text;
using DataAccess;

namespace ValdaLor.Code
{
    /// <summary>The seller's version service: the shop reports the version it runs, once for each version. Row 23 of
    /// DISPLAYINFOS keeps the version last reported (VALUE) and whether the service took it (VALUE2).</summary>
    public static class Internet
    {
        /// <summary>The version service's address; a setting, pointed at this machine.</summary>
        public static string VersionServiceUrl = "http://127.0.0.1:8734/version";

        private static string CurrentVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public static bool NeedSendVersion()
        {
            return !Utils.DisplayData.SendVersionStatus || Utils.DisplayData.SendVersionName != CurrentVersion;
        }

        /// <summary>Sends the version and the shop's name; when the service answers OK, row 23 records it.</summary>
        public static void SendVersion()
        {
            try
            {
                using (var client = new WebClient())
                {
                    var values = new NameValueCollection { { "version", CurrentVersion }, { "name", Utils.DisplayData.NameText } };
                    if (Encoding.UTF8.GetString(client.UploadValues(VersionServiceUrl, values)).Trim() != "OK")
                        return;
                }
            }
            catch (WebException)
            {
                return;
            }
            bool opened = DatabaseHelper.OpenIfClosed();
            var cmd = new OleDbCommand("UPDATE DISPLAYINFOS SET [VALUE] = ?, VALUE2 = 'True' WHERE ID = 23", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@VALUE", CurrentVersion);
            cmd.ExecuteNonQuery();
            DatabaseHelper.CloseIfOpened(opened);
            Utils.DisplayData.SendVersionName = CurrentVersion;
            Utils.DisplayData.SendVersionStatus = true;
        }
    }
}
