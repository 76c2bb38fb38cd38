/*
 * Wraps the native device session as queries about UPS state, features and events for the user
 * interface. The constructor takes the process-wide CInitComms handle and asks it to open the
 * device, which happens only if no wrapper has opened it yet, so this class shares one session
 * with the other wrappers. Most queries read a named value through GetValue and compare it with 1
 * or 0. A few read the UPS data block directly or call Module1 with the event generator.
 */
using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace UIControl
{
    public partial class CEventMgr : IDisposable
    {
        /// <summary>
        /// Shared singleton from CInitComms.GetHandle; CUIControl reaches it through this field to
        /// close the device when everything is torn down.
        /// </summary>
        internal CInitComms initComms;

        public CEventMgr()
        {
            initComms = CInitComms.GetHandle();
            initComms.Initialize();
        }

        private void OnDispose()
        {
            OnFinalize();
        }

        private void OnFinalize()
        {
        }

        //https://msdn.microsoft.com/en-us/library/ms229042.aspx
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposed)
        {
            if (disposed)
            {
                OnDispose();
            }
            else
            {
                OnFinalize();
            }
        }

        /// <summary>
        /// Disposing releases nothing here, because OnDispose and OnFinalize do no work, so the
        /// shared device stays open until its CInitComms is disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Appends one name per supported feature, in a fixed order, without clearing the list, so
        /// a list reused across calls gets duplicates. With the device not connected, the
        /// GetValue-based checks see -1 and add nothing.
        /// </summary>
        public unsafe void GetSupportedFeatures(ArrayList list)
        {
            if (IsHighTransfer())
            {
                list.Add("HighTransfer");
            }
            if (IsConfigActivePower())
            {
                list.Add("ConfigActivePower");
            }
            if (IsOutletDelaySupported())
            {
                list.Add("OutletDelay");
            }
            // Reads the int at byte offset 16 of the UPS data block that Initialize fetched; any
            // nonzero value counts as present.
            if (*(int*)((byte*)initComms.upsData + 16) != 0)
            {
                list.Add("ACPresent");
            }
            // Does not ask the device; it depends only on the effective user of this process.
            if (IsAdmin())
            {
                list.Add("AdminUser");
            }
            // The same kind of raw read, at byte offset 96.
            if (*(int*)((byte*)initComms.upsData + 96) != 0)
            {
                list.Add("SelfTest");
            }
            if (IsGreenUPS())
            {
                list.Add("GreenUPS");
            }
        }

        public unsafe bool IsDevicePresent()
        {
            return Module1.IsDevicePresent(initComms.eventGen);
        }

        public bool IsAdmin()
        {
            return IsUserAdmin() == 1;
        }

        // Indexed by the device's event codes (CEvents).
        private static readonly string[] eventNames =
        {
            "", "LostUtlPwr", "GainedUtlPwr", "BattDisconnected", "BattConnected", "LostComm", "GainedComm",
            "OnOverload", "OffOverload", "GreenModeOn", "GreenModeOff", "SelfTestPassed", "SelfTestFailed"
        };

        /// <summary>
        /// POSIX call giving the effective user id of the process; IsUserAdmin treats 0 as root.
        /// </summary>
        [DllImport("libc")]
        private static extern uint geteuid();

        /// <summary>
        /// Appends to the caller's list, without clearing it, the names of the events that
        /// happened since the last call.
        /// </summary>
        public unsafe void GetEvents(ArrayList list)
        {
            // Polling must come first, because the loop reads the count and codes that the poll
            // has just written into the shared events block.
            Module1.PollEvents(initComms.eventGen, initComms.events);
            for (int i = 0; i < initComms.events->count; i++)
            {
                // Each code indexes eventNames directly, so codes must stay within 0 to 12, and a
                // larger one throws IndexOutOfRangeException. Example: code 5 adds LostComm.
                list.Add(eventNames[initComms.events->codes[i]]);
            }
        }

        public bool BatteryNeedsReplacement()
        {
            // Needs both values, so a battery_ok of 0 does not count when no battery is present. A
            // disconnected device gives -1 for both, so the result is false.
            return initComms.GetValue("battery_present") == 1 && initComms.GetValue("battery_ok") == 0;
        }

        public bool ChargeFailure()
        {
            return initComms.GetValue("charge_failure") == 1;
        }

        public bool InternalCommsFault()
        {
            return initComms.GetValue("internal_fault") == 1;
        }

        public unsafe int IsWorkerProcessRunning()
        {
            return Module1.IsWorkerProcessRunning(initComms.eventGen);
        }

        /// <summary>
        /// True when the battery has no runtime left.
        /// </summary>
        public bool IsRuntimeToEmpty()
        {
            // Only exactly zero counts; the -1 that a disconnected device reports does not count
            // as empty.
            return initComms.GetValue("runtime") == 0;
        }

        public bool IsOverloaded()
        {
            return initComms.GetValue("overload") == 1;
        }

        /// <summary>
        /// Returns at once; the result comes later as a SelfTestPassed or SelfTestFailed event.
        /// </summary>
        public unsafe void TriggerSelfTest()
        {
            Module1.TriggerSelfTest(initComms.eventGen);
        }

        /// <summary>
        /// Runtime on battery in seconds.
        /// </summary>
        public double GetRemainingBatteryTime()
        {
            return initComms.GetValue("runtime");
        }

        public unsafe void SetBatteryReplacedDateNow()
        {
            Module1.SetBatteryReplacedDateNow(initComms.eventGen);
        }

        private bool IsHighTransfer()
        {
            return initComms.GetValue("feature_high_transfer") == 1;
        }

        private bool IsConfigActivePower()
        {
            return initComms.GetValue("feature_config_active_power") == 1;
        }

        private bool IsOutletDelaySupported()
        {
            return initComms.GetValue("feature_outlet_delay") == 1;
        }

        private bool IsGreenUPS()
        {
            return initComms.GetValue("feature_green") == 1;
        }

        /// <summary>
        /// 1 when the process runs with administrator rights (effective user root), else 0.
        /// </summary>
        private int IsUserAdmin()
        {
            return geteuid() == 0 ? 1 : 0;
        }
    }
}
