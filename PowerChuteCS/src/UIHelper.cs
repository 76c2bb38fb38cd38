/*
 * Holds the values the user interface shares: registry value names and key paths, event and
 * feature names, screen switches, field prefixes for form posts, green-mode thresholds and limits,
 * and a shared set of fonts, colors and flags. The one method, IsLogoDisplayed, reads the install
 * folder from the registry through RegistryHandler, then reads a configuration file in that folder
 * to decide whether a logo is shown. The static fields at the end are process-wide mutable state
 * that any code in the assembly can read or change, and nothing here synchronizes access to them.
 */
namespace PowerChuteCS
{
    #region Namespaces

    using System;
    using System.Drawing;
    using System.Management;//To query the WMI classes
    using System.Text;
    using System.Timers;
    using System.Windows.Forms;
    using System.Windows;
    using DALDARA.PCPELogger;

    #endregion

    /// <summary>
    /// Every member is a const or static field, so callers use the class without creating an
    /// instance. C# substitutes const values into the calling code at compile time, so changing a
    /// value here takes effect only where the calling code is rebuilt.
    /// </summary>
    internal class UIHelper
    {
        #region constants

        /// <summary>
        /// IsLogoDisplayed reads this registry value under the base key returned by RegistryHandler
        /// to find the install folder.
        /// </summary>
        internal const string DALDARA_INSTALL_PATH = "InstallPath";

        internal const string DALDARA_MONITOR_YOUR_POWER_PROTECTION_SYSTEM = "Welcome to your power protection system";
        internal const string DALDARA_DALI_SHUTDOWN_KEY = "Shutdown";
        internal const string DALDARA_DALI_SHUTDOWNIMMINENT_KEY = "AbortShutdownImminent";

        /// <summary>
        /// These event name strings have the same text as the shorter-named constants near the end
        /// of the class (SELFTEST_PASSED, LOST_COMM and so on), so comparing against either set
        /// gives the same result.
        /// </summary>
        internal const string DALDARA_EVENTS_SELF_TEST_PASSED = "SelfTestPassed";
        internal const string DALDARA_EVENTS_SELF_TEST_FAILED = "SelfTestFailed";
        internal const string DALDARA_EVENTS_LOST_UTILITY_POWER = "LostUtlPwr";
        internal const string DALDARA_EVENTS_GAINED_UTILITY_POWER = "GainedUtlPwr";
        internal const string DALDARA_EVENTS_BATTERY_CONNECTED = "BattConnected";
        internal const string DALDARA_EVENTS_BATTERY_DISCONNECTED = "BattDisconnected";
        internal const string DALDARA_EVENTS_GAINED_COMMUNICATION = "GainedComm";
        internal const string DALDARA_EVENTS_OFF_OVERLOAD = "OffOverload";
        internal const string DALDARA_EVENTS_GAINED_COMMUNICATION_ON_BATTERY = "GainedCommOnBatt";
        internal const string DALDARA_EVENTS_OFF_LOW_BATTERY = "OffLowBatt";
        internal const string DALDARA_EVENTS_UPS_STATUS_NORMAL = "UPSStatusNormal";
        internal const string DALDARA_EVENTS_LOST_COMMUNICATION = "LostComm";
        internal const string DALDARA_EVENTS_LOST_COMMUNICATION_ON_BATTERY = "LostCommOnBatt";
        internal const string DALDARA_EVENTS_SMART_TRIM = "SmartTrim";
        internal const string DALDARA_EVENTS_SMART_BOOST = "SmartBoost";
        internal const string DALDARA_EVENTS_CHARGER_FAILED_WARRANTY = "ChargerFailedWarranty";
        internal const string DALDARA_EVENTS_CHARGER_FAILED_UPGRADE = "ChargerFailedUpgrade";
        internal const string DALDARA_EVENTS_ON_OVERLOAD = "OnOverload";
        internal const string DALDARA_EVENTS_ON_LOW_BATTERY = "OnLowBatt";

