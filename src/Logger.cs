using System;
using System.IO;

namespace NORLANIA
{
    class Logger
    {
        StreamWriter log;
        int Counter = 0;

        /// <summary>
        /// Custom logger for CalroLio software, allows writing logs quasi-asynchronously
        /// </summary>
        /// <param name="fileName">the path and file and file extensionn for the log file</param>
        public Logger(string fileName)
        {
            // Append mode. The file stays open until Close.
            log = new StreamWriter(fileName, true);
        }

        /// <summary>
        /// Write a line to the file
        /// </summary>
        /// <param name="line">The text you want to log</param>
        public void WriteLine(string line)
        {
            string time = "" + System.DateTime.Now.Year + " ";
            int hour;
            time += System.DateTime.Now.Month + "/" + System.DateTime.Now.Day + " ";
            hour = System.DateTime.Now.Hour;
            // Writes year, month/day and h:mm:ss with AM/PM. Month, day and hour are not padded.
            // On the 12-hour clock, hour 0 gives 12 AM, 12 gives 12 PM and 13 gives 1 PM.
            time += ((hour + 11) % 12 + 1) + ":" + System.DateTime.Now.Minute.ToString("0#") + ":" + System.DateTime.Now.Second.ToString("0#") + (hour >= 12 ? " PM " : " AM ");
            line = time + line;
            log.WriteLine(line);
            Counter++;
            // Flushes every fifth line, so up to four lines wait in the buffer until the next
            // flush or Close.
            if (Counter % 5 == 0)
                log.Flush();
        }

        public void Close()
        {
            log.Flush();
            log.Close();
        }
    }
}
