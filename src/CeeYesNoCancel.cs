/*
 * Builds a fixed dialog with a text label and three answer buttons. ShowYesNoCancel sets the
 * caption and the text, blocks until a button is pressed and returns that button's DialogResult.
 * When a callback was given, each press calls it first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORLANIA
{
    /// <summary>
    /// Small modal question answered with Yes, No or Cancel
    /// </summary>
    public class CeeYesNoCancel : Form
    {
        public delegate void ButtonPressed();

        private Label lblText;
        private ButtonPressed Beep;

        public CeeYesNoCancel(ButtonPressed beep)
        {
            Beep = beep;
            Font = new Font("Microsoft Sans Serif", 16F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            // With its 320 by 170 client area, the dialog sits roughly centred on a 640 by 480
            // screen.
            Location = new Point(160, 155);
            ClientSize = new Size(320, 170);

            lblText = new Label { Location = new Point(10, 10), Size = new Size(300, 90), TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(lblText);
            string[] answers = { "Yes", "No", "Cancel" };
            DialogResult[] results = { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
            for (int i = 0; i < answers.Length; i++)
            {
                // A button's DialogResult closes the modal form with that result when the button
                // is clicked, so no handler has to set it.
                Button answer = new Button { Text = answers[i], DialogResult = results[i], Location = new Point(10 + i * 102, 110), Size = new Size(96, 50) };
                // Beep may be null, so the check keeps a press from throwing when no callback was
                // passed.
                answer.Click += delegate { if (Beep != null) Beep(); };
                Controls.Add(answer);
            }
        }

        public DialogResult ShowYesNoCancel(string caption, string text)
        {
            Text = caption;
            lblText.Text = text;
            return ShowDialog();
        }
    }
}
