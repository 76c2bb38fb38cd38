using System;
using System.Collections;
using UIControl;

namespace PowerChuteCS
{
    /// <summary>
    /// The screens' view of the UPS settings: transfer voltages, the three outlet-group delays and
    /// the supported features, all read and written through the one CUIControl.
    /// </summary>
    internal class PowerChuteData
    {
        private const int OUTLET_GROUP_COUNT = 3;
        private const double ABSENT_OUTLET_GROUP = -1;

        private static PowerChuteData powerChuteData = null;

        internal static PowerChuteData getInstance()
        {
            if (powerChuteData == null)
            {
                powerChuteData = new PowerChuteData();
            }
            return powerChuteData;
        }

        internal MGD_Voltage_Params GetVoltageParameters()
        {
            MGD_Voltage_Params voltageParams = new MGD_Voltage_Params();
            MainFrame.GetUIControlObject().GetVoltageParams(voltageParams);
            return voltageParams;
        }

        /// <summary>
        /// Sets the upper and lower transfer points that the voltage screen chose.
        /// </summary>
        internal void SetVoltageParameters(MGD_Voltage_Params voltageParams)
        {
            MainFrame.GetUIControlObject().SetTransferVoltages(voltageParams.m_high_voltage, voltageParams.m_low_voltage);
        }

        /// <summary>
        /// The delays of outlet groups 1 to 3 in seconds; -1 for a group the UPS lacks.
        /// </summary>
        internal double[] GetSEQOutletDelayData()
        {
            double[] delays = new double[OUTLET_GROUP_COUNT];
            for (int i = 0; i < OUTLET_GROUP_COUNT; i++)
            {
                delays[i] = MainFrame.GetUIControlObject().MGDGetOutletDelay(i + 1);
                if (delays[i] < 0)
                {
                    delays[i] = ABSENT_OUTLET_GROUP;
                }
            }
            return delays;
        }

        /// <summary>
        /// Writes the delay of every group that the UPS has; the entries of absent groups are
        /// skipped.
        /// </summary>
        internal void SetSEQOutletDelay(double[] delays)
        {
            double[] present = GetSEQOutletDelayData();
            for (int i = 0; i < OUTLET_GROUP_COUNT && i < delays.Length; i++)
            {
                if (present[i] != ABSENT_OUTLET_GROUP && delays[i] != ABSENT_OUTLET_GROUP)
                {
                    MainFrame.GetUIControlObject().MGDSetOutletDelay(i + 1, delays[i]);
                }
            }
        }

        /// <summary>
        /// The features the UPS reports, plus AdvancedUPS when the Settings key's AdvancedUPS
        /// value is 1.
        /// </summary>
        internal ArrayList GetUPSSupportedFeatures()
        {
            ArrayList features = new ArrayList();
            MainFrame.GetUIControlObject().MGDGetSupportedFeatures(features);
            RegistryHandler regHandler = RegistryHandler.GetRegistryHandlerInstance();
            Microsoft.Win32.RegistryKey settingsKey = regHandler.GetRegKeyHandle(UIHelper.DALDARA_SETTINGS_REGISTRY_KEY);
            if (settingsKey != null && Convert.ToInt32(regHandler.GetRegKeyValue(UIHelper.REGKEY_ADVANCED_UPS, settingsKey)) == 1)
            {
                features.Add(UIHelper.DALDARA_ADVANCED_UPS);
            }
            return features;
        }
    }
}
