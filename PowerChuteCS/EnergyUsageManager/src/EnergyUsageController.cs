using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace DALDARA.EnergyUsageManager
{
    /// <summary>
    /// Cost, energy, CO2 and its equivalents from the energy log that the monitoring service keeps
    /// in the install folder (one line an hour: "yyyy-MM-dd HH:mm:ss watt-hours"). The price per
    /// kWh is kept in the Settings key; country figures come from EnergyUsageCountries.csv beside
    /// this assembly, the row "*" standing for every country it does not list.
    /// </summary>
    public class EnergyUsageController
    {
        internal const string DALDARA_REGKEY = "SOFTWARE\\DALDARA\\PowerChute Personal Edition\\3.1.0";
        internal const string DALDARA_REGKEY_SETTINGS = DALDARA_REGKEY + "\\Settings";
        internal const string DALDARA_INSTALL_PATH = "InstallPath";
        internal const string DALDARA_CURRENT_COUNTRY = "CurrentCountryInfo";
        internal const string DALDARA_ENERGY_COST = "EnergyCostPerUnit";
        internal const string DALDARA_ENERGY_LOG = "EnergyUsage.log";
        private const string DALDARA_COUNTRY_FILE = "EnergyUsageCountries.csv";
        private const string DALDARA_OTHER_COUNTRIES = "*";
        private const string DALDARA_LOG_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        private static readonly EnergyUsageController instance = new EnergyUsageController();

        private EnergyUsageController()
        {
        }

        public static EnergyUsageController GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Keeps the price per kWh across runs. The flag changes nothing here; the program always
        /// passes false.
        /// </summary>
        public void UpdateCostPerUnit(double costPerUnit, bool isDefaultCost)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(DALDARA_REGKEY_SETTINGS))
            {
                key.SetValue(DALDARA_ENERGY_COST, costPerUnit.ToString("R", CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// The kept price per kWh, 0 when none has been kept.
        /// </summary>
        public double GetConfiguredCostPerUnitPower()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(DALDARA_REGKEY_SETTINGS))
            {
                return Convert.ToDouble(key == null ? null : key.GetValue(DALDARA_ENERGY_COST), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The default price per kWh of the installed country, -1 when none is known.
        /// </summary>
        public double GetDefaultCostPerUnitPower()
        {
            return GetOtherMiscellaneousParamsForAGivenCountry(GetCurrentCountry()).DefaultCostPerUnit;
        }

        /// <summary>
        /// kg CO2 per kWh for a two-letter ISO country code.
        /// </summary>
        public double GetCO2EmissionFactorForAGivenCountry(string countryName)
        {
            return GetOtherMiscellaneousParamsForAGivenCountry(countryName).CO2EmissionFactor;
        }

        /// <summary>
        /// The country's row for a two-letter ISO code (any case), or the "*" row when the file
        /// does not list the country.
        /// </summary>
        public MiscParameters GetOtherMiscellaneousParamsForAGivenCountry(string countryName)
        {
            string countryFile = Path.Combine(Path.GetDirectoryName(typeof(EnergyUsageController).Assembly.Location), DALDARA_COUNTRY_FILE);
            string[][] rows = File.ReadAllLines(countryFile).Skip(1).Select(line => line.Split(',')).ToArray();
            string[] row = rows.FirstOrDefault(fields => string.Equals(fields[0], countryName, StringComparison.OrdinalIgnoreCase))
                ?? rows.First(fields => fields[0] == DALDARA_OTHER_COUNTRIES);
            return new MiscParameters(row);
        }

        /// <summary>
        /// Totals of today and the days - 1 days before it.
        /// </summary>
        public EnergyLogInfo GetTotalCostAndEnergyConsumedFromLog(int days)
        {
            return GetTotalCostAndEnergyConsumedFromLog(DateTime.Today.AddDays(1 - days), DateTime.Today);
        }

        /// <summary>
        /// Totals of the whole days from startDate's date to endDate's date, both included; their
        /// times of day are ignored.
        /// </summary>
        public EnergyLogInfo GetTotalCostAndEnergyConsumedFromLog(DateTime startDate, DateTime endDate)
        {
            double wattHours = ReadEnergyLog().Where(entry => entry.Key.Date >= startDate.Date && entry.Key.Date <= endDate.Date)
                .Sum(entry => entry.Value);
            MiscParameters country = GetOtherMiscellaneousParamsForAGivenCountry(GetCurrentCountry());

            EnergyLogInfo logInfo = new EnergyLogInfo();
            logInfo.EnergyConsumed = wattHours / 1000;
            logInfo.TotalCost = logInfo.EnergyConsumed * GetConfiguredCostPerUnitPower();
            logInfo.CarbonEmission = logInfo.EnergyConsumed * country.CO2EmissionFactor;
            logInfo.HoursForCFLBulb = wattHours / country.CFLBulbWatts;
            logInfo.NumberOfTreesToBePlanted = logInfo.CarbonEmission / country.CO2PerTree;
            logInfo.MilesForMediumSizedCar = logInfo.CarbonEmission / country.CO2PerCarKm;
            return logInfo;
        }

        /// <summary>
        /// True unless the energy log holds an hour from before today, so also before its first
        /// line is written.
        /// </summary>
        public bool IsFirstDayOfInstall()
        {
            return !ReadEnergyLog().Any(entry => entry.Key.Date < DateTime.Today);
        }

        /// <summary>
        /// The installed country: the two-letter ISO code the installer wrote to Settings.
        /// </summary>
        private static string GetCurrentCountry()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(DALDARA_REGKEY_SETTINGS))
            {
                return key == null ? null : (string)key.GetValue(DALDARA_CURRENT_COUNTRY);
            }
        }

        /// <summary>
        /// The hours of the energy log in the install folder with their watt-hours; none while the
        /// log does not exist. Lines that do not read as an hour (blank, "#" notes, a line being
        /// written) are passed over.
        /// </summary>
        private static List<KeyValuePair<DateTime, double>> ReadEnergyLog()
        {
            List<KeyValuePair<DateTime, double>> entries = new List<KeyValuePair<DateTime, double>>();
            string installPath;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(DALDARA_REGKEY))
            {
                installPath = (string)key.GetValue(DALDARA_INSTALL_PATH);
            }
            string logFile = Path.Combine(installPath, DALDARA_ENERGY_LOG);
            if (!File.Exists(logFile))
            {
                return entries;
            }

            foreach (string line in File.ReadAllLines(logFile))
            {
                DateTime hour;
                double wattHours;
                if (line.Length > DALDARA_LOG_TIME_FORMAT.Length
                    && DateTime.TryParseExact(line.Substring(0, DALDARA_LOG_TIME_FORMAT.Length), DALDARA_LOG_TIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out hour)
                    && double.TryParse(line.Substring(DALDARA_LOG_TIME_FORMAT.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out wattHours))
                {
                    entries.Add(new KeyValuePair<DateTime, double>(hour, wattHours));
                }
            }
            return entries;
        }
    }
}
