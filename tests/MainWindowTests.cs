/*
 * Drives the shared MainForm from the test thread through App.Ui. The tests cover screen
 * navigation, a saved setting surviving a restart, the number pad's range check, password setup
 * and login, a config broadcast from another thread, and XMLSettings reads and restores. Tests
 * that change saved values put them back in finally blocks, because every test in the collection
 * shares one window and the same settings files.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NORLANIA.Tests
{
    [Collection("App")]
    public class MainWindowTests
    {
        private readonly App App;

        public MainWindowTests(App app)
        {
            App = app;
        }

        [Fact]
        public void NavigationShowsOneScreenAtATime()
        {
            // The two arrays are parallel: clicking the button with text buttons[i] must show
            // screens[i].
            string[] buttons = { "Recipe", "Config", "Diag", "Help", "Run" };
            MainForm.Screen[] screens = { MainForm.Screen.SpinRecipe, MainForm.Screen.Config, MainForm.Screen.Diag, MainForm.Screen.Help, MainForm.Screen.Run };
            for (int i = 0; i < buttons.Length; i++)
            {
                // Searches only the buttons placed directly in the form's panels and matches them
                // by text. Single fails if no button has that text or if two do.
                App.Ui(() => App.Main.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == buttons[i]).PerformClick());
                Assert.Equal(screens[i], App.Ui(() => App.Main.ShownScreen));
                // SpinProcess.Parent hosts every screen, and exactly one of them may be visible
                // after each click.
                Assert.Equal(1, App.Ui(() => App.Main.SpinProcess.Parent.Controls.Cast<Control>().Count(c => c.Visible)));
            }

            App.Ui(() => App.Find<Button>(App.Main, "btnRunSpinProcess").PerformClick());
            Assert.Equal(MainForm.Screen.SpinProcess, App.Ui(() => App.Main.ShownScreen));
            Assert.True(App.Ui(() => App.Main.SpinProcess.Visible));

            // Screens the tool does not have keep the current one; Previous goes back
            App.Ui(() => App.Main.SetScreen(MainForm.Screen.ThermalProcess));
            // ThermalProcess is not available on this tool, so the request leaves SpinProcess
            // shown.
            Assert.Equal(MainForm.Screen.SpinProcess, App.Ui(() => App.Main.ShownScreen));
            App.Ui(() => App.Main.SetScreen(MainForm.Screen.Previous));
            // Previous returns to Run, the screen shown before SpinProcess.
            Assert.Equal(MainForm.Screen.Run, App.Ui(() => App.Main.ShownScreen));
        }

        [Fact]
        public void SavedSpinSettingsAreKeptAcrossARestart()
        {
            // Keeps the current value so that finally can write it back for the other tests.
            ushort kept = App.Main.UserSettings.CenteringTime;
            try
            {
                App.Ui(() => App.Main.SetScreen(MainForm.Screen.UserSpinConfig));
                App.Ui(() => App.Find<TextBox>(App.Main, "tbxCenteringTime").Text = "17");
                App.Ui(() => App.Find<Button>(App.Main.SpinConfiguration, "btnSaveConfig").PerformClick());
                // A fresh UserSettings reads the file, so this shows that the saved 17 reached the
                // file on disk.
                Assert.Equal(17, new UserSettings().CenteringTime);
            }
            finally
            {
                App.Main.UserSettings.CenteringTime = kept;
            }
        }

        [Fact]
        public void NumberPadRefusesANumberOutsideItsRange()
        {
            // The box starts at "7", so a refused entry can be told apart from an accepted one.
            TextBox box = new TextBox { Text = "7" };
            NumberPadForm pad = App.Main.NumPad;
            // Open uses BeginInvoke because ShowNumPad blocks on its modal pad. The allowed range
            // here is 0 to 100.
            App.Open(() => App.Main.ShowNumPad(box, 0, 100), pad);
            // Keys 1, 5, 0 make 150, which is above 100. The pad stays open, the box keeps "7",
            // and the limits label reports the refusal.
            foreach (string key in new[] { "1", "5", "0", "Enter" })
                App.Ui(() => App.Key(pad, key).PerformClick());
            Assert.True(App.Ui(() => pad.Visible));
            Assert.Equal("7", box.Text);
            Assert.StartsWith("Out of range", App.Ui(() => pad.lblLimits.Text));

            // Clear drops the refused 150, and the new entry of 50 is inside the range, so the pad
            // closes and writes "50".
            foreach (string key in new[] { "Clear", "5", "0", "Enter" })
                App.Ui(() => App.Key(pad, key).PerformClick());
            App.WaitFor(() => !App.Ui(() => pad.Visible));
            Assert.Equal("50", box.Text);
        }

        [Fact]
        public void LoginTakesThePasswordThatPasswordConfigSet()
        {
            PasswordConfig passwords = null;
            App.Ui(() => { App.Main.SetScreen(MainForm.Screen.PasswordConfig); passwords = (PasswordConfig)App.Main.SpinProcess.Parent.Controls.OfType<PasswordConfig>().Single(); });
            try
            {
                // A confirmation that does not match is refused
                App.Ui(() =>
                {
                    App.Find<TextBox>(passwords, "txtUserPassword").Text = "1234";
                    App.Find<TextBox>(passwords, "txtUserPasswordConfirm").Text = "1235";
                    App.Find<Button>(passwords, "btnUserUpdate").PerformClick();
                });
                // The user password stays empty because the confirmation 1235 differs from 1234.
                Assert.Equal("", XMLSettingsCalroLio.User);
                Assert.Contains("don't match", App.Ui(() => App.Main.CurrentMessage.Text));

                App.Ui(() =>
                {
                    App.Find<TextBox>(passwords, "txtUserPasswordConfirm").Text = "1234";
                    App.Find<Button>(passwords, "btnUserUpdate").PerformClick();
                });
                Assert.Equal("1234", XMLSettingsCalroLio.User);

                // The flag is written from the test thread, and then a User config change is
                // broadcast.
                App.Main.UserSettings.EnablePasswords = true;
                App.Main.BroadcastConfigChange(ConfigurationType.User);
                Button login = App.Find<Button>(App.Main, "btnLogin");
                // With passwords enabled, a click while logged in leaves the form logged out.
                App.Ui(() => login.PerformClick());
                Assert.Equal(UserLevel.LoggedOut, App.Main.CurrentUser);
                App.Main.BroadcastConfigChange(ConfigurationType.User);
                App.Ui(() => App.Main.SetScreen(MainForm.Screen.Config));
                // While logged out, the Config screen hides the button to the password settings.
                Assert.False(App.Ui(() => App.Find<Button>(App.Main, "btnPasswordConfig").Visible));

                Login(login, "4321");
                Assert.Equal(UserLevel.LoggedOut, App.Main.CurrentUser);
                Assert.Contains("Wrong password", App.Ui(() => App.Main.CurrentMessage.Text));

                Login(login, "1234");
                Assert.Equal(UserLevel.User, App.Main.CurrentUser);
                // At User level, the recipe editor's Save button is hidden.
                Assert.False(App.Ui(() => App.Find<Button>(App.Main.SpinRecipeEdit, "btnSave").Visible));
            }
            finally
            {
                // Clears the password and turns passwords off again so that other tests find the
                // window unlocked.
                XMLSettingsCalroLio.User = "";
                App.Main.UserSettings.EnablePasswords = false;
                App.Main.BroadcastConfigChange(ConfigurationType.User);
            }
            // With passwords off, the broadcast returns the form to DalriZo level.
            Assert.Equal(UserLevel.DalriZo, App.Main.CurrentUser);
        }

        [Fact]
        public void AConfigBroadcastFromAnotherThreadReachesTheScreensOnTheWindowsThread()
        {
            // Reads the window thread's id through Ui, to compare with the thread on which the
            // handler runs.
            int windowThread = App.Ui(() => Thread.CurrentThread.ManagedThreadId), screenThread = 0;
            EventHandler<ConfigEventArgs> screen = delegate { screenThread = Thread.CurrentThread.ManagedThreadId; };
            App.Main.ConfigChanged += screen;
            // Raises the broadcast from a new thread, in the way a start-up thread would.
            Thread startUp = new Thread(() => App.Main.BroadcastConfigChange(ConfigurationType.User));
            startUp.Start();
            // The join is bounded at 60 seconds, so a broadcast that never returns fails the test
            // instead of hanging it.
            bool ended = startUp.Join(60000);
            // Unsubscribes before asserting, so a failed assert does not leave the handler
            // attached to the shared form.
            App.Main.ConfigChanged -= screen;
            Assert.True(ended);
            Assert.Equal(windowThread, screenThread);

            // The window answers afterwards
            Assert.True(App.Main.BeginInvoke(new MethodInvoker(() => App.Main.SetScreen(MainForm.Screen.Config))).AsyncWaitHandle.WaitOne(60000));
            // Read from the test thread once the BeginInvoke has completed within its 60-second
            // bound.
            Assert.Equal(MainForm.Screen.Config, App.Main.ShownScreen);
        }

        [Fact]
        public void SettingsReadAMissingNameAsEmptyAndRereadTheFileAfterARestore()
        {
            string file = Path.GetTempFileName();
            // The live file holds Speed 1, and the ".bak" beside it holds Speed 2. Which value
            // comes back shows which file was read.
            File.WriteAllText(file, "<Settings><Speed>1</Speed></Settings>");
            File.WriteAllText(file + ".bak", "<Settings><Speed>2</Speed></Settings>");
            XMLSettings settings = new XMLSettings(file);
            Assert.Equal("1", settings.ReadSetting("Speed"));
            // A name the file does not hold comes back as an empty string.
            Assert.Equal("", settings.ReadSetting("Missing"));
            settings.Restore();
            // After Restore, reads give the .bak value, 2.
            Assert.Equal("2", settings.ReadSetting("Speed"));
            File.Delete(file);
            File.Delete(file + ".bak");
        }

        /// <summary>
        /// Opens the AlphaPad by clicking login through Open, types the password straight into
        /// tbxResult, and waits for the pad to close.
        /// </summary>
        private void Login(Button login, string password)
        {
            AlphaPadForm pad = App.Main.AlphaPad;
            App.Open(() => login.PerformClick(), pad);
            App.Ui(() => { pad.tbxResult.Text = password; App.Key(pad, "OK").PerformClick(); });
            App.WaitFor(() => !App.Ui(() => pad.Visible));
        }
    }
}
