/*
 * Drives one servo amplifier over a shared serial port with an ASCII protocol: each command
 * becomes a frame of station address, command code, data number and hex data, followed by a
 * two-digit checksum. The amplifier's reply is checked against its own checksum and its status
 * character is logged. SendRec and the two SendRecMulti methods are the only paths to the port,
 * and each holds the shared mutex for its whole exchange. A background Monitor thread keeps
 * refreshing Position, Velocity and DroopPulse. The move methods send their setup frames and then
 * poll those cached values and the in-position flag until the move ends. Errors are never thrown
 * to callers; they go as text into the message queue passed to the constructor.
 */
using System;
using System.Threading;
using System.Collections.Generic;


namespace NORLANIA
{
	public class ServoHW
	{
		private const int NUMBER_SEND_ATTEMPTS = 5;
		//Control Codes
		private const string SOH = "\x01";
		/// <summary>
		/// SOH and STX wrap the station and command of every outgoing frame, and ETX ends it. ETX
		/// is also set as the port's NewLine, so ReadLine stops at the reply's ETX.
		/// </summary>
		private const string STX = "\x02";
		private const string ETX = "\x03";
		private const string EOT = "\x04";
		public const int ENCODER_COUNTS_PER_REV = 262141;
		//Communication management codes
		private const string ServoNormal = "A";
		/// <summary>
		/// This is not a position tolerance. SetPositionRelative treats it as the number of polls
		/// that must report done before the move loop exits.
		/// </summary>
		private const int IN_POSITION_DEAD_BAND = 50;
		private const int HOME_SPEED = 100;
		private const int HOME_ACCEL = 8000;
		/// <summary>
		/// HOME_DISTANCE is the search move Home makes until droop signals a stop, and HOME_OFFSET
		/// is the backing-off move made after that stop is hit.
		/// </summary>
		private const long HOME_DISTANCE = 26000000;
		private const int HOME_OFFSET = -26214;
		/// <summary>
		/// 0x50000 is 327680 droop pulses. When the monitored DroopPulse reaches this value, a move
		/// loop sets Collision and ends.
		/// </summary>
		private const int MAX_DROOP = 0x50000;



		//Variables required for serial port operation		
		private System.IO.Ports.SerialPort Com;
		/// <summary>
		/// Holds the frame being built. CalcChecksum appends to it in place, so it is written and
		/// read only inside a section that holds SerialLock.
		/// </summary>
		private string Send;
		/// <summary>
		/// These are scratch values for the checksum routines and carry no state between calls.
		/// </summary>
		private int digit1;
		private int digit2;
		private string digit1char;
		private string digit2char;
		//Current variables for this module to read back actual states of the amp
		private static int _HomePosition = 70100;
		/// <summary>
		/// Position, InstantTorque and DroopPulse are written by the monitor thread without a lock,
		/// and the move loops read them from the caller's thread. Only Position and DroopPulse are
		/// refreshed by Monitor.
		/// </summary>
		public int Position;
		public int InstantTorque;
		public int DroopPulse;
		/// <summary>
		/// This is updated only by Monitor from the amplifier's reading, not by the Velocity
		/// setter.
		/// </summary>
		private ushort _Velocity;
		private ushort _AccelDecel;

		//thread to monitor actual states as opposed to returns from sendrec
		private Thread MonitorThread;
		/// <summary>
		/// Setting this stops the monitor loop after its current pass and breaks out of any move or
		/// homing wait loop.
		/// </summary>
		private bool Terminate;
		//used to sync serial port access
		private Mutex SerialLock;
		/// <summary>
		/// The backing field is static, so a value set through one instance is seen by every
		/// ServoHW instance.
		/// </summary>
		public int HomePosition
		{
			get
			{
				return _HomePosition;
			}
			set
			{
				_HomePosition = value;
			}
		}

		/// <summary>
		/// Raised from the monitor thread after every refresh, whether or not the velocity has
		/// actually changed.
		/// </summary>
		public EventHandler VelocityChanged = null;
		/// <summary>
		/// This works as a latch. The move methods clear it, IsDoneMoving sets it once the
		/// amplifier reports in position, and it then stays set until the next move.
		/// </summary>
		private bool DoneMoving = true;
		/// <summary>
		/// Set by the move loops when droop reaches MAX_DROOP. Home clears it before and between
		/// its moves.
		/// </summary>
		public bool Collision = false;
		/// <summary>
		/// Reading returns the last value the monitor measured. Writing sends the value as the
		/// Speed1 parameter to RAM and does not change what is read back.
		/// </summary>
		public ushort Velocity
		{
			get
			{
				return _Velocity;
			}
			set
			{
				// A value above the configured maximum is rejected with a logged error, and
				// nothing is sent to the amplifier.
				if (value > XMLSettingsCalroLio.MaxSpeed)
				{
					CreateError("SetVelocity", "Tried to set invalid velocity", "ServoHWParameterOutOfRange");
					return;
				}
				string HexString = Convert.ToString(value, 16);
				SetParameter(ServoParameters.Speed1, HexString);
			}
		}

