/*
 * Builds the main window in code: a navigation bar, a screen area where one registered screen is
 * shown at a time, a status line and a message label that closes when tapped. The constructor
 * makes the keypads, IO forms, settings and screens, then the hardware, and then applies power
 * save and the starting user level. Screens hear of changes through the events, which the
 * Broadcast methods raise on the window's thread; all screens share the keypad helpers and the
 * user-level logic. InitDone is released once the window is first shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace NORLANIA
{
    /// <summary>
    /// The tool's main window: navigation, one screen at a time, the status line and the dialogs
    /// that the screens share. It makes the hardware and tells the screens of every change.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Previous is not a screen; it asks SetScreen for the one shown before. ThermalProcess,
        /// ThermalDiag, FactorySpinConfig, FactoryThermalConfig and SyringeConfiguration get no
        /// control in the constructor, so SetScreen ignores them.
        /// </summary>
        public enum Screen
        {
            Run,
            SpinProcess,
            SpinRecipe,
            Config,
            UserSpinConfig,
            UserThermalConfig,
            FactoryConfig,
            PasswordConfig,
            Diag,
            SpinDiag,
            Help,
            Previous,
            ThermalProcess,
            ThermalDiag,
            FactorySpinConfig,
            FactoryThermalConfig,
            SyringeConfiguration
        }

        public class UserLevelEventArgs : EventArgs
        {
            /// <summary>
            /// The UserLevel value, cast to a number when UserLevelChanged is raised.
            /// </summary>
            public ushort Level;
        }

        public event EventHandler<ConfigEventArgs> ConfigChanged;
        public event EventHandler IOStateChanged;
        public event EventHandler ProcessStateChanged;
        public event EventHandler HardwareInitialized;
        public event EventHandler<UserLevelEventArgs> UserLevelChanged;

        internal USB_IO_Form IOForm;
        internal USB_IO_Form IO_Aux;
        internal UserSettings UserSettings;
        internal CalroLioHardware Hardware;
        internal PowerSave PowerSave;
        internal LogFileHandler SpinLogFileHandler;
        internal NumberPadForm NumPad;
        internal AlphaPadForm AlphaPad;
        internal Label CurrentMessage;
        /// <summary>
        /// Starts at zero with a maximum of one, so a thread that waits on it blocks until the
        /// Shown handler releases it.
        /// </summary>
        internal Semaphore InitDone = new Semaphore(0, 1);
        internal UserLevel CurrentUser;

        internal SpinRecipeControl SpinRecipeEdit;
        internal UserSpinConfig SpinConfiguration;
        internal SpinProcessControl SpinProcess;

        /// <summary>
        /// Only screens registered through AddScreen become keys here, and SetScreen shows nothing
        /// else.
        /// </summary>
        private Dictionary<Screen, Control> Screens = new Dictionary<Screen, Control>();
        /// <summary>
        /// Both start at Run, so asking for Previous before any navigation stays on Run.
        /// </summary>
        private Screen CurrentScreen = Screen.Run;
        private Screen PreviousScreen = Screen.Run;
        private Panel pnlScreen;
        private Panel pnlNavigation;
        private Button btnLogin;
        private Label lblStatus;

        public MainForm()
        {
            Font = new Font("Microsoft Sans Serif", 15.75F);
            BackColor = SystemColors.ControlDark;
            ClientSize = new Size(640, 480);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
            Text = "CalroLio";

            // Added before the panels, so the label starts behind them; BringToFront after the
            // screens are added, and again in ShowMessage, lifts it over them.
            CurrentMessage = new Label { Visible = false, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Location = new Point(120, 140), Size = new Size(400, 200) };
            CurrentMessage.Click += delegate { CurrentMessage.Visible = false; };
            Controls.Add(CurrentMessage);

            pnlNavigation = new Panel { Location = new Point(0, 0), Size = new Size(640, 50) };
            string[] names = { "Run", "Recipe", "Config", "Diag", "Help" };
            Screen[] targets = { Screen.Run, Screen.SpinRecipe, Screen.Config, Screen.Diag, Screen.Help };
            for (int i = 0; i < names.Length; i++)
            {
                // Copied on each pass so that each delegate keeps its own target. If the delegates
                // captured i instead, every button would read it after the loop, when it is 5 and
                // past the end of targets.
                Screen target = targets[i];
                Button nav = new Button { Text = names[i], Location = new Point(2 + i * 106, 2), Size = new Size(102, 46), BackColor = SystemColors.Control };
                nav.Click += delegate { ButtonBeep(); SetScreen(target); };
                pnlNavigation.Controls.Add(nav);
            }
            // The five navigation buttons end at x 528 (2 + 4 × 106 + 102), so the login button
            // starts just to the right of Help.
            btnLogin = new Button { Name = "btnLogin", Location = new Point(532, 2), Size = new Size(106, 46), BackColor = SystemColors.Control };
            btnLogin.Click += btnLogin_Click;
            pnlNavigation.Controls.Add(btnLogin);
            Controls.Add(pnlNavigation);

            pnlScreen = new Panel { Location = new Point(0, 50), Size = new Size(640, 405) };
            Controls.Add(pnlScreen);
            lblStatus = new Label { Location = new Point(0, 455), Size = new Size(640, 25), ForeColor = Color.White, Text = "Starting Up" };
            Controls.Add(lblStatus);

            NumPad = new NumberPadForm();
            AlphaPad = new AlphaPadForm();
            IOForm = new USB_IO_Form(0);
            IO_Aux = new USB_IO_Form(1);
            UserSettings = new UserSettings();
            PowerSave = new PowerSave(this);
            // Trimming the trailing separator makes GetDirectoryName return the recipe folder's
            // parent. A recipe folder of C:\Data\Recipes\ therefore puts the logs in C:\Data\logs,
            // not inside the recipe folder.
            SpinLogFileHandler = new LogFileHandler(Path.Combine(Path.GetDirectoryName(Globals.SpinRecipeFolder.TrimEnd(Path.DirectorySeparatorChar)), "logs"));

            // These three screens are also kept in fields because SetUserLevel and Shutdown call
            // them directly.
            SpinConfiguration = new UserSpinConfig(this);
            SpinRecipeEdit = new SpinRecipeControl(this);
            SpinProcess = new SpinProcessControl(this);
            AddScreen(Screen.Run, new RunControl(this));
            AddScreen(Screen.SpinProcess, SpinProcess);
            AddScreen(Screen.SpinRecipe, SpinRecipeEdit);
            AddScreen(Screen.UserSpinConfig, SpinConfiguration);
            AddScreen(Screen.Config, new UserConfig(this));
            AddScreen(Screen.UserThermalConfig, new UserThermalConfig(this));
            AddScreen(Screen.FactoryConfig, new FactoryConfig(this));
            AddScreen(Screen.PasswordConfig, new PasswordConfig(this));
            AddScreen(Screen.Diag, new Diag(this));
            AddScreen(Screen.SpinDiag, new SpinDiag(this));
            AddScreen(Screen.Help, new Help(this));
            CurrentMessage.BringToFront();

            // The window's thread owns the handle before the hardware's threads broadcast (see OnWindowThread)
            CreateHandle();
            Hardware = new CalroLioHardware(this);
            // Raised only after every screen is made and Hardware is assigned.
            if (HardwareInitialized != null)
                HardwareInitialized(this, EventArgs.Empty);
            // Power save gets its setpoints and times before it is enabled, and only when thermal
            // is enabled and the user has turned power save on.
            if (XMLSettingsCalroLio.EnableThermal && UserSettings.EnablePowerSave)
            {
                PowerSave.SetOffTemperature(UserSettings.PowerSaveSetpoint);
                PowerSave.SetOnTemperature(UserSettings.TemperatureSetpoint);
                PowerSave.SetOnTime(UserSettings.PowerOnTime);
                PowerSave.SetOffTime(UserSettings.PowerOffTime);
                PowerSave.Enable();
            }

            // Subscribed after the hardware is made, so any config broadcast raised before this
            // point does not reach the password handling.
            ConfigChanged += delegate { UpdatePasswordUse(); };
            // With passwords off the operator starts at the level used without login; otherwise
            // the operator starts logged out.
            SetUserLevel(UserSettings.EnablePasswords ? UserLevel.LoggedOut : UserLevel.DalriZo);
            SetScreen(Screen.Run);
            StatusText_Extra = "Idle";

            // The screens sync to the configuration once the window is up
            Shown += delegate { InitDone.Release(); };
        }

        private void AddScreen(Screen screen, UserControl control)
        {
            // Each screen fills the screen area, whatever font stands in for the tool's (Mono scales the screens by its font)
            control.Scale(new SizeF((float)pnlScreen.Width / control.Width, (float)pnlScreen.Height / control.Height));
            control.Location = new Point(0, 0);
            control.Visible = false;
            Screens[screen] = control;
            pnlScreen.Controls.Add(control);
        }

        #region Screens and status

        /// <summary>
        /// Shows one screen; Previous goes back to the one before. Screens the tool does not have keep the current one.
        /// </summary>
        public void SetScreen(Screen screen)
        {
            // Invoke blocks the calling thread until the switch is done on the window's thread.
            if (InvokeRequired)
            {
                Invoke(new Action<Screen>(SetScreen), screen);
                return;
            }
            // PreviousScreen changes only when the screen changes, so repeated Previous requests
            // toggle: after Run, Config, Diag, Previous shows Config, and Previous again shows
            // Diag.
            if (screen == Screen.Previous)
                screen = PreviousScreen;
            if (!Screens.ContainsKey(screen))
                return;
            if (screen != CurrentScreen)
                PreviousScreen = CurrentScreen;
            CurrentScreen = screen;
            foreach (KeyValuePair<Screen, Control> pair in Screens)
                pair.Value.Visible = pair.Key == screen;
            // Skipped while Hardware is not yet assigned. Otherwise IOStateChanged is raised on
            // every call, including a re-select of the screen already shown.
            if (Hardware != null)
                BroadcastIOStateChange();
        }

        internal Screen ShownScreen
        {
            get { return CurrentScreen; }
        }

        public string StatusText_Extra
        {
            get { return lblStatus.Text; }
            set
            {
                // BeginInvoke does not wait, so just after a set from another thread the label can
                // still hold the old text. The getter reads the label directly.
                if (InvokeRequired)
                    BeginInvoke(new Action(() => lblStatus.Text = value));
                else
                    lblStatus.Text = value;
            }
        }

        /// <summary>
        /// Shows a message until the operator taps it; does not block the calling thread
        /// </summary>
        public void ShowMessage(string message, string caption)
        {
            if (InvokeRequired)
            {
                // Queued rather than waited for, so a worker thread carries on at once.
                BeginInvoke(new MessageCaller(ShowMessage), message, caption);
                return;
            }
            // The caption comes first, then a blank line, then the message; the label's Click
            // handler from the constructor hides it again.
            CurrentMessage.Text = caption + "\r\n\r\n" + message;
            CurrentMessage.Visible = true;
            CurrentMessage.BringToFront();
        }

        public void MinimizeForm()
        {
            if (InvokeRequired)
                Invoke(new VoidCaller(MinimizeForm));
            else
                WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Stops the operator from using the screens, until PostHardwareInit
        /// </summary>
        public void DisableForm()
        {
            if (InvokeRequired)
            {
                Invoke(new VoidCaller(DisableForm));
                return;
            }
            // Only the two panels are disabled, so the message label, which sits outside both, can
            // still be tapped away.
            pnlNavigation.Enabled = false;
            pnlScreen.Enabled = false;
        }

        /// <summary>
        /// Called after the hardware was made again: tells the screens and opens them again
        /// </summary>
        public void PostHardwareInit()
        {
            // The event is raised again before the panels are enabled, so its handlers have run
            // before the operator can use the screens again.
            OnWindowThread(() =>
            {
                if (HardwareInitialized != null)
                    HardwareInitialized(this, EventArgs.Empty);
                pnlNavigation.Enabled = true;
                pnlScreen.Enabled = true;
            });
        }

        /// <summary>
        /// Closes the hardware, ends the screens' threads and ends the program
        /// </summary>
        public void Shutdown()
        {
            // The hardware is closed first, then the spin process screen's threads are ended, and
            // Environment.Exit then ends the process at once.
            Hardware.CloseHardware();
            SpinProcess.TerminateThreads();
            Environment.Exit(0);
        }

        #endregion

        #region Broadcasts

        /// <summary>
        /// Runs a broadcast on the window's own thread and waits for it. Under Mono a screen's control
        /// whose handle is not made yet says no Invoke is required on any thread, so the screens' own
        /// checks would make their handles on the calling thread, which has no message loop.
        /// </summary>
        private void OnWindowThread(Action broadcast)
        {
            // Invoke blocks until every handler has returned; on the window's own thread the
            // broadcast runs inline.
            if (InvokeRequired)
                Invoke(broadcast);
            else
                broadcast();
        }

        public void BroadcastConfigChange(ConfigurationType type)
        {
            OnWindowThread(() =>
            {
                if (ConfigChanged != null)
                    ConfigChanged(this, new ConfigEventArgs(type));
            });
        }

        public void BroadcastIOStateChange()
        {
            OnWindowThread(() =>
            {
                if (IOStateChanged != null)
                    IOStateChanged(this, EventArgs.Empty);
            });
        }

        public void BroadcastProcessChange()
        {
            OnWindowThread(() =>
            {
                if (ProcessStateChanged != null)
                    ProcessStateChanged(this, EventArgs.Empty);
            });
        }

        #endregion

        #region Keypads

        public void ButtonBeep()
        {
            // Hardware is null until the constructor makes it, so taps before then are silent.
            if (Hardware != null && UserSettings.EnableScreenTapBeep)
                Hardware.ButtonBeep();
        }

        public void ShowNumPad(TextBox box, int min, int max)
        {
            // ButtonBeep is passed on so the number pad's keys beep under the same setting.
            NumPad.SetLinkAndShow(box, min, max, ButtonBeep);
        }

        public void ShowAlphaPad(TextBox box)
        {
            // All callers share one AlphaPad. It is loaded with the box's text each time, and a
            // cancel leaves the box as it was.
            AlphaPad.tbxResult.Text = box.Text;
            if (AlphaPad.RunKeyPad(true))
                box.Text = AlphaPad.tbxResult.Text;
        }

        public void ShowAlphaPad(int row, int column, ref DataGridView grid)
        {
            // Convert.ToString turns a null cell value into an empty string; the grid indexer
            // takes the column before the row.
            AlphaPad.tbxResult.Text = Convert.ToString(grid[column, row].Value);
            if (AlphaPad.RunKeyPad(true))
                grid[column, row].Value = AlphaPad.tbxResult.Text;
        }

        public void ShowAlphaPadPassword(TextBox box)
        {
            // Cleared and masked so no earlier text shows; the box receives text only on OK.
            AlphaPad.tbxResult.Text = "";
            if (AlphaPad.RunKeyPad(false))
                box.Text = AlphaPad.tbxResult.Text;
        }

        #endregion

        #region User levels

        private void btnLogin_Click(object sender, EventArgs e)
        {
            ButtonBeep();
            // When anyone is logged in, a tap logs out without asking.
            if (CurrentUser != UserLevel.LoggedOut)
            {
                SetUserLevel(UserLevel.LoggedOut);
                return;
            }
            TextBox password = new TextBox();
            ShowAlphaPadPassword(password);
            // An empty result means cancel or nothing typed, and it is dropped without a message.
            if (password.Text == "")
                return;
            // The passwords are checked in this order, so when two settings hold the same password
            // the first match wins.
            if (password.Text == XMLSettingsCalroLio.SuperUser)
                SetUserLevel(UserLevel.SuperUser);
            else if (password.Text == XMLSettingsCalroLio.Maintenance)
                SetUserLevel(UserLevel.Maintenance);
            else if (password.Text == XMLSettingsCalroLio.UserEdit)
                SetUserLevel(UserLevel.UserEdit);
            else if (password.Text == XMLSettingsCalroLio.User)
                SetUserLevel(UserLevel.User);
            else
                ShowMessage("Wrong password", "Login Failed");
        }

        private void UpdatePasswordUse()
        {
            if (InvokeRequired)
            {
                Invoke(new VoidCaller(UpdatePasswordUse));
                return;
            }
            // When passwords are off, any other current level is replaced by the level used
            // without login, and the login button is hidden.
            if (!UserSettings.EnablePasswords && CurrentUser != UserLevel.DalriZo)
                SetUserLevel(UserLevel.DalriZo);
            btnLogin.Visible = UserSettings.EnablePasswords;
        }

        private void SetUserLevel(UserLevel level)
        {
            // The level goes directly to the Run, recipe, config and spin config screens before
            // UserLevelChanged reaches any other listener.
            CurrentUser = level;
            btnLogin.Text = level == UserLevel.LoggedOut ? "Login" : "Logout";
            btnLogin.Visible = UserSettings.EnablePasswords;
            ((RunControl)Screens[Screen.Run]).SetUserLevel(level);
            SpinRecipeEdit.SetUserLevel(level);
            ((UserConfig)Screens[Screen.Config]).SetUserLevel(level);
            SpinConfiguration.SetUserLevel(level);
            if (UserLevelChanged != null)
                UserLevelChanged(this, new UserLevelEventArgs { Level = (ushort)level });
        }

        #endregion
    }
}
