using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace NORLANIA
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //check if program is unlocked
            HardDriveLock hddLock = new HardDriveLock();

            //if not, give another chance to unlock
            if (hddLock.IsProgramUnlocked() == false)
            {
                // The lock state is checked again after this attempt, not assumed from it.
                hddLock.AttempttoUnlock();
                //if still locked, exit program
                if (hddLock.IsProgramUnlocked() == false)
                {
                    MessageBox.Show("Code Locked");
                    Application.Exit();
                    // No message loop is running yet, so this return is what keeps the splash form
                    // from starting.
                    return;
                }
            }
            
            Console.WriteLine("Starting Up");
            Application.EnableVisualStyles();
            // Must run before any window is created, or WinForms throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SplashForm());
        }

    }
}
