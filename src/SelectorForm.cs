/*
 * A modal browser that shows the sub-folders and .csv recipes of one folder at a time. ShowFolder
 * fills the list with the folders, in brackets, followed by the files, each group sorted. Tapping
 * a folder opens it, and Up returns to the parent folder but is disabled at the starting folder.
 * Select closes the dialog with OK only while a file is selected. RunSelector then returns that
 * file's full path and leaves its name, without the extension, in SelectedName. The beep callback
 * runs on every button or list tap.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NORLANIA
{
    /// <summary>
    /// Modal picker of a recipe (.csv) in a folder and its sub-folders
    /// </summary>
    public class SelectorForm : Form
    {
        public delegate void ButtonPressed();

        public string SelectedName;

        internal ListBox lbxItems;
        internal Button btnSelect;
        private Button btnUp;
        private Label lblFolder;
        private string RootFolder;
        private string CurrentFolder;
        private ButtonPressed Beep;

        /// <summary>
        /// A list entry keeps the full path behind the displayed name; ToString is what the ListBox
        /// shows, so folders appear as "[name]".
        /// </summary>
        private class SelectorItem
        {
            public string Name;
            public string Path;
            public ListItemType Type;

            public override string ToString()
            {
                return Type == ListItemType.Folder ? "[" + Name + "]" : Name;
            }
        }

        public SelectorForm()
        {
            Font = new Font("Microsoft Sans Serif", 16F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(500, 420);
            Text = "Select a Recipe";

            lblFolder = new Label { Location = new Point(10, 8), Size = new Size(480, 28) };
            lbxItems = new ListBox { Location = new Point(10, 40), Size = new Size(480, 300) };
            lbxItems.Click += lbxItems_Click;
            btnUp = new Button { Text = "Up", Location = new Point(10, 350), Size = new Size(150, 60) };
            // The trailing separator is trimmed so that GetParent returns the real parent, and it
            // is then added back. For example, "C:\R\A\" gives "C:\R\". The folders shown
            // therefore always end in the separator, and Up is disabled at the root only when
            // RunSelector was given a folder in that same form.
            btnUp.Click += delegate { Press(); ShowFolder(Directory.GetParent(CurrentFolder.TrimEnd(Path.DirectorySeparatorChar)).FullName + Path.DirectorySeparatorChar); };
            btnSelect = new Button { Text = "Select", Location = new Point(175, 350), Size = new Size(150, 60) };
            btnSelect.Click += btnSelect_Click;
            // Setting DialogResult on the button makes a click close the dialog with Cancel, with
            // no code of its own.
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(340, 350), Size = new Size(150, 60) };
            btnCancel.Click += delegate { Press(); };
            Controls.AddRange(new Control[] { lblFolder, lbxItems, btnUp, btnSelect, btnCancel });
        }

        /// <summary>
        /// Shows the recipes of a folder; returns the chosen recipe's full path, or null when cancelled
        /// </summary>
        public string RunSelector(string folder, ButtonPressed beep)
        {
            RootFolder = folder;
            Beep = beep;
            ShowFolder(folder);
            if (ShowDialog() != DialogResult.OK)
                return null;
            // OK is set only by btnSelect_Click while a file entry is selected, so the selected
            // item here is that file.
            SelectorItem item = (SelectorItem)lbxItems.SelectedItem;
            SelectedName = item.Name;
            return item.Path;
        }

        private void ShowFolder(string folder)
        {
            CurrentFolder = folder;
            lblFolder.Text = folder;
            // The root is recognised by a plain string comparison of the folder paths.
            btnUp.Enabled = folder != RootFolder;
            lbxItems.Items.Clear();
            try
            {
                // Both listings are read before anything is added, so an IO or access error leaves
                // the list empty rather than half filled.
                string[] folders = Directory.GetDirectories(folder);
                string[] files = Directory.GetFiles(folder, "*.csv");
                // The full paths share one folder, so sorting them orders the entries by name.
                Array.Sort(folders);
                Array.Sort(files);
                foreach (string path in folders)
                    lbxItems.Items.Add(new SelectorItem { Name = Path.GetFileName(path), Path = path, Type = ListItemType.Folder });
                foreach (string path in files)
                    lbxItems.Items.Add(new SelectorItem { Name = Path.GetFileNameWithoutExtension(path), Path = path, Type = ListItemType.File });
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        private void lbxItems_Click(object sender, EventArgs e)
        {
            Press();
            SelectorItem item = lbxItems.SelectedItem as SelectorItem;
            if (item != null && item.Type == ListItemType.Folder)
                ShowFolder(item.Path + Path.DirectorySeparatorChar);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            Press();
            SelectorItem item = lbxItems.SelectedItem as SelectorItem;
            // A tapped folder is opened at once, so Select only ever acts on a file.
            if (item != null && item.Type == ListItemType.File)
                DialogResult = DialogResult.OK;
        }

        private void Press()
        {
            if (Beep != null)
                Beep();
        }
    }
}
