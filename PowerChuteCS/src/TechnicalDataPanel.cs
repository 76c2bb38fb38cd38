/*
 * Shows the UPS model, serial number, firmware and software versions, the last self-test date and
 * result, RAM and free disk space, and can save them to a text file. SetResourceManagerHandle must
 * run first, because every caption, status string and file name is looked up through the handle it
 * stores. TSUpdateUI then sets the captions and hides the self-test rows when the UPS lacks that
 * feature. TSResultsUpdateUI fills the values, reads the self-test record through a native call,
 * and starts a one-shot timer whose tick fills RAM and disk space from the same TechnicalData
 * object. The save handler writes whatever the labels show at that moment, so its output depends
 * on the visibility these calls set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.Collections;
using System.Timers;
using System.Globalization; 


namespace PowerChuteCS
{
    public partial class TechnicalDataPanel : UserControl
    {
        /// <summary>
        /// Stays null until SetResourceManagerHandle is called; read by both update methods, the
        /// timer tick and the save handler.
        /// </summary>
        private System.Resources.ResourceManager technical_resourceManager;
        /// <summary>
        /// Replaced on every TSResultsUpdateUI call and read later by tm_Elapsed, so the tick
        /// always uses the object from the latest refresh; it is null before the first refresh.
        /// </summary>
        private TechnicalData TechnicalDataHandle;
        /// <summary>
        /// One-shot timer: TSResultsUpdateUI puts placeholder text in the RAM and disk labels, and
        /// the single tick of this timer replaces it with real values.
        /// </summary>
        private System.Timers.Timer updateRAMDiskSpace = new System.Timers.Timer();
        /// <summary>
        /// Only builds the controls; labels stay empty until TSUpdateUI and TSResultsUpdateUI run.
        /// </summary>
        public TechnicalDataPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Arms the timer for a single tick about one millisecond later; any exception is logged,
        /// and the RAM and disk labels then keep their placeholder text.
        /// </summary>
        private void InvokeUpdateRAMDiskSpaceTimer()
        {
            try
            {
                // tm_Elapsed reads RAM and disk space into the two result labels.
                updateRAMDiskSpace.Elapsed += new ElapsedEventHandler(tm_Elapsed);
                // The labels belong to the window's thread, so the tick is raised there.
                updateRAMDiskSpace.SynchronizingObject = this;
                updateRAMDiskSpace.Enabled = true;
                // The interval is in milliseconds, so the tick comes almost at once.
                updateRAMDiskSpace.Interval = 1; // specify interval time as you want
                // With AutoReset false, each Start yields one Elapsed event, so the values refresh
                // only when TSResultsUpdateUI runs again.
                updateRAMDiskSpace.AutoReset = false;
                updateRAMDiskSpace.Start();
            }
            catch (ArgumentOutOfRangeException ex)
            {
                UIHelper.logger.LogError("TechnicalDataPanel", "InvokeUpdateRAMDiskSpaceTimer", ex, ex.Message);
            }
            catch (ArgumentException ex)
            {
                UIHelper.logger.LogError("TechnicalDataPanel", "InvokeUpdateRAMDiskSpaceTimer", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("TechnicalDataPanel", "InvokeUpdateRAMDiskSpaceTimer", ex, ex.Message);
            }
        }

        /// <summary>
        /// Must be called before TSUpdateUI, TSResultsUpdateUI or a save; these read the handle
        /// without assigning it.
        /// </summary>
        public void SetResourceManagerHandle(System.Resources.ResourceManager m_resourceManager)
        {
            technical_resourceManager = m_resourceManager;
        }


        /// <summary>
        /// Updates the UI labels with strings from the resource file.
        /// </summary>
        public void TSUpdateUI()
        {
            // Without a handle the captions stay empty and the failure is logged, but the
            // self-test row check below still runs.
            if (technical_resourceManager != null)
            {
                try
                {
                    UIHelper.logger.LogInformation("TechnicalDataPanel", "TSUpdateUI", "Updating the UI elements with strings fetched from resource file");
                    // GetString looks the key up for the current UI culture; a missing key returns
                    // null, which leaves that label blank.
                    TSMsgTextBox.Text = technical_resourceManager.GetString("IDS_HELP_UPS_INFORMATION");
                    TSModelLabel.Text = technical_resourceManager.GetString("IDS_HELP_UPS_MODEL");
                    TSSerialNoLabel.Text = technical_resourceManager.GetString("IDS_HELP_UPS_SERIAL");
                    TSFirmwareRevisonLabel.Text = technical_resourceManager.GetString("IDS_HELP_UPS_UPSFIRMWARE");
                    TSSoftwareVersionLabel.Text = technical_resourceManager.GetString("IDS_HELP_UPS_VERSION");
                    TSSelfTestDateLabel.Text = technical_resourceManager.GetString("IDS_MONITOR_SELFTEST_LASTTEST");
                    TSSelfTestResultLabel.Text = technical_resourceManager.GetString("IDS_MONITOR_SELFTEST_TESTRESULT");
                    TSRAMLabel.Text = technical_resourceManager.GetString("IDS_HELP_UPS_RAM");
                    TSDiskSpaceLabel.Text = technical_resourceManager.GetString("IDS_HELP_UPS_SPACE");
                    TSSaveButton.Text = technical_resourceManager.GetString("IDS_BUTTON_SAVE");
                }
                catch (System.ArgumentNullException ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSUpdateUI", ex, ex.Message);
                }
                catch (System.InvalidOperationException ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSUpdateUI", ex, ex.Message);
                }
                catch (System.Resources.MissingManifestResourceException ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSUpdateUI", ex, ex.Message);
                }
                catch (Exception ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSUpdateUI", ex, ex.Message);
                }
            }
            else
            {
                UIHelper.logger.LogError("TechnicalDataPanel", "TSUpdateUI", null, "technical_resourceManager is unable to get resource manger handle from PowerChuteForm class");
            }
            // The list comes from the shared PowerChuteData instance; the ArrayList created on
            // this line is replaced at once.
            ArrayList supportedFeatures = new ArrayList();
            PowerChuteData Powerchute_data = PowerChuteData.getInstance();
            supportedFeatures = Powerchute_data.GetUPSSupportedFeatures();
            // Self-test rows are kept only when the list contains both "AdvancedUPS" and
            // "SelfTest"; a UPS without "AdvancedUPS", or one with it but no "SelfTest", has them
            // hidden.
            if (supportedFeatures.Contains("AdvancedUPS"))
            {
                if (!supportedFeatures.Contains("SelfTest"))
                {
                    UpdateTechDataIfSelfTestNotSupported();
                }
            }
            else
            {
                UpdateTechDataIfSelfTestNotSupported();
            }
        }

        /// <summary>
        /// Updates the technical data if self test not supported.
        /// </summary>
        private void UpdateTechDataIfSelfTestNotSupported()
        {
            // Hiding these rows also drops them from a saved file, because the save handler checks
            // TSSelfTestDateLabel.Visible.
            TSSelfTestDateLabel.Visible = false;
            TSSelfTestDateResultLabel.Visible = false;
            TSSelfTestResultLabel.Visible = false;
            TSSelfTestResultResultLabel.Visible = false;

            // The RAM and disk rows move up into the two freed slots: with the designer positions,
            // RAM goes from y 227 to 177 and disk space from 252 to 202.
            TSRAMLabel.Location = TSSelfTestDateLabel.Location;
            TSRAMResultLabel.Location = TSSelfTestDateResultLabel.Location;
            TSDiskSpaceLabel.Location = TSSelfTestResultLabel.Location;
            TSDiskSpaceResultLabel.Location = TSSelfTestResultResultLabel.Location;
        }

        /// <summary>
        /// TSResultsUpdateUI sets the button's visibility again from the admin check, so a later
        /// refresh can show it again.
        /// </summary>
        public void DisableSaveButtonInSafeMode()
        {
            TSSaveButton.Visible = false;
        }

        /// <summary>
        /// Fills the result labels with the technical data.
        /// </summary>
        public void TSResultsUpdateUI()
        {
            // This empty table is replaced by the one GetUPSTechnicalSpec returns.
            Hashtable techDataPanelHash = new Hashtable();
            // A new object on each refresh; the timer tick started below reads this same instance.
            this.TechnicalDataHandle = new TechnicalData(technical_resourceManager);
            techDataPanelHash = TechnicalDataHandle.GetUPSTechnicalSpec();
            // The struct starts zeroed: year 0 is shown below as "no previous test", and result 0
            // falls through to the failed text.
            SelfTestData m_STData;
            m_STData.m_result = 0;
            m_STData.m_selfTest_Day = 0;
            m_STData.m_selfTest_month = 0;
            m_STData.m_selftest_year = 0;
            // Keys are matched exactly and with case; other keys are ignored, and a key that is
            // absent leaves its label's earlier text.
            if (techDataPanelHash.Count != 0)
            {
                foreach (DictionaryEntry myDE in techDataPanelHash)
                {
                    switch (myDE.Key.ToString())
                    {
                        case "model":
                            TSModelResultLabel.Text = myDE.Value.ToString();
                            break;
                        case "UPSSerialNumber":
                            TSSerialNoResultLabel.Text = myDE.Value.ToString();
                            break;
                        case "firmwareversion":
                            string RevisionResult = myDE.Value.ToString();
                            // All spaces are removed, so a value such as "UPS 09.3 / ID18" is
                            // shown as "UPS09.3/ID18".
                            RevisionResult = RevisionResult.Replace(" ", "");
                            TSFirmwareRevisonResultLabel.Text = RevisionResult;
                            break;
                        case "Version":
                            TSSoftwareVersionResultLabel.Text = myDE.Value.ToString();
                            break;
                    }
                }
            }
            else
            {
                UIHelper.logger.LogInformation("TechnicalDataPanel", "TSResultsUpdateUI", "techDataPanelHash hash table is not filled with technical data");
            }
            // The native routine fills the struct in place through the ref parameter; this call is
            // not inside a try, so a load failure of the DLL propagates to the caller.
            GetSelfTestData(ref m_STData);
            if (technical_resourceManager != null)
            {
                try
                {
                    // Result codes map as 1 to passed, 2 to not recorded, 3 to not supported, and
                    // any other value, 0 included, to failed.
                    string TestResult = technical_resourceManager.GetString("IDS_MONITOR_SELFTEST_FAILED");

                    if (1 == m_STData.m_result)
                    {
                        TestResult = technical_resourceManager.GetString("IDS_MONITOR_SELFTEST_PASSED");
                    }
                    else if (2 == m_STData.m_result)
                    {
                        TestResult = technical_resourceManager.GetString("IDS_HELP_UPS_NOT_RECORDED");
                    }
                    else if (3 == m_STData.m_result)
                    {
                        TestResult = technical_resourceManager.GetString("IDS_HELP_UPS_NOT_SUPPORTED");
                    }
                    TSSelfTestResultResultLabel.Text = TestResult;
                }
                catch (System.ArgumentNullException ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSResultsUpdateUI", ex, ex.Message);
                }
                catch (System.InvalidOperationException ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSResultsUpdateUI", ex, ex.Message);
                }
                catch (System.Resources.MissingManifestResourceException ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSResultsUpdateUI", ex, ex.Message);
                }
                catch (Exception ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSResultsUpdateUI", ex, ex.Message);
                }
            }
            else
            {
                UIHelper.logger.LogError("TechnicalDataPanel", "TSResultsUpdateUI", null, "technical_resourceManager is unable to get resource manger handle from PowerChuteForm class");
            }
            // A zero year is read as "no test recorded", whatever the month, day and result fields
            // hold.
            if (m_STData.m_selftest_year == 0)
            {
                TSSelfTestDateResultLabel.Text = technical_resourceManager.GetString("IDS_MONITOR_SELF_TEST_NO_TEST_PREVIOUSLY");
            }
            else
            {
                try
                {
                    // Uses the current culture with user overrides enabled (the second argument
                    // true), and "d" selects that culture's short date pattern.
                    System.Globalization.DateTimeFormatInfo dateTimeInfo = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.ToString(), true).DateTimeFormat;		
                    // An impossible combination, such as month 13 or day 31 in month 2, throws
                    // ArgumentOutOfRangeException; it is logged and the date label keeps its
                    // previous text.
                    System.DateTime m_date = new DateTime(m_STData.m_selftest_year, m_STData.m_selfTest_month, m_STData.m_selfTest_Day);
                    TSSelfTestDateResultLabel.Text = m_date.ToString("d", dateTimeInfo);

                }
                catch (System.ArgumentOutOfRangeException ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSResultsUpdateUI", ex, ex.Message);
                }
                catch (System.ArgumentException ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSResultsUpdateUI", ex, ex.Message);
                }
                catch (System.FormatException ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSResultsUpdateUI", ex, ex.Message);
                }
                catch (Exception ex)
                {
                    UIHelper.logger.LogError("TechnicalDataPanel", "TSResultsUpdateUI", ex, ex.Message);
                }
            } 
            // Placeholder text, shown until tm_Elapsed replaces it on the timer's tick.
            TSRAMResultLabel.Text = technical_resourceManager.GetString("IDS_TS_WORKING");
            TSDiskSpaceResultLabel.Text = technical_resourceManager.GetString("IDS_TS_WORKING");
            //Updating the RAM and disk space once through a one-shot timer.
            InvokeUpdateRAMDiskSpaceTimer();
            // When no device is present, the no-comms message is shown; the save handler then
            // writes it at the top of the file.
            UIControl.CUIControl uiControlObj = MainFrame.GetUIControlObject();
            if (!uiControlObj.MGDIsDevicePresent())
            {
                TSLostCommMsglabel.Visible = true;
                TSLostCommMsglabel.Text = technical_resourceManager.GetString("IDS_HELP_UPS_NOCOMMS");
            }
            else
            {
                TSLostCommMsglabel.Visible = false;
            }

            // The button is shown only for an admin; because this runs on every refresh, it
            // overrides an earlier DisableSaveButtonInSafeMode call.
            if (uiControlObj.MGDIsAdmin())
            {
                TSSaveButton.Visible = true;
            }
            else
            {
                TSSaveButton.Visible = false;
            }
        }

        /// <summary>
        /// Passed to native code by reference, so the field order and the four int fields (16 bytes
        /// in all) form its layout; C# structs are laid out sequentially by default.
        /// </summary>
        public struct SelfTestData
        {
            public int m_selftest_year; /*Year*/
            public int m_selfTest_month; /*Month*/
            public int m_selfTest_Day; /*Day*/
            public int m_result; /*Self Test Result*/
        };

        /// <summary>
        /// The DLL is loaded on the first call, using the cdecl calling convention.
        /// </summary>
        [DllImport("PerformanceMonitor.dll",
                 EntryPoint = "GetSelfTestData",
                CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetSelfTestData(ref SelfTestData pSTData);

        /// <summary>
        /// Raised on the UI thread through SynchronizingObject; if the panel is disposed before the
        /// tick, ObjectDisposedException is caught and logged.
        /// </summary>
        private void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                TSRAMResultLabel.Text = TechnicalDataHandle.GetRAM(technical_resourceManager);
                TSDiskSpaceResultLabel.Text = TechnicalDataHandle.GetFreeDiskSpace(technical_resourceManager);
            }
            catch (System.ObjectDisposedException ex)
            {
                UIHelper.logger.LogError("PerformnacePanel", "tm_Elapsed", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("PerformnacePanel", "tm_Elapsed", ex, ex.Message);
            }
        }

        /// <summary>
        /// Lets the user pick a path in the documents folder and writes one line per visible row,
        /// caption and value separated by tabs.
        /// </summary>
        private void TSSaveButton_Click(object sender, EventArgs e)
        {
            //File saving dialog
            TSSaveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            TSSaveFileDialog.Filter = "Text File(.txt) |*.txt";
            //fetch default filename from resource file
            TSSaveFileDialog.FileName = technical_resourceManager.GetString("IDS_HELP_UPS_DIALOG_DEFAULTFILE");
            // A cancelled dialog writes nothing.
            if (TSSaveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Declared outside the try so that the finally block can close it.
            System.IO.StreamWriter file = null;
            // A failed write, such as on a full disk, is logged and the file closed.
            try
            {
                //Create  a text file with default file name
                file = new System.IO.StreamWriter(TSSaveFileDialog.FileName);
                //write the UI data into the text file
                if (TSLostCommMsglabel.Visible)
                {
                    // The no-comms message comes first, followed by one blank line.
                    file.Write(TSLostCommMsglabel.Text);
                    file.Write(System.Environment.NewLine); 
                    file.Write(System.Environment.NewLine);
                }
                file.Write(TSModelLabel.Text);
                // The tab count differs per row: 5 here, 4 for serial, 3 for firmware and software
                // version, 2 and 1 for the self-test rows, 5 for RAM and 3 for disk. Review them
                // together if a caption's length changes.
                file.Write("\t"); file.Write("\t"); file.Write("\t"); file.Write("\t"); file.Write("\t");
                file.Write(TSModelResultLabel.Text);
                file.Write(System.Environment.NewLine);

                file.Write(TSSerialNoLabel.Text);
                file.Write("\t"); file.Write("\t"); file.Write("\t"); file.Write("\t");
                file.Write(TSSerialNoResultLabel.Text);
                file.Write(System.Environment.NewLine);

                file.Write(TSFirmwareRevisonLabel.Text);
                file.Write("\t"); file.Write("\t"); file.Write("\t");
                file.Write(TSFirmwareRevisonResultLabel.Text);
                file.Write(System.Environment.NewLine);

                file.Write(TSSoftwareVersionLabel.Text);
                file.Write("\t"); file.Write("\t"); file.Write("\t");
                file.Write(TSSoftwareVersionResultLabel.Text);
                file.Write(System.Environment.NewLine);
            
                // Written only when the self-test rows are visible, matching
                // UpdateTechDataIfSelfTestNotSupported.
                if (TSSelfTestDateLabel.Visible)
                {
                    file.Write(TSSelfTestDateLabel.Text);
                    file.Write("\t"); file.Write("\t"); 
                    file.Write(TSSelfTestDateResultLabel.Text);
                    file.Write(System.Environment.NewLine);

                    file.Write(TSSelfTestResultLabel.Text);
                    file.Write("\t"); 
                    file.Write(TSSelfTestResultResultLabel.Text);
                    file.Write(System.Environment.NewLine);
                }
                file.Write(TSRAMLabel.Text);
                file.Write("\t"); file.Write("\t"); file.Write("\t"); file.Write("\t"); file.Write("\t"); 
                // If the save happens before the timer tick, this is still the placeholder text.
                file.Write(TSRAMResultLabel.Text);
                file.Write(System.Environment.NewLine);
            
                file.Write(TSDiskSpaceLabel.Text);
                file.Write("\t"); file.Write("\t"); file.Write("\t");
                // The last row has no trailing newline.
                file.Write(TSDiskSpaceResultLabel.Text);           
                // Closing here and again in finally is allowed, because StreamWriter.Close may be
                // called more than once.
                file.Close();
            }
            catch (Exception ex)
            {
                // The user sees no message, and any partly written file stays on disk.
                UIHelper.logger.LogError("TechnicalDataPanel", "TSSaveButton_Click", ex, ex.Message);
            }
            finally
            {
                if (file != null)
                {
                    file.Close();
                }
            }
        }

        /// <summary>
        /// High Contrast Requirements - Support Old Display pre Windows Vista              
        /// </summary>
        /// <returns>void</returns>
        public void TSSetColorScheme()
        {
            // In high contrast, system window colors are used; otherwise the fixed white
            // background and UIHelper.darkBlue text. The method must be called again for a change
            // of setting to take effect.
            if (System.Windows.Forms.SystemInformation.HighContrast)
            {
                TSMsgTextBox.BackColor = System.Drawing.SystemColors.Window;
                TSSaveButton.UseVisualStyleBackColor = true;                
                // Overwritten a few lines below, so the panel's final background in high contrast
                // is SystemColors.Window.
                this.BackColor = System.Drawing.Color.White;
                //Text box.                
                TSMsgTextBox.BackColor = System.Drawing.SystemColors.Window;

                // Container.
                this.BackColor = System.Drawing.SystemColors.Window;

                // Text.
                TSMsgTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
                TSModelLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSSerialNoLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSModelResultLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSSerialNoResultLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSFirmwareRevisonLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSFirmwareRevisonResultLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSSoftwareVersionLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSSoftwareVersionResultLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSSelfTestDateLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSSelfTestResultLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSSelfTestResultResultLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSRAMLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSRAMResultLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSDiskSpaceLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSDiskSpaceResultLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSSelfTestDateResultLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                TSSaveButton.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            else
            {
                // Restores the designer colors, so switching out of high contrast undoes the
                // branch above.
                TSMsgTextBox.BackColor = System.Drawing.Color.White;
                TSSaveButton.UseVisualStyleBackColor = true;
                this.BackColor = System.Drawing.Color.White;
                //Text box.                
                TSMsgTextBox.BackColor = System.Drawing.Color.White;
                // Container.
                this.BackColor = System.Drawing.Color.White;
                // Text.
                TSMsgTextBox.ForeColor = UIHelper.darkBlue;
                TSModelLabel.ForeColor = UIHelper.darkBlue;
                TSSerialNoLabel.ForeColor = UIHelper.darkBlue;
                TSModelResultLabel.ForeColor = UIHelper.darkBlue;
                TSSerialNoResultLabel.ForeColor = UIHelper.darkBlue;
                TSFirmwareRevisonLabel.ForeColor = UIHelper.darkBlue;
                TSFirmwareRevisonResultLabel.ForeColor = UIHelper.darkBlue;
                TSSoftwareVersionLabel.ForeColor = UIHelper.darkBlue;
                TSSoftwareVersionResultLabel.ForeColor = UIHelper.darkBlue;
                TSSelfTestDateLabel.ForeColor = UIHelper.darkBlue;
                TSSelfTestResultLabel.ForeColor = UIHelper.darkBlue;
                TSSelfTestResultResultLabel.ForeColor = UIHelper.darkBlue;
                TSRAMLabel.ForeColor = UIHelper.darkBlue;
                TSRAMResultLabel.ForeColor = UIHelper.darkBlue;
                TSDiskSpaceLabel.ForeColor = UIHelper.darkBlue;
                TSDiskSpaceResultLabel.ForeColor = UIHelper.darkBlue;
                TSSelfTestDateResultLabel.ForeColor = UIHelper.darkBlue;
                TSSaveButton.ForeColor = UIHelper.darkBlue;
            }
        }
    }
}
