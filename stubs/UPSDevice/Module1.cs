// Stand-in for Module1 of the UPS's native device layer: the functions UIControl's wrappers call.
// It simulates one UPS whose state is a plain text file of name=value lines, at the path in the
// environment variable UPS_STATE_FILE (default /tmp/ups-sim/ups.state); a missing file is written
// with the defaults below, and a key the file lacks reads as its default. Every read reads the file
// again, every setting is written back to it, and a change seen since the last poll becomes an
// event. events.log beside it is the event history ("yyyy-MM-dd HH:mm:ss SelfTest Passed|Failed",
// "... Transfer <cause> <seconds on battery>") that the PerformanceMonitor stand-in reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;

public static unsafe class Module1
{
    /// <summary>
    /// How long a triggered self-test runs before its result is known.
    /// </summary>
    public const int SelfTestMilliseconds = 3000;

    private static readonly string[] defaults =
    {
        "present=1", "on_battery=0", "battery_present=1", "battery_ok=1", "capacity=100", "runtime=1800",
        "charge_failure=0", "overload=0", "internal_fault=0", "load_percent=25", "max_active_power=540",
        "input_voltage=120", "output_voltage=120", "input_frequency=60", "output_frequency=60",
        "nominal_voltage=120", "high_transfer=139", "high_transfer_min=127", "high_transfer_max=144",
        "low_transfer=97", "low_transfer_min=88", "low_transfer_max=106",
        "sensitivity=1", "sensitivity_min=0", "sensitivity_max=2",
        "outlet1_delay=5", "outlet2_delay=5", "outlet3_delay=-1",
        "green_mode_type=1", "green_mode=0", "green_outlets_on=1", "client_mode_sensitivity=1",
        "client_load_threshold=10", "client_load_threshold_min=5", "client_load_threshold_max=80",
        "green_turn_on_delay=4", "green_turn_on_delay_min=1", "green_turn_on_delay_max=3600",
        "green_turn_off_delay=4", "green_turn_off_delay_min=1", "green_turn_off_delay_max=3600",
        "outlet_config_delay=0", "ups_restart_interval_delay=0", "shutdown_delay=60", "clock_offset=0",
        "power_fail_reason=1", "notification_sounds=1", "battery_date=",
        "feature_high_transfer=1", "feature_config_active_power=1", "feature_outlet_delay=1",
        "feature_ac_present=1", "feature_self_test=1", "feature_green=1"
    };

    // Keys whose change is an event: the key, the event when it turns nonzero, when it turns zero.
    private static readonly object[,] watched =
    {
        { "on_battery", CEvents.LostUtlPwr, CEvents.GainedUtlPwr },
        { "battery_present", CEvents.BattConnected, CEvents.BattDisconnected },
        { "overload", CEvents.OnOverload, CEvents.OffOverload },
        { "green_mode", CEvents.GreenModeOn, CEvents.GreenModeOff }
    };

    private static readonly string[] transferCauses = { "Blackout", "HighVoltage", "LowVoltage", "Sensitivity" };

    private static readonly object sync = new object();
    private static string path;
    private static CEventGenerator* eventGen;
    private static CUPSData* upsData;
    private static CEvents* events;
    private static readonly List<int> pending = new List<int>();
    private static readonly Dictionary<string, bool> seen = new Dictionary<string, bool>();
    private static bool seenPresent;
    private static DateTime onBatterySince;
    private static Timer selfTest;

