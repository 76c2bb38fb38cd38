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

        /// <summary>
        /// Opens the device on the first call only; every wrapper's constructor calls it again.
        /// OnFinalize closes it, and the next call opens it anew.
        /// </summary>
        public unsafe void Initialize()
        {
            if (!initialized)
            {
                eventGen = Module1.OpenDevice();
                upsData = Module1.GetUPSData(eventGen);
                events = Module1.GetEventList(eventGen);
                initialized = true;
            }
        }

        private unsafe void OnFinalize()
        {
            if (initialized)
            {
                Module1.CloseDevice(eventGen);
                eventGen = null;
                upsData = null;
                events = null;
                initialized = false;
            }
        }

        /// <summary>
        /// A value of the device, or -1 when the device is not connected.
        /// </summary>
        internal unsafe double GetValue(string name)
        {
            return Module1.GetValue(eventGen, name);
        }

        /// <summary>
        /// False when the device is not connected or refuses the value as out of its range.
        /// </summary>
        internal unsafe bool SetValue(string name, double value)
        {
            return Module1.SetValue(eventGen, name, value);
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
