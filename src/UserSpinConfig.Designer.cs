namespace NORLANIA
{
    partial class UserSpinConfig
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlSpinnerConfig = new System.Windows.Forms.Panel();
            this.chkEnableLidOpen = new System.Windows.Forms.CheckBox();
            this.chkUseVaccum = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbxCenteringTime = new System.Windows.Forms.TextBox();
            this.lblIdleExhaustPercent = new System.Windows.Forms.Label();
            this.tbxExhaustIdle = new System.Windows.Forms.TextBox();
            this.lblIdleExhaust = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblSpinUserConfigChanged = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbxCenteringSpeed = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pnlDispenseConfig = new System.Windows.Forms.Panel();
            this.dgvDispense = new System.Windows.Forms.DataGridView();
            this.columnNozzle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnEmpty = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.lblUserParameterChanged = new System.Windows.Forms.Label();
            this.btnRevert = new System.Windows.Forms.Button();
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.chkEmptyAllowRun = new System.Windows.Forms.CheckBox();
            this.pnlSpinnerConfig.SuspendLayout();
            this.pnlDispenseConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispense)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSpinnerConfig
            // 
            this.pnlSpinnerConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.pnlSpinnerConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSpinnerConfig.Controls.Add(this.chkEmptyAllowRun);
            this.pnlSpinnerConfig.Controls.Add(this.chkEnableLidOpen);
            this.pnlSpinnerConfig.Controls.Add(this.chkUseVaccum);
            this.pnlSpinnerConfig.Controls.Add(this.label10);
            this.pnlSpinnerConfig.Controls.Add(this.tbxCenteringTime);
            this.pnlSpinnerConfig.Controls.Add(this.lblIdleExhaustPercent);
            this.pnlSpinnerConfig.Controls.Add(this.tbxExhaustIdle);
            this.pnlSpinnerConfig.Controls.Add(this.lblIdleExhaust);
            this.pnlSpinnerConfig.Controls.Add(this.label15);
            this.pnlSpinnerConfig.Controls.Add(this.lblSpinUserConfigChanged);
            this.pnlSpinnerConfig.Controls.Add(this.label11);
            this.pnlSpinnerConfig.Controls.Add(this.label13);
            this.pnlSpinnerConfig.Controls.Add(this.tbxCenteringSpeed);
            this.pnlSpinnerConfig.Controls.Add(this.label14);
            this.pnlSpinnerConfig.Location = new System.Drawing.Point(393, 2);
            this.pnlSpinnerConfig.Name = "pnlSpinnerConfig";
            this.pnlSpinnerConfig.Size = new System.Drawing.Size(242, 336);
            this.pnlSpinnerConfig.TabIndex = 58;
            // 
            // chkEnableLidOpen
            // 
            this.chkEnableLidOpen.AutoSize = true;
            this.chkEnableLidOpen.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableLidOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableLidOpen.Location = new System.Drawing.Point(6, 283);
            this.chkEnableLidOpen.Name = "chkEnableLidOpen";
            this.chkEnableLidOpen.Size = new System.Drawing.Size(172, 28);
            this.chkEnableLidOpen.TabIndex = 62;
            this.chkEnableLidOpen.Text = "Enable Lid Open";
            this.chkEnableLidOpen.UseVisualStyleBackColor = false;
            this.chkEnableLidOpen.Visible = false;
            // 
            // chkUseVaccum
            // 
            this.chkUseVaccum.AutoSize = true;
            this.chkUseVaccum.BackColor = System.Drawing.Color.Transparent;
            this.chkUseVaccum.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseVaccum.Location = new System.Drawing.Point(7, 146);
            this.chkUseVaccum.Name = "chkUseVaccum";
            this.chkUseVaccum.Size = new System.Drawing.Size(223, 28);
            this.chkUseVaccum.TabIndex = 61;
            this.chkUseVaccum.Text = "Enable Vaccum Chuck";
            this.chkUseVaccum.UseVisualStyleBackColor = false;
            this.chkUseVaccum.Click += new System.EventHandler(this.chkUseVaccum_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(-5, 63);
            this.label10.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(145, 24);
            this.label10.TabIndex = 51;
            this.label10.Text = "Centering Time:";
            // 
            // tbxCenteringTime
            // 
            this.tbxCenteringTime.Location = new System.Drawing.Point(151, 63);
            this.tbxCenteringTime.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tbxCenteringTime.Name = "tbxCenteringTime";
            this.tbxCenteringTime.Size = new System.Drawing.Size(53, 32);
            this.tbxCenteringTime.TabIndex = 50;
            this.tbxCenteringTime.Text = "2";
            this.tbxCenteringTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbxCenteringTime_MouseClick);
            this.tbxCenteringTime.TextChanged += new System.EventHandler(this.tbxCenteringTime_TextChanged);
            // 
            // lblIdleExhaustPercent
            // 
            this.lblIdleExhaustPercent.AutoSize = true;
            this.lblIdleExhaustPercent.BackColor = System.Drawing.Color.Transparent;
            this.lblIdleExhaustPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblIdleExhaustPercent.Location = new System.Drawing.Point(202, 111);
            this.lblIdleExhaustPercent.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblIdleExhaustPercent.Name = "lblIdleExhaustPercent";
            this.lblIdleExhaustPercent.Size = new System.Drawing.Size(23, 20);
            this.lblIdleExhaustPercent.TabIndex = 48;
            this.lblIdleExhaustPercent.Text = "%";
            // 
            // tbxExhaustIdle
            // 
            this.tbxExhaustIdle.Location = new System.Drawing.Point(151, 104);
            this.tbxExhaustIdle.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tbxExhaustIdle.Name = "tbxExhaustIdle";
            this.tbxExhaustIdle.Size = new System.Drawing.Size(53, 32);
            this.tbxExhaustIdle.TabIndex = 46;
            this.tbxExhaustIdle.Text = "20";
            this.tbxExhaustIdle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbxExhaustIdle_MouseClick);
            this.tbxExhaustIdle.TextChanged += new System.EventHandler(this.tbxExhaustIdle_TextChanged);
            // 
            // lblIdleExhaust
            // 
            this.lblIdleExhaust.AutoSize = true;
            this.lblIdleExhaust.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdleExhaust.Location = new System.Drawing.Point(7, 108);
            this.lblIdleExhaust.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblIdleExhaust.Name = "lblIdleExhaust";
            this.lblIdleExhaust.Size = new System.Drawing.Size(118, 24);
            this.lblIdleExhaust.TabIndex = 47;
            this.lblIdleExhaust.Text = "Idle Exhaust:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label15.Location = new System.Drawing.Point(202, 75);
            this.label15.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 20);
            this.label15.TabIndex = 52;
            this.label15.Text = "sec";
            // 
            // lblSpinUserConfigChanged
            // 
            this.lblSpinUserConfigChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpinUserConfigChanged.AutoSize = true;
            this.lblSpinUserConfigChanged.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.lblSpinUserConfigChanged.ForeColor = System.Drawing.Color.Red;
            this.lblSpinUserConfigChanged.Location = new System.Drawing.Point(87, 314);
            this.lblSpinUserConfigChanged.Name = "lblSpinUserConfigChanged";
            this.lblSpinUserConfigChanged.Size = new System.Drawing.Size(152, 20);
            this.lblSpinUserConfigChanged.TabIndex = 23;
            this.lblSpinUserConfigChanged.Text = "Parameter Changed";
            this.lblSpinUserConfigChanged.Visible = false;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(63)))), ((int)(((byte)(114)))));
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.ForeColor = System.Drawing.SystemColors.Control;
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(240, 26);
            this.label11.TabIndex = 49;
            this.label11.Text = "Config";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(-5, 32);
            this.label13.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(158, 24);
            this.label13.TabIndex = 47;
            this.label13.Text = "Centering Speed:";
            // 
            // tbxCenteringSpeed
            // 
            this.tbxCenteringSpeed.Location = new System.Drawing.Point(151, 29);
            this.tbxCenteringSpeed.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tbxCenteringSpeed.Name = "tbxCenteringSpeed";
            this.tbxCenteringSpeed.Size = new System.Drawing.Size(53, 32);
            this.tbxCenteringSpeed.TabIndex = 46;
            this.tbxCenteringSpeed.Text = "20";
            this.tbxCenteringSpeed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbxCenteringSpeed_MouseClick);
            this.tbxCenteringSpeed.TextChanged += new System.EventHandler(this.tbxCenteringSpeed_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label14.Location = new System.Drawing.Point(202, 36);
            this.label14.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(36, 20);
            this.label14.TabIndex = 48;
            this.label14.Text = "rpm";
            // 
            // pnlDispenseConfig
            // 
            this.pnlDispenseConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.pnlDispenseConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDispenseConfig.Controls.Add(this.dgvDispense);
            this.pnlDispenseConfig.Controls.Add(this.label9);
            this.pnlDispenseConfig.Controls.Add(this.lblUserParameterChanged);
            this.pnlDispenseConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlDispenseConfig.Location = new System.Drawing.Point(3, 2);
            this.pnlDispenseConfig.Name = "pnlDispenseConfig";
            this.pnlDispenseConfig.Size = new System.Drawing.Size(387, 400);
            this.pnlDispenseConfig.TabIndex = 56;
            // 
            // dgvDispense
            // 
            this.dgvDispense.AllowUserToAddRows = false;
            this.dgvDispense.AllowUserToDeleteRows = false;
            this.dgvDispense.AllowUserToResizeRows = false;
            this.dgvDispense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDispense.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDispense.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDispense.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnNozzle,
            this.columnName,
            this.columnEmpty});
            this.dgvDispense.Location = new System.Drawing.Point(3, 29);
            this.dgvDispense.MultiSelect = false;
            this.dgvDispense.Name = "dgvDispense";
            this.dgvDispense.RowHeadersVisible = false;
            this.dgvDispense.RowTemplate.Height = 34;
            this.dgvDispense.Size = new System.Drawing.Size(379, 346);
            this.dgvDispense.TabIndex = 53;
            this.dgvDispense.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDispense_CellBeginEdit);
            this.dgvDispense.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDispense_CellClick);
            this.dgvDispense.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDispense_CellMouseClick);
            this.dgvDispense.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDispense_CellValueChanged);
            // 
            // columnNozzle
            // 
            this.columnNozzle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnNozzle.HeaderText = "Num";
            this.columnNozzle.MinimumWidth = 50;
            this.columnNozzle.Name = "columnNozzle";
            this.columnNozzle.ReadOnly = true;
            this.columnNozzle.Width = 50;
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnName.HeaderText = "Name";
            this.columnName.MinimumWidth = 50;
            this.columnName.Name = "columnName";
            // 
            // columnEmpty
            // 
            this.columnEmpty.HeaderText = "Has Empty";
            this.columnEmpty.Items.AddRange(new object[] {
            "None",
            "Sensor1",
            "Sensor2",
            "Sensor3",
            "Sensor4",
            "Sensor5",
            "Sensor6",
            "Sensor7"});
            this.columnEmpty.MinimumWidth = 95;
            this.columnEmpty.Name = "columnEmpty";
            this.columnEmpty.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnEmpty.Width = 95;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(63)))), ((int)(((byte)(114)))));
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.label9.ForeColor = System.Drawing.SystemColors.Control;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(385, 26);
            this.label9.TabIndex = 50;
            this.label9.Text = "Dispense Config";
            // 
            // lblUserParameterChanged
            // 
            this.lblUserParameterChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserParameterChanged.AutoSize = true;
            this.lblUserParameterChanged.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic);
            this.lblUserParameterChanged.ForeColor = System.Drawing.Color.Red;
            this.lblUserParameterChanged.Location = new System.Drawing.Point(232, 376);
            this.lblUserParameterChanged.Name = "lblUserParameterChanged";
            this.lblUserParameterChanged.Size = new System.Drawing.Size(152, 20);
            this.lblUserParameterChanged.TabIndex = 23;
            this.lblUserParameterChanged.Text = "Parameter Changed";
            this.lblUserParameterChanged.Visible = false;
            // 
            // btnRevert
            // 
            this.btnRevert.Location = new System.Drawing.Point(392, 344);
            this.btnRevert.Name = "btnRevert";
            this.btnRevert.Size = new System.Drawing.Size(120, 50);
            this.btnRevert.TabIndex = 60;
            this.btnRevert.Text = "Revert";
            this.btnRevert.UseVisualStyleBackColor = true;
            this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Location = new System.Drawing.Point(518, 344);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(120, 50);
            this.btnSaveConfig.TabIndex = 59;
            this.btnSaveConfig.Text = "Save";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // chkEmptyAllowRun
            // 
            this.chkEmptyAllowRun.BackColor = System.Drawing.Color.Transparent;
            this.chkEmptyAllowRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEmptyAllowRun.Location = new System.Drawing.Point(6, 229);
            this.chkEmptyAllowRun.Name = "chkEmptyAllowRun";
            this.chkEmptyAllowRun.Size = new System.Drawing.Size(233, 56);
            this.chkEmptyAllowRun.TabIndex = 63;
            this.chkEmptyAllowRun.Text = "Enable Processing after Tank Empty Detected";
            this.chkEmptyAllowRun.UseVisualStyleBackColor = false;
            this.chkEmptyAllowRun.Visible = false;
            // 
            // UserSpinConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::NORLANIA.Properties.Resources.new_back_slim;
            this.Controls.Add(this.btnRevert);
            this.Controls.Add(this.btnSaveConfig);
            this.Controls.Add(this.pnlSpinnerConfig);
            this.Controls.Add(this.pnlDispenseConfig);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "UserSpinConfig";
            this.Size = new System.Drawing.Size(640, 405);
            this.pnlSpinnerConfig.ResumeLayout(false);
            this.pnlSpinnerConfig.PerformLayout();
            this.pnlDispenseConfig.ResumeLayout(false);
            this.pnlDispenseConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDispense)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        internal System.Windows.Forms.TextBox tbxCenteringTime;
        internal System.Windows.Forms.TextBox tbxCenteringSpeed;
        private System.Windows.Forms.Label lblIdleExhaust;
        private System.Windows.Forms.Label lblIdleExhaustPercent;
        internal System.Windows.Forms.TextBox tbxExhaustIdle;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Panel pnlSpinnerConfig;
        internal System.Windows.Forms.Panel pnlDispenseConfig;
        internal System.Windows.Forms.Label lblSpinUserConfigChanged;
        internal System.Windows.Forms.Label lblUserParameterChanged;
        internal System.Windows.Forms.DataGridView dgvDispense;
        private System.Windows.Forms.Button btnRevert;
        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNozzle;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnEmpty;
        private System.Windows.Forms.CheckBox chkUseVaccum;
        private System.Windows.Forms.CheckBox chkEnableLidOpen;
        private System.Windows.Forms.CheckBox chkEmptyAllowRun;



    }
}
