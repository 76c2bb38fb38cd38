using System;
using System.IO;

namespace DALDARA.PCPELogger
{
    /// <summary>
    /// The program's log: one line per entry, appended to PCPE.log in the temporary folder. Calls
    /// may come from the UI thread and from timer threads, so writes are serialised.
    /// </summary>
    internal class PCPELogger
    {
        private static readonly PCPELogger instance = new PCPELogger();
        private readonly object syncLog = new object();
        private readonly string logFile = Path.Combine(Path.GetTempPath(), "PCPE.log");

        internal static PCPELogger Instance
        {
            get
            {
                return instance;
            }
        }

        internal void LogInformation(string className, string methodName, string message)
        {
            Write("INFO", className, methodName, message);
        }

        internal void LogError(string className, string methodName, Exception ex, string message)
        {
            Write("ERROR", className, methodName, ex == null ? message : message + " " + ex.GetType().Name + ": " + ex.StackTrace);
        }

        private void Write(string level, string className, string methodName, string message)
        {
            lock (syncLog)
            {
                try
                {
                    File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " " + className + "." + methodName + ": " + message + Environment.NewLine);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
