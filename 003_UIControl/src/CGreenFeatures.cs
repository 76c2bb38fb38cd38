using System;
using System.Runtime.ExceptionServices;


namespace UIControl
{
    public class CGreenFeatures : IDisposable
    {
        private CInitComms initComms;

        private void Initialize()
        {
        }

        public CGreenFeatures()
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
    }

}
