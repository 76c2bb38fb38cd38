/*
 * Runs the BelraRix command-line program in process through its non-public Main and checks, for
 * each switch, which requests reach the web services program's log and what ends up in the
 * registry and the browser log. xUnit builds a new instance for every test, so the field
 * initializer starts the web services and the constructor resets the registry before each test.
 * Run picks out the lines a call added by counting the log beforehand. Serve puts up a second
 * listener on a chosen port with a fixed answer and counts its requests in served; tests point
 * DaldaraWebServer at it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using WebserverRequest;
using Xunit;

namespace Tests
{
    public class BelraRixTests
    {
        /// <summary>
        /// Registry key of the installed version; tests read and write values under it and under
        /// its WebServices and Settings subkeys.
        /// </summary>
        private const string Base = @"HKEY_LOCAL_MACHINE\SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0";
        /// <summary>
        /// Evaluated for each test instance; the path it returns is the log that Run reads.
        /// </summary>
        private readonly string log = StandIns.StartWebServices();

        public BelraRixTests()
        {
            StandIns.ResetRegistry();
        }

        /// <summary>
        /// Runs BelraRix with the arguments; gives the requests the web services stand-in got meanwhile.
        /// </summary>
        private string[] Run(params string[] args)
        {
            // Lines already in the log belong to earlier tests or runs, so only the lines past
            // this count are returned.
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            // Main is not public, so it is found by reflection; Invoke wraps any exception Main
            // throws in a TargetInvocationException.
            typeof(BelraRix.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            // The web services program appends a request's line before it sends the reply, so any
            // request answered before Main returned is already in the log.
            return File.Exists(log) ? File.ReadAllLines(log).Skip(before).ToArray() : new string[0];
        }

        /// <summary>
        /// A service on the port that answers every request with the text, counting them in served.
        /// </summary>
        private HttpListener Serve(int port, string answer)
        {
            HttpListener service = new HttpListener();
            service.Prefixes.Add("http://localhost:" + port + "/");
            service.Start();
            // GetContext blocks until a request comes or the listener is closed; closing makes it
            // throw, which ends the loop through the catch below.
            Thread serving = new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = service.GetContext();
                        // Counted before answering, so a test learns how many requests reached the
                        // port even when the program rejects the answer.
                        served++;
                        context.Response.OutputStream.Write(Encoding.ASCII.GetBytes(answer), 0, answer.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The service was closed.
                }
            });
            serving.IsBackground = true;
            serving.Start();
            return service;
        }

        /// <summary>
        /// Incremented on the Serve thread and read by the test once the listener is done; starts
        /// at 0 for each test instance.
        /// </summary>
        private int served;

        [Fact]
        public void CheckForUpdatesOpensTheDownloadPage()
        {
            // Deleted so the final assertion sees only pages this test opened.
            File.Delete(StandIns.BrowserLog);
            // An answer whose first field is no web address, here a local program, opens nothing.
            Registry.SetValue(Base + @"\WebServices", "CustomerID", "100011");
            Registry.SetValue(Base + @"\WebServices", "DaldaraWebServer", "http://localhost:8081");
            using (HttpListener service = Serve(8081, "/usr/bin/xterm|PowerChute Personal Edition 3.1.1 is available."))
            {
                Run("-l");
            }
            // Exactly one request reached port 8081: the update check.
            Assert.Equal(1, served);
            StandIns.ResetRegistry();
            Assert.StartsWith("https://localhost/pcpe/autoupdates.cfm\tProdName=PowerChute Personal Edition\tProdVersion=3.1.0\tCustomerID=", Run("-l").Last());
            // The browser log was deleted at the start and holds a single page, so the first
            // answer's program path opened nothing and the second answer's address was opened.
            Assert.Equal(new[] { "https://updates.example/pcpe/download/pcpe-3.1.1.exe" }, StandIns.WaitForLines(StandIns.BrowserLog));
        }

        [Fact]
        public void SilentCheckFlagsUpdatesOnlyWhileTheTrayProgramRuns()
        {
            // With no process named apcsystray running, the silent check must leave
            // UpdatesAvailable at 0.
            Run("-s");
            // A tray program left running by someone else would rightly set the flag.
            if (!Process.GetProcesses().Any(process => process.ProcessName.Contains("apcsystray")))
            {
                Assert.Equal(0, Registry.GetValue(Base + @"\Settings", "UpdatesAvailable", null));
            }
            string tray = Path.Combine(StandIns.Work, "apcsystray");
            // A copy of sleep named apcsystray gives a process whose name matches the check; it
            // lives 60 seconds, long enough for the run, and is then killed.
            File.Copy("/bin/sleep", tray, true);
            using (Process running = Process.Start(tray, "60"))
            {
                Run("-s");
                running.Kill();
            }
            Assert.Equal(1, Registry.GetValue(Base + @"\Settings", "UpdatesAvailable", null));
        }

        [Fact]
        public void RegisterUpsSendsTheUpsDataWithTheDatesUnpacked()
        {
            // The manufacture dates arrive as year-month-day without zero padding, 2010-6-15 and
            // 2020-3-7; the other fields arrive as stored.
            Assert.StartsWith("https://localhost/pcpe/registration/registerups.cfm\tUPSModel=UPS 700VA\tUPSSerialNumber=3B1234X56789\tFirmwareVersion=921.W1,UPS 09.3\tUPSManufacture=2010-6-15\tUPSBatteryManufacture=2020-3-7\tCustomerID=", Run("-r").Last());
        }

        [Fact]
        public void RegisterProductSendsTheVersionOrWithASpaceTheUpdate()
        {
            // A plain version posts to registerproduct and sets UpdateProduct to 1.
            Assert.StartsWith("https://localhost/pcpe/registration/registerproduct.cfm\tProdName=PowerChute Personal Edition\tProdLang=en\tProdVer=3.1.0\tCustomerID=", Run("-rp").Last());
            Assert.Equal(1, Registry.GetValue(Base, "UpdateProduct", null));
            // With a space in the version, the part before it stays ProdVer and the part after it,
            // 2, is sent as UpdateVersion to registerupdate.
            Registry.SetValue(Base, "Version", "3.1.0 2");
            Assert.StartsWith("https://localhost/pcpe/registration/registerupdate.cfm\tProdName=PowerChute Personal Edition\tProdLang=en\tProdVer=3.1.0\tUpdateVersion=2\tCustomerID=", Run("-rp").Last());
        }

        [Fact]
        public void RegisterCustomerSendsTheMachineData()
        {
            // Only one request is made; ServPack is optional in the pattern, and the answer is the
            // numeric customer ID the web services program assigns.
            Assert.Matches(@"^https://localhost/pcpe/registration/registercustomer\.cfm\tCustomerID=\d+\tOsName=.+\tOsVersion=\d+\.\d+\tCountry=us\tOsLang=\w+\tProductLanguage=en\t(ServPack=.*\t)?OsArchitecture=\d+\tPostalCode=NULL\tTested=[01]\t=> \d+$", Run("-rc").Single());
        }

        [Fact]
        public void PostRegistersTheCustomerFirstAndDropsEmptyFields()
        {
            // After the reset there is no CustomerID, so this post first registers a customer; the
            // empty Note field is left out of the second request.
            string[] requests = Run("localhost", "/pcpe/pot/potstatus.cfm", "Status=3&Note=");
            // The text after "=> " on the registration line is the new customer ID.
            string customerID = requests[0].Substring(requests[0].LastIndexOf("=> ") + 3);
            Assert.StartsWith("https://localhost/pcpe/registration/registercustomer.cfm\t", requests[0]);
            Assert.Equal("https://localhost/pcpe/pot/potstatus.cfm\tStatus=3\tCustomerID=" + customerID + "\t=> 1", requests[1]);
            Assert.Equal(customerID, Registry.GetValue(Base + @"\WebServices", "CustomerID", null));
            // With the ID now stored, a second post makes one request and no registration.
            Assert.Single(Run("localhost", "/pcpe/pot/potstatus.cfm", "Status=4"));
        }

        [Fact]
        public void HelpPrintsTheUsage()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Console.SetOut is process-wide, so the original writer is restored in finally even
            // when the assertion fails.
            Console.SetOut(output);
            try
            {
                Assert.Empty(Run("-h"));
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.StartsWith("Usage: ", output.ToString());
        }

        [Fact]
        public void NonNumericRegistrationAnswerEndsThePostWithZero()
        {
            HttpListener service = Serve(8081, "busy");
            Registry.SetValue(Base + @"\WebServices", "DaldaraWebServer", "http://localhost:8081");
            // Called directly rather than through Main; the registration's answer is not a number,
            // so PostData returns 0.
            Assert.Equal("0", ServiceRequest.PostData("http://localhost:8081", "/pcpe/pot/potstatus.cfm", "Status=3"));
            service.Close();
            // One request only: the post itself was never sent after the failed registration, and
            // no customer ID was stored.
            Assert.Equal(1, served);
            Assert.Null(Registry.GetValue(Base + @"\WebServices", "CustomerID", null));
        }
    }
}
