/*
 * Reads the transfer voltages and their limits as named device values. It writes new transfer
 * points only after checking them against those limits, read fresh from the device.
 */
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
        /// Fills the caller's object with the transfer points, their allowed ranges, the nominal
        /// and the input voltage.
        /// </summary>
        public void GetVoltageParams(MGD_Voltage_Params voltageParams)
        {
            // With the device not connected, every field receives -1.
            voltageParams.m_high_voltage = initComms.GetValue("high_transfer");
            voltageParams.m_min_high_voltage = initComms.GetValue("high_transfer_min");
            voltageParams.m_max_high_voltage = initComms.GetValue("high_transfer_max");
            voltageParams.m_low_voltage = initComms.GetValue("low_transfer");
            voltageParams.m_min_low_voltage = initComms.GetValue("low_transfer_min");
            voltageParams.m_max_low_voltage = initComms.GetValue("low_transfer_max");
            voltageParams.m_config_voltage = initComms.GetValue("nominal_voltage");
            voltageParams.m_input_voltage = initComms.GetValue("input_voltage");
        }

        /// <summary>
        /// Sets the upper and lower transfer points together: returns 1, or 0 with neither changed
        /// when one lies outside its range.
        /// </summary>
        public int SetTransferVoltages(double highVoltage, double lowVoltage)
        {
            // Limits are read anew on each call, so the check follows the device's current ranges.
            MGD_Voltage_Params limits = new MGD_Voltage_Params();
            GetVoltageParams(limits);
            // Bounds are inclusive. Example: a high range of 127 to 140 and a low range of 88 to
            // 110 accept (135, 100) but reject (145, 100). When the device is not connected every
            // limit is -1, so only (-1, -1) passes, and the write then fails.
            if (highVoltage < limits.m_min_high_voltage || highVoltage > limits.m_max_high_voltage
                || lowVoltage < limits.m_min_low_voltage || lowVoltage > limits.m_max_low_voltage)
            {
                return 0;
            }
            // The && short-circuits, so the low point is written only after the high write
            // succeeds, and the result is 1 only if both succeed.
            return initComms.SetValue("high_transfer", highVoltage) && initComms.SetValue("low_transfer", lowVoltage) ? 1 : 0;
        }
    }
}
