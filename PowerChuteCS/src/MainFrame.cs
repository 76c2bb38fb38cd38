/*
 * The constructor creates the shared CUIControl and builds every screen once. It then fills the
 * navigation list from those screens and shows the screen the start switch names. Only after that
 * does it start the polling thread and the refresh timer. Every change of screen goes through
 * ShowScreen, which lets the old screen save or drop its changes, swaps the panel's content and
 * selects the matching list entry. The polling thread and OnFormClosing share the CUIControl under
 * lockUIControl and the closing flag. Because of this, events are never fetched from it once it
 * has been disposed.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using UIControl;

namespace PowerChuteCS
{
    /// <summary>
    /// The main window: a list of screens on the left and the chosen screen on the right. It owns
    /// the one CUIControl, passes every event the UPS reports on through RaiseEvent from a
    /// background thread, and refreshes the shown screen on a timer.
    /// </summary>
    public class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// Handlers of RaiseEvent are called on the polling thread, not the UI thread, so a handler
        /// that touches controls has to marshal to the UI thread itself.
        /// </summary>
        public delegate void CallOnRaiseEvent(string eventName);
        public static event CallOnRaiseEvent RaiseEvent;

        /// <summary>
        /// Milliseconds between refreshes of the shown screen, used as the interval of
        /// refreshTimer.
        /// </summary>
        private const int REFRESH_INTERVAL = 2000;
        /// <summary>
        /// Milliseconds the polling thread sleeps after each pass.
        /// </summary>
        private const int EVENT_POLL_INTERVAL = 1000;

        private static MainFrame mainFrameInstance = null;
        /// <summary>
        /// Created and initialized by the first GetUIControlObject call; the constructor makes that
        /// call before any screen is built.
        /// </summary>
        private static CUIControl uiControlObject = null;
        /// <summary>
        /// Makes MGDGetEvents on the polling thread and the disposal in OnFormClosing run one at a
        /// time.
        /// </summary>
        private static object lockUIControl = new object();

        private ResourceManager resourceManager = PowerChuteCS.ResourceManager;
        private ListBox navigationList;
        private Panel screenPanel;
        private System.Windows.Forms.Timer refreshTimer;
        private Thread eventThread;
        /// <summary>
        /// Set under lockUIControl while the window closes; the polling loop reads it to stop.
        /// </summary>
        private bool closing = false;
        /// <summary>
        /// Set by GetScreenOfSwitch for the cost switch and consumed once in OnShown.
        /// </summary>
        private bool openCostDialog = false;
        /// <summary>
        /// True only while SelectEntryOf changes the selection from code, so the selection handler
        /// ignores that change.
        /// </summary>
        private bool selectingEntry = false;
        /// <summary>
        /// Null until the constructor's first ShowScreen; LeaveShownScreen does nothing while it is
        /// null.
        /// </summary>
        private Control shownScreen = null;

        private CommonTasksPanel commonTasksPanel;
        private CurrentStatusPanel currentStatusPanel;
        private PerformancePanel performancePanel;
        private SelfTestPanel selfTestPanel;
        private TechnicalDataPanel technicalDataPanel;
        private VoltagePanel voltagePanel;
        private SequencedOutletDelayPanel sequencedOutletDelayPanel;
        private RuntimePanel runtimePanel;
        private EnergySavingPanel energySavingPanel;
        private EnergyUsagePanel energyUsagePanel;
        private OptionsPanel optionsPanel;
        private AboutPanel aboutPanel;

        /// <summary>
        /// One line of the screen list: a heading when it has neither a screen nor an action.
        /// </summary>
        private class NavigationEntry
        {
            internal string text;
            internal Control screen;
            internal MethodInvoker show;

            /// <summary>
            /// The ListBox shows each item through ToString, so the text is what appears, with its
            /// indentation.
            /// </summary>
            public override string ToString()
            {
                return text;
            }
        }

        /// <summary>
        /// The first call creates the window, with the first screen chosen by the switch in args;
        /// later calls, with null as the dialogs do, return that same window.
        /// </summary>
        public static MainFrame GetMainFrameInstance(string[] args)
        {
            // args only matter on the first call; arguments of later calls are ignored.
            if (mainFrameInstance == null)
            {
                mainFrameInstance = new MainFrame(args);
            }
            return mainFrameInstance;
        }

        public static CUIControl GetUIControlObject()
        {
            // Initialize runs before the object is returned, so callers always get an initialized
            // object.
            if (uiControlObject == null)
            {
                uiControlObject = new CUIControl();
                uiControlObject.Initialize();
            }
            return uiControlObject;
        }

        /// <summary>
        /// CreateScreens must run before FillNavigationList because AddEntry stores the panel
        /// fields. If the list were filled first, every field would still be null and each screen
        /// entry would become a heading. The list must be filled before ShowScreen, because
        /// ShowScreen selects an entry in it.
        /// </summary>
        private MainFrame(string[] args)
        {
            GetUIControlObject();
            InitializeComponent();
            CreateScreens();
            FillNavigationList();

            ShowScreen(GetScreenOfSwitch(args));

            // A background thread does not keep the process alive once the UI thread ends.
            eventThread = new Thread(new ThreadStart(PollUPSEvents));
            eventThread.IsBackground = true;
            eventThread.Start();
            // The timer starts only after the first screen is shown, so its first tick already has
            // a screen to refresh.
            refreshTimer.Start();
        }

        /// <summary>
        /// Creates every screen once and sets it up in the order its code needs: the resource
        /// manager first, then its text, then its data.
        /// </summary>
        private void CreateScreens()
        {
            commonTasksPanel = new CommonTasksPanel();
            commonTasksPanel.SetResourceManagerHandle(resourceManager);

            currentStatusPanel = new CurrentStatusPanel();
            currentStatusPanel.SetResourceManagerHandle(resourceManager);
            currentStatusPanel.CSUpdateUI();
            currentStatusPanel.CSSetColorScheme();

            performancePanel = new PerformancePanel();
            performancePanel.SetResourceManagerHandle(resourceManager);
            performancePanel.UpdateComboBoxData();
            performancePanel.PSSetColorScheme();

            selfTestPanel = new SelfTestPanel();
            selfTestPanel.SetResourceManagerHandle(resourceManager);
            selfTestPanel.STSetColorScheme();

            technicalDataPanel = new TechnicalDataPanel();
            technicalDataPanel.SetResourceManagerHandle(resourceManager);
            technicalDataPanel.TSUpdateUI();
            technicalDataPanel.TSSetColorScheme();

            voltagePanel = new VoltagePanel();
            voltagePanel.SetResourceManagerHandle(resourceManager);
            voltagePanel.VSUpdateUI();
            voltagePanel.VSSetColorScheme();
            voltagePanel.RefreshVoltageData();
            voltagePanel.UpdateWithVoltageData();

            sequencedOutletDelayPanel = new SequencedOutletDelayPanel();
            sequencedOutletDelayPanel.SetResourceManagerHandle(resourceManager);
            sequencedOutletDelayPanel.SEQUpdateUI();
            sequencedOutletDelayPanel.SEQSetColorScheme();
            sequencedOutletDelayPanel.UpdateWithSEQOutletData();

            runtimePanel = new RuntimePanel();
            runtimePanel.SetResourceManagerHandle(resourceManager);
            runtimePanel.RSSetColorScheme();

            energySavingPanel = new EnergySavingPanel();
            energySavingPanel.SetResourceManagerHandle(resourceManager);
            energySavingPanel.UpdateUI();
            energySavingPanel.ESSetColorScheme();
            energySavingPanel.ThresholdSettingOnScreenLoad();
            energySavingPanel.ProfileSettingOnScreenLoad();
            energySavingPanel.EnableDisableButtonsOnScreenLoad();
            energySavingPanel.DisableControlsForNonAdmin();

            energyUsagePanel = new EnergyUsagePanel();
            energyUsagePanel.SetResourceManagerHandle(resourceManager);
            energyUsagePanel.UpdateUI();
            energyUsagePanel.EUSetColorScheme();
            energyUsagePanel.DefaultSetting();

            optionsPanel = new OptionsPanel();
            optionsPanel.SetResourceManagerHandle(resourceManager);
            optionsPanel.OSSetColorScheme();

            aboutPanel = new AboutPanel();
            aboutPanel.SetResourceManagerHandle(resourceManager);
            aboutPanel.ASUpdateUI();
            aboutPanel.ASSetColorScheme();
        }

        /// <summary>
        /// Entries appear in the order of these calls. Entries with neither a screen nor an action
        /// are unindented headings. The cost entry and the feedback entry have actions but no
        /// screen of their own.
        /// </summary>
        private void FillNavigationList()
        {
            AddEntry("IDS_TITLE_COMMON_TASKS", commonTasksPanel, null);
            AddEntry("IDS_MONITOR_SYSTEM", null, null);
            AddEntry("IDS_MONITOR_MENU1", currentStatusPanel, null);
            AddEntry("IDS_MONITOR_MENU2", performancePanel, null);
            AddEntry("IDS_MONITOR_MENU3", selfTestPanel, null);
            AddEntry("IDS_MONITOR_MENU4", energyUsagePanel, null);
            AddEntry("IDS_CONFIGURATION", null, null);
            AddEntry("IDS_CONFIG_MENU1", runtimePanel, null);
            AddEntry("IDS_CONFIG_MENU2", voltagePanel, null);
            AddEntry("IDS_CONFIG_MENU3", sequencedOutletDelayPanel, null);
            AddEntry("IDS_CONFIG_MENU4", energySavingPanel, null);
            AddEntry("IDS_CONFIG_MENU_5", optionsPanel, null);
            AddEntry("IDS_CONFIG_MENU_6", null, new MethodInvoker(OpenCostDialog));
            AddEntry("IDS_HELP_MENU1", null, null);
            AddEntry("IDS_HELP_MENU2", technicalDataPanel, null);
            AddEntry("IDS_HELP_MENU3", null, new MethodInvoker(OpenFeedbackForm));
            AddEntry("IDS_HELP_MENU4", aboutPanel, null);
        }

        /// <summary>
        /// A screen's entry shows it; an entry with an action runs the action after showing its
        /// screen, if any; an entry with neither is a heading.
        /// </summary>
        private void AddEntry(string resourceName, Control screen, MethodInvoker action)
        {
            NavigationEntry entry = new NavigationEntry();
            entry.screen = screen;
            entry.show = action;
            entry.text = resourceManager.GetString(resourceName);
            // Selectable entries get four leading spaces so they stand indented under the
            // flush-left headings.
            if (screen != null || action != null)
            {
                entry.text = "    " + entry.text;
            }
            navigationList.Items.Add(entry);
        }

        /// <summary>
        /// The screen that a start switch names; no switch, or one it does not know, gives current
        /// status.
        /// </summary>
        private Control GetScreenOfSwitch(string[] args)
        {
            // Only args[0] counts. Null or too-short args give an empty switch, which falls
            // through to the default.
            string screenSwitch = (args != null && args.Length > UIHelper.DALDARA_ARGUMENT_LENGTH_ZERO) ? args[0] : string.Empty;
            switch (screenSwitch)
            {
                case UIHelper.DALDARA_PERFORMANCE_SCREEN:
                    return performancePanel;
                case UIHelper.DALDARA_RUNTIME_SCREEN:
                    return runtimePanel;
                case UIHelper.DALDARA_TECHNICAL_DATA_SCREEN:
                    return technicalDataPanel;
                case UIHelper.DALDARA_ENERGY_USAGE_SCREEN:
                    return energyUsagePanel;
                // The cost switch shows the energy usage screen and only marks the dialog for
                // OnShown, because the window is not yet on screen.
                case UIHelper.DALDARA_COST_CONFIG_SCREEN:
                    openCostDialog = true;
                    return energyUsagePanel;
                default:
                    return currentStatusPanel;
            }
        }

        /// <summary>
        /// The cost dialog of the -cc switch needs the window on screen as its owner.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (openCostDialog)
            {
                // The flag is cleared before the dialog opens, so a second OnShown cannot open it
                // again.
                openCostDialog = false;
                OpenCostDialog();
            }
        }

        private void navigationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            NavigationEntry entry = navigationList.SelectedItem as NavigationEntry;
            // The return on selectingEntry stops the handler from running again when SelectEntryOf
            // sets the selection from code.
            if (entry == null || selectingEntry)
            {
                return;
            }
            if (entry.screen != null)
            {
                ShowScreen(entry.screen);
            }
            if (entry.show != null)
            {
                entry.show();
            }
            // This moves the selection back to the shown screen's entry. For example, clicking a
            // heading leaves the selection on the current screen's entry. After the feedback form
            // closes, the selection returns to whatever screen was shown. After the cost entry's
            // action, the selection moves to the energy usage entry.
            SelectEntryOf(shownScreen);
        }

        /// <summary>
        /// Shows the screen the user chose, after the shown one has saved or dropped its unsaved
        /// changes, and refreshes it.
        /// </summary>
        internal void ShowScreen(Control screen)
        {
            // Choosing the screen already shown skips the swap and only refreshes it.
            if (screen != shownScreen)
            {
                LeaveShownScreen();
                // Controls.Clear removes the old screen without disposing it, so each screen built
                // in CreateScreens can be shown again later.
                screenPanel.Controls.Clear();
                screenPanel.Controls.Add(screen);
                shownScreen = screen;
                // Keeps the list in step when a screen is shown from code, as OpenCostDialog and
                // ShowScreen(string) do.
                SelectEntryOf(screen);

                // These screens reload their data on every visit. The others are loaded once in
                // CreateScreens or refreshed by the timer.
                if (screen == performancePanel)
                {
                    performancePanel.PSUpdateUI();
                }
                else if (screen == technicalDataPanel)
                {
                    technicalDataPanel.TSResultsUpdateUI();
                    if (SystemInformation.BootMode != BootMode.Normal)
                    {
                        technicalDataPanel.DisableSaveButtonInSafeMode();
                    }
                }
                else if (screen == runtimePanel)
                {
                    runtimePanel.RSUpdateUI();
                }
                else if (screen == optionsPanel)
                {
                    optionsPanel.OSUpdateUI();
                }
            }
            // Refreshing right away means a timer-refreshed screen does not wait up to
            // REFRESH_INTERVAL for its first data.
            RefreshShownScreen();
        }

        internal void ShowScreen(string screenSwitch)
        {
            // The switch is wrapped in a one-element array so GetScreenOfSwitch reads it as
            // args[0]; an unknown switch shows current status.
            ShowScreen(GetScreenOfSwitch(new string[] { screenSwitch }));
        }

        /// <summary>
        /// A screen with an IsStateChanged method asks whether to keep its changes before it is
        /// left.
        /// </summary>
        private void LeaveShownScreen()
        {
            if (shownScreen == null)
            {
                return;
            }
            // GetMethod with Type.EmptyTypes finds only a public parameterless method. A screen
            // without IsStateChanged is left without a prompt.
            MethodInfo isStateChanged = shownScreen.GetType().GetMethod("IsStateChanged", Type.EmptyTypes);
            if (isStateChanged != null && (bool)isStateChanged.Invoke(shownScreen, null))
            {
                DialogResult result = MessageBox.Show(this, resourceManager.GetString("IDS_SAVE_CHANGES"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Yes calls SaveChanges and No calls CancelChanges. Any screen with IsStateChanged
                // therefore needs both as public parameterless methods.
                string method = (result == DialogResult.Yes) ? "SaveChanges" : "CancelChanges";
                shownScreen.GetType().GetMethod(method, Type.EmptyTypes).Invoke(shownScreen, null);
            }
        }

        private void SelectEntryOf(Control screen)
        {
            // Takes the first entry whose screen matches; when none matches, the selection is left
            // as it was.
            for (int i = 0; i < navigationList.Items.Count; i++)
            {
                if (((NavigationEntry)navigationList.Items[i]).screen == screen)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, so the flag has to be set
                    // around the assignment.
                    selectingEntry = true;
                    navigationList.SelectedIndex = i;
                    selectingEntry = false;
                    return;
                }
            }
        }

        private void OpenCostDialog()
        {
            // Showing the energy usage screen first puts the dialog over its own screen; this also
            // runs LeaveShownScreen for the screen being left.
            ShowScreen(energyUsagePanel);
            // Runs the screen's configure button handler directly, with this window as the sender.
            energyUsagePanel.MSEUConfigureButton_Click(this, EventArgs.Empty);
        }

        private void OpenFeedbackForm()
        {
            // A new form is built on each visit and disposed once its modal loop ends;
            // ShowDialog(this) makes this window its owner.
            FeedbackForm feedbackForm = new FeedbackForm();
            feedbackForm.SetResourceManagerHandle(resourceManager);
            feedbackForm.UpdateUI();
            feedbackForm.ShowDialog(this);
            feedbackForm.Dispose();
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            RefreshShownScreen();
        }

        private void RefreshShownScreen()
        {
            try
            {
                // Only these four screens change on the timer; the others stay as they are until
                // they are shown again.
                if (shownScreen == currentStatusPanel)
                {
                    currentStatusPanel.UpdateWithCurrentStatusData();
                }
                else if (shownScreen == selfTestPanel)
                {
                    selfTestPanel.STUpdateUI();
                }
                else if (shownScreen == voltagePanel)
                {
                    voltagePanel.RefreshVoltageData();
                }
                else if (shownScreen == sequencedOutletDelayPanel)
                {
                    sequencedOutletDelayPanel.UpdateUIOnRefresh();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the next tick tries again.
                UIHelper.logger.LogError("MainFrame", "RefreshShownScreen", ex, ex.Message);
            }
        }

        /// <summary>
        /// Runs on a background thread: every event the UPS reports is raised to the screens, and a
        /// green mode change made at the UPS reloads the energy saving screen.
        /// </summary>
        private void PollUPSEvents()
        {
            // The loop ends within about one EVENT_POLL_INTERVAL after closing is set.
            while (!closing)
            {
                // A new list on each pass means an event is raised only in the pass that fetched
                // it.
                ArrayList upsEvents = new ArrayList();
                try
                {
                    lock (lockUIControl)
                    {
                        // Checked again inside the lock, because OnFormClosing may have set
                        // closing and disposed the control while this thread waited.
                        if (!closing)
                        {
                            GetUIControlObject().MGDGetEvents(upsEvents);
                        }
                    }
                    // Events are raised outside the lock, so slow handlers do not hold up
                    // OnFormClosing.
                    foreach (string upsEvent in upsEvents)
                    {
                        UIHelper.logger.LogInformation("MainFrame", "PollUPSEvents", "UPS event " + upsEvent);
                        // The delegate is copied so an unsubscription between the null check and
                        // the call cannot leave it null.
                        CallOnRaiseEvent raiseEvent = RaiseEvent;
                        if (raiseEvent != null)
                        {
                            raiseEvent(upsEvent);
                        }
                        if (upsEvent == UIHelper.DALDARA_GREEN_MODE_ON || upsEvent == UIHelper.DALDARA_GREEN_MODE_OFF)
                        {
                            // BeginInvoke queues the reload on the UI thread, and this thread goes
                            // on without waiting.
                            BeginInvoke(new MethodInvoker(energySavingPanel.UpdateUIOnGreenModeToggleFromUPS));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An error is logged and the loop keeps running with the next pass.
                    UIHelper.logger.LogError("MainFrame", "PollUPSEvents", ex, ex.Message);
                }
                Thread.Sleep(EVENT_POLL_INTERVAL);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            refreshTimer.Stop();
            // The lock waits for a poll in progress to finish, so MGDDispose never runs during
            // MGDGetEvents.
            lock (lockUIControl)
            {
                closing = true;
                // The current process's id is handed to XmlReaderWriter.RemoveProcess before the
                // control is disposed.
                XmlReaderWriter.RemoveProcess(Process.GetCurrentProcess().Id);
                GetUIControlObject().MGDDispose();
            }
        }

        /// <summary>
        /// Lets every message through.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // Returning false marks the message as not handled, so it goes on to normal dispatch.
            return false;
        }

        /// <summary>
        /// resourceManager is a field initializer, so it is already set when the title is read
        /// here. screenPanel is added before navigationList because docking lays out the last-added
        /// control first. That lets the Left-docked list take its width before the Fill panel takes
        /// the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.navigationList = new System.Windows.Forms.ListBox();
            this.screenPanel = new System.Windows.Forms.Panel();
            this.refreshTimer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            //
            // navigationList
            //
            this.navigationList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.navigationList.Dock = System.Windows.Forms.DockStyle.Left;
            this.navigationList.Font = UIHelper.boldFont;
            this.navigationList.ForeColor = UIHelper.darkBlue;
            this.navigationList.IntegralHeight = false;
            this.navigationList.ItemHeight = 20;
            this.navigationList.Name = "navigationList";
            this.navigationList.Width = 230;
            this.navigationList.SelectedIndexChanged += new System.EventHandler(this.navigationList_SelectedIndexChanged);
            //
            // screenPanel
            //
            this.screenPanel.BackColor = System.Drawing.Color.White;
            this.screenPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screenPanel.Name = "screenPanel";
            //
            // refreshTimer
            //
            this.refreshTimer.Interval = REFRESH_INTERVAL;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            //
            // MainFrame
            //
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(940, 410);
            this.Controls.Add(this.screenPanel);
            this.Controls.Add(this.navigationList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainFrame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = resourceManager.GetString("APPLICATION_WINDOW_NAME");
            this.ResumeLayout(false);
        }
    }
}
