/*
 * Reads and writes the device's energy saving settings through the shared CInitComms session, each
 * by a fixed value name. Getters turn the double from GetValue into an int or a bool, so the -1 of
 * a disconnected device comes back as -1 or false. Setters turn the bool from SetValue into 1 or
 * 0. The Min and Max getters report the device's limits for the threshold and the delays.
 */
using System;
using System.Runtime.ExceptionServices;


namespace UIControl
{
    public class CGreenFeatures : IDisposable
    {
        /// <summary>
        /// Shared singleton from CInitComms.GetHandle; this class never closes it.
        /// </summary>
        private CInitComms initComms;

        private void Initialize()
        {
        }

        public CGreenFeatures()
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

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 1 or 2; the energy saving screen treats any other value above 2 as 1.
        /// </summary>
        public int GetGreenModeType()
        {
            // The cast truncates toward zero, so a reading of 2.9 would become 2.
            return (int)initComms.GetValue("green_mode_type");
        }

        public bool GetGreenMode()
        {
            // Only exactly 1 means on; the -1 from a disconnected device reads as off.
            return initComms.GetValue("green_mode") == 1;
        }

        /// <summary>
        /// The setters return 1 when the device took the value, 0 when it is out of the supported
        /// range or the device is not connected.
        /// </summary>
        public int SetGreenMode(bool greenMode)
        {
            return initComms.SetValue("green_mode", greenMode ? 1 : 0) ? 1 : 0;
        }

        public int GetClientModeSensitivity()
        {
            return (int)initComms.GetValue("client_mode_sensitivity");
        }

        /// <summary>
        /// Threshold in watts.
        /// </summary>
        public int GetClientLoadThreshold()
        {
            return (int)initComms.GetValue("client_load_threshold");
        }

        public int SetClientLoadThreshold(int threshold)
        {
            // There is no range check here. The device refuses out-of-range values, and the Min
            // and Max getters below let a caller check first.
            return initComms.SetValue("client_load_threshold", threshold) ? 1 : 0;
        }

        /// <summary>
        /// Delays in seconds.
        /// </summary>
        public int GetGreenModeTurnOnDelay()
        {
            return (int)initComms.GetValue("green_turn_on_delay");
        }

        /// <summary>
        /// A delay of 0 is the request to switch the controlled outlets on now; the stored delay
        /// stays as it is.
        /// </summary>
        public int SetGreenModeTurnOnDelay(int delay)
        {
            // Example: SetGreenModeTurnOnDelay(0) writes green_outlets_on = 1, while
            // SetGreenModeTurnOnDelay(30) writes green_turn_on_delay = 30.
            if (delay == 0)
            {
                return initComms.SetValue("green_outlets_on", 1) ? 1 : 0;
            }
            return initComms.SetValue("green_turn_on_delay", delay) ? 1 : 0;
        }

        public int GetGreenModeTurnOffDelay()
        {
            return (int)initComms.GetValue("green_turn_off_delay");
        }

        /// <summary>
        /// Unlike the turn-on setter, this one gives 0 no special meaning and writes it as the
        /// delay.
        /// </summary>
        public int SetGreenModeTurnOffDelay(int delay)
        {
            return initComms.SetValue("green_turn_off_delay", delay) ? 1 : 0;
        }

        public int GetMinSupportedCLoadThresholdValue()
        {
            return (int)initComms.GetValue("client_load_threshold_min");
        }

        public int GetMaxSupportedCLoadThresholdValue()
        {
            return (int)initComms.GetValue("client_load_threshold_max");
        }

        public int GetMinSupportedTurnOnDelayValue()
        {
            return (int)initComms.GetValue("green_turn_on_delay_min");
        }

        public int GetMaxSupportedTurnOnDelayValue()
        {
            return (int)initComms.GetValue("green_turn_on_delay_max");
        }

        public int GetMinSupportedTurnOffDelayValue()
        {
            return (int)initComms.GetValue("green_turn_off_delay_min");
        }

        public int GetMaxSupportedTurnOffDelayValue()
        {
            return (int)initComms.GetValue("green_turn_off_delay_max");
        }
    }

}
