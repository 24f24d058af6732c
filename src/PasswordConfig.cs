/*
 * Lets an operator set four stored passwords (super user, maintenance, user/recipe editor and
 * user), each typed twice. Pressing any password box beeps and opens the host form's alpha pad for
 * that box. Each Update button compares its pair; on a match it writes the value to the matching
 * static property of XMLSettingsCalroLio, and either way it reports the result through the host
 * form. The host MainForm must be passed in, because every handler calls it.
 */
#region Using directives

using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

#endregion

namespace NORLANIA
{
	public class PasswordConfig : UserControl
	{
		#region Private Fields

		/// <summary>
		/// Host form that supplies the beep, the on-screen keypad and the message box; it is
		/// assigned only in the constructor.
		/// </summary>
		private MainForm Main;
		private Panel pnlPasswords;
		private Label label5;
		private Label label4;
		private Label label1;
		private System.Windows.Forms.TextBox txtSuperUserPasswordConfirm;
		private System.Windows.Forms.TextBox txtUserPasswordConfirm;
		private System.Windows.Forms.TextBox txtSuperUserPassword;
		private System.Windows.Forms.TextBox txtUserPassword;
		private Label label7;
		private Label label6;
		private Button btnSuperUserUpdate;
		private Button btnUserUpdate;
		private Button btnMaintenanceUpdate;
		private System.Windows.Forms.TextBox txtMaintenancePasswordConfirm;
		private System.Windows.Forms.TextBox txtMaintenancePassword;
		private Label label2;
		private Button btnUserEditUpdate;
		private System.Windows.Forms.TextBox txtUserEditConfirm;
		private System.Windows.Forms.TextBox txtUserEdit;
		private Label label3;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Public Constructors

		public PasswordConfig( MainForm main ) : base()
		{
			this.InitializeComponent();

			Main = main;
		}

		#endregion

		#region Delegates

		private delegate void VoidCaller();

		#endregion

		#region Event Handlers

		/// <summary>
		/// Shared by all eight password boxes; the cast holds because only TextBox MouseDown events
		/// are wired to this handler.
		/// </summary>
		private void txtPassword_MouseDown( object sender, MouseEventArgs e )
		{
			Main.ButtonBeep();

			Main.ShowAlphaPadPassword( (TextBox)sender );
		}

		private void btnUserUpdate_Click( object sender, EventArgs e )
		{
			// Ordinal string equality, so two empty boxes count as a match and an empty password
			// is stored.
			if( txtUserPassword.Text == txtUserPasswordConfirm.Text ) {

				XMLSettingsCalroLio.User = txtUserPassword.Text;

				Main.ShowMessage( "Password Updated", "ACCEPTED" );
			} else {
				Main.ShowMessage( "Password and Confimation don't match", "ERROR" );
			}
		}

		private void btnSuperUserUpdate_Click( object sender, EventArgs e )
		{
			// Same match-then-store rule as the user update, writing the super user value.
			if( txtSuperUserPassword.Text == txtSuperUserPasswordConfirm.Text ) {

				XMLSettingsCalroLio.SuperUser = txtSuperUserPassword.Text;

				Main.ShowMessage( "Password Updated", "ACCEPTED" );
			} else {
				Main.ShowMessage( "Password and Confimation don't match", "ERROR" );
			}
		}

		private void btnMaintenanceUpdate_Click( object sender, EventArgs e )
		{
			if( txtMaintenancePassword.Text == txtMaintenancePasswordConfirm.Text ) {

				XMLSettingsCalroLio.Maintenance = txtMaintenancePassword.Text;

				Main.ShowMessage( "Password Updated", "ACCEPTED" );
			} else {
				Main.ShowMessage( "Password and Confimation don't match", "ERROR" );
			}
		}

		private void btnUserEditUpdate_Click( object sender, EventArgs e )
		{
			if (txtUserEdit.Text == txtUserEditConfirm.Text) {

				XMLSettingsCalroLio.UserEdit = txtUserEdit.Text;

				Main.ShowMessage("Password Updated", "ACCEPTED");
			} else {
				Main.ShowMessage("Password and Confimation don't match", "ERROR");
			}
		}

