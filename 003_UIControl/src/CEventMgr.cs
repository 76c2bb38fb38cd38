using System;
using System.Collections;
using System.Runtime.ExceptionServices;


namespace UIControl
{
    public partial class CEventMgr : IDisposable
    {
        /// <summary>
        /// Internal so that CUIControl can dispose the shared CInitComms through this field during
        /// teardown.
        /// </summary>
        internal CInitComms initComms;

        public CEventMgr()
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
        /// Appends to the caller's list without clearing it, always in this order, so a second call
        /// on the same list adds duplicates. Needs initComms.upsData pointing at live data.
        /// </summary>
        public unsafe void GetSupportedFeatures(ArrayList list)
        {
            if (IsHighTransfer())
            {
                list.Add("HighTransfer");
            }
            if (IsConfigActivePower())
            {
                list.Add("ConfigActivePower");
            }
            if (IsOutletDelaySupported())
            {
                list.Add("OutletDelay");
            }
            // Reads an int at a fixed byte offset in the device data; any nonzero value counts as
            // supported.
            if (*(int*)((byte*)initComms.upsData + 16) != 0)
            {
                list.Add("ACPresent");
            }
            if (IsAdmin())
            {
                list.Add("AdminUser");
            }
            if (*(int*)((byte*)initComms.upsData + 96) != 0)
            {
                list.Add("SelfTest");
            }
            if (IsGreenUPS())
            {
                list.Add("GreenUPS");
            }
        }

        public unsafe bool IsDevicePresent()
        {
            bool result = false;
            if (Module1.IsDevicePresent(initComms.eventGen))
            {
                result = true;
            }
            return result;
        }

        public bool IsAdmin()
        {
            bool result = false;
            int num = IsUserAdmin();
            // Only exactly 1 means admin; every other result gives false.
            if (num == 1)
            {
                result = true;
            }
            return result;
        }
    }
}
