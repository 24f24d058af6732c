/*
 * Shows the user-level spinner and dispense settings held in Main.UserSettings and writes edits
 * back to them. SyncSettingsToGUI fills the grid, text boxes and check boxes from the settings,
 * moving to the UI thread through Invoke when needed; it runs on every Main.ConfigChanged event
 * and on Revert. Edits only show red "Parameter Changed" labels until Save parses the boxes, joins
 * the grid columns into comma-separated strings, stores everything and calls
 * Main.BroadcastConfigChange. XMLSettingsCalroLio controls how many dispense rows appear and
 * whether the exhaust field is shown, and SetUserLevel shows or hides two check boxes.
 */
namespace NORLANIA
{
    using System;
    using System.Windows.Forms;

    public partial class UserSpinConfig : UserControl
    {
        /// <summary>
        /// Lets parameterless methods below call themselves again on the UI thread through Invoke.
        /// </summary>
        private delegate void VoidCaller();
        /// <summary>
        /// Matches the SetTextBoxes signature so it can be passed to Invoke with its two arguments.
        /// </summary>
        private delegate void TextBoxesUpdater(TextBox[] boxes, string[] values);
        
        private MainForm Main;

        public UserSpinConfig(MainForm main)
        {
            InitializeComponent();
            this.Main = main;
            // Nothing calls SyncSettingsToGUI here, so the controls show the designer defaults
            // until the first ConfigChanged event or a Revert click.
            Main.ConfigChanged += new EventHandler<ConfigEventArgs>(ConfigurationChanged);
        }

        private void ConfigurationChanged(object sender, ConfigEventArgs type)
        {
            // Every case, including unknown types, only breaks, so any configuration change leads
            // to the full resync below.
            switch (type.ConfigType)
            {
                case ConfigurationType.FactoryConfig:
                    break;
                case ConfigurationType.FactorySpinConfig:
                    break;
                case ConfigurationType.FactoryThermalConfig:
                    break;
                case ConfigurationType.EntryLimit:
                    break;
                case ConfigurationType.Password:
                    break;
                case ConfigurationType.User:
                    break;
                default:
                    break;
            }
            
            this.SyncSettingsToGUI();
        }

        //--------------------------------------------------------------------------

        internal void SyncSettingsToGUI()
        {
            // Invoke blocks the calling thread until the UI thread has run the resync.
            if (this.dgvDispense.InvokeRequired)
            {
                VoidCaller d = new VoidCaller(this.SyncSettingsToGUI);
                this.dgvDispense.Invoke(d);
            }
            else
            {
                // Each setting is one comma-separated string with one entry per dispenser
                // position; for example "Acid, Water" gives "Acid" and " Water", and the space is
                // trimmed later.
                string[] names = Main.UserSettings.DispenseNames.Split(',');
                string[] empty = Main.UserSettings.DispenseEmpty.Split(',');

                // Rows are cleared and recreated so the row count always equals NumDisp.
                dgvDispense.Rows.Clear();
                if(XMLSettingsCalroLio.NumDisp > 0)
                {
                    dgvDispense.Rows.Add(XMLSettingsCalroLio.NumDisp);
                    for (int i = 0; i < XMLSettingsCalroLio.NumDisp; i++)
                    {
                        this.dgvDispense["columnNozzle", i].Value = (i + 1);
                        
                        // When fewer names are stored than NumDisp, the index error is caught and
                        // a default is used, such as "Disp 3" for i = 2.
                        try { this.dgvDispense["columnName", i].Value = names[i].Trim(); }
                        catch { this.dgvDispense["columnName", i].Value = "Disp " + (i + 1); }
                        
                        // A missing sensor entry leaves the combo cell empty.
                        try { this.dgvDispense["columnEmpty", i].Value = empty[i].Trim(); }
                        catch { }
                    }
                }

                // The order of the boxes must match the order of the values passed next.
                TextBox[] boxes = new TextBox[] { this.tbxExhaustIdle, this.tbxCenteringSpeed, this.tbxCenteringTime };
                this.SetTextBoxes(boxes, new string[]{ Convert.ToString(Main.UserSettings.ExhaustIdle),
                                                         Convert.ToString(Main.UserSettings.CenteringSpeed), 
                                                         Convert.ToString(Main.UserSettings.CenteringTime)});
                if (XMLSettingsCalroLio.NumDisp > 0)
                    pnlDispenseConfig.Visible = true;
                else
                    pnlDispenseConfig.Visible = false;

                if (XMLSettingsCalroLio.EnableExhaust)
                    this.EnableProgrammableExhaust();
                else
                    this.DisableProgrammableExhaust();

                this.chkUseVaccum.Checked = Main.UserSettings.EnableVacuumSpinChuck;
                this.chkEnableLidOpen.Checked = Main.UserSettings.EnableLidOpen;
                this.chkEmptyAllowRun.Checked = Main.UserSettings.EnableProcessAfterEmptySensor;
                
                // This runs last because setting Text and cell values above fires the TextChanged
                // and CellValueChanged handlers, which show the change labels; clearing here hides
                // them again after a reload.
                this.ClearParameterChanged();
            }
        }

