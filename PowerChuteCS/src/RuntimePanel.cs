/*
 * Edits two runtime settings kept in the registry: a mode picked with two radio buttons, and a
 * minute value for each mode picked from a drop-down list. RSUpdateUI fills both minute lists once
 * from ranges in the registry. On every call it reopens the Settings key, maps the stored minutes
 * to list indexes and resets change tracking. The saved* fields hold what the registry holds and
 * the current* fields follow the controls; EnableControls compares the two sets to switch Apply,
 * Cancel and Default. SetResourceManagerHandle must come before RSUpdateUI, and RSUpdateUI before
 * Apply or Default, since those write through the key it opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using System.Security;
using System.IO;


namespace PowerChuteCS 
{
    /// <summary>
    /// Besides the constructor, its public surface is SetResourceManagerHandle, RSUpdateUI,
    /// RSSetColorScheme, IsStateChanged, SaveChanges and CancelChanges.
    /// </summary>
    public class RuntimePanel : UserControl
    {
        #region DLLImport
        /// <summary>
        /// Native check called on load for admins and again after the enable-hibernation dialog; it
        /// decides whether the hibernation link is shown.
        /// </summary>
        [DllImport("drvutil.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Boolean IsHibernationEnabled();
        #endregion

        #region Fields
        // RegistryHandler
        private RegistryHandler regHandler = RegistryHandler.GetRegistryHandlerInstance();
        // RegistryKey
        private Microsoft.Win32.RegistryKey regKey = null;
        private const string MIN = " min";

        // Default state of the dropdownlists
        private int DEFAULT_BATTERY_INDEX = 4;
        /// <summary>
        /// Defaults compared in EnableControls and restored by RSDefaultButton_Click. The index
        /// mappings in RSUpdateUI turn battery index 4 and limit index 0 into 5 minutes each, which
        /// is what the Default button writes. A mode of 1 means the limit radio button.
        /// </summary>
        private int DEFAULT_ASLONGAS_INDEX = 0;
        private int DEFAULT_RADIO_BUTTON = 1;

        // Saved state of the dropdownlists
        int savedBatteryIndex = 0;
        /// <summary>
        /// Values last read from or written to the registry, as list indexes plus 0 or 1 for the
        /// mode; IsStateChanged compares them with the current* trio.
        /// </summary>
        int savedAsLongAsIndex = 0;
        int savedRadionButton = 0;

        // Current state of the dropdownlists/radiobuttons
        int currentBatteryIndex = 0;
        /// <summary>
        /// Mirrors of the controls, updated by the CheckedChanged and SelectedIndexChanged handlers
        /// and overwritten from the saved values on each reload.
        /// </summary>
        int currentAsLongAsIndex = 0;
        int currentRadionButton = 0;
        
        // long run ups flag
        int isLongRunUps = 0;

        /// <summary>
        /// Source of every displayed string and of the minute format used for list items.
        /// FormatString and the hibernation code use it directly, so it must be set before
        /// RSUpdateUI builds the lists.
        /// </summary>
        private System.Resources.ResourceManager runtime_resourcemanager = null;
        private string minuteStringBeforeFormat = String.Empty;
        string strDaldaraWindowCaption = String.Empty;
        /// <summary>
        /// Limits the string loading and list filling in RSUpdateUI to the first call; later calls,
        /// Cancel included, only reread the stored values.
        /// </summary>
        bool readResourceOnce = false;
        #endregion Fileds

        //BUGFIX:5436
        public void SetResourceManagerHandle(ResourceManager m_resourcemanager)
        {
            // Only stores the reference; the strings are read from it on the first RSUpdateUI
            // call, so a later call here does not change the texts already shown.
            runtime_resourcemanager = m_resourcemanager;
        }     

        public RuntimePanel()
        {
            // Builds the controls and wires their handlers; no registry access happens until
            // RSUpdateUI.
            InitializeComponent();
        }

        /// <summary>
        /// Shows the panel's state. On the first call it sets the texts and fills both lists; on
        /// every call it selects the stored mode and values, resets change tracking and applies the
        /// admin rules. Cancel calls it again to discard edits.
        /// </summary>
        public void RSUpdateUI()
        {
            Object dwObject;
            //Get all the strings from Resource.
            if (readResourceOnce == false)
            {
                // Set before the work, so a failure in either block below is not retried on a
                // later call.
                readResourceOnce = true;
                if (runtime_resourcemanager != null)
                {
                    try
                    {
                        UIHelper.logger.LogInformation("RuntimePanel", "RSUpdateUI", "Updating the UI elements with strings fetched from resource file");
                        RSMsgTextBox.Text = runtime_resourcemanager.GetString("IDS_CONFIG_RUNTIME_INTRO");
                        RSBatteryPowerLabel.Text = runtime_resourcemanager.GetString("IDS_CONFIG_RUNTIME_BATTPWRTEXT1");
                        RSAsLongAsLabel.Text = runtime_resourcemanager.GetString("IDS_CONFIG_RUNTIME_LONGTEXT1");

                        RSAsLongAsRadioButton.Text = runtime_resourcemanager.GetString("IDS_CONFIG_RUNTIME_LONGCHOICE");
                        RSBatteryPowerComBoxTextBox.Text = runtime_resourcemanager.GetString("IDS_CONFIG_RUNTIME_BATTPWRTEXT3");
                        RSAsLongAsComBoxTextBox.Text = runtime_resourcemanager.GetString("IDS_CONFIG_RUNTIME_LONGTEXT_3");
                        RSBatteryPowerRadioButton.Text = runtime_resourcemanager.GetString("IDS_CONFIG_RUNTIME_BATTPWRCHOICE");

                        RSApplyButton.Text = runtime_resourcemanager.GetString("IDS_BUTTON_APPLY");
                        RSCancelButton.Text = runtime_resourcemanager.GetString("IDS_BUTTON_CANCEL");
                        RSDefaultButton.Text = runtime_resourcemanager.GetString("IDS_BUTTON_DEFAULT");
                        // Caption used later for the message box shown when hibernation could not
                        // be enabled.
                        strDaldaraWindowCaption = runtime_resourcemanager.GetString("APPLICATION_WINDOW_NAME");
                        minuteStringBeforeFormat = runtime_resourcemanager.GetString("IDS_PANEL_MINUTES");
                        UIHelper.logger.LogInformation("RuntimePanel", "RSUpdateUI", "Updating the UI elements with strings is done.");     
                    }
                    catch (ArgumentNullException e)
                    {
                        // A failure here leaves the remaining texts unset; the list filling below
                        // still runs.
                        UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e, e.Message);
                    }
                    catch (InvalidOperationException e)
                    {
                        UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e, e.Message);
                    }
                    catch (MissingManifestResourceException e)
                    {
                        UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e, e.Message);
                    }                    
                    catch (Exception e)
                    {
                        UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e, e.Message);
                    }                    
                }
                else
                {
                    // With no manager, the list filling below throws inside FormatString on its
                    // first item. The catch-all logs it, so the lists stay empty.
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", null, "runtime_resourceManager is unable to get resource manger handle from PowerChuteForm class");
                }   

                try
                {                    
                    // LongrunUPS picks the limit list layout, and a value that converts to 0 gives
                    // the one-minute layout. If the key handle is null, GetValue throws and the
                    // catch-all logs it, leaving both lists unfilled.
                    regKey = regHandler.GetRegKeyHandle("Technical Data");
                    dwObject = regKey.GetValue("LongrunUPS");
                    isLongRunUps = Convert.ToInt32(dwObject);

                    // From here regKey holds the Settings key. The battery list below reads from
                    // it outside the null check, so a missing key throws there and is logged by
                    // the last catch.
                    regKey = regHandler.GetRegKeyHandle("Settings");
                    int iRegRunRemain, iNormRegRunRemain, iRegBattRuntime, iMaxRegBattRuntime;
                    if (regKey != null)
                    {
                        /* BUGFIX - 6257  Removed adding of (Minimum - Maximum) item string from resource. Formatted and added seperately*/
                        if (isLongRunUps == 1)
                        {
                            dwObject = regKey.GetValue("Min long runtime remaining");
                            iRegRunRemain = Convert.ToInt32(dwObject);
                            dwObject = regKey.GetValue("Max long runtime remaining");
                            iNormRegRunRemain = Convert.ToInt32(dwObject);

                            //BUGFIX:6001
                            for (int dwCount = iRegRunRemain; dwCount <= iNormRegRunRemain; dwCount += 5)
                            {
                                string stringToBeFormatedNLR = FormatString(dwCount);
                                // Items are appended without clearing the list; the once-only
                                // guard keeps them from doubling.
                                RSAsLongAsComboBox.Items.Add(stringToBeFormatedNLR);
                            }

                            UIHelper.logger.LogInformation("RuntimePanel", "RSUpdateUI", "The connected UPS is longrun UPS");
                            UIHelper.logger.LogInformation("RuntimePanel", "RSUpdateUI", "Min long Runtime-->" + iRegRunRemain + "Max long Runtime-->" + iNormRegRunRemain);
                        }
                        else
                        {
                            dwObject = regKey.GetValue("Min runtime remaining");
                            iRegRunRemain = Convert.ToInt32(dwObject);
                            dwObject = regKey.GetValue("Max runtime remaining");
                            iNormRegRunRemain = Convert.ToInt32(dwObject);

                            //BUGFIX:6001
                            for (int dwCount = iRegRunRemain; dwCount <= iNormRegRunRemain; dwCount++)
                            {
                                string stringToBeFormatedNormal=FormatString(dwCount);
                                RSAsLongAsComboBox.Items.Add(stringToBeFormatedNormal);
                            }

                            /*BUGFIX : 6234  Modified to add minimum to maximum values to RSAsLongAsComboBox.*/
                            UIHelper.logger.LogInformation("RuntimePanel", "RSUpdateUI", "The connected UPS is not longrun UPS");
                            UIHelper.logger.LogInformation("RuntimePanel", "RSUpdateUI", "Min long Runtime-->" + iRegRunRemain + "Max long Runtime-->" + iNormRegRunRemain);                            
                        }
                    }
                    // Battery list: one-minute steps from the on-battery minimum to the maximum.
                    // RSUpdateUI later selects index value−1, so item k stands for k+1 minutes
                    // when the minimum is 1.
                    RSBatteryPowerComboBox.Items.Clear();
                    dwObject = regKey.GetValue("Min runtime when onbattery");
                    iRegBattRuntime = Convert.ToInt32(dwObject);
                    dwObject = regKey.GetValue("Max runtime when onbattery");
                    iMaxRegBattRuntime = Convert.ToInt32(dwObject);

                    for (int dwCount = iRegBattRuntime; dwCount <= iMaxRegBattRuntime; dwCount++)
                    {
                        string stringToBeFormatedBatteryPower=FormatString(dwCount);
                        RSBatteryPowerComboBox.Items.Add(stringToBeFormatedBatteryPower);
                    }
                }
                catch (SecurityException e)
                {
                    // Every failure in this block is only logged; each list keeps whatever items
                    // were added before it.
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e,e.Message);
                }
                catch (ObjectDisposedException e)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e,e.Message);
                }
                catch (IOException e)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e,e.Message);
                }
                catch (ArgumentException e)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e,e.Message);
                }
                catch (UnauthorizedAccessException e)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e,e.Message);
                }
                catch (InvalidCastException e)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e,e.Message);
                }
                catch (Exception e)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e,e.Message);
                }
            }

            //BUGFIX 6413: Need to update the UI as state is unknown when panel is reloaded again
            // set the radio button as per registry
            dwObject = null;
            // Opened again on each load: under Mono, closing another handle to this key invalidates this one.
            regKey = regHandler.GetRegKeyHandle("Settings");

            if (regKey != null)
            {
                // A mode of 1 selects the limit radio button and any other value selects the
                // battery one. A value that fails to convert is logged and leaves the buttons as
                // they were.
                dwObject = regHandler.GetRegKeyValue("Runtime mode", regKey);
                //BUGFIX - 6257 Enclosed remaining portion of code within try catch
                try
                {
                    if (Convert.ToInt32(dwObject) == 1)
                    {
                        // Setting Checked raises that button's CheckedChanged handler, which
                        // enables its list and updates currentRadionButton. The current* fields
                        // are overwritten from the saved ones further down anyway.
                        RSAsLongAsRadioButton.Checked = true;
                        RSAsLongAsRadioButton.Focus();
                        savedRadionButton = 1;
                    }
                    else
                    {
                        RSBatteryPowerRadioButton.Checked = true;
                        RSBatteryPowerRadioButton.Focus();
                        savedRadionButton = 0;
                    }
                }
                catch (InvalidCastException ie)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", ie, ie.Message);   
                }
                catch (Exception e)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e, e.Message);
                }

                dwObject = regHandler.GetRegKeyValue("Runtime when onbattery", regKey);                
                // set battery power
                //BUGFIX - 6257 Enclosed remaining portion of code within try catch
                int iValue = 0;
                try
                {
                    iValue = Convert.ToInt32(dwObject);
                }
                catch (InvalidCastException ie)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", ie, ie.Message);   
                }
                catch (Exception e)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e, e.Message);
               }

                // Index is value minus 1, so a stored 5 selects index 4, the default. A value
                // below 1, or one that failed to convert and stayed 0, keeps savedBatteryIndex
                // from before.
                if (iValue >= 1)
                {
                    savedBatteryIndex = iValue - 1;

                    try
                    {
                        // An index past the end of the list throws ArgumentOutOfRangeException,
                        // which is logged; the selection stays as before.
                        RSBatteryPowerComboBox.SelectedIndex = savedBatteryIndex;
                    }
                    catch (ArgumentOutOfRangeException e)
                    {
                        UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e, e.Message);
                    }
                    catch (Exception e)
                    {
                        UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e, e.Message);
                    }
                }
                
                dwObject = regHandler.GetRegKeyValue("Runtime remaining limit", regKey);
                // set as long as
                int iValueAsLong = 0;
               //BUGFIX - 6257 Enclosed remaining portion of code within try catch
                try
                {
                    iValueAsLong = Convert.ToInt32(dwObject);
                }
                catch (InvalidCastException ie)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", ie, ie.Message);   
                }
                catch (Exception e)
                {
                    UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e, e.Message);
                }

                // Limits below 5 are skipped. For a long-run UPS, index = value/5 − 1, so 20 gives
                // 3; integer division also maps 22 to 3. Otherwise index = value − 5, so 20 gives
                // 15.
                if (iValueAsLong >= 5)
                {
                    if (isLongRunUps == 1)
                        savedAsLongAsIndex = iValueAsLong / 5 - 1;
                     else
                         savedAsLongAsIndex = iValueAsLong - 5;
                    
                    //Assigning index values.
                    try
                    {
                        RSAsLongAsComboBox.SelectedIndex = savedAsLongAsIndex;
                    }
                    catch (ArgumentOutOfRangeException e)
                    {
                        // A limit beyond this list, e.g. kept from a UPS of the other type, leaves
                        // the selection as it is.
                        UIHelper.logger.LogError("RuntimePanel", "RSUpdateUI", e, e.Message);
                    }
               }
                
                // Assign the initial index value to current variable so they will compare to the saved value when Apply is clicked.
                currentBatteryIndex = savedBatteryIndex;
                currentAsLongAsIndex = savedAsLongAsIndex;
                currentRadionButton = savedRadionButton;

                // Current now equals saved, so Apply and Cancel end disabled. Default stays
                // enabled unless the stored values are the defaults.
                EnableControls();
            }

            // Admins see the hibernation link only while hibernation is off; its text is read here
            // on every load rather than in the once-only block.
            if (MainFrame.GetUIControlObject().MGDIsAdmin())
            {
                if (IsHibernationEnabled())
                {
                    lblEnableHibernation.Visible = false;
                }
                else
                {
                    lblEnableHibernation.Visible = true;
                    lblEnableHibernation.Text = runtime_resourcemanager.GetString("IDS_CONFIG_RUNTIME_ENABLE_HIBERNATION");
                }
            }
            // Non-admins get a read-only view: every input and button is disabled and the link
            // hidden. This runs after EnableControls, so it overrides whatever that enabled.
            if (!MainFrame.GetUIControlObject().MGDIsAdmin())
            {
                RSCancelButton.Enabled = false;
                RSApplyButton.Enabled = false;
                RSDefaultButton.Enabled = false;
                RSAsLongAsRadioButton.Enabled = false;
                RSBatteryPowerRadioButton.Enabled = false;
                RSAsLongAsComboBox.Enabled = false;
                RSBatteryPowerComboBox.Enabled = false;
                lblEnableHibernation.Visible = false;
            }
        }


        /// <summary>
        /// Builds one list item by using the IDS_PANEL_MINUTES resource as a composite format, with
        /// the minute count as its only argument; the resource is fetched again for every item.
        /// Apply reads the number back with GetIntFromString, so the formatted text must start with
        /// the digits.
        /// </summary>
        private string FormatString(int runtimeInMin)
        {
            String Msg = runtime_resourcemanager.GetString("IDS_PANEL_MINUTES");
            return String.Format(Msg, runtimeInMin);
        }


        /// <summary>
        /// Fires on user clicks and whenever code sets Checked. Only the newly checked button acts,
        /// since the handler of the button being cleared sees Checked false.
        /// </summary>
        private void RSBatteryPowerRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (RSBatteryPowerRadioButton.Checked)
            {
                RSAsLongAsComboBox.Enabled = false;
                RSBatteryPowerComboBox.Enabled = true;

                currentRadionButton = 0;

                EnableControls();
            }
        }

        /// <summary>
        /// Counterpart of the battery handler for the limit mode, stored as 1.
        /// </summary>
        private void RSAsLongAsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (RSAsLongAsRadioButton.Checked)
            {
                RSAsLongAsComboBox.Enabled = true;
                RSBatteryPowerComboBox.Enabled = false;

                currentRadionButton = 1;

                EnableControls();
            }
        }
        /// <summary>
        /// SelectedIndex is −1 with no selection, which then counts as a change against any saved
        /// index.
        /// </summary>
        private void RSBatteryPowerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentBatteryIndex = RSBatteryPowerComboBox.SelectedIndex;
            EnableControls();
        }
        private void RSAsLongAsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentAsLongAsIndex = RSAsLongAsComboBox.SelectedIndex;
            EnableControls();
        }

        /// <summary>
        /// Writes through regKey as opened by the last RSUpdateUI, so that must have run first.
        /// SaveChanges calls it with null arguments, which it does not use.
        /// </summary>
        void RSApplyButton_Click(object sender, EventArgs e)
        {
            // set the radio button to registry
            if (RSBatteryPowerRadioButton.Checked)
            {
                regHandler.SetRegKeyValue("Runtime mode", 0, regKey);
                RSBatteryPowerRadioButton.Focus();
                currentRadionButton = 0;
            }
            else
            {
                regHandler.SetRegKeyValue("Runtime mode", 1, regKey);
                RSAsLongAsRadioButton.Focus();
                currentRadionButton = 1;
            }

            // set battery power
            int iValue = 0;
            object item = null;
            string selectedVal = String.Empty;
            item = RSBatteryPowerComboBox.SelectedItem;
            // SelectedItem is null with no selection; the cast keeps null, GetIntFromString turns
            // it into 0, and 0 is written.
            selectedVal = (string)item;
            
            iValue =GetIntFromString(selectedVal);
            /* BUGFIX: 6263 & 6257 Replaced ToInt32 with GetIntFromString function as ToInt32 accepts a string rather then integer value only. 
               Added ' min' at the end of string which is similar to resources.    */         

            regHandler.SetRegKeyValue("Runtime when onbattery", iValue, regKey);
            // Same value-to-index rule as in RSUpdateUI: 5 minutes gives index 4.
            currentBatteryIndex = iValue - 1;

            // set as long as
            int iValueAsLong = 0;
            item = RSAsLongAsComboBox.SelectedItem;
            selectedVal = (string)item;
            
            iValueAsLong = GetIntFromString(selectedVal);/* BUGFIX: 6263  Modified to add minimum value to the string instead of SelectedIndex when combobox selectedvalue not empty. */                                   
            
            regHandler.SetRegKeyValue("Runtime remaining limit", iValueAsLong, regKey);


            // Derived from the written minutes rather than read from the list, using the same rule
            // RSUpdateUI applies on the next load. For a long-run UPS, 15 gives 2; otherwise 15
            // gives 10.
            if (isLongRunUps == 1)
                currentAsLongAsIndex = iValueAsLong / 5 - 1;
            else
                currentAsLongAsIndex = iValueAsLong - 5;

            // Assign the current value to Saved variable so it will compare 
            // the saved value next time when values are changed
            savedRadionButton = currentRadionButton;
            savedBatteryIndex = currentBatteryIndex;
            savedAsLongAsIndex = currentAsLongAsIndex;
            // Saved now equals current, so this disables Apply and Cancel.
            EnableControls();
        }


        /* BUGFIX: 6263 Removed ToInt32 fromsetting 'Runtime when onbattery' and 'Runtime remaining limit' key values as its returns a value as string.
                       Used this extraction function instead of ToInt32 */
        private int GetIntFromString(string val)
        {
            // Reads only the leading run of digits: "15 min" gives 15 and "1 5" gives 1. Null,
            // empty text or text starting with a non-digit gives 0.
            int myval = 0;
            if (!String.IsNullOrEmpty(val))
            {
                char[] chars = val.ToCharArray();
                foreach (char c in chars)
                {
                    if (Char.IsDigit(c))
                        myval = myval * 10 + (c - '0');
                    else
                        break;
                }
            }
            return myval;
        }

        //BUGFIX 6290 Need to reset to last saved state
        private void RSCancelButton_Click(object sender, EventArgs e)
        {
            // The once-only block is skipped, so this only reloads the mode and both values from
            // the registry, resetting the controls and the saved and current fields. CancelChanges
            // also arrives here with null arguments.
            RSUpdateUI();//Since, cancel is not performing the action got to display page once again to get saved state values
        }

        /// <summary>
        /// Writes the defaults straight to the registry without going through Apply: mode 1 and 5
        /// minutes for both values.
        /// </summary>
        void RSDefaultButton_Click(object sender, EventArgs e)
        {
            // Checking the limit button raises its handler, which enables the limit list and sets
            // currentRadionButton to 1 if the button was not already checked.
            RSBatteryPowerRadioButton.Checked = false;
            RSAsLongAsRadioButton.Checked = true;

            RSAsLongAsComboBox.Enabled = true;
            RSBatteryPowerComboBox.Enabled = false;

            // If a list has too few items, setting SelectedIndex throws and the registry writes
            // after that point are skipped. The saved fields below still take the defaults.
            try
            {
                // Set to lastest registry
                regHandler.SetRegKeyValue("Runtime mode", DEFAULT_RADIO_BUTTON, regKey);

                //BUGFIX 6263 Removed setting backpath time 10min as per SR# comments 
                RSBatteryPowerComboBox.SelectedIndex = DEFAULT_BATTERY_INDEX;
                // Setting SelectedIndex raises the list handler, so currentBatteryIndex follows
                // the new selection.
                regHandler.SetRegKeyValue("Runtime remaining limit", 5, regKey);

                //BUGFIX 6001 Need to set 5min as default min long runtime remaining value
                RSAsLongAsComboBox.SelectedIndex = DEFAULT_ASLONGAS_INDEX;
                regHandler.SetRegKeyValue("Runtime when onbattery", 5, regKey);
            }
            catch (ArgumentOutOfRangeException ex)
            {                
                UIHelper.logger.LogError("RuntimePanel", "RSDefaultButton_Click", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("RuntimePanel", "RSDefaultButton_Click", ex, ex.Message);
            }

            RSAsLongAsRadioButton.Focus();
            
            // Set current value to saved VAR
            savedBatteryIndex = DEFAULT_BATTERY_INDEX;
            savedAsLongAsIndex = DEFAULT_ASLONGAS_INDEX;
            savedRadionButton = DEFAULT_RADIO_BUTTON;

            // All three buttons end disabled, whatever EnableControls did during the selection
            // changes above.
            RSApplyButton.Enabled = false;
            RSCancelButton.Enabled = false;
            RSDefaultButton.Enabled = false;
        }

        /// <summary>
        /// Apply and Cancel follow IsStateChanged. Default is disabled only when all three current
        /// values equal the defaults: battery index 4, limit index 0 and the limit mode.
        /// </summary>
        private void EnableControls()
        {
            if (IsStateChanged())
            {
                RSCancelButton.Enabled = true;
                RSApplyButton.Enabled = true;
            }
            else
            {
                RSCancelButton.Enabled = false;
                RSApplyButton.Enabled = false;
            }

            if (currentBatteryIndex == DEFAULT_BATTERY_INDEX
                && currentAsLongAsIndex == DEFAULT_ASLONGAS_INDEX
                && currentRadionButton == DEFAULT_RADIO_BUTTON)
            {
                RSDefaultButton.Enabled = false;
            }
            else
            {
                RSDefaultButton.Enabled = true;
            }
        }
        /// <summary>
        /// Shows a modal confirmation dialog. On OK it runs powercfg with "-h on" in a hidden
        /// window, waits for it, then rechecks with the native call. If hibernation is still off, a
        /// message is shown and the link stays visible.
        /// </summary>
        private void lblEnableHibernation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult result = DialogResult.Cancel;

            EnableHibernation hibernationForm = new EnableHibernation();
            hibernationForm.StartPosition = FormStartPosition.CenterParent;
            hibernationForm.SetResourceManagerHandle(runtime_resourcemanager);
            hibernationForm.UpdateUI();                
            result = hibernationForm.ShowDialog();                
            // The dialog is disposed before its result is acted on; only the DialogResult is kept.
            hibernationForm.Dispose();

            if (result == DialogResult.OK)
            {
                try
                {
                    Process proc = new Process();
                    proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    proc.StartInfo.FileName = "powercfg.exe";
                    proc.StartInfo.Arguments = "-h on";
                    proc.Start();
                    proc.WaitForExit();
                    proc.Dispose();
                }
                catch (InvalidOperationException exc)
                {
                    UIHelper.logger.LogError("RuntimePanel", "lblEnableHibernation_LinkClicked", exc, exc.Message);
                }
                catch (System.ComponentModel.Win32Exception exc)
                {
                    UIHelper.logger.LogError("RuntimePanel", "lblEnableHibernation_LinkClicked", exc, exc.Message);
                }
                catch (SystemException exc)
                {
                    UIHelper.logger.LogError("RuntimePanel", "lblEnableHibernation_LinkClicked", exc, exc.Message);
                }
                catch (Exception exc)
                {
                    UIHelper.logger.LogError("RuntimePanel", "lblEnableHibernation_LinkClicked", exc, exc.Message);
                }

                // Rechecked whether or not powercfg started, since start failures above are only
                // logged.
                if (IsHibernationEnabled())
                {
                    lblEnableHibernation.Visible = false;
                }
                else
                {
                    MessageBox.Show(runtime_resourcemanager.GetString("DALDARA_HIBERNATION_NOT_ENABLED"), strDaldaraWindowCaption, MessageBoxButtons.OK);
                    lblEnableHibernation.Visible = true;
                    lblEnableHibernation.Text = runtime_resourcemanager.GetString("IDS_CONFIG_RUNTIME_ENABLE_HIBERNATION");
                }

                // Focus returns to the radio button for the stored mode, which may differ from the
                // one currently checked.
                if (savedRadionButton == 1)
                {
                    RSAsLongAsRadioButton.Focus();
                }
                else
                {
                    RSBatteryPowerRadioButton.Focus();
                }
            }
        }

        /// <summary>
        /// Both branches set the same controls and properties, so each call fully replaces the
        /// previous scheme. High contrast uses system window colors; otherwise white with
        /// UIHelper.darkBlue text, which also replaces the link's designer color.
        /// </summary>
        public void RSSetColorScheme()
        {
            if (SystemInformation.HighContrast)
            {
                //Changes for 7370
                RSAsLongAsComBoxTextBox.BackColor = SystemColors.Window;
                RSBatteryPowerComBoxTextBox.BackColor = SystemColors.Window;
                this.RSCancelButton.UseVisualStyleBackColor = true;
                this.RSApplyButton.UseVisualStyleBackColor = true;
                this.RSDefaultButton.UseVisualStyleBackColor = true;
                this.RSAsLongAsRadioButton.UseVisualStyleBackColor = true;
                this.RSBatteryPowerRadioButton.UseVisualStyleBackColor = true;
                this.RSMsgTextBox.BackColor = SystemColors.Window;
                this.BackColor = SystemColors.Window;
                //Changes for 7370
                RSAsLongAsComBoxTextBox.ForeColor = SystemColors.WindowText;
                RSAsLongAsComboBox.ForeColor = SystemColors.WindowText;
                RSAsLongAsLabel.ForeColor = SystemColors.WindowText;
                RSBatteryPowerComBoxTextBox.ForeColor = SystemColors.WindowText;
                RSCancelButton.ForeColor = SystemColors.WindowText;
                RSApplyButton.ForeColor = SystemColors.WindowText;
                RSDefaultButton.ForeColor = SystemColors.WindowText;
                RSAsLongAsRadioButton.ForeColor = SystemColors.WindowText;
                RSBatteryPowerComboBox.ForeColor = SystemColors.WindowText;
                RSBatteryPowerLabel.ForeColor = SystemColors.WindowText;
                RSBatteryPowerRadioButton.ForeColor = SystemColors.WindowText;
                RSMsgTextBox.ForeColor = SystemColors.WindowText;
                lblEnableHibernation.ForeColor = SystemColors.WindowText;
            }
            else
            {
                //Changes for 7370
                RSAsLongAsComBoxTextBox.BackColor = Color.White;
                RSBatteryPowerComBoxTextBox.BackColor = Color.White;
                this.RSCancelButton.UseVisualStyleBackColor = true;
                this.RSApplyButton.UseVisualStyleBackColor = true;
                this.RSDefaultButton.UseVisualStyleBackColor = true;
                this.RSAsLongAsRadioButton.UseVisualStyleBackColor = true;
                this.RSBatteryPowerRadioButton.UseVisualStyleBackColor = true;
                this.RSMsgTextBox.BackColor = Color.White;
                this.BackColor = Color.White;
                //Changes for 7370
                RSAsLongAsComBoxTextBox.ForeColor = UIHelper.darkBlue;
                RSAsLongAsComboBox.ForeColor = UIHelper.darkBlue;
                RSAsLongAsLabel.ForeColor = UIHelper.darkBlue;
                RSBatteryPowerComBoxTextBox.ForeColor = UIHelper.darkBlue;
                RSCancelButton.ForeColor = UIHelper.darkBlue;
                RSApplyButton.ForeColor = UIHelper.darkBlue;
                RSDefaultButton.ForeColor = UIHelper.darkBlue;
                RSAsLongAsRadioButton.ForeColor = UIHelper.darkBlue;
                RSBatteryPowerComboBox.ForeColor = UIHelper.darkBlue;
                RSBatteryPowerLabel.ForeColor = UIHelper.darkBlue;
                RSBatteryPowerRadioButton.ForeColor = UIHelper.darkBlue;
                RSMsgTextBox.ForeColor = UIHelper.darkBlue;
                lblEnableHibernation.ForeColor = UIHelper.darkBlue;
            }
        }
        #region SaveChanges / CancelChanges Interface
        /// <summary>
        /// True when the mode or either list index differs from its saved value; any single
        /// difference counts.
        /// </summary>
        public bool IsStateChanged()
        {
            return ((savedBatteryIndex == currentBatteryIndex) && 
                (savedAsLongAsIndex == currentAsLongAsIndex)) == false ||             
                (savedRadionButton == currentRadionButton) == false;
        }

        /// <summary>
        /// Same as clicking Apply; the handler ignores its arguments.
        /// </summary>
        public void SaveChanges()
        {
            RSApplyButton_Click(null, null);
        }

        /// <summary>
        /// Same as clicking Cancel: reloads the stored values.
        /// </summary>
        public void CancelChanges()
        {
            RSCancelButton_Click(null, null);
        }
        #endregion SaveChanges / CancelChanges Interface

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The controls named ...ComBoxTextBox are Labels holding the text shown beside each list.
        /// </summary>
        private System.Windows.Forms.Label RSAsLongAsComBoxTextBox;
        private System.Windows.Forms.ComboBox RSAsLongAsComboBox;
        private System.Windows.Forms.Label RSAsLongAsLabel;
        private System.Windows.Forms.Label RSBatteryPowerComBoxTextBox;
        private System.Windows.Forms.Button RSCancelButton;
        private System.Windows.Forms.Button RSApplyButton;
        private System.Windows.Forms.Button RSDefaultButton;
        private System.Windows.Forms.RadioButton RSAsLongAsRadioButton;
        private System.Windows.Forms.ComboBox RSBatteryPowerComboBox;
        private System.Windows.Forms.Label RSBatteryPowerLabel;
        private System.Windows.Forms.RadioButton RSBatteryPowerRadioButton;
        private System.Windows.Forms.Label RSMsgTextBox;
        private System.Windows.Forms.LinkLabel lblEnableHibernation;

        /// <summary>
        /// Disposes the designer container when present; the child controls are disposed by the
        /// base Control through its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and hooks the Click, CheckedChanged,
        /// SelectedIndexChanged and LinkClicked handlers. The limit radio button starts checked,
        /// and the battery list and all three buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.RSAsLongAsComBoxTextBox = new System.Windows.Forms.Label();
            this.RSAsLongAsComboBox = new System.Windows.Forms.ComboBox();
            this.RSAsLongAsLabel = new System.Windows.Forms.Label();
            this.RSBatteryPowerComBoxTextBox = new System.Windows.Forms.Label();
            this.RSCancelButton = new System.Windows.Forms.Button();
            this.RSApplyButton = new System.Windows.Forms.Button();
            this.RSDefaultButton = new System.Windows.Forms.Button();
            this.RSAsLongAsRadioButton = new System.Windows.Forms.RadioButton();
            this.RSBatteryPowerComboBox = new System.Windows.Forms.ComboBox();
            this.RSBatteryPowerLabel = new System.Windows.Forms.Label();
            this.RSBatteryPowerRadioButton = new System.Windows.Forms.RadioButton();
            this.RSMsgTextBox = new System.Windows.Forms.Label();
            this.lblEnableHibernation = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // RSAsLongAsComBoxTextBox
            // 
            this.RSAsLongAsComBoxTextBox.BackColor = System.Drawing.Color.White;
            this.RSAsLongAsComBoxTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RSAsLongAsComBoxTextBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.RSAsLongAsComBoxTextBox.Location = new System.Drawing.Point(138, 241);
            this.RSAsLongAsComBoxTextBox.Name = "RSAsLongAsComBoxTextBox";
            this.RSAsLongAsComBoxTextBox.Size = new System.Drawing.Size(467, 67);
            this.RSAsLongAsComBoxTextBox.TabIndex = 32;
            this.RSAsLongAsComBoxTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RSAsLongAsComboBox
            // 
            this.RSAsLongAsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RSAsLongAsComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RSAsLongAsComboBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.RSAsLongAsComboBox.FormattingEnabled = true;
            this.RSAsLongAsComboBox.Location = new System.Drawing.Point(20, 265);
            this.RSAsLongAsComboBox.Name = "RSAsLongAsComboBox";
            this.RSAsLongAsComboBox.Size = new System.Drawing.Size(102, 23);
            this.RSAsLongAsComboBox.TabIndex = 3;
            this.RSAsLongAsComboBox.SelectedIndexChanged += new System.EventHandler(this.RSAsLongAsComboBox_SelectedIndexChanged);
            // 
            // RSAsLongAsLabel
            // 
            this.RSAsLongAsLabel.AutoSize = true;
            this.RSAsLongAsLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RSAsLongAsLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.RSAsLongAsLabel.Location = new System.Drawing.Point(20, 226);
            this.RSAsLongAsLabel.Name = "RSAsLongAsLabel";
            this.RSAsLongAsLabel.Size = new System.Drawing.Size(0, 15);
            this.RSAsLongAsLabel.TabIndex = 30;
            // 
            // RSBatteryPowerComBoxTextBox
            // 
            this.RSBatteryPowerComBoxTextBox.BackColor = System.Drawing.Color.White;
            this.RSBatteryPowerComBoxTextBox.Font = new System.Drawing.Font("Arial", 9F);
            this.RSBatteryPowerComBoxTextBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.RSBatteryPowerComBoxTextBox.Location = new System.Drawing.Point(138, 124);
            this.RSBatteryPowerComBoxTextBox.Name = "RSBatteryPowerComBoxTextBox";
            this.RSBatteryPowerComBoxTextBox.Size = new System.Drawing.Size(467, 35);
            this.RSBatteryPowerComBoxTextBox.TabIndex = 29;
            this.RSBatteryPowerComBoxTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RSCancelButton
            // 
            this.RSCancelButton.Enabled = false;
            this.RSCancelButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.RSCancelButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.RSCancelButton.Location = new System.Drawing.Point(436, 358);
            this.RSCancelButton.Name = "RSCancelButton";
            this.RSCancelButton.Size = new System.Drawing.Size(128, 25);
            this.RSCancelButton.TabIndex = 6;
            this.RSCancelButton.UseVisualStyleBackColor = true;
            this.RSCancelButton.Click += new System.EventHandler(this.RSCancelButton_Click);
            // 
            // RSApplyButton
            // 
            this.RSApplyButton.Enabled = false;
            this.RSApplyButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.RSApplyButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.RSApplyButton.Location = new System.Drawing.Point(248, 358);
            this.RSApplyButton.Name = "RSApplyButton";
            this.RSApplyButton.Size = new System.Drawing.Size(128, 25);
            this.RSApplyButton.TabIndex = 5;
            this.RSApplyButton.UseVisualStyleBackColor = true;
            this.RSApplyButton.Click += new System.EventHandler(this.RSApplyButton_Click);
            // 
            // RSDefaultButton
            // 
            this.RSDefaultButton.Enabled = false;
            this.RSDefaultButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.RSDefaultButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.RSDefaultButton.Location = new System.Drawing.Point(60, 358);
            this.RSDefaultButton.Name = "RSDefaultButton";
            this.RSDefaultButton.Size = new System.Drawing.Size(128, 25);
            this.RSDefaultButton.TabIndex = 4;
            this.RSDefaultButton.UseVisualStyleBackColor = true;
            this.RSDefaultButton.Click += new System.EventHandler(this.RSDefaultButton_Click);
            // 
            // RSAsLongAsRadioButton
            // 
            this.RSAsLongAsRadioButton.Checked = true;
            this.RSAsLongAsRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.RSAsLongAsRadioButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.RSAsLongAsRadioButton.Location = new System.Drawing.Point(20, 178);
            this.RSAsLongAsRadioButton.Name = "RSAsLongAsRadioButton";
            this.RSAsLongAsRadioButton.Size = new System.Drawing.Size(544, 60);
            this.RSAsLongAsRadioButton.TabIndex = 2;
            this.RSAsLongAsRadioButton.TabStop = true;
            this.RSAsLongAsRadioButton.UseVisualStyleBackColor = true;
            this.RSAsLongAsRadioButton.CheckedChanged += new System.EventHandler(this.RSAsLongAsRadioButton_CheckedChanged);
            // 
            // RSBatteryPowerComboBox
            // 
            this.RSBatteryPowerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RSBatteryPowerComboBox.Enabled = false;
            this.RSBatteryPowerComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.RSBatteryPowerComboBox.FormattingEnabled = true;
            this.RSBatteryPowerComboBox.Location = new System.Drawing.Point(20, 132);
            this.RSBatteryPowerComboBox.Name = "RSBatteryPowerComboBox";
            this.RSBatteryPowerComboBox.Size = new System.Drawing.Size(102, 23);
            this.RSBatteryPowerComboBox.TabIndex = 1;
            this.RSBatteryPowerComboBox.SelectedIndexChanged += new System.EventHandler(this.RSBatteryPowerComboBox_SelectedIndexChanged);
            // 
            // RSBatteryPowerLabel
            // 
            this.RSBatteryPowerLabel.AutoSize = true;
            this.RSBatteryPowerLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.RSBatteryPowerLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.RSBatteryPowerLabel.Location = new System.Drawing.Point(20, 96);
            this.RSBatteryPowerLabel.Name = "RSBatteryPowerLabel";
            this.RSBatteryPowerLabel.Size = new System.Drawing.Size(0, 15);
            this.RSBatteryPowerLabel.TabIndex = 23;
            // 
            // RSBatteryPowerRadioButton
            // 
            this.RSBatteryPowerRadioButton.AutoSize = true;
            this.RSBatteryPowerRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.RSBatteryPowerRadioButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.RSBatteryPowerRadioButton.Location = new System.Drawing.Point(20, 71);
            this.RSBatteryPowerRadioButton.Name = "RSBatteryPowerRadioButton";
            this.RSBatteryPowerRadioButton.Size = new System.Drawing.Size(14, 13);
            this.RSBatteryPowerRadioButton.TabIndex = 0;
            this.RSBatteryPowerRadioButton.TabStop = true;
            this.RSBatteryPowerRadioButton.UseVisualStyleBackColor = true;
            this.RSBatteryPowerRadioButton.CheckedChanged += new System.EventHandler(this.RSBatteryPowerRadioButton_CheckedChanged);
            // 
            // RSMsgTextBox
            // 
            this.RSMsgTextBox.BackColor = System.Drawing.Color.White;
            this.RSMsgTextBox.Font = new System.Drawing.Font("Arial", 9F);
            this.RSMsgTextBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.RSMsgTextBox.Location = new System.Drawing.Point(20, 20);
            this.RSMsgTextBox.Name = "RSMsgTextBox";
            this.RSMsgTextBox.Size = new System.Drawing.Size(585, 38);
            this.RSMsgTextBox.TabIndex = 50;
            // 
            // lblEnableHibernation
            // 
            this.lblEnableHibernation.AutoSize = true;
            this.lblEnableHibernation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEnableHibernation.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblEnableHibernation.ForeColor = System.Drawing.Color.Blue;
            this.lblEnableHibernation.Location = new System.Drawing.Point(20, 317);
            this.lblEnableHibernation.Name = "lblEnableHibernation";
            this.lblEnableHibernation.Size = new System.Drawing.Size(0, 15);
            this.lblEnableHibernation.TabIndex = 33;
            this.lblEnableHibernation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEnableHibernation_LinkClicked);
            // 
            // RuntimePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblEnableHibernation);
            this.Controls.Add(this.RSAsLongAsComBoxTextBox);
            this.Controls.Add(this.RSAsLongAsComboBox);
            this.Controls.Add(this.RSAsLongAsLabel);
            this.Controls.Add(this.RSBatteryPowerComBoxTextBox);
            this.Controls.Add(this.RSCancelButton);
            this.Controls.Add(this.RSApplyButton);
            this.Controls.Add(this.RSDefaultButton);
            this.Controls.Add(this.RSAsLongAsRadioButton);
            this.Controls.Add(this.RSBatteryPowerComboBox);
            this.Controls.Add(this.RSBatteryPowerLabel);
            this.Controls.Add(this.RSBatteryPowerRadioButton);
            this.Controls.Add(this.RSMsgTextBox);
            this.Name = "RuntimePanel";
            this.Size = new System.Drawing.Size(625, 403);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
