/*
 * Drives a user control for editing a UPS's energy-saving settings: green mode on or off, the
 * outlet turn-off and turn-on delays grouped into four profiles, and a load threshold in watts.
 * SetResourceManagerHandle must come first, because UpdateUI, the screen-load methods and the
 * message boxes all read strings from that manager. The screen-load methods read the device
 * through MainFrame.GetUIControlObject() and select matching combo items, detaching the change
 * handlers while they do so. User edits run handlers that set stateChanged and enable Apply and
 * Cancel. Apply writes the chosen delays and threshold to the device, copies the result into the
 * Settings registry key and posts a status code on a worker thread; Cancel re-reads the device and
 * clears stateChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;
using WebserverRequest;
using System.Threading;
using System.Collections;

namespace PowerChuteCS
{
    /// <summary>
    /// User Control implementation for Energy Saving panel
    /// </summary>
    public partial class EnergySavingPanel : UserControl
    {
        /// <summary>
        /// Null until SetResourceManagerHandle runs. UpdateUI checks for null, but
        /// ThresholdSettingOnScreenLoad, UpdateDelayTimeBasedOnProfile and the message-box paths
        /// call GetString on it directly, so they need the handle set before they run.
        /// </summary>
        private ResourceManager ES_resourceManager = null;
        /// <summary>
        /// One shared handler from RegistryHandler's accessor. It opens the "Settings" and
        /// "WebServices" keys by name for the apply, registry-update and toggle paths.
        /// </summary>
        RegistryHandler registryHandler = RegistryHandler.GetRegistryHandlerInstance();
        /// <summary>
        /// Holds the last "Settings" key handle. Apply, UpdateRegistryWithProfileData and
        /// UpdateUIOnGreenModeToggleFromUPS each reassign it before use, so no method relies on a
        /// value left by an earlier call.
        /// </summary>
        RegistryKey regKey = null;
        /// <summary>
        /// The unsaved-edit flag returned by IsStateChanged. The user-edit handlers set it to true.
        /// The load, apply, cancel and default paths set it back to false as their last step, which
        /// also undoes any true set by handlers they trigger themselves.
        /// </summary>
        bool stateChanged = false;
        /// <summary>
        /// Filled by ThresholdSettingOnScreenLoad from the device and 0 until then. Every branch
        /// treats GREEN_MODE_TYPE_ONE and any value above GREEN_MODE_TYPE_TWO alike. A value that
        /// matches neither branch leaves the threshold combo empty and makes the button and
        /// threshold methods do nothing.
        /// </summary>
        int greenModeType = 0;
        /// <summary>
        /// Threshold combo index that the Default button selects for type one. Index 1 into
        /// greenModeTypeOneThresholdData gives 25 W. It is also the index that the button-state
        /// methods treat as "nothing to reset".
        /// </summary>
        const int defaultIndexForGreenModeTypeOne = 1; 
        /// <summary>
        /// Type-two counterpart. Index 3 into greenModeTypeTwoThresholdData (10, 15, 20, 25, ...)
        /// also gives 25 W, so the Default button sets 25 W on either UPS type.
        /// </summary>
        const int defaultIndexForGreenModeTypeTwo = 3;
        /// <summary>
        /// Handshake between MessageBoxAfterValidation, which sets it to true when a delay is
        /// rejected, and ESApplyButton_Click. Apply reads it right after validating and resets it
        /// to false before returning, so it is false between clicks.
        /// </summary>
        bool validationDone = false;
        /// <summary>
        /// Chooses the text box that gets focus after a validation message: true means turn-off,
        /// false means turn-on. MessageBoxAfterValidation sets it back to true after focusing the
        /// turn-on box. The numeric branch of validation relies on that reset and only sets it for
        /// turn-on failures.
        /// </summary>
        bool turnOffOrTurnOnValidate = true;

        /// <summary>
        /// The profiles in the order of the profile combo's items, as PreviousProfileInfo stores
        /// them; Disableless is energy management switched off, which has no item.
        /// </summary>
        enum EnergySavingProfiles { Default = UIHelper.DEFAULT_ENERGY_MANAGEMENT, Max = UIHelper.MAXIMUM_ENERGY_MANAGEMENT, Min = UIHelper.MINIMUM_ENERGY_MANAGEMENT, Custom = UIHelper.CUSTOM_PROFILE, Disableless = UIHelper.NO_SAVING_PROFILE };

        //Variables related to Green Mode Type One
        enum greenModeOneThresholdValues { TEN = 10, TWENTY_FIVE = 25, SIXTY = 60 };
        /// <summary>
        /// Type-one thresholds in combo order. SetThresholdForGreenModeTypeOne indexes this array
        /// with the same GREEN_ONE_*_INDEX constants that it uses as combo indices, so the array
        /// order and the combo items must stay aligned.
        /// </summary>
        int[] greenModeTypeOneThresholdData = { (int)greenModeOneThresholdValues.TEN, (int)greenModeOneThresholdValues.TWENTY_FIVE, (int)greenModeOneThresholdValues.SIXTY };
        /// <summary>
        /// Refilled from the array on each ThresholdSettingOnScreenLoad. It only drives the combo
        /// fill, and its Count is the position of the custom item. The capacity of 3 matches the
        /// three type-one values.
        /// </summary>
        ArrayList greenModeTypeOneList = new ArrayList(3);

        //Variables related to Green Mode Type Two
        enum greenModeTwoThresholdValues { FIVE= 5, TEN = 10, FIFTEEN = 15, TWENTY = 20, TWENTY_FIVE = 25, THIRTY = 30, FOURTY = 40, FIFTY = 50 };
        /// <summary>
        /// Seven values from TEN to FIFTY; the enum's FIVE is not among them. The combo therefore
        /// has no 5 W item, and a device threshold of 5 falls through to the custom case in
        /// UpdateThresholdForGreenModeTypeTwo.
        /// </summary>
        int[] greenModeTypeTwoThresholdData = { (int)greenModeTwoThresholdValues.TEN, (int)greenModeTwoThresholdValues.FIFTEEN, (int)greenModeTwoThresholdValues.TWENTY,
                                                (int)greenModeTwoThresholdValues.TWENTY_FIVE, (int)greenModeTwoThresholdValues.THIRTY, (int)greenModeTwoThresholdValues.FOURTY,
                                                (int)greenModeTwoThresholdValues.FIFTY
                                              };
        /// <summary>
        /// Cleared and refilled like the type-one list. With seven values, the custom item lands at
        /// index 7.
        /// </summary>
        ArrayList greenModeTypeTwoList = new ArrayList();
        /// <summary>
        /// Constructor
        /// </summary>       
        public EnergySavingPanel()
        {
            // Builds the designer layout. At this point the text-driven controls are empty and the
            // combos have no items, so nothing is localized or selectable until UpdateUI fills
            // them.
            InitializeComponent();
        }

        /// <summary>
        /// Main frame will call this method to pass the resource manager object handle
        /// </summary>
        /// <param name="m_ResourceManager"></param>
        public void SetResourceManagerHandle(ResourceManager m_ResourceManager)
        {
            // Stores the manager for later GetString calls. Nothing is refreshed here; UpdateUI
            // must be called to apply the strings.
            ES_resourceManager = m_ResourceManager;
        }

        /// <summary>
        /// This method will be called when user change the language for Client
        /// Need to set controls text as per selected Language. This UpdateUI is 
        /// having an implementation for setting controls text as per current language 
        /// loaded basedon localization tags
        /// </summary>

        public void UpdateUI()
        {
            // Without a manager nothing is changed, and the only effect is the error logged in the
            // else branch.
            if (ES_resourceManager != null)
            {
                try
                {
                    UIHelper.logger.LogInformation("EnergySavingPanel", "UpdateUI",
                                                   "Updating the controls with text which fetched from localization file");
                    // ResourceManager.GetString returns null for a missing name, and assigning
                    // null to Text shows an empty control. A missing string therefore blanks its
                    // control rather than throwing.
                    ESManagementcheckBox.Text              = ES_resourceManager.GetString("IDS_ES_ENGERY_MGT_CHECKBOX_TEXT");
                    ESPowerSchemesGroupBox.Text            = ES_resourceManager.GetString("IDS_ES_POWER_SCHEMES_GROUPBOX_TEXT");
                    ESPowerSchemesLabel.Text               = ES_resourceManager.GetString("IDS_ES_POWER_SCHEMES_TEXT");
                    ESTurnOffLabel.Text                    = ES_resourceManager.GetString("IDS_ES_TURN_OFF_TEXT");
                    ESTurnOnLabel.Text                     = ES_resourceManager.GetString("IDS_ES_TURN_ON_TEXT");
                    ESThresholdGroupBox.Text               = ES_resourceManager.GetString("IDS_ES_THRESHOLD_GROUPBOX_TEXT");
                    ESThresholdLabel.Text                  = ES_resourceManager.GetString("IDS_ES_THRESHOLD_MSG");
                    ESCustomWattsLabel.Text                = ES_resourceManager.GetString("IDS_ES_WATTS");
                    ESNeedHelpWithThisLabel.Text           = ES_resourceManager.GetString("IDS_ES_NEED_HELP_WITH_THIS");
                    ESClickHereLinkLabel.Text              = ES_resourceManager.GetString("IDS_ES_CLICK_HERE");
                    ESTurnOnDevicesBbutton.Text            = ES_resourceManager.GetString("IDS_ES_TURN_ON_DEVICES_IMMEDIATELY"); 
                    ESTurnOnOffMsgLabel.Text               = ES_resourceManager.GetString("IDS_ES_TURN_ON_OFF_MSG");
                    ESDefaultButton.Text                   = ES_resourceManager.GetString("IDS_BUTTON_DEFAULT");
                    ESApplyButton.Text                     = ES_resourceManager.GetString("IDS_BUTTON_APPLY");
                    ESCancelButton.Text                    = ES_resourceManager.GetString("IDS_BUTTON_CANCEL");
                    // The items are added in the order default, maximum, minimum, custom, and
                    // SelectedIndex is compared with EnergySavingProfiles values throughout. The
                    // order must match that enum. A second call replaces the items.
                    ESProfilesComboBox.Items.Clear();
                    ESProfilesComboBox.Items.Add(ES_resourceManager.GetString("IDS_DEFAULT_ES"));
                    ESProfilesComboBox.Items.Add(ES_resourceManager.GetString("IDS_MAXIMUM_ES"));
                    ESProfilesComboBox.Items.Add(ES_resourceManager.GetString("IDS_MINUMUM_ES"));
                    ESProfilesComboBox.Items.Add(ES_resourceManager.GetString("IDS_CUSTOM_ES"));
                    // The unit combos list minutes first, then seconds. That order must match
                    // UIHelper.GREEN_MINUTES_INDEX and GREEN_SECONDS_INDEX, which
                    // UpdateCustomDealyValues, validation and Apply use to choose between treating
                    // the typed number as minutes or as seconds.
                    ESTurnOffComboBox.Items.Clear();
                    ESTurnOnComboBox.Items.Clear();
                    ESTurnOffComboBox.Items.Add(ES_resourceManager.GetString("IDS_MINS"));
                    ESTurnOffComboBox.Items.Add(ES_resourceManager.GetString("IDS_SECS"));
                    ESTurnOnComboBox.Items.Add(ES_resourceManager.GetString("IDS_MINS"));
                    ESTurnOnComboBox.Items.Add(ES_resourceManager.GetString("IDS_SECS"));
                    ESNoSavingGroupBoxTopLabel.Text         = ES_resourceManager.GetString("IDS_ES_NO_SAVING_TOP_MSG");
                    ESNoSavingGroupBoxBelowLabel.Text       = ES_resourceManager.GetString("IDS_ES_NO_SAVING_BOTTOM_MSG");
                    // A format string with two placeholders, filled with the lowest and highest
                    // custom threshold below to label the custom row.
                    String customThreshold = ES_resourceManager.GetString("IDS_ES_CONFIG_THRESHOLD");
                    UIHelper.logger.LogInformation("EnergySavingPanel", "UpdateUI",
                                       "Updated the controls with text which fetched from localization file");

                    // Supported min value is public static const in  class and max from the enclosure capabilities                 
                    int minValue = GetMinSupportedThresholdValue();
                    if(minValue < UIHelper.MINIMUM_SUPPORTED_THRESHOLD)
                        minValue = UIHelper.MINIMUM_SUPPORTED_THRESHOLD; // 10 is min supported for the UI.firmware restriction

                    // The upper bound comes from GetMaxSupportedThresholdValue, which always
                    // returns 80. The label and the spinner therefore show the same range, for
                    // example minimum to 80.
                    ESCustomThresholdLabel.Text = string.Format(customThreshold, minValue,
                                                                    GetMaxSupportedThresholdValue());
                    // Minimum is set before Maximum. NumericUpDown clamps Value into the new
                    // range, which can raise ValueChanged and with it mark the page as changed.
                    ESNumericUpDown.Minimum = minValue;
                    ESNumericUpDown.Maximum = GetMaxSupportedThresholdValue();
                    UIHelper.logger.LogInformation("EnergySavingPanel", "UpdateUI", "Min Supported threshold value ->" + minValue);
                    UIHelper.logger.LogInformation("EnergySavingPanel", "UpdateUI", "Max Supported threshold value ->" + GetMaxSupportedThresholdValue());
                }
                catch (ArgumentNullException argNullEx)
                {
                    UIHelper.logger.LogError("EnergySavingPanel", "UpdateUI", argNullEx, argNullEx.Message);
                }
                catch (InvalidOperationException invalidOper)
                {
                    UIHelper.logger.LogError("EnergySavingPanel", "UpdateUI", invalidOper, invalidOper.Message);
                }
                catch (MissingManifestResourceException missingManifestEx)
                {
                    UIHelper.logger.LogError("EnergySavingPanel", "UpdateUI", missingManifestEx, missingManifestEx.Message);
                }
                catch (Exception ex)
                {
                    UIHelper.logger.LogError("EnergySavingPanel", "UpdateUI", ex, ex.Message);
                }
            }
            else
            {
                UIHelper.logger.LogError("EnergySavingPanel", "UpdateUI", null,
                                         "ES_resourceManger is unable to get resource manger handle from PowerChuteForm class");
            }
        }
        /// <summary>
        /// It disables the complete UI  if the user is non admin
        /// </summary>
        internal void DisableControlsForNonAdmin()
        {
            // Disables the editing controls only for non-admin users. For admins it changes
            // nothing and enables nothing, so re-enabling is left to other code paths.
            if (MainFrame.GetUIControlObject().MGDIsAdmin() == false)
            {
                UIHelper.logger.LogInformation("EnergySavingPanel", "DisableControlsForNonAdmin", "Disabling the controls for non-admin mode");
                ESProfilesComboBox.Enabled = false;
                ESTurnOffRichTextBox.Enabled = false;
                ESTurnOnRichTextBox.Enabled = false;
                ESTurnOffComboBox.Enabled = false;
                ESTurnOnComboBox.Enabled = false;
                ESThresholdComboBox.Enabled = false;
                ESNumericUpDown.Enabled = false;
                ESTurnOnDevicesBbutton.Enabled = false;
                ESDefaultButton.Enabled = false;
                ESApplyButton.Enabled = false;
                ESCancelButton.Enabled = false;
                ESManagementcheckBox.Enabled = false;
                UIHelper.logger.LogInformation("EnergySavingPanel", "DisableControlsForNonAdmin", "Disabled the controls for non-admin mode");
            }
        }
              
        /// <summary>
        /// Default implementation for the profiles
        /// </summary>
        internal void ProfileSettingOnScreenLoad()
        {
            try
            {
                // Detached so that the programmatic selection below does not run the user-edit
                // handler, which would set stateChanged and enable Apply and Cancel. It is
                // reattached after the branches.
                ESProfilesComboBox.SelectedIndexChanged -= new EventHandler(ESProfilesComboBox_SelectedIndexChanged);
                // The device's green-mode state decides between showing a profile and showing the
                // no-saving group box.
                if (IsGreenModeEnabled())
                {
                    // Assigning Checked raises CheckedChanged only when the value actually
                    // changes. Its handler, which is not detached, then reloads the profile and
                    // threshold from the device.
                    ESManagementcheckBox.Checked = true;
                    UIHelper.logger.LogInformation("EnergySavingPanel", "ProfileSettingOnScreenLoad", "Green mode is enabled");
                    int TurnOnDelay    = this.GetTurnOnDelay();
                    int TurnOffDelay   = this.GetTurnOffDelay();
                    UIHelper.logger.LogInformation("EnergySavingPanel", "ProfileSettingOnScreenLoad", "Turn off dealy value-->" + TurnOffDelay +
                                                    "Turn on dealy value-->" + TurnOnDelay);
                    // Both delays must equal one preset pair for that profile to be selected. Any
                    // other pair, including one that matches just one of a preset's delays, is
                    // shown as Custom with the actual values filled in.
                    if (UIHelper.DEFAULT_SAVING_TURN_ON_DELAY == TurnOnDelay && UIHelper.DEFAULT_SAVING_TURN_OFF_DELAY == TurnOffDelay)
                    {
                        ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Default;
                        UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Default);
                    }
                    else if (UIHelper.MAXIMUM_SAVING_TURN_ON_DELAY == TurnOnDelay && UIHelper.MAXIMUM_SAVING_TURN_OFF_DELAY == TurnOffDelay)
                    {
                        ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Max; 
                        UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Max);
                    }
                    else if (UIHelper.MINIMUM_SAVING_TURN_ON_DELAY == TurnOnDelay && UIHelper.MINIMUM_SAVING_TURN_OFF_DELAY == TurnOffDelay)
                    {
                        ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Min;
                        UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Min);
                    }
                    else
                    {
                        // UpdateDelayTimeBasedOnProfile(Custom) first resets both unit combos to
                        // minutes. UpdateCustomDealyValues then overwrites the text and units with
                        // the device's real delays, so this call order matters.
                        ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Custom;
                        UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Custom);
                        UpdateCustomDealyValues(TurnOffDelay, TurnOnDelay);
                    }
                }
                else
                {
                    // The profile combo keeps its previous selection here. Only the no-saving view
                    // is shown.
                    ESManagementcheckBox.Checked = false;
                    UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Disableless);
                }
                UIHelper.logger.LogInformation("EnergySavingPanel", "ProfileSettingOnScreenLoad","Profile selected index"+ ESProfilesComboBox.SelectedIndex);
                // Reattached after both branches. The catches take every exception, but an
                // exception thrown before this line leaves the handler detached.
                ESProfilesComboBox.SelectedIndexChanged += new EventHandler(ESProfilesComboBox_SelectedIndexChanged);
                stateChanged = false;
            }
            catch (ArgumentOutOfRangeException exp)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "UpdateCustomDelayValues", exp, exp.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "ProfileSettingOnScreenLoad", ex, ex.Message);
            }
        }

        /// <summary>
        /// Update custom delay values (Turn off and turn on delay) option along with combobox
        /// Based on the value and selection it will update the combobox as minutes and secs
        /// </summary>
        /// <param name="turnOffDealy"> turn off dealy value</param>
        /// <param name="turnOnDelay">turn on dealy value</param>
        private void UpdateCustomDealyValues(int turnOffDealy, int turnOnDelay)
        {
            try
            {
                // The unit combos' handlers are detached because setting SelectedIndex would
                // otherwise mark the page as changed and enable Apply and Cancel.
                ESTurnOffComboBox.SelectedIndexChanged -= new EventHandler(ESTurnOffComboBox_SelectedIndexChanged);
                ESTurnOnComboBox.SelectedIndexChanged -= new EventHandler(ESTurnOnComboBox_SelectedIndexChanged);
                // Whole minutes are shown in minutes, and anything else in seconds. For example,
                // 120 gives "2" with minutes selected, 90 gives "90" with seconds, and 0 gives "0"
                // with minutes, because 0 % 60 is 0.
                if ( 0 == turnOffDealy % UIHelper.SIXTY_SECONDS )
                {
                    ESTurnOffRichTextBox.Text = (turnOffDealy / UIHelper.SIXTY_SECONDS).ToString();
                    ESTurnOffComboBox.SelectedIndex = UIHelper.GREEN_MINUTES_INDEX;
                }
                else
                {
                    ESTurnOffRichTextBox.Text = turnOffDealy.ToString();
                    ESTurnOffComboBox.SelectedIndex = UIHelper.GREEN_SECONDS_INDEX;
                }
                if (0 == turnOnDelay % UIHelper.SIXTY_SECONDS)
                {
                    ESTurnOnRichTextBox.Text = (turnOnDelay / UIHelper.SIXTY_SECONDS).ToString();
                    ESTurnOnComboBox.SelectedIndex = UIHelper.GREEN_MINUTES_INDEX;
                }
                else
                {
                    ESTurnOnRichTextBox.Text = turnOnDelay.ToString();
                    ESTurnOnComboBox.SelectedIndex = UIHelper.GREEN_SECONDS_INDEX;
                }
                // Moves the turn-off box's caret to the end of its text. The turn-on box is not
                // changed.
                ESTurnOffRichTextBox.SelectionStart = ESTurnOffRichTextBox.Text.Length;
                ESTurnOffComboBox.SelectedIndexChanged += new EventHandler(ESTurnOffComboBox_SelectedIndexChanged);
                ESTurnOnComboBox.SelectedIndexChanged += new EventHandler(ESTurnOnComboBox_SelectedIndexChanged);
                stateChanged = false;
            }
            catch (ArgumentOutOfRangeException exp)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "UpdateCustomDelayValues", exp, exp.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "UpdateCustomDelayValues", ex, ex.Message);
            }
        }

        /// <summary>
        /// During on screen loading, default, apply and cancel buttons  will have state based on the 
        /// selected profile and greenmode type
        /// </summary>
        internal void EnableDisableButtonsOnScreenLoad()
        {
            // Apply and Cancel always end disabled here. Default stays disabled only when the page
            // already shows the default profile and the 25 W default threshold; for type one,
            // energy management must also be checked.
            if (UIHelper.GREEN_MODE_TYPE_ONE == greenModeType || greenModeType > UIHelper.GREEN_MODE_TYPE_TWO) //Type1
            {
                try
                {
                    if (ESManagementcheckBox.Checked)
                    {
                        // Both indices must match. Any other profile or threshold, including
                        // custom thresholds, enables Default.
                        if ((int)EnergySavingProfiles.Default == ESProfilesComboBox.SelectedIndex && defaultIndexForGreenModeTypeOne == ESThresholdComboBox.SelectedIndex)
                        {
                            EnableDisableButtons(false, false, false); //No change from screen load
                        }
                        else
                        {
                            EnableDisableButtons(true, false, false); //Default enabled
                        }
                    }
                    else
                    {
                        EnableDisableButtons(true, false, false); //Default enabled
                    }
                }
                catch (ArgumentOutOfRangeException exp)
                {
                    UIHelper.logger.LogError("EnergySavingPanel", "EnableDisableButtonsOnScreenLoad", exp, exp.Message);
                }
                catch (Exception ex)
                {
                    UIHelper.logger.LogError("EnergySavingPanel", "EnableDisableButtonsOnScreenLoad", ex, ex.Message);
                }
            }
            else if (UIHelper.GREEN_MODE_TYPE_TWO == greenModeType)
            {
                // Type two tests only the profile and threshold indices. The management checkbox
                // state is not checked in this branch.
                try
                {
                    if ((int)EnergySavingProfiles.Default == ESProfilesComboBox.SelectedIndex && defaultIndexForGreenModeTypeTwo == ESThresholdComboBox.SelectedIndex)
                    {
                        EnableDisableButtons(false, false, false); //No change from screen load
                    }
                    else
                    {
                        EnableDisableButtons(true, false, false); //Default enabled
                    }
                }
                catch (ArgumentOutOfRangeException exp)
                {
                    UIHelper.logger.LogError("EnergySavingPanel", "EnableDisableButtonsOnScreenLoad", exp, exp.Message);
                }
                catch (Exception ex)
                {
                    UIHelper.logger.LogError("EnergySavingPanel", "EnableDisableButtonsOnScreenLoad", ex, ex.Message);
                }
            }
            // Cleared even when greenModeType matches neither branch and the buttons were left as
            // they were.
            stateChanged = false;
        }

        /// <summary>
        /// Default implementation for the thresholds
        /// </summary>
        internal void ThresholdSettingOnScreenLoad()
        {
            // Re-read from the device on every call, so a type change between loads alters which
            // combo layout is built.
            greenModeType = MainFrame.GetUIControlObject().MGDGetGreenModeType();
            // A format string with one placeholder, filled with each threshold number to make an
            // item's text.
            string wattSymbol = ES_resourceManager.GetString("IDS_CONFIG_ES_UC_WATTS");
            // Both lists and the combo are cleared first, so repeated calls rebuild the items
            // instead of appending duplicates.
            ESThresholdComboBox.Items.Clear();
            greenModeTypeOneList.Clear();
            greenModeTypeTwoList.Clear();
            if (UIHelper.GREEN_MODE_TYPE_ONE == greenModeType || greenModeType > UIHelper.GREEN_MODE_TYPE_TWO) //Type One
            {
                greenModeTypeOneList.AddRange(greenModeTypeOneThresholdData);
                int i = 0;
                foreach (int element in greenModeTypeOneList)
                {
                    // Inserting at the running index i is equivalent to appending, so the items
                    // keep the array order: 10, 25, 60.
                    ESThresholdComboBox.Items.Insert(i, string.Format(wattSymbol, element));
                    ++i;
                }
                // The custom item goes after the three values, at index 3.
                ESThresholdComboBox.Items.Insert(greenModeTypeOneList.Count, ES_resourceManager.GetString("IDS_ES_MC_CUSTOM_SETTING"));
                UpdateThresholdForGreenModeTypeOne();
            }
            else if (UIHelper.GREEN_MODE_TYPE_TWO == greenModeType) //Type Two
            {
                greenModeTypeTwoList.AddRange(greenModeTypeTwoThresholdData);
                int i = 0;
                foreach (int element in greenModeTypeTwoList)
                {
                    ESThresholdComboBox.Items.Insert(i, string.Format(wattSymbol, element));
                    ++i;
                }
                // The custom item follows the seven values, at index 7.
                ESThresholdComboBox.Items.Insert(greenModeTypeTwoList.Count, ES_resourceManager.GetString("IDS_ES_MC_CUSTOM_SETTING"));
                UpdateThresholdForGreenModeTypeTwo();
            }
            stateChanged = false;
        }

       
        /// <summary>
        /// It  updates  threshold value to 10, 25 ,60 . In turn it updates threshold combobox to default, maximum ,minimum respectively
        /// </summary>
        private void UpdateThresholdForGreenModeTypeOne()
        {
            // The threshold is read before the combo handler is detached. It is the device's
            // current watt value.
            int threshold = MainFrame.GetUIControlObject().MGDGetClientLoadThreshold(); 
            // Detached so that the selection below does not run the user-edit handler and mark the
            // page as changed.
            ESThresholdComboBox.SelectedIndexChanged -= new EventHandler(ESThresholdComboBox_SelectedIndexChanged);
            try
            {
                
                // Cases compare the value with the enum constants, so only exact matches of 10, 25
                // or 60 pick a preset. Any other value, such as 40, selects the custom item.
                switch (threshold)
                {
                    case (int)greenModeOneThresholdValues.TEN:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_ONE_THRESHOLD_10_INDEX; //Default
                        EnableDisableCustomThresholdUIElements(false);
                        PositionHelpUIElementsAbove();
                        break;

                    case (int)greenModeOneThresholdValues.TWENTY_FIVE:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_ONE_THRESHOLD_25_INDEX; //Maximum
                        EnableDisableCustomThresholdUIElements(false);
                        PositionHelpUIElementsAbove();
                        break;

                    case (int)greenModeOneThresholdValues.SIXTY:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_ONE_THRESHOLD_60_INDEX; //Minimum
                        EnableDisableCustomThresholdUIElements(false);
                        PositionHelpUIElementsAbove();
                        break;

                    // Custom shows the spinner and loads the device value into it. A value outside
                    // the spinner's range makes the Value setter throw
                    // ArgumentOutOfRangeException; the catch logs it after the combo is already on
                    // the custom item.
                    default:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_ONE_CUSTOM_INDEX; //Custom
                        EnableDisableCustomThresholdUIElements(true);
                        // Enables only Default, because the page differs from the defaults. Apply
                        // and Cancel stay off since nothing has been edited.
                        EnableDisableButtons(true, false, false);
                        ESNumericUpDown.Value = threshold;
                        PositionHelpUIElementsBelow();
                        break;
                }
            }
            catch (ArgumentOutOfRangeException exp)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "UpdateThresholdForGreenModeTypeOne", exp, exp.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "UpdateThresholdForGreenModeTypeOne", ex, ex.Message);
            }
            // Reattached after the catches, which take every exception, so the handler is always
            // restored. stateChanged is then cleared, undoing any change made by the spinner's
            // ValueChanged.
            ESThresholdComboBox.SelectedIndexChanged += new EventHandler(ESThresholdComboBox_SelectedIndexChanged);
            stateChanged = false;
        }

        /// <summary>
        /// This method moves the help picture box and need help link to below the custom label 
        /// click here link is placed right to help label
        /// </summary>
        private void PositionHelpUIElementsBelow()
        {
            // The help row moves to y=92, below the custom row at y=68, so it does not overlap the
            // spinner. The link's x is the help label's width plus
            // UIHelper.SPACE_BW_HELP_CONTROLS, so it follows the localized label length set by
            // UpdateUI.
            ESHelpPictureBox.Location = new Point(17, 92);
            ESNeedHelpWithThisLabel.Location = new Point(33, 92);
            int helpLableWidth = ESNeedHelpWithThisLabel.Size.Width;
            ESClickHereLinkLabel.Location = new Point(helpLableWidth + UIHelper.SPACE_BW_HELP_CONTROLS, 92);
        }

        /// <summary>
        /// This method moves the help picture box and need help link to just above the custom label      
        /// click here is placed right to help label
        /// </summary>
        private void PositionHelpUIElementsAbove()
        {
            // The help row sits at y=70 when the custom row is hidden. The link uses the same
            // width-based x as in the "below" position.
            ESHelpPictureBox.Location = new Point(17, 70);
            ESNeedHelpWithThisLabel.Location = new Point(33, 70);
            int helpLableWidth = ESNeedHelpWithThisLabel.Size.Width;
            ESClickHereLinkLabel.Location = new Point(helpLableWidth + UIHelper.SPACE_BW_HELP_CONTROLS, 70);
        }

        /// <summary>
        /// It disables the following controls - custom label, watts label and numeric up down if enabled 
        /// </summary>
        /// <param name="status"></param>
        private void EnableDisableCustomThresholdUIElements(bool status)
        {
            // The custom label, spinner and watts label always change together. The help row is
            // moved separately by the Position methods.
            ESCustomThresholdLabel.Visible = status;
            ESNumericUpDown.Visible = status;
            ESCustomWattsLabel.Visible = status;
        }
         
        /// <summary>
        /// It  updates  threshold value to 5, 10, 15, 20, 25, 30, 40, 50 . In turn it updates threshold combobox to default, maximum, minimum respectively
        /// </summary>             
        private void UpdateThresholdForGreenModeTypeTwo()
        {            
            // Same flow as type one, with seven preset cases. A threshold of 5, for example, has
            // no case and is shown through the custom spinner.
            int threshold = MainFrame.GetUIControlObject().MGDGetClientLoadThreshold(); 
            ESThresholdComboBox.SelectedIndexChanged -= new EventHandler(ESThresholdComboBox_SelectedIndexChanged);
            try
            {
             
                switch (threshold)
                {
                   
                    case (int)greenModeTwoThresholdValues.TEN:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_TWO_THRESHOLD_10_INDEX; //Default                        
                        EnableDisableCustomThresholdUIElements(false);      
                        PositionHelpUIElementsAbove();
                        break;

                    case (int)greenModeTwoThresholdValues.FIFTEEN:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_TWO_THRESHOLD_15_INDEX; //Maximum                        
                        EnableDisableCustomThresholdUIElements(false);
                        PositionHelpUIElementsAbove();
                        break;

                    case (int)greenModeTwoThresholdValues.TWENTY:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_TWO_THRESHOLD_20_INDEX; 
                        EnableDisableCustomThresholdUIElements(false);
                        PositionHelpUIElementsAbove();
                        break;

                    case (int)greenModeTwoThresholdValues.TWENTY_FIVE:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_TWO_THRESHOLD_25_INDEX; 
                        EnableDisableCustomThresholdUIElements(false);
                        PositionHelpUIElementsAbove();
                        break;

                    case (int)greenModeTwoThresholdValues.THIRTY:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_TWO_THRESHOLD_30_INDEX; 
                        EnableDisableCustomThresholdUIElements(false);
                        PositionHelpUIElementsAbove();
                        break;

                    case (int)greenModeTwoThresholdValues.FOURTY:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_TWO_THRESHOLD_40_INDEX; 
                        EnableDisableCustomThresholdUIElements(false);
                        PositionHelpUIElementsAbove();
                        break;

                    case (int)greenModeTwoThresholdValues.FIFTY:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_TWO_THRESHOLD_50_INDEX; //Minimum                 
                        EnableDisableCustomThresholdUIElements(false);
                        PositionHelpUIElementsAbove();
                        break;

                    default:
                        ESThresholdComboBox.SelectedIndex = UIHelper.GREEN_TWO_CUSTOM_INDEX; //Custom
                        EnableDisableCustomThresholdUIElements(true);
                        EnableDisableButtons(true, false, false);
                        ESNumericUpDown.Value = threshold;  
                        PositionHelpUIElementsBelow();
                        break;
                }
            }
            catch (ArgumentOutOfRangeException exp)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "UpdateThresholdForGreenModeTypeTwo", exp, exp.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "UpdateThresholdForGreenModeTypeTwo", ex, ex.Message);
            }
            ESThresholdComboBox.SelectedIndexChanged += new EventHandler(ESThresholdComboBox_SelectedIndexChanged);
            stateChanged = false;
        }

        /// <summary>
        /// It returns the min supported threshold value
        /// </summary>
        /// <returns>min supported value</returns>
        private int GetMinSupportedThresholdValue()
        {
            // The device's minimum. UpdateUI raises it to the UI floor before using it.
            return MainFrame.GetUIControlObject().MGDGetMinSupportedCLoadThresholdValue();
        }

        /// <summary>
        /// It returns the max supported threshold value
        /// </summary>
        /// <returns>max supported value</returns>
        private int GetMaxSupportedThresholdValue()
        {
            // A fixed ceiling of 80 W, used for both the custom label text and the spinner
            // maximum.
            int max = 80;
            return max;
        }

        /// <summary>
        /// It sets Turn Off and turn on delay. 
        /// </summary>
        /// <param name="turnOffDelay"> Turn of Delay</param>
        /// <param name="turnOnDelay">Turn On Delay</param>
        private void SetTurnOffAndTurnOnDelays(int turnOffDelay, int turnOnDelay)
        {
            // Turn-off is written before turn-on. Each write is a separate device call, so a
            // failure between them can leave only the turn-off delay changed.
            MainFrame.GetUIControlObject().MGDSetGreenModeTurnOffDelay(turnOffDelay);
            MainFrame.GetUIControlObject().MGDSetGreenModeTurnOnDelay(turnOnDelay);
        }

        /// <summary>
        /// It gets whether the green mode is enabled in UPS
        /// </summary>
        /// <returns>Enabled or disabled</returns>
        private bool IsGreenModeEnabled()
        {
            // Queried from the device on every call, not cached, so callers that test it twice can
            // see two different answers.
            return MainFrame.GetUIControlObject().MGDIsGreenModeEnabled();
        }

        /// <summary>
        /// Set Green Mode 
        /// </summary>
        /// <param name="greenModeState">Enable or Disable</param>
        private void SetGreenMode(bool greenModeState)
        {
            MainFrame.GetUIControlObject().MGDSetGreenMode(greenModeState);
        }

        /// <summary>
        /// Get Turn On dealy value
        /// </summary>
        /// <returns>in seconds</returns>
        private int GetTurnOnDelay()
        {
            // Seconds, as read from the device. The profile matching in load, cancel and re-check
            // compares this value with the UIHelper preset constants.
            return MainFrame.GetUIControlObject().MGDGetGreenModeTurnOnDelay();
        }

        /// <summary>
        /// Get Turn off dealy value
        /// </summary>
        /// <returns>in seconds</returns>
        private int GetTurnOffDelay()
        {
            return MainFrame.GetUIControlObject().MGDGetGreenModeTurnOffDelay();
        }

        /// <summary>
        /// Set threshold value
        /// </summary>
        /// <param name="threshold"></param>
        private void SetThresholdValue(int threshold)
        {
            // Sends the watt threshold to the device. Callers pass either a preset array value or
            // the spinner value.
            MainFrame.GetUIControlObject().MGDSetClientLoadThreshold(threshold);
        }
        
       
        /// <summary>
        /// It gives max supported turn on delay value
        /// </summary>
        /// <returns>in seconds</returns>
        private int GetMaxSupportedTurnOnDelayValue() 
        {
            // A limit in seconds. Validation divides it by 60 with integer division for minutes;
            // for example, 600 allows 1 to 10 minutes.
            return MainFrame.GetUIControlObject().MGDGetMaxSupportedTurnOnDelayValue();
        }

        /// <summary>
        /// It gives max supported turn off delay value
        /// </summary>
        /// <returns>in seconds</returns>
        private int GetMaxSupportedTurnOffDelayValue()    
        {
            // Turn-off counterpart, used the same way in validation and in the message text.
            return MainFrame.GetUIControlObject().MGDGetMaxSupportedTurnOffDelayValue();
        }

        /// <summary>
        /// It sets color scheme like foreground and background color.
        /// </summary>
        internal void ESSetColorScheme()
        {
            // High-contrast mode switches every control to the system window colors. Otherwise the
            // panel uses UIHelper.darkBlue on white, with transparent backgrounds for the static
            // controls.
            if (SystemInformation.HighContrast)
            {
                this.ForeColor = SystemColors.WindowText;
                this.BackColor = SystemColors.Window;
                ESCancelButton.ForeColor = SystemColors.WindowText;
                ESApplyButton.ForeColor = SystemColors.WindowText;
                ESDefaultButton.ForeColor = SystemColors.WindowText;
                ESTurnOnDevicesNowPictureBox.ForeColor = SystemColors.WindowText;
                ESThresholdGroupBox.ForeColor = SystemColors.WindowText;
                ESThresholdLabel.ForeColor = SystemColors.WindowText;
                ESThresholdComboBox.ForeColor = SystemColors.WindowText;
                ESPowerSchemesGroupBox.ForeColor = SystemColors.WindowText;
                ESPowerSchemesLabel.ForeColor = SystemColors.WindowText;
                ESTurnOffPictureBox.ForeColor = SystemColors.WindowText;
                ESTurnOnPictureBox.ForeColor = SystemColors.WindowText;
                ESTurnOnLabel.ForeColor = SystemColors.WindowText;
                ESTurnOffLabel.ForeColor = SystemColors.WindowText;
                ESProfilesComboBox.ForeColor = SystemColors.WindowText;
                ESCustomWattsLabel.ForeColor = SystemColors.WindowText;
                ESNumericUpDown.ForeColor = SystemColors.WindowText;
                ESCustomThresholdLabel.ForeColor = SystemColors.WindowText;
                ESTurnOnDevicesBbutton.ForeColor = SystemColors.WindowText;
                ESNeedHelpWithThisLabel.ForeColor = SystemColors.WindowText;
                ESHelpPictureBox.ForeColor = SystemColors.WindowText;
                ESClickHereLinkLabel.ForeColor = SystemColors.WindowText;
                ESTurnOnRichTextBox.ForeColor = SystemColors.WindowText;
                ESTurnOffRichTextBox.ForeColor = SystemColors.WindowText;
                ESTurnOnComboBox.ForeColor = SystemColors.WindowText;
                ESTurnOffComboBox.ForeColor = SystemColors.WindowText;
                ESTurnOnDurationLabel.ForeColor = SystemColors.WindowText;
                ESTurnOffDurationLabel.ForeColor = SystemColors.WindowText;
                ESTurnOnOffMsgLabel.ForeColor = SystemColors.WindowText;
                ESManagementcheckBox.ForeColor = SystemColors.WindowText;

                this.ForeColor = SystemColors.WindowText;
                ESCancelButton.BackColor = SystemColors.Window;
                ESApplyButton.BackColor = SystemColors.Window;
                ESDefaultButton.BackColor = SystemColors.Window;
                ESTurnOnDevicesNowPictureBox.BackColor = SystemColors.Window;
                ESThresholdGroupBox.BackColor = SystemColors.Window;
                ESThresholdLabel.BackColor = SystemColors.Window;
                ESThresholdComboBox.BackColor = SystemColors.Window;
                ESPowerSchemesGroupBox.BackColor = SystemColors.Window;
                ESPowerSchemesLabel.BackColor = SystemColors.Window;
                ESTurnOffPictureBox.BackColor = SystemColors.Window;
                ESTurnOnPictureBox.BackColor = SystemColors.Window;
                ESTurnOnLabel.BackColor = SystemColors.Window;
                ESTurnOffLabel.BackColor = SystemColors.Window;
                ESProfilesComboBox.BackColor = SystemColors.Window;
                ESCustomWattsLabel.BackColor = SystemColors.Window;
                ESNumericUpDown.BackColor = SystemColors.Window;
                ESCustomThresholdLabel.BackColor = SystemColors.Window;
                ESTurnOnDevicesBbutton.BackColor = SystemColors.Window;
                ESNeedHelpWithThisLabel.BackColor = SystemColors.Window;
                ESHelpPictureBox.BackColor = SystemColors.Window;
                ESClickHereLinkLabel.BackColor = SystemColors.Window;
                ESTurnOnRichTextBox.BackColor = SystemColors.Window;
                ESTurnOffRichTextBox.BackColor = SystemColors.Window;
                ESTurnOnComboBox.BackColor = SystemColors.Window;
                ESTurnOffComboBox.BackColor = SystemColors.Window;
                ESTurnOnDurationLabel.BackColor = SystemColors.Window;
                ESTurnOffDurationLabel.BackColor = SystemColors.Window;
                ESTurnOnOffMsgLabel.BackColor = SystemColors.Window;
                ESManagementcheckBox.BackColor = SystemColors.Window;

                this.BackColor = SystemColors.Window;
            }
            else
            {
                // The else branch sets back colors only on the listed labels, buttons, group boxes
                // and pictures. The combos, text boxes and spinner keep whatever back color they
                // already had.
                this.ForeColor = UIHelper.darkBlue;
                this.BackColor = Color.White;
                ESCancelButton.ForeColor = UIHelper.darkBlue;
                ESApplyButton.ForeColor = UIHelper.darkBlue;
                ESDefaultButton.ForeColor = UIHelper.darkBlue;
                ESTurnOnDevicesNowPictureBox.ForeColor = UIHelper.darkBlue;
                ESThresholdGroupBox.ForeColor = UIHelper.darkBlue;
                ESThresholdLabel.ForeColor = UIHelper.darkBlue;
                ESThresholdComboBox.ForeColor = UIHelper.darkBlue;
                ESPowerSchemesGroupBox.ForeColor = UIHelper.darkBlue;
                ESPowerSchemesLabel.ForeColor = UIHelper.darkBlue;
                ESTurnOffPictureBox.ForeColor = UIHelper.darkBlue;
                ESTurnOnPictureBox.ForeColor = UIHelper.darkBlue;
                ESTurnOnLabel.ForeColor = UIHelper.darkBlue;
                ESTurnOffLabel.ForeColor = UIHelper.darkBlue;
                ESProfilesComboBox.ForeColor = UIHelper.darkBlue;
                ESCustomWattsLabel.ForeColor = UIHelper.darkBlue;
                ESNumericUpDown.ForeColor = UIHelper.darkBlue;
                ESCustomThresholdLabel.ForeColor = UIHelper.darkBlue;
                ESTurnOnDevicesBbutton.ForeColor = UIHelper.darkBlue;
                ESNeedHelpWithThisLabel.ForeColor = UIHelper.darkBlue;
                ESHelpPictureBox.ForeColor = UIHelper.darkBlue;
                ESClickHereLinkLabel.ForeColor = UIHelper.darkBlue;
                ESTurnOnRichTextBox.ForeColor = UIHelper.darkBlue;
                ESTurnOffRichTextBox.ForeColor = UIHelper.darkBlue;
                ESTurnOnComboBox.ForeColor = UIHelper.darkBlue;
                ESTurnOffComboBox.ForeColor = UIHelper.darkBlue;
                ESTurnOnDurationLabel.ForeColor = UIHelper.darkBlue;
                ESTurnOffDurationLabel.ForeColor = UIHelper.darkBlue;
                ESTurnOnOffMsgLabel.ForeColor = UIHelper.darkBlue;
                ESManagementcheckBox.ForeColor = UIHelper.darkBlue;

                ESCancelButton.BackColor = Color.Transparent;
                ESApplyButton.BackColor = Color.Transparent;
                ESDefaultButton.BackColor = Color.Transparent;
                ESTurnOnDevicesNowPictureBox.BackColor = Color.Transparent;
                ESThresholdGroupBox.BackColor = Color.Transparent;
                ESThresholdLabel.BackColor = Color.Transparent;
                ESPowerSchemesGroupBox.BackColor = Color.Transparent;
                ESPowerSchemesLabel.BackColor = Color.Transparent;
                ESTurnOffPictureBox.BackColor = Color.Transparent;
                ESTurnOnPictureBox.BackColor = Color.Transparent;
                ESTurnOnLabel.BackColor = Color.Transparent;
                ESTurnOffLabel.BackColor = Color.Transparent;
                ESCustomWattsLabel.BackColor = Color.Transparent;
                ESCustomThresholdLabel.BackColor = Color.Transparent;
                ESTurnOnDevicesBbutton.BackColor = Color.Transparent;
                ESNeedHelpWithThisLabel.BackColor = Color.Transparent;
                ESHelpPictureBox.BackColor = Color.Transparent;
                ESClickHereLinkLabel.BackColor = Color.Transparent;
                ESTurnOnDurationLabel.BackColor = Color.Transparent;
                ESTurnOffDurationLabel.BackColor = Color.Transparent;
                ESTurnOnOffMsgLabel.BackColor = Color.Transparent;
                ESManagementcheckBox.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// This is the default button implementation
        /// Gets default green mode enabled and sets turn on delay and turn off ddelay to 4 secs
        /// Gets default profile index, update GUI controls & elements accordingly and updates maanger for Min profile
        /// Gets default threshold value(One or Two), update GUI controls & elements accordingly and apply threshold
        /// Enable or disable command buttons accordingly
        /// Update the PCPE registry with the selected options as well for current profile info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESDefaultButton_Click(object sender, EventArgs e)
        {
            // Green mode is enabled first, so that the delays and threshold written next apply to
            // an active mode.
            if (IsGreenModeEnabled() == false)
            {
                SetGreenMode(true);
            }
            SetTurnOffAndTurnOnDelays(UIHelper.DEFAULT_SAVING_TURN_OFF_DELAY, UIHelper.DEFAULT_SAVING_TURN_ON_DELAY);
            UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Default);
            // This assignment runs the profile handler, which is not detached and briefly enables
            // buttons and sets stateChanged. EnableDisableButtonsOnScreenLoad and the reset at the
            // end undo both.
            ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Default; //Default 4 seconds
            if (greenModeType == UIHelper.GREEN_MODE_TYPE_ONE || greenModeType > UIHelper.GREEN_MODE_TYPE_TWO)
            {
                ESThresholdComboBox.SelectedIndex = defaultIndexForGreenModeTypeOne;
                // Writes 25 W, the type-one value at index 1. The threshold combo's own handler
                // has already run from the index assignment above.
                SetThresholdValue(greenModeTypeOneThresholdData[defaultIndexForGreenModeTypeOne]);
            }
            else if (greenModeType == UIHelper.GREEN_MODE_TYPE_TWO)
            {
                ESThresholdComboBox.SelectedIndex = defaultIndexForGreenModeTypeTwo;
                // Writes 25 W, the type-two value at index 3.
                SetThresholdValue(greenModeTypeTwoThresholdData[defaultIndexForGreenModeTypeTwo]);
            }
            // If the box was unchecked, CheckedChanged reloads the profile and threshold from the
            // device. Because the defaults have just been written, the reload selects the same
            // default items.
            ESManagementcheckBox.Checked = true;
            ESCustomThresholdLabel.Visible = false;
            ESNumericUpDown.Visible = false;
            EnableDisableButtonsOnScreenLoad();
            // Copies the profile index and the device's delays into the registry. It runs after
            // all device writes so that the stored values are the applied ones.
            UpdateRegistryWithProfileData();
            // Here the post runs synchronously on the UI thread, whereas Apply posts from a new
            // thread; the status is the same string Apply posts for the default profile, "30".
            PostProfileChange(Convert.ToString((int)EnergySavingProfiles.Default + 30));
            stateChanged = false;
        }       
       
        /// <summary>
        /// Apply logic while user selects apply button
        /// depending on profile,energy saving is enabled/disabled, based on profile turn on / turn off delay is set.
        /// Based on threshold either one or two it set the value.
        /// It update command buttons state accordingly 
        /// Apply changes to PCPE registry and logs current profile info under appropriate registry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESApplyButton_Click(object sender, EventArgs e)
        {
            // Opened here, but the registry writes below go through UpdateRegistryWithProfileData,
            // which reopens the key.
            regKey = registryHandler.GetRegKeyHandle("Settings");
            int selectedProfile;
            // Unchecked energy management maps to Disableless regardless of the profile combo, and
            // the switch then only turns green mode off.
            if (ESManagementcheckBox.Checked)
                selectedProfile = ESProfilesComboBox.SelectedIndex;
            else
                selectedProfile = (int)EnergySavingProfiles.Disableless;  
            
            switch (selectedProfile)
            {
                case (int)EnergySavingProfiles.Default:
                    // Each preset case enables green mode if it is off, then writes that profile's
                    // delay pair from UIHelper.
                    if (IsGreenModeEnabled() == false)
                    {
                        SetGreenMode(true);
                    }
                    SetTurnOffAndTurnOnDelays(UIHelper.DEFAULT_SAVING_TURN_OFF_DELAY, UIHelper.DEFAULT_SAVING_TURN_ON_DELAY);
                    break;
                case (int)EnergySavingProfiles.Max:
                    if (IsGreenModeEnabled() == false)
                    {
                        SetGreenMode(true);
                    }
                    SetTurnOffAndTurnOnDelays(UIHelper.MAXIMUM_SAVING_TURN_OFF_DELAY, UIHelper.MAXIMUM_SAVING_TURN_ON_DELAY);
                    break;
                case (int)EnergySavingProfiles.Min:
                    if (IsGreenModeEnabled() == false)
                    {
                        SetGreenMode(true);
                    }
                    SetTurnOffAndTurnOnDelays(UIHelper.MINIMUM_SAVING_TURN_OFF_DELAY, UIHelper.MINIMUM_SAVING_TURN_ON_DELAY);
                    break;
                case (int)EnergySavingProfiles.Disableless:
                    // Green mode is turned off only if the device reports it on. The delays on the
                    // device are left as they are.
                    if (IsGreenModeEnabled())
                    {
                        SetGreenMode(false);
                    }
                    break;
                case (int)EnergySavingProfiles.Custom:
                    // When validation fails, the message box has already been shown and
                    // validationDone is true. Nothing is applied then: the edit stays pending.
                    ValidateCustomDelayValues();
                    if(validationDone)
                    {
                        validationDone = false;
                        return;
                    }
                    else
                    {
                        if (IsGreenModeEnabled() == false)
                        {
                            SetGreenMode(true);
                        }
                        int turnOffDelay = 0, turnOnDelay = 0;
                        // A typed count is multiplied by 60 when minutes are selected. For
                        // example, "5" in minutes writes 300 seconds, while "5" in seconds writes
                        // 5. Validation has already confirmed that both texts parse.
                        if (ESTurnOffComboBox.SelectedIndex == UIHelper.GREEN_MINUTES_INDEX) //Minutes
                        {
                            turnOffDelay = Convert.ToInt32(ESTurnOffRichTextBox.Text) * UIHelper.SIXTY_SECONDS;
                        }
                        else
                        {
                            turnOffDelay = Convert.ToInt32(ESTurnOffRichTextBox.Text);
                        }

                        if (ESTurnOnComboBox.SelectedIndex == UIHelper.GREEN_MINUTES_INDEX) //Minutes
                        {
                            turnOnDelay = Convert.ToInt32(ESTurnOnRichTextBox.Text) * UIHelper.SIXTY_SECONDS;
                        }
                        else
                        {
                            turnOnDelay = Convert.ToInt32(ESTurnOnRichTextBox.Text);
                        }


                        SetTurnOffAndTurnOnDelays(turnOffDelay, turnOnDelay);
                    }
                    break;
            }
            // The threshold is written for every profile, including Disableless, based on the
            // current threshold combo selection.
            if (greenModeType == UIHelper.GREEN_MODE_TYPE_ONE || greenModeType > UIHelper.GREEN_MODE_TYPE_TWO) //Type One
            {
                SetThresholdForGreenModeTypeOne();
            }
            else if (greenModeType == UIHelper.GREEN_MODE_TYPE_TWO) //Type Two
            {
                SetThresholdForGreenModeTypeTwo();
            }
            // Buttons go back to their loaded state: Apply and Cancel off, and Default off only
            // when the defaults are shown.
            EnableDisableButtonsOnScreenLoad();
            UpdateRegistryWithProfileData();
            stateChanged = false;


            // The post runs off the UI thread. A new Thread is a foreground thread by default, so
            // a slow post can keep the process alive until it returns. The catch covers only
            // thread creation and start.
            try
            {
                ParameterizedThreadStart pThreadStart = new ParameterizedThreadStart(PostProfileChange);
                Thread postEnergyThread = new Thread(pThreadStart);

                if (ESManagementcheckBox.Checked == false)
                {
                   // Status "34" stands for energy management switched off; the profile combo is
                   // ignored.
                   postEnergyThread.Start(Convert.ToString(34));
                }
                else
                {
                    // The status is the combo index plus 30. For example, index 2 posts "32", and
                    // the Default profile posts "30" as the Default button does.
                    postEnergyThread.Start(Convert.ToString(ESProfilesComboBox.SelectedIndex + 30));
                }
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "Apply button click", ex, ex.Message);
            }
        }

        /// <summary>
        /// Post the Energysaving current profile info to server
        /// </summary>
        private void PostProfileChange(object selectedProfile)
        {
            // The argument is the status string built by the caller; here it is cast back to
            // string for the form body.
            string serverName = String.Empty;
            string urlPostSuffix = String.Empty;
            try
            {
                // A key of its own: Apply runs this on another thread while the page uses regKey.
                RegistryKey regKey = registryHandler.GetRegKeyHandle("WebServices");
                // The server and path suffix come from the "WebServices" key. A missing value
                // gives null, which the empty-string test below rejects.
                serverName = (string)regKey.GetValue("DALDARAWebServer");
                urlPostSuffix = (string)regKey.GetValue("PotStatus");

                regKey = registryHandler.GetRegKeyHandle("Settings");
                // A missing or non-int "Application Data Collection" value makes this cast throw.
                // The catch logs it and nothing is posted.
                int serviceRequest = (int)regKey.GetValue("Application Data Collection");
                // Posts only when collection is set to exactly 1 and both address parts are
                // present. Otherwise the method ends silently.
                if (serviceRequest == 1 && !string.IsNullOrEmpty(serverName) && !string.IsNullOrEmpty(urlPostSuffix))
                {
                    // The body is a single form field, for example "Status=32".
                    string post = "Status=" + (string)selectedProfile;
                    ServiceRequest.PostData(serverName, urlPostSuffix, post);
                }
                    
            }
            catch (Exception e)
            {
                // Every failure is logged and swallowed, so the worker thread started by Apply
                // never ends with an unhandled exception.
                UIHelper.logger.LogError("EnergySavingPanel", "PostProfileChange", e, e.Message);
            }
        }

        /// <summary>
        /// Validate the custom delay values (Turn on and Turn off delay).
        /// Checks numeric or alphabets/symbols, if 0 is entered, if numeric exceeds maximum value and respective messages are shown.
        /// </summary>
        private void ValidateCustomDelayValues()
        {
            try
            {
                // Turn-off is checked before turn-on, and only the first failure is reported. For
                // example, if both are out of range, the user sees the turn-off message and the
                // turn-off box gets focus.
                if (IsNumeric(ESTurnOffRichTextBox.Text) && IsNumeric(ESTurnOnRichTextBox.Text))
                {
                    // The minutes range is 1 to the device maximum divided by 60. For example,
                    // with 600 seconds, "0" or "11" fails and "10" passes.
                    if (ESTurnOffComboBox.SelectedIndex == UIHelper.GREEN_MINUTES_INDEX && ((Convert.ToInt32(ESTurnOffRichTextBox.Text) < 1) || (Convert.ToInt32(ESTurnOffRichTextBox.Text) > GetMaxSupportedTurnOffDelayValue() / UIHelper.SIXTY_SECONDS)))
                    {
                        MessageBoxAfterValidation(UIHelper.GREEN_MINUTES_INDEX, UIHelper.GREEN_TURN_OFF_VALIDATION);
                        return;
                    }
                    else if (UIHelper.GREEN_SECONDS_INDEX == ESTurnOffComboBox.SelectedIndex && ((Convert.ToInt32(ESTurnOffRichTextBox.Text) < 1) || (Convert.ToInt32(ESTurnOffRichTextBox.Text) > GetMaxSupportedTurnOffDelayValue())))
                    {
                        MessageBoxAfterValidation(UIHelper.GREEN_SECONDS_INDEX, UIHelper.GREEN_TURN_OFF_VALIDATION);
                        return;
                    }
                    else if (ESTurnOnComboBox.SelectedIndex == UIHelper.GREEN_MINUTES_INDEX && ((Convert.ToInt32(ESTurnOnRichTextBox.Text) < 1) || (Convert.ToInt32(ESTurnOnRichTextBox.Text) > GetMaxSupportedTurnOnDelayValue() / UIHelper.SIXTY_SECONDS)))
                    {
                        // Set to false before the message so that MessageBoxAfterValidation
                        // focuses the turn-on box instead of turn-off.
                        turnOffOrTurnOnValidate = false;
                        MessageBoxAfterValidation(UIHelper.GREEN_MINUTES_INDEX, UIHelper.GREEN_TURN_ON_VALIDATION);
                        return;
                    }
                    else if (UIHelper.GREEN_SECONDS_INDEX == ESTurnOnComboBox.SelectedIndex && ((Convert.ToInt32(ESTurnOnRichTextBox.Text) < 1) || (Convert.ToInt32(ESTurnOnRichTextBox.Text) > GetMaxSupportedTurnOnDelayValue())))
                    {
                        turnOffOrTurnOnValidate = false;
                        MessageBoxAfterValidation(UIHelper.GREEN_SECONDS_INDEX, UIHelper.GREEN_TURN_ON_VALIDATION);
                        return;
                    }
                }
                else
                {
                    // At least one text failed to parse. The typed text is limited by MaxLength 5
                    // and has shortcuts disabled, so a non-numeric result comes from letters,
                    // symbols or an empty box.
                    if (!IsNumeric(ESTurnOffRichTextBox.Text))
                    {
                        turnOffOrTurnOnValidate = true;
                        // The unit passed is the combo's current index. An index other than
                        // minutes, including -1 when nothing is selected, uses the seconds
                        // message.
                        MessageBoxAfterValidation(ESTurnOffComboBox.SelectedIndex, UIHelper.GREEN_TURN_OFF_VALIDATION);
                        return;
                    }
                    else if (ESTurnOffComboBox.SelectedIndex == UIHelper.GREEN_MINUTES_INDEX && ((Convert.ToInt32(ESTurnOffRichTextBox.Text) < 1) || (Convert.ToInt32(ESTurnOffRichTextBox.Text) > GetMaxSupportedTurnOffDelayValue() / UIHelper.SIXTY_SECONDS)))
                    {
                        turnOffOrTurnOnValidate = true;
                        MessageBoxAfterValidation(UIHelper.GREEN_MINUTES_INDEX, UIHelper.GREEN_TURN_OFF_VALIDATION);
                    }
                    else if (UIHelper.GREEN_SECONDS_INDEX == ESTurnOffComboBox.SelectedIndex && ((Convert.ToInt32(ESTurnOffRichTextBox.Text) < 1) || (Convert.ToInt32(ESTurnOffRichTextBox.Text) > GetMaxSupportedTurnOffDelayValue())))
                    {
                        turnOffOrTurnOnValidate = true;
                        MessageBoxAfterValidation(UIHelper.GREEN_SECONDS_INDEX, UIHelper.GREEN_TURN_OFF_VALIDATION);
                    }
                    else
                    {
                        // Reached only when turn-off parses and is in range, so the failing value
                        // must be the turn-on text.
                        turnOffOrTurnOnValidate = false;
                        MessageBoxAfterValidation(ESTurnOnComboBox.SelectedIndex, UIHelper.GREEN_TURN_ON_VALIDATION);
                    }
                    // This return skips the stateChanged reset below. Only a fully passing
                    // validation, or one that threw and was logged, clears the flag here.
                    return;
                }
            }
            catch (ArgumentOutOfRangeException exp)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "ValidateCustomDelayValues", exp, exp.Message);
            }
            catch (ArgumentException exp)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "ValidateCustomDelayValues", exp, exp.Message);
            }
            catch (OverflowException overflowEx)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "ValidateCustomDelayValues", overflowEx, overflowEx.Message);
            }
            catch (FormatException formatEx)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "ValidateCustomDelayValues", formatEx, formatEx.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("EnergySavingPanel", "ValidateCustomDelayValues", ex, ex.Message);
            }
            stateChanged = false;
        }

        /// <summary>
        /// Show messages regarding invalid turn off and turn on delays for both secs and mins with text 
        /// of the invalid value and sets the focus on the corresponding invalid text box 
        /// </summary>
        /// <param name="selectedIndex">Mins if 0, secs if 1</param>
        /// <param name="turnOffOrTurnOnControl">Turn Off if 0, Turn On if 1</param>
        private void MessageBoxAfterValidation(int selectedIndex, int turnOffOrTurnOnControl)
        {
            // Sets validationDone before showing anything. ESApplyButton_Click reads that flag to
            // stop applying.
            string validationMessage = String.Empty;
            string messageToShow = String.Empty;
            validationDone = true;

            int turnOffDelayMins = GetMaxSupportedTurnOffDelayValue();
            int turnOnDelayMins = GetMaxSupportedTurnOnDelayValue();

            // Minutes messages show the limit in whole minutes and seconds messages show it in
            // seconds. For example, a 600-second limit shows 10 or 600.
            if (UIHelper.GREEN_MINUTES_INDEX == selectedIndex)
            {
                validationMessage = ES_resourceManager.GetString("IDS_CONFIG_ES_MINS_DELAY_VALIDATION_MSG");
                if (UIHelper.GREEN_TURN_OFF_VALIDATION == turnOffOrTurnOnControl)
                {
                    messageToShow = String.Format(validationMessage, (GetMaxSupportedTurnOffDelayValue() / UIHelper.SIXTY_SECONDS));
                }
                else if (UIHelper.GREEN_TURN_ON_VALIDATION == turnOffOrTurnOnControl)
                {
                    messageToShow = String.Format(validationMessage, (GetMaxSupportedTurnOnDelayValue() / UIHelper.SIXTY_SECONDS));   
                }
            }
            else
            {
                validationMessage = ES_resourceManager.GetString("IDS_CONFIG_ES_SECS_DELAY_VALIDATION_MSG");
                if (UIHelper.GREEN_TURN_OFF_VALIDATION == turnOffOrTurnOnControl)
                {
                    messageToShow = String.Format(validationMessage, GetMaxSupportedTurnOffDelayValue());
                }
                else if (UIHelper.GREEN_TURN_ON_VALIDATION == turnOffOrTurnOnControl)
                {
                    messageToShow = String.Format(validationMessage, GetMaxSupportedTurnOnDelayValue());
                }
            }

            // The box has only an OK button. The focus step moves the caret to the rejected text
            // box with its text selected, so the user can retype immediately.
            DialogResult validationResult = MessageBox.Show(messageToShow, (ES_resourceManager.GetString("APPLICATION_WINDOW_NAME")), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (DialogResult.OK == validationResult) //Set focus on the text box if the value goes beyond the limit
            {
                if (turnOffOrTurnOnValidate)
                {
                    ESTurnOffRichTextBox.SelectAll();
                    ESTurnOffRichTextBox.Focus();
                }
                else
                {
                    // Reset to true so that the next validation starts by assuming a turn-off
                    // failure, which the numeric branch relies on.
                    turnOffOrTurnOnValidate = true;
                    ESTurnOnRichTextBox.SelectAll();
                    ESTurnOnRichTextBox.Focus();
                }                
            }
        }

        /// <summary>
        /// Check whether the value entered is numeric or alphabets/symbols
        /// </summary>
        /// <param name="theValue">Value to be checked</param>
        /// <returns>True if numeric, false if alphabets/symbols</returns>
        private bool IsNumeric(string theValue)
        {
            // Convert.ToInt32 throws for an empty string, non-digits or a value beyond the int
            // range, and each of these returns false. A null string converts to 0, which counts as
            // numeric.
            try
            {
                int i = Convert.ToInt32(theValue);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets threshold for green mode type one UPS's 
        /// </summary>
        private void SetThresholdForGreenModeTypeOne()
        {
            // The combo index chooses the preset, and the same constant indexes the data array.
            // Any index outside the three presets, including the custom item at 3, writes the
            // spinner value.
            switch (ESThresholdComboBox.SelectedIndex)
            {
                case UIHelper.GREEN_ONE_THRESHOLD_10_INDEX: //Default
                    SetThresholdValue(greenModeTypeOneThresholdData[UIHelper.GREEN_ONE_THRESHOLD_10_INDEX]); //10
                    break;

                case UIHelper.GREEN_ONE_THRESHOLD_25_INDEX: //Maximum
                    SetThresholdValue(greenModeTypeOneThresholdData[UIHelper.GREEN_ONE_THRESHOLD_25_INDEX]); //25
                    break;

                case UIHelper.GREEN_ONE_THRESHOLD_60_INDEX: //Minimum
                    SetThresholdValue(greenModeTypeOneThresholdData[UIHelper.GREEN_ONE_THRESHOLD_60_INDEX]); //60
                    break;

                default: //Custom
                    SetThresholdValue((int)ESNumericUpDown.Value);
                    break;
            }
        }

        /// <summary>
        /// Sets threshold for green mode type two UPS's 
        /// </summary>
        private void SetThresholdForGreenModeTypeTwo()
        {
            
            // Same mapping for the seven type-two presets; the custom item at index 7 and any
            // other index write the spinner value.
            switch (ESThresholdComboBox.SelectedIndex)
            {
                case UIHelper.GREEN_TWO_THRESHOLD_10_INDEX: //Default                    
                    SetThresholdValue(greenModeTypeTwoThresholdData[UIHelper.GREEN_TWO_THRESHOLD_10_INDEX]); //10
                    break;

                case UIHelper.GREEN_TWO_THRESHOLD_15_INDEX: //Maximum                    
                    SetThresholdValue(greenModeTypeTwoThresholdData[UIHelper.GREEN_TWO_THRESHOLD_15_INDEX]); //15
                    break;

                case UIHelper.GREEN_TWO_THRESHOLD_20_INDEX:                     
                    SetThresholdValue(greenModeTypeTwoThresholdData[UIHelper.GREEN_TWO_THRESHOLD_20_INDEX]); //20
                    break;

                case UIHelper.GREEN_TWO_THRESHOLD_25_INDEX:                     
                    SetThresholdValue(greenModeTypeTwoThresholdData[UIHelper.GREEN_TWO_THRESHOLD_25_INDEX]); //25
                    break;

                case UIHelper.GREEN_TWO_THRESHOLD_30_INDEX:                    
                    SetThresholdValue(greenModeTypeTwoThresholdData[UIHelper.GREEN_TWO_THRESHOLD_30_INDEX]); //30
                    break;

                case UIHelper.GREEN_TWO_THRESHOLD_40_INDEX:                                        
                    SetThresholdValue(greenModeTypeTwoThresholdData[UIHelper.GREEN_TWO_THRESHOLD_40_INDEX]); //40
                    break;

                case UIHelper.GREEN_TWO_THRESHOLD_50_INDEX:                     
                    SetThresholdValue(greenModeTypeTwoThresholdData[UIHelper.GREEN_TWO_THRESHOLD_50_INDEX]);  //50
                    break;

                default: //Custom                    
                    SetThresholdValue((int)ESNumericUpDown.Value);
                    break;
            }
        }

        /// <summary>
        /// Based on profile , green mode turn on and turn off delay time will be updated
        /// </summary>
        /// <param name="profile"></param>
        private void UpdateDelayTimeBasedOnProfile(int profile)
        {
            // Both strings have one placeholder that takes the number, so the labels read as, for
            // example, 4 in seconds or 20 in minutes, in the current language.
            string SecsWord = ES_resourceManager.GetString("IDS_ES_SECS");
            string MinsWord  = ES_resourceManager.GetString("IDS_ES_MINS");
            switch (profile)
            {
                case ((int)EnergySavingProfiles.Default):
                    // Default shows 4 seconds for both turn-off and turn-on.
                    ESTurnOffDurationLabel.Text = string.Format(SecsWord, 4);
                    ESTurnOnDurationLabel.Text = string.Format(SecsWord, 4);
                    // setControlsVisible(true) also shows the unit combos and duration labels, so
                    // the two calls after it must follow to hide the custom inputs again.
                    setControlsVisible(true);
                    setComboBoxVisibility(false);
                    setTextControlVisibility(true);
                    break;
                case ((int)EnergySavingProfiles.Max):
                    // Max shows turn-off after 4 seconds and turn-on after 20 minutes. Min, below,
                    // reverses them.
                    ESTurnOffDurationLabel.Text = string.Format(SecsWord, 4);
                    ESTurnOnDurationLabel.Text = string.Format(MinsWord, 20);
                    setControlsVisible(true);
                    setComboBoxVisibility(false);
                    setTextControlVisibility(true);
                    break;
                case ((int)EnergySavingProfiles.Min):
                    ESTurnOffDurationLabel.Text = string.Format(MinsWord, 20);
                    ESTurnOnDurationLabel.Text = string.Format(SecsWord, 4);
                    setControlsVisible(true);
                    setComboBoxVisibility(false);
                    setTextControlVisibility(true);
                    break;
                // Hides the whole profile and threshold area and shows the no-saving group box.
                // The labels' text is left as it was.
                case ((int)EnergySavingProfiles.Disableless):
                    setControlsVisible(false);
                    break;
                case ((int)EnergySavingProfiles.Custom):
                    // Both unit combos start on minutes. Their handlers are attached at this point
                    // unless a caller has detached them, so a change here can mark the page as
                    // changed.
                    ESTurnOffComboBox.SelectedIndex = UIHelper.GREEN_MINUTES_INDEX;
                    ESTurnOnComboBox.SelectedIndex = UIHelper.GREEN_MINUTES_INDEX;
                    setControlsVisible(true);
                    setTextControlVisibility(false);
                    setComboBoxVisibility(true);
                    break;
            }
        }

        /// <summary>
        /// This method cancel all unsaved changes, and applies values with UPS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESCancelButton_Click(object sender, EventArgs e)
        {
            if (IsGreenModeEnabled())
            {
                // Re-reads the device and selects the matching profile, like
                // ProfileSettingOnScreenLoad but without detaching the profile handler. Any
                // stateChanged that handler sets is cleared at the end.
                int TurnOnDelay   = this.GetTurnOnDelay();
                int TurnOffDelay  = this.GetTurnOffDelay();
                if (UIHelper.DEFAULT_SAVING_TURN_ON_DELAY == TurnOnDelay && UIHelper.DEFAULT_SAVING_TURN_OFF_DELAY == TurnOffDelay)
                {
                    ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Default; 
                    UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Default);
                }
                else if (UIHelper.MAXIMUM_SAVING_TURN_ON_DELAY == TurnOnDelay && UIHelper.MAXIMUM_SAVING_TURN_OFF_DELAY == TurnOffDelay)
                {
                    ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Max; 
                    UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Max);
                }
                else if (UIHelper.MINIMUM_SAVING_TURN_ON_DELAY == TurnOnDelay && UIHelper.MINIMUM_SAVING_TURN_OFF_DELAY == TurnOffDelay)
                {
                    ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Min; 
                    UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Min);
                }
                else
                {
                    ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Custom; 
                    UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Custom);
                    UpdateCustomDealyValues(TurnOffDelay, TurnOnDelay);
                }
                // Runs CheckedChanged only if the box was unchecked. That handler reloads from the
                // device, so it selects the same profile.
                ESManagementcheckBox.Checked = true;
            }
            else
            {
                ESManagementcheckBox.Checked = false;
            }
            // The threshold is restored from the device using the green-mode type read at the last
            // threshold load.
            if (greenModeType == UIHelper.GREEN_MODE_TYPE_ONE || greenModeType > UIHelper.GREEN_MODE_TYPE_TWO) //Type One
            {
                UpdateThresholdForGreenModeTypeOne();
            }
            else if (greenModeType == UIHelper.GREEN_MODE_TYPE_TWO) //Type Two
            {
                UpdateThresholdForGreenModeTypeTwo();
            }
            // Leaves Apply and Cancel disabled, because the page again matches the device.
            EnableDisableButtonsOnScreenLoad();
            stateChanged = false;
        }
        /// <summary>
        /// If the state change is happened (with apply press) based on the profile it updates GUI controls including the bottom text controls
        /// It updates the registry with selected profile and turn off/on delay. 
        /// </summary>
        private void UpdateRegistryWithProfileData()
        {
            regKey = registryHandler.GetRegKeyHandle("Settings");
            // The profile index is stored so that UpdateUIOnGreenModeToggleFromUPS can later tell
            // presets apart even when two profiles cannot be told apart from the delays alone.
            if ((int)EnergySavingProfiles.Disableless != ESProfilesComboBox.SelectedIndex)
            {
                UIHelper.logger.LogInformation("EnergySavingsPanel", "UpdateRegistryWithprofileData", "Setting profile  value:" + ESProfilesComboBox.SelectedIndex.ToString());
                registryHandler.SetRegKeyValue("PreviousProfileInfo", ESProfilesComboBox.SelectedIndex, regKey);
            }
            UIHelper.logger.LogInformation("EnergySavingsPanel", "UpdateRegistryWithprofileData", "Set TurnOff Delay With value:" + GetTurnOffDelay().ToString());
            // The delays stored are read back from the device, not from the text boxes, so the
            // registry holds what the device accepted.
            registryHandler.SetRegKeyValue("UPSOutletsTurnOffDelay", GetTurnOffDelay(), regKey);
            UIHelper.logger.LogInformation("EnergySavingsPanel", "UpdateRegistryWithprofileData", "Set TurnOff Delay With value:" + GetTurnOnDelay().ToString());
            registryHandler.SetRegKeyValue("UPSOutletsTurnOnDelay", GetTurnOnDelay(), regKey);
        }

        /// <summary>
        /// Enable/disable default, apply and cancel buttons
        /// </summary>
        /// <param name="defaultSatus"></param>
        /// <param name="applyStatus"></param>
        /// <param name="cancelStatus"></param>
        private void EnableDisableButtons(bool defaultSatus, bool applyStatus, bool cancelStatus)
        {
            // Parameters follow the buttons' left-to-right order on the panel: Default, Apply,
            // Cancel.
            this.ESDefaultButton.Enabled = defaultSatus;
            this.ESApplyButton.Enabled = applyStatus;
            this.ESCancelButton.Enabled = cancelStatus;
        }

        /// <summary>
        /// This methods returns true if any unsaved changes or false
        /// </summary>
        /// <returns>True or false</returns>
        public bool IsStateChanged()
        {
            // True only between a user edit and the next load, apply, cancel or default action
            // that resets it.
            return stateChanged;
        }

        /// <summary>
        /// This method will be called when user clicks ON_OK button in main frame. It will apply
        /// unsaved changes
        /// </summary>
        public void SaveChanges()
        {
            // Runs the full Apply path with null arguments, which the handler never reads. A
            // failed custom validation shows its message and leaves the changes unsaved.
            ESApplyButton_Click(null, null);
        }

        /// <summary>
        /// This method will be called when user clicks ON_CANCEL button in main frame. It will remove
        /// unsaved changes
        /// </summary>
        public void CancelChanges()
        {
            // Runs the Cancel path, restoring the page from the device and clearing stateChanged.
            ESCancelButton_Click(null, null);
        }
        /// <summary>
        /// Shows or hides the fixed-duration labels used by the three preset profiles.
        /// </summary>
        private void setTextControlVisibility(bool status)
        {
            ESTurnOffDurationLabel.Visible = status;
            ESTurnOnDurationLabel.Visible = status;
        }

        /// <summary>
        /// Shows or hides both custom delay text boxes and their unit combos together. The Custom
        /// profile turns them on and the presets turn them off.
        /// </summary>
        private void setComboBoxVisibility(bool status)
        {
            ESTurnOffRichTextBox.Visible = status;
            ESTurnOnRichTextBox.Visible = status;
            ESTurnOffComboBox.Visible = status;
            ESTurnOnComboBox.Visible = status;
        }

        /// <summary>
        /// Covers the profile and threshold areas, but not the custom text boxes. Those stay hidden
        /// inside the power-schemes group box whenever it is hidden.
        /// </summary>
        private void setControlsVisible(bool status)
        {
            ESPowerSchemesLabel.Visible = status;
            ESTurnOffDurationLabel.Visible = status;
            ESTurnOnDurationLabel.Visible = status;
            ESTurnOffComboBox.Visible = status;
            ESTurnOnComboBox.Visible = status;
            ESThresholdGroupBox.Visible = status;
            ESTurnOnLabel.Visible = status;
            ESTurnOffLabel.Visible = status;
            ESTurnOffPictureBox.Visible = status;
            ESTurnOnPictureBox.Visible = status;
            ESTurnOnDevicesNowPictureBox.Visible = status;
            ESTurnOnDevicesBbutton.Visible = status;
            ESProfilesComboBox.Visible = status;
            ESPowerSchemesGroupBox.Visible = status;
            ESTurnOnOffMsgLabel.Visible = status;
            // The no-saving box is always the opposite of everything else. The designer last adds
            // it to the panel itself, so it can show while the power-schemes group box is hidden.
            if (status)
                ESNoSavingGroupBox.Visible = false;
            else
                ESNoSavingGroupBox.Visible = true;
        }

        /// <summary>
        /// It disables / enable default, apply and cancel buttons based on profile, threshold options and green mode type
        /// </summary>
        private void EnableDisableButtonsOnSlectedIndexChanged()
        {
            // After an edit, Apply and Cancel are always enabled. Default is disabled only when
            // the edited page still shows the default profile and the 25 W default threshold (and,
            // for type one, the box is checked).
            if (UIHelper.GREEN_MODE_TYPE_ONE == greenModeType || greenModeType > UIHelper.GREEN_MODE_TYPE_TWO) //Type One
            {
                if (ESManagementcheckBox.Checked)
                {
                    if ((int)EnergySavingProfiles.Default == ESProfilesComboBox.SelectedIndex && defaultIndexForGreenModeTypeOne == ESThresholdComboBox.SelectedIndex)
                    {
                        EnableDisableButtons(false, true, true); //Only Default diabled
                    }
                    else
                    {
                        EnableDisableButtons(true, true, true); //All three enabled
                    }
                }
                else
                {
                    EnableDisableButtons(true, true, true); //All three enabled
                }
            }
            else if (UIHelper.GREEN_MODE_TYPE_TWO == greenModeType)
            {
                if ((int)EnergySavingProfiles.Default == ESProfilesComboBox.SelectedIndex && defaultIndexForGreenModeTypeTwo == ESThresholdComboBox.SelectedIndex)
                {
                    EnableDisableButtons(false, true, true); //Only Default diabled
                }
                else
                {
                    EnableDisableButtons(true, true, true); //All three enabled
                }
            }
        }

        /// <summary>
        /// It updates the green mode turn on and turn off time , disable/enable buttons and sets state change flag (parameter for apply action)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESProfilesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Custom fills the inputs from the device's current delays, not from any value typed
            // earlier. UpdateCustomDealyValues then replaces the minutes units that
            // UpdateDelayTimeBasedOnProfile just set.
            UpdateDelayTimeBasedOnProfile(ESProfilesComboBox.SelectedIndex);
            if ((int)EnergySavingProfiles.Custom == ESProfilesComboBox.SelectedIndex)
                UpdateCustomDealyValues(GetTurnOffDelay(), GetTurnOnDelay());
            EnableDisableButtonsOnSlectedIndexChanged();
            stateChanged = true;
        }

        /// <summary>
        /// It updates the disable/enable buttons, display help UI elements and sets state change flag (parameter for apply action)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESThresholdComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The custom item is the last one, so selecting it shows the spinner row and moves the
            // help row below it. Any preset hides the row and moves help back up.
            if (UIHelper.GREEN_MODE_TYPE_ONE == greenModeType || greenModeType > UIHelper.GREEN_MODE_TYPE_TWO) //Type One
            {
                if (UIHelper.GREEN_ONE_CUSTOM_INDEX == ESThresholdComboBox.SelectedIndex) //Custom selection - Last item
                {
                    PositionHelpUIElementsBelow();
                    EnableDisableCustomThresholdUIElements(true);
                }
                else
                {
                    PositionHelpUIElementsAbove();
                    EnableDisableCustomThresholdUIElements(false);
                }
            }
            else if (greenModeType == UIHelper.GREEN_MODE_TYPE_TWO) //Type Two
            {
                if (UIHelper.GREEN_TWO_CUSTOM_INDEX == ESThresholdComboBox.SelectedIndex) //Custom selection - Last item
                {
                    PositionHelpUIElementsBelow();
                    EnableDisableCustomThresholdUIElements(true);
                }
                else
                {
                    PositionHelpUIElementsAbove();
                    EnableDisableCustomThresholdUIElements(false);
                }
            }
            // Button states are recomputed with the new threshold index before the change is
            // flagged.
            EnableDisableButtonsOnSlectedIndexChanged();
            stateChanged = true;
        }

        /// <summary>
        /// It launches the online help (PID registarion)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the base key rather than "Settings" to find the install folder.
            RegistryHandler regHandler = RegistryHandler.GetRegistryHandlerInstance();
            RegistryKey regKey = regHandler.GetBaseRegKeyHandle();
            string installPathVal = (string)regHandler.GetRegKeyValue("InstallPath", regKey);
            // The file name is appended with no separator, so the stored InstallPath must already
            // end in one. Help.ShowHelp then opens the named topic in that compiled help file.
            string path = installPathVal + "DALDARA PCPE.chm";
            Help.ShowHelp(this, path, "PC_PE_123.html");
        }
        
        /// <summary>
        ///  On button clcik event it get AC present status, device presnet , turn on delay (already set) instead of sending command with 0 value it queues it to 1
        ///  queuing delay to 1 is loaded into Hardware, immidiately after that original turn on delay set as host turn on delay
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESTurnOnDevicesBbutton_Click(object sender, EventArgs e)
        {
            // Refuses with the on-battery message when AC is absent. AC is checked again after the
            // confirmation, because it can change while the dialog is open.
            if (MainFrame.GetUIControlObject().MGDIsACPresent())
            {
                DialogResult userInput = System.Windows.Forms.DialogResult.Cancel;
                userInput = MessageBox.Show(ES_resourceManager.GetString("IDS_ES_TURN_ON_DEVICES_NOW_MSG"), ES_resourceManager.GetString("APPLICATION_WINDOW_NAME"), MessageBoxButtons.OKCancel);
                if (userInput == System.Windows.Forms.DialogResult.OK)
                {
                    // Without communication with the device, only the no-comms warning is shown.
                    if (MainFrame.GetUIControlObject().MGDIsDevicePresent())
                    {
                        if (MainFrame.GetUIControlObject().MGDIsACPresent())
                        {
                            // The configured delay is read first so that it can be written back.
                            // The device is given the immediate delay, then the original, in that
                            // order.
                            int turnOnDelay = MainFrame.GetUIControlObject().MGDGetGreenModeTurnOnDelay();
                            MainFrame.GetUIControlObject().MGDSetGreenModeTurnOnDelay(UIHelper.TURN_ON_DEVICES_IMMEDIATELY_DELAY);  
                            MainFrame.GetUIControlObject().MGDSetGreenModeTurnOnDelay(turnOnDelay);
                        }
                        else
                        {
                            MessageBox.Show(ES_resourceManager.GetString("IDS_TURN_ON_MSG_BOX_ON_BATTERY"), ES_resourceManager.GetString("APPLICATION_WINDOW_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Warning);                       
                        }
                    }
                    else
                    {                         
                        MessageBox.Show(ES_resourceManager.GetString("IDS_STATUSPANEL_NOCOMMS"), ES_resourceManager.GetString("APPLICATION_WINDOW_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Warning);                       
                    }
                }
            }
            else
            {
                MessageBox.Show(ES_resourceManager.GetString("IDS_TURN_ON_MSG_BOX_ON_BATTERY"), ES_resourceManager.GetString("APPLICATION_WINDOW_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Warning);                
            }
        }

        /// <summary>
        /// Event when user enters numeric value in numeric up and down control
        /// It updates the disable/enable buttons and state change flag (parameter for apply action)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Fires for spinner changes and also for programmatic Value changes, such as the range
            // clamp in UpdateUI. Load paths clear stateChanged afterwards.
            EnableDisableButtons(true, true, true);
            stateChanged = true;
        }

        /// <summary>
        /// Event when user enters key pressed turn off rich text box
        /// It updates the disable/enable buttons and state change flag (parameter for apply action)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESTurnOffRichTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Fires for any key press that reaches the box, including non-digits, which validation
            // rejects later. The designer disables shortcuts, so a pasted value does not bypass
            // this.
            EnableDisableButtons(true, true, true);
            stateChanged = true;
        }

        /// <summary>
        /// Event when user enters key pressed turn on rich text box
        /// It updates the disable/enable buttons and state change flag (parameter for apply action)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESTurnOnRichTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same as the turn-off box. Any key press counts as an edit, even one that leaves the
            // text unchanged.
            EnableDisableButtons(true, true, true);
            stateChanged = true;
        }

        /// <summary>
        /// Event when user changes selection in turn off combo box
        /// It updates the disable/enable buttons  and state change flag (parameter for apply action)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESTurnOffComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching the unit counts as an edit, because the same typed number then means a
            // different number of seconds.
            EnableDisableButtons(true, true, true);
            stateChanged = true;
        }

        /// <summary>
        /// Event when user changes selection in turn on combo box
        /// It updates the disable/enable buttons  and state change flag (parameter for apply action)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESTurnOnComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turn-on counterpart: changing minutes to seconds turns, for example, "5" from 300
            // seconds into 5.
            EnableDisableButtons(true, true, true);
            stateChanged = true;
        }
        /// <summary>
        /// This UI update only applicable for checkbox of green mode checknig from UPC or any other newer release
        /// i.e. older release won't have this feature. Profile retrieved from registry is important to set UI regarding profile
        /// </summary>
        internal void UpdateUIOnGreenModeToggleFromUPS()
        {
            // The profile comes from the registry value written by UpdateRegistryWithProfileData,
            // not from the device delays. Both Max and Min, for example, are restored exactly as
            // they were last applied.
            if (IsGreenModeEnabled())
            {
                regKey = registryHandler.GetRegKeyHandle("Settings");
                object profileInfo = registryHandler.GetRegKeyValue("PreviousProfileInfo", regKey);
                // The value must be an int. A value outside the four profile cases selects nothing
                // and leaves the combo as it was.
                switch ((int)profileInfo)
                {
                    case (int)EnergySavingProfiles.Default:
                        ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Default;
                        UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Default);
                        break;
                    case (int)EnergySavingProfiles.Max:
                        ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Max;
                        UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Max);
                        break;
                    case (int)EnergySavingProfiles.Min:
                        ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Min;
                        UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Min);
                        break;
                    case (int)EnergySavingProfiles.Custom:
                        // Custom uses the delays stored in the registry, which
                        // UpdateRegistryWithProfileData last read back from the device.
                        object OffDelay = registryHandler.GetRegKeyValue("UPSOutletsTurnOffDelay", regKey);
                        object OnDelay = registryHandler.GetRegKeyValue("UPSOutletsTurnOnDelay", regKey);

                        ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Custom;
                        UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Custom);
                        UpdateCustomDealyValues((int)OffDelay, (int)OnDelay);
                        break;
                }
                // If the box was unchecked, this runs CheckedChanged, which re-derives the profile
                // from the device's current delays and reloads the threshold.
                ESManagementcheckBox.Checked = true;
            }
            else
            {
                ESManagementcheckBox.Checked = false;
                UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Disableless);
            }
            EnableDisableButtonsOnScreenLoad();
            stateChanged = false;
            // Runs last because the earlier steps can re-enable the buttons, so non-admin users
            // end with every control disabled.
            DisableControlsForNonAdmin();
        }
        
        /// <summary>
        ///It sets profile, turn off, turn on delay and threshold 
        ///when EM checkbox is checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ESManagementcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box shows the controls before reloading, because
            // LoadProfileThresholdOnEnergyMgtChecked's selections then update visible controls.
            // Unchecking switches to the no-saving view.
            if (ESManagementcheckBox.Checked)
            {
                setControlsVisible(true);
                LoadProfileThresholdOnEnergyMgtChecked();
            }
            else
            {
                UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Disableless);
            }
            EnableDisableButtonsOnSlectedIndexChanged();
            stateChanged = true;

            // When the checkbox again matches the device's green mode, there is nothing to apply.
            // For example, if green mode is on and the user unchecks, Apply stays enabled;
            // re-checking disables it and clears stateChanged.
            if ((IsGreenModeEnabled() && ESManagementcheckBox.Checked) ||
                (IsGreenModeEnabled() == false && (ESManagementcheckBox.Checked == false)))
            {
                ESApplyButton.Enabled = false;
                ESCancelButton.Enabled = false;
                stateChanged = false;
            }
        }

        /// <summary>
        /// It sets the profile comboboxm and turn off, turn on delay with correct combo box index
        /// it also sets the threshold value.
        /// </summary>
        private void LoadProfileThresholdOnEnergyMgtChecked()
        {
            // The same preset matching as the screen load, using the device's delays. The profile
            // handler is attached here, so each selection also runs it.
            int TurnOnDelay = this.GetTurnOnDelay();
            int TurnOffDelay = this.GetTurnOffDelay();
            UIHelper.logger.LogInformation("EnergySavingPanel", "ProfileSettingOnScreenLoad", "Turn off dealy value-->" + TurnOffDelay +
                                                    "Turn on dealy value-->" + TurnOnDelay);
            if (UIHelper.DEFAULT_SAVING_TURN_ON_DELAY == TurnOnDelay && UIHelper.DEFAULT_SAVING_TURN_OFF_DELAY == TurnOffDelay)
            {
                ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Default;
                UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Default);
            }
            else if (UIHelper.MAXIMUM_SAVING_TURN_ON_DELAY == TurnOnDelay && UIHelper.MAXIMUM_SAVING_TURN_OFF_DELAY == TurnOffDelay)
            {
                ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Max;
                UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Max);
            }
            else if (UIHelper.MINIMUM_SAVING_TURN_ON_DELAY == TurnOnDelay && UIHelper.MINIMUM_SAVING_TURN_OFF_DELAY == TurnOffDelay)
            {
                ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Min;
                UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Min);            }
            else
            {
                ESProfilesComboBox.SelectedIndex = (int)EnergySavingProfiles.Custom;
                UpdateDelayTimeBasedOnProfile((int)EnergySavingProfiles.Custom);
                UpdateCustomDealyValues(TurnOffDelay, TurnOnDelay);
            }
            // The threshold is reloaded too, which also re-reads the green-mode type and rebuilds
            // the threshold combo.
            ThresholdSettingOnScreenLoad();
        }
    }
}
