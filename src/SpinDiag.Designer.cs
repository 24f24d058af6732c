namespace NORLANIA
{
    partial class SpinDiag
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnSpinStopDiag = new System.Windows.Forms.Button();
            this.btnSpinStartDiag = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxSpinAccelDiag = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxSpinSpeedDiag = new System.Windows.Forms.TextBox();
            this.tbxExhaustPositionDiag = new System.Windows.Forms.TextBox();
            this.btnExhaustHomeDiag = new System.Windows.Forms.Button();
            this.btnExhaustSetDiag = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbxNozzles = new System.Windows.Forms.ListBox();
            this.btnNozzleOffDiag = new System.Windows.Forms.Button();
            this.btnNozzleOnDiag = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnChuckVacOff = new System.Windows.Forms.Button();
            this.cbxSubstratePresent = new System.Windows.Forms.CheckBox();
            this.btnChuckVacOn = new System.Windows.Forms.Button();
            this.cbxLidClosed = new System.Windows.Forms.CheckBox();
            this.pnlDispenseDiag = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlSpinDiag = new System.Windows.Forms.Panel();
            this.lblCurrentSpeed = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlIODiag = new System.Windows.Forms.Panel();
            this.lblDispenseArm2 = new System.Windows.Forms.Label();
            this.lblDispenseArm1 = new System.Windows.Forms.Label();
            this.btnDispenseArmOut = new System.Windows.Forms.Button();
            this.btnDispenseArmIn = new System.Windows.Forms.Button();
            this.lblLatch2 = new System.Windows.Forms.Label();
            this.lblLatch1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnLidLatchOff = new System.Windows.Forms.Button();
            this.btnLidLatchOn = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlExhaustDiag = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlDispenseDiag.SuspendLayout();
            this.pnlSpinDiag.SuspendLayout();
            this.pnlIODiag.SuspendLayout();
            this.pnlExhaustDiag.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSpinStopDiag
            // 
            this.btnSpinStopDiag.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnSpinStopDiag.Location = new System.Drawing.Point(167, 110);
            this.btnSpinStopDiag.Name = "btnSpinStopDiag";
            this.btnSpinStopDiag.Size = new System.Drawing.Size(99, 43);
            this.btnSpinStopDiag.TabIndex = 30;
            this.btnSpinStopDiag.Text = "Stop";
            this.btnSpinStopDiag.UseVisualStyleBackColor = false;
            this.btnSpinStopDiag.Click += new System.EventHandler(this.btnSpinStopDiag_Click);
            this.btnSpinStopDiag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Click);
            // 
            // btnSpinStartDiag
            // 
            this.btnSpinStartDiag.BackColor = System.Drawing.Color.FromArgb(100, 255, 189);
            this.btnSpinStartDiag.Location = new System.Drawing.Point(43, 110);
            this.btnSpinStartDiag.Name = "btnSpinStartDiag";
            this.btnSpinStartDiag.Size = new System.Drawing.Size(99, 43);
            this.btnSpinStartDiag.TabIndex = 29;
            this.btnSpinStartDiag.Text = "Spin";
            this.btnSpinStartDiag.UseVisualStyleBackColor = false;
            this.btnSpinStartDiag.Click += new System.EventHandler(this.btnSpinStartDiag_Click);
            this.btnSpinStartDiag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label4.Location = new System.Drawing.Point(185, 73);
            this.label4.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 28;
            this.label4.Text = "rpm/sec";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label3.Location = new System.Drawing.Point(185, 38);
            this.label3.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 20);
            this.label3.TabIndex = 27;
            this.label3.Text = "rpm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 26);
            this.label2.TabIndex = 3;
            this.label2.Text = "Accel:";
            // 
            // tbxSpinAccelDiag
            // 
            this.tbxSpinAccelDiag.Location = new System.Drawing.Point(107, 66);
            this.tbxSpinAccelDiag.Name = "tbxSpinAccelDiag";
            this.tbxSpinAccelDiag.Size = new System.Drawing.Size(75, 32);
            this.tbxSpinAccelDiag.TabIndex = 2;
            this.tbxSpinAccelDiag.Text = "100";
            this.tbxSpinAccelDiag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbxSpinAccelDiag_MouseClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 26);
            this.label1.TabIndex = 1;
            this.label1.Text = "Speed:";
            // 
            // tbxSpinSpeedDiag
            // 
            this.tbxSpinSpeedDiag.Location = new System.Drawing.Point(107, 31);
            this.tbxSpinSpeedDiag.Name = "tbxSpinSpeedDiag";
            this.tbxSpinSpeedDiag.Size = new System.Drawing.Size(75, 32);
            this.tbxSpinSpeedDiag.TabIndex = 0;
            this.tbxSpinSpeedDiag.Text = "100";
            this.tbxSpinSpeedDiag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbxSpinSpeedDiag_MouseClick);
            // 
            // tbxExhaustPositionDiag
            // 
            this.tbxExhaustPositionDiag.Location = new System.Drawing.Point(108, 31);
            this.tbxExhaustPositionDiag.Name = "tbxExhaustPositionDiag";
            this.tbxExhaustPositionDiag.Size = new System.Drawing.Size(42, 32);
            this.tbxExhaustPositionDiag.TabIndex = 0;
            this.tbxExhaustPositionDiag.Text = "50";
            this.tbxExhaustPositionDiag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbxExhaustPositionDiag_MouseClick);
            // 
            // btnExhaustHomeDiag
            // 
            this.btnExhaustHomeDiag.BackColor = System.Drawing.SystemColors.Control;
            this.btnExhaustHomeDiag.Location = new System.Drawing.Point(100, 75);
            this.btnExhaustHomeDiag.Name = "btnExhaustHomeDiag";
            this.btnExhaustHomeDiag.Size = new System.Drawing.Size(99, 43);
            this.btnExhaustHomeDiag.TabIndex = 30;
            this.btnExhaustHomeDiag.Text = "Home";
            this.btnExhaustHomeDiag.UseVisualStyleBackColor = false;
            this.btnExhaustHomeDiag.Click += new System.EventHandler(this.btnExhaustHomeDiag_Click);
            this.btnExhaustHomeDiag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Click);
            // 
            // btnExhaustSetDiag
            // 
            this.btnExhaustSetDiag.BackColor = System.Drawing.Color.FromArgb(100, 255, 189);
            this.btnExhaustSetDiag.Location = new System.Drawing.Point(199, 26);
            this.btnExhaustSetDiag.Name = "btnExhaustSetDiag";
            this.btnExhaustSetDiag.Size = new System.Drawing.Size(70, 43);
            this.btnExhaustSetDiag.TabIndex = 29;
            this.btnExhaustSetDiag.Text = "Set";
            this.btnExhaustSetDiag.UseVisualStyleBackColor = false;
            this.btnExhaustSetDiag.Click += new System.EventHandler(this.btnExhaustSetDiag_Click);
            this.btnExhaustSetDiag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label6.Location = new System.Drawing.Point(154, 37);
            this.label6.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 20);
            this.label6.TabIndex = 27;
            this.label6.Text = "%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 26);
            this.label8.TabIndex = 1;
            this.label8.Text = "Position:";
            // 
            // lbxNozzles
            // 
            this.lbxNozzles.FormattingEnabled = true;
            this.lbxNozzles.ItemHeight = 25;
            this.lbxNozzles.Items.AddRange(new object[] {
            "Nozzle 1",
            "Nozzle 2",
            "Nozzle 3",
            "Nozzle 4",
            "Nozzle 5",
            "Nozzle 6",
            "Nozzle 7"});
            this.lbxNozzles.Location = new System.Drawing.Point(5, 29);
            this.lbxNozzles.Name = "lbxNozzles";
            this.lbxNozzles.Size = new System.Drawing.Size(299, 179);
            this.lbxNozzles.TabIndex = 34;
            this.lbxNozzles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Click);
            // 
            // btnNozzleOffDiag
            // 
            this.btnNozzleOffDiag.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnNozzleOffDiag.Location = new System.Drawing.Point(163, 208);
            this.btnNozzleOffDiag.Name = "btnNozzleOffDiag";
            this.btnNozzleOffDiag.Size = new System.Drawing.Size(99, 43);
            this.btnNozzleOffDiag.TabIndex = 32;
            this.btnNozzleOffDiag.Text = "Off";
            this.btnNozzleOffDiag.UseVisualStyleBackColor = false;
            this.btnNozzleOffDiag.Click += new System.EventHandler(this.btnNozzleOffDiag_Click);
            this.btnNozzleOffDiag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Click);
            // 
            // btnNozzleOnDiag
            // 
            this.btnNozzleOnDiag.BackColor = System.Drawing.Color.FromArgb(100, 255, 189);
            this.btnNozzleOnDiag.Location = new System.Drawing.Point(39, 209);
            this.btnNozzleOnDiag.Name = "btnNozzleOnDiag";
            this.btnNozzleOnDiag.Size = new System.Drawing.Size(99, 43);
            this.btnNozzleOnDiag.TabIndex = 31;
            this.btnNozzleOnDiag.Text = "On";
            this.btnNozzleOnDiag.UseVisualStyleBackColor = false;
            this.btnNozzleOnDiag.Click += new System.EventHandler(this.btnNozzleOnDiag_Click);
            this.btnNozzleOnDiag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(11, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 20);
            this.label5.TabIndex = 36;
            this.label5.Text = "Chuck ";
            // 
            // btnChuckVacOff
            // 
            this.btnChuckVacOff.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnChuckVacOff.Location = new System.Drawing.Point(193, 66);
            this.btnChuckVacOff.Name = "btnChuckVacOff";
            this.btnChuckVacOff.Size = new System.Drawing.Size(99, 43);
            this.btnChuckVacOff.TabIndex = 35;
            this.btnChuckVacOff.Text = "Off";
            this.btnChuckVacOff.UseVisualStyleBackColor = false;
            this.btnChuckVacOff.Click += new System.EventHandler(this.btnChuckVacOff_Click);
            this.btnChuckVacOff.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Click);
            // 
            // cbxSubstratePresent
            // 
            this.cbxSubstratePresent.AutoSize = true;
            this.cbxSubstratePresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSubstratePresent.Location = new System.Drawing.Point(135, 28);
            this.cbxSubstratePresent.Name = "cbxSubstratePresent";
            this.cbxSubstratePresent.Size = new System.Drawing.Size(157, 24);
            this.cbxSubstratePresent.TabIndex = 1;
            this.cbxSubstratePresent.Text = "Substrate Present";
            this.cbxSubstratePresent.UseVisualStyleBackColor = true;
            this.cbxSubstratePresent.Visible = false;
            this.cbxSubstratePresent.CheckedChanged += new System.EventHandler(this.cbxSubstratePresent_CheckedChanged);
            this.cbxSubstratePresent.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Click);
            // 
            // btnChuckVacOn
            // 
            this.btnChuckVacOn.BackColor = System.Drawing.Color.FromArgb(100, 255, 189);
            this.btnChuckVacOn.Location = new System.Drawing.Point(89, 66);
            this.btnChuckVacOn.Name = "btnChuckVacOn";
            this.btnChuckVacOn.Size = new System.Drawing.Size(99, 43);
            this.btnChuckVacOn.TabIndex = 34;
            this.btnChuckVacOn.Text = "On";
            this.btnChuckVacOn.UseVisualStyleBackColor = false;
            this.btnChuckVacOn.Click += new System.EventHandler(this.btnChuckVacOn_Click);
            this.btnChuckVacOn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Click);
            // 
            // cbxLidClosed
            // 
            this.cbxLidClosed.AutoSize = true;
            this.cbxLidClosed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxLidClosed.Location = new System.Drawing.Point(3, 28);
            this.cbxLidClosed.Name = "cbxLidClosed";
            this.cbxLidClosed.Size = new System.Drawing.Size(102, 24);
            this.cbxLidClosed.TabIndex = 0;
            this.cbxLidClosed.Text = "Lid Closed";
            this.cbxLidClosed.UseVisualStyleBackColor = true;
            this.cbxLidClosed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Click);
            // 
            // pnlDispenseDiag
            // 
            this.pnlDispenseDiag.BackColor = System.Drawing.Color.FromArgb(172, 225, 255);
            this.pnlDispenseDiag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDispenseDiag.Controls.Add(this.lbxNozzles);
            this.pnlDispenseDiag.Controls.Add(this.label7);
            this.pnlDispenseDiag.Controls.Add(this.btnNozzleOffDiag);
            this.pnlDispenseDiag.Controls.Add(this.btnNozzleOnDiag);
            this.pnlDispenseDiag.Location = new System.Drawing.Point(321, 5);
            this.pnlDispenseDiag.Name = "pnlDispenseDiag";
            this.pnlDispenseDiag.Size = new System.Drawing.Size(309, 254);
            this.pnlDispenseDiag.TabIndex = 33;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(0, 63, 114);
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.ForeColor = System.Drawing.SystemColors.Control;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(307, 25);
            this.label7.TabIndex = 0;
            this.label7.Text = "Dispenses";
            // 
            // pnlSpinDiag
            // 
            this.pnlSpinDiag.BackColor = System.Drawing.Color.FromArgb(172, 225, 255);
            this.pnlSpinDiag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSpinDiag.Controls.Add(this.lblCurrentSpeed);
            this.pnlSpinDiag.Controls.Add(this.btnSpinStopDiag);
            this.pnlSpinDiag.Controls.Add(this.label9);
            this.pnlSpinDiag.Controls.Add(this.btnSpinStartDiag);
            this.pnlSpinDiag.Controls.Add(this.label1);
            this.pnlSpinDiag.Controls.Add(this.label4);
            this.pnlSpinDiag.Controls.Add(this.tbxSpinSpeedDiag);
            this.pnlSpinDiag.Controls.Add(this.label3);
            this.pnlSpinDiag.Controls.Add(this.tbxSpinAccelDiag);
            this.pnlSpinDiag.Controls.Add(this.label2);
            this.pnlSpinDiag.Location = new System.Drawing.Point(9, 5);
            this.pnlSpinDiag.Name = "pnlSpinDiag";
            this.pnlSpinDiag.Size = new System.Drawing.Size(301, 164);
            this.pnlSpinDiag.TabIndex = 34;
            // 
            // lblCurrentSpeed
            // 
            this.lblCurrentSpeed.BackColor = System.Drawing.Color.FromArgb(0, 63, 114);
            this.lblCurrentSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.lblCurrentSpeed.ForeColor = System.Drawing.SystemColors.Control;
            this.lblCurrentSpeed.Location = new System.Drawing.Point(167, -1);
            this.lblCurrentSpeed.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblCurrentSpeed.Name = "lblCurrentSpeed";
            this.lblCurrentSpeed.Size = new System.Drawing.Size(133, 26);
            this.lblCurrentSpeed.TabIndex = 38;
            this.lblCurrentSpeed.Text = "0 rpm";
            this.lblCurrentSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(0, 63, 114);
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.ForeColor = System.Drawing.SystemColors.Control;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(299, 25);
            this.label9.TabIndex = 37;
            this.label9.Text = "Spin";
            // 
            // pnlIODiag
            // 
            this.pnlIODiag.BackColor = System.Drawing.Color.FromArgb(172, 225, 255);
            this.pnlIODiag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlIODiag.Controls.Add(this.lblDispenseArm2);
            this.pnlIODiag.Controls.Add(this.lblDispenseArm1);
            this.pnlIODiag.Controls.Add(this.btnDispenseArmOut);
            this.pnlIODiag.Controls.Add(this.btnDispenseArmIn);
            this.pnlIODiag.Controls.Add(this.lblLatch2);
            this.pnlIODiag.Controls.Add(this.lblLatch1);
            this.pnlIODiag.Controls.Add(this.label12);
            this.pnlIODiag.Controls.Add(this.btnLidLatchOff);
            this.pnlIODiag.Controls.Add(this.btnLidLatchOn);
            this.pnlIODiag.Controls.Add(this.label5);
            this.pnlIODiag.Controls.Add(this.label10);
            this.pnlIODiag.Controls.Add(this.btnChuckVacOff);
            this.pnlIODiag.Controls.Add(this.cbxLidClosed);
            this.pnlIODiag.Controls.Add(this.cbxSubstratePresent);
            this.pnlIODiag.Controls.Add(this.btnChuckVacOn);
            this.pnlIODiag.Location = new System.Drawing.Point(9, 175);
            this.pnlIODiag.Name = "pnlIODiag";
            this.pnlIODiag.Size = new System.Drawing.Size(301, 226);
            this.pnlIODiag.TabIndex = 38;
            // 
            // lblDispenseArm2
            // 
            this.lblDispenseArm2.AutoSize = true;
            this.lblDispenseArm2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispenseArm2.Location = new System.Drawing.Point(10, 200);
            this.lblDispenseArm2.Name = "lblDispenseArm2";
            this.lblDispenseArm2.Size = new System.Drawing.Size(38, 20);
            this.lblDispenseArm2.TabIndex = 46;
            this.lblDispenseArm2.Text = "Arm";
            this.lblDispenseArm2.Visible = false;
            // 
            // lblDispenseArm1
            // 
            this.lblDispenseArm1.AutoSize = true;
            this.lblDispenseArm1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDispenseArm1.Location = new System.Drawing.Point(9, 180);
            this.lblDispenseArm1.Name = "lblDispenseArm1";
            this.lblDispenseArm1.Size = new System.Drawing.Size(76, 20);
            this.lblDispenseArm1.TabIndex = 45;
            this.lblDispenseArm1.Text = "Dispense";
            this.lblDispenseArm1.Visible = false;
            // 
            // btnDispenseArmOut
            // 
            this.btnDispenseArmOut.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnDispenseArmOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDispenseArmOut.Location = new System.Drawing.Point(193, 176);
            this.btnDispenseArmOut.Name = "btnDispenseArmOut";
            this.btnDispenseArmOut.Size = new System.Drawing.Size(99, 43);
            this.btnDispenseArmOut.TabIndex = 44;
            this.btnDispenseArmOut.Text = "Out";
            this.btnDispenseArmOut.UseVisualStyleBackColor = false;
            this.btnDispenseArmOut.Visible = false;
            this.btnDispenseArmOut.Click += new System.EventHandler(this.btnDispenseArmOut_Click);
            // 
            // btnDispenseArmIn
            // 
            this.btnDispenseArmIn.BackColor = System.Drawing.Color.FromArgb(100, 255, 189);
            this.btnDispenseArmIn.Location = new System.Drawing.Point(86, 176);
            this.btnDispenseArmIn.Name = "btnDispenseArmIn";
            this.btnDispenseArmIn.Size = new System.Drawing.Size(99, 43);
            this.btnDispenseArmIn.TabIndex = 43;
            this.btnDispenseArmIn.Text = "In";
            this.btnDispenseArmIn.UseVisualStyleBackColor = false;
            this.btnDispenseArmIn.Visible = false;
            this.btnDispenseArmIn.Click += new System.EventHandler(this.btnDispenseArmIn_Click);
            // 
            // lblLatch2
            // 
            this.lblLatch2.AutoSize = true;
            this.lblLatch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatch2.Location = new System.Drawing.Point(12, 145);
            this.lblLatch2.Name = "lblLatch2";
            this.lblLatch2.Size = new System.Drawing.Size(49, 20);
            this.lblLatch2.TabIndex = 42;
            this.lblLatch2.Text = "Latch";
            this.lblLatch2.Visible = false;
            // 
            // lblLatch1
            // 
            this.lblLatch1.AutoSize = true;
            this.lblLatch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatch1.Location = new System.Drawing.Point(11, 125);
            this.lblLatch1.Name = "lblLatch1";
            this.lblLatch1.Size = new System.Drawing.Size(30, 20);
            this.lblLatch1.TabIndex = 41;
            this.lblLatch1.Text = "Lid";
            this.lblLatch1.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(12, 85);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 40;
            this.label12.Text = "Vacuum";
            // 
            // btnLidLatchOff
            // 
            this.btnLidLatchOff.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnLidLatchOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLidLatchOff.Location = new System.Drawing.Point(193, 121);
            this.btnLidLatchOff.Name = "btnLidLatchOff";
            this.btnLidLatchOff.Size = new System.Drawing.Size(99, 43);
            this.btnLidLatchOff.TabIndex = 39;
            this.btnLidLatchOff.Text = "Release";
            this.btnLidLatchOff.UseVisualStyleBackColor = false;
            this.btnLidLatchOff.Visible = false;
            this.btnLidLatchOff.Click += new System.EventHandler(this.btnLidLatchOff_Click);
            // 
            // btnLidLatchOn
            // 
            this.btnLidLatchOn.BackColor = System.Drawing.Color.FromArgb(100, 255, 189);
            this.btnLidLatchOn.Location = new System.Drawing.Point(88, 121);
            this.btnLidLatchOn.Name = "btnLidLatchOn";
            this.btnLidLatchOn.Size = new System.Drawing.Size(99, 43);
            this.btnLidLatchOn.TabIndex = 38;
            this.btnLidLatchOn.Text = "Latch";
            this.btnLidLatchOn.UseVisualStyleBackColor = false;
            this.btnLidLatchOn.Visible = false;
            this.btnLidLatchOn.Click += new System.EventHandler(this.btnLidLatchOn_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(0, 63, 114);
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.ForeColor = System.Drawing.SystemColors.Control;
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(299, 25);
            this.label10.TabIndex = 37;
            this.label10.Text = "I/O";
            // 
            // pnlExhaustDiag
            // 
            this.pnlExhaustDiag.BackColor = System.Drawing.Color.FromArgb(172, 225, 255);
            this.pnlExhaustDiag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExhaustDiag.Controls.Add(this.tbxExhaustPositionDiag);
            this.pnlExhaustDiag.Controls.Add(this.label11);
            this.pnlExhaustDiag.Controls.Add(this.btnExhaustHomeDiag);
            this.pnlExhaustDiag.Controls.Add(this.label8);
            this.pnlExhaustDiag.Controls.Add(this.btnExhaustSetDiag);
            this.pnlExhaustDiag.Controls.Add(this.label6);
            this.pnlExhaustDiag.Location = new System.Drawing.Point(321, 263);
            this.pnlExhaustDiag.Name = "pnlExhaustDiag";
            this.pnlExhaustDiag.Size = new System.Drawing.Size(309, 138);
            this.pnlExhaustDiag.TabIndex = 38;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(0, 63, 114);
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.ForeColor = System.Drawing.SystemColors.Control;
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(307, 25);
            this.label11.TabIndex = 37;
            this.label11.Text = "Exhaust";
            // 
            // SpinDiag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::NORLANIA.Properties.Resources.new_back_slim;
            this.Controls.Add(this.pnlExhaustDiag);
            this.Controls.Add(this.pnlIODiag);
            this.Controls.Add(this.pnlSpinDiag);
            this.Controls.Add(this.pnlDispenseDiag);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "SpinDiag";
            this.Size = new System.Drawing.Size(640, 405);
            this.Load += new System.EventHandler(this.SpinDiag_Load);
            this.pnlDispenseDiag.ResumeLayout(false);
            this.pnlSpinDiag.ResumeLayout(false);
            this.pnlSpinDiag.PerformLayout();
            this.pnlIODiag.ResumeLayout(false);
            this.pnlIODiag.PerformLayout();
            this.pnlExhaustDiag.ResumeLayout(false);
            this.pnlExhaustDiag.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxSpinAccelDiag;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxSpinSpeedDiag;
        private System.Windows.Forms.Button btnSpinStopDiag;
        private System.Windows.Forms.Button btnSpinStartDiag;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxExhaustPositionDiag;
        private System.Windows.Forms.Button btnExhaustHomeDiag;
        private System.Windows.Forms.Button btnExhaustSetDiag;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnNozzleOffDiag;
        private System.Windows.Forms.Button btnNozzleOnDiag;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnChuckVacOff;
        private System.Windows.Forms.Button btnChuckVacOn;
        private System.Windows.Forms.Panel pnlDispenseDiag;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlSpinDiag;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlIODiag;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnlExhaustDiag;
        private System.Windows.Forms.Label label11;
        internal System.Windows.Forms.CheckBox cbxLidClosed;
        internal System.Windows.Forms.CheckBox cbxSubstratePresent;
        internal System.Windows.Forms.Label lblCurrentSpeed;
        internal System.Windows.Forms.ListBox lbxNozzles;
        private System.Windows.Forms.Button btnLidLatchOff;
        private System.Windows.Forms.Button btnLidLatchOn;
        private System.Windows.Forms.Label lblDispenseArm2;
        private System.Windows.Forms.Label lblDispenseArm1;
        private System.Windows.Forms.Button btnDispenseArmOut;
        private System.Windows.Forms.Button btnDispenseArmIn;
        private System.Windows.Forms.Label lblLatch2;
        private System.Windows.Forms.Label lblLatch1;
        private System.Windows.Forms.Label label12;
    }
}
