/*
 * Runs spin recipes through a SpinProcessClass wired to the shared Hardware. It also drives the
 * recipe editor and the run screen in the shared MainForm. Dispense state is sampled as a
 * four-character string of IsDispenseOn for dispenses 0 to 3. Each run is awaited on Done, which
 * the process-complete callback sets. Messages the process raises are collected so that a clean
 * run can assert there were none. xUnit builds a new instance for each test, so Done and Messages
 * start fresh each time while App stays shared.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NORLANIA.Tests
{
    [Collection("App")]
    public class SpinTests
    {
        private readonly App App;
        /// <summary>
        /// Starts unset and is set only by the process-complete callback installed in NewProcess.
        /// Runs wait on it with a 60-second limit.
        /// </summary>
        private readonly ManualResetEvent Done = new ManualResetEvent(false);
        /// <summary>
        /// Filled by the message caller in NewProcess.
        /// </summary>
        private readonly List<string> Messages = new List<string>();

        public SpinTests(App app)
        {
            App = app;
        }

        [Fact]
        public void EditorSavesARecipeThatLoadsBack()
        {
            // Concatenated without a separator, so SpinRecipeFolder must end with one. The old
            // file is deleted first, so the File.Exists wait below sees only this save.
            string path = Globals.SpinRecipeFolder + "EditorTest.csv";
            File.Delete(path);
            SpinRecipeControl editor = App.Main.SpinRecipeEdit;
            SpinStepControl steps = editor.Controls.OfType<SpinStepControl>().Single();
            App.Ui(() =>
            {
                App.Main.SetScreen(MainForm.Screen.SpinRecipe);
                App.Find<Button>(editor, "btnClear").PerformClick();
                // The cells are filled in column order: velocity 500, ramp 1000, time "2.5",
                // nozzles "1, 3", exhaust 40. The first and last cells are given as "" and "0".
                steps.dgvSteps.Rows[0].SetValues("", "500", "1000", "2.5", "1, 3", "40", "0");
                steps.dgvSteps.Rows.Add("", "3000", "2000", "10", "", "100", "0");
            });

            AlphaPadForm pad = App.Main.AlphaPad;
            // Save opens the AlphaPad for the recipe name as a modal dialog, so it is started
            // through Open.
            App.Open(() => App.Find<Button>(editor, "btnSave").PerformClick(), pad);
            App.Ui(() => { pad.tbxResult.Text = "EditorTest"; App.Key(pad, "OK").PerformClick(); });
            App.WaitFor(() => File.Exists(path));

            App.Ui(() => App.Find<Button>(editor, "btnClear").PerformClick());
            SelectorForm selector = null;
            // Load blocks on a modal SelectorForm, so it is started with BeginInvoke, and the
            // visible selector is found through Application.OpenForms.
            App.Main.BeginInvoke(new MethodInvoker(() => App.Find<Button>(editor, "btnLoad").PerformClick()));
            App.WaitFor(() => (selector = App.Ui(() => Application.OpenForms.OfType<SelectorForm>().FirstOrDefault(f => f.Visible))) != null);
            App.Ui(() =>
            {
                // Picks the entry whose text is EditorTest. Single fails if the list holds none or
                // two.
                selector.lbxItems.SelectedItem = selector.lbxItems.Items.Cast<object>().Single(i => i.ToString() == "EditorTest");
                selector.btnSelect.PerformClick();
            });
            App.WaitFor(() => App.Ui(() => App.Find<Label>(editor, "lblRecipeName").Text) == "EditorTest");

            SpinRecipe loaded = App.Ui(() => steps.GetRecipe());
            Assert.Equal(2, loaded.NumOfSteps);
            SpinRecipeStep first = (SpinRecipeStep)loaded.GetRecipeStep(0);
            // The editor's time "2.5" loads back as 25, the same unit as the tenths passed to the
            // Recipe helper. The nozzle text "1, 3" loads back as {1, 3}.
            Assert.Equal(new[] { 500, 1000, 25, 40 }, new[] { first.Velocity, first.Ramp, first.Time, (int)first.Exhaust });
            Assert.Equal(new[] { 1, 3 }, first.Nozzle);
            Assert.Equal(3000, ((SpinRecipeStep)loaded.GetRecipeStep(1)).Velocity);
            File.Delete(path);

            // Once the file is deleted, loading the same path yields a recipe with no steps.
            Assert.Equal(0, SpinRecipeManager.LoadSpinRecipe(path, "EditorTest").NumOfSteps);     // a missing recipe loads empty
        }

        [Fact]
        public void ALoadedRecipeReplacesTheStepsItHeld()
        {
            SpinRecipe spin = Recipe(10, new[] { 1 }, new[] { 2 });
            // The loaded recipe's one step replaces both of the steps held before, rather than
            // being added to them.
            spin.LoadRecipe(Recipe(20, new[] { 3 }));
            Assert.Equal(1, spin.NumOfSteps);
            Assert.Equal(new[] { 3 }, ((SpinRecipeStep)spin.GetRecipeStep(0)).Nozzle);

            ThermalRecipe thermal = new ThermalRecipe();
            thermal.AddStep(new ThermalRecipeStep { Temperature = 100 });
            ThermalRecipe loaded = new ThermalRecipe();
            loaded.AddStep(new ThermalRecipeStep { Temperature = 150 });
            thermal.LoadRecipe(loaded);
            // The thermal recipe likewise ends up with the loaded step's 150 in place of its own
            // 100.
            Assert.Equal(150, ((ThermalRecipeStep)thermal.GetRecipeStep(0)).Temperature);
        }

        [Fact]
        public void ARunOpensEachStepsDispensesInOrder()
        {
            // The lid is closed first, so the run starts its steps without waiting for it.
            App.SetInputs(App.LID_CLOSED_IN);
            App.WaitFor(() => App.Main.Hardware.LidClosed);
            List<string> seen = new List<string>();
            // Records the dispense string on every IOStateChanged. The list is locked because the
            // test thread reads it later.
            System.EventHandler record = delegate { lock (seen) seen.Add(Dispenses()); };
            App.Main.IOStateChanged += record;
            SpinProcessClass process = NewProcess();
            // Three steps, each with time 2, using nozzles {1}, {2} and {3, 4}. Nozzle n is
            // expected at character n-1, so the third step should show "0011".
            process.RunRecipe(Recipe(2, new[] { 1 }, new[] { 2 }, new[] { 3, 4 }), App.Main.SpinLogFileHandler.CreateLogFile("RunTest", false));
            Assert.True(Done.WaitOne(60000));
            App.Main.IOStateChanged -= record;

            List<string> states;
            // Keeps a state only when it differs from the one before it. For example, 0000 1000
            // 1000 0100 becomes 0000 1000 0100.
            lock (seen) states = seen.Where((s, i) => i == 0 || s != seen[i - 1]).ToList();
            int step1 = states.IndexOf("1000"), step2 = states.IndexOf("0100"), step3 = states.IndexOf("0011");
            // The three step states must appear in order, and the message prints the whole
            // sequence if they do not.
            Assert.True(step1 >= 0 && step1 < step2 && step2 < step3, string.Join(" ", states));
            Assert.Equal("0000", states.Last());
            // Output places 3 to 6 of the board line must all be off after the run.
            Assert.Equal("0000", App.Outputs().Substring(3, 4));
            Assert.False(process.AbortOccured || process.ErrorOccured);
            // After three steps, the status reports step 3.
            Assert.Equal(3, process.Status.CurrentStep);
            Assert.Empty(Messages);
        }

        [Fact]
        public void AbortStopsTheSpinAndTheValves()
        {
            App.SetInputs(App.LID_CLOSED_IN);
            App.WaitFor(() => App.Main.Hardware.LidClosed);
            SpinProcessClass process = NewProcess();
            // A time of 6000 keeps the single step running long enough to abort it partway
            // through.
            process.RunRecipe(Recipe(6000, new[] { 2 }), App.Main.SpinLogFileHandler.CreateLogFile("AbortTest", false));
            // Aborts only once nozzle 2's dispense is open and the step is running, so the abort
            // hits a live step.
            App.WaitFor(() => Dispenses() == "0100" && App.Main.Hardware.SpinProcessStatus.Status == SpinStatus.RunningStep);

            process.AbortProcess();
            Assert.True(Done.WaitOne(60000));
            Assert.True(process.AbortOccured);
            Assert.False(process.ErrorOccured);
            // The abort must close the open dispense, and it must raise no message.
            Assert.Equal("0000", Dispenses());
            Assert.Empty(Messages);
        }

        [Fact]
        public void TheRunWaitsForTheLidAndStopsWhenItOpens()
        {
            // With no places given, every input reads inactive, so the lid reads open.
            App.SetInputs();
            App.WaitFor(() => !App.Main.Hardware.LidClosed);
            SpinProcessClass process = NewProcess();
            process.RunRecipe(Recipe(6000, new[] { 1 }), App.Main.SpinLogFileHandler.CreateLogFile("LidTest", false));
            // The run waits for the lid without opening any dispense.
            App.WaitFor(() => App.Main.Hardware.SpinProcessStatus.Status == SpinStatus.WaitForLidClosed);
            Assert.Equal("0000", Dispenses());

            App.SetInputs(App.LID_CLOSED_IN);
            // Closing the lid lets the step start and open dispense 0 for nozzle 1.
            App.WaitFor(() => App.Main.Hardware.SpinProcessStatus.Status == SpinStatus.RunningStep && Dispenses() == "1000");

            // Opening the lid partway through the step must end the run as an error, with a
            // message about the lid and every dispense closed.
            App.SetInputs();
            Assert.True(Done.WaitOne(60000));
            Assert.True(process.ErrorOccured);
            Assert.Contains(Messages, m => m.Contains("lid"));
            Assert.Equal("0000", Dispenses());
        }

        [Fact]
        public void TheRunScreenTakesMoreDispensesThanSavedSensorEntries()
        {
            // Kept so that finally can restore the factory dispense count and broadcast it.
            ushort kept = XMLSettingsCalroLio.NumDisp;
            SpinProcessControl screen = App.Main.SpinProcess;
            try
            {
                // Five dispenses against a saved sensor list that holds four entries.
                XMLSettingsCalroLio.NumDisp = 5;
                App.Main.BroadcastConfigChange(ConfigurationType.FactoryConfig);
                Assert.Equal(4, App.Main.UserSettings.DispenseEmpty.Split(',').Length);
                App.Ui(() => App.Main.SetScreen(MainForm.Screen.SpinProcess));
                Label fifth = App.Find<Label>(screen, "lblDispense5");
                // The fifth dispense label is shown and named, even though the saved sensor list
                // has no fifth entry.
                Assert.True(App.Ui(() => fifth.Visible && fifth.Text == "Disp 5"));

                // Without a loaded recipe, Start asks for one
                App.Ui(() => App.Find<Button>(screen, "btnSpin").PerformClick());
                App.WaitFor(() => App.Ui(() => App.Main.CurrentMessage.Visible && App.Main.CurrentMessage.Text.Contains("Please Load a Recipe")));
            }
            finally
            {
                // Restores the count and rebroadcasts it, so other tests see the original number
                // of dispenses.
                XMLSettingsCalroLio.NumDisp = kept;
                App.Main.BroadcastConfigChange(ConfigurationType.FactoryConfig);
                App.Ui(() => App.Main.CurrentMessage.Visible = false);
            }
        }

        [Fact]
        public void WithoutCenteringTheRunScreenChecksTheWasteBottleAndFreesStartAfterNoRuns()
        {
            SpinProcessControl screen = App.Main.SpinProcess;
            Button start = App.Find<Button>(screen, "btnSpin");
            TextBox iterations = App.Find<TextBox>(screen, "txtIterations"), exhaust = App.Find<TextBox>(screen, "tbxSpinExhaust");
            App.SetInputs(App.LID_CLOSED_IN);
            App.WaitFor(() => App.Main.Hardware.LidClosed);
            App.Ui(() => App.Main.SetScreen(MainForm.Screen.SpinProcess));
            try
            {
                // At the centering speed 0 a process status puts the button at Start Process
                App.Main.Hardware.SpinProcessStatus.Status = SpinStatus.Starting;

                // Waste-full input place 9 is set active alongside the lid.
                App.SetInputs(App.LID_CLOSED_IN, WASTE_FULL_IN);
                App.WaitFor(() => App.Main.Hardware.WasteBottleFull);
                App.Ui(() => start.PerformClick());
                App.WaitFor(() => App.Ui(() => App.Main.CurrentMessage.Visible && App.Main.CurrentMessage.Text.Contains("waste bottle is full")));
                // While the waste bottle is full, Start shows the message and stays enabled.
                Assert.True(App.Ui(() => start.Enabled));
                App.Ui(() => App.Main.CurrentMessage.Visible = false);

                App.SetInputs(App.LID_CLOSED_IN);
                App.WaitFor(() => !App.Main.Hardware.WasteBottleFull);
                // An empty exhaust box and zero iterations start a run that runs nothing.
                App.Ui(() => { exhaust.Text = ""; iterations.Text = "0"; start.PerformClick(); });
                App.WaitFor(() => App.Ui(() => start.Enabled));
                // With ExhaustIdle at 20, for example, the box must read "20 %".
                App.WaitFor(() => App.Ui(() => exhaust.Text) == App.Main.UserSettings.ExhaustIdle + " %");    // the run's end set the idle exhaust
                App.Ui(() => start.PerformClick());     // OK
            }
            finally
            {
                // Puts the iteration count back to 1 and hides any message, so later tests start
                // from the usual run screen.
                App.Ui(() => { iterations.Text = "1"; App.Main.CurrentMessage.Visible = false; });
            }
        }

        /// <summary>
        /// Input place 9 on board 0, active when low.
        /// </summary>
        private const int WASTE_FULL_IN = 9;

        private string Dispenses()
        {
            // Samples only dispenses 0 to 3, whatever the configured count. For example, "0100"
            // means only dispense 1 is on.
            return string.Concat(Enumerable.Range(0, 4).Select(i => App.Main.Hardware.IsDispenseOn((ushort)i) ? "1" : "0"));
        }

        /// <summary>
        /// Builds one step per nozzle array. Every step uses velocity 100, ramp 100 and exhaust 50,
        /// with time set to the given tenths.
        /// </summary>
        private static SpinRecipe Recipe(int tenths, params int[][] nozzles)
        {
            SpinRecipe recipe = new SpinRecipe { Name = "Test" };
            foreach (int[] nozzle in nozzles)
                recipe.AddStep(new SpinRecipeStep { Velocity = 100, Ramp = 100, Time = tenths, Exhaust = 50, Nozzle = nozzle });
            return recipe;
        }

        /// <summary>
        /// A spin process set up as the run screen sets it up, with the default settings
        /// </summary>
        private SpinProcessClass NewProcess()
        {
            SpinProcessClass process = new SpinProcessClass();
            process.SetUpdateMethod(delegate { });
            // Each message is added under a lock on Messages. Any message at all fails the tests
            // that expect a clean run.
            process.SetMessageCaller((message, caption) => { lock (Messages) Messages.Add(message); });
            // Completion sets Done, and the run tests wait on that.
            process.SetProcessCompleteMethod(() => Done.Set());
            // No dispenses are placed on the arm.
            process.SetupDispenseArm(new DispenseArmConfig { DispensesOnArm = new int[0] });
            process.SetHardware(App.Main.Hardware);
            // Every entry of EmptySensors is 0, and the array holds one entry per configured
            // dispense.
            process.SetParameters(new SpinProcessParameters
            {
                NumberOfDispenses = XMLSettingsCalroLio.NumDisp,
                UseProgrammableExhaust = XMLSettingsCalroLio.EnableExhaust,
                UseVacuum = App.Main.UserSettings.EnableVacuumSpinChuck,
                EnableLidOpen = App.Main.UserSettings.EnableLidOpen,
                EmptySensors = new int[XMLSettingsCalroLio.NumDisp]
            });
            return process;
        }
    }
}
