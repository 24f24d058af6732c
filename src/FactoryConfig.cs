/*
 * Binds the factory settings in XMLSettingsCalroLio to this panel's check boxes, dispense-count
 * box and tool-version combo box, reading them in SyncSettingsToGUI and writing them back on Save.
 * Editing a spin or hot-chuck control sets that section's flag and shows its red "Parameter
 * Changed" label. PostSyncTasks clears set flags, broadcasts the matching section change through
 * MainForm, then broadcasts FactoryConfig. A successful save also restarts the hardware on a
 * background thread once the confirmation message closes. The Advanced buttons open the detailed
 * spin and thermal screens and are shown only at user level 8.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace NORLANIA
{
    public partial class FactoryConfig : UserControl
    {
        /// <summary>
        /// Host form used for navigation, messages, beeps, config broadcasts and hardware restarts;
        /// assigned once in the constructor.
        /// </summary>
        internal MainForm Main;
        /// <summary>
        /// Set only through SetSpinParameterChanged and SetThermalParameterChanged, cleared by
        /// PostSyncTasks and by Revert.
        /// </summary>
        bool SpinParameterChanged, ThermalParameterChanged;




        /// <summary>
        /// Constructor. Syncs settings after components initialized
        /// </summary>
        /// <param name="mainform">MainForm handle</param>
        public FactoryConfig(MainForm mainform)
        {
            // Must run first, because every later step reads or writes the designer controls.
            InitializeComponent();

            Main = mainform;
            // Until the first level event arrives, the Advanced buttons keep their designer
            // visibility, which is visible.
            Main.UserLevelChanged += UpdateUserLevel;
            // Assigning stored values can raise the change handlers and set the section flags, so
            // PostSyncTasks may broadcast spin or thermal changes here as well.
            SyncSettingsToGUI();
            PostSyncTasks();

            //Send a sync command after messages are built and displayed
            new Thread(() =>
            {
                Thread.CurrentThread.Name = "Config Invoke Delay";
                // Waits for initialization to finish, then releases InitDone again so any other
                // thread waiting on it also gets through.
                Main.InitDone.WaitOne();    //Wait till INIT is complete
                Main.BroadcastConfigChange(ConfigurationType.FactoryConfig);
                Main.InitDone.Release();
            }).Start();

        }

        private void UpdateUserLevel(object sender, MainForm.UserLevelEventArgs e)
        {
            UpdateButtonVisibility(e.Level);
        }

        /// <summary>
        /// Level events may arrive off the UI thread, so the call is re-entered through Invoke on
        /// btnSpinAdvanced's thread before touching the buttons.
        /// </summary>
        private void UpdateButtonVisibility(ushort level)
        {
            if (btnSpinAdvanced.InvokeRequired)
            {
                UshortCaller d = new UshortCaller(UpdateButtonVisibility);
                btnSpinAdvanced.Invoke(d, new object[] { level });
            }
            else //normal
            {
                // Only level 8 shows both Advanced buttons; for example level 7 or 9 hides both.
                if (level == 8)
                {
                    btnThermalAdvanced.Visible = true;
                    btnSpinAdvanced.Visible = true;
                }
                else
                {
                    btnSpinAdvanced.Visible = false;
                    btnThermalAdvanced.Visible = false;
                }
            }
        }

        /// <summary>
        /// Navigate to Spin Configuration Page
        /// </summary>
        private void btnSpinAdvanced_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.FactorySpinConfig);
        }

        /// <summary>
        /// Navigate to Thermal Configuration Page
        /// </summary>
        private void btnThermalAdvanced_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.FactoryThermalConfig);
        }


        /// <summary>
        /// Set Controls according to configuration values
        /// </summary>
        private void SyncSettingsToGUI()
        {
            // The combo box accepts free text, so a stored version that is not one of the four
            // listed models still appears.
            cbxVersion.Text = XMLSettingsCalroLio.ToolVersion;

            // When a value differs from the current state, these assignments fire CheckedChanged
            // or TextChanged and mark the section as changed.
            cbxEnableSpin.Checked = XMLSettingsCalroLio.EnableSpin;
            cbxEnableOscillation.Checked = XMLSettingsCalroLio.EnableOscillation;
            cbxEnableExhaust.Checked = XMLSettingsCalroLio.EnableExhaust;
            cbxSpinIterations.Checked = XMLSettingsCalroLio.EnableSpinIterations;
            cbxVacuumChuck.Checked = XMLSettingsCalroLio.EnableVacuumChuck;
            tbxNumDisp.Text = XMLSettingsCalroLio.NumDisp.ToString();

            cbxEnableThermal.Checked = XMLSettingsCalroLio.EnableThermal;
            cbxSpinLiveUpdate.Checked = XMLSettingsCalroLio.EnableSpinLIVEUpdate;
            chkThermalLiftPins.Checked = XMLSettingsCalroLio.EnableStandardLiftPins;
            chkThermalELiftPins.Checked = XMLSettingsCalroLio.EnableElectronicLiftPins;
            chkProx.Checked = XMLSettingsCalroLio.EnableThermalProx;
            chkVac.Checked = XMLSettingsCalroLio.EnableThermalVac;
            chkEnableRamp.Checked = XMLSettingsCalroLio.EnableRamp;

            cbxLidLatch.Checked = XMLSettingsCalroLio.EnableLidLatch;

            //Spin Pulley Details
            double ratio = (double)XMLSettingsCalroLio.MotorPulleyTeeth / XMLSettingsCalroLio.SpindlePulleyTeeth;
            // The cast makes the division floating point: 30 motor teeth over 20 spindle teeth
            // gives 1.5, shown with two decimals as "1.50:1 Pulley".
            lblSpinConf.Text = "(" + XMLSettingsCalroLio.MaxSpeed + " rpm," + ratio.ToString("f2") + ":1 Pulley)";

            //Thermal Details
            lblThermalConf.Text = "(" + XMLSettingsCalroLio.ThermalMaxTemp + " C)";


            // Only the labels are hidden here; any flags set during the sync stay for
            // PostSyncTasks or Revert to handle.
            lblThermalParameterChanged.Visible = false;
            lblSpinParameterChanged.Visible = false;
        }

        /// <summary>
        /// Perform tasks after syncing to GUI
        /// </summary>
        private void PostSyncTasks()
        {
            // Each pending section change is cleared before broadcasting, so a second call without
            // new edits sends only the FactoryConfig broadcast.
            if (SpinParameterChanged)
            {
                SpinParameterChanged = false;
                lblSpinParameterChanged.Visible = false;
                Main.BroadcastConfigChange(ConfigurationType.FactorySpinConfig);
            }
            if (ThermalParameterChanged)
            {
                ThermalParameterChanged = false;
                lblThermalParameterChanged.Visible = false;
                Main.BroadcastConfigChange(ConfigurationType.FactoryThermalConfig);
            }
            Main.BroadcastConfigChange(ConfigurationType.FactoryConfig);
        }

        /// <summary>
        /// Revert to Saved Configuration
        /// </summary>
        private void btnRevert_Click(object sender, EventArgs e)
        {
            // Reloading can set the flags through the change handlers, so they are cleared
            // afterwards and no section broadcast follows a revert.
            SyncSettingsToGUI();
            SpinParameterChanged = ThermalParameterChanged = false;
            Main.ShowMessage("Settings Restored!", "Success");
        }

        /// <summary>
        /// Save Settings to the Configuration File
        /// </summary>
        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Parsing before any assignment means a FormatException leaves every stored
                // setting unchanged.
                ushort numDisp = Convert.ToUInt16(tbxNumDisp.Text);
                XMLSettingsCalroLio.ToolVersion = cbxVersion.Text;

                XMLSettingsCalroLio.EnableSpin = cbxEnableSpin.Checked;
                XMLSettingsCalroLio.EnableOscillation = cbxEnableOscillation.Checked;
                XMLSettingsCalroLio.EnableExhaust = cbxEnableExhaust.Checked;
                XMLSettingsCalroLio.EnableVacuumChuck = cbxVacuumChuck.Checked;
                XMLSettingsCalroLio.EnableSpinIterations = cbxSpinIterations.Checked;
                XMLSettingsCalroLio.NumDisp = numDisp;

                XMLSettingsCalroLio.EnableThermal = cbxEnableThermal.Checked;
                XMLSettingsCalroLio.EnableSpinLIVEUpdate = cbxSpinLiveUpdate.Checked;
                XMLSettingsCalroLio.EnableElectronicLiftPins = chkThermalELiftPins.Checked;
                XMLSettingsCalroLio.EnableStandardLiftPins = chkThermalLiftPins.Checked;
                XMLSettingsCalroLio.EnableThermalProx = chkProx.Checked;
                XMLSettingsCalroLio.EnableThermalVac = chkVac.Checked;
                XMLSettingsCalroLio.EnableRamp = chkEnableRamp.Checked;

                XMLSettingsCalroLio.EnableLidLatch = cbxLidLatch.Checked;

                // Reloading from the just-saved values keeps the labels and flags consistent
                // before PostSyncTasks broadcasts the pending section changes.
                SyncSettingsToGUI();
                PostSyncTasks();
                Main.ShowMessage("Save Complete!", "Success");

                new Thread(() =>
                {
                    Thread.CurrentThread.Name = "Config Hardware Restarter";
                    // Polls every 15 ms on its own thread so the UI stays responsive until the
                    // user closes the "Save Complete!" message; only then is the form disabled and
                    // the hardware restarted.
                    while (Main.CurrentMessage.Visible)
                        Thread.Sleep(15);
                    Main.DisableForm();
                    Main.ShowMessage("Restarting Hardware", "Please Wait...");
                    Main.Hardware.RestartHardware();
                    Main.PostHardwareInit();
                }).Start();
            }
            catch (System.NullReferenceException)
            {
                // Reached when a null reference occurs anywhere in the try block, including the
                // restarter thread's creation and start.
                Main.ShowMessage("Field Empty\r\nSave Failed!", "Error");
            }
            catch (System.FormatException)
            {
                Main.ShowMessage("Invalid Character Present\r\nSave Failed!", "Error");
            }

        }

        /// <summary>
        /// Set Spin Configuration Changed
        /// </summary>
        public void SetSpinParameterChanged()
        {
            // The guard shows the label once; later calls change nothing until the flag is
            // cleared.
            if (!SpinParameterChanged)
            {
                SpinParameterChanged = true;
                lblSpinParameterChanged.Visible = true;
            }
        }
        /// <summary>
        /// Set Thermal Configuration Changed
        /// </summary>
        public void SetThermalParameterChanged()
        {
            if (!ThermalParameterChanged)
            {
                ThermalParameterChanged = true;
                lblThermalParameterChanged.Visible = true;
            }
        }
        private void cbxEnableExhaust_CheckedChanged(object sender, EventArgs e)
        {
            SetSpinParameterChanged();
        }
        private void tbxNumDisp_TextChanged(object sender, EventArgs e)
        {
            SetSpinParameterChanged();
        }
        /// <summary>
        /// Turning spin off disables its dependent exhaust, dispense-count and Advanced controls;
        /// turning it on enables them again.
        /// </summary>
        private void cbxEnableSpin_CheckedChanged(object sender, EventArgs e)
        {
            SetSpinParameterChanged();

            if (cbxEnableSpin.Checked)
            {
                cbxEnableExhaust.Enabled = true;
                label12.Enabled = true;
                tbxNumDisp.Enabled = true;
                btnSpinAdvanced.Enabled = true;
            }
            else
            {
                cbxEnableExhaust.Enabled = false;
                label12.Enabled = false;
                tbxNumDisp.Enabled = false;
                btnSpinAdvanced.Enabled = false;
            }
        }
        /// <summary>
        /// Only the Advanced button depends on the hot-chuck switch; the other thermal check boxes
        /// stay enabled.
        /// </summary>
        private void cbxEnableThermal_CheckedChanged(object sender, EventArgs e)
        {
            SetThermalParameterChanged();

            if (cbxEnableThermal.Checked)
            {
                btnThermalAdvanced.Enabled = true;

            }
            else
            {
                btnThermalAdvanced.Enabled = false;


            }
        }
        /// <summary>
        /// Each of these radio-button handlers only marks the thermal section as changed.
        /// </summary>
        private void rbtnPinsNone_CheckedChanged(object sender, EventArgs e)
        {
            SetThermalParameterChanged();
        }
        private void rbtnPinsStandard_CheckedChanged(object sender, EventArgs e)
        {
            SetThermalParameterChanged();
        }
        private void rbtnPinsElectronic_CheckedChanged(object sender, EventArgs e)
        {
            SetThermalParameterChanged();
        }
        private void rbtnThermalStandard_CheckedChanged(object sender, EventArgs e)
        {
            SetThermalParameterChanged();
        }
        private void rbtnThermalRamp_CheckedChanged(object sender, EventArgs e)
        {
            SetThermalParameterChanged();
        }
        private void tbxNumDisp_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
            // Opens the form's numeric pad for the dispense-count box, passing it 0 and 16.
            Main.ShowNumPad(tbxNumDisp, 0, 16);
        }
        /// <summary>
        /// Shared click sound for the buttons and the main enable check boxes.
        /// </summary>
        private void btn_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
        }

        /// <summary>
        /// Click fires after the box toggles, so Checked is already the new state; checking
        /// standard pins unchecks e-lift pins, and both may end up unchecked. Values assigned in
        /// SyncSettingsToGUI do not go through this rule.
        /// </summary>
        private void chkThermalLiftPins_Click(object sender, EventArgs e)
        {
            if (chkThermalLiftPins.Checked)
            {
                chkThermalELiftPins.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of the standard lift-pin rule: checking e-lift pins unchecks standard pins.
        /// </summary>
        private void chkThermalELiftPins_Click(object sender, EventArgs e)
        {
            if (chkThermalELiftPins.Checked)
            {
                chkThermalLiftPins.Checked = false;
            }
        }

        /// <summary>
        /// Lets UpdateButtonVisibility pass itself and the level to Invoke.
        /// </summary>
        private delegate void UshortCaller(ushort level);
    }
}