		#endregion

		#region Override

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and only the base
			// disposal runs.
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// Lays out one panel as a grid with a row per user level and columns for the label, new
		/// password, confirmation and Update button; every box masks input with '*' and routes
		/// MouseDown to the keypad handler.
		/// </summary>
		private void InitializeComponent()
		{
			pnlPasswords = new Panel();
			btnUserEditUpdate = new Button();
			txtUserEditConfirm = new System.Windows.Forms.TextBox();
			txtUserEdit = new System.Windows.Forms.TextBox();
			label3 = new Label();
			btnMaintenanceUpdate = new Button();
			txtMaintenancePasswordConfirm = new System.Windows.Forms.TextBox();
			txtMaintenancePassword = new System.Windows.Forms.TextBox();
			label2 = new Label();
			btnSuperUserUpdate = new Button();
			btnUserUpdate = new Button();
			txtSuperUserPasswordConfirm = new System.Windows.Forms.TextBox();
			txtUserPasswordConfirm = new System.Windows.Forms.TextBox();
			txtSuperUserPassword = new System.Windows.Forms.TextBox();
			txtUserPassword = new System.Windows.Forms.TextBox();
			label5 = new Label();
			label4 = new Label();
			label7 = new Label();
			label6 = new Label();
			label1 = new Label();
			pnlPasswords.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlPasswords
			// 
			pnlPasswords.BackColor = Color.FromArgb( ((int)(((byte)(172)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))) );
			pnlPasswords.BorderStyle = BorderStyle.FixedSingle;
			pnlPasswords.Controls.Add( this.btnUserEditUpdate );
			pnlPasswords.Controls.Add( this.txtUserEditConfirm );
			pnlPasswords.Controls.Add( this.txtUserEdit );
			pnlPasswords.Controls.Add( label3 );
			pnlPasswords.Controls.Add( this.btnMaintenanceUpdate );
			pnlPasswords.Controls.Add( this.txtMaintenancePasswordConfirm );
			pnlPasswords.Controls.Add( this.txtMaintenancePassword );
			pnlPasswords.Controls.Add( label2 );
			pnlPasswords.Controls.Add( this.btnSuperUserUpdate );
			pnlPasswords.Controls.Add( this.btnUserUpdate );
			pnlPasswords.Controls.Add( this.txtSuperUserPasswordConfirm );
			pnlPasswords.Controls.Add( this.txtUserPasswordConfirm );
			pnlPasswords.Controls.Add( this.txtSuperUserPassword );
			pnlPasswords.Controls.Add( this.txtUserPassword );
			pnlPasswords.Controls.Add( label5 );
			pnlPasswords.Controls.Add( label4 );
			pnlPasswords.Controls.Add( label7 );
			pnlPasswords.Controls.Add( label6 );
			pnlPasswords.Controls.Add( label1 );
			pnlPasswords.Font = new Font( "Microsoft Sans Serif", 14F );
			pnlPasswords.Location = new System.Drawing.Point( 12, 2 );
			pnlPasswords.Name = "pnlPasswords";
			pnlPasswords.Size = new System.Drawing.Size( 618, 337 );
			pnlPasswords.TabIndex = 40;
			// 
			// btnUserEditUpdate
			// 
			this.btnUserEditUpdate.Location = new System.Drawing.Point( 467, 117 );
			this.btnUserEditUpdate.Name = "btnUserEditUpdate";
			this.btnUserEditUpdate.Size = new System.Drawing.Size( 144, 30 );
			this.btnUserEditUpdate.TabIndex = 18;
			this.btnUserEditUpdate.Text = "Update";
			this.btnUserEditUpdate.UseVisualStyleBackColor = true;
			this.btnUserEditUpdate.Click += new System.EventHandler( this.btnUserEditUpdate_Click );
			// 
			// txtUserEditConfirm
			// 
			this.txtUserEditConfirm.Location = new System.Drawing.Point( 322, 114 );
			this.txtUserEditConfirm.Name = "txtUserEditConfirm";
			this.txtUserEditConfirm.PasswordChar = '*';
			this.txtUserEditConfirm.Size = new System.Drawing.Size( 132, 29 );
			this.txtUserEditConfirm.TabIndex = 17;
			this.txtUserEditConfirm.MouseDown += new System.Windows.Forms.MouseEventHandler( this.txtPassword_MouseDown );
			// 
			// txtUserEdit
			// 
			this.txtUserEdit.Location = new System.Drawing.Point( 184, 113 );
			this.txtUserEdit.Name = "txtUserEdit";
			this.txtUserEdit.PasswordChar = '*';
			this.txtUserEdit.Size = new System.Drawing.Size( 132, 29 );
			this.txtUserEdit.TabIndex = 16;
			this.txtUserEdit.MouseDown += new System.Windows.Forms.MouseEventHandler( this.txtPassword_MouseDown );
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new Font( "Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
			label3.Location = new System.Drawing.Point( 5, 117 );
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size( 178, 24 );
			label3.TabIndex = 15;
			label3.Text = "User / Recipe Editor";
			// 
			// btnMaintenanceUpdate
			// 
			this.btnMaintenanceUpdate.Location = new System.Drawing.Point( 466, 80 );
			this.btnMaintenanceUpdate.Name = "btnMaintenanceUpdate";
			this.btnMaintenanceUpdate.Size = new System.Drawing.Size( 144, 30 );
			this.btnMaintenanceUpdate.TabIndex = 14;
			this.btnMaintenanceUpdate.Text = "Update";
			this.btnMaintenanceUpdate.UseVisualStyleBackColor = true;
			this.btnMaintenanceUpdate.Click += new System.EventHandler( this.btnMaintenanceUpdate_Click );
			// 
			// txtMaintenancePasswordConfirm
			// 
			this.txtMaintenancePasswordConfirm.Location = new System.Drawing.Point( 321, 77 );
			this.txtMaintenancePasswordConfirm.Name = "txtMaintenancePasswordConfirm";
			this.txtMaintenancePasswordConfirm.PasswordChar = '*';
			this.txtMaintenancePasswordConfirm.Size = new System.Drawing.Size( 132, 29 );
			this.txtMaintenancePasswordConfirm.TabIndex = 13;
			this.txtMaintenancePasswordConfirm.MouseDown += new System.Windows.Forms.MouseEventHandler( this.txtPassword_MouseDown );
			// 
			// txtMaintenancePassword
			// 
			this.txtMaintenancePassword.Location = new System.Drawing.Point( 183, 76 );
			this.txtMaintenancePassword.Name = "txtMaintenancePassword";
			this.txtMaintenancePassword.PasswordChar = '*';
			this.txtMaintenancePassword.Size = new System.Drawing.Size( 132, 29 );
			this.txtMaintenancePassword.TabIndex = 12;
			this.txtMaintenancePassword.MouseDown += new System.Windows.Forms.MouseEventHandler( this.txtPassword_MouseDown );
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point( 4, 80 );
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size( 119, 24 );
			label2.TabIndex = 11;
			label2.Text = "Maintenance";
			// 
			// btnSuperUserUpdate
			// 
			this.btnSuperUserUpdate.Location = new System.Drawing.Point( 465, 41 );
			this.btnSuperUserUpdate.Name = "btnSuperUserUpdate";
			this.btnSuperUserUpdate.Size = new System.Drawing.Size( 144, 30 );
			this.btnSuperUserUpdate.TabIndex = 10;
			this.btnSuperUserUpdate.Text = "Update";
			this.btnSuperUserUpdate.UseVisualStyleBackColor = true;
			this.btnSuperUserUpdate.Click += new System.EventHandler( this.btnSuperUserUpdate_Click );
			// 
			// btnUserUpdate
			// 
			this.btnUserUpdate.Location = new System.Drawing.Point( 467, 151 );
			this.btnUserUpdate.Name = "btnUserUpdate";
			this.btnUserUpdate.Size = new System.Drawing.Size( 144, 30 );
			this.btnUserUpdate.TabIndex = 9;
			this.btnUserUpdate.Text = "Update";
			this.btnUserUpdate.UseVisualStyleBackColor = true;
			this.btnUserUpdate.Click += new System.EventHandler( this.btnUserUpdate_Click );
			// 
			// txtSuperUserPasswordConfirm
			// 
			this.txtSuperUserPasswordConfirm.Location = new System.Drawing.Point( 320, 38 );
			this.txtSuperUserPasswordConfirm.Name = "txtSuperUserPasswordConfirm";
			this.txtSuperUserPasswordConfirm.PasswordChar = '*';
			this.txtSuperUserPasswordConfirm.Size = new System.Drawing.Size( 132, 29 );
			this.txtSuperUserPasswordConfirm.TabIndex = 8;
			this.txtSuperUserPasswordConfirm.MouseDown += new System.Windows.Forms.MouseEventHandler( this.txtPassword_MouseDown );
			// 
			// txtUserPasswordConfirm
			// 
			this.txtUserPasswordConfirm.Location = new System.Drawing.Point( 322, 149 );
			this.txtUserPasswordConfirm.Name = "txtUserPasswordConfirm";
			this.txtUserPasswordConfirm.PasswordChar = '*';
			this.txtUserPasswordConfirm.Size = new System.Drawing.Size( 132, 29 );
			this.txtUserPasswordConfirm.TabIndex = 7;
			this.txtUserPasswordConfirm.MouseDown += new System.Windows.Forms.MouseEventHandler( this.txtPassword_MouseDown );
			// 
			// txtSuperUserPassword
			// 
			this.txtSuperUserPassword.Location = new System.Drawing.Point( 182, 37 );
			this.txtSuperUserPassword.Name = "txtSuperUserPassword";
			this.txtSuperUserPassword.PasswordChar = '*';
			this.txtSuperUserPassword.Size = new System.Drawing.Size( 132, 29 );
			this.txtSuperUserPassword.TabIndex = 6;
			this.txtSuperUserPassword.MouseDown += new System.Windows.Forms.MouseEventHandler( this.txtPassword_MouseDown );
			// 
			// txtUserPassword
			// 
			this.txtUserPassword.Location = new System.Drawing.Point( 184, 148 );
			this.txtUserPassword.Name = "txtUserPassword";
			this.txtUserPassword.PasswordChar = '*';
			this.txtUserPassword.Size = new System.Drawing.Size( 132, 29 );
			this.txtUserPassword.TabIndex = 5;
			this.txtUserPassword.MouseDown += new System.Windows.Forms.MouseEventHandler( this.txtPassword_MouseDown );
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point( 3, 41 );
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size( 105, 24 );
			label5.TabIndex = 4;
			label5.Text = "Super User";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point( 5, 152 );
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size( 49, 24 );
			label4.TabIndex = 3;
			label4.Text = "User";
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point( 293, -1 );
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size( 206, 24 );
			label7.TabIndex = 2;
			label7.Text = "Confirm New Password";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point( 153, -1 );
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size( 136, 24 );
			label6.TabIndex = 1;
			label6.Text = "New Password";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point( 3, 0 );
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size( 99, 24 );
			label1.TabIndex = 0;
			label1.Text = "User Level";
			// 
			// PasswordConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 12F, 25F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::NORLANIA.Properties.Resources.new_back_slim;
			this.Controls.Add( pnlPasswords );
			this.DoubleBuffered = true;
			this.Font = new Font( "Microsoft Sans Serif", 16F );
			this.Margin = new System.Windows.Forms.Padding( 6 );
			this.Name = "PasswordConfig";
			this.Size = new System.Drawing.Size( 640, 405 );
			pnlPasswords.ResumeLayout( false );
			pnlPasswords.PerformLayout();
			this.ResumeLayout( false );
		}
		#endregion
	}
}
