// Stands in for System.Management's WMI searcher (ManagementObjectSearcher), which Mono does not
// implement; compiled into the installer in place of the framework reference on non-Windows. It
// answers the two queries InstallerUtilities makes, Win32_PnPEntity and Win32_USBControllerDevice,
// from the driver-install stand-in's folder (stubs/winstub/winstub.c): one device per line of
// devices.txt, with Name and Manufacturer from a stored INF that names its hardware ID, so a
// device is Beldevio's only while such an INF is installed. Only the members InstallerUtilities uses.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public enum CimType { String = 8, DateTime = 101 }

    public class PropertyData
    {
        public string Name;
        public object Value;
        public CimType Type = CimType.String;
    }

    public class PropertyDataCollection : List<PropertyData> { }

    public class ManagementObject
    {
        public PropertyDataCollection Properties = new PropertyDataCollection();
        internal string Path;
        public override string ToString() { return Path; }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        string Query;

        public ManagementObjectSearcher(string queryString) { Query = queryString; }

        public void Dispose() { }

        public ManagementObjectCollection Get()
        {
            string root = Environment.GetEnvironmentVariable("WINSTUB_ROOT");
            if (string.IsNullOrEmpty(root))
                root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "winstub");
            string store = System.IO.Path.Combine(root, @"windows\inf");
            string devices = System.IO.Path.Combine(root, "devices.txt");
            string[] infs = Directory.Exists(store) ? Directory.GetFiles(store, "*.inf").Select(File.ReadAllText).ToArray() : new string[0];
            Match q = Regex.Match(Query, @"from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*'([^']*)')?", RegexOptions.IgnoreCase);
            ManagementObjectCollection found = new ManagementObjectCollection();

            foreach (string id in File.Exists(devices) ? File.ReadAllLines(devices) : new string[0])
            {
                if (id.Trim() == "")
                    continue;
                string hardwareID = id.LastIndexOf('\\') > 0 ? id.Substring(0, id.LastIndexOf('\\')) : id;
                string inf = infs.FirstOrDefault(t => t.IndexOf(hardwareID, StringComparison.OrdinalIgnoreCase) >= 0);
                ManagementObject o = new ManagementObject();
                if (q.Groups[1].Value.Equals("Win32_USBControllerDevice", StringComparison.OrdinalIgnoreCase))
                {
                    o.Path = "Win32_USBControllerDevice.Dependent=\"Win32_PnPEntity.DeviceID=\\\"" + id + "\\\"\"";
                    Add(o, "Dependent", "Win32_PnPEntity.DeviceID=\"" + id + "\"");
                }
                else
                {
                    o.Path = "Win32_PnPEntity.DeviceID=\"" + id + "\"";
                    Add(o, "DeviceID", id);
                    Add(o, "Manufacturer", inf == null ? null : Resolve(inf, Find(inf, @"\[Manufacturer\]\s*^\s*([^=;\r\n]+?)\s*=")));
                    Add(o, "Name", inf == null ? null : Resolve(inf, Find(inf, @"^\s*([^=;\r\n]+?)\s*=[^\r\n]*" + Regex.Escape(hardwareID))));
                }
                if (!q.Groups[2].Success || o.Properties.Any(p => p.Name.Equals(q.Groups[2].Value, StringComparison.OrdinalIgnoreCase) && Equals(p.Value, q.Groups[3].Value)))
                    found.Add(o);
            }
            return found;
        }

        static void Add(ManagementObject o, string Name, string Value)
        {
            o.Properties.Add(new PropertyData { Name = Name, Value = Value });
        }

        static string Find(string inf, string pattern)
        {
            return Regex.Match(inf, pattern, RegexOptions.Multiline | RegexOptions.IgnoreCase).Groups[1].Value;
        }

        // An INF's %key% from its [Strings] lines, other text as it stands.
        static string Resolve(string inf, string token)
        {
            if (token.Length < 3 || !token.StartsWith("%") || !token.EndsWith("%"))
                return token.Trim('"');
            string s = Find(inf, @"^\s*" + Regex.Escape(token.Trim('%')) + @"\s*=\s*""?([^""\r\n]*)");
            return s == "" ? token : s.Trim();
        }
    }
}
