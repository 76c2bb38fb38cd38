using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;


namespace PowerChuteCS
{
    static class Program
    {

        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        public static extern int ShowWindowAsync(IntPtr hWnd, int swCommand);
        public static Mutex objDALDARABrowserMutex = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Both calls must come before the main frame is created below, because
            // SetCompatibleTextRenderingDefault throws once any window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (objProcessMessageFilter == null)
                objProcessMessageFilter = MainFrame.GetMainFrameInstance(args);

            Application.AddMessageFilter(objProcessMessageFilter);
            Process priorProcess = PriorProcess();

            if (priorProcess != null)
            {
                if (objProcessMessageFilter.WindowState == FormWindowState.Minimized)
                {
                    objProcessMessageFilter.WindowState = FormWindowState.Maximized;
                }
            }
            else
            {
                // The "Local\" prefix scopes the lock to this session. It is created owned, unless
                // another instance holds it, and is held until Run returns.
                bool mutexOwned;
                objDALDARABrowserMutex = new Mutex(true, @"Local\DALDARABrowserMutex", out mutexOwned);

                Application.Run(objProcessMessageFilter);

                if (objDALDARABrowserMutex != null && mutexOwned)
                {
                    objDALDARABrowserMutex.ReleaseMutex();
                }
            }

        }
        private static MainFrame objProcessMessageFilter = null;

        /// <summary>
        /// Check if Instance is Already Running
        /// </summary>
        /// <returns>if the instance is running, the process is returned</returns>
        public static Process PriorProcess()
        {
            // Get the current process.
            Process currentProcess = Process.GetCurrentProcess();
            // This process is recorded before the scan so that a later instance can look up its
            // session in the stored entries.
            XmlReaderWriter.WriteProcessConfigEntry(currentProcess.Id, currentProcess.ProcessName, Environment.UserName, MainFrame.GetUIControlObject().MGDIsAdmin(), currentProcess.MainModule.FileName, currentProcess.SessionId);
            // Get all instances of the process.
            Process[] processes = Process.GetProcessesByName(currentProcess.ProcessName);
            // Session ids are never negative, so -1 cannot match until a stored entry supplies a
            // real session.
            int theClickOncePowerChuteSessionID = -1;
            // Search for a previous instance of the program.
            foreach (Process process in processes)
            {
                // Ignore the current process.

                if (process.Id != currentProcess.Id)
                {
                    bool isAdmin = XmlReaderWriter.IfProcessIsAdmin(process.Id, ref theClickOncePowerChuteSessionID);
                    if (theClickOncePowerChuteSessionID == currentProcess.SessionId)
                    {

                        // This process drops its own entry before yielding to the existing
                        // instance. Command 1 restores that window if it is minimized.
                        XmlReaderWriter.RemoveProcess(currentProcess.Id);
                        // Return the other process instance.
                        ShowWindowAsync(process.MainWindowHandle, 1);
                        return process;
                    }

                }
            }

            // No other instance was found, return null.
            return null;
        }
    }
}
