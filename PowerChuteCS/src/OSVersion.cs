/*
 * Builds a vendor, release and service-pack string for the running Windows system. The constructor
 * captures Environment.OSVersion once into osInfo. GetOSVersion maps that object's platform and
 * version numbers to a release name, appends the service pack and logs the result. Every call to
 * GetOSVersion reads the same captured osInfo, so the result stays fixed for the object's
 * lifetime.
 */
using System;
using System.Management;
using PowerChuteCS;

namespace PowerChuteCS
{
    class OSVersion
    {
        private const string UNKNOWN_OSVERSION = "Unknown";
        private const string WIN95 = "Windows 95";
        private const string WIN98 = "Windows 98";
        private const string WINME = "Windows ME";
        private const string WINNT351 = "Windows NT 3.5.1";
        private const string WINNT4 = "Windows NT 4";
        private const string WIN2K = "Windows 2000";
        private const string WINXP = "Windows XP";
        private const string WINVISTA = "Windows Vista";
        private const string WIN7 = "Windows 7";
        private const string WIN8 = "Windows 8";
        private const string WIN81 = "Windows 8.1";
        private const string OSVENDOR = "Microsoft";
        /// <summary>
        /// Set only by init; GetOSVersion and GetSPVersion both read it.
        /// </summary>
        System.OperatingSystem osInfo = null;
        
        public OSVersion ()
        {
            init();
        }

        private void init()
        {
            try
            {
                // Captured once here, so later calls report the version as it was when the object
                // was constructed.
                osInfo = System.Environment.OSVersion;
                UIHelper.logger.LogInformation("OSVersion", "init", "OS info -->" + osInfo.ToString());
            }
            catch (System.InvalidOperationException ex)
            {
                UIHelper.logger.LogError("OSVersion", "init", ex, ex.Message);
            }
            catch (System.Exception ecx)
            {
                UIHelper.logger.LogError("OSVersion", "init", ecx, ecx.Message);
            }
        } // init()

        /// <summary>
        /// Supplies the suffix that GetOSVersion appends after the release name.
        /// </summary>
        private string GetSPVersion()
        {
            return osInfo.ServicePack;
        }

        public string GetOSVersion()
        {
            // Kept when no case below matches, for example an unlisted platform or NT major 10,
            // giving "Microsoft Unknown" followed by the service pack.
            string version = UNKNOWN_OSVERSION;
            
            // Platform picks the family; within Win32NT the major number, and for majors 5 and 6
            // also the minor number, narrows it to a release.
            switch (osInfo.Platform)
            {
                case PlatformID.Win32Windows:
                    // Only the minor number is checked on this platform: versions 4.0, 4.10 and
                    // 4.90 map to 95, 98 and ME, and any other minor leaves the unknown label.
                    switch (osInfo.Version.Minor)
                    {
                        case 0:
                            version = WIN95;
                            break;
                        case 10:
                            version = WIN98;
                            break;
                        case 90:
                            version = WINME;
                            break;
                    } // switch (osInfo.Version.Minor)
                    break;

                case PlatformID.Win32NT:
                    switch (osInfo.Version.Major)
                    {
                        case 3:
                            version = WINNT351;
                            break;
                        case 4:
                            version = WINNT4;
                            break;
                        case 5:
                            // Minor 0 gives Windows 2000; any other minor, such as 5.1 or 5.2,
                            // gives the XP label.
                            if(osInfo.Version.Minor == 0){
                                version = WIN2K;
                            }else{
                                version = WINXP;
                            }
                           break;
                            
                        // NT 6.0 is Vista, 6.1 Windows 7, 6.2 Windows 8 and 6.3 Windows 8.1.
                        case 6:
                            switch (osInfo.Version.Minor)
                            {
                                case 0:
                                    version = WINVISTA;
                                    break;
                                case 1:
                                    version = WIN7;
                                    break;
                                case 2:
                                    version = WIN8;
                                    break;
                                case 3:
                                    version = WIN81;
                                    break;
                            } // switch (osInfo.Version.Minor)
                            break;
                    } // switch (osInfo.Version.Major)
                    break;
            } // switch (osInfo.Platform)
            
            // Traced for NT 6.1 with service pack "Service Pack 1": the result is "Microsoft
            // Windows 7 Service Pack 1".
            version = OSVENDOR + " " + version + " " + GetSPVersion();
            UIHelper.logger.LogInformation("OSVersion", "GetOSVersion", "OS details -->" + version);
            
            return version;
        }
    }
}