        internal const string DALDARA_ADVANCED_UPS = "AdvancedUPS";
        internal const string DALDARA_NORMAL_VOLT_UPS = "NormalVoltUPS";
        internal const string DALDARA_OUTLET_DELAY_UPS = "OutletDelay";
        internal const string DALDARA_SELT_TEST_UPS = "SelfTest";
        internal const string DALDARA_GREEN_MODE_ON = "GreenModeOn";
        internal const string DALDARA_GREEN_MODE_OFF = "GreenModeOff";

        /// <summary>
        /// Every screen identifier begins with a hyphen followed by two letters, so each is a short
        /// switch-style token rather than a display name.
        /// </summary>
        internal const string DALDARA_PERFORMANCE_SCREEN = "-pe";
        internal const string DALDARA_CURRENT_STATUS_SCREEN = "-cu";
        internal const string DALDARA_RUNTIME_SCREEN = "-co";
        internal const string DALDARA_TECHNICAL_DATA_SCREEN = "-tr";
        internal const string DALDARA_ENERGY_USAGE_SCREEN = "-eu";
        internal const string DALDARA_COST_CONFIG_SCREEN = "-cc";
        /// <summary>
        /// Held as strings, not numbers. On Windows, 96 DPI is the 100 percent scale and 120 DPI is
        /// the 125 percent scale.
        /// </summary>
        internal const string DALDARA_96_DPI = "96";
        internal const string DALDARA_120_DPI = "120";

        /// <summary>
        /// The three values 1, 2 and 3 select energy usage, energy cost or CO2. DALDARA_CO2 and
        /// DALDARA_PERFORMANCE_COUNT_THREE both equal 3 but have separate meanings.
        /// </summary>
        internal const int DALDARA_ENERGY_USAGE = 1;
        internal const int DALDARA_ENERGY_COST = 2;
        internal const int DALDARA_CO2 = 3;
        internal const int DALDARA_PERFORMANCE_COUNT_THREE = 3;
        internal const int DALDARA_ARGUMENT_LENGTH_ZERO = 0;
        internal const int DALDARA_SIXTY_SECONDS = 60;
        /// <summary>
        /// Worked chain: 2 kg times 2.20462262 gives 4.40924524 lb, and times
        /// DALDARA_POUNDS_TO_OUNCE (16) gives about 70.55 oz. The same 2 kg times
        /// DALDARA_KGS_TO_GRAMS gives 2000 g.
        /// </summary>
        internal const double DALDARA_KGS_TO_POUNDS = 2.20462262;
        internal const int DALDARA_POUNDS_TO_OUNCE = 16;
        internal const int DALDARA_KGS_TO_GRAMS = 1000;
        internal const string DALDARA_GREEN_UPS = "GreenUPS";
        internal const int DALDARA_HOURS_PER_DAY = 24;
        internal const string DALDARA_TWO_LETTER_ISO_CODE_CHINA = "CN";

        internal const int DEFAULT_ENERGY_MANAGEMENT = 0;
        internal const int DEFAULT_SAVING_TURN_OFF_DELAY = 4;
        internal const int DEFAULT_SAVING_TURN_ON_DELAY = 4;
        internal const int MAXIMUM_ENERGY_MANAGEMENT = 1;
        internal const int MAXIMUM_SAVING_TURN_OFF_DELAY = 4;
        internal const int MAXIMUM_SAVING_TURN_ON_DELAY = 1200;
        internal const int MINIMUM_ENERGY_MANAGEMENT = 2;
        internal const int MINIMUM_SAVING_TURN_OFF_DELAY = 1200;
        internal const int MINIMUM_SAVING_TURN_ON_DELAY = 4;
        /// <summary>
        /// CUSTOM_PROFILE and NO_SAVING_PROFILE carry the profile numbers 3 and 4.
        /// DEFAULT_SAVING_TURN_OFF_DELAY also equals 4, but that is a delay value, not a profile
        /// number.
        /// </summary>
        internal const int CUSTOM_PROFILE = 3;
        internal const int NO_SAVING_PROFILE = 4;
        /// <summary>
        /// Type-one green mode has three fixed thresholds at indexes 0 to 2, and the custom entry
        /// comes last at index 3. Inserting another fixed threshold would shift the custom index.
        /// </summary>
        internal const int GREEN_ONE_THRESHOLD_10_INDEX = 0;
        internal const int GREEN_ONE_THRESHOLD_25_INDEX = 1;
        internal const int GREEN_ONE_THRESHOLD_60_INDEX = 2;
        internal const int GREEN_ONE_CUSTOM_INDEX = 3;

