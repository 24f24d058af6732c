namespace NORLANIA
{
    partial class FactoryConfig
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbxLidLatch = new System.Windows.Forms.CheckBox();
            this.cbxSpinLiveUpdate = new System.Windows.Forms.CheckBox();
            this.cbxVacuumChuck = new System.Windows.Forms.CheckBox();
            this.cbxSpinIterations = new System.Windows.Forms.CheckBox();
            this.cbxEnableOscillation = new System.Windows.Forms.CheckBox();
            this.btnSpinAdvanced = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSpinParameterChanged = new System.Windows.Forms.Label();
            this.cbxEnableSpin = new System.Windows.Forms.CheckBox();
            this.cbxEnableExhaust = new System.Windows.Forms.CheckBox();
            this.lblSpinConf = new System.Windows.Forms.Label();
            this.tbxNumDisp = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkEnableRamp = new System.Windows.Forms.CheckBox();
            this.chkVac = new System.Windows.Forms.CheckBox();
            this.chkProx = new System.Windows.Forms.CheckBox();
            this.chkThermalELiftPins = new System.Windows.Forms.CheckBox();
            this.chkThermalLiftPins = new System.Windows.Forms.CheckBox();
            this.cbxThermalIterations = new System.Windows.Forms.CheckBox();
            this.cbxThermalLIVEUpdate = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblThermalParameterChanged = new System.Windows.Forms.Label();
            this.lblThermalConf = new System.Windows.Forms.Label();
            this.cbxEnableThermal = new System.Windows.Forms.CheckBox();
            this.btnThermalAdvanced = new System.Windows.Forms.Button();
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.btnRevert = new System.Windows.Forms.Button();
            this.cbxVersion = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.cbxLidLatch);
            this.panel4.Controls.Add(this.cbxSpinLiveUpdate);
            this.panel4.Controls.Add(this.cbxVacuumChuck);
            this.panel4.Controls.Add(this.cbxSpinIterations);
            this.panel4.Controls.Add(this.cbxEnableOscillation);
            this.panel4.Controls.Add(this.btnSpinAdvanced);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.lblSpinParameterChanged);
            this.panel4.Controls.Add(this.cbxEnableSpin);
            this.panel4.Controls.Add(this.cbxEnableExhaust);
            this.panel4.Controls.Add(this.lblSpinConf);
            this.panel4.Controls.Add(this.tbxNumDisp);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Location = new System.Drawing.Point(9, 1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(620, 148);
            this.panel4.TabIndex = 39;
            // 
            // cbxLidLatch
            // 
            this.cbxLidLatch.AutoSize = true;
            this.cbxLidLatch.BackColor = System.Drawing.Color.Transparent;
            this.cbxLidLatch.Checked = true;
            this.cbxLidLatch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxLidLatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxLidLatch.Location = new System.Drawing.Point(235, 92);
            this.cbxLidLatch.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbxLidLatch.Name = "cbxLidLatch";
            this.cbxLidLatch.Size = new System.Drawing.Size(166, 20);
            this.cbxLidLatch.TabIndex = 47;
            this.cbxLidLatch.Text = "Enable Lid Latch (300X)";
            this.cbxLidLatch.UseVisualStyleBackColor = false;
            // 
            // cbxSpinLiveUpdate
            // 
            this.cbxSpinLiveUpdate.AutoSize = true;
            this.cbxSpinLiveUpdate.BackColor = System.Drawing.Color.Transparent;
            this.cbxSpinLiveUpdate.Checked = true;
            this.cbxSpinLiveUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSpinLiveUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSpinLiveUpdate.Location = new System.Drawing.Point(17, 93);
            this.cbxSpinLiveUpdate.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbxSpinLiveUpdate.Name = "cbxSpinLiveUpdate";
            this.cbxSpinLiveUpdate.Size = new System.Drawing.Size(149, 20);
            this.cbxSpinLiveUpdate.TabIndex = 46;
            this.cbxSpinLiveUpdate.Text = "Enable LIVE Update";
            this.cbxSpinLiveUpdate.UseVisualStyleBackColor = false;
            // 
            // cbxVacuumChuck
            // 
            this.cbxVacuumChuck.AutoSize = true;
            this.cbxVacuumChuck.BackColor = System.Drawing.Color.Transparent;
            this.cbxVacuumChuck.Checked = true;
            this.cbxVacuumChuck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxVacuumChuck.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxVacuumChuck.Location = new System.Drawing.Point(235, 76);
            this.cbxVacuumChuck.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbxVacuumChuck.Name = "cbxVacuumChuck";
            this.cbxVacuumChuck.Size = new System.Drawing.Size(162, 20);
            this.cbxVacuumChuck.TabIndex = 45;
            this.cbxVacuumChuck.Text = "Enable Vacuum Chuck";
            this.cbxVacuumChuck.UseVisualStyleBackColor = false;
            // 
            // cbxSpinIterations
            // 
            this.cbxSpinIterations.AutoSize = true;
            this.cbxSpinIterations.BackColor = System.Drawing.Color.Transparent;
            this.cbxSpinIterations.Checked = true;
            this.cbxSpinIterations.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSpinIterations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSpinIterations.Location = new System.Drawing.Point(235, 59);
            this.cbxSpinIterations.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbxSpinIterations.Name = "cbxSpinIterations";
            this.cbxSpinIterations.Size = new System.Drawing.Size(127, 20);
            this.cbxSpinIterations.TabIndex = 44;
            this.cbxSpinIterations.Text = "Enable Iterations";
            this.cbxSpinIterations.UseVisualStyleBackColor = false;
            // 
            // cbxEnableOscillation
            // 
            this.cbxEnableOscillation.AutoSize = true;
            this.cbxEnableOscillation.Checked = true;
            this.cbxEnableOscillation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxEnableOscillation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxEnableOscillation.Location = new System.Drawing.Point(17, 76);
            this.cbxEnableOscillation.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbxEnableOscillation.Name = "cbxEnableOscillation";
            this.cbxEnableOscillation.Size = new System.Drawing.Size(135, 20);
            this.cbxEnableOscillation.TabIndex = 25;
            this.cbxEnableOscillation.Text = "Enable Oscillation";
            this.cbxEnableOscillation.UseVisualStyleBackColor = true;
            // 
            // btnSpinAdvanced
            // 
            this.btnSpinAdvanced.Location = new System.Drawing.Point(492, 47);
            this.btnSpinAdvanced.Name = "btnSpinAdvanced";
            this.btnSpinAdvanced.Size = new System.Drawing.Size(120, 50);
            this.btnSpinAdvanced.TabIndex = 22;
            this.btnSpinAdvanced.Text = "Advanced";
            this.btnSpinAdvanced.UseVisualStyleBackColor = true;
            this.btnSpinAdvanced.Click += new System.EventHandler(this.btnSpinAdvanced_Click);
            this.btnSpinAdvanced.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(63)))), ((int)(((byte)(114)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(618, 26);
            this.label1.TabIndex = 24;
            this.label1.Text = "Spinner Configuration";
            // 
            // lblSpinParameterChanged
            // 
            this.lblSpinParameterChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpinParameterChanged.AutoSize = true;
            this.lblSpinParameterChanged.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.lblSpinParameterChanged.ForeColor = System.Drawing.Color.Red;
            this.lblSpinParameterChanged.Location = new System.Drawing.Point(465, 125);
            this.lblSpinParameterChanged.Name = "lblSpinParameterChanged";
            this.lblSpinParameterChanged.Size = new System.Drawing.Size(152, 20);
            this.lblSpinParameterChanged.TabIndex = 23;
            this.lblSpinParameterChanged.Text = "Parameter Changed";
            this.lblSpinParameterChanged.Visible = false;
            // 
            // cbxEnableSpin
            // 
            this.cbxEnableSpin.AutoSize = true;
            this.cbxEnableSpin.Checked = true;
            this.cbxEnableSpin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxEnableSpin.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.cbxEnableSpin.Location = new System.Drawing.Point(3, 29);
            this.cbxEnableSpin.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbxEnableSpin.Name = "cbxEnableSpin";
            this.cbxEnableSpin.Size = new System.Drawing.Size(149, 30);
            this.cbxEnableSpin.TabIndex = 0;
            this.cbxEnableSpin.Text = "Enable Spin";
            this.cbxEnableSpin.UseVisualStyleBackColor = true;
            this.cbxEnableSpin.CheckedChanged += new System.EventHandler(this.cbxEnableSpin_CheckedChanged);
            this.cbxEnableSpin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // cbxEnableExhaust
            // 
            this.cbxEnableExhaust.AutoSize = true;
            this.cbxEnableExhaust.Checked = true;
            this.cbxEnableExhaust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxEnableExhaust.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxEnableExhaust.Location = new System.Drawing.Point(16, 59);
            this.cbxEnableExhaust.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbxEnableExhaust.Name = "cbxEnableExhaust";
            this.cbxEnableExhaust.Size = new System.Drawing.Size(213, 20);
            this.cbxEnableExhaust.TabIndex = 19;
            this.cbxEnableExhaust.Text = "Enable Programmable Exhaust";
            this.cbxEnableExhaust.UseVisualStyleBackColor = true;
            this.cbxEnableExhaust.CheckedChanged += new System.EventHandler(this.cbxEnableExhaust_CheckedChanged);
            this.cbxEnableExhaust.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // lblSpinConf
            // 
            this.lblSpinConf.AutoSize = true;
            this.lblSpinConf.Location = new System.Drawing.Point(162, 31);
            this.lblSpinConf.Name = "lblSpinConf";
            this.lblSpinConf.Size = new System.Drawing.Size(226, 26);
            this.lblSpinConf.TabIndex = 20;
            this.lblSpinConf.Text = "(6000 rpm, 1:1 Pulley)";
            // 
            // tbxNumDisp
            // 
            this.tbxNumDisp.Location = new System.Drawing.Point(291, 114);
            this.tbxNumDisp.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tbxNumDisp.Name = "tbxNumDisp";
            this.tbxNumDisp.Size = new System.Drawing.Size(39, 32);
            this.tbxNumDisp.TabIndex = 12;
            this.tbxNumDisp.Text = "4";
            this.tbxNumDisp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbxNumDisp_MouseClick);
            this.tbxNumDisp.TextChanged += new System.EventHandler(this.tbxNumDisp_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(49, 118);
            this.label12.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(228, 26);
            this.label12.TabIndex = 13;
            this.label12.Text = "Number of Dispenses:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.panel3.Controls.Add(this.chkEnableRamp);
            this.panel3.Controls.Add(this.chkVac);
            this.panel3.Controls.Add(this.chkProx);
            this.panel3.Controls.Add(this.chkThermalELiftPins);
            this.panel3.Controls.Add(this.chkThermalLiftPins);
            this.panel3.Controls.Add(this.cbxThermalIterations);
            this.panel3.Controls.Add(this.cbxThermalLIVEUpdate);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.lblThermalParameterChanged);
            this.panel3.Controls.Add(this.lblThermalConf);
            this.panel3.Controls.Add(this.cbxEnableThermal);
            this.panel3.Controls.Add(this.btnThermalAdvanced);
            this.panel3.Location = new System.Drawing.Point(9, 151);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(620, 173);
            this.panel3.TabIndex = 38;
            // 
            // chkEnableRamp
            // 
            this.chkEnableRamp.AutoSize = true;
            this.chkEnableRamp.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableRamp.Checked = true;
            this.chkEnableRamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableRamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableRamp.Location = new System.Drawing.Point(236, 63);
            this.chkEnableRamp.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.chkEnableRamp.Name = "chkEnableRamp";
            this.chkEnableRamp.Size = new System.Drawing.Size(156, 20);
            this.chkEnableRamp.TabIndex = 53;
            this.chkEnableRamp.Text = "Enable Ramp Proess";
            this.chkEnableRamp.UseVisualStyleBackColor = false;
            // 
            // chkVac
            // 
            this.chkVac.AutoSize = true;
            this.chkVac.BackColor = System.Drawing.Color.Transparent;
            this.chkVac.Checked = true;
            this.chkVac.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVac.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkVac.Location = new System.Drawing.Point(16, 150);
            this.chkVac.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.chkVac.Name = "chkVac";
            this.chkVac.Size = new System.Drawing.Size(122, 20);
            this.chkVac.TabIndex = 52;
            this.chkVac.Text = "Enable Vacuum";
            this.chkVac.UseVisualStyleBackColor = false;
            // 
            // chkProx
            // 
            this.chkProx.AutoSize = true;
            this.chkProx.BackColor = System.Drawing.Color.Transparent;
            this.chkProx.Checked = true;
            this.chkProx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkProx.Location = new System.Drawing.Point(16, 131);
            this.chkProx.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.chkProx.Name = "chkProx";
            this.chkProx.Size = new System.Drawing.Size(127, 20);
            this.chkProx.TabIndex = 51;
            this.chkProx.Text = "Enable Proximity";
            this.chkProx.UseVisualStyleBackColor = false;
            // 
            // chkThermalELiftPins
            // 
            this.chkThermalELiftPins.AutoSize = true;
            this.chkThermalELiftPins.BackColor = System.Drawing.Color.Transparent;
            this.chkThermalELiftPins.Checked = true;
            this.chkThermalELiftPins.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkThermalELiftPins.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkThermalELiftPins.Location = new System.Drawing.Point(16, 114);
            this.chkThermalELiftPins.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.chkThermalELiftPins.Name = "chkThermalELiftPins";
            this.chkThermalELiftPins.Size = new System.Drawing.Size(130, 20);
            this.chkThermalELiftPins.TabIndex = 50;
            this.chkThermalELiftPins.Text = "Enable e-Lift Pins";
            this.chkThermalELiftPins.UseVisualStyleBackColor = false;
            this.chkThermalELiftPins.Click += new System.EventHandler(this.chkThermalELiftPins_Click);
            // 
            // chkThermalLiftPins
            // 
            this.chkThermalLiftPins.AutoSize = true;
            this.chkThermalLiftPins.BackColor = System.Drawing.Color.Transparent;
            this.chkThermalLiftPins.Checked = true;
            this.chkThermalLiftPins.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkThermalLiftPins.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkThermalLiftPins.Location = new System.Drawing.Point(17, 96);
            this.chkThermalLiftPins.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.chkThermalLiftPins.Name = "chkThermalLiftPins";
            this.chkThermalLiftPins.Size = new System.Drawing.Size(118, 20);
            this.chkThermalLiftPins.TabIndex = 49;
            this.chkThermalLiftPins.Text = "Enable Lift Pins";
            this.chkThermalLiftPins.UseVisualStyleBackColor = false;
            this.chkThermalLiftPins.Click += new System.EventHandler(this.chkThermalLiftPins_Click);
            // 
            // cbxThermalIterations
            // 
            this.cbxThermalIterations.AutoSize = true;
            this.cbxThermalIterations.BackColor = System.Drawing.Color.Transparent;
            this.cbxThermalIterations.Checked = true;
            this.cbxThermalIterations.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxThermalIterations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxThermalIterations.Location = new System.Drawing.Point(17, 79);
            this.cbxThermalIterations.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbxThermalIterations.Name = "cbxThermalIterations";
            this.cbxThermalIterations.Size = new System.Drawing.Size(127, 20);
            this.cbxThermalIterations.TabIndex = 48;
            this.cbxThermalIterations.Text = "Enable Iterations";
            this.cbxThermalIterations.UseVisualStyleBackColor = false;
            // 
            // cbxThermalLIVEUpdate
            // 
            this.cbxThermalLIVEUpdate.AutoSize = true;
            this.cbxThermalLIVEUpdate.BackColor = System.Drawing.Color.Transparent;
            this.cbxThermalLIVEUpdate.Checked = true;
            this.cbxThermalLIVEUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxThermalLIVEUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxThermalLIVEUpdate.Location = new System.Drawing.Point(17, 62);
            this.cbxThermalLIVEUpdate.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbxThermalLIVEUpdate.Name = "cbxThermalLIVEUpdate";
            this.cbxThermalLIVEUpdate.Size = new System.Drawing.Size(149, 20);
            this.cbxThermalLIVEUpdate.TabIndex = 47;
            this.cbxThermalLIVEUpdate.Text = "Enable LIVE Update";
            this.cbxThermalLIVEUpdate.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(63)))), ((int)(((byte)(114)))));
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.ForeColor = System.Drawing.SystemColors.Control;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(620, 26);
            this.label2.TabIndex = 31;
            this.label2.Text = "Hot Chuck Configuration";
            // 
            // lblThermalParameterChanged
            // 
            this.lblThermalParameterChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblThermalParameterChanged.AutoSize = true;
            this.lblThermalParameterChanged.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.lblThermalParameterChanged.ForeColor = System.Drawing.Color.Red;
            this.lblThermalParameterChanged.Location = new System.Drawing.Point(465, 150);
            this.lblThermalParameterChanged.Name = "lblThermalParameterChanged";
            this.lblThermalParameterChanged.Size = new System.Drawing.Size(152, 20);
            this.lblThermalParameterChanged.TabIndex = 24;
            this.lblThermalParameterChanged.Text = "Parameter Changed";
            this.lblThermalParameterChanged.Visible = false;
            // 
            // lblThermalConf
            // 
            this.lblThermalConf.AutoSize = true;
            this.lblThermalConf.Location = new System.Drawing.Point(214, 31);
            this.lblThermalConf.Name = "lblThermalConf";
            this.lblThermalConf.Size = new System.Drawing.Size(84, 26);
            this.lblThermalConf.TabIndex = 23;
            this.lblThermalConf.Text = "(300 C)";
            // 
            // cbxEnableThermal
            // 
            this.cbxEnableThermal.AutoSize = true;
            this.cbxEnableThermal.Checked = true;
            this.cbxEnableThermal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxEnableThermal.Location = new System.Drawing.Point(7, 29);
            this.cbxEnableThermal.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cbxEnableThermal.Name = "cbxEnableThermal";
            this.cbxEnableThermal.Size = new System.Drawing.Size(207, 30);
            this.cbxEnableThermal.TabIndex = 21;
            this.cbxEnableThermal.Text = "Enable Hot Chuck";
            this.cbxEnableThermal.UseVisualStyleBackColor = true;
            this.cbxEnableThermal.CheckedChanged += new System.EventHandler(this.cbxEnableThermal_CheckedChanged);
            this.cbxEnableThermal.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // btnThermalAdvanced
            // 
            this.btnThermalAdvanced.Location = new System.Drawing.Point(495, 57);
            this.btnThermalAdvanced.Name = "btnThermalAdvanced";
            this.btnThermalAdvanced.Size = new System.Drawing.Size(120, 50);
            this.btnThermalAdvanced.TabIndex = 24;
            this.btnThermalAdvanced.Text = "Advanced";
            this.btnThermalAdvanced.UseVisualStyleBackColor = true;
            this.btnThermalAdvanced.Click += new System.EventHandler(this.btnThermalAdvanced_Click);
            this.btnThermalAdvanced.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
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
            // cbxVersion
            // 
            this.cbxVersion.FormattingEnabled = true;
            this.cbxVersion.Items.AddRange(new object[] {
            "model 200X",
            "model 200CBX",
            "model 1300X",
            "model 300X"});
            this.cbxVersion.Location = new System.Drawing.Point(32, 358);
            this.cbxVersion.Name = "cbxVersion";
            this.cbxVersion.Size = new System.Drawing.Size(324, 33);
            this.cbxVersion.TabIndex = 41;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 327);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 26);
            this.label3.TabIndex = 42;
            this.label3.Text = "Tool Version";
            // 
            // FactoryConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::NORLANIA.Properties.Resources.new_back_slim;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbxVersion);
            this.Controls.Add(this.btnRevert);
            this.Controls.Add(this.btnSaveConfig);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "FactoryConfig";
            this.Size = new System.Drawing.Size(640, 405);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox cbxEnableSpin;
        private System.Windows.Forms.CheckBox cbxEnableExhaust;
        private System.Windows.Forms.Label lblSpinConf;
        private System.Windows.Forms.Button btnSpinAdvanced;
        private System.Windows.Forms.TextBox tbxNumDisp;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox cbxEnableThermal;
        private System.Windows.Forms.Button btnThermalAdvanced;
        private System.Windows.Forms.Label lblThermalConf;
        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.Button btnRevert;
        private System.Windows.Forms.Label lblSpinParameterChanged;
        private System.Windows.Forms.Label lblThermalParameterChanged;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbxEnableOscillation;
        internal System.Windows.Forms.CheckBox cbxSpinIterations;
        internal System.Windows.Forms.CheckBox cbxVacuumChuck;
        internal System.Windows.Forms.CheckBox cbxSpinLiveUpdate;
        internal System.Windows.Forms.CheckBox cbxThermalIterations;
        internal System.Windows.Forms.CheckBox cbxThermalLIVEUpdate;
        internal System.Windows.Forms.CheckBox chkProx;
        internal System.Windows.Forms.CheckBox chkThermalELiftPins;
        internal System.Windows.Forms.CheckBox chkThermalLiftPins;
        internal System.Windows.Forms.CheckBox chkVac;
        internal System.Windows.Forms.CheckBox chkEnableRamp;
        internal System.Windows.Forms.CheckBox cbxLidLatch;

        
    }
}
