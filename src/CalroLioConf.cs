/*
 * Declares a class whose constructor and two settings-event handlers have empty bodies, so it
 * keeps no state and does nothing.
 */
using System.ComponentModel;

namespace NORLANIA
{
    internal sealed class CalroLioConf
    {

        public CalroLioConf()
        {
        }

        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
        {
        }
    }
}
