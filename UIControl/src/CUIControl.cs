/*
 * Gathers the device wrappers behind one object whose methods pass each request to a single
 * wrapper, unchanged or with small conversions. The constructor creates nothing. Initialize must
 * be called first: it builds every wrapper, and the shown wrappers each ask the shared CInitComms
 * session to open the device. All wrappers hold the same session, so teardown through Dispose or
 * MGDDispose closes the device once, by disposing the session held by the event wrapper, and then
 * disposes each wrapper in turn.
 */
using System;
using System.Collections;
using System.Runtime.ExceptionServices;


namespace UIControl
{
	public class CUIControl : IDisposable
    {
        /// <summary>
        /// Wrapper fields stay null until Initialize runs, so any method that uses one before then
        /// throws NullReferenceException.
        /// </summary>
        public CVoltage voltage;

        public CCurrentStatus currStatus;

        public CSensitivity sensitivity;

        public COutlets objOutlets;

        public CEventMgr events;

        public COutletConfiguration outletConfig;

        public CGreenFeatures objGreens;

        /// <summary>
        /// Does no work, so an instance can exist without touching the device.
        /// </summary>
        public CUIControl()
		{
		}

        private void OnDispose()
        {
            OnFinalize();
        }

        /// <summary>
        /// Closing happens through events.initComms, whose disposal runs the session's OnFinalize,
        /// which closes the device and clears its pointers. The Dispose methods of CSensitivity,
        /// COutlets, CEventMgr, CGreenFeatures, COutletConfiguration and CVoltage release nothing,
        /// so their order here does not affect the device.
        /// </summary>
        private void OnFinalize()
        {
            voltage.Dispose();
            currStatus.Dispose();
            sensitivity.Dispose();
            objOutlets.Dispose();
            // Closes the single shared session for every wrapper, not just the event wrapper.
            // Afterwards the session reports itself uninitialized, so creating any wrapper again
            // reopens the device.
            events.initComms.Dispose();
            events.Dispose();
            objGreens.Dispose();
            outletConfig.Dispose();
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
        /// The order of creation does not matter for the device: the first wrapper to call
        /// CInitComms.Initialize opens it, and the rest find it already open. Calling Initialize
        /// again builds fresh wrappers on the same session.
        /// </summary>
        public void Initialize()
        {
            voltage = new CVoltage();
            currStatus = new CCurrentStatus();
            sensitivity = new CSensitivity();
            objOutlets = new COutlets();
            events = new CEventMgr();
            objGreens = new CGreenFeatures();
            outletConfig = new COutletConfiguration();
        }

        public double GetTransferSensitivity()
        {
            return sensitivity.GetSensitivity();
        }

        public int SetTransferSensitivity(double trans_sensitivity)
        {
            return sensitivity.SetSensitivity(trans_sensitivity);
        }

        /// <summary>
        /// These two fill the caller's object.
        /// </summary>
        public void GetCurrentStatus(MGD_CurrStatus_Params MGDCurrStatusParams)
        {
            currStatus.GetCurrentStatus(MGDCurrStatusParams);
        }

        public void GetVoltageParams(MGD_Voltage_Params MGDVoltageParams)
        {
            voltage.GetVoltageParams(MGDVoltageParams);
        }

        /// <summary>
        /// Sets the upper and lower transfer points in volts, both or neither: 1 when set, 0 when
        /// one is out of its range or the UPS is not connected.
        /// </summary>
        public int SetTransferVoltages(double high_voltage, double low_voltage)
        {
            return voltage.SetTransferVoltages(high_voltage, low_voltage);
        }

        public void MGDGetEvents(ArrayList MGDList)
        {
            events.GetEvents(MGDList);
        }

        public void MGDGetSupportedFeatures(ArrayList MGDList)
        {
            events.GetSupportedFeatures(MGDList);
        }

        public bool MGDBatteryNeedsReplacement()
        {
            return events.BatteryNeedsReplacement();
        }

        public bool MGDChargeFailure()
        {
            return events.ChargeFailure();
        }

        public bool MGDInternalCommsFault()
        {
            return events.InternalCommsFault();
        }

        public bool MGDIsDevicePresent()
        {
            return events.IsDevicePresent();
        }

        public bool MGDIsWorkerProcessRunning()
        {
            // The native result is an int, and only exactly 1 counts as running.
            return events.IsWorkerProcessRunning() == 1;
        }

        public bool MGDIsACPresent()
        {
            return currStatus.IsACPresent();
        }

        public bool MGDIsBatteryPresent()
        {
            return currStatus.IsBatteryPresent();
        }

        public bool MGDIsRuntimeToEmpty()
        {
            return events.IsRuntimeToEmpty();
        }

        public bool MGDIsOverloaded()
        {
            return events.IsOverloaded();
        }

        /// <summary>
        /// The green getters return -1 when the device is not connected, because they cast the -1
        /// from GetValue.
        /// </summary>
        public int MGDGetGreenModeType()
        {
            return objGreens.GetGreenModeType();
        }

        public bool MGDIsGreenModeEnabled()
        {
            return objGreens.GetGreenMode();
        }

        public int MGDSetGreenMode(bool blnSwitchOnGreenMode)
        {
            return objGreens.SetGreenMode(blnSwitchOnGreenMode);
        }

        public int MGDGetClientModeSensitivity()
        {
            return objGreens.GetClientModeSensitivity();
        }

        public int MGDGetClientLoadThreshold()
        {
            return objGreens.GetClientLoadThreshold();
        }

        public int MGDSetClientLoadThreshold(int threshold)
        {
            return objGreens.SetClientLoadThreshold(threshold);
        }

        public int MGDGetGreenModeTurnOnDelay()
        {
            return objGreens.GetGreenModeTurnOnDelay();
        }

        /// <summary>
        /// A delay of zero switches the controlled outlets on at once instead of storing a delay;
        /// see CGreenFeatures.
        /// </summary>
        public int MGDSetGreenModeTurnOnDelay(int delay)
        {
            return objGreens.SetGreenModeTurnOnDelay(delay);
        }

        public int MGDGetGreenModeTurnOffDelay()
        {
            return objGreens.GetGreenModeTurnOffDelay();
        }

        public int MGDSetGreenModeTurnOffDelay(int delay)
        {
            return objGreens.SetGreenModeTurnOffDelay(delay);
        }

        public int MGDGetMinSupportedCLoadThresholdValue()
        {
            return objGreens.GetMinSupportedCLoadThresholdValue();
        }

        public int MGDGetMaxSupportedCLoadThresholdValue()
        {
            return objGreens.GetMaxSupportedCLoadThresholdValue();
        }

        public int MGDGetMinSupportedTurnOnDelayValue()
        {
            return objGreens.GetMinSupportedTurnOnDelayValue();
        }

        public int MGDGetMaxSupportedTurnOnDelayValue()
        {
            return objGreens.GetMaxSupportedTurnOnDelayValue();
        }

        public int MGDGetMinSupportedTurnOffDelayValue()
        {
            return objGreens.GetMinSupportedTurnOffDelayValue();
        }

        public int MGDGetMaxSupportedTurnOffDelayValue()
        {
            return objGreens.GetMaxSupportedTurnOffDelayValue();
        }

        public bool MGDIsAdmin()
        {
            return events.IsAdmin();
        }

        public double MGDRemainingCapacity()
        {
            return currStatus.RemainingCapacity();
        }

        public void MGDTriggerSelfTest()
        {
            events.TriggerSelfTest();
        }

        public double MGDGetOutletDelay(int outletNum)
        {
            return objOutlets.GetOutletDelay(outletNum);
        }

        public int MGDSetOutletDelay(int outletNum, double delay)
        {
            // Checks the group by first reading its current delay. A disconnected device reads -1,
            // so it also gets 0 back without a write.
            return objOutlets.SetOutletDelay(outletNum, delay);
        }

        /// <summary>
        /// Only 1, 2 and 3 reach the status wrapper, each passed through as is; any other value
        /// returns 0 without a call. Example: 4 returns 0, and 2 returns whatever
        /// EnableNotificationSounds(2) returns.
        /// </summary>
        public int MGDEnableNotificationSound(int enable)
        {
            int result;
            switch (enable)
            {
                case 1:
                    result = currStatus.EnableNotificationSounds(1);
                    break;
                case 2:
                    result = currStatus.EnableNotificationSounds(2);
                    break;
                case 3:
                    result = currStatus.EnableNotificationSounds(3);
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }

        public double MGDGetRemainingBatteryTime()
        {
            return events.GetRemainingBatteryTime();
        }

        /// <summary>
        /// Hands the date change to native code; nothing comes back to report failure.
        /// </summary>
        public void MGDSetBatteryReplacedDateNow()
        {
            events.SetBatteryReplacedDateNow();
        }

        /// <summary>
        /// Runs the same teardown as Dispose but without GC.SuppressFinalize. A second call
        /// disposes the wrappers again, and the session closes only if it was reopened in between.
        /// </summary>
        public void MGDDispose()
        {
            OnFinalize();
        }

        /// <summary>
        /// Accepts 0 to 65535 seconds. COutletConfiguration rejects anything else with false before
        /// reaching the device.
        /// </summary>
        public bool MGDSetOutletConfigDelay(int val)
        {
            return outletConfig.SetOutletConfigurationDelay(val);
        }

        public double MGDGetOutletConfigDelay()
        {
            return outletConfig.GetOutletConfigurationDelay();
        }

        public bool MGDSetUpsRestartIntervalDelay(int val)
        {
            return outletConfig.SetUpsRestartIntervalDelay(val);
        }

        public double MGDGetUpsRestartIntervalDelay()
        {
            return outletConfig.GetUpsRestartIntervalDelay();
        }

        public bool MGDSetShutdownDelay(int val)
        {
            return outletConfig.SetShutdownDelay(val);
        }

        public double MGDGetShutdownDelay()
        {
            return outletConfig.GetShutdownDelay();
        }

        public double MGDGetSystemTime()
        {
            return outletConfig.GetSystemTime();
        }

        public double MGDGetSystemDate()
        {
            return outletConfig.GetSystemDate();
        }

        public bool MGDSetSystemDateTime()
        {
            return outletConfig.SetSystemDateTime();
        }

        /// <summary>
        /// There is no range check here, so whether a value outside 1 to 4 is taken is up to the
        /// device.
        /// </summary>
        public bool MGDSetPowerFailReason(int val)
        {
            return outletConfig.SetPowerFailReason(val);
        }

        public double MGDGetPowerFailReason()
        {
            return outletConfig.GetPowerFailReason();
        }
    }

}
