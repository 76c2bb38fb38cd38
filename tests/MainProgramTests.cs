/*
 * Drives the real main window that the shared "MainWindow" fixture starts once, so these tests run
 * one after another on the same window and each one leaves it on some screen. The helpers post
 * work to the window's thread and wait for it. The checks cover the navigation list, the start-up
 * switches, the save-changes prompt and the single-instance check.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PowerChuteCS;
using Xunit;

namespace Tests
{
    [Collection("MainWindow")]
    public class MainProgramTests
    {
        [Fact]
        public void StartShowsCurrentStatusAndEveryScreenOpens()
        {
            // The fixture records this screen right after start-up, before any test has moved the
            // window.
            Assert.IsType<CurrentStatusPanel>(MainWindow.FirstScreen);
            Assert.Equal("PowerChute Personal Edition", MainWindow.Get(() => MainWindow.Frame.Text));
            Type[] screens = { typeof(CommonTasksPanel), typeof(CurrentStatusPanel), typeof(PerformancePanel), typeof(SelfTestPanel),
                typeof(EnergyUsagePanel), typeof(RuntimePanel), typeof(VoltagePanel), typeof(SequencedOutletDelayPanel),
                typeof(EnergySavingPanel), typeof(OptionsPanel), typeof(TechnicalDataPanel), typeof(AboutPanel) };
            // Paired by index with screens, so both arrays must keep the same order.
            string[] entries = { "Common Tasks", "Current Status", "Performance", "Self-Test", "Energy Usage", "Runtime", "Voltage",
                "Outlet Delays", "Energy Saving", "Options", "Technical Data", "About" };
            for (int i = 0; i < entries.Length; i++)
            {
                Assert.IsType(screens[i], MainWindow.Choose(entries[i]));
            }

            // This entry opens a dialog instead of a screen, so Choose returns while the dialog is
            // still up. Closing it leaves the last screen shown, About, in place.
            MainWindow.Choose("Support and Feedback", true);
            Form feedback = MainWindow.Dialog();
            Assert.IsType<FeedbackForm>(feedback);
            MainWindow.Run(feedback.Close);
            Assert.IsType<AboutPanel>(MainWindow.Shown());

            // The common tasks' shutdown link shows the runtime screen.
            MainWindow.Choose("Common Tasks");
            MainWindow.Click(MainWindow.Field<Label>(MainWindow.Screen<CommonTasksPanel>(), "CTSOptionsLabel"));
            Assert.IsType<RuntimePanel>(MainWindow.Shown());
        }

        [Fact]
        public void EachSwitchPicksItsScreen()
        {
            // Paired by index with screens: "-eu" and "-cc" both give energy usage, and the
            // unknown "-xx" falls back to current status.
            string[] switches = { "-pe", "-cu", "-co", "-tr", "-eu", "-cc", "-xx" };
            Type[] screens = { typeof(PerformancePanel), typeof(CurrentStatusPanel), typeof(RuntimePanel), typeof(TechnicalDataPanel),
                typeof(EnergyUsagePanel), typeof(EnergyUsagePanel), typeof(CurrentStatusPanel) };
            for (int i = 0; i < switches.Length; i++)
            {
                // The delegate captures the loop variable. This is sound only because Run waits
                // for the delegate to finish before i changes.
                MainWindow.Run(delegate { MainWindow.Frame.ShowScreen(switches[i]); });
                Assert.IsType(screens[i], MainWindow.Shown());
            }
        }

        [Fact]
        public void LeavingAScreenWithChangesAsksToSaveThem()
        {
            VoltagePanel voltage = (VoltagePanel)MainWindow.Choose("Voltage");
            ComboBox above = MainWindow.Field<ComboBox>(voltage, "VSAboveComboBox");
            int before = MainWindow.Get(() => above.SelectedIndex);
            // Assumes the combo box has an entry after the current one; without it, the assignment
            // throws.
            MainWindow.Run(delegate { above.SelectedIndex = before + 1; });

            MainWindow.Choose("Current Status", true);
            // Answering No discards the edit: the screen still changes, the old selection comes
            // back, and the panel no longer reports a change.
            Assert.Equal(PowerChuteCS.PowerChuteCS.IDS_SAVE_CHANGES, MainWindow.Answer("No"));
            Assert.True(MainWindow.Until(() => MainWindow.Shown() is CurrentStatusPanel));
            Assert.Equal(before, MainWindow.Get(() => above.SelectedIndex));
            Assert.False(voltage.IsStateChanged());
        }

        [Fact]
        public void SecondStartFindsTheFirstInstance()
        {
            using (Process first = MainWindow.StartProgram())
            {
                Process second = MainWindow.StartProgram();
                // The second start must exit on its own within 30 seconds while the first keeps
                // running.
                Assert.True(second.WaitForExit(30000));
                Assert.False(first.HasExited);
                first.Kill();
                first.WaitForExit();
            }
        }
    }
}