		public ushort AccelDecel
		{
			get
			{
				return _AccelDecel;
			}
			set
			{
				string HexString = Convert.ToString(value, 16);
				string TorqueLimit = "3";
				object[] commands;
				// The same value is written to data numbers 02 and 01, prefixed with "3" and
				// padded to seven hex digits. For example, 500 becomes "1f4", then "300001f4",
				// which SendRec uppercases to "300001F4". The cached value changes only if the
				// whole batch succeeds.
				commands = new object[3] { new string[3] { "85", "00", "00" + "02" }, new string[3] { "84", "02", TorqueLimit + HexString.PadLeft(7, '0') }, new string[3] { "84", "01", TorqueLimit + HexString.PadLeft(7, '0') } };
				if (this.SendRecMultiBool(commands)) _AccelDecel = value;
			}
		}
		/// <summary>
		/// The station character must be one of the 32 entries in Stations. Its index in that array
		/// becomes the address used in every frame.
		/// </summary>
		public ServoHW(System.IO.Ports.SerialPort port, Mutex portMutex, char station, Queue<string> messagePump)
		{
			this.SerialLock = portMutex;
			this.Com = port;
			// Messages must be assigned before the station check, because CreateError enqueues
			// into it.
			this.Messages = messagePump;
			// With NewLine set to ETX, ComSendRec's ReadLine returns a reply up to, but not
			// including, its ETX.
			this.Com.NewLine = ETX;
			int Adress = Array.IndexOf(Stations, station);
			// IndexOf returns -1 or a value from 0 to 31. An unknown character falls back to
			// address 0 and logs an error.
			if (Adress >= 0 && Adress < 33) this.Station = (ushort)Adress;
			else
			{
				this.Station = 0;
				CreateError("ServoHW", "Invalid Station Number", "InvalidParameterPassed");
			}

			// Alarms are cleared before the monitor thread starts. The loop below only returns
			// once that thread is running or termination has been requested.
			this.ClearAlarms();
			this.Terminate = false;
			this.MonitorThread = new Thread(new ThreadStart(this.Monitor));
			this.MonitorThread.Name = "ServoHW_Monitor";
			this.MonitorThread.Start();
			while (!this.Terminate && !this.MonitorThread.IsAlive) Thread.Sleep(10);
		}

		/// <summary>
		/// This only raises the flag. The monitor thread and any running move loop notice it on
		/// their next check.
		/// </summary>
		public void TerminateHW()
		{
			this.Terminate = true;
		}

		//test mode methods, for speed or positional move testing
		public void TestMode(bool enable, OperationMode testMode)
		{
			// Enabling sends a fixed three-frame sequence whose last frame depends on the mode,
			// Speed or any other. Disabling sends a different fixed sequence. Each frame goes
			// through SendRec separately, so monitor reads can interleave between them.
			if (enable)
			{
				//set to test mode
				SendRec("90", "00", "1EA5");
				SendRec("8B", "00", "0000");
				if (testMode == OperationMode.Speed) SendRec("8B", "00", "0001");
				else SendRec("8B", "00", "0002");
			}
			else
			{
				SendRec("A0", "12", "1EA5");
				SendRec("8B", "00", "0000");
				SendRec("90", "10", "1EA5");
			}
		}

		public void TestMode(bool enable)
		{
			this.TestMode(enable, OperationMode.Speed);
		}

		/// <summary>
		/// Writes the acceleration and deceleration value and the speed in one locked batch, using
		/// the same "3" plus seven-hex-digit encoding as the AccelDecel setter. Only the cached
		/// acceleration value is updated on success; the speed is read back later by Monitor.
		/// </summary>
		public bool SendAll(UInt16 accelDecel, UInt16 speed)
		{
			string HexString = Convert.ToString(accelDecel, 16);
			string TorqueLimit = "3";
			object[] commands;
			commands = new object[4] { new string[3] { "85", "00", "00" + "02" }, new string[3] { "84", "02", TorqueLimit + HexString.PadLeft(7, '0') },
			new string[3] { "84", "01", TorqueLimit + HexString.PadLeft(7, '0') }, new string[3] { "84", "05", TorqueLimit + Convert.ToString(speed,16).PadLeft(7, '0') } };
			if (this.SendRecMultiBool(commands))
			{
				_AccelDecel = accelDecel;
				return true;
			}
			else return false;
		}
		/// <summary>
		/// Always returns true. The reply to this exact frame is exempt from the status-character
		/// check in every send method, so clearing alarms does not log an alarm.
		/// </summary>
		public bool ClearAlarms()
		{
			SendRec("82", "00", "1EA5");
			return true;
		}

