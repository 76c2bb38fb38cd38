/*
 * Builds display text describing the UPS and the host computer. UPS model, serial number, firmware
 * and software version come from the registry through a shared registry handler and are returned
 * together in a Hashtable. Installed RAM and total free disk space are scaled to GB, MB or KB,
 * given two decimals and a unit suffix from a resource manager. Each public method catches its own
 * exceptions and logs them. On failure, the UPS lookup returns whatever entries it had already
 * collected, and the RAM and disk lookups return localized "unknown" text.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections;
using System.Management;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using System.Resources;



namespace PowerChuteCS
{
    /// <summary>
    /// Each instance gets its registry handler during construction. The optional resource manager
    /// stored here is used only for the "unknown" text returned when a lookup fails.
    /// </summary>
    class TechnicalData
    {
        #region Variables

        #region Constants
        /// <summary>
        /// Calls the ANSI form of the Win32 free-space query for one root path. The caller reads
        /// only the total free bytes.
        /// </summary>
        [DllImportAttribute("kernel32.dll", EntryPoint = "GetDiskFreeSpaceExA")]
        private static extern long GetDiskFreeSpaceEx(
                                                       string lpDirectoryName,
                                                       out long lpFreeBytesAvailableToCaller,
                                                       out long lpTotalNumberOfBytes,
                                                       out long lpTotalNumberOfFreeBytes);

        /// <summary>
        /// Binary unit sizes (2^30, 2^20 and 2^10 bytes). The formatting code tests them from
        /// largest to smallest, so a value is shown in the largest unit it reaches.
        /// </summary>
        const int DALDARA_GIGA_BYTES = 1073741824;
        const int DALDARA_MEGA_BYTES = 1048576;
        const int DALDARA_KILO_BYTES = 1024;

        #endregion

        #region VariableDeclaration

        /// <summary>
        /// resource Manager object
        /// </summary>
        System.Resources.ResourceManager technicalData_resourceManager = null;

        /// <summary>
        /// registry handler object
        /// </summary>
        RegistryHandler rHandler = null;

        OSVersion os = null;

        #endregion

        #endregion Variables

        #region Constructors



        /// <summary>
        /// Keeps the given manager for fallback text. The parameterless constructor leaves it null,
        /// so failure paths then use the manager passed to the method instead.
        /// </summary>
        public TechnicalData(ResourceManager resourceManager)
        {

            technicalData_resourceManager = resourceManager;

            init();

        }
        
        public TechnicalData()
        {

            init();

        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Both constructors call this, so the handler is set before GetUPSTechnicalSpec uses it.
        /// </summary>
        private void init()
        {

            rHandler = RegistryHandler.GetRegistryHandlerInstance();
            os = new OSVersion();

        }

        /// <summary>
        /// Gets information about the UPS from the registry
        /// </summary>
        /// <returns>Hashtable of details</returns>
        public Hashtable GetUPSTechnicalSpec()
        {
            Hashtable technicalHash = new Hashtable();
            try
            {
                Microsoft.Win32.RegistryKey hub = rHandler.GetRegKeyHandle("Technical Data");

                // The two arrays are parallel: the value read for regKeys[i] is stored under
                // KeyArray[i]. Their lengths and order must stay aligned, or values land under the
                // wrong key or the loop indexes past the results.
                string[] regKeys = new string[] { "UPSModel", "UPSSerialNumber", "UPSFirmware" };
                string[] KeyArray = new string[] { "model", "UPSSerialNumber", "firmwareversion" };
                string[] SpecsArray = rHandler.GetRegKeyValues(regKeys, hub);
                
                for (int i = 0; i < KeyArray.Length; i++)
                {
                    // Hashtable.Add throws ArgumentException on a duplicate key. That jumps to the
                    // catch below and skips the remaining entries.
                    technicalHash.Add(KeyArray[i], SpecsArray[i]);
                    UIHelper.logger.LogInformation("TechnicalData", "GetUPSTechnicalSpec", KeyArray[i] + " " + SpecsArray[i]);
                }
                // The software version is read from the handler's base key, not from the
                // "Technical Data" subkey.
                hub = rHandler.GetBaseRegKeyHandle();
                string SDKversion = (string)rHandler.GetRegKeyValue("Version", hub);
                SDKversion = "PowerChute Personal Edition " + SDKversion;
                UIHelper.logger.LogInformation("TechnicalData", "GetUPSTechnicalSpec", "Software Version ->" + SDKversion);
                technicalHash.Add("Version", SDKversion);

            }
            catch (NotSupportedException nse)
            {
                UIHelper.logger.LogError("TechnicalData", "GetUPSTechnicalSpec", nse, nse.Message);
            }
            catch (ArgumentException ae)
            {
                UIHelper.logger.LogError("TechnicalData", "GetUPSTechnicalSpec", ae, ae.Message);

            }
            catch (Exception e)
            {
                UIHelper.logger.LogError("TechnicalData", "GetUPSTechnicalSpec", e, e.Message);

            }

            // After an exception this holds only the entries added before the failure, and may be
            // empty.
            return technicalHash;

        }

        /// <summary>
        /// Gets the total amount of physical RAM installed.
        /// </summary>
        /// <returns>string</returns>
        public string GetRAM(ResourceManager m_Resource_Manager)
        {
            
            string strMemory = string.Empty;

            try
            {
                double MemorySize;
                Microsoft.VisualBasic.Devices.ComputerInfo ci = new Microsoft.VisualBasic.Devices.ComputerInfo();

                // Example: 8589934592 bytes is at least 2^30, so it becomes 8.00 plus the GB
                // suffix. 536870912 bytes falls to the MB branch and gives 512.00.
                if (ci.TotalPhysicalMemory >= DALDARA_GIGA_BYTES)
                {
                    MemorySize = (ci.TotalPhysicalMemory / (double)DALDARA_GIGA_BYTES);
                    // The "0.00" format always shows two decimals, so a rounded 8 prints as 8.00.
                    // On success the unit suffix comes from the parameter, not the stored manager.
                    strMemory = String.Format("{0:0.00}", Math.Round(MemorySize, 2)) + m_Resource_Manager.GetString("IDS_HELP_UPS_GBYTES");
                }
                else if (ci.TotalPhysicalMemory >= DALDARA_MEGA_BYTES)
                {
                    MemorySize = (ci.TotalPhysicalMemory / (double)DALDARA_MEGA_BYTES);
                    strMemory = String.Format("{0:0.00}", Math.Round(MemorySize, 2)) + m_Resource_Manager.GetString("IDS_HELP_UPS_MBYTES");
                }
                else
                {
                    MemorySize = (ci.TotalPhysicalMemory / (double)DALDARA_KILO_BYTES);
                    strMemory = String.Format("{0:0.00}", Math.Round(MemorySize, 2)) + m_Resource_Manager.GetString("IDS_HELP_UPS_KB");
                }
            }
            catch (Exception e)
            {
                UIHelper.logger.LogError("TechnicalData", "GetRAM", e, e.Message);
                // The fallback text comes from the constructor's resource manager, or from the
                // parameter when the object was made without one.
                string unknown = (technicalData_resourceManager ?? m_Resource_Manager).GetString("IDS_HELP_UPS_UNKNOWN");
                return unknown;
            }

            return strMemory;

        }


        /// <summary>
        /// Gets the amount of free disk space summed over all logical drives.
        /// </summary>
        /// <returns>string</returns>
        public string GetFreeDiskSpace(ResourceManager m_Resource_Manager)
        {
            double DiskSize = 0;
            long bytesAvailableToCaller,totalNumberOfBytes;
            long totalNumberOfFreeBytes = 0;
            // -1 marks "no drive read yet". It lets the code tell "no readable drive" apart from a
            // real total of zero free bytes.
            double TotalFreeSpace = -1;
            string strDiskSpace = string.Empty;

            try
            {
               
                string[] drives = System.Environment.GetLogicalDrives();

                foreach (string drive in drives)
                {

                    // Drives whose root directory is not accessible are skipped and add nothing to
                    // the total.
                    if (Directory.Exists(drive))
                    {
                        GetDiskFreeSpaceEx(drive, out bytesAvailableToCaller, out totalNumberOfBytes, out totalNumberOfFreeBytes);

                        // The first drive read replaces the -1 marker.
                        if (TotalFreeSpace == -1)
                        {
                            TotalFreeSpace = 0;
                        }
                        // Example: drives with 3221225472 and 536870912 free bytes sum to
                        // 3758096384. That is 3.5 × 2^30, so the result is 3.50 plus the GB
                        // suffix.
                        TotalFreeSpace = TotalFreeSpace + totalNumberOfFreeBytes;
                    }

                }

                // If no drive was read, the throw sends control to the catch, which returns the
                // "unknown" text instead of a size.
                if (TotalFreeSpace == -1)
                {
                    throw new Exception();
                }
                else if (TotalFreeSpace >= DALDARA_GIGA_BYTES)
                {
                    DiskSize = (TotalFreeSpace / (double)DALDARA_GIGA_BYTES);
                    strDiskSpace = String.Format("{0:0.00}", Math.Round(DiskSize, 2)) + m_Resource_Manager.GetString("IDS_HELP_UPS_GBYTES");
                }
                else if (TotalFreeSpace >= DALDARA_MEGA_BYTES)
                {
                    DiskSize = (TotalFreeSpace / (double)DALDARA_MEGA_BYTES);
                    strDiskSpace = String.Format("{0:0.00}", Math.Round(DiskSize, 2)) + m_Resource_Manager.GetString("IDS_HELP_UPS_MBYTES");
                }
                else
                {
                    DiskSize = (TotalFreeSpace / (double)DALDARA_KILO_BYTES);
                    strDiskSpace = String.Format("{0:0.00}", Math.Round(DiskSize, 2)) + m_Resource_Manager.GetString("IDS_HELP_UPS_KB");
                }


            }
            catch (Exception e)
            {
                UIHelper.logger.LogError("TechnicalData", "GetFreeDiskSpace", e, e.Message);
                // As in GetRAM, the stored manager is preferred and the parameter is used when
                // none was given at construction.
                strDiskSpace = (technicalData_resourceManager ?? m_Resource_Manager).GetString("IDS_HELP_UPS_UNKNOWN");
                return strDiskSpace;
            }

            return strDiskSpace;

        }
        #endregion
    }
}
