namespace UIControl
{
    /// <summary>
    /// Transfer points in volts with their allowed ranges, filled by CUIControl.GetVoltageParams.
    /// </summary>
    public class MGD_Voltage_Params
    {
        public double m_high_voltage;

        public double m_min_high_voltage;

        public double m_max_high_voltage;

        public double m_low_voltage;

        public double m_min_low_voltage;

        public double m_max_low_voltage;

        /// <summary>
        /// The UPS's nominal voltage.
        /// </summary>
        public double m_config_voltage;

        public double m_input_voltage;
    }
}