        /// <summary>
        /// Type-two green mode has seven fixed thresholds at indexes 0 to 6, with the custom entry
        /// at 7. These indexes overlap those of type one, so the caller must know which type is
        /// active before reading an index.
        /// </summary>
        internal const int GREEN_TWO_THRESHOLD_10_INDEX = 0;
        internal const int GREEN_TWO_THRESHOLD_15_INDEX = 1;
        internal const int GREEN_TWO_THRESHOLD_20_INDEX = 2;
        internal const int GREEN_TWO_THRESHOLD_25_INDEX = 3;
        internal const int GREEN_TWO_THRESHOLD_30_INDEX = 4;
        internal const int GREEN_TWO_THRESHOLD_40_INDEX = 5;
        internal const int GREEN_TWO_THRESHOLD_50_INDEX = 6;
        internal const int GREEN_TWO_CUSTOM_INDEX = 7;

        /// <summary>
        /// GREEN_MODE_TYPE_ONE and GREEN_MODE_TYPE_TWO choose which of the two index tables above
        /// applies.
        /// </summary>
        internal const int GREEN_MODE_TYPE_ONE = 1;
        internal const int GREEN_MODE_TYPE_TWO = 2;
        /// <summary>
        /// Same value as DALDARA_SIXTY_SECONDS; the two names are interchangeable.
        /// </summary>
        internal const int SIXTY_SECONDS = 60;
        internal const string DALDARA_SETTINGS_REGISTRY_KEY = "Settings";
        /// <summary>
        /// The value 10 equals the smallest fixed threshold in both index tables.
        /// </summary>
        internal const int MINIMUM_SUPPORTED_THRESHOLD = 10;
        internal const int GREEN_TURN_OFF_VALIDATION = 0;
        internal const int GREEN_TURN_ON_VALIDATION = 1;
        /// <summary>
        /// Indexes 0 and 1 address a two-part minutes and seconds value.
        /// </summary>
        internal const int GREEN_MINUTES_INDEX = 0;
        internal const int GREEN_SECONDS_INDEX = 1;
        /// <summary>
        /// Pairs a threshold of 90 with turn-off and turn-on delays of 0.
        /// </summary>
        internal const int TURN_OFF_DEVICES_IMMEDIATELY_THRESHOLD = 90;
        internal const int TURN_OFF_DEVICES_IMMEDIATELY_DELAY = 0;
        internal const int TURN_ON_DEVICES_IMMEDIATELY_DELAY = 0;
        /// <summary>
        /// The values 48 and 57 are the character codes of '0' and '9', so a range test c &gt;= 48
        /// &amp;&amp; c &lt;= 57 accepts exactly the ten digits. For example, '5' is 53 and passes,
        /// while 'a' is 97 and fails. The backspace character below is a separate case outside that
        /// range.
        /// </summary>
        internal const int CHARACTER_CODE_EQUIVALENT_OF_NUMBER_0_KEY = 48;
        internal const int CHARACTER_CODE_EQUIVALENT_OF_NUMBER_9_KEY = 57;
        internal const char CHARACTER_CODE_EQUIVALENT_OF_BACKSPACE_KEY = '\b';
        /// <summary>
        /// Limits for numeric text entry. For example, "1234.56" is 7 characters long and has 2
        /// digits after the '.', so it fits both limits.
        /// </summary>
        internal const int MAX_ALLOWED_TEXT_LENGTH = 7;
        internal const int MAX_ALLOWED_TEXT_LENGTH_AFTER_DELIMITER = 2;
        internal const int SPACE_BW_HELP_CONTROLS = 30;

