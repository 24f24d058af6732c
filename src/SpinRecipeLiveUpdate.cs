/*
 * A panel that covers the run screen during a run and edits the running recipe. LoadRecipe reads
 * the recipe file into its step grid and remembers the recipe name. Accept builds a recipe from
 * the grid, gives it that name, passes it to the update callback and hides the panel. Cancel hides
 * the panel without passing anything on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORLANIA
{
    /// <summary>
    /// Panel laid over the run screen during a run: edits the running recipe's steps; accepting
    /// hands the edited recipe to the process, which runs its remaining steps from it.
    /// </summary>
    public class SpinRecipeLiveUpdate : UserControl
    {
        private MainForm Main;
        private SpinProcessControl.RecipeUpdateCaller UpdateCaller;
        internal SpinStepControl StepEditor;
        private Label lblRecipeName;
        private string RecipeName;

        public SpinRecipeLiveUpdate(MainForm main, SpinProcessControl.RecipeUpdateCaller caller)
        {
            Main = main;
            UpdateCaller = caller;
            Dock = DockStyle.Fill;
            BackColor = Color.FromArgb(172, 225, 255);
            Font = new Font("Microsoft Sans Serif", 15.75F);

            lblRecipeName = new Label { Location = new Point(115, 2), Size = new Size(520, 26) };
            StepEditor = new SpinStepControl(main) { Location = new Point(115, 30) };
            Button btnAccept = new Button { Text = "Accept", Location = new Point(5, 30), Size = new Size(99, 60) };
            btnAccept.Click += btnAccept_Click;
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(5, 100), Size = new Size(99, 60) };
            btnCancel.Click += delegate { Main.ButtonBeep(); Hide(); };
            Controls.AddRange(new Control[] { lblRecipeName, StepEditor, btnAccept, btnCancel });
        }

        public void LoadRecipe(string path, string name)
        {
            RecipeName = name;
            lblRecipeName.Text = "LIVE update: " + name;
            StepEditor.LoadRecipe(path);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            Main.ButtonBeep();
            try
            {
                // GetRecipe converts every cell. A cell that cannot be converted throws
                // FormatException, which keeps the panel open and leaves the running recipe as it
                // was.
                SpinRecipe recipe = StepEditor.GetRecipe();
                // GetRecipe does not set a name, so the name remembered by LoadRecipe is put back
                // here.
                recipe.Name = RecipeName;
                UpdateCaller(recipe);
                Hide();
            }
            catch (FormatException)
            {
                Main.ShowMessage("Invalid value in the recipe", "Error");
            }
        }
    }
}
