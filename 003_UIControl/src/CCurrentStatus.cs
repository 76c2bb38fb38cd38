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
    }

}