        internal const string UPS_MODEL_KEY = "UPSModel";
        internal const string DALDARA_DALI_TS_KEY = "Technical Data";
        internal const string UPS_SERNO_KEY = "UPSSerialNumber";
        internal const string UPS_FRMWARE_KEY = "UPSFirmware";
        internal const string DALDARA_MODEL = "model";
        internal const string SOFTWARE_VERSION = "Version";
        internal const string DALDARA_SERIAL_NUMBER = "serno";
        /// <summary>
        /// DALDARA_FW_REVISION and DALDARA_FIRMWARE_REVISION hold the same text, so either one
        /// looks up the same key.
        /// </summary>
        internal const string DALDARA_FW_REVISION = "firmwareversion";
        internal const string DALDARA_FIRMWARE_REVISION = "firmwareversion";
        internal const string DALDARA_SW_VERSION = "swversion";
        internal const string DALDARA_OS_VERSION = "osversion";
        /// <summary>
        /// The value begins with a space, so it can be appended straight to a number, for example
        /// 512 gives "512 MB".
        /// </summary>
        internal const string DALDARA_RAM_SIZE_MB = " MB";

        /*SupportPack*/
        internal const string DALDARA_TEXT_FILE_FILTER = "Text File(.txt) |*.txt";
        internal const string DALDARA_NEW_TAB = "\t";
        internal const string DALDARA_PCPE = "PowerChute Personal Edition ";
        internal const string colonstr = ":";
        internal const string hipenstr = "-";

        /*for feedback ,SupportPack*/
        internal const int NEED_HELP_WITH_PROBLEM = 3;
        internal const int HAVE_A_SUGGESTION = 4;
        internal const int ALL_OTHER_QUERIES = 5;

        //Hash delimetr(&)
        internal const string HASH_DELIMETER = "&";
        internal const string DALDARA_PRODUCT_NAME_STR = "ProductName=";
        internal const string DALDARA_PRODUCT_VERSION_STR = "ProductVersion=";

        //ConatctUs Feedback
        internal const string DALDARA_CONTACT_NAME = "Name";
        internal const string DALDARA_CONTACT_PHONE = "Phone";
        internal const string DALDARA_CONTACT_EMAIL = "Email";

        //Feedback2.0
        internal const string DALDARA_PCPE_STRING = "PowerChute Personal Edition";
        internal const string DALDARA_WEB_SERVICES = "WebServices";
        internal const string DALDARA_DALDARA_WEB_SERVER = "DALDARAWebServer";
        internal const string DALDARA_FEEDBACK_URL = "FeedBackUrl";
        internal const string DALDARA_HTTP_WITH_BACKSLASH = "http://";
        /// <summary>
        /// Starts with a backslash so it can be appended to a folder path that has no trailing
        /// separator. DEV_FILE holds the same text.
        /// </summary>
        internal const string DALDARA_DEV_INI = "\\dev.ini";
        internal const string DALDARA_DEV_SERVER = "dev";
        internal const string DALDARA_STAGE_SERVER = "stage";
        internal const string DALDARA_MAC_ADDRESS_STRING = "MacAddress";
        internal const string DALDARA_COMMA_STRING = ",";
        internal const string DALDARA_EMPTY_STRING = "";
        /// <summary>
        /// The '=' character separates a name from its value in name=value text.
        /// </summary>
        internal const char DALDARA_EQUAL_CHAR = '=';
        /// <summary>
        /// Matches the Boolean IPEnabled property of the WMI class
        /// Win32_NetworkAdapterConfiguration, which System.Management can query.
        /// </summary>
        internal const string DALDARA_IP_ENABLE = "IPEnabled";

