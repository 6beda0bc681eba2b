using System;
using System.Net;

namespace VersionChecker
{
    /// <summary>Asks the update service for the newest version of the program.</summary>
    internal static class VersionComparer
    {
        /// <summary>The update service's version file; a setting, pointed at this machine.</summary>
        public static string VersionUrl = "http://127.0.0.1:8731/version.txt";

        /// <summary>The newest version the service names, or null when it does not answer.</summary>
        public static Version LatestVersion()
        {
            try
            {
                using (var client = new WebClient())
                {
                    return new Version(client.DownloadString(VersionUrl).Trim());
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool CheckNewUpdate(Version current)
        {
            Version latest = LatestVersion();
            return latest != null && latest > current;
        }
    }
}
