/*
 * An editable grid of spin-recipe steps, one row per step, with cells held as text. LoadRecipe
 * reads a file into the rows, showing times in seconds, and GetRecipe turns the rows back into a
 * recipe in tenths. Tapping a step number records the row that InsertStep and DeleteStep act on.
 * Tapping any other cell edits it through the main form's number pad, within that column's limits.
 * Clearing, deleting and loading each leave at least one row, adding a blank step when the grid
 * would be empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NORLANIA
{
    /// <summary>
    /// The step grid of a spin recipe: one row a step. A tap on a row's number selects it,
    /// a tap on a cell edits it through the number pad within the cell's limits.
    /// </summary>
    public class SpinStepControl : UserControl
    {
        /// <summary>
        /// These indices must match the order of the headers built in the constructor.
        /// </summary>
        private const int STEP = 0, SPEED = 1, RAMP = 2, TIME = 3, DISPENSE = 4, EXHAUST = 5, OSCILLATION = 6;

        private MainForm Main;
        internal DataGridView dgvSteps;
        /// <summary>
        /// This box is never shown; it is only the target the number pad writes into.
        /// </summary>
        private TextBox EditBox = new TextBox();
        private bool EditEnabled = true;
        /// <summary>
        /// -1 means no row is selected; it is reset after every clear, load and delete.
        /// </summary>
        private int SelectedRow = -1;

        public SpinStepControl(MainForm main)
        {
            Main = main;
            Size = new Size(520, 370);
            dgvSteps = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                Font = new Font("Microsoft Sans Serif", 12F)
            };
            string[] headers = { "Step", "Speed (rpm)", "Ramp (rpm/s)", "Time (s)", "Dispense", "Exhaust (%)", "Osc. (s)" };
            int[] widths = { 45, 85, 90, 70, 80, 80, 65 };
            for (int i = 0; i < headers.Length; i++)
            {
                // Each column's name is its header with the spaces removed.
                dgvSteps.Columns.Add(headers[i].Replace(" ", ""), headers[i]);
                dgvSteps.Columns[i].Width = widths[i];
                dgvSteps.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgvSteps.CellClick += dgvSteps_CellClick;
            Controls.Add(dgvSteps);
            ClearRecipe();
        }

        /// <summary>
        /// True once a row was selected by tapping its number
        /// </summary>
        public bool RowSelected
        {
            // The range check keeps a stale index from counting as a selection once rows have been
            // removed.
            get { return SelectedRow >= 0 && SelectedRow < dgvSteps.Rows.Count; }
        }

        public void EnableEdit(bool enable)
        {
            EditEnabled = enable;
        }

        /// <summary>
        /// Inserts a blank step at the selected row
        /// </summary>
        public void InsertStep()
        {
            // This needs RowSelected to be true. The blank row goes above the selected one, and
            // since SelectedRow stays the same, the selection now points at the new row.
            dgvSteps.Rows.Insert(SelectedRow, "", "0", "0", "0", "", "0", "0");
            Renumber();
        }

        public void DeleteStep()
        {
            // This needs RowSelected to be true. Deleting the only row brings back a blank one.
            dgvSteps.Rows.RemoveAt(SelectedRow);
            if (dgvSteps.Rows.Count == 0)
                ClearRecipe();
            SelectedRow = -1;
            Renumber();
        }

        /// <summary>
        /// Leaves one blank step
        /// </summary>
        public void ClearRecipe()
        {
            dgvSteps.Rows.Clear();
            // The blank step number is filled in by Renumber, and the empty dispense text means no
            // dispenses.
            dgvSteps.Rows.Add("", "0", "0", "0", "", "0", "0");
            SelectedRow = -1;
            ShowColumns();
            Renumber();
        }

        public void LoadRecipe(string path)
        {
            SpinRecipe recipe = SpinRecipeManager.LoadSpinRecipe(path, System.IO.Path.GetFileNameWithoutExtension(path));
            ShowColumns();
            // The columns are shown or hidden before the rows are filled.
            dgvSteps.Rows.Clear();
            for (int i = 0; i < recipe.NumOfSteps; i++)
            {
                SpinRecipeStep step = (SpinRecipeStep)recipe.GetRecipeStep(i);
                // Times are shown in seconds, so 125 tenths become "12.5"; the dispenses become
                // text such as "1, 3".
                dgvSteps.Rows.Add("", step.Velocity.ToString(), step.Ramp.ToString(), Seconds(step.Time), string.Join(", ", step.Nozzle), step.Exhaust.ToString(), Seconds(step.OscilationTime));
            }
            if (dgvSteps.Rows.Count == 0)
                ClearRecipe();
            SelectedRow = -1;
            Renumber();
        }

        public void WriteRecipe(string path)
        {
            SpinRecipeManager.SaveSpinRecipe(path, GetRecipe());
        }

        /// <summary>
        /// The recipe that the grid shows
        /// </summary>
        internal SpinRecipe GetRecipe()
        {
            SpinRecipe recipe = new SpinRecipe();
            foreach (DataGridViewRow row in dgvSteps.Rows)
            {
                SpinRecipeStep step = new SpinRecipeStep();
                // Every row is converted, including cells in hidden columns; text that is not a
                // number throws FormatException.
                step.Velocity = Convert.ToInt32(row.Cells[SPEED].Value);
                step.Ramp = Convert.ToInt32(row.Cells[RAMP].Value);
                step.Time = Tenths(row.Cells[TIME].Value);
                step.Exhaust = Convert.ToUInt32(row.Cells[EXHAUST].Value);
                step.OscilationTime = Tenths(row.Cells[OSCILLATION].Value);
                // Dispense text "1, 3" becomes {1, 3}; empty text becomes an empty array.
                step.Nozzle = Array.ConvertAll(Dispenses(row.Cells[DISPENSE].Value), n => Convert.ToInt32(n));
                recipe.AddStep(step);
            }
            return recipe;
        }

        private void dgvSteps_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have a RowIndex of -1 and are ignored.
            if (e.RowIndex < 0)
                return;
            Main.ButtonBeep();
            // A tap on the step number only selects the row, even when editing is enabled.
            if (e.ColumnIndex == STEP)
            {
                SelectedRow = e.RowIndex;
                return;
            }
            if (EditEnabled)
                EditCell(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Edits a cell through the number pad. A dispense number is added to the step's dispenses,
        /// or taken off when it is there already; 0 takes them all off.
        /// </summary>
        internal void EditCell(int row, int column)
        {
            DataGridViewCell cell = dgvSteps[column, row];
            int min = 0, max;
            switch (column)
            {
                case SPEED:
                    max = XMLSettingsCalroLio.MaxSpeed;
                    break;
                case RAMP:
                    min = EntryLimits.Min_Accel;
                    max = EntryLimits.Max_Accel;
                    break;
                case TIME:
                case OSCILLATION:
                    // Times can take one decimal; the pad sets this back to zero once it closes.
                    Main.NumPad.EnableFloat(1);
                    min = EntryLimits.Min_ProcessTime;
                    max = EntryLimits.Max_ProcessTime;
                    break;
                case EXHAUST:
                    min = EntryLimits.Min_ExhaustPos;
                    max = EntryLimits.Max_ExhaustPos;
                    break;
                case DISPENSE:
                    max = XMLSettingsCalroLio.NumDisp;
                    break;
                default:
                    return;
            }
            EditBox.Text = "";
            // A cancelled pad leaves the cell unchanged.
            if (!Main.NumPad.SetLinkAndShow(EditBox, min, max, Main.ButtonBeep))
                return;
            if (column != DISPENSE)
            {
                // The pad's text is stored as it stands and converted only by GetRecipe.
                cell.Value = EditBox.Text;
                return;
            }
            List<string> nozzles = new List<string>(Dispenses(cell.Value));
            // Entering a dispense toggles it. With "1, 3", entering 3 gives "1", entering 2 gives
            // "1, 2, 3", and entering 0 gives empty text.
            if (EditBox.Text == "0")
                nozzles.Clear();
            else if (!nozzles.Remove(EditBox.Text))
                nozzles.Add(EditBox.Text);
            // The sort is numeric, so 10 comes after 2.
            nozzles.Sort((a, b) => Convert.ToInt32(a).CompareTo(Convert.ToInt32(b)));
            cell.Value = string.Join(", ", nozzles);
        }

        private void ShowColumns()
        {
            // Hidden columns keep their values, and GetRecipe still reads them.
            dgvSteps.Columns[DISPENSE].Visible = XMLSettingsCalroLio.NumDisp > 0;
            dgvSteps.Columns[EXHAUST].Visible = XMLSettingsCalroLio.EnableExhaust;
            dgvSteps.Columns[OSCILLATION].Visible = XMLSettingsCalroLio.EnableOscillation;
        }

        private void Renumber()
        {
            for (int i = 0; i < dgvSteps.Rows.Count; i++)
                dgvSteps[STEP, i].Value = (i + 1).ToString();
        }

        /// <summary>
        /// The dispense numbers of a cell ("1, 3")
        /// </summary>
        private static string[] Dispenses(object cellValue)
        {
            // Both commas and spaces separate numbers, and empty pieces are dropped, so "1, 3"
            // gives {"1", "3"} and a null value gives none.
            return Convert.ToString(cellValue).Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string Seconds(int tenths)
        {
            return (tenths / 10.0).ToString();
        }

        private static int Tenths(object seconds)
        {
            // Seconds become rounded tenths, so "12.5" gives 125 and "0.04" gives 0.
            return (int)Math.Round(Convert.ToDouble(seconds) * 10);
        }
    }
}
