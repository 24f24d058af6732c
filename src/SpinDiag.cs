/*
 * Operator panel for driving the spin motor, dispense nozzles, exhaust, chuck vacuum, lid latch
 * and dispense arm by hand, with every action going through Main.Hardware. The constructor
 * subscribes to three MainForm events. A configuration change rebuilds panel visibility and the
 * nozzle list, an IO change refreshes the checkboxes and nozzle "empty" markers, and hardware
 * initialization hooks the servo's velocity event to the speed label. Updates raised off the UI
 * thread are marshalled back with Invoke. The spin start and exhaust commands run on new threads
 * so the click handler returns at once. Nozzle state is kept only as " (on)" and " (empty)"
 * suffixes on the list item text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace NORLANIA
{
    public partial class SpinDiag : UserControl
    {
        /// <summary>
        /// Owning form, through which this control reaches the hardware, the user settings, message
        /// boxes and the number pad.
        /// </summary>
        private MainForm Main;

        #region Layout

        public SpinDiag(MainForm main)
        {
            InitializeComponent();
            Main = main;

            Main.ConfigChanged += new EventHandler<ConfigEventArgs>(UpdateConfiguration);
            Main.IOStateChanged += new EventHandler(UpdateIOState);
            Main.HardwareInitialized += new EventHandler(PostHardwareInit);

            // The latch and dispense arm controls start hidden in the designer and are shown only
            // here, once, so later configuration changes never show or hide them.
            if (XMLSettingsCalroLio.EnableLidLatch == true)
            {
                btnLidLatchOn.Visible = true;
                btnLidLatchOff.Visible = true;
                lblLatch1.Visible = true;
                lblLatch2.Visible = true;
            }

            if (XMLSettingsCalroLio.EnableDispenseArm == true)
            {
                btnDispenseArmIn.Visible = true;
                btnDispenseArmOut.Visible = true;
                lblDispenseArm1.Visible = true;
                lblDispenseArm2.Visible = true;
            }
        }

        /// <summary>
        /// Each configuration change clears and refills the nozzle list, which drops any " (on)" or
        /// " (empty)" marker until the next IO refresh.
        /// </summary>
        private void UpdateConfiguration(object sender, ConfigEventArgs e)
        {
            UpdateGroupBoxes();
        }

        // use this event when the user control is selected
        private void UpdateIOState(object sender, EventArgs e)
        {
            // Refreshes only while the control is shown, so the markers can be stale until an IO
            // event arrives while it is visible.
            if (Visible == true)
                UpdateIO();
        }

        private void PostHardwareInit(object sender, EventArgs e)
        {
            // When there is no servo, nothing updates the speed label and it keeps its designer
            // text of "0 rpm".
            if (Main.Hardware.Servo != null)
            {
                Main.Hardware.Servo.VelocityChanged += new EventHandler(UpdateServoVelocity);
            }
        }

        private void UpdateServoVelocity(object sender, EventArgs e)
        {            
            UpdateVelocity();
        }
        
        private delegate void VoidCaller();

		private void UpdateVelocity()
		{
			// Invoke blocks the calling thread until the UI thread has run this method again, and
			// on that second pass InvokeRequired is false.
			if (this.InvokeRequired == true)
			{
				VoidCaller delegateMethod = UpdateVelocity;

				this.Invoke(delegateMethod);
			}
			else
			{
                // GetVelocity's value is shown as is, for example 1500 becomes "1500 rpm".
                lblCurrentSpeed.Text = Main.Hardware.GetVelocity().ToString() + " rpm";
			}
		}

        private void UpdateIO()
        {
            if (this.InvokeRequired == true)
            {
                VoidCaller delegateMethod = UpdateIO;

                this.Invoke(delegateMethod);
            }
            else
            {
                cbxLidClosed.Checked = Main.Hardware.LidClosed;
                cbxSubstratePresent.Checked = Main.Hardware.WaferOnChuck;                

                // DispenseEmpty is a comma-separated list of sensor names in list order. For
                // "Sensor2, None", nozzle 1 checks sensor 2 and nozzle 2 is not checked. A list
                // shorter than the nozzle list throws on the missing indexes, and those are
                // treated as "None".
                string[] UserDispenseEmpty = Main.UserSettings.DispenseEmpty.Split(',');
                
                string EmptyName = "";
                for (int i = 0; i < lbxNozzles.Items.Count; i++)
                {
                    try
                    {
                        EmptyName = UserDispenseEmpty[i].Trim();
                    }
                    catch
                    {
                        EmptyName = "None";
                    }

                    if (EmptyName != "None")
                    {
                        try
                        {
                            int Source = 0;
                            // A name other than Sensor1 to Sensor7 leaves Source at 0, and 0 is
                            // still passed to IsSourceEmpty.
                            switch (EmptyName)
                            {
                                case "Sensor1":
                                    Source = 1;
                                    break;
                                case "Sensor2":
                                    Source = 2;
                                    break;
                                case "Sensor3":
                                    Source = 3;
                                    break;
                                case "Sensor4":
                                    Source = 4;
                                    break;
                                case "Sensor5":
                                    Source = 5;
                                    break;
                                case "Sensor6":
                                    Source = 6;
                                    break;
                                case "Sensor7":
                                    Source = 7;
                                    break;
                            }

                            if (Main.Hardware.IsSourceEmpty(Source))
                            {
                                // The Contains check stops the suffix from being appended again on
                                // every refresh.
                                if (!lbxNozzles.Items[i].ToString().Contains(" (empty)"))
                                    lbxNozzles.Items[i] = lbxNozzles.Items[i].ToString() + " (empty)";
                            }
                            else
                            {
                                // Replace does nothing when the marker is absent, so a source that
                                // is not empty always ends up unmarked.
                                lbxNozzles.Items[i] = lbxNozzles.Items[i].ToString().Replace(" (empty)", "");
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            // A nozzle with no assigned sensor has any earlier empty marker
                            // cleared.
                            lbxNozzles.Items[i] = lbxNozzles.Items[i].ToString().Replace(" (empty)", "");
                        }
                        catch
                        {
                        }
                    }
                }                
            }
        }

        private void UpdateGroupBoxes()
        {
            if (pnlSpinDiag.InvokeRequired == true)
            {
                VoidCaller d = UpdateGroupBoxes;
                pnlSpinDiag.Invoke(d);
            }
            else
            {
                pnlSpinDiag.Visible = true;

                // With NumDisp at zero the panel is hidden, and the list keeps whatever items it
                // held before.
                if (XMLSettingsCalroLio.NumDisp > 0)
                {
                    string[] UserDispenseNames = Main.UserSettings.DispenseNames.Split(',');
                    lbxNozzles.Items.Clear();
                    for (int i = 0; i < XMLSettingsCalroLio.NumDisp; i++)
                    {
                        // Single-digit numbers get three spaces and numbers from 10 up get one, so
                        // names start at about the same column. For example "9   Rinse" and "10
                        // Rinse", or "3   Disp 3" when no name is configured for that position.
                        if (i < 9)
                        {
                            try
                            {
                                lbxNozzles.Items.Add((i + 1).ToString() + "   " + UserDispenseNames[i].Trim());
                            }
                            catch
                            {
                                lbxNozzles.Items.Add((i + 1).ToString() + "   " + "Disp " + (i + 1));
                            }
                        }
                        else
                        {
                            try
                            {
                                lbxNozzles.Items.Add((i + 1).ToString() + " " + UserDispenseNames[i].Trim());
                            }
                            catch
                            {
                                lbxNozzles.Items.Add((i + 1).ToString() + " " + "Disp " + (i + 1));
                            }
                        }
                    }
                    pnlDispenseDiag.Visible = true;
                }
                else
                {
                    pnlDispenseDiag.Visible = false;
                }


                if (XMLSettingsCalroLio.EnableExhaust)
                    pnlExhaustDiag.Visible = true;
                else
                    pnlExhaustDiag.Visible = false;

                if (XMLSettingsCalroLio.EnableVacuumChuck)
                {
                    label5.Visible = true;
                    btnChuckVacOn.Visible = true;
                    btnChuckVacOff.Visible = true;
                }
                else
                {
                    label5.Visible = false;
                    btnChuckVacOn.Visible = false;
                    btnChuckVacOff.Visible = false;
                    // Disabling the vacuum chuck also hides the substrate checkbox, which
                    // otherwise only btnChuckVacOn reveals.
                    cbxSubstratePresent.Visible = false;
                }                
            }
        }
        #endregion

        #region Vacuum

        /// <summary>
        /// Both pin handlers call the hardware directly on the UI thread.
        /// </summary>
        private void btnStdPinsUpDiag_Click(object sender, EventArgs e)
        {            
            Main.Hardware.StandardPinsUp();

        }

        private void btnStdPinsDownDiag_Click(object sender, EventArgs e)
        {            
            Main.Hardware.StandardPinsDown();

        }
        #endregion

        #region Dispense
        private void cbxNozzleDiag_MouseClick(object sender, MouseEventArgs e)
        {            
        }

        private void btnNozzleOnDiag_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. Hardware nozzle numbers are 1-based,
            // so list index 0 is nozzle 1. The " (on)" marker is added only when NozzleOn returns
            // true.
            if (lbxNozzles.SelectedIndex != -1)
            {
                if (Main.Hardware.NozzleOn((ushort)(lbxNozzles.SelectedIndex + 1)))
                    if (!lbxNozzles.Items[lbxNozzles.SelectedIndex].ToString().Contains("(on)"))
                        lbxNozzles.Items[lbxNozzles.SelectedIndex] = lbxNozzles.Items[lbxNozzles.SelectedIndex].ToString() + " (on)";
            }
        }

        private void btnNozzleOffDiag_Click(object sender, EventArgs e)
        {
            if (lbxNozzles.SelectedIndex != -1)
            {
                Main.Hardware.NozzleOff((ushort)(lbxNozzles.SelectedIndex + 1));
                // Unlike the On handler, the marker is removed whatever NozzleOff does.
                lbxNozzles.Items[lbxNozzles.SelectedIndex] = lbxNozzles.Items[lbxNozzles.SelectedIndex].ToString().Replace(" (on)", "");
            }
        }
        #endregion

        #region Exhaust Arm

        private void btnExhaustSetDiag_Click(object sender, EventArgs e)
        {
            ushort position;
            // TryParse rejects empty text, signs, decimals and values above 65535 before any
            // thread is started.
            if (!UInt16.TryParse(tbxExhaustPositionDiag.Text, out position))
            {
                Main.ShowMessage("Invalid Character Present", "Error");
                return;
            }
            // The move runs on its own thread. Several clicks can start several concurrent
            // SetExhaust calls, and nothing waits for them or observes their result.
            new Thread(() =>
                {
                    Main.Hardware.SetExhaust(position);
                }).Start();
        }

        private void btnExhaustHomeDiag_Click(object sender, EventArgs e)
        {
            new Thread(() =>
                {
                    Main.Hardware.HomeExhaust();
                }).Start();
        }

        private void tbxExhaustPositionDiag_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();

            // The number pad bounds entry by EntryLimits, but a value typed another way is checked
            // only by TryParse at Set.
            Main.ShowNumPad(tbxExhaustPositionDiag, EntryLimits.Min_ExhaustPos, EntryLimits.Max_ExhaustPos);
        }
        #endregion

        #region Spin Options
        private void tbxSpinSpeedDiag_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();

            // Speed entry is bounded from 0 to the configured MaxSpeed.
            Main.ShowNumPad(tbxSpinSpeedDiag, 0, XMLSettingsCalroLio.MaxSpeed);
        }

        private void tbxSpinAccelDiag_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
            
            Main.ShowNumPad(tbxSpinAccelDiag, EntryLimits.Min_Accel, EntryLimits.Max_Accel);
        }

        private void btnSpinStartDiag_Click(object sender, EventArgs e)
        {
            ushort speed, accel;
            // Both fields must parse as ushort. Because of the short-circuit, accel is not parsed
            // when speed already failed.
            if (!UInt16.TryParse(tbxSpinSpeedDiag.Text, out speed) || !UInt16.TryParse(tbxSpinAccelDiag.Text, out accel))
            {
                Main.ShowMessage("Invalid Character Present", "Error");
                return;
            }
            // Direction is set after StartSpin, in that order, on the same worker thread.
            new Thread(() =>
                {
                    Main.Hardware.StartSpin(speed, accel);
                    Main.Hardware.SetNormalSpinDirection();
                }).Start();


        }

        private void btnSpinStopDiag_Click(object sender, EventArgs e)
        {
            // Unlike start, stop runs synchronously on the UI thread.
            Main.Hardware.StopSpin();
        }
        #endregion

        private void btnChuckVacOn_Click(object sender, EventArgs e)
        {
            // The substrate checkbox is shown only after vacuum is commanded on. Its checked state
            // comes from UpdateIO reading WaferOnChuck.
            cbxSubstratePresent.Visible = true;
            Main.Hardware.ChuckVacOn();
        }

        private void btnChuckVacOff_Click(object sender, EventArgs e)
        {
            cbxSubstratePresent.Visible = false;
            Main.Hardware.ChuckVacOff();
        }

        /// <summary>
        /// Shared MouseClick handler for the beep. Buttons wired to both Click and MouseClick
        /// therefore beep and act on a mouse click, while a keyboard press only acts.
        /// </summary>
        private void btn_Click(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
        }

        private void SpinDiag_Load(object sender, EventArgs e)
        {

        }

        private void btnLidLatchOn_Click(object sender, EventArgs e)
        {
            Main.Hardware.LidLatchOn();
        }

        private void btnLidLatchOff_Click(object sender, EventArgs e)
        {
            Main.Hardware.LidLatchOff();
        }

        private void cbxSubstratePresent_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnDispenseArmIn_Click(object sender, EventArgs e)
        {
            // The dispense arm is driven as a nozzle output whose number comes from settings.
            // Convert.ToUInt16 throws when that value does not fit a ushort.
            Main.Hardware.NozzleOn(Convert.ToUInt16(XMLSettingsCalroLio.DispenseArmNumber));
        }

        private void btnDispenseArmOut_Click(object sender, EventArgs e)
        {
            // Out switches the same nozzle output off.
            Main.Hardware.NozzleOff(Convert.ToUInt16(XMLSettingsCalroLio.DispenseArmNumber));
        }
    }
}
