namespace NORLANIA
{
    partial class SpinProcessControl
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
            this.btnLoad = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRecipeName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxSpinExhaust = new System.Windows.Forms.TextBox();
            this.tbxSpinSpeed = new System.Windows.Forms.TextBox();
            this.tbxSpinTime = new System.Windows.Forms.TextBox();
            this.tbxSpinStep = new System.Windows.Forms.TextBox();
            this.btnSpin = new System.Windows.Forms.Button();
            this.lblDispense1 = new System.Windows.Forms.Label();
            this.lblLidClosed = new System.Windows.Forms.Label();
            this.lblWaferPresent = new System.Windows.Forms.Label();
            this.lblDispense5 = new System.Windows.Forms.Label();
            this.lblDispense6 = new System.Windows.Forms.Label();
            this.lblDispense4 = new System.Windows.Forms.Label();
            this.lblDispense3 = new System.Windows.Forms.Label();
            this.lblDispense2 = new System.Windows.Forms.Label();
            this.lblDispense8 = new System.Windows.Forms.Label();
            this.lblDispense9 = new System.Windows.Forms.Label();
            this.lblDispense10 = new System.Windows.Forms.Label();
            this.lblDispense7 = new System.Windows.Forms.Label();
            this.btnCenter = new System.Windows.Forms.Button();
            this.btnEditRecipe = new System.Windows.Forms.Button();
            this.btnVacOnOff = new System.Windows.Forms.Button();
            this.lblVacOnOff = new System.Windows.Forms.Label();
            this.txtIterations = new System.Windows.Forms.TextBox();
            this.lblIterations1 = new System.Windows.Forms.Label();
            this.lblIterations2 = new System.Windows.Forms.Label();
            this.btnLiveUpdate = new System.Windows.Forms.Button();
            this.lblDispense14 = new System.Windows.Forms.Label();
            this.lblDispense15 = new System.Windows.Forms.Label();
            this.lblDispense16 = new System.Windows.Forms.Label();
            this.lblDispense13 = new System.Windows.Forms.Label();
            this.lblDispense12 = new System.Windows.Forms.Label();
            this.lblDispense11 = new System.Windows.Forms.Label();
            this.btnNextStep = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnLoad
            // 
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLoad.Location = new System.Drawing.Point(3, 39);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(99, 48);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 25);
            this.label1.TabIndex = 5;
            this.label1.Text = "Recipe Name:";
            // 
            // lblRecipeName
            // 
            this.lblRecipeName.AutoSize = true;
            this.lblRecipeName.BackColor = System.Drawing.Color.Transparent;
            this.lblRecipeName.ForeColor = System.Drawing.Color.White;
            this.lblRecipeName.Location = new System.Drawing.Point(144, 5);
            this.lblRecipeName.Name = "lblRecipeName";
            this.lblRecipeName.Size = new System.Drawing.Size(334, 25);
            this.lblRecipeName.TabIndex = 6;
            this.lblRecipeName.Text = "AAAAAAAAAAAAAAAAAAAAAAA";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(37, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 25);
            this.label3.TabIndex = 8;
            this.label3.Text = "Time:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(40, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 25);
            this.label4.TabIndex = 9;
            this.label4.Text = "Step:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(22, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 25);
            this.label5.TabIndex = 10;
            this.label5.Text = "Speed:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(6, 202);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 25);
            this.label6.TabIndex = 11;
            this.label6.Text = "Exhaust:";
            // 
            // tbxSpinExhaust
            // 
            this.tbxSpinExhaust.Location = new System.Drawing.Point(108, 199);
            this.tbxSpinExhaust.Name = "tbxSpinExhaust";
            this.tbxSpinExhaust.Size = new System.Drawing.Size(150, 31);
            this.tbxSpinExhaust.TabIndex = 12;
            this.tbxSpinExhaust.Text = "95%";
            // 
            // tbxSpinSpeed
            // 
            this.tbxSpinSpeed.Location = new System.Drawing.Point(108, 163);
            this.tbxSpinSpeed.Name = "tbxSpinSpeed";
            this.tbxSpinSpeed.Size = new System.Drawing.Size(150, 31);
            this.tbxSpinSpeed.TabIndex = 13;
            this.tbxSpinSpeed.Text = "0 rpm";
            // 
            // tbxSpinTime
            // 
            this.tbxSpinTime.Location = new System.Drawing.Point(108, 127);
            this.tbxSpinTime.Name = "tbxSpinTime";
            this.tbxSpinTime.Size = new System.Drawing.Size(150, 31);
            this.tbxSpinTime.TabIndex = 14;
            this.tbxSpinTime.Text = "1m 37s";
            // 
            // tbxSpinStep
            // 
            this.tbxSpinStep.Location = new System.Drawing.Point(108, 91);
            this.tbxSpinStep.Name = "tbxSpinStep";
            this.tbxSpinStep.Size = new System.Drawing.Size(150, 31);
            this.tbxSpinStep.TabIndex = 15;
            this.tbxSpinStep.Text = "0 of 100";
            // 
            // btnSpin
            // 
            this.btnSpin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(189)))));
            this.btnSpin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSpin.Location = new System.Drawing.Point(13, 283);
            this.btnSpin.Margin = new System.Windows.Forms.Padding(6);
            this.btnSpin.Name = "btnSpin";
            this.btnSpin.Size = new System.Drawing.Size(245, 116);
            this.btnSpin.TabIndex = 44;
            this.btnSpin.Text = "Start Process";
            this.btnSpin.UseVisualStyleBackColor = false;
            this.btnSpin.Click += new System.EventHandler(this.btnSpin_Click);
            this.btnSpin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // lblDispense1
            // 
            this.lblDispense1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense1.Location = new System.Drawing.Point(290, 114);
            this.lblDispense1.Name = "lblDispense1";
            this.lblDispense1.Size = new System.Drawing.Size(156, 22);
            this.lblDispense1.TabIndex = 45;
            this.lblDispense1.Text = "Dispense 1";
            this.lblDispense1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLidClosed
            // 
            this.lblLidClosed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(189)))));
            this.lblLidClosed.Location = new System.Drawing.Point(290, 39);
            this.lblLidClosed.Name = "lblLidClosed";
            this.lblLidClosed.Size = new System.Drawing.Size(156, 66);
            this.lblLidClosed.TabIndex = 46;
            this.lblLidClosed.Text = "Lid Closed";
            this.lblLidClosed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaferPresent
            // 
            this.lblWaferPresent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(189)))));
            this.lblWaferPresent.Location = new System.Drawing.Point(471, 39);
            this.lblWaferPresent.Name = "lblWaferPresent";
            this.lblWaferPresent.Size = new System.Drawing.Size(156, 66);
            this.lblWaferPresent.TabIndex = 47;
            this.lblWaferPresent.Text = "Substrate Present";
            this.lblWaferPresent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense5
            // 
            this.lblDispense5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense5.Location = new System.Drawing.Point(290, 156);
            this.lblDispense5.Name = "lblDispense5";
            this.lblDispense5.Size = new System.Drawing.Size(156, 23);
            this.lblDispense5.TabIndex = 48;
            this.lblDispense5.Text = "Dispense 5";
            this.lblDispense5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense6
            // 
            this.lblDispense6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense6.Location = new System.Drawing.Point(471, 156);
            this.lblDispense6.Name = "lblDispense6";
            this.lblDispense6.Size = new System.Drawing.Size(156, 24);
            this.lblDispense6.TabIndex = 49;
            this.lblDispense6.Text = "Dispense 6";
            this.lblDispense6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense4
            // 
            this.lblDispense4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense4.Location = new System.Drawing.Point(471, 136);
            this.lblDispense4.Name = "lblDispense4";
            this.lblDispense4.Size = new System.Drawing.Size(156, 21);
            this.lblDispense4.TabIndex = 50;
            this.lblDispense4.Text = "Dispense 4";
            this.lblDispense4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense3
            // 
            this.lblDispense3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense3.Location = new System.Drawing.Point(290, 136);
            this.lblDispense3.Name = "lblDispense3";
            this.lblDispense3.Size = new System.Drawing.Size(156, 20);
            this.lblDispense3.TabIndex = 51;
            this.lblDispense3.Text = "Dispense 3";
            this.lblDispense3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense2
            // 
            this.lblDispense2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense2.Location = new System.Drawing.Point(471, 114);
            this.lblDispense2.Name = "lblDispense2";
            this.lblDispense2.Size = new System.Drawing.Size(156, 22);
            this.lblDispense2.TabIndex = 52;
            this.lblDispense2.Text = "Dispense 2";
            this.lblDispense2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense8
            // 
            this.lblDispense8.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense8.Location = new System.Drawing.Point(471, 180);
            this.lblDispense8.Name = "lblDispense8";
            this.lblDispense8.Size = new System.Drawing.Size(156, 25);
            this.lblDispense8.TabIndex = 58;
            this.lblDispense8.Text = "Dispense 8";
            this.lblDispense8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense9
            // 
            this.lblDispense9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense9.Location = new System.Drawing.Point(290, 204);
            this.lblDispense9.Name = "lblDispense9";
            this.lblDispense9.Size = new System.Drawing.Size(156, 25);
            this.lblDispense9.TabIndex = 57;
            this.lblDispense9.Text = "Dispense 9";
            this.lblDispense9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense10
            // 
            this.lblDispense10.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense10.Location = new System.Drawing.Point(471, 205);
            this.lblDispense10.Name = "lblDispense10";
            this.lblDispense10.Size = new System.Drawing.Size(156, 25);
            this.lblDispense10.TabIndex = 56;
            this.lblDispense10.Text = "Dispense 10";
            this.lblDispense10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense7
            // 
            this.lblDispense7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense7.Location = new System.Drawing.Point(290, 179);
            this.lblDispense7.Name = "lblDispense7";
            this.lblDispense7.Size = new System.Drawing.Size(156, 25);
            this.lblDispense7.TabIndex = 53;
            this.lblDispense7.Text = "Dispense 7";
            this.lblDispense7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCenter
            // 
            this.btnCenter.BackColor = System.Drawing.SystemColors.Control;
            this.btnCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCenter.Location = new System.Drawing.Point(467, 328);
            this.btnCenter.Margin = new System.Windows.Forms.Padding(6);
            this.btnCenter.Name = "btnCenter";
            this.btnCenter.Size = new System.Drawing.Size(160, 71);
            this.btnCenter.TabIndex = 59;
            this.btnCenter.Text = "Center";
            this.btnCenter.UseVisualStyleBackColor = false;
            this.btnCenter.Visible = false;
            this.btnCenter.Click += new System.EventHandler(this.btnCenter_Click);
            this.btnCenter.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // btnEditRecipe
            // 
            this.btnEditRecipe.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEditRecipe.Location = new System.Drawing.Point(110, 39);
            this.btnEditRecipe.Name = "btnEditRecipe";
            this.btnEditRecipe.Size = new System.Drawing.Size(148, 48);
            this.btnEditRecipe.TabIndex = 60;
            this.btnEditRecipe.Text = "Edit Recipe";
            this.btnEditRecipe.UseVisualStyleBackColor = false;
            this.btnEditRecipe.Click += new System.EventHandler(this.btnEditRecipe_Click);
            this.btnEditRecipe.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // btnVacOnOff
            // 
            this.btnVacOnOff.BackColor = System.Drawing.SystemColors.Control;
            this.btnVacOnOff.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnVacOnOff.Location = new System.Drawing.Point(286, 328);
            this.btnVacOnOff.Margin = new System.Windows.Forms.Padding(6);
            this.btnVacOnOff.Name = "btnVacOnOff";
            this.btnVacOnOff.Size = new System.Drawing.Size(160, 71);
            this.btnVacOnOff.TabIndex = 61;
            this.btnVacOnOff.Text = "Hold";
            this.btnVacOnOff.UseVisualStyleBackColor = false;
            this.btnVacOnOff.Visible = false;
            this.btnVacOnOff.Click += new System.EventHandler(this.btnVacOnOff_Click);
            this.btnVacOnOff.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // lblVacOnOff
            // 
            this.lblVacOnOff.AutoSize = true;
            this.lblVacOnOff.BackColor = System.Drawing.Color.Transparent;
            this.lblVacOnOff.ForeColor = System.Drawing.Color.Black;
            this.lblVacOnOff.Location = new System.Drawing.Point(321, 301);
            this.lblVacOnOff.Name = "lblVacOnOff";
            this.lblVacOnOff.Size = new System.Drawing.Size(90, 25);
            this.lblVacOnOff.TabIndex = 62;
            this.lblVacOnOff.Text = "Vacuum";
            // 
            // txtIterations
            // 
            this.txtIterations.Location = new System.Drawing.Point(74, 246);
            this.txtIterations.Name = "txtIterations";
            this.txtIterations.Size = new System.Drawing.Size(50, 31);
            this.txtIterations.TabIndex = 63;
            this.txtIterations.Text = "1";
            this.txtIterations.Visible = false;
            this.txtIterations.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIterations_MouseDown);
            // 
            // lblIterations1
            // 
            this.lblIterations1.AutoSize = true;
            this.lblIterations1.BackColor = System.Drawing.Color.Transparent;
            this.lblIterations1.Location = new System.Drawing.Point(17, 249);
            this.lblIterations1.Name = "lblIterations1";
            this.lblIterations1.Size = new System.Drawing.Size(57, 25);
            this.lblIterations1.TabIndex = 64;
            this.lblIterations1.Text = "Run:";
            this.lblIterations1.Visible = false;
            // 
            // lblIterations2
            // 
            this.lblIterations2.AutoSize = true;
            this.lblIterations2.BackColor = System.Drawing.Color.Transparent;
            this.lblIterations2.Location = new System.Drawing.Point(126, 249);
            this.lblIterations2.Name = "lblIterations2";
            this.lblIterations2.Size = new System.Drawing.Size(100, 25);
            this.lblIterations2.TabIndex = 65;
            this.lblIterations2.Text = "Iterations";
            this.lblIterations2.Visible = false;
            // 
            // btnLiveUpdate
            // 
            this.btnLiveUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLiveUpdate.Location = new System.Drawing.Point(476, 5);
            this.btnLiveUpdate.Name = "btnLiveUpdate";
            this.btnLiveUpdate.Size = new System.Drawing.Size(151, 31);
            this.btnLiveUpdate.TabIndex = 66;
            this.btnLiveUpdate.Text = "LIVE Update";
            this.btnLiveUpdate.UseVisualStyleBackColor = false;
            this.btnLiveUpdate.Click += new System.EventHandler(this.btnLiveUpdate_Click);
            // 
            // lblDispense14
            // 
            this.lblDispense14.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense14.Location = new System.Drawing.Point(471, 253);
            this.lblDispense14.Name = "lblDispense14";
            this.lblDispense14.Size = new System.Drawing.Size(156, 25);
            this.lblDispense14.TabIndex = 72;
            this.lblDispense14.Text = "Dispense 14";
            this.lblDispense14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense15
            // 
            this.lblDispense15.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense15.Location = new System.Drawing.Point(290, 277);
            this.lblDispense15.Name = "lblDispense15";
            this.lblDispense15.Size = new System.Drawing.Size(156, 25);
            this.lblDispense15.TabIndex = 71;
            this.lblDispense15.Text = "Dispense 15";
            this.lblDispense15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense16
            // 
            this.lblDispense16.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense16.Location = new System.Drawing.Point(471, 278);
            this.lblDispense16.Name = "lblDispense16";
            this.lblDispense16.Size = new System.Drawing.Size(156, 25);
            this.lblDispense16.TabIndex = 70;
            this.lblDispense16.Text = "Dispense 16";
            this.lblDispense16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense13
            // 
            this.lblDispense13.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense13.Location = new System.Drawing.Point(290, 252);
            this.lblDispense13.Name = "lblDispense13";
            this.lblDispense13.Size = new System.Drawing.Size(156, 25);
            this.lblDispense13.TabIndex = 69;
            this.lblDispense13.Text = "Dispense 13";
            this.lblDispense13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense12
            // 
            this.lblDispense12.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense12.Location = new System.Drawing.Point(471, 229);
            this.lblDispense12.Name = "lblDispense12";
            this.lblDispense12.Size = new System.Drawing.Size(156, 24);
            this.lblDispense12.TabIndex = 68;
            this.lblDispense12.Text = "Dispense 12";
            this.lblDispense12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDispense11
            // 
            this.lblDispense11.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDispense11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispense11.Location = new System.Drawing.Point(290, 229);
            this.lblDispense11.Name = "lblDispense11";
            this.lblDispense11.Size = new System.Drawing.Size(156, 23);
            this.lblDispense11.TabIndex = 67;
            this.lblDispense11.Text = "Dispense 11";
            this.lblDispense11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNextStep
            // 
            this.btnNextStep.BackColor = System.Drawing.SystemColors.Control;
            this.btnNextStep.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNextStep.Location = new System.Drawing.Point(467, 231);
            this.btnNextStep.Margin = new System.Windows.Forms.Padding(6);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(160, 71);
            this.btnNextStep.TabIndex = 73;
            this.btnNextStep.Text = "Next Step";
            this.btnNextStep.UseVisualStyleBackColor = false;
            this.btnNextStep.Visible = false;
            this.btnNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // SpinProcessControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::NORLANIA.Properties.Resources.new_back_slim;
            this.Controls.Add(this.btnNextStep);
            this.Controls.Add(this.lblDispense14);
            this.Controls.Add(this.lblDispense15);
            this.Controls.Add(this.lblDispense16);
            this.Controls.Add(this.lblDispense13);
            this.Controls.Add(this.lblDispense12);
            this.Controls.Add(this.lblDispense11);
            this.Controls.Add(this.btnLiveUpdate);
            this.Controls.Add(this.lblIterations2);
            this.Controls.Add(this.lblIterations1);
            this.Controls.Add(this.txtIterations);
            this.Controls.Add(this.lblVacOnOff);
            this.Controls.Add(this.btnVacOnOff);
            this.Controls.Add(this.btnEditRecipe);
            this.Controls.Add(this.btnCenter);
            this.Controls.Add(this.lblDispense8);
            this.Controls.Add(this.lblDispense9);
            this.Controls.Add(this.lblDispense10);
            this.Controls.Add(this.lblDispense7);
            this.Controls.Add(this.lblDispense2);
            this.Controls.Add(this.lblDispense3);
            this.Controls.Add(this.lblDispense4);
            this.Controls.Add(this.lblDispense6);
            this.Controls.Add(this.lblDispense5);
            this.Controls.Add(this.lblWaferPresent);
            this.Controls.Add(this.lblLidClosed);
            this.Controls.Add(this.lblDispense1);
            this.Controls.Add(this.btnSpin);
            this.Controls.Add(this.tbxSpinStep);
            this.Controls.Add(this.tbxSpinTime);
            this.Controls.Add(this.tbxSpinSpeed);
            this.Controls.Add(this.tbxSpinExhaust);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblRecipeName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnLoad);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(12);
            this.Name = "SpinProcessControl";
            this.Size = new System.Drawing.Size(640, 405);
            this.Load += new System.EventHandler(this.SpinProcessControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRecipeName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbxSpinExhaust;
        private System.Windows.Forms.TextBox tbxSpinSpeed;
        private System.Windows.Forms.TextBox tbxSpinTime;
        private System.Windows.Forms.TextBox tbxSpinStep;
        private System.Windows.Forms.Button btnSpin;
        private System.Windows.Forms.Label lblDispense1;
        private System.Windows.Forms.Label lblLidClosed;
        private System.Windows.Forms.Label lblWaferPresent;
        private System.Windows.Forms.Label lblDispense5;
        private System.Windows.Forms.Label lblDispense6;
        private System.Windows.Forms.Label lblDispense4;
        private System.Windows.Forms.Label lblDispense3;
        private System.Windows.Forms.Label lblDispense2;
        private System.Windows.Forms.Label lblDispense8;
        private System.Windows.Forms.Label lblDispense9;
        private System.Windows.Forms.Label lblDispense10;
        private System.Windows.Forms.Label lblDispense7;
        private System.Windows.Forms.Button btnCenter;
        private System.Windows.Forms.Button btnEditRecipe;
        private System.Windows.Forms.Button btnVacOnOff;
        private System.Windows.Forms.Label lblVacOnOff;
        private System.Windows.Forms.TextBox txtIterations;
        private System.Windows.Forms.Label lblIterations1;
        private System.Windows.Forms.Label lblIterations2;
        private System.Windows.Forms.Button btnLiveUpdate;
        private System.Windows.Forms.Label lblDispense14;
        private System.Windows.Forms.Label lblDispense15;
        private System.Windows.Forms.Label lblDispense16;
        private System.Windows.Forms.Label lblDispense13;
        private System.Windows.Forms.Label lblDispense12;
        private System.Windows.Forms.Label lblDispense11;
        private System.Windows.Forms.Button btnNextStep;
    }
}
