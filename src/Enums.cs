/*
 * Declares the shared enums, delegate signatures and plain data structs used for user levels,
 * servo settings, configuration kinds, syringe pump state, and spin and thermal process settings
 * and status. The enums take default values 0 upward in declaration order, and the structs are
 * value types whose array fields still point to the same array after a copy.
 */
using System.IO.Ports;

namespace NORLANIA
{
    #region Main
    /// <summary>
    /// Maintenance is 0 and LoggedOut is 1, so reordering members changes any numeric value that is
    /// stored or compared.
    /// </summary>
    public enum UserLevel
    {
        Maintenance,
        LoggedOut,
        User,
        UserEdit,
        SuperUser,
        DalriZo
    }

    public enum OperationMode
    {
        Position,
        Speed
    }

    /// <summary>
    /// EEPROM is 0 and RAM is 1 by declaration order.
    /// </summary>
    public enum ServoMemory
    {
        EEPROM,
        RAM
    }

    public enum ServoParameters
    {
        ResponseLevel,
        TuningMode,
        GearNumerator,
        GearDenominator,
        PositionGain,
        Speed1,
        Speed2,
        AccelTime,
        DecelTime,
        JerkTime,
        LoadInertiaMoment
    }

    public enum ConfigurationType
    {
        FactoryConfig,
        FactorySpinConfig,
        FactoryThermalConfig,
        EntryLimit,
        Password,
        User
    }

    public enum ProcessButtonStatus
    {
        Center,
        Process,
        Abort,
        Finish
    }

    /// <summary>
    /// Signatures only: a call with no arguments, a message with a caption, and a button status
    /// change.
    /// </summary>
    public delegate void VoidCaller();

    delegate void MessageCaller(string message, string caption);

    delegate void SetProcessButtonCaller(ProcessButtonStatus status);
    #endregion

    #region Syringe
    enum PumpStatus
    {
        Infusing,
        Withdrawing,
        Idle,
        Error,
        Communicating
    }

    /// <summary>
    /// Values run from 0 for size1cc to 7 for size60cc; inserting a size shifts every later value.
    /// </summary>
    enum SyringeDiameter
    {
        size1cc,
        size3cc,
        size5cc,
        size10cc,
        size20cc,
        size30cc,
        size50cc,
        size60cc
    }
    #endregion

    #region Spin
    enum SpinStatus
    {
        Unknown,
        Idle,
        Centering,
        WaitForWafer,
        WaitForLidClosed,
        SettingExhaust,
        SettingDispense,
        RunningStep,
        Starting,
        Done
    }

    /// <summary>
    /// Copying this struct copies the DispensesOnArm reference, so both copies share one array.
    /// </summary>
    struct DispenseArmConfig
    {
        public int ArmDispenseNumber;
        public int[] DispensesOnArm;
        public bool EnableArm;
    }

    /// <summary>
    /// EmptySensors is an array, so copies of these parameters share and can change the same sensor
    /// list.
    /// </summary>
    struct SpinProcessParameters
    {
        public int CenteringSpeed;
        public bool UseVacuum;
        public bool UseProgrammableExhaust;
        public bool EnableOscillation;
        public int IdleExhaust;
        public bool EnableLidOpen;
        public int NumberOfDispenses;
        public int[] EmptySensors;
        public bool EnableLidLatch;
    }

    /// <summary>
    /// A snapshot of spin progress; CurrentSetpoint is a double while CurrentSpeed is an int.
    /// </summary>
    struct SpinProcessStatus
    {
        public double StepTime;
        public double TotalTime;
        public int CurrentSpeed;
        public double CurrentSetpoint;
        public int CurrentStep;
        public uint Exhaust;
        public string MainFormText;
    }
    #endregion

    #region Thermal
    public enum ListItemType
    {
        File,
        Folder
    }

    struct ThermalProcessParameters
    {
        public double SetPoint;
        public double Tolerance;
        public int N2Pre;
        public int N2Post;
        public bool UseLiftPins;
        public bool UseELiftPins;
        public bool EnableRamp;
    }

    /// <summary>
    /// Thermal counterpart of the spin status snapshot, with CurrentMethod as a string.
    /// </summary>
    struct ThermalProcessStatus
    {
        public double StepTime;
        public double TotalTime;
        public double CurrentTemperature;
        public double CurrentSetpoint;
        public int CurrentStep;
        public string CurrentMethod;
    }
    #endregion
}
