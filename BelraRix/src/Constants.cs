/*
 * Collects string and char constants with no behavior: registry key paths, name prefixes that end
 * in '=', bare value names and single-character separators. Nothing here is computed, so an edit
 * changes only a literal.
 */
using System;

namespace BelraRix
{
   internal class Constants
   {
      /// <summary>
      /// The settings, web-service and technical-data paths each add one subkey to
      /// productVersionRegKey, so changing that shared prefix means changing all four.
      /// </summary>
      internal const string webServiceRegKey = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\WebServices";
      internal const string settingsRegKey = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\Settings";
      internal const string productVersionRegKey = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0";
      internal const string technicalDataRegKey = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0\Technical Data";
      internal const char delimeterChar = '|';

      /// <summary>
      /// Each prefix ends in '=', so appending a value directly yields a name=value pair.
      /// </summary>
      internal const string strProductName = "ProductName=";
      internal const string strProductVersion = "ProductVersion=";
      /**
      * Product Name and Version
      */
      internal const string strProdName = "ProdName=";
      internal const string strProdVer = "ProdVer=";
      internal const string strProdLang = "ProdLang=";
      internal const string UpdateVersion = "UpdateVersion=";
      /// <summary>
      /// Unlike the prefixes above, this name has no trailing '='.
      /// </summary>
      internal const string updatesAvailable = "UpdatesAvailable";

      //keep these registry key names so that update is less painful
      internal const string httpServer = "DaldaraWebServer";
      internal const string httpAutoUpdateUrl = "AutoUpdates";
      internal const string registerUps = "RegisterUps";
      internal const string registerProduct = "RegisterProduct";
      internal const string registerUpdate = "RegisterUpdate";
      internal const string productVersion = "Version";
      internal const string productName = "ProductName";
      internal const string productLanguage = "ProductLanguage";
      internal const string UpdateProduct = "UpdateProduct";
      /// <summary>
      /// These match the pair and name-value separators of URL query strings.
      /// </summary>
      internal const string AMPERSAND_STR = "&";
      internal const string EQUALSIGN_STR = "=";
   }
}
