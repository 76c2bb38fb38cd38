/*
 * Shows the power-problem history for a chosen period: per-cause counts of switches to battery,
 * per-cause and total time on battery, the last protected date and a managed-shutdown notice.
 * SetResourceManagerHandle must run before UpdateComboBoxData and PSUpdateUI, since both read
 * per_resourceManager. PSUpdateUI loads the strings once, selects the second period, reads the
 * event count and calls UpdateUIWithPerformanceData. That method repaints the cached figures and
 * starts a 500 ms timer whose handler calls UpdateUI(1). UpdateUI(1) waits, fills the three struct
 * fields from the native library on the timer thread, then repaints them on the window's thread;
 * changing the combo repeats this path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Timers;
using System.Resources;

using UIControl;

namespace PowerChuteCS
{
    /// <summary>
    /// Filled by the native GetEventDetails for the chosen period: switches to battery per cause
    /// and the managed shutdowns, sequential ints in this exact order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Event_Count
    {
        /// <summary>
        /// UpdateUI adds the four per-cause counts into the Unit Switched total; the fifth field
        /// feeds only the managed-shutdown notice.
        /// </summary>
        public int m_blackout;
        public int m_highVolt;
        public int m_lowVolt;
        public int m_sensitivity;
        public int m_total_managed_shutdown;
    }

    /// <summary>
    /// Filled by the native GetEventDetails: the time on battery per cause, split into days, hours,
    /// minutes and seconds, sequential ints in this exact order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Event_Time
    {
        /// <summary>
        /// UpdateUI formats each cause's four fields on their own, and also adds fields of the same
        /// unit across causes before carrying them into a single total.
        /// </summary>
        public int m_blackout_days;
        public int m_blackout_hours;
        public int m_blackout_mins;
        public int m_blackout_sec;
        public int m_highvolt_days;
        public int m_highvolt_hours;
        public int m_highvolt_mins;
        public int m_highvolt_sec;
        public int m_lowvolt_days;
        public int m_lowvolt_hours;
        public int m_lowvolt_mins;
        public int m_lowvolt_sec;
        public int m_sensitivity_days;
        public int m_sensitivity_hours;
        public int m_sensitivity_mins;
        public int m_sensitivity_sec;
    }

	public partial class PerformancePanel : UserControl
    {
        /// <summary>
        /// Fills all three structs in place for the period index sel; UpdateUI passes
        /// lastSelectedWeek, which is the combo index as is.
        /// </summary>
        [DllImport("PerformanceMonitor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetEventDetails(int sel, ref Event_Count pECount, ref Event_Time pETime, ref Protect_Date pPDate);

        [DllImport("PerformanceMonitor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetSelfTestData(ref SelfTestData pSTData);

        [DllImport("PerformanceMonitor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetLastProtectData(ref Protect_Date pPDate);

        /// <summary>
        /// PSUpdateUI uses this only to choose between the no-events and with-events summary text.
        /// </summary>
        [DllImport("PerformanceMonitor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetEventCount(); 
        
        #region variables

        /// <summary>
        /// Set to 1 by the constructor so that the first SelectedIndexChanged, raised when
        /// PSUpdateUI selects index 1, is ignored and then cleared.
        /// </summary>
        private int initialization = 0;
        /// <summary>
        /// Guards the one-time load of resource strings and the initial combo selection in
        /// PSUpdateUI.
        /// </summary>
        private bool readRegistryOnce = false;
        /// <summary>
        /// Combo index passed to GetEventDetails. It starts at 1 to match the SelectedIndex that
        /// PSUpdateUI sets, because that first change is ignored and never stores it.
        /// </summary>
        private int lastSelectedWeek = 1;
        /// <summary>
        /// Copied from m_total_managed_shutdown after each native read; when it is above zero the
        /// notice and its icon are shown.
        /// </summary>
        private int managedShutdowns = 0;
        /// <summary>
        /// Read by PSUpdateUI; UpdateUI adds the last protected date to the summary only when this
        /// is above zero.
        /// </summary>
        private int eventCount = 0;
        /// <summary>
        /// Summary text chosen by PSUpdateUI; UpdateUI rebuilds EventsLabel from it on every
        /// repaint, so the date is never appended twice.
        /// </summary>
        private string protectedSummary = string.Empty;
        private string lblNoEvent = string.Empty;
        private string lblWithEvents = string.Empty;
        private string lblPerformanceSummary1 = string.Empty;
        private string lblPerformanceSummary2 = string.Empty;

        /// <summary>
        /// Unit words, separator and templates loaded once by PSUpdateUI. strTotal must contain
        /// "%d", which UpdateUI replaces with the switch count.
        /// </summary>
        private string strDays = string.Empty;
        private string strHours = string.Empty;
        private string strMinutes = string.Empty;
        private string strSeconds = string.Empty;
        private string strNone = string.Empty;
        private string strAT = string.Empty;
        private string strDay = string.Empty;
        private string strHour = string.Empty;
        private string strSecond = string.Empty;
        private string strMinute = string.Empty;
        private string strComma = string.Empty;
        private string strTotal = string.Empty;
        /// <summary>
        /// Makes the MGDIsACPresent check in UpdateUIWithPerformanceData run on the first call
        /// only.
        /// </summary>
        private bool firstTime = true;
        /// <summary>
        /// Shared by UpdateUI and FormatString. FormatString appends to it, so UpdateUI clears it
        /// before building each label's text.
        /// </summary>
        private StringBuilder strBuilder = new StringBuilder(20);

        /// <summary>
        /// A System.Timers.Timer with no SynchronizingObject, so Elapsed runs on a thread-pool
        /// thread and not on the window's thread.
        /// </summary>
        private System.Timers.Timer timerUpdateUI = new System.Timers.Timer();
        
        /// <summary>
        /// Cached results of the last native read. UpdateUI(0) repaints from these without reading
        /// again; they stay zero until the first read.
        /// </summary>
        Event_Count pECount;
        Event_Time pETime;
        Protect_Date pPDate;

        /// <summary>
        /// Null until SetResourceManagerHandle is called. Any GetString before then throws, and the
        /// general catch blocks below log it.
        /// </summary>
        private ResourceManager per_resourceManager = null;

        #endregion variables

        #region PerformancePanel definations

        /// <summary>
        /// Builds the controls, arms the first-change guard and paints the zeroed structs. The
        /// timer handler is attached here, but the timer is not started until
        /// UpdateUIWithPerformanceData runs.
        /// </summary>
        public PerformancePanel()
        {
            InitializeComponent();

            initialization = 1;
            pECount = new Event_Count();
            pETime = new Event_Time();
            pPDate = new Protect_Date();
            UpdateUI(0);
            timerUpdateUI.Elapsed += new System.Timers.ElapsedEventHandler(tm_Elapsed);
        }

        public void SetResourceManagerHandle(ResourceManager m_resourceManager)
        {
            per_resourceManager = m_resourceManager;
        }

        /// <summary>
        /// Adds the four period choices in the order whose index 0 to 3 later becomes sel for
        /// GetEventDetails. Items.Add appends, so every call adds four more entries.
        /// </summary>
        public void UpdateComboBoxData()
        {
            try
            {
                PSComboBox.Items.Add(per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_WEEK"));
                PSComboBox.Items.Add(per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_FOURWEEKS"));
                PSComboBox.Items.Add(per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_TWELVEWEEKS"));
                PSComboBox.Items.Add(per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_TWENTYFOUR_WEEKS"));
            }
            catch (ArgumentNullException ex)
            {
                // The typed catches and the general one only log, so a failed lookup leaves the
                // list partly filled.
                UIHelper.logger.LogError("PerformancePanel", "UpdateComboBoxData", ex, ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                UIHelper.logger.LogError("PerformancePanel", "UpdateComboBoxData", ex, ex.Message);
            }
            catch (MissingManifestResourceException ex)
            {
                UIHelper.logger.LogError("PerformancePanel", "UpdateComboBoxData", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("PerformancePanel", "UpdateComboBoxData", ex, ex.Message);
            }

        }

        /// <summary>
        /// It sets the resource values to UI
        /// </summary>
        public void PSUpdateUI()
        {

            // The strings and headings are read only on the first call; later calls only refresh
            // the event count and the data.
            if (!readRegistryOnce)
            {
                readRegistryOnce = true;
                try
                {
                    lblNoEvent = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_NOEVENTS");
                    lblWithEvents = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_SUMMARY1");
                    lblPerformanceSummary1 = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_SUMMARY2_1");
                    lblPerformanceSummary2 = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_SUMMARY2_2");

                    PSComboBoxLabel.Text = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_CHOICES_DESCRIPTION");
                    PSPowerProblemHistoryLabel.Text = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_SUBHEADING");
                    PSPowerProblemLabel.Text = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_COL1_HEADING");
                    PSUnitsSwitchedLabel.Text = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_COL2_HEADING");
                    PSTimeOnBatteryLabel.Text = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_COL3_HEADING");
                    PSBlackoutLabel.Text = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_BLACKOUTS");
                    PSUnderVoltageLabel.Text = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_UNDERVOLTAGE");
                    PSOverVoltageLabel.Text = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_OVERVOLTAGE");
                    PSElectricalNoiseLabel.Text = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_SENSITIVITY");
                    PSBelowNoteLabel.Text = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_NOTE");

                    strHours = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_HOURS");
                    strMinutes = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_MINUTES");
                    strSeconds = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_SECONDS");
                    strNone = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_NONE");

                    strHour = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_HOUR");
                    strSecond = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_SECOND");
                    strMinute = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_MINUTE");
                    strTotal = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_TOTAL");

                    strAT = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_AT");

                    strDay = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_DAY");
                    strDays = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_DAYS");
                    strComma = per_resourceManager.GetString("IDS_MONITOR_PERFORMANCE_COMMA");



                }
                catch (ArgumentNullException ex)
                {
                    // A failure here is logged and loading stops at the failing key, so later
                    // strings keep their earlier values.
                    UIHelper.logger.LogError("PerformancePanel", "PSUpdateUI", ex, ex.Message);
                }
                catch (InvalidOperationException ex)
                {
                    UIHelper.logger.LogError("PerformancePanel", "PSUpdateUI", ex, ex.Message);
                }
                catch (MissingManifestResourceException ex)
                {
                    UIHelper.logger.LogError("PerformancePanel", "PSUpdateUI", ex, ex.Message);
                }
                catch (Exception ex)
                {
                    UIHelper.logger.LogError("PerformancePanel", "PSUpdateUI", ex, ex.Message);
                }


                // UpdateComboBoxData must already have added at least two items, or setting index
                // 1 throws. The SelectedIndexChanged this raises is swallowed through the
                // initialization flag.
                PSComboBox.SelectedIndex = 1;
            }

            try
            {
                // Read on every call, so the summary follows events recorded since the last
                // refresh.
                eventCount = GetEventCount();

                if (eventCount > 0)
                {
                    
                    EventsLabel.Text = lblWithEvents;
                    protectedSummary = EventsLabel.Text; 

                }
                else
                {
                    EventsLabel.Text = lblNoEvent;
                    protectedSummary = EventsLabel.Text;                   
                }
            }
            catch(Exception ex)
            {
                UIHelper.logger.LogError("Performancepanel", "PSUpdateUI", ex, ex.Message);
            }
            
            // Runs after the strings are loaded, so the unit words and templates are in place
            // before any figures are formatted.
            UpdateUIWithPerformanceData(lastSelectedWeek);
        }

        /// <summary>
        /// Sets the color scheme accodring to the personalisation of the windows theme
        /// </summary>
        public void PSSetColorScheme()
        {
            // In high contrast, labels, background and combo take system colours; otherwise they
            // get the fixed dark blue on white.
            if (SystemInformation.HighContrast)
            {
                // Only direct children are visited. The combo is not a Label, so it is set on its
                // own below, and the picture boxes keep their colours.
                foreach (Control c in this.Controls)
                {
                    if (c is Label)
                    {
                        c.ForeColor = SystemColors.WindowText;
                    }
                }
                this.BackColor = SystemColors.Window;
                PSComboBox.ForeColor = SystemColors.WindowText;
            }
            else
            {
                foreach (Control c in this.Controls)
                {
                    if (c is Label)
                    {
                        c.ForeColor = UIHelper.darkBlue;
                    }
                }
                this.BackColor = System.Drawing.Color.White;

                PSComboBox.ForeColor = UIHelper.darkBlue;

            }
        }

        /// <summary>
        /// Event fires when the combobox data is changed
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event Arguments</param>
        private void PSComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first change is the programmatic SelectedIndex = 1 made inside PSUpdateUI.
            // Returning here stops it from starting a second refresh from within that call.
            if (initialization == 1)
            {
                initialization = 0;
                return;
            }

            // Stores the user's choice (0 to 3) before PSUpdateUI, which passes it on through
            // UpdateUI to GetEventDetails.
            lastSelectedWeek = PSComboBox.SelectedIndex;
            PSUpdateUI();
        }

        /// <summary>
        /// Updates the UI and starts the timer that refreshes the performance data
        /// </summary>
        public int UpdateUIWithPerformanceData(int selctedWeeks)
        {
            if (firstTime)
            {
                // Cleared before the check, so if MGDIsACPresent is false on the first call
                // nothing is painted or started, and later calls no longer check.
                firstTime = false;

                UIControl.CUIControl uiControl = MainFrame.GetUIControlObject();

                if (uiControl.MGDIsACPresent() == false)
                    return 0;
            }

            // Repaints the cached figures at once, before the fresh read that the timer triggers.
            UpdateUI(0);

            try
            {
                
                // Interval is 500 ms, but the handler stops the timer on its first tick, so each
                // call gives one delayed read.
                timerUpdateUI.Enabled = true;
                timerUpdateUI.Interval = 500; // Timer functionality is called for every 500 milliseconds
                timerUpdateUI.Start();
            }
            catch (ObjectDisposedException ex)
            {
                UIHelper.logger.LogError("PerformnacePanel", "UpdateUIWithPerformanceData", ex, ex.Message);
            }
            catch(ArgumentException ex)
            {
                UIHelper.logger.LogError("PerformnacePanel", "UpdateUIWithPerformanceData", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("PerformnacePanel", "UpdateUIWithPerformanceData", ex, ex.Message);
            }
            return 0;
        }
        private void tm_Elapsed(Object sender, ElapsedEventArgs e)
        {
            try
            {
                // Stopping first matters because the default AutoReset would raise Elapsed again
                // every 500 ms while UpdateUI(1) is still blocked in its 2.5 s wait and the native
                // call.
                timerUpdateUI.Enabled = false;
                timerUpdateUI.Stop();                
                UpdateUI(1);
            }
            catch (ObjectDisposedException ex)
            {
                // Exceptions from UpdateUI, including those it rethrows from GetEventDetails, end
                // here and are only logged, leaving the earlier figures on screen.
                UIHelper.logger.LogError("PerformnacePanel", "tm_Elapsed", ex, ex.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("PerformnacePanel", "tm_Elapsed", ex, ex.Message);
            }
        }

        /// <summary>
        /// This function overrides the font for all controls
        /// </summary>
        public void OverrideFontToAllControls()
        {
            // Every direct Label first gets regular Arial 9. The bold fonts below must be set
            // after this loop, or the loop would overwrite them.
            Font sFont = new Font("Arial", 9.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            foreach (Control c in this.Controls)
            {
                if (c is Label)
                {
                    c.Font = sFont;
                }

            }
            EventsLabel.Font = new Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblManagedShutdownNotice.Font = new Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblTotalOnBattery.Font = new Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblUnitSwitched.Font = new Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            
            PSTimeOnBatteryLabel.Font = new Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // The combo is not a Label, so it only gets a font here, and that font is bold.
            PSComboBox.Font = new Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            PSPowerProblemHistoryLabel.Font = new Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));            
            PSPowerProblemLabel.Font = new Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            PSUnitsSwitchedLabel.Font = new Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// This function is used to update the values returned from performance history manager
        /// </summary>
        /// <param name="i">1 when the call is from the timer and the data 
        /// has to be read again</param>
        /// <returns>int</returns>
        public int UpdateUI(int i)
        {
            //pECount, pETime and pPDate objects to read poer performance analysis

            if (i == 1)
            {
                // Blocks the calling thread for 2.5 s. Counted from the timer start, fresh data
                // appears about 3 s later (500 + 2500 ms).
                System.Threading.Thread.Sleep(2500);

                try
                {
                    // Overwrites all three cached structs; the managed-shutdown count is copied
                    // out at once for the notice.
                    GetEventDetails(lastSelectedWeek, ref pECount, ref pETime, ref pPDate);
                    managedShutdowns = pECount.m_total_managed_shutdown;
                }
                catch (Exception ex)
                {
                    // Passes the failure to the caller; from the timer this is tm_Elapsed, which
                    // logs it.
                    throw ex;
                }
                // The labels belong to the window's thread, so the fresh figures are shown there.
                if (InvokeRequired)
                {
                    // Runs the same method with 0 on the window's thread, so it repaints from the
                    // fields just filled without reading again. Invoke waits for it to finish and
                    // returns its result.
                    return (int)Invoke(new Func<int, int>(UpdateUI), 0);
                }
            }

            // Undervoltage shows m_lowVolt and overvoltage shows m_highVolt; electrical noise
            // shows m_sensitivity.
            PSBlackoutUnitResultlabel1.Text = pECount.m_blackout.ToString();
            PSUnderVoltageUnitResultlabel1.Text = pECount.m_lowVolt.ToString();
            PSOverVoltageUnitResultlabel1.Text = pECount.m_highVolt.ToString();
            PSElectricalNoiseUnitResultlabel1.Text = pECount.m_sensitivity.ToString();

            // For example, counts of 2 blackouts, 0, 1 and 0 give 3, and "%d" in strTotal becomes
            // "3".
            int totalSwitches = pECount.m_sensitivity + pECount.m_highVolt + pECount.m_lowVolt + pECount.m_blackout;

            if (totalSwitches > 0)
            {
                lblUnitSwitched.Text = strTotal.Replace("%d", totalSwitches.ToString());
            }
            else
            {
                lblUnitSwitched.Text = strNone;
            }

            // Per-unit sums over the four causes, not yet carried; the carry is done before the
            // total is formatted further down.
            int day = pETime.m_blackout_days + pETime.m_highvolt_days + pETime.m_lowvolt_days + pETime.m_sensitivity_days;
            int hour = pETime.m_blackout_hours + pETime.m_highvolt_hours + pETime.m_lowvolt_hours + pETime.m_sensitivity_hours;
            int min = pETime.m_blackout_mins + pETime.m_highvolt_mins + pETime.m_lowvolt_mins + pETime.m_sensitivity_mins;
            int sec = pETime.m_blackout_sec + pETime.m_highvolt_sec + pETime.m_lowvolt_sec + pETime.m_sensitivity_sec;

            // k records the last unit written (1 days, 2 hours, 3 minutes); it decides whether a
            // separator goes before the next part. The flag drops seconds once days are shown.
            int k = 0;
            bool duration_gt_24Hr = false;

            strBuilder.Remove(0, strBuilder.Length);

            //No need to show the values in seconds if duration > 24 hrs
            //User might feel looking at large seconds number is confusing.
            if (pETime.m_blackout_days > 0)
            {
                // Singular word for exactly 1 day, plural for any other count.
                if (pETime.m_blackout_days == 1)
                {
                    strBuilder.Append(pETime.m_blackout_days + " " + strDay);
                }
                else
                {
                    strBuilder.Append(pETime.m_blackout_days + " " + strDays);
                }

                duration_gt_24Hr = true;
                k = 1;
            }

            // A separator goes before hours only when days were written (k == 1), since hours can
            // follow nothing else.
            if (pETime.m_blackout_hours > 0)
            {
                if (k == 1)
                    strBuilder.Append(strComma);

                if (pETime.m_blackout_hours == 1)
                {
                    strBuilder.Append(pETime.m_blackout_hours + " " + strHour);
                }
                else
                {
                    strBuilder.Append(pETime.m_blackout_hours + " " + strHours);
                }
                k = 2;
            }
            // Minutes and seconds need a separator after any earlier part. For example, 2 hours
            // and 7 seconds give 2, strHours, strComma, 7, strSeconds.
            if (pETime.m_blackout_mins > 0)
            {
                if (k >= 1)
                    strBuilder.Append(strComma);

                FormatString(pETime.m_blackout_mins, strMinute);
                k = 3;
            }
            // For example, 1 day, 0 hours, 5 minutes and 30 seconds gives 1, strDay, strComma, 5,
            // strMinutes; the seconds are dropped because days were shown.
            if (pETime.m_blackout_sec > 0 && duration_gt_24Hr == false)
            {
                if (k >= 1)
                    strBuilder.Append(strComma);

                FormatString(pETime.m_blackout_sec, strSecond);
            }
            // An empty builder means all four fields were zero or less, so the None text is shown.
            if (strBuilder.Length > 0)
                PSBlackoutTimeResultlabel1.Text = strBuilder.ToString();
            else
                PSBlackoutTimeResultlabel1.Text = strNone;

            // The builder, k and the flag are reset so the next cause starts empty.
            duration_gt_24Hr = false;

            strBuilder.Remove(0, strBuilder.Length);           
            k = 0;

            // Same layout for overvoltage, from the m_highvolt fields, into
            // PSOverVoltageTimeResultlabel1.
            if (pETime.m_highvolt_days > 0)
            {
                if (pETime.m_highvolt_days == 1)
                {
                    strBuilder.Append(pETime.m_highvolt_days + " " + strDay);
                }
                else
                {
                    strBuilder.Append(pETime.m_highvolt_days + " " + strDays);
                }
                 duration_gt_24Hr = true;
                k = 1;
            }

            if (pETime.m_highvolt_hours > 0)
            {
                if (k == 1)
                    strBuilder.Append(strComma);

                if (pETime.m_highvolt_hours == 1)
                {
                    strBuilder.Append(pETime.m_highvolt_hours + " " + strHour);
                }
                else
                {
                    strBuilder.Append(pETime.m_highvolt_hours + " " + strHours);
                }
                k = 2;
            }
            if (pETime.m_highvolt_mins > 0)
            {
                if (k >= 1)
                    strBuilder.Append(strComma);

                FormatString(pETime.m_highvolt_mins, strMinute);
                k = 3;
            }
            if (pETime.m_highvolt_sec > 0 && duration_gt_24Hr == false)
            {
                if (k >= 1)
                    strBuilder.Append(strComma);

                FormatString(pETime.m_highvolt_sec, strSecond);
            }
            if (strBuilder.Length > 0)
                PSOverVoltageTimeResultlabel1.Text = strBuilder.ToString();
            else
                PSOverVoltageTimeResultlabel1.Text = strNone;

            strBuilder.Remove(0, strBuilder.Length);            
            k = 0;
            duration_gt_24Hr = false;
            // Same layout for undervoltage, from the m_lowvolt fields, into
            // PSUnderVoltageTimeResultlabel1.
            if (pETime.m_lowvolt_days > 0)
            {
                if (pETime.m_lowvolt_days == 1)
                {
                    strBuilder.Append(pETime.m_lowvolt_days + " " + strDay);
                }
                else
                {
                    strBuilder.Append(pETime.m_lowvolt_days + " " + strDays);
                }
                duration_gt_24Hr = true;
                k = 1;
            }
            if (pETime.m_lowvolt_hours > 0)
            {
                if (k == 1)
                    strBuilder.Append(strComma);

                if (pETime.m_lowvolt_hours == 1)
                {
                    strBuilder.Append(pETime.m_lowvolt_hours + " " + strHour);                    
                }
                else
                {
                    strBuilder.Append(pETime.m_lowvolt_hours + " " + strHours);
                }
                k = 2;
            }
            if (pETime.m_lowvolt_mins > 0)
            {
                if (k >= 1)
                    strBuilder.Append(strComma);

                FormatString(pETime.m_lowvolt_mins, strMinute);
                k = 3;
            }
            if (pETime.m_lowvolt_sec > 0 && duration_gt_24Hr == false)
            {
                if (k >= 1)
                    strBuilder.Append(strComma);

                FormatString(pETime.m_lowvolt_sec, strSecond);
            }
            if (strBuilder.Length > 0)
                PSUnderVoltageTimeResultlabel1.Text = strBuilder.ToString();
            else
                PSUnderVoltageTimeResultlabel1.Text = strNone;

            strBuilder.Remove(0, strBuilder.Length);            
            k = 0;
            duration_gt_24Hr = false;

            // Same layout for electrical noise, from the m_sensitivity fields, into
            // PSElectricalNoiseTimeResultlabel1.
            if (pETime.m_sensitivity_days > 0)
            {
                if (pETime.m_sensitivity_days == 1)
                {
                    strBuilder.Append(pETime.m_sensitivity_days + " " + strDay);
                }
                else
                {
                    strBuilder.Append(pETime.m_sensitivity_days + " " + strDays);
                }
                k = 1;
                duration_gt_24Hr = true;
            }
            if (pETime.m_sensitivity_hours > 0)
            {
                if (k == 1)
                    strBuilder.Append(strComma);

                if (pETime.m_sensitivity_hours == 1)
                {
                    strBuilder.Append(pETime.m_sensitivity_hours + " " + strHour);
                }
                else
                {
                    strBuilder.Append(pETime.m_sensitivity_hours + " " + strHours);
                }
                k = 2;
            }
            if (pETime.m_sensitivity_mins > 0)
            {
                if (k >= 1)
                    strBuilder.Append(strComma);

                FormatString(pETime.m_sensitivity_mins, strMinute);
                k = 3;
            }
            if (pETime.m_sensitivity_sec > 0 && duration_gt_24Hr == false)
            {
                if (k >= 1)
                    strBuilder.Append(strComma);

                FormatString(pETime.m_sensitivity_sec, strSecond);
            }
            if (strBuilder.Length > 0)
                PSElectricalNoiseTimeResultlabel1.Text = strBuilder.ToString();
            else
                PSElectricalNoiseTimeResultlabel1.Text = strNone;


            // Built from the current culture name with user overrides on, so the user's regional
            // date and time settings apply.
            DateTimeFormatInfo theDateTimeFormatInfo = new CultureInfo(CultureInfo.CurrentCulture.ToString(), true).DateTimeFormat;
            string strLPSE = string.Empty;

            // A year of 0 means no protected date yet. Any other year needs valid month, day and
            // time fields, or the DateTime constructor throws.
            if (pPDate.m_protect_Year != 0)
            {
                DateTime dt = new DateTime(pPDate.m_protect_Year, pPDate.m_protect_month, pPDate.m_protect_day, pPDate.m_protect_hour, pPDate.m_protect_min, pPDate.m_protect_sec);

                // Builds a leading space, the short date ("d"), strAT, a space, the long time
                // ("T") and a full stop.
                strLPSE = " " + dt.ToString("d", theDateTimeFormatInfo) + strAT + " " + dt.ToString("T", theDateTimeFormatInfo) + ".";
            }

            // The date is added only when PSUpdateUI found events; otherwise the no-events text
            // stands alone.
            if (eventCount > 0)
            {
                EventsLabel.Text = protectedSummary + strLPSE;
            }
            else
            {
                EventsLabel.Text = protectedSummary;
            }

            strBuilder.Remove(0, strBuilder.Length);
            k = 0;
            duration_gt_24Hr = false;

            // The four categories' sums are carried unit by unit: seconds into minutes, minutes
            // into hours and hours into days.
            min = min + sec / 60;
            // For example, sums of 23 h, 59 min and 70 s become 60 min and 10 s, then 24 h and 0
            // min, then 1 day and 0 h, which shows only "1" and strDay.
            sec = sec % 60;
            hour = hour + min / 60;
            min = min % 60;
            day = day + hour / 24;
            hour = hour % 24;

            // Days in the total follow the same singular and plural rule, and showing them drops
            // the seconds below.
            if (day > 0)
            {
                if (day == 1)
                {
                    strBuilder.Append(day + " " + strDay);
                }
                else
                {
                    strBuilder.Append(day + " " + strDays);
                }
                duration_gt_24Hr = true;
                k = 1;
            }
            if (sec >= 0)
            {
                // Hours here are already below 24 after the carry, and the same separator rules as
                // for each cause apply.
                if (hour > 0)
                {
                    if (k == 1)
                        strBuilder.Append(strComma);

                    if (hour == 1)
                    {
                        strBuilder.Append(hour + " " + strHour);
                    }
                    else
                    {
                        strBuilder.Append(hour + " " + strHours);
                    }
                    k = 2;
                }
                if (min > 0)
                {
                    if (k >= 1)
                        strBuilder.Append(strComma);

                    FormatString(min, strMinute);
                    k = 3;
                }
                // Seconds are shown only when the total is under one day.
                if (sec > 0 && duration_gt_24Hr == false)
                {
                    if (k >= 1)
                        strBuilder.Append(strComma);

                    FormatString(sec, strSecond);
                }
            }
            // With no time on battery in any cause, the total reads as the None text.
            if (strBuilder.Length > 0)
                lblTotalOnBattery.Text = strBuilder.ToString();
            else
                lblTotalOnBattery.Text = strNone;

            // The notice follows the read it shows, as the counts above do.
            if (managedShutdowns > 0)
            {
                lblManagedShutdownNotice.Visible = true;
                lblManagedShutdownNotice.Visible = true;
                pictureBox1.Visible = true;
                // For example, 2 shutdowns give lblPerformanceSummary1, " 2 " and
                // lblPerformanceSummary2.
                lblManagedShutdownNotice.Text = lblPerformanceSummary1;
                lblManagedShutdownNotice.Text = lblManagedShutdownNotice.Text + " " + managedShutdowns + " " + lblPerformanceSummary2;
            }
            else
            {
                // The notice and its icon, pictureBox1, are hidden together.
                lblManagedShutdownNotice.Visible = false;
                lblManagedShutdownNotice.Visible = false;
                pictureBox1.Visible = false;
            }

            // The result is always 0, including when called through Invoke.
            return 0;
        }

        /// <summary>
        /// Appends "value word" to the shared builder; callers add separators first. The word
        /// passed, strMinute or strSecond, only picks minute or second wording, and the form is
        /// singular for 1 and plural otherwise.
        /// </summary>
        private void FormatString(int value, string time)
        {
            bool isMinute = time.Contains(strMinute);

            if (isMinute)
            {
                if (value == 1)
                {
                    strBuilder.Append(value + " " + strMinute);
                }
                else
                {
                    strBuilder.Append(value + " " + strMinutes);
                }
            }
            else
            {
                if (value == 1)
                {
                    strBuilder.Append(value + " " + strSecond);
                }
                else
                {
                    strBuilder.Append(value + " " + strSeconds);
                }
            }            
            return;
        }

        #endregion PerformancePanel definations
    }
}
