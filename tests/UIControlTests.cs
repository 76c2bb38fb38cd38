/*
 * Exercises CUIControl against the simulated UPS's state file. Each test writes the file, opens a
 * control through Open, and checks what the control reports, what its setters write back, and
 * which events and history lines a change of the file gives. Several tests edit the file while a
 * control is open, which shows that it is read again on each query or poll.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using UIControl;
using Xunit;

namespace Tests
{
    public class UIControlTests
    {
        private static readonly string file = StandIns.StateFile;
        private static readonly string log = StandIns.EventLog;

        // Writes the simulated UPS's state file (keys it lacks read as their defaults) and opens
        // CUIControl on it as MainFrame does.
        private static CUIControl Open(string state)
        {
            // The folder may have been removed by MissingStateFileIsWrittenWithAConnectedUps, and
            // File.Delete below fails on a missing folder.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, state);
            // Removing the history means any line a test reads from it was written during that
            // test.
            File.Delete(log);
            CUIControl ui = new CUIControl();
            ui.Initialize();
            return ui;
        }

        /// <summary>
        /// MGDGetEvents appends to the list it is given, so a fresh list holds only the events of
        /// this poll.
        /// </summary>
        private static ArrayList Events(CUIControl ui)
        {
            ArrayList list = new ArrayList();
            ui.MGDGetEvents(list);
            return list;
        }

        [Fact]
        public void StatusFollowsTheStateFile()
        {
            using (CUIControl ui = Open("on_battery=1\ncapacity=42\nload_percent=60\ncharge_failure=1\n"))
            {
                MGD_CurrStatus_Params status = new MGD_CurrStatus_Params();
                ui.GetCurrentStatus(status);
                // on_battery=1 gives m_acPresent 0, and the keys the file lacks give their
                // defaults, such as 540 and 120.
                Assert.Equal(new double[] { 0, 1, 42, 60, 1, 540, 120 }, new double[] { status.m_acPresent, status.m_batteryPresent,
                    status.m_remainingCapacity, status.m_percentLoad, status.m_chargeFailure, status.m_config_active_power, status.m_inputVoltage });
                Assert.False(ui.MGDIsACPresent());
                // The open control reads the rewritten file: with present=0 the device is absent
                // and the status fields become -1.
                File.WriteAllText(file, "present=0\n");
                ui.GetCurrentStatus(status);
                Assert.False(ui.MGDIsDevicePresent());
                Assert.Equal(-1, status.m_acPresent);
                Assert.Equal(-1, status.m_remainingCapacity);
            }
        }

        [Fact]
        public void SettersWriteTheStateFileThatTheNextRunReads()
        {
            using (CUIControl ui = Open(""))
            {
                // Setters return 1 when accepted, and MGDSetShutdownDelay returns true instead.
                Assert.Equal(1, ui.SetTransferVoltages(142, 92));
                Assert.Equal(1, ui.SetTransferSensitivity(2));
                Assert.Equal(1, ui.MGDSetOutletDelay(1, 8));
                Assert.Equal(1, ui.MGDSetGreenMode(true));
                Assert.Equal(1, ui.MGDSetClientLoadThreshold(25));
                Assert.Equal(1, ui.MGDSetGreenModeTurnOffDelay(1200));
                Assert.True(ui.MGDSetShutdownDelay(120));
            }
            // Once the control is closed, the file holds the new values, and the fresh control
            // below reads them back.
            Assert.Contains("high_transfer=142", File.ReadAllLines(file));
            CUIControl next = new CUIControl();
            next.Initialize();
            MGD_Voltage_Params read = new MGD_Voltage_Params();
            next.GetVoltageParams(read);
            Assert.Equal(new double[] { 142, 92, 2, 8, 1, 25, 1200, 120 }, new double[] { read.m_high_voltage, read.m_low_voltage,
                next.GetTransferSensitivity(), next.MGDGetOutletDelay(1), next.MGDIsGreenModeEnabled() ? 1 : 0,
                next.MGDGetClientLoadThreshold(), next.MGDGetGreenModeTurnOffDelay(), next.MGDGetShutdownDelay() });
            next.MGDDispose();
        }

        [Fact]
        public void SettersRefuseWhatTheUpsDoesNotAllow()
        {
            using (CUIControl ui = Open(""))
            {
                // 150 is refused and the whole call fails: the low point stays at its default 97
                // instead of taking 92.
                Assert.Equal(0, ui.SetTransferVoltages(150, 92));
                MGD_Voltage_Params points = new MGD_Voltage_Params();
                ui.GetVoltageParams(points);
                Assert.Equal(97, points.m_low_voltage);
                Assert.Equal(0, ui.MGDSetOutletDelay(3, 4));
                Assert.Equal(-1, ui.MGDGetOutletDelay(3));
                Assert.Equal(0, ui.MGDSetClientLoadThreshold(90));
                File.WriteAllText(file, "present=0\n");
                Assert.Equal(0, ui.SetTransferSensitivity(1));
            }
        }

        [Fact]
        public void TurnOnDevicesNowSwitchesTheOutletsOnAndKeepsTheDelay()
        {
            using (CUIControl ui = Open("green_outlets_on=0\ngreen_turn_on_delay=60\n"))
            {
                // Setting the turn-on delay to 0 switches the outlets on, and restoring the old
                // delay keeps them on; the file ends with exactly these two lines.
                int delay = ui.MGDGetGreenModeTurnOnDelay();
                ui.MGDSetGreenModeTurnOnDelay(0);
                ui.MGDSetGreenModeTurnOnDelay(delay);
                Assert.Equal(new[] { "green_outlets_on=1", "green_turn_on_delay=60" }, File.ReadAllLines(file));
            }
        }

        [Fact]
        public void StateFileEditsWhileRunningGiveEvents()
        {
            using (CUIControl ui = Open(""))
            {
                // With the file unchanged since Open, a poll gives no events.
                Assert.Empty(Events(ui));
                File.WriteAllText(file, "on_battery=1\nbattery_present=0\noverload=1\ngreen_mode=1\n");
                // Four changed keys give four events, in this order.
                Assert.Equal(new[] { "LostUtlPwr", "BattDisconnected", "OnOverload", "GreenModeOn" }, Events(ui).ToArray());
                // Keys dropped from the file go back to their defaults, which reverses each
                // earlier change.
                File.WriteAllText(file, "power_fail_reason=3\n");
                Assert.Equal(new[] { "GainedUtlPwr", "BattConnected", "OffOverload", "GreenModeOff" }, Events(ui).ToArray());
                Assert.EndsWith(" Transfer LowVoltage 0", File.ReadAllLines(log)[0]);
                File.WriteAllText(file, "present=0\n");
                // While the device is absent, only the loss of communication is reported, and the
                // empty file below brings back GainedComm alone.
                Assert.Equal(new[] { "LostComm" }, Events(ui).ToArray());
                File.WriteAllText(file, "");
                Assert.Equal(new[] { "GainedComm" }, Events(ui).ToArray());
            }
        }

        [Fact]
        public void SelfTestEndsInItsEventAndHistoryLineFromTheBattery()
        {
            using (CUIControl ui = Open("battery_ok=0\n"))
            {
                // battery_ok=0 makes the first self test fail; the file is emptied after each
                // pass, so the second one passes.
                foreach (string result in new[] { "Failed", "Passed" })
                {
                    ui.MGDTriggerSelfTest();
                    ArrayList events = Events(ui);
                    // The result comes in later, so this polls up to 100 times at 100 ms, about
                    // ten seconds, adding to the same list.
                    for (int i = 0; i < 100 && events.Count == 0; i++)
                    {
                        Thread.Sleep(100);
                        ui.MGDGetEvents(events);
                    }
                    Assert.Equal(new[] { "SelfTest" + result }, events.ToArray());
                    Assert.EndsWith(" SelfTest " + result, File.ReadAllText(log).Trim());
                    File.WriteAllText(file, "");
                }
            }
        }

        [Fact]
        public void BatteryReplacedClearsTheReplaceStateAndRecordsToday()
        {
            using (CUIControl ui = Open("battery_ok=0\n"))
            {
                Assert.True(ui.MGDBatteryNeedsReplacement());
                ui.MGDSetBatteryReplacedDateNow();
                Assert.False(ui.MGDBatteryNeedsReplacement());
                DateTime today = DateTime.Today;
                // The date is packed as years since 1980 times 512, plus month times 32, plus day.
                Assert.Equal((today.Year - 1980) * 512 + today.Month * 32 + today.Day, Registry.LocalMachine.OpenSubKey(
                    @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\Technical Data").GetValue("UPSBatteryManufacture"));
            }
        }

        [Fact]
        public void SupportedFeaturesFollowTheStateFile()
        {
            using (CUIControl ui = Open("feature_self_test=0\nfeature_ac_present=0\nfeature_green=0\n"))
            {
                ArrayList features = new ArrayList();
                ui.MGDGetSupportedFeatures(features);
                // AdminUser is dropped before comparing, so only the features below must match, in
                // this order.
                features.Remove("AdminUser");
                Assert.Equal(new[] { "HighTransfer", "ConfigActivePower", "OutletDelay" }, features.ToArray());
                File.WriteAllText(file, "");
                features.Clear();
                ui.MGDGetSupportedFeatures(features);
                Assert.Contains("SelfTest", features.ToArray());
                Assert.Contains("ACPresent", features.ToArray());
            }
        }

        [Fact]
        public void NotificationSoundTakesOnlyOneToThree()
        {
            using (CUIControl ui = Open(""))
            {
                // 0 and 4 are out of range and leave the empty state file untouched; 3 is written
                // as the only line.
                Assert.Equal(0, ui.MGDEnableNotificationSound(0));
                Assert.Equal(0, ui.MGDEnableNotificationSound(4));
                Assert.Empty(File.ReadAllLines(file));
                Assert.Equal(1, ui.MGDEnableNotificationSound(3));
                Assert.Equal(new[] { "notification_sounds=3" }, File.ReadAllLines(file));
            }
        }

        [Fact]
        public void MissingStateFileIsWrittenWithAConnectedUps()
        {
            // Removing the whole folder leaves Initialize no state file, and it writes one with
            // present=1.
            if (Directory.Exists(Path.GetDirectoryName(file)))
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
            using (CUIControl ui = new CUIControl())
            {
                ui.Initialize();
                Assert.True(ui.MGDIsDevicePresent());
                Assert.Contains("present=1", File.ReadAllLines(file));
            }
        }
    }
}
