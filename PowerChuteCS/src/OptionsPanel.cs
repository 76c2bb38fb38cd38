/*
 * Keeps an options panel in step with the registry: four check boxes mirror flags in the Settings
 * key (notification sounds, tray icon, automatic updates, data collection), and a five-digit
 * postal code is kept under the POT key. OSUpdateUI loads the stored values and records them as a
 * bit mask in savedConfigurationState. Each check box handler adjusts changedConfigurationState,
 * and UpdateAllButtonsState enables Apply and Cancel only while the two masks differ. Apply writes
 * the controls back to the registry and starts background threads that post the postal code, a
 * status value or a registration to a web service. The update check runs a web request off the
 * control's thread behind a modal wait dialog and reports the result back on that thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using WebserverRequest;

namespace PowerChuteCS
{
    public partial class OptionsPanel : UserControl
    {
        /// <summary>
        /// Returns the user's default locale identifier; DataCollectionEnable compares it with
        /// 1033, the US English locale.
        /// </summary>
        [DllImport("Kernel32.Dll", SetLastError = true)]
        public static extern int GetUserDefaultLCID();

        /// <summary>
        /// Host that PostZipCode sends the postal code to, together with the path below;
        /// PostStatusData uses the same host with its own path.
        /// </summary>
        internal const string DALDARA_SERVER = "updates.example";
        internal const string DALDARA_UPDATE_POSTALCODE = "/pcpe/registration/updatepostalcode.cfm";
        
        /// <summary>
        /// Set by SetResourceManagerHandle; the captions, the Apply validation message, the wait
        /// dialog and the update messages all look up their text through it, so it has to be set
        /// before any of those run.
        /// </summary>
        private ResourceManager options_resourceManager = null;
        /// <summary>
        /// Matches CheckUpdates, so CheckUpdates can be started with BeginInvoke and its string
        /// result collected with EndInvoke in WebRqstFinished.
        /// </summary>
        internal delegate string WebRequestDelegate();

        /// <summary>
        /// Wait dialog created by btnCheckUpdates_Click and closed from WebRqstFinished or from the
        /// failure path in CheckUpdates, so it is held as a field rather than a local.
        /// </summary>
        private Form WaitDialogForm;

        /// <summary>
        /// Set by KeyDown when Alt is held and read by KeyUp for the release of the same key.
        /// </summary>
        private bool altKeyPressed = false;
        /// <summary>
        /// True when the last key went down without Shift; only then can a key reach the postal
        /// code box.
        /// </summary>
        private bool lastKeyNum = false;
        /// <summary>
        /// Data collection state as last read or written; Apply registers the UPS only when this is
        /// false and collection is turned on, and posts a status only when it is true and
        /// collection is turned off.
        /// </summary>
        private bool blnDataCollLastState = false;        
        private string strDaldaraWindowCaption = string.Empty;
        /// <summary>
        /// Postal code as last read from or written to the registry; TextChanged compares the box
        /// with it to decide whether there is an unsaved change.
        /// </summary>
        private string zipcode = string.Empty;
        private string macAddress = string.Empty;
        /// <summary>
        /// Unsaved-change flag reported by IsStateChanged; kept in step with the enabled state of
        /// Apply and Cancel.
        /// </summary>
        private bool blnConfigurationChanged = false;
        /// <summary>
        /// Filled by GetVoltageParams in DataCollectionEnable; only m_config_voltage is read here.
        /// </summary>
        private UIControl.MGD_Voltage_Params voltage_params = new UIControl.MGD_Voltage_Params();

        /// <summary>
        /// Bit mask of the stored settings: 1 sounds, 2 tray, 4 automatic updates, 8 data
        /// collection. For example sounds, tray and data collection on gives 1 + 2 + 8 = 11.
        /// </summary>
        private byte savedConfigurationState = 0;
        /// <summary>
        /// Same bit layout for what the check boxes show now; the handlers add or remove a bit, and
        /// any difference from savedConfigurationState means there is something to apply.
        /// </summary>
        private byte changedConfigurationState = 0;
        private bool blnDisableDataCollection = true;
        /// <summary>
        /// Read from the AdvancedUPS registry value; only 1 lets the postal code controls show, and
        /// it stays 0 if the read fails.
        /// </summary>
        private int AdvancedUps = 0;
        private RegistryHandler regHandler = RegistryHandler.GetRegistryHandlerInstance();
        /// <summary>
        /// Handle to the Settings key through which all four flags are read and written.
        /// </summary>
        private RegistryKey regKey = null;
        private UIControl.CUIControl uiControl = MainFrame.GetUIControlObject();

        /// <summary>
        /// Builds the controls, then reads AdvancedUPS before calling DataCollectionEnable, which
        /// needs that value to decide whether the postal code controls show.
        /// </summary>
        public OptionsPanel()
        {
            InitializeComponent();
            // Turns off the text box's shortcut keys and its context menu, so text cannot be
            // pasted past the key filter in OSZipCodeTextBox_KeyDown.
            OSZipCodeTextBox.ShortcutsEnabled = false;
            regKey = regHandler.GetRegKeyHandle("Settings");
            try
            {
                // A value that cannot be converted throws and is logged below, leaving AdvancedUps
                // at 0 so the postal code stays hidden.
                AdvancedUps = Convert.ToInt32(regHandler.GetRegKeyValue("AdvancedUPS", regKey));
            }
            catch (System.InvalidCastException ice)
            {
                UIHelper.logger.LogError("OptionsPanel", "OptionsPanel", ice, ice.Message);
            }
            catch (Exception e)
            {
                UIHelper.logger.LogError("OptionsPanel", "OptionsPanel", e, e.Message);
            }
            DataCollectionEnable();
        }

        #region Functions

        /// <summary>
        /// Stores the resource manager and fills every caption from it. An exception from any
        /// lookup is logged, and the captions assigned after the failing one are left as they were;
        /// a null manager is only logged.
        /// </summary>
        public void SetResourceManagerHandle(ResourceManager m_resourceManager)
        {
            options_resourceManager = m_resourceManager;
            if (options_resourceManager != null)
            {
                try  
                {
                    // The data collection message is built from two resource strings joined by one
                    // space.
                    OSDataCollMsgLabel.Text = options_resourceManager.GetString("IDS_DATA_COLLECTION1") + " " + options_resourceManager.GetString("IDS_DATA_COLLECTION2");
                    OSZipCodeMsgLabel.Text = options_resourceManager.GetString("IDS_ENABLE_DATA_COLLECTION_TEXT");
                    OSNotSoundcheckBox.Text = options_resourceManager.GetString("IDS_CONFIG_NOTIFICATION_ENABLE");
                    OSDataColleCheckBox.Text = options_resourceManager.GetString("IDS_ENABLE_DATA_COLLECTION");
                    OSSystrayCheckBox.Text = options_resourceManager.GetString("IDS_SUPPORT_LANGUAGE");
                    OSApplyButton.Text = options_resourceManager.GetString("IDS_BUTTON_APPLY");
                    OSCancelButton.Text = options_resourceManager.GetString("IDS_BUTTON_CANCEL");
                    OSDefaultButton.Text = options_resourceManager.GetString("IDS_BUTTON_DEFAULT");
                    // Used as the title of every message box the panel shows.
                    strDaldaraWindowCaption = options_resourceManager.GetString("APPLICATION_WINDOW_NAME");
                    OSEnableAutoUpdatesCheckBox.Text = options_resourceManager.GetString("IDS_OPTIONS_ENABLE_UPDATES");
                    btnCheckUpdates.Text = options_resourceManager.GetString("IDS_OPTIONS_CHECK_FOR_UPDATES");
                }
                catch (ArgumentNullException ane)
                {
                    UIHelper.logger.LogError("OptionsPanel", "SetResourceManagerHandle", ane, ane.Message);
                }
                catch (InvalidOperationException ioe)
                {
                    UIHelper.logger.LogError("OptionsPanel", "SetResourceManagerHandle", ioe, ioe.Message);
                }
                catch (MissingManifestResourceException mme)
                {
                    UIHelper.logger.LogError("OptionsPanel", "SetResourceManagerHandle", mme, mme.Message);
                }
                catch (Exception e)
                {
                    UIHelper.logger.LogError("OptionsPanel", "SetResourceManagerHandle", e, e.Message);
                }
            }
            else
            {
                UIHelper.logger.LogError("OptionsPanel", "SetResourceManagerHandle", null, "options_resourceManager is unable to get resource manager handle from PowerChuteForm class");
            }
        }

        /// <summary>
        /// Shows the postal code message and box only for a 120 V configuration, a US English user
        /// locale and AdvancedUps equal to 1; any other combination hides both.
        /// </summary>
        public void DataCollectionEnable()
        {
            // Fills voltage_params in place from the shared UI control object.
            uiControl.GetVoltageParams(voltage_params);
            int myLCID = GetUserDefaultLCID();

            /* Check For US English UPSes */
            if (voltage_params.m_config_voltage == 120 && myLCID == 1033 && AdvancedUps == 1)
            {
                OSZipCodeMsgLabel.Visible = true;
                OSZipCodeTextBox.Visible = true;                
            }
            else
            {
                OSZipCodeMsgLabel.Visible = false;
                OSZipCodeTextBox.Visible = false;
            }
        }        

        /// <summary>
        /// Thread entry point, so the code arrives as object and is cast back to string; it sends
        /// the form field PostalCode=code, for example PostalCode=12345, and logs any exception
        /// instead of letting it escape the thread.
        /// </summary>
        private void PostZipCode(object zipCode)
        {
            try
            {
                string strZipData = "PostalCode=" + (string)zipCode;
                string responseString = ServiceRequest.PostData(DALDARA_SERVER, DALDARA_UPDATE_POSTALCODE, strZipData);
            }
            catch (Exception e)
            {
                UIHelper.logger.LogError("OptionaPanel", "PostZipCode", e, e.Message);
            }
        }

        /// <summary>
        /// Same pattern as PostZipCode for the Status form field, sent to the status path on the
        /// same host with the string the thread was started with.
        /// </summary>
        private void PostStatusData(object status)
        {
            try
            {
                string strStatusData = "Status=" + (string)status;
                string responseString = ServiceRequest.PostData(DALDARA_SERVER, "/pcpe/pot/potstatus.cfm", strStatusData);
            }
            catch (Exception e)
            {
                UIHelper.logger.LogError("OptionaPanel", "status", e, e.Message);
            }
        }

        /// <summary>
        /// Reloads every control from the registry, rebuilds savedConfigurationState and then makes
        /// changedConfigurationState equal to it. Setting Checked here fires the check box
        /// handlers, which alter changedConfigurationState along the way; the reset near the end
        /// discards those changes, so it must stay after all the loads.
        /// </summary>
        public void OSUpdateUI()
        {
            object regValue = null;
            // Starts from 0 and gains each bit as its stored flag is found on.
            savedConfigurationState = 0;
            // Opened again on each load: under Mono, closing another handle to this key invalidates this one.
            regKey = regHandler.GetRegKeyHandle("Settings");
            if (regKey != null)
            {
                try
                {
                    /* Update UI according to registry settings */
                    regValue = regHandler.GetRegKeyValue("Notification sounds enabled", regKey);
                    // A missing value converts to 0, so an absent setting shows unchecked.
                    if (Convert.ToInt32(regValue) == 1)
                    {
                        OSNotSoundcheckBox.Checked = true;
                        savedConfigurationState = 1;
                    }
                    else
                    {
                        OSNotSoundcheckBox.Checked = false;
                    }

                    regValue = regHandler.GetRegKeyValue("EnableSystray", regKey);
                    if (Convert.ToInt32(regValue) == 1)
                    {
                        OSSystrayCheckBox.Checked = true;
                        savedConfigurationState += 2;
                    }
                    else
                    {
                        OSSystrayCheckBox.Checked = false;
                    }

                    regValue = regHandler.GetRegKeyValue("Application Data Collection", regKey);
                    if (Convert.ToInt32(regValue) == 1)
                    {
                        OSDataColleCheckBox.Checked = true;
                        savedConfigurationState += 8;
                        // Remembers that collection is stored as on, so Apply does not register
                        // the UPS again.
                        blnDataCollLastState = true;
                    }
                    else
                    {
                        OSDataColleCheckBox.Checked = false;
                        blnDataCollLastState = false;
                    }

                    // The postal code is read only when DataCollectionEnable has shown the box.
                    if (OSZipCodeTextBox.Visible)
                    {
                        RegistryKey CurrentKey = regHandler.GetRegKeyHandle("POT");
                        // A code never stored reads as empty, the text an empty box compares with.
                        zipcode = Convert.ToString(regHandler.GetRegKeyValue("ZipCode", CurrentKey));
                        if (zipcode != null)
                        {
                            // Only a five-character stored code is shown and posted; zipcode is
                            // assigned first, so the TextChanged fired by setting Text finds the
                            // two equal and leaves Apply off.
                            if (zipcode.Length == 5)
                            {
                                OSZipCodeTextBox.Text = zipcode;
                                // The stored code is sent again on each load, on its own thread so
                                // the web request does not hold up the panel.
                                ParameterizedThreadStart SubthreadHandle = new ParameterizedThreadStart(PostZipCode);
                                Thread SubThread = new Thread(SubthreadHandle);
                                SubThread.Start(zipcode);
                            }
                        }
                    }
                    regValue = regHandler.GetRegKeyValue("EnableAutoUpdates", regKey);
                    if (Convert.ToInt32(regValue) == 1)
                    {
                        OSEnableAutoUpdatesCheckBox.Checked = true;
                        savedConfigurationState += 4;
                    }
                    else
                    {
                        OSEnableAutoUpdatesCheckBox.Checked = false;
                    }

                    // Default is offered only when the stored state differs from the defaults:
                    // sounds, tray and automatic updates on, with data collection off.
                    if (OSNotSoundcheckBox.Checked && OSSystrayCheckBox.Checked && OSEnableAutoUpdatesCheckBox.Checked && !OSDataColleCheckBox.Checked)
                    {
                        OSDefaultButton.Enabled = false;
                    }
                    else
                    {
                        OSDefaultButton.Enabled = true;
                    }
                }
                catch (System.InvalidCastException ice)
                {
                    UIHelper.logger.LogError("OptionsPanel", "OSUpdateUI", ice, ice.Message);
                }
                catch (Exception e)
                {
                    UIHelper.logger.LogError("OptionsPanel", "OSUpdateUI", e, e.Message);
                }
            }
            // Whatever the handlers did during the load, the panel starts with no pending change.
            OSApplyButton.Enabled = false;
            OSCancelButton.Enabled = false;
            changedConfigurationState = savedConfigurationState;
            blnConfigurationChanged = false;
            // Users without administrator rights see the settings but cannot change or apply them,
            // reset them or check for updates.
            if (uiControl.MGDIsAdmin() == false)
            {
                OSCancelButton.Enabled = false;
                OSApplyButton.Enabled = false;
                OSDefaultButton.Enabled = false;
                OSSystrayCheckBox.Enabled = false;
                OSNotSoundcheckBox.Enabled = false;
                OSDataColleCheckBox.Enabled = false;
                OSZipCodeTextBox.Enabled = false;
                OSEnableAutoUpdatesCheckBox.Enabled = false;
                btnCheckUpdates.Enabled = false;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Adds or clears bit 1 of changedConfigurationState; the bit test before subtracting means
        /// clearing never takes away a bit that is not set. Example: 11 with the box cleared gives
        /// 10.
        /// </summary>
        private void OSNotSoundcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (OSNotSoundcheckBox.Checked)
            {
                changedConfigurationState++;
            }
            else
            {
                if ((changedConfigurationState & 1) == 1)
                {
                    changedConfigurationState--;
                }
            }
            UpdateAllButtonsState();
        }

        /// <summary>
        /// Same scheme for bit 2, the tray flag.
        /// </summary>
        private void OSSystrayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (OSSystrayCheckBox.Checked)
            {
                changedConfigurationState += 2;
            }
            else
            {
                if ((changedConfigurationState & 2) == 2)
                {
                    changedConfigurationState -= 2;
                }
            }
            UpdateAllButtonsState();
        }

        /// <summary>
        /// Same scheme for bit 8, then enables the postal code box only while collection is
        /// checked.
        /// </summary>
        private void OSDataColleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (OSDataColleCheckBox.Checked)
            {
                changedConfigurationState += 8;
            }
            else
            {
                if ((changedConfigurationState & 8) == 8)
                {
                    changedConfigurationState -= 8;
                }
            }
            UpdateAllButtonsState();
            if (OSDataColleCheckBox.Checked)
            {
                OSZipCodeTextBox.Enabled = true;
            }
            else
            {
                OSZipCodeTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Writes every control to the registry and rebuilds savedConfigurationState from the same
        /// values. With data collection on and the postal code box shown, a code whose length is
        /// not 5 shows a message and returns before anything is written or any button changes.
        /// </summary>
        private void OSApplyButton_Click(object sender, EventArgs e)
        {
            if (OSDataColleCheckBox.Checked && OSZipCodeTextBox.Visible)
            {
                if ((OSZipCodeTextBox.Text.Length == 0) || (OSZipCodeTextBox.Text.Length != 5))
                {
                    MessageBox.Show(this, options_resourceManager.GetString("IDS_POT_ZIPCODE_VALIDATION_MESG"), strDaldaraWindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Buttons are turned off before the writes; savedConfigurationState is rebuilt bit by
            // bit below to match what is stored.
            OSApplyButton.Enabled = false;
            OSCancelButton.Enabled = false;
            savedConfigurationState = 0;
            /* Write values to registry as user selected on UI */
            if (OSNotSoundcheckBox.Checked)
            {
                regHandler.SetRegKeyValue("Notification sounds enabled", 1, regKey);
                savedConfigurationState++;
            }
            else
            {
                regHandler.SetRegKeyValue("Notification sounds enabled", 0, regKey);
            }

            if (OSSystrayCheckBox.Checked)
            {
                // The old registry value is read before it is overwritten below, so the tray
                // process starts only when the tray was off. Writing first would mean it never
                // starts.
                // A missing value reads as 0, as on load.
                int regvalue = Convert.ToInt32(regHandler.GetRegKeyValue("EnableSystray", regKey));
                /* Start DaldaraSystray if not running  */
                if (regvalue != 1)
                {
                    try
                    {
                        Process SystrayProcess = new Process();
                        string strPath = Application.StartupPath;
                        SystrayProcess.StartInfo.FileName = strPath + "\\apcsystray.exe";
                        SystrayProcess.Start();
                    }
                    catch (InvalidOperationException invalidOperationException)
                    {
                        UIHelper.logger.LogError("OptionsPanel", "OSApplyButton_Click", invalidOperationException, invalidOperationException.Message);
                    }
                    catch (Win32Exception win32Exception)
                    {
                        UIHelper.logger.LogError("OptionsPanel", "OSApplyButton_Click", win32Exception, win32Exception.Message);
                    }
                    catch (Exception ex)
                    {
                        UIHelper.logger.LogError("OptionsPanel", "OSApplyButton_Click", ex, ex.Message);
                    }
                }
                
                regHandler.SetRegKeyValue("EnableSystray", 1, regKey);
                savedConfigurationState += 2;
            }
            else
            {
                regHandler.SetRegKeyValue("EnableSystray", 0, regKey);
            }

            if (OSDataColleCheckBox.Checked)
            {
                regHandler.SetRegKeyValue("Application Data Collection", 1, regKey);
                savedConfigurationState += 8;
                // Only a code that differs from the stored one is posted here, on its own thread.
                if (OSZipCodeTextBox.Visible && !zipcode.Equals(OSZipCodeTextBox.Text))
                {
                    ParameterizedThreadStart SubthreadHandle = new ParameterizedThreadStart(PostZipCode);
                    Thread SubThread = new Thread(SubthreadHandle);
                    SubThread.Start(OSZipCodeTextBox.Text);
                }
                // Registers the UPS only on the switch from off to on, judged by the state as last
                // stored.
                if (blnDataCollLastState == false)
                {
                    ThreadStart threadStart = new ThreadStart(RegisterUpsDetails);
                    Thread SubThread = new Thread(threadStart);
                    SubThread.Start();
                }
            }
            else
            {
                regHandler.SetRegKeyValue("Application Data Collection", 0, regKey);
            }

            // While the box is shown, the postal code is stored even when data collection is off.
            // It then becomes the value TextChanged compares against.
            RegistryKey CurrentKeyhandle = regHandler.GetRegKeyHandle("POT");
            if (OSZipCodeTextBox.Visible)
            {
                zipcode = OSZipCodeTextBox.Text;
                regHandler.SetRegKeyValue("ZipCode", zipcode, CurrentKeyhandle);
            }
            /* Datacollection Registry changed - local to POT */
            if (OSDataColleCheckBox.Checked)
            {
                // Records the new stored state, so a later Apply does not register again.
                blnDataCollLastState = true;
                regHandler.SetRegKeyValue("Enabled", 1, CurrentKeyhandle);
            }
            else
            {
                // Only on the switch from on to off: a status is posted when the box holds a
                // five-character code, and a failure while starting that thread is logged.
                if (blnDataCollLastState)
                {
                    blnDataCollLastState = false;
                    try
                    {
                        if (OSZipCodeTextBox.Text.Length == 5)
                        {
                            ParameterizedThreadStart SubthreadHandle = new ParameterizedThreadStart(PostStatusData);
                            Thread SubThread = new Thread(SubthreadHandle);
                            SubThread.Start("98");
                        }
                    }
                    catch (Exception exc)
                    {
                        UIHelper.logger.LogError("OptionsPanel", "OSApplyButton_Click", exc, exc.Message);
                    }
                }
                regHandler.SetRegKeyValue("Enabled", 0, CurrentKeyhandle);
            }

            /* Auto Update Checkbox registry changed */
            if (OSEnableAutoUpdatesCheckBox.Checked)
            {
                regHandler.SetRegKeyValue("EnableAutoUpdates", 1, regKey);
                savedConfigurationState += 4;
                // Each Apply with updates on starts a registration thread, whether or not the flag
                // was on before.
                ThreadStart threadStart = new ThreadStart(RegisterUpsDetails);
                Thread SubThread = new Thread(threadStart);
                SubThread.Start();
            }
            else
            {
                regHandler.SetRegKeyValue("EnableAutoUpdates", 0, regKey);
                // Turning updates off also clears UpdatesAvailable.
                regHandler.SetRegKeyValue("UpdatesAvailable", 0, regKey);
            }

            if (OSNotSoundcheckBox.Checked && OSSystrayCheckBox.Checked && OSEnableAutoUpdatesCheckBox.Checked && !OSDataColleCheckBox.Checked)
            {
                OSDefaultButton.Enabled = false;
            }
            else
            {
                OSDefaultButton.Enabled = true;
            }
            // Everything shown is now stored, so nothing is pending.
            blnConfigurationChanged = false;
        }

        /// <summary>
        /// Background thread body; it uses no panel state, hence static, and it logs web and other
        /// exceptions so none escapes the thread.
        /// </summary>
        static private void RegisterUpsDetails()
        {
            try
            {
                ServiceRequest.RegisterUps();
            }
            catch (WebException mWebException)
            {
                UIHelper.logger.LogError("OptionsPanel", "RegisterUpsDetails", mWebException, mWebException.Message);
            }
            catch (Exception e)
            {
                UIHelper.logger.LogError("OptionsPanel", "RegisterUpsDetails", e, e.Message);
            }
        }

        /// <summary>
        /// Discards edits by reloading from the registry through OSUpdateUI, which also resets both
        /// masks and the change flag; the lines after it repeat the button rules.
        /// </summary>
        private void OSCancelButton_Click(object sender, EventArgs e)
        {
            OSUpdateUI();
            OSApplyButton.Enabled = false;
            OSCancelButton.Enabled = false;
            if (OSNotSoundcheckBox.Checked && OSSystrayCheckBox.Checked && OSEnableAutoUpdatesCheckBox.Checked && !OSDataColleCheckBox.Checked)
            {
                OSDefaultButton.Enabled = false;
            }
            else
            {
                OSDefaultButton.Enabled = true;
            }
            blnConfigurationChanged = false;
        }

        /// <summary>
        /// Writes the default flags straight to the registry without going through Apply: updates
        /// and sounds on, data collection off, tray on. The check boxes are then set to match,
        /// which fires their handlers; the button states and savedConfigurationState of 7 (1 + 2 +
        /// 4) set afterwards override what those handlers did.
        /// </summary>
        private void OSDefaultButton_Click(object sender, EventArgs e)
        {
            /* Default button clicked, so update registry and UI */
            try
            {

                regHandler.SetRegKeyValue("EnableAutoUpdates", 1, regKey);
                regHandler.SetRegKeyValue("Notification sounds enabled", 1, regKey);
                regHandler.SetRegKeyValue("Application Data Collection", 0, regKey);
                // Data collection is now off as stored, so turning it on again registers anew.
                blnDataCollLastState = false;
                
                OSDataColleCheckBox.Checked = false;
                // With the postal code box shown, the stored code is written back unchanged and
                // collection under POT is marked off.
                if (OSZipCodeTextBox.Visible)
                {
                    OSZipCodeTextBox.Enabled = false;
                    RegistryKey CurrentKeyhandle = regHandler.GetRegKeyHandle("POT");
                    regHandler.SetRegKeyValue("ZipCode", zipcode, CurrentKeyhandle);
                    regHandler.SetRegKeyValue("Enabled", 0, CurrentKeyhandle);
                }



                // The tray flag is set to 1 and the tray process started only when the stored flag
                // is exactly "0" after trimming.
                string enableSystray = regHandler.GetRegKeyValue("EnableSystray", regKey).ToString();
                // Start DaldaraSystray if not running.
                if (enableSystray.Trim().Equals("0"))
                {
                    regHandler.SetRegKeyValue("EnableSystray", 1, regKey);
                    try
                    {
                        Process SystrayProcess = new Process();
                        string strPath = Application.StartupPath;
                        SystrayProcess.StartInfo.FileName = strPath + "\\apcsystray.exe";
                        SystrayProcess.Start();
                    }
                    catch (InvalidOperationException invalidOperationException)
                    {
                        UIHelper.logger.LogError("OptionsPanel", "OSDefaultButton_Click", invalidOperationException, invalidOperationException.Message);
                    }
                    catch (Win32Exception win32Exception)
                    {
                        UIHelper.logger.LogError("OptionsPanel", "OSDefaultButton_Click", win32Exception, win32Exception.Message);
                    }
                    catch (Exception ex)
                    {
                        UIHelper.logger.LogError("OptionsPanel", "OSDefaultButton_Click", ex, ex.Message);
                    }
                }

                // Setting these fires the check box handlers; the assignments after them fix the
                // final button states.
                OSSystrayCheckBox.Checked = true;
                OSNotSoundcheckBox.Checked = true;
                OSEnableAutoUpdatesCheckBox.Checked = true;
                OSDataColleCheckBox.Checked = false;
                OSApplyButton.Enabled = false;
                OSCancelButton.Enabled = false;
                OSDefaultButton.Enabled = false;
                savedConfigurationState = 7;
                blnConfigurationChanged = false;
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("OptionalPanel", "OSDEfaultButton", ex, ex.Message);
            }
            
        }

        /// <summary>
        /// Sets the controls' foreground colours for the current contrast mode: system window
        /// colours under high contrast, otherwise a white background with UIHelper.darkBlue text.
        /// </summary>
        public void OSSetColorScheme()
        {
            OSCancelButton.UseVisualStyleBackColor = true;
            OSApplyButton.UseVisualStyleBackColor = true;
            OSDefaultButton.UseVisualStyleBackColor = true;
            OSSystrayCheckBox.UseVisualStyleBackColor = true;
            OSNotSoundcheckBox.UseVisualStyleBackColor = true;
            OSEnableAutoUpdatesCheckBox.UseVisualStyleBackColor = true;
            btnCheckUpdates.UseVisualStyleBackColor = true;


            Color ctrlColor = SystemColors.WindowText;

            Color daldaraColor = UIHelper.darkBlue;

            if (SystemInformation.HighContrast)
            {
                UIHelper.logger.LogInformation("OptionsPanel", "OSSetColorScheme", "Setting window colors on high contrast mode.");
                // set high contrast window colors                
                this.BackColor = SystemColors.Window;
                OSCancelButton.ForeColor = ctrlColor;
                OSApplyButton.ForeColor = ctrlColor;
                OSDefaultButton.ForeColor = ctrlColor;                
                OSSystrayCheckBox.ForeColor = ctrlColor;
                OSNotSoundcheckBox.ForeColor = ctrlColor;
                OSDataCollMsgLabel.ForeColor = ctrlColor;
                OSZipCodeMsgLabel.ForeColor = ctrlColor;
                OSDataColleCheckBox.ForeColor = ctrlColor;
                OSEnableAutoUpdatesCheckBox.ForeColor = ctrlColor;
                btnCheckUpdates.ForeColor = ctrlColor;
                UIHelper.logger.LogInformation("OptionsPanel", "OSSetColorScheme", "Setting window colors on high contrast mode is done.");
            }
            else
            {
                UIHelper.logger.LogInformation("OptionsPanel", "OSSetColorScheme", "Setting application defined colors on normal mode.");
                // set normal mode colors
                this.BackColor = Color.White;
                OSCancelButton.ForeColor = daldaraColor;
                OSApplyButton.ForeColor = daldaraColor;
                OSDefaultButton.ForeColor = daldaraColor;                
                OSSystrayCheckBox.ForeColor = daldaraColor;
                OSNotSoundcheckBox.ForeColor = daldaraColor;
                OSDataCollMsgLabel.ForeColor = daldaraColor;
                OSZipCodeMsgLabel.ForeColor = daldaraColor;
                OSDataColleCheckBox.ForeColor = daldaraColor;
                OSEnableAutoUpdatesCheckBox.ForeColor = daldaraColor;
                btnCheckUpdates.ForeColor = daldaraColor;

                UIHelper.logger.LogInformation("OptionsPanel", "OSSetColorScheme", "Setting application defined colors on normal mode is done.");
            }
        }

        /// <summary>
        /// Marks a change whenever the text differs from the stored zipcode, regardless of the
        /// check box masks. Example: stored 12345, deleting the 5 enables Apply and Cancel, and
        /// typing 5 again disables them.
        /// </summary>
        private void OSZipCodeTextBox_TextChanged(object sender, EventArgs e)
        {
            if (zipcode.Equals(OSZipCodeTextBox.Text))
            {
                OSApplyButton.Enabled = false;
                OSCancelButton.Enabled = false;
                blnConfigurationChanged = false;
            }
            else
            {
                OSApplyButton.Enabled = true;
                OSCancelButton.Enabled = true;
                blnConfigurationChanged = true;
            }

            if (OSNotSoundcheckBox.Checked && OSSystrayCheckBox.Checked && OSEnableAutoUpdatesCheckBox.Checked && !OSDataColleCheckBox.Checked)
            {
                OSDefaultButton.Enabled = false;
            }
            else
            {
                OSDefaultButton.Enabled = true;
            }
        }

        /// <summary>
        /// Lets only digits without Shift, Delete, Backspace and the left and right arrows reach
        /// the box, and holds it to five digits. With Alt held nothing is suppressed here, and the
        /// flag is recorded for KeyUp; any key with Shift is dropped.
        /// </summary>
        private void OSZipCodeTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt)
            {
                altKeyPressed = true;
            }
            else
            {
                altKeyPressed = false;
                
                if ((e.Modifiers & Keys.Shift) == Keys.Shift)
                {
                    lastKeyNum = false;
                }
                else
                {
                    lastKeyNum = true;
                }

                if (lastKeyNum)
                {
                    // Anything else, such as a letter or punctuation key, falls to the else below
                    // and is suppressed.
                    if (((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) || ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9))
                        || (e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right))
                    {
                        // A digit passes unless the box already holds five characters.
                        if (((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) || ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9)))
                        {
                            // disallow input if current zipcode is 5 chars
                            if (OSZipCodeTextBox.Text.Length == 5 ) 
                            {
                                // At five characters a digit is let through only when text is
                                // selected, since it replaces the selection; an exception from
                                // that check is logged and the key is suppressed.
                                try
                                {
                                    // if some text is selected allow input since existing text will be deleted by typed text
                                    if (OSZipCodeTextBox.SelectionLength > 0) return; 
                                
                                }
                                catch (ArgumentOutOfRangeException aoe)
                                {
                                    UIHelper.logger.LogError("OptionsPanel", "OSZipCodeTextBox_KeyDown", aoe, aoe.Message);
                                }
                                catch (Exception ex)
                                {
                                    UIHelper.logger.LogError("OptionsPanel", "OSZipCodeTextBox_KeyDown", ex, ex.Message); 
                                }
                                
                                e.SuppressKeyPress = true;
                            }
                        }
                        else
                        {
                            // Editing and arrow keys always pass, even at five characters.
                            e.SuppressKeyPress = false;
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                    }
                }
                else
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// True while the panel holds unapplied edits, as kept by UpdateAllButtonsState,
        /// TextChanged, Apply and Cancel.
        /// </summary>
        public bool IsStateChanged()
        {
            return blnConfigurationChanged;
        }

        /// <summary>
        /// Runs the full Apply path, including its postal code check, which can stop it with a
        /// message and leave everything unsaved.
        /// </summary>
        public void SaveChanges()
        {
            OSApplyButton_Click(null, null);
        }

        /// <summary>
        /// Runs the Cancel path, reloading the panel from the registry.
        /// </summary>
        public void CancelChanges()
        {
            OSCancelButton_Click(null, null);
        }

        /// <summary>
        /// Checks the length only, not which characters the box holds.
        /// </summary>
        public bool IsZipCodeValid()
        {
            return OSZipCodeTextBox.Text.Length == 5;
        }

        public bool IsDataCollChecked()
        {
            return OSDataColleCheckBox.Checked;
        }

        /// <summary>
        /// When the value differs, setting Checked fires OSDataColleCheckBox_CheckedChanged, which
        /// updates the mask, the buttons and the postal code box.
        /// </summary>
        public void SetDataCollectionBox(bool val)
        {
            OSDataColleCheckBox.Checked = val;
        }

        /// <summary>
        /// Focuses the postal code box, not the data collection check box.
        /// </summary>
        public void SetFocusOnDataCollection()
        {
            OSZipCodeTextBox.Focus();
        }

        /// <summary>
        /// Suppresses the key release when the matching KeyDown had Alt held.
        /// </summary>
        private void OSZipCodeTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (altKeyPressed)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Same scheme as the other check boxes for bit 4, automatic updates.
        /// </summary>
        private void OSEnableAutoUpdates_CheckedChanged(object sender, EventArgs e)
        {
            if (OSEnableAutoUpdatesCheckBox.Checked)
            {
                changedConfigurationState += 4;
            }
            else
            {
                if ((changedConfigurationState & 4) == 4)
                {
                    changedConfigurationState -= 4;
                }
            }
            UpdateAllButtonsState();
        }

        /// <summary>
        /// Starts CheckUpdates asynchronously, then shows a modal wait dialog; the button stays
        /// disabled until WebRqstFinished enables it again in its finally block.
        /// </summary>
        private void btnCheckUpdates_Click(object sender, EventArgs e)
        {
            // Disabled first, so a second check cannot start while one is running.
            btnCheckUpdates.Enabled = false;
            WebRequestDelegate webRqstDelegate = this.CheckUpdates;
            // CheckUpdates runs on a thread pool thread; when it ends, WebRqstFinished, which shows
            // messages, runs on this control's thread (Mono's forms are not safe to use from other
            // threads). Meanwhile ShowDialog below blocks this handler until the dialog is closed.
            IAsyncResult result = webRqstDelegate.BeginInvoke(delegate (IAsyncResult done) { BeginInvoke(new AsyncCallback(this.WebRqstFinished), done); }, webRqstDelegate);
            Label WaitMesgLabel;
            WaitMesgLabel = new Label();
            WaitMesgLabel.AutoSize = false;
            WaitMesgLabel.Location = new System.Drawing.Point(10, 20);
            WaitMesgLabel.Name = "WaitMesgLabel";
            WaitMesgLabel.Size = new System.Drawing.Size(265, 30);
            WaitMesgLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            WaitMesgLabel.TabIndex = 0;

            // Fixed 315 by 105 form with no control box, closed from code by the completion or
            // failure path.
            WaitDialogForm = new Form();
            WaitDialogForm.ClientSize = new System.Drawing.Size(315, 105);
            WaitDialogForm.MaximumSize = new System.Drawing.Size(315, 105);
            WaitDialogForm.MinimumSize = new System.Drawing.Size(315, 105);
            WaitDialogForm.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            WaitMesgLabel.Text =  options_resourceManager.GetString("IDS_CHECKING_UPDATES_WAIT");
            WaitDialogForm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            WaitDialogForm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            WaitDialogForm.ControlBox = false;
            WaitDialogForm.Controls.Add(WaitMesgLabel);
            WaitDialogForm.Name = "Form";
            WaitDialogForm.ShowIcon = false;
            WaitDialogForm.ShowInTaskbar = false;
            WaitDialogForm.Text = options_resourceManager.GetString("IDS_CHECKUPDATES_WAITMSG");
            WaitDialogForm.ResumeLayout(false);
            WaitDialogForm.PerformLayout();
            WaitDialogForm.StartPosition = FormStartPosition.CenterScreen;
            WaitDialogForm.SuspendLayout();
            // Blocks here, still pumping messages, until the dialog is closed; the callbacks
            // queued with BeginInvoke and Invoke run inside this loop.
            WaitDialogForm.ShowDialog();
            // Released once closed; the field still refers to the disposed form until the next
            // check.
            WaitDialogForm.Dispose();
        }

        /// <summary>
        /// Runs when CheckUpdates has finished, on this control's thread.
        /// </summary>
        private void WebRqstFinished(IAsyncResult result)
        {
            try
            {
                // Pauses the control's thread half a second, then closes the wait dialog before
                // reading the result.
                System.Threading.Thread.Sleep(500);
                WaitDialogForm.Close();
                WebRequestDelegate RqstDelegate = (WebRequestDelegate)result.AsyncState;
                // EndInvoke returns the string from CheckUpdates, or rethrows an exception that
                // escaped it.
                String downLoadUrl = RqstDelegate.EndInvoke(result);
                int verComparision = 0;
                // A reply that parses as a whole number is reported as running the latest
                // software.
                if (int.TryParse(downLoadUrl, out verComparision))
                {
                    MessageBox.Show(this, options_resourceManager.GetString("IDS_RUNNING_LATEST_SOFTWARE"), strDaldaraWindowCaption, MessageBoxButtons.OK);
                }
                else
                {
                    if (!string.IsNullOrEmpty(downLoadUrl))
                    {
                        // Any other non-empty reply is split on '|': part 0 is the download link
                        // and part 1 the text shown in the prompt. Example: a|b gives link a and
                        // text b; a reply without '|' throws at index 1 and is logged by the catch
                        // below.
                        string[] urlDetails = downLoadUrl.Split(new char[] { '|' });
                        DialogResult updatePromptResult = DialogResult.No;
                        updatePromptResult = MessageBox.Show(this, options_resourceManager.GetString("IDS_UPDATE_AVAILABLE") + "\n\n" + urlDetails[1], strDaldaraWindowCaption, MessageBoxButtons.YesNo);

                        if (updatePromptResult == DialogResult.Yes)
                        {
                            string strDownloadLink = urlDetails[0].Trim();
                            Uri downloadUri;
                            // Only an absolute http or https link is opened; anything else is
                            // logged.
                            if (Uri.TryCreate(strDownloadLink, UriKind.Absolute, out downloadUri)
                                && (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
                            {
                                // Mono does not hand a URL to the desktop's opener itself, so xdg-open is run directly.
                                System.Diagnostics.Process.Start("xdg-open", downloadUri.AbsoluteUri);
                            }
                            else
                            {
                                UIHelper.logger.LogError("OptionalPanel", "WebRqstFinished", null, "Download link is not an http or https address");
                            }
                        }
                    }
                }
            }
            catch (NullReferenceException nex)
            {
                UIHelper.logger.LogError("OptionalPanel", "WebRqstFinished", nex, nex.Message);
            }
            catch (ArgumentException arex)
            {
                UIHelper.logger.LogError("OptionalPanel", "WebRqstFinished", arex, arex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("OptionalPanel", "WebRqstFinished", ex, ex.Message);
            }
            finally
            {
                // Enabled again in every case, including after a logged exception.
                btnCheckUpdates.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on a thread pool thread. Reads the web service settings and product version from
        /// HKEY_LOCAL_MACHINE, then asks ServiceRequest.Checkupdates for the reply that
        /// WebRqstFinished interprets; any exception is logged and marks the check as failed.
        /// </summary>
        private String CheckUpdates()
        {
            bool failed = false;
            // This local hides the Settings handle field of the same name, so that field is not
            // touched here.
            RegistryKey regKey = null;
            string httpServer = string.Empty;
            string productPath = string.Empty;
            string productVer = string.Empty;
            string strProductName = options_resourceManager.GetString("DALDARA_PRODUCT_NAME");
            string strPostData;
            try
            {
                regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\WebServices");
                if (regKey != null)
                {
                    httpServer = (string)regKey.GetValue("HttpServer");
                    productPath = (string)regKey.GetValue("HttpAutoUpdateUrl");
                    // The first key is closed here because the variable is reused for the second,
                    // which the finally closes.
                    regKey.Close();
                }
                regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0");
                if (regKey != null)
                {
                    productVer = (string)regKey.GetValue("Version");
                }
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("OptionalPanel", "CheckUpdates", ex, ex.Message);
                failed = true;
            }
            finally
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            strPostData = "ProductName=" +  strProductName + "&ProductVersion=" +  productVer;
            // Stays empty when the request throws.
            String downLoadUrl = string.Empty;
            try
            {
                downLoadUrl = ServiceRequest.Checkupdates();
            }
            catch (WebException ex)
            {
                UIHelper.logger.LogError("OptionalPanel", "CheckUpdates", ex, ex.Message);
                failed = true;
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("OptionalPanel", "CheckUpdates", ex, ex.Message);
                failed = true;
            }
            finally
            {
                // When the web request itself failed, downLoadUrl is still empty, so
                // WebRqstFinished shows nothing after this message. Both run on this control's
                // thread, which reaches them once the wait dialog is up.
                if (failed)
                {
                    System.Threading.Thread.Sleep(500);
                    // Invoke blocks this worker until the control's thread has closed the dialog
                    // and the failure message has been dismissed.
                    Invoke((MethodInvoker)delegate
                    {
                        WaitDialogForm.Close();
                        MessageBox.Show(this, options_resourceManager.GetString("IDS_CHECKFOR_UPDATES_FAILED"), strDaldaraWindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    });
                }
            }
            return downLoadUrl;
        }

        /// <summary>
        /// Enables Apply and Cancel only while the check box mask differs from the stored one.
        /// Example: stored 11, clearing the tray box gives 9, so both turn on, and ticking it again
        /// returns to 11 and turns them off. Default stays enabled unless the boxes show the
        /// default set.
        /// </summary>
        private void UpdateAllButtonsState()
        {
            if (changedConfigurationState == savedConfigurationState)
            {
                OSApplyButton.Enabled = false;
                OSCancelButton.Enabled = false;
                blnConfigurationChanged = false;
            }
            else
            {
                OSApplyButton.Enabled = true;
                OSCancelButton.Enabled = true;
                blnConfigurationChanged = true;
            }

            if (OSNotSoundcheckBox.Checked && OSSystrayCheckBox.Checked && OSEnableAutoUpdatesCheckBox.Checked && !OSDataColleCheckBox.Checked)
            {
                OSDefaultButton.Enabled = false;
            }
            else
            {
                OSDefaultButton.Enabled = true;
            }
        }
        #endregion
    }
}
