/*
 * Drives the hardware of a wafer spin station: a serial servo, thermal controller, exhaust and
 * electronic lift pins, plus a main and an auxiliary USB I/O board whose bits switch valves,
 * dispensers, the buzzer and the servo enable line. The constructor calls InitHardware, which
 * builds and opens the serial ports chosen by the XML settings, creates each enabled device on its
 * port, sets starting output states and starts the Monitor and Beeper threads. Monitor polls the
 * main board's inputs into Inputs, and the input-based properties read that array as active-low
 * signals. Output changes go through the IOSetBit/IOClearBit wrappers, which mirror each bit into
 * Outputs or Outputs_Aux and broadcast the change to the main form. Beeper turns the _ButtonBeep
 * and _AlertBeep flags, set from other threads, into buzzer pulses, and CloseHardware sets
 * Terminate to end both loops.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO.Ports;

namespace NORLANIA
{
    /// <summary>
    /// Shared between callers and the Monitor and Beeper threads, which read and write the same
    /// output arrays, input snapshot and beep flags.
    /// </summary>
    class CalroLioHardware
    {
        #region Constants

        // Out
        const int BUZZER_OUT = 0;
        /// <summary>
        /// Each output constant is a bit number on the main I/O board and also the index of its
        /// mirror in Outputs, so the two stay in step only through the wrappers.
        /// </summary>
        const int LIFT_PINS_OUT = 1;
        /// <summary>
        /// Inverted: setting this bit is ChuckVacOff and clearing it is ChuckVacOn, which is why
        /// IsChuckVacOn negates the output.
        /// </summary>
        const int CHUCK_VAC_OUT = 2;
        const int DISP1_OUT = 3;
        const int DISP2_OUT = 4;
        const int DISP3_OUT = 5;
        const int DISP4_OUT = 6;
        /// <summary>
        /// Raised only after the servo accepts a speed and acceleration; clearing it is the whole
        /// of StopSpin.
        /// </summary>
        const int SERVO_ENABLE_OUT = 7;
        const int BAKE_N2_OUT = 8;
        const int BAKE_VAC_OUT = 9;
        /// <summary>
        /// Also inverted: LidLatchOn clears this bit and LidLatchOff sets it.
        /// </summary>
        const int LATCH_300 = 10;
        /// <summary>
        /// The two direction bits are driven as a pair, one set and one cleared, by
        /// SetNormalSpinDirection and SetOppositeSpinDirection.
        /// </summary>
        const int ST2_CCW_OUT = 11;
        const int ST1_CW_OUT = 12;

        /// <summary>
        /// Dispensers 5 to 7 still sit on the main board; dispenser 8 and above move to the
        /// auxiliary board.
        /// </summary>
        const int DISP5_OUT = 13;
        const int DISP6_OUT = 14;
        const int DISP7_OUT = 15;


        // In
        const int CHUCK_VAC_IN = 0;
        /// <summary>
        /// Input constants index Inputs as read from the main board; the properties and source
        /// checks treat a false bit as the asserted state.
        /// </summary>
        const int START_STOP_IN = 1;
        const int LID_CLOSED_IN = 2;
        const int LID_LATCHED_IN = 3;
        const int PINS_UP_IN = 5;
        const int PINS_DOWN_IN = 6;
        const int ZERO_SPEED_IN = 7;
        const int WASTE_FULL_IN = 9;
        const int SOURCE1_EMPTY = 10;
        const int SOURCE2_EMPTY = 11;
        const int SOURCE3_EMPTY = 12;
        const int SOURCE4_EMPTY = 13;
        const int SOURCE5_EMPTY = 14;
        const int SOURCE6_EMPTY = 15;
        /// <summary>
        /// The seventh source sensor sits on input 8, out of sequence with sources 1 to 6 on inputs
        /// 10 to 15.
        /// </summary>
        const int SOURCE7_EMPTY = 8;

        // IO AUX
        const int DISP8_OUT = 0;
        /// <summary>
        /// Aux constants are bit numbers on IO_Aux and indexes into Outputs_Aux, restarting at 0
        /// for dispenser 8, so they belong with the _Aux wrappers only; with IOSetBit, DISP8_OUT
        /// would hit the buzzer bit.
        /// </summary>
        const int DISP9_OUT = 1;
        const int DISP10_OUT = 2;
        const int DISP11_OUT = 3;
        const int DISP12_OUT = 4;
        const int DISP13_OUT = 5;
        const int DISP14_OUT = 6;
        const int DISP15_OUT = 7;
        const int DISP16_OUT = 8;


        /// <summary>
        /// Read timeout in milliseconds given to every serial port created in InitHardware.
        /// </summary>
        const int SERIAL_READTIMEOUT = 500;

        /// <summary>
        /// Sent to the servo as the centering acceleration without the pulley conversion that
        /// GetRealSpeed applies to normal accelerations.
        /// </summary>
        internal const ushort CENTERING_ACCEL = 1000;

        #endregion

        #region Members

        /// <summary>
        /// Each device object is created only when its XML enable flag is set and stays null
        /// otherwise.
        /// </summary>
        internal ServoHW Servo;
        internal SoloTempHW Thermal;
        internal PrgExhaustHW Exhaust;
        internal eLiftPinHW LiftPins;

        /// <summary>
        /// Filled in the same order as PortMutexes so one index selects a port and its mutex; the
        /// *PortIndex fields hold those indexes.
        /// </summary>
        private List<SerialPort> Ports;
        private List<Mutex> PortMutexes;

        /// <summary>
        /// Main and auxiliary USB I/O boards taken from the main form; every digital output and the
        /// polled inputs go through them.
        /// </summary>
        private USB_IO_Form IO;
        private USB_IO_Form IO_Aux;

        MainForm Main;

        /// <summary>
        /// Both threads loop until Terminate becomes true; it is volatile because it is written on
        /// the caller's thread and read inside those loops.
        /// </summary>
        Thread MonitorThread;
        Thread BeeperThread;
        Thread SpinProcessThread;

        volatile bool Terminate;

        /// <summary>
        /// Beep request flags written by the public beep methods and read by the Beeper thread,
        /// which clears _ButtonBeep itself once its pulse ends.
        /// </summary>
        bool _AlertBeep;
        bool _ButtonBeep;
        /// <summary>
        /// Last spindle speed passed through GetRealSpeed, before pulley conversion; GetVelocity
        /// snaps nearby readings back to this value.
        /// </summary>
        ushort _DesiredVelocity;

        SpinProcStatus _SpinProcessStatus;

        bool _AbortingProcess;

        /// <summary>
        /// Handed to the thermal, exhaust and lift pin devices in place of the per-port mutexes,
        /// which only the servo receives.
        /// </summary>
        public CommMutex SerialMutex;

        internal SpinProcStatus SpinProcessStatus
        {
            get { return _SpinProcessStatus; }
            // Assignments are ignored; the status object is created once in the constructor and
            // changed only through its own members.
            set
            {
                // Do Nothing
            }
        }

        internal bool AlertBeep
        {
            get { return _AlertBeep; }
            // The setter discards its value, so alerts are started and stopped only through
            // AlertBeepOn and AlertBeepOff.
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Latest 16-bit snapshot of the main board inputs, replaced as a whole array by Monitor
        /// rather than updated in place.
        /// </summary>
        bool[] _Inputs = new bool[16];
        internal bool[] Inputs
        {
            get { return _Inputs; }
            set
            {
                // Compared before assigning so the main form is notified only when some bit really
                // differs, not on every poll.
                bool changed = CheckForChange(_Inputs, value);
                _Inputs = value;

                if (changed)
                    Main.BroadcastIOStateChange();
            }
        }

        /// <summary>
        /// Software mirrors of what was last written through the IO wrappers; this class never
        /// reads output state back from the boards.
        /// </summary>
        internal bool[] Outputs = new bool[16];
        internal bool[] Outputs_Aux = new bool[16];

        // Property Accessors
        internal bool WaferOnChuck
        {
            // Active low: a false vacuum-sense input means a wafer is on the chuck.
            get { return !Inputs[CHUCK_VAC_IN]; }
            set
            {
                // Do nothing
            }
        }
        /// <summary>
        /// Like the one above, these accessor setters throw their value away; the state comes only
        /// from the polled inputs.
        /// </summary>
        internal bool LidClosed
        {
            get { return !Inputs[LID_CLOSED_IN]; }
            set
            {
                // Do nothing
            }
        }
        internal bool WasteBottleFull
        {
            get { return !Inputs[WASTE_FULL_IN]; }
            set
            {
                // Do Nothing
            }
        }

        internal bool ServoAtZeroSpeed
        {
            // Reports the servo drive's zero-speed signal, again read as active low.
            get { return !Inputs[ZERO_SPEED_IN]; }
            set
            {
                // Do Nothing
            }
        }

        /// <summary>
        /// Indexes into Ports per device; thermal, exhaust and lift pins all point at the same COM1
        /// entry when more than one of them is enabled.
        /// </summary>
        int _SpinPortIndex;
        int _ThermalPortIndex;
        int _ExhaustPortIndex;
        int _PinsPortIndex;

        /// <summary>
        /// Alert pattern read by Beeper on every tick: duty cycle as a percentage of the cycle,
        /// cycle time in milliseconds, and beeps per on-window.
        /// </summary>
        protected ushort _currentBeepCount;
        protected ushort _currentBeepCycleTime;
        protected ushort _currentBeepDutyCycle;

        /// <summary>
        /// Collects port and device errors instead of throwing; InitHardware passes this same queue
        /// to every device it creates.
        /// </summary>
        Queue<string> _Messages;

        #endregion

        /// <summary>
        /// Hardware manager for CalroLio products & communication with electronic pieces
        /// </summary>
        public CalroLioHardware(MainForm main)
        {
            Terminate = false;
            _AbortingProcess = false;

            // The board references are taken before InitHardware runs because setup already drives
            // outputs, for example through StopSpin and SetNormalSpinDirection.
            Main = main;
            IO = Main.IOForm;
            IO_Aux = Main.IO_Aux;

            try
            {
                SerialMutex = new CommMutex();
                // Any exception from setup is caught below and shown as a dialog, so construction
                // completes even when hardware fails, possibly before the monitor threads were
                // started.
                InitHardware();
            }
            catch(NullReferenceException ex)
            {
                // The null-reference case also dumps the exception details to the console before
                // showing the same dialog as other failures.
                Console.WriteLine(ex.StackTrace);
                Console.WriteLine(ex.Source);
                Console.WriteLine(ex.Data);
                Console.WriteLine(ex.InnerException);
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.TargetSite);
                main.ShowMessage("Failed starting Hardware, please check config", "Error");
            }
            catch
            {
                main.ShowMessage("Failed starting Hardware, please check config", "Error");
            }

            // Created after the try block so the spin status exists even when hardware setup
            // failed.
            _SpinProcessStatus = new SpinProcStatus(main);
            _SpinProcessStatus.Status = SpinStatus.Idle;
        }

        /// <summary>
        /// Checks to see if there are any items in the old array that changed compared to the new
        /// </summary>
        /// <param name="oldValue">The old bool array</param>
        /// <param name="newValue">The new bool array</param>
        /// <returns>true if there's a change, false if no change detected</returns>
        private static bool CheckForChange(bool[] oldValue, bool[] newValue)
        {
            // Arrays of different lengths count as a change without comparing any elements.
            if(oldValue.Length != newValue.Length)
                return true;

            for (int i = 0; i < oldValue.Length; i++)
            {
                // Returns at the first differing bit: old {true, false} against new {true, true}
                // returns true at index 1.
                if (oldValue[i] != newValue[i]) return true;
            }
            return false;
        }

        /// <summary>
        /// Converts a parity string to a System.IO.Ports.Parity object
        /// </summary>
        /// <param name="parity"></param>
        /// <returns>System.IO.Ports.Parity object that corresponds to the string passed in</returns>
        public Parity GetParity(string parity)
        {
            // Matching is exact and case-sensitive; any other text, including "None" or "odd",
            // yields Parity.None.
            switch (parity)
            {
                case "Odd":
                    return Parity.Odd;
                case "Even":
                    return Parity.Even;
                case "Mark":
                    return Parity.Mark;
                case "Space":
                    return Parity.Space;
                default:
                    return Parity.None;
            }
        }

        /// <summary>
        /// Initializes all of the hardware based off the settings the user set in the XML file
        /// </summary>
        public void InitHardware()
        {
            // Starting with _ButtonBeep true makes the Beeper thread give one short beep as soon
            // as it starts.
            _AlertBeep = false;
            _ButtonBeep = true;

            // New lists on every call, so a restart replaces the old port set rather than
            // appending to it.
            Ports = new List<SerialPort>();
            PortMutexes = new List<Mutex>();

            _Messages = new Queue<string>();

            SerialPort comPort;

            if (XMLSettingsCalroLio.EnableSpin)
            {
                try
                {
                    // The servo always gets its own COM2 at 9600 baud, even parity; constructing a
                    // SerialPort does not open it, which happens in the loop below.
                    comPort = new SerialPort("COM2", 9600, Parity.Even);
                    comPort.ReadTimeout = SERIAL_READTIMEOUT;
                    Ports.Add(comPort);
                    _SpinPortIndex = Ports.IndexOf(comPort);
                }
                catch
                {
                    _Messages.Enqueue("Failed to create port: COM2");
                }
            }

            // Thermal, exhaust and lift pins all use COM1: each first looks for an existing COM1
            // entry and reuses its index, so only the first enabled one creates the port.
            bool found = false;

            if(XMLSettingsCalroLio.EnableThermal)
            {
                foreach (SerialPort port in Ports)
                {
                    comPort = port;
                    if (comPort.PortName == "COM1")
                    {
                        found = true;
                        _ThermalPortIndex = Ports.IndexOf(comPort);
                        break;
                    }
                }

                if (!found)
                {
                    try
                    {
                        comPort = new SerialPort("COM1", 9600, Parity.Even);
                        comPort.ReadTimeout = SERIAL_READTIMEOUT;
                        Ports.Add(comPort);
                        _ThermalPortIndex = Ports.IndexOf(comPort);
                    }
                    catch
                    {
                        _Messages.Enqueue("Failed to create port: COM1");
                    }
                }
            }

            // Reset so the exhaust search does not inherit the thermal result.
            found = false;

            if (XMLSettingsCalroLio.EnableExhaust)
            {
                foreach (SerialPort port in Ports)
                {
                    comPort = port;
                    if (comPort.PortName == "COM1")
                    {
                        found = true;
                        _ExhaustPortIndex = Ports.IndexOf(comPort);
                        break;
                    }
                }

                if (!found)
                {
                    try
                    {
                        comPort = new SerialPort("COM1", 9600, Parity.Even);
                        comPort.ReadTimeout = SERIAL_READTIMEOUT;
                        Ports.Add(comPort);
                        _ExhaustPortIndex = Ports.IndexOf(comPort);
                    }
                    catch
                    {
                        _Messages.Enqueue("Failed to create port: COM1");
                    }
                }
            }

            found = false;

            if(XMLSettingsCalroLio.EnableElectronicLiftPins)
            {
                foreach (SerialPort port in Ports)
                {
                    comPort = port;
                    if (comPort.PortName == "COM1")
                    {
                        found = true;
                        _PinsPortIndex = Ports.IndexOf(comPort);
                        break;
                    }
                }

                if (!found)
                {
                    try
                    {
                        comPort = new SerialPort("COM1", 9600, Parity.Even);
                        comPort.ReadTimeout = SERIAL_READTIMEOUT;
                        Ports.Add(comPort);
                        _PinsPortIndex = Ports.IndexOf(comPort);
                    }
                    catch
                    {
                        _Messages.Enqueue("Failed to create port: COM1");
                    }
                }
            }

            // Every port gets a mutex in list order, keeping PortMutexes[i] paired with Ports[i];
            // an open failure is queued and the loop goes on with the other ports.
            foreach (SerialPort port in Ports)
            {
                comPort = port;
                PortMutexes.Add(new Mutex());
                try
                {
                    comPort.Open();
                }
                catch
                {
                    _Messages.Enqueue("Failed to open port: " + comPort.PortName);
                }
            }

            // Devices are built after the open loop, so each receives a port that has already been
            // through Open.
            if (XMLSettingsCalroLio.EnableSpin)
            {
                // Only the servo receives the mutex paired with its own port.
                Servo = new ServoHW(Ports[_SpinPortIndex], PortMutexes[_SpinPortIndex],'1', _Messages);
                // Clear the servo enable line and, when a vacuum chuck is fitted, turn its vacuum
                // off, so initialization starts with the spindle disabled.
                StopSpin();
                if(XMLSettingsCalroLio.EnableVacuumChuck)
                    ChuckVacOff();
            }

            if (XMLSettingsCalroLio.EnableThermal)
            {
                Thermal = new SoloTempHW(Ports[_ThermalPortIndex], SerialMutex, 1, _Messages, true);

                // Setpoint, tolerance and PID gains come from the user settings while the upper
                // temperature limit comes from the XML settings; all are resent on every
                // initialization.
                Thermal.SetSetpoint(Main.UserSettings.TemperatureSetpoint);
                Thermal.SetTolerance(Main.UserSettings.TemperatureTolerance);
                Thermal.SetPIDs(Main.UserSettings.ThermalP, Main.UserSettings.ThermalI, Main.UserSettings.ThermalD, 1, 0);
                Thermal.SetLimits(0.0, XMLSettingsCalroLio.ThermalMaxTemp);
            }

            if (XMLSettingsCalroLio.EnableExhaust)
            {
                Exhaust = new PrgExhaustHW(Ports[_ExhaustPortIndex], SerialMutex, 1, true, Main.UserSettings.ExhaustIdle, _Messages);
            }

            // Runs whatever the settings, so both direction bits are in a known state before any
            // spin.
            SetNormalSpinDirection();

            if(XMLSettingsCalroLio.EnableElectronicLiftPins)
            {
                // Only the first two entries, the P0 and P1 strings with CRLF appended, are
                // filled; the last three stay null.
                string[] tmp = new string[5];
                tmp[0] = XMLSettingsCalroLio.PinsP0 + "\r\n";
                tmp[1] = XMLSettingsCalroLio.PinsP1 + "\r\n";

                LiftPins = new eLiftPinHW(Ports[_PinsPortIndex], SerialMutex, 2, true, tmp, _Messages);
            }

            // LidLatchOff writes the board directly, so the latch bit never appears in Outputs.
            if (XMLSettingsCalroLio.EnableLidLatch)
                LidLatchOff();

            // Cleared again because CloseHardware sets it during a restart; without this the new
            // threads would exit on their first check.
            Terminate = false;
            MonitorThread = new Thread(new ThreadStart(Monitor));
            MonitorThread.Name = "Hardware Monitor";
            MonitorThread.Start();

            BeeperThread = new Thread(new ThreadStart(Beeper));
            BeeperThread.Name = "Beeper Keeper";
            BeeperThread.Start();
        }

        public void RestartHardware()
        {
            // The one-second pause separates closing the COM ports from reopening the same ones.
            CloseHardware();
            Thread.Sleep(1000);
            InitHardware();
            InitAllMotion();
        }

        public void CloseHardware()
        {
            // Signals Monitor and Beeper to leave their loops on their next tick; this method does
            // not wait for them to finish.
            Terminate = true;
            if (Servo != null)
            {
                // The servo enable is dropped before the servo object is told to terminate.
                StopSpin();
                Servo.TerminateHW();
            }

            if (Thermal != null)
                Thermal.TerminateHW();

            foreach (SerialPort port in Ports)
            {
                try
                {
                    // A close failure is queued and does not stop the remaining ports from
                    // closing.
                    port.Close();
                }
                catch
                {
                    _Messages.Enqueue("Failed to close port: " + port.PortName);
                }
            }
        }

        public bool InitAllMotion()
        {
            // Performs no motion setup and always reports success.
            return true;
        }

        internal ushort GetVelocity()
        {
            // The raw servo velocity is converted to spindle speed before it is compared with the
            // last requested spindle speed.
            ushort readVelocity = GetRealSpeedRead(Servo.Velocity);

            // The ushort operands are promoted to int, so the difference can be negative; readings
            // within 19 either side snap to the request: with 1000 requested, 1012 returns 1000
            // while 1025 returns 1025.
            if(readVelocity - _DesiredVelocity < 20 && readVelocity - _DesiredVelocity > -20)
            {
                return _DesiredVelocity; // Within 20 rpm of desired... average out noise
            }
            else
                return readVelocity;
        }

        private ushort GetRealSpeedRead(ushort speed)
        {
            // The double cast keeps the tooth ratio fractional; spindle speed is motor speed times
            // motor teeth over spindle teeth, rounded: 2000 with 20 motor and 40 spindle teeth
            // gives 1000.
            double ratio = (double)XMLSettingsCalroLio.MotorPulleyTeeth / XMLSettingsCalroLio.SpindlePulleyTeeth;
            ratio = speed * ratio;
            ratio = Math.Round(ratio);
            return (ushort)ratio;
        }

        /// <summary>
        /// Inverse of GetRealSpeedRead that also records its argument as the desired velocity, so
        /// whichever call comes last decides what GetVelocity compares against.
        /// </summary>
        private ushort GetRealSpeed(ushort speed)
        {
            _DesiredVelocity = speed;
            // A value of 1 bypasses the ratio and passes through unchanged.
            if (speed == 1)
                return 1;
            else
            {
                // With 20 motor and 40 spindle teeth, a spindle value of 1000 becomes 1000 * 40 /
                // 20 = 2000 for the servo.
                double ratio = (double)XMLSettingsCalroLio.SpindlePulleyTeeth / XMLSettingsCalroLio.MotorPulleyTeeth;
                ratio = speed * ratio;
                ratio = Math.Round(ratio);
                return (ushort)ratio;
            }
        }

        public void StartSpin(ushort speed, ushort accel)
        {
            // Need vacuum chuck to be activated
            if (Main.UserSettings.EnableVacuumSpinChuck)
            {
                // With no wafer detected the call does nothing: no command is sent and the enable
                // line is left as it was.
                if (WaferOnChuck)
                {
                    // Acceleration is converted first and speed second, so _DesiredVelocity ends
                    // up holding the speed; swapping the calls would make GetVelocity compare
                    // against the acceleration.
                    if (Servo.SendAll(GetRealSpeed(accel), GetRealSpeed(speed)))
                    {
                        // The enable bit is raised only when the servo accepted both values.
                        IOSetBit(SERVO_ENABLE_OUT);
                    }
                }
            }
            else
            {
                if (Servo.SendAll(GetRealSpeed(accel), GetRealSpeed(speed)))
                {
                    IOSetBit(SERVO_ENABLE_OUT);
                }
            }
        }

        public void SetNormalSpinDirection()
        {
            // Normal direction is the CCW bit set with the CW bit cleared; the opposite method
            // swaps the two.
            IOSetBit(ST2_CCW_OUT);
            IOClearBit(ST1_CW_OUT);
        }

        public void SetOppositeSpinDirection()
        {
            IOSetBit(ST1_CW_OUT);
            IOClearBit(ST2_CCW_OUT);
        }

        /// <summary>
        /// Function for centering the wafer.  Accelerates with a very aggressive accel to the
        /// given speed.
        /// </summary>
        public void StartCentering(ushort speed)
        {
            // The centering acceleration goes out unconverted, while the speed is converted and
            // stored as the desired velocity.
            if (Servo.SendAll(CENTERING_ACCEL, GetRealSpeed(speed)))
                IOSetBit(SERVO_ENABLE_OUT);
        }

        internal void StopSpin()
        {
            // Stopping is done solely by clearing the enable output; no command is sent to the
            // servo.
            IOClearBit(SERVO_ENABLE_OUT);
        }

        internal bool NozzleOn(ushort dispNum)
        {
            // Unless the user allows dispensing with the lid open, an open lid shows a dialog and
            // returns false with no valve touched.
            if (!Main.UserSettings.EnableLidOpen)
            {
                if (!LidClosed)
                {
                    Main.ShowMessage("Please close lid to test dispenses", "Lid Open!");
                    return false;
                }
            }

            // Dispensers 1 to 7 map to main-board bits and 8 to 16 to auxiliary bits; any other
            // number changes nothing but still returns true.
            switch(dispNum)
            {
                case 1:
                    IOSetBit(DISP1_OUT);
                    break;
                case 2:
                    IOSetBit(DISP2_OUT);
                    break;
                case 3:
                    IOSetBit(DISP3_OUT);
                    break;
                case 4:
                    IOSetBit(DISP4_OUT);
                    break;
                case 5:
                    IOSetBit(DISP5_OUT);
                    break;
                case 6:
                    IOSetBit(DISP6_OUT);
                    break;
                case 7:
                    IOSetBit(DISP7_OUT);
                    break;
                case 8:
                    IOSetBit_Aux(DISP8_OUT);
                    break;
                case 9:
                    IOSetBit_Aux(DISP9_OUT);
                    break;
                case 10:
                    IOSetBit_Aux(DISP10_OUT);
                    break;
                case 11:
                    IOSetBit_Aux(DISP11_OUT);
                    break;
                case 12:
                    IOSetBit_Aux(DISP12_OUT);
                    break;
                case 13:
                    IOSetBit_Aux(DISP13_OUT);
                    break;
                case 14:
                    IOSetBit_Aux(DISP14_OUT);
                    break;
                case 15:
                    IOSetBit_Aux(DISP15_OUT);
                    break;
                case 16:
                    IOSetBit_Aux(DISP16_OUT);
                    break;
            }
            return true;
        }

        internal void NozzleOff(ushort dispNum)
        {
            // Same 1-based numbering as NozzleOn; numbers outside 1 to 16 are ignored, and there
            // is no lid check, so a valve can be closed whatever the lid state.
            switch (dispNum)
            {
                case 1:
                    IOClearBit(DISP1_OUT);
                    break;
                case 2:
                    IOClearBit(DISP2_OUT);
                    break;
                case 3:
                    IOClearBit(DISP3_OUT);
                    break;
                case 4:
                    IOClearBit(DISP4_OUT);
                    break;
                case 5:
                    IOClearBit(DISP5_OUT);
                    break;
                case 6:
                    IOClearBit(DISP6_OUT);
                    break;
                case 7:
                    IOClearBit(DISP7_OUT);
                    break;
                case 8:
                    IOClearBit_Aux(DISP8_OUT);
                    break;
                case 9:
                    IOClearBit_Aux(DISP9_OUT);
                    break;
                case 10:
                    IOClearBit_Aux(DISP10_OUT);
                    break;
                case 11:
                    IOClearBit_Aux(DISP11_OUT);
                    break;
                case 12:
                    IOClearBit_Aux(DISP12_OUT);
                    break;
                case 13:
                    IOClearBit_Aux(DISP13_OUT);
                    break;
                case 14:
                    IOClearBit_Aux(DISP14_OUT);
                    break;
                case 15:
                    IOClearBit_Aux(DISP15_OUT);
                    break;
                case 16:
                    IOClearBit_Aux(DISP16_OUT);
                    break;
            }
        }

        /* IO Bit Wrappers */
        private void IOSetBit(int bit)
        {
            // Board first, then mirror, then broadcast, so a handler reacting to the broadcast
            // reads the new value from Outputs.
            IO.SetBit(bit);
            Outputs[bit] = true;
            Main.BroadcastIOStateChange();
        }

        private void IOClearBit(int bit)
        {
            IO.ClearBit(bit);
            Outputs[bit] = false;
            Main.BroadcastIOStateChange();
        }

        private void IOSetBit_Aux(int bit)
        {
            // The aux wrappers pair IO_Aux with Outputs_Aux and take the auxiliary bit numbering.
            IO_Aux.SetBit(bit);
            Outputs_Aux[bit] = true;
            Main.BroadcastIOStateChange();
        }

        private void IOClearBit_Aux(int bit)
        {
            IO_Aux.ClearBit(bit);
            Outputs_Aux[bit] = false;
            Main.BroadcastIOStateChange();
        }

        internal void SetExhaust(ushort percent)
        {
            // Exhaust is null when the exhaust is disabled in the XML settings.
            Exhaust.Percent = percent;
        }

        internal void HomeExhaust()
        {
            Exhaust.Home();
        }

        internal void PinsDown()
        {
            // Only shows a message box; no board output is changed.
            System.Windows.Forms.MessageBox.Show("Pins Down");
        }

        internal void RawSerialWrite(string port, string data)
        {
            string _tmpData = data;
            // Exhaust, thermal and lift pin text gets CRLF appended when missing, servo text is
            // written exactly as given, and an unknown port name writes nothing.
            switch (port)
            {
                case "Exhaust":
                    if (!data.EndsWith("\r\n"))
                        _tmpData += "\r\n";
                    // Exhaust, thermal and lift pins may share one COM1 port object, so these
                    // cases can write to the same line.
                    Ports[_ExhaustPortIndex].Write(_tmpData);
                    break;
                case "Servo":
                    Ports[_SpinPortIndex].Write(_tmpData);
                    break;
                case "Thermal":
                    if (!data.EndsWith("\r\n"))
                        _tmpData += "\r\n";
                    Ports[_ThermalPortIndex].Write(_tmpData);
                    break;
                case "Lift Pins":
                    if (!data.EndsWith("\r\n"))
                        _tmpData += "\r\n";
                    Ports[_PinsPortIndex].Write(_tmpData);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Setting the bit is the off state; IsChuckVacOn reads a cleared bit as vacuum on.
        /// </summary>
        internal void ChuckVacOff()
        {
            // Open vacuum solenoid
            IOSetBit(CHUCK_VAC_OUT);
        }

        internal void ChuckVacOn()
        {
            // Close vacuum solenoid
            IOClearBit(CHUCK_VAC_OUT);
        }

        /// <summary>
        /// Run alert beep using default parameters
        /// </summary>
        internal void AlertBeepOn()
        {
            // Defaults: a 2000 ms cycle whose first 50 percent, 1000 ms, holds three short beeps.
            _currentBeepDutyCycle = 50;
            _currentBeepCycleTime = 2000;
            _currentBeepCount = 3;
            _AlertBeep = true;
        }

        /// <summary>
        /// Run an alert beep with provided parameters
        /// </summary>
        internal void AlertBeepOn(ushort dutyCycle, ushort cycleTime, ushort count)
        {
            // All three values are read live by Beeper on every tick, so calling this while an
            // alert runs changes the pattern in place.
            _currentBeepDutyCycle = dutyCycle;
            _currentBeepCycleTime = cycleTime;
            _currentBeepCount = count;
            _AlertBeep = true;
        }

        /// <summary>
        /// Turn alert beep off
        /// </summary>
        internal void AlertBeepOff()
        {
            // Beeper turns the buzzer off on its next tick after it sees the flag drop.
            _AlertBeep = false;
        }

        /// <summary>
        /// Single bit buzz on screen buttons only
        /// </summary>
        internal void ButtonBeep()
        {
            // Only raises the flag; the pulse itself comes from the Beeper thread on its next
            // tick.
            _ButtonBeep = true;
        }

        /// <summary>
        /// Hardware monitoring function, runs in a separate thread and queries the I/O board at the same rate as the clock
        /// </summary>
        private void Monitor()
        {
            DateTime now = DateTime.Now;
            DateTime start = now;
            bool started = false;

            while (!Terminate)
            {
                Thread.Sleep(100); // clock speed
                now = DateTime.Now;
                // Reads inputs on the first tick, then waits until at least 120 ms have passed
                // since that read before allowing the next; with 100 ms sleeps that is typically
                // one read every third tick, about every 300 ms.
                if (!started)
                {
                    start = now;
                    started = true;
                    // Assigning through the property lets its change check broadcast only real
                    // changes.
                    Inputs = IO.ReadBits();
                }
                else
                {
                    if ((now - start).TotalMilliseconds >= 120)
                    {
                        started = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// Delay wrapper for doing a short beep that is off thread
        /// </summary>

        public void ScreenBeep()
        {
            // A separate short-lived thread pulses the buzzer for 60 ms directly, independent of
            // the Beeper loop and its flags.
            Thread ScreenBeepThread = new Thread(() =>
            {
                IOSetBit(BUZZER_OUT);
                Thread.Sleep(60);
                IOClearBit(BUZZER_OUT);
            });

            ScreenBeepThread.Start();
        }

        /// <summary>
        /// Output hardware monitoring function for the beeper, hold on separate thread and timing loop runs at same speed of the clock
        /// </summary>
        private void Beeper()
        {
            DateTime now = DateTime.Now;
            DateTime single_start = now;
            DateTime alert_start = now;
            // beeping holds the previous tick's _AlertBeep, so the tick on which an alert first
            // appears only records alert_start.
            bool beeping = _AlertBeep;
            bool single_beeping = false;
            bool beeper_output = false;

            try
            {
                while (!Terminate)
                {
                    Thread.Sleep(100);
                    now = DateTime.Now;
                    // The tick that sees the flag turns the buzzer on, and the first later tick at
                    // least 60 ms on turns it off, so with 100 ms sleeps the pulse lasts about one
                    // tick.
                    if (_ButtonBeep)
                    {
                        if (!single_beeping)
                        {
                            single_start = now;
                            IOSetBit(BUZZER_OUT);
                            single_beeping = true;
                        }
                        else
                        {
                            if ((now - single_start).TotalMilliseconds >= 60)
                            {
                                IOClearBit(BUZZER_OUT);
                                single_beeping = false;
                                _ButtonBeep = false;
                            }
                        }
                    }

                    if (_AlertBeep)
                    {
                        if (!beeping)
                        {
                            alert_start = now;
                        }
                        else
                        {
                            // After a full cycle the window restarts; with a cycle time of 0 this
                            // branch is taken every tick and the buzzer is never switched.
                            if ((now - alert_start).TotalMilliseconds >= _currentBeepCycleTime)
                            {
                                alert_start = now;
                            }
                            else
                            {
                                // Elapsed time as a percentage of the cycle: 700 ms into a 2000 ms
                                // cycle gives 35.
                                double pct = (now - alert_start).TotalMilliseconds / _currentBeepCycleTime * 100;
                                // Past the duty percentage the buzzer is held off until the cycle
                                // restarts.
                                if (pct >= _currentBeepDutyCycle)
                                {
                                    IOClearBit(BUZZER_OUT);
                                    beeper_output = false;
                                }
                                else
                                {
                                    // A count of 1 gives one continuous tone across the whole
                                    // on-window.
                                    if (_currentBeepCount == 1)
                                    {
                                        if (!beeper_output)
                                        {
                                            IOSetBit(BUZZER_OUT);
                                            beeper_output = true;
                                        }
                                    }
                                    else
                                    {
                                        // The on-window is split into count slices, and the buzzer
                                        // is on for the first 60 percent of each: the defaults
                                        // give 1000 ms and slices of 333.3 ms, so on at 0–200,
                                        // 333–533 and 667–867 ms, sampled at the 100 ms tick. A
                                        // count of 0 makes the slice infinite, the fraction 0 and
                                        // the tone continuous.
                                        double totalTime = (_currentBeepDutyCycle / 100.0) * _currentBeepCycleTime;
                                        double slice = totalTime / _currentBeepCount;
                                        double place = (now - alert_start).TotalMilliseconds;
                                        double place2 = place / slice;
                                        place2 = place2 - Math.Truncate(place2);
                                        if (place2 < 0.6)
                                        {
                                            if (!beeper_output)
                                            {
                                                IOSetBit(BUZZER_OUT);
                                                beeper_output = true;
                                            }
                                        }
                                        else
                                        {
                                            if (beeper_output)
                                            {
                                                IOClearBit(BUZZER_OUT);
                                                beeper_output = false;
                                            }
                                        }
                                    }
                                    
                                }
                            }
                        }
                    }
                    else
                    {
                        // Alert off: drop the buzzer if the alert logic left it on.
                        if (beeper_output)
                        {
                            IOClearBit(BUZZER_OUT);
                            beeper_output = false;
                        }
                    }
                    beeping = _AlertBeep;
                }
            }
            catch { }

            // Reached when the loop ends or any exception leaves it, so the buzzer is left off
            // either way.
            IOClearBit(BUZZER_OUT);
        }

        /// <summary>
        /// Also reports true when no beeper thread was ever started.
        /// </summary>
        internal bool IsBeeperThreadDone()
        {
            if (BeeperThread != null)
                return !BeeperThread.IsAlive;
            return true;
        }

        /// <summary>
        /// Sources 1 to 7 read their active-low sensors; any other number reports not empty.
        /// </summary>
        internal bool IsSourceEmpty(int source)
        {
            switch (source)
            {
                case 1:
                    return !Inputs[SOURCE1_EMPTY];
                case 2:
                    return !Inputs[SOURCE2_EMPTY];
                case 3:
                    return !Inputs[SOURCE3_EMPTY];
                case 4:
                    return !Inputs[SOURCE4_EMPTY];
                case 5:
                    return !Inputs[SOURCE5_EMPTY];
                case 6:
                    return !Inputs[SOURCE6_EMPTY];
                case 7:
                    return !Inputs[SOURCE7_EMPTY];
                default:
                    return false;
            }
        }

        /// <summary>
        /// Each entry names a source number; 0 and unknown numbers are skipped, the first empty
        /// source returns true, and an empty array returns false.
        /// </summary>
        internal bool AreAnyDispensesEmpty(int[] emptySensor)
        {
            for (int i = 0; i < emptySensor.Length; i++)
            {
                switch (emptySensor[i])
                {
                    case 0:
                        break;
                    case 1:
                        if (!Inputs[SOURCE1_EMPTY])
                            return true;
                        break;
                    case 2:
                        if (!Inputs[SOURCE2_EMPTY])
                            return true;
                        break;
                    case 3:
                        if (!Inputs[SOURCE3_EMPTY])
                            return true;
                        break;
                    case 4:
                        if (!Inputs[SOURCE4_EMPTY])
                            return true;
                        break;
                    case 5:
                        if (!Inputs[SOURCE5_EMPTY])
                            return true;
                        break;
                    case 6:
                        if (!Inputs[SOURCE6_EMPTY])
                            return true;
                        break;
                    case 7:
                        if (!Inputs[SOURCE7_EMPTY])
                            return true;
                        break;
                    default:
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes a 0-based index, unlike NozzleOn and NozzleOff: 0 reads dispenser 1 and 15 reads
        /// dispenser 16, and the answer comes from the software mirror, not the board.
        /// </summary>
        internal bool IsDispenseOn(ushort dispNum)
        {
            switch(dispNum)
            {
                case 0:
                    return Outputs[DISP1_OUT];
                case 1:
                    return Outputs[DISP2_OUT];
                case 2:
                    return Outputs[DISP3_OUT];
                case 3:
                    return Outputs[DISP4_OUT];
                case 4:
                    return Outputs[DISP5_OUT];
                case 5:
                    return Outputs[DISP6_OUT];
                case 6:
                    return Outputs[DISP7_OUT];
                case 7:
                    return Outputs_Aux[DISP8_OUT];
                case 8:
                    return Outputs_Aux[DISP9_OUT];
                case 9:
                    return Outputs_Aux[DISP10_OUT];
                case 10:
                    return Outputs_Aux[DISP11_OUT];
                case 11:
                    return Outputs_Aux[DISP12_OUT];
                case 12:
                    return Outputs_Aux[DISP13_OUT];
                case 13:
                    return Outputs_Aux[DISP14_OUT];
                case 14:
                    return Outputs_Aux[DISP15_OUT];
                case 15:
                    return Outputs_Aux[DISP16_OUT];
                default:
                    return false;
            }
        }

        internal void CenterAgain()
        {
            // Only raises the flag on the shared status object; nothing in this class acts on it
            // or clears it.
            _SpinProcessStatus.ReCenter = true;
        }

        internal bool IsChuckVacOn()
        {
            // Vacuum counts as on when its output is cleared, matching ChuckVacOn.
            return !Outputs[CHUCK_VAC_OUT];
        }

        #region Specific Hardware Addons

        // Lift Pins

        public void StandardPinsUp()
        {
            // The add-on methods here write the main board directly, so Outputs is not updated and
            // no state change is broadcast for these bits.
            IO.SetBit(LIFT_PINS_OUT);
        }

        public void StandardPinsDown()
        {
            IO.ClearBit(LIFT_PINS_OUT);
        }

        // Thermal Chuck #4

        public void ThermalChuckProxOn()
        {
            IO.SetBit(BAKE_N2_OUT);
        }

        public void ThermalChuckProxOff()
        {
            IO.ClearBit(BAKE_N2_OUT);
        }

        public void ThermalChuckVacOn()
        {
            IO.SetBit(BAKE_VAC_OUT);
        }

        public void ThermalChuckVacOff()
        {
            IO.ClearBit(BAKE_VAC_OUT);
        }

        public void LidLatchOn()
        {
            // Latching clears the bit and unlatching sets it.
            IO.ClearBit(LATCH_300);
        }

        public void LidLatchOff()
        {
            IO.SetBit(LATCH_300);
        }

        #endregion
    }
}