    public static CEventGenerator* OpenDevice()
    {
        lock (sync)
        {
            path = Environment.GetEnvironmentVariable("UPS_STATE_FILE");
            if (string.IsNullOrEmpty(path))
            {
                path = "/tmp/ups-sim/ups.state";
            }
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                List<string> lines = new List<string> { "# simulated UPS: name=value lines" };
                lines.AddRange(defaults);
                File.WriteAllLines(path, lines.ToArray());
            }
            eventGen = (CEventGenerator*)Marshal.AllocHGlobal(sizeof(CEventGenerator));
            upsData = (CUPSData*)Marshal.AllocHGlobal(sizeof(CUPSData));
            events = (CEvents*)Marshal.AllocHGlobal(sizeof(CEvents));
            *eventGen = new CEventGenerator();
            *upsData = new CUPSData();
            *events = new CEvents();
            eventGen->open = 1;
            pending.Clear();
            seen.Clear();
            Dictionary<string, string> state = Read();
            seenPresent = IsPresent(state);
            for (int i = 0; seenPresent && i < watched.GetLength(0); i++)
            {
                seen[(string)watched[i, 0]] = Number(state, (string)watched[i, 0]) != 0;
            }
            onBatterySince = DateTime.Now;
            return eventGen;
        }
    }

    public static void CloseDevice(CEventGenerator* gen)
    {
        lock (sync)
        {
            if (gen != null && gen == eventGen)
            {
                Marshal.FreeHGlobal((IntPtr)eventGen);
                Marshal.FreeHGlobal((IntPtr)upsData);
                Marshal.FreeHGlobal((IntPtr)events);
                eventGen = null;
                upsData = null;
                events = null;
            }
        }
    }

    public static CUPSData* GetUPSData(CEventGenerator* gen)
    {
        return gen == eventGen ? upsData : null;
    }

    public static CEvents* GetEventList(CEventGenerator* gen)
    {
        return gen == eventGen ? events : null;
    }

    public static bool IsDevicePresent(CEventGenerator* gen)
    {
        lock (sync)
        {
            return gen != null && gen == eventGen && IsPresent(Read());
        }
    }

    /// <summary>
    /// 1 while the state file (the simulated UPS's service side) exists, else 0.
    /// </summary>
    public static int IsWorkerProcessRunning(CEventGenerator* gen)
    {
        return gen != null && gen == eventGen && File.Exists(path) ? 1 : 0;
    }

    /// <summary>
    /// The number under the key, or -1 when the UPS is not connected or the value is no number.
    /// </summary>
    public static double GetValue(CEventGenerator* gen, string key)
    {
        lock (sync)
        {
            Dictionary<string, string> state = Read();
            if (gen == null || gen != eventGen || !IsPresent(state))
            {
                return -1;
            }
            upsData->acPresentSupported = (int)Number(state, "feature_ac_present");
            upsData->selfTestSupported = (int)Number(state, "feature_self_test");
            return Number(state, key);
        }
    }

    /// <summary>
    /// Writes the value when the UPS is connected and the value lies within key_min..key_max
    /// where the state has those limits.
    /// </summary>
    public static bool SetValue(CEventGenerator* gen, string key, double value)
    {
        lock (sync)
        {
            Dictionary<string, string> state = Read();
            if (gen == null || gen != eventGen || !IsPresent(state))
            {
                return false;
            }
            if (state.ContainsKey(key + "_min") && state.ContainsKey(key + "_max")
                && (value < Number(state, key + "_min") || value > Number(state, key + "_max")))
            {
                return false;
            }
            Write(key, value.ToString(CultureInfo.InvariantCulture));
            return true;
        }
    }

    /// <summary>
    /// Records a new battery: the replace-battery state clears and today becomes the battery date,
    /// on the UPS and, as the monitoring service mirrors it, in the registry's Technical Data
    /// (UPSBatteryManufacture, packed as years since 1980 * 512 + month * 32 + day).
    /// </summary>
    public static bool SetBatteryReplacedDateNow(CEventGenerator* gen)
    {
        lock (sync)
        {
            if (gen == null || gen != eventGen || !IsPresent(Read()))
            {
                return false;
            }
            DateTime today = DateTime.Today;
            Write("battery_ok", "1");
            Write("battery_date", today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\Technical Data"))
                {
                    key.SetValue("UPSBatteryManufacture", (today.Year - 1980) * 512 + today.Month * 32 + today.Day, RegistryValueKind.DWord);
                }
            }
            catch (Exception)
            {
                // Without a writable registry only the UPS keeps the date.
            }
            return true;
        }
    }

    /// <summary>
    /// Starts a self-test; it ends SelfTestMilliseconds later, passed when the battery is present
    /// and good, with an event and a line in events.log. False when the UPS is not connected, has
    /// no self-test or is already testing.
    /// </summary>
    public static bool TriggerSelfTest(CEventGenerator* gen)
    {
        lock (sync)
        {
            Dictionary<string, string> state = Read();
            if (gen == null || gen != eventGen || !IsPresent(state) || Number(state, "feature_self_test") == 0 || selfTest != null)
            {
                return false;
            }
            selfTest = new Timer(EndSelfTest, null, SelfTestMilliseconds, Timeout.Infinite);
            return true;
        }
    }

    private static void EndSelfTest(object unused)
    {
        lock (sync)
        {
            Dictionary<string, string> state = Read();
            bool passed = state != null && Number(state, "battery_present") == 1 && Number(state, "battery_ok") == 1;
            AppendHistory(DateTime.Now, passed ? "SelfTest Passed" : "SelfTest Failed");
            pending.Add(passed ? CEvents.SelfTestPassed : CEvents.SelfTestFailed);
            selfTest.Dispose();
            selfTest = null;
        }
    }

    /// <summary>
    /// Compares the state file with the state last seen, queues an event for each change, and
    /// moves the queued events into the list (at most CEvents.Capacity; the rest wait). A return
    /// to utility power adds a Transfer line, its cause from power_fail_reason, to events.log.
    /// </summary>
    public static void PollEvents(CEventGenerator* gen, CEvents* list)
    {
        lock (sync)
        {
            list->count = 0;
            if (gen == null || gen != eventGen)
            {
                return;
            }
            Dictionary<string, string> state = Read();
            bool present = IsPresent(state);
            if (present != seenPresent)
            {
                pending.Add(present ? CEvents.GainedComm : CEvents.LostComm);
                seenPresent = present;
            }
            for (int i = 0; present && i < watched.GetLength(0); i++)
            {
                string key = (string)watched[i, 0];
                bool now = Number(state, key) != 0;
                // Without a state seen before (no UPS at the start) the first one is the baseline.
                if (seen.ContainsKey(key) && now != seen[key])
                {
                    pending.Add(now ? (int)watched[i, 1] : (int)watched[i, 2]);
                    if (key == "on_battery" && now)
                    {
                        onBatterySince = DateTime.Now;
                    }
                    else if (key == "on_battery")
                    {
                        int cause = (int)Number(state, "power_fail_reason");
                        AppendHistory(onBatterySince, "Transfer " + transferCauses[cause >= 1 && cause <= 4 ? cause - 1 : 0] + " "
                                      + (int)(DateTime.Now - onBatterySince).TotalSeconds);
                    }
                }
                seen[key] = now;
            }
            while (pending.Count > 0 && list->count < CEvents.Capacity)
            {
                list->codes[list->count++] = pending[0];
                pending.RemoveAt(0);
            }
        }
    }

    private static bool IsPresent(Dictionary<string, string> state)
    {
        return state != null && Number(state, "present") == 1;
    }

    private static double Number(Dictionary<string, string> state, string key)
    {
        double value;
        string text;
        if (state.TryGetValue(key, out text) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
        {
            return value;
        }
        return -1;
    }

    /// <summary>
    /// The defaults overlaid with the file's name=value lines; null when there is no file.
    /// </summary>
    private static Dictionary<string, string> Read()
    {
        List<string> lines;
        try
        {
            lines = ReadLines();
        }
        catch (IOException)
        {
            return null;
        }
        Dictionary<string, string> state = new Dictionary<string, string>();
        foreach (string line in defaults)
        {
            state[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
        }
        foreach (string line in lines)
        {
            int eq = line.IndexOf('=');
            if (eq > 0 && !line.TrimStart().StartsWith("#"))
            {
                state[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }
        return state;
    }

    /// <summary>
    /// The state file's lines, read so that someone else (an editor, a test) may write it meanwhile.
    /// </summary>
    private static List<string> ReadLines()
    {
        List<string> lines = new List<string>();
        using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
        {
            for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
            {
                lines.Add(line);
            }
        }
        return lines;
    }

    private static void Write(string key, string value)
    {
        List<string> lines = ReadLines();
        int index = lines.FindIndex(l => l.IndexOf('=') > 0 && l.Substring(0, l.IndexOf('=')).Trim() == key);
        if (index < 0)
        {
            lines.Add(key + "=" + value);
        }
        else
        {
            lines[index] = key + "=" + value;
        }
        // Written beside and moved over, so a reader never sees half a file.
        File.WriteAllLines(path + ".new", lines.ToArray());
        File.Replace(path + ".new", path, null);
    }

    private static void AppendHistory(DateTime when, string text)
    {
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), "events.log"),
                           when.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + text + Environment.NewLine);
    }
}