		/// <summary>
		/// Returns true only if the search move ended on droop. In that case the axis has stopped,
		/// backed off by HOME_OFFSET, and the amplifier has been sent the closing frames. If the
		/// full HOME_DISTANCE completes without a stop, the parameters are restored and false is
		/// returned.
		/// </summary>
		public bool Home()
		{
			// Data numbers 0B and 0C are written with the value used during homing. Both exits
			// below write a different value back to them.
			this.SendRecMultiBool(new object[3] { new string[3] { "85", "00", "0000" }, new string[3] { "84", "0B", "32000258" }, new string[3] { "84", "0C", "32000258" } });
			this.Collision = false;

			// This blocks until the move either stops on droop, which sets Collision, or reports
			// done.
			SetPositionRelative(HOME_SPEED, HOME_ACCEL, HOME_DISTANCE);
			if (this.Collision)
			{
				// The wait relies on the cached velocity refreshed by Monitor, so it lags by up to
				// one monitor pass of at least 600 ms.
				while (this.Velocity > 1 && !this.Terminate)
				{
					Thread.Sleep(10);
				}
				this.Collision = false;
				this.SetPositionRelative(HOME_SPEED, HOME_ACCEL, HOME_OFFSET);
				while (this.Velocity > 1 && !Terminate)
				{
					Thread.Sleep(10);
				}

				this.SendRecMultiBool(new object[3] { new string[3] { "85", "00", "0000" }, new string[3] { "84", "0B", "320003E8" }, new string[3] { "84", "0C", "320003E8" } });
				// This batch holds the lock across a position read and two copies of the same
				// frame, so no monitor read can come between them.
				this.SendRecMultiBool(new object[3] { new string[3] { "01", "80", "" }, new string[3] { "81", "00", "1EA5" }, new string[3] { "81", "00", "1EA5" } });
				return true;
			}
			else
			{
				this.SendRecMultiBool(new object[3] { new string[3] { "85", "00", "0000" }, new string[3] { "84", "0B", "320003E8" }, new string[3] { "84", "0C", "320003E8" } });
				return false;
			}
		}

		/// <summary>
		/// Returns ushort.MaxValue on any failure.
		/// </summary>
		private ushort GetVelocity()
		{
			try
			{
				string IReturn = this.SendRec("01", "81", "");
				IReturn = IReturn.Substring(3, 12);
				// Twelve hex digits after the status character are parsed as Int32, and the sign
				// is dropped. For example, "0000000001F4" gives 500. A value that does not fit 32
				// bits, or whose magnitude exceeds 65535, throws and takes the catch path. If
				// SendRec's sixteen-zero fallback arrives, the result is 0.
				return Convert.ToUInt16(Math.Abs(Convert.ToInt32(IReturn, 16)));
			}
			catch
			{
				CreateError("GetVelocity", "Amp Failed Reading Velocity ", "ServoHWConnectionFailed");
				return ushort.MaxValue;
			}
		}

		/// <summary>
		/// Returns false if the move ended on droop, and true otherwise, including when Terminate
		/// interrupts it. A zero distance returns true at once without sending anything.
		/// </summary>
		public bool SetPositionRelative(int rpm, int accel_ms, long distance)
		{
			if (distance == 0) return true;
			this.DoneMoving = false;
			this.SendRec("8B", "00", "0002");
			// The speed is sent as 4 hex digits and the acceleration as 8. The distance is sent as
			// an 8-digit magnitude, with a separate direction word below.
			this.SendRec("A0", "10", Convert.ToString(rpm, 16).PadLeft(4, '0'));
			this.SendRec("A0", "11", Convert.ToString(accel_ms, 16).PadLeft(8, '0'));
			// For example, -26214 is sent as "00006666" with direction "0001", and 26000000 is
			// sent as "018cba80" with direction "0000". SendRec uppercases both.
			if (distance > 0)
			{
				this.SendRec("A0", "20", Convert.ToString(distance, 16).PadLeft(8, '0'));
				this.SendRec("A0", "21", "0000");
			}
			else
			{
				this.SendRec("A0", "20", Convert.ToString(Math.Abs(distance), 16).PadLeft(8, '0'));
				this.SendRec("A0", "21", "0001");
			}
			this.SendRec("92", "00", "00000001");
			Thread.Sleep(100);
			this.SendRec("A0", "40", "1EA5");
			int MoveXferCounter = 0;
			// Collision is judged from DroopPulse as cached by Monitor, not read here. A failed
			// droop read leaves int.MinValue and can never trigger it.
			while (!this.Terminate && !this.Collision)
			{
				if (DroopPulse >= MAX_DROOP) this.Collision = true;
				Thread.Sleep(10);
				if (this.IsDoneMoving())
				{
					// The counter advances only on polls that report done. Because DoneMoving
					// latches, the loop exits on the 52nd such poll, at least about half a second
					// after the amplifier first reports in position.
					if (MoveXferCounter++ > IN_POSITION_DEAD_BAND) break;
				}
			}
		return !Collision;
		}

