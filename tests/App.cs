using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NORLANIA.Tests
{
    /// <summary>
    /// The program behind its licence check: one MainForm on its own UI thread, as SplashForm starts it
    /// </summary>
    public class App : IDisposable
    {
        internal MainForm Main;
        /// <summary>
        /// These are read by the field initialisers, which run before the constructor body, so the
        /// machine's own settings are kept before the copies below overwrite them.
        /// </summary>
        private static readonly string[] SettingsFiles = { XMLSettingsCalroLio.SettingsFile, UserSettings.SettingsFile };
        private readonly string[] MachineSettings = SettingsFiles.Select(File.ReadAllText).ToArray();

        public App()
        {
            // The tests run on the shipped settings (src/Data, copied beside the tests); Dispose puts the machine's back
            foreach (string file in SettingsFiles)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(file)), file, true);
            // All sixteen inputs read 1, so the lid reads open. A file left behind by an earlier
            // run could say otherwise, and the wait at the end of the constructor depends on this.
            SetInputs();
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                Main = new MainForm();
                Main.Shown += delegate { shown.Set(); };
                Application.Run(Main);
            });
            // Windows Forms needs a single-threaded apartment on the thread that runs the message
            // loop.
            ui.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive once the tests end.
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(60000), "the main window did not open");
            WaitFor(() => !Main.Hardware.LidClosed);    // the inputs were read once
        }

        public void Ui(Action action)
        {
            Main.Invoke(action);
        }

        public T Ui<T>(Func<T> function)
        {
            return (T)Main.Invoke(function);
        }

        /// <summary>
        /// Starts an action on the UI thread that opens a modal dialog, and waits for the dialog
        /// </summary>
        public void Open(Action action, Form dialog)
        {
            // BeginInvoke rather than Invoke: the action shows a modal dialog, and Invoke would
            // not return until that dialog closed.
            Main.BeginInvoke(action);
            WaitFor(() => Ui(() => dialog.Visible));
        }

        public static void WaitFor(Func<bool> condition)
        {
            // 600 tries 100 ms apart give each condition about 60 s.
            for (int i = 0; i < 600 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static Button Key(Form dialog, string text)
        {
            return dialog.Controls.OfType<Button>().Single(b => b.Text == text);
        }

        /// <summary>
        /// Sets the IO stand-in's inputs (board 0, active-low): the given places read 0, the others 1
        /// </summary>
        public static void SetInputs(params int[] places)
        {
            char[] line = new string('1', 16).ToCharArray();
            foreach (int place in places)
                line[place] = '0';
            File.WriteAllText("DIO0_in.txt", new string(line));
        }

        public const int CHUCK_VAC_IN = 0, LID_CLOSED_IN = 2;

        /// <summary>
        /// The IO stand-in's outputs of board 0, read whole (the board rewrites its file on each change)
        /// </summary>
        public static string Outputs()
        {
            string line = "";
            // A read that catches the file while it is being rewritten can come back short, so
            // only a full 16-character line is taken.
            WaitFor(() => (line = File.ReadAllText("DIO0_out.txt").Trim()).Length == 16);
            return line;
        }

        public void Dispose()
        {
            Main.Hardware.CloseHardware();
            Main.SpinProcess.TerminateThreads();
            Ui(() => Main.Close());
            // Without this file the next run reads every input as 1.
            File.Delete("DIO0_in.txt");
            for (int i = 0; i < SettingsFiles.Length; i++)
                File.WriteAllText(SettingsFiles[i], MachineSettings[i]);
        }
    }

    /// <summary>
    /// Every test class in the "App" collection shares this one App. xUnit runs those classes one
    /// after another, which keeps the IO files and the window from being used twice at once.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App>
    {
    }
}