        internal void ClearParameterChanged()
        {
            if(this.lblSpinUserConfigChanged.InvokeRequired)
            {
                VoidCaller d = new VoidCaller(this.ClearParameterChanged);
                this.lblSpinUserConfigChanged.Invoke(d);
            }
            else
            {
                this.lblUserParameterChanged.Visible = false;
                this.lblSpinUserConfigChanged.Visible = false;
            }
        }

        internal void SetTextBoxes(TextBox[] boxes, string[] values)
        {
            // boxes must hold at least one element, since boxes[0] is read before anything else.
            if(boxes[0].InvokeRequired) // first test is sufficient for thread safe update
            {
                TextBoxesUpdater d = new TextBoxesUpdater(this.SetTextBoxes);
                boxes[0].Invoke(d, new object[] { boxes, values });
            }
            else
            {
                for (int i = 0; i < boxes.Length; i++)
                {
                    // If values is shorter than boxes, the extra boxes keep their current text.
                    try { boxes[i].Text = values[i]; }
                    catch { }
                }
            }
        }

        private void tbxExhaustIdle_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
            // The numeric pad is limited by the EntryLimits range for the field; centering speed
            // below uses a fixed lower bound of 0.
            Main.ShowNumPad(tbxExhaustIdle, EntryLimits.Min_ExhaustPos, EntryLimits.Max_ExhaustPos);
        }

        private void tbxExhaustIdle_TextChanged(object sender, EventArgs e)
        {
            lblSpinUserConfigChanged.Visible = true;
        }

        private void tbxCenteringSpeed_TextChanged(object sender, EventArgs e)
        {
            lblSpinUserConfigChanged.Visible = true;
        }

        private void tbxCenteringTime_TextChanged(object sender, EventArgs e)
        {
            lblSpinUserConfigChanged.Visible = true;
        }

