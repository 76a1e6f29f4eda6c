/*
 * Edits a working copy of the MediaFolders setting in a list box. The constructor loads the
 * setting's folders, and Add and Remove change only the list. The OK button's click handler clears
 * the setting and writes the list back into it, so Cancel leaves the setting as it was. ScanNow
 * exposes the check box's state to whoever showed the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PsyPlay3505
{
    /// <summary>
    /// Chooses the folders that the media scan walks. The changed list is kept only on OK.
    /// </summary>
    public class MediaFolderSelector : Form
    {
        private ListBox listBoxFolders;
        private Button buttonAdd;
        private Button buttonRemove;
        private CheckBox checkBoxScanNow;
        private Button buttonOK;
        private Button buttonCancel;

        public MediaFolderSelector()
        {
            InitializeComponent();
            foreach (string folder in Properties.Settings.Default.MediaFolders)
                listBoxFolders.Items.Add(folder);
        }

        public bool ScanNow
        {
            get { return checkBoxScanNow.Checked; }
        }

        private void InitializeComponent()
        {
            this.listBoxFolders = new ListBox();
            this.buttonAdd = new Button();
            this.buttonRemove = new Button();
            this.checkBoxScanNow = new CheckBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // listBoxFolders
            // 
            this.listBoxFolders.HorizontalScrollbar = true;
            this.listBoxFolders.Location = new Point(12, 12);
            this.listBoxFolders.Name = "listBoxFolders";
            this.listBoxFolders.Size = new Size(268, 134);
            this.listBoxFolders.TabIndex = 0;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new Point(12, 152);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(75, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.AddFolder);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new Point(93, 152);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new Size(75, 23);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new EventHandler(this.RemoveFolder);
            // 
            // checkBoxScanNow
            // 
            this.checkBoxScanNow.Location = new Point(12, 181);
            this.checkBoxScanNow.Name = "checkBoxScanNow";
            this.checkBoxScanNow.Size = new Size(268, 17);
            this.checkBoxScanNow.TabIndex = 3;
            this.checkBoxScanNow.Text = "Scan the folders now";
            this.checkBoxScanNow.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(124, 204);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.KeepFolders);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(205, 204);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // MediaFolderSelector
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(292, 236);
            this.Controls.Add(this.listBoxFolders);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.checkBoxScanNow);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MediaFolderSelector";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Media Folders";
            this.ResumeLayout(false);
        }

        private void AddFolder(object sender, EventArgs e)
        {
            FolderBrowserDialog browse = new FolderBrowserDialog();
            // A folder that is already listed is not added again, so picking it twice leaves one
            // entry.
            if (browse.ShowDialog() == DialogResult.OK && !listBoxFolders.Items.Contains(browse.SelectedPath))
                listBoxFolders.Items.Add(browse.SelectedPath);
        }

        private void RemoveFolder(object sender, EventArgs e)
        {
            if (listBoxFolders.SelectedIndex >= 0)
                listBoxFolders.Items.RemoveAt(listBoxFolders.SelectedIndex);
        }

        private void KeepFolders(object sender, EventArgs e)
        {
            Properties.Settings.Default.MediaFolders.Clear();
            foreach (string folder in listBoxFolders.Items)
                Properties.Settings.Default.MediaFolders.Add(folder);
        }
    }
}
