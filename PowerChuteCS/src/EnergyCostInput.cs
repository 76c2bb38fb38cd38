/*
 * A modal dialog for entering the energy cost per kWh, shown in the current culture's currency
 * symbol and decimal separator. The owner constructs it with its EnergyUsagePanel, supplies a
 * ResourceManager, then calls UpdateUI and UpdateCostInTextField before showing it. Each key press
 * is filtered through MSCostConfigTextBox_KeyPress and IsValidInput, so only digits, backspace and
 * one decimal separator within length limits get in. OK converts the currency separator to the
 * number separator, parses the value, and hands it to EnergyUsageWrapper. It then refreshes the
 * parent panel and may post the cost to a web service, depending on a registry setting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using DALDARA.EnergyUsageManager;
using System.Globalization;
using Microsoft.Win32;

namespace PowerChuteCS
{
    public class EnergyCostInput : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used by UpdateUI, UpdateCostInTextField, the Default button and the OK button to read
        /// strings, so it must be set through SetResourceManagerHandle before any of them run.
        /// </summary>
        private ResourceManager EUCostInput_resourceManager;

        /// <summary>
        /// The panel that opened the dialog; after a successful OK it is told to refresh its cost
        /// field and rerun its combo-box selection handler so shown figures use the new cost.
        /// </summary>
        private EnergyUsagePanel parentCrossReference = null;

        private System.Windows.Forms.Button MSCostConfigCancelButton;
        private System.Windows.Forms.Button MSCostConfigOKButton;
        private System.Windows.Forms.Label MSCostConfigLabel;
        private System.Windows.Forms.TextBox MSCostConfigTextBox;
        private System.Windows.Forms.Label MSCostConfigkWhLabel;
        private System.Windows.Forms.Label MSCostConfigCurrencyLabel;
        private System.Windows.Forms.Button MSCostConfigDefaultButton;
        private System.Windows.Forms.Label MSCostConfigSecondParahLabel;
        private System.Windows.Forms.LinkLabel MSCostConfigLinkLabel;

        /// <summary>
        /// Static, so shared by every instance of the dialog; KeyPress recomputes it from the
        /// current text on each keystroke rather than relying on its earlier value.
        /// </summary>
        private static bool isSeparatorAlreadyEntered = false;
        /// <summary>
        /// Holds the culture's currency decimal separator, captured in the constructor; KeyPress
        /// compares only its first character against typed keys.
        /// </summary>
        private static string currentLocaleDecimalSeparator = string.Empty;


        private System.ComponentModel.IContainer components = null;

        public EnergyCostInput(EnergyUsagePanel energyUsageObj)
        {
            InitializeComponent();
            parentCrossReference = energyUsageObj;
            // The currency separator, not the number separator, is used for typing and display; OK
            // later maps it back to the number separator before parsing.
            currentLocaleDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator.ToString(); 
        }

        public void SetResourceManagerHandle(ResourceManager m_ResourceManager)
        {
            EUCostInput_resourceManager = m_ResourceManager;
        }

        /// <summary>
        /// The two try blocks are independent, so a missing resource string in the first still lets
        /// the high-contrast colours in the second be applied.
        /// </summary>
        public void UpdateUI()
        {

            /*
             * call this function to update the UI.
             * all the UI strings need to be internationalized to the current culture.
             * */

            try
            {
                UIHelper.logger.LogInformation("EnergyCostInput", "UpdateUI", "Updating the UI elements with strings fetched from resource file");
                this.Text = EUCostInput_resourceManager.GetString("IDS_EU_COST_CONFIG_WINDOW_NAME");

                MSCostConfigLabel.Text = EUCostInput_resourceManager.GetString("IDS_EU_COST_CONFIG_MSG_TEXT");
                MSCostConfigSecondParahLabel.Text = EUCostInput_resourceManager.GetString("IDS_EU_COST_CONFIG_SECOND_PARAH_MSG");
                MSCostConfigLinkLabel.Text = EUCostInput_resourceManager.GetString("IDS_EU_COST_CONFIG_CLICK_HERE_MSG");
                MSCostConfigkWhLabel.Text = EUCostInput_resourceManager.GetString("IDS_EU_COST_CONFIG_kWh");
                MSCostConfigOKButton.Text = EUCostInput_resourceManager.GetString("IDS_BUTTON_OK");
                MSCostConfigCancelButton.Text = EUCostInput_resourceManager.GetString("IDS_BUTTON_CANCEL");
                MSCostConfigDefaultButton.Text = EUCostInput_resourceManager.GetString("IDS_BUTTON_DEFAULT");

                // The currency symbol comes from the current culture, not from the resource file,
                // replacing the designer default "$".
                MSCostConfigCurrencyLabel.Text = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol.ToString();

                // Runs after the texts are set so the currency label is repositioned with its
                // final text.
                AdjustControlsToDisplayCurrencyRight();

                UIHelper.logger.LogInformation("EnergyCostInput", "UpdateUI", "Updating the UI elements with strings is done.");
            }
            catch (ArgumentNullException  ex)
            {
                UIHelper.logger.LogError("EnergyCostInput", "UpdateUI", ex, ex.Message);
            }
            catch (InvalidOperationException  io)
            {
                UIHelper.logger.LogError("EnergyCostInput", "UpdateUI", io, io.Message);
            }
            catch (MissingManifestResourceException  xe)
            {
                UIHelper.logger.LogError("EnergyCostInput", "UpdateUI", xe, xe.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("EnergyCostInput", "UpdateUI", ex, ex.Message);
            }

            try
            {
                // In high-contrast mode the fixed designer colours (dark blue on white) are
                // replaced by system colours so the dialog follows the user's theme.
                if (SystemInformation.HighContrast)
                {
                    UIHelper.logger.LogInformation("EnergyCostInput", "UpdateUI", "Setting window colors on high contrast mode.");
                    MSCostConfigLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                    MSCostConfigCurrencyLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                    MSCostConfigTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
                    MSCostConfigkWhLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                    MSCostConfigOKButton.ForeColor = System.Drawing.SystemColors.WindowText;
                    MSCostConfigCancelButton.ForeColor = System.Drawing.SystemColors.WindowText;
                    MSCostConfigDefaultButton.ForeColor = System.Drawing.SystemColors.WindowText;
                    MSCostConfigSecondParahLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                    MSCostConfigLinkLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                    this.BackColor = System.Drawing.SystemColors.Window;
                    UIHelper.logger.LogInformation("EnergyCostInput", "UpdateUI", "Setting window colors on high contrast mode is done.");
                }
            }
            catch (ArgumentException e)
            {
               
                UIHelper.logger.LogError("EnergyCostInput", "UpdateUI", e, e.Message);
            }
            catch (Exception ex)
            {
                
                UIHelper.logger.LogError("EnergyCostInput", "UpdateUI", ex, ex.Message);
            }
        }

        /// <summary>
        /// Looks up display parameters for the current region's two-letter code; when DisplayLeft
        /// is 0 the symbol goes to the right of the amount.
        /// </summary>
        public void AdjustControlsToDisplayCurrencyRight()
        {
            string twoLetterISORegionName = RegionInfo.CurrentRegion.TwoLetterISORegionName.ToString();
            MiscParameters m = EnergyUsageWrapper.GetMiscParams(twoLetterISORegionName);

            if (m.DisplayLeft == 0)
            {
                // The text box takes the label's old spot (148,137) and the label moves to
                // 228,137; the 74-pixel-wide box then ends at 222, so the symbol sits just right
                // of it.
                MSCostConfigTextBox.Location = MSCostConfigCurrencyLabel.Location;
                MSCostConfigCurrencyLabel.Location = new System.Drawing.Point(228, 137);
            }
        }

        /// <summary>
        /// Fills the text box with the configured cost; a positive value is formatted with the
        /// currency separator, while zero or a negative value shows the resource zero string.
        /// </summary>
        public void UpdateCostInTextField()
        {
            double currentCost = EnergyUsageWrapper.GetConfiguredCostPerUnit();
            string curLocaleDecimalSeperator = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

            UIHelper.logger.LogInformation("EnergyCostInput", "UpdateCostInTextField", "Energy cost -->" + currentCost);

            if (currentCost > 0.00)
            {
                MSCostConfigTextBox.Text = ReplaceDecimalWithCurrencyDelimiter(currentCost, curLocaleDecimalSeperator);
            }
            else
            {
                MSCostConfigTextBox.Text = EUCostInput_resourceManager.GetString("IDS_NUMERIC_ZERO");
            }

            // Puts the caret after the last character so typing appends; KeyPress inserts typed
            // keys at SelectionStart when it checks the result.
            MSCostConfigTextBox.SelectionStart = MSCostConfigTextBox.Text.Length;


            // Must come after the Text assignment: setting Text fires TextChanged, which enables
            // the Default button, so this decides its final state. It stays disabled only when the
            // stored cost exactly equals the default.
            if (currentCost == EnergyUsageWrapper.GetDefaultConfiguredCostPerUnit())
            {
                MSCostConfigDefaultButton.Enabled = false;
            }
            else
            {
                MSCostConfigDefaultButton.Enabled = true;
            }
        }

        //this method will set the appropriate cost and notify the object which had invoked this UI.

        private void MSCostConfigOKButton_Click(object sender, System.EventArgs e)
        {
            string inputEntered = string.Empty;
          
            try
            {
                // Maps the first currency separator character to the number separator so
                // double.Parse, which uses the current culture's number format, can read it; for
                // example, with ',' for currency and '.' for numbers, "0,12" becomes "0.12".
                inputEntered = MSCostConfigTextBox.Text.Replace((CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator.ToCharArray())[0],
                                                                (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray())[0]);
            }
            catch (ArgumentNullException ex)
            {
                UIHelper.logger.LogError("EnergyCostInput", "MSCostConfigOKButton_Click", ex, ex.Message);
            }
            catch (ArgumentException ex)
            {
                UIHelper.logger.LogError("EnergyCostInput", "MSCostConfigOKButton_Click", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("EnergyCostInput", "MSCostConfigOKButton_Click", ex, ex.Message);
            }

            string curLocaleDecimalSeperator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            
            // The empty and separator-only checks come first so short-circuiting keeps "" and a
            // lone separator from reaching double.Parse; a value that parses to zero is rejected
            // too.
            if ((inputEntered.Length == 0 || curLocaleDecimalSeperator.Equals(inputEntered.Trim())) || 0.00 == double.Parse(inputEntered.Trim()))
            {
                // The dialog stays open: the text is cleared and focus returned so the user can
                // retype.
                MessageBox.Show(EUCostInput_resourceManager.GetString("IDS_COST_CONFIG_INFORMATION_MSG"), EUCostInput_resourceManager.GetString("APPLICATION_WINDOW_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                MSCostConfigTextBox.Clear();
                MSCostConfigTextBox.Focus();
            }
            else
            {
                // From here the cost is stored through the wrapper, then the parent refreshes its
                // cost field and recalculates through its combo-box handler, in that order, so it
                // reads the newly stored cost.
                Close();
                double cost = Double.Parse(inputEntered);
                UIHelper.logger.LogInformation("EnergyCostInput", "MSCostConfigOKButton_Click", "Cost configured(sennding to backend) -->" + cost);
                EnergyUsageWrapper.UpdateCostPerUnitPower(cost);
                parentCrossReference.UpdateCostConfigField();
                parentCrossReference.MSEUComboBox_SelectedIndexChanged(this, EventArgs.Empty);
                DialogResult = System.Windows.Forms.DialogResult.OK;

                RegistryHandler handler = RegistryHandler.GetRegistryHandlerInstance();
                RegistryKey regKey = handler.GetRegKeyHandle("Settings");
                // Convert.ToInt32 turns a missing (null) registry value into 0, so the cost is
                // posted only when the setting is exactly 1.
                int applicationdatacollection = Convert.ToInt32(regKey.GetValue("Application Data Collection"));
                if (applicationdatacollection == 1)
                {
                    // Both buttons are disabled before the synchronous post.
                    MSCostConfigOKButton.Enabled = false;
                    MSCostConfigCancelButton.Enabled = false;
                    try
                    {
                        // Convert.ToString formats with the current culture, so the posted
                        // UnitCost carries that culture's decimal separator; a failed post is only
                        // logged, and the cost is already stored locally.
                        string data = "UnitCost=" + Convert.ToString(cost);
                        WebserverRequest.ServiceRequest.PostData("updates.example", "/pcpe/energyusage/updateenergycost.cfm", data);
                    }
                    catch (Exception ex)
                    {
                        UIHelper.logger.LogError("EnergyCostInput", "MSCostConfigOkbutton", ex, ex.Message);
                    }
                }

            }
        }



        private void MSCostConfigCancelButton_Click(object sender, System.EventArgs e)
        {
            // Closes without storing anything; the typed text is dropped, and the result value is
            // the same OK that the OK path sets.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void MSCostConfigDefaultButton_Click(object sender, System.EventArgs e)
        {

            // The backend reports -1.00 when it has no default cost; that case shows the resource
            // zero string instead.
            double defaultCost = EnergyUsageWrapper.GetDefaultConfiguredCostPerUnit();
            string curLocaleDecimalSeperator = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;


            if (defaultCost == -1.00)
            {
                MSCostConfigTextBox.Text = EUCostInput_resourceManager.GetString("IDS_NUMERIC_ZERO");
                UIHelper.logger.LogInformation("EnergyCostInput", "MSCostConfigDefaultButton_Click", "Backend code is unable to return the default cost");
            }
            else
            {
                MSCostConfigTextBox.Text = ReplaceDecimalWithCurrencyDelimiter(defaultCost, curLocaleDecimalSeperator);
            }
            // Set after the Text assignment because TextChanged re-enables the button.
            MSCostConfigDefaultButton.Enabled = false;
            MSCostConfigTextBox.SelectionStart = MSCostConfigTextBox.Text.Length;
        }

        /// <summary>
        /// Filters each key in three stages: a second separator is dropped, any key other than a
        /// digit, backspace or separator is dropped, and then the would-be text is checked against
        /// the length limits. Dropping means replacing KeyChar with character code 0 (Keys.None).
        /// </summary>
        private void MSCostConfigTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Checking whether the decimal separator has already been entered.

                if (MSCostConfigTextBox.Text.Contains(currentLocaleDecimalSeparator))
                {
                    isSeparatorAlreadyEntered = true;
                }
                else
                {
                    isSeparatorAlreadyEntered = false;
                }

                if (isSeparatorAlreadyEntered)
                {
                    if (e.KeyChar == currentLocaleDecimalSeparator.ToCharArray()[0])
                    {
                        e.KeyChar = Convert.ToChar(Keys.None);
                    }

                }


                // Digits are the range between the two UIHelper character-code constants; the
                // separator passes only if it was not already dropped above, since a dropped key
                // is now code 0.
                if (((Convert.ToInt32(e.KeyChar) < UIHelper.CHARACTER_CODE_EQUIVALENT_OF_NUMBER_0_KEY) || (Convert.ToInt32(e.KeyChar) > UIHelper.CHARACTER_CODE_EQUIVALENT_OF_NUMBER_9_KEY)) && (e.KeyChar != UIHelper.CHARACTER_CODE_EQUIVALENT_OF_BACKSPACE_KEY) && (e.KeyChar != currentLocaleDecimalSeparator.ToCharArray()[0]))
                {
                    e.KeyChar = Convert.ToChar(Keys.None);

                }


                int selectionStart = MSCostConfigTextBox.SelectionStart;
                // The candidate text inserts the key at the caret without removing any selection,
                // so with text selected it can look longer than the real result; IsValidInput
                // relaxes its limits in that case.
                string tmpStr = MSCostConfigTextBox.Text.Insert(selectionStart, e.KeyChar.ToString());

                bool blnIsTextSelected = false;

                if (MSCostConfigTextBox.SelectionLength > 0)
                    blnIsTextSelected = true;

                // Backspace skips the length check so it can always shorten the text.
                if (!e.KeyChar.Equals('\b'))
                {
                    if (!(IsValidInput(tmpStr, currentLocaleDecimalSeparator, blnIsTextSelected)))
                        e.KeyChar = Convert.ToChar(Keys.None);
                }


            }
            catch (Exception ex)
            {

                UIHelper.logger.LogError("EnergyCostInput", "MSCostConfigTextBox_KeyPress", ex, ex.Message);
            }
        }


        /// <summary>
        /// Returns true when text fits the limits: the whole string must not exceed
        /// MAX_ALLOWED_TEXT_LENGTH, and the part after the separator must not exceed
        /// MAX_ALLOWED_TEXT_LENGTH_AFTER_DELIMITER. When blnIsTextSelected is true every check
        /// passes. Any exception is logged and gives false.
        /// </summary>
        internal bool IsValidInput(string text, string delimiter, bool blnIsTextSelected)
        {
            
            bool blnResult = false;
            try
            {

                if (text.Contains(delimiter))
                {
                    if ((blnIsTextSelected == false && text.Length <= UIHelper.MAX_ALLOWED_TEXT_LENGTH) || (blnIsTextSelected))
                    {
                        // Splits on the separator's first character; since text contains it, index
                        // 1 always exists. For example, "12.345" splits into "12" and "345", and
                        // the fraction length 3 is checked against the limit. KeyPress drops a
                        // second separator before calling here, so normally only two parts arise.
                        string[] splitStr = text.Split(delimiter.ToCharArray()[0]);

                        if ((splitStr[1].Length <= UIHelper.MAX_ALLOWED_TEXT_LENGTH_AFTER_DELIMITER  && (splitStr[0].Length + splitStr[1].Length + 1) <= UIHelper.MAX_ALLOWED_TEXT_LENGTH) || blnIsTextSelected)
                        {
                            blnResult = true;
                        }
                        else
                        {
                            blnResult = false;
                        }
                    }
                    else
                    {
                        blnResult = false;
                    }
                }
                else
                {
                    // Without a separator only the total length matters, and selected text still
                    // passes.
                    if ((text.Length <= UIHelper.MAX_ALLOWED_TEXT_LENGTH) || blnIsTextSelected)
                    {
                        blnResult = true;
                    }
                }

            }
            catch (Exception ex)
            {

                UIHelper.logger.LogError("EnergyCostInput", "IsValidInput", ex, ex.Message);
            }


            return blnResult;
        }

        /// <summary>
        /// Formats the cost using the given decimal separator.
        /// </summary>
        private string ReplaceDecimalWithCurrencyDelimiter(double energyCost, string seperator)
        {

            string CostString = string.Empty;

            try
            {
                // Builds a fresh culture with user overrides off, so Control Panel customisations
                // are ignored, and edits its writable NumberFormat copy without touching
                // CurrentCulture.
                NumberFormatInfo numberFormat = (new CultureInfo(CultureInfo.CurrentCulture.ToString(), false)).NumberFormat;
                numberFormat.NumberDecimalSeparator = seperator;
                // Group separators are removed so the text box holds only digits and one
                // separator, matching what KeyPress accepts.
                numberFormat.NumberGroupSeparator = "";
                // When the default string form of the value is 8 or more characters, decimals are
                // dropped; for example, 12345678 formats as "12345678". Shorter values use the
                // culture's default number of decimal places, so with two digits and "," as
                // separator, 0.15 becomes "0,15".
                if (!(energyCost.ToString().Length < 8))
                {
                    numberFormat.NumberDecimalDigits = 0;
                }
                CostString = energyCost.ToString("N", numberFormat);

            }
            catch (ArgumentNullException e)
            {

                UIHelper.logger.LogError("EnergyCostInput", "ReplaceDecimalWithCurrencyDelimiter", e, e.Message);
            }
            catch (ArgumentOutOfRangeException e2)
            {

                UIHelper.logger.LogError("EnergyCostInput", "ReplaceDecimalWithCurrencyDelimiter", e2, e2.Message);
            }
            catch (ArgumentException e3)
            {

                UIHelper.logger.LogError("EnergyCostInput", "ReplaceDecimalWithCurrencyDelimiter", e3, e3.Message);
            }
            catch (NotSupportedException e4)
            {

                UIHelper.logger.LogError("EnergyCostInput", "ReplaceDecimalWithCurrencyDelimiter", e4, e4.Message);
            }
            catch (InvalidOperationException e5)
            {

                UIHelper.logger.LogError("EnergyCostInput", "ReplaceDecimalWithCurrencyDelimiter", e5, e5.Message);
            }
            catch (Exception ex)
            {

                UIHelper.logger.LogError("EnergyCostInput", "ReplaceDecimalWithCurrencyDelimiter", ex, ex.Message);
            }
            

            // On any formatting exception this is still the empty string, leaving the text box
            // blank.
            return CostString;
        }

        private void MSCostConfigTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Fires on programmatic changes too, which is why callers disable the Default button
            // only after setting Text.
            MSCostConfigDefaultButton.Enabled = true;
        }

        private void MSCostConfigLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The help file path is the registry InstallPath with the file name appended
                // directly, so it relies on the stored path ending in a directory separator; the
                // topic opened is fixed, and any failure is only logged.
                RegistryHandler handler = RegistryHandler.GetRegistryHandlerInstance();
                RegistryKey regKey = handler.GetBaseRegKeyHandle();


                String installDir = (String)handler.GetRegKeyValue("InstallPath", regKey);

                String helpFile = installDir + "DALDARA PCPE.chm";

                Help.ShowHelp(this, helpFile, "PC_PE_131.html");

            }
            catch (Exception ex)
            {

                UIHelper.logger.LogError("EnergyCostInput", "MSCostConfigLinkLabel_LinkClicked", ex, ex.Message);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only for an explicit dispose, not during
            // finalisation; the base class then disposes the form and its controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MSCostConfigCancelButton = new System.Windows.Forms.Button();
            this.MSCostConfigOKButton = new System.Windows.Forms.Button();
            this.MSCostConfigLabel = new System.Windows.Forms.Label();
            this.MSCostConfigTextBox = new System.Windows.Forms.TextBox();
            this.MSCostConfigkWhLabel = new System.Windows.Forms.Label();
            this.MSCostConfigCurrencyLabel = new System.Windows.Forms.Label();
            this.MSCostConfigDefaultButton = new System.Windows.Forms.Button();
            this.MSCostConfigSecondParahLabel = new System.Windows.Forms.Label();
            this.MSCostConfigLinkLabel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // MSCostConfigCancelButton
            // 
            this.MSCostConfigCancelButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.MSCostConfigCancelButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSCostConfigCancelButton.Location = new System.Drawing.Point(286, 171);
            this.MSCostConfigCancelButton.Name = "MSCostConfigCancelButton";
            this.MSCostConfigCancelButton.Size = new System.Drawing.Size(114, 25);
            this.MSCostConfigCancelButton.TabIndex = 68;
            this.MSCostConfigCancelButton.TabStop = false;
            this.MSCostConfigCancelButton.UseVisualStyleBackColor = true;
            this.MSCostConfigCancelButton.Click += new System.EventHandler(this.MSCostConfigCancelButton_Click);
            // 
            // MSCostConfigOKButton
            // 
            this.MSCostConfigOKButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.MSCostConfigOKButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSCostConfigOKButton.Location = new System.Drawing.Point(155, 171);
            this.MSCostConfigOKButton.Name = "MSCostConfigOKButton";
            this.MSCostConfigOKButton.Size = new System.Drawing.Size(114, 25);
            this.MSCostConfigOKButton.TabIndex = 69;
            this.MSCostConfigOKButton.TabStop = false;
            this.MSCostConfigOKButton.UseVisualStyleBackColor = true;
            this.MSCostConfigOKButton.Click += new System.EventHandler(this.MSCostConfigOKButton_Click);
            // 
            // MSCostConfigLabel
            // 
            this.MSCostConfigLabel.BackColor = System.Drawing.Color.Transparent;
            this.MSCostConfigLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.MSCostConfigLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSCostConfigLabel.Location = new System.Drawing.Point(17, 14);
            this.MSCostConfigLabel.Name = "MSCostConfigLabel";
            this.MSCostConfigLabel.Size = new System.Drawing.Size(383, 31);
            this.MSCostConfigLabel.TabIndex = 70;
            // 
            // MSCostConfigTextBox
            // 
            this.MSCostConfigTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSCostConfigTextBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSCostConfigTextBox.Location = new System.Drawing.Point(176, 134);
            this.MSCostConfigTextBox.Name = "MSCostConfigTextBox";
            this.MSCostConfigTextBox.ShortcutsEnabled = false;
            this.MSCostConfigTextBox.Size = new System.Drawing.Size(74, 20);
            this.MSCostConfigTextBox.TabIndex = 71;
            this.MSCostConfigTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MSCostConfigTextBox_KeyPress);
            this.MSCostConfigTextBox.TextChanged += new System.EventHandler(this.MSCostConfigTextBox_TextChanged);
            // 
            // MSCostConfigkWhLabel
            // 
            this.MSCostConfigkWhLabel.AutoSize = true;
            this.MSCostConfigkWhLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.MSCostConfigkWhLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSCostConfigkWhLabel.Location = new System.Drawing.Point(258, 137);
            this.MSCostConfigkWhLabel.Name = "MSCostConfigkWhLabel";
            this.MSCostConfigkWhLabel.Size = new System.Drawing.Size(0, 15);
            this.MSCostConfigkWhLabel.TabIndex = 72;

            // 
            // MSCostConfigCurrencyLabel
            // 
            this.MSCostConfigCurrencyLabel.AutoSize = true;
            this.MSCostConfigCurrencyLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.MSCostConfigCurrencyLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSCostConfigCurrencyLabel.Location = new System.Drawing.Point(148, 137);
            this.MSCostConfigCurrencyLabel.Name = "MSCostConfigCurrencyLabel";
            this.MSCostConfigCurrencyLabel.Size = new System.Drawing.Size(14, 15);
            this.MSCostConfigCurrencyLabel.TabIndex = 73;
            this.MSCostConfigCurrencyLabel.Text = "$";
            // 
            // MSCostConfigDefaultButton
            // 
            this.MSCostConfigDefaultButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.MSCostConfigDefaultButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSCostConfigDefaultButton.Location = new System.Drawing.Point(21, 171);
            this.MSCostConfigDefaultButton.Name = "MSCostConfigDefaultButton";
            this.MSCostConfigDefaultButton.Size = new System.Drawing.Size(114, 25);
            this.MSCostConfigDefaultButton.TabIndex = 74;
            this.MSCostConfigDefaultButton.TabStop = false;
            this.MSCostConfigDefaultButton.UseVisualStyleBackColor = true;
            this.MSCostConfigDefaultButton.Click += new System.EventHandler(this.MSCostConfigDefaultButton_Click);
            // 
            // MSCostConfigSecondParahLabel
            // 
            this.MSCostConfigSecondParahLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.MSCostConfigSecondParahLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSCostConfigSecondParahLabel.Location = new System.Drawing.Point(17, 54);
            this.MSCostConfigSecondParahLabel.Name = "MSCostConfigSecondParahLabel";
            this.MSCostConfigSecondParahLabel.Size = new System.Drawing.Size(383, 53);
            this.MSCostConfigSecondParahLabel.TabIndex = 75;
            // 
            // MSCostConfigLinkLabel
            // 
            this.MSCostConfigLinkLabel.AutoSize = true;
            this.MSCostConfigLinkLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSCostConfigLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.MSCostConfigLinkLabel.Location = new System.Drawing.Point(17, 107);
            this.MSCostConfigLinkLabel.Name = "MSCostConfigLinkLabel";
            this.MSCostConfigLinkLabel.Size = new System.Drawing.Size(0, 15);
            this.MSCostConfigLinkLabel.TabIndex = 76;
            this.MSCostConfigLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MSCostConfigLinkLabel_LinkClicked);
            // 
            // EnergyCostInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(428, 208);
            this.ControlBox = false;
            this.Controls.Add(this.MSCostConfigLinkLabel);
            this.Controls.Add(this.MSCostConfigSecondParahLabel);
            this.Controls.Add(this.MSCostConfigDefaultButton);
            this.Controls.Add(this.MSCostConfigCurrencyLabel);
            this.Controls.Add(this.MSCostConfigkWhLabel);
            this.Controls.Add(this.MSCostConfigTextBox);
            this.Controls.Add(this.MSCostConfigLabel);
            this.Controls.Add(this.MSCostConfigOKButton);
            this.Controls.Add(this.MSCostConfigCancelButton);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnergyCostInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
