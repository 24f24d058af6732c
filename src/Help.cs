/*
 * Shows HTML help pages in a WebBrowser, with three image panels above it for previous, home and
 * next. Those buttons step through the files in the help folder, in the order Directory.GetFiles
 * returns them. Each step re-reads the folder, finds the current page by a case-insensitive match
 * on the browser's local path, and moves one index. Once a page loads, its mouse-down and mouse-up
 * events turn a vertical drag into four arrow keystrokes plus an injected click. Y and
 * MouseDebounce are shared between those two handlers.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using AxAdvDIOLib;
using System.Management;

namespace NORLANIA
{
    public class Help : UserControl
    {
        //Main Form stuff
        MainForm Main;
        /// <summary>
        /// Folder scanned for help pages; it is mapped through Globals.HostPath before use.
        /// </summary>
        String HelpFilePath = Globals.HostPath(@"c:\cee\help");
        String[] HTMLHelpFiles;
        /// <summary>
        /// Set only by LoadHelpFiles, and used by Next as its upper bound even though Next re-reads
        /// the folder.
        /// </summary>
        Int32 NumberOfHelpFiles;
        Int32 HelpFileIndex;


        /// <summary>
        /// Combined in one mouse_event call to press and release the left button at the current
        /// cursor position.
        /// </summary>
        private const int LEFTDOWN = 0x0002;
        private const int LEFTUP = 0x0004;
        
        /// <summary>
        /// Toggled by mouse_Up so that only every other mouse-up is acted on; the one after a
        /// handled mouse-up just resets it.
        /// </summary>
        private bool MouseDebounce = true;
        /// <summary>
        /// Cursor screen Y saved on mouse-down and compared on mouse-up.
        /// </summary>
        int Y = 0;

        internal WebBrowser webBrowserHelp;
        private Panel pnlPrev;
        private Panel pnlHome;
        private Panel pnlNext;
        private System.ComponentModel.IContainer components = null;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern void mouse_event(
           System.Int32 dwFlags, /* motion and click options */
           uint dx, /* horizontal position or change */
           uint dy, /* vertical position or change */
           uint dwData, /* wheel movement */
           uint dwExtraInfo /* application-defined information */
        );

        //Constructor
        public Help(MainForm main)
        {
            InitializeComponent();
            Main = main;
            // Must follow InitializeComponent, because it sets webBrowserHelp.Url.
            LoadHelpFiles();
        }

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
            this.webBrowserHelp = new WebBrowser();
            this.pnlNext = new Panel();
            this.pnlHome = new Panel();
            this.pnlPrev = new Panel();
            this.SuspendLayout();
            // 
            // webBrowserHelp
            // 
            this.webBrowserHelp.AllowWebBrowserDrop = false;
            this.webBrowserHelp.Dock = DockStyle.Bottom;
            this.webBrowserHelp.Location = new Point(0, 33);
            this.webBrowserHelp.Margin = new Padding(6);
            this.webBrowserHelp.MinimumSize = new Size(40, 38);
            this.webBrowserHelp.Name = "webBrowserHelp";
            this.webBrowserHelp.ScriptErrorsSuppressed = true;
            this.webBrowserHelp.Size = new Size(640, 397);
            this.webBrowserHelp.TabIndex = 1;
            this.webBrowserHelp.Url = new Uri(Globals.HostPath("file:///C:/cee/Help/Help.html"), UriKind.Absolute);
            this.webBrowserHelp.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowserHelp_DocumentCompleted);
            // 
            // pnlNext
            // 
            this.pnlNext.BackgroundImage = NORLANIA.Properties.Resources.Next1;
            this.pnlNext.Location = new Point(426, 0);
            this.pnlNext.Name = "pnlNext";
            this.pnlNext.Size = new Size(213, 35);
            this.pnlNext.TabIndex = 4;
            this.pnlNext.MouseDown += new MouseEventHandler(this.pnlNext_MouseDown);
            // 
            // pnlHome
            // 
            this.pnlHome.BackgroundImage = NORLANIA.Properties.Resources.Home1;
            this.pnlHome.Location = new Point(213, 0);
            this.pnlHome.Name = "pnlHome";
            this.pnlHome.Size = new Size(214, 35);
            this.pnlHome.TabIndex = 3;
            this.pnlHome.MouseDown += new MouseEventHandler(this.pnlHome_MouseDown);
            // 
            // pnlPrev
            // 
            this.pnlPrev.BackgroundImage = NORLANIA.Properties.Resources.Previous1;
            this.pnlPrev.Location = new Point(0, 0);
            this.pnlPrev.Name = "pnlPrev";
            this.pnlPrev.Size = new Size(213, 35);
            this.pnlPrev.TabIndex = 2;
            this.pnlPrev.MouseDown += new MouseEventHandler(this.pnlPrev_MouseDown);
            // 
            // Help
            // 
            this.AutoScaleDimensions = new SizeF(12F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlNext);
            this.Controls.Add(this.pnlHome);
            this.Controls.Add(this.pnlPrev);
            this.Controls.Add(this.webBrowserHelp);
            this.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(6);
            this.Name = "Help";
            this.Size = new Size(640, 430);
            this.ResumeLayout(false);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Main.SetScreen(MainForm.Screen.Previous);
        }

        private void pnlHome_MouseDown(object sender, MouseEventArgs e)
        {
            LoadHelpFiles();
        }

        void LoadHelpFiles()
        {
            try
            {
                // Counters are reset first so that on any failure Next compares against 0 - 1 = -1
                // and does nothing.
                NumberOfHelpFiles = 0;
                HelpFileIndex = 0;
                HTMLHelpFiles = Directory.GetFiles(HelpFilePath);
                // An empty folder throws here, before NumberOfHelpFiles is set, so the count stays
                // 0.
                webBrowserHelp.Url = new Uri(HTMLHelpFiles[0]);
                NumberOfHelpFiles = HTMLHelpFiles.Length;
            }
            catch { }
        }

        private void pnlPrev_MouseDown(object sender, MouseEventArgs e)
        {
            // If no file matches this path, HelpFileIndex keeps its previous value.
            String temp = webBrowserHelp.Url.LocalPath;
            HTMLHelpFiles = Directory.GetFiles(HelpFilePath);

            for (int i = 0; i < HTMLHelpFiles.Length; i++)
            {
                if (temp.ToUpper() == HTMLHelpFiles[i].ToUpper())
                {
                    HelpFileIndex = i;
                    break;
                }
            }

            // Index 0 is the first page, so Prev stops there; for example, from index 2 it loads
            // index 1.
            if (HelpFileIndex != 0)
            {
                HelpFileIndex--;
                webBrowserHelp.Url = new Uri(HTMLHelpFiles[HelpFileIndex]);
            }

        }

        private void pnlNext_MouseDown(object sender, MouseEventArgs e)
        {
            String temp = webBrowserHelp.Url.LocalPath;
            HTMLHelpFiles = Directory.GetFiles(HelpFilePath);

            for( int i = 0; i < HTMLHelpFiles.Length; i++)
            {
                if (temp.ToUpper() == HTMLHelpFiles[i].ToUpper())
                {
                    HelpFileIndex = i;
                    break;
                }
            }

            // With 5 files, Next moves from index 3 to 4, and at index 4 it does nothing.
            if ( HelpFileIndex < (NumberOfHelpFiles -1) )
            {
                HelpFileIndex++;
                webBrowserHelp.Url = new Uri(HTMLHelpFiles[HelpFileIndex]);
            }
        }

        private void webBrowserHelp_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Runs for each completed document, so every loaded page gets the handlers.
            webBrowserHelp.Document.AttachEventHandler("onmousedown", new EventHandler(mouse_Down));
            webBrowserHelp.Document.AttachEventHandler("onmouseup", new EventHandler(mouse_Up));

        }

        private void mouse_Up(object sender, EventArgs e)
        {
            if (MouseDebounce == true)
            {
                // A smaller Y on release means the cursor moved up, which sends four Up keys; a
                // larger Y sends four Down keys; an equal Y sends neither.
                if (Y > Cursor.Position.Y)
                {
                    SendKeys.Send("{UP}");
                    SendKeys.Send("{UP}");
                    SendKeys.Send("{UP}");
                    SendKeys.Send("{UP}");
                    
                }

                if (Y < Cursor.Position.Y)
                {
                    SendKeys.Send("{DOWN}");
                    SendKeys.Send("{DOWN}");
                    SendKeys.Send("{DOWN}");
                    SendKeys.Send("{DOWN}");
                }

                // After any keys are sent, the injected click is sent and the flag is cleared.
                mouse_event(LEFTDOWN | LEFTUP, 0, 0, 0, 0);
                MouseDebounce = false;
            }
            else
                MouseDebounce = true;
        }

        private void mouse_Down(object sender, EventArgs e)
        {
            Y = Cursor.Position.Y;
        }



    }
}
