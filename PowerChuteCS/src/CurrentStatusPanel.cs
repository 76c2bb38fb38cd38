/*
 * A user control that shows live UPS status. A one-time pass fills the caption labels from a
 * resource manager and, when the device lacks a self-test feature, hides some rows and moves the
 * rest up. Each refresh reads a status snapshot through the shared UI control object, plus two
 * native calls for self-test and last-transfer data, and writes formatted text into the result
 * labels and the load bar. SetResourceManagerHandle must run before the other methods, because
 * both look up their strings through the stored resource manager. Errors are logged through
 * UIHelper.logger and swallowed rather than rethrown.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using System.Resources;
using System.Security.Principal;
using System.Globalization;
using UIControl;
using PowerChuteCS.Properties;
using Microsoft.Win32;
using Microsoft.VisualBasic.ApplicationServices;


namespace PowerChuteCS
{
    /// <summary>
    /// Sequential layout keeps the four ints in declared order, so the struct can be passed by
    /// reference to the native GetSelfTestData call. The native side fills year, month, day and a
    /// result code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SelfTestData
    {
       public int m_selftest_year;
       public int m_selfTest_month;
       public int m_selfTest_Day;
       /// <summary>
       /// Result code read by the refresh: 1, 2 and 3 each get their own message, and any other
       /// value, 0 included, gets the bad-battery text.
       /// </summary>
       public int m_result;
    }

    /// <summary>
    /// Sequential layout lets the native GetLastProtectData call fill these seven ints in place
    /// through a ref parameter. Only the date parts and the cause code are read by the refresh.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Protect_Date
    {
        public int m_protect_Year;
        public int m_protect_month;
        public int m_protect_day;
        public int m_protect_hour;
        public int m_protect_min;
        public int m_protect_sec;
        /// <summary>
        /// Cause code: 0 means nothing is recorded, 1 to 4 pick a specific message, and anything
        /// else shows as unknown.
        /// </summary>
        public int m_cause;
    }

    public partial class CurrentStatusPanel : UserControl
    {
        /// <summary>
        /// Guards CSUpdateUI so the caption strings and the self-test layout change are applied
        /// only once. It is set only inside the branch that has a resource manager.
        /// </summary>
        private bool readResourceOnce = false;
        private ResourceManager cs_resourceManager;
        private const string DALDARA_UPS_LOAD_ZERO = "0";
        private const string DALDARA_PERCENTAGE_SIGN = " %";
        /// <summary>
        /// Created once in the constructor and refilled in place by GetCurrentStatus on every
        /// refresh, so it always holds the latest snapshot.
        /// </summary>
        MGD_CurrStatus_Params currStatus_params = null;
        /// <summary>
        /// Field initializers run before the constructor body, so the control object is fetched
        /// from MainFrame as soon as the panel is created. Both CSUpdateUI and the refresh method
        /// use it.
        /// </summary>
        CUIControl currentStatusUIcontrol = MainFrame.GetUIControlObject();
        /// <summary>
        /// Kept as fields and zeroed before each native call, so values from an earlier refresh
        /// cannot leak into the current one if the call leaves a field unset.
        /// </summary>
        private Protect_Date pPDate;
        private SelfTestData pSTDate;
        /// <summary>
        /// Starts true and is cleared by CSUpdateUI when the feature list lacks "SelfTest". After
        /// that, the refresh skips writing the self-test result label.
        /// </summary>
        private bool blnSelfTestSupported = true;

        [DllImport("User32.Dll")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        //Performance monitoring
        [DllImport("PerformanceMonitor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetSelfTestData(ref SelfTestData pSTData);
        //Events monitoring
        [DllImport("PerformanceMonitor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetLastProtectData(ref Protect_Date pPDate);

        /// <summary>
        /// COnstructor
        /// </summary>
        public CurrentStatusPanel()
        {
            // Must come first, because the lines below and every other method rely on the
            // designer-created controls existing.
            InitializeComponent();
            currStatus_params = new UIControl.MGD_CurrStatus_Params();
            pPDate = new Protect_Date();
            pSTDate = new SelfTestData();
        }

        /// <summary>
        /// This function sends handle of the resource manger
        /// </summary>
        /// <param name="resourceManger">Resource manger handle</param>
        public void SetResourceManagerHandle(ResourceManager resourceManager)
        {
            // Every GetString call in this class goes through this reference. If it stays null,
            // CSUpdateUI only logs an error, while the refresh fails at its first string lookup
            // and its catch stops the rest of the update.
            cs_resourceManager = resourceManager;
        }

        /// <summary>
        /// The function updates the UI elements with strings fetched from resource manager
        /// </summary>
        /// <returns>void can not return</returns>
        public void CSUpdateUI()
        {
            // The feature check below is inside this guard but outside the resource-manager check.
            // It therefore runs again on each call until the strings have been loaded once.
            if(!readResourceOnce)
            {
                //get the resource manager object from PowerChuteForm UI
                if (cs_resourceManager != null)
                {
                     try
                     {
                         UIHelper.logger.LogInformation("CurrentStatusPanel", "CSUpdateUI", "Updating the UI elements with strings fetched from resource file");
                         // Set before the lookups, so an exception partway through the captions is
                         // logged and is not retried on a later call.
                         readResourceOnce = true;

                         CSElectricalPowerLabel.Text = cs_resourceManager.GetString("IDS_MONITOR_CURRSTATUS_SUPPLIEDBY");
                         CSEnergyUsageLabel.Text = cs_resourceManager.GetString("IDS_MONITOR_CURRSTATUS_ENERGY_USAGE");
                         CSRemainingBattLabel.Text = cs_resourceManager.GetString("IDS_MONITOR_CURRSTATUS_REM_BATT");
                         CSBattCurrentlyLabel.Text = cs_resourceManager.GetString("IDS_MONITOR_CURRSTATUS_CHARGING");
                         CSLastTransferLabel.Text = cs_resourceManager.GetString("IDS_MONITOR_CURRSTATUS_CAUSEDBY");
                         CSSelfTestResultLabel.Text = cs_resourceManager.GetString("IDS_MONITOR_CURRSTATUS_TESTRESULT");
                         CSInputVoltageLabel.Text = cs_resourceManager.GetString("IDS_STATUS_INPUT_VOLTAGE");
                         CSOutputVoltageLabel.Text = cs_resourceManager.GetString("IDS_STATUS_OUTPUT_VOLTAGE");
                         CSInputFrequencyLabel.Text = cs_resourceManager.GetString("IDS_STATUS_INPUT_FREQ");
                         CSOutputFrequencyLabel.Text = cs_resourceManager.GetString("IDS_STATUS_OUTPUT_FREQ");
                         CSProgessBarLabel.Text = cs_resourceManager.GetString("IDS_MONITOR_CURRSTATUS_TITLE2");
                         CSProgessBarWattsLabel.Text = cs_resourceManager.GetString("IDS_MONITOR_CURRSTATUS_WATTS");
                          UIHelper.logger.LogInformation("CurrentStatusPanel", "CSUpdateUI", "Updating the UI elements with strings is done.");
                     }
                     catch (ArgumentNullException exc)
                     {
                         UIHelper.logger.LogError("CurrentStatusPanel", "CSUpdateUI",  exc, exc.Message);
                     }
                     catch (InvalidOperationException exc)
                     {
                         UIHelper.logger.LogError("CurrentStatusPanel", "CSUpdateUI", exc, exc.Message);
                     }
                     catch (MissingManifestResourceException exc)
                     {
                         UIHelper.logger.LogError("CurrentStatusPanel","CSUpdateUI", exc, exc.Message);
                     }
                     catch (Exception exc)
                     {
                         UIHelper.logger.LogError("CurrentStatusPanel","CSUpdateUI", exc, exc.Message);
                     }
                }
                else
                {
                    UIHelper.logger.LogError("CurrentStatusPanel","CSUpdateUI", null, "cs_resourceManager is unable to get resource manger handle from PowerChuteForm class");
                }
                //Check for support of selftest - Disable UI elements corresponding to it.
                ArrayList supportedFeatures = new ArrayList();
                currentStatusUIcontrol.MGDGetSupportedFeatures(supportedFeatures);
                // Hides the self-test and energy-usage rows and moves each lower row up into the
                // slot of the row above it. Every assignment reads a location before that control
                // is itself moved. For the name labels, designer rows at y=45 to 245 end as
                // remaining battery 45, battery state 70, last transfer 95, input voltage 120,
                // output voltage 145, input frequency 170 and output frequency 195. The three
                // blocks below apply the same chain to labels, icons and result labels.
                if (!supportedFeatures.Contains("SelfTest"))
                {
                    blnSelfTestSupported = false;
                    CSSelfTestResultLabel.Visible=false;
                    CSSelfTestResultPictureBox.Visible=false;
                    CSSelfTestResultResultLabel.Visible=false;
                    CSEnergyUsageLabel.Visible=false;
                    CSEnergyUsagePictureBox.Visible=false;
                    CSEnergyUsageResultLabel.Visible=false;
                    /*Shifting label up*/
                    CSOutputFrequencyLabel.Location = CSOutputVoltageLabel.Location;
                    CSInputFrequencyLabel.Location = CSInputVoltageLabel.Location;

                    CSOutputVoltageLabel.Location = CSSelfTestResultLabel.Location;
                    CSInputVoltageLabel.Location = CSLastTransferLabel.Location;

                    CSLastTransferLabel.Location = CSBattCurrentlyLabel.Location;
                    CSBattCurrentlyLabel.Location = CSRemainingBattLabel.Location;
                    CSRemainingBattLabel.Location = CSEnergyUsageLabel.Location;
                    /*Shifting Pictures Box up*/
                    OutputFrequencyPictureBox.Location = CSOutputVoltagePictureBox.Location;
                    CSInputFrequencyPictureBox.Location = STInputVoltagePictureBox.Location;

                    CSOutputVoltagePictureBox.Location = CSSelfTestResultPictureBox.Location;
                    STInputVoltagePictureBox.Location = CSLastTransferPictureBox.Location;

                    CSLastTransferPictureBox.Location = CSBattCurrentlyPictureBox.Location;
                    CSBattCurrentlyPictureBox.Location = CSRemainingBattPictureBox.Location;
                    CSRemainingBattPictureBox.Location = CSEnergyUsagePictureBox.Location;
                    /*Shifting labels up*/
                    OutputFrequencyResultLabel.Location = CSOutputVoltageResultLabel.Location;
                    CSInputFrequencyResultLabel.Location = STInputVoltageResultLabel.Location;

                    CSOutputVoltageResultLabel.Location =CSSelfTestResultResultLabel.Location;
                    STInputVoltageResultLabel.Location = CSLastTransferResultLabel.Location;

                    CSLastTransferResultLabel.Location = CSBattCurrentlyResultLabel.Location;
                    CSBattCurrentlyResultLabel.Location = CSRemainingBattResultLabel.Location;
                    CSRemainingBattResultLabel.Location = CSEnergyUsageResultLabel.Location;
                    /*Progress bar label*/
                    CSProgressBar.Visible = false;
                    CSProgressBarStartVoltageLabel.Visible = false;
                    CSProgressBarMiddleVoltageLabel.Visible = false;
                    CSProgressBarEndVoltageLabel.Visible = false;
                    lblBatteryCurrentUses.Visible = false;
                    CSProgessBarWattsLabel.Visible = false;
                    CSProgessBarLabel.Visible = false;
                    UIHelper.logger.LogInformation("CurrentStatusPanel", "CSUpdateUI", "Self test is not supported, so disabled the relevent controls along with progress bar.");
                }
            }
        }

        /// <summary>
        /// The function update the UI with current status information
        /// </summary>
        /// <returns>void can not return</returns>
        public void UpdateWithCurrentStatusData()
        {
            try
            {
                string strLoadDontConnectMoreInfo = string.Empty;

                // Refills the shared params object. Every value read below comes from this one
                // snapshot.
                currentStatusUIcontrol.GetCurrentStatus(currStatus_params);
                // The configured active power is used as the full-scale watt value of the load
                // bar. A negative value is logged and treated as 0, which gives Maximum 0 and
                // Value 0 below.
                double dMaxUpsLoadValue = currStatus_params.m_config_active_power;
                UIHelper.logger.LogInformation("CurrentStatusPanel", "CSUpdateUI", "Maximum UPS load value -->" + dMaxUpsLoadValue.ToString());
                if (dMaxUpsLoadValue < 0)
                {
                    UIHelper.logger.LogInformation("CurrentStatusPanel", "CSUpdateUI", "Problem is fetching maximum UPS load value");
                    dMaxUpsLoadValue = 0;
                }
                CSProgressBarStartVoltageLabel.Text = DALDARA_UPS_LOAD_ZERO;
                try
                {
                   // The middle scale mark is half of the maximum, rounded by Convert.ToInt32,
                   // which rounds halves to even: 865 becomes 432.5 and then 432. If a conversion
                   // throws, it is logged here and the refresh continues, so these labels keep
                   // their earlier text.
                   CSProgressBarMiddleVoltageLabel.Text = Convert.ToString(Convert.ToInt32(dMaxUpsLoadValue / 2));
                   CSProgressBarEndVoltageLabel.Text = Convert.ToString(dMaxUpsLoadValue);
                }
                    catch (ArgumentException exc)
                    {
                        UIHelper.logger.LogError("CurrentStatusPanel", "UpdateWithCurrentStatusData",exc, exc.Message);
                    }
                    catch (OverflowException exc)
                    {
                        UIHelper.logger.LogError("CurrentStatusPanel", "UpdateWithCurrentStatusData", exc, exc.Message);
                    }
                    catch (FormatException exc)
                    {
                        UIHelper.logger.LogError("CurrentStatusPanel", "UpdateWithCurrentStatusData", exc, exc.Message);
                    }
                    catch (Exception exc)
                    {
                        UIHelper.logger.LogError("CurrentStatusPanel", "UpdateWithCurrentStatusData", exc, exc.Message);
                    }
                    CSProgressBar.Minimum = 0;
                // The cast truncates, so a maximum of 999.9 gives Maximum 999. The clamp below
                // uses the same truncated value.
                CSProgressBar.Maximum = (int)dMaxUpsLoadValue;

                // Load in watts from the percentage: 45 percent of 1000 gives 450. It is then
                // divided by 1000 for the energy-usage figure.
                double dLoadWatts = ((currStatus_params.m_percentLoad / 100d) * dMaxUpsLoadValue);
                double dLoadWh = dLoadWatts / 1000;
                // ProgressBar.Value throws when it is above Maximum or below Minimum, and the outer
                // catch would then drop the whole rest of the refresh. Clamping to the same
                // truncated value used for Maximum, or to 0 for a negative load, keeps Value within
                // range.
                if (dLoadWatts >= dMaxUpsLoadValue)
                {
                    CSProgressBar.Value = (int)dMaxUpsLoadValue;
                }
                else if (dLoadWatts < 0)
                {
                    CSProgressBar.Value = 0;
                }
                else
                {
                    // The same product as dLoadWatts, truncated by the cast. For 45 percent of 865
                    // the value is 389.25, so the bar gets 389.
                    CSProgressBar.Value = (int)((currStatus_params.m_percentLoad * dMaxUpsLoadValue) / 100d);
                }

                // Only an exact 1 counts as utility power. Any other value shows the on-battery
                // text and icon.
                if (currStatus_params.m_acPresent == 1)
                {
                    CSElectricalPowerResultLabel.Text = cs_resourceManager.GetString("IDS_UPS_STATUS_ONLINE");
                    CSElectricalPowerPictureBox.Image = Properties.Resources.AC_Utility;
                }
                else
                {
                    CSElectricalPowerResultLabel.Text = cs_resourceManager.GetString("IDS_UPS_STATUS_ONBATT");
                    CSElectricalPowerPictureBox.Image = Properties.Resources.Battery;
                }
                string csTodayNoOfWatts = cs_resourceManager.GetString("IDS_EU_TODAY_RESULT");
                // The resource string is a format template. It receives the per-1000 load
                // multiplied by UIHelper.DALDARA_HOURS_PER_DAY.
                CSEnergyUsageResultLabel.Text = String.Format(csTodayNoOfWatts, dLoadWh * UIHelper.DALDARA_HOURS_PER_DAY);

                bool chargerFailChargingFlag = false;
                bool internalCommsFlag = false;

                // A charger failure takes precedence over everything else. The capacity still
                // shows as a percentage, the state shows the internal-fault text, and the flag
                // below skips the other battery branches.
                if (currStatus_params.m_chargeFailure == 1)
                {
                     CSRemainingBattResultLabel.Text = (currStatus_params.m_remainingCapacity.ToString() + DALDARA_PERCENTAGE_SIGN);
                     CSBattCurrentlyResultLabel.Text = cs_resourceManager.GetString("IDS_INTERNAL_FAULT");
                     chargerFailChargingFlag = true;
                     UIHelper.logger.LogInformation("CurrentStatusPanel", "UpdateWithCurrentStatusData", "The battery charger is failed.");
                }
                if (chargerFailChargingFlag == false)
                {
                    if (currStatus_params.m_batteryPresent == 1)
                    {
                        // With the battery present, AC plus capacity below 100 reads as charging
                        // and AC at exactly 100 reads as charged. Any case without AC reads as
                        // discharging, whatever the capacity.
                        if ((currStatus_params.m_acPresent == 1) && (currStatus_params.m_remainingCapacity != 100))
                        {
                            CSRemainingBattResultLabel.Text = currStatus_params.m_remainingCapacity.ToString() + DALDARA_PERCENTAGE_SIGN;
                            CSBattCurrentlyResultLabel.Text = cs_resourceManager.GetString("IDS_MONITOR_STATUS_CHARGING");
                            UIHelper.logger.LogInformation("CurrentStatusPanel", "UpdateWithCurrentStatusData", "UPS Battery is charging.");
                        }
                        else if ((currStatus_params.m_acPresent == 1) && (currStatus_params.m_remainingCapacity == 100))
                        {
                            CSRemainingBattResultLabel.Text = currStatus_params.m_remainingCapacity.ToString() + DALDARA_PERCENTAGE_SIGN;
                            CSBattCurrentlyResultLabel.Text = cs_resourceManager.GetString("IDS_MONITOR_STATUS_CHARGED");
                            UIHelper.logger.LogInformation("CurrentStatusPanel", "UpdateWithCurrentStatusData", "UPS Battery is fully charged.");
                        }
                        else
                        {
                            CSRemainingBattResultLabel.Text = currStatus_params.m_remainingCapacity.ToString() + DALDARA_PERCENTAGE_SIGN;
                            CSBattCurrentlyResultLabel.Text = cs_resourceManager.GetString("IDS_MONITOR_STATUS_DISCHARGING");
                            UIHelper.logger.LogInformation("CurrentStatusPanel", "UpdateWithCurrentStatusData", "UPS Battery is discharging.");
                        }
                    }
                    else
                    {
                       // Only consulted when m_batteryPresent is neither 1 nor 0, as the next
                       // comment describes.
                       if (currStatus_params.m_internalCommsFault == 1)
                          internalCommsFlag = true;
                       else
                          internalCommsFlag = false;
                        // This branch is reached only when m_batteryPresent is not 1. A value of 0
                        // shows unknown, any other value with an internal communication fault shows
                        // the fault, and otherwise both labels stay as the last refresh set them.
                        if (currStatus_params.m_batteryPresent == 0)
                        {
                            CSRemainingBattResultLabel.Text = cs_resourceManager.GetString("IDS_PANEL_UNKNOWN");
                            CSBattCurrentlyResultLabel.Text = cs_resourceManager.GetString("IDS_PANEL_UNKNOWN");
                            UIHelper.logger.LogInformation("CurrentStatusPanel", "UpdateWithCurrentStatusData", "UPS Battery is disconnected.");
                        }
                        else if (internalCommsFlag)
                        {
                            CSRemainingBattResultLabel.Text = cs_resourceManager.GetString("IDS_INTERNAL_FAULT");
                            CSBattCurrentlyResultLabel.Text = cs_resourceManager.GetString("IDS_INTERNAL_FAULT");
                            UIHelper.logger.LogInformation("CurrentStatusPanel", "UpdateWithCurrentStatusData", "Internal communication fault.");
                        }
                    }
                }

                #region Self Test information

                // Zeroed so that, if the native call does not set a year, the year check below
                // skips date formatting and the date text stays empty.
                pSTDate.m_result = 0;
                pSTDate.m_selfTest_Day = 0;
                pSTDate.m_selfTest_month = 0;
                pSTDate.m_selftest_year = 0;

                // Fills pSTDate in place. An invalid month or day from it makes the DateTime
                // constructor throw, and the outer catch then ends the whole refresh.
                GetSelfTestData(ref pSTDate);
                string csLastSelfTestString = string.Empty;
                if (pSTDate.m_selftest_year > 0)
                {
                    // The second argument, true, keeps the user's own overrides of the current
                    // culture, so "d" formats with the short date pattern the user has set.
                    DateTimeFormatInfo dateFormat = new CultureInfo(CultureInfo.CurrentCulture.ToString(), true).DateTimeFormat;
                    DateTime recentSelfTestDTime = new DateTime(pSTDate.m_selftest_year, pSTDate.m_selfTest_month, pSTDate.m_selfTest_Day);
                    csLastSelfTestString = recentSelfTestDTime.ToString("d", dateFormat);
                }
                string csSelfTestFailedString = cs_resourceManager.GetString("IDS_MONITOR_CURRSTATUS_BADBATTERY");
                string csSelfTestMessageResultString = string.Empty;
                // When self-test is unsupported, the result label is never written. It stays
                // hidden from CSUpdateUI with its designer text.
                if (blnSelfTestSupported)
                {
                if (pSTDate.m_result == 1)
                {
                    //Self test is successfull and Battery status is good 
                    csSelfTestMessageResultString = cs_resourceManager.GetString("IDS_MONITOR_CURRSTATUS_GOODBATTERY");
                    CSSelfTestResultResultLabel.Text = String.Format(csSelfTestMessageResultString, csLastSelfTestString);
                }
                else if (pSTDate.m_result == 2)
                {
                    //Self Test result string will be displayed as "Not Recorded".
                    CSSelfTestResultResultLabel.Text = cs_resourceManager.GetString("IDS_HELP_UPS_NOT_RECORDED");
                }
                else if (pSTDate.m_result == 3)
                {
                    //Self Test result string will be displayed as "Not Supported" for this model.
                    CSSelfTestResultResultLabel.Text = cs_resourceManager.GetString("IDS_HELP_UPS_UNSUPPORTED");
                }
                else
                {
                    // The bad-battery template is also used for result 0 and for unknown codes.
                    // The formatted date is empty when no year was returned.
                    csSelfTestMessageResultString = cs_resourceManager.GetString("IDS_MONITOR_CURRSTATUS_BADBATTERY");
                    CSSelfTestResultResultLabel.Text = String.Format(csSelfTestMessageResultString, csLastSelfTestString);
                }
                }
                #endregion

                #region Event Last Transfter information

                // Cleared for the same reason as the self-test struct: a year of 0 leaves the date
                // text empty, and a cause of 0 shows the none-recorded message.
                pPDate.m_cause = 0;
                pPDate.m_protect_day = 0;
                pPDate.m_protect_hour = 0;
                pPDate.m_protect_min = 0;
                pPDate.m_protect_month = 0;
                pPDate.m_protect_sec = 0;
                pPDate.m_protect_Year = 0;
                string csCauseResultString = string.Empty;
                GetLastProtectData(ref pPDate);
                string csLastCauseResultString = string.Empty;
                if (pPDate.m_protect_Year > 0)
                {
                    DateTimeFormatInfo dateFormat = new CultureInfo(CultureInfo.CurrentCulture.ToString(), true).DateTimeFormat;
                    // Only the date parts are used. The hour, minute and second fields are not
                    // read.
                    DateTime lastCauseDTime = new DateTime(pPDate.m_protect_Year, pPDate.m_protect_month, pPDate.m_protect_day);
                    csLastCauseResultString = lastCauseDTime.ToString("d", dateFormat);
                }
                // Causes 1 to 4 are format templates that receive the short date, which is empty
                // when no year was returned. Case 0 and the default take plain strings without a
                // date.
                switch (pPDate.m_cause)
                {
                    case 0:
                        {
                            csCauseResultString = cs_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_NONE_RECORDED");
                            CSLastTransferResultLabel.Text = csCauseResultString;
                            break;
                        }
                    case 1:
                        {
                            csCauseResultString = cs_resourceManager.GetString("IDS_MONITOR_STATUS_BLACKOUT");
                            CSLastTransferResultLabel.Text = String.Format(csCauseResultString, csLastCauseResultString);
                            break;
                        }
                    case 2:
                        {
                            csCauseResultString = cs_resourceManager.GetString("IDS_MONITOR_STATUS_HIGHVOLTAGE");
                            CSLastTransferResultLabel.Text = String.Format(csCauseResultString, csLastCauseResultString);
                            break;
                        }
                    case 3:
                        {
                            csCauseResultString = cs_resourceManager.GetString("IDS_MONITOR_STATUS_LOWVOLTAGE");
                            CSLastTransferResultLabel.Text = String.Format(csCauseResultString, csLastCauseResultString);
                            break;
                        }
                    case 4:
                        {
                            csCauseResultString = cs_resourceManager.GetString("IDS_MONITOR_STATUS_SENSITIVITY");
                            CSLastTransferResultLabel.Text = String.Format(csCauseResultString, csLastCauseResultString);
                            break;
                        }
                    default:
                        {
                            CSLastTransferResultLabel.Text = cs_resourceManager.GetString("IDS_PANEL_UNKNOWN");
                            break;
                        }
                }
                #endregion

                #region Current Load information

                // The overload flag wins. After it, the thresholds are strict: 81 percent or more
                // asks the user not to connect more, 51 to 80 advises against it, and 0 to 50
                // invites more. A negative load leaves the string empty, so the label below is
                // cleared.
                if (currStatus_params.m_percentLoad >= 0)
                {
                    if (currStatus_params.m_overload == 1)
                    {
                        strLoadDontConnectMoreInfo = cs_resourceManager.GetString("IDS_MONITOR_STATUS_OVERLOADEDUPS");
                    }
                    else if (currStatus_params.m_percentLoad > 80)
                    {
                        strLoadDontConnectMoreInfo = cs_resourceManager.GetString("IDS_MONITOR_STATUS_DONTCONNECTMORE");
                    }
                    else if (currStatus_params.m_percentLoad > 50)
                    {
                        strLoadDontConnectMoreInfo = cs_resourceManager.GetString("IDS_MONITOR_STATUS_MORENOTRECOMMENDED");
                    }
                    else
                    {
                        strLoadDontConnectMoreInfo = cs_resourceManager.GetString("IDS_MONITOR_STATUS_CONNECTMORE");
                    }
                }

                // A literal "%d" token in the chosen resource string is replaced with the bar's
                // current value, the truncated load in watts. At 45 percent of 1000 that is 450.
                strLoadDontConnectMoreInfo = strLoadDontConnectMoreInfo.Replace("%d", Convert.ToString(CSProgressBar.Value));
                lblBatteryCurrentUses.Text = strLoadDontConnectMoreInfo;
                
                UIHelper.logger.LogInformation("CurrentStatusPanel", "UpdateWithCurrentStatusData", "Progess bar message -->" + strLoadDontConnectMoreInfo);
                #endregion
                // A value of -1 marks a reading as unavailable. Each block below formats the
                // reading only when it is not -1.
                double updateValue = 0;

                updateValue = currStatus_params.m_inputVoltage;
                UIHelper.logger.LogInformation("CurrentStatusPanel", "UpdateWithCurrentStatusData", "Input Voltage -->" + updateValue);
                // For input voltage there is no else branch. A -1 leaves the result label's
                // earlier text in place and does not change any visibility.
                if (updateValue != -1)
                {
                    string csInputVolt = cs_resourceManager.GetString("IDS_STATUS_VOLTS");
                    STInputVoltageResultLabel.Text = string.Format(csInputVolt, updateValue);
                    updateValue = -1;
                }

                updateValue = currStatus_params.m_output_voltage;
                UIHelper.logger.LogInformation("CurrentStatusPanel", "UpdateWithCurrentStatusData", "Output Voltage -->" + updateValue);
                // A -1 hides only the name label and the icon, and the result label keeps its
                // text. A later valid reading makes both visible again.
                if (updateValue != -1)
                {
                    CSOutputVoltageLabel.Visible = true;
                    string csInputVolt = cs_resourceManager.GetString("IDS_STATUS_VOLTS");
                    CSOutputVoltageResultLabel.Text = string.Format(csInputVolt, updateValue);
                    updateValue = -1;
                    CSOutputVoltagePictureBox.Visible = true;
                }
                else
                {
                    CSOutputVoltageLabel.Visible = false;
                    CSOutputVoltagePictureBox.Visible = false;
                }
                updateValue = currStatus_params.m_input_frequency;
                UIHelper.logger.LogInformation("CurrentStatusPanel", "UpdateWithCurrentStatusData", "Input Frequency -->" + updateValue);
                // Input and output frequency use the same hertz template and the same show or hide
                // pattern as output voltage.
                if (updateValue != -1)
                {
                    CSInputFrequencyLabel.Visible = true;
                    string csInputFreq = cs_resourceManager.GetString("IDS_STATUS_HERTZ");
                    CSInputFrequencyResultLabel.Text = string.Format(csInputFreq, updateValue);
                    updateValue = -1;
                    CSInputFrequencyPictureBox.Visible = true;
                }
                else
                {
                    CSInputFrequencyLabel.Visible = false;
                    CSInputFrequencyPictureBox.Visible = false;
                }

                updateValue = currStatus_params.m_output_frequency;
                UIHelper.logger.LogInformation("CurrentStatusPanel", "UpdateWithCurrentStatusData", "Output Frequency -->" + updateValue);
                if (updateValue != -1)
                {
                    CSOutputFrequencyLabel.Visible = true;
                    string csOutputFreq = cs_resourceManager.GetString("IDS_STATUS_HERTZ");
                    OutputFrequencyResultLabel.Text = string.Format(csOutputFreq, updateValue);
                    updateValue = -1;
                    OutputFrequencyPictureBox.Visible = true;
                }
                else
                {
                    CSOutputFrequencyLabel.Visible = false;
                    OutputFrequencyPictureBox.Visible = false;
                }
            }
            catch (Exception exc)
            {
                // Any exception not caught earlier lands here. Every label after the failing step
                // keeps its value from the previous refresh.
                UIHelper.logger.LogError("CurrentStatusPanel", "UpdateWithCurrentStatusData",exc, exc.Message);
            }
        }

        /// <summary>
        /// Recolors only the direct child Labels, the panel background, the bar and the
        /// energy-usage icon. The other icons keep their images.
        /// </summary>
        public void CSSetColorScheme()
        {
            // High contrast switches to system window colors and a matching icon. Otherwise the
            // panel uses UIHelper.darkBlue text on white, which overrides the silver background
            // set in the designer.
            if (System.Windows.Forms.SystemInformation.HighContrast)
            {
                foreach (Control item in this.Controls)
                {
                    if (item is Label)
                    {
                        item.ForeColor = System.Drawing.SystemColors.WindowText;
                    }
                }
                this.BackColor = System.Drawing.SystemColors.Window;
                CSProgressBar.ForeColor = System.Drawing.SystemColors.WindowText;
                CSEnergyUsagePictureBox.Image = Properties.Resources.electricityPylon_HighContrast20x20;
            }
            else
            {
                foreach (Control item in this.Controls)
                {
                    if (item is Label)
                    {
                        item.ForeColor = UIHelper.darkBlue;
                    }
                }
                this.BackColor = Color.White;
                CSProgressBar.ForeColor = UIHelper.darkBlue;
                CSEnergyUsagePictureBox.Image = Properties.Resources.electricityPylon20x20;
            }
        }

    }
}
