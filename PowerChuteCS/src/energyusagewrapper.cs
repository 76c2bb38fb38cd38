/*
 * Exposes energy usage settings and logs to the rest of the program as static calls. Each call
 * fetches the controller from EnergyUsageController.GetInstance() and returns its result
 * unchanged. The wrapper keeps no state of its own, so the calls need no particular order.
 */
using System;
using DALDARA.EnergyUsageManager;

namespace PowerChuteCS
{
    internal class EnergyUsageWrapper
    {
        /// <summary>
        /// Passes the cost on with a fixed false second argument and no range check of its own.
        /// </summary>
        internal static void UpdateCostPerUnitPower(double energyCost)
        {
          DALDARA.EnergyUsageManager.EnergyUsageController.GetInstance().UpdateCostPerUnit(energyCost, false);
        }

        internal static double GetConfiguredCostPerUnit()
        {
            return DALDARA.EnergyUsageManager.EnergyUsageController.GetInstance().GetConfiguredCostPerUnitPower();
        }

        /// <summary>
        /// Asks for the logged totals by a count of days; the overload below asks by a start and
        /// end date instead.
        /// </summary>
        internal static DALDARA.EnergyUsageManager.EnergyLogInfo GetAllEnergyUsageData(int days)
        {
            return DALDARA.EnergyUsageManager.EnergyUsageController.GetInstance().GetTotalCostAndEnergyConsumedFromLog(days);
        }

        internal static DALDARA.EnergyUsageManager.EnergyLogInfo GetAllEnergyUsageData(DateTime startDate, DateTime endTime)
        {
            return DALDARA.EnergyUsageManager.EnergyUsageController.GetInstance().GetTotalCostAndEnergyConsumedFromLog(startDate, endTime);
        }

        /// <summary>
        /// The country name is passed on as given, with no null or empty check here.
        /// </summary>
        internal static double GetCO2FactorForGivenCountry(string countryName)
        {
            return DALDARA.EnergyUsageManager.EnergyUsageController.GetInstance().GetCO2EmissionFactorForAGivenCountry(countryName);
        }

        internal static DALDARA.EnergyUsageManager.MiscParameters GetMiscParams(string countryName)
        {
            return DALDARA.EnergyUsageManager.EnergyUsageController.GetInstance().GetOtherMiscellaneousParamsForAGivenCountry(countryName);
        }

        internal static double GetDefaultConfiguredCostPerUnit()
        {
            return DALDARA.EnergyUsageManager.EnergyUsageController.GetInstance().GetDefaultCostPerUnitPower();
        }

        internal static bool IsFirstDayOfInstallation()
        {
            return DALDARA.EnergyUsageManager.EnergyUsageController.GetInstance().IsFirstDayOfInstall();
        }
    }
}
