using System.Globalization;

namespace DALDARA.EnergyUsageManager
{
    /// <summary>
    /// One row of EnergyUsageCountries.csv: a country's default price, CO2 factor, currency symbol
    /// side and the factors of the equivalents.
    /// </summary>
    public class MiscParameters
    {
        /// <summary>1 puts the currency symbol left of the amount, 0 to its right.</summary>
        public int DisplayLeft { get; private set; }

        /// <summary>Price per kWh in the country's currency, -1 when none is known.</summary>
        internal double DefaultCostPerUnit { get; private set; }

        /// <summary>kg CO2 per kWh.</summary>
        internal double CO2EmissionFactor { get; private set; }

        internal double CFLBulbWatts { get; private set; }

        /// <summary>kg CO2 one tree seedling takes up in ten years.</summary>
        internal double CO2PerTree { get; private set; }

        /// <summary>kg CO2 a medium-sized car emits per km.</summary>
        internal double CO2PerCarKm { get; private set; }

        /// <summary>
        /// Fields in file order: country, default cost, CO2 factor, display left, CFL bulb watts,
        /// CO2 per tree, CO2 per car km.
        /// </summary>
        internal MiscParameters(string[] fields)
        {
            DefaultCostPerUnit = double.Parse(fields[1], CultureInfo.InvariantCulture);
            CO2EmissionFactor = double.Parse(fields[2], CultureInfo.InvariantCulture);
            DisplayLeft = int.Parse(fields[3], CultureInfo.InvariantCulture);
            CFLBulbWatts = double.Parse(fields[4], CultureInfo.InvariantCulture);
            CO2PerTree = double.Parse(fields[5], CultureInfo.InvariantCulture);
            CO2PerCarKm = double.Parse(fields[6], CultureInfo.InvariantCulture);
        }
    }
}
