/*
 * Tests the energy-usage controller against an hourly log written into a fresh temporary folder
 * that the registry's install path is pointed at. xUnit builds a new instance for each test, so
 * the constructor and Dispose wrap every test. The old registry values are read as fields before
 * the constructor changes them, and Dispose puts them back. Each test therefore starts with no log
 * file and no stored cost.
 */
using System;
using System.IO;
using DALDARA.EnergyUsageManager;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class EnergyUsageTests : IDisposable
    {
        private const string Base = EnergyUsageController.DALDARA_REGKEY;
        private const string Settings = EnergyUsageController.DALDARA_REGKEY_SETTINGS;
        private readonly EnergyUsageController controller = EnergyUsageController.GetInstance();
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Captured before the constructor overwrites it; null means the value did not exist, and
        /// Restore then deletes it rather than writing it.
        /// </summary>
        private readonly object installPath = Registry.GetValue("HKEY_LOCAL_MACHINE\\" + Base, EnergyUsageController.DALDARA_INSTALL_PATH, null);
        private readonly object country = Registry.GetValue("HKEY_LOCAL_MACHINE\\" + Settings, EnergyUsageController.DALDARA_CURRENT_COUNTRY, null);

        public EnergyUsageTests()
        {
            Directory.CreateDirectory(folder);
            // Every log that WriteLog writes into the temporary folder is the one the controller
            // reads, because the install path names that folder.
            Registry.LocalMachine.CreateSubKey(Base).SetValue(EnergyUsageController.DALDARA_INSTALL_PATH, folder);
        }

        public void Dispose()
        {
            Restore(Base, EnergyUsageController.DALDARA_INSTALL_PATH, installPath);
            Restore(Settings, EnergyUsageController.DALDARA_CURRENT_COUNTRY, country);
            // Passing false means a missing value is not an error, since only some tests store a
            // cost. CostIsKeptInTheRegistryAndZeroWhenUnset depends on the cost being unset when
            // it starts.
            Registry.LocalMachine.CreateSubKey(Settings).DeleteValue(EnergyUsageController.DALDARA_ENERGY_COST, false);
            Directory.Delete(folder, true);
        }

        private static void Restore(string key, string name, object value)
        {
            if (value == null)
                Registry.LocalMachine.CreateSubKey(key).DeleteValue(name, false);
            else
                Registry.LocalMachine.CreateSubKey(key).SetValue(name, value);
        }

        private void WriteLog(params string[] lines)
        {
            File.WriteAllLines(Path.Combine(folder, EnergyUsageController.DALDARA_ENERGY_LOG), lines);
        }

        /// <summary>
        /// Writes one log line: a timestamp, a space, then watt-hours in the invariant culture, so
        /// 300.5 keeps its dot in any locale.
        /// </summary>
        private static string Hour(DateTime time, double wattHours)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss ") + wattHours.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void SpanSumsWholeDaysFromStartDateToEndDate()
        {
            DateTime start = new DateTime(2024, 3, 10, 15, 30, 0), end = new DateTime(2024, 3, 12, 9, 0, 0);
            DateTime today = DateTime.Today;
            // Only the 200 and 300.5 lines fall in the span: the start and end dates count as
            // whole days whatever their hours. The 23:00 line before the start day and the
            // midnight line after the end day are left out. Comment, blank and truncated lines are
            // skipped, so the sum is 500.5 Wh, which is 0.5005 kWh.
            WriteLog(Hour(start.Date.AddHours(-1), 1000), Hour(start.Date, 200), "# note", "",
                Hour(end.Date.AddHours(23), 300.5), Hour(end.Date.AddDays(1), 4000), "2024-03-11 05:0",
                Hour(today.AddHours(-1), 7000), Hour(today, 50));
            Assert.Equal(0.5005, controller.GetTotalCostAndEnergyConsumedFromLog(start, end).EnergyConsumed, 9);
            // One day covers today only (50 Wh = 0.05 kWh). Two days add yesterday's 23:00 line
            // (7000 + 50 = 7050 Wh = 7.05 kWh).
            Assert.Equal(0.05, controller.GetTotalCostAndEnergyConsumedFromLog(1).EnergyConsumed, 9);
            Assert.Equal(7.05, controller.GetTotalCostAndEnergyConsumedFromLog(2).EnergyConsumed, 9);
        }

        [Fact]
        public void TotalsArePricedAtTheKeptCostWithTheCountrysFactors()
        {
            Registry.LocalMachine.CreateSubKey(Settings).SetValue(EnergyUsageController.DALDARA_CURRENT_COUNTRY, "de");
            controller.UpdateCostPerUnit(0.25, false);
            WriteLog(Hour(DateTime.Today, 1500), Hour(DateTime.Today.AddHours(1), 500));
            // The registry holds "de" in lower case, yet it resolves to the same row as "DE": the
            // default cost checked below equals this row's cost and is positive, unlike the
            // fallback row's -1.
            MiscParameters de = controller.GetOtherMiscellaneousParamsForAGivenCountry("DE");
            EnergyLogInfo info = controller.GetTotalCostAndEnergyConsumedFromLog(1);
            // 1500 + 500 Wh gives 2.0 kWh, priced at the stored 0.25 for a total of 0.5.
            Assert.Equal(2.0, info.EnergyConsumed, 9);
            Assert.Equal(0.5, info.TotalCost, 9);
            Assert.Equal(2.0 * de.CO2EmissionFactor, info.CarbonEmission, 9);
            Assert.Equal(de.CO2EmissionFactor, controller.GetCO2EmissionFactorForAGivenCountry("DE"));
            // Bulb hours divide watt-hours (2000), not kWh, by the bulb's watts. Trees and car
            // distance both divide the carbon figure.
            Assert.Equal(2000 / de.CFLBulbWatts, info.HoursForCFLBulb, 9);
            Assert.Equal(info.CarbonEmission / de.CO2PerTree, info.NumberOfTreesToBePlanted, 9);
            Assert.Equal(info.CarbonEmission / de.CO2PerCarKm, info.MilesForMediumSizedCar, 9);
            Assert.Equal(0, de.DisplayLeft);
            Assert.Equal(de.DefaultCostPerUnit, controller.GetDefaultCostPerUnitPower());
            Assert.True(de.DefaultCostPerUnit > 0);
        }

        [Fact]
        public void UnlistedOrMissingCountryGetsTheFallbackRow()
        {
            MiscParameters other = controller.GetOtherMiscellaneousParamsForAGivenCountry("ZZ");
            Assert.Equal(1, other.DisplayLeft);
            Assert.Equal(-1.0, other.DefaultCostPerUnit);
            Assert.Equal(other.CO2EmissionFactor, controller.GetCO2EmissionFactorForAGivenCountry(null));
            Registry.LocalMachine.CreateSubKey(Settings).SetValue(EnergyUsageController.DALDARA_CURRENT_COUNTRY, "ZZ");
            Assert.Equal(-1.0, controller.GetDefaultCostPerUnitPower());
        }

        [Fact]
        public void FirstDayLastsUntilTheLogHoldsAnEarlierDay()
        {
            // The fresh folder has no log, which still counts as the first day.
            Assert.True(controller.IsFirstDayOfInstall());
            WriteLog(Hour(DateTime.Today, 10));
            Assert.True(controller.IsFirstDayOfInstall());
            // An entry from yesterday at 23:00 is the earlier day that ends the first day.
            WriteLog(Hour(DateTime.Today.AddHours(-1), 10), Hour(DateTime.Today, 10));
            Assert.False(controller.IsFirstDayOfInstall());
        }

        [Fact]
        public void CostIsKeptInTheRegistryAndZeroWhenUnset()
        {
            Assert.Equal(0.0, controller.GetConfiguredCostPerUnitPower());
            controller.UpdateCostPerUnit(0.13, false);
            // The cost is stored in the registry as the string "0.13", not as a number.
            Assert.Equal("0.13", Registry.GetValue("HKEY_LOCAL_MACHINE\\" + Settings, EnergyUsageController.DALDARA_ENERGY_COST, null));
            Assert.Equal(0.13, controller.GetConfiguredCostPerUnitPower());
        }
    }
}
