using Microsoft.Win32;

namespace PowerChuteCS
{
    /// <summary>
    /// Opens the program's registry keys under HKEY_LOCAL_MACHINE\SOFTWARE\DALDARA\PowerChute
    /// Personal Edition\3.1.0, writable, and reads and writes their values.
    /// </summary>
    internal class RegistryHandler
    {
        private static RegistryHandler registryHandler = null;

        internal static RegistryHandler GetRegistryHandlerInstance()
        {
            if (registryHandler == null)
            {
                registryHandler = new RegistryHandler();
            }
            return registryHandler;
        }

        internal RegistryKey GetBaseRegKeyHandle()
        {
            return Registry.LocalMachine.OpenSubKey(UIHelper.DALDARA_REGKEY, true);
        }

        /// <summary>
        /// Returns null when the subkey does not exist.
        /// </summary>
        internal RegistryKey GetRegKeyHandle(string subKey)
        {
            return Registry.LocalMachine.OpenSubKey(UIHelper.DALDARA_REGKEY + "\\" + subKey, true);
        }

        /// <summary>
        /// Returns null for a missing value.
        /// </summary>
        internal object GetRegKeyValue(string valueName, RegistryKey regKey)
        {
            return regKey.GetValue(valueName);
        }

        /// <summary>
        /// One text per name, in the same order; a missing value gives null.
        /// </summary>
        internal string[] GetRegKeyValues(string[] valueNames, RegistryKey regKey)
        {
            string[] values = new string[valueNames.Length];
            for (int i = 0; i < valueNames.Length; i++)
            {
                object value = regKey.GetValue(valueNames[i]);
                values[i] = (value == null) ? null : value.ToString();
            }
            return values;
        }

        internal void SetRegKeyValue(string valueName, object value, RegistryKey regKey)
        {
            regKey.SetValue(valueName, value);
        }
    }
}
