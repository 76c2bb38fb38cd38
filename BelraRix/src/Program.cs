/*
 * A command-line tool that talks to a web service. With one switch it checks for updates, or
 * registers the UPS, the product or update, or the customer. With three arguments it posts them as
 * server, url and data. Checkupdates gets the service's reply. A numeric reply ends the check.
 * With the prompt switch, an http or https address from the reply is opened in the browser. In
 * silent mode, a registry flag is set when a process named like apcsystray is running. Every
 * action swallows its exceptions, so the tool prints nothing on failure.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Net;
using Microsoft.Win32;
using WebserverRequest;

namespace BelraRix
{
   class Program
   {
      /// <summary>
      /// Only Checkupdates uses this field, and its finally block closes it. RegisterProductUpdate
      /// declares a local key of the same name, which hides this field.
      /// </summary>
      private static RegistryKey key = null;

      static void Main(string[] args)
      {
         string usage = "Usage: \n \n \nbelrarix [ [-l] | [-s] | [-r] | [-h] | [-?] ] \n [[server] [url] [encoded string data]] \n \n \n Options: \n \n-l if detects any update, launches in the default browser \n-s if detects any update won't launch in browser \n-r sends UPS data to server \n-h Displays this help message \n-rp Registers product with web server \n-ru Registers update with web server \n-rc Registers customer with zip code \n-? Displays this help message";

         // One argument selects an action. Three are passed through unchanged to PostData. Any
         // other count prints the usage text.
         if (args.Length == 1)
         {
            switch (args[0])
            {
               case CheckUpdates.strSilently:
                  Checkupdates(CheckUpdates.strSilently);
                  break;
               case CheckUpdates.strWithPrompt:
                  Checkupdates(CheckUpdates.strWithPrompt);
                  break;
               case CheckUpdates.strRegister:
                 RegisterUps();
                  break;
               case CheckUpdates.strRegisterProdUpdate:
                  RegisterProductUpdate();
                  break;
               case CheckUpdates.strRegisterCustomer:
                  RegisterCustomer();
                  break;
               // Any single argument that matches none of the cases above only prints the usage
               // text.
               default:
                  System.Console.WriteLine(usage);
                  break;
            }
         }
         else if (3 == args.Length)
         {
            // The server's reply is discarded, so the caller gets no sign of success.
            ServiceRequest.PostData(args[0], args[1], args[2]);
         }
         else
         {
            System.Console.WriteLine(usage);
         }
     }

      /// <summary>
      /// Gets the update url and Launch it in a default  browser
      /// </summary>
      /// <param name="option"> the command-line switch</param>
      static void Checkupdates(string option)
      {
         string strResponse = string.Empty;

         try
         {
            strResponse = ServiceRequest.Checkupdates();
            Int32 iresponse = 0;
            // A reply that parses as a whole number, for example "0", is treated as carrying no
            // update address. The method returns here, and the finally block still runs.
            if (Int32.TryParse(strResponse, out iresponse))
            {
               return;
            }

            if (!String.IsNullOrEmpty(strResponse))
            {
               if (option.Equals(CheckUpdates.strWithPrompt))
               {
                  // Only the text before the first delimiter is tried as the address, after
                  // trimming.
                  string[] urlArray = strResponse.Split(Constants.delimeterChar);
                  Uri updateUri;
                  // Only an absolute http or https address is opened; any other text from the
                  // server, such as a local program or file, is not started.
                  if (Uri.TryCreate(urlArray[0].Trim(), UriKind.Absolute, out updateUri)
                     && (updateUri.Scheme == Uri.UriSchemeHttp || updateUri.Scheme == Uri.UriSchemeHttps))
                  {
                     LaunchWebSite(updateUri.AbsoluteUri);
                  }
               }
               else if (option.Equals(CheckUpdates.strSilently))
               {
                  // check if PC PE process is running
                  if (IsProcessRunning("apcsystray"))
                  {
                     // The Settings key is opened writable. If it is missing, OpenSubKey returns
                     // null, SetValue throws, and the general catch ignores the exception, so the
                     // flag is not set.
                     key = Registry.LocalMachine.OpenSubKey(Constants.settingsRegKey, true);
                     key.SetValue(Constants.updatesAvailable, 1);
                  }
               }
            }
         }
         catch (ArgumentNullException)
         {
         }
         catch (Exception)
         {
         }
         finally
         {
            // Closing the key here covers every path, including the early return and both catch
            // blocks.
            if (key != null)
            {
               key.Close();
            }
         }
      }

      /// <summary>
      /// Matching is a case-sensitive substring test. Any process whose name contains the text
      /// counts, for example "apcsystray" inside "apcsystray2".
      /// </summary>
      public static bool IsProcessRunning(string proc)
      {
         foreach (Process process in Process.GetProcesses())
         {
            if (process.ProcessName.Contains(proc))
               return true;
         }

         return false;
      }

      /// <summary>
      /// A failure to start xdg-open, such as when it is not installed, is caught below and
      /// ignored. No browser opens and no error is reported.
      /// </summary>
      static void LaunchWebSite(string updateUrl)
      {
         //Launch the browser;
         try
         {
            // Mono does not hand a URL to the desktop's opener itself, so xdg-open is run directly.
            System.Diagnostics.Process.Start("xdg-open", updateUrl.Trim());
         }
         catch (Win32Exception)
         {
         }
         catch (ArgumentException)
         {
         }
         catch (InvalidOperationException)
         {
         }
         catch (Exception)
         {
         }

      }
      /// <summary>
      /// Register the customer with the web server
      /// </summary>
      public static void RegisterCustomer()
      {
         try
         {
            ServiceRequest.RegisterCustomer();
         }
         catch (WebException)
         {
         }
         catch (Exception)
         {
         }
         
      }
      /// <summary>
      /// Register the UPS with the web server
      /// </summary>
      public static void RegisterUps()
      {
         try
         {
            ServiceRequest.RegisterUps();
         }
         catch (WebException)
         {
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Returns the server's reply, or an empty string when an exception is thrown before the post
      /// completes.
      /// </summary>
      public static string RegisterProductUpdate()
      {
         RegistryKey key = null;
         String strServer = String.Empty;
         String strRegisterUrl = String.Empty;
         String productName = String.Empty;
         String productVersion = String.Empty;
         string productLanguage = String.Empty;
         String strResponse = String.Empty;
         bool bIsUpdate = false;
         string baseProductVersion = string.Empty;
         string updateVersion = string.Empty;

         try
         {
            //get the product name
            key = Registry.LocalMachine.OpenSubKey(Constants.productVersionRegKey);
            productName = (string)key.GetValue(Constants.productName);
            productVersion = (string)key.GetValue(Constants.productVersion);
            key.Close();

            //get the Language
            key = Registry.LocalMachine.OpenSubKey(Constants.settingsRegKey);
            productLanguage = (string)key.GetValue(Constants.productLanguage);
            key.Close();

            productVersion = productVersion.Trim();
            // A version with a space is treated as base plus update. For example, "2.0 5" gives
            // base "2.0" and update "5", and is registered as an update. A version without a space
            // is registered as a product.
            if (productVersion.Contains(" "))
            {
               baseProductVersion = productVersion.Substring(0, productVersion.IndexOf(' ')).Trim();
               updateVersion = productVersion.Substring(productVersion.IndexOf(' ')).Trim();
               bIsUpdate = true;
            }
            else
            {
               baseProductVersion = productVersion;
            }

            String initialQueryString = Constants.strProdName + productName + Constants.AMPERSAND_STR +
                               Constants.strProdLang + productLanguage;
            initialQueryString = initialQueryString + Constants.AMPERSAND_STR + Constants.strProdVer + baseProductVersion;


            // Get the Web service
            key = Registry.LocalMachine.OpenSubKey(Constants.webServiceRegKey);
            strServer = (string)key.GetValue(Constants.httpServer);

            // An update is posted to the registerUpdate address with its update version appended
            // to the query. A plain product is posted to the registerProduct address.
            if (bIsUpdate)
            {
               strRegisterUrl = (string)key.GetValue(Constants.registerUpdate);
               initialQueryString = initialQueryString + Constants.AMPERSAND_STR + Constants.UpdateVersion + updateVersion;
            }
            else
            {
               strRegisterUrl = (string)key.GetValue(Constants.registerProduct);
            }


            key.Close();

            //register the product/update with the web server
            strResponse = ServiceRequest.PostData(strServer, strRegisterUrl, initialQueryString);

            // Any reply containing "1" counts as success, for example "10" as well as "1". The
            // stored UpdateProduct value then keeps the product from being registered again.
            if(strResponse.Contains("1"))
            {
                 //set the registry value so that it is not registered again
                 key = Registry.LocalMachine.OpenSubKey(Constants.productVersionRegKey, true);
                 key.SetValue(Constants.UpdateProduct, 1);
                 key.Close();
            }

         }
         catch (Exception)
         {
         }

         // If an exception is thrown after the post, the reply received so far is still returned.
         return strResponse;
      }
   }
}
