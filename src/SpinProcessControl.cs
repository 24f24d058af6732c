/*
 * Operator screen for spin recipes: it loads a recipe file, shows lid, substrate, dispense, speed
 * and exhaust state from MainForm events and hardware callbacks, and starts, steps and aborts runs
 * through a SpinProcessClass instance. btnSpin's action is chosen by ButtonStatus, which normally
 * moves Center → Process → Abort → Finish and then back to Center or Process depending on the
 * configured centering speed. Centering runs on its own thread, which reports through
 * CenteringActive and is stopped through DoCentering. The run itself executes on a worker thread
 * that repeats the recipe once per iteration and blocks on IterationEvent until the process's
 * completion callback sets it. A third thread redraws the dispense labels every second so empty
 * sources flash. Most methods that touch controls can be reached from these threads or from
 * hardware events, so they re-enter themselves on the UI thread through Invoke before changing a
 * control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace NORLANIA
{
    public partial class SpinProcessControl : UserControl
    {
        /// <summary>
        /// Owner form: supplies user settings, hardware, message boxes, the extra status text and
        /// the config, process, IO and hardware-ready events this control listens to.
        /// </summary>
        private MainForm Main;
        private SpinRecipeLiveUpdate LiveUpdate;
        private SelectorForm RecipeSelector;
        /// <summary>
        /// True from the moment a centering thread is created until it stops the spin or gives up.
        /// The run worker polls it so a recipe does not start while centering still spins, and
        /// btnCenter and the Center case start no second centering while it is set.
        /// </summary>
        private bool CenteringActive;
        /// <summary>
        /// Loop condition of CenterUntilProcessStart only; the run worker clears it to end
        /// open-ended centering. Timed centering neither sets nor reads it.
        /// </summary>
        private bool DoCentering;
        private TextBox txtCurrentName = new TextBox();
        /// <summary>
        /// Recipe as last read from disk; null means nothing has been loaded yet, which the Center
        /// case reports as "Please Load a Recipe".
        /// </summary>
        private SpinRecipe SpinRecipe;
        private String CurrentRecipePath = "";
        private SpinProcessClass Process;
        /// <summary>
        /// Which action the next btnSpin click performs; it is changed through
        /// SetProcessButtonState so the button text and colour stay in step with it.
        /// </summary>
        private ProcessButtonStatus ButtonStatus;
        private Thread CenteringThread;
        private Thread UpdateSensorThread;
        private bool UpdateThreadsActive = true; // Set to false to kill the threads supporting updating the Fluid Source Indicators
        /// <summary>
        /// Manual-reset event created unsignalled: the run worker waits on it after each RunRecipe
        /// and resets it before the next iteration, and ProcessCompleteMethod sets it.
        /// </summary>
        private ManualResetEvent IterationEvent;
        /// <summary>
        /// Full recipe path returned by the selector; it stays null until a load succeeds, which
        /// btnEditRecipe_Click checks.
        /// </summary>
        private String CurrentPath;
        private String CurrentFolder;
        /// <summary>
        /// Selector name of the loaded recipe, reused to reload the recipe when a run starts and to
        /// load it into the LIVE update panel.
        /// </summary>
        private String LoadedRecipeName;
        private bool ButtonLock = false;

        public SpinProcessControl(MainForm main)
        {
            // The controls must exist before anything below sets their text or visibility.
            InitializeComponent();
            Main = main;
            // The handlers hooked here either marshal onto the UI thread themselves or touch no
            // controls, so the events may be raised from any thread.
            Main.ConfigChanged += new EventHandler<ConfigEventArgs>(UpdateConfiguration);
            Main.ProcessStateChanged += new EventHandler(UpdateProcessState);
            Main.IOStateChanged += new EventHandler(UpdateIOState);
            Main.HardwareInitialized += new EventHandler(PostHardwareInit);
            RecipeSelector = new SelectorForm();
            CurrentRecipePath = "";
            CenteringActive = false;
            DoCentering = false;
            IterationEvent = new ManualResetEvent(false);
            lblRecipeName.Text = "";
            // Starts in the centering state; when the centering speed is zero, the first
            // UpdateProcessInfo call in the starting or default branch moves it to Process.
            ButtonStatus = ProcessButtonStatus.Center;

            // Turn iterations display on or off depening on configuration
            if (XMLSettingsCalroLio.EnableSpinIterations)
            {
                lblIterations1.Visible = true;
                lblIterations2.Visible = true;
                txtIterations.Visible = true;
            }
            else
            {
                lblIterations1.Visible = false;
                lblIterations2.Visible = false;
                txtIterations.Visible = false;
            }

            Process = new SpinProcessClass();
            // The process may call these back off the UI thread, so both methods handle
            // InvokeRequired: status updates refresh the text boxes and completion releases the
            // run worker through IterationEvent.
            Process.SetUpdateMethod(new NORLANIA.VoidCaller(this.UpdateStatusMethod));
            Process.SetMessageCaller(new MessageCaller(Main.ShowMessage));
            Process.SetProcessCompleteMethod(new NORLANIA.VoidCaller(this.ProcessCompleteMethod));
            DispenseArmConfig arm = new DispenseArmConfig();
            arm.ArmDispenseNumber = XMLSettingsCalroLio.DispenseArmNumber;
            // DispensesOnArm is a comma list such as "3,4", giving [3,4]; parsing stops at the
            // first entry that is not an integer, leaving it and every later slot at 0, so "3,x,5"
            // gives [3,0,0].
            string[] temp = XMLSettingsCalroLio.DispensesOnArm.Split(',');
            arm.DispensesOnArm = new int[temp.Length];
            for (int i = 0; i < temp.Length; i++)
            {
                try
                {
                    arm.DispensesOnArm[i] = Convert.ToInt32(temp[i]);
                }
                catch { break; }
            }
            arm.EnableArm = XMLSettingsCalroLio.EnableDispenseArm;


            Process.SetupDispenseArm(arm);

            // Method group bound to the process, so edits made on the LIVE update panel go to
            // Process.UpdateRecipe.
            RecipeUpdateCaller caller = Process.UpdateRecipe;

            LiveUpdate = new SpinRecipeLiveUpdate(main, caller);
            // Kept as a hidden child at the top-left corner; only btnLiveUpdate_Click shows it and
            // brings it to the front.
            LiveUpdate.Location = new Point(0, 0);
            LiveUpdate.Hide();
            Controls.Add(LiveUpdate);
        }

        private void UpdateConfiguration(Object sender, ConfigEventArgs e)
        {
            UpdateConfig();
        }

        private void UpdateProcessState(Object sender, EventArgs e)
        {
            UpdateProcessInfo();
        }

        private void UpdateIOState(Object sender, EventArgs e)
        {
            // IO changes are ignored while the screen is hidden; the indicators are redrawn on the
            // first IO event after it is shown again.
            if (Visible) UpdateIO();
        }

        private void UpdateServoVelocity(Object sender, EventArgs e)
        {
            // Unlike IO and exhaust updates, the speed box is refreshed even while the screen is
            // hidden.
            UpdateVelocity();
        }

        private void UpdateExhaustPercent(Object sender, EventArgs e)
        {
            // Same visibility rule as IO: exhaust changes are not drawn while the screen is
            // hidden.
            if (Visible) UpdateExhaust();
        }

        /// <summary>
        /// This nested name hides the namespace-level VoidCaller inside the class, which is why the
        /// constructor spells out NORLANIA.VoidCaller for the callbacks handed to Process.
        /// </summary>
        private delegate void VoidCaller();

        private void PostHardwareInit(Object sender, EventArgs e)
        {
            // Servo and exhaust are read from the hardware only after it reports initialised, and
            // either may be null, so their events are subscribed here rather than in the
            // constructor.
            if (Main.Hardware.Servo != null) Main.Hardware.Servo.VelocityChanged += new EventHandler(UpdateServoVelocity);
            if (Main.Hardware.Exhaust != null) Main.Hardware.Exhaust.PercentChanged += new EventHandler(UpdateExhaustPercent);
            Process.SetHardware(Main.Hardware);
        }

        private void UpdateConfig()
        {
            // Marshals onto the thread that owns the labels and returns; the re-entered call does
            // the work.
            if (lblDispense1.InvokeRequired)
            {
                VoidCaller caller = new VoidCaller(UpdateConfig);
                lblDispense1.Invoke(caller);
                return;
            }
            Label[] dLabels = { lblDispense1, lblDispense2, lblDispense3, lblDispense4, lblDispense5, lblDispense6, lblDispense7, lblDispense8, lblDispense9, lblDispense10, lblDispense11, lblDispense12, lblDispense13, lblDispense14, lblDispense15, lblDispense16 };
            // Hide all controls
            foreach (Label label in dLabels) label.Visible = false;
            // Show and set the names of the visible controls
            if (XMLSettingsCalroLio.NumDisp > 0)
            {
                // Names come from a comma list in user settings, and a dispense with no name in
                // the list gets "Disp n": with NumDisp 3 and names "Water,Acetone" the third label
                // reads "Disp 3".
                string[] dispense_names = Main.UserSettings.DispenseNames.Split(',');
                for (int i = 0; i < XMLSettingsCalroLio.NumDisp; i++)
                {
                    try { dLabels[i].Text = dispense_names[i].Trim(); }
                    catch { dLabels[i].Text = "Disp " + (i + 1); }
                    dLabels[i].Visible = true;
                }
            }
            if (XMLSettingsCalroLio.EnableExhaust)
            {
                tbxSpinExhaust.Visible = true;
                label6.Visible = true;
                tbxSpinExhaust.Text = Main.UserSettings.ExhaustIdle.ToString() + " %";
            }
            else
            {
                tbxSpinExhaust.Visible = false;
                label6.Visible = false;
            }
            // Only the button text changes here; ButtonStatus is left alone, so a configuration
            // change does not alter what the next click does.
            if (Main.UserSettings.CenteringSpeed < 1)
                btnSpin.Text = "Start Process";
            else
                btnSpin.Text = "Start Centering";
        }

        internal void UpdateIO()
        {
            if (lblDispense1.InvokeRequired)
            {
                VoidCaller caller = new VoidCaller(UpdateIO);
                lblDispense1.Invoke(caller);
                return;
            }
            Label[] dsLabels = { lblDispense1, lblDispense2, lblDispense3, lblDispense4, lblDispense5, lblDispense6, lblDispense7, lblDispense8, lblDispense9, lblDispense10 };
            Color Green = Color.FromArgb(100, 255, 189);
            Color Gray = SystemColors.ControlDark;
            // Lid and substrate indicators use the same green as btnSpin for the good state and
            // the dark control colour otherwise.
            if (Main.Hardware.LidClosed)
            {
                lblLidClosed.BackColor = Green;
                lblLidClosed.Text = "Lid Closed";
            }
            else
            {
                lblLidClosed.BackColor = Gray;
                lblLidClosed.Text = "Lid Open";
            }
            if (XMLSettingsCalroLio.EnableVacuumChuck)
            {
                lblWaferPresent.Visible = true;
                if (Main.Hardware.WaferOnChuck)
                {
                    lblWaferPresent.BackColor = Green;
                    lblWaferPresent.Text = "Substrate Present";
                }
                else
                {
                    lblWaferPresent.BackColor = Gray;
                    lblWaferPresent.Text = "Substrate Missing";
                }
                // The vacuum button names the action a click would take: "Release" while the chuck
                // vacuum is on, "Hold" while it is off.
                if (Main.Hardware.IsChuckVacOn() == true)
                    btnVacOnOff.Text = "Release";
                else
                    btnVacOnOff.Text = "Hold";
            }
            else
            {
                lblWaferPresent.Visible = false;
                btnVacOnOff.Visible = false;
                lblVacOnOff.Visible = false;
            }
        }

        private void UpdateVelocity()
        {
            if (this.InvokeRequired)
            {
                VoidCaller caller = new VoidCaller(UpdateVelocity);
                this.Invoke(caller);
                return;
            }
            // The value from GetVelocity is shown as is with an " rpm" suffix.
            tbxSpinSpeed.Text = Main.Hardware.GetVelocity().ToString() + " rpm";
        }

        private void UpdateExhaust()
        {
            if (this.InvokeRequired)
            {
                VoidCaller caller = new VoidCaller(UpdateExhaust);
                this.Invoke(caller);
                return;
            }
            // Shows the exhaust percentage reported by the hardware with a " %" suffix.
            tbxSpinExhaust.Text = Main.Hardware.Exhaust.Percent.ToString() + " %";
        }

        internal void UpdateProcessInfo()
        {
            if (btnSpin.InvokeRequired)
            {
                VoidCaller caller = new VoidCaller(UpdateProcessInfo);
                btnSpin.Invoke(caller);
                return;
            }
            // Until the hardware object exists nothing on screen is updated.
            if (Main.Hardware != null)
            {
                // Remaining step time is shown with one decimal, so 12.34 becomes "12.3s", and the
                // step as current over total, such as "2 / 5".
                tbxSpinTime.Text = Main.Hardware.SpinProcessStatus.StepTimeRemaining.ToString("f1") + "s";
                tbxSpinStep.Text = Main.Hardware.SpinProcessStatus.CurrentStep.ToString() + " / " + Main.Hardware.SpinProcessStatus.Recipe.NumOfSteps.ToString();
                Color Green = Color.FromArgb(100, 255, 189);
                Color Red = Color.Red;
                // Reset to green on every update; only the running states below turn it red.
                btnSpin.BackColor = Green;

                switch (Main.Hardware.SpinProcessStatus.Status)
                {
                    // During centering the button offers to start the process, and btnCenter
                    // appears only when timed centering is configured so the operator can centre
                    // again.
                    case SpinStatus.Centering:
                        btnSpin.Text = "Start Process";
                        if (Main.UserSettings.CenteringTime != 0)
                            btnCenter.Visible = true;
                        else
                            btnCenter.Visible = false;
                        break;

                    case SpinStatus.Done:
                        btnSpin.Text = "Ok";
                        break;

                    // Starting and every status not listed later, Idle included, land here; with
                    // no centering speed the state jumps straight to Process because there is no
                    // centering stage to pass through.
                    case SpinStatus.Starting:
                    default:
                        if (Main.UserSettings.CenteringSpeed > 0)
                            btnSpin.Text = "Start Centering"; 
                        else
                        {
                            btnSpin.Text = "Start Process";
                            SetProcessButtonState(ProcessButtonStatus.Process);
                        }
                        if (Main.UserSettings.EnableVacuumSpinChuck)
                        {
                            btnVacOnOff.Visible = true;
                            lblVacOnOff.Visible = true;
                        }
                        else
                        {
                            btnVacOnOff.Visible = false;
                            lblVacOnOff.Visible = false;
                        }
                        break;

                    // While a step is being prepared or run, the button reads "Stop" in red and
                    // the centering and vacuum controls are hidden.
                    case SpinStatus.SettingDispense:
                    case SpinStatus.WaitForWafer:
                    case SpinStatus.RunningStep:
                    case SpinStatus.SettingExhaust:
                    case SpinStatus.WaitForLidClosed:
                        btnSpin.Text = "Stop";
                        btnSpin.BackColor = Red;
                        btnCenter.Visible = false;
                        btnVacOnOff.Visible = false;
                        lblVacOnOff.Visible = false;
                        break;
                }

                // Mirrors the status into the main form's extra status text; any value not listed
                // shows "Unknown State".
                switch (Main.Hardware.SpinProcessStatus.Status)
                {
                    case SpinStatus.Idle: Main.StatusText_Extra = "Idle"; break;
                    case SpinStatus.Centering: Main.StatusText_Extra = "Centering..."; break;
                    case SpinStatus.Done: Main.StatusText_Extra = "Done"; break;
                    case SpinStatus.RunningStep: Main.StatusText_Extra = "Running Step " + Main.Hardware.SpinProcessStatus.CurrentStep; break;
                    case SpinStatus.SettingDispense: Main.StatusText_Extra = "Setting Dispenses"; break;
                    case SpinStatus.SettingExhaust: Main.StatusText_Extra = "Setting Exhaust"; break;
                    case SpinStatus.Starting: Main.StatusText_Extra = "Starting..."; break;
                    case SpinStatus.WaitForLidClosed: Main.StatusText_Extra = "Waiting for Lid Closed..."; break;
                    case SpinStatus.WaitForWafer: Main.StatusText_Extra = "Waiting for substrate..."; break;
                    default: Main.StatusText_Extra = "Unknown State"; break;
                }
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            Main.ButtonBeep();
            // Any exception from selecting, loading or building the label is reported as a single
            // load error.
            try
            {
                // RunSelector returns null when nothing is chosen, and the current recipe then
                // stays loaded.
                string path = RecipeSelector.RunSelector(Globals.SpinRecipeFolder, new SelectorForm.ButtonPressed(Main.ButtonBeep));
                if (path != null)
                {
                    SpinRecipe = SpinRecipeManager.LoadSpinRecipe(path, RecipeSelector.SelectedName);
                    CurrentPath = path;
                    // The folder keeps a trailing separator so it can be compared directly with
                    // Globals.SpinRecipeFolder.
                    CurrentFolder = System.IO.Directory.GetParent(CurrentPath).FullName + System.IO.Path.DirectorySeparatorChar;
                    LoadedRecipeName = RecipeSelector.SelectedName;
                    // A recipe in the root recipe folder shows its bare name; one elsewhere shows
                    // the fourth path segment plus the name, so folder "C:\a\b\sub\" splits into
                    // "C:", "a", "b", "sub", "" and the label reads "sub\name".
                    if (CurrentFolder == Globals.SpinRecipeFolder)
                        lblRecipeName.Text = RecipeSelector.SelectedName;
                    else
                        lblRecipeName.Text = CurrentFolder.Split(System.IO.Path.DirectorySeparatorChar)[3] + System.IO.Path.DirectorySeparatorChar + RecipeSelector.SelectedName;
                }
            }
            catch { Main.ShowMessage("The recipe could not be loaded", "ERROR"); }
        }

        /// <summary>
        /// Signature of Process.UpdateRecipe, used to give the LIVE update panel a way to push
        /// recipe edits into the running process.
        /// </summary>
        public delegate void RecipeUpdateCaller(SpinRecipe recipe);

        /// <summary>
        /// Sets the recipe label from any thread by re-invoking itself on the UI thread with the
        /// name as its argument.
        /// </summary>
        private void UpdateRecipeName(String name)
        {
            if (lblRecipeName.InvokeRequired)
            {
                StringCaller caller = new StringCaller(UpdateRecipeName);
                lblRecipeName.Invoke(caller, new object[] { name });
                return;
            }
            lblRecipeName.Text = name;
        }

        private delegate void StringCaller(String data);

        private void btnSpin_Click(object sender, EventArgs e)
        {
            // Disabled for the whole click; every exit below re-enables it, and in the Process
            // case the run worker re-enables it once the first recipe has been handed to
            // RunRecipe.
            LockProcessButton();
            // Parameters are rebuilt from the settings on every click, so configuration changes
            // apply to the next start.
            SpinProcessParameters param = new SpinProcessParameters();
            param.CenteringSpeed = Main.UserSettings.CenteringSpeed;
            param.UseProgrammableExhaust = XMLSettingsCalroLio.EnableExhaust;
            param.UseVacuum = Main.UserSettings.EnableVacuumSpinChuck;
            param.NumberOfDispenses = XMLSettingsCalroLio.NumDisp;
            param.EnableLidOpen = Main.UserSettings.EnableLidOpen;
            // This one-slot array is replaced by FillOutEmptySensors, which sizes it to the
            // dispense count.
            param.EmptySensors = new int[1];
            param.IdleExhaust = Main.UserSettings.ExhaustIdle;
            param.EnableOscillation = XMLSettingsCalroLio.EnableOscillation;
            param.EnableLidLatch = XMLSettingsCalroLio.EnableLidLatch;
            FillOutEmptySensors(ref param);
            switch (ButtonStatus)
            {
                case ProcessButtonStatus.Center:
                default:
                    // Start Centering
                    //enable a auto backup here by checking how many backups exist in the backup folder
                    //if value is less than 5 make a new back up
                    if (BackupConfigs.GetNumberOfBackups() < 5)
                    {
                        if (BackupConfigs.GetNumberOfBackups() == 0)
                        {
                            BackupConfigs.BackupConfigFiles();
                        }
                        if (BackupConfigs.NumberofDaysSinceBackup() > 0)
                        { 
                            BackupConfigs.BackupConfigFiles();
                        }
                    }
                    else
                    {
                        if (BackupConfigs.NumberofDaysSinceBackup() > 60)
                        {
                            BackupConfigs.BackupConfigFiles();
                        }                
                    }

                    try
                    {
                        if (SpinRecipe == null) // Check if recipe is loaded
                        {
                            if (Main.UserSettings.EnableVacuumSpinChuck)
                            {
                                ShowVacButton();
                            }
                            Main.ShowMessage("Please Load a Recipe", "ERROR");
                            UnlockProcessButton();
                            return;
                        }
                        lblRecipeName.Text = LoadedRecipeName;
                        // The recipe is read again from disk at every start, so edits saved since
                        // it was loaded are used by this run.
                        SpinRecipe = SpinRecipeManager.LoadSpinRecipe(CurrentPath, LoadedRecipeName);

                        // Check if the waste bottle is full.
                        if (Main.Hardware.WasteBottleFull)
                        {
                            Main.ShowMessage("Can not start process, waste bottle is full.", "ERROR");
                            UnlockProcessButton();
                            return;
                        }

                        // Check if any of the dispense sensors are empty
                        if (Main.Hardware.AreAnyDispensesEmpty(param.EmptySensors))
                        {
                            // With EnableProcessAfterEmptySensor set the operator may continue
                            // past an empty source by answering Yes; without it an empty source
                            // stops the start.
                            CeeYesNoCancel yesNoCan = new CeeYesNoCancel(new CeeYesNoCancel.ButtonPressed(Main.ButtonBeep));
                            if (Main.UserSettings.EnableProcessAfterEmptySensor)
                            {
                                if (yesNoCan.ShowYesNoCancel("WARNING", "A Dispense is Empty.  Continue?") != DialogResult.Yes)
                                {
                                    UnlockProcessButton();
                                    return;
                                }
                            }
                            else
                            {
                                Main.ShowMessage("A Dispense is Empty", "ERROR. Can not continue");
                                UnlockProcessButton();
                                return;
                            }
                        }

                        // The bottle is read again after the empty-source prompt, which can block
                        // for as long as the operator takes to answer.
                        if (Main.Hardware.WasteBottleFull)
                        {
                            Main.ShowMessage("ERROR", "The Waste Bottle is Full.  Job Aborted");
                            UnlockProcessButton();
                            return;
                        }

                        Main.StatusText_Extra = "Centering";

                        // CenteringTime 0 means centring with no time limit until the run starts;
                        // any other value spins for that many seconds. In both cases the button
                        // moves to Process straight away, without waiting for centering to end.
                        if (Main.UserSettings.CenteringTime == 0)
                        {
                            // A click while a centering thread is still running starts nothing and
                            // leaves the state at Center.
                            if (!CenteringActive)
                            {
                                CenterUntilProcessStart();
                                SetProcessButtonState(ProcessButtonStatus.Process);
                            }
                        }
                        else
                        {
                            if (!CenteringActive)
                            {
                                CenterForCenteringTime();
                                SetProcessButtonState(ProcessButtonStatus.Process);
                            }
                        }
                        UnlockProcessButton();
                    }
                    catch
                    {
                        // Any exception in the checks returns the button to the state that matches
                        // the centering speed.
                        UnlockProcessButton();
                        if (Main.UserSettings.CenteringSpeed < 1)
                            SetProcessButtonState(ProcessButtonStatus.Process);
                        else
                            SetProcessButtonState(ProcessButtonStatus.Center);
                    }
                    return;
                case ProcessButtonStatus.Process:
                    // Without centering the run starts here: the centering start's checks come first
                    if (Main.UserSettings.CenteringSpeed < 1)
                    {
                        if (Main.Hardware.WasteBottleFull)
                        {
                            Main.ShowMessage("Can not start process, waste bottle is full.", "ERROR");
                            UnlockProcessButton();
                            return;
                        }
                        // Short-circuit order: with no empty source nothing is asked; with the
                        // option off the start is refused with a message; with it on, the prompt
                        // is shown and any answer but Yes refuses without a message.
                        if (Main.Hardware.AreAnyDispensesEmpty(param.EmptySensors) && (!Main.UserSettings.EnableProcessAfterEmptySensor
                            || new CeeYesNoCancel(new CeeYesNoCancel.ButtonPressed(Main.ButtonBeep)).ShowYesNoCancel("WARNING", "A Dispense is Empty.  Continue?") != DialogResult.Yes))
                        {
                            if (!Main.UserSettings.EnableProcessAfterEmptySensor)
                                Main.ShowMessage("A Dispense is Empty", "ERROR. Can not continue");
                            UnlockProcessButton();
                            return;
                        }
                    }
                    // Called directly because this click runs on the UI thread and HideVacButton
                    // does not marshal.
                    HideVacButton();
                    // Run worker: ends centering, repeats the recipe the entered number of times,
                    // then moves to Finish, restores the vacuum and exhaust controls and clears
                    // CenteringActive.
                    System.Threading.Thread t = new Thread(delegate()
                    {
                        int iterations;
                        // Iteration count from the Run box, which defaults to "1" and stays hidden
                        // unless spin iterations are enabled; a count of 0 skips the loop and goes
                        // straight to the Finish steps.
                        iterations = Convert.ToInt32(txtIterations.Text);
                        // Ends open-ended centering within one 100 ms poll; the wait below then
                        // checks CenteringActive every 50 ms, which for timed centering means
                        // waiting out its remaining time.
                        DoCentering = false; // Stop Centering

                        // Wait for centering thread to finish
                        while (CenteringActive == true) Thread.Sleep(50);
                        for (int i = 0; i < iterations; i++)
                        {
                            Main.Hardware.AlertBeepOff();
                            // Counter written on the UI thread, so the second pass shows "2 of"
                            // beside the iteration box.
                            this.Invoke(new VoidCaller(delegate { lblIterations1.Text = Convert.ToString(i + 1) + " of"; }));
                            Process.SetParameters(param);
                            LogFile logFile;
                            // A new log file is created for every iteration; if that fails the
                            // worker shows the load message, re-enables the button and ends
                            // without reaching the Finish steps.
                            try
                            {
                                logFile = Main.SpinLogFileHandler.CreateLogFile(SpinRecipe.Name, false);
                            }
                            catch
                            {
                                try
                                {
                                    Main.ShowMessage("Please Load a Recipe", "ERROR");
                                    UnlockProcessButton();
                                    return;
                                }
                                catch
                                {
                                    // Reached only if showing the message itself throws; the
                                    // button state is then reset according to the centering speed.
                                    UnlockProcessButton();
                                    if (Main.UserSettings.CenteringSpeed == 0)
                                        SetProcessButtonState(ProcessButtonStatus.Process);
                                    else
                                        SetProcessButtonState(ProcessButtonStatus.Center);
                                    return;
                                }
                            }
                            Process.RunRecipe(SpinRecipe, logFile);
                            // Show the LIVE update button
                            ShowLiveUpdateButton();
                            UnlockProcessButton();
                            // While a recipe runs, the next btnSpin click aborts it.
                            SetProcessButtonState(ProcessButtonStatus.Abort);
                            // Blocks until ProcessCompleteMethod sets the event; Reset re-arms it
                            // so the next iteration waits for its own completion.
                            IterationEvent.WaitOne();
                            IterationEvent.Reset();
                            // An abort or error stops the remaining iterations; otherwise the next
                            // pass starts at once with the same recipe and a new log file.
                            if (Process.AbortOccured || Process.ErrorOccured)
                            {
                                break;
                            }
                        }
                        UnlockProcessButton();
                        // Whether all iterations ran or the run stopped early, the button offers
                        // OK, and the Finish click then returns it to the start state.
                        SetProcessButtonState(ProcessButtonStatus.Finish);
                        Process.EndProcess();
                        if (Main.UserSettings.EnableAlarmBeep) Main.Hardware.AlertBeepOn();
                        if (Main.UserSettings.EnableVacuumSpinChuck)
                        {
                            ShowVacButton();
                        }
                        if (XMLSettingsCalroLio.EnableExhaust)
                        {
                            // The exhaust is homed, then a second thread waits 4 s before setting
                            // the idle percentage and another 0.5 s before showing it, so the
                            // worker itself does not wait for it.
                            Main.Hardware.Exhaust.Home();
                            Thread t2 = new Thread(delegate()
                            {
                                Thread.Sleep(4000);
                                Main.Hardware.Exhaust.Percent = Main.UserSettings.ExhaustIdle;
                                Thread.Sleep(500);
                                this.Invoke(new VoidCaller(delegate { tbxSpinExhaust.Text = Main.UserSettings.ExhaustIdle.ToString() + " %"; }));
                            });
                            t2.Start();
                        }
                        // Cleared last, so a new centering can be started once the run has ended.
                        CenteringActive = false;
                    });
                    t.Start();
                    return;
                case ProcessButtonStatus.Abort:
                    Main.StatusText_Extra = "Idle";
                    lblIterations1.Text = "Run:";
                    // The worker waiting on IterationEvent continues only once
                    // ProcessCompleteMethod sets it, and the worker, not this click, then moves
                    // the button to Finish.
                    Process.AbortProcess();
                    HideLiveUpdateButton();
                    UnlockProcessButton();
                    return;
                case ProcessButtonStatus.Finish:
                    Main.StatusText_Extra = "Idle";
                    Main.Hardware.AlertBeepOff();
                    HideLiveUpdateButton();
                    // Back to the start state: Process when the centering speed is zero, Center
                    // otherwise.
                    if(Main.UserSettings.CenteringSpeed == 0)
                        SetProcessButtonState(ProcessButtonStatus.Process);
                    else
                        SetProcessButtonState(ProcessButtonStatus.Center);
                    UnlockProcessButton();
                    return;
            }
        }

        private void SpinProcessControl_Load(object sender, EventArgs e)
        {
            // Initial redraw, then the sensor thread starts; its loop flag is not cleared anywhere
            // in this class, so TerminateThreads is what ends it.
            UpdateProcessInfo();
            HideLiveUpdateButton();
            UpdateSensorThread = new Thread(UpdateSensorThreadMethod);
            UpdateSensorThread.Start();
        }

        private void btnCenter_Click(object sender, EventArgs e)
        {
            // Runs timed centering again on demand; ignored while any centering is active.
            if (!CenteringActive) CenterForCenteringTime();
        }

        

        private void btn_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
        }

        private void btnEditRecipe_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentPath is null until a recipe has been loaded; otherwise the path and the
                // name shown in the label go to the recipe editor before switching to its screen.
                if (CurrentPath != null)
                {
                    Main.SpinRecipeEdit.LoadRecipe(CurrentPath, lblRecipeName.Text);
                    Main.SetScreen(MainForm.Screen.SpinRecipe);
                }
                else Main.ShowMessage("Please select a recipe", "Error");
            }
            catch { Main.ShowMessage("The recipe could not be loaded", "ERROR"); }
        }

        private void btnVacOnOff_Click(object sender, EventArgs e)
        {
            // Toggles from the current hardware state; the button text follows on the next IO
            // event through UpdateIO.
            if (Main.Hardware.IsChuckVacOn() == true)
            {               
                Main.Hardware.ChuckVacOff();
                
            }                
            else               
            {
                Main.Hardware.ChuckVacOn();
                
            }
        }

        // This updates the text boxes with all of the progress info (timer, step time remaining, etc.)
        private void UpdateStatusMethod()
        {
            if (this.InvokeRequired)
            {
                VoidCaller caller = new VoidCaller(UpdateStatusMethod);
                this.Invoke(caller);
                return;
            }
            // Copies the process status into the step, time and exhaust boxes and into the main
            // status text.
            tbxSpinTime.Text = Convert.ToString(Process.Status.StepTime);
            tbxSpinStep.Text = Convert.ToString(Process.Status.CurrentStep);
            tbxSpinExhaust.Text = Convert.ToString(Process.Status.Exhaust) + " %";
            Main.StatusText_Extra = Process.Status.MainFormText;
        }

        // This method sets IterationEvent so the process will continue after it has completed.
        // This allows several processes to run automatically.
        private void ProcessCompleteMethod()
        {
            if (this.InvokeRequired)
            {
                VoidCaller caller = new VoidCaller(ProcessCompleteMethod);
                this.Invoke(caller);
                return;
            }
            // Set on the UI thread; this releases the run worker blocked in
            // IterationEvent.WaitOne.
            IterationEvent.Set();
        }

        public void ShowMessage(string message, string caption)
        {
            Main.ShowMessage(message, caption);
        }

        private void CenterUntilProcessStart()
        {
            // Both flags are set before the thread starts, so code that checks them right after
            // this call already sees centering as active.
            CenteringActive = true;
            DoCentering = true;
            int i;
            CalroLioHardware hardware = Main.Hardware;
            CenteringThread = new Thread(delegate()
            {
                if (Main.UserSettings.EnableVacuumSpinChuck)
                {
                    // Vacuum is turned on and the substrate sensor polled every 100 ms for up to
                    // ten polls, about one second; if the substrate is still missing, centering is
                    // abandoned and the button returns to Center.
                    hardware.ChuckVacOn();
                    for (i = 0; i < 10; i++)
                    {
                        Thread.Sleep(100);
                        if (hardware.WaferOnChuck == true)
                        {
                            break;
                        }
                    }
                    if (hardware.WaferOnChuck == false)
                    {
                        Main.ShowMessage("Wafer Not Present", "ERROR");
                        SetProcessButtonState(ProcessButtonStatus.Center);
                        CenteringActive = false;
                        return;
                    }
                }
                // The lid is checked every 100 ms: the chuck spins at centering speed while it is
                // closed and stops while it is open, until DoCentering is cleared.
                while (DoCentering)
                {
                    if (hardware.LidClosed)
                    {
                        hardware.StartSpin(Main.UserSettings.CenteringSpeed, CalroLioHardware.CENTERING_ACCEL);
                    }
                    else
                    {
                        hardware.StopSpin();
                    }
                    Thread.Sleep(100);
                }
                // The spin is stopped before CenteringActive is cleared, so a run worker waiting
                // on the flag starts only after the stop command.
                hardware.StopSpin();
                CenteringActive = false;
            });
            CenteringThread.Start();
        }

        private void CenterForCenteringTime()
        {
            // Unlike open-ended centering, DoCentering is not set or read here; only the timer
            // ends this spin, and the lid is not checked.
            CenteringActive = true;
            int i;
            int sleeptime;
            CalroLioHardware hardware = Main.Hardware;
            CenteringThread = new Thread(delegate()
            {
                if (Main.UserSettings.EnableVacuumSpinChuck)
                {
                    hardware.ChuckVacOn();
                    for (i = 0; i < 10; i++)
                    {
                        Thread.Sleep(100);
                        if (hardware.WaferOnChuck == true)
                        {
                            break;
                        }
                    }
                    if (hardware.WaferOnChuck == false)
                    {
                        Main.ShowMessage("Wafer Not Present", "ERROR");
                        SetProcessButtonState(ProcessButtonStatus.Center);
                        CenteringActive = false;
                        return;
                    }
                }
                hardware.StartSpin(Main.UserSettings.CenteringSpeed, CalroLioHardware.CENTERING_ACCEL);
                // Worked example: CenteringTime 5 gives 5000 ms; the loop sleeps while more than
                // 100 ms remain, 49 times, so the spin stops after about 4.9 s. A time of 0 or
                // less gives no sleep at all.
                sleeptime = Main.UserSettings.CenteringTime*1000;
                while (sleeptime > 100)
                {
                    Thread.Sleep(100);
                    sleeptime -= 100;
                }
                hardware.StopSpin();
                CenteringActive = false;
            });
            CenteringThread.Start();
        }

        private void SetProcessButtonState(ProcessButtonStatus status)
        {
            if (this.InvokeRequired)
            {
                SetProcessButtonCaller caller = new SetProcessButtonCaller(SetProcessButtonState);
                this.Invoke(caller, new object[] { status });
                return;
            }
            // The stored state decides what btnSpin_Click does next; the switch below only updates
            // the button's look.
            ButtonStatus = status;
            switch (status)
            {
                case ProcessButtonStatus.Center:
                    btnCenter.Visible = false;
                    btnSpin.Text = "Start Centering";
                    btnSpin.BackColor = Color.FromArgb(100, 255, 189);
                    break;
                case ProcessButtonStatus.Process:
                    // btnCenter is shown only for timed centering and is not hidden here
                    // otherwise; the other three states hide it.
                    if (Main.UserSettings.CenteringTime != 0)
                        btnCenter.Visible = true;
                    btnSpin.Text = "Start Process";
                    btnSpin.BackColor = Color.FromArgb(100, 255, 189);
                    break;
                case ProcessButtonStatus.Abort:
                    btnCenter.Visible = false;
                    btnSpin.Text = "Abort";
                    btnSpin.BackColor = Color.Red;
                    break;
                case ProcessButtonStatus.Finish:
                    btnCenter.Visible = false;
                    // Finish also resets the iteration prefix to "Run:".
                    lblIterations1.Text = "Run:";
                    btnSpin.Text = "OK";
                    btnSpin.BackColor = Color.FromArgb(100, 255, 189);
                    break;
                default:
                    break;
            }
        }

        private void HideVacButton()
        {
            // No Invoke guard, so this must run on the UI thread, as it does from btnSpin_Click.
            btnVacOnOff.Visible = false;
            lblVacOnOff.Visible = false;
        }

        private void ShowVacButton()
        {
            // Marshals because the run worker and the centering checks can call it.
            if (this.InvokeRequired)
            {
                VoidCaller caller = new VoidCaller(ShowVacButton);
                this.Invoke(caller);
                return;
            }
            btnVacOnOff.Visible = true;
            lblVacOnOff.Visible = true;
        }

        private void FillOutEmptySensors(ref SpinProcessParameters param)
        {
            int i;
            // Sized to the dispense count and filled from the comma list in user settings:
            // "SensorN" for N from 1 to 10 stores N, and any other text or a missing entry leaves
            // 0. "Sensor2,None" with three dispenses gives [2,0,0]; entries are matched exactly,
            // so " Sensor2" also gives 0.
            param.EmptySensors = new int[param.NumberOfDispenses];
            String[] temp = Main.UserSettings.DispenseEmpty.Split(',');
            for (i = 0; i < param.NumberOfDispenses; i++)
            {
                switch (i < temp.Length ? temp[i] : "None")
                {
                    case "Sensor1":
                        param.EmptySensors[i] = 1;
                        break;
                    case "Sensor2":
                        param.EmptySensors[i] = 2;
                        break;
                    case "Sensor3":
                        param.EmptySensors[i] = 3;
                        break;
                    case "Sensor4":
                        param.EmptySensors[i] = 4;
                        break;
                    case "Sensor5":
                        param.EmptySensors[i] = 5;
                        break;
                    case "Sensor6":
                        param.EmptySensors[i] = 6;
                        break;
                    case "Sensor7":
                        param.EmptySensors[i] = 7;
                        break;
                    case "Sensor8":
                        param.EmptySensors[i] = 8;
                        break;
                    case "Sensor9":
                        param.EmptySensors[i] = 9;
                        break;
                    case "Sensor10":
                        param.EmptySensors[i] = 10;
                        break;
                    case "None":
                        break;
                    default:
                        break;
                }
            }
        }

        private void UpdateSensorThreadMethod()
        {
            // This thread keeps its own parameter object and sets only the dispense count, read
            // once at start, which FillOutEmptySensors needs.
            SpinProcessParameters param = new SpinProcessParameters();
            param.NumberOfDispenses = XMLSettingsCalroLio.NumDisp;
            // All 16 labels are listed, but only the first NumberOfDispenses are redrawn.
            Label[] labels = new Label[16];
            bool[] labelblink = new bool[16];
            labels[0] = lblDispense1;
            labels[1] = lblDispense2;
            labels[2] = lblDispense3;
            labels[3] = lblDispense4;
            labels[4] = lblDispense5;
            labels[5] = lblDispense6;
            labels[6] = lblDispense7;
            labels[7] = lblDispense8;
            labels[8] = lblDispense9;
            labels[9] = lblDispense10;
            labels[10] = lblDispense11;
            labels[11] = lblDispense12;
            labels[12] = lblDispense13;
            labels[13] = lblDispense14;
            labels[14] = lblDispense15;
            labels[15] = lblDispense16;
            int i;
            for (i = 0; i < labelblink.Length; i++)
            {
                labelblink[i] = false;
            }

            // Once per second the sensor assignments are read again from the settings and the
            // labels are redrawn on the UI thread through Invoke.
            while (UpdateThreadsActive)
            {
                FillOutEmptySensors(ref param);
                this.Invoke(new VoidCaller(delegate
                {
                    for (i = 0; i < param.NumberOfDispenses; i++)
                    {
                        // An empty source turns red on the first pass and then alternates each
                        // second between red and its normal colour, green while IsDispenseOn
                        // reports it on and light gray otherwise; a source that is not empty shows
                        // its normal colour and clears the blink flag.
                        if (Main.Hardware.IsSourceEmpty(param.EmptySensors[i]))
                        {
                            if (labelblink[i])
                            {
                                if (labels[i].BackColor == Color.Red)
                                {

                                    // The zero-based label index is passed as the dispense number.
                                    if (Main.Hardware.IsDispenseOn((ushort)i))
                                        labels[i].BackColor = Color.FromArgb(100, 255, 189);
                                    else
                                        labels[i].BackColor = Color.LightGray;
                                }
                                else
                                    labels[i].BackColor = Color.Red;
                            }
                            else
                            {
                                labelblink[i] = true;
                                labels[i].BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            if (Main.Hardware.IsDispenseOn((ushort)i))
                                labels[i].BackColor = Color.FromArgb(100, 255, 189);
                            else
                                labels[i].BackColor = Color.LightGray;
                            labelblink[i] = false;
                        }
                    }
                }));
                Thread.Sleep(1000);
            }
        }

        public void TerminateThreads()
        {
            // Stops the sensor thread by aborting it and waits for it to end; the centering and
            // run threads are left running.
            if (UpdateSensorThread != null)
            {
                UpdateSensorThread.Abort();
                UpdateSensorThread.Join();
            }
        }

        private void txtIterations_MouseDown(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
            // Opens the on-screen keypad linked to the iteration box, passing 0 and 100; the run
            // worker reads the entered text as the iteration count.
            Main.NumPad.SetLinkAndShow((TextBox)sender, 0, 100, null);
        }

        private void btnLiveUpdate_Click(object sender, EventArgs e)
        {
            // The panel holds Process.UpdateRecipe, so changes made there reach the running
            // process; the recipe is reloaded from CurrentPath each time the panel opens.
            LiveUpdate.Show();
            LiveUpdate.BringToFront();
            LiveUpdate.LoadRecipe(CurrentPath, LoadedRecipeName);

        }

        private void ShowLiveUpdateButton()
        {
            if (this.InvokeRequired)
            {
                VoidCaller caller = new VoidCaller(ShowLiveUpdateButton);
                this.Invoke(caller);
                return;
            }
            // Only with LIVE update enabled: the Next Step button is moved onto btnCenter's spot
            // and raised above it, and btnCenter is hidden in the Abort state set right after this
            // call.
            if (XMLSettingsCalroLio.EnableSpinLIVEUpdate)
            {
                btnLiveUpdate.Visible = true;
                btnNextStep.Location = new Point(467, 328);
                btnNextStep.Visible = true;
                btnNextStep.BringToFront();
            }
        }

        private void HideLiveUpdateButton()
        {
            // No Invoke guard; it is called from Load and from the Abort and Finish clicks, all on
            // the UI thread.
            btnLiveUpdate.Visible = false;
            btnNextStep.Visible = false;
        }

        private void LockProcessButton()
        {
            if (this.InvokeRequired)
            {
                VoidCaller caller = new VoidCaller(LockProcessButton);
                this.Invoke(caller);
                return;
            }
            // While disabled, a second click cannot start btnSpin_Click again before the current
            // one has been handled.
            btnSpin.Enabled = false;
        }

        private void UnlockProcessButton()
        {
            if (this.InvokeRequired)
            {
                VoidCaller caller = new VoidCaller(UnlockProcessButton);
                this.Invoke(caller);
                return;
            }
            // Marshals because the run worker re-enables the button from its own thread.
            btnSpin.Enabled = true;
        }

        private void btnNextStep_Click(object sender, EventArgs e)
        {
            // Asks the running process to move to its next step; the button is shown by
            // ShowLiveUpdateButton at the start of each iteration.
            Process.GoToNextStep();
        }

        
    }
}
