/*
 * Holds the state of a spin process: current step, remaining times, centering flags, and the
 * recipe in use. Each assignment to Status, the constructor's included, calls the main form's
 * BroadcastProcessChange; the other fields change without notice.
 */
namespace NORLANIA
{
    class SpinProcStatus
    {
        private SpinStatus _Status;
        public int CurrentStep;
        public double StepTimeRemaining;
        public int TotalTimeRemaining;
        public bool WaitForCenterComplete;
        public bool ReCenter;
        public bool RunningProcess;
        private readonly MainForm _Main;
        public SpinRecipe Recipe;
        public SpinStatus Status
        {
            get => _Status;
            set
            {
                _Status = value;
                _Main.BroadcastProcessChange();
            }
        }

        public SpinProcStatus(MainForm main)
        {
            // This must come before Status is set, because the setter calls through _Main.
            _Main = main;
            Status = SpinStatus.Unknown;
            CurrentStep = 0;
            StepTimeRemaining = 0.0;
            TotalTimeRemaining = 0;
            WaitForCenterComplete = false;
            ReCenter = false;
            RunningProcess = false;
            Recipe = new SpinRecipe();
        }
    }
}