		/// <summary>
		/// The target is converted to a relative distance from the cached Position. A zero distance
		/// is still sent, with direction "0001". For example, a target of 10000 from 4000 sends
		/// "00001770" with direction "0000".
		/// </summary>
		public bool SetPositionAbsolute(int rpm, int accel_ms, long position)
		{
			long distance = position - this.Position;
			this.DoneMoving = false;
			this.SendRec("8B", "00", "0002");
			this.SendRec("A0", "10", Convert.ToString(rpm, 16).PadLeft(4, '0'));
			this.SendRec("A0", "11", Convert.ToString(accel_ms, 16).PadLeft(8, '0'));
			if (distance > 0)
			{
				this.SendRec("A0", "20", Convert.ToString(distance, 16).PadLeft(8, '0'));
				this.SendRec("A0", "21", "0000");
			}
			else
			{
				this.SendRec("A0", "20", Convert.ToString(Math.Abs(distance), 16).PadLeft(8, '0'));
				this.SendRec("A0", "21", "0001");
			}
			this.SendRec("92", "00", "00000001");
			
			Thread.Sleep(100);
			SendRec("A0", "40", "1EA5");
			// The first in-position query happens at least 600 ms after the start frame. After
			// that, the loop exits on the first done poll, on droop, or on termination.
			Thread.Sleep(500);
			while (!this.IsDoneMoving() && !Terminate && !Collision)
			{
				if (DroopPulse >= MAX_DROOP) Collision = true;
				Thread.Sleep(10);
			};
			return !Collision;
		}

		/// <summary>
		/// Marking the move done makes IsDoneMoving return true without querying the amplifier
		/// until the next move clears the flag.
		/// </summary>
		public bool CancelMove()
		{
			this.SendRec("8B", "00", "0000");
			this.DoneMoving = true;
			return true;
		}

		/// <summary>
		/// Returns int.MinValue on an exception. SendRec's sixteen-zero fallback parses as 0 rather
		/// than failing.
		/// </summary>
		private int GetPosition()
		{
			try
			{
				string IReturn = this.SendRec("01", "80", "").Substring(3, 12);
				return Convert.ToInt32(IReturn, 16);
			}
			catch
			{
				CreateError("GetPosition", "Amp Failed Reading Position ", "ServoHWConnectionFailed");
				return int.MinValue;
			}
		}

		private int GetInstantTorque()
		{
			try
			{
				string IReturn = this.SendRec("01", "8A", "").Substring(3, 12);
				return Convert.ToInt32(IReturn, 16);

			}
			catch
			{
				CreateError("GetPosition", "Amp Failed Reading Instantaneous Torque ", "ServoHWConnectionFailed");
				return int.MinValue;
			}
		}

		/// <summary>
		/// The int.MinValue failure value is below MAX_DROOP, so a failed read never triggers
		/// collision detection.
		/// </summary>
		private int GetDroopPulse()
		{
			try
			{
				string IReturn = this.SendRec("01", "82", "");
				IReturn = IReturn.Substring(3, 12);
				return Convert.ToInt32(IReturn, 16);
			}
			catch
			{
				CreateError("GetDroopPulse", "Amp Failed Reading Droop Pulses ", "ServoHWConnectionFailed");
				return int.MinValue;
			}
		}

		/// <summary>
		/// Eight hex digits after the status character are parsed, and bit 0x20 alone decides the
		/// result. Any failure reports false, so the move loops keep waiting.
		/// </summary>
		private bool IsInPosition()
		{
			try
			{
				string Response = this.SendRec("12", "80", "");
				int Temp = Convert.ToInt32(Response.Substring(3, 8), 16);
				Temp = Temp & 0x20;
				if (Temp != 0) return true;
				return false;
			}
			catch
			{
				CreateError("IsInPosition", "Amp Failed Reading Position Status ", "ServoHWConnectionFailed");
				return false;
			}
		}

		/// <summary>
		/// Once the flag is true, later calls return it without touching the port until a move
		/// method clears it.
		/// </summary>
		public bool IsDoneMoving()
		{
			if (!this.DoneMoving) this.DoneMoving = this.IsInPosition();
			return this.DoneMoving;
		}


		/// <summary>
		/// Must be called with SerialLock held. ReadLine consumes the reply up to its ETX, and the
		/// two ReadChar calls then fetch the two checksum characters that follow it.
		/// </summary>
		private string ComSendRec(string sendData)
		{
			string receiveData = "";
				this.Com.Write(sendData);
				receiveData = this.Com.ReadLine();
				receiveData += ((char)Com.ReadChar()).ToString();

				receiveData += ((char)Com.ReadChar()).ToString();
				return receiveData;
		}


