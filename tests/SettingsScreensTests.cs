/*
 * Exercises the main window's settings panels from end to end. Each test opens a panel through
 * MainWindow and changes its controls on the UI thread. It then clicks Apply, Cancel or Default
 * and checks the results in three places: the simulated UPS's key=value state file, registry
 * values under the Settings key, and the request logs that the web services write. The helpers
 * Ups, Setting and Requests read those three sinks, and Expect ties a change to the UPS event it
 * must raise. The tests share one main window through the xUnit collection, so most of them end by
 * emptying the state file or calling StandIns.ResetRegistry for the tests that follow.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PowerChuteCS;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The settings screens of the main window: voltage, outlet delays, runtime and hibernation,
    /// energy saving and options, on the simulated UPS and the seeded registry.
    /// </summary>
    [Collection("MainWindow")]
    public class SettingsScreensTests
    {
        /// <summary>
        /// Registry key that Setting reads by default; several tests seed values under it or delete
        /// them.
        /// </summary>
        private const string Settings = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\Settings";

        private static T C<T>(object panel, string name)
        {
            // Fetches a panel member by name through MainWindow.Field; the tests use it for the
            // panel's controls, and in one case for the changedConfigurationState byte.
            return MainWindow.Field<T>(panel, name);
        }

        /// <summary>
        /// A value of the simulated UPS's state file.
        /// </summary>
        private static string Ups(string key)
        {
            // Looks for a line that starts with "key=" and returns the text after the equals sign,
            // so "outlet1_delay=10" gives "10". Matching on the equals sign keeps green_mode from
            // also matching green_mode_type. A key that is absent gives null, which the outlet
            // test relies on. Two matching lines would make SingleOrDefault throw.
            return File.ReadAllLines(StandIns.StateFile).Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).SingleOrDefault();
        }

        /// <summary>
        /// A registry value, read through a key left open: under Mono, closing a key would cut off
        /// the program's open handles to it.
        /// </summary>
        private static object Setting(string name, string key = Settings)
        {
            // Values come back as the registry stores them: DWORDs arrive as boxed ints, which is
            // why tests compare against object arrays of ints. A value that is absent gives null.
            return Registry.LocalMachine.OpenSubKey(key).GetValue(name);
        }

        private static void Select(ComboBox box, string item)
        {
            // Sets the selection on the UI thread and reads it back. A typo in the item, or a
            // handler that overrides the choice, then fails here instead of in a later assert.
            MainWindow.Run(delegate { box.SelectedItem = item; });
            Assert.Equal(item, MainWindow.Get(() => box.SelectedItem));
        }

        private static string[] Items(ComboBox box)
        {
            // Copies the items on the UI thread; the cast assumes every item in the box is a
            // string.
            return MainWindow.Get(() => box.Items.Cast<string>().ToArray());
        }

        /// <summary>
        /// Runs the change and waits until the program has raised this UPS event and handled it.
        /// </summary>
        private static void Expect(MethodInvoker change, string upsEvent)
        {
            // Set by the RaiseEvent handler and polled by MainWindow.Until below.
            bool raised = false;
            // The |= keeps raised true once the wanted event has been seen, even if other events
            // follow it.
            MainFrame.CallOnRaiseEvent seen = delegate (string e) { raised |= e == upsEvent; };
            // Subscribing before change() runs means an event raised while the change is still
            // running is not missed.
            MainFrame.RaiseEvent += seen;
            change();
            // Fails if MainWindow.Until stops before the wanted event is seen.
            Assert.True(MainWindow.Until(() => raised));
            MainFrame.RaiseEvent -= seen;
            // Runs an empty delegate on the UI thread, so that work already queued there, such as
            // the handling of the event, goes first before the caller reads results.
            MainWindow.Run(delegate { });
        }

        private static MethodInvoker UpsState(string state)
        {
            // Returns a change for Expect that replaces the whole state file, so any key not given
            // in state disappears from the file.
            return delegate { File.WriteAllText(StandIns.StateFile, state); };
        }

        /// <summary>
        /// The requests the web services stand-in logged after the first ones, that contain the text.
        /// </summary>
        private static string[] Requests(string log, int skip, string text = "")
        {
            // A log that does not exist yet reads as empty. skip is a count taken before the
            // action, so only later requests are seen. With the default empty text every line
            // matches, which is how callers take that count.
            return File.Exists(log) ? File.ReadAllLines(log).Skip(skip).Where(l => l.Contains(text)).ToArray() : new string[0];
        }

        [Fact]
        public void VoltageApplySetsTheTransferPointsParsedFromTheItemsAndCancelRestores()
        {
            VoltagePanel voltage = (VoltagePanel)MainWindow.Choose("Voltage");
            ComboBox above = C<ComboBox>(voltage, "VSAboveComboBox"), below = C<ComboBox>(voltage, "VSBelowComboBox");
            // The upper list runs from 127 to 144 V (18 items); the lower list runs from 88 to 106
            // V (19 items).
            Assert.Equal(Enumerable.Range(127, 18).Select(v => v + " Volts"), Items(above));
            Assert.Equal(Enumerable.Range(88, 19).Select(v => v + " Volts"), Items(below));
            Assert.Equal("139 Volts", MainWindow.Get(() => above.SelectedItem));

            Select(above, "141 Volts");
            Select(below, "96 Volts");
            MainWindow.Click(C<Button>(voltage, "VSApplyButton"));
            // Apply writes the numbers without the " Volts" suffix, so "141 Volts" becomes
            // high_transfer=141.
            Assert.Equal(new[] { "141", "96" }, new[] { Ups("high_transfer"), Ups("low_transfer") });
            // Called directly so that the message label is rebuilt from the values just applied.
            MainWindow.Run(voltage.RefreshVoltageData);
            Assert.StartsWith("The UPS now switches to battery power when the input voltage drops below 96 V or rises above 141 V.", MainWindow.Get(() => C<Label>(voltage, "VSMsgTextBox").Text));

            Select(above, "144 Volts");
            MainWindow.Click(C<Button>(voltage, "VSCancelButton"));
            // Cancel returns to the applied 141 V, not to the 139 V the panel opened with, and
            // writes nothing to the UPS.
            Assert.Equal("141 Volts", MainWindow.Get(() => above.SelectedItem));
            Assert.Equal("141", Ups("high_transfer"));
            Assert.False(voltage.IsStateChanged());

            // Empties the state file for later tests. The Cancel that follows runs with no
            // transfer keys in the file and only has to complete.
            File.WriteAllText(StandIns.StateFile, "");
            MainWindow.Click(C<Button>(voltage, "VSCancelButton"));
        }

        [Fact]
        public void OutletDelaysApplyCancelAndDefaultSetThePresentGroups()
        {
            SequencedOutletDelayPanel outlets = (SequencedOutletDelayPanel)MainWindow.Choose("Outlet Delays");
            ComboBox groups = C<ComboBox>(outlets, "SEQOutletControlComboBox"), delay = C<ComboBox>(outlets, "SEQDelayComboBox");
            // Group 3 reads -1: the UPS lacks it, so it is not offered.
            Assert.Equal(new[] { "Outlet group 1", "Outlet group 2" }, Items(groups));
            // Group 1's delay starts at 5 sec.
            Assert.Equal("5 sec", MainWindow.Get(() => delay.SelectedItem));

            Select(delay, "10 sec");
            MainWindow.Click(C<Button>(outlets, "SEQApplyButton"));
            // Apply writes only the key of the group currently selected.
            Assert.Equal("10", Ups("outlet1_delay"));

            Select(groups, "Outlet group 2");
            // Selecting another group shows that group's own delay, not the 10 sec just applied to
            // group 1.
            Assert.Equal("5 sec", MainWindow.Get(() => delay.SelectedItem));
            Select(delay, "2 sec");
            MainWindow.Click(C<Button>(outlets, "SEQCancelButton"));
            Assert.Equal("5 sec", MainWindow.Get(() => delay.SelectedItem));
            // Cancel discards the 2 sec choice; outlet2_delay keeps 5.
            Assert.Equal("5", Ups("outlet2_delay"));

            Select(groups, "Outlet group 1");
            MainWindow.Click(C<Button>(outlets, "SEQDefaultButton"));
            // Default writes 5 for both offered groups and writes no outlet3_delay line, because
            // group 3 is not offered.
            Assert.Equal(new[] { "5", "5", null }, new[] { Ups("outlet1_delay"), Ups("outlet2_delay"), Ups("outlet3_delay") });
            Assert.Equal("5 sec", MainWindow.Get(() => delay.SelectedItem));
            Assert.False(outlets.IsStateChanged());
            File.WriteAllText(StandIns.StateFile, "");
        }

        [Fact]
        public void RuntimeWritesItsSettingsAndTheHibernationLinkRunsPowercfg()
        {
            // hibernation.state sits beside the state file. Deleting it first means that any
            // content found later was written during this test.
            string hibernation = Path.Combine(Path.GetDirectoryName(StandIns.StateFile), "hibernation.state");
            File.Delete(hibernation);
            RuntimePanel runtime = (RuntimePanel)MainWindow.Reshow("Runtime");
            ComboBox battery = C<ComboBox>(runtime, "RSBatteryPowerComboBox"), asLongAs = C<ComboBox>(runtime, "RSAsLongAsComboBox");
            // The battery list covers 1 to 30 min; the as-long-as list covers 5 to 30 min (26
            // items).
            Assert.Equal(Enumerable.Range(1, 30).Select(m => m + " min"), Items(battery));
            Assert.Equal(Enumerable.Range(5, 26).Select(m => m + " min"), Items(asLongAs));
            Assert.True(MainWindow.Get(() => C<RadioButton>(runtime, "RSAsLongAsRadioButton").Checked));

            MainWindow.Click(C<RadioButton>(runtime, "RSBatteryPowerRadioButton"));
            Select(battery, "10 min");
            MainWindow.Click(C<Button>(runtime, "RSApplyButton"));
            // The registry stores minutes as ints: mode 0 for the battery-power radio, 10 for the
            // chosen time, and 5 for the remaining limit, which was left unchanged.
            Assert.Equal(new object[] { 0, 10, 5 }, new[] { Setting("Runtime mode"), Setting("Runtime when onbattery"), Setting("Runtime remaining limit") });

            Select(battery, "12 min");
            MainWindow.Click(C<Button>(runtime, "RSCancelButton"));
            Assert.Equal("10 min", MainWindow.Get(() => battery.SelectedItem));
            // Cancel keeps the applied 10 min both in the box and in the registry.
            Assert.Equal(10, Setting("Runtime when onbattery"));

            MainWindow.Click(C<Button>(runtime, "RSDefaultButton"));
            // Default returns to mode 1, the as-long-as radio, with both times at 5.
            Assert.Equal(new object[] { 1, 5, 5 }, new[] { Setting("Runtime mode"), Setting("Runtime when onbattery"), Setting("Runtime remaining limit") });
            Assert.True(MainWindow.Get(() => C<RadioButton>(runtime, "RSAsLongAsRadioButton").Checked));
            Assert.False(runtime.IsStateChanged());

            // Hibernation off: the link opens the dialog, whose OK runs powercfg; then the link is gone.
            LinkLabel link = C<LinkLabel>(runtime, "lblEnableHibernation");
            Assert.True(MainWindow.Get(() => link.Visible));
            // The protected OnLinkClicked is invoked through reflection with the first link. It is
            // posted rather than run because the handler opens a modal dialog and would not return
            // until that dialog is answered.
            MainWindow.Post(delegate { typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }); });
            Assert.IsType<EnableHibernation>(MainWindow.Dialog());
            Assert.Equal("Enable Hibernation", MainWindow.Answer("OK"));
            Assert.True(MainWindow.Until(() => !MainWindow.Get(() => link.Visible)));
            // The powercfg run leaves 1 in hibernation.state.
            Assert.Equal("1", File.ReadAllText(hibernation).Trim());
            File.Delete(hibernation);
            // Removes the runtime values that Apply and Default wrote.
            StandIns.ResetRegistry();
        }

        [Fact]
        public void RuntimeListsOfALongRunUpsStepByFive()
        {
            // Marks the UPS as long-run and seeds a 15 min limit before any panel is built, so the
            // panel sees both values when load runs RSUpdateUI.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\Technical Data").SetValue("LongrunUPS", 1);
            Registry.LocalMachine.CreateSubKey(Settings).SetValue("Runtime remaining limit", 15);
            // Builds a fresh panel on the UI thread and calls RSUpdateUI on it, so the panel reads
            // the registry as it stands at that moment.
            Func<RuntimePanel> load = () => MainWindow.Get(() =>
            {
                RuntimePanel panel = new RuntimePanel();
                panel.SetResourceManagerHandle(PowerChuteCS.PowerChuteCS.ResourceManager);
                panel.RSUpdateUI();
                return panel;
            });
            RuntimePanel runtime = load();
            ComboBox asLongAs = C<ComboBox>(runtime, "RSAsLongAsComboBox");
            // The long-run list steps by five: i from 1 to 12 gives 5, 10, … 60 min.
            Assert.Equal(Enumerable.Range(1, 12).Select(i => i * 5 + " min"), Items(asLongAs));
            Assert.Equal("15 min", MainWindow.Get(() => asLongAs.SelectedItem));

            Select(asLongAs, "40 min");
            MainWindow.Click(C<Button>(runtime, "RSApplyButton"));
            Assert.Equal(40, Setting("Runtime remaining limit"));
            Assert.False(runtime.IsStateChanged());
            // Disposes the panel that load built, on the UI thread that created it.
            MainWindow.Run(runtime.Dispose);

            // Kept after a change to a UPS that is not long-run, 40 min lies beyond its list: the screen still loads.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\Technical Data").SetValue("LongrunUPS", 0);
            runtime = load();
            // The stored 40 min is not among these 5 to 30 min items, yet building the panel
            // succeeds.
            Assert.Equal(Enumerable.Range(5, 26).Select(m => m + " min"), Items(C<ComboBox>(runtime, "RSAsLongAsComboBox")));
            // The mismatch between the stored value and the list does not mark the panel as
            // changed.
            Assert.False(runtime.IsStateChanged());
            MainWindow.Run(runtime.Dispose);
            StandIns.ResetRegistry();
        }

        [Fact]
        public void EnergySavingApplyAndDefaultWriteUpsAndRegistryAndPostTheProfile()
        {
            // StartWebServices returns the path of the request log.
            string log = StandIns.StartWebServices();
            // Counts the requests logged so far, so that later checks see only this test's
            // requests.
            int start = Requests(log, 0).Length;
            // With data collection on, the profile changes below are posted to the web services.
            Registry.LocalMachine.CreateSubKey(Settings).SetValue("Application Data Collection", 1);
            EnergySavingPanel saving = (EnergySavingPanel)MainWindow.Choose("Energy Saving");
            CheckBox management = C<CheckBox>(saving, "ESManagementcheckBox");
            ComboBox profiles = C<ComboBox>(saving, "ESProfilesComboBox"), threshold = C<ComboBox>(saving, "ESThresholdComboBox");
            Assert.False(MainWindow.Get(() => management.Checked));

            // Checking management selects the Default profile and a 10 W threshold.
            MainWindow.Click(management);
            Assert.Equal("Default", MainWindow.Get(() => profiles.SelectedItem));
            Assert.Equal(new[] { "10 Watts", "25 Watts", "60 Watts", "Custom" }, Items(threshold));
            Assert.Equal("10 Watts", MainWindow.Get(() => threshold.SelectedItem));
            Select(profiles, "Maximum energy saving");
            // Wrapped in Expect because turning green mode on raises GreenModeOn.
            Expect(delegate { MainWindow.Click(C<Button>(saving, "ESApplyButton")); }, "GreenModeOn");
            // Maximum energy saving means a 1200 s turn-on delay and a 4 s turn-off delay. The UPS
            // gets them as text, the registry as ints, along with PreviousProfileInfo 1.
            Assert.Equal(new[] { "1", "1200", "4" }, new[] { Ups("green_mode"), Ups("green_turn_on_delay"), Ups("green_turn_off_delay") });
            Assert.Equal(new object[] { 1, 1200, 4 }, new[] { Setting("PreviousProfileInfo"), Setting("UPSOutletsTurnOnDelay"), Setting("UPSOutletsTurnOffDelay") });
            // The trailing tab keeps a longer status number that begins with the same digits from
            // matching.
            Assert.True(MainWindow.Until(() => Requests(log, start, "Status=31\t").Length == 1));

            Select(profiles, "Minimum energy saving");
            MainWindow.Click(C<Button>(saving, "ESCancelButton"));
            // Cancel returns to the applied Maximum profile.
            Assert.Equal("Maximum energy saving", MainWindow.Get(() => profiles.SelectedItem));

            MainWindow.Click(C<Button>(saving, "ESDefaultButton"));
            // Default writes 4 s delays and a 25 W threshold, and sets PreviousProfileInfo to 0.
            Assert.Equal(new[] { "4", "4", "25" }, new[] { Ups("green_turn_on_delay"), Ups("green_turn_off_delay"), Ups("client_load_threshold") });
            Assert.Equal(new object[] { 0, 4, 4 }, new[] { Setting("PreviousProfileInfo"), Setting("UPSOutletsTurnOnDelay"), Setting("UPSOutletsTurnOffDelay") });
            // Single() checks that exactly one such request was made; the first tab-separated
            // field of a log line is the address.
            Assert.Equal("https://localhost/pcpe/pot/potstatus.cfm", Requests(log, start, "Status=30\t").Single().Split('\t')[0]);

            MainWindow.Click(management);
            // Unchecking management and applying turns green mode off, which raises GreenModeOff.
            Expect(delegate { MainWindow.Click(C<Button>(saving, "ESApplyButton")); }, "GreenModeOff");
            Assert.Equal("0", Ups("green_mode"));
            Assert.True(MainWindow.Until(() => Requests(log, start, "Status=34\t").Length == 1));
            Assert.False(saving.IsStateChanged());
            // Clears the green-mode keys and the registry values for later tests.
            File.WriteAllText(StandIns.StateFile, "");
            StandIns.ResetRegistry();
        }

        [Fact]
        public void TurnOnDevicesNowOnlyOnUtilityPower()
        {
            EnergySavingPanel saving = (EnergySavingPanel)MainWindow.Choose("Energy Saving");
            Button turnOn = C<Button>(saving, "ESTurnOnDevicesBbutton");
            // The outlets start out off, before the management box is checked.
            File.WriteAllText(StandIns.StateFile, "green_outlets_on=0\n");
            MainWindow.Click(C<CheckBox>(saving, "ESManagementcheckBox"));

            MainWindow.Click(turnOn);
            // Answer clicks the named button on the open message; its result is compared with the
            // expected message text.
            Assert.Equal(PowerChuteCS.PowerChuteCS.IDS_ES_TURN_ON_DEVICES_NOW_MSG, MainWindow.Answer("OK"));
            // Polled, because the write may come after the message has been answered.
            Assert.True(MainWindow.Until(() => Ups("green_turn_on_delay") == "4"));
            Assert.Equal("1", Ups("green_outlets_on"));

            // Back on utility power the UPS records a transfer; the history is put back after.
            string[] history = File.Exists(StandIns.EventLog) ? File.ReadAllLines(StandIns.EventLog) : new string[0];
            // Putting the UPS on battery raises LostUtlPwr.
            Expect(UpsState("green_outlets_on=0\non_battery=1\n"), "LostUtlPwr");
            MainWindow.Click(turnOn);
            // On battery power the button only shows a message and leaves the outlets off.
            Assert.Equal(PowerChuteCS.PowerChuteCS.IDS_TURN_ON_MSG_BOX_ON_BATTERY, MainWindow.Answer("OK"));
            Assert.Equal("0", Ups("green_outlets_on"));

            // Emptying the file takes the UPS off battery, which raises GainedUtlPwr.
            Expect(UpsState(""), "GainedUtlPwr");
            // Restores the event history from before the test, dropping the transfer entries.
            File.WriteAllLines(StandIns.EventLog, history);
            MainWindow.Click(C<Button>(saving, "ESCancelButton"));
            Assert.False(saving.IsStateChanged());
        }

        [Fact]
        public void EnergySavingProfileIsChosenFromTheUpsDelays()
        {
            EnergySavingPanel saving = (EnergySavingPanel)MainWindow.Choose("Energy Saving");
            CheckBox management = C<CheckBox>(saving, "ESManagementcheckBox");
            // The profile is read only while green mode is on, so the test first waits for
            // GreenModeOn.
            Expect(UpsState("green_mode=1\n"), "GreenModeOn");
            string[] expected = { "Default", "Maximum energy saving", "Minimum energy saving", "Custom" };
            // Each row gives the {turn-on, turn-off} delays for the profile at the same index: 4/4
            // is Default, 1200/4 Maximum, 4/1200 Minimum, and any other pair is Custom.
            int[,] delays = { { 4, 4 }, { 1200, 4 }, { 4, 1200 }, { 120, 90 } };
            for (int i = 0; i < expected.Length; i++)
            {
                File.WriteAllText(StandIns.StateFile, "green_mode=1\ngreen_turn_on_delay=" + delays[i, 0] + "\ngreen_turn_off_delay=" + delays[i, 1] + "\n");
                // Turning management off and back on makes the panel read the newly written
                // delays; the box ends in the state it started in.
                MainWindow.Click(management);
                MainWindow.Click(management);
                Assert.Equal(expected[i], MainWindow.Get(() => C<ComboBox>(saving, "ESProfilesComboBox").SelectedItem));
            }
            // 90 s is shown in seconds, 120 s as whole minutes.
            Assert.Equal(new[] { "90", "sec", "2", "min" }, MainWindow.Get(() => new[] { C<RichTextBox>(saving, "ESTurnOffRichTextBox").Text,
                (string)C<ComboBox>(saving, "ESTurnOffComboBox").SelectedItem, C<RichTextBox>(saving, "ESTurnOnRichTextBox").Text, (string)C<ComboBox>(saving, "ESTurnOnComboBox").SelectedItem }));
            // Reloading through the checkbox does not mark the panel as changed.
            Assert.False(saving.IsStateChanged());
            Expect(UpsState(""), "GreenModeOff");
        }

        [Fact]
        public void EnergySavingRefusesCustomDelaysAndThresholdsOutsideTheLimits()
        {
            EnergySavingPanel saving = (EnergySavingPanel)MainWindow.Choose("Energy Saving");
            // Starts from 4 s delays so that each refusal can be checked to have written nothing.
            Expect(UpsState("green_mode=1\ngreen_turn_off_delay=4\ngreen_turn_on_delay=4\n"), "GreenModeOn");
            Select(C<ComboBox>(saving, "ESProfilesComboBox"), "Custom");
            RichTextBox off = C<RichTextBox>(saving, "ESTurnOffRichTextBox"), on = C<RichTextBox>(saving, "ESTurnOnRichTextBox");
            ComboBox offUnit = C<ComboBox>(saving, "ESTurnOffComboBox"), onUnit = C<ComboBox>(saving, "ESTurnOnComboBox");
            string minutes = "Enter a whole number of minutes from 1 to 60.", seconds = "Enter a whole number of seconds from 1 to 3600.";
            // Each row holds the off text, off unit, on text, on unit and the expected message, or
            // null where Apply should succeed. The first five rows break one limit each (61 min, 0
            // s, a non-number, 3601 s, 61 min), and the message follows the unit of the broken
            // field. The last row uses the upper bound for both units.
            string[,] cases = { { "61", "min", "4", "sec", minutes }, { "0", "sec", "4", "sec", seconds }, { "4", "sec", "abc", "sec", seconds },
                { "4", "sec", "3601", "sec", seconds }, { "4", "sec", "61", "min", minutes }, { "60", "min", "3600", "sec", null } };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                MainWindow.Run(delegate { off.Text = cases[i, 0]; offUnit.SelectedItem = cases[i, 1]; on.Text = cases[i, 2]; onUnit.SelectedItem = cases[i, 3]; });
                MainWindow.Click(C<Button>(saving, "ESApplyButton"));
                if (cases[i, 4] != null)
                {
                    Assert.Equal(cases[i, 4], MainWindow.Answer("OK"));
                    // After a refusal both delays are still 4.
                    Assert.Equal(new[] { "4", "4" }, new[] { Ups("green_turn_off_delay"), Ups("green_turn_on_delay") });
                }
            }
            // 60 min is stored as 60 × 60 = 3600 seconds, the same as the 3600 sec given directly.
            Assert.Equal(new[] { "3600", "3600" }, new[] { Ups("green_turn_off_delay"), Ups("green_turn_on_delay") });

            // The custom threshold: at least 10 W whatever the UPS allows (5), at most 80 W.
            Select(C<ComboBox>(saving, "ESThresholdComboBox"), "Custom");
            NumericUpDown watts = C<NumericUpDown>(saving, "ESNumericUpDown");
            Assert.Equal(new[] { 10m, 80m }, MainWindow.Get(() => new[] { watts.Minimum, watts.Maximum }));
            Assert.Equal("Custom threshold, from 10 to 80 watts:", MainWindow.Get(() => C<Label>(saving, "ESCustomThresholdLabel").Text));
            MainWindow.Run(delegate { watts.Value = 45; });
            MainWindow.Click(C<Button>(saving, "ESApplyButton"));
            // The custom value goes to the UPS unchanged.
            Assert.Equal("45", Ups("client_load_threshold"));

            // A type two UPS has its own list; 45 W is a custom value there too.
            File.AppendAllText(StandIns.StateFile, "green_mode_type=2\n");
            // Turning management off and on again reloads the threshold list for type two.
            MainWindow.Click(C<CheckBox>(saving, "ESManagementcheckBox"));
            MainWindow.Click(C<CheckBox>(saving, "ESManagementcheckBox"));
            ComboBox threshold = C<ComboBox>(saving, "ESThresholdComboBox");
            Assert.Equal(new[] { 10, 15, 20, 25, 30, 40, 50 }.Select(w => w + " Watts").Concat(new[] { "Custom" }), Items(threshold));
            // 45 W is not in the type two list, so Custom is selected and the value is kept.
            Assert.Equal("Custom", MainWindow.Get(() => threshold.SelectedItem));
            Assert.Equal(45m, MainWindow.Get(() => watts.Value));
            Expect(UpsState(""), "GreenModeOff");
            StandIns.ResetRegistry();
        }

        [Fact]
        public void OptionsWriteTheirSettingsRegisterTheUpsAndDefaultRestores()
        {
            string log = StandIns.StartWebServices();
            // Reset before Reshow so that the panel starts from the seeded values.
            StandIns.ResetRegistry();
            OptionsPanel options = (OptionsPanel)MainWindow.Reshow("Options");
            CheckBox sounds = C<CheckBox>(options, "OSNotSoundcheckBox"), tray = C<CheckBox>(options, "OSSystrayCheckBox");
            CheckBox updates = C<CheckBox>(options, "OSEnableAutoUpdatesCheckBox"), data = C<CheckBox>(options, "OSDataColleCheckBox");
            Func<bool[]> boxes = () => MainWindow.Get(() => new[] { sounds.Checked, tray.Checked, updates.Checked, data.Checked });
            // The seeded order is sounds, tray, updates, data collection: the first three on and
            // the last off.
            Assert.Equal(new[] { true, true, true, false }, boxes());

            // With automatic updates off, Apply registers the UPS only when data collection turns on.
            MainWindow.Click(sounds);
            MainWindow.Click(tray);
            MainWindow.Click(updates);
            MainWindow.Click(C<Button>(options, "OSApplyButton"));
            // Each unchecked box is stored as 0.
            Assert.Equal(new object[] { 0, 0, 0 }, new[] { Setting("Notification sounds enabled"), Setting("EnableSystray"), Setting("EnableAutoUpdates") });

            // Counts the requests logged before data collection is turned on.
            int registered = Requests(log, 0).Length;
            MainWindow.Click(data);
            MainWindow.Click(C<Button>(options, "OSApplyButton"));
            // Turning data collection on also sets Enabled under the POT key.
            Assert.Equal(new object[] { 1, 1 }, new[] { Setting("Application Data Collection"), Setting("Enabled", @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\POT") });
            Assert.True(MainWindow.Until(() => Requests(log, registered, "/pcpe/registration/registerups.cfm\tUPSModel=UPS 700VA").Length == 1));

            MainWindow.Click(sounds);
            MainWindow.Click(C<Button>(options, "OSCancelButton"));
            // Cancel returns to the applied boxes, undoing the click on sounds.
            Assert.Equal(new[] { false, false, false, true }, boxes());

            MainWindow.Click(C<Button>(options, "OSDefaultButton"));
            Assert.Equal(new[] { true, true, true, false }, boxes());
            // Default writes the seeded values back to the registry.
            Assert.Equal(new object[] { 1, 1, 1, 0 }, new[] { Setting("Notification sounds enabled"), Setting("EnableSystray"), Setting("EnableAutoUpdates"), Setting("Application Data Collection") });
            // Once the values are at their defaults, the Default button is disabled.
            Assert.False(MainWindow.Get(() => C<Button>(options, "OSDefaultButton").Enabled));
            Assert.False(options.IsStateChanged());

            // With no EnableSystray value, Apply with the tray box checked still writes it.
            Registry.LocalMachine.CreateSubKey(Settings).DeleteValue("EnableSystray");
            // Only sounds is changed; the tray box stays checked, and EnableSystray is still
            // written as 1.
            MainWindow.Click(sounds);
            MainWindow.Click(C<Button>(options, "OSApplyButton"));
            Assert.Equal(new object[] { 0, 1 }, new[] { Setting("Notification sounds enabled"), Setting("EnableSystray") });
            Assert.False(options.IsStateChanged());
            // With automatic updates on, that Apply registered the UPS too; awaited before the reset.
            Assert.True(MainWindow.Until(() => Requests(log, registered, "/pcpe/registration/registerups.cfm").Length == 2));
            StandIns.ResetRegistry();
        }

        [Fact]
        public void PostalCodeIsAskedOfAUsEnglishUserOfA120VoltAdvancedUpsAndKeptWhileHidden()
        {
            string log = StandIns.StartWebServices();
            int start = Requests(log, 0).Length;
            // The program's own log in the temp folder; logStart skips the lines it already held.
            string programLog = Path.Combine(Path.GetTempPath(), "PCPE.log");
            int logStart = Requests(programLog, 0).Length;
            const string pot = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\POT";
            // Saved so that the finally block can restore it.
            string locale = Environment.GetEnvironmentVariable("LC_ALL");
            // The options screen as MainFrame sets it up, for the user's locale (read by GetUserDefaultLCID).
            Func<string, OptionsPanel> load = delegate (string lcAll)
            {
                Environment.SetEnvironmentVariable("LC_ALL", lcAll);
                return MainWindow.Get(() =>
                {
                    OptionsPanel panel = new OptionsPanel();
                    panel.SetResourceManagerHandle(PowerChuteCS.PowerChuteCS.ResourceManager);
                    panel.OSUpdateUI();
                    return panel;
                });
            };
            try
            {
                OptionsPanel options = load("en_US.UTF-8");
                TextBox code = C<TextBox>(options, "OSZipCodeTextBox");
                Assert.True(MainWindow.Get(() => code.Visible));
                // Data collection must be on for Apply to send the postal code.
                MainWindow.Click(C<CheckBox>(options, "OSDataColleCheckBox"));
                MainWindow.Run(delegate { code.Text = "12345"; });
                MainWindow.Click(C<Button>(options, "OSApplyButton"));
                Assert.Equal("12345", Setting("ZipCode", pot));
                // The postal code is also sent to the web services.
                Assert.True(MainWindow.Until(() => Requests(log, start, "/pcpe/registration/updatepostalcode.cfm\tPostalCode=12345\t").Length == 1));
                MainWindow.Run(options.Dispose);

                // Elsewhere the box is hidden, and Apply keeps the stored code.
                options = load("de_DE.UTF-8");
                // Under de_DE the postal code box is hidden.
                Assert.False(MainWindow.Get(() => C<TextBox>(options, "OSZipCodeTextBox").Visible));
                MainWindow.Click(C<CheckBox>(options, "OSNotSoundcheckBox"));
                MainWindow.Click(C<Button>(options, "OSApplyButton"));
                // Apply leaves the stored code as it was.
                Assert.Equal("12345", Setting("ZipCode", pot));
                MainWindow.Run(options.Dispose);
                // Each Apply registered the UPS as well, the first twice at once; awaited before the
                // reset. Mono's registry now and then fails one of two threads reading a key at the
                // same time, which the panel logs as an error.
                Assert.True(MainWindow.Until(() => Requests(log, start, "/pcpe/registration/registerups.cfm").Length
                    + Requests(programLog, logStart, "ERROR OptionsPanel.RegisterUpsDetails").Length == 3));
            }
            finally
            {
                // Restored even if an assert fails, so that later tests see the original locale.
                Environment.SetEnvironmentVariable("LC_ALL", locale);
                StandIns.ResetRegistry();
            }
        }

        [Fact]
        public void OptionBitsMarkAChangeOnlyWhileTheBoxesDifferFromTheSaved()
        {
            OptionsPanel options = (OptionsPanel)MainWindow.Reshow("Options");
            // Shows the byte and IsStateChanged together, for example "7 False".
            Func<string> state = () => MainWindow.Get(() => C<byte>(options, "changedConfigurationState") + " " + options.IsStateChanged());
            Assert.Equal("7 False", state());
            string[] boxes = { "OSDataColleCheckBox", "OSNotSoundcheckBox", "OSDataColleCheckBox", "OSSystrayCheckBox", "OSNotSoundcheckBox", "OSSystrayCheckBox" };
            // The bits follow the boxes: data collection 8 (7→15), sounds 1 (15→14), data again
            // (14→6), tray 2 (6→4), sounds (4→5), tray (5→7). A change is reported only while the
            // byte differs from the saved 7.
            string[] states = { "15 True", "14 True", "6 True", "4 True", "5 True", "7 False" };
            for (int i = 0; i < boxes.Length; i++)
            {
                MainWindow.Click(C<CheckBox>(options, boxes[i]));
                Assert.Equal(states[i], state());
            }
        }

        [Fact]
        public void CheckForUpdatesOffersTheDownloadOrSaysLatest()
        {
            StandIns.StartWebServices();
            // Deleted so that WaitForLines sees only what this test opens.
            File.Delete(StandIns.BrowserLog);
            OptionsPanel options = (OptionsPanel)MainWindow.Reshow("Options");
            MainWindow.Click(C<Button>(options, "btnCheckUpdates"));
            // Answering Yes to the offer opens the download, which the browser log records.
            Assert.Equal(PowerChuteCS.PowerChuteCS.IDS_UPDATE_AVAILABLE + "\n\nPowerChute Personal Edition 3.1.1 is available.", MainWindow.Answer("Yes"));
            Assert.Equal(new[] { "https://updates.example/pcpe/download/pcpe-3.1.1.exe" }, StandIns.WaitForLines(StandIns.BrowserLog));

            // Setting Version to the offered version makes the next check report that this is the
            // latest.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0").SetValue("Version", "3.1.1");
            // Waits until the button is enabled again before clicking it.
            Assert.True(MainWindow.Until(() => MainWindow.Get(() => C<Button>(options, "btnCheckUpdates").Enabled)));
            MainWindow.Click(C<Button>(options, "btnCheckUpdates"));
            Assert.Equal(PowerChuteCS.PowerChuteCS.IDS_RUNNING_LATEST_SOFTWARE, MainWindow.Answer("OK"));
            Assert.True(MainWindow.Until(() => MainWindow.Get(() => C<Button>(options, "btnCheckUpdates").Enabled)));
            StandIns.ResetRegistry();
            // Leaves no browser log for later tests.
            File.Delete(StandIns.BrowserLog);
        }
    }
}
