/*
 * Stores the operator's settings as named text entries in an XML file and turns them into typed
 * values on every access. Each getter asks XMLSettings for its name and converts the text it gets
 * back. Each setter turns the value into text and passes it to UpdateSetting. This class keeps no
 * copy of the values. In the tests, a fresh UserSettings reads back a value that the form saved,
 * which shows that separate instances share the file.
 */
using System;
using System.IO;

namespace NORLANIA
{
    /// <summary>
    /// The operator's settings, kept across starts in UserSettings.xml beside CalroLio.xml
    /// </summary>
    class UserSettings
    {
        /// <summary>
        /// Built once, when the class is first used, from the folder of
        /// XMLSettingsCalroLio.SettingsFile. The test fixture copies and restores this file by the
        /// same path.
        /// </summary>
        internal static string SettingsFile = Path.Combine(Path.GetDirectoryName(XMLSettingsCalroLio.SettingsFile), "UserSettings.xml");

        /// <summary>
        /// Each UserSettings instance opens its own XMLSettings on the shared file. A new instance
        /// therefore shows whatever was last saved there.
        /// </summary>
        XMLSettings Settings = new XMLSettings(SettingsFile);

        /// <summary>
        /// A name missing from the file reads back as an empty string, which Convert.ToUInt16
        /// rejects. Text outside 0 to 65535 overflows. So every numeric name must be present and in
        /// range for its getter to return.
        /// </summary>
        public UInt16 CenteringSpeed { get { return Convert.ToUInt16(Settings.ReadSetting("CenteringSpeed")); } set { Settings.UpdateSetting("CenteringSpeed", value.ToString()); } }
        public UInt16 CenteringTime { get { return Convert.ToUInt16(Settings.ReadSetting("CenteringTime")); } set { Settings.UpdateSetting("CenteringTime", value.ToString()); } }
        public UInt16 ExhaustIdle { get { return Convert.ToUInt16(Settings.ReadSetting("ExhaustIdle")); } set { Settings.UpdateSetting("ExhaustIdle", value.ToString()); } }

        /// <summary>
        /// The value is written as "True" or "False" by Boolean.ToString, and Convert.ToBoolean
        /// reads either spelling back regardless of case.
        /// </summary>
        public Boolean EnableVacuumSpinChuck { get { return Convert.ToBoolean(Settings.ReadSetting("EnableVacuumSpinChuck")); } set { Settings.UpdateSetting("EnableVacuumSpinChuck", value.ToString()); } }
        public Boolean EnableLidOpen { get { return Convert.ToBoolean(Settings.ReadSetting("EnableLidOpen")); } set { Settings.UpdateSetting("EnableLidOpen", value.ToString()); } }
        public Boolean EnableProcessAfterEmptySensor { get { return Convert.ToBoolean(Settings.ReadSetting("EnableProcessAfterEmptySensor")); } set { Settings.UpdateSetting("EnableProcessAfterEmptySensor", value.ToString()); } }
        public Boolean EnablePasswords { get { return Convert.ToBoolean(Settings.ReadSetting("EnablePasswords")); } set { Settings.UpdateSetting("EnablePasswords", value.ToString()); } }
        public Boolean EnableScreenTapBeep { get { return Convert.ToBoolean(Settings.ReadSetting("EnableScreenTapBeep")); } set { Settings.UpdateSetting("EnableScreenTapBeep", value.ToString()); } }
        public Boolean EnableAlarmBeep { get { return Convert.ToBoolean(Settings.ReadSetting("EnableAlarmBeep")); } set { Settings.UpdateSetting("EnableAlarmBeep", value.ToString()); } }
        public Boolean EnablePowerSave { get { return Convert.ToBoolean(Settings.ReadSetting("EnablePowerSave")); } set { Settings.UpdateSetting("EnablePowerSave", value.ToString()); } }

        // Comma lists, one item for each dispense
        public String DispenseNames { get { return Settings.ReadSetting("DispenseNames"); } set { Settings.UpdateSetting("DispenseNames", value); } }
        /// <summary>
        /// Split on commas, this list can hold fewer items than there are dispenses. With five
        /// dispenses configured, the run-screen test still finds four entries.
        /// </summary>
        public String DispenseEmpty { get { return Settings.ReadSetting("DispenseEmpty"); } set { Settings.UpdateSetting("DispenseEmpty", value); } }

        /// <summary>
        /// Both the write and the read use the current culture's number format. A value therefore
        /// round-trips only while that culture stays the same.
        /// </summary>
        public Double TemperatureSetpoint { get { return Convert.ToDouble(Settings.ReadSetting("TemperatureSetpoint")); } set { Settings.UpdateSetting("TemperatureSetpoint", value.ToString()); } }
        public Double TemperatureTolerance { get { return Convert.ToDouble(Settings.ReadSetting("TemperatureTolerance")); } set { Settings.UpdateSetting("TemperatureTolerance", value.ToString()); } }
        public Double PowerSaveSetpoint { get { return Convert.ToDouble(Settings.ReadSetting("PowerSaveSetpoint")); } set { Settings.UpdateSetting("PowerSaveSetpoint", value.ToString()); } }

        public Int32 ThermalP { get { return Convert.ToInt32(Settings.ReadSetting("ThermalP")); } set { Settings.UpdateSetting("ThermalP", value.ToString()); } }
        public Int32 ThermalI { get { return Convert.ToInt32(Settings.ReadSetting("ThermalI")); } set { Settings.UpdateSetting("ThermalI", value.ToString()); } }
        public Int32 ThermalD { get { return Convert.ToInt32(Settings.ReadSetting("ThermalD")); } set { Settings.UpdateSetting("ThermalD", value.ToString()); } }
        public Int32 BakeN2PreProcessTime { get { return Convert.ToInt32(Settings.ReadSetting("BakeN2PreProcessTime")); } set { Settings.UpdateSetting("BakeN2PreProcessTime", value.ToString()); } }
        public Int32 BakeN2PostProcessTime { get { return Convert.ToInt32(Settings.ReadSetting("BakeN2PostProcessTime")); } set { Settings.UpdateSetting("BakeN2PostProcessTime", value.ToString()); } }

        /// <summary>
        /// Saved in the sortable "s" pattern, yyyy-MM-ddTHH:mm:ss, which Convert.ToDateTime parses
        /// back. Fractions of a second are dropped, so 08:30:00.75 reads back as 08:30:00.
        /// </summary>
        public DateTime PowerOnTime { get { return Convert.ToDateTime(Settings.ReadSetting("PowerOnTime")); } set { Settings.UpdateSetting("PowerOnTime", value.ToString("s")); } }
        public DateTime PowerOffTime { get { return Convert.ToDateTime(Settings.ReadSetting("PowerOffTime")); } set { Settings.UpdateSetting("PowerOffTime", value.ToString("s")); } }
    }
}
