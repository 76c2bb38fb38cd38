// Stand-in for Windows Management Instrumentation (System.Management), whose queries Mono does not
// implement. It answers the WMI classes the programs query from this machine: network adapter
// configurations (MacAddress, IPEnabled), the processor (Architecture) and processes (Name).
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// Runs a query of the form "SELECT ... FROM class [WHERE property = 'value']".
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        private string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match query = Regex.Match(queryString, @"from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*'([^']*)')?", RegexOptions.IgnoreCase);
            List<ManagementObject> found = new List<ManagementObject>();
            foreach (ManagementObject instance in ManagementClass.Instances(query.Groups[1].Value))
            {
                // WMI compares strings without regard to case, so 'TRUE' matches a true IPEnabled.
                if (!query.Groups[2].Success || string.Equals(Convert.ToString(instance[query.Groups[2].Value]), query.Groups[3].Value, StringComparison.OrdinalIgnoreCase))
                {
                    found.Add(instance);
                }
            }
            return new ManagementObjectCollection(found);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A WMI class; GetInstances lists every instance of it on this machine.
    /// </summary>
    public class ManagementClass
    {
        private string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(Instances(className));
        }

        internal static List<ManagementObject> Instances(string className)
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            if (className.Equals("Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
            {
                // Adapters without a hardware address (loopback, tunnels) are not network adapters
                // to WMI. An adapter with an IP address bound is IP-enabled.
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    byte[] address = adapter.GetPhysicalAddress().GetAddressBytes();
                    if (address.Length == 0 || Array.TrueForAll(address, b => b == 0))
                    {
                        continue;
                    }
                    ManagementObject instance = new ManagementObject();
                    instance.properties["MacAddress"] = BitConverter.ToString(address).Replace('-', ':');
                    instance.properties["IPEnabled"] = adapter.GetIPProperties().UnicastAddresses.Count > 0;
                    instances.Add(instance);
                }
            }
            else if (className.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                // WMI's codes: 0 x86, 5 ARM, 9 x64, 12 ARM64.
                ushort[] codes = { 0, 9, 5, 12 };
                ManagementObject instance = new ManagementObject();
                instance.properties["Architecture"] = codes[(int)RuntimeInformation.OSArchitecture];
                instances.Add(instance);
            }
            else if (className.Equals("Win32_Process", StringComparison.OrdinalIgnoreCase))
            {
                // WMI names a process by its executable's file name.
                foreach (Process process in Process.GetProcesses())
                {
                    ManagementObject instance = new ManagementObject();
                    instance.properties["Name"] = process.ProcessName + ".exe";
                    instances.Add(instance);
                }
            }
            else
            {
                throw new NotSupportedException(className);
            }
            return instances;
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        internal Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }

        public void Dispose()
        {
        }
    }
}