        //Feedback 2.0 constants
        internal const string DALDARA_CONTACT_FIRSTNAME_STR = "FirstName=";
        internal const string DALDARA_CONTACT_LASTNAME_STR = "LastName=";
        internal const string DALDARA_CONTACT_PHONE_STR = "Phone=";
        internal const string DALDARA_CONTACT_EMAIL_STR = "Email=";
        internal const string DALDARA_CONTACT_COUNTRY_STR = "Country=";
        internal const string DALDARA_CONTACT_POSTALCODE_STR = "PostalCode=";
        internal const string DALDARA_CONTACT_OSLANGUAGE_STR = "OsLanguage=";
        internal const string DALDARA_CONTACT_PRODUCTLANGUAGE_STR = "ProductLanguage=";
        internal const string DALDARA_CONTACT_PRODUCTLANGUAGE = "ProductLanguage";
        internal const string DALDARA_CURRENT_COUNTRY = "CurrentCountryInfo";
        internal const string DALDARA_CONTACT_KEYCLICK_STR = "ContactKeyclickID=";
        internal const string DALDARA_CONTACT_FEEDBACK_TYPE_STR = "FeedbackType=";
        internal const string DALDARA_CONTACT_FEEDBACK_STR = "FeedbackText=";
        internal const string DALDARA_MODEL_NAME = "Model=";
        internal const string DALDARA_TS_SERIAL_NUMBER = "SerialNumber=";
        internal const string DALDARA_TS_FW_REVISION = "FirmwareRev=";
        internal const string DALDARA_TS_FW_VERSION = "FirmwareVersion=";
        internal const string DALDARA_USB_FW_REVISION = "USBFirmwareRev=";
        internal const string DALDARA_BATTERY_REPLACE = "BatteryReplacedDate=";
        internal const string DALDARA_UPS_MANUFACTURE_DATE = "ManufactureDate=";
        internal const string DALDARA_CUSTOMERID_FEEDBACK = "CustomerID=";
        internal const string DALDARA_UPS_DATA_SUBMITTED = "DataSubmitted=";
        internal const string DALDARA_FEEDBACK_POST_SERVER = "swfeedback.vendor.example";
        internal const string DALDARA_FEEDBACK_POST_URL = "/pcpe/feedback20.cfm";
        internal const string DALDARA_CUSTOMER_FEEDBACK_INI = "\\feedback.ini";
        internal const string DALDARA_TSDATA_USB_FIRMWARE = "USBFirmware";
        internal const string DALDARA_TSDATA_BATTERY_MANUFACTURE_DATE = "UPSBatteryManufacture";
        internal const string DALDARA_TSDATA_UPS_MANUFACTURE_DATE = "UPSManufacture";
        /// <summary>
        /// The 64 characters are A to Z, a to z, 0 to 9, '+' and '/', in the order of the standard
        /// Base64 alphabet. Index n therefore maps a 6-bit value to one character: 0 gives 'A', 26
        /// gives 'a' and 63 gives '/'.
        /// </summary>
        internal const string DALDARA_CVT_STRING = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
        internal const string DALDARA_HTTP = "http://";
        internal const string DALDARA_PRODUCT_NAME = "PCPE";
        /// <summary>
        /// A four-digit year, then a two-digit month and a two-digit day. Capital MM means month in
        /// .NET format strings; lowercase mm would mean minutes.
        /// </summary>
        internal const string DALDARA_DATE_FORMAT = "yyyy-MM-dd";
        internal const string DALDARA_SERVER_REQUEST_METHOD_POST = "POST";
        internal const string DALDARA_SERVER_REQUEST_CONTENT_TYPE = "application/x-www-form-urlencoded";
        internal const string DALDARA_SPACE = " ";
        /// <summary>
        /// Replacing DALDARA_SPACE with this text percent-encodes spaces, so "a b" becomes "a%20b".
        /// TWENTY and SPACE further down hold the same pair.
        /// </summary>
        internal const string DALDARA_URL_ENCODED_REPRESENTATION = "%20";

