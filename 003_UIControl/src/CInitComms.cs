using System;
using System.Runtime.ExceptionServices;


namespace UIControl
{
    public partial class CInitComms : IDisposable
    {
        /// <summary>
        /// Native pointer owned by this object; every wrapper reaches the device through this
        /// single instance.
        /// </summary>
        public unsafe CEventGenerator* eventGen;

        private static CInitComms initComms;

        public static bool initialized = false;

        public unsafe CUPSData* upsData;

        public unsafe CEvents* events;

        private void OnDispose()
        {
            OnFinalize();
        }

        /// <summary>
        /// Every wrapper gets the connection here, so all share one instance; disposing it through
        /// any holder closes it for all.
        /// </summary>
        public static CInitComms GetHandle()
        {
            if (initComms == null)
            {
                initComms = new CInitComms();
            }
            return initComms;
        }

        //https://msdn.microsoft.com/en-us/library/ms229042.aspx
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposed)
        {
            // Both branches run OnFinalize, so teardown is the same whether called from Dispose or
            // a finalizer.
            if (disposed)
            {
                OnDispose();
            } 
            else {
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
