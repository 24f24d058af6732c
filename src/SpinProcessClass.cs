/*
 * Runs a spin recipe on a worker thread while the UI thread steers it. The setters supply the
 * callbacks, hardware, parameters and arm layout, and they must all be set before RunRecipe. The
 * thread waits for the lid, latches it, checks for a substrate, and then runs each step through
 * RunStep. It then stops the spin, closes every dispense, logs the outcome, closes the log and
 * calls ProcessCompleteMethod. The UI thread acts through the volatile Stop and NextStep flags and
 * through UpdateRecipe. Status and the hardware status are refreshed each 100 ms tick, with
 * UpdateMethod called on the worker thread. The lid latch is released by EndProcess, which the run
 * itself does not call.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace NORLANIA
{
    /// <summary>
    /// Runs a spin recipe on the hardware, step after step, on its own thread
    /// </summary>
    class SpinProcessClass
    {
        private const int TICK = 100;           // ms
        /// <summary>
        /// Ten ticks of 100 ms give the substrate about one second to show on the chuck.
        /// </summary>
        private const int WAFER_WAIT_TICKS = 10;

        private VoidCaller UpdateMethod;
        private VoidCaller ProcessCompleteMethod;
        private MessageCaller Message;
        private DispenseArmConfig Arm;
        private CalroLioHardware Hardware;
        private SpinProcessParameters Parameters;
        private SpinRecipe Recipe;
        private LogFile Log;
        private Thread ProcessThread;
        /// <summary>
        /// Both flags are volatile because the UI thread writes them while the worker's loops read
        /// them.
        /// </summary>
        private volatile bool Stop;
        private volatile bool NextStep;

        public bool AbortOccured;
        public bool ErrorOccured;
        public SpinProcessStatus Status;

        public void SetUpdateMethod(VoidCaller method)
        {
            UpdateMethod = method;
        }

        public void SetMessageCaller(MessageCaller caller)
        {
            Message = caller;
        }

        public void SetProcessCompleteMethod(VoidCaller method)
        {
            ProcessCompleteMethod = method;
        }

        public void SetupDispenseArm(DispenseArmConfig arm)
        {
            Arm = arm;
        }

        public void SetHardware(CalroLioHardware hardware)
        {
            Hardware = hardware;
        }

        public void SetParameters(SpinProcessParameters parameters)
        {
            Parameters = parameters;
        }

        /// <summary>
        /// Starts the recipe on its own thread and returns
        /// </summary>
        public void RunRecipe(SpinRecipe recipe, LogFile log)
        {
            Recipe = recipe;
            Log = log;
            // Flags left over from the previous run are cleared, so its abort or error cannot stop
            // or mark this run.
            Stop = false;
            NextStep = false;
            AbortOccured = false;
            ErrorOccured = false;
            ProcessThread = new Thread(Run) { Name = "Spin Process" };
            ProcessThread.Start();
        }

        /// <summary>
        /// The remaining steps run from this recipe
        /// </summary>
        public void UpdateRecipe(SpinRecipe recipe)
        {
            // The worker reads Recipe again for each step, for the step count and for the time
            // estimate. A new recipe therefore takes effect from the next step index on, while the
            // running step keeps the step it has already fetched.
            Recipe = recipe;
        }

        public void GoToNextStep()
        {
            // RunStep clears this flag once the step's spin has started, so a press made while a
            // step is still being set up is lost.
            NextStep = true;
        }

        public void AbortProcess()
        {
            // AbortOccured is set before Stop so that the final log line can report the abort.
            AbortOccured = true;
            Stop = true;
        }

        /// <summary>
        /// After the last iteration: releases the lid latch and sets the status to Done
        /// </summary>
        public void EndProcess()
        {
            if (Parameters.EnableLidLatch)
                Hardware.LidLatchOff();
            Status.MainFormText = "Done";
            Hardware.SpinProcessStatus.Status = SpinStatus.Done;
        }

        private void Run()
        {
            SpinProcStatus hwStatus = Hardware.SpinProcessStatus;
            hwStatus.Recipe = Recipe;
            hwStatus.RunningProcess = true;
            Log.WriteLine("Recipe " + Recipe.Name + " started");
            SetStatus(SpinStatus.Starting, "Starting...");

            if (!Parameters.EnableLidOpen)
            {
                // This wait ends when the lid closes or the run is stopped. After a stop, the
                // vacuum check and all the steps are skipped.
                while (!Hardware.LidClosed && !Stop)
                {
                    SetStatus(SpinStatus.WaitForLidClosed, "Waiting for Lid Closed...");
                    Thread.Sleep(TICK);
                }
            }
            // The latch is engaged even when the run was stopped while waiting; only EndProcess
            // releases it.
            if (Parameters.EnableLidLatch)
                Hardware.LidLatchOn();
            if (Parameters.UseVacuum && !Stop)
            {
                SetStatus(SpinStatus.WaitForWafer, "Waiting for substrate...");
                Hardware.ChuckVacOn();
                for (int i = 0; i < WAFER_WAIT_TICKS && !Hardware.WaferOnChuck; i++)
                    Thread.Sleep(TICK);
                // Fail sets Stop, so the step loop below does not run at all.
                if (!Hardware.WaferOnChuck)
                    Fail("Substrate not present", "ERROR");
            }

            // NumOfSteps is read on every pass, so a recipe swapped in by UpdateRecipe can
            // lengthen or shorten the run.
            for (int step = 0; step < Recipe.NumOfSteps && !Stop; step++)
                RunStep(step);

            Hardware.StopSpin();
            Hardware.SetNormalSpinDirection();
            // An empty list closes every dispense valve and pulls the dispense arm out.
            SetDispenses(new int[0]);
            // An error outranks an abort in this log line.
            Log.WriteLine("Recipe " + Recipe.Name + (ErrorOccured ? " stopped by an error" : AbortOccured ? " aborted" : " completed"));
            Log.Close();
            hwStatus.RunningProcess = false;
            // The completion callback runs on this worker thread.
            ProcessCompleteMethod();
        }

        private void RunStep(int stepIndex)
        {
            SpinRecipeStep step = (SpinRecipeStep)Recipe.GetRecipeStep(stepIndex);
            Status.CurrentStep = stepIndex + 1;
            Hardware.SpinProcessStatus.CurrentStep = stepIndex + 1;
            // Time is stored in tenths of a second, so 125 is logged as 12.5 s.
            Log.WriteLine("Step " + (stepIndex + 1) + ": " + step.Velocity + " rpm, " + step.Ramp + " rpm/s, " + step.Time / 10.0 + " s, dispense " + string.Join(".", step.Nozzle) + ", exhaust " + step.Exhaust + " %");

            if (Parameters.UseProgrammableExhaust)
            {
                SetStatus(SpinStatus.SettingExhaust, "Setting Exhaust");
                Hardware.SetExhaust((ushort)step.Exhaust);
                Status.Exhaust = step.Exhaust;
            }
            SetStatus(SpinStatus.SettingDispense, "Setting Dispenses");
            SetDispenses(step.Nozzle);
            Hardware.StartSpin((ushort)step.Velocity, (ushort)step.Ramp);
            SetStatus(SpinStatus.RunningStep, "Running Step " + (stepIndex + 1));

            // The spin direction flips every OscilationTime tenths. With an OscilationTime of 20
            // and a Time of 100, it flips at 2, 4, 6 and 8 s, which is four flips, so the step
            // ends in the normal direction.
            bool oscillate = Parameters.EnableOscillation && step.OscilationTime > 0;
            bool opposite = false;
            int nextTurn = step.OscilationTime;
            Stopwatch watch = Stopwatch.StartNew();
            NextStep = false;
            while (!Stop && !NextStep)
            {
                // The elapsed time is counted in tenths of a second, so 2350 ms gives 23.
                int elapsed = (int)(watch.ElapsedMilliseconds / TICK);   // .1 sec
                // Time is checked before the lid or bottle, so a step with Time 0 ends at once.
                if (elapsed >= step.Time)
                    break;
                // The lid check comes before the waste-bottle check. Fail sets Stop, so the loop
                // ends at its next test.
                if (!Parameters.EnableLidOpen && !Hardware.LidClosed)
                    Fail("The lid was opened during the process", "Lid Open!");
                else if (Hardware.WasteBottleFull)
                    Fail("The waste bottle is full", "ERROR");
                if (oscillate && elapsed >= nextTurn)
                {
                    opposite = !opposite;
                    if (opposite)
                        Hardware.SetOppositeSpinDirection();
                    else
                        Hardware.SetNormalSpinDirection();
                    nextTurn += step.OscilationTime;
                }
                ShowTimes(stepIndex, step.Time - elapsed);
                Thread.Sleep(TICK);
            }
            // The normal direction is restored so that the next step, and the end of the run, do
            // not start reversed.
            if (opposite)
                Hardware.SetNormalSpinDirection();
        }

        /// <summary>
        /// Opens the given dispense valves and closes the others; the dispense arm goes in while a dispense on it is open
        /// </summary>
        private void SetDispenses(int[] nozzles)
        {
            // The arm's own dispense number is never switched with the others. Its valve is open
            // when any open dispense is on the arm. For example, with arm number 5 and dispenses 2
            // and 3 on the arm, nozzles {3} turn 5 on and nozzles {1} turn it off. Nozzle numbers
            // above NumberOfDispenses are ignored.
            bool armIn = false;
            for (int disp = 1; disp <= Parameters.NumberOfDispenses; disp++)
            {
                bool open = Array.IndexOf(nozzles, disp) >= 0;
                if (open && Arm.EnableArm && Array.IndexOf(Arm.DispensesOnArm, disp) >= 0)
                    armIn = true;
                if (Arm.EnableArm && disp == Arm.ArmDispenseNumber)
                    continue;
                if (open)
                    Hardware.NozzleOn((ushort)disp);
                else
                    Hardware.NozzleOff((ushort)disp);
            }
            if (Arm.EnableArm)
            {
                if (armIn)
                    Hardware.NozzleOn((ushort)Arm.ArmDispenseNumber);
                else
                    Hardware.NozzleOff((ushort)Arm.ArmDispenseNumber);
            }
        }

        private void ShowTimes(int stepIndex, int stepTenthsLeft)
        {
            int totalTenths = stepTenthsLeft;
            // The remaining total adds the Time of every later step to what is left of this one.
            // For example, 35 tenths left plus later steps of 50 and 20 gives 105 tenths, or 10.5
            // s.
            for (int i = stepIndex + 1; i < Recipe.NumOfSteps; i++)
                totalTenths += Recipe.GetRecipeStep(i).Time;
            Status.StepTime = stepTenthsLeft / 10.0;
            Status.TotalTime = totalTenths / 10.0;
            Status.CurrentSpeed = Hardware.GetVelocity();
            Hardware.SpinProcessStatus.StepTimeRemaining = Status.StepTime;
            // This value is in whole seconds by integer division, so 105 tenths give 10.
            Hardware.SpinProcessStatus.TotalTimeRemaining = totalTenths / 10;
            UpdateMethod();
        }

        private void SetStatus(SpinStatus status, string text)
        {
            Status.MainFormText = text;
            // The hardware status is written only when it changes, while the text and the update
            // callback run on every call.
            if (Hardware.SpinProcessStatus.Status != status)
                Hardware.SpinProcessStatus.Status = status;
            UpdateMethod();
        }

        /// <summary>
        /// Stops the run with a message
        /// </summary>
        private void Fail(string message, string caption)
        {
            // Setting Stop ends the running step's loop and the step loop in Run. The message
            // callback runs on the worker thread.
            ErrorOccured = true;
            Stop = true;
            Hardware.StopSpin();
            SetDispenses(new int[0]);
            Log.WriteLine("Error: " + message);
            Message(message, caption);
        }
    }
}
