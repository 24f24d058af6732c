/*
 * Shows the "run process" buttons on the host form and sends clicks on them to the matching
 * MainForm screen, with a beep on each mouse click. The buttons start hidden. After each
 * MainForm.ConfigChanged event, their visibility is recomputed from the XMLSettingsCalroLio enable
 * flags and then from the current user level.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NORLANIA
{
    public class RunControl : UserControl
    {
        private Button btnRunThermalProcess;
        private Button btnRunSpinProcess;
        private Button btnRunThermalRampProcess;
        
        /// <summary>
        /// Host form: used to switch screens, beep, read CurrentUser and receive ConfigChanged.
        /// </summary>
        private MainForm Main;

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
            this.btnRunThermalProcess = new System.Windows.Forms.Button();
            this.btnRunSpinProcess = new System.Windows.Forms.Button();
            this.btnRunThermalRampProcess = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnRunThermalProcess
            // 
            this.btnRunThermalProcess.BackColor = System.Drawing.SystemColors.Control;
            this.btnRunThermalProcess.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRunThermalProcess.Location = new System.Drawing.Point(12, 206);
            this.btnRunThermalProcess.Margin = new System.Windows.Forms.Padding(6);
            this.btnRunThermalProcess.Name = "btnRunThermalProcess";
            this.btnRunThermalProcess.Size = new System.Drawing.Size(245, 71);
            this.btnRunThermalProcess.TabIndex = 44;
            this.btnRunThermalProcess.Text = "Run Thermal Process";
            this.btnRunThermalProcess.UseVisualStyleBackColor = false;
            this.btnRunThermalProcess.Visible = false;
            this.btnRunThermalProcess.Click += new System.EventHandler(this.btnRunThermalProcess_Click);
            this.btnRunThermalProcess.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // btnRunSpinProcess
            // 
            this.btnRunSpinProcess.BackColor = System.Drawing.SystemColors.Control;
            this.btnRunSpinProcess.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRunSpinProcess.Location = new System.Drawing.Point(12, 117);
            this.btnRunSpinProcess.Margin = new System.Windows.Forms.Padding(6);
            this.btnRunSpinProcess.Name = "btnRunSpinProcess";
            this.btnRunSpinProcess.Size = new System.Drawing.Size(245, 71);
            this.btnRunSpinProcess.TabIndex = 43;
            this.btnRunSpinProcess.Text = "Run Spin Process";
            this.btnRunSpinProcess.UseVisualStyleBackColor = false;
            this.btnRunSpinProcess.Visible = false;
            this.btnRunSpinProcess.Click += new System.EventHandler(this.btnSpin_Click);
            this.btnRunSpinProcess.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // btnRunThermalRampProcess
            // 
            this.btnRunThermalRampProcess.BackColor = System.Drawing.SystemColors.Control;
            this.btnRunThermalRampProcess.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRunThermalRampProcess.Location = new System.Drawing.Point(12, 290);
            this.btnRunThermalRampProcess.Margin = new System.Windows.Forms.Padding(6);
            this.btnRunThermalRampProcess.Name = "btnRunThermalRampProcess";
            this.btnRunThermalRampProcess.Size = new System.Drawing.Size(245, 71);
            this.btnRunThermalRampProcess.TabIndex = 45;
            this.btnRunThermalRampProcess.Text = "Run Thermal Ramp Process";
            this.btnRunThermalRampProcess.UseVisualStyleBackColor = false;
            this.btnRunThermalRampProcess.Visible = false;
            this.btnRunThermalRampProcess.Click += new System.EventHandler(this.btnRunThermalRampProcess_Click);
            // 
            // RunControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = NORLANIA.Properties.Resources.Background2;
            this.Controls.Add(this.btnRunThermalRampProcess);
            this.Controls.Add(this.btnRunThermalProcess);
            this.Controls.Add(this.btnRunSpinProcess);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(12);
            this.Name = "RunControl";
            this.Size = new System.Drawing.Size(640, 405);
            this.Load += new System.EventHandler(this.RunControl_Load);
            this.ResumeLayout(false);

        }

        public RunControl(MainForm main)
        {
            InitializeComponent();
            Main = main;
            // Nothing else here makes the buttons visible, so they stay hidden until the first
            // ConfigChanged event arrives.
            Main.ConfigChanged += UpdateConfiguration;
        }

        private void UpdateConfiguration(object sender, ConfigEventArgs e)
        {
            UpdateConfig();
        }

        private void UpdateConfig()
        {
            // ConfigChanged may be raised off the UI thread. In that case the method calls itself
            // again through Invoke on a button, which runs synchronously on the thread that owns
            // the controls.
            if (btnRunThermalProcess.InvokeRequired)
            {
                VoidCaller d = new VoidCaller(UpdateConfig);
                btnRunThermalProcess.Invoke(d, new object[] {});
            }
            else
            {
                if (XMLSettingsCalroLio.EnableThermal)
                    btnRunThermalProcess.Visible = true;
                else
                    btnRunThermalProcess.Visible = false;

                if (XMLSettingsCalroLio.EnableSpin)
                    btnRunSpinProcess.Visible = true;
                else
                    btnRunSpinProcess.Visible = false;

                // Runs last, so it has the final say. For logged-in levels it sets the same flag
                // values again, while LoggedOut hides both buttons. For example, with EnableSpin
                // true and LoggedOut, the spin button ends hidden.
                SetUserLevel(Main.CurrentUser);
            }
        }

        private delegate void VoidCaller();

        private void btnSpin_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.SpinProcess);
        }
        
        private void btn_MouseClick(object sender, MouseEventArgs e)
        {
            Main.ButtonBeep();
        }

        private void RunControl_Load(object sender, EventArgs e)
        {

        }

        private void btnRunThermalRampProcess_Click(object sender, EventArgs e)
        {

        }

        private void btnRunThermalProcess_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.ThermalProcess);
        }

        /// <summary>
        /// Shows a process button only when its enable flag is set and a user is logged in. Levels
        /// not named here leave visibility unchanged.
        /// </summary>
        public void SetUserLevel(UserLevel level)
        {
            switch (level)
            {
                case UserLevel.DalriZo:
                case UserLevel.SuperUser:                    
                case UserLevel.Maintenance:
                case UserLevel.User:
                case UserLevel.UserEdit:
                    btnRunSpinProcess.Visible = XMLSettingsCalroLio.EnableSpin;
                    btnRunThermalProcess.Visible = XMLSettingsCalroLio.EnableThermal;
                    break;
                case UserLevel.LoggedOut:
                    btnRunSpinProcess.Visible = false;
                    btnRunThermalProcess.Visible = false;
                    break;
            }
        }
        
    }
}
