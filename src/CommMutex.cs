using System.Threading;

namespace NORLANIA
{
    /// <summary>
    /// Lock taken by the devices that share COM1. Re-entrant for the thread that holds it;
    /// a holder that ended without releasing it (a device thread stopped by a hardware restart)
    /// hands it on to the next thread that waits.
    /// </summary>
    public class CommMutex
    {
        private readonly Mutex PortMutex = new Mutex();

        public bool WaitOne()
        {
            try
            {
                // Waits with no timeout. A repeated call from the holding thread returns at once,
                // and each such call needs its own ReleaseMutex.
                return PortMutex.WaitOne();
            }
            catch (AbandonedMutexException)
            {
                // The abandoned wait still gave this thread ownership, so the caller holds the
                // lock as after a normal wait.
                return true;
            }
        }

        public void ReleaseMutex()
        {
            PortMutex.ReleaseMutex();
        }
    }
}