        //POT
        internal const string REGKEY_ALARMCHOICE = "Notification alarm choice";
        internal const string REGKEY_NOTIFICATION_STARTHOUR = "Notification off start hour";
        internal const string REGKEY_NOTIFICATION_ENDHOUR = "Notification off end hour";
        internal const string REGKEY_NOTIFICATION_BETWEENHOUR = "Notification off between hours";
        /// <summary>
        /// This key path includes "DALDARA PowerChute Personal Edition", while the AutoUpdate keys
        /// below use "PowerChute Personal Edition" without the prefix. The two are different
        /// registry locations, and values written under one are not found under the other.
        /// </summary>
        internal const string REGKEY_PCPE = "SOFTWARE\\DALDARA\\DALDARA PowerChute Personal Edition\\3.1.0";
        internal const string REGKEY_SHUTDOWN_STARTED = "ShutdownStarted";
        /// <summary>
        /// Defaults for the notification settings stored under the REGKEY_* value names above. The
        /// start-hour index (20) is larger than the end-hour index (8).
        /// </summary>
        internal const int DEFAULT_ALARMCHOICE = 2;
        internal const int DEFAULT_STARTHOUR_INDEX = 20;
        internal const int DEFAULT_ENDHOUR_INDEX = 8;
        internal const int DEFAULT_BTWN_HOURS = 1;
        internal const string TIME_FORMAT_AM = "AM";
        internal const string TIME_FORMAT_PM = "PM";

        //Audio PC
        internal const string REGKEY_SOUNDENABLED = "Notification sounds enabled";
        internal const string REGKEY_DATACOLLECTION = "Application Data Collection";
        internal const string REGKEY_ENABLESYSTRAY = "EnableSystray";
        internal const string REGKEY_ZIPCODE = "ZipCode";
        internal const string REGKEY_POT = "POT";

        //AdvancedUPS
        internal const string REGKEY_ADVANCED_UPS = "AdvancedUPS";
        internal const string REGKEY_ENABLED = "Enabled";

        //Pulse
        internal const string PRODUCT_VER = "ProductVer";
        internal const string PRODUCT_CODE = "ProductCode";

        //Pulse
        internal const string HTTP_SERVER = "HttpServer";
        internal const string HTTP_SERVERURL = "HttpServerUrl";
        internal const string MAC_ADDRESS = "MacAddress=";
        internal const string ZIP_CODE = "ZipCode=";
        internal const string COUNTRY_CODE = "CountryCode=";
        internal const string PRODUCTCODE = "ProductCode=";
        internal const string PRODUCT_VERSION = "ProductVersion=";
        internal const string STATUS = "Status=";
        internal const string POST = "POST";
        internal const string CONTENT_TYPE = "application/x-www-form-urlencoded";
        internal const string HTTP = "http://";
        internal const string POT_STAGING_SERVER = "http://potstage.vendor.example";
        internal const string POT_DEV_SERVER = "http://potdev.vendor.example";
        internal const string STAGING_FILE = "\\stage.ini";
        internal const string DEV_FILE = "\\dev.ini";
        internal const string TWENTY = "%20"; //Space Encoding in HTML
        internal const string SPACE = " ";
        /// <summary>
        /// Prompts shown when no zip code is given or when it is not five digits long.
        /// ZIPCODE_LENGTH is also 5.
        /// </summary>
        internal const string NULL_ZIPCODE_NOTICE = "Please enter zip code.";
        internal const string VALID_ZIPCODE_NOTICE = "Please enter your 5-digit zip code.";

