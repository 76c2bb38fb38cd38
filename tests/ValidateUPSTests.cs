/*
 * Runs ValidateUPS.Program.Main in-process with each command and checks its exit code and its
 * effects: the driver and hibernation files beside the UPS state file, registry values under the
 * older product key, and the processes it starts or looks for. xUnit builds a new instance per
 * test, so the constructor resets the registry seed and these files before every test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class ValidateUPSTests
    {
        private static readonly string state = StandIns.StateFile;
        private static readonly string driver = Path.Combine(Path.GetDirectoryName(state), "driver.installed");
        private static readonly string hibernation = Path.Combine(Path.GetDirectoryName(state), "hibernation.state");
        /// <summary>
        /// A 64-bit process sees the 32-bit program's key under Wow6432Node, so the path inserts it
        /// when IntPtr.Size is 8.
        /// </summary>
        private static readonly string key = @"HKEY_LOCAL_MACHINE\SOFTWARE\" + (IntPtr.Size == 8 ? @"Wow6432Node\" : "") + @"DALDARA\DALDARA PowerChute Personal Edition\2.02.00";

        public ValidateUPSTests()
        {
            StandIns.ResetRegistry();
            Directory.CreateDirectory(Path.GetDirectoryName(state));
            // Each test starts with the UPS present and with neither the driver file nor the
            // hibernation file.
            File.WriteAllText(state, "present=1\n");
            File.Delete(driver);
            File.Delete(hibernation);
        }

        [Fact]
        public void UnknownCommandGivesExitCodeThree()
        {
            // The command must be given as INSTALL; lower-case install gives 3, like no argument.
            Assert.Equal(3, ValidateUPS.Program.Main(new[] { "install" }));
            Assert.Equal(3, ValidateUPS.Program.Main(new string[0]));
        }

        [Fact]
        public void InstallSetsTheDriverUpOnlyWithTheUPSPresent()
        {
            Assert.Equal(0, ValidateUPS.Program.Main(new[] { "INSTALL" }));
            Assert.Equal("1", File.ReadAllText(driver).Trim());
            File.WriteAllText(state, "present=0\n");
            File.Delete(driver);
            // With present=0, INSTALL gives 3 and writes no driver file.
            Assert.Equal(3, ValidateUPS.Program.Main(new[] { "INSTALL" }));
            Assert.False(File.Exists(driver));
        }

        [Fact]
        public void UninstallRemovesTheDriverAndAlwaysSucceeds()
        {
            File.WriteAllText(driver, "1\n");
            Assert.Equal(0, ValidateUPS.Program.Main(new[] { "UNINSTALL" }));
            Assert.Equal("0", File.ReadAllText(driver).Trim());
            // A second UNINSTALL, and one with the UPS absent, still give 0.
            Assert.Equal(0, ValidateUPS.Program.Main(new[] { "UNINSTALL" }));
            File.WriteAllText(state, "present=0\n");
            Assert.Equal(0, ValidateUPS.Program.Main(new[] { "UNINSTALL" }));
        }

        [Fact]
        public void DisplayStartsTheTrayProgram()
        {
            // Processes already running before the call are set aside, so only the one DISPLAY
            // starts counts.
            int[] before = Process.GetProcessesByName("apcsystray").Select(process => process.Id).ToArray();
            Assert.Equal(0, ValidateUPS.Program.Main(new[] { "DISPLAY" }));
            Process[] started = null;
            SpinWait.SpinUntil(() => (started = Process.GetProcessesByName("apcsystray").Where(process => !before.Contains(process.Id)).ToArray()).Length > 0, 5000);
            Assert.Single(started);
            started[0].Kill();
            started[0].WaitForExit();
        }

        [Fact]
        public void OnStoresTheStateWhenEnabledAndEnablesHibernationOtherwise()
        {
            Assert.Equal(0, ValidateUPS.Program.Main(new[] { "on" }));
            // The hibernation file is written by another process, so the test waits for it.
            Assert.Equal(new[] { "1" }, StandIns.WaitForLines(hibernation));
            Assert.Equal(0, Registry.GetValue(key + @"\Settings", "HibernationState", null));
            Assert.Equal(0, ValidateUPS.Program.Main(new[] { "on" }));
            Assert.Equal(1, Registry.GetValue(key + @"\Settings", "HibernationState", null));
        }

        [Fact]
        public void OffDisablesHibernationUnlessTheStoredStateIsOne()
        {
            File.WriteAllText(hibernation, "1\n");
            Registry.SetValue(key + @"\Settings", "HibernationState", 1);
            Assert.Equal(0, ValidateUPS.Program.Main(new[] { "off" }));
            // Any change would come from another process, so the test waits before checking that
            // the stored 1 left the file unchanged.
            Thread.Sleep(500);
            Assert.Equal("1", File.ReadAllText(hibernation).Trim());
            Registry.SetValue(key + @"\Settings", "HibernationState", 0);
            Assert.Equal(0, ValidateUPS.Program.Main(new[] { "off" }));
            Assert.True(SpinWait.SpinUntil(() => File.ReadAllText(hibernation).Trim() == "0", 5000));
        }

        [Fact]
        public void CloseGivesThreeWhileThePowerChuteProgramRuns()
        {
            Assert.Equal(0, ValidateUPS.Program.Main(new[] { "CLOSE" }));
            string program = Path.Combine(StandIns.Work, "PowerChute.exe");
            // A copy of sleep named PowerChute.exe gives a process of that name for 60 seconds.
            File.Copy("/bin/sleep", program, true);
            using (Process running = Process.Start(program, "60"))
            {
                // The name shows once the started program has replaced the forked copy of this one.
                SpinWait.SpinUntil(() => Process.GetProcessesByName("PowerChute").Length > 0, 5000);
                Assert.Equal(3, ValidateUPS.Program.Main(new[] { "CLOSE" }));
                running.Kill();
                running.WaitForExit();
            }
        }

        [Fact]
        public void TerminateFlagsTheMonitorToStop()
        {
            Assert.Equal(0, ValidateUPS.Program.Main(new[] { "TERMINATE" }));
            // TERMINATE leaves its request as Terminate=1 under the Shutdown key.
            Assert.Equal(1, Registry.GetValue(key + @"\Shutdown", "Terminate", null));
        }
    }
}
