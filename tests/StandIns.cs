using System;
using System.IO;
using System.Threading;
using System.Xml;
using Microsoft.Win32;

namespace Tests
{
    /// <summary>
    /// The stand-ins the test classes share: the installer's registry seed (stubs/registry), the web
    /// services stand-in and the browser stand-in's record.
    /// </summary>
    internal static class StandIns
    {
        internal static readonly string RepoRoot = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StandIns).Assembly.Location), ".."));

        /// <summary>
        /// This test run's folder: the one that holds MONO_REGISTRY_PATH.
        /// </summary>
        internal static readonly string Work = Path.GetDirectoryName(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") ?? Path.Combine(Path.GetTempPath(), "pcpe-tests", "registry"));

        /// <summary>
        /// The folder InstallPath names after ResetRegistry (ends with '/').
        /// </summary>
        internal static readonly string InstallPath = Path.Combine(Work, "install") + "/";

        /// <summary>
        /// Where the xdg-open stand-in, started by the code under test, records the URLs it opens.
        /// </summary>
        internal static readonly string BrowserLog = Path.Combine(Work, "browser.log");

        /// <summary>
        /// The simulated UPS's state file and, beside it, its event history.
        /// </summary>
        internal static readonly string StateFile = Environment.GetEnvironmentVariable("UPS_STATE_FILE") ?? "/tmp/ups-sim/ups.state";
        internal static readonly string EventLog = Path.Combine(Path.GetDirectoryName(StateFile), "events.log");

        private static string webServicesLog;

        static StandIns()
        {
            Environment.SetEnvironmentVariable("BROWSER_LOG", BrowserLog);
        }

        /// <summary>
        /// Gives every key of the seed exactly the seed's values (a running process caches the
        /// registry, so this goes through the registry API); InstallPath names a fresh folder.
        /// </summary>
        internal static void ResetRegistry()
        {
            string seed = Path.Combine(RepoRoot, "stubs", "registry", "LocalMachine");
            foreach (string file in Directory.GetFiles(seed, "values.xml", SearchOption.AllDirectories))
            {
                XmlDocument values = new XmlDocument();
                values.Load(file);
                // Left open: under Mono, closing a key cuts off the running program's handles to it.
                RegistryKey key = Registry.LocalMachine.CreateSubKey(Path.GetDirectoryName(file).Substring(seed.Length + 1).Replace('/', '\\'));
                foreach (string name in key.GetValueNames())
                {
                    key.DeleteValue(name);
                }
                foreach (XmlElement value in values.SelectNodes("/values/value"))
                {
                    key.SetValue(value.GetAttribute("name"), value.GetAttribute("type") == "int" ? (object)int.Parse(value.InnerText) : value.InnerText);
                }
            }
            if (Directory.Exists(InstallPath))
            {
                Directory.Delete(InstallPath, true);
            }
            Directory.CreateDirectory(InstallPath);
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0").SetValue("InstallPath", InstallPath);
        }

        /// <summary>
        /// Starts the web services stand-in once per test run and gives the path of its request log.
        /// </summary>
        internal static string StartWebServices()
        {
            if (webServicesLog == null)
            {
                webServicesLog = Path.Combine(Work, "webservices", "requests.log");
                WebServices.Program.Start(webServicesLog);
            }
            return webServicesLog;
        }

        /// <summary>
        /// The lines of a file that another process writes, once it exists (waiting up to five
        /// seconds for it).
        /// </summary>
        internal static string[] WaitForLines(string file)
        {
            for (int wait = 0; wait < 50 && (!File.Exists(file) || new FileInfo(file).Length == 0); wait++)
            {
                Thread.Sleep(100);
            }
            return File.ReadAllLines(file);
        }
    }
}
