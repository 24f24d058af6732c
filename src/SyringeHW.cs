using System;
using System.IO.Ports;
using System.IO;
using System.Globalization;
using System.Threading;

namespace NORLANIA
{
    /// <summary>
    /// Drives a syringe pump over a serial port with CR LF terminated text commands. A background
    /// thread polls status every 2 s, and long command sequences run on their own thread so the
    /// caller does not wait. Every command costs at least 600 ms: 100 ms before the read and 500 ms
    /// after.
    /// </summary>
    class SyringeHW 
    {
        private SerialPort SyringePort = null;
        private Logger myLog;
        private SyringeDiameter Diameter;
        /// <summary>
        /// Resent at the start of every SendRecipe. It keeps this value, which matches the size50cc
        /// entry, until a SetSyringeDiameter call replaces it.
        /// </summary>
        private string DiameterCommand = "DIA32.6\r\n";
        private SyringeRecipe Recipe;
        private PumpStatus Stat;
        /// <summary>
        /// PortMutex guards one write/read exchange. ProgrammingMutex keeps a whole program
        /// sequence from interleaving with the status thread's DIS query.
        /// </summary>
        private Mutex PortMutex = new Mutex();
        private Mutex ProgrammingMutex = new Mutex();
        private Thread ProgrammingThread = null;
        private Thread StatusThread = null;
        private bool Terminate = false;
        private bool PumpProgramRunning = false;
        private int CompleteCounter = 0;
        /// <summary>
        /// Set before a programming thread starts and cleared when it ends or throws. While it is
        /// true, the status thread skips polling and further program requests return without doing
        /// anything.
        /// </summary>
        private bool Programming = false;