		/// <summary>
		/// Sends one frame, resending up to 10 times while the reply checksum fails, and returns
		/// the raw reply. After 10 failures the last bad reply is still returned, with an error
		/// logged. Any port exception logs an error and returns sixteen zeros instead, so callers
		/// that parse fixed offsets read zero.
		/// </summary>
		private string SendRec(string command, string dataNo, string data)
		{
			int NumTrys = 0;
			// The mutex may be shared with other ServoHW objects on the same port. Every return
			// path below releases it exactly once.
			this.SerialLock.WaitOne();
			string receiveData;
			try
			{
				do
				{
					NumTrys++;
					// For example, station 0, command "01", data number "80" and no data give SOH
					// "001" STX "80" ETX, after which CalcChecksum appends two hex digits.
					Send = SOH + Stations[this.Station] + command + STX + dataNo + data + ETX;
					Send = Send.ToUpper();
					this.CalcChecksum();
					receiveData = this.ComSendRec(this.Send);
				}
				while (!this.VerifyChecksum(receiveData) && NumTrys < 10);
				if (!this.VerifyChecksum(receiveData)) CreateError("SendRec", "Amp reply checksum failed", "ServoHWConnectionFailed");
			}

			catch (System.Exception err)
			{
				CreateError("SendRec", "ComPort Failed Sending or Receiving\t-\t" + err.Message, "ServoHWConnectionFailed");
				this.SerialLock.ReleaseMutex();
				return "0000000000000000";
			}
			try
			{
				// The third reply character is the status code: "A" means normal, and other
				// letters are logged by their meaning. An uppercase letter reports the servo
				// normal and a lowercase one reports a servo alarm.
				if (receiveData.Substring(2, 1) != ServoNormal)
				{
					if
					(command != "82" || dataNo != "00" || data != "1EA5")
					{
						switch (receiveData.Substring(2, 1))
						{
							case "a":
								CreateError("SendRec", "Normal operation / servo alarm", "ServoHWServoAlarm");
								break;
							case "B":
								CreateError("SendRec", "Parity error / servo normal", "ServoHWServoAlarm");
								break;
							case "b":
								CreateError("SendRec", "Parity error / servo alarm", "ServoHWServoAlarm");
								break;
							case "C":
								CreateError("SendRec", "Checksum error / servo normal", "ServoHWServoAlarm");
								break;
							case "c":
								CreateError("SendRec", "Checksum error / servo alarm", "ServoHWServoAlarm");
								break;
							case "D":
								CreateError("SendRec", "Character error / servo normal", "ServoHWServoAlarm");
								break;
							case "d":
								CreateError("SendRec", "Character error / servo alarm", "ServoHWServoAlarm");
								break;
							case "E":
								CreateError("SendRec", "Command error / servo normal", "ServoHWServoAlarm");
								break;
							case "e":
								CreateError("SendRec", "Command error / servo alarm", "ServoHWServoAlarm");
								break;
							case "F":
								CreateError("SendRec", "Data number error / servo normal", "ServoHWServoAlarm");
								break;
							case "f":
								CreateError("SendRec", "Data number error / servo alarm", "ServoHWServoAlarm");
								break;
							default:
								CreateError("SendRec", "Amp Error code invalid", "ServoHWServoAlarm");
								break;
						}
					}
				}
			}
			catch
			{
				this.SerialLock.ReleaseMutex();
				return "0000000000000000";
			}
			this.SerialLock.ReleaseMutex();
			return receiveData;
		}

		/// <summary>
		/// Sends every packet while holding the lock once, so the whole batch reaches the amplifier
		/// without other frames in between. The result is false if any packet exhausted its 10
		/// retries, raised an exception, or had an unreadable reply. Status-code errors are only
		/// logged and do not make it false.
		/// </summary>
		private bool SendRecMultiBool(object[] commands)
		{
			string command;
			string dataNo;
			string data;
			int NumTrys = 0;
			string returnValue = "0000000000000000";
			bool SendSuccessFull = true;
			this.SerialLock.WaitOne();
			// Every element of commands must be a string array of command, data number and data;
			// anything else throws when cast here.
			foreach (string[] commandPacket in commands)
			{
				command = commandPacket[0];
				dataNo = commandPacket[1];
				data = commandPacket[2];
				NumTrys = 0;
				try
				{
					do
					{
						NumTrys++;
						this.Send = SOH + Stations[this.Station] + command + STX + dataNo + data + ETX;
						this.Send = this.Send.ToUpper();
						this.CalcChecksum();
						returnValue = this.ComSendRec(this.Send);
					}
					while (!this.VerifyChecksum(returnValue) && NumTrys < 10);
					if (NumTrys >= 10) SendSuccessFull = false;
				}

				catch (System.Exception err)
				{
					CreateError("SendRec", "ComPort Failed Sending or Receiving\t-\t" + err.Message, "ServoHWConnectionFailed");
					SendSuccessFull = false;
					returnValue = "0000000000000000";
				}
				try
				{
					if (returnValue.Substring(2, 1) != ServoNormal)
					{
						if
						(command != "82" || dataNo != "00" || data != "1EA5")
						{
							switch (returnValue.Substring(2, 1))
							{
								case "a":
									CreateError("SendRec", "Normal operation / servo alarm", "ServoHWServoAlarm");
									break;
								case "B":
									CreateError("SendRec", "Parity error / servo normal", "ServoHWServoAlarm");
									break;
								case "b":
									CreateError("SendRec", "Parity error / servo alarm", "ServoHWServoAlarm");
									break;
								case "C":
									CreateError("SendRec", "Checksum error / servo normal", "ServoHWServoAlarm");
									break;
								case "c":
									CreateError("SendRec", "Checksum error / servo alarm", "ServoHWServoAlarm");
									break;
								case "D":
									CreateError("SendRec", "Character error / servo normal", "ServoHWServoAlarm");
									break;
								case "d":
									CreateError("SendRec", "Character error / servo alarm", "ServoHWServoAlarm");
									break;
								case "E":
									CreateError("SendRec", "Command error / servo normal", "ServoHWServoAlarm");
									break;
								case "e":
									CreateError("SendRec", "Command error / servo alarm", "ServoHWServoAlarm");
									break;
								case "F":
									CreateError("SendRec", "Data number error / servo normal", "ServoHWServoAlarm");
									break;
								case "f":
									CreateError("SendRec", "Data number error / servo alarm", "ServoHWServoAlarm");
									break;
								default:
									CreateError("SendRec", "Amp Error code invalid", "ServoHWServoAlarm");
									break;
							}
						}
					}
				}
				catch
				{
					SendSuccessFull = false;
					returnValue = "0000000000000000";
				}
			}
			this.SerialLock.ReleaseMutex();
			return SendSuccessFull;
		}

