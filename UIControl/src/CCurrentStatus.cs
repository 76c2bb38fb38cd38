/*
 * Reads UPS status values by name from the shared CInitComms connection and writes one setting
 * back through it. The constructor fetches the single shared instance and opens the device if it
 * is not yet open. Each query then goes through GetValue or SetValue on that instance. Disposing
 * leaves the connection open, because both teardown paths end in the empty OnFinalize.
 */
using System;
using System.Runtime.ExceptionServices;


namespace UIControl
{
    public class CCurrentStatus : IDisposable
    {
        private CInitComms initComms;

        public CCurrentStatus()
        {
            // Shares the single CInitComms instance; Initialize runs on it once per wrapper
            // constructed.
            initComms = CInitComms.GetHandle();
            initComms.Initialize();
        }

        private void OnDispose()
        {
            OnFinalize();
        }

        /// <summary>
        /// Empty, so disposing this wrapper leaves the shared connection open; CUIControl closes it
        /// separately.
        /// </summary>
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

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsACPresent()
        {
            // on_battery 0 means running on mains. The -1 returned while the device is not
            // connected gives false here.
            return initComms.GetValue("on_battery") == 0;
        }

        public bool IsBatteryPresent()
        {
            // Only exactly 1 counts as present, so a disconnected device (-1) reads as no battery.
            return initComms.GetValue("battery_present") == 1;
        }

        public double RemainingCapacity()
        {
            return initComms.GetValue("capacity");
        }

        /// <summary>
        /// Returns 1 when the device took the setting, else 0.
        /// </summary>
        public int EnableNotificationSounds(int enable)
        {
            return initComms.SetValue("notification_sounds", enable) ? 1 : 0;
        }

        /// <summary>
        /// Fills the caller's object; every value is -1 while the device is not connected.
        /// </summary>
        public void GetCurrentStatus(MGD_CurrStatus_Params currStatusParams)
        {
            double onBattery = initComms.GetValue("on_battery");
            // Inverts on_battery into an AC flag but keeps -1 for not connected. For example, 0
            // gives 1, 1 gives 0, and -1 stays -1.
            currStatusParams.m_acPresent = onBattery < 0 ? -1 : (onBattery == 0 ? 1 : 0);
            // The int casts truncate toward zero, so -1 stays -1 and 1.0 gives 1.
            currStatusParams.m_batteryPresent = (int)initComms.GetValue("battery_present");
            currStatusParams.m_chargeFailure = (int)initComms.GetValue("charge_failure");
            currStatusParams.m_internalCommsFault = (int)initComms.GetValue("internal_fault");
            currStatusParams.m_overload = (int)initComms.GetValue("overload");
            currStatusParams.m_remainingCapacity = initComms.GetValue("capacity");
            currStatusParams.m_percentLoad = initComms.GetValue("load_percent");
            currStatusParams.m_config_active_power = initComms.GetValue("max_active_power");
            currStatusParams.m_inputVoltage = initComms.GetValue("input_voltage");
            currStatusParams.m_output_voltage = initComms.GetValue("output_voltage");
            currStatusParams.m_input_frequency = initComms.GetValue("input_frequency");
            currStatusParams.m_output_frequency = initComms.GetValue("output_frequency");
        }
    }

}
