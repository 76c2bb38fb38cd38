namespace DALDARA.EnergyUsageManager
{
    /// <summary>
    /// Totals of the energy log over a span, with what they equal in CO2 and its equivalents.
    /// </summary>
    public class EnergyLogInfo
    {
        /// <summary>Energy priced at the configured cost per kWh, in the user's currency.</summary>
        public double TotalCost { get; internal set; }

        /// <summary>Energy the UPS delivered, in kWh.</summary>
        public double EnergyConsumed { get; internal set; }

        /// <summary>Hours a CFL bulb would burn on that energy.</summary>
        public double HoursForCFLBulb { get; internal set; }

        /// <summary>CO2 emitted making that energy, in kg.</summary>
        public double CarbonEmission { get; internal set; }

        /// <summary>Tree seedlings to plant (grown for ten years) to take that CO2 up.</summary>
        public double NumberOfTreesToBePlanted { get; internal set; }

        /// <summary>Distance a medium-sized car emits that CO2 in, in kilometres.</summary>
        public double MilesForMediumSizedCar { get; internal set; }
    }
}