		/// <summary>
		/// Works like SendRecMultiBool, but returns only the last packet's reply, or sixteen zeros
		/// if that packet failed. Exhausted retries are not logged.
		/// </summary>
		private string SendRecMultiString(object[] commands)
		{
			string command;
			string dataNo;
			string data;
			int NumTrys = 0;
			string returnValue = "0000000000000000";
			this.SerialLock.WaitOne();
			foreach (string[] commandPacket in commands)
			{
				command = commandPacket[0];
				dataNo = commandPacket[1];
				data = commandPacket[2];
				NumTrys = 0;
				try
				{
					do
					{
						NumTrys++;
						this.Send = SOH + Stations[this.Station] + command + STX + dataNo + data + ETX;
						this.Send = this.Send.ToUpper();
						this.CalcChecksum();
						returnValue = this.ComSendRec(this.Send);
					}
					while (!this.VerifyChecksum(returnValue) && NumTrys < 10);
				}

				catch (System.Exception err)
				{
					CreateError("SendRec", "ComPort Failed Sending or Receiving\t-\t" + err.Message, "ServoHWConnectionFailed");
					returnValue = "0000000000000000";
				}
				try
				{
					if (returnValue.Substring(2, 1) != ServoNormal)
					{
						if
						(command != "82" || dataNo != "00" || data != "1EA5")
						{
							switch (returnValue.Substring(2, 1))
							{
								case "a":
									CreateError("SendRec", "Normal operation / servo alarm", "ServoHWServoAlarm");
									break;
								case "B":
									CreateError("SendRec", "Parity error / servo normal", "ServoHWServoAlarm");
									break;
								case "b":
									CreateError("SendRec", "Parity error / servo alarm", "ServoHWServoAlarm");
									break;
								case "C":
									CreateError("SendRec", "Checksum error / servo normal", "ServoHWServoAlarm");
									break;
								case "c":
									CreateError("SendRec", "Checksum error / servo alarm", "ServoHWServoAlarm");
									break;
								case "D":
									CreateError("SendRec", "Character error / servo normal", "ServoHWServoAlarm");
									break;
								case "d":
									CreateError("SendRec", "Character error / servo alarm", "ServoHWServoAlarm");
									break;
								case "E":
									CreateError("SendRec", "Command error / servo normal", "ServoHWServoAlarm");
									break;
								case "e":
									CreateError("SendRec", "Command error / servo alarm", "ServoHWServoAlarm");
									break;
								case "F":
									CreateError("SendRec", "Data number error / servo normal", "ServoHWServoAlarm");
									break;
								case "f":
									CreateError("SendRec", "Data number error / servo alarm", "ServoHWServoAlarm");
									break;
								default:
									CreateError("SendRec", "Amp Error code invalid", "ServoHWServoAlarm");
									break;
							}
						}
					}
				}
				catch
				{

					returnValue = "0000000000000000";
				}
			}
			this.SerialLock.ReleaseMutex();
			return returnValue;
		}

