/*
 * Exposes the named settings of one XML file as static typed properties, each a thin pass-through
 * to a shared XMLSettings instance. Getters read the setting whose key equals the property name
 * and convert it with System.Convert. Setters turn the value into text with ToString and pass it
 * to UpdateSetting. String properties return the stored text unchanged, while the Boolean, Int32
 * and UInt16 properties depend on the stored text parsing as that type.
 */
using System;

namespace NORLANIA
{
    public static class XMLSettingsCalroLio
    {
        /// <summary>
        /// Resolved through Globals.HostPath. It must stay above Settings, because static field
        /// initializers run in textual order and Settings reads it while being built; swapping the
        /// two would hand XMLSettings a null path.
        /// </summary>
        internal static string SettingsFile = Globals.HostPath(@"c:\program files\DalriZo\CalroLio.xml");

        /// <summary>
        /// Created once, on first use of the class, and shared by every property, so all reads and
        /// writes go to the one file named by SettingsFile.
        /// </summary>
        static XMLSettings Settings = new XMLSettings(SettingsFile);

        /// <summary>
        /// String settings are returned as stored, with no conversion or default.
        /// </summary>
        public static String PinsP0
        {
            get
            {
                return Settings.ReadSetting("PinsP0");
            }
            set
            {
                Settings.UpdateSetting("PinsP0", value);
            }
        }

        public static String PinsP1
        {
            get
            {
                return Settings.ReadSetting("PinsP1");
            }
            set
            {
                Settings.UpdateSetting("PinsP1", value);
            }
        }

        public static String ToolVersion
        {
            get
            {
                return Settings.ReadSetting("ToolVersion");
            }
            set
            {
                Settings.UpdateSetting("ToolVersion", value);
            }
        }

        public static String DispensesOnArm
        {
            get
            {
                return Settings.ReadSetting("DispensesOnArm");
            }
            set
            {
                Settings.UpdateSetting("DispensesOnArm", value);
            }
        }

        /// <summary>
        /// User, SuperUser, Maintenance and UserEdit share their key names with members of
        /// UserLevel, but they are kept here as plain strings.
        /// </summary>
        public static String User
        {
            get
            {
                return Settings.ReadSetting("User");
            }
            set
            {
                Settings.UpdateSetting("User", value);
            }
        }

        public static String SuperUser
        {
            get
            {
                return Settings.ReadSetting("SuperUser");
            }
            set
            {
                Settings.UpdateSetting("SuperUser", value);
            }
        }

        public static String Maintenance
        {
            get
            {
                return Settings.ReadSetting("Maintenance");
            }
            set
            {
                Settings.UpdateSetting("Maintenance", value);
            }
        }

        public static String UserEdit
        {
            get
            {
                return Settings.ReadSetting("UserEdit");
            }
            set
            {
                Settings.UpdateSetting("UserEdit", value);
            }
        }

