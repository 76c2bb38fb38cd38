/*
 * Command-line helper that takes one keyword and reports the outcome as the process exit code,
 * which is always 0 or 3. Main handles several jobs by keyword: it installs or removes a UPS
 * power-device driver through native DLL calls, launches powercfg.exe or a tray executable, checks
 * WMI for a running process, or sets a flag under the monitoring application's HKLM key. Two
 * private helpers write and read a HibernationState value under that key's Settings subkey.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;
using System.Management;

namespace ValidateUPS
{
    class Program
    {
        /// <summary>
        /// Native entry points are resolved from the DLL on first call, and each bool return is
        /// marshalled from a Win32 BOOL.
        /// </summary>
        [DllImport("drvutil.dll")]
        public static extern bool IsUPSPresent();

        [DllImport("drvutil.dll")]
        public static extern bool IsUPSPresentOnInstall();

        [DllImport("drvutil.dll")]
        public static extern bool IsHibernationEnabled();

        /// <summary>
        /// Both driver calls return a 64-bit value that Main narrows to int. Install counts 1 as
        /// success, and removal counts 0.
        /// </summary>
        [DllImport("ntutil.dll")]
        public static extern Int64 InstallDALDARAPowerDeviceDriver();

        [DllImport("ntutil.dll")]
        public static extern Int64 RemoveDALDARAPowerDeviceDriver();

        public static int Main(string[] args)
        {
            // The default of 3 is returned for a wrong argument count, an unrecognised keyword, or
            // a null LocalMachine key under TERMINATE. Equals compares case-sensitively, so
            // "install" falls through to 3.
            int retVal = 3;
            if (args.Length == 1)
            {
                if (args[0].Equals("INSTALL"))
                {
                    // The driver is installed only when a UPS is detected now. Either no UPS or an
                    // install result other than 1 gives 3.
                    if (IsUPSPresent())
                    {
                        if ((int)InstallDALDARAPowerDeviceDriver() == 1)
                        {
                            retVal = 0;
                        }
                        else
                        {
                            return 3;
                        }
                    }
                    else
                    {
                        return 3;
                    }
                }
                else if (args[0].Equals("UNINSTALL"))
                {
                    // This branch checks install-time detection, not current presence. Every path
                    // through UNINSTALL ends in exit code 0, including a removal result other than
                    // 0.
                    if (IsUPSPresentOnInstall())
                    {
                        if ((int)RemoveDALDARAPowerDeviceDriver() == 0)
                        {
                            retVal = 0;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (args[0].Equals("DISPLAY"))
                {
                    // Starts the tray executable with a hidden window and does not wait for it, so
                    // 0 here only means Start returned.
                    Process process = new Process();
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                    process.StartInfo.FileName = "apcsystray.exe";
                    process.Start();
                    retVal = 0;
                }
                else if (args[0].Equals("on"))
                {
                    // If hibernation is already enabled, only the stored HibernationState is set
                    // to 1. Otherwise powercfg -h on is launched and the stored value is left
                    // unchanged.
                    if (IsHibernationEnabled())
                    {
                        EnableHibernation(1);
                        return 0;
                    }
                    else
                    {
                        Process process = new Process();
                        process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        process.StartInfo.FileName = "powercfg.exe";
                        process.StartInfo.Arguments = "-h on";
                        process.Start();
                        retVal = 0;
                    }
                }
                else if (args[0].Equals("off"))
                {
                    // Hibernation is turned off only when the stored state is not 1. For example,
                    // a missing value reads as 0 and triggers powercfg -h off. The exit code is 0
                    // either way.
                    if (GetEnableHibernationState() != 1)
                    {
                        Process process = new Process();
                        process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        process.StartInfo.FileName = "powercfg.exe";
                        process.StartInfo.Arguments = "-h off";
                        process.Start();
                    }
                    retVal = 0;
                }
                else if (args[0].Equals("CLOSE"))
                {
                    // The WMI query matches the process name exactly. Any running instance gives
                    // 3, and none gives 0.
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Process where Name = 'PowerChute.exe'");
                    ManagementObjectCollection collection = searcher.Get();
                    if (collection.Count > 0)
                    {
                        retVal = 3;
                    }
                    else
                    {
                        retVal = 0;
                    }
                }
                else if (args[0].Equals("TERMINATE"))
                {
                    RegistryKey key = Registry.LocalMachine;
                    // IntPtr.Size is 8 in a 64-bit process. There the path goes through
                    // Wow6432Node, the registry view used by 32-bit applications.
                    if (IntPtr.Size == 8)
                    {
                        if (key != null)
                        {
                            key = key.OpenSubKey(@"SOFTWARE\Wow6432Node\DALDARA\DALDARA PowerChute Personal Edition\2.02.00\Shutdown", true);
                            // Without the monitoring application's Shutdown key there is no flag to set.
                            if (key == null)
                            {
                                return 3;
                            }
                            // SetValue with an int stores a DWORD of 1.
                            key.SetValue("Terminate", 1);
                            key.Close();
                            retVal = 0;
                        }
                    }
                    else
                    {
                        if (key != null)
                        {
                            key = key.OpenSubKey(@"SOFTWARE\DALDARA\DALDARA PowerChute Personal Edition\2.02.00\Shutdown", true);
                            if (key == null)
                            {
                                return 3;
                            }
                            key.SetValue("Terminate", 1);
                            key.Close();
                            retVal = 0;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// CreateSubKey opens Settings or creates it if absent, then enable is written as a DWORD.
        /// It returns 3 only when LocalMachine is null. Main calls it with 1 and ignores the
        /// result.
        /// </summary>
        private static int EnableHibernation(int enable)
        {
            RegistryKey key = Registry.LocalMachine;

            if (IntPtr.Size == 8)
            {
                if (key != null)
                {
                    key = key.CreateSubKey(@"SOFTWARE\Wow6432Node\DALDARA\DALDARA PowerChute Personal Edition\2.02.00\Settings");
                    key.SetValue("HibernationState", enable);
                    key.Close();
                    return 0;
                }
            }
            else
            {
                if (key != null)
                {
                    key = key.CreateSubKey(@"SOFTWARE\DALDARA\DALDARA PowerChute Personal Edition\2.02.00\Settings");
                    key.SetValue("HibernationState", enable);
                    key.Close();
                    return 0;
                }
            }
            return 3;
        }

        /// <summary>
        /// Reads HibernationState from Settings and falls back to 0 when the key or the value is
        /// missing. The final cast expects the stored value to be a DWORD.
        /// </summary>
        private static int GetEnableHibernationState()
        {
            RegistryKey key = Registry.LocalMachine;
            Object value = 0;

            if (IntPtr.Size == 8)
            {
                if (key != null)
                {
                    key = key.OpenSubKey(@"SOFTWARE\Wow6432Node\DALDARA\DALDARA PowerChute Personal Edition\2.02.00\Settings", true);
                    if (key != null)
                    {
                        value = key.GetValue("HibernationState", 0);
                        key.Close();
                    }
                }
            }
            else
            {
                if (key != null)
                {
                    key = key.OpenSubKey(@"SOFTWARE\DALDARA\DALDARA PowerChute Personal Edition\2.02.00\Settings", true);
                    if (key != null)
                    {
                        value = key.GetValue("HibernationState", 0);
                        key.Close();
                    }
                }
            }

            return (int)value;
        }
    }
}
