// Stand-in for WMI (System.Management), which does not work under Mono: answers Win32_Process from this machine's process list (/proc) and Win32_NetworkAdapterConfiguration from its network interfaces.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementBaseObject : IDisposable
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            _properties = new Dictionary<string, object>(properties, StringComparer.OrdinalIgnoreCase);
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                if (!_properties.TryGetValue(propertyName, out value))
                    throw new ManagementException("Not found: " + propertyName);
                return value;
            }
        }

        public void Dispose() { }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties) { }

        /// <summary>An object by WMI path (such as Win32_Service.Name='x'): there are no Windows services here, so it has no properties.</summary>
        public ManagementObject(string path) : base(new Dictionary<string, object>()) { }

        public object GetPropertyValue(string propertyName) { return this[propertyName]; }
    }

    public class ManagementObjectCollection : ICollection, IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            _items = items;
        }

        public int Count { get { return _items.Count; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }
        public void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
        public ManagementObjectEnumerator GetEnumerator() { return new ManagementObjectEnumerator(_items); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
        public void Dispose() { }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementObject> _list;
            private int _index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> list) { _list = list; }
            public ManagementBaseObject Current { get { return _list[_index]; } }
            object IEnumerator.Current { get { return Current; } }
            public bool MoveNext() { return ++_index < _list.Count; }
            public void Reset() { _index = -1; }
            public void Dispose() { }
        }
    }

    public class ManagementClass : IDisposable
    {
        private readonly string _className;

        public ManagementClass(string path)
        {
            _className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(Wmi.Instances(_className, null, null));
        }

        public void Dispose() { }
    }

    /// <summary>
    /// Runs "SELECT a, b FROM Class [WHERE Property = value]".
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Regex Query = new Regex(@"^\s*SELECT\s+(?<props>.+?)\s+FROM\s+(?<cls>\w+)(\s+WHERE\s+(?<key>\w+)\s*=\s*'?(?<value>[^']*)'?)?\s*$", RegexOptions.IgnoreCase);
        private readonly string _query;

        public ManagementObjectSearcher(string queryString)
        {
            _query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match match = Query.Match(_query);
            if (!match.Success)
                throw new ManagementException("Invalid query");
            List<ManagementObject> items = Wmi.Instances(match.Groups["cls"].Value,
                match.Groups["key"].Success ? match.Groups["key"].Value : null,
                match.Groups["value"].Success ? match.Groups["value"].Value.Trim() : null);
            return new ManagementObjectCollection(items);
        }

        public void Dispose() { }
    }

    internal static class Wmi
    {
        internal static List<ManagementObject> Instances(string className, string key, string value)
        {
            IEnumerable<Dictionary<string, object>> rows;
            if (string.Equals(className, "Win32_Process", StringComparison.OrdinalIgnoreCase))
                rows = Processes();
            else if (string.Equals(className, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
                rows = NetworkAdapters();
            else
                throw new ManagementException("Invalid class");

            if (key != null)
                rows = rows.Where(r => r.ContainsKey(key) && string.Equals(Convert.ToString(r[key]), value, StringComparison.OrdinalIgnoreCase));
            return rows.Select(r => new ManagementObject(r)).ToList();
        }

        private static IEnumerable<Dictionary<string, object>> Processes()
        {
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                uint pid;
                if (!uint.TryParse(Path.GetFileName(dir), out pid))
                    continue;
                Dictionary<string, object> row = Process(dir, pid);
                if (row != null)
                    yield return row;
            }
        }

        private static Dictionary<string, object> Process(string dir, uint pid)
        {
            try
            {
                string[] args = File.ReadAllText(Path.Combine(dir, "cmdline")).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
                string stat = File.ReadAllText(Path.Combine(dir, "stat"));
                // The fields after the parenthesised name: state, parent id, ...
                string[] fields = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
                string name = stat.Substring(stat.IndexOf('(') + 1, stat.LastIndexOf(')') - stat.IndexOf('(') - 1);
                string executable = ReadLink(Path.Combine(dir, "exe"));
                // A program run by Mono is reported by its assembly, as Windows reports the .exe.
                if (executable != null && Path.GetFileName(executable).StartsWith("mono", StringComparison.Ordinal))
                {
                    string assembly = args.Skip(1).FirstOrDefault(a => !a.StartsWith("-", StringComparison.Ordinal));
                    if (assembly != null)
                    {
                        executable = Path.Combine(ReadLink(Path.Combine(dir, "cwd")) ?? "/", assembly);
                        name = Path.GetFileName(assembly);
                    }
                }
                return new Dictionary<string, object>
                {
                    { "ProcessId", pid },
                    { "ParentProcessId", uint.Parse(fields[1]) },
                    { "Name", name },
                    { "ExecutablePath", executable },
                    { "CommandLine", args.Length == 0 ? null : string.Join(" ", args.Select(a => a.Contains(" ") ? "\"" + a + "\"" : a)) },
                };
            }
            catch (IOException)
            {
                // The process ended while it was read.
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        private static IEnumerable<Dictionary<string, object>> NetworkAdapters()
        {
            uint index = 0;
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
                bool ipEnabled = adapter.OperationalStatus == OperationalStatus.Up
                    && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && adapter.GetIPProperties().UnicastAddresses.Count > 0;
                yield return new Dictionary<string, object>
                {
                    { "Index", index++ },
                    { "Description", adapter.Description },
                    { "IPEnabled", ipEnabled },
                    { "MacAddress", mac.Length == 0 ? null : string.Join(":", mac.Select(b => b.ToString("X2"))) },
                };
            }
        }

        [DllImport("libc", EntryPoint = "readlink", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static string ReadLink(string path)
        {
            var buffer = new byte[4096];
            int length = readlink(path, buffer, buffer.Length);
            return length <= 0 ? null : Encoding.UTF8.GetString(buffer, 0, length);
        }
    }
}
