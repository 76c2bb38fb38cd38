using System;
using System.Runtime.ExceptionServices;


namespace UIControl
{
    public class COutletConfiguration : IDisposable
    {
        private CInitComms initComms;

        private static int DISABLE_DELAY = 65535;

        public COutletConfiguration()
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
        /// Releases nothing; CUIControl disposes the shared CInitComms, not this class.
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

        /// <summary>
        /// Delays in seconds, 0 to DISABLE_DELAY, which switches the delay off.
        /// </summary>
        private bool SetDelay(string name, int val)
        {
            return val >= 0 && val <= DISABLE_DELAY && initComms.SetValue(name, val);
        }

        public bool SetOutletConfigurationDelay(int val)
        {
            return SetDelay("outlet_config_delay", val);
        }

        public double GetOutletConfigurationDelay()
        {
            return initComms.GetValue("outlet_config_delay");
        }

        public bool SetUpsRestartIntervalDelay(int val)
        {
            return SetDelay("ups_restart_interval_delay", val);
        }

        public double GetUpsRestartIntervalDelay()
        {
            return initComms.GetValue("ups_restart_interval_delay");
        }

        public bool SetShutdownDelay(int val)
        {
            return SetDelay("shutdown_delay", val);
        }

        public double GetShutdownDelay()
        {
            return initComms.GetValue("shutdown_delay");
        }

        /// <summary>
        /// The UPS clock's time of day in seconds after midnight; -1 while not connected.
        /// </summary>
        public double GetSystemTime()
        {
            double offset = initComms.GetValue("clock_offset");
            return initComms.GetValue("present") < 0 ? -1 : DateTime.Now.AddSeconds(offset).TimeOfDay.TotalSeconds;
        }

        /// <summary>
        /// The UPS clock's date as a day number (OLE Automation date, days since 1899-12-30).
        /// </summary>
        public double GetSystemDate()
        {
            double offset = initComms.GetValue("clock_offset");
            return initComms.GetValue("present") < 0 ? -1 : DateTime.Now.AddSeconds(offset).Date.ToOADate();
        }

        /// <summary>
        /// Sets the UPS clock to this computer's date and time.
        /// </summary>
        public bool SetSystemDateTime()
        {
            return initComms.SetValue("clock_offset", 0);
        }

        /// <summary>
        /// Cause of the last transfer to battery: 1 blackout, 2 high voltage, 3 low voltage,
        /// 4 sensitivity.
        /// </summary>
        public bool SetPowerFailReason(int val)
        {
            return initComms.SetValue("power_fail_reason", val);
        }

        public double GetPowerFailReason()
        {
            return initComms.GetValue("power_fail_reason");
        }
    }

}
