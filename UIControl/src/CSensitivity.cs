/*
 * Exposes the device's transfer sensitivity through the shared CInitComms session, reading it as a
 * double and writing it back with SetValue.
 */
using System;
using System.Runtime.ExceptionServices;


namespace UIControl
{
    public class CSensitivity : IDisposable
    {
        private CInitComms initComms;

        public CSensitivity()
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
        /// Leaves the shared device open; only disposing CInitComms closes it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public double GetSensitivity()
        {
            // Returns the raw double, which is -1 when the device is not connected; CUIControl
            // passes it on unchanged.
            return initComms.GetValue("sensitivity");
        }

        /// <summary>
        /// Returns 1 when the device took the value, 0 when it is out of range or not connected.
        /// </summary>
        public int SetSensitivity(double sensitivity)
        {
            return initComms.SetValue("sensitivity", sensitivity) ? 1 : 0;
        }
    }

}
