/*
 * Edits spin recipes on a user control. A RECIPE panel loads, saves and deletes recipe files in
 * Globals.SpinRecipeFolder, and a STEP panel inserts, deletes and clears steps. A SpinStepControl,
 * created in the constructor, holds and edits the step grid. File choice and naming go through the
 * shared RecipeSelector and MainForm's AlphaPad and message helpers, while reading and writing the
 * recipe contents is left to StepEditor. CurrentFolder, CurrentName and CurrentPath track the
 * recipe last loaded or saved. SetUserLevel decides which editing buttons are shown and whether
 * StepEditor accepts edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORLANIA
{
    public class SpinRecipeControl : UserControl
    {
        //Delagates for dealing with accessing parent controls from a new thread
        private delegate void StringCaller(string data);

        //Buttons
        private Button btnInsert;
        private Button btnDelete;
        private Button btnLoad;
        private Button btnSave;
        private Button btnClear;

        //Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Supplies ButtonBeep, ShowMessage, AlphaPad and Hardware to the handlers; it is stored
        /// first in the constructor because StepEditor is built from it.
        /// </summary>
        private MainForm Main;
        private SpinStepControl StepEditor;
        /// <summary>
        /// One selector form is reused by Load and Delete; after a pick, its SelectedName supplies
        /// the name shown in the label.
        /// </summary>
        private SelectorForm RecipeSelector;
        /// <summary>
        /// Starts at the recipe root; Load replaces it with the chosen file's folder plus a
        /// trailing separator, and Clear All resets it.
        /// </summary>
        private string CurrentFolder = Globals.SpinRecipeFolder;

        private Label label1;
        private Label lblRecipeName;
        private Button btnDeleteRecipe;
        private Panel pnlRecipe;
        private Label label2;
        private Panel pnlStep;
        private Label label3;
        private string CurrentName;
        private TextBox txtCurrentName;
        /// <summary>
        /// Recorded by SetUserLevel: true for UserEdit, DalriZo and SuperUser, false for LoggedOut,
        /// User and Maintenance.
        /// </summary>
        private bool EditEnabled;
        private string CurrentPath;

        /// <summary>
        /// Releases the designer components before the base control disposes of itself and its
        /// children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout for the 640x405 control. The RECIPE panel (Load, Save, Delete…) sits at
        /// the top left, and the STEP panel (Insert, Delete, Clear All) sits below it at y 213.
        /// Each panel is 111 wide, leaving room to the right for StepEditor. Insert, Delete and
        /// Clear All also route MouseClick to btn_MouseClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRecipeName = new System.Windows.Forms.Label();
            this.btnDeleteRecipe = new System.Windows.Forms.Button();
            this.pnlRecipe = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlStep = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlRecipe.SuspendLayout();
            this.pnlStep.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnInsert
            // 
            this.btnInsert.BackColor = System.Drawing.SystemColors.Control;
            this.btnInsert.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInsert.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.btnInsert.Location = new System.Drawing.Point(5, 29);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(99, 48);
            this.btnInsert.TabIndex = 0;
            this.btnInsert.Text = "Insert";
            this.btnInsert.UseVisualStyleBackColor = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            this.btnInsert.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.btnDelete.Location = new System.Drawing.Point(5, 83);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 48);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(5, 29);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(99, 48);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load…";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(5, 83);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(99, 48);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save…";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.btnClear.Location = new System.Drawing.Point(5, 136);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(99, 48);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "Clear All";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(128, 2);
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
            this.lblRecipeName.Location = new System.Drawing.Point(269, 2);
            this.lblRecipeName.Name = "lblRecipeName";
            this.lblRecipeName.Size = new System.Drawing.Size(362, 25);
            this.lblRecipeName.TabIndex = 6;
            this.lblRecipeName.Text = "AAAAAAAAAAAAAAAAAAAAAAAAA";
            // 
            // btnDeleteRecipe
            // 
            this.btnDeleteRecipe.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteRecipe.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteRecipe.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteRecipe.Location = new System.Drawing.Point(5, 137);
            this.btnDeleteRecipe.Name = "btnDeleteRecipe";
            this.btnDeleteRecipe.Size = new System.Drawing.Size(99, 48);
            this.btnDeleteRecipe.TabIndex = 7;
            this.btnDeleteRecipe.Text = "Delete…";
            this.btnDeleteRecipe.UseVisualStyleBackColor = false;
            this.btnDeleteRecipe.Click += new System.EventHandler(this.btnDeleteRecipe_Click);
            // 
            // pnlRecipe
            // 
            this.pnlRecipe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.pnlRecipe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRecipe.Controls.Add(this.label2);
            this.pnlRecipe.Controls.Add(this.btnDeleteRecipe);
            this.pnlRecipe.Controls.Add(this.btnLoad);
            this.pnlRecipe.Controls.Add(this.btnSave);
            this.pnlRecipe.Location = new System.Drawing.Point(1, 1);
            this.pnlRecipe.Name = "pnlRecipe";
            this.pnlRecipe.Size = new System.Drawing.Size(111, 190);
            this.pnlRecipe.TabIndex = 41;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(63)))), ((int)(((byte)(114)))));
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.ForeColor = System.Drawing.SystemColors.Control;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 26);
            this.label2.TabIndex = 0;
            this.label2.Text = "RECIPE";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlStep
            // 
            this.pnlStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
            this.pnlStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStep.Controls.Add(this.label3);
            this.pnlStep.Controls.Add(this.btnInsert);
            this.pnlStep.Controls.Add(this.btnDelete);
            this.pnlStep.Controls.Add(this.btnClear);
            this.pnlStep.Location = new System.Drawing.Point(1, 213);
            this.pnlStep.Name = "pnlStep";
            this.pnlStep.Size = new System.Drawing.Size(111, 190);
            this.pnlStep.TabIndex = 42;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(63)))), ((int)(((byte)(114)))));
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.ForeColor = System.Drawing.SystemColors.Control;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 26);
            this.label3.TabIndex = 0;
            this.label3.Text = "STEP";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SpinRecipeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::NORLANIA.Properties.Resources.new_back_slim;
            this.Controls.Add(this.pnlStep);
            this.Controls.Add(this.pnlRecipe);
            this.Controls.Add(this.lblRecipeName);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(12);
            this.Name = "SpinRecipeControl";
            this.Size = new System.Drawing.Size(640, 405);
            this.pnlRecipe.ResumeLayout(false);
            this.pnlStep.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Constructor for the SpinRecipeControl which just initiallizes the designer
        /// generated controls and puts them on the tab. It also does any additional
        /// setting of certain controls that needs to be done.
        /// </summary>
        public SpinRecipeControl(MainForm main)
        {
            Main = main;
            // lblRecipeName exists only after this call, so blanking its designer placeholder text
            // must come after it.
            InitializeComponent();
            this.RecipeSelector = new SelectorForm();
            this.txtCurrentName = new System.Windows.Forms.TextBox();
            this.lblRecipeName.Text = "";
            this.StepEditor = new SpinStepControl(Main);
            // x 115 lies just past the 111-wide panels placed at x 1, and y 30 lies below the
            // recipe name row.
            this.StepEditor.Location = new Point(115, 30);
            this.Controls.Add(StepEditor);
        }

        //insert a blank step directed by row where a mouse click happened
        private void btnInsert_Click(object sender, EventArgs e)
        {
            Main.ButtonBeep();
            // Insert needs a row chosen in StepEditor first; without one the user sees an error
            // and the grid is unchanged.
            if (StepEditor.RowSelected)
                StepEditor.InsertStep();
            else {
                Main.ShowMessage("Please select a row by tapping a row number", "Error");
            }
        }

        //delete a step directed by row where a mouse click happened
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Main.ButtonBeep();
            // Same row check as Insert; DeleteStep acts on the tapped row.
            if (StepEditor.RowSelected)
                StepEditor.DeleteStep();
            else
            {
                Main.ShowMessage("Please select a row by tapping a row number", "Error");
            }
        }

        //safe way to set lblName
        private void UpdateRecipeName(String name)
        {
            // From another thread, the method re-invokes itself through the delegate on the
            // label's UI thread, where InvokeRequired is false and the text is set directly.
            if (lblRecipeName.InvokeRequired)
            {
                StringCaller caller = new StringCaller(UpdateRecipeName);
                lblRecipeName.Invoke(caller, new object[] { name });
            }
            else
            {
                lblRecipeName.Text = name;
            }
        }

        //allow user to select recipe and load it into the panel
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Beeps only when Main.Hardware exists; the selector still receives ButtonBeep for its
            // own button presses.
            if(Main.Hardware != null)
            {
                Main.ButtonBeep();
            }
            // Any exception in this block, whether from the selector, the load or the folder and
            // name handling, ends in the same "could not be loaded" message.
            try
            {
                string path = RecipeSelector.RunSelector(Globals.SpinRecipeFolder, Main.ButtonBeep);
                // A null path means no recipe was chosen, so the editor and label stay as they
                // were.
                if (path != null)
                {
                    this.StepEditor.LoadRecipe(path);
                    CurrentPath = path;
                    // Rebuilt with a trailing separator so it can be compared as a plain string
                    // with Globals.SpinRecipeFolder; they match only when that setting is written
                    // the same way.
                    this.CurrentFolder = System.IO.Directory.GetParent(CurrentPath).FullName + System.IO.Path.DirectorySeparatorChar;
                    // A recipe in the root folder is shown by name alone; otherwise the fourth
                    // path segment is prefixed. For example, C:\a\b\c\ splits into C:, a, b, c and
                    // an empty tail, so the label reads c\ followed by the name.
                    if(CurrentFolder == Globals.SpinRecipeFolder)
                        this.lblRecipeName.Text = RecipeSelector.SelectedName;
                    else
                        this.lblRecipeName.Text = CurrentFolder.Split(new char[] { System.IO.Path.DirectorySeparatorChar })[3] + System.IO.Path.DirectorySeparatorChar + RecipeSelector.SelectedName;

                }
           }
            catch
            {
                Main.ShowMessage("The recipe could not be loaded", "ERROR");
            }
        }

        /// <summary>
        /// Loads a recipe for callers elsewhere in the program and ignores a null path; the name
        /// goes through UpdateRecipeName so the label is updated on the UI thread.
        /// </summary>
        internal void LoadRecipe(String recipePath, String name)
        {
            if (recipePath != null)
            {
                StepEditor.LoadRecipe(recipePath);
                UpdateRecipeName(name);
            }
        }   

        //load current steps into selected file
        private void btnSave_Click(object sender, EventArgs e)
        {
            if(Main.Hardware != null)
            {
                Main.ButtonBeep();
            }

            // Prefills the keypad with the current name, so resaving under the same name needs
            // only a confirmation.
            Main.AlphaPad.tbxResult.Text = lblRecipeName.Text;
            //Show popup and get user input
            if (Main.AlphaPad.RunKeyPad(true) == true)
            {
                // The label takes the typed name as soon as the keypad is accepted, whether or not
                // an overwrite is later declined.
                CurrentName = Main.AlphaPad.tbxResult.Text;
                this.lblRecipeName.Text = Main.AlphaPad.tbxResult.Text;

                //Check for filename conflict, and warn user if there is conflict
                if (System.IO.File.Exists(Globals.SpinRecipeFolder + CurrentName + ".csv"))
                {
                    // Only an explicit Yes overwrites; No or Cancel leaves the existing file and
                    // writes nothing.
                    System.Windows.Forms.DialogResult choice = new CeeYesNoCancel(Main.ButtonBeep) { Location = new Point(160, 155) }.ShowYesNoCancel("Confirm Overwrite", "File Exists. Overwrite?");
                    if (choice == DialogResult.Yes)
                    {
                        StepEditor.WriteRecipe(Globals.SpinRecipeFolder + CurrentName + ".csv");
                    }
                }
                else
                {
                    // The name is not yet in use, so the steps go to a new .csv under the recipe
                    // folder without asking.
                    StepEditor.WriteRecipe(Globals.SpinRecipeFolder + System.IO.Path.DirectorySeparatorChar + CurrentName + ".csv");
                }

            }

        }

        //clear the work area
        private void btnClear_Click(object sender, EventArgs e)
        {
            Main.ButtonBeep();
            // Resets the tracked folder and name along with the label and the grid; CurrentPath
            // keeps its last value.
            CurrentFolder = Globals.SpinRecipeFolder;
            CurrentName = "";
            this.lblRecipeName.Text = "";
            this.StepEditor.ClearRecipe();
        }

        private void btn_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
        }

        private void btnDeleteRecipe_Click(object sender, EventArgs e)
        {
           
            // The chosen file is deleted at once, with no confirmation; a null or empty path from
            // the selector deletes nothing.
            String path = RecipeSelector.RunSelector(Globals.SpinRecipeFolder, Main.ButtonBeep);
            if (!String.IsNullOrEmpty(path))
                System.IO.File.Delete(path);
        }

        /// <summary>
        /// Only the listed levels change anything; any other value leaves the buttons and edit
        /// state as they were. Load is never hidden, so every level can still load recipes.
        /// </summary>
        public void SetUserLevel(UserLevel user)
        {
            switch (user)
            {
                // UserEdit, DalriZo and SuperUser get identical full editing access.
                case UserLevel.UserEdit:
                    EditEnabled = true;
                    this.btnClear.Visible = true;
                    this.btnDelete.Visible = true;
                    this.btnDeleteRecipe.Visible = true;
                    this.btnInsert.Visible = true;
                    this.btnSave.Visible = true;
                    this.pnlStep.Visible = true;
                    StepEditor.EnableEdit(true);
                    break;
                case UserLevel.DalriZo:
                    EditEnabled = true;
                    this.btnClear.Visible = true;
                    this.btnDelete.Visible = true;
                    this.btnDeleteRecipe.Visible = true;
                    this.btnInsert.Visible = true;
                    this.btnSave.Visible = true;
                    this.pnlStep.Visible = true;
                    StepEditor.EnableEdit(true);
                    break;
                // LoggedOut and User share one case: view only, with the step panel hidden.
                case UserLevel.LoggedOut:
                case UserLevel.User:
                    EditEnabled = false;
                    this.btnClear.Visible = false;
                    this.btnDelete.Visible = false;
                    this.btnDeleteRecipe.Visible = false;
                    this.btnInsert.Visible = false;
                    this.btnSave.Visible = false;
                    this.pnlStep.Visible = false;
                    StepEditor.EnableEdit(false);
                    break;
                case UserLevel.SuperUser:
                    EditEnabled = true;
                    this.btnClear.Visible = true;
                    this.btnDelete.Visible = true;
                    this.btnDeleteRecipe.Visible = true;
                    this.btnInsert.Visible = true;
                    this.btnSave.Visible = true;
                    this.pnlStep.Visible = true;
                    StepEditor.EnableEdit(true);
                    break;
                // Maintenance gets the same view-only layout as User.
                case UserLevel.Maintenance:
                    EditEnabled = false;
                    this.btnClear.Visible = false;
                    this.btnDelete.Visible = false;
                    this.btnDeleteRecipe.Visible = false;
                    this.btnInsert.Visible = false;
                    this.btnSave.Visible = false;
                    this.pnlStep.Visible = false;
                    StepEditor.EnableEdit(false);
                    break;
            }
        }



    }
}
