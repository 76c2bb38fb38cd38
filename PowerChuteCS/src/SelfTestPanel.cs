/*
 * Runs a user control where an administrator starts a UPS self test, watches a progress bar while
 * waiting, and sees the date and result of the last test, plus a battery-replacement confirmation.
 * MainFrame events are marshalled to the UI thread by SelfTestRunCompleted and, like the 3-second
 * timer's ticks, end in LastSelfTestRunStatus, which moves the bar and hands outcomes to
 * readSelfTestData to fill the labels. The state these paths share is lastOutcome, progressBreak,
 * the timer and the pSTDate struct, which readSelfTestData zeroes and the native GetSelfTestData
 * fills. SetResourceManagerHandle must run before a timeout or a battery dialog, since both read
 * strings through the manager it stores.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using UIControl;
using System.Runtime.InteropServices;
using System.Resources;
using System.Globalization;
using Microsoft.Win32;
using System.Threading;
using WebserverRequest;
namespace PowerChuteCS
{
    /// <summary>
    /// What the self-test screen shows: the stored result, a timeout, or a result just reported.
    /// </summary>
    public enum selfTestStatus
    {
        NotRecorded,
        LostComm,
        Failed,
        Passed
    }

    public partial class SelfTestPanel : UserControl
    {
        /// <summary>
        /// lastOutcome is 0 for a new run, 1 passed, 2 failed, 4 timed out, 9
        /// communication lost. progressBreak counts timer ticks, and STUpdateUI enables the button
        /// only while it is 0.
        /// </summary>
        int lastOutcome = 0, progressBreak = 0;
        /// <summary>
        /// Static, so one lock is shared by every SelfTestPanel instance; the Monitor is
        /// re-entrant, so LastSelfTestRunStatus can call STUpdateUI and readSelfTestData while
        /// holding it.
        /// </summary>
        private static object lockEventCall = new object();
        /// <summary>
        /// These strings start empty and are filled by SetResourceManagerHandle; until it runs,
        /// readSelfTestData writes empty text into the result labels.
        /// </summary>
        String lblSelfTestDate = string.Empty;
        String lblSelfTestResult = string.Empty;
        String msgTextBox = string.Empty;
        String buttonTextLabel = string.Empty;
        String selftestPased = string.Empty;
        String selftestFailed = string.Empty;
        String selftestNotRecorded = string.Empty;
        String selftestRunDateNever = string.Empty;
        bool resourceReadOnce = false;
        /// <summary>
        /// Buffer for the native self-test record; readSelfTestData zeroes its fields before every
        /// use, so after a Passed, Failed or timeout outcome its year is 0 and STUpdateUI leaves
        /// the date label alone.
        /// </summary>
        SelfTestData pSTDate;
        /// <summary>
        /// Created afresh on each self-test click; it stays null until the first click, which is
        /// why every stop below checks for null.
        /// </summary>
        private System.Windows.Forms.Timer selftestTimeOut;
        /// <summary>
        /// Cdecl entry point into the native library; the struct is passed by ref so the native
        /// side writes the result and date fields straight into pSTDate.
        /// </summary>
        [DllImport("PerformanceMonitor.dll", EntryPoint = "GetSelfTestData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetSelfTestData(ref SelfTestData pSTData);
        /// <summary>
        /// Field initializers run before the constructor body, so this object is ready for the
        /// MGDIsAdmin check below.
        /// </summary>
        CUIControl selfTest = MainFrame.GetUIControlObject();
        private ResourceManager selfTest_resourceManager = null;
        /// <summary>
        /// Signature matches LastSelfTestRunStatus so SelfTestRunCompleted can pass it to
        /// Control.Invoke.
        /// </summary>
        public delegate void selfTestEventHandler(String status);
        public SelfTestPanel()
        {
            InitializeComponent();
            // Starts in the status view with the bar hidden, progressBreak at 0 and the button
            // enabled; the non-admin block below then turns the button off again.
            EnableControls(0);
            // Subscribing here means MainFrame events can arrive from construction on, before
            // SetResourceManagerHandle has loaded any strings.
            MainFrame.RaiseEvent += new MainFrame.CallOnRaiseEvent(SelfTestRunCompleted);
            pSTDate = new SelfTestData();

            // Non-admin users keep the labels visible but greyed out; nothing later in this class
            // re-enables them, and STUpdateUI skips its button logic for them.
            if (!selfTest.MGDIsAdmin())
            {
                STSSelfTestButton.Enabled = false;
                STSButtonTextLabel.Enabled = false;
                STSDateLabel.Enabled = false;
                STSResultResultLabel.Enabled = false;
                STSDateResultLabel.Enabled = false;
                lblLastSelfTestRun.Enabled = false;
                STSBatteryReplaceButton.Enabled = false;

                UIHelper.logger.LogInformation("SelfTestPanel", "SelfTestPanel", "Disabled the conrols for non-admin mode");
            }
        }

        /// <summary>
        /// Called again from LastSelfTestRunStatus on utility-power and battery connect events, so
        /// the button tracks the current AC and battery state.
        /// </summary>
        public void STUpdateUI()
        {
            if (selfTest.MGDIsAdmin())
            {
                // Disabled first and re-enabled only when AC power and a battery are both present
                // and no run is being timed; any failed check leaves it off.
                STSSelfTestButton.Enabled = false;

                if (selfTest.MGDIsACPresent())
                {
                    if (selfTest.MGDIsBatteryPresent())
                    {
                        // progressBreak is non-zero only while a self-test timer is counting
                        // ticks, so this keeps the button from being re-enabled in the middle of a
                        // run.
                        if (0 == progressBreak)
                        {
                            STSSelfTestButton.Enabled = true;
                            UIHelper.logger.LogInformation("SelfTestPanel", "STUpdateUI", "Self test button is enabled");
                        }
                    }
                }
            }
            try
            {
                // A year of 0 means the struct was just zeroed by readSelfTestData, so the date
                // label keeps whatever it already shows.
                if (pSTDate.m_selftest_year > 0)
                {
                    // The true argument makes the culture honour the user's own Control Panel
                    // overrides; "d" then gives that user's short date pattern.
                    CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.ToString(), true);
                    DateTimeFormatInfo fmt = ci.DateTimeFormat;

                    // Month or day values out of range throw ArgumentOutOfRangeException, which is
                    // caught below and only logged, leaving the label as it was.
                    DateTime selfTestDate = new DateTime(pSTDate.m_selftest_year, pSTDate.m_selfTest_month, pSTDate.m_selfTest_Day);
                    STSDateResultLabel.Text = selfTestDate.ToString("d", fmt);
                    UIHelper.logger.LogInformation("SelfTestPanel", "STUpdateUI", "Self test date-->" + STSDateResultLabel.Text);
                }
            }
            catch (ArgumentNullException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STUpdateUI", ex, ex.Message);
            }
            catch (NotSupportedException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STUpdateUI", ex, ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STUpdateUI", ex, ex.Message);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STUpdateUI", ex, ex.Message);
            }
            catch (ArgumentException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STUpdateUI", ex, ex.Message);
            }
            catch (FormatException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STUpdateUI", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STUpdateUI", ex, ex.Message);
            }
        }

        /// <summary>
        /// Argument 0 or 1 shows the stored-result view; any other value, such as 2 for a run or a
        /// timeout, shows the timeout label instead.
        /// </summary>
        private void EnableControls(int i)
        {
            if ((i == 0) || (i == 1)) // Self test status display panel controls
            {
                STSDateLabel.Visible = true;
                STSDateResultLabel.Visible = true;
                STSResultResultLabel.Visible = true;
                lblLastSelfTestRun.Visible = true;
                lblSelfTestTimeOut.Visible = false;
            }
            else // Self test button was enabled to press and self test is running
            {
                STSDateLabel.Visible = false;
                STSDateResultLabel.Visible = false;
                STSResultResultLabel.Visible = false;
                lblLastSelfTestRun.Visible = false;
                lblSelfTestTimeOut.Visible = true;
            }

            // Every call clears the tick count, empties and hides the bar, and enables the button,
            // whatever the argument; callers that want another state must set it afterwards.
            progressBreak = 0;
            selfTestProgress.Value = 0;
            selfTestProgress.Visible = false;
            STSSelfTestButton.Enabled = true;
            lblSelfTestProgressNotice.Visible = false;
        }

        /// <summary>
        /// Runs on the UI thread, either through Invoke from SelfTestRunCompleted or from the forms
        /// timer, so touching controls here is allowed.
        /// </summary>
        private void LastSelfTestRunStatus(String selftestStatus)
        {
            lock (lockEventCall)
            {
                try
                {
                    if (selftestStatus.Equals("SelfTestPassed"))
                    {
                        // Filled to 100 before EnableControls, which then resets the bar to 0 and
                        // hides it.
                        selfTestProgress.Value = 100;
                        lastOutcome = 1;
                        if (selftestTimeOut != null)
                        {
                            selftestTimeOut.Enabled = false;
                            selftestTimeOut.Stop();
                        }
                        readSelfTestData(selfTestStatus.Passed);
                        UIHelper.logger.LogInformation("SelfTestPanel", "LastSelfTestRunStatus", "Self test is passed");

                        // Passed goes through EnableControls(1) and Failed through
                        // EnableControls(0); both take the same status-view branch.
                        EnableControls(1);
                    }
                    else if (selftestStatus.Equals("SelfTestFailed"))
                    {
                        selfTestProgress.Value = 100;
                        lastOutcome = 2;
                        if (selftestTimeOut != null)
                        {
                            selftestTimeOut.Enabled = false;
                            selftestTimeOut.Stop();
                        }
                        readSelfTestData(selfTestStatus.Failed);
                        UIHelper.logger.LogInformation("SelfTestPanel", "LastSelfTestRunStatus", "Self test is failed");
                        EnableControls(0);
                    }
                    else if (selftestStatus.Equals("GainedComm")) // came from UPS unit
                    {
                        // Only acts once more than 10 ticks have been counted, and not after a
                        // timeout has already set lastOutcome to 4.
                        if (progressBreak > 10)
                        {
                            if (lastOutcome != 4)
                            {
                                EnableControls(1);
                                readSelfTestData(selfTestStatus.NotRecorded);
                                UIHelper.logger.LogInformation("SelfTestPanel", "LastSelfTestRunStatus", "Self test - Not recorded");
                                STSSelfTestButton.Enabled = true;
                                selfTestProgress.Value = 0;
                                progressBreak = 0;
                            }
                        }
                    }
                    else if (selftestStatus.Equals("LostComm"))
                    {
                        // Stops the bar and disables the button but leaves the timer running, so
                        // its ticks still count toward the timeout branch below.
                        UIHelper.logger.LogInformation("SelfTestPanel", "LastSelfTestRunStatus", "Lost communication");
                        selfTestProgress.Value = 0;
                        selfTestProgress.Visible = false;
                        lblSelfTestProgressNotice.Visible = false;
                        // lastOutcome 9 does not block the progress update in the NoEvent branch,
                        // which only skips outcomes 1 and 2.
                        STSSelfTestButton.Enabled = false;
                        lastOutcome = 9;
                    }
                    else if (selftestStatus.Equals("LostUtlPwr") || selftestStatus.Equals("GainedUtlPwr")
                             || selftestStatus.Equals("BattDisconnected") || selftestStatus.Equals("BattConnected"))
                    {
                        // These events only change AC or battery state, so re-running the button
                        // and date checks is enough.
                        STUpdateUI();
                    }
                    else if (selftestStatus.Equals("NoEvent"))
                    {
                        // The timer's "NoEvent" counts as one tick. Other UPS events (overload,
                        // green mode) are no tick, or they would keep the button disabled.
                        progressBreak++;
                        // With a 3000 ms interval, ticks 1 to 10 cover about 30 seconds; the 11th
                        // tick, about 33 seconds after the click, takes the timeout branch.
                        if (progressBreak <= 10)
                        {
                            if (lastOutcome != 1 && lastOutcome != 2)
                            {
                                // Tick n shows n*10 percent, so tick 4 shows 40. This is skipped
                                // once a result has set lastOutcome to 1 or 2.
                                selfTestProgress.Value = progressBreak * 10;
                            }
                        }
                        else // Maximum time out for lost of comm
                        {
                            // The timeout path calls EnableControls(2), which resets progressBreak
                            // to 0 and enables the button, then the timer is stopped here.
                            readSelfTestData(selfTestStatus.LostComm);
                            if (selftestTimeOut != null)
                            {
                                selftestTimeOut.Enabled = false;
                                selftestTimeOut.Stop();
                            }
                            // Set after readSelfTestData so the GainedComm branch does not
                            // overwrite the timeout message.
                            lastOutcome = 4;
                        }
                    }
                }
                catch (NullReferenceException ex)
                {
                    UIHelper.logger.LogError("SelfTestPanel", "LastSelfTestRunStatus", ex, ex.Message);
                }
                catch (ArgumentException ex)
                {
                    UIHelper.logger.LogError("SelfTestPanel", "LastSelfTestRunStatus", ex, ex.Message);
                }
                catch (Exception ex)
                {
                    UIHelper.logger.LogError("SelfTestPanel", "LastSelfTestRunStatus", ex, ex.Message);
                }
            }
        }

        private void selftestTimeOut_Tick(object sender, EventArgs e)
        {
            // Forms timer ticks already arrive on the UI thread, so they call the status handler
            // directly without Invoke.
            LastSelfTestRunStatus("NoEvent");
        }

        /// <summary>
        /// Handler for MainFrame.RaiseEvent; only events raised off the UI thread are forwarded,
        /// and events raised on the UI thread are dropped here.
        /// </summary>
        private void SelfTestRunCompleted(string eventName)
        {
            if (lblLastSelfTestRun.InvokeRequired)
            {
                // Invoke blocks the raising thread until LastSelfTestRunStatus has finished on the
                // UI thread.
                lblLastSelfTestRun.Invoke(new SelfTestPanel.selfTestEventHandler(LastSelfTestRunStatus), new object[] { eventName });
            }
        }

        public void SetResourceManagerHandle(ResourceManager m_resourceManager)
        {
            // Stored for later lookups; the LostComm case in readSelfTestData and the battery
            // dialogs read strings through it.
            selfTest_resourceManager = m_resourceManager;
            try
            {
                // ResourceManager.GetString returns null for a missing key, so a missing entry
                // blanks the label rather than throwing.
                lblSelfTestDate = selfTest_resourceManager.GetString("IDS_MONITOR_SELFTEST_LASTTEST");
                lblSelfTestResult = selfTest_resourceManager.GetString("IDS_MONITOR_SELFTEST_TESTRESULT");
                msgTextBox = selfTest_resourceManager.GetString("IDS_MONITOR_SELFTEST_INTRO1");
                buttonTextLabel = selfTest_resourceManager.GetString("IDS_MONITOR_SELFTEST_INTRO2");
                selftestPased = selfTest_resourceManager.GetString("IDS_MONITOR_SELFTEST_PASSED");
                selftestFailed = selfTest_resourceManager.GetString("IDS_MONITOR_SELFTEST_FAILED");
                selftestNotRecorded = selfTest_resourceManager.GetString("IDS_HELP_UPS_NOT_RECORDED");
                selftestRunDateNever = selfTest_resourceManager.GetString("IDS_MONITOR_SELF_TEST_NO_TEST_PREVIOUSLY");
                lblSelfTestProgressNotice.Text = selfTest_resourceManager.GetString("IDS_MONITOR_SELFTEST_PROGRESS_TEXT");
                STSSelfTestButton.Text = selfTest_resourceManager.GetString("IDS_MONITOR_MENU3");
                STSBatteryLabel.Text = selfTest_resourceManager.GetString("IDS_BATTERY_REPLACE_MSG");
                STSBatteryReplaceButton.Text = selfTest_resourceManager.GetString("IDS_BATTERY_REPLACE_BUTTON_MSG");
                STSDateLabel.Text = lblSelfTestDate;
                STSResultResultLabel.Text = lblSelfTestResult;
                STSMsgTextBox.Text = msgTextBox;
                STSButtonTextLabel.Text = buttonTextLabel;
            }
            catch (ArgumentNullException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "SetResourceManagerHandle", ex, ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "SetResourceManagerHandle", ex, ex.Message);
            }
            catch (MissingManifestResourceException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "SetResourceManagerHandle", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "SetResourceManagerHandle", ex, ex.Message);
            }
            // Runs even if loading strings threw, so the stored native result is still shown,
            // possibly with empty label text.
            readSelfTestData(selfTestStatus.NotRecorded);
        }

        /// <summary>
        /// NotRecorded loads the stored record from the native call; Passed and Failed stamp the
        /// current time; LostComm switches to the timeout view and returns before the result labels
        /// are touched.
        /// </summary>
        private void readSelfTestData(selfTestStatus status)
        {
            bool bNeedToReturn = false;

            CultureInfo ci = null;
            DateTimeFormatInfo fmt = null;
            // The fields are zeroed first, so any status that does not call GetSelfTestData leaves
            // result 0 unless the switch sets it.
            pSTDate.m_result = 0;
            pSTDate.m_selfTest_Day = 0;
            pSTDate.m_selfTest_month = 0;
            pSTDate.m_selftest_year = 0;
            // Default date used when the native record holds no valid date, and for the Passed and
            // Failed cases.
            DateTime selfTestDate = DateTime.Now;

            try
            {
                // If building the culture fails, fmt stays null and ToString("d", null) below
                // falls back to the current culture.
                ci = new CultureInfo(CultureInfo.CurrentCulture.ToString(), true);
                fmt = ci.DateTimeFormat;
            }
            catch (ArgumentNullException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "readSelfTestData", ex, ex.Message);
            }
            catch (ArgumentException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "readSelfTestData", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "readSelfTestData", ex, ex.Message);
            }
            switch (status)
            {
                case selfTestStatus.NotRecorded:
                    GetSelfTestData(ref pSTDate);
                    // Result 0 and 1 carry a date to show; any other value skips building the
                    // date.
                    if (pSTDate.m_result == 1 || pSTDate.m_result == 0)
                    {
                        try
                        {
                            // An all-zero or invalid date throws here and is only logged, so
                            // selfTestDate keeps DateTime.Now.
                            selfTestDate = new DateTime(pSTDate.m_selftest_year, pSTDate.m_selfTest_month, pSTDate.m_selfTest_Day);
                        }
                        catch (ArgumentOutOfRangeException ex)
                        {
                            UIHelper.logger.LogError("SelfTestPanel", "readSelfTestData", ex, ex.Message);
                        }
                        catch (ArgumentException ex)
                        {
                            UIHelper.logger.LogError("SelfTestPanel", "readSelfTestData", ex, ex.Message);
                        }
                        catch (Exception ex)
                        {
                            UIHelper.logger.LogError("SelfTestPanel", "readSelfTestData", ex, ex.Message);
                        }
                    }
                    UIHelper.logger.LogInformation("SelfTestPanel", "readSelfTestData", "Self test : Not recorded");

                    break;
                case selfTestStatus.LostComm:
                    EnableControls(2);
                    // Read directly from the stored manager, so SetResourceManagerHandle must have
                    // run before a timeout reaches this case.
                    lblSelfTestTimeOut.Text = selfTest_resourceManager.GetString("IDS_MONITOR_SELFTEST_TIMEOUT");
                    bNeedToReturn = true;
                    UIHelper.logger.LogInformation("SelfTestPanel", "readSelfTestData", "Self test : Comm lost");

                    break;
                case selfTestStatus.Failed:
                    selfTestDate = DateTime.Now;
                    pSTDate.m_result = 0;
                    UIHelper.logger.LogInformation("SelfTestPanel", "readSelfTestData", "Self test : Failed");

                    break;
                case selfTestStatus.Passed:
                    selfTestDate = DateTime.Now;
                    pSTDate.m_result = 1;
                    UIHelper.logger.LogInformation("SelfTestPanel", "readSelfTestData", "Self test : Passed");

                    break;
                default:
                    break;
            }
            if (bNeedToReturn) return;

            // Default text for a result that matches none of the branches below; in that case the
            // date label is not changed.
            lblLastSelfTestRun.Text = selftestFailed;

            // Result 0 shows the failed text and 1 the passed text, each with a short date such as
            // the current day for a live outcome; 2 shows the not-recorded and never-run texts in
            // place of a date.
            if (pSTDate.m_result == 0)
            {
                lblLastSelfTestRun.Text = selftestFailed;
                STSDateResultLabel.Text = selfTestDate.ToString("d", fmt);
            }
            else if (pSTDate.m_result == 1)
            {
                lblLastSelfTestRun.Text = selftestPased;
                STSDateResultLabel.Text = selfTestDate.ToString("d", fmt);
            }
            else if (pSTDate.m_result == 2)
            {
                lblLastSelfTestRun.Text = selftestNotRecorded;
                STSDateResultLabel.Text = selftestRunDateNever;
            }
        }

        public void STSetColorScheme()
        {
            // High contrast switches to system colours so the panel follows the user's chosen
            // theme.
            if (SystemInformation.HighContrast)
            {
                // Only direct child labels are recoloured; the loop does not descend into nested
                // containers.
                foreach (Control c in this.Controls)
                {
                    if (c is Label)
                        c.ForeColor = SystemColors.WindowText;
                }

                this.BackColor = SystemColors.Window;
                STSMsgTextBox.BackColor = SystemColors.Window;                 
                STSBatteryLabel.BackColor = SystemColors.Window;
                STSSelfTestButton.UseVisualStyleBackColor = true;  
                STSBatteryReplaceButton.UseVisualStyleBackColor = true;            
                STSMsgTextBox.ForeColor = SystemColors.WindowText;
                STSSelfTestButton.ForeColor = SystemColors.WindowText;
                STSBatteryReplaceButton.ForeColor = SystemColors.WindowText;
            }
            else
            {                
                foreach (Control c in this.Controls)
                {
                    if (c is Label)
                        c.ForeColor = UIHelper.darkBlue;
                }

                this.BackColor = Color.White;
                STSMsgTextBox.BackColor = Color.White;
                STSSelfTestButton.UseVisualStyleBackColor = true; 
                STSBatteryReplaceButton.UseVisualStyleBackColor = true;
                STSMsgTextBox.BackColor = Color.White;
                STSMsgTextBox.ForeColor = UIHelper.darkBlue;                
                STSBatteryLabel.BackColor = Color.White;
                STSBatteryLabel.ForeColor = UIHelper.darkBlue;
                STSSelfTestButton.ForeColor = UIHelper.darkBlue;
                STSBatteryReplaceButton.ForeColor = UIHelper.darkBlue;
            }

        }

        private void STSSelfTestButton_Click(object sender, EventArgs e)
        {
            // EnableControls(2) resets progressBreak and hides the bar; the lines after it then
            // set the run-in-progress view, hiding the timeout label and disabling the button.
            EnableControls(2);
            lblSelfTestTimeOut.Visible = false;
            STSSelfTestButton.Enabled = false;
            lblSelfTestProgressNotice.Visible = true;
            selfTestProgress.Visible = true;
            try
            {
                // A failed trigger is only logged; the timer still starts, so the run ends in the
                // timeout branch if no result event arrives.
                selfTest.MGDTriggerSelfTest();
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STSSelfTestButton_Click", ex, ex.Message);
            }
            // Reset before the timer starts, so an outcome of 1 or 2 left from an earlier run doesn't
            // stop the bar from advancing.
            progressBreak = 0;
            lastOutcome = 0;
            // A new timer is made on each click, and the 3000 ms interval times the bar: tick n
            // shows n*10 percent.
            selftestTimeOut = new System.Windows.Forms.Timer();
            selftestTimeOut.Interval = 3000;
            selftestTimeOut.Enabled = true;
            // The handler is attached to the new timer only, so an earlier timer that was stopped
            // sends no more ticks.
            selftestTimeOut.Tick += new EventHandler(this.selftestTimeOut_Tick);
            selftestTimeOut.Start();
        }

        private void STSBatteryReplaceButton_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = DialogResult.None;
            try
            {
                // The true argument keeps the user's overrides, so the date in the dialog uses
                // their short date pattern.
                CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.ToString(), true);
                DateTimeFormatInfo fmt = ci.DateTimeFormat;
                String strBatteryReplaceDate = selfTest_resourceManager.GetString("IDS_BATTERY_REPLACE_DATE");
                DateTime dtBatteryReplaceDate = BatteryReplacementDate();
                // The resource string is a format template whose {0} receives the formatted
                // manufacture date.
                String strDisplayDate = String.Format(strBatteryReplaceDate, dtBatteryReplaceDate.ToString("d", fmt));

                // Any exception before or inside this call leaves dialogResult at None, so the Yes
                // branch below is skipped.
                dialogResult = MessageBox.Show(selfTest_resourceManager.GetString("IDS_BATTERY_REPLACE_CONFORMATION_MSG") +
                                               Environment.NewLine + Environment.NewLine + strDisplayDate,
                                               selfTest_resourceManager.GetString("IDS_BATTERY_REPLACE_CAPTION"),
                    MessageBoxButtons.YesNo);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STSBatteryReplaceButton_Click", ex, ex.Message);
            }
            catch (ArgumentNullException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STSBatteryReplaceButton_Click", ex, ex.Message);
            }
            catch (ArgumentException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STSBatteryReplaceButton_Click", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "STSBatteryReplaceButton_Click", ex, ex.Message);
            }
            if (DialogResult.Yes == dialogResult)
            {
                // Without a connected device only a notice is shown and no date is written or
                // posted.
                if (selfTest.MGDIsDevicePresent())
                {
                    MainFrame.GetUIControlObject().MGDSetBatteryReplacedDateNow();

                    // The date is read from the registry again after MGDSetBatteryReplacedDateNow,
                    // not taken from the clock.
                    DateTime dtBatteryReplaceDate = BatteryReplacementDate();
                    // The post runs on a separate thread so the UI does not wait on the web
                    // request; a new Thread is a foreground thread by default.
                    ParameterizedThreadStart threadStartObj = new ParameterizedThreadStart(this.PostBatteryReplaceDate);
                    Thread threadobj = new Thread(threadStartObj);
                    // Parts are joined without zero padding, so year 2001, month 2, day 5 gives
                    // "BatteryReplaceDate=2001-2-5".
                    string BatteryDate = "BatteryReplaceDate" + "=" + dtBatteryReplaceDate.Year + "-" + dtBatteryReplaceDate.Month + "-" + dtBatteryReplaceDate.Day;
                    threadobj.Start(BatteryDate);
                }
                else
                {
                    MessageBox.Show(selfTest_resourceManager.GetString("IDS_BATTERY_REPLACE_MSG_ON_COMM_LOST"),
                                    selfTest_resourceManager.GetString("IDS_BATTERY_REPLACE_COMM_LOST_CAPTION"),
                        MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls; every failure, including a missing
        /// registry key or value, is caught and logged.
        /// </summary>
        private void PostBatteryReplaceDate(Object batteryDate)
        {
            try
            {
                //Retrieving server and service url
                RegistryHandler objRegHandler = RegistryHandler.GetRegistryHandlerInstance();
                RegistryKey regWebServices = objRegHandler.GetRegKeyHandle("WebServices");
                // Both the server and the path come from the WebServices registry key, so changing
                // the target needs only a registry edit.
                string strDaldaraWebServer = (string)regWebServices.GetValue("DALDARAWebServer");
                string strReplaceBatteryUrl = (string)regWebServices.GetValue("ReplaceBatteryUrl");
                // The argument is the string built in STSBatteryReplaceButton_Click and is passed
                // on unchanged as the request body.
                string postData = (string)batteryDate;
                ServiceRequest.PostData(strDaldaraWebServer, strReplaceBatteryUrl, postData);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("SelftestPanel", "PostBatteryReplaceDate", ex, ex.Message);
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue when the registry value is missing, is not an Int32, or
        /// decodes to an invalid date.
        /// </summary>
        private DateTime BatteryReplacementDate()
        {
            DateTime date = DateTime.MinValue;
            try
            {
                RegistryHandler objRegHandler = RegistryHandler.GetRegistryHandlerInstance();
                RegistryKey txlRegkey = objRegHandler.GetRegKeyHandle("Technical Data");

                // The cast to Int32 throws InvalidCastException for any other stored type, which
                // the final catch logs.
                Int32 iBatteryDate = (Int32)objRegHandler.GetRegKeyValue("UPSBatteryManufacture", txlRegkey);
                // Packed date: value/512 gives years after 1980, bits 5 to 8 give the month and
                // bits 0 to 4 the day, so 10837 splits into 21, 2 and 21; a month or day field of
                // 0 throws.
                date = new DateTime(1980 + iBatteryDate / 512, (iBatteryDate & 0x1E0) >> 5, iBatteryDate & 0x1F);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "BatteryReplacementDate", ex, ex.Message);
            }
            catch (ArgumentException ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "BatteryReplacementDate", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("SelfTestPanel", "BatteryReplacementDate", ex, ex.Message);
            }
            return date;
        }
    }
}
