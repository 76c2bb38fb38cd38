using System;
using System.Runtime.ExceptionServices;


namespace UIControl
{
    public class COutlets : IDisposable
    {
        private CInitComms initComms;

        public COutlets()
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
        /// Empty, so disposing this wrapper leaves the shared connection open; CUIControl closes
        /// it.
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
        /// Delay in seconds of outlet group 1, 2 or 3; -1 for a group the UPS lacks.
        /// </summary>
        public double GetOutletDelay(int outletNum)
        {
            if (outletNum < 1 || outletNum > 3)
            {
                return -1;
            }
            return initComms.GetValue("outlet" + outletNum + "_delay");
        }

        /// <summary>
        /// Returns 1 when set, 0 for a group the UPS lacks or a negative delay.
        /// </summary>
        public int SetOutletDelay(int outletNum, double delay)
        {
            if (delay < 0 || GetOutletDelay(outletNum) < 0)
            {
                return 0;
            }
            return initComms.SetValue("outlet" + outletNum + "_delay", delay) ? 1 : 0;
        }
    }
}
