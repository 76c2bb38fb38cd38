using System;
using System.Runtime.ExceptionServices;


namespace UIControl
{
    public class CVoltage : IDisposable
    {
        private CInitComms initComms;

        private void Initialize()
        {
        }

        public CVoltage()
        {
            // All wrappers share one CInitComms, and each constructor calls Initialize on it
            // again.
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
            // Either path ends in the empty OnFinalize, so disposing this object has no effect.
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
