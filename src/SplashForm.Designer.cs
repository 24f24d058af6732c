using System;
using System.Threading;
using System.Windows.Forms;

namespace NORLANIA
{
    public partial class SplashForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool WaitForClosed = false;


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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            label1.Location = new System.Drawing.Point(217, 216);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(197, 31);
            label1.TabIndex = 0;
            label1.Text = "Starting Up....";
            // 
            // SplashForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ControlDark;
            ClientSize = new System.Drawing.Size(640, 480);
            Controls.Add(label1);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "SplashForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "SplashForm";
            MouseClick += SplashForm_MouseClick;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Label label1;
        private System.Threading.Thread Runner;
        private System.Timers.Timer StartTimer;
        private System.Threading.Mutex objMutex;

        public SplashForm()
        {
            #region Create Mutex and Hide Process if running
            //Block from double clicking on the screen. 
            bool IsNew;

            objMutex = new System.Threading.Mutex(false, "Local\\CalroLio.exe", out IsNew);
            if (!IsNew)
            {
                MessageBox.Show("CalroLio.exe is already running.  Please Wait", "Single Use Only", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                int inCt = 0;
                while (!IsNew)
                {
                    inCt += 1;
                    if (inCt > 60)
                        try
                        {
                            Application.Exit();
                            Close();
                            return;
                        }
                        catch
                        {
                            return;
                        }
                    objMutex.Close();
                    System.Threading.Thread.Sleep(1000);
                    objMutex = new System.Threading.Mutex(false, "Local\\CalroLio.exe", out IsNew);
                }
            }
            #endregion

            InitializeComponent();

            #region Splash Screen Timer
            StartTimer = new System.Timers.Timer(300)
            {
                AutoReset = false
            };
            // Hook up the Elapsed event for the timer. 
            StartTimer.Start();
            StartTimer.Elapsed += startMainForm;
            #endregion

            #region Monitor MainForm for hidden process
            ThreadStart listenerThread = delegate
            {
                while (true)
                {
                    if(Runner != null)
                        if (Runner.IsAlive && !WaitForClosed)
                        {
                            // The process has started, wait till it is dead.
                            WaitForClosed = true;
                            // Hook up the Elapsed event for the timer. 
                            StartTimer = new System.Timers.Timer(6000);
                            StartTimer.Elapsed += minimizeSplashForm;
                            StartTimer.AutoReset = false;
                            StartTimer.Start();
                        }
                    if(Runner != null)
                        if (!Runner.IsAlive && WaitForClosed)
                        {
                            // If the process is not alive anymore and it was 
                            // originally running, then break from the loop (close the app). 
                            break;
                        }
                    System.Threading.Thread.Sleep(500);
                }

                // Close out this process as well. 
                HideForm();
            };

            Thread monitorForeverThread = new Thread(listenerThread)
            {
                Name = "Main form monitor"
            };
            monitorForeverThread.Start();
            #endregion
        }
        private void minimizeSplashForm(object sender, System.Timers.ElapsedEventArgs e)
        {
            ChangeLabel("");
            VoidCaller d = Close;
            Invoke(d);
        }

        #region Go get MainForm
        private void startMainForm(System.Object sender, System.Timers.ElapsedEventArgs e)
        {

            StartTimer.Close();
            Runner = new Thread(
            new ThreadStart(delegate
            {
                Application.Run(new MainForm());
            }));
            Runner.SetApartmentState(ApartmentState.STA);
            Runner.Start();
        }
        #endregion

        #region  helper methods
        /* Helper methods to access objects from other threads */
        private delegate void StringCaller(String newString);
        internal void ChangeLabel(string newText)
        {
            if (this.InvokeRequired)
            {
                StringCaller d = ChangeLabel;
                Invoke(d, new object[] { newText });
            }
            else
            {
                label1.Text = newText;
            }
        }


        private delegate void VoidCaller();
        internal void MinimizeForm()
        {
            if (this.InvokeRequired)
            {
                VoidCaller d = MinimizeForm;
                Invoke(d);
            }
            else
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }
        internal void HideForm()
        {
            if (this.InvokeRequired)
            {
                VoidCaller d = HideForm;
                Invoke(d);
            }
            else
            {
                Close();
            }
        }
        #endregion

        private void SplashForm_MouseClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
    }
}
