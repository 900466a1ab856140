/*
 * Resolves paths on mapped network drives to UNC form by querying WMI for mapped logical disks.
 * GetMappingList caches a drive-to-provider map in a static dictionary shared by all instances.
 * GetUncPath looks up the root of a path in that map and splices the rest of the path onto the
 * provider path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.IO;

namespace DMSAdapter
{
    public class NetworkHelper
    {
        // Attributes
        static Dictionary<string, string> g_dictMappingDrives;

        // Constructor
        public NetworkHelper()
        {
        }

        // Methods
        public Dictionary<string, string> GetMappingList(bool bForceRenew)
        {
            // The cache is rebuilt when missing, empty or forced, so an empty result triggers a
            // new query on every call.
            if (g_dictMappingDrives == null || g_dictMappingDrives.Count == 0 || bForceRenew)
            {
                g_dictMappingDrives = new Dictionary<string, string>();
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_MappedLogicalDisk"))
                using (ManagementObjectCollection shares = searcher.Get())
                {
                    // Keys are the drive name plus a backslash, so Z: becomes Z:\ and matches what
                    // Path.GetPathRoot returns.
                    foreach (var share in shares)
                    {
                        // Add the details into the list
                        g_dictMappingDrives.Add(share["Name"].ToString() + @"\", share["ProviderName"].ToString());
                    }
                }
            }
            return g_dictMappingDrives;
        }

        public string GetUncPath(string sPath, bool bForceRenew = false)
        {
            Dictionary<string, string> dictMap = GetMappingList(bForceRenew);
            string sUncPath = string.Empty;
            string sPathRoot = Path.GetPathRoot(sPath);
            foreach (KeyValuePair<string, string> pair in dictMap)
            {
                // For Z:\bin\FileAdapter.dll the root Z:\ matches, and bin\FileAdapter.dll is
                // combined onto that drive's provider path; with no match the empty string is
                // returned.
                if (pair.Key.Equals(sPathRoot, StringComparison.OrdinalIgnoreCase))
                {
                    sUncPath = Path.Combine(pair.Value.ToString(), sPath.Substring(Path.GetPathRoot(sPath).Length));
                    break;
                }
            }
            return sUncPath;
        }
    }
}
