/*
 * Drives a temperature controller over Modbus on a serial port shared through a CommMutex. The
 * constructor writes heating or cooling mode, then starts a background thread that holds the mutex
 * except during one-second sleeps. Public setters only store values and raise flags; the thread
 * reads setpoint and process value every fifth pass, updates InRange, and sends at most one
 * pending group of writes per pass. Temperatures travel as signed tenths of a degree in two
 * big-endian bytes.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace NORLANIA
{
    class SoloTempHW
    {
        private double ProcessValue;
        private double SetpointFromController;
        private double SetpointToController;
        private int P;
        private int I;
        private int D;
        private int IntegralOffset;
        private int PBandCoefficient;
        /// <summary>
        /// Scratch value reused by both reads and by the limit writes, so it holds whatever the
        /// last of them left.
        /// </summary>
        private int temp;
        /// <summary>
        /// Counts loop passes; the thread reads from the controller only when it is a multiple of
        /// 5.
        /// </summary>
        private int counter = 0;
        private double lastProcessValue = -1;
        private double LowerLimit;
        private double UpperLimit;
        private double Tolerance;
 
        private CommMutex SerialMutex;
        private System.Threading.Thread CommunicationThread;
        /// <summary>
        /// These flags are raised by the public setters on the caller's thread and cleared by the
        /// communication thread after it sends the values, so a second setter call before then just
        /// overwrites the values to send.
        /// </summary>
        private bool NewSetpoint;
        private bool NewPID;
        private bool NewLimits;
        private bool InRange;
        private bool Terminate;
        private System.Timers.Timer IO_Timer;

        private Modbus SoloModbus;
        private SerialPort Port;

        /// <summary>
        /// The heating or cooling mode write runs before the thread starts, so it is the first
        /// command this object sends.
        /// </summary>
        public SoloTempHW(SerialPort sp, CommMutex mutex, int address, System.Collections.Generic.Queue<string> messages, bool heating)
        {
            Port = sp;
            SerialMutex = mutex;
            SoloModbus = new Modbus(sp, address, mutex);

            Terminate = false;
            if (heating)
                SetHeatingMode();
            else
                SetCoolingMode();
            
            CommunicationThread = new Thread(CommunicationThreadFunction);
            CommunicationThread.Start();
        }

        public void TerminateHW()
        {
            Terminate = true;
            // The thread checks Terminate once per pass after a 1000 ms sleep, so this wait gives
            // it time to see the flag and release the mutex.
            System.Threading.Thread.Sleep(1500);
        }

        public bool IsInRange()
        {
            return InRange;
        }

        private void CommunicationThreadFunction()
        {
            // The mutex is held for the whole pass and released only during the sleep, which gives
            // other users of the port a window each second.
            SerialMutex.WaitOne();

            while (!Terminate)
            {
                SerialMutex.ReleaseMutex();
                System.Threading.Thread.Sleep(1000);
                SerialMutex.WaitOne();
                
                counter++;
                // The first read happens on pass 5, then every fifth pass, roughly every five
                // seconds plus serial time.
                if (counter % 5 == 0)
                {
                    ReadSetpoint(ref temp);
                    // Tenths to degrees: a raw 1505 becomes 150.5.
                    SetpointFromController = temp / 10d;

                    bool read = ReadProcessValue(ref temp);
                    if (read) ProcessValue = temp / 10d;

                    // In range only when the gap is strictly below Tolerance: setpoint 100.0,
                    // tolerance 2.0, process 98.5 gives 96.5 < 100 and 100.5 > 100, so true;
                    // process 98.0 gives 100.0 > 100 false, and a tolerance of 0 is never in
                    // range.
                    if (read && ProcessValue - Tolerance < SetpointFromController && ProcessValue + Tolerance > SetpointFromController)
                    {
                        InRange = true;
                    }
                    else
                        InRange = false;
                }

                // Only one group is sent per pass, in the order setpoint, PID, limits, so a
                // setpoint raised every pass keeps the others waiting.
                if (NewSetpoint)
                {
                    NewSetpoint = false;
                    // The cast truncates toward zero: 150.57 becomes 1505.
                    WriteSetpoint((int)(SetpointToController * 10));
                }
                else if (NewPID)
                {
                    // All five PID registers are written in this order before the flag is cleared.
                    WriteP(P);
                    WriteI(I);
                    WriteD(D);
                    WriteIntegralOffset(IntegralOffset);
                    WritePBandCoefficient(PBandCoefficient);
                    NewPID = false;
                }
                else if (NewLimits)
                {
                    // The upper limit is written before the lower one, each as tenths of a degree.
                    temp = (int)(UpperLimit * 10);
                    WriteUpperLimit(temp);
                    temp = (int)(LowerLimit * 10);
                    WriteLowerLimit(temp);
                    NewLimits = false;
                }
            }
            // Releases the mutex taken on the last pass before the thread ends.
            SerialMutex.ReleaseMutex();
        }

        /// <summary>
        /// Runs the same read and pending-write steps as one loop pass, but reads when counter % 4
        /// == 3, and advances counter only after that read or when nothing is pending.
        /// </summary>
        private void IO_Timer_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (counter % 4 == 3)
            {
                counter++;
                ReadSetpoint(ref temp);
                SetpointFromController = temp / 10d;

                bool read = ReadProcessValue(ref temp);
                if (read) ProcessValue = temp / 10d;

                if (read && ProcessValue - Tolerance < SetpointFromController && ProcessValue + Tolerance > SetpointFromController)
                {
                    InRange = true;
                }
                else
                    InRange = false;
            }

            if (NewSetpoint)
            {
                NewSetpoint = false;
                WriteSetpoint((int)(SetpointToController * 10));
            }
            else if (NewPID)
            {
                WriteP(P);
                WriteI(I);
                WriteD(D);
                WriteIntegralOffset(IntegralOffset);
                WritePBandCoefficient(PBandCoefficient);
                NewPID = false;
            }
            else if (NewLimits)
            {
                temp = (int)(UpperLimit * 10);
                WriteUpperLimit(temp);
                temp = (int)(LowerLimit * 10);
                WriteLowerLimit(temp);
                NewLimits = false;
            }
            else
                counter ++;
        }

        #region Getters and Setters
        public double GetProcessValue()
        {
            return ProcessValue;
        }

        /// <summary>
        /// Reads register 0x1000 and, on success, returns the raw tenths through process_value; on
        /// failure the argument is left as it was.
        /// </summary>
        private bool ReadProcessValue(ref int process_value)
        {
            int process_value_digits;
            byte[] reg = new Byte[2];

            if (SoloModbus.ReadRegisters(0x1000, 1, reg))
            {
                process_value_digits = reg[0];
                process_value_digits = process_value_digits << 8;
                process_value_digits = process_value_digits | reg[1];
                // The cast to short makes the word signed: bytes 0xFF 0xF6 give 0xFFF6, which is
                // -10, or -1.0 degree.
                process_value = (short)process_value_digits;

                return true;
            }
            else 
                return false;
        }

        public double GetSetpoint()
        {
            return SetpointFromController;
        }

        /// <summary>
        /// Reads register 0x1001, the same register WriteSetpoint writes, so this returns the
        /// setpoint the controller is using.
        /// </summary>
        private bool ReadSetpoint(ref int setpoint_value)
        {
            int setpoint_value_digits;
            byte[] reg = new Byte[2];

            if (SoloModbus.ReadRegisters(0x1001, 1, reg))
            {
                setpoint_value_digits = reg[0];
                setpoint_value_digits = setpoint_value_digits << 8;
                setpoint_value_digits = setpoint_value_digits | reg[1];
                setpoint_value = (short)setpoint_value_digits;

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Only stores the value; the thread sends it on its next pass.
        /// </summary>
        public void SetSetpoint(double setpoint)
        {
            SetpointToController = setpoint;
            NewSetpoint = true;
        }

        /// <summary>
        /// Takes effect at the next read pass without a flag, because the range test reads
        /// Tolerance directly.
        /// </summary>
        public void SetTolerance(double tolerance)
        {
            Tolerance = tolerance;
        }

        private bool WriteSetpoint(int setpoint)
        {
            byte[] reg = new Byte[2];

            // Splits the value high byte first: 1505 is 0x05E1, so reg[0] is 0x05 and reg[1] is
            // 0xE1; -10 gives 0xFF and 0xF6, which reads back as -10.
            reg[1] = (byte)((setpoint) & 0x00FF);
            reg[0] = (byte)((setpoint) >> 8);

            if (SoloModbus.WriteRegisters(0x1001, 1, reg))
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        #region PID
        /// <summary>
        /// pBand comes before iOffset here, but the thread writes the integral offset before the P
        /// band coefficient.
        /// </summary>
        public void SetPIDs(int p, int i, int d, int pBand, int iOffset)
        {
            P = p;
            I = i;
            D = d;
            PBandCoefficient = pBand;
            IntegralOffset = iOffset;
            NewPID = true;
        }

        private bool WriteP(int p)
        {
            // Only P is scaled by ten before sending: p = 5 is written as 50, while I, D and the
            // other values go as given.
            p = p * 10;
            byte[] reg = new Byte[2];

            reg[1] = (byte)((p) & 0x00FF);
            reg[0] = (byte)((p) >> 8);

            if (SoloModbus.WriteRegisters(0x1009, 1, reg))
            {
                return true;
            }
            else
                return false;
        }

        private bool WriteI(int i)
        {
            byte[] reg = new Byte[2];

            reg[1] = (byte)((i) & 0x00FF);
            reg[0] = (byte)((i) >> 8);

            if (SoloModbus.WriteRegisters(0x100A, 1, reg))
            {
                return true;
            }
            else
                return false;
        }

        private bool WriteD(int d)
        {
            byte[] reg = new Byte[2];

            reg[1] = (byte)((d) & 0x00FF);
            reg[0] = (byte)((d) >> 8);

            if (SoloModbus.WriteRegisters(0x100B, 1, reg))
            {
                return true;
            }
            else
                return false;
        }

        private bool WriteIntegralOffset(int value)
        {
            byte[] reg = new Byte[2];

            reg[1] = (byte)((value) & 0x00FF);
            reg[0] = (byte)((value) >> 8);

            if (SoloModbus.WriteRegisters(0x100C, 1, reg))
            {
                return true;
            }
            else
                return false;
        }

        private bool WritePBandCoefficient(int value)
        {
            byte[] reg = new Byte[2];

            reg[1] = (byte)((value) & 0x00FF);
            reg[0] = (byte)((value) >> 8);

            if (SoloModbus.WriteRegisters(0x100E, 1, reg))
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        #region Limits
        /// <summary>
        /// Limits are in degrees and sent as tenths, upper register 0x1002 first, then lower
        /// 0x1003.
        /// </summary>
        public void SetLimits(double lLimit, double uLimit)
        {
            LowerLimit = lLimit;
            UpperLimit = uLimit;
            NewLimits = true;
        }

        private bool WriteLowerLimit(int limit)
        {
            byte[] reg = new Byte[2];

            reg[1] = (byte)((limit) & 0x00FF);
            reg[0] = (byte)((limit) >> 8);

            if (SoloModbus.WriteRegisters(0x1003, 1, reg))
            {
                return true;
            }
            else
                return false;
        }

        private bool WriteUpperLimit(int limit)
        {
            byte[] reg = new Byte[2];

            reg[1] = (byte)((limit) & 0x00FF);
            reg[0] = (byte)((limit) >> 8);

            if (SoloModbus.WriteRegisters(0x1002, 1, reg))
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        #region Misc
        /// <summary>
        /// Writes 0 to register 0x1006; SetCoolingMode writes 1 to the same register.
        /// </summary>
        private bool SetHeatingMode()
        {
            int mode = 0;
            byte[] reg = new Byte[2];

            reg[1] = (byte)((mode) & 0x00FF);
            reg[0] = (byte)((mode) >> 8);

            if (SoloModbus.WriteRegisters(0x1006, 1, reg))
            {
                return true;
            }
            else
                return false;
        }

        private bool SetCoolingMode()
        {
            int mode = 1;
            byte[] reg = new Byte[2];

            reg[1] = (byte)((mode) & 0x00FF);
            reg[0] = (byte)((mode) >> 8);

            if (SoloModbus.WriteRegisters(0x1006, 1, reg))
            {
                return true;
            }
            else
                return false;
        }
        #endregion
    }
}