		/// <summary>
		/// Sums the character codes of every frame character after SOH, through ETX, and appends
		/// the last two hex digits of that sum. For example, a sum of 0x1A7 appends "A7". A sum
		/// below 16 has only one hex digit, so Substring throws, and the frame is sent without a
		/// checksum after an error is logged.
		/// </summary>
		private void CalcChecksum()
		{
			int sum = 0;
			try
			{
				for (int i = 1; i < this.Send.Length; i++)
				{
					sum += Convert.ToChar(this.Send.Substring(i, 1));
				}
				string Checksum = Convert.ToString(sum, 16);
				Checksum = Checksum.Substring(Checksum.Length - 2, 2);

				this.digit1 = (sum / 16) % 16;
				this.digit1char = Convert.ToString(this.digit1, 16);
				this.digit2 = sum % 16;
				this.digit2char = Convert.ToString(this.digit2, 16);
				this.Send = this.Send + Checksum;
				this.Send = this.Send.ToUpper();
			}
			catch
			{
				CreateError("CalcChecksum", "Could not compute Checksum", "GeneralSoftwareError");
			}
		}

		/// <summary>
		/// The reply from ReadLine has lost its ETX. The sum therefore covers characters from index
		/// 1 up to just before the two checksum characters, and 3, the code of the dropped ETX, is
		/// added back.
		/// </summary>
		private bool VerifyChecksum(string receiveData)
		{
			int sum = 0;
			try
			{
				for (int i = 1; i < receiveData.Length - 2; i++)
				{
					sum += Convert.ToChar(receiveData.Substring(i, 1));
				}
				sum += 3;
				// Only the low byte of the sum is compared, as two uppercase hex digits. For
				// example, 0x2C5 gives "C" and "5", which must match the reply's last two
				// characters.
				this.digit1 = (sum / 16) % 16;
				this.digit1char = Convert.ToString(this.digit1, 16);
				this.digit1char = this.digit1char.ToUpper();
				this.digit2 = sum % 16;
				this.digit2char = Convert.ToString(this.digit2, 16);
				this.digit2char = this.digit2char.ToUpper();
				if (this.digit1char != receiveData.Substring(receiveData.Length - 2, 1)
					|| this.digit2char != receiveData.Substring(receiveData.Length - 1, 1))
				{
					return false;
				}
				return true;
			}
			catch
			{
				CreateError("VerifyChecksum", "Checksum Verification Error", "ServoHWConnectionFailed");
				return false;
			}
		}
		/// <summary>
		/// Each case sends a selector frame on 85 followed by a write on 84, inside one locked
		/// batch. The data is prefixed with a memory digit and padded to seven hex digits, so the
		/// caller's hexData must be at most seven characters.
		/// </summary>
		public void SetParameter(ServoParameters parameter, string hexData, ServoMemory location)
		{
			string Memory = "3";
			if (location == ServoMemory.EEPROM) Memory = "0";
			switch (parameter)
			{
				case ServoParameters.LoadInertiaMoment:
					this.SendRecMultiBool(new object[2] { new string[3] { "85", "00", "0001" }, new string[3] { "84", "06", Memory + hexData.PadLeft(7, '0') } });

					break;
				case ServoParameters.JerkTime:
					this.SendRecMultiBool(new object[2] { new string[3] { "85", "00", "0002" }, new string[3] { "84", "03", Memory + hexData.PadLeft(7, '0') } });

					break;
				case ServoParameters.DecelTime:
					this.SendRecMultiBool(new object[2] { new string[3] { "85", "00", "0002" }, new string[3] { "84", "02", Memory + hexData.PadLeft(7, '0') } });

					break;
				case ServoParameters.AccelTime:
					this.SendRecMultiBool(new object[2] { new string[3] { "85", "00", "0002" }, new string[3] { "84", "01", Memory + hexData.PadLeft(7, '0') } });

					break;
				case ServoParameters.Speed2:
					this.SendRecMultiBool(new object[2] { new string[3] { "85", "00", "0002" }, new string[3] { "84", "06", Memory + hexData.PadLeft(7, '0') } });

					break;
				case ServoParameters.Speed1:
					this.SendRecMultiBool(new object[2] { new string[3] { "85", "00", "0002" }, new string[3] { "84", "05", Memory + hexData.PadLeft(7, '0') } });

					break;
				case ServoParameters.PositionGain:
					this.SendRecMultiBool(new object[2] { new string[3] { "85", "00", "0001" }, new string[3] { "84", "08", Memory + hexData.PadLeft(7, '0') } });

					break;
				case ServoParameters.GearDenominator:
					this.SendRecMultiBool(new object[2] { new string[3] { "85", "00", "0000" }, new string[3] { "84", "07", Memory + hexData.PadLeft(7, '0') } });

					break;
				case ServoParameters.GearNumerator:
					this.SendRecMultiBool(new object[2] { new string[3] { "85", "00", "0000" }, new string[3] { "84", "06", Memory + hexData.PadLeft(7, '0') } });

					break;
				case ServoParameters.ResponseLevel:
					// The value read here is discarded; only its exchange with the amplifier
					// happens before the write.
					this.ReadParameter(ServoParameters.TuningMode);
					this.SendRecMultiBool(new object[2] { new string[3] { "85", "00", "0000" }, new string[3] { "84", "09", Memory + hexData.PadLeft(7, '0') } });
					break;
				case ServoParameters.TuningMode:
					this.ReadParameter(ServoParameters.ResponseLevel);
					this.SendRecMultiBool(new object[2] { new string[3] { "85", "00", "0000" }, new string[3] { "84", "08", Memory + hexData.PadLeft(7, '0') } });
					break;
			}
		}
		/// <summary>
		/// Writes to RAM, which is memory digit "3".
		/// </summary>
		public void SetParameter(ServoParameters parameter, string hexData)
		{
			this.SetParameter(parameter, hexData, ServoMemory.RAM);
		}

