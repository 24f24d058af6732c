/*
 * Drives a stepper-motor lift pin over a serial port by sending text commands that carry a device
 * ID, some of them repeated three times. Every exchange goes through ComSendRec or
 * ComSendRecThreeTimes, which hold a shared mutex across the write and any read, and log failures
 * as text to a caller-supplied message queue. Movement requests first poll the busy bit with the Q
 * query, then send absolute-position commands from a new thread so the caller returns at once. The
 * constructor calls Home on its own thread after ten seconds.
 */
namespace NORLANIA
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.IO.Ports;
   using System.Threading;


   class eLiftPinHW
   {
      /// <summary>
      /// Max number of steps the stepper motor has to make to move exhaust between the minimum and maximum.
      /// </summary>
      protected const int EXHAUST_STEPS_PER_REV = 940;

      /// <summary>
      /// Maximum time to wait for processing a command, default 5 secs (50 * 100).
      /// </summary>
      private const int MAX_WAIT_TIME = 50;

      /// <summary>
      /// Stepper motors are slow, but we don't want to overload COM port either.
      /// </summary>
      private const int WAIT_TIME = 100;

      // Member Variables:
      private SerialPort ExhaustComm;
      /// <summary>
      /// When true, nothing is read back: exchanges return an empty string and IsExhaustBusy always
      /// reports idle.
      /// </summary>
      private bool TransmitOnly;

      /// <summary>
      /// Held around each write-and-read exchange so that other users of the same port cannot
      /// interleave bytes with these commands.
      /// </summary>
      private CommMutex SerialMutex;

      //Events and Delegates
      public EventHandler PercentChanged;

      protected ushort _ExhaustPercent;


      /// <summary>
      /// Device address placed right after the leading '/' of every command string.
      /// </summary>
      protected ushort ID;

      /// <summary>
      /// Receives error lines from CreateError; it is locked while writing.
      /// </summary>
      private Queue<string> Messages;

      public eLiftPinHW(SerialPort port, CommMutex portMutex, UInt16 id, bool transmitOnly, string[] programs, Queue<string> messagePump)
      {
         this.ID = id;

         this.ExhaustComm = port;
         this.SerialMutex = portMutex;
         this.TransmitOnly = transmitOnly;
         this.Messages = messagePump;

         //Start homing thread (this will take a while to complete for the exhaust).
         Thread t = new Thread(() =>
         {
            // The delay runs on the new thread, so construction returns immediately and Home is
            // called about ten seconds later.
            Thread.Sleep(10000);
            Home();
         });
         t.Start();
      }

      public void TerminateHW()
      {
      }

      public virtual bool Home()
      {
         // Homing runs stored program 0 on the device.
         return RunProgram(0);
      }

      /// <summary>
      /// Waits for the exhaust to be done runing.
      /// </summary>
      /// <returns>Returns false if the wait time exceeds the MAX_WAIT_TIME.</returns>
      public bool WaitForExhaust()
      {
         int count = 0;
         // Polls at most 50 times, 100 ms apart, so the wait is about 5 seconds plus the time the
         // queries take.
         while (IsExhaustBusy() && count < eLiftPinHW.MAX_WAIT_TIME)
         {
            Thread.Sleep(eLiftPinHW.WAIT_TIME);
            count++;
         }

         if (count >= eLiftPinHW.MAX_WAIT_TIME)
         {
            return false;
         }
         return true;
      }

      public bool SelfTest()
      {
          return true;
      }

      /// <summary>
      /// writes and the reads and returns
      /// </summary>
      public string ComSendRec(string sendData)
      {
         string readBuffer = "";

         try
         {
            this.SerialMutex.WaitOne();

            // write to the port       
            ExhaustComm.Write(sendData);
            if (TransmitOnly == false)
            {
               // read from the port            
               readBuffer = ExhaustComm.ReadLine();
               // ReadLine drops the line terminator, so one more character is read and appended to
               // complete the reply.
               readBuffer = readBuffer + ((char)ExhaustComm.ReadChar()).ToString();
               this.SerialMutex.ReleaseMutex();
            }
            else
            {
               readBuffer = "";
               this.SerialMutex.ReleaseMutex();


            }

         }
         catch (Exception ex)
         {
            CreateError("ComSendRec", ex.Message, "ConnectionFailed");
            this.SerialMutex.ReleaseMutex();
            // Null marks a failed exchange; StoreProgram and RunProgram test for it.
            readBuffer = null;

         }
         return readBuffer;
      }

       public string ComSendRecThreeTimes(string sendData)
      {
         string readBuffer = "";

         try
         {
            Thread.Sleep(0);

            this.SerialMutex.WaitOne();

            // write to the port
            ExhaustComm.Write(sendData + "\r\n");
            // The command is written three times, 100 ms apart, while the mutex is held, so the
            // port stays locked for at least 300 ms.
            Thread.Sleep(WAIT_TIME);
            ExhaustComm.Write(sendData + "\r\n");
            Thread.Sleep(WAIT_TIME);
            ExhaustComm.Write(sendData + "\r\n");
            Thread.Sleep(WAIT_TIME);
            
            if(TransmitOnly == false)
            {
               // read from the port            
               readBuffer = ExhaustComm.ReadLine();
               readBuffer = readBuffer + ((char)ExhaustComm.ReadChar()).ToString();
               this.SerialMutex.ReleaseMutex();
            }
            else
            {
               readBuffer = "";
               this.SerialMutex.ReleaseMutex();


            }

         }
         catch (Exception ex)
         {
            // Unlike ComSendRec, this does not return null: the caller gets whatever had been read
            // before the exception, usually an empty string.
            CreateError("ComSendRec", ex.Message, "ConnectionFailed");
            this.SerialMutex.ReleaseMutex();

          
         }
         return readBuffer;
      }
      public bool StoreProgram(uint progNum, string data)
      {
         // Success only means the exchange raised no exception; the reply content is not checked.
         string retString = ComSendRec("/" + this.ID + "s" + progNum + data + "R\r\n");
         if (retString != null)
         {
            return true;
         }
         return false;
      }

      public string Version()
      {
         string version = (ComSendRec("/" + this.ID + "&\r\n") ?? "").Split('\x03')[0];
         // Keeps the text before the first ETX character and drops its first four characters; a
         // segment of 10 characters yields its last 6, and one shorter than 4 yields "".
         return version.Length < 4 ? "" : version.Remove(0, 4);
      }

      public bool IsExhaustBusy()
      {
         if(this.TransmitOnly == false)
         {
            string response;
            try
            {
               // A null reply from a failed exchange passes this test, and Split then throws; the
               // catch below turns that into not busy.
               string rsp = ComSendRec("/" + ID + "Q\r\n");
               if (rsp != "")
                  response = rsp.Split('\x03')[0].Remove(0, 3);
               else
                  return false;
            }
            catch
            {
               return false;
            }

            try
            {
               // Bit 5 of the first character after the three stripped ones is the ready flag. For
               // example, 0x60 shifted right 5 gives 3, masked gives 1, so it is idle; 0x40 gives
               // 2, then 0, so it is busy.
               byte stat = (byte)response.ToCharArray()[0];
               stat >>= 5;
               stat &= 0x01;

               if (stat == 0x01)
               {
                  return false;
               }

               //if it could not confirm the state, it will return busy
               return true;
            }
            catch
            {
               // An empty or too-short reply lands here and is reported as not busy.
               return false;
            }
         }
         else
            return false;
      }

      private void Initialize()
      {
         // Waits one second, then homes, swallowing any exception.
         try
         {
            Thread.Sleep(1000);
            Home();
         }
         catch
         {
         }
      }

      public bool RunProgram(uint progNum)
      {
         string retString = ComSendRec("/" + this.ID + "e" + progNum + "R\r\n");
         if (retString != null)
         {
            return true;
         }
         return false;
      }

      public void MoveToPosition(uint thousanths)
      {
         // Zero is handled as a return to home: an A0 command is sent twice, one second apart, and
         // each send writes it three times.
         if (thousanths == 0)
         {
            if (!IsExhaustBusy())
            {
               Thread homingCommandThread = new Thread(() =>
               {
                  ComSendRecThreeTimes("/" + this.ID + "A0R\r\n"); // this is solely to stop the lift pin
                  Thread.Sleep(1000);
                  ComSendRecThreeTimes("/" + this.ID + "A0R\r\n"); // and this is solely for homing
               });
               homingCommandThread.Start();
            }
         }
         else
         {
            // Scales the request to a step count: 100 becomes 100 * 8 + 80 = 880. Very large
            // values wrap in the default unchecked context.
            thousanths *= 8;
            thousanths += 80;

            // The command is only sent if the device is idle at this moment; otherwise the request
            // is dropped without notice.
            if (!IsExhaustBusy())
            {
               Thread movementCommandThread = new Thread(() => { ComSendRec("/" + this.ID + "A" + thousanths + "R\r\n");   Thread.Sleep(500); ComSendRec("/" + this.ID + "A" + thousanths + "R\r\n"); Thread.Sleep(500); ComSendRec("/" + this.ID + "A" + thousanths + "R\r\n"); Thread.Sleep(500);}); 
               movementCommandThread.Start();
            }
         }
      }

      private void CreateError(string callingFunction, string logMessage, string error)
      {
         // Each entry is formatted as port name, caller, message, a tab, and the error tag.
         lock (this.Messages) this.Messages.Enqueue(ExhaustComm.PortName + " " + callingFunction + ": " + logMessage + "\t" + error);
      }
   }
}