        /// <summary>
        /// The port is expected to be open already. A failed write is swallowed in WriteAndRead,
        /// which then returns an empty reply, so the constructor does not throw for it.
        /// </summary>
        public SyringeHW(SerialPort port)
        {
            Programming = false;
            // Use the given serial port
            SyringePort = port;
            // The directory must exist before the Logger is created on a file inside it.
            if (!Directory.Exists(Globals.HostPath(@"c:\temp\")))
            {
                Directory.CreateDirectory(Globals.HostPath(@"c:\temp\"));
            }
            myLog = new Logger(Globals.HostPath(@"c:\temp\syringelogger.txt"));
            // Set the default communication mode
            this.WriteAndRead("TRGFT\r\n");
            this.WriteAndRead("AL0\r\n");
            this.WriteAndRead("PF0\r\n");
            this.WriteAndRead("BP0\r\n");
            // Runs until Terminate is set. Shutdown waits for it to exit.
            StatusThread = new Thread(new ThreadStart(CheckStatusThreadFunction));
            StatusThread.Start();
            return;
        }

        /// <summary>
        /// The command is sent at once and also kept, so SendRecipe sends it again. An enum value
        /// not listed leaves str empty, and a bare CR LF is sent.
        /// </summary>
        public void SetSyringeDiameter(SyringeDiameter diameter)
        {
            string str = "";
            this.Diameter = diameter;
            switch (diameter)
            {
                case SyringeDiameter.size1cc:
                    str = "DIA4.699";
                    break;
                case SyringeDiameter.size3cc:
                    str = "DIA8.585";
                    break;
                case SyringeDiameter.size5cc:
                    str = "DIA11.99";
                    break;
                case SyringeDiameter.size10cc:
                    str = "DIA14.43";
                    break;
                case SyringeDiameter.size20cc:
                    str = "DIA19.05";
                    break;
                case SyringeDiameter.size30cc:
                    str = "DIA21.59";
                    break;
                case SyringeDiameter.size50cc:
                    str = "DIA32.6";
                    break;
                case SyringeDiameter.size60cc:
                    str = "DIA26.59";
                    break;
            }
            DiameterCommand = str + "\r\n";
            WriteAndRead(DiameterCommand);
            return;
        }
        public void SetSyringeDiameter(double diameter)
        {
            // InvariantCulture keeps '.' as the separator on any locale, e.g. 14.43 gives
            // "DIA14.43".
            DiameterCommand = "DIA" + diameter.ToString(CultureInfo.InvariantCulture) + "\r\n";
            this.WriteAndRead(DiameterCommand);
        }
        public void SetRecipe(SyringeRecipe recipe)
        {
            this.Recipe = recipe;
            // RefillVolume is derived, not given, e.g. dispense 2.0 and suck back 0.5 give a
            // refill of 1.5. A suck back larger than the dispense gives a negative value.
            this.Recipe.RefillVolume = this.Recipe.DispenseVolume - this.Recipe.SuckBackVolume;
            return;
        }
        public void SendRecipe()
        {
            // Returns at once and the programming happens on a worker thread. A request made while
            // another sequence is still being sent is dropped silently. The recipe must be set
            // first through SetRecipe or LoadRecipe.
            if (Programming) return;
            Programming = true;
            // Set here so ProgramRunning reads true before the status thread reports anything.
            // Later polls overwrite it.
            this.PumpProgramRunning = true;

            ProgrammingThread = new Thread(delegate()
                    {
                        ProgrammingMutex.WaitOne();
                        try
                        {
                            // Clear the communication buffer
                            WriteAndRead("\r\n");
                            // The diameter goes out before the program so the volumes are taken
                            // with the currently selected syringe.
                            WriteAndRead(DiameterCommand);
                            WriteAndRead("\r\n");               // Cancel any run or call commands
                            WriteAndRead("PHN1\r\n"); // Go to pnemonic 1
                            WriteAndRead("FUNOUT1\r\n"); // Set output HIGH
                            // Dispense
                            WriteAndRead("PHN2\r\n"); // Go to pnemonic 2
                            WriteAndRead("FUNRAT\r\n"); // Set rate command
                            // Rates are multiplied by 60 before sending, e.g. a DispenseRate of
                            // 0.5 gives "RAT30MM".
                            WriteAndRead("RAT" + Convert.ToString(Recipe.DispenseRate * 60.0, CultureInfo.InvariantCulture) + "MM" + "\r\n"); // Set dispense rate
                            WriteAndRead("VOL" + Recipe.DispenseVolume.ToString(CultureInfo.InvariantCulture) + "\r\n"); // Set dispense volume
                            WriteAndRead("DIRINF\r\n"); // Set infuse direction
                            // Pause
                            WriteAndRead("PHN3\r\n"); // Go to pnemonic 3
                            // The format "#.0#" gives 2.5 as "2.5", 3 as "3.0", 1.234 as "1.23"
                            // and 0.25 as ".25", with no leading zero.
                            WriteAndRead("FUNPAS" + Recipe.PauseTime.ToString("#.0#", CultureInfo.InvariantCulture) + "\r\n"); // Set pause time
                            // Suck back
                            WriteAndRead("PHN4\r\n"); // Go to pnemonic 4
                            WriteAndRead("FUNRAT\r\n"); // Set rate command
                            WriteAndRead("RAT" + Convert.ToString(Recipe.SuckBackRate * 60.0, CultureInfo.InvariantCulture) + "MM" + "\r\n");
                            WriteAndRead("VOL" + Recipe.SuckBackVolume.ToString(CultureInfo.InvariantCulture) + "\r\n"); // Set suck back volume
                            WriteAndRead("DIRWDR\r\n");
                            // Send complete signal
                            WriteAndRead("PHN5\r\n"); // Go to pneumonic 5
                            // The output stays LOW through the refill and the pause in phase 7. It
                            // returns HIGH only at phase 8.
                            WriteAndRead("FUNOUT0\r\n"); // Set output LOW
                            // Refill the syringe
                            WriteAndRead("PHN6\r\n"); // Go to pnemonic 6
                            WriteAndRead("FUNRAT\r\n"); // Set rate command
                            WriteAndRead("RAT" + Convert.ToString(Recipe.RefillRate * 60.0, CultureInfo.InvariantCulture) + "MM" + "\r\n");
                            WriteAndRead("VOL" + Recipe.RefillVolume.ToString(CultureInfo.InvariantCulture) + "\r\n"); // Set refill volume
                            WriteAndRead("DIRWDR\r\n");
                            WriteAndRead("PHN7\r\n"); // Go to pneumonic 7
                            WriteAndRead("FUNPAS10\r\n"); // Set pause time
                            WriteAndRead("PHN8\r\n"); // Go to pneumonic 8
                            WriteAndRead("FUNOUT1\r\n"); // Set output HIGH
                            WriteAndRead("PHN9\r\n"); // Go to pneumonic 9
                            // The program ends with stop at phase 9. It is only stored here;
                            // RunRecipe sends RUN1 to start it.
                            WriteAndRead("FUNSTP\r\n"); // Set stop
                            Programming = false;
                        }
                        catch { Programming = false; }
                        finally { ProgrammingMutex.ReleaseMutex(); }
                    }
                    );
            ProgrammingThread.Start();
            return;
        }
        public void Initialize()
        {
            if (Programming) return;
            Programming = true;
            // Fixed rates and volumes are used; the recipe and the diameter are ignored. The same
            // program is sent twice, and only the second pass ends with RUN1, so the pump starts
            // as soon as loading finishes.
            ProgrammingThread = new Thread(delegate()
            {
                ProgrammingMutex.WaitOne();
                try
                {
                    // Clear the communication buffer
                    WriteAndRead("\r\n");     
                    WriteAndRead("PHN1\r\n"); // Go to pnemonic 1
                    WriteAndRead("FUNOUT0\r\n"); // Set output LOW
                    WriteAndRead("PHN2\r\n"); // Go to pnemonic 2
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n"); // Set rate
                    WriteAndRead("VOL51\r\n"); // Set dispense volume
                    WriteAndRead("DIRINF\r\n"); // Set infuse direction 
                    WriteAndRead("PHN3\r\n"); // Go to pnemonic 3
                    WriteAndRead("FUNPAS1\r\n"); // Set pause time
                    WriteAndRead("PHN4\r\n"); // Go to pnemonic 4
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n");
                    WriteAndRead("VOL45\r\n"); // Set suck back volume
                    WriteAndRead("DIRWDR\r\n");
                    WriteAndRead("PHN5\r\n"); // Go to pneumonic 5
                    WriteAndRead("FUNPAS10\r\n"); // Set pause time
                    WriteAndRead("PHN6\r\n"); // Go to pnemonic 6
                    WriteAndRead("FUNOUT1\r\n"); // Set output HIGH
                    WriteAndRead("PHN7\r\n"); // Go to pneumonic 7
                    WriteAndRead("FUNSTP\r\n"); // Set stop

                    // Second pass, identical to the first apart from the closing RUN1.
                    WriteAndRead("\r\n");
                    WriteAndRead("PHN1\r\n"); // Go to pnemonic 1
                    WriteAndRead("FUNOUT0\r\n"); // Set output LOW
                    WriteAndRead("PHN2\r\n"); // Go to pnemonic 2
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n"); // Set rate
                    WriteAndRead("VOL51\r\n"); // Set dispense volume
                    WriteAndRead("DIRINF\r\n"); // Set infuse direction
                    WriteAndRead("PHN3\r\n"); // Go to pnemonic 3
                    WriteAndRead("FUNPAS1\r\n"); // Set pause time
                    WriteAndRead("PHN4\r\n"); // Go to pnemonic 4
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n");
                    WriteAndRead("VOL45\r\n"); // Set suck back volume
                    WriteAndRead("DIRWDR\r\n");
                    WriteAndRead("PHN5\r\n"); // Go to pneumonic 5
                    WriteAndRead("FUNPAS10\r\n"); // Set pause time
                    WriteAndRead("PHN6\r\n"); // Go to pnemonic 6
                    WriteAndRead("FUNOUT1\r\n"); // Set output HIGH
                    WriteAndRead("PHN7\r\n"); // Go to pneumonic 7
                    WriteAndRead("FUNSTP\r\n"); // Set stop
                    WriteAndRead("RUN1\r\n");
                    Programming = false;
                }
                catch { Programming = false; }
                finally { ProgrammingMutex.ReleaseMutex(); }
            }
                    );
            ProgrammingThread.Start();
        }
        public void PurgeToOutput()
        {
            if (Programming) return;
            Programming = true;
            // Phase 7 jumps back to phase 1, so the pump cycles infuse and withdraw until STP is
            // sent (StopRecipe). The output is HIGH while infusing and LOW while withdrawing.
            ProgrammingThread = new Thread(delegate()
            {
                ProgrammingMutex.WaitOne();
                try
                {
                    // Clear the communication buffer
                    WriteAndRead("\r\n");
                    WriteAndRead("PHN1\r\n"); // Go to pnemonic 1
                    WriteAndRead("FUNOUT1\r\n"); // Set output HIGH
                    WriteAndRead("PHN2\r\n"); // Go to pnemonic 2
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n"); // Set rate
                    WriteAndRead("VOL51\r\n"); // Set dispense volume
                    WriteAndRead("DIRINF\r\n"); // Set infuse direction 
                    WriteAndRead("PHN3\r\n"); // Go to pnemonic 3
                    WriteAndRead("FUNPAS1\r\n"); // Set pause time
                    WriteAndRead("PHN4\r\n"); // Go to pnemonic 4
                    WriteAndRead("FUNOUT0\r\n"); // Set output LOW
                    WriteAndRead("PHN5\r\n"); // Go to pnemonic 5
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n");
                    WriteAndRead("VOL45\r\n"); // Set suck back volume
                    WriteAndRead("DIRWDR\r\n");
                    WriteAndRead("PHN6\r\n"); // Go to pneumonic 6
                    WriteAndRead("FUNPAS1\r\n"); // Set pause time
                    WriteAndRead("PHN7\r\n"); // Go to pnemonic 7
                    WriteAndRead("FUNJMP1\r\n"); // Jump to pnemonic 1
                    WriteAndRead("PHN8\r\n"); // Go to pneumonic 8
                    WriteAndRead("FUNSTP\r\n"); // Set stop

                    WriteAndRead("\r\n");
                    WriteAndRead("PHN1\r\n"); // Go to pnemonic 1
                    WriteAndRead("FUNOUT1\r\n"); // Set output HIGH
                    WriteAndRead("PHN2\r\n"); // Go to pnemonic 2
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n"); // Set rate
                    WriteAndRead("VOL51\r\n"); // Set dispense volume
                    WriteAndRead("DIRINF\r\n"); // Set infuse direction
                    WriteAndRead("PHN3\r\n"); // Go to pnemonic 3
                    WriteAndRead("FUNPAS1\r\n"); // Set pause time
                    WriteAndRead("PHN4\r\n"); // Go to pnemonic 4
                    WriteAndRead("FUNOUT0\r\n"); // Set output LOW
                    WriteAndRead("PHN5\r\n"); // Go to pnemonic 5
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n");
                    WriteAndRead("VOL45\r\n"); // Set suck back volume
                    WriteAndRead("DIRWDR\r\n");
                    WriteAndRead("PHN6\r\n"); // Go to pneumonic 6
                    WriteAndRead("FUNPAS1\r\n"); // Set pause time
                    WriteAndRead("PHN7\r\n"); // Go to pnemonic 7
                    WriteAndRead("FUNJMP1\r\n"); // Jump to pnemonic 1
                    WriteAndRead("PHN8\r\n"); // Go to pneumonic 8
                    WriteAndRead("FUNSTP\r\n"); // Set stop
                    WriteAndRead("RUN1\r\n");
                    Programming = false;
                }
                catch { Programming = false; }
                finally { ProgrammingMutex.ReleaseMutex(); }
            }
                    );
            ProgrammingThread.Start();
        }
        public void PurgeToSource()
        {
            if (Programming) return;
            Programming = true;
            // Same looping program as PurgeToOutput with the output levels swapped: LOW while
            // infusing, HIGH while withdrawing.
            ProgrammingThread = new Thread(delegate()
            {
                ProgrammingMutex.WaitOne();
                try
                {
                    // Clear the communication buffer
                    WriteAndRead("\r\n");
                    WriteAndRead("PHN1\r\n"); // Go to pnemonic 1
                    WriteAndRead("FUNOUT0\r\n"); // Set output LOW
                    WriteAndRead("PHN2\r\n"); // Go to pnemonic 2
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n"); // Set rate
                    WriteAndRead("VOL51\r\n"); // Set dispense volume
                    WriteAndRead("DIRINF\r\n"); // Set infuse direction 
                    WriteAndRead("PHN3\r\n"); // Go to pnemonic 3
                    WriteAndRead("FUNPAS1\r\n"); // Set pause time
                    WriteAndRead("PHN4\r\n"); // Go to pnemonic 4
                    WriteAndRead("FUNOUT1\r\n"); // Set output HIGH
                    WriteAndRead("PHN5\r\n"); // Go to pnemonic 5
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n");
                    WriteAndRead("VOL45\r\n"); // Set suck back volume
                    WriteAndRead("DIRWDR\r\n");
                    WriteAndRead("PHN6\r\n"); // Go to pneumonic 6
                    WriteAndRead("FUNPAS1\r\n"); // Set pause time
                    WriteAndRead("PHN7\r\n"); // Go to pnemonic 7
                    WriteAndRead("FUNJMP1\r\n"); // Jump to pnemonic 1
                    WriteAndRead("PHN8\r\n"); // Go to pneumonic 8
                    WriteAndRead("FUNSTP\r\n"); // Set stop

                    WriteAndRead("\r\n");
                    WriteAndRead("PHN1\r\n"); // Go to pnemonic 1
                    WriteAndRead("FUNOUT0\r\n"); // Set output LOW
                    WriteAndRead("PHN2\r\n"); // Go to pnemonic 2
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n"); // Set rate
                    WriteAndRead("VOL51\r\n"); // Set dispense volume
                    WriteAndRead("DIRINF\r\n"); // Set infuse direction
                    WriteAndRead("PHN3\r\n"); // Go to pnemonic 3
                    WriteAndRead("FUNPAS1\r\n"); // Set pause time
                    WriteAndRead("PHN4\r\n"); // Go to pnemonic 4
                    WriteAndRead("FUNOUT1\r\n"); // Set output HIGH
                    WriteAndRead("PHN5\r\n"); // Go to pnemonic 5
                    WriteAndRead("FUNRAT\r\n"); // Set rate command
                    WriteAndRead("RAT120MM\r\n");
                    WriteAndRead("VOL45\r\n"); // Set suck back volume
                    WriteAndRead("DIRWDR\r\n");
                    WriteAndRead("PHN6\r\n"); // Go to pneumonic 6
                    WriteAndRead("FUNPAS1\r\n"); // Set pause time
                    WriteAndRead("PHN7\r\n"); // Go to pnemonic 7
                    WriteAndRead("FUNJMP1\r\n"); // Jump to pnemonic 1
                    WriteAndRead("PHN8\r\n"); // Go to pneumonic 8
                    WriteAndRead("FUNSTP\r\n"); // Set stop
                    WriteAndRead("RUN1\r\n");
                    Programming = false;
                }
                catch { Programming = false; }
                finally { ProgrammingMutex.ReleaseMutex(); }
            }
                    );
            ProgrammingThread.Start();
        }
        public bool PingPump()
        {
            // Any non-empty reply counts as alive. A failed exchange returns "" and so gives
            // false.
            string inString = WriteAndRead("\r\n");
            if (inString.Length > 0)
                return true;
            else
                return false;
        }
        public void RunRecipe()
        {
            // Run recipe RUN1 
            // Send command to pump
            WriteAndRead("RUN1\r\n");

            return;
        }
        public void StopRecipe()
        {
            // Stop recipe RUN1 
            // Send command to pump
            WriteAndRead("STP\r\n");
        }
        #region Read/Write
        private string WriteAndRead(string str)// This is used to write to the serial port
        {
            string input = "";
            try
            {
                // Communicating is shown from every exchange until the next successful poll sets a
                // direction.
                Stat = PumpStatus.Communicating;
                PortMutex.WaitOne();
                SyringePort.Write(str);
                myLog.WriteLine(str);
                // This 100 ms is the only wait for the reply. ReadExisting returns only what has
                // arrived by then, and any later bytes are picked up by the next read.
                Thread.Sleep(100);
                input = SyringePort.ReadExisting();
                PortMutex.ReleaseMutex();
                myLog.WriteLine(input);
            }
            catch
            {
                PortMutex.ReleaseMutex();
            }
            // The pacing delay comes after the port is released, so other threads can use the port
            // during it. Any exception leaves the return value as "".
            Thread.Sleep(500);
            return input;
        }
        /// <summary>
        /// Same exchange as above. With logCommand false, the command and the reply stay out of the
        /// log.
        /// </summary>
        private string WriteAndRead(string str, bool logCommand)// This is used to write to the serial port
        {
            string input = "";
            try
            {
                Stat = PumpStatus.Communicating;
                PortMutex.WaitOne();
                SyringePort.Write(str);
                if (logCommand) myLog.WriteLine(str);
                Thread.Sleep(100);
                input = SyringePort.ReadExisting();
                PortMutex.ReleaseMutex();
                if (logCommand) myLog.WriteLine(input);
            }
            catch
            {
                PortMutex.ReleaseMutex();
            }
            Thread.Sleep(500);
            return input;
        }
        #endregion
        public void ClearVolume()
        {
            // After the counters are cleared, the next poll reads volumes no higher than the
            // previous ones and reports Idle.
            WriteAndRead("CLDINF\r\n");
            WriteAndRead("CLDWDR\r\n");
        }
        /// <summary>
        /// Each DIS reply is parsed as 5 characters after the last 'I' and 5 after the last 'W'.
        /// For example, "...I1.234W0.500" gives 1.234 and 0.500. The direction comes from
        /// comparison with the previous poll. A short or malformed reply throws, which sets Error
        /// and leaves the previous values in place.
        /// </summary>
        private void CheckStatusThreadFunction()
        {
            string inString;
            int infusePos, withdrawPos;
            string inStr;
            string wdrStr;
            double inputVol, withdrewVol;
            double prevInputVol = 0.0, prevWithdrewVol = 0.0;
            while (!Terminate)
            {
                try
                {
                    if (!Programming)
                    {
                        // Taking this mutex keeps a program sequence from starting in the middle
                        // of the query.
                        ProgrammingMutex.WaitOne();
                        inString = WriteAndRead("DIS\r\n");
                        ProgrammingMutex.ReleaseMutex();
                        infusePos = inString.LastIndexOf('I');
                        withdrawPos = inString.LastIndexOf('W');
                        inStr = inString.Substring(infusePos + 1, 5);
                        wdrStr = inString.Substring(withdrawPos + 1, 5);
                        inputVol = Convert.ToDouble(inStr, CultureInfo.InvariantCulture);
                        withdrewVol = Convert.ToDouble(wdrStr, CultureInfo.InvariantCulture);
                        // Infusing wins when both counters grew since the last poll.
                        if (inputVol > prevInputVol)
                        {
                            Stat = PumpStatus.Infusing;
                        }
                        else if (withdrewVol > prevWithdrewVol)
                        {
                            Stat = PumpStatus.Withdrawing;
                        }
                        else
                        {
                            Stat = PumpStatus.Idle;
                        }
                        // An 'S' or 'P' at index 3 of the reply counts as no program running.
                        if (inString[3] == 'S' || inString[3] == 'P')
                        {
                            PumpProgramRunning = false;
                        }
                        else
                        {
                            PumpProgramRunning = true;
                        }
                        prevInputVol = inputVol;
                        prevWithdrewVol = withdrewVol;
                    }
                }
                catch
                {
                    Stat = PumpStatus.Error;
                }
                // Each loop also spends about 600 ms in WriteAndRead, so the period is about 2.6
                // s. Terminate is checked only between polls.
                Thread.Sleep(2000);
            }
        }
        public void toggleTerminate()
        {
            // Setting it back to false after the status thread has exited does not restart the
            // thread.
            Terminate = !Terminate;
        }
        public string Status
        {
            get
            {
                // Error and any unlisted value both read as "Error".
                switch (Stat)
                {
                    case PumpStatus.Infusing:
                        return "Infusing";
                    case PumpStatus.Idle:
                        return "Idle";
                    case PumpStatus.Withdrawing:
                        return "Withdrawing";
                    case PumpStatus.Communicating:
                        return "Communicating";
                    default:
                        return "Error";
                }
            }
        }
        public bool ProgramRunning
        {
            get
            {
                // True from the start of SendRecipe; otherwise it holds whatever the last status
                // poll reported.
                return PumpProgramRunning;
            }
        }

        /// <summary>
        /// Save the current recipe; for debug
        /// </summary>
        public void SaveRecipe(string fileName)
        {
            // Writes six comma-separated invariant-culture values with a trailing comma, e.g.
            // "1.5,2,3,0.5,0.25,4,". RefillVolume is not written because SetRecipe derives it on
            // load.
            using (StreamWriter stream = new StreamWriter(fileName))
            {
                stream.Write(Recipe.DispenseRate.ToString(CultureInfo.InvariantCulture) + ",");
                stream.Write(Recipe.DispenseVolume.ToString(CultureInfo.InvariantCulture) + ",");
                stream.Write(Recipe.PauseTime.ToString(CultureInfo.InvariantCulture) + ",");
                stream.Write(Recipe.SuckBackRate.ToString(CultureInfo.InvariantCulture) + ",");
                stream.Write(Recipe.SuckBackVolume.ToString(CultureInfo.InvariantCulture) + ",");
                stream.Write(Recipe.RefillRate.ToString(CultureInfo.InvariantCulture) + ",");
                stream.Close();
            }
        }

        /// <summary>
        /// Load recipe; for debug
        /// </summary>
        public bool LoadRecipe(string fileName)
        {
            // Reads the six fields in SaveRecipe order; the empty seventh field after the trailing
            // comma is ignored. A missing field or a bad number returns false and sets Stat to
            // Error.
            string fileString;
            string[] dataStrings;
            SyringeRecipe recipe = new SyringeRecipe();

            try
            {
                StreamReader stream = new StreamReader(fileName);
                // Do the import
                fileString = stream.ReadToEnd();
                stream.Close();
                dataStrings = fileString.Split(',');
                recipe.DispenseRate = Convert.ToDouble(dataStrings[0], CultureInfo.InvariantCulture);
                recipe.DispenseVolume = Convert.ToDouble(dataStrings[1], CultureInfo.InvariantCulture);
                recipe.PauseTime = Convert.ToDouble(dataStrings[2], CultureInfo.InvariantCulture);
                recipe.SuckBackRate = Convert.ToDouble(dataStrings[3], CultureInfo.InvariantCulture);
                recipe.SuckBackVolume = Convert.ToDouble(dataStrings[4], CultureInfo.InvariantCulture);
                recipe.RefillRate = Convert.ToDouble(dataStrings[5], CultureInfo.InvariantCulture);
                this.SetRecipe(recipe);
                return true;
            }
            catch
            {
                Stat = PumpStatus.Error;
                return false;
            }
        }

        public SyringeRecipe GetRecipe()
        {
            return this.Recipe;
        }

        /// <summary>
        /// Blocks for up to one poll period, about 2.6 s, then closes the log. The serial port,
        /// supplied by the caller, is not closed here.
        /// </summary>
        public void Shutdown()
        {
            Terminate = true;
            while (StatusThread.IsAlive) Thread.Sleep(100);
            myLog.Close();
            return;
        }
    }
}
