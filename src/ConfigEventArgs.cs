using System;

namespace NORLANIA
{
    /// <summary>
    /// Says which configuration changed
    /// </summary>
    public class ConfigEventArgs : EventArgs
    {
        /// <summary>
        /// Lets each ConfigChanged handler decide whether the change concerns it.
        /// </summary>
        public ConfigurationType ConfigType;

        public ConfigEventArgs(ConfigurationType type)
        {
            ConfigType = type;
        }
    }
}