        //AutoUpdate
        internal const string DALDARA_ENABLEAUTOUPDATES = "EnableAutoUpdates";
        internal const string DALDARA_HTTPAUTOUPDATEURL = "HttpAutoUpdateUrl";
        internal const string DALDARA_CUSTOMERID = "CustomerID";
        internal const string DALDARA_VERSION = "Version";
        internal const string DALDARA_REGKEY_WEBSERVICES = "WebServices";
        /// <summary>
        /// The settings and web-services paths are DALDARA_REGKEY with "\\Settings" or
        /// "\\WebServices" appended. Those suffixes match DALDARA_SETTINGS_REGISTRY_KEY and
        /// DALDARA_REGKEY_WEBSERVICES, so all three paths must change together.
        /// </summary>
        internal const string DALDARA_REGKEY = "SOFTWARE\\DALDARA\\PowerChute Personal Edition\\3.1.0";
        internal const string DALDARA_REGKEY_SETTINGS = "SOFTWARE\\DALDARA\\PowerChute Personal Edition\\3.1.0\\Settings";
        internal const string DALDARA_REGKEY_AUTOUPDATE = "SOFTWARE\\DALDARA\\PowerChute Personal Edition\\3.1.0\\WebServices";
        /// <summary>
        /// The four flags use separate bits (1, 2, 4, 8), so they combine with OR and are tested
        /// with AND. For example, notifications plus updates gives 0x5, and (0x5 &amp;
        /// UPDATES_ENABLED) != 0 is true.
        /// </summary>
        internal const byte NOTIFICATION_ENABLED = 0x1;
        internal const byte SHOWICON_ENABLED = 0x2;
        internal const byte UPDATES_ENABLED = 0x4;
        internal const byte DATACOLLECTION_ENABLED = 0x8;
        /// <summary>
        /// Uses the same hex style as the flags but is a length, not a bit flag.
        /// </summary>
        internal const byte ZIPCODE_LENGTH = 0x5;
        internal const string APP_SYSTRAY_NAME = "apcsystray.exe";
        internal const string APP_UPDATES_NAME = "belrarix.exe";
        internal const string DALDARA_TS_PRODUCT_NAME = "ProductName=";
        /// <summary>
        /// A '|' character separates fields in a web response, so splitting "a|b|c" on it gives
        /// three parts.
        /// </summary>
        internal const char DALDARA_WEBRESPONSE_SPLIT_CHAR = '|';
        internal const string DALDARA_AMPERSAND_STR = "&";

        //RunTimePage Constants
        internal const string FULLSTOP = ".";
        internal const string COMMA = ", ";
        internal const string HOUR = " hour";
        internal const string DAY = " day";
        internal const string DAYS = " days";

        //Registry key for runtime page.
        internal const string REGKEY_RUNTIMEMODE = "Runtime mode";
        internal const string REGKEY_ONBATTERY = "Runtime when onbattery";
        internal const string REGKEY_REMAINNINGLIMIT = "Runtime remaining limit";
        internal const string REGKEY_SETTINGS = "Settings";
        internal const string REGKEY_TECHNICAL_DATA = "Technical Data";
        internal const string REGKEY_LONGRUN_UPS = "LongrunUPS";
        internal const string REGKEY_MINLRUN_TIMEREMAIN = "Min long runtime remaining";
        internal const string REGKEY_MAXLRUN_TIMEREMAIN = "Max long runtime remaining";
        internal const string REGKEY_MIN_TIMEREMAIN = "Min runtime remaining";
        internal const string REGKEY_MAX_TIMEREMAIN = "Max runtime remaining";
        internal const string ENABLE_HIBERNATION = "Enable Hibernation";
        internal const string REGKEY_MIN_ONBATTERY = "Min runtime when onbattery";
        internal const string REGKEY_MAX_ONBATTERY = "Max runtime when onbattery";

        internal const string SELFTEST_PASSED = "SelfTestPassed";
        internal const string SELFTEST_FAILED = "SelfTestFailed";
        internal const string GAINED_COMM = "GainedComm";
        internal const string LOST_COMM = "LostComm";
        internal const string LOST_UTL_PWR = "LostUtlPwr";
        internal const string GAINED_UTL_PWR = "GainedUtlPwr";
        internal const string BATT_DISCONNECTED = "BattDisconnected";
        internal const string BATT_CONNECTED = "BattConnected";
        /// <summary>
        /// NOEVENT is a marker that matches none of the event names above.
        /// </summary>
        internal const string NOEVENT = "NoEvent";

