namespace NORLANIA
{
   using System;
   using System.Collections.Generic;
   using System.IO.Ports;

   /// <summary>
   /// Programmable exhaust: a stepper that opens the exhaust from 0 (home, closed) to 100 percent,
   /// driven with the lift pins' command set on the shared COM port.
   /// </summary>
   class PrgExhaustHW : eLiftPinHW
   {
      private ushort IdlePercent;
      private bool StartupHomeDone;

      public PrgExhaustHW(SerialPort port, CommMutex portMutex, UInt16 id, bool transmitOnly, ushort idlePercent, Queue<string> messagePump)
         : base(port, portMutex, id, transmitOnly, null, messagePump)
      {
         IdlePercent = idlePercent;
      }

      /// <summary>
      /// Where the exhaust was last sent, in percent open. Setting it moves the exhaust there.
      /// </summary>
      public ushort Percent
      {
         get { return _ExhaustPercent; }
         set
         {
            // Absolute target in steps. The multiply comes before the divide by 100, so only the
            // final result is truncated.
            ComSendRec("/" + ID + "A" + (value * EXHAUST_STEPS_PER_REV / 100) + "R\r\n");
            _ExhaustPercent = value;
            if (PercentChanged != null)
               PercentChanged(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// Homes the exhaust (closed); the homing at start-up then opens it to the idle percent.
      /// Returns false, with the exhaust where it was, when the home command is not sent.
      /// </summary>
      public override bool Home()
      {
         if (!base.Home()) return false;
         // Homing leaves the exhaust closed, so the cached position is reset to 0 without sending
         // a move.
         _ExhaustPercent = 0;
         // Only the first successful home opens to the idle percent. Later homes leave it closed
         // at 0, and the idle move is sent only after WaitForExhaust returns.
         if (!StartupHomeDone)
         {
            StartupHomeDone = true;
            WaitForExhaust();
            Percent = IdlePercent;
         }
         return true;
      }
   }
}