		/// <summary>
		/// Returns four hex characters taken from offset 7 of the final reply. SendRecMultiString's
		/// zero fallback yields "0000". A parameter not listed yields an empty string, and an
		/// exception logs an error and also returns an empty string.
		/// </summary>
		public string ReadParameter(ServoParameters parameter)
		{
			string returnValue = "";
			try
			{
				switch (parameter)
				{
					case ServoParameters.LoadInertiaMoment:
						returnValue = this.SendRecMultiString(new object[2] { new string[3] { "04", "01", "0001" }, new string[3] { "05", "06", "" } }).Substring(7, 4);
						break;
					case ServoParameters.JerkTime:
						returnValue = this.SendRecMultiString(new object[2] { new string[3] { "04", "01", "0002" }, new string[3] { "05", "03", "" } }).Substring(7, 4);
						break;
					case ServoParameters.DecelTime:
						returnValue = this.SendRecMultiString(new object[2] { new string[3] { "04", "01", "0002" }, new string[3] { "05", "02", "" } }).Substring(7, 4);
						break;
					case ServoParameters.AccelTime:
						returnValue = this.SendRecMultiString(new object[2] { new string[3] { "04", "01", "0002" }, new string[3] { "05", "01", "" } }).Substring(7, 4);
						break;
					case ServoParameters.Speed2:
						returnValue = this.SendRecMultiString(new object[2] { new string[3] { "04", "01", "0002" }, new string[3] { "05", "06", "" } }).Substring(7, 4);
						break;
					case ServoParameters.Speed1:
						returnValue = this.SendRecMultiString(new object[2] { new string[3] { "04", "01", "0002" }, new string[3] { "05", "05", "" } }).Substring(7, 4);
						break;
					case ServoParameters.PositionGain:
						returnValue = this.SendRecMultiString(new object[2] { new string[3] { "04", "01", "0001" }, new string[3] { "05", "08", "" } }).Substring(7, 4);
						break;
					case ServoParameters.GearDenominator:
						returnValue = this.SendRecMultiString(new object[2] { new string[3] { "04", "01", "0000" }, new string[3] { "05", "07", "" } }).Substring(7, 4);
						break;
					case ServoParameters.GearNumerator:
						returnValue = this.SendRecMultiString(new object[2] { new string[3] { "04", "01", "0000" }, new string[3] { "05", "06", "" } }).Substring(7, 4);
						break;
					case ServoParameters.ResponseLevel:
						returnValue = this.SendRecMultiString(new object[2] { new string[3] { "04", "01", "0000" }, new string[3] { "05", "09", "" } }).Substring(7, 4);
						break;
					case ServoParameters.TuningMode:
						returnValue = this.SendRecMultiString(new object[2] { new string[3] { "04", "01", "0000" }, new string[3] { "05", "08", "" } }).Substring(7, 4);
						break;
					default:
						returnValue = "";
						break;
				}

			}
			catch
			{
				CreateError("ReadParameter", "Parameter Read Error", "ServoHWConnectionFailed");

			}
			return returnValue;
		}


		#region Continious Monitoring Thread

		/// <summary>
		/// Each pass takes the lock separately for each read. Commands from other threads can
		/// therefore interleave, and a pass lasts at least 600 ms plus serial time.
		/// </summary>
		private void Monitor()
		{
			while (!this.Terminate)
			{
				Thread.Sleep(500);
				this.Position = this.GetPosition();
				Thread.Sleep(100);
				this._Velocity = this.GetVelocity();
				this.DroopPulse = this.GetDroopPulse();
				if (VelocityChanged != null) this.VelocityChanged(this, EventArgs.Empty);
			}
		}
		#endregion

		/// <summary>
		/// Producers and any consumer of this queue must lock the queue itself, because entries are
		/// enqueued from both the caller's thread and the monitor thread.
		/// </summary>
		private void CreateError(string callingFunction, string logMessage, string error)
		{
			lock (this.Messages) this.Messages.Enqueue(logMessage + "\t" + error);
		}
		private Queue<string> Messages;
		/// <summary>
		/// The array index is the station address, so its 32 entries bound the valid addresses to 0
		/// through 31.
		/// </summary>
		private static readonly char[] Stations;//0-9,A-V
		static ServoHW()
		{
			Stations = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V' };
		}
		/// <summary>
		/// Always a valid index into Stations, because the constructor falls back to 0.
		/// </summary>
		private ushort Station;
	}

}