        #endregion constants

        #region Public_Methods

        /// <summary>
        /// IsLogoDisplayed compares each whole line to these strings for exact equality. Case and
        /// surrounding whitespace both matter, so "ShowLogo=true" or a line with a trailing space
        /// matches neither string.
        /// </summary>
        internal const string DALDARA_LOGO_DISPLAY = "ShowLogo=TRUE";
        internal const string DALDARA_NO_LOGO_DISPLAY = "ShowLogo=FALSE";
        internal const string DALDARA_FILE_DELIMITER = "\\";

        /// <summary>
        /// Returns the logo setting from the configuration file in the install folder. If the file
        /// does not exist it logs a message and returns false. I/O errors while reading are not
        /// caught here, so they reach the caller after the reader has been closed.
        /// </summary>
        public static bool IsLogoDisplayed()
        {
            // Stays false when the file is missing or empty.
            bool isDisplayed = false;

            // Gets the shared RegistryHandler instance and its base key, which are used to read
            // the install path.
            RegistryHandler currRegistryHandler = RegistryHandler.GetRegistryHandlerInstance();
            Microsoft.Win32.RegistryKey regKeyBaseHandle = currRegistryHandler.GetBaseRegKeyHandle();
            // This is a direct cast, so a registry value that exists but is not a string throws
            // InvalidCastException here.
            string installPath = (string)currRegistryHandler.GetRegKeyValue(DALDARA_INSTALL_PATH, regKeyBaseHandle);
            string fileName = installPath + DALDARA_FILE_DELIMITER + "PCPE_Configuration.dat";
            if (System.IO.File.Exists(fileName))
            {
                // Open the file to read from.
                System.IO.StreamReader sr = null;
                string line = string.Empty;
                try
                {
                    sr = new System.IO.StreamReader(fileName);
                    // Every line read overwrites the result, so only the last line decides the
                    // outcome. For example, a file with "ShowLogo=TRUE" followed by any other line
                    // returns false.
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line == DALDARA_LOGO_DISPLAY)
                        {
                            isDisplayed = true;
                        }
                        else if (line == DALDARA_NO_LOGO_DISPLAY)
                        {
                            isDisplayed = false;
                        }
                        else
                        {
                            isDisplayed = false;
                        }
                    }
                }
                finally
                {
                    // The reader is null only if its constructor threw. Otherwise it is closed
                    // here on both normal and exception paths.
                    if (sr != null)
                        sr.Close();
                }
            }
            else
            {
                //file not present in install folder
                UIHelper.logger.LogInformation("UIHelper", "IsLogoDisplayed", "PCPE_Configuration.dat file is not in the installer folder. The file might get corrupted");
            }
            return isDisplayed;
        }

        #endregion Public_Methods

        #region PrivateMembers

        /// <summary>
        /// These mutable statics are shared by every caller in the process, so a value set by one
        /// screen remains visible to the others.
        /// </summary>
        internal static bool costConfigStateChange = false;
        internal static int energyUsageVariable = 0;
        /// <summary>
        /// The logger is captured once when the class is first used, and IsLogoDisplayed relies on
        /// it.
        /// </summary>
        internal static PCPELogger logger = PCPELogger.Instance;
        /// <summary>
        /// Font objects are disposable but shared by everyone who uses these fields, so disposing
        /// one would break every other user of that font.
        /// </summary>
        internal static Font boldFont = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
        internal static Font normalFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
        /// <summary>
        /// An RGB color of 11, 14, 79, a very dark blue.
        /// </summary>
        internal static Color darkBlue = Color.FromArgb(11, 14, 79);
        internal static Color blue = Color.FromArgb(0, 0, 255);

        /// <summary>
        /// Starts out false and is changed only by code outside this class.
        /// </summary>
        internal static bool isProcessingDone = false;

        #endregion PrivateMembers
    }
}
