// Stand-in for System.Management.ManagementObject (WMI), for the one query of LicenseCheck:
// Win32_LogicalDisk VolumeSerialNumber. The serial is derived from this machine's /etc/machine-id;
// no fixed value, so the licence check stays in force.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class PropertyData
    {
        public object Value;
    }

    public class ManagementObject
    {
        public Dictionary<string, PropertyData> Properties = new Dictionary<string, PropertyData>();

        public ManagementObject(string path)
        {
            string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            if (id.Length < 8) id = id.PadRight(8, '0');
            Properties["VolumeSerialNumber"] = new PropertyData { Value = id.Substring(0, 8).ToUpper() };
        }
    }
}
