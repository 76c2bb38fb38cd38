// Stand-in for the vendor's web services (update check, registrations, feedback, status posts): a
// small web server on this machine for the hosts localhost and updates.example, http on port 80 and
// https on port 443. It appends every request, with its fields decoded, as one line to its log and
// answers as the service would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace WebServices
{
    internal class Program
    {
        /// <summary>
        /// The paths that the installer's registry values and the programs name.
        /// </summary>
        internal const string AutoUpdates = "/pcpe/autoupdates.cfm";
        internal const string RegisterCustomer = "/pcpe/registration/registercustomer.cfm";
        private static readonly string[] Posts = { "/pcpe/registration/registerups.cfm", "/pcpe/registration/registerproduct.cfm",
            "/pcpe/registration/registerupdate.cfm", "/pcpe/registration/replacebattery.cfm", "/pcpe/registration/updatepostalcode.cfm",
            "/pcpe/feedback20.cfm", "/pcpe/pot/potstatus.cfm", "/pcpe/energyusage/updateenergycost.cfm" };

        private static string logPath;
        private static int loggedRequests;

        static void Main(string[] args)
        {
            Start(args.Length > 0 ? args[0] : "/tmp/webservices/requests.log");
            Console.WriteLine("Web services stand-in on http://localhost, https://localhost and https://updates.example; log " + logPath);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts answering on a background thread and returns.
        /// </summary>
        internal static void Start(string log)
        {
            logPath = Path.GetFullPath(log);
            Directory.CreateDirectory(Path.GetDirectoryName(logPath));
            loggedRequests = File.Exists(logPath) ? File.ReadAllLines(logPath).Length : 0;
            HttpListener listener = new HttpListener();
            foreach (string host in new string[] { "localhost", "updates.example" })
            {
                listener.Prefixes.Add("http://" + host + ":80/");
                listener.Prefixes.Add("https://" + host + ":443/");
            }
            listener.Start();
            Thread serve = new Thread(delegate ()
            {
                while (true)
                {
                    try
                    {
                        Answer(listener.GetContext());
                    }
                    catch (Exception e) when (!(e is ThreadAbortException))
                    {
                        Console.Error.WriteLine(e.Message);
                    }
                }
            });
            serve.IsBackground = true;
            serve.Start();
        }

        private static void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            Dictionary<string, string> fields = Decode(body);
            string answer = null;
            if (path == AutoUpdates || path == RegisterCustomer || Array.IndexOf(Posts, path) >= 0)
            {
                if (fields == null)
                {
                    answer = "0";
                }
                else if (path == AutoUpdates)
                {
                    answer = CheckUpdate(fields);
                }
                else if (path == RegisterCustomer)
                {
                    // A new customer's ID is the request's number in the log, so no two are alike.
                    answer = (100001 + loggedRequests).ToString();
                }
                else
                {
                    answer = "1";
                }
            }

            StringBuilder line = new StringBuilder(context.Request.Url.GetLeftPart(UriPartial.Path));
            if (fields == null)
            {
                line.Append('\t').Append(body);
            }
            else
            {
                foreach (KeyValuePair<string, string> field in fields)
                {
                    line.Append('\t').Append(field.Key).Append('=').Append(field.Value);
                }
            }
            line.Append("\t=> ").Append(answer == null ? "404" : answer).Append('\n');
            File.AppendAllText(logPath, line.ToString());
            loggedRequests++;

            byte[] reply = Encoding.ASCII.GetBytes(answer ?? string.Empty);
            context.Response.StatusCode = answer == null ? 404 : 200;
            context.Response.ContentType = "text/plain";
            context.Response.ContentLength64 = reply.Length;
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The body is "name=base64&amp;name=base64..." with the base64 not form-encoded, so it is
        /// split on '&amp;' and each field on its first '='. Gives null when the body is empty, a
        /// field has no '=' or a value is not base64.
        /// </summary>
        private static Dictionary<string, string> Decode(string body)
        {
            if (body.Length == 0)
            {
                return null;
            }
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string field in body.Split('&'))
            {
                int equals = field.IndexOf('=');
                if (equals < 0)
                {
                    return null;
                }
                try
                {
                    fields[field.Substring(0, equals)] = Encoding.GetEncoding("iso-8859-1").GetString(Convert.FromBase64String(field.Substring(equals + 1)));
                }
                catch (FormatException)
                {
                    return null;
                }
            }
            return fields;
        }

        /// <summary>
        /// Compares the posted product and version ("3.1.0", or with an update part "3.1.0 2") with
        /// the latest release in the settings file: 1 when current, else "download url|text".
        /// </summary>
        private static string CheckUpdate(Dictionary<string, string> fields)
        {
            Dictionary<string, string> latest = new Dictionary<string, string>();
            foreach (string setting in File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "WebServicesStandIn.txt")))
            {
                if (setting.Contains("=") && !setting.StartsWith("#"))
                {
                    latest[setting.Substring(0, setting.IndexOf('='))] = setting.Substring(setting.IndexOf('=') + 1);
                }
            }
            string name, version;
            Version installed, offered;
            if (!fields.TryGetValue("ProdName", out name) || name != latest["ProductName"] || !fields.TryGetValue("ProdVersion", out version))
            {
                return "0";
            }
            string[] installedParts = version.Trim().Split(new char[] { ' ' }, 2);
            string[] offeredParts = latest["Version"].Trim().Split(new char[] { ' ' }, 2);
            if (!Version.TryParse(installedParts[0], out installed) || !Version.TryParse(offeredParts[0], out offered))
            {
                return "0";
            }
            int order = installed.CompareTo(offered);
            if (order == 0)
            {
                order = string.CompareOrdinal(installedParts.Length > 1 ? installedParts[1] : "", offeredParts.Length > 1 ? offeredParts[1] : "");
            }
            return order >= 0 ? "1" : latest["DownloadUrl"] + "|" + latest["Text"];
        }
    }
}
