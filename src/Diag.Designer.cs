using System;
using System.Windows.Forms;
using NORLANIA.Properties;

namespace NORLANIA
{
    public partial class Diag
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
            btnThermalDiag = new System.Windows.Forms.Button();
            btnSpinDiag = new System.Windows.Forms.Button();
            cbxSerialWritePort = new ComboBox();
            label11 = new Label();
            tbxSerialCommand = new TextBox();
            btnSendSerial = new Button();
            pnlSerialWrite = new Panel();
            label1 = new Label();
            btnShowDesktop = new System.Windows.Forms.Button();
            btnExit = new System.Windows.Forms.Button();
            pnlDigitalInputs = new System.Windows.Forms.Panel();
            chklbInputs = new System.Windows.Forms.CheckedListBox();
            label3 = new System.Windows.Forms.Label();
            pnlDigitalOutputs = new System.Windows.Forms.Panel();
            chklbOutputs = new System.Windows.Forms.CheckedListBox();
            label2 = new System.Windows.Forms.Label();
            pnlSerialWrite.SuspendLayout();
            pnlDigitalInputs.SuspendLayout();
            pnlDigitalOutputs.SuspendLayout();
            SuspendLayout();
            // 
            // btnThermalDiag
            // 
            btnThermalDiag.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnThermalDiag.Location = new System.Drawing.Point(12, 117);
            btnThermalDiag.Name = "btnThermalDiag";
            btnThermalDiag.Size = new System.Drawing.Size(245, 71);
            btnThermalDiag.TabIndex = 38;
            btnThermalDiag.Text = "Thermal Diagnostics";
            btnThermalDiag.UseVisualStyleBackColor = true;
            btnThermalDiag.Click += new System.EventHandler(btnThermalDiag_Click);
            btnThermalDiag.MouseClick += new System.Windows.Forms.MouseEventHandler(btn_MouseClick);
            // 
            // btnSpinDiag
            // 
            btnSpinDiag.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnSpinDiag.Location = new System.Drawing.Point(12, 27);
            btnSpinDiag.Name = "btnSpinDiag";
            btnSpinDiag.Size = new System.Drawing.Size(245, 71);
            btnSpinDiag.TabIndex = 37;
            btnSpinDiag.Text = "Spin Diagnostics";
            btnSpinDiag.UseVisualStyleBackColor = true;
            btnSpinDiag.Click += new System.EventHandler(btnSpinDiag_Click);
            btnSpinDiag.MouseClick += new System.Windows.Forms.MouseEventHandler(btn_MouseClick);
            // 
            // cbxSerialWritePort
            // 
            cbxSerialWritePort.FormattingEnabled = true;
            cbxSerialWritePort.Location = new System.Drawing.Point(73, 31);
            cbxSerialWritePort.Name = "cbxSerialWritePort";
            cbxSerialWritePort.Size = new System.Drawing.Size(140, 33);
            cbxSerialWritePort.TabIndex = 34;
            cbxSerialWritePort.MouseClick += new System.Windows.Forms.MouseEventHandler(cbxSerialWritePort_MouseClick);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(16, 34);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(58, 26);
            label11.TabIndex = 30;
            label11.Text = "Port:";
            // 
            // tbxSerialCommand
            // 
            tbxSerialCommand.Location = new System.Drawing.Point(13, 72);
            tbxSerialCommand.Name = "tbxSerialCommand";
            tbxSerialCommand.Size = new System.Drawing.Size(304, 32);
            tbxSerialCommand.TabIndex = 0;
            tbxSerialCommand.Text = "/1e0R";
            tbxSerialCommand.MouseClick += new System.Windows.Forms.MouseEventHandler(tbxSerialCommand_MouseClick);
            // 
            // btnSendSerial
            // 
            btnSendSerial.BackColor = System.Drawing.Color.FromArgb(100, 255, 189);
            btnSendSerial.Location = new System.Drawing.Point(235, 26);
            btnSendSerial.Name = "btnSendSerial";
            btnSendSerial.Size = new System.Drawing.Size(80, 43);
            btnSendSerial.TabIndex = 29;
            btnSendSerial.Text = "Send";
            btnSendSerial.UseVisualStyleBackColor = false;
            btnSendSerial.Click += new System.EventHandler(btnSendSerial_Click);
            btnSendSerial.MouseClick += new System.Windows.Forms.MouseEventHandler(btn_MouseClick);
            // 
            // pnlSerialWrite
            // 
            pnlSerialWrite.BackColor = System.Drawing.Color.FromArgb(172, 225, 255);
            pnlSerialWrite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlSerialWrite.Controls.Add(cbxSerialWritePort);
            pnlSerialWrite.Controls.Add(label11);
            pnlSerialWrite.Controls.Add(label1);
            pnlSerialWrite.Controls.Add(tbxSerialCommand);
            pnlSerialWrite.Controls.Add(btnSendSerial);
            pnlSerialWrite.Location = new System.Drawing.Point(288, 289);
            pnlSerialWrite.Name = "pnlSerialWrite";
            pnlSerialWrite.Size = new System.Drawing.Size(326, 113);
            pnlSerialWrite.TabIndex = 40;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.FromArgb(0, 63, 114);
            label1.Dock = System.Windows.Forms.DockStyle.Top;
            label1.ForeColor = System.Drawing.SystemColors.Control;
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(324, 26);
            label1.TabIndex = 0;
            label1.Text = "Serial Write";
            // 
            // btnShowDesktop
            // 
            btnShowDesktop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnShowDesktop.Location = new System.Drawing.Point(12, 296);
            btnShowDesktop.Name = "btnShowDesktop";
            btnShowDesktop.Size = new System.Drawing.Size(119, 71);
            btnShowDesktop.TabIndex = 41;
            btnShowDesktop.Text = "Show Desktop";
            btnShowDesktop.UseVisualStyleBackColor = true;
            btnShowDesktop.Click += new System.EventHandler(btnShowDesktop_Click);
            btnShowDesktop.MouseClick += new System.Windows.Forms.MouseEventHandler(btn_MouseClick);
            // 
            // btnExit
            // 
            btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnExit.Location = new System.Drawing.Point(138, 296);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(119, 71);
            btnExit.TabIndex = 42;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += new System.EventHandler(btnExit_Click);
            // 
            // pnlDigitalInputs
            // 
            pnlDigitalInputs.BackColor = System.Drawing.Color.FromArgb(172, 225, 255);
            pnlDigitalInputs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlDigitalInputs.Controls.Add(chklbInputs);
            pnlDigitalInputs.Controls.Add(label3);
            pnlDigitalInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            pnlDigitalInputs.Location = new System.Drawing.Point(288, 0);
            pnlDigitalInputs.Name = "pnlDigitalInputs";
            pnlDigitalInputs.Size = new System.Drawing.Size(160, 284);
            pnlDigitalInputs.TabIndex = 41;
            // 
            // chklbInputs
            // 
            chklbInputs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chklbInputs.FormattingEnabled = true;
            chklbInputs.Items.AddRange(new object[] { "Chuck Vacuum", "Start / Stop", "Lid Closed", "Unused", "Unused", "Unused", "Unused", "Zero Speed", "Source 7 Empty", "Waste Bottle Full", "Source 1 Empty", "Source 2 Empty", "Source 3 Empty", "Source 4 Empty", "Source 5 Empty", "Source 6 Empty" });
            chklbInputs.Location = new System.Drawing.Point(5, 29);
            chklbInputs.Name = "chklbInputs";
            chklbInputs.Size = new System.Drawing.Size(148, 244);
            chklbInputs.TabIndex = 1;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.FromArgb(0, 63, 114);
            label3.Dock = System.Windows.Forms.DockStyle.Top;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            label3.ForeColor = System.Drawing.SystemColors.Control;
            label3.Location = new System.Drawing.Point(0, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(158, 26);
            label3.TabIndex = 0;
            label3.Text = "Digital Inputs";
            // 
            // pnlDigitalOutputs
            // 
            pnlDigitalOutputs.BackColor = System.Drawing.Color.FromArgb(172, 225, 255);
            pnlDigitalOutputs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlDigitalOutputs.Controls.Add(chklbOutputs);
            pnlDigitalOutputs.Controls.Add(label2);
            pnlDigitalOutputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            pnlDigitalOutputs.Location = new System.Drawing.Point(454, 0);
            pnlDigitalOutputs.Name = "pnlDigitalOutputs";
            pnlDigitalOutputs.Size = new System.Drawing.Size(160, 284);
            pnlDigitalOutputs.TabIndex = 42;
            // 
            // chklbOutputs
            // 
            chklbOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chklbOutputs.FormattingEnabled = true;
            chklbOutputs.Items.AddRange(new object[] { "Buzzer / Light", "Lift Pins", "Chuck Vacuum", "Disp 1", "Disp 2", "Disp 3", "Disp 4", "Servo Enable", "Bake Nitrogen / Disp 10", "Bake Vacuum / Disp 9", "Lift Pins / Disp 8", "ST2 (CCW)", "ST1 (CW)", "Disp 5", "Disp 6", "Disp 7" });
            chklbOutputs.Location = new System.Drawing.Point(5, 29);
            chklbOutputs.Name = "chklbOutputs";
            chklbOutputs.Size = new System.Drawing.Size(148, 244);
            chklbOutputs.TabIndex = 1;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.FromArgb(0, 63, 114);
            label2.Dock = System.Windows.Forms.DockStyle.Top;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            label2.ForeColor = System.Drawing.SystemColors.Control;
            label2.Location = new System.Drawing.Point(0, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(158, 26);
            label2.TabIndex = 0;
            label2.Text = "Digital Outputs";
            // 
            // Diag
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = Resources.new_back_slim;
            Controls.Add(pnlDigitalOutputs);
            Controls.Add(pnlDigitalInputs);
            Controls.Add(btnExit);
            Controls.Add(btnShowDesktop);
            Controls.Add(pnlSerialWrite);
            Controls.Add(btnThermalDiag);
            Controls.Add(btnSpinDiag);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            Margin = new System.Windows.Forms.Padding(6);
            Name = "Diag";
            Size = new System.Drawing.Size(640, 405);
            pnlSerialWrite.ResumeLayout(false);
            pnlSerialWrite.PerformLayout();
            pnlDigitalInputs.ResumeLayout(false);
            pnlDigitalOutputs.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button btnThermalDiag;
        private System.Windows.Forms.Button btnSpinDiag;
        private System.Windows.Forms.ComboBox cbxSerialWritePort;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbxSerialCommand;
        private System.Windows.Forms.Button btnSendSerial;
        private System.Windows.Forms.Panel pnlSerialWrite;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnShowDesktop;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel pnlDigitalInputs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlDigitalOutputs;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.CheckedListBox chklbInputs;
        internal System.Windows.Forms.CheckedListBox chklbOutputs;
    }
}
