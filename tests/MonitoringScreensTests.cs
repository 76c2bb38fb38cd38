/*
 * Checks the monitoring screens of the running main program. Each test writes the simulated UPS's
 * state file (key=value lines) and its event history (timestamped lines built by At), then reshows
 * a screen and compares the label texts, joined by "|", against expected text. Changes made after
 * a screen is shown are awaited with Until or Raised, because the screen picks them up only on its
 * own refresh. Dispose clears the state file, the history and the registry, so the next test in
 * the collection starts from the simulated UPS's defaults.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PowerChuteCS;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The monitoring screens (current status, performance, self-test, technical data) of the
    /// started main program, driven by the simulated UPS's state file and event history.
    /// </summary>
    [Collection("MainWindow")]
    public class MonitoringScreensTests : IDisposable
    {
        /// <summary>
        /// Read in this order by Texts; a hidden label contributes an empty field, so each position
        /// stays fixed.
        /// </summary>
        private static readonly string[] Status = { "CSElectricalPowerResultLabel", "CSEnergyUsageResultLabel", "CSRemainingBattResultLabel",
            "CSBattCurrentlyResultLabel", "CSLastTransferResultLabel", "CSSelfTestResultResultLabel", "STInputVoltageResultLabel",
            "CSOutputVoltageResultLabel", "CSInputFrequencyResultLabel", "OutputFrequencyResultLabel", "lblBatteryCurrentUses" };
        private static readonly string[] Figures = { "EventsLabel", "PSBlackoutUnitResultlabel1", "PSUnderVoltageUnitResultlabel1",
            "PSOverVoltageUnitResultlabel1", "PSElectricalNoiseUnitResultlabel1", "PSBlackoutTimeResultlabel1", "PSUnderVoltageTimeResultlabel1",
            "PSOverVoltageTimeResultlabel1", "PSElectricalNoiseTimeResultlabel1", "lblUnitSwitched", "lblTotalOnBattery", "lblManagedShutdownNotice" };
        private static readonly string[] TechnicalData = { "TSModelResultLabel", "TSSerialNoResultLabel", "TSFirmwareRevisonResultLabel",
            "TSSoftwareVersionResultLabel", "TSSelfTestDateResultLabel", "TSSelfTestResultResultLabel", "TSRAMResultLabel" };

        /// <summary>
        /// Captured once per test, so At, Day and Summary all work from the same instant and the
        /// history agrees with the expected dates.
        /// </summary>
        private readonly DateTime now = DateTime.Now;

        public void Dispose()
        {
            File.WriteAllText(StandIns.StateFile, "");
            File.Delete(StandIns.EventLog);
            StandIns.ResetRegistry();
        }

        [Fact]
        public void CurrentStatusShowsTheUPSAndItsChangesOnTheNextRefresh()
        {
            // The newest event of each kind wins: a low-voltage transfer 2 days ago and a passed
            // self-test 1 day ago.
            History(At(9, "Transfer HighVoltage 60"), At(8, "SelfTest Failed"), At(2, "Transfer LowVoltage 30"), At(1, "SelfTest Passed"));
            File.WriteAllText(StandIns.StateFile, "load_percent=60\ncapacity=80\ninput_voltage=118\noutput_voltage=121\ninput_frequency=59.9\n");
            Control status = MainWindow.Reshow("Current Status");
            // At 60 % load the screen shows 324 W, or 5.4 W per percent. The daily figure is 324 ×
            // 24 = 7776 Wh, shown as 7.78 kWh; the progress bar takes the watts as its value.
            Assert.Equal("Utility power|7.78 kWh per day|80 %|Charging|Low voltage on " + Day(2) + "|Passed on " + Day(1)
                + "|118 Volts|121 Volts|59.9 Hz|60 Hz|The load is 324 watts. Connecting more equipment to the battery outlets is not recommended.",
                Texts(status, Status));
            Assert.Equal(324, MainWindow.Get(() => MainWindow.Field<ProgressBar>(status, "CSProgressBar").Value));

            // Subscribing happens before the append inside Raised, so the loss of utility power
            // cannot be missed. At 95 % the load is 513 W, or 12.31 kWh per day.
            Assert.True(Raised("LostUtlPwr", delegate { File.AppendAllText(StandIns.StateFile, "on_battery=1\noverload=1\nload_percent=95\n"); }));
            Assert.True(MainWindow.Until(() => Texts(status, Status).StartsWith("Battery power|12.31 kWh per day|80 %|Discharging|")));
            Assert.EndsWith("|The UPS is overloaded at 513 watts. Disconnect some equipment from the battery outlets now.", Texts(status, Status));
            // With the battery absent, both capacity and battery state read Unknown.
            File.AppendAllText(StandIns.StateFile, "battery_present=0\n");
            Assert.True(MainWindow.Until(() => Texts(status, Status).StartsWith("Battery power|12.31 kWh per day|Unknown|Unknown|")));
            // A negative load reading puts the bar at 0, and the rest of the status is still shown.
            File.WriteAllText(StandIns.StateFile, "on_battery=1\nload_percent=-5\ncapacity=70\n");
            Assert.True(MainWindow.Until(() => Texts(status, Status).Contains("|70 %|Discharging|")), Texts(status, Status));
            Assert.Equal(0, MainWindow.Get(() => MainWindow.Field<ProgressBar>(status, "CSProgressBar").Value));
            // An empty state file is the default state, in which utility power returns.
            Assert.True(Raised("GainedUtlPwr", delegate { File.WriteAllText(StandIns.StateFile, ""); }));
        }

        [Fact]
        public void PerformanceCountsEachPeriodFromTheHistory()
        {
            // Combo box entries 0 to 3 are ever longer periods: 2-day events only, then the 20-day
            // ones, the 60-day one and the 100-day one. The 200-day blackout falls outside every
            // period. Blackout, LowVoltage, HighVoltage and Sensitivity count as blackout, under-,
            // over-voltage and noise. For example, 90000 s shows as "1 day, 1 hour" and 125 + 3725
            // s as "1 hour, 4 minutes, 10 seconds". 93850 s shows only its three largest units, "1
            // day, 2 hours, 4 minutes".
            History(At(200, "Transfer Blackout 9000"), At(100, "Transfer Sensitivity 5"), At(60, "Transfer HighVoltage 90000"),
                At(20, "Transfer LowVoltage 3725"), At(20, "Shutdown"), At(2, "Transfer Blackout 125"), At(1, "SelfTest Passed"));
            string shutdown = "|The computer was shut down safely 1 time(s) to protect your work during long power outages.";
            string[] periods =
            {
                "|1|0|0|0|2 minutes, 5 seconds|None|None|None|Total: 1|2 minutes, 5 seconds|",
                "|1|1|0|0|2 minutes, 5 seconds|1 hour, 2 minutes, 5 seconds|None|None|Total: 2|1 hour, 4 minutes, 10 seconds" + shutdown,
                "|1|1|1|0|2 minutes, 5 seconds|1 hour, 2 minutes, 5 seconds|1 day, 1 hour|None|Total: 3|1 day, 2 hours, 4 minutes" + shutdown,
                "|1|1|1|1|2 minutes, 5 seconds|1 hour, 2 minutes, 5 seconds|1 day, 1 hour|5 seconds|Total: 4|1 day, 2 hours, 4 minutes" + shutdown
            };
            Control performance = MainWindow.Reshow("Performance");
            for (int i = 0; i < periods.Length; i++)
            {
                MainWindow.Run(delegate { MainWindow.Field<ComboBox>(performance, "PSComboBox").SelectedIndex = i; });
                // The summary names the newest problem, 2 days ago, for every period.
                Assert.True(MainWindow.Until(() => Texts(performance, Figures) == Summary(2) + periods[i]), Texts(performance, Figures));
            }
        }

        [Fact]
        public void APeriodWithoutEventsShowsNone()
        {
            History(At(10, "Transfer Blackout 30"), At(9, "Shutdown"));
            Control performance = MainWindow.Reshow("Performance");
            MainWindow.Run(delegate { MainWindow.Field<ComboBox>(performance, "PSComboBox").SelectedIndex = 0; });
            // The shortest period leaves out events 9 and 10 days old, so every count is zero and
            // the shutdown notice is blank. The summary still names the transfer 10 days ago.
            Assert.True(MainWindow.Until(() => Texts(performance, Figures) == Summary(10) + "|0|0|0|0|None|None|None|None|None|None|"));

            History();
            // The result is ignored: performance still refers to the same panel, which is shown
            // again and rereads the now empty history.
            MainWindow.Reshow("Performance");
            Assert.True(MainWindow.Until(() => Texts(performance, Figures) == "No power problems have been recorded.|0|0|0|0|None|None|None|None|None|None|"));
        }

        [Fact]
        public void SelfTestRunsOnTheUPSAndItsEventShowsTheResult()
        {
            Control selfTest = MainWindow.Reshow("Self-Test");
            Button run = MainWindow.Field<Button>(selfTest, "STSSelfTestButton");
            // Other UPS events, here an overload come and gone, leave the button to the self-test.
            Assert.True(Raised("OnOverload", delegate { File.WriteAllText(StandIns.StateFile, "overload=1\n"); }));
            Assert.True(Raised("OffOverload", delegate { File.WriteAllText(StandIns.StateFile, ""); }));
            // The first run uses the default state and passes; the battery_ok=0 written at the end
            // of the loop makes the second fail.
            foreach (string result in new[] { "Passed", "Failed" })
            {
                Assert.True(MainWindow.Until(() => MainWindow.Get(() => run.Enabled)));
                Assert.True(Raised("SelfTest" + result, delegate
                {
                    MainWindow.Click(run);
                    // Read while the test is still running: the progress bar and notice are shown
                    // and the button is disabled.
                    Assert.Equal("True|Self-test in progress...|False", MainWindow.Get(() => MainWindow.Field<ProgressBar>(selfTest, "selfTestProgress").Visible
                        + "|" + MainWindow.Field<Label>(selfTest, "lblSelfTestProgressNotice").Text + "|" + run.Enabled));
                }));
                Assert.Equal(result + "|" + Day(0), Texts(selfTest, "lblLastSelfTestRun", "STSDateResultLabel"));
                // Running the test appends its result to the event history.
                Assert.EndsWith(" SelfTest " + result, File.ReadAllLines(StandIns.EventLog).Last());
                // A bad battery fails the next test.
                File.WriteAllText(StandIns.StateFile, "battery_ok=0\n");
            }
        }

        [Fact]
        public void BatteryReplacedIsRecordedOnTheUPSAndPostedUnlessCommunicationIsLost()
        {
            // Returns the file that records the requests the program posts, as path, tab and form
            // fields.
            string requests = StandIns.StartWebServices();
            Button replaced = MainWindow.Field<Button>(MainWindow.Reshow("Self-Test"), "STSBatteryReplaceButton");
            MainWindow.Click(replaced);
            // Confirming shows the date the simulated UPS holds before any replacement. Yes then
            // stores today in the state file and posts it with month and day not zero-padded.
            Assert.EndsWith("Battery replacement date on record: " + new DateTime(2020, 3, 7).ToString("d"), MainWindow.Answer("Yes"));
            Assert.True(MainWindow.Until(() => File.ReadAllLines(StandIns.StateFile).Contains("battery_date=" + now.ToString("yyyy-MM-dd"))));
            string post = "/pcpe/registration/replacebattery.cfm\tBatteryReplaceDate=" + now.Year + "-" + now.Month + "-" + now.Day + "\t";
            Assert.True(MainWindow.Until(() => File.Exists(requests) && File.ReadAllText(requests).Contains(post)));

            // Marking the UPS as not present loses communication. The confirmation then shows
            // today's date from the first replacement, and an OK message follows.
            File.WriteAllText(StandIns.StateFile, "present=0\n");
            MainWindow.Click(replaced);
            Assert.EndsWith("Battery replacement date on record: " + Day(0), MainWindow.Answer("Yes"));
            Assert.Equal(PowerChuteCS.PowerChuteCS.IDS_BATTERY_REPLACE_MSG_ON_COMM_LOST, MainWindow.Answer("OK"));
        }

        [Fact]
        public void TechnicalDataShowsTheUPSAndComputerAndSavesThemToAFile()
        {
            History(At(5, "SelfTest Failed"), At(3, "SelfTest Passed"));
            Control data = MainWindow.Reshow("Technical Data");
            // MemTotal is in kB, so dividing by 1048576 (1024 × 1024) gives GB to two decimals.
            string kB = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:")).Split(' ').Where(w => w != "").ElementAt(1);
            string ram = (long.Parse(kB) / 1048576.0).ToString("0.00") + " GB";
            // The newest self-test, passed 3 days ago, outranks the failure 5 days ago.
            Assert.True(MainWindow.Until(() => Texts(data, TechnicalData) == "UPS 700VA|3B1234X56789|921.W1|PowerChute Personal Edition 3.1.0|" + Day(3) + "|Passed|" + ram),
                Texts(data, TechnicalData));
            string disk = Texts(data, "TSDiskSpaceResultLabel");
            Assert.Matches(@"^\d+\.\d\d GB$", disk);

            // Save asks for the file in its dialog, here given a path in this run's folder.
            string file = Path.Combine(StandIns.Work, "technical-data.txt");
            File.Delete(file);
            MainWindow.Click(MainWindow.Field<Button>(data, "TSSaveButton"));
            Form dialog = MainWindow.Dialog();
            // The save dialog offers TechnicalData.txt as the file name; the full path replaces it
            // before Save is pressed.
            MainWindow.Run(delegate { dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "TechnicalData.txt").Text = file; });
            MainWindow.Answer("Save");
            Assert.True(MainWindow.Until(() => File.Exists(file) && new FileInfo(file).Length > 0));
            // Tab-aligned, with "\n" between lines and none after the last.
            Assert.Equal("UPS model:\t\t\t\t\tUPS 700VA\nSerial number:\t\t\t\t3B1234X56789\nUPS firmware revision:\t\t\t921.W1\n"
                + "Software version:\t\t\tPowerChute Personal Edition 3.1.0\nDate of last self-test:\t\t" + Day(3) + "\n"
                + "Result of last self-test:\tPassed\nInstalled memory (RAM):\t\t\t\t\t" + ram + "\nFree disk space:\t\t\t" + disk,
                File.ReadAllText(file));
        }

        [Fact]
        public void SelfTestNotRecordedOrNotSupported()
        {
            History();
            // Without history, the transfer reads "None recorded" and the self-test reads "Not
            // recorded". Technical data reports the self-test date as "Never".
            Assert.Equal("None recorded|Not recorded", Texts(MainWindow.Reshow("Current Status"), "CSLastTransferResultLabel", "CSSelfTestResultResultLabel"));
            Assert.Equal("Never|Not recorded", Texts(MainWindow.Reshow("Technical Data"), "TSSelfTestDateResultLabel", "TSSelfTestResultResultLabel"));

            File.WriteAllText(StandIns.StateFile, "feature_self_test=0\n");
            Assert.Equal("Not supported", Texts(MainWindow.Reshow("Current Status"), "CSSelfTestResultResultLabel"));
            Assert.Equal("Never|Not supported", Texts(MainWindow.Reshow("Technical Data"), "TSSelfTestDateResultLabel", "TSSelfTestResultResultLabel"));

            // Screens set up, as MainFrame does, for a UPS without a self-test hide its rows.
            CurrentStatusPanel status = MainWindow.Get(() => new CurrentStatusPanel());
            TechnicalDataPanel data = MainWindow.Get(() => new TechnicalDataPanel());
            MainWindow.Run(delegate
            {
                status.SetResourceManagerHandle(PowerChuteCS.PowerChuteCS.ResourceManager);
                status.CSUpdateUI();
                data.SetResourceManagerHandle(PowerChuteCS.PowerChuteCS.ResourceManager);
                data.TSUpdateUI();
            });
            // The self-test rows and the progress bar are hidden, while the remaining-battery row
            // stays.
            Assert.Equal("False|False|False|True", Shown(status, "CSSelfTestResultLabel", "CSSelfTestResultResultLabel", "CSProgressBar", "CSRemainingBattResultLabel"));
            Assert.Equal("False|False|True", Shown(data, "TSSelfTestDateLabel", "TSSelfTestResultLabel", "TSRAMLabel"));
            // The RAM row moves up into the place of the hidden self-test date row.
            Assert.Equal(MainWindow.Get(() => MainWindow.Field<Control>(data, "TSSelfTestDateLabel").Location), MainWindow.Get(() => MainWindow.Field<Control>(data, "TSRAMLabel").Location));
            // These panels were never added to the frame, so they are disposed here.
            MainWindow.Run(delegate { status.Dispose(); data.Dispose(); });
        }

        private static string Texts(Control screen, params string[] labels)
        {
            // The whole read runs on the window's thread, so the texts belong to one moment.
            return MainWindow.Get(() => string.Join("|", labels.Select(l => MainWindow.Field<Control>(screen, l)).Select(c => c.Visible ? c.Text : "")));
        }

        private static string Shown(Control screen, params string[] controls)
        {
            return MainWindow.Get(() => string.Join("|", controls.Select(c => MainWindow.Field<Control>(screen, c).Visible)));
        }

        /// <summary>
        /// Whether MainFrame raised the UPS event (within ten seconds) after the action.
        /// </summary>
        private static bool Raised(string upsEvent, MethodInvoker action)
        {
            using (ManualResetEvent raised = new ManualResetEvent(false))
            {
                // The event is static and fires for every UPS event, so only the requested name
                // sets the signal.
                MainFrame.CallOnRaiseEvent seen = delegate (string name) { if (name == upsEvent) raised.Set(); };
                MainFrame.RaiseEvent += seen;
                try
                {
                    action();
                    return raised.WaitOne(10000);
                }
                finally
                {
                    // Unsubscribing in finally keeps later events from calling Set on the disposed
                    // signal after this method returns.
                    MainFrame.RaiseEvent -= seen;
                }
            }
        }

        private void History(params string[] events)
        {
            // With no events, the history file is written empty rather than deleted.
            File.WriteAllLines(StandIns.EventLog, events);
        }

        private string At(double daysAgo, string upsEvent)
        {
            // Fractional days are allowed, and the invariant culture keeps the timestamp format
            // fixed.
            return now.AddDays(-daysAgo).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + upsEvent;
        }

        private string Day(double daysAgo)
        {
            // Uses the current culture's short date, as the screens display dates.
            return now.AddDays(-daysAgo).ToString("d");
        }

        private string Summary(double daysAgo)
        {
            DateTime last = now.AddDays(-daysAgo);
            return "The UPS last protected your equipment from a power problem on " + last.ToString("d") + " at " + last.ToString("T") + ".";
        }
    }
}
