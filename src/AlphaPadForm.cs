/*
 * Builds a touch keyboard in code: four rows of character keys and a row of command keys, all
 * wired to one click handler that tells the keys apart by their caption. Character keys append
 * their caption to tbxResult, and the command keys edit the text or close the dialog. A caller
 * loads tbxResult, calls RunKeyPad, and reads tbxResult back only when it returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORLANIA
{
    /// <summary>
    /// Touch keyboard: the operator types into tbxResult and accepts or cancels
    /// </summary>
    public class AlphaPadForm : Form
    {
        public TextBox tbxResult;
        /// <summary>
        /// Holds only the character keys, so Shift can recase them. The 39 keys fill slots 0 to 38,
        /// and slot 39 stays null.
        /// </summary>
        private Button[] Letters;

        public AlphaPadForm()
        {
            string[] rows = { "1234567890", "QWERTYUIOP", "ASDFGHJKL-", "ZXCVBNM_." };
            string[] commands = { "Shift", "Space", "<", "Clear", "Cancel", "OK" };

            Font = new Font("Microsoft Sans Serif", 16F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(620, 390);
            Text = "Enter Text";

            tbxResult = new TextBox { Location = new Point(10, 10), Width = 600 };
            Controls.Add(tbxResult);
            Letters = new Button[40];
            int count = 0;
            for (int row = 0; row < rows.Length; row++)
            {
                for (int col = 0; col < rows[row].Length; col++)
                {
                    // Keys are 56 pixels wide on a 60-pixel pitch, so "Q" (row 1, column 0) sits
                    // at (10, 110).
                    Button key = new Button { Text = rows[row][col].ToString(), Location = new Point(10 + col * 60, 50 + row * 60), Size = new Size(56, 56) };
                    key.Click += Key_Click;
                    Controls.Add(key);
                    Letters[count++] = key;
                }
            }
            for (int i = 0; i < commands.Length; i++)
            {
                Button key = new Button { Text = commands[i], Location = new Point(10 + i * 100, 300), Size = new Size(96, 56) };
                key.Click += Key_Click;
                Controls.Add(key);
            }
        }

        /// <summary>
        /// Shows the keyboard; true when the operator accepts. The text is masked unless showText.
        /// </summary>
        public bool RunKeyPad(bool showText)
        {
            tbxResult.UseSystemPasswordChar = !showText;
            return ShowDialog() == DialogResult.OK;
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string key = ((Button)sender).Text;
            switch (key)
            {
                case "OK":
                    // Setting DialogResult on the modal form closes it, so ShowDialog in RunKeyPad
                    // returns OK here and Cancel in the next case.
                    DialogResult = DialogResult.OK;
                    break;
                case "Cancel":
                    DialogResult = DialogResult.Cancel;
                    break;
                case "Clear":
                    tbxResult.Text = "";
                    break;
                case "<":
                    // The length check keeps Substring from being given -1 on empty text; "AB"
                    // becomes "A".
                    if (tbxResult.Text.Length > 0)
                        tbxResult.Text = tbxResult.Text.Substring(0, tbxResult.Text.Length - 1);
                    break;
                case "Space":
                    tbxResult.Text += " ";
                    break;
                case "Shift":
                    // Stops at the first null slot, which is index 39 here. Digits, "-", "_" and
                    // "." have no case, so ToUpper and ToLower leave them as they are, while
                    // letters flip between forms such as "Q" and "q".
                    for (int i = 0; i < Letters.Length && Letters[i] != null; i++)
                        Letters[i].Text = char.IsUpper(Letters[i].Text[0]) ? Letters[i].Text.ToLower() : Letters[i].Text.ToUpper();
                    break;
                default:
                    // A key's current caption is what gets appended, so after Shift the letters
                    // are typed in lowercase.
                    tbxResult.Text += key;
                    break;
            }
        }
    }
}
