/*
 * Loading the form copies the saved settings into the controls, and each check box Click handler
 * writes its value straight back into Properties.Settings.Default, so the rest of the program sees
 * changes at once. Only OK calls Save to persist them. The skin combo box lists the default skin
 * at index 0, followed by one entry per SkinFolders path in the same order, and every skin handler
 * converts between the two by adding or subtracting one. The tray and control-bar handlers keep
 * dependent options in step with their parent box. The skin and extension lists are rebuilt from
 * settings after each add or remove.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

namespace PsyPlay3505 {
    public partial class Preferences : Form {
        public Preferences() {
            InitializeComponent();
        }

        /// <summary>
        /// Setting Checked in code does not raise Click, and every handler here is wired to Click,
        /// so filling the boxes writes nothing back to settings.
        /// </summary>
        private void Preferences_Load(object sender, EventArgs e) {
            Macros.ScanForBrokenLinks();

            checkBoxLoopPlaylist.Checked = Properties.Settings.Default.LoopList;
            checkBoxShufflePlaylist.Checked = Properties.Settings.Default.ShuffleList;

            checkBoxShowTray.Checked = Properties.Settings.Default.ShowTrayIcon;
            checkBoxMinimizeTray.Checked = Properties.Settings.Default.MinimizeToTray;
            checkBoxCloseTray.Checked = Properties.Settings.Default.CloseToTray;

            // Rebuilds the skin list and selects the entry matching the saved Skin path.
            UpdateSkinBox();

            checkBoxScanOnStartUp.Checked = Properties.Settings.Default.ScanOnStartUp;
            checkBoxRecurse.Checked = Properties.Settings.Default.Recurse;
            checkBoxAddToLibraryOnPlay.Checked = Properties.Settings.Default.AddToLibraryOnPlay;
            checkBoxAllowDuplicates.Checked = Properties.Settings.Default.AllowDuplicates;

            checkBoxShowBar.Checked = Properties.Settings.Default.ShowControlBar;
            checkBoxShowText.Checked = Properties.Settings.Default.ShowButtonText;
            checkBoxShowImages.Checked = Properties.Settings.Default.ShowButtonImages;
            
            checkBoxShowVolume.Checked = Properties.Settings.Default.ShowVolume;
            checkBoxShowMute.Checked = Properties.Settings.Default.ShowMute;
            checkBoxShowBalance.Checked = Properties.Settings.Default.ShowBalance;
            checkBoxShowPosition.Checked = Properties.Settings.Default.ShowPosition;

            UpdateExtensionBox();
        }

        /// <summary>
        /// Combo index n maps to SkinFolders[n - 1]; index 0 stands for the default skin. For
        /// example, with SkinFolders = [A, B], selecting index 2 stores B. The OK button's
        /// DialogResult closes the form after this runs.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {
            if (comboBoxSkins.SelectedIndex > 0)
                Properties.Settings.Default.Skin = Properties.Settings.Default.SkinFolders[comboBoxSkins.SelectedIndex - 1];
            else
                Properties.Settings.Default.Skin = Properties.Resources.DefaultSkin;

            // Persists every value the Click handlers have already written, not just the skin.
            Properties.Settings.Default.Save();
        }

        private void LoopPlaylist(object sender, EventArgs e) {
            Properties.Settings.Default.LoopList = checkBoxLoopPlaylist.Checked;
        }

        private void ShufflePlaylist(object sender, EventArgs e) {
            Properties.Settings.Default.ShuffleList = checkBoxShufflePlaylist.Checked;
        }

        private void SetTaskTrayState(object sender, EventArgs e) {
            // The sender is null when this method calls itself or when DefaultSettings calls it.
            // The cast then yields null, which never equals checkBoxShowTray, so that call takes
            // the dependent-option path.
            CheckBox checkBox = (CheckBox)sender;

            // Minimize and close to tray are only allowed while the tray icon is shown.
            if (checkBoxShowTray.Checked) {
                Properties.Settings.Default.ShowTrayIcon = true;
                if (checkBoxMinimizeTray.Checked) Properties.Settings.Default.MinimizeToTray = true; else Properties.Settings.Default.MinimizeToTray = false;
                if (checkBoxCloseTray.Checked) Properties.Settings.Default.CloseToTray = true; else Properties.Settings.Default.CloseToTray = false;
            } else {
                // Unchecking "Show in tray" clears both dependent options in the boxes and in
                // settings.
                if (checkBox == checkBoxShowTray) {
                    checkBoxMinimizeTray.Checked = false;
                    checkBoxCloseTray.Checked = false;
                    checkBoxShowTray.Checked = false;
                    Properties.Settings.Default.ShowTrayIcon = false;
                    Properties.Settings.Default.MinimizeToTray = false;
                    Properties.Settings.Default.CloseToTray = false;
                } else {
                    // Checking a dependent option while "Show in tray" is off turns it back on.
                    // For example, with the tray off, checking "Minimize to tray" checks "Show in
                    // tray"; the null-sender call then takes the first branch and stores true,
                    // true and the Close box's state. The recursion goes only one level deep.
                    checkBoxShowTray.Checked = true;
                    SetTaskTrayState(null, null);
                }
            }
        }

        /// <summary>
        /// Cancelling the folder dialog does nothing. Otherwise the else branches pair inward: the
        /// first else answers a failed IsSkinFolder check, the second answers a path already in
        /// SkinFolders. Contains compares whole strings exactly.
        /// </summary>
        private void AddSkin(object sender, EventArgs e) {
            FolderBrowserDialog browse = new FolderBrowserDialog();

            if (browse.ShowDialog() == DialogResult.OK)
                if (!Properties.Settings.Default.SkinFolders.Contains(browse.SelectedPath))
                    if (Macros.IsSkinFolder(browse.SelectedPath)) {
                        Properties.Settings.Default.SkinFolders.Add(browse.SelectedPath);
                        UpdateSkinBox();
                        MessageBox.Show("Skin folder sucessfully added.", "Skins", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1); }
                        else MessageBox.Show("This is not a valid PsyPlay skin folder.", "Skins", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                else MessageBox.Show("This skin already exists in PsyPlay.", "Skins", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        private void RemoveSkin(object sender, EventArgs e) {
            // Index 0 is the default skin, which has no SkinFolders entry to remove.
            if (comboBoxSkins.SelectedIndex > 0) {
                String skinFolder = Properties.Settings.Default.SkinFolders[comboBoxSkins.SelectedIndex - 1];

                // Answering Yes deletes the folder and everything under it before the reference is
                // dropped. If the delete fails, its error is shown and the reference stays in
                // SkinFolders.
                if (MessageBox.Show("Do you want to delete the folder as well as the reference?", "Skins", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    try {
                        Directory.Delete(skinFolder, true);
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message, "Skins", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }

                // Answering No skips the delete and removes only the reference. If this was the
                // current Skin, the combo box falls back to index 0, but Settings.Skin itself
                // changes only when OK is pressed.
                Properties.Settings.Default.SkinFolders.Remove(skinFolder);
                UpdateSkinBox();
            } else MessageBox.Show("The default skin cannot be removed.", "Skins", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Each folder is shown by its last backslash-separated segment, so C:\Skins\Dark appears
        /// as Dark. A path ending in a backslash produces an empty entry.
        /// </summary>
        void UpdateSkinBox() {
            comboBoxSkins.Items.Clear();
            comboBoxSkins.Items.Add(Properties.Resources.DefaultSkin);

            foreach (String path in Properties.Settings.Default.SkinFolders) {
                String[] skin = path.Split('\\');

                comboBoxSkins.Items.Add(skin[skin.Length - 1]);
            }

            // A Skin that is not in SkinFolders, including the default skin resource, selects
            // index 0.
            if (Properties.Settings.Default.SkinFolders.Contains(Properties.Settings.Default.Skin))
                comboBoxSkins.SelectedIndex = 1 + Properties.Settings.Default.SkinFolders.IndexOf(Properties.Settings.Default.Skin);
            else
                comboBoxSkins.SelectedIndex = 0;
        }

        private void DefaultSettings(object sender, EventArgs e) {
            if (MessageBox.Show("This will reset all of the settings in PsyPlay.\nThis process also clears the media folders,\nmedia library and playlist of items.\n\nAre you sure?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK) {
                // Reset restores the settings to their defaults. The four lists are then replaced
                // with empty collections, so they end up empty whatever their default values are.
                Properties.Settings.Default.Reset();

                Properties.Settings.Default.MediaFolders = new StringCollection();
                Properties.Settings.Default.MediaLibrary = new StringCollection();
                Properties.Settings.Default.Playlist = new StringCollection();
                Properties.Settings.Default.SkinFolders = new StringCollection();

                // The tray boxes are first set from the reset settings, then the call is passed a
                // null sender, so it is treated as a click on a dependent option, not on "Show in
                // tray".
                checkBoxShowTray.Checked = Properties.Settings.Default.ShowTrayIcon;
                checkBoxMinimizeTray.Checked = Properties.Settings.Default.MinimizeToTray;
                checkBoxCloseTray.Checked = Properties.Settings.Default.CloseToTray;
                SetTaskTrayState(null, null);
                // With SkinFolders now empty, the box holds only the default entry, and index 0 is
                // selected.
                UpdateSkinBox();
            }
        }

        private void ScanOnStartUp(object sender, EventArgs e) {
            Properties.Settings.Default.ScanOnStartUp = checkBoxScanOnStartUp.Checked;
        }

        private void Recurse(object sender, EventArgs e) {
            Properties.Settings.Default.Recurse = checkBoxRecurse.Checked;
        }

        private void AddToMediaLibraryWhenPlayed(object sender, EventArgs e) {
            Properties.Settings.Default.AddToLibraryOnPlay = checkBoxAddToLibraryOnPlay.Checked;
        }

        private void AllowDuplicates(object sender, EventArgs e) {
            Properties.Settings.Default.AllowDuplicates = checkBoxAllowDuplicates.Checked;
        }

        private void SelectMediaFolders(object sender, EventArgs e) {
            Macros.SelectMediaFolders();
        }

        public void ScanForMissing(object sender, EventArgs e) {
            Macros.ScanForBrokenLinks();
        }

        public void ScanMediaFolders(object sender, EventArgs e) {
            Macros.ScanMediaFolders();
        }

        private void ClearMediaLibrary(object sender, EventArgs e) {
            Macros.ClearMediaLibrary();
        }

        private void SetControlBarState(object sender, EventArgs e) {
            CheckBox checkBox = (CheckBox)sender;

            // The bar is shown only while text, images or both are on. Turning the bar on
            // picks images only.
            if (checkBox == checkBoxShowBar) {
                if (!checkBoxShowBar.Checked) {
                    checkBoxShowImages.Checked = false;
                    checkBoxShowText.Checked = false;
                    Properties.Settings.Default.ShowControlBar = false;
                    Properties.Settings.Default.ShowButtonText = false;
                    Properties.Settings.Default.ShowButtonImages = false;
                } else {
                    checkBoxShowImages.Checked = true;
                    checkBoxShowText.Checked = false;
                    Properties.Settings.Default.ShowControlBar = true;
                    Properties.Settings.Default.ShowButtonText = false;
                    Properties.Settings.Default.ShowButtonImages = true;
                }
            } else {
                // Clicking the text or images box sets the bar from them. For example, turning off
                // images while text is already off unchecks the bar and stores false; turning
                // either back on checks it. Setting the bar box's Checked in code does not
                // re-enter this handler.
                if (checkBoxShowText.Checked) Properties.Settings.Default.ShowButtonText = true; else Properties.Settings.Default.ShowButtonText = false;
                if (checkBoxShowImages.Checked) Properties.Settings.Default.ShowButtonImages = true; else Properties.Settings.Default.ShowButtonImages = false;

                if (!Properties.Settings.Default.ShowButtonText && !Properties.Settings.Default.ShowButtonImages) { checkBoxShowBar.Checked = false; Properties.Settings.Default.ShowControlBar = false; } else { checkBoxShowBar.Checked = true; Properties.Settings.Default.ShowControlBar = true; } 
            }
        }

        private void SetVolumeState(object sender, EventArgs e) {
            CheckBox checkBox = (CheckBox)sender;

            // Dispatch uses the control's Name string, and there is no default case, so a renamed
            // volume box would stop updating its setting without any error.
            switch (checkBox.Name) {
                case "checkBoxShowVolume":
                    Properties.Settings.Default.ShowVolume = checkBox.Checked;
                    break;
                case "checkBoxShowMute":
                    Properties.Settings.Default.ShowMute = checkBox.Checked;
                    break;
                case "checkBoxShowBalance":
                    Properties.Settings.Default.ShowBalance = checkBox.Checked;
                    break;
            }
        }

        private void ShowPosition(object sender, EventArgs e) {
            Properties.Settings.Default.ShowPosition = checkBoxShowPosition.Checked;
        }

        private void AddExtension(object sender, EventArgs e) {
            StringDialog box = new StringDialog();
            box.DialogTitle = "Add extension.";
            box.DialogInformation = "Input an extension as \".xxx\" without the quotation marks then press return to accept.";

            if (box.ShowDialog() == DialogResult.OK) {
                // The only check is a leading dot. ".mp3" is passed on to AddAcceptedExtension;
                // "mp3" is rejected with a message.
                if (box.DialogText.StartsWith(".")) Macros.AddAcceptedExtension(box.DialogText);
                else MessageBox.Show("An extension must start with a \".\" mark.", "Extensions", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            // Runs whether the dialog was accepted or not, so the list is always rebuilt from
            // settings.
            box.Dispose();
            UpdateExtensionBox();
        }

        private void RemoveExtension(object sender, EventArgs e) {
            // RemoveAt uses the combo index directly. This works because UpdateExtensionBox fills
            // the combo box in collection order right after sorting, so the two positions line up.
            // An empty list leaves SelectedIndex at -1, so nothing is removed.
            if (comboBoxExtensions.SelectedIndex >= 0)
                Properties.Settings.Default.AcceptedExtensions.RemoveAt(comboBoxExtensions.SelectedIndex);
            UpdateExtensionBox();
        }

        void UpdateExtensionBox() {
            // Sorting runs before the fill, so the displayed order and AcceptedExtensions stay
            // aligned for RemoveExtension.
            Macros.SortStringCollection(Properties.Settings.Default.AcceptedExtensions);

            comboBoxExtensions.Items.Clear();
            foreach (String extension in Properties.Settings.Default.AcceptedExtensions) comboBoxExtensions.Items.Add(extension);
            // Selects the first extension when any exist; otherwise the box has no selection.
            if (comboBoxExtensions.Items.Count > 0) comboBoxExtensions.SelectedIndex = 0;
        }
    }
}
