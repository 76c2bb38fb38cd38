/*
 * Lets the user pick upper and lower voltage limits from two drop-downs and hands the choice to
 * the shared PowerChuteData object. VSUpdateUI fills the static labels from the resource manager
 * given through SetResourceManagerHandle and locks the inputs for non-administrators.
 * RefreshVoltageData builds the introductory message, and UpdateWithVoltageData fills both lists
 * from the stored parameters and resets the buttons. Any selection change enables Apply and Cancel
 * and marks the panel dirty: Apply parses the chosen items back to numbers and stores them, while
 * Cancel reloads the lists. SaveChanges and CancelChanges let the host settle pending changes
 * before leaving the tab.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using UIControl;

namespace PowerChuteCS {

    public partial class VoltagePanel : UserControl {
        /// <summary>
        /// Shared data source, set by RefreshVoltageData or UpdateWithVoltageData; the Apply
        /// handler needs it to be set before it runs.
        /// </summary>
        private PowerChuteData PowerChuteDataObj = null;
        /// <summary>
        /// Last parameters read from PowerChuteData; they supply the list ranges, the current
        /// selections and the numbers in the intro message.
        /// </summary>
        private MGD_Voltage_Params voltage_params = null;
        /// <summary>
        /// Must be set through SetResourceManagerHandle before RefreshVoltageData or
        /// UpdateWithVoltageData run, since both call it without a null check.
        /// </summary>
        private ResourceManager voltage_resourceManager;
        /// <summary>
        /// True after the user changes either drop-down and before Apply or Cancel; the host reads
        /// it through IsStateChanged.
        /// </summary>
        bool stateChanged = false;

        public VoltagePanel() {
            InitializeComponent();
        }

        public void SetResourceManagerHandle(ResourceManager m_resourceManager) {
            this.voltage_resourceManager = m_resourceManager;
        }

        //Purpose : Method to initialize the UI controls with strings
        public void VSUpdateUI() {
            // Without a resource manager the labels keep their current text, but the administrator
            // check below still runs.
            if (voltage_resourceManager != null) {
                try {
                    UIHelper.logger.LogInformation("VoltagePanel", "VSUpdateUI", "Updating the UI elements with strings fetched from resource file");
                    VSBattWillInterveneTextBox.Text = voltage_resourceManager.GetString("IDS_CONFIG_VOLTAGE_SWITCHBATT");
                    VSAboveTextBox.Text = voltage_resourceManager.GetString("IDS_CONFIG_VOLTAGE_IFABOVE");
                    VSBelowTextBox.Text = voltage_resourceManager.GetString("IDS_CONFIG_VOLTAGE_IFBELOW");
                    VSBelowMsgTextBox.Text = voltage_resourceManager.GetString("IDS_CONFIG_VOLTAGE_TIPTEXT1");
                    VSApplyButton.Text = voltage_resourceManager.GetString("IDS_BUTTON_APPLY");
                    VSCancelButton.Text = voltage_resourceManager.GetString("IDS_BUTTON_CANCEL");
                    UIHelper.logger.LogInformation("VoltagePanel", "VSUpdateUI", "Updating the UI elements with strings is done.");
                } catch (ArgumentNullException e) {
                    UIHelper.logger.LogError("VoltagePanel", "VSUpdateUI", e, e.Message);
                } catch (InvalidOperationException e) {
                    UIHelper.logger.LogError("VoltagePanel", "VSUpdateUI", e, e.Message);
                } catch (MissingManifestResourceException e) {
                    UIHelper.logger.LogError("VoltagePanel", "VSUpdateUI", e, e.Message);
                } catch (Exception e) {
                    UIHelper.logger.LogError("VoltagePanel", "VSUpdateUI", e, e.Message);
                }
            } else {
                UIHelper.logger.LogError("VoltagePanel", "VSUpdateUI", null, "voltage_resourceManager is unable to get resource manger handle from PowerChuteForm class");
} //end of (this.voltage_resourceManager != null)
            //Disable all the buttons, if user is not an administrator
            if (!MainFrame.GetUIControlObject().MGDIsAdmin()) {
                // This only disables the controls; nothing in this class re-enables the
                // drop-downs, so for non-administrators they stay locked for the life of the
                // panel.
                VSAboveComboBox.Enabled = false;
                VSBelowComboBox.Enabled = false;
                VSCancelButton.Enabled = false;
                VSApplyButton.Enabled = false;
                VSAboveComboBox.Enabled = false;
            }
        }

        //Purpose : Method will do all process required to get voltage data
        public void RefreshVoltageData() {
            // The parameters are fetched again on every call, so the message reflects the latest
            // values.
            PowerChuteDataObj = PowerChuteData.getInstance();
            voltage_params = PowerChuteDataObj.GetVoltageParameters();
            
            string str_message = null;
            try { 
                // The intro string's placeholders 0 to 3 receive, in this order, the low limit,
                // the high limit, the configured voltage and the input voltage.
                str_message = String.Format(this.voltage_resourceManager.GetString("IDS_CONFIG_VOLTAGE_INTRO"), 
                                            voltage_params.m_low_voltage, voltage_params.m_high_voltage, 
                                            voltage_params.m_config_voltage, voltage_params.m_input_voltage);
            } catch(FormatException e) {
                UIHelper.logger.LogError("VoltagePanel", "VSUpdateUI", e, e.Message);
            } catch(ArgumentNullException e) {
                UIHelper.logger.LogError("VoltagePanel", "VSUpdateUI", e, e.Message);
            }
            // Only format and null-argument failures are caught above; after one of them
            // str_message is still null, so the label ends up empty.
            this.VSMsgTextBox.Text = str_message;
        }
        
        //Purpose : Method will update voltage UI with the voltage data
        public void UpdateWithVoltageData() {
            // Clearing first stops repeated calls, such as one for each Cancel, from appending
            // duplicate entries.
            VSAboveComboBox.Items.Clear();
            VSBelowComboBox.Items.Clear();
            if (PowerChuteDataObj == null) {
                PowerChuteDataObj=PowerChuteData.getInstance();
            }
            try {
                voltage_params = PowerChuteDataObj.GetVoltageParameters();
                String str = this.voltage_resourceManager.GetString("IDS_STATUS_VOLTS");
                // There is one item for each whole volt from the minimum to the maximum inclusive,
                // each formatted through the localized volts pattern; a range of 127 to 140 gives
                // 14 items, with 127 at index 0.
                for (double i = voltage_params.m_min_high_voltage; i <= voltage_params.m_max_high_voltage; ++i) {
                    this.VSAboveComboBox.Items.Add(string.Format(str, i));
                }

                /* find the index to select */
                int index = (int)voltage_params.m_high_voltage - (int)voltage_params.m_min_high_voltage;
                // The index is the current value's offset from the start of the range, both values
                // truncated to int: a minimum of 127 and a current high value of 132 give index 5.
                // A value outside the list falls back to the first item.
                if (index < 0 || index >= this.VSAboveComboBox.Items.Count)
                    this.VSAboveComboBox.SelectedIndex = 0;
                else
                    this.VSAboveComboBox.SelectedIndex = index;

                // The lower list is built the same way from the low-voltage range, with the same
                // fallback to the first item.
                for (double i = voltage_params.m_min_low_voltage; i <= voltage_params.m_max_low_voltage; ++i) {
                    this.VSBelowComboBox.Items.Add(string.Format(str, i));
                }

                /* find the index to select */
                index = (int)voltage_params.m_low_voltage - (int)voltage_params.m_min_low_voltage;
                if (index < 0 || index >= this.VSBelowComboBox.Items.Count) {
                    UIHelper.logger.LogInformation("AboutPanel", "UpdatedWithVoltageData", "Index to be selected value is negative");
                    this.VSBelowComboBox.SelectedIndex = 0;
                }
                else
                    this.VSBelowComboBox.SelectedIndex = index;
            } catch (System.ArgumentOutOfRangeException e) {
                // Either catch keeps whatever items were added before the failure; the buttons and
                // flag below are reset in every case.
                UIHelper.logger.LogError("VoltagePanel", "UpdateWithVoltageData", e, e.Message);
            } catch (Exception e) {
            UIHelper.logger.LogError("VoltagePanel", "UpdateWithVoltageData", e, e.Message);
}

            // Setting SelectedIndex above raises the SelectedIndexChanged handlers, which enable
            // both buttons and set stateChanged. These lines undo that, so a fresh load is not
            // reported as a user change.
            VSApplyButton.Enabled = false;
            VSCancelButton.Enabled = false;
            this.stateChanged = false;
        }
        #region ChangeColorSchemeForAccessibility
        ////Method to change the color scheme based on the accessibility setting
        public void VSSetColorScheme() {
            // In high-contrast mode the labels, buttons and panel take the system window colours;
            // otherwise the white background and dark-blue text are restored. The combo boxes'
            // back colours are not changed in either case.
            if (SystemInformation.HighContrast) {
                VSMsgTextBox.BackColor = SystemColors.Window;
                VSAboveTextBox.BackColor = SystemColors.Window;
                VSBelowTextBox.BackColor = SystemColors.Window;
                VSBattWillInterveneTextBox.BackColor = SystemColors.Window;
                VSBelowMsgTextBox.BackColor = SystemColors.Window;
                VSCancelButton.UseVisualStyleBackColor = true;
                VSApplyButton.UseVisualStyleBackColor = true;
                this.BackColor = SystemColors.Window;

                VSMsgTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
                VSAboveComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
                VSBelowComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
                VSAboveTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
                VSBelowTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
                VSBattWillInterveneTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
                VSBelowMsgTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
                VSCancelButton.ForeColor = System.Drawing.SystemColors.WindowText;
                VSApplyButton.ForeColor = System.Drawing.SystemColors.WindowText;
                VSMsgTextBox.ForeColor = System.Drawing.SystemColors.WindowText;

            } else {
                VSMsgTextBox.BackColor = System.Drawing.Color.White;
                VSAboveTextBox.BackColor = System.Drawing.Color.White;
                VSBelowTextBox.BackColor = System.Drawing.Color.White;
                VSBattWillInterveneTextBox.BackColor = System.Drawing.Color.White;
                VSBelowMsgTextBox.BackColor = System.Drawing.Color.White;
                VSCancelButton.UseVisualStyleBackColor = true;
                VSApplyButton.UseVisualStyleBackColor = true;
                this.BackColor = System.Drawing.Color.White;

                VSMsgTextBox.ForeColor = UIHelper.darkBlue;
                VSAboveComboBox.ForeColor = UIHelper.darkBlue;
                VSBelowComboBox.ForeColor = UIHelper.darkBlue;
                VSAboveTextBox.ForeColor = UIHelper.darkBlue;
                VSBelowTextBox.ForeColor = UIHelper.darkBlue;
                VSBattWillInterveneTextBox.ForeColor = UIHelper.darkBlue;
                VSBelowMsgTextBox.ForeColor = UIHelper.darkBlue;
                VSCancelButton.ForeColor = UIHelper.darkBlue;
                VSApplyButton.ForeColor = UIHelper.darkBlue;
                VSMsgTextBox.ForeColor = UIHelper.darkBlue;
            }
        }
        #endregion

        #region UtilityMethods
        //Purpose : Method to convert String to Double
        private double GetDoubleFromString(String val) {
            // Reads the leading run of decimal digits and stops at the first other character, so
            // only the whole-volt part counts: "132 V" builds 1, 13, 132 and returns 132.0. Null,
            // empty, or a string that starts with a non-digit returns 0.
            double d = 0.0;
            if (!String.IsNullOrEmpty(val)) {
                char[] ch = val.ToCharArray();
                foreach (char c in ch) {
                    if (char.IsDigit(c)) {
                        d = d * 10 + (c - '0');
                    } else {
                        break;
                    }
                }
            }
            return d;
        }
        #endregion

        #region UserActions
        //Purpose : Method to handle ApplyButton Action
        private void VSApplyButton_Click(object sender, System.EventArgs e) {
            // Only m_high_voltage and m_low_voltage are assigned on this object before it is
            // stored.
            MGD_Voltage_Params new_params = new MGD_Voltage_Params();
            String str_above = (String)VSAboveComboBox.SelectedItem;
            String str_below = (String)VSBelowComboBox.SelectedItem;
            // If either list has no selection, nothing is saved and the buttons and flag stay as
            // they are.
            if (str_above == null || str_below == null) {
}             else{  
                // The values come from the displayed text, not the index, so the parse relies on
                // the number leading each formatted item.
                new_params.m_high_voltage = GetDoubleFromString(str_above);
                new_params.m_low_voltage = GetDoubleFromString(str_below);
                // When reached through SaveChanges, this still needs PowerChuteDataObj to have
                // been set by an earlier refresh or update.
                PowerChuteDataObj.SetVoltageParameters(new_params);
                VSApplyButton.Enabled = false;
                VSCancelButton.Enabled = false;
                this.stateChanged = false;
            }
        }

        //Purpose : Method to handle CancelButton Action
        private void VSCancelButton_Click(object sender, System.EventArgs e) {
            // Rebuilds both lists from the stored parameters, which discards the user's unapplied
            // choice and clears the buttons.
            UpdateWithVoltageData();
            stateChanged = false;
        }

        /// <summary>
        /// Any change, including one made by code while loading, enables Apply and Cancel and marks
        /// the panel dirty.
        /// </summary>
        private void VSAboveComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            VSApplyButton.Enabled = true;
            VSCancelButton.Enabled = true;
            stateChanged = true;
        }

        private void VSBelowComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            VSApplyButton.Enabled = true;
            VSCancelButton.Enabled = true;
            stateChanged = true;
        }
        public bool IsStateChanged() {
            return stateChanged;
        }

        //Purpose : Method to set stateChanged attribute - Used to save changes before switching to Tab
        public void SetStateChanged(bool state) {
            stateChanged = state;
        }

        //Purpose : Method to Save Changes, done on UserChanges done to Volatage configuration
        public void SaveChanges() {
            // The handler ignores sender and event arguments, so null is accepted; nothing is
            // saved unless both lists have a selection.
            VSApplyButton_Click(null, null);
        }

        //Purpose : Method to Cancel Current set of Volatage configuration changes
        public void CancelChanges() {
            // Acts the same as pressing Cancel: the lists are reloaded and the dirty flag is
            // cleared.
            VSCancelButton_Click(null, null);
        }
        #endregion
    }
}
