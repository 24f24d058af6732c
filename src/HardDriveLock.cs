/*
 * Gates the program on a per-machine code. The first non-blank physical media serial number read
 * through WMI is hashed with SHA-256 and shortened to a hex string. The program counts as unlocked
 * only when a string value under the local machine registry equals that string. AttempttoUnlock
 * asks the operator for a code in a small dialog and writes it to that value unchecked; a later
 * IsProgramUnlocked call does the comparison.
 */
using System;
using System.Drawing;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NORLANIA
{
    /// <summary>
    /// The program's licence check: the program runs only where an unlock code stored for this
    /// machine matches the code made from its hard drive's identity.
    /// </summary>
    class HardDriveLock
    {
        private const string KEY = @"SOFTWARE\DalriZo\CalroLio";
        private const string VALUE = "UnlockCode";

        /// <summary>
        /// True only when the stored unlock code matches this machine's; anything that cannot be read counts as locked
        /// </summary>
        public bool IsProgramUnlocked()
        {
            try
            {
                string code = MakeCode(ReadDriveIdentity());
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KEY))
                {
                    // A missing key, a missing value or a non-string value each end as null or
                    // false here, so each counts as locked.
                    return key != null && code == key.GetValue(VALUE) as string;
                }
            }
            catch
            {
                // Failures to read the drive identity, to run WMI or to open the registry all land
                // here as locked.
                return false;
            }
        }

        /// <summary>
        /// Asks for the unlock code and stores what was typed
        /// </summary>
        public void AttempttoUnlock()
        {
            string code = PromptForCode();
            if (code == null)
                return;
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KEY))
                {
                    // Writing under the local machine hive can be refused; the catch drops that
                    // failure and leaves any earlier value in place.
                    key.SetValue(VALUE, code);
                }
            }
            catch { }
        }

        private static string ReadDriveIdentity()
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_PhysicalMedia"))
            {
                foreach (ManagementBaseObject drive in searcher.Get())
                {
                    // Missing and blank serials are skipped, and the first non-blank serial in the
                    // order WMI returns them is used.
                    string serial = (drive["SerialNumber"] as string ?? "").Trim();
                    if (serial != "")
                        return serial;
                }
            }
            throw new InvalidOperationException("The hard drive's identity cannot be read");
        }

        private static string MakeCode(string identity)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes("CalroLio:" + identity));
                // The first 8 hash bytes become 16 uppercase hex digits once BitConverter's dashes
                // are removed, so a typed code must match that case exactly.
                return BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }

        private static string PromptForCode()
        {
            using (Form prompt = new Form())
            {
                Label label = new Label { Text = "Enter the unlock code:", Location = new Point(10, 10), AutoSize = true };
                TextBox code = new TextBox { Location = new Point(10, 35), Width = 260 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(110, 70) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(195, 70) };
                prompt.Text = "CalroLio is locked";
                prompt.ClientSize = new Size(280, 105);
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterScreen;
                prompt.Controls.AddRange(new Control[] { label, code, ok, cancel });
                prompt.AcceptButton = ok;
                prompt.CancelButton = cancel;
                // Enter acts as OK and Escape as Cancel. OK with an empty box returns an empty
                // string, not null, and AttempttoUnlock stores that string.
                return prompt.ShowDialog() == DialogResult.OK ? code.Text.Trim() : null;
            }
        }
    }
}
