using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PowerChuteCS;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main program started in this test process through its own Program.Main, on the seeded
    /// registry and a fresh simulated UPS, once for every test class of the "MainWindow"
    /// collection, and closed after the last of them.
    /// </summary>
    public class MainWindow : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        internal static MainFrame Frame;

        /// <summary>
        /// The screen shown right after the start, with no switch.
        /// </summary>
        internal static Control FirstScreen;

        public MainWindow()
        {
            StandIns.ResetRegistry();
            Directory.CreateDirectory(Path.GetDirectoryName(StandIns.StateFile));
            File.WriteAllText(StandIns.StateFile, "");
            File.Delete(StandIns.EventLog);
            Thread ui = new Thread(delegate () { typeof(MainFrame).Assembly.GetType("PowerChuteCS.Program").GetMethod("Main", Members).Invoke(null, new object[] { new string[0] }); });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            for (int wait = 0; wait < 600 && (Frame == null || !Frame.IsHandleCreated || !Frame.Visible); wait++)
            {
                Thread.Sleep(100);
                Frame = (MainFrame)typeof(MainFrame).GetField("mainFrameInstance", Members).GetValue(null);
            }
            if (!Frame.Visible)
            {
                throw new InvalidOperationException("The main window did not open");
            }
            FirstScreen = Shown();
        }

        public void Dispose()
        {
            Run(delegate { Frame.Close(); });
        }

        /// <summary>
        /// Runs the action on the window's thread, as a user's click would.
        /// </summary>
        internal static void Run(MethodInvoker action)
        {
            Frame.Invoke(action);
        }

        /// <summary>
        /// Starts the action on the window's thread without waiting, for one that opens a modal
        /// dialog.
        /// </summary>
        internal static void Post(MethodInvoker action)
        {
            Frame.BeginInvoke(action);
        }

        /// <summary>
        /// Clicks the control as the user does; a dialog the click opens stays open.
        /// </summary>
        internal static void Click(Control control)
        {
            Post(delegate { typeof(Control).GetMethod("OnClick", Members).Invoke(control, new object[] { EventArgs.Empty }); });
            Run(delegate { });
        }

        /// <summary>
        /// Waits for a dialog with a button of this text (the newest, on whichever thread shows it),
        /// clicks the button and, once the dialog is gone, gives its message (a message box's text,
        /// else the dialog's title).
        /// </summary>
        internal static string Answer(string button)
        {
            Form dialog = null;
            Assert.True(Until(() => (dialog = Get(() => Application.OpenForms.Cast<Form>()
                .LastOrDefault(f => f != Frame && f.Visible && f.Controls.OfType<Button>().Any(b => b.Text == button)))) != null));
            FieldInfo text = dialog.GetType().GetField("msgbox_text", Members);
            string message = (string)dialog.Invoke(new Func<string>(() => text != null ? (string)text.GetValue(dialog) : dialog.Text));
            dialog.Invoke((MethodInvoker)delegate { typeof(Control).GetMethod("OnClick", Members).Invoke(dialog.Controls.OfType<Button>().First(b => b.Text == button), new object[] { EventArgs.Empty }); });
            Assert.True(Until(() => Get(() => !dialog.IsHandleCreated || !dialog.Visible)));
            return message;
        }

        internal static T Get<T>(Func<T> read)
        {
            return (T)Frame.Invoke(read);
        }

        /// <summary>
        /// The field of that name on the object (a panel's control, a form's state).
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        /// <summary>
        /// The main window's one screen of that type.
        /// </summary>
        internal static T Screen<T>() where T : Control
        {
            return (T)typeof(MainFrame).GetFields(Members).First(f => f.FieldType == typeof(T)).GetValue(Frame);
        }

        /// <summary>
        /// The screen now shown in the main window.
        /// </summary>
        internal static Control Shown()
        {
            return Get(() => Field<Panel>(Frame, "screenPanel").Controls.Cast<Control>().Single());
        }

        /// <summary>
        /// Picks the entry of the screen list with this text, as the user does, and gives the
        /// screen shown then; with dialog true it returns while the dialog the choice opens is up.
        /// </summary>
        internal static Control Choose(string entryText, bool dialog = false)
        {
            MethodInvoker choose = delegate
            {
                ListBox list = Field<ListBox>(Frame, "navigationList");
                list.SelectedIndex = list.Items.Cast<object>().Select(i => i.ToString().Trim()).ToList().IndexOf(entryText);
            };
            Post(choose);
            if (dialog)
            {
                Dialog();
            }
            else
            {
                // Returns once the choice has run, or while a dialog it opened is up: a question no
                // test asked for (unsaved changes left by a failed test) is answered No and fails.
                Run(delegate { });
                Form question = Get(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Frame && f.Visible));
                if (question != null)
                {
                    Answer("No");
                    throw new InvalidOperationException("A dialog opened when " + entryText + " was chosen");
                }
            }
            return Shown();
        }

        /// <summary>
        /// Shows the screen afresh, so that it reads its data and the registry again, as after a
        /// visit to another one.
        /// </summary>
        internal static Control Reshow(string entryText)
        {
            Choose("Common Tasks");
            return Choose(entryText);
        }

        /// <summary>
        /// Waits up to five seconds for a dialog (a form other than the main window) and gives it.
        /// </summary>
        internal static Form Dialog()
        {
            for (int wait = 0; wait < 50; wait++)
            {
                Form dialog = Get(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Frame && f.Visible));
                if (dialog != null)
                {
                    return dialog;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>
        /// Starts PowerChute.exe in a process of its own, as its start command does, on a copy of
        /// the registry seed, and waits until it has recorded itself in the program's process list.
        /// </summary>
        internal static Process StartProgram()
        {
            string registry = Path.Combine(StandIns.Work, "program-registry");
            Process.Start("cp", "-r \"" + Path.Combine(StandIns.RepoRoot, "stubs", "registry") + "/.\" \"" + registry + "/\"").WaitForExit();
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(StandIns.RepoRoot, "bin", "PowerChute"), "\"" + Path.Combine(StandIns.RepoRoot, "bin", "PowerChute.exe") + "\"");
            start.UseShellExecute = false;
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            Process program = Process.Start(start);
            string processList = start.FileName.Substring(0, 3) + "DALDARAPowerChuteConfig/currentprocess.xml";
            Until(() => File.Exists(processList) && File.ReadAllText(processList).Contains("\"" + program.Id + "\""));
            return program;
        }

        internal static bool Until(Func<bool> condition)
        {
            for (int wait = 0; wait < 300 && !condition(); wait++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }
    }

    [CollectionDefinition("MainWindow")]
    public class MainWindowCollection : ICollectionFixture<MainWindow>
    {
    }
}
