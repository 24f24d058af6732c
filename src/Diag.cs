/*
 * A user control for diagnostics. It shows live digital input and output states, sends a raw
 * serial command to a chosen device port, and switches to the spin or thermal diagnostic screens.
 * The constructor subscribes to the main form's configuration and I/O events. A configuration
 * change rebuilds the port list and sets button visibility from the XMLSettingsCalroLio enable
 * flags. An I/O change refreshes the checked lists. Each refresh method re-invokes itself on the
 * UI thread when it is called from another thread.
 */
using System;
using System.Windows.Forms;
using NORLANIA.Properties;

namespace NORLANIA
{
    public partial class Diag : UserControl
    {
        private readonly MainForm Main;

        public Diag(MainForm main)
        {
            InitializeComponent();
            Main = main;
            // These handlers run on whichever thread raises the events, which is why every update
            // method checks InvokeRequired.
            Main.ConfigChanged += UpdateConfiguration;
            Main.IOStateChanged += UpdateIOState;
        }

        private void btnSpinDiag_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.SpinDiag);
        }

        private void btnThermalDiag_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.ThermalDiag);
        }

        private void btnSendSerial_Click(object sender, EventArgs e)
        {
            // The port list is empty when no device is enabled, so with no selection there is no
            // port to address and the send is skipped.
            if(cbxSerialWritePort.SelectedItem == null) return;
            Main.Hardware.RawSerialWrite(cbxSerialWritePort.SelectedItem.ToString(), tbxSerialCommand.Text);
        }

        private void UpdateConfiguration(object sender, ConfigEventArgs e)
        {
            switch(e.ConfigType)
            {
                // Every config type falls into the default branch, so any configuration change
                // rebuilds both the port list and the button visibility.
                default:
                    UpdateSerialPortList();
                    UpdateButtons();
                    break;
            }
        }

        private void UpdateIOState(object sender, EventArgs e)
        {
            // While the control is hidden, I/O events leave both checked lists unchanged.
            if(Visible) UpdateIO();
        }

        private void UpdateIO()
        {
            if(InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread has run UpdateIO again, where
                // InvokeRequired is false and the else branch runs.
                VoidCaller d = UpdateIO;
                Invoke(d);
            }
            else
            {
                for(int i = 0; i < Main.Hardware.Inputs.Length; i++)
                {
                    // Inputs are shown inverted: a false bit is checked, so Inputs[0] false checks
                    // "Chuck Vacuum". Indices map onto the 16 designer items in order, so the
                    // array must not be longer than the list.
                    chklbInputs.SetItemChecked(i, !Main.Hardware.Inputs[i]);
                }
                for(int i = 0; i < Main.Hardware.Outputs.Length; i++)
                {
                    // Outputs are shown as-is: a true bit checks the item at the same index.
                    chklbOutputs.SetItemChecked(i, Main.Hardware.Outputs[i]);
                }
            }
        }

        private void UpdateButtons()
        {
            if(btnSpinDiag.InvokeRequired)
            {
                VoidCaller d = UpdateButtons;
                btnSpinDiag.Invoke(d);
            }
            else
            {
                if(XMLSettingsCalroLio.EnableSpin) btnSpinDiag.Visible = true;
                else btnSpinDiag.Visible = false;

                if(XMLSettingsCalroLio.EnableThermal) btnThermalDiag.Visible = true;
                else btnThermalDiag.Visible = false;
            }
        }

        private void UpdateSerialPortList()
        {
            if(cbxSerialWritePort.InvokeRequired)
            {
                VoidCaller d = UpdateSerialPortList;
                cbxSerialWritePort.Invoke(d);
            }
            else
            {
                // Clearing first stops repeated configuration events from piling up duplicate
                // names. Each name added here is the string later passed to RawSerialWrite.
                cbxSerialWritePort.Items.Clear();
                if(XMLSettingsCalroLio.EnableExhaust) cbxSerialWritePort.Items.Add("Exhaust");
                if(XMLSettingsCalroLio.EnableSpin) cbxSerialWritePort.Items.Add("Servo");
                if(XMLSettingsCalroLio.EnableThermal) cbxSerialWritePort.Items.Add("Thermal");
                if(XMLSettingsCalroLio.EnableElectronicLiftPins) cbxSerialWritePort.Items.Add("Lift Pins");
                // With only spin and thermal enabled, "Servo" is selected. With nothing enabled,
                // nothing is selected and Send does nothing.
                if(cbxSerialWritePort.Items.Count > 0) cbxSerialWritePort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// This delegate is the parameterless target handed to Invoke by the update methods.
        /// </summary>
        private delegate void VoidCaller();

        private void cbxSerialWritePort_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
            // Opening the list on a single click follows the feedback beep.
            cbxSerialWritePort.DroppedDown = true;
        }

        private void tbxSerialCommand_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
            Main.ShowAlphaPad(tbxSerialCommand);
        }

        private void btnShowDesktop_Click(object sender, EventArgs e)
        {
            Main.MinimizeForm();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Main.Shutdown();
        }

        private void btnSpinDiag_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
        }

        private void btn_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
        }
    }
}
