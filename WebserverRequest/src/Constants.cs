/*
 * Defines the string and character constants the web-service client shares: registry key paths
 * under the local machine hive, the value names read from them, the name=value prefixes and
 * delimiters used to build and split form post bodies, and marker file names that move requests
 * off the production server.
 */
namespace WebserverRequest
{

    internal class Constants
    {

        /// <summary>
        /// Holds the web server host, the relative URLs for customer registration, update checks
        /// and UPS registration, and the stored customer ID; ServiceRequest opens it writable to
        /// store a new ID.
        /// </summary>
        internal const string webServiceRegKey = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\WebServices";
        internal const string technicalDataRegKey = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\Technical Data";
        internal const string settingsRegKey = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\Settings";
        internal const string productDetailsRegKey = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0";
        internal const string potRegKey = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\POT";

        /// <summary>
        /// Registry value names; customerID is both read and written under the WebServices key, and
        /// CountryName is read from the Settings key.
        /// </summary>
        internal const string customerID = "CustomerID";
        internal const string daldaraWebServer = "DaldaraWebServer";
        internal const string registerCustomerUrl = "RegisterCustomer";
        internal const string autoUpdates = "AutoUpdates";
        internal const string productVersion = "Version";
        internal const string productLanguage = "ProductLanguage";
        internal const string productName = "ProductName";
        internal const string CountryName = "CurrentCountryInfo";

        /// <summary>
        /// Parameter names with a trailing equals sign, so an encoded value can be appended
        /// directly when a post body is assembled.
        /// </summary>
        internal const string strCustomerID = "CustomerID=";
        internal const string strCountry = "Country=";
        internal const string strOsName = "OsName=";
        internal const string strOsLang = "OsLang=";
        internal const string strOsVersion = "OsVersion=";
        internal const string strServPack = "ServPack=";
        internal const string strOsArchitecture = "OsArchitecture=";
        internal const string strProductName = "ProdName=";
        internal const string strProductVersion = "ProdVersion=";
        internal const string strproductLanguage = "ProductLanguage=";



        /// <summary>
        /// When either file sits next to the assembly, the part of its name before the period is
        /// inserted into the server host and plain HTTP is used.
        /// </summary>
        internal const string developmentServer = "dev.ini";
        internal const string stagingServer = "stage.ini";

        internal const string strAmpSand = "&";

        internal const char paramAmpDelimeter = '&';
        internal const char paramEqDelimeter = '=';
        internal const char period = '.';
        internal const string colonstr = ":";
        internal const string hipenstr = "-";

        internal const string HTTP = "http://";
        internal const string HTTPS = "https://";

        #region RegisterUPSConstants

        /// <summary>
        /// Used as registry value names under the Technical Data key and, unchanged, as parameter
        /// names in the UPS registration post.
        /// </summary>
        internal const string upsModel = "UPSModel";
        internal const string upsSerialNumber = "UPSSerialNumber";
        internal const string serialNumeber = "SerialNumber";
        internal const string upsFirmware = "UPSFirmware";
        internal const string usbFirmware = "USBFirmware";
        internal const string upsManufacture = "UPSManufacture";
        internal const string upsBatteryManufactureDate = "UPSBatteryManufacture";
        internal const string upsFirmwareVersion = "FirmwareVersion";

        internal const string EQUALSIGN_STR = "=";
        #endregion



        // Register ups URL
        internal const string registerUps = "RegisterUps";
    }
}