        /// <summary>
        /// Convert.ToBoolean accepts True or False in any letter case, with surrounding white
        /// space, and returns false for a null string. It throws FormatException for any other
        /// text, such as 1 or yes.
        /// </summary>
        public static Boolean EnableSpin
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableSpin"));
            }
            set
            {
                // bool.ToString writes True or False, which the getter reads back to the same
                // value.
                Settings.UpdateSetting("EnableSpin", value.ToString());
            }
        }

        public static Boolean EnableThermal
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableThermal"));
            }
            set
            {
                Settings.UpdateSetting("EnableThermal", value.ToString());
            }
        }

        public static Boolean EnableExhaust
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableExhaust"));
            }
            set
            {
                Settings.UpdateSetting("EnableExhaust", value.ToString());
            }
        }

        public static Boolean EnableRamp
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableRamp"));
            }
            set
            {
                Settings.UpdateSetting("EnableRamp", value.ToString());
            }
        }

        /// <summary>
        /// EnableStandardLiftPins and EnableElectronicLiftPins are separate keys; nothing here
        /// stops both from being true.
        /// </summary>
        public static Boolean EnableStandardLiftPins
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableStandardLiftPins"));
            }
            set
            {
                Settings.UpdateSetting("EnableStandardLiftPins", value.ToString());
            }
        }

        public static Boolean EnableElectronicLiftPins
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableElectronicLiftPins"));
            }
            set
            {
                Settings.UpdateSetting("EnableElectronicLiftPins", value.ToString());
            }
        }


        public static Boolean EnableOscillation
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableOscillation"));
            }
            set
            {
                Settings.UpdateSetting("EnableOscillation", value.ToString());
            }
        }

        public static Boolean EnableVacuumChuck
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableVacuumChuck"));
            }
            set
            {
                Settings.UpdateSetting("EnableVacuumChuck", value.ToString());
            }
        }

        public static Boolean EnableSpinIterations
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableSpinIterations"));
            }
            set
            {
                Settings.UpdateSetting("EnableSpinIterations", value.ToString());
            }
        }

        public static Boolean EnableSpinLIVEUpdate
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableSpinLIVEUpdate"));
            }
            set
            {
                Settings.UpdateSetting("EnableSpinLIVEUpdate", value.ToString());
            }
        }

        public static Boolean EnableThermalProx
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableThermalProx"));
            }
            set
            {
                Settings.UpdateSetting("EnableThermalProx", value.ToString());
            }
        }

        public static Boolean EnableThermalVac
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableThermalVac"));
            }
            set
            {
                Settings.UpdateSetting("EnableThermalVac", value.ToString());
            }
        }

        public static Boolean EnableLidLatch
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableLidLatch"));
            }
            set
            {
                Settings.UpdateSetting("EnableLidLatch", value.ToString());
            }
        }

        public static Boolean EnableDispenseArm
        {
            get
            {
                return Convert.ToBoolean(Settings.ReadSetting("EnableDispenseArm"));
            }
            set
            {
                Settings.UpdateSetting("EnableDispenseArm", value.ToString());
            }
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for a null string and throws FormatException for non-numeric
        /// text, or OverflowException beyond Int32's range.
        /// </summary>
        public static Int32 ELiftPinMax
        {
            get
            {
                return Convert.ToInt32(Settings.ReadSetting("ELiftPinMax"));
            }
            set
            {
                Settings.UpdateSetting("ELiftPinMax", value.ToString());
            }
        }

        /// <summary>
        /// Like ELiftPinMax this is Int32, so a stored negative number parses here without error.
        /// </summary>
        public static Int32 DispenseArmNumber
        {
            get
            {
                return Convert.ToInt32(Settings.ReadSetting("DispenseArmNumber"));
            }
            set
            {
                Settings.UpdateSetting("DispenseArmNumber", value.ToString());
            }
        }

        /// <summary>
        /// UInt16 settings accept only 0 to 65535. Convert.ToUInt16 throws OverflowException for
        /// text such as -1 or 70000 and FormatException for non-numeric text, and it returns 0 for
        /// a null string.
        /// </summary>
        public static UInt16 MaxSpeed
        {
            get
            {
                return Convert.ToUInt16(Settings.ReadSetting("MaxSpeed"));
            }
            set
            {
                // The setter takes a UInt16, so anything it writes is already in the range the
                // getter accepts.
                Settings.UpdateSetting("MaxSpeed", value.ToString());
            }
        }

        public static UInt16 MotorPulleyTeeth
        {
            get
            {
                return Convert.ToUInt16(Settings.ReadSetting("MotorPulleyTeeth"));
            }
            set
            {
                Settings.UpdateSetting("MotorPulleyTeeth", value.ToString());
            }
        }

        public static UInt16 SpindlePulleyTeeth
        {
            get
            {
                return Convert.ToUInt16(Settings.ReadSetting("SpindlePulleyTeeth"));
            }
            set
            {
                Settings.UpdateSetting("SpindlePulleyTeeth", value.ToString());
            }
        }

        public static UInt16 ThermalMaxTemp
        {
            get
            {
                return Convert.ToUInt16(Settings.ReadSetting("ThermalMaxTemp"));
            }
            set
            {
                Settings.UpdateSetting("ThermalMaxTemp", value.ToString());
            }
        }

        public static UInt16 NumDisp
        {
            get
            {
                return Convert.ToUInt16(Settings.ReadSetting("NumDisp"));
            }
            set
            {
                // Stored as decimal text: 3 becomes "3", which Convert.ToUInt16 reads back as 3.
                Settings.UpdateSetting("NumDisp", value.ToString());
            }
        }

    }
}
