/*
 * Edits three user settings, held in Main.UserSettings, through checkboxes, and links to the
 * factory, password, spin, thermal and syringe configuration screens. SyncSettingsToGUI copies the
 * stored settings into the controls and sets which links are visible. It runs on every
 * MainForm.ConfigChanged event and after Revert and Save. Save writes the checkboxes back into
 * Main.UserSettings and broadcasts a User change, so other subscribers refresh as well.
 * SetUserLevel separately shows or hides controls by user level.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NORLANIA.Properties;

namespace NORLANIA
{
    public class UserConfig : UserControl
    {
        #region Initialize Components

        private Button btnFactoryConfig;
        private Button btnSaveConfig;
        private Button btnRevert;
        private Label label4;
        private Button btnPasswordConfig;
        private Panel pnlBeepConfig;
        private Label lblBeepParameterChanged;
        private Button btnThermalConfig;
        private Button btnSpinConfig;
        private Label lblVersionNumber;
        internal MainForm Main;
        /// <summary>
        /// Counts clicks on the version label. Nothing resets it, so three clicks at any spacing
        /// shut the program down.
        /// </summary>
        private int ExitCounter;
        private CheckBox chkEnableScreenTap;
        private CheckBox chkAlarmOnProcessComplete;
        private CheckBox chkEnablePasswords;
        private Button btnSyringeConfig;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnPasswordConfig = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnFactoryConfig = new System.Windows.Forms.Button();
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.btnRevert = new System.Windows.Forms.Button();
            this.pnlBeepConfig = new System.Windows.Forms.Panel();
            this.chkEnablePasswords = new System.Windows.Forms.CheckBox();
            this.chkAlarmOnProcessComplete = new System.Windows.Forms.CheckBox();
            this.chkEnableScreenTap = new System.Windows.Forms.CheckBox();
            this.lblBeepParameterChanged = new System.Windows.Forms.Label();
            this.btnThermalConfig = new System.Windows.Forms.Button();
            this.btnSpinConfig = new System.Windows.Forms.Button();
            this.lblVersionNumber = new System.Windows.Forms.Label();
            this.btnSyringeConfig = new System.Windows.Forms.Button();
            this.pnlBeepConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPasswordConfig
            // 
            this.btnPasswordConfig.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPasswordConfig.Location = new System.Drawing.Point(12, 229);
            this.btnPasswordConfig.Name = "btnPasswordConfig";
            this.btnPasswordConfig.Size = new System.Drawing.Size(245, 71);
            this.btnPasswordConfig.TabIndex = 51;
            this.btnPasswordConfig.Text = "Password Config";
            this.btnPasswordConfig.UseVisualStyleBackColor = true;
            this.btnPasswordConfig.Click += new System.EventHandler(this.btnPasswordConfig_Click);
            this.btnPasswordConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(63)))), ((int)(((byte)(114)))));
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.ForeColor = System.Drawing.SystemColors.Control;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(287, 26);
            this.label4.TabIndex = 45;
            this.label4.Text = " Config";
            // 
            // btnFactoryConfig
            // 
            this.btnFactoryConfig.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFactoryConfig.Location = new System.Drawing.Point(12, 11);
            this.btnFactoryConfig.Name = "btnFactoryConfig";
            this.btnFactoryConfig.Size = new System.Drawing.Size(245, 71);
            this.btnFactoryConfig.TabIndex = 22;
            this.btnFactoryConfig.Text = "Factory Configuration";
            this.btnFactoryConfig.UseVisualStyleBackColor = true;
            this.btnFactoryConfig.Click += new System.EventHandler(this.btnFactoryConfig_Click);
            this.btnFactoryConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Location = new System.Drawing.Point(518, 344);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(120, 50);
            this.btnSaveConfig.TabIndex = 31;
            this.btnSaveConfig.Text = "Save";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            this.btnSaveConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // btnRevert
            // 
            this.btnRevert.Location = new System.Drawing.Point(392, 344);
            this.btnRevert.Name = "btnRevert";
            this.btnRevert.Size = new System.Drawing.Size(120, 50);
            this.btnRevert.TabIndex = 40;
            this.btnRevert.Text = "Revert";
            this.btnRevert.UseVisualStyleBackColor = true;
            this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
            this.btnRevert.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // pnlBeepConfig
            // 
            this.pnlBeepConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.pnlBeepConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBeepConfig.Controls.Add(this.chkEnablePasswords);
            this.pnlBeepConfig.Controls.Add(this.chkAlarmOnProcessComplete);
            this.pnlBeepConfig.Controls.Add(this.chkEnableScreenTap);
            this.pnlBeepConfig.Controls.Add(this.lblBeepParameterChanged);
            this.pnlBeepConfig.Controls.Add(this.label4);
            this.pnlBeepConfig.Location = new System.Drawing.Point(347, 23);
            this.pnlBeepConfig.Name = "pnlBeepConfig";
            this.pnlBeepConfig.Size = new System.Drawing.Size(289, 308);
            this.pnlBeepConfig.TabIndex = 53;
            // 
            // chkEnablePasswords
            // 
            this.chkEnablePasswords.AutoSize = true;
            this.chkEnablePasswords.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnablePasswords.Location = new System.Drawing.Point(11, 139);
            this.chkEnablePasswords.Name = "chkEnablePasswords";
            this.chkEnablePasswords.Size = new System.Drawing.Size(185, 28);
            this.chkEnablePasswords.TabIndex = 59;
            this.chkEnablePasswords.Text = "Enable Passwords";
            this.chkEnablePasswords.UseVisualStyleBackColor = true;
            // 
            // chkAlarmOnProcessComplete
            // 
            this.chkAlarmOnProcessComplete.AutoSize = true;
            this.chkAlarmOnProcessComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAlarmOnProcessComplete.Location = new System.Drawing.Point(14, 60);
            this.chkAlarmOnProcessComplete.Name = "chkAlarmOnProcessComplete";
            this.chkAlarmOnProcessComplete.Size = new System.Drawing.Size(264, 28);
            this.chkAlarmOnProcessComplete.TabIndex = 58;
            this.chkAlarmOnProcessComplete.Text = "Alarm on Process Complete";
            this.chkAlarmOnProcessComplete.UseVisualStyleBackColor = true;
            // 
            // chkEnableScreenTap
            // 
            this.chkEnableScreenTap.AutoSize = true;
            this.chkEnableScreenTap.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableScreenTap.Location = new System.Drawing.Point(14, 29);
            this.chkEnableScreenTap.Name = "chkEnableScreenTap";
            this.chkEnableScreenTap.Size = new System.Drawing.Size(223, 28);
            this.chkEnableScreenTap.TabIndex = 57;
            this.chkEnableScreenTap.Text = "Beep On Screen Press";
            this.chkEnableScreenTap.UseVisualStyleBackColor = true;
            this.chkEnableScreenTap.Click += new System.EventHandler(this.chkEnableScreenTap_Click);
            // 
            // lblBeepParameterChanged
            // 
            this.lblBeepParameterChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBeepParameterChanged.AutoSize = true;
            this.lblBeepParameterChanged.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.lblBeepParameterChanged.ForeColor = System.Drawing.Color.Red;
            this.lblBeepParameterChanged.Location = new System.Drawing.Point(132, 284);
            this.lblBeepParameterChanged.Name = "lblBeepParameterChanged";
            this.lblBeepParameterChanged.Size = new System.Drawing.Size(152, 20);
            this.lblBeepParameterChanged.TabIndex = 23;
            this.lblBeepParameterChanged.Text = "Parameter Changed";
            this.lblBeepParameterChanged.Visible = false;
            // 
            // btnThermalConfig
            // 
            this.btnThermalConfig.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnThermalConfig.Location = new System.Drawing.Point(12, 156);
            this.btnThermalConfig.Name = "btnThermalConfig";
            this.btnThermalConfig.Size = new System.Drawing.Size(245, 71);
            this.btnThermalConfig.TabIndex = 55;
            this.btnThermalConfig.Text = "Thermal Configuration";
            this.btnThermalConfig.UseVisualStyleBackColor = true;
            this.btnThermalConfig.Visible = false;
            this.btnThermalConfig.Click += new System.EventHandler(this.btnThermalConfig_Click);
            this.btnThermalConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // btnSpinConfig
            // 
            this.btnSpinConfig.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSpinConfig.Location = new System.Drawing.Point(12, 84);
            this.btnSpinConfig.Name = "btnSpinConfig";
            this.btnSpinConfig.Size = new System.Drawing.Size(245, 71);
            this.btnSpinConfig.TabIndex = 54;
            this.btnSpinConfig.Text = "Spin Configuration";
            this.btnSpinConfig.UseVisualStyleBackColor = true;
            this.btnSpinConfig.Visible = false;
            this.btnSpinConfig.Click += new System.EventHandler(this.btnSpinConfig_Click);
            this.btnSpinConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // lblVersionNumber
            // 
            this.lblVersionNumber.AutoSize = true;
            this.lblVersionNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblVersionNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionNumber.ForeColor = System.Drawing.Color.White;
            this.lblVersionNumber.Location = new System.Drawing.Point(515, 0);
            this.lblVersionNumber.Name = "lblVersionNumber";
            this.lblVersionNumber.Size = new System.Drawing.Size(117, 16);
            this.lblVersionNumber.TabIndex = 56;
            this.lblVersionNumber.Text = "version 4.9.170814";
            this.lblVersionNumber.Click += new System.EventHandler(this.label6_Click);
            // 
            // btnSyringeConfig
            // 
            this.btnSyringeConfig.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSyringeConfig.Location = new System.Drawing.Point(12, 306);
            this.btnSyringeConfig.Name = "btnSyringeConfig";
            this.btnSyringeConfig.Size = new System.Drawing.Size(245, 71);
            this.btnSyringeConfig.TabIndex = 57;
            this.btnSyringeConfig.Text = "Syringe Pump Config";
            this.btnSyringeConfig.UseVisualStyleBackColor = true;
            this.btnSyringeConfig.Visible = false;
            this.btnSyringeConfig.Click += new System.EventHandler(this.btnSyringeConfig_Click);
            // 
            // UserConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = NORLANIA.Properties.Resources.new_back_slim;
            this.Controls.Add(this.btnSyringeConfig);
            this.Controls.Add(this.lblVersionNumber);
            this.Controls.Add(this.btnThermalConfig);
            this.Controls.Add(this.btnSpinConfig);
            this.Controls.Add(this.btnPasswordConfig);
            this.Controls.Add(this.pnlBeepConfig);
            this.Controls.Add(this.btnFactoryConfig);
            this.Controls.Add(this.btnRevert);
            this.Controls.Add(this.btnSaveConfig);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.0F);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "UserConfig";
            this.Size = new System.Drawing.Size(640, 405);
            this.pnlBeepConfig.ResumeLayout(false);
            this.pnlBeepConfig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private delegate void VoidCaller();

        public UserConfig(MainForm main)
        {
            InitializeComponent();
            Main = main;
            ExitCounter = 0;
            Main.ConfigChanged += ConfigurationChanged;

            // The first sync is deferred to a worker thread that waits on Main.InitDone. This way
            // the User broadcast, which runs SyncSettingsToGUI through ConfigurationChanged,
            // happens only once Main signals it. It releases InitDone afterward so the next waiter
            // can proceed.
            new Thread(delegate()
                {
                    Thread.CurrentThread.Name = "User Config Invoke Delay";
                    Main.InitDone.WaitOne();
                    Main.BroadcastConfigChange(ConfigurationType.User);
                    Main.InitDone.Release();
                }).Start();
        }
                
        /// <summary>
        /// Refreshes the controls from Main.UserSettings and the enable flags. It must run on the
        /// UI thread, so calls from other threads are re-entered through Invoke.
        /// </summary>
        private void SyncSettingsToGUI()
        {
            if (lblBeepParameterChanged.InvokeRequired)
            {
                VoidCaller d = new VoidCaller(SyncSettingsToGUI);
                Invoke(d, new object[] {});
            }
            else
            {
                chkEnablePasswords.Checked = Main.UserSettings.EnablePasswords;
                chkEnableScreenTap.Checked = Main.UserSettings.EnableScreenTapBeep;
                chkAlarmOnProcessComplete.Checked = Main.UserSettings.EnableAlarmBeep;

                // Relies on the UserLevel ordering: only Maintenance or a level at or above
                // SuperUser sees the button, and only while passwords are enabled. SetUserLevel
                // also sets this button, so whichever of the two runs last decides.
                if (Main.UserSettings.EnablePasswords && (Main.CurrentUser == UserLevel.Maintenance || Main.CurrentUser >= UserLevel.SuperUser))
                    btnPasswordConfig.Visible = true;
                else
                    btnPasswordConfig.Visible = false;
                
                if (XMLSettingsCalroLio.EnableSpin)
                {
                    // Refreshes the spin configuration screen along with this one whenever spin is
                    // enabled.
                    Main.SpinConfiguration.SyncSettingsToGUI();
                    btnSpinConfig.Visible = true;
                }
                else
                {
                    btnSpinConfig.Visible = false;
                }

                if (XMLSettingsCalroLio.EnableThermal)
                {
                    btnThermalConfig.Visible = true;
                }
                else
                {
                    btnThermalConfig.Visible = false;
                }
                // The controls now match the stored settings, so the unsaved-change marker is
                // cleared.
                lblBeepParameterChanged.Visible = false;
            }
        }

        /// <summary>
        /// Every configuration type ends in a full resync; the switch itself changes nothing.
        /// </summary>
        private void ConfigurationChanged(object sender, ConfigEventArgs type)
        {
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
            }
            SyncSettingsToGUI();
        }

        private void UpdateUserLevel(object sender, MainForm.UserLevelEventArgs e)
        {
            // Compares by enum order, so any level at or above SuperUser sees the factory button.
            if((UserLevel)e.Level >= UserLevel.SuperUser)
                btnFactoryConfig.Visible = true;
            else
                btnFactoryConfig.Visible = false;
        }
        #endregion Initialize Components
        
            
        private void btnRevert_Click(object sender, EventArgs e)
        {
            // Discards unsaved checkbox edits by reloading the controls from Main.UserSettings.
            SyncSettingsToGUI();
            Main.ShowMessage("User Settings Restored!", "Success");
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the checkboxes into the shared settings before the resync. Otherwise
                // SyncSettingsToGUI would overwrite them with the old values.
                Main.UserSettings.EnablePasswords = chkEnablePasswords.Checked;
                Main.UserSettings.EnableScreenTapBeep = chkEnableScreenTap.Checked;
                Main.UserSettings.EnableAlarmBeep = chkAlarmOnProcessComplete.Checked;
                
                                
                SyncSettingsToGUI();
                // Lets other ConfigChanged subscribers pick up the new values. This control's own
                // handler resyncs a second time.
                Main.BroadcastConfigChange(ConfigurationType.User);
                Main.ShowMessage("Save Complete!", "Success");

            }
            catch (NullReferenceException)
            {
                Main.ShowMessage("Field Empty\r\nSave Failed!", "Error");
            }
            catch (FormatException)
            {
                Main.ShowMessage("Invalid Character Present\r\nSave Failed!", "Error");
            }
        }

        private void btnFactoryConfig_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.FactoryConfig);
        }

        private void tbxBeepDutyCycle_TextChanged(object sender, EventArgs e)
        {
            lblBeepParameterChanged.Visible = true;
        }

        private void tbxBeepCycleTime_TextChanged(object sender, EventArgs e)
        {
            lblBeepParameterChanged.Visible = true;
        }

        private void tbxBeepCount_TextChanged(object sender, EventArgs e)
        {
            lblBeepParameterChanged.Visible = true;
        }

        private void btnPasswordConfig_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.PasswordConfig);
        }

        private void btn_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
        }

        private void btnSpinConfig_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.UserSpinConfig);
        }

        private void btnThermalConfig_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.UserThermalConfig);
        }

        private void label6_Click(object sender, EventArgs e)
        {
            ExitCounter++;
            // The third click on the version label shuts the program down.
            if (ExitCounter >= 3)
            {
                Main.Shutdown();
            }
        }

        /// <summary>
        /// Marks the panel as edited until the next resync hides the label again.
        /// </summary>
        private void chkEnableScreenTap_Click(object sender, EventArgs e)
        {
            lblBeepParameterChanged.Visible = true;
        }

        /// <summary>
        /// Sets control visibility by level. DalriZo sees every control. SuperUser and Maintenance
        /// see the checkboxes, and the password button only while passwords are enabled. User,
        /// UserEdit and LoggedOut see none of them. Levels not listed leave visibility unchanged.
        /// </summary>
        public void SetUserLevel(UserLevel level)
        {
            switch (level)
            {
                case UserLevel.DalriZo:
                    chkAlarmOnProcessComplete.Visible = true;
                    chkEnablePasswords.Visible = true;
                    chkEnableScreenTap.Visible = true;
                    btnFactoryConfig.Visible = true;
                    btnPasswordConfig.Visible = true;
                    btnSyringeConfig.Visible = true;
                    break;
                case UserLevel.SuperUser:
                    chkAlarmOnProcessComplete.Visible = true;
                    chkEnablePasswords.Visible = true;
                    chkEnableScreenTap.Visible = true;
                    btnFactoryConfig.Visible = false;
                    btnPasswordConfig.Visible = Main.UserSettings.EnablePasswords;
                    btnSyringeConfig.Visible = false;
                    break;
                case UserLevel.Maintenance:
                    chkAlarmOnProcessComplete.Visible = true;
                    chkEnablePasswords.Visible = true;
                    chkEnableScreenTap.Visible = true;
                    btnFactoryConfig.Visible = false;
                    btnPasswordConfig.Visible = Main.UserSettings.EnablePasswords;
                    btnSyringeConfig.Visible = false;
                    break;
                case UserLevel.User:
                case UserLevel.UserEdit:
                    chkAlarmOnProcessComplete.Visible = false;
                    chkEnablePasswords.Visible = false;
                    chkEnableScreenTap.Visible = false;
                    btnFactoryConfig.Visible = false;
                    btnPasswordConfig.Visible = false;
                    btnSyringeConfig.Visible = false;
                    break;
                case UserLevel.LoggedOut:
                    chkAlarmOnProcessComplete.Visible = false;
                    chkEnablePasswords.Visible = false;
                    chkEnableScreenTap.Visible = false;
                    btnFactoryConfig.Visible = false;
                    btnPasswordConfig.Visible = false;
                    btnSyringeConfig.Visible = false;
                    break;
            }
        }

        private void btnUpdateSoftware_Click(object sender, EventArgs e)
        {            
        }

        private void btnSyringeConfig_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.SyringeConfiguration);
        }
    }
}
