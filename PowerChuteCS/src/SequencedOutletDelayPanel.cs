/*
 * Shows and edits a per-group outlet delay, in whole seconds from 0 to 10, held in the
 * PowerChuteData singleton as a double array where -1 marks a group that isn't present. The host
 * must pass in a ResourceManager with SetResourceManagerHandle, then call SEQUpdateUI for the
 * labels and UpdateWithSEQOutletData to fill both combo boxes; the other handlers use the data
 * object that call stores. Picking a group loads its stored delay, changing the delay enables
 * Apply and Cancel and marks the panel changed, Apply writes the parsed seconds back, Cancel
 * reloads the stored value, and Default stores 5 s for three groups. Setting SelectedIndex in code
 * also fires the delay handler, so every path that does so disables Apply and Cancel afterwards,
 * and all but the group-selection handler also clear stateChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;

namespace PowerChuteCS
{
    /// <summary>
    /// User control hosted by a larger form, which drives it through the public methods below.
    /// </summary>
    public class SequencedOutletDelayPanel : UserControl
    {
        /// <summary>
        /// Assigned only in UpdateWithSEQOutletData; the selection, refresh, Apply, Cancel and
        /// Default handlers dereference it, so that call must run first.
        /// </summary>
        private PowerChuteData PowerChuteDataObj;
        /// <summary>
        /// Delay in seconds treated as the default; because delay item i reads i seconds, it is
        /// also delay index 5, the index the delay handler tests.
        /// </summary>
        private const double default_outlet_delay = 5;
        /// <summary>
        /// Last delay index loaded from the store or applied; UpdateUIOnRefresh compares it with
        /// the stored value to decide whether to reload.
        /// </summary>
        private int prevSEQDelayComboBoxValue;
       
        /// <summary>
        /// Releases the designer container when disposing; base.Dispose then disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region global_variables
        private double[] outlet_settings = new double[4] { -1, -1, -1, -1 };
        /// <summary>
        /// True while every present group holds 5 s; it decides whether the Default button is
        /// enabled.
        /// </summary>
        bool default_settings_flag = true;
        /// <summary>
        /// Set by any delay change, cleared by load, Apply, Cancel, Default and a reloading
        /// refresh; the host reads it through IsStateChanged.
        /// </summary>
        bool stateChanged = false;
        #endregion
        public SequencedOutletDelayPanel()
        {
            InitializeComponent();
        }
        public void SetResourceManagerHandle(ResourceManager m_ResourceManager)
        {
             sequenceOutlet_resourceManager = m_ResourceManager;
        }
        /// <summary>
        /// Source of every localized string here; UpdateWithSEQOutletData reads it outside its try
        /// block, so a null handle makes that call throw.
        /// </summary>
        ResourceManager sequenceOutlet_resourceManager = null;
        
        /// <summary>
        /// Fills the static labels and button captions; a failure part way is logged and leaves the
        /// texts set before it in place.
        /// </summary>
        public void SEQUpdateUI()
        {
             if(sequenceOutlet_resourceManager != null)
             {
                  try
                  {
                       UIHelper.logger.LogInformation("SequenceOutletDelayPanel", "SEQUpdateUI", "Updating the UI elements with strings fetched from resource file");
                       SEQMsgTextBox.Text = sequenceOutlet_resourceManager.GetString("IDS_OUTLETS_TITLE");
                       SEQOutletControlLabel.Text = sequenceOutlet_resourceManager.GetString("IDS_OUTLETS_GB_TITLE");
                       SEQDelayLabel.Text = sequenceOutlet_resourceManager.GetString("IDS_OUTLETS_DELAY");
                       SEQDefaultButton.Text = sequenceOutlet_resourceManager.GetString("IDS_BUTTON_DEFAULT");
                       SEQApplyButton.Text = sequenceOutlet_resourceManager.GetString("IDS_BUTTON_APPLY");
                       SEQCancelButton.Text = sequenceOutlet_resourceManager.GetString("IDS_BUTTON_CANCEL");
                       UIHelper.logger.LogInformation("SequenceOutletDelayPanel", "SEQUpdateUI", "Updating the UI elements with strings is done."); 
                  }
                  catch (ArgumentNullException ae)
                  {
                       UIHelper.logger.LogError("SequenceOutletDelayPanel", "SEQUpdateUI", ae, ae.Message);
                  }
                  catch (InvalidOperationException ie)
                  {
                       UIHelper.logger.LogError("SequenceOutletDelayPanel", "SEQUpdateUI", ie, ie.Message);
                  }
                  catch (MissingManifestResourceException me)
                  {
                       UIHelper.logger.LogError("SequenceOutletDelayPanel", "SEQUpdateUI", me, me.Message);
                  }
                  catch (Exception ex)
                  {
                       UIHelper.logger.LogError("SequenceOutletDelayPanel", "SEQUpdateUI", ex, ex.Message);
                  }
             }
             else
             {
                  UIHelper.logger.LogError("SequenceOutletDelayPanel", "SEQUpdateUI", null, "about_resourceManager is unable to get resource manger handle from PowerChuteForm class");
             }
        }
        
        /// <summary>
        /// Loads the stored delays into the controls and sets the button states; repeated calls
        /// rebuild both lists from scratch.
        /// </summary>
        public void UpdateWithSEQOutletData()
        {
            PowerChuteDataObj = PowerChuteData.getInstance();
            double[] outlet_delay_settings = PowerChuteDataObj.GetSEQOutletDelayData();
            // Clearing drops the designer's placeholder group names and any earlier load, so items
            // are not duplicated.
            SEQOutletControlComboBox.Items.Clear();
            SEQDelayComboBox.Items.Clear();

            string seconds = sequenceOutlet_resourceManager.GetString("IDS_OUTLETS_SECONDS");
            string delay = string.Empty;
            
            try
            {
                // Eleven items for 0 to 10 seconds, so an item's index equals its seconds: index 7
                // is the format string filled with 7.
                for (int i = 0; i <= 10; i++)
                {
                    delay = string.Format(seconds, i);
                    SEQDelayComboBox.Items.Add(delay);
                }
                             
                // Adds a name only for present groups, and only the first three slots have one; a
                // fourth present slot adds nothing.
                for (int i = 0; i < outlet_delay_settings.Length; i++)
                {
                    if (outlet_delay_settings[i] == -1)
                        continue;
                    switch (i + 1)
                    {
                        case 1:
                            SEQOutletControlComboBox.Items.Add(sequenceOutlet_resourceManager.GetString("IDS_OUTLET_1"));
                            break;
                        case 2:
                            SEQOutletControlComboBox.Items.Add(sequenceOutlet_resourceManager.GetString("IDS_OUTLET_2"));
                            break;
                        case 3:
                            SEQOutletControlComboBox.Items.Add(sequenceOutlet_resourceManager.GetString("IDS_OUTLET_3"));
                            break;
                    }
                }
                
                // Fires the group-selection handler, which loads group 0's delay and stores it in
                // prevSEQDelayComboBoxValue.
                SEQOutletControlComboBox.SelectedIndex = 0;
                // Convert.ToInt32 rounds to the nearest integer; -1 clears the selection and
                // anything above 10 throws ArgumentOutOfRangeException, caught below.
                SEQDelayComboBox.SelectedIndex = Convert.ToInt32(outlet_delay_settings[0]);

                // Any present group not at 5 s clears the flag; this loop never sets it back to
                // true.
                for (int i = 0; i < outlet_delay_settings.Length; i++)
                {
                    if (outlet_delay_settings[i] == -1)
                        continue;
                    else
                    {
                        if (outlet_delay_settings[i] != default_outlet_delay)
                        {
                            default_settings_flag = false;
                        }
                    }
                }
            
            }
            catch (ArgumentNullException ae)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "UpdateWithSEQOutletData", ae, ae.Message);
            }
            catch (FormatException fE)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "UpdateWithSEQOutletData", fE, fE.Message);
            }
            catch (ArgumentOutOfRangeException aoe)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "UpdateWithSEQOutletData", aoe, aoe.Message);
            }
            catch (OverflowException oe)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "UpdateWithSEQOutletData", oe, oe.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "UpdateWithSEQOutletData", ex, ex.Message);
            }
               
            // Runs even when the block above threw, so the buttons always end in a known state.
            if (default_settings_flag)
            {
                SEQDefaultButton.Enabled = false;
            }
            else
            {
                SEQDefaultButton.Enabled = true;
            }
            // Setting the delay index above fired the delay handler, which enabled Apply and
            // Cancel; a fresh load has nothing to apply.
            SEQApplyButton.Enabled = false;
            SEQCancelButton.Enabled = false;

            //Set delay controls to disable if user is not admin
            if (MainFrame.GetUIControlObject().MGDIsAdmin() == false)
            {
                SEQOutletControlComboBox.Enabled = false;
                SEQDelayComboBox.Enabled = false;
                SetEnablePropertyToButtons(false, false, false);
                UIHelper.logger.LogInformation("SequencedOutletDelayPanel", "UpdateWithSEQOutletData", "Disabled the controls for non-admin mode");
            }
            // Also undoes the stateChanged the delay handler set during the load.
            stateChanged = false;
        }
        private void SetEnablePropertyToButtons(bool defaultButton, bool applyButton, bool cancelButton)
        {
            SEQDefaultButton.Enabled = defaultButton;
            SEQApplyButton.Enabled = applyButton;
            SEQCancelButton.Enabled = cancelButton;
        }
        /// <summary>
        /// Reads the leading decimal digits and stops at the first other character: "8 seconds"
        /// gives 8, "10 s" gives 10, null, empty or a string starting with a non-digit gives 0. It
        /// relies on the number coming first in the delay item text.
        /// </summary>
        private double GetDoubleFromString(string val)
        {
            double ret = 0;
            if (!string.IsNullOrEmpty(val))
            {
                char[] ch = val.ToCharArray();
                foreach (char c in ch)
                {

                    if (char.IsDigit(c))
                    {
                        ret = ret * 10 + (c - '0');
                    }
                    else
                    {
                        break;
                    }
                }
            }
           return ret;
        }

        /// <summary>
        /// Shows the stored delay for the chosen group and recomputes the Default button; Apply and
        /// Cancel are disabled, but stateChanged keeps the value the delay handler gave it.
        /// </summary>
        public void SEQOutletControlComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            //Update the delay combobox based on the value selected in outlet control combobox
            double[] outlet_delay_settings = PowerChuteDataObj.GetSEQOutletDelayData();

            try
            {
                // The selected index is used directly as the slot in the stored array; -1 or any
                // other index leaves the delay combo unchanged.
                switch (SEQOutletControlComboBox.SelectedIndex)
                {
                    case 0:
                        // The chained assignment stores the same integer index in both the combo
                        // and prevSEQDelayComboBoxValue.
                        SEQDelayComboBox.SelectedIndex = prevSEQDelayComboBoxValue = Convert.ToInt32(outlet_delay_settings[0]);
                        break;
                    case 1:
                        SEQDelayComboBox.SelectedIndex = prevSEQDelayComboBoxValue = Convert.ToInt32(outlet_delay_settings[1]);
                        break;
                    case 2:
                        SEQDelayComboBox.SelectedIndex = prevSEQDelayComboBoxValue = Convert.ToInt32(outlet_delay_settings[2]);
                        break;
                }
            }
            catch (ArgumentOutOfRangeException aoe)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "SEQOutletControlComboBox_SelectedIndexChanged", aoe, aoe.Message);
            }
            catch (OverflowException oe)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "SEQOutletControlComboBox_SelectedIndexChanged", oe, oe.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "SEQOutletControlComboBox_SelectedIndexChanged", ex, ex.Message);
            }

            // Stops at the first present group not at 5 s; for {5, 7, -1} the flag becomes true at
            // slot 0, then false at slot 1. If every slot is -1 it keeps its old value.
            for (int i = 0; i < outlet_delay_settings.Length; i++)
            {
                if (outlet_delay_settings[i] == -1)
                    continue;
                else
                {
                    if (outlet_delay_settings[i] != default_outlet_delay)
                    {
                        default_settings_flag = false;
                        break;
                    }
                    else
                        default_settings_flag = true;
                }
            }

            if (default_settings_flag)
            {
                SEQDefaultButton.Enabled = false;
            }
            else
            {
                SEQDefaultButton.Enabled = true;
            }

            SEQApplyButton.Enabled = false;
            SEQCancelButton.Enabled = false;
        }

        /// <summary>
        /// Called when the stored data may have changed; reloads the displayed delay only if the
        /// stored value for the selected group differs from prevSEQDelayComboBoxValue.
        /// </summary>
        public void UpdateUIOnRefresh()
        {
            double[] outlet_delay_settings = PowerChuteDataObj.GetSEQOutletDelayData();

            try
            {
                // With no group selected the index is -1, and the array access throws
                // IndexOutOfRangeException, which the last catch logs.
                if (prevSEQDelayComboBoxValue != outlet_delay_settings[SEQOutletControlComboBox.SelectedIndex])
                {
                    switch (SEQOutletControlComboBox.SelectedIndex)
                    {
                        case 0:
                            SEQDelayComboBox.SelectedIndex = prevSEQDelayComboBoxValue = Convert.ToInt32(outlet_delay_settings[0]);
                            break;
                        case 1:
                            SEQDelayComboBox.SelectedIndex = prevSEQDelayComboBoxValue = Convert.ToInt32(outlet_delay_settings[1]);
                            break;
                        case 2:
                            SEQDelayComboBox.SelectedIndex = prevSEQDelayComboBoxValue = Convert.ToInt32(outlet_delay_settings[2]);
                            break;
                    }
                    // The delay handler took the stored value for a user's edit: nothing is pending.
                    SEQApplyButton.Enabled = false;
                    SEQCancelButton.Enabled = false;
                    stateChanged = false;
                }
            }
            catch (ArgumentOutOfRangeException aoe)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "SEQOutletControlComboBox_SelectedIndexChanged", aoe, aoe.Message);
            }
            catch (OverflowException oe)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "SEQOutletControlComboBox_SelectedIndexChanged", oe, oe.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "SEQOutletControlComboBox_SelectedIndexChanged", ex, ex.Message);
            }
        }

        /// <summary>
        /// Fires on user edits and on every SelectedIndex set in code; index 5 is 5 s, so the
        /// Default button goes off only there, while Apply and Cancel are always enabled.
        /// </summary>
        private void SEQDelayComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SEQDelayComboBox.SelectedIndex != 5)
                SetEnablePropertyToButtons(true, true, true);
            else
                SetEnablePropertyToButtons(false, true, true);
            stateChanged = true; //Set state of the controls.
        }

        /// <summary>
        /// Stores the default for all groups and shows it for the selected one, leaving nothing
        /// pending.
        /// </summary>
        private void SEQDefaultButton_Click(object sender, EventArgs e)
        {
            UIHelper.logger.LogInformation("SequencedOutletDealyPanel", "SEQDefaultButton_Click", "Default button is clicked");
            // The array passed carries 5 for all three slots, including any slot the store marked
            // -1.
            double[] outlet_sequence_settings = new double[3] { default_outlet_delay, default_outlet_delay, default_outlet_delay };
            PowerChuteDataObj.SetSEQOutletDelay(outlet_sequence_settings);
            UIHelper.logger.LogInformation("SequencedOutletDealyPanel", "SEQDefaultButton_Click", "Default settings-->" + outlet_sequence_settings.ToString());
            // Fires the delay handler, which enables Apply and Cancel and sets stateChanged; the
            // lines below undo both.
            SEQDelayComboBox.SelectedIndex = 5;
            default_settings_flag = true;
            SetEnablePropertyToButtons(false, false, false);
            stateChanged = false;
        }

        /// <summary>
        /// Writes the selected delay into the selected group's slot and stores the whole array;
        /// SaveChanges reaches it with null arguments, which it never reads.
        /// </summary>
        private void SEQApplyButton_Click(object sender, EventArgs e)
        {
            UIHelper.logger.LogInformation("SequencedOutletDealyPanel", "SEQApplyButton_Click", "Apply button is clicked");
            double[] local_outlet_delay_settings = PowerChuteDataObj.GetSEQOutletDelayData();
            // With no delay selected this is null and GetDoubleFromString turns it into 0.
            string delaySelected = (string)SEQDelayComboBox.SelectedItem;
            prevSEQDelayComboBoxValue = SEQDelayComboBox.SelectedIndex;
            UIHelper.logger.LogInformation("SequencedOutletDealyPanel", "SEQApplyButton_Click", "Delay combo box selected-->" + delaySelected);
            
            // Both names refer to the same array, so the write below changes the array read from
            // the store.
            double[] local_outlet_sequence_settings = local_outlet_delay_settings;
            // Only the selected slot changes: stored {5, 5, 5}, group index 1 and item "8 seconds"
            // give {5, 8, 5}; with no group selected the array is stored unchanged.
            switch (SEQOutletControlComboBox.SelectedIndex)
            {
                case 0:
                    local_outlet_sequence_settings[0] = GetDoubleFromString(delaySelected);
                    break;
                case 1:
                    local_outlet_sequence_settings[1] = GetDoubleFromString(delaySelected);
                    break;
                case 2:
                    local_outlet_sequence_settings[2] = GetDoubleFromString(delaySelected);
                    break;
            }

            PowerChuteDataObj.SetSEQOutletDelay(local_outlet_sequence_settings);
            UIHelper.logger.LogInformation("SequencedOutletDealyPanel", "SEQApplyButton_Click", "Delay combo box selected-->" + local_outlet_sequence_settings.ToString());
            // As on a group switch: stops at the first non-default present group, and the flag
            // ends true if all present groups are 5.
            for (int i = 0; i < local_outlet_sequence_settings.Length; i++)
            {
                if (local_outlet_sequence_settings[i] == -1)
                    continue;
                else
                {
                    if (local_outlet_sequence_settings[i] != default_outlet_delay)
                    {
                        default_settings_flag = false;
                        break;
                    }
                    else
                        default_settings_flag = true;
                }
            }

            if (default_settings_flag)
            {
                SEQDefaultButton.Enabled = false;
            }
            else
            {
                SEQDefaultButton.Enabled = true;
            }

            SEQApplyButton.Enabled = false;
            SEQCancelButton.Enabled = false;
            stateChanged = false; 
        }

        /// <summary>
        /// Puts the selected group's stored delay back in the delay combo and clears the pending
        /// state; CancelChanges reaches it with null arguments.
        /// </summary>
        private void SEQCancelButton_Click(object sender, EventArgs e)
        {
            UIHelper.logger.LogInformation("SequencedOutletDealyPanel", "SEQCancelButton_Click", "Cancel button is clicked");
            double[] local_outlet_delay_settings = PowerChuteDataObj.GetSEQOutletDelayData();
            
            try
            {
                // Fires the delay handler, which enables Apply and Cancel; they are disabled again
                // below.
                SEQDelayComboBox.SelectedIndex = Convert.ToInt32(local_outlet_delay_settings[SEQOutletControlComboBox.SelectedIndex]);
            }
            catch (ArgumentOutOfRangeException aoe)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "SEQCancelButton_Click", aoe, aoe.Message);
            }
            catch (OverflowException oe)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "SEQCancelButton_Click", oe, oe.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("SequencedOutletDelayPanel", "SEQCancelButton_Click", ex, ex.Message);
            }

            // From here the Default button is set only when slots 0 and 1 both hold 5; otherwise
            // it keeps the state the delay handler just gave it.
            SEQCancelButton.Enabled = false;
            SEQApplyButton.Enabled = false;
            // Slot 2 at -1 or 5 disables Default and any other value enables it: {5, 5, 9} enables
            // it and {5, 5, -1} disables it. The array must have at least three slots, since slot
            // 2 is read outside the try.
            if (local_outlet_delay_settings[0] == default_outlet_delay && local_outlet_delay_settings[1] == default_outlet_delay)
            {
                if (local_outlet_delay_settings[2] != -1)
                {
                    if (local_outlet_delay_settings[2] == default_outlet_delay)
                        SEQDefaultButton.Enabled = false;
                    else
                        SEQDefaultButton.Enabled = true;
                }
                else
                {
                    SEQDefaultButton.Enabled = false;
                }
            }
            stateChanged = false; 
        }

        /// <summary>
        /// Lets the host ask whether a delay edit is waiting for Apply or Cancel.
        /// </summary>
        public bool IsStateChanged()
        {
            return stateChanged;
        }

        /// <summary>
        /// Lets the host set or clear the pending flag without touching the controls.
        /// </summary>
        public void SetStateChanged(bool state)
        {
            stateChanged = state;
        }

        /// <summary>
        /// Applies the pending edit the same way the Apply button does.
        /// </summary>
        public void SaveChanges()
        {
              SEQApplyButton_Click(null, null);
        }

        /// <summary>
        /// Drops the pending edit the same way the Cancel button does.
        /// </summary>
        public void CancelChanges()
        {
            SEQCancelButton_Click(null, null);
        }

        #region SequencedOutlet High contrast code

        /// <summary>
        /// Picks system colors under Windows high contrast and the panel's own colors otherwise;
        /// call it again when that setting changes.
        /// </summary>
        public void SEQSetColorScheme()
        {
            // SystemInformation.HighContrast reports whether Windows high-contrast mode is on.
            if (SystemInformation.HighContrast)
            {
           
                
                UIHelper.logger.LogInformation("SequencedOutletDelayPanel", "SEQSetColorScheme", "Setting window colors on high contrast mode.");
              
                SEQCancelButton.UseVisualStyleBackColor = true;
                SEQApplyButton.UseVisualStyleBackColor = true;
                SEQDefaultButton.UseVisualStyleBackColor = true;
                SEQMsgTextBox.BackColor = SystemColors.Window;
                this.BackColor = SystemColors.Window;
                
               
                SEQCancelButton.UseVisualStyleBackColor = true;
                SEQApplyButton.UseVisualStyleBackColor = true;
                SEQDefaultButton.UseVisualStyleBackColor = true;
                SEQMsgTextBox.BackColor = SystemColors.Window;
                this.BackColor = SystemColors.Window;
               
               
                SEQCancelButton.ForeColor = SystemColors.WindowText;
                SEQApplyButton.ForeColor = SystemColors.WindowText;
                SEQDefaultButton.ForeColor = SystemColors.WindowText;
                SEQDelayComboBox.ForeColor = SystemColors.WindowText;
                SEQDelayLabel.ForeColor = SystemColors.WindowText;
                SEQOutletControlComboBox.ForeColor = SystemColors.WindowText;
                SEQOutletControlLabel.ForeColor = SystemColors.WindowText;
                SEQMsgTextBox.ForeColor = SystemColors.WindowText;
                UIHelper.logger.LogInformation("SequencedOutletDelayPanel", "SEQSetColorScheme", "Setting window colors on high contrast mode is done.");
             
           
            }
            else
            {
                // Normal mode restores the white message area and dark-blue text of the designer
                // layout, with a transparent panel background.
                UIHelper.logger.LogInformation("SequencedOutletDelayPanel", "SEQSetColorScheme", "Setting defined colors on normal mode.");
               
                SEQCancelButton.UseVisualStyleBackColor = true;
                SEQApplyButton.UseVisualStyleBackColor = true;
                SEQDefaultButton.UseVisualStyleBackColor = true;
                
                SEQMsgTextBox.BackColor = Color.White;
                this.BackColor = Color.Transparent;

                SEQCancelButton.UseVisualStyleBackColor = true;
                SEQApplyButton.UseVisualStyleBackColor = true;
                SEQDefaultButton.UseVisualStyleBackColor = true;
             
                SEQMsgTextBox.BackColor = Color.White;
                this.BackColor = Color.Transparent;
                
                SEQCancelButton.ForeColor = UIHelper.darkBlue;
                SEQApplyButton.ForeColor = UIHelper.darkBlue;
                SEQDefaultButton.ForeColor = UIHelper.darkBlue;
                SEQDelayComboBox.ForeColor = UIHelper.darkBlue;
                SEQDelayLabel.ForeColor = UIHelper.darkBlue;
                SEQOutletControlComboBox.ForeColor = UIHelper.darkBlue;
                SEQOutletControlLabel.ForeColor = UIHelper.darkBlue;
                SEQMsgTextBox.ForeColor = UIHelper.darkBlue;
                UIHelper.logger.LogInformation("SequencedOutletDelayPanel", "SEQSetColorScheme", "Setting defined colors on normal mode is done.");
               
            }
        }
        #endregion
        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
       
        #region Windows Form Designer generated code
  
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SEQCancelButton = new System.Windows.Forms.Button();
            this.SEQApplyButton = new System.Windows.Forms.Button();
            this.SEQDefaultButton = new System.Windows.Forms.Button();
            this.SEQDelayComboBox = new System.Windows.Forms.ComboBox();
            this.SEQDelayLabel = new System.Windows.Forms.Label();
            this.SEQOutletControlComboBox = new System.Windows.Forms.ComboBox();
            this.SEQOutletControlLabel = new System.Windows.Forms.Label();
            this.SEQMsgTextBox = new System.Windows.Forms.Label();
            this.SEQGroupBox = new System.Windows.Forms.GroupBox();
            this.SEQGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SEQCancelButton
            // 
            this.SEQCancelButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SEQCancelButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.SEQCancelButton.Location = new System.Drawing.Point(436, 358);
            this.SEQCancelButton.Name = "SEQCancelButton";
            this.SEQCancelButton.Size = new System.Drawing.Size(128, 25);
            this.SEQCancelButton.TabIndex = 23;
            this.SEQCancelButton.UseVisualStyleBackColor = true;
            this.SEQCancelButton.Click += new System.EventHandler(this.SEQCancelButton_Click);
            // 
            // SEQApplyButton
            // 
            this.SEQApplyButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SEQApplyButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.SEQApplyButton.Location = new System.Drawing.Point(248, 358);
            this.SEQApplyButton.Name = "SEQApplyButton";
            this.SEQApplyButton.Size = new System.Drawing.Size(128, 25);
            this.SEQApplyButton.TabIndex = 22;
            this.SEQApplyButton.UseVisualStyleBackColor = true;
            this.SEQApplyButton.Click += new System.EventHandler(this.SEQApplyButton_Click);
            // 
            // SEQDefaultButton
            // 
            this.SEQDefaultButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SEQDefaultButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.SEQDefaultButton.Location = new System.Drawing.Point(60, 358);
            this.SEQDefaultButton.Name = "SEQDefaultButton";
            this.SEQDefaultButton.Size = new System.Drawing.Size(128, 25);
            this.SEQDefaultButton.TabIndex = 21;
            this.SEQDefaultButton.UseVisualStyleBackColor = true;
            this.SEQDefaultButton.Click += new System.EventHandler(this.SEQDefaultButton_Click);
            // 
            // SEQDelayComboBox
            // 
            this.SEQDelayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SEQDelayComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SEQDelayComboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.SEQDelayComboBox.FormattingEnabled = true;
            this.SEQDelayComboBox.Location = new System.Drawing.Point(197, 103);
            this.SEQDelayComboBox.Name = "SEQDelayComboBox";
            this.SEQDelayComboBox.Size = new System.Drawing.Size(128, 23);
            this.SEQDelayComboBox.TabIndex = 20;
            this.SEQDelayComboBox.SelectedIndexChanged += new System.EventHandler(this.SEQDelayComboBox_SelectedIndexChanged);
            // 
            // SEQDelayLabel
            // 
            this.SEQDelayLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SEQDelayLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.SEQDelayLabel.Location = new System.Drawing.Point(30, 103);
            this.SEQDelayLabel.Name = "SEQDelayLabel";
            this.SEQDelayLabel.Size = new System.Drawing.Size(161, 21);
            this.SEQDelayLabel.TabIndex = 19;
            this.SEQDelayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SEQOutletControlComboBox
            // 
            this.SEQOutletControlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SEQOutletControlComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SEQOutletControlComboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.SEQOutletControlComboBox.Items.AddRange(new object[] {
            "Delayed 1",
            "Delayed 2",
            "Delayed 3"});
            this.SEQOutletControlComboBox.Location = new System.Drawing.Point(197, 53);
            this.SEQOutletControlComboBox.Name = "SEQOutletControlComboBox";
            this.SEQOutletControlComboBox.Size = new System.Drawing.Size(128, 23);
            this.SEQOutletControlComboBox.TabIndex = 18;
            this.SEQOutletControlComboBox.SelectedIndexChanged += new System.EventHandler(this.SEQOutletControlComboBox_SelectedIndexChanged);
            // 
            // SEQOutletControlLabel
            // 
            this.SEQOutletControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SEQOutletControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.SEQOutletControlLabel.Location = new System.Drawing.Point(27, 53);
            this.SEQOutletControlLabel.Name = "SEQOutletControlLabel";
            this.SEQOutletControlLabel.Size = new System.Drawing.Size(164, 21);
            this.SEQOutletControlLabel.TabIndex = 17;
            this.SEQOutletControlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SEQMsgTextBox
            // 
            this.SEQMsgTextBox.BackColor = System.Drawing.Color.White;
            this.SEQMsgTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SEQMsgTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.SEQMsgTextBox.Location = new System.Drawing.Point(20, 20);
            this.SEQMsgTextBox.Name = "SEQMsgTextBox";
            this.SEQMsgTextBox.Size = new System.Drawing.Size(585, 47);
            this.SEQMsgTextBox.TabIndex = 16;
            // 
            // SEQGroupBox
            // 
            this.SEQGroupBox.Controls.Add(this.SEQOutletControlComboBox);
            this.SEQGroupBox.Controls.Add(this.SEQOutletControlLabel);
            this.SEQGroupBox.Controls.Add(this.SEQDelayLabel);
            this.SEQGroupBox.Controls.Add(this.SEQDelayComboBox);
            this.SEQGroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SEQGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.SEQGroupBox.Location = new System.Drawing.Point(130, 81);
            this.SEQGroupBox.Name = "SEQGroupBox";
            this.SEQGroupBox.Size = new System.Drawing.Size(350, 182);
            this.SEQGroupBox.TabIndex = 24;
            this.SEQGroupBox.TabStop = false;
            // 
            // SequencedOutletDelayPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.SEQGroupBox);
            this.Controls.Add(this.SEQCancelButton);
            this.Controls.Add(this.SEQApplyButton);
            this.Controls.Add(this.SEQDefaultButton);
            this.Controls.Add(this.SEQMsgTextBox);
            this.Name = "SequencedOutletDelayPanel";
            this.Size = new System.Drawing.Size(625, 403);
            this.SEQGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region all_control_declaration

        private System.Windows.Forms.Button SEQCancelButton;
        private System.Windows.Forms.Button SEQApplyButton;
        private System.Windows.Forms.Button SEQDefaultButton;
        /// <summary>
        /// Holds delay items 0 to 10 seconds; its selected index is the delay in seconds.
        /// </summary>
        private System.Windows.Forms.ComboBox SEQDelayComboBox;
        private System.Windows.Forms.Label SEQDelayLabel;
        /// <summary>
        /// Lists only present groups after a load; its index is used as the slot in the stored
        /// delay array.
        /// </summary>
        private System.Windows.Forms.ComboBox SEQOutletControlComboBox;
        private System.Windows.Forms.Label SEQOutletControlLabel;
        private System.Windows.Forms.Label SEQMsgTextBox;
        private System.Windows.Forms.GroupBox SEQGroupBox;

        #endregion
    }
}
