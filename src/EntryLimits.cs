/*
 * Holds fixed lower and upper bounds, kept as Min_/Max_ integer constants, for values the user can
 * enter for process, motor, spin, thermal and lift pin settings.
 */
namespace NORLANIA
{
    #region Constant Definitions
    public static class EntryLimits
    {
        //General Process Parameters
        public const int Max_ExhaustPos = 100;
        public const int Min_ExhaustPos = 0;
        /// <summary>
        /// Equals short.MaxValue, the largest value that fits in a signed 16-bit field.
        /// </summary>
        public const int Max_Accel = 32767;
        public const int Min_Accel = 1;
        public const int Max_PinPos = 1000;
        /// <summary>
        /// The only negative bound here, so pin positions down to -100 are accepted.
        /// </summary>
        public const int Min_PinPos = -100;

        //Linear Motor 
        public const int Max_MaxSpeed = 16000;
        public const int Min_MotorSpeed = 0;

        //Spin Coater Motor Parameters
        public const int Max_Pulley = 120;
        public const int Min_Pulley = 1;

        //Spin Process 
        public const int Max_CenteringSpeed = 200;
        public const int Min_CenteringTime = 0;
        public const int Max_CenteringTime = 60;
        public const int Max_ProcessTime = 9999;
        public const int Min_ProcessTime = 0;
      
        //Thermal Limits
        public const int Max_MaxTemp = 550;
        public const int Min_MaxTemp = 20;

        //E-Lift Pins 
        public const int Min_ELiftPin = 0;
        public const int Max_ELiftPin = 1250;
    }
    #endregion
}
