/*
 * A modal touch keypad that fills in one text box at a time. The constructor lays out fifteen keys
 * in a three-column grid, and every key goes to one click handler. SetLinkAndShow records the
 * target box, the limits and the beep callback, then shows the dialog. The Enter key parses the
 * typed text and writes it back only when it lies within the limits. A decimal count set by
 * EnableFloat lasts for one showing only, because SetLinkAndShow sets it back to zero after the
 * dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORLANIA
{
    /// <summary>
    /// Touch number pad: writes the typed number into a text box, within the limits it is given
    /// </summary>
    public class NumberPadForm : Form
    {
        public delegate void ButtonPressed();

        internal TextBox tbxNumber;
        internal Label lblLimits;
        private TextBox LinkedBox;
        private int Min;
        private int Max;
        private int Decimals;
        private ButtonPressed Beep;

        public NumberPadForm()
        {
            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", ".", "0", "<", "Clear", "Cancel", "Enter" };

            Font = new Font("Microsoft Sans Serif", 16F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(296, 385);
            Text = "Enter a Number";

            tbxNumber = new TextBox { Location = new Point(8, 8), Width = 280, ReadOnly = true, TextAlign = HorizontalAlignment.Right };
            lblLimits = new Label { Location = new Point(8, 44), Size = new Size(280, 30) };
            Controls.Add(tbxNumber);
            Controls.Add(lblLimits);
            for (int i = 0; i < keys.Length; i++)
            {
                // Key i goes to column i % 3 and row i / 3. For example, "." is key 9, so it sits
                // in column 0, row 3, at (8, 261), and "Enter" is key 14, so it sits in column 2,
                // row 4, at (200, 322).
                Button key = new Button { Text = keys[i], Location = new Point(8 + (i % 3) * 96, 78 + (i / 3) * 61), Size = new Size(88, 56) };
                key.Click += Key_Click;
                Controls.Add(key);
            }
        }

        /// <summary>
        /// Lets the next number have this many decimals
        /// </summary>
        public void EnableFloat(int decimals)
        {
            Decimals = decimals;
        }

        /// <summary>
        /// Shows the pad for a text box; true when a number within min..max was written into it
        /// </summary>
        public bool SetLinkAndShow(TextBox box, int min, int max, ButtonPressed beep)
        {
            LinkedBox = box;
            Min = min;
            Max = max;
            Beep = beep;
            tbxNumber.Text = "";
            lblLimits.ForeColor = Color.Black;
            lblLimits.Text = "Range: " + min + " to " + max;
            // ShowDialog blocks until Accept sets OK or the Cancel key sets Cancel; an Enter with
            // a bad value leaves the dialog open.
            bool accepted = ShowDialog() == DialogResult.OK;
            // Any decimals allowed by EnableFloat end here, so the next number is an integer
            // unless EnableFloat is called again before it.
            Decimals = 0;
            return accepted;
        }

        private void Key_Click(object sender, EventArgs e)
        {
            if (Beep != null)
                Beep();
            // Keys are told apart by their caption, so the case labels below must match the key
            // texts in the constructor exactly.
            string key = ((Button)sender).Text;
            switch (key)
            {
                case "Enter":
                    Accept();
                    break;
                case "Cancel":
                    DialogResult = DialogResult.Cancel;
                    break;
                case "Clear":
                    tbxNumber.Text = "";
                    break;
                case "<":
                    if (tbxNumber.Text.Length > 0)
                        tbxNumber.Text = tbxNumber.Text.Substring(0, tbxNumber.Text.Length - 1);
                    break;
                case ".":
                    // A point can be typed only when decimals are enabled, and only once per
                    // number.
                    if (Decimals > 0 && !tbxNumber.Text.Contains("."))
                        tbxNumber.Text += ".";
                    break;
                default:
                    // Digits are appended without any check; length and range are checked only at
                    // Enter.
                    tbxNumber.Text += key;
                    break;
            }
        }

        private void Accept()
        {
            double value;
            // The invariant culture makes "." the decimal separator whatever the locale. Empty
            // text fails to parse and gets the same red out-of-range message. For limits 0 to 10,
            // "10.5" is rejected.
            if (!double.TryParse(tbxNumber.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) || value < Min || value > Max)
            {
                lblLimits.ForeColor = Color.Red;
                lblLimits.Text = "Out of range: " + Min + " to " + Max;
                return;
            }
            // The value is rounded to the allowed decimals before it is written, so with one
            // decimal "12.34" becomes 12.3.
            LinkedBox.Text = Math.Round(value, Decimals).ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
