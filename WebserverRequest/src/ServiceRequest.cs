/*
 * Sends Base64-encoded form posts to the web server and manages the customer ID that goes with
 * them. PostData, GetData and Checkupdates go through EncodeAndSendWebRequest, which encodes each
 * value, reads the stored customer ID from the registry or obtains one from RegisterCustomer,
 * appends it and hands the body to SendWebRequest. RegisterCustomer and the OS helpers gather
 * machine details from WMI, the environment and the registry, and post them already encoded
 * straight to SendWebRequest. GetServerName can rewrite the host and clear the shared
 * productionServerRequest flag, after which later requests use HTTP instead of HTTPS.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Security;
using System.Reflection;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Management;
using System.Globalization;
using Microsoft.VisualBasic.Devices;
using System.Threading;

namespace WebserverRequest
{
    public class ServiceRequest
    {
        /// <summary>
        /// Chooses the scheme SendWebRequest puts before a host that lacks one: true gives https,
        /// false gives http; GetServerName sets it to false when a dev or stage marker file is
        /// found, and nothing in this class sets it back.
        /// </summary>
        public static bool productionServerRequest = true;

        /// <summary>
        /// Separate locks for PostData and GetData: calls of the same kind are serialized, but a
        /// post and a get can run at the same time, and each lock is held for the whole registry
        /// lookup and network round trip.
        /// </summary>
        private static object synObjectSend = new object();
        private static object synObjectGet = new object();

        /// <summary>
        /// Receives the results of the kernel32 GetSystemInfo call declared below; the fields are
        /// unsigned 32-bit values laid out in declaration order.
        /// </summary>
        public struct SYSTEM_INFO
        {
            public uint dwOemId;
            public uint dwPageSize;
            public uint lpMinimumApplicationAddress;
            public uint lpMaximumApplicationAddress;
            public uint dwActiveProcessorMask;
            public uint dwNumberOfProcessors;
            public uint dwProcessorType;
            public uint dwAllocationGranularity;
            public uint dwProcessorLevel;
            public uint dwProcessorRevision;
        }

        /// <summary>
        /// Checking for processor architecture( 0 - 32-bit ; 9 - 64-bit )
        /// 
        /// </summary>
        /// <param name="pSI"></param>
        [DllImport("kernel32")]
        static private extern void GetSystemInfo(ref SYSTEM_INFO pSI);


        /// <summary>
        /// strPostData is a plain name=value&amp;name=value string whose values are encoded later,
        /// so no name or value may contain an ampersand or an equals sign.
        /// </summary>
        public static string PostData(string strServer, string strURL, string strPostData)
        {
            lock (synObjectSend)
            {
                return EncodeAndSendWebRequest(strServer, strURL, strPostData);
            }
        }


        /// <summary>
        /// Does the same work as PostData under its own lock, so it is serialized only against
        /// other GetData calls.
        /// </summary>
        public static string GetData(string strServer, string strURL, string strPostData)
        {
            lock (synObjectGet)
            {
                return EncodeAndSendWebRequest(strServer, strURL, strPostData);
            }
        }

        /// <summary>
        /// Builds the final body: for example ProdName=X&amp;ProdVersion=1 becomes
        /// ProdName=WA==&amp;ProdVersion=MQ==&amp; followed by CustomerID= and the Base64 customer
        /// ID. Pairs with an empty value are dropped, and a pair without an equals sign makes
        /// nameValue[1] throw. Returns the server response, or the string 0 without any request
        /// when registration yields a non-numeric ID.
        /// </summary>
        private static string EncodeAndSendWebRequest(string strServer, string strURL, string nameValuePairs)
        {
            // Split incoming variables string by ampersands   
            string postData = null;
            try
            {
                string[] inputParams = nameValuePairs.Split(Constants.paramAmpDelimeter);

                foreach (string inputParam in inputParams)
                {

                    // Split each input parameter by equal sign                  
                    string[] nameValue = inputParam.Split(Constants.paramEqDelimeter);

                    // Append values to strPostData string          
                    // Encode the characters to UTF8 and then base64 encoding in the following function.
                    if (nameValue[1].Length > 0)
                    {
                        // Each kept pair ends with an ampersand, so the CustomerID pair appended
                        // after the loop needs no separator of its own.
                        postData = postData + nameValue[0] + Constants.paramEqDelimeter + Encode(nameValue[1]) + Constants.paramAmpDelimeter;
                    }
                }
            }
            catch (NullReferenceException nullRefEx)
            {
                throw nullRefEx;
            }
            catch (Exception e)
            {
                throw e;
            }
            string customerID = string.Empty;
            bool result = false;
            RegistryKey webserviceKey = null;
            try
            {
                // Opened writable because a newly registered customer ID is stored back under the
                // same key.
                webserviceKey = Registry.LocalMachine.OpenSubKey(Constants.webServiceRegKey, true);
                if (webserviceKey != null)
                {
                    // A missing key, a missing value (null, so Equals throws and the catch runs),
                    // a stored 0 or an unparsable ID all leave result false and lead to
                    // registration.
                    customerID = (string)webserviceKey.GetValue(Constants.customerID);

                    if (!customerID.Equals("0"))
                    {
                        long custID;
                        if (long.TryParse(customerID, out custID))
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            // Registration runs while the caller's lock is held, so other callers of the same kind
            // wait for it to finish.
            if (!result)
            {
                // Register Customer             
                customerID = RegisterCustomer();
                try
                {
                    // check whether the response customer id is valid .. if not return 0.
                    long temp;

                    // The registration response must be numeric; anything else ends the call here
                    // and no data is sent.
                    if (!long.TryParse(customerID, out temp))
                    {
                        return "0";
                    }
                    // if return value(customerID) is valid then writing to registry.
                    if (!customerID.Equals("0"))
                    {
                        // Write CustomerID to k registry.
                        webserviceKey.SetValue(Constants.customerID, customerID);

                    }
                }
                catch (ArgumentNullException argNullEx)
                {
                    throw argNullEx;
                }
                catch (ArgumentException argEx)
                {
                    throw argEx;
                }
                catch (ObjectDisposedException objectDisposedEx)
                {
                    throw objectDisposedEx;
                }
                catch (UnauthorizedAccessException unAuthorizedEx)
                {
                    throw unAuthorizedEx;
                }
                catch (System.Security.SecurityException securityEx)
                {
                    throw securityEx;
                }
                catch (IOException ioEx)
                {
                    throw ioEx;
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // Closes the key whether or not storing succeeded; the else branch below
                    // closes it on the path where the stored ID was valid.
                    if (webserviceKey != null)
                    {
                        webserviceKey.Close();
                    }
                }
            }
            else
            {
                webserviceKey.Close();
            }
            // A response of 0 parses as a number but is not stored, so it is still sent as
            // CustomerID=MA== and registration is tried again on the next request.
            postData = postData + Constants.strCustomerID + Encode(customerID);

            return SendWebRequest(strServer, strURL, postData);

        }

        /// <summary>
        /// Posts strPostData, with spaces turned into %20 and bytes taken in the system default
        /// code page, to the host from GetServerName plus strURL, and returns the whole response
        /// body as text; streams, response and request are released in the finally block even when
        /// a step throws.
        /// </summary>
        public static string SendWebRequest(string strServer, string strURL, string strPostData)
        {
            // Called before the scheme check because it may clear productionServerRequest, which
            // decides between http and https below.
            string serverName = GetServerName(strServer);
            StreamReader resStream = null;
            string readStream = string.Empty;
            WebRequest webRequest = null;
            Stream stream = null;
            WebResponse webResponse = null;

            try
            {
                // A relative URL such as RegisterCustomer becomes /RegisterCustomer so it joins
                // the host with a single slash.
                if (!strURL.StartsWith("/"))
                {
                    strURL = strURL.Insert(0, "/");
                }
                if (!serverName.Contains(Constants.HTTP))
                {
                    if (!ServiceRequest.productionServerRequest)
                    {
                        serverName = serverName.Insert(0, Constants.HTTP);
                    }
                    else
                    {
                        serverName = serverName.Insert(0, Constants.HTTPS);
                    }
                }

                //Creating the WebRequest web request straight a 
                webRequest = System.Net.WebRequest.Create(serverName + strURL);

                //Turn on POST
                webRequest.Method = "POST";

                //Set the ContentType to FormUrlEncoded
                webRequest.ContentType = "application/x-www-form-urlencoded";

                //To replace blank spaces in data with %20 before sending to server
                strPostData = strPostData.Replace(" ", "%20");

                //converting the Default encoded strPostData to bytearray
                byte[] newByte = Encoding.Default.GetBytes(strPostData);

                // Set the ContentLength of the WebRequest
                webRequest.ContentLength = newByte.Length;

                //Get the Request object input stream to write Postdata
                stream = webRequest.GetRequestStream();

                //Write Post data into the Input Stream of WebRequest
                stream.Write(newByte, 0, newByte.Length);

                //Get the WebResponse object, which is response from the webserver
                webResponse = webRequest.GetResponse();

                // After we get a response from webserver, we are converting that into streamreader and   
                // converting into string.

                //Changed .net web request
                if (webResponse != null)
                {
                    // The reader decodes as UTF-8 unless a byte order mark says otherwise, and an
                    // empty body gives an empty string that callers receive like any other
                    // response.
                    resStream = new StreamReader(webResponse.GetResponseStream());
                    readStream = resStream.ReadToEnd();
                }
            }
            catch (WebException webEx)
            {
                throw webEx;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                //Close all the objects.
                if (resStream != null)
                {
                    resStream.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
                if (webResponse != null)
                {
                    webResponse.Close();
                }
                if (webRequest != null)
                {
                    webRequest.Abort();
                }
            }
            return readStream;
        }

        /// <summary>
        /// Looks for dev.ini, then stage.ini, in the assembly's directory; the first one found
        /// inserts its base name before the first period of the host, so host.domain becomes
        /// hostdev.domain or hoststage.domain. A host with no period makes IndexOf return -1 and
        /// Insert throw.
        /// </summary>
        private static string GetServerName(string strServer)
        {
            try
            {
                // CodeBase is a file URI, so the directory comes back starting with a file: prefix
                // and a separator, six characters that Remove strips to leave a local path.
                string localPath = Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(ServiceRequest)).CodeBase);

                localPath = localPath.Remove(0, 6);

                if (File.Exists(localPath + @"\" + Constants.developmentServer))
                {
                    ServiceRequest.productionServerRequest = false;
                    strServer = strServer.Insert(strServer.IndexOf(Constants.period), Constants.developmentServer.Substring(0, Constants.developmentServer.IndexOf(Constants.period)));
                }

                else if (File.Exists(localPath + @"\" + Constants.stagingServer))
                {
                    ServiceRequest.productionServerRequest = false;
                    strServer = strServer.Insert(strServer.IndexOf(Constants.period), Constants.stagingServer.Substring(0, Constants.stagingServer.IndexOf(Constants.period)));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return strServer;
        }

        /// <summary>
        /// Returns the MAC of the last IP-enabled adapter WMI lists, or an empty string when there
        /// is none; earlier adapters are overwritten in the loop.
        /// </summary>
        private static string GetMac()
        {
            string macAddresses = string.Empty;
            string strSearchstring = "SELECT MacAddress FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'";

            ManagementObjectSearcher searchNetworkAdapterConfiguration = new ManagementObjectSearcher(strSearchstring);
            ManagementObjectCollection networkConfigurationCollection = searchNetworkAdapterConfiguration.Get();
            foreach (ManagementObject objMO in networkConfigurationCollection)
            {
                macAddresses = objMO[@"MacAddress"].ToString();
                //  dispose the object
                objMO.Dispose();
            }
            networkConfigurationCollection.Dispose();
            searchNetworkAdapterConfiguration.Dispose();
            return macAddresses;
        }


        /// <summary>
        /// ASCII-encodes the text and returns it as Base64, e.g. abc becomes YWJj; characters
        /// outside ASCII become question marks before encoding, and null input throws
        /// ArgumentNullException.
        /// </summary>
        private static string Encode(string dataField)
        {
            try
            {
                byte[] encodedFieldBytes = Encoding.ASCII.GetBytes(dataField);
                return (Convert.ToBase64String(encodedFieldBytes));
            }
            catch (ArgumentNullException aneNullEx)
            {
                throw aneNullEx;
            }
            catch (ArgumentException argEx)
            {
                throw argEx;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gathers machine details, encodes each value itself and posts them through
        /// SendWebRequest; calling it directly keeps the values from being encoded twice and skips
        /// the stored customer ID lookup. The response body is returned as the new customer ID.
        /// </summary>
        public static string RegisterCustomer()
        {
            string strWebServerName = string.Empty;
            string strRegisterURL = string.Empty;
            string sDataToPost = string.Empty;
            RegistryKey localKey = null;
            try
            {
                string OsName = GetOsName();
                int? OsArchitecture = GetOsArchitecture();

                string macAddress = GetMac();
                // Colons and hyphens are removed so the twelve hex digits of the MAC parse as one
                // number; 48 bits always fit in a positive long. An empty MAC, when no adapter is
                // enabled, makes the parse throw FormatException, which is rethrown.
                if (macAddress.Contains(Constants.colonstr))
                {
                    macAddress = macAddress.Replace(Constants.colonstr, string.Empty);
                }
                if (macAddress.Contains(Constants.hipenstr))
                {
                    macAddress = macAddress.Replace(Constants.hipenstr, string.Empty);
                }
                long intCustomerID = long.Parse(macAddress, System.Globalization.NumberStyles.HexNumber);

                // ProductLanguage and CurrentCountryInfo both come from the Settings key; a
                // missing country value leaves null and ToLower then throws.
                localKey = Registry.LocalMachine.OpenSubKey(Constants.settingsRegKey);
                string productLang = (string)localKey.GetValue(Constants.productLanguage);
                localKey.Close();

                localKey = Registry.LocalMachine.OpenSubKey(Constants.settingsRegKey);
                string countryname = (string)localKey.GetValue(Constants.CountryName);
                localKey.Close();
                countryname = countryname.ToLower();

                string OsLang = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
                OsLang = OsLang.ToLower();

                // Major and minor version only, e.g. 6.1; the service pack pair below is added
                // only when there is a value to send.
                string OsVersion = System.Environment.OSVersion.Version.Major.ToString() + Constants.period + System.Environment.OSVersion.Version.Minor.ToString();

                sDataToPost = Constants.strCustomerID + Encode(intCustomerID.ToString())
                                + Constants.strAmpSand + Constants.strOsName + Encode(OsName)
                                + Constants.strAmpSand + Constants.strOsVersion + Encode(OsVersion)
                                + Constants.strAmpSand + Constants.strCountry + Encode(countryname)
                                + Constants.strAmpSand + Constants.strOsLang + Encode(OsLang)
                                + Constants.strAmpSand + Constants.strproductLanguage + Encode(productLang);

                string osPackName = System.Environment.OSVersion.ServicePack;

                if (!string.IsNullOrEmpty(osPackName))
                {
                    sDataToPost = sDataToPost + Constants.strAmpSand + Constants.strServPack + Encode(osPackName);
                }

                //adding arch to registration
                if (OsArchitecture.HasValue)
                {
                    // GetOsArchitecture returns 0 on failure, and that 0 is sent as the
                    // architecture.
                    sDataToPost = sDataToPost + Constants.strAmpSand + Constants.strOsArchitecture + Encode(OsArchitecture.ToString());
                }

                localKey = Registry.LocalMachine.OpenSubKey(Constants.webServiceRegKey);

                if (localKey != null)
                {
                    strWebServerName = (string)localKey.GetValue(Constants.daldaraWebServer);
                    strRegisterURL = (string)localKey.GetValue(Constants.registerCustomerUrl);
                    localKey.Close();
                }

                // The postal code pair is added when the POT key exists; a missing ZipCode value
                // falls back to the text NULL, which is sent as is, and only a stored empty string
                // is skipped.
                localKey = Registry.LocalMachine.OpenSubKey(Constants.potRegKey);

                if (localKey != null)
                {
                    string sZip = (string)localKey.GetValue("ZipCode", "NULL");
                    if (!string.IsNullOrEmpty(sZip))
                    {
                        sDataToPost += Constants.strAmpSand + "PostalCode=" + Encode(sZip);
                    }
                }
                if (localKey != null)
                {
                    localKey.Close();
                }
                int OsMajorVersion = System.Environment.OSVersion.Version.Major;
                int OsMinorVersion = System.Environment.OSVersion.Version.Minor;

                // Tested is 1 when the major version is 5 or 6 with minor 0, or whenever the minor
                // version is 1 or 2 whatever the major; e.g. 6.1 and 5.2 give 1, while 10.0 gives
                // 0.
                if (((OsMajorVersion == 5 || OsMajorVersion == 6) && (OsMinorVersion == 0)) || (OsMinorVersion == 1) || OsMinorVersion == 2)
                {
                    sDataToPost += Constants.strAmpSand + "Tested=" + Encode("1");
                }
                else
                {
                    sDataToPost += Constants.strAmpSand + "Tested=" + Encode("0");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only when every step above succeeded; a failure rethrows before any request
            // is made.
            return SendWebRequest(strWebServerName, strRegisterURL, sDataToPost);
        }

        /// <summary>
        /// Reads the server, the AutoUpdates URL and the product name and version, then sends
        /// ProdName and ProdVersion through EncodeAndSendWebRequest, which encodes them and appends
        /// the customer ID. Returns the response, or an empty string without a request when the
        /// name or version is empty; a missing WebServices or product key throws
        /// NullReferenceException.
        /// </summary>
        public static string Checkupdates()
        {
            string ret = string.Empty;
            string strWebServerName = string.Empty;
            string strCheckUpdatesURL = string.Empty;
            string productName = string.Empty;
            string productVersion = string.Empty;
            string strDataToPost = string.Empty;
            RegistryKey localKey = null;
            try
            {
                localKey = Registry.LocalMachine.OpenSubKey(Constants.webServiceRegKey);

                if (localKey == null)
                {
                    throw new NullReferenceException("Opening registry key for WebServices is faild");
                }
                strWebServerName = (string)localKey.GetValue(Constants.daldaraWebServer);

                strCheckUpdatesURL = (string)localKey.GetValue(Constants.autoUpdates);
                localKey.Close();

                localKey = Registry.LocalMachine.OpenSubKey(Constants.productDetailsRegKey);
                if (localKey == null)
                {
                    throw new NullReferenceException("Opening registry key for Version is faild");
                }
                productVersion = (string)localKey.GetValue(Constants.productVersion);
                productName = (string)localKey.GetValue(Constants.productName);

                if ((productVersion.Length == 0) || (productName.Length == 0))
                {
                    return ret;
                }

                string strSendStr = Constants.strProductName + productName + Constants.strAmpSand + Constants.strProductVersion + productVersion;
                ret = EncodeAndSendWebRequest(strWebServerName, strCheckUpdatesURL, strSendStr);
            }

            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Closes the product details key; the WebServices key was already closed after its
                // values were read.
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
            return ret;
        }

        // OS Funtions
        public static string GetOsName()
        {
            // Stays Unknown OS if ComputerInfo or OSFullName fails, since the catch swallows the
            // error.
            string osName = "Unknown OS";
            try
            {
                //Written to remove the UTF character sets from Operating system name OS
                StringBuilder builderOSName = new StringBuilder();

                ComputerInfo computerInfo = new ComputerInfo();

                osName = computerInfo.OSFullName;
                for (int index = 0; index < osName.Length; index++)
                {
                    // Removing the UTF characters
                    char character = osName[index];
                    // char.IsSymbol drops marks such as the registered or trademark signs, while
                    // letters, digits, spaces and punctuation are kept.
                    if (!(char.IsSymbol(character)))
                    {
                        builderOSName.Append(character);
                    }
                }
                osName = builderOSName.ToString();
            }
            catch (Exception)
            {
                // Do Nothing return the OSName as unknown
            }
            return osName;
        }

        /// <summary>
        /// Takes the Architecture value of the last processor WMI returns; any failure, including
        /// an empty result that Convert.ToInt32 cannot parse, leaves and returns 0, so the result
        /// is never null.
        /// </summary>
        public static int? GetOsArchitecture()
        {
            int osArch = 0;
            string archType = string.Empty;
            string strSearchstring = @"SELECT Architecture FROM Win32_Processor";
            try
            {
                ManagementObjectSearcher searchProcessor = new ManagementObjectSearcher(strSearchstring);
                ManagementObjectCollection processorCollection = searchProcessor.Get();
                
                foreach (ManagementObject objMO in processorCollection)
                {
                    archType = objMO[@"Architecture"].ToString();

                    //  dispose the object
                    objMO.Dispose();
                }
                processorCollection.Dispose();
                searchProcessor.Dispose();

                osArch = Convert.ToInt32(archType);             
            }
            catch (Exception)
            {
            }
            return osArch;
        }

        /// <summary>
        /// Unpacks a bit-packed date: year offset from 1980 in bits 9 and up, month in bits 5 to 8,
        /// day in bits 0 to 4, with no zero padding. For 15567, 15567 / 512 = 30 gives 2010, (15567
        /// &amp; 0x1E0) &gt;&gt; 5 = 6 and 15567 &amp; 0x1F = 15, so the result is 2010-6-15; 0
        /// gives 1980-0-0.
        /// </summary>
        public static string GetFormatedDate(int manfactDate)
        {          

            int year = (manfactDate /512) + 1980;
            int month = (manfactDate & 0x1E0) >> 5;
            int day = (manfactDate & 0X1F);
            string stringdate=  year.ToString() + @"-" + month.ToString() + @"-" + day.ToString();

            return stringdate;
        }

        // Function to regiter UPS customer
        public static void RegisterUps()
        {
            // Reads the server and RegisterUps URL, then the UPS details from the Technical Data
            // key, and posts them as plain name=value pairs through PostData, which encodes each
            // value and appends the customer ID; the response is discarded.
            RegistryKey localKey = null;
            string model = string.Empty;
            string firmware = string.Empty;
            string usbFirmware = string.Empty;
            string serialNo = string.Empty;
            string HttpServer = string.Empty;
            string HttpRegUpsUrl = string.Empty;
            string firmwareVersion = string.Empty;
            // integers to receive battery and UPS manufacture date information
            int mfgDate = 0;
            // Stay 0 when the Technical Data key is missing, so both dates are then sent as
            // 1980-0-0.
            int battMfgDate = 0;


            try
            {
                localKey = Registry.LocalMachine.OpenSubKey(Constants.webServiceRegKey);
                if (localKey != null)
                {
                    HttpServer = (string)localKey.GetValue(Constants.daldaraWebServer);
                    HttpRegUpsUrl = (string)localKey.GetValue(Constants.registerUps);
                    localKey.Close();
                }

                localKey = Registry.LocalMachine.OpenSubKey(Constants.technicalDataRegKey);
                if (localKey != null)
                {
                    model = (string)localKey.GetValue(Constants.upsModel);
                    serialNo = (string) localKey.GetValue(Constants.upsSerialNumber);
                    firmware = (string)localKey.GetValue(Constants.upsFirmware);
                    usbFirmware = (string)localKey.GetValue(Constants.usbFirmware);
                    // These casts expect DWORD values; a missing value gives null and the unboxing
                    // throws, which is rethrown after the key is closed.
                    mfgDate = (int) localKey.GetValue(Constants.upsManufacture);
                    battMfgDate = (int) localKey.GetValue(Constants.upsBatteryManufactureDate);

                    // Firmware and USB firmware are sent together as one comma-separated value,
                    // each trimmed of surrounding whitespace.
                    firmwareVersion = firmware.Trim() + @"," + usbFirmware.Trim();
                }             
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
            try
            {
                string battDate = GetFormatedDate(battMfgDate);
                string upsDate = GetFormatedDate(mfgDate);
                string sDataToPost = string.Empty;

                System.Text.StringBuilder strRegiBuilder = new System.Text.StringBuilder();

                // Parameter names reuse the registry value names, except FirmwareVersion, and the
                // last pair has no trailing ampersand; pairs whose value is empty are dropped
                // later by EncodeAndSendWebRequest.
                strRegiBuilder.Append(Constants.upsModel);
                strRegiBuilder.Append(Constants.EQUALSIGN_STR);
                strRegiBuilder.Append(model);
                strRegiBuilder.Append(Constants.strAmpSand);

                strRegiBuilder.Append(Constants.upsSerialNumber);
                strRegiBuilder.Append(Constants.EQUALSIGN_STR);
                strRegiBuilder.Append(serialNo);
                strRegiBuilder.Append(Constants.strAmpSand);

                strRegiBuilder.Append(Constants.upsFirmwareVersion);
                strRegiBuilder.Append(Constants.EQUALSIGN_STR);
                strRegiBuilder.Append(firmwareVersion);
                strRegiBuilder.Append(Constants.strAmpSand);

                strRegiBuilder.Append(Constants.upsManufacture);
                strRegiBuilder.Append(Constants.EQUALSIGN_STR);
                strRegiBuilder.Append(upsDate);
                strRegiBuilder.Append(Constants.strAmpSand);

                strRegiBuilder.Append(Constants.upsBatteryManufactureDate);
                strRegiBuilder.Append(Constants.EQUALSIGN_STR);
                strRegiBuilder.Append(battDate);

                sDataToPost = strRegiBuilder.ToString();
                // Nothing is posted when the server or the URL is missing or empty; the method
                // then returns quietly.
                if (!string.IsNullOrEmpty(HttpServer) && !string.IsNullOrEmpty(HttpRegUpsUrl))
                {
                    ServiceRequest.PostData(HttpServer, HttpRegUpsUrl, sDataToPost);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

}