        private void tbxCenteringTime_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
            Main.ShowNumPad(tbxCenteringTime, EntryLimits.Min_CenteringTime, EntryLimits.Max_CenteringTime);
        }

        private void tbxCenteringSpeed_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
            Main.ShowNumPad(tbxCenteringSpeed, 0, EntryLimits.Max_CenteringSpeed);
        }

        private void btn_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
        }
        //--------------------------- USER PARAMETER TAB -----------------------------------------
        public void SetUserParameterChanged()
        {
            if (this.lblUserParameterChanged.InvokeRequired)
            {
                VoidCaller d = new VoidCaller(this.SetUserParameterChanged);
                this.lblUserParameterChanged.Invoke(d);
            }
            else
            {
                this.lblUserParameterChanged.Visible = true;
            }
        }

        public void ClearUserParameterChanged()
        {
            if (this.lblUserParameterChanged.InvokeRequired)
            {
                VoidCaller d = new VoidCaller(this.ClearUserParameterChanged);
                this.lblUserParameterChanged.Invoke(d);
            }
            else
            {
                this.lblUserParameterChanged.Visible = false;
            }
        }

        private void dgvDispense_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.dgvDispense.BeginEdit(true);
            // The column index is read through row 0, so this step depends on the grid having at
            // least one row.
            if (e.ColumnIndex == this.dgvDispense["columnEmpty", 0].ColumnIndex)
            {
                // EditingControl is a combo only after BeginEdit has started on the Has Empty
                // column; dropping it down at once lets one click open the sensor list.
                DataGridViewComboBoxEditingControl combo = this.dgvDispense.EditingControl as DataGridViewComboBoxEditingControl;
                if (combo != null)
                    combo.DroppedDown = true;
            }
        }

        private void dgvDispense_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.SetUserParameterChanged();
        }

        private void dgvDispense_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Cells outside Has Empty are not edited in place; the edit is cancelled and the
                // alpha pad gets the row, the column and the grid. The read-only Num column does
                // not raise this event. Any exception is swallowed.
                if (e.ColumnIndex != this.dgvDispense["columnEmpty", 0].ColumnIndex)
                {
                    e.Cancel = true;
                    Main.ShowAlphaPad(e.RowIndex, e.ColumnIndex, ref this.dgvDispense);
                }
            }
            catch { }
        }

        private void dgvDispense_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Main.ButtonBeep();
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // All three boxes are converted before any setting is assigned, so a
                // FormatException from text such as "" or "2a" leaves the numeric settings
                // unchanged.
                ushort centeringSpeed = Convert.ToUInt16(this.tbxCenteringSpeed.Text), centeringTime = Convert.ToUInt16(this.tbxCenteringTime.Text), exhaustIdle = Convert.ToUInt16(this.tbxExhaustIdle.Text);
                Main.UserSettings.CenteringSpeed = centeringSpeed;
                Main.UserSettings.CenteringTime = centeringTime;
                Main.UserSettings.ExhaustIdle = exhaustIdle;
                Main.UserSettings.EnableVacuumSpinChuck = this.chkUseVaccum.Checked;
                Main.UserSettings.EnableLidOpen = this.chkEnableLidOpen.Checked;
                Main.UserSettings.EnableProcessAfterEmptySensor = this.chkEmptyAllowRun.Checked;

                string dispensenames = "";
                for (int i = 0; i < dgvDispense.Rows.Count; i++)
                {
                    // A null Name cell throws NullReferenceException, which leads to the "Field
                    // Empty" message; by then the numeric and check box settings above have
                    // already been assigned. For names "A" and "B" the loop builds "A, B, " and
                    // the trim leaves "A, B".
                    dispensenames = dispensenames + dgvDispense["columnName", i].Value.ToString() + ", ";
                }
                dispensenames = dispensenames.TrimEnd(',', ' ');
                Main.UserSettings.DispenseNames = dispensenames;

                string dispenseempty = "";
                for(int i = 0; i < dgvDispense.Rows.Count; i++)
                {
                    // A null sensor value joins as an empty string without throwing. TrimEnd also
                    // removes commas left by trailing empty entries, so "Sensor1,," is stored as
                    // "Sensor1", and on reload those later rows stay blank.
                    dispenseempty = dispenseempty + dgvDispense["columnEmpty", i].Value + ",";
                }
                dispenseempty = dispenseempty.TrimEnd(',', ' ');
                Main.UserSettings.DispenseEmpty = dispenseempty;

                this.Main.BroadcastConfigChange(ConfigurationType.User);
                this.Main.ShowMessage("Save Complete!","Success");
            }
            catch(NullReferenceException)
            {
                this.Main.ShowMessage("Field Empty\r\nSave Failed!", "Error");
            }
            catch(FormatException)
            {
                this.Main.ShowMessage("Invalid Character Present\r\nSave Failed!", "Error");
            }
        }

        private void btnRevert_Click(object sender, EventArgs e)
        {
            // Reloads from Main.UserSettings, which drops any edits that were not saved.
            this.SyncSettingsToGUI();
            this.Main.ShowMessage("User Settings Restored!", "Success");
        }

        /// <summary>
        /// Only the vacuum check box marks the spin panel as changed; the lid-open and empty-run
        /// check boxes have no such handler.
        /// </summary>
        private void chkUseVaccum_Click(object sender, EventArgs e)
        {
            lblSpinUserConfigChanged.Visible = true;
        }


        /// <summary>
        /// Shows the idle exhaust row when XMLSettingsCalroLio.EnableExhaust is set.
        /// </summary>
        private void EnableProgrammableExhaust()
        {
             lblIdleExhaust.Visible = true;
             lblIdleExhaustPercent.Visible = true;
             tbxExhaustIdle.Visible = true;
        }

        /// <summary>
        /// Hides the exhaust row, but SyncSettingsToGUI still fills tbxExhaustIdle and Save still
        /// parses and stores it.
        /// </summary>
        private void DisableProgrammableExhaust()
        {
            lblIdleExhaust.Visible = false;
            lblIdleExhaustPercent.Visible =false;
            tbxExhaustIdle.Visible = false;

            
        }
        /// <summary>
        /// DalriZo and SuperUser see the lid-open and empty-run check boxes, and every other level
        /// has them hidden. Save stores their Checked state whether or not they are visible.
        /// </summary>
        public void SetUserLevel(UserLevel level)
        {

            switch (level)
            {
                case UserLevel.DalriZo:
                    chkEnableLidOpen.Visible = true;
                    chkEmptyAllowRun.Visible = true;
                    break;
                case UserLevel.SuperUser:
                    chkEmptyAllowRun.Visible = true;
                    chkEnableLidOpen.Visible = true;
                    break;
                default:

                    chkEmptyAllowRun.Visible = false;
                    chkEnableLidOpen.Visible = false;
                    break;
            }
        }
    }
}
