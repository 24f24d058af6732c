/*
 * Edits the user thermal settings: temperature setpoint and tolerance, PID gains, the power-save
 * schedule and temperature, and the N2 pre/post process times. SyncSettingsToGUI copies
 * Main.UserSettings into the controls and hides the "Parameter Changed" labels that text edits
 * turn on. SaveSettings parses the controls back into UserSettings, then sends them to
 * Main.Hardware.Thermal and, when thermal is enabled, to Main.PowerSave. The control also listens
 * to Main.ConfigChanged so it can refresh itself and show or hide the N2 panel. The power time
 * buttons speed up when they are clicked in quick succession.
 */
namespace NORLANIA
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;


	public class UserThermalConfig : System.Windows.Forms.UserControl
	{
		internal System.Windows.Forms.Panel pnlSpinnerConfig;
		private System.Windows.Forms.Label label10;
		internal System.Windows.Forms.TextBox tbxTolerance;
		private System.Windows.Forms.Label label15;
		internal System.Windows.Forms.Label lblThermalTemperatureConfigChanged;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		internal System.Windows.Forms.TextBox tbxTemperature;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button btnRevert;
		private System.Windows.Forms.Button btnSaveConfig;
		internal System.Windows.Forms.Panel pnlPID;
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.TextBox txtI;
		internal System.Windows.Forms.Label lblPIDConfigChanged;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		internal System.Windows.Forms.TextBox txtP;
		private System.Windows.Forms.Label label2;
		internal System.Windows.Forms.TextBox txtD;
		private System.Windows.Forms.Label label12;
		internal System.Windows.Forms.Panel pnlN2Timing;
		internal System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox chkEnablePowerSave;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.DateTimePicker dtPowerOn;
		private System.Windows.Forms.Button btnPowerOnUp;
		private System.Windows.Forms.Button btnPowerOnDown;
		private System.Windows.Forms.Label label18;
		internal System.Windows.Forms.TextBox txtPowerSaveTemperature;
		private System.Windows.Forms.Label label17;
		internal System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button btnPowerOffDown;
		private System.Windows.Forms.Button btnPowerOffUp;
		private System.Windows.Forms.DateTimePicker dtPowerOff;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnSetPIDDefaults;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		internal System.Windows.Forms.TextBox txtN2PostProcessTime;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		internal System.Windows.Forms.TextBox txtN2PreProcessTime;
		
		/// <summary>
		/// Owner form that supplies UserSettings, Hardware, PowerSave, the number pad and the beep;
		/// set once in the constructor.
		/// </summary>
		private MainForm Main;

		/// <summary>
		/// Time of the last click on each power time button. Each starts at the default DateTime,
		/// so the gap before the first click is huge and takes the reset branch.
		/// </summary>
		DateTime OnUp;
		DateTime OnDown;
		DateTime OffUp;
		DateTime OffDown;
		/// <summary>
		/// Count of quick clicks in a row for each button; it sets the step size in the matching
		/// click handler.
		/// </summary>
		int ConsecutiveOnUp;
		int ConsecutiveOnDown;
		int ConsecutiveOffUp;
		int ConsecutiveOffDown;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.pnlSpinnerConfig = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.tbxTolerance = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.lblThermalTemperatureConfigChanged = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.tbxTemperature = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.btnRevert = new System.Windows.Forms.Button();
			this.btnSaveConfig = new System.Windows.Forms.Button();
			this.pnlPID = new System.Windows.Forms.Panel();
			this.btnSetPIDDefaults = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.txtD = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtI = new System.Windows.Forms.TextBox();
			this.lblPIDConfigChanged = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtP = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.pnlN2Timing = new System.Windows.Forms.Panel();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.txtN2PostProcessTime = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.txtN2PreProcessTime = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnPowerOffDown = new System.Windows.Forms.Button();
			this.btnPowerOffUp = new System.Windows.Forms.Button();
			this.dtPowerOff = new System.Windows.Forms.DateTimePicker();
			this.label9 = new System.Windows.Forms.Label();
			this.btnPowerOnDown = new System.Windows.Forms.Button();
			this.btnPowerOnUp = new System.Windows.Forms.Button();
			this.dtPowerOn = new System.Windows.Forms.DateTimePicker();
			this.label8 = new System.Windows.Forms.Label();
			this.chkEnablePowerSave = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.txtPowerSaveTemperature = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.pnlSpinnerConfig.SuspendLayout();
			this.pnlPID.SuspendLayout();
			this.pnlN2Timing.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlSpinnerConfig
			// 
			this.pnlSpinnerConfig.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(225)), ((System.Byte)(255)));
			this.pnlSpinnerConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSpinnerConfig.Controls.Add(this.label10);
			this.pnlSpinnerConfig.Controls.Add(this.tbxTolerance);
			this.pnlSpinnerConfig.Controls.Add(this.label15);
			this.pnlSpinnerConfig.Controls.Add(this.lblThermalTemperatureConfigChanged);
			this.pnlSpinnerConfig.Controls.Add(this.label11);
			this.pnlSpinnerConfig.Controls.Add(this.label13);
			this.pnlSpinnerConfig.Controls.Add(this.tbxTemperature);
			this.pnlSpinnerConfig.Controls.Add(this.label14);
			this.pnlSpinnerConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pnlSpinnerConfig.Location = new System.Drawing.Point(7, 3);
			this.pnlSpinnerConfig.Name = "pnlSpinnerConfig";
			this.pnlSpinnerConfig.Size = new System.Drawing.Size(242, 118);
			this.pnlSpinnerConfig.TabIndex = 59;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(23, 65);
			this.label10.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(114, 25);
			this.label10.TabIndex = 51;
			this.label10.Text = "Tolerance:";
			// 
			// tbxTolerance
			// 
			this.tbxTolerance.Location = new System.Drawing.Point(142, 63);
			this.tbxTolerance.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.tbxTolerance.Name = "tbxTolerance";
			this.tbxTolerance.Size = new System.Drawing.Size(53, 31);
			this.tbxTolerance.TabIndex = 50;
			this.tbxTolerance.Text = "2";
			this.tbxTolerance.TextChanged += new System.EventHandler(this.tbxTolerance_TextChanged);
			this.tbxTolerance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbxTolerance_MouseDown);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			this.label15.Location = new System.Drawing.Point(203, 70);
			this.label15.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(25, 20);
			this.label15.TabIndex = 52;
			this.label15.Text = "°C";
			// 
			// lblThermalTemperatureConfigChanged
			// 
			this.lblThermalTemperatureConfigChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblThermalTemperatureConfigChanged.AutoSize = true;
			this.lblThermalTemperatureConfigChanged.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Italic);
			this.lblThermalTemperatureConfigChanged.ForeColor = System.Drawing.Color.Red;
			this.lblThermalTemperatureConfigChanged.Location = new System.Drawing.Point(87, 96);
			this.lblThermalTemperatureConfigChanged.Name = "lblThermalTemperatureConfigChanged";
			this.lblThermalTemperatureConfigChanged.Size = new System.Drawing.Size(152, 20);
			this.lblThermalTemperatureConfigChanged.TabIndex = 23;
			this.lblThermalTemperatureConfigChanged.Text = "Parameter Changed";
			this.lblThermalTemperatureConfigChanged.Visible = false;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(63)), ((System.Byte)(114)));
			this.label11.Dock = System.Windows.Forms.DockStyle.Top;
			this.label11.ForeColor = System.Drawing.SystemColors.Control;
			this.label11.Location = new System.Drawing.Point(0, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(240, 26);
			this.label11.TabIndex = 49;
			this.label11.Text = "Temperature Setting";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(-3, 32);
			this.label13.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(140, 25);
			this.label13.TabIndex = 47;
			this.label13.Text = "Temperature:";
			// 
			// tbxTemperature
			// 
			this.tbxTemperature.Location = new System.Drawing.Point(142, 29);
			this.tbxTemperature.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.tbxTemperature.Name = "tbxTemperature";
			this.tbxTemperature.Size = new System.Drawing.Size(53, 31);
			this.tbxTemperature.TabIndex = 46;
			this.tbxTemperature.Text = "20";
			this.tbxTemperature.TextChanged += new System.EventHandler(this.tbxTemperature_TextChanged);
			this.tbxTemperature.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbxTemperature_MouseDown);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			this.label14.Location = new System.Drawing.Point(203, 36);
			this.label14.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(25, 20);
			this.label14.TabIndex = 48;
			this.label14.Text = "°C";
			// 
			// btnRevert
			// 
			this.btnRevert.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnRevert.Location = new System.Drawing.Point(392, 344);
			this.btnRevert.Name = "btnRevert";
			this.btnRevert.Size = new System.Drawing.Size(120, 50);
			this.btnRevert.TabIndex = 62;
			this.btnRevert.Text = "Revert";
			this.btnRevert.UseVisualStyleBackColor = true;
			this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
			// 
			// btnSaveConfig
			// 
			this.btnSaveConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSaveConfig.Location = new System.Drawing.Point(517, 344);
			this.btnSaveConfig.Name = "btnSaveConfig";
			this.btnSaveConfig.Size = new System.Drawing.Size(120, 50);
			this.btnSaveConfig.TabIndex = 61;
			this.btnSaveConfig.Text = "Save";
			this.btnSaveConfig.UseVisualStyleBackColor = true;
			this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
			// 
			// pnlPID
			// 
			this.pnlPID.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(225)), ((System.Byte)(255)));
			this.pnlPID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPID.Controls.Add(this.btnSetPIDDefaults);
			this.pnlPID.Controls.Add(this.label2);
			this.pnlPID.Controls.Add(this.txtD);
			this.pnlPID.Controls.Add(this.label1);
			this.pnlPID.Controls.Add(this.txtI);
			this.pnlPID.Controls.Add(this.lblPIDConfigChanged);
			this.pnlPID.Controls.Add(this.label4);
			this.pnlPID.Controls.Add(this.label5);
			this.pnlPID.Controls.Add(this.txtP);
			this.pnlPID.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pnlPID.Location = new System.Drawing.Point(7, 136);
			this.pnlPID.Name = "pnlPID";
			this.pnlPID.Size = new System.Drawing.Size(242, 266);
			this.pnlPID.TabIndex = 63;
			// 
			// btnSetPIDDefaults
			// 
			this.btnSetPIDDefaults.Location = new System.Drawing.Point(15, 204);
			this.btnSetPIDDefaults.Name = "btnSetPIDDefaults";
			this.btnSetPIDDefaults.Size = new System.Drawing.Size(211, 36);
			this.btnSetPIDDefaults.TabIndex = 59;
			this.btnSetPIDDefaults.Text = "Set PID Defaults";
			this.btnSetPIDDefaults.Click += new System.EventHandler(this.btnSetPIDDefaults_Click);
			this.btnSetPIDDefaults.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(36, 97);
			this.label2.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(114, 25);
			this.label2.TabIndex = 54;
			this.label2.Text = "Derivative:";
			// 
			// txtD
			// 
			this.txtD.Location = new System.Drawing.Point(177, 97);
			this.txtD.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.txtD.Name = "txtD";
			this.txtD.Size = new System.Drawing.Size(53, 31);
			this.txtD.TabIndex = 53;
			this.txtD.Text = "2";
			this.txtD.TextChanged += new System.EventHandler(this.txtPID_TextChanged);
			this.txtD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtD_MouseDown);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(61, 65);
			this.label1.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 25);
			this.label1.TabIndex = 51;
			this.label1.Text = "Integral:";
			// 
			// txtI
			// 
			this.txtI.Location = new System.Drawing.Point(178, 63);
			this.txtI.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.txtI.Name = "txtI";
			this.txtI.Size = new System.Drawing.Size(53, 31);
			this.txtI.TabIndex = 50;
			this.txtI.Text = "2";
			this.txtI.TextChanged += new System.EventHandler(this.txtPID_TextChanged);
			this.txtI.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtI_MouseDown);
			// 
			// lblPIDConfigChanged
			// 
			this.lblPIDConfigChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPIDConfigChanged.AutoSize = true;
			this.lblPIDConfigChanged.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Italic);
			this.lblPIDConfigChanged.ForeColor = System.Drawing.Color.Red;
			this.lblPIDConfigChanged.Location = new System.Drawing.Point(87, 244);
			this.lblPIDConfigChanged.Name = "lblPIDConfigChanged";
			this.lblPIDConfigChanged.Size = new System.Drawing.Size(152, 20);
			this.lblPIDConfigChanged.TabIndex = 23;
			this.lblPIDConfigChanged.Text = "Parameter Changed";
			this.lblPIDConfigChanged.Visible = false;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(63)), ((System.Byte)(114)));
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.ForeColor = System.Drawing.SystemColors.Control;
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(240, 26);
			this.label4.TabIndex = 49;
			this.label4.Text = "PID Setting";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(17, 32);
			this.label5.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(134, 25);
			this.label5.TabIndex = 47;
			this.label5.Text = "Proportional:";
			// 
			// txtP
			// 
			this.txtP.Location = new System.Drawing.Point(178, 29);
			this.txtP.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.txtP.Name = "txtP";
			this.txtP.Size = new System.Drawing.Size(53, 31);
			this.txtP.TabIndex = 46;
			this.txtP.Text = "20";
			this.txtP.TextChanged += new System.EventHandler(this.txtPID_TextChanged);
			this.txtP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtP_MouseDown);
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(63)), ((System.Byte)(114)));
			this.label12.Dock = System.Windows.Forms.DockStyle.Top;
			this.label12.ForeColor = System.Drawing.SystemColors.Control;
			this.label12.Location = new System.Drawing.Point(0, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(240, 26);
			this.label12.TabIndex = 49;
			this.label12.Text = "N2 Timing";
			// 
			// pnlN2Timing
			// 
			this.pnlN2Timing.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(225)), ((System.Byte)(255)));
			this.pnlN2Timing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlN2Timing.Controls.Add(this.label22);
			this.pnlN2Timing.Controls.Add(this.label21);
			this.pnlN2Timing.Controls.Add(this.txtN2PostProcessTime);
			this.pnlN2Timing.Controls.Add(this.label20);
			this.pnlN2Timing.Controls.Add(this.label19);
			this.pnlN2Timing.Controls.Add(this.txtN2PreProcessTime);
			this.pnlN2Timing.Controls.Add(this.label12);
			this.pnlN2Timing.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pnlN2Timing.Location = new System.Drawing.Point(392, 4);
			this.pnlN2Timing.Name = "pnlN2Timing";
			this.pnlN2Timing.Size = new System.Drawing.Size(242, 118);
			this.pnlN2Timing.TabIndex = 64;
			this.pnlN2Timing.Visible = false;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.Location = new System.Drawing.Point(203, 76);
			this.label22.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(30, 20);
			this.label22.TabIndex = 56;
			this.label22.Text = "ms";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(202, 43);
			this.label21.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(30, 20);
			this.label21.TabIndex = 55;
			this.label21.Text = "ms";
			// 
			// txtN2PostProcessTime
			// 
			this.txtN2PostProcessTime.Location = new System.Drawing.Point(94, 69);
			this.txtN2PostProcessTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.txtN2PostProcessTime.Name = "txtN2PostProcessTime";
			this.txtN2PostProcessTime.Size = new System.Drawing.Size(107, 31);
			this.txtN2PostProcessTime.TabIndex = 52;
			this.txtN2PostProcessTime.Text = "2";
			this.txtN2PostProcessTime.TextChanged += new System.EventHandler(this.txtN2ProcessTime_TextChanged);
			this.txtN2PostProcessTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtN2ProcessTime_MouseDown);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.Location = new System.Drawing.Point(-5, 76);
			this.label20.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(102, 20);
			this.label20.TabIndex = 54;
			this.label20.Text = "Post Process";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(-2, 43);
			this.label19.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(94, 20);
			this.label19.TabIndex = 53;
			this.label19.Text = "Pre Process";
			// 
			// txtN2PreProcessTime
			// 
			this.txtN2PreProcessTime.Location = new System.Drawing.Point(94, 35);
			this.txtN2PreProcessTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.txtN2PreProcessTime.Name = "txtN2PreProcessTime";
			this.txtN2PreProcessTime.Size = new System.Drawing.Size(107, 31);
			this.txtN2PreProcessTime.TabIndex = 51;
			this.txtN2PreProcessTime.Text = "2";
			this.txtN2PreProcessTime.TextChanged += new System.EventHandler(this.txtN2ProcessTime_TextChanged);
			this.txtN2PreProcessTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtN2ProcessTime_MouseDown);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(225)), ((System.Byte)(255)));
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label18);
			this.panel2.Controls.Add(this.txtPowerSaveTemperature);
			this.panel2.Controls.Add(this.label17);
			this.panel2.Controls.Add(this.label16);
			this.panel2.Controls.Add(this.btnPowerOffDown);
			this.panel2.Controls.Add(this.btnPowerOffUp);
			this.panel2.Controls.Add(this.dtPowerOff);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.btnPowerOnDown);
			this.panel2.Controls.Add(this.btnPowerOnUp);
			this.panel2.Controls.Add(this.dtPowerOn);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.chkEnablePowerSave);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel2.Location = new System.Drawing.Point(391, 125);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(242, 215);
			this.panel2.TabIndex = 65;
			// 
			// btnPowerOffDown
			// 
			this.btnPowerOffDown.Location = new System.Drawing.Point(158, 129);
			this.btnPowerOffDown.Name = "btnPowerOffDown";
			this.btnPowerOffDown.Size = new System.Drawing.Size(48, 31);
			this.btnPowerOffDown.TabIndex = 63;
			this.btnPowerOffDown.Text = "DOWN";
			this.btnPowerOffDown.UseVisualStyleBackColor = true;
			this.btnPowerOffDown.Click += new System.EventHandler(this.btnPowerOffDown_Click);
			// 
			// btnPowerOffUp
			// 
			this.btnPowerOffUp.Location = new System.Drawing.Point(116, 129);
			this.btnPowerOffUp.Name = "btnPowerOffUp";
			this.btnPowerOffUp.Size = new System.Drawing.Size(43, 31);
			this.btnPowerOffUp.TabIndex = 62;
			this.btnPowerOffUp.Text = "UP";
			this.btnPowerOffUp.UseVisualStyleBackColor = true;
			this.btnPowerOffUp.Click += new System.EventHandler(this.btnPowerOffUp_Click);
			// 
			// dtPowerOff
			// 
			this.dtPowerOff.CustomFormat = "hh:mm tt";
			this.dtPowerOff.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtPowerOff.Location = new System.Drawing.Point(14, 129);
			this.dtPowerOff.Name = "dtPowerOff";
			this.dtPowerOff.ShowUpDown = true;
			this.dtPowerOff.Size = new System.Drawing.Size(126, 31);
			this.dtPowerOff.TabIndex = 61;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(0, 108);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(121, 20);
			this.label9.TabIndex = 60;
			this.label9.Text = "Power Off Time:";
			// 
			// btnPowerOnDown
			// 
			this.btnPowerOnDown.Location = new System.Drawing.Point(159, 72);
			this.btnPowerOnDown.Name = "btnPowerOnDown";
			this.btnPowerOnDown.Size = new System.Drawing.Size(48, 31);
			this.btnPowerOnDown.TabIndex = 59;
			this.btnPowerOnDown.Text = "DOWN";
			this.btnPowerOnDown.UseVisualStyleBackColor = true;
			this.btnPowerOnDown.Click += new System.EventHandler(this.btnPowerOnDown_Click);
			// 
			// btnPowerOnUp
			// 
			this.btnPowerOnUp.Location = new System.Drawing.Point(117, 72);
			this.btnPowerOnUp.Name = "btnPowerOnUp";
			this.btnPowerOnUp.Size = new System.Drawing.Size(43, 31);
			this.btnPowerOnUp.TabIndex = 58;
			this.btnPowerOnUp.Text = "UP";
			this.btnPowerOnUp.UseVisualStyleBackColor = true;
			this.btnPowerOnUp.Click += new System.EventHandler(this.btnPowerOnUp_Click);
			// 
			// dtPowerOn
			// 
			this.dtPowerOn.CustomFormat = "hh:mm tt";
			this.dtPowerOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtPowerOn.Location = new System.Drawing.Point(15, 72);
			this.dtPowerOn.Name = "dtPowerOn";
			this.dtPowerOn.ShowUpDown = true;
			this.dtPowerOn.Size = new System.Drawing.Size(126, 31);
			this.dtPowerOn.TabIndex = 57;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(1, 51);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 20);
			this.label8.TabIndex = 53;
			this.label8.Text = "Power On Time:";
			// 
			// chkEnablePowerSave
			// 
			this.chkEnablePowerSave.AutoSize = true;
			this.chkEnablePowerSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkEnablePowerSave.Location = new System.Drawing.Point(15, 31);
			this.chkEnablePowerSave.Name = "chkEnablePowerSave";
			this.chkEnablePowerSave.Size = new System.Drawing.Size(210, 24);
			this.chkEnablePowerSave.TabIndex = 50;
			this.chkEnablePowerSave.Text = "Enable Power Save Mode";
			this.chkEnablePowerSave.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(63)), ((System.Byte)(114)));
			this.label7.Dock = System.Windows.Forms.DockStyle.Top;
			this.label7.ForeColor = System.Drawing.SystemColors.Control;
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(240, 26);
			this.label7.TabIndex = 49;
			this.label7.Text = "Power Save";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(2, 171);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(127, 20);
			this.label18.TabIndex = 67;
			this.label18.Text = "Power Off Temp:";
			// 
			// txtPowerSaveTemperature
			// 
			this.txtPowerSaveTemperature.Location = new System.Drawing.Point(149, 164);
			this.txtPowerSaveTemperature.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.txtPowerSaveTemperature.Name = "txtPowerSaveTemperature";
			this.txtPowerSaveTemperature.Size = new System.Drawing.Size(53, 31);
			this.txtPowerSaveTemperature.TabIndex = 65;
			this.txtPowerSaveTemperature.Text = "20";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			this.label17.Location = new System.Drawing.Point(210, 171);
			this.label17.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(25, 20);
			this.label17.TabIndex = 66;
			this.label17.Text = "°C";
			// 
			// label16
			// 
			this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Italic);
			this.label16.ForeColor = System.Drawing.Color.Red;
			this.label16.Location = new System.Drawing.Point(89, 193);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(152, 20);
			this.label16.TabIndex = 64;
			this.label16.Text = "Parameter Changed";
			this.label16.Visible = false;
			// 
			// UserThermalConfig
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = global::NORLANIA.Properties.Resources.new_back_slim;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.pnlN2Timing);
			this.Controls.Add(this.pnlPID);
			this.Controls.Add(this.btnRevert);
			this.Controls.Add(this.btnSaveConfig);
			this.Controls.Add(this.pnlSpinnerConfig);
			this.DoubleBuffered = true;
			this.Name = "UserThermalConfig";
			this.Size = new System.Drawing.Size(640, 405);
			this.pnlSpinnerConfig.ResumeLayout(false);
			this.pnlSpinnerConfig.PerformLayout();
			this.pnlPID.ResumeLayout(false);
			this.pnlPID.PerformLayout();
			this.pnlN2Timing.ResumeLayout(false);
			this.pnlN2Timing.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls before subscribing and syncing, because SyncSettingsToGUI writes
		/// into them. Zeroing the counters only repeats their default values.
		/// </summary>
		public UserThermalConfig(MainForm main)
		{
			InitializeComponent();
			Main = main;
			Main.ConfigChanged += new EventHandler<ConfigEventArgs>(ConfigurationChanged);
			SyncSettingsToGUI();
			ConsecutiveOnUp = 0;
			ConsecutiveOnDown = 0;
			ConsecutiveOffUp = 0;
			ConsecutiveOffDown = 0;
		}

		/// <summary>
		/// None of the switch cases does anything. Every configuration change therefore resyncs the
		/// control, which discards any unsaved edits in the text boxes.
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

			// The N2 timing panel is shown only when both lift pin options are off.
			if(!XMLSettingsCalroLio.EnableElectronicLiftPins && !XMLSettingsCalroLio.EnableStandardLiftPins)
			{
				pnlN2Timing.Visible = true;
			}
			else
				pnlN2Timing.Visible = false;
			
			SyncSettingsToGUI();
		}

		/// <summary>
		/// Opens the shared number pad on this box with a range of 0 to ThermalMaxTemp, after
		/// calling EnableFloat(1).
		/// </summary>
		private void tbxTemperature_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Main.ButtonBeep();
			Main.NumPad.EnableFloat(1);
			Main.NumPad.SetLinkAndShow((TextBox)sender, 0, XMLSettingsCalroLio.ThermalMaxTemp, new NumberPadForm.ButtonPressed(Main.ButtonBeep));
		}

		/// <summary>
		/// Uses the same range and setup as the temperature box, so the tolerance is capped at
		/// ThermalMaxTemp.
		/// </summary>
		private void tbxTolerance_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Main.ButtonBeep();
			Main.NumPad.EnableFloat(1);
			Main.NumPad.SetLinkAndShow((TextBox)sender, 0, XMLSettingsCalroLio.ThermalMaxTemp, new NumberPadForm.ButtonPressed(Main.ButtonBeep));
		}

		private void tbxTemperature_TextChanged(object sender, System.EventArgs e)
		{
			lblThermalTemperatureConfigChanged.Visible = true;
		}

		private void tbxTolerance_TextChanged(object sender, System.EventArgs e)
		{
			lblThermalTemperatureConfigChanged.Visible = true;
		}

		/// <summary>
		/// Writing the text boxes fires their TextChanged handlers, which turn the "Parameter
		/// Changed" labels on. The labels are hidden last so a fresh load shows no change. label16
		/// is never shown or hidden here.
		/// </summary>
		private void SyncSettingsToGUI()
		{
			tbxTemperature.Text = Convert.ToString(Main.UserSettings.TemperatureSetpoint);
			tbxTolerance.Text = Convert.ToString(Main.UserSettings.TemperatureTolerance);
			txtP.Text = Convert.ToString(Main.UserSettings.ThermalP);
			txtI.Text = Convert.ToString(Main.UserSettings.ThermalI);
			txtD.Text = Convert.ToString(Main.UserSettings.ThermalD);

			// Only the hour and minute of these values matter once saved, because SaveSettings
			// rebuilds the dates.
			dtPowerOn.Value = Main.UserSettings.PowerOnTime;
			dtPowerOff.Value = Main.UserSettings.PowerOffTime;
			chkEnablePowerSave.Checked = Main.UserSettings.EnablePowerSave;
			txtPowerSaveTemperature.Text = Convert.ToString(Main.UserSettings.PowerSaveSetpoint);

			txtN2PreProcessTime.Text = Main.UserSettings.BakeN2PreProcessTime.ToString();
			txtN2PostProcessTime.Text = Main.UserSettings.BakeN2PostProcessTime.ToString();

			try
			{
				lblThermalTemperatureConfigChanged.Visible = false;
				lblPIDConfigChanged.Visible = false;
			}
			catch
			{}
		}

		private void btnRevert_Click(object sender, System.EventArgs e)
		{
			SyncSettingsToGUI();
		}

		private void btnSaveConfig_Click(object sender, System.EventArgs e)
		{
			SaveSettings();
		}


		#region PID

		private void txtP_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Main.ButtonBeep();
            Main.ShowNumPad((TextBox)sender, 1, 1000);
		}

		private void txtI_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Main.ButtonBeep();
            Main.ShowNumPad((TextBox)sender, 0, 9999);
		}

		private void txtD_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Main.ButtonBeep();
            Main.ShowNumPad((TextBox)sender, 0, 9999);
		}


		private void txtPID_TextChanged(object sender, System.EventArgs e) 
		{
			lblPIDConfigChanged.Visible = true;
		}

		/// <summary>
		/// Writes fixed gains and saves at once. The save also commits whatever is in every other
		/// box, and it throws if any of them is not numeric.
		/// </summary>
		private void btnSetPIDDefaults_Click(object sender, EventArgs e)
		{
			txtP.Text = "4";
			txtI.Text = "254";
			txtD.Text = "58";
			btnSaveConfig_Click(this, null);
		}


		#endregion

		/// <summary>
		/// Convert throws FormatException on text that is not numeric. Any settings assigned before
		/// the failing box keep their new values, and the hardware calls further down are not
		/// reached. The integer fields reject decimals such as "2.5".
		/// </summary>
		private void SaveSettings()
		{	
			Main.UserSettings.TemperatureSetpoint = Convert.ToDouble(tbxTemperature.Text);
			Main.UserSettings.TemperatureTolerance = Convert.ToDouble(tbxTolerance.Text);
			Main.UserSettings.ThermalP = Convert.ToInt32(txtP.Text);
			Main.UserSettings.ThermalI = Convert.ToInt32(txtI.Text);
			Main.UserSettings.ThermalD = Convert.ToInt32(txtD.Text);

			// The time is rebuilt on today's date with seconds zeroed. For example, a picker
			// showing 07:45 PM on any date becomes today at 19:45:00.
			Main.UserSettings.PowerOnTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, dtPowerOn.Value.Hour, dtPowerOn.Value.Minute, 0, 0);
			Main.UserSettings.PowerOffTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, dtPowerOff.Value.Hour, dtPowerOff.Value.Minute, 0, 0);
			Main.UserSettings.EnablePowerSave = chkEnablePowerSave.Checked;
			Main.UserSettings.PowerSaveSetpoint = Convert.ToDouble(txtPowerSaveTemperature.Text);

			Main.UserSettings.BakeN2PreProcessTime = Convert.ToInt32(txtN2PreProcessTime.Text);
			Main.UserSettings.BakeN2PostProcessTime = Convert.ToInt32(txtN2PostProcessTime.Text);

			Main.Hardware.Thermal.SetSetpoint(Main.UserSettings.TemperatureSetpoint);
			Main.Hardware.Thermal.SetTolerance(Main.UserSettings.TemperatureTolerance);
			
			// Passes the three gains plus the fixed values 1 and 0.
			Main.Hardware.Thermal.SetPIDs(Main.UserSettings.ThermalP, Main.UserSettings.ThermalI, Main.UserSettings.ThermalD, 1,0);

			// PowerSave is touched only when thermal is enabled. The on temperature sent to it is
			// the normal setpoint.
			if (XMLSettingsCalroLio.EnableThermal)
			{
				if (Main.UserSettings.EnablePowerSave)
				{
					Main.PowerSave.SetOffTemperature(Main.UserSettings.PowerSaveSetpoint);
					Main.PowerSave.SetOnTemperature(Main.UserSettings.TemperatureSetpoint);
					Main.PowerSave.SetOnTime(Main.UserSettings.PowerOnTime);
					Main.PowerSave.SetOffTime(Main.UserSettings.PowerOffTime);
					Main.PowerSave.Enable();
				}
				else
					Main.PowerSave.Disable();
			}

			// Both labels are cleared only after a save that did not throw.
			lblPIDConfigChanged.Visible = false;
			lblThermalTemperatureConfigChanged.Visible = false;
		}

		/// <summary>
		/// Public entry point so other code can reload the controls from settings.
		/// </summary>
		public void UpdateGUIfromSettings()
		{
			SyncSettingsToGUI();
		}

		/// <summary>
		/// A click within 5,000,000 ticks (0.5 s) of the previous one counts as part of a run.
		/// Counter values 1 to 4 step the time by 1 minute, 5 to 8 by 5 minutes, and higher values
		/// by 1 hour. Example: ten quick clicks give +1 for the first (reset), +1 four times, +5
		/// four times, then +60, for a total of +85 minutes.
		/// </summary>
		private void btnPowerOnUp_Click(object sender, System.EventArgs e)
		{
			double TicksDif = DateTime.Now.Ticks - OnUp.Ticks;
			if (TicksDif < 5000000)
			{
				ConsecutiveOnUp++;
				switch (ConsecutiveOnUp)
				{
					case 0:
					case 1:
					case 2:
					case 3:
					case 4:
						dtPowerOn.Value = dtPowerOn.Value.AddMinutes(1);
						break;
					case 5:
					case 6:
					case 7:
					case 8:
						dtPowerOn.Value = dtPowerOn.Value.AddMinutes(5);
						break;
					default:
						dtPowerOn.Value = dtPowerOn.Value.AddHours(1);
						break;
				}
			}
			else
			{
				// A slow click restarts the run and always steps by a single minute.
				ConsecutiveOnUp = 0;
				dtPowerOn.Value = dtPowerOn.Value.AddMinutes(1);
			}
			// The timestamp is stored after the step, so the next gap is measured from this click.
			OnUp = DateTime.Now;

			
		}
		/// <summary>
		/// Same acceleration as the up button, with negative steps applied to the power on picker.
		/// </summary>
		private void btnPowerOnDown_Click(object sender, System.EventArgs e)
		{
			double TicksDif = DateTime.Now.Ticks - OnDown.Ticks;

			if (TicksDif < 5000000)
			{
						ConsecutiveOnDown++;
				switch (ConsecutiveOnDown)
				{
					case 0:
					case 1:
					case 2:
					case 3:
					case 4:
						dtPowerOn.Value = dtPowerOn.Value.AddMinutes(-1);
						break;
					case 5:
					case 6:
					case 7:
					case 8:
						dtPowerOn.Value = dtPowerOn.Value.AddMinutes(-5);
						break;
					default:
						dtPowerOn.Value = dtPowerOn.Value.AddHours(-1);
						break;
				}
			}
			else
			{
				ConsecutiveOnDown = 0;
				dtPowerOn.Value = dtPowerOn.Value.AddMinutes(-1);
			}
			OnDown = DateTime.Now;

		}

		/// <summary>
		/// Same acceleration scheme, applied to the power off picker with its own timestamp and
		/// counter.
		/// </summary>
		private void btnPowerOffUp_Click(object sender, System.EventArgs e)
		{
			double TicksDif = DateTime.Now.Ticks - OffUp.Ticks;
			if (TicksDif < 5000000)
			{
						ConsecutiveOffUp++;
				switch (ConsecutiveOffUp)
				{
					case 0:
					case 1:
					case 2:
					case 3:
					case 4:
						dtPowerOff.Value = dtPowerOff.Value.AddMinutes(1);
						break;
					case 5:
					case 6:
					case 7:
					case 8:
						dtPowerOff.Value = dtPowerOff.Value.AddMinutes(5);
						break;
					default:
						dtPowerOff.Value = dtPowerOff.Value.AddHours(1);
						break;
				}
			}
			else
			{
				ConsecutiveOffUp = 0;
				dtPowerOff.Value = dtPowerOff.Value.AddMinutes(1);
			}
			OffUp = DateTime.Now;
		}

		/// <summary>
		/// Mirrors the power off up button with negative steps. Runs on each of the four buttons
		/// are tracked separately.
		/// </summary>
		private void btnPowerOffDown_Click(object sender, System.EventArgs e)
		{
			double TicksDif = DateTime.Now.Ticks - OffDown.Ticks;
			if (TicksDif < 5000000)
			{
						ConsecutiveOffDown++;
				switch (ConsecutiveOffDown)
				{
					case 0:
					case 1:
					case 2:
					case 3:
					case 4:
						dtPowerOff.Value = dtPowerOff.Value.AddMinutes(-1);
						break;
					case 5:
					case 6:
					case 7:
					case 8:
						dtPowerOff.Value = dtPowerOff.Value.AddMinutes(-5);
						break;
					default:
						dtPowerOff.Value = dtPowerOff.Value.AddHours(-1);
						break;
				}
			}
			else
			{
				ConsecutiveOffDown = 0;
				dtPowerOff.Value = dtPowerOff.Value.AddMinutes(-1);
			}
			OffDown = DateTime.Now;
		}

		/// <summary>
		/// Shared by both N2 boxes, with a range of 0 to 20000 (the labels show ms).
		/// </summary>
		private void txtN2ProcessTime_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Main.ButtonBeep();
			Main.ShowNumPad((TextBox)sender, 0, 20000);
			
		}

		/// <summary>
		/// N2 time edits turn on the temperature panel's change label, since the N2 panel has no
		/// label of its own.
		/// </summary>
		private void txtN2ProcessTime_TextChanged(object sender, System.EventArgs e)
		{
			lblThermalTemperatureConfigChanged.Visible = true;
		}
	}
}
