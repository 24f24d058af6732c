/*
 * Sends the thermal hardware a lower setpoint at one time of day and the higher one at another. A
 * thread-pool timer runs Check every ten seconds. Check asks whether each stored time of day fell
 * between the previous check and now. Only the time-of-day part of the times passed to the setters
 * is kept.
 */
using System;
using System.Threading;

namespace NORLANIA
{
    /// <summary>
    /// Lowers the hot chuck's setpoint at the off time of day and raises it again at the on time
    /// </summary>
    class PowerSave
    {
        private const int CHECK_PERIOD = 10000;     // ms

        private MainForm Main;
        private double OffTemperature;
        private double OnTemperature;
        private TimeSpan OnTime;
        private TimeSpan OffTime;
        private DateTime LastCheck;
        private Timer CheckTimer;

        public PowerSave(MainForm main)
        {
            Main = main;
        }

        public void SetOffTemperature(double temperature)
        {
            OffTemperature = temperature;
        }

        public void SetOnTemperature(double temperature)
        {
            OnTemperature = temperature;
        }

        public void SetOnTime(DateTime time)
        {
            OnTime = time.TimeOfDay;
        }

        public void SetOffTime(DateTime time)
        {
            OffTime = time.TimeOfDay;
        }

        public void Enable()
        {
            // Starting the window at now means a time that passed while the saver was disabled
            // does not fire on the first tick.
            LastCheck = DateTime.Now;
            // A repeated Enable keeps the existing timer instead of starting a second one.
            if (CheckTimer == null)
                CheckTimer = new Timer(Check, null, CHECK_PERIOD, CHECK_PERIOD);
        }

        public void Disable()
        {
            if (CheckTimer != null)
                CheckTimer.Dispose();
            CheckTimer = null;
        }

        private void Check(object state)
        {
            DateTime now = DateTime.Now;
            SoloTempHW thermal = Main.Hardware.Thermal;
            if (thermal != null)
            {
                // The off setpoint is sent before the on setpoint, so when both times fall in one
                // ten-second window the on setpoint is the one left.
                if (Passed(OffTime, LastCheck, now))
                    thermal.SetSetpoint(OffTemperature);
                if (Passed(OnTime, LastCheck, now))
                    thermal.SetSetpoint(OnTemperature);
            }
            // The window moves on even without thermal hardware, so times missed then are never
            // caught up.
            LastCheck = now;
        }

        /// <summary>
        /// True when the time of day came after from and by to
        /// </summary>
        private static bool Passed(TimeSpan timeOfDay, DateTime from, DateTime to)
        {
            // This moves the time to the next day when it is not after from. With from 23:59:55, a
            // time of 00:00:02 becomes the next day's 00:00:02, which is passed when to is
            // 00:00:05.
            DateTime at = from.Date + timeOfDay;
            if (at <= from)
                at = at.AddDays(1);
            return at <= to;
        }
    }
}
