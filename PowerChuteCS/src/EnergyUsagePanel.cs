#region Controller File Details

/************************************************************
 * 
 *      Filename: EnergyUsagePanel.cs
 *
 ************************************************************/
#endregion
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using DALDARA.EnergyUsageManager;

namespace PowerChuteCS
{
    public partial class EnergyUsagePanel : UserControl
    {
        #region Constructor

        public EnergyUsagePanel()
        {
            // Builds every designer control, but no text appears until SetResourceManagerHandle
            // has supplied the resource manager and UpdateUI has run.
            InitializeComponent();
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Resource manager handle to localize the strings.
        /// </summary>
        private ResourceManager EU_resourceManager;

        /// <summary>
        /// Holds the cost-configuration dialog. Each click of the configure button replaces it with
        /// a new instance, which is disposed once the dialog closes.
        /// </summary>
        private EnergyCostInput EnergyCostInputObj = null;

        /// <summary>
        /// The numeric values 0 to 3 double as combo box indexes. They must match the order in
        /// which UpdateUI adds the day, week, month and year items, and the order in which the
        /// SelectedIndexChanged switch checks them.
        /// </summary>
        private enum Duration
        {
            ONE_DAY,
            ONE_WEEK,
            ONE_MONTH,
            ONE_YEAR
        }

        // Message shown on the top of panel
        private string costConfigMsg = string.Empty;

        /// <summary>
        /// Used as a one-day offset for "yesterday" and as a one-month or one-year offset for the
        /// start of the month and year ranges.
        /// </summary>
        private const int DALDARA_MINUS_ONE = -1;
        /// <summary>
        /// Passed as a day count to the single-argument GetAllEnergyUsageData overload when the day
        /// view is selected.
        /// </summary>
        private const int DALDARA_ONE_DAY = 1;
        /// <summary>
        /// Start offset of the week range, which runs from seven days before now up to yesterday.
        /// </summary>
        private const int DALDARA_MINUS_SEVEN_DAYS = -7;
        /// <summary>
        /// Miles per kilometre. For example, 100 converts to 62.1371, which is shown as "62.1".
        /// </summary>
        private const double DALDARA_KM_EQUIVALENT_TO_MILES = 0.621371;
        /// <summary>
        /// Pounds per kilogram. For example, 0.3 kg becomes about 0.661 lb.
        /// </summary>
        private const double DALDARA_POUNDS_EQUIVALENT_TO_KGS = 2.20462262;
        /// <summary>
        /// Ounces per pound, applied only when the pound value is below one.
        /// </summary>
        private const double DALDARA_MAXIMUM_OUNCES_IN_ONE_POUND = 16.0;
        /// <summary>
        /// Converts the fractional part of a bulb-hours value to minutes. For example, 0.5 hours
        /// becomes 30.
        /// </summary>
        private const int DALDARA_MAXIMUM_MINS_IN_ONE_HOUR = 60;
        /// <summary>
        /// Threshold and divisor that turn whole bulb-hours into whole days.
        /// </summary>
        private const int DALDARA_MAXIMUM_HOURS_IN_ONE_DAY = 24;

        private const int DALDARA_GENERIC_CONSTANT_VALUE_ONE = 1;
        /// <summary>
        /// Used as the zero threshold for hours and for the fractional minutes.
        /// </summary>
        private const int DALDARA_GENERIC_CONSTANT_VALUE_ZERO = 0;

        #endregion

        #region Private Methods

        /// <summary>
        /// to localize strings with the specified resource manager in PowerChuteForm class.
        /// </summary>
        /// <param name="m_ResourceManager"></param>
        public void SetResourceManagerHandle(System.Resources.ResourceManager m_ResourceManager)
        {
            // Must be called before UpdateUI, UpdateUIWithNewData or the configure button. Each of
            // these reads this handle, and the handle is also passed on to the cost dialog.
            EU_resourceManager = m_ResourceManager;
        }

        /// <summary>
        /// to update the UI elements with resource manager handle
        /// </summary>
        public void UpdateUI()
        {
            // Without a handle, every localized text is skipped and only an error is logged. The
            // admin check below still runs either way.
            if(EU_resourceManager != null)
            {
                try
                {
                    UIHelper.logger.LogInformation(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                        "Updating the UI elements with strings fetched from resource file");
                    // Static captions for the configure button, the combo box prompt and the
                    // bulbs/car heading.
                    this.MSEUConfigureButton.Text = EU_resourceManager.GetString("IDS_EU_CONFIG_BUTTON_MSG");
                    this.MSEUViewEnergyUsageLabel.Text = EU_resourceManager.GetString("IDS_EU_MSG_BEFORE_COMBOBOX");
                    this.MSEUBulbsAndCarLabel.Text = EU_resourceManager.GetString("IDS_EU_CAR_AND_BULB_MSG");

                    // Items are appended in Duration order (day, week, month, year) because the
                    // selected index is cast back to Duration. A second call replaces them.
                    MSEUComboBox.Items.Clear();
                    // Adding the items does not select one. DefaultSetting later picks the month
                    // entry.
                    MSEUComboBox.Items.Add(EU_resourceManager.GetString("IDS_EU_DAY"));
                    MSEUComboBox.Items.Add(EU_resourceManager.GetString("IDS_EU_WEEK"));
                    MSEUComboBox.Items.Add(EU_resourceManager.GetString("IDS_EU_MONTH"));
                    MSEUComboBox.Items.Add(EU_resourceManager.GetString("IDS_EU_YEAR"));

                    // The three help paragraphs are joined with line breaks into the read-only
                    // multiline box, which is shown only while the mouse hovers over the help
                    // icon.
                    CFGHelpTextBox.Text = EU_resourceManager.GetString("IDS_EU_HELP_PARA1") +
                    Environment.NewLine + EU_resourceManager.GetString("IDS_EU_HELP_PARA2") +
                     Environment.NewLine + EU_resourceManager.GetString("IDS_EU_HELP_PARA3");

                    // This is a composite format string whose {0} is filled with the currency
                    // value. It has to be stored before the UpdateCostConfigField call below,
                    // which reads it.
                    costConfigMsg = EU_resourceManager.GetString("IDS_EU_TOP_MSG_TEXT");
                    MSEUNoteLabel.Text = EU_resourceManager.GetString("IDS_ES_NOTE_MSG");
                    // Refreshes the top message using the format string just loaded.
                    UpdateCostConfigField();
					UIHelper.logger.LogInformation(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                        "Updating the UI elements with strings is done.");

                    // The note label is visible only when the wrapper reports the first day of
                    // installation, and hidden on every other refresh.
                    if(EnergyUsageWrapper.IsFirstDayOfInstallation())
                    {
                       MSEUNoteLabel.Visible = true;
                    }
                    else
                    {
                        MSEUNoteLabel.Visible = false;
                    }
			}
                catch (System.ArgumentNullException argNullException)
                {
                    // Any exception stops the rest of the refresh and is only logged. Texts
                    // already assigned above keep their new values, and later ones keep their old
                    // values.
                    UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
					argNullException, argNullException.Message);
                }
                catch (System.InvalidOperationException opException)
                {
                    UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
					opException, opException.Message);
                }
                catch (System.Resources.MissingManifestResourceException missingException)
                {
                    UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
					missingException, missingException.Message);
                }
                catch (Exception ex)
                {
                    UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
					ex, ex.Message);
                }
            }
            else
            {
                UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
				null, "EU_resourceManager is unable to get resource manger handle from PowerChuteForm class");
            }

            // Runs whether or not the strings loaded. For non-admin users the button is disabled;
            // nothing in this method ever enables it.
            if(!MainFrame.GetUIControlObject().MGDIsAdmin())
            {
                MSEUConfigureButton.Enabled = false;
                UIHelper.logger.LogInformation(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
					"Disable the cost config button for non-admin mode");
            }
        }


        /// <summary>
        /// To update the cost config field in the Energy Usage panel
        /// </summary>
        public void UpdateCostConfigField()
        {
            // Stays empty only if neither branch below runs, which cannot happen, so it always
            // ends up with a currency string.
            String costConfigData = String.Empty;
            // Zero value formatted as currency when the configured cost is not usable.
            Double dValue = 0.0;

           //Retrieve the energy cost per unit
            Double ValidCostPerUnit = EnergyUsageWrapper.GetConfiguredCostPerUnit();
            UIHelper.logger.LogInformation(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
			"Energy cost per unit-->" + ValidCostPerUnit);

            // Only a strictly positive cost is shown. Zero, negative and NaN all fall through to a
            // formatted zero. For example, 0.12 in en-US gives "$0.12", while -1 gives "$0.00".
            if (ValidCostPerUnit > 0)
            costConfigData = ValidCostPerUnit.ToString("c", CultureInfo.CurrentCulture);
            else
            {
                costConfigData = dValue.ToString("c", CultureInfo.CurrentCulture);
                UIHelper.logger.LogInformation(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
				"The backend call is returning negative value for energy cost.Check the database.");
            }

            String costConfigFormat = String.Empty;

            try
            {
                // Fills {0} of costConfigMsg with the currency text. If the format string is
                // malformed or references more arguments, a FormatException is caught,
                // costConfigFormat remains empty, and the label is cleared.
                costConfigFormat = String.Format(costConfigMsg, costConfigData);
            }
            catch (System.ArgumentNullException argNullException)
            {
                // The errors in this method are logged under the name "UpdateUI" whichever caller
                // triggered them.
                UIHelper.logger.LogError(this.GetType().Name, "UpdateUI", 
				argNullException, argNullException.Message);
            }
            catch (System.FormatException formatException)
            {
                UIHelper.logger.LogError(this.GetType().Name, "UpdateUI", 
				formatException, formatException.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError(this.GetType().Name, "UpdateUI", 
				ex, ex.Message);
            }

            // Written even after a formatting failure, so a bad resource string shows up as an
            // empty label rather than stale text.
            MSEUMsgLabel.Text = costConfigFormat;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// set the combo box item to one month as default.
        /// </summary>
        public void DefaultSetting()
        {
            // Setting index 2 raises SelectedIndexChanged, which loads month data. The items must
            // already exist through UpdateUI, or the assignment throws
            // ArgumentOutOfRangeException. If the index is already 2, no event fires and no reload
            // happens.
            MSEUComboBox.SelectedIndex = (int)Duration.ONE_MONTH; // item ONE_MONTH as default                



        }


		/// <summary>
        /// Method to update the UI elements of EnergyUsagePanel with log information 
        /// got from Powerchute core API.
        /// </summary>
        /// <param name="updatedLogData">Log information.</param>
        internal void UpdateUIWithNewData(EnergyLogInfo updatedLogData)
        {
            // Labels are filled one after another. An exception, including a
            // NullReferenceException when the resource manager or updatedLogData is null, stops at
            // that point and leaves the remaining labels with their previous text.
            try
            {
                //Energy Cost
                string stringWithCostformat = EU_resourceManager.GetString("IDS_EU_COST_MSG");
                // "{0:c}" formats with the current culture's currency symbol and decimal places.
                string ValidCost = string.Format("{0:c}", updatedLogData.TotalCost);
                string Money = String.Format(stringWithCostformat, ValidCost);
                MSEUMoneyLabel.Text = Money;

                //Energy Consumption
                string stringWithConsumptionFormat = EU_resourceManager.GetString("IDS_EU_ENERGY_MSG");
                // Energy is rounded to two decimals. For example, 3.456 is shown as "3.46".
                string Consumption = String.Format(
                   stringWithConsumptionFormat, String.Format("{0:0.00}", updatedLogData.EnergyConsumed));
                MSEUEnergyConsumedLabel.Text = Consumption;

                //Total CFL bulb Hours
                string cflBulbMsg = String.Empty;
                int minValForCFLBulbs = DALDARA_GENERIC_CONSTANT_VALUE_ZERO;
                int totalHoursForCFLBulbs = 0;
                // The cast truncates the hours. For example, 26.75 becomes 26, leaving a fraction
                // of 0.75 for the minutes.
                totalHoursForCFLBulbs = (int)updatedLogData.HoursForCFLBulb;
                // The fractional hour, later scaled by 60. For 26.75 it is 0.75, or 45 minutes.
                float fMinValForCFLBulbMinutes = (float)(updatedLogData.HoursForCFLBulb - totalHoursForCFLBulbs);
                string cflBulbFormat = String.Empty;
                // At least one whole hour is needed for the hours or days messages. Anything under
                // an hour goes to the minutes-only branch.
                if(updatedLogData.HoursForCFLBulb > DALDARA_GENERIC_CONSTANT_VALUE_ZERO && totalHoursForCFLBulbs > DALDARA_GENERIC_CONSTANT_VALUE_ZERO)
                {
                    int totalDaysForCFLBulbs = 0;
                    // The comparison is strictly greater than 24, so exactly 24 hours stays at
                    // zero days and is shown as 24 hours. Fifty hours gives 50 / 24 = 2 days, and
                    // the remaining hours are dropped.
                    if(totalHoursForCFLBulbs > DALDARA_MAXIMUM_HOURS_IN_ONE_DAY)
                    {
                         totalDaysForCFLBulbs = totalHoursForCFLBulbs / DALDARA_MAXIMUM_HOURS_IN_ONE_DAY;
                    }

                    // With a nonzero fraction, minutes are computed. They are ignored, however,
                    // when the total reaches at least one day, because then only the day count is
                    // shown.
                    if(fMinValForCFLBulbMinutes != DALDARA_GENERIC_CONSTANT_VALUE_ZERO)
                    {
                        // time duration is like 10 hours and 30 min 
                        minValForCFLBulbs = (int)(fMinValForCFLBulbMinutes * DALDARA_MAXIMUM_MINS_IN_ONE_HOUR);
                        // For example, 50.5 hours shows only "2" days, and the 2 remaining hours
                        // and 30 minutes are not displayed.
                        if(totalDaysForCFLBulbs > DALDARA_GENERIC_CONSTANT_VALUE_ZERO)
                        {

                            cflBulbMsg = EU_resourceManager.GetString("IDS_EU_CFL_BULB_MSG_IN_DAYS_ONLY");
                            cflBulbFormat = String.Format(
                               cflBulbMsg, String.Format("{0:D}", totalDaysForCFLBulbs));
                        }
                        else
                        {
                            // Below a day with a fraction, hours and minutes are shown. For
                            // example, 10.5 gives 10 and 30.
                            cflBulbMsg = EU_resourceManager.GetString("IDS_EU_CFL_BULB_MSG_HRS_MINS");
                            cflBulbFormat = String.Format(
                               cflBulbMsg, String.Format("{0:D}", totalHoursForCFLBulbs), String.Format("{0:D}", minValForCFLBulbs));
                        }                       
                    }
                    else
                    {
                        // time duration is like 10 hours and no min.
                        if(totalDaysForCFLBulbs > DALDARA_GENERIC_CONSTANT_VALUE_ZERO)
                        {
                            // For example, 48.0 hours shows 2 days.
                            cflBulbMsg = EU_resourceManager.GetString("IDS_EU_CFL_BULB_MSG_IN_DAYS_ONLY");
                            cflBulbFormat = String.Format(
                               cflBulbMsg, String.Format("{0:D}", totalDaysForCFLBulbs));
                        }
                        else
                        {
                            // Whole hours with no minutes. For example, 10.0 shows 10.
                            cflBulbMsg = EU_resourceManager.GetString("IDS_EU_CFL_BULB_MSG_HRS");
                            cflBulbFormat = String.Format(
                               cflBulbMsg, String.Format("{0:D}", totalHoursForCFLBulbs));
                        }
                    }
                }
                else
                {
                    // Check for zero hours zero min.
                    cflBulbMsg = EU_resourceManager.GetString("IDS_EU_CFL_BULB_MSG_MINS");
                    // Minutes only. For example, 0.75 gives 45, and 0 gives 0, so a value of zero
                    // still produces a message.
                    minValForCFLBulbs = (int)(fMinValForCFLBulbMinutes * DALDARA_MAXIMUM_MINS_IN_ONE_HOUR);
                    cflBulbFormat = String.Format(
                       cflBulbMsg, String.Format("{0:D}", minValForCFLBulbs));              
                }                
                // Whichever of the branches above ran, the text ends up here.
                MSEUBulbsLabel.Text = cflBulbFormat;

                //Carbon Emission in kg ---> ounce || kilogram || pounds
                string carbonEmissionMsg = string.Empty;
                string formatCarbonEmission = string.Empty;

                // The user's region decides the units. Metric regions get grams or kilograms, and
                // the others get ounces or pounds.
                if (RegionInfo.CurrentRegion.IsMetric) 
                {
                    /* If region does not use US measurement system, CarbonEmission will be displayed 
                       in grams for very low values and in Kilogram, if within limit. */
                    if (updatedLogData.CarbonEmission < 1.0)
                    {
                        // Below 1 kg, the value is multiplied by UIHelper's kilogram-to-gram
                        // factor and rounded to a whole number by "{0:0}".
                        carbonEmissionMsg = EU_resourceManager.GetString("IDS_EU_CO2_MSG_IN_GRAMS");
                        formatCarbonEmission = String.Format(
                            carbonEmissionMsg, String.Format("{0:0}", updatedLogData.CarbonEmission * UIHelper.DALDARA_KGS_TO_GRAMS));
                    }
                    else
                    {
                        carbonEmissionMsg = EU_resourceManager.GetString("IDS_EU_CO2_MSG_IN_KG");
                        // One kilogram or more is shown in kilograms, rounded to a whole number.
                        // For example, 12.6 shows "13".
                        formatCarbonEmission = String.Format(
                              carbonEmissionMsg, String.Format("{0:0}", updatedLogData.CarbonEmission));
                    }
                }
                else
                {
                    //Convert KiloGram to Pound
                    double valueInPounds = updatedLogData.CarbonEmission * DALDARA_POUNDS_EQUIVALENT_TO_KGS;

                    // For example, 0.3 kg gives 0.661 lb, which is below one. That is 10.58 oz,
                    // shown as "11".
                    if (valueInPounds < 1)
                    {
                        // Convert Pound  to Ounce 
                        double valueInOunce = valueInPounds * DALDARA_MAXIMUM_OUNCES_IN_ONE_POUND;
                        UIHelper.logger.LogInformation(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
                        "Carbon Emission Value In Pounds is Less than one pound. Ounce Value Will be: <" + valueInOunce.ToString() + ">");
                        carbonEmissionMsg = EU_resourceManager.GetString("IDS_EU_CO2_MSG_IN_OUNCE");

                        // Recomputes the same product as valueInOunce, so the logged value and the
                        // displayed value agree.
                        formatCarbonEmission = String.Format(
                               carbonEmissionMsg, String.Format("{0:0}", valueInPounds * DALDARA_MAXIMUM_OUNCES_IN_ONE_POUND));
                    }
                    else
                    {
                        UIHelper.logger.LogInformation(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
                       "Carbon Emission Value In Pounds is more than one pound. Value displayed Will be in pounds. Value: <" + valueInPounds.ToString() + ">");
                        carbonEmissionMsg = EU_resourceManager.GetString("IDS_EU_CO2_MSG_IN_POUND");

                        // For example, 2 kg gives 4.409 lb, shown as "4".
                        formatCarbonEmission = String.Format(
                       carbonEmissionMsg, String.Format("{0:0}", valueInPounds));
                    }
                }                

                MSEUCO2Label.Text = formatCarbonEmission;

                //Trees to be planted
                string stringWithTreesformat = EU_resourceManager.GetString("IDS_EU_TREES_MSG");
                // The tree count is shown with one decimal. For example, 1.25 shows "1.2" or "1.3"
                // depending on how .NET rounds the midpoint.
                string strTrees = String.Format(
                  stringWithTreesformat, String.Format("{0:0.0}", updatedLogData.NumberOfTreesToBePlanted));
                MSEUTreesLabel.Text = strTrees;

                //Miles driven for medium sized car 
                string milesUnitMsg = string.Empty;
                string formatMiles = string.Empty;

                // In metric regions the MilesForMediumSizedCar value is shown unchanged with the
                // kilometres message. It is converted to miles only in the other branch.
                if (RegionInfo.CurrentRegion.IsMetric)  
                {
                    /* If region does not use US measurement system */
                    milesUnitMsg = EU_resourceManager.GetString("IDS_EU_CAR_MSG_KMS");

                    formatMiles = String.Format(
                      milesUnitMsg, String.Format("{0:0.0}", updatedLogData.MilesForMediumSizedCar));
                }
                else
                {
                    /* If region uses US measurement system (miles or Gallons)
                       FORMULA: .621371 * kilometersDriven */
                    milesUnitMsg = EU_resourceManager.GetString("IDS_EU_CAR_MSG_MILES");

                    // For example, 100 gives 62.1371, which is shown as "62.1".
                    formatMiles = String.Format(
                      milesUnitMsg, String.Format("{0:0.0}", updatedLogData.MilesForMediumSizedCar * DALDARA_KM_EQUIVALENT_TO_MILES));
                }                


                MSEUCarLabel.Text = formatMiles;
            }
            catch (System.ArgumentNullException argNullException)
            {
                UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
				argNullException, argNullException.Message);
            }
            catch (System.FormatException formatException)
            {
                UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
				formatException, formatException.Message);
            }
            catch (System.InvalidOperationException opException)
            {
                UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
				opException, opException.Message);
            }
            catch (System.Resources.MissingManifestResourceException missingException)
            {
                UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
				missingException, missingException.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
				ex, ex.Message);
            }
        }

        /// <summary>
        /// Chooses between system high-contrast colours and images, and the application's own
        /// dark-blue palette and designer images. Each branch overwrites whatever the previous call
        /// set.
        /// </summary>
        internal void EUSetColorScheme()
        {
            if (SystemInformation.HighContrast)
            {
                UIHelper.logger.LogInformation(this.GetType().Name, "ESSetColorScheme", 
				"Assigning Window and WindowText color to the controls");
                         
                // Every listed control gets Window or WindowText, so the system high-contrast
                // theme is followed.
                this.BackColor = SystemColors.Window;

            
                this.MSEUMsgLabel.BackColor =SystemColors.Window;
                this.MSEUConfigureButton.BackColor =  SystemColors.Window;
                this.MSEUViewEnergyUsageLabel.BackColor =SystemColors.Window;

                this.MSEUComboBox.BackColor = SystemColors.Window;
                this.MSEUMoneyLabel.BackColor = SystemColors.Window;
                this.MSEUCO2Label.BackColor = SystemColors.Window;
                this.MSEUEnergyConsumedLabel.BackColor = SystemColors.Window;
                this.MSEUTreesLabel.BackColor =SystemColors.Window;
                this.MSEUBulbsLabel.BackColor = SystemColors.Window;

              
                this.MSEUMsgLabel.ForeColor =SystemColors.WindowText;
                this.MSEUConfigureButton.ForeColor = SystemColors.WindowText;
                this.MSEUViewEnergyUsageLabel.ForeColor = SystemColors.WindowText;
                this.MSEUComboBox.ForeColor = SystemColors.WindowText;
                this.MSEUMoneyLabel.ForeColor = SystemColors.WindowText;

                this.MSEUCO2Label.ForeColor =SystemColors.WindowText;
                this.MSEUEnergyConsumedLabel.ForeColor = SystemColors.WindowText;
                this.MSEUTreesLabel.ForeColor = SystemColors.WindowText;
                this.MSEUBulbsLabel.ForeColor = SystemColors.WindowText;
                this.MSEUCarLabel.ForeColor = SystemColors.WindowText;
                this.MSEUComboBox.BackColor = SystemColors.Window;
                this.MSEUBulbsAndCarLabel.ForeColor = SystemColors.WindowText;
                this.MSEUBulbsAndCarLabel.BackColor = SystemColors.Window;

                this.CFGHelpTextBox.BackColor = SystemColors.Window;
                this.CFGHelpTextBox.ForeColor = SystemColors.WindowText;

                this.ForeColor = SystemColors.WindowText;      
                this.BackColor = SystemColors.Window;

                MSEUNoteLabel.BackColor = SystemColors.Window;
                MSEUNoteLabel.ForeColor = SystemColors.WindowText;

                #region Picture Boxes
                // The coloured icons are swapped for high-contrast versions. The else branch
                // restores the original images.
                MSEUTreesPictureBox.Image = global::PowerChuteCS.Properties.Resources.Tree_HighContrast;
                MSEUEnergyConsumedPictureBox.Image = global::PowerChuteCS.Properties.Resources.electricityPylon_HighContrast1;
                MSEUCO2PictureBox.Image = global::PowerChuteCS.Properties.Resources.Chimny_Small_HighContrast;
                #endregion
                UIHelper.logger.LogInformation(this.GetType().Name, "ESSetColorScheme", 
				"Assigned Window and WindowText color to the controls");
            }
            else
            {
                UIHelper.logger.LogInformation(this.GetType().Name, "ESSetColorScheme", 
				"Assigning application defined colors to the controls");

                // Set default colors defined by application develop    
                this.MSEUMsgLabel.ForeColor = UIHelper.darkBlue;
                this.MSEUConfigureButton.ForeColor = UIHelper.darkBlue;
                this.MSEUViewEnergyUsageLabel.ForeColor = UIHelper.darkBlue;
                this.MSEUComboBox.ForeColor = UIHelper.darkBlue;
                this.MSEUMoneyLabel.ForeColor = UIHelper.darkBlue;

                this.MSEUCO2Label.ForeColor = UIHelper.darkBlue;
                this.MSEUEnergyConsumedLabel.ForeColor = UIHelper.darkBlue;
                this.MSEUTreesLabel.ForeColor = UIHelper.darkBlue;
                this.MSEUBulbsLabel.ForeColor = UIHelper.darkBlue;
                this.MSEUCarLabel.ForeColor = UIHelper.darkBlue;
            	this.MSEUComboBox.BackColor = Color.White; 
            	this.MSEUConfigureButton.BackColor =Color.Transparent;
                this.MSEUBulbsAndCarLabel.ForeColor = UIHelper.darkBlue;
                this.MSEUBulbsAndCarLabel.BackColor = Color.White;              
            
                this.BackColor = Color.White;

                // The same pale background the designer gives the help box.
                this.CFGHelpTextBox.BackColor=Color.FromArgb(247,251,255);
                this.CFGHelpTextBox.ForeColor = UIHelper.darkBlue;

                MSEUNoteLabel.BackColor = Color.White;
                MSEUNoteLabel.ForeColor = UIHelper.darkBlue;

                #region Picture Boxes
                // The same three images the designer sets.
                MSEUTreesPictureBox.Image = global::PowerChuteCS.Properties.Resources.Pine_24X32Green1;
                MSEUEnergyConsumedPictureBox.Image = global::PowerChuteCS.Properties.Resources.Energy5_40x40;
                MSEUCO2PictureBox.Image = global::PowerChuteCS.Properties.Resources.CO2Ind_24x24;
                #endregion
                UIHelper.logger.LogInformation(this.GetType().Name, "ESSetColorScheme", 
				"Assigned application defined colors to the controls");
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The selected index maps to a Duration value. An index of -1, when there is no selection
        /// or the items have been cleared, matches no case, and the labels stay as they are.
        /// </summary>
        internal void MSEUComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (MSEUComboBox.SelectedIndex)
                {
                    case (int)Duration.ONE_DAY:
                        // The day view uses the count overload rather than a date range.
                        EnergyLogInfo updatedLogDataForDay = EnergyUsageWrapper.GetAllEnergyUsageData(DALDARA_ONE_DAY);
                        UpdateUIWithNewData(updatedLogDataForDay);
                        break;
                    case (int)Duration.ONE_WEEK:
                        // The week range runs from seven days ago to yesterday. Both ends keep the
                        // current time of day.
                        DateTime Yesterday_Week = DateTime.Now.AddDays(DALDARA_MINUS_ONE);
                        DateTime SevenDaysBeforeToday = DateTime.Now.AddDays(DALDARA_MINUS_SEVEN_DAYS);
                        EnergyLogInfo updatedLogDataInWeeks = EnergyUsageWrapper.GetAllEnergyUsageData(SevenDaysBeforeToday, Yesterday_Week);
                        UpdateUIWithNewData(updatedLogDataInWeeks);
                        break;
                    case (int)Duration.ONE_MONTH:
                        // The range ends at yesterday.
                        DateTime Yesterday_Month = DateTime.Now.AddDays(DALDARA_MINUS_ONE);
                        // It starts one calendar month before yesterday. AddMonths clamps the day,
                        // so a 31st lands on the last day of a shorter month.
                        DateTime lastMonth = Yesterday_Month.AddMonths(DALDARA_MINUS_ONE);
                        EnergyLogInfo updatedLogDataInMonths = EnergyUsageWrapper.GetAllEnergyUsageData(
                            lastMonth, Yesterday_Month);
                        UpdateUIWithNewData(updatedLogDataInMonths);
                        break;
                    case (int)Duration.ONE_YEAR:
                        // The range ends at yesterday.
                        DateTime Yesterday_Year = DateTime.Now.AddDays(DALDARA_MINUS_ONE);
                        // It starts one year before yesterday. AddYears turns a leap day into the
                        // last day of February.
                        DateTime lastYear = Yesterday_Year.AddYears(DALDARA_MINUS_ONE);
                        EnergyLogInfo updatedLogDataInYear = EnergyUsageWrapper.GetAllEnergyUsageData(
                            lastYear, Yesterday_Year);
                        UpdateUIWithNewData(updatedLogDataInYear);
                        break;
                }
            }
            catch (ArgumentOutOfRangeException maxException)
            {
                // Errors during loading are only logged, and the labels keep their previous
                // values.
                UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
				maxException, maxException.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, 
				ex, ex.Message);
            }
        }

        /// <summary>
        /// Open the Energy Usage configuration dialog 
        /// Need PSmainform object to calc the dialog pos(x,y)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MSEUConfigureButton_Click(object sender, EventArgs e)
        {
            // A new dialog is created on every click, with this panel passed to its constructor.
            EnergyCostInputObj = new EnergyCostInput(this);

            // The order matters: the handle has to be set before UpdateUI localizes the dialog,
            // and the cost field is filled afterwards.
            EnergyCostInputObj.SetResourceManagerHandle(EU_resourceManager);
            EnergyCostInputObj.UpdateUI();
            EnergyCostInputObj.UpdateCostInTextField();

            // The dialog is modal and blocks until it closes, with the main frame as its owner.
            EnergyCostInputObj.ShowDialog(MainFrame.GetMainFrameInstance(null));
            // Disposed here on the window's thread: Mono's finalizer would otherwise detach it from its owner on its own thread.
            EnergyCostInputObj.Dispose();
        }

        /// <summary>
        /// The help text shows only while the pointer rests on the icon and is hidden again when it
        /// leaves.
        /// </summary>
        private void CFGEUHelpPictureBox_MouseHover(object sender, EventArgs e)
        {          
           CFGHelpTextBox.Visible = true;           
        }

        private void CFGEUHelpPictureBox_MouseLeave(object sender, EventArgs e)
        {         
            CFGHelpTextBox.Visible = false;         
        }

        #endregion
    }
}
