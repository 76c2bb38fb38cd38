namespace UIControl
{
    /// <summary>
    /// The UPS's current status, filled by CUIControl.GetCurrentStatus. Flags are 1 or 0, and
    /// every value is -1 while the UPS is not connected.
    /// </summary>
    public class MGD_CurrStatus_Params
    {
        public int m_acPresent;

        public int m_batteryPresent;

        public int m_chargeFailure;

        public int m_internalCommsFault;

        public int m_overload;

        /// <summary>
        /// Percent.
        /// </summary>
        public double m_remainingCapacity;

        public double m_percentLoad;

        /// <summary>
        /// The UPS's maximum active power in watts.
        /// </summary>
        public double m_config_active_power;

        public double m_inputVoltage;

        public double m_output_voltage;

        public double m_input_frequency;

        public double m_output_frequency;
    }
}
