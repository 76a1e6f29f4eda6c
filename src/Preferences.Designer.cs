namespace PsyPlay3505 {
    partial class Preferences {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preferences));
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxTaskTray = new System.Windows.Forms.GroupBox();
            this.checkBoxCloseTray = new System.Windows.Forms.CheckBox();
            this.checkBoxMinimizeTray = new System.Windows.Forms.CheckBox();
            this.checkBoxShowTray = new System.Windows.Forms.CheckBox();
            this.buttonClearMediaLibrary = new System.Windows.Forms.Button();
            this.buttonSelectMediaFolders = new System.Windows.Forms.Button();
            this.buttonScanMedia = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.colorDialogCustomize = new System.Windows.Forms.ColorDialog();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.tabControlPreferences = new System.Windows.Forms.TabControl();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.groupBoxSkin = new System.Windows.Forms.GroupBox();
            this.comboBoxSkins = new System.Windows.Forms.ComboBox();
            this.buttonAddSkin = new System.Windows.Forms.Button();
            this.buttonRemoveSkin = new System.Windows.Forms.Button();
            this.labelSkin = new System.Windows.Forms.Label();
            this.groupBoxPlaylist = new System.Windows.Forms.GroupBox();
            this.checkBoxShufflePlaylist = new System.Windows.Forms.CheckBox();
            this.checkBoxLoopPlaylist = new System.Windows.Forms.CheckBox();
            this.mediaLibraryTab = new System.Windows.Forms.TabPage();
            this.checkBoxAllowDuplicates = new System.Windows.Forms.CheckBox();
            this.checkBoxScanOnStartUp = new System.Windows.Forms.CheckBox();
            this.checkBoxRecurse = new System.Windows.Forms.CheckBox();
            this.checkBoxAddToLibraryOnPlay = new System.Windows.Forms.CheckBox();
            this.customizeTab = new System.Windows.Forms.TabPage();
            this.checkBoxShowPosition = new System.Windows.Forms.CheckBox();
            this.checkBoxShowVolume = new System.Windows.Forms.CheckBox();
            this.checkBoxShowBar = new System.Windows.Forms.CheckBox();
            this.checkBoxShowText = new System.Windows.Forms.CheckBox();
            this.checkBoxShowImages = new System.Windows.Forms.CheckBox();
            this.checkBoxShowMute = new System.Windows.Forms.CheckBox();
            this.checkBoxShowBalance = new System.Windows.Forms.CheckBox();
            this.groupBoxControlBar = new System.Windows.Forms.GroupBox();
            this.groupBoxVolumePanel = new System.Windows.Forms.GroupBox();
            this.advancedTab = new System.Windows.Forms.TabPage();
            this.advancedLabel = new System.Windows.Forms.Label();
            this.groupBoxAcceptedExtensions = new System.Windows.Forms.GroupBox();
            this.buttonRemoveExtension = new System.Windows.Forms.Button();
            this.buttonAddExtension = new System.Windows.Forms.Button();
            this.comboBoxExtensions = new System.Windows.Forms.ComboBox();
            this.groupBoxTaskTray.SuspendLayout();
            this.tabControlPreferences.SuspendLayout();
            this.generalTab.SuspendLayout();
            this.groupBoxSkin.SuspendLayout();
            this.groupBoxPlaylist.SuspendLayout();
            this.mediaLibraryTab.SuspendLayout();
            this.customizeTab.SuspendLayout();
            this.groupBoxControlBar.SuspendLayout();
            this.groupBoxVolumePanel.SuspendLayout();
            this.advancedTab.SuspendLayout();
            this.groupBoxAcceptedExtensions.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(117, 258);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBoxTaskTray
            // 
            this.groupBoxTaskTray.Controls.Add(this.checkBoxCloseTray);
            this.groupBoxTaskTray.Controls.Add(this.checkBoxMinimizeTray);
            this.groupBoxTaskTray.Controls.Add(this.checkBoxShowTray);
            this.groupBoxTaskTray.Location = new System.Drawing.Point(127, 6);
            this.groupBoxTaskTray.Name = "groupBoxTaskTray";
            this.groupBoxTaskTray.Size = new System.Drawing.Size(116, 95);
            this.groupBoxTaskTray.TabIndex = 2;
            this.groupBoxTaskTray.TabStop = false;
            this.groupBoxTaskTray.Text = "Task Tray";
            // 
            // checkBoxCloseTray
            // 
            this.checkBoxCloseTray.AutoSize = true;
            this.checkBoxCloseTray.Location = new System.Drawing.Point(6, 65);
            this.checkBoxCloseTray.Name = "checkBoxCloseTray";
            this.checkBoxCloseTray.Size = new System.Drawing.Size(84, 17);
            this.checkBoxCloseTray.TabIndex = 5;
            this.checkBoxCloseTray.Text = "Close to tray";
            this.checkBoxCloseTray.UseVisualStyleBackColor = true;
            this.checkBoxCloseTray.Click += new System.EventHandler(this.SetTaskTrayState);
            // 
            // checkBoxMinimizeTray
            // 
            this.checkBoxMinimizeTray.AutoSize = true;
            this.checkBoxMinimizeTray.Location = new System.Drawing.Point(6, 42);
            this.checkBoxMinimizeTray.Name = "checkBoxMinimizeTray";
            this.checkBoxMinimizeTray.Size = new System.Drawing.Size(98, 17);
            this.checkBoxMinimizeTray.TabIndex = 4;
            this.checkBoxMinimizeTray.Text = "Minimize to tray";
            this.checkBoxMinimizeTray.UseVisualStyleBackColor = true;
            this.checkBoxMinimizeTray.Click += new System.EventHandler(this.SetTaskTrayState);
            // 
            // checkBoxShowTray
            // 
            this.checkBoxShowTray.AutoSize = true;
            this.checkBoxShowTray.Location = new System.Drawing.Point(6, 19);
            this.checkBoxShowTray.Name = "checkBoxShowTray";
            this.checkBoxShowTray.Size = new System.Drawing.Size(84, 17);
            this.checkBoxShowTray.TabIndex = 3;
            this.checkBoxShowTray.Text = "Show in tray";
            this.checkBoxShowTray.UseVisualStyleBackColor = true;
            this.checkBoxShowTray.Click += new System.EventHandler(this.SetTaskTrayState);
            // 
            // buttonClearMediaLibrary
            // 
            this.buttonClearMediaLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearMediaLibrary.Location = new System.Drawing.Point(153, 92);
            this.buttonClearMediaLibrary.Name = "buttonClearMediaLibrary";
            this.buttonClearMediaLibrary.Size = new System.Drawing.Size(91, 22);
            this.buttonClearMediaLibrary.TabIndex = 15;
            this.buttonClearMediaLibrary.Text = "Clear Media";
            this.buttonClearMediaLibrary.UseVisualStyleBackColor = true;
            this.buttonClearMediaLibrary.Click += new System.EventHandler(this.ClearMediaLibrary);
            // 
            // buttonSelectMediaFolders
            // 
            this.buttonSelectMediaFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectMediaFolders.Location = new System.Drawing.Point(153, 6);
            this.buttonSelectMediaFolders.Name = "buttonSelectMediaFolders";
            this.buttonSelectMediaFolders.Size = new System.Drawing.Size(93, 52);
            this.buttonSelectMediaFolders.TabIndex = 14;
            this.buttonSelectMediaFolders.Text = "Select Media Folders";
            this.buttonSelectMediaFolders.UseVisualStyleBackColor = true;
            this.buttonSelectMediaFolders.Click += new System.EventHandler(this.SelectMediaFolders);
            // 
            // buttonScanMedia
            // 
            this.buttonScanMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonScanMedia.Location = new System.Drawing.Point(153, 64);
            this.buttonScanMedia.Name = "buttonScanMedia";
            this.buttonScanMedia.Size = new System.Drawing.Size(93, 22);
            this.buttonScanMedia.TabIndex = 12;
            this.buttonScanMedia.Text = "Scan For Media";
            this.buttonScanMedia.UseVisualStyleBackColor = true;
            this.buttonScanMedia.Click += new System.EventHandler(this.ScanMediaFolders);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 258);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // colorDialogCustomize
            // 
            this.colorDialogCustomize.AnyColor = true;
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location = new System.Drawing.Point(6, 184);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(95, 23);
            this.buttonDefault.TabIndex = 5;
            this.buttonDefault.Text = "Default Settings";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.DefaultSettings);
            // 
            // tabControlPreferences
            // 
            this.tabControlPreferences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlPreferences.Controls.Add(this.generalTab);
            this.tabControlPreferences.Controls.Add(this.mediaLibraryTab);
            this.tabControlPreferences.Controls.Add(this.customizeTab);
            this.tabControlPreferences.Controls.Add(this.advancedTab);
            this.tabControlPreferences.Location = new System.Drawing.Point(12, 12);
            this.tabControlPreferences.Name = "tabControlPreferences";
            this.tabControlPreferences.SelectedIndex = 0;
            this.tabControlPreferences.Size = new System.Drawing.Size(260, 240);
            this.tabControlPreferences.TabIndex = 6;
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.groupBoxSkin);
            this.generalTab.Controls.Add(this.groupBoxPlaylist);
            this.generalTab.Controls.Add(this.buttonDefault);
            this.generalTab.Controls.Add(this.groupBoxTaskTray);
            this.generalTab.Location = new System.Drawing.Point(4, 22);
            this.generalTab.Name = "generalTab";
            this.generalTab.Padding = new System.Windows.Forms.Padding(3);
            this.generalTab.Size = new System.Drawing.Size(252, 214);
            this.generalTab.TabIndex = 0;
            this.generalTab.Text = "General";
            this.generalTab.UseVisualStyleBackColor = true;
            // 
            // groupBoxSkin
            // 
            this.groupBoxSkin.Controls.Add(this.comboBoxSkins);
            this.groupBoxSkin.Controls.Add(this.buttonAddSkin);
            this.groupBoxSkin.Controls.Add(this.buttonRemoveSkin);
            this.groupBoxSkin.Controls.Add(this.labelSkin);
            this.groupBoxSkin.Location = new System.Drawing.Point(6, 107);
            this.groupBoxSkin.Name = "groupBoxSkin";
            this.groupBoxSkin.Size = new System.Drawing.Size(238, 71);
            this.groupBoxSkin.TabIndex = 23;
            this.groupBoxSkin.TabStop = false;
            this.groupBoxSkin.Text = "Skins";
            // 
            // comboBoxSkins
            // 
            this.comboBoxSkins.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSkins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSkins.FormattingEnabled = true;
            this.comboBoxSkins.Location = new System.Drawing.Point(80, 11);
            this.comboBoxSkins.Name = "comboBoxSkins";
            this.comboBoxSkins.Size = new System.Drawing.Size(152, 21);
            this.comboBoxSkins.TabIndex = 18;
            // 
            // buttonAddSkin
            // 
            this.buttonAddSkin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddSkin.Location = new System.Drawing.Point(87, 42);
            this.buttonAddSkin.Name = "buttonAddSkin";
            this.buttonAddSkin.Size = new System.Drawing.Size(71, 23);
            this.buttonAddSkin.TabIndex = 17;
            this.buttonAddSkin.Text = "Add";
            this.buttonAddSkin.UseVisualStyleBackColor = true;
            this.buttonAddSkin.Click += new System.EventHandler(this.AddSkin);
            // 
            // buttonRemoveSkin
            // 
            this.buttonRemoveSkin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveSkin.Location = new System.Drawing.Point(164, 42);
            this.buttonRemoveSkin.Name = "buttonRemoveSkin";
            this.buttonRemoveSkin.Size = new System.Drawing.Size(68, 23);
            this.buttonRemoveSkin.TabIndex = 20;
            this.buttonRemoveSkin.Text = "Remove";
            this.buttonRemoveSkin.UseVisualStyleBackColor = true;
            this.buttonRemoveSkin.Click += new System.EventHandler(this.RemoveSkin);
            // 
            // labelSkin
            // 
            this.labelSkin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSkin.Location = new System.Drawing.Point(6, 11);
            this.labelSkin.Name = "labelSkin";
            this.labelSkin.Size = new System.Drawing.Size(68, 21);
            this.labelSkin.TabIndex = 19;
            this.labelSkin.Text = "Select a skin";
            this.labelSkin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxPlaylist
            // 
            this.groupBoxPlaylist.Controls.Add(this.checkBoxShufflePlaylist);
            this.groupBoxPlaylist.Controls.Add(this.checkBoxLoopPlaylist);
            this.groupBoxPlaylist.Location = new System.Drawing.Point(6, 6);
            this.groupBoxPlaylist.Name = "groupBoxPlaylist";
            this.groupBoxPlaylist.Size = new System.Drawing.Size(115, 95);
            this.groupBoxPlaylist.TabIndex = 8;
            this.groupBoxPlaylist.TabStop = false;
            this.groupBoxPlaylist.Text = "Playlist";
            // 
            // checkBoxShufflePlaylist
            // 
            this.checkBoxShufflePlaylist.AutoSize = true;
            this.checkBoxShufflePlaylist.Location = new System.Drawing.Point(6, 42);
            this.checkBoxShufflePlaylist.Name = "checkBoxShufflePlaylist";
            this.checkBoxShufflePlaylist.Size = new System.Drawing.Size(93, 17);
            this.checkBoxShufflePlaylist.TabIndex = 8;
            this.checkBoxShufflePlaylist.Text = "Shuffle playlist";
            this.checkBoxShufflePlaylist.UseVisualStyleBackColor = true;
            this.checkBoxShufflePlaylist.Click += new System.EventHandler(this.ShufflePlaylist);
            // 
            // checkBoxLoopPlaylist
            // 
            this.checkBoxLoopPlaylist.AutoSize = true;
            this.checkBoxLoopPlaylist.Location = new System.Drawing.Point(6, 19);
            this.checkBoxLoopPlaylist.Name = "checkBoxLoopPlaylist";
            this.checkBoxLoopPlaylist.Size = new System.Drawing.Size(84, 17);
            this.checkBoxLoopPlaylist.TabIndex = 7;
            this.checkBoxLoopPlaylist.Text = "Loop playlist";
            this.checkBoxLoopPlaylist.UseVisualStyleBackColor = true;
            this.checkBoxLoopPlaylist.Click += new System.EventHandler(this.LoopPlaylist);
            // 
            // mediaLibraryTab
            // 
            this.mediaLibraryTab.Controls.Add(this.checkBoxAllowDuplicates);
            this.mediaLibraryTab.Controls.Add(this.checkBoxScanOnStartUp);
            this.mediaLibraryTab.Controls.Add(this.buttonClearMediaLibrary);
            this.mediaLibraryTab.Controls.Add(this.buttonSelectMediaFolders);
            this.mediaLibraryTab.Controls.Add(this.buttonScanMedia);
            this.mediaLibraryTab.Controls.Add(this.checkBoxRecurse);
            this.mediaLibraryTab.Controls.Add(this.checkBoxAddToLibraryOnPlay);
            this.mediaLibraryTab.Location = new System.Drawing.Point(4, 22);
            this.mediaLibraryTab.Name = "mediaLibraryTab";
            this.mediaLibraryTab.Padding = new System.Windows.Forms.Padding(3);
            this.mediaLibraryTab.Size = new System.Drawing.Size(252, 214);
            this.mediaLibraryTab.TabIndex = 1;
            this.mediaLibraryTab.Text = "Media Library";
            this.mediaLibraryTab.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowDuplicates
            // 
            this.checkBoxAllowDuplicates.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxAllowDuplicates.Location = new System.Drawing.Point(6, 85);
            this.checkBoxAllowDuplicates.Name = "checkBoxAllowDuplicates";
            this.checkBoxAllowDuplicates.Size = new System.Drawing.Size(107, 34);
            this.checkBoxAllowDuplicates.TabIndex = 16;
            this.checkBoxAllowDuplicates.Text = "Allow duplicate entries in playlist";
            this.checkBoxAllowDuplicates.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxAllowDuplicates.UseVisualStyleBackColor = true;
            this.checkBoxAllowDuplicates.Click += new System.EventHandler(this.AllowDuplicates);
            // 
            // checkBoxScanOnStartUp
            // 
            this.checkBoxScanOnStartUp.AutoSize = true;
            this.checkBoxScanOnStartUp.Location = new System.Drawing.Point(6, 6);
            this.checkBoxScanOnStartUp.Name = "checkBoxScanOnStartUp";
            this.checkBoxScanOnStartUp.Size = new System.Drawing.Size(135, 17);
            this.checkBoxScanOnStartUp.TabIndex = 8;
            this.checkBoxScanOnStartUp.Text = "Scan folders on startup";
            this.checkBoxScanOnStartUp.UseVisualStyleBackColor = true;
            this.checkBoxScanOnStartUp.Click += new System.EventHandler(this.ScanOnStartUp);
            // 
            // checkBoxRecurse
            // 
            this.checkBoxRecurse.AutoSize = true;
            this.checkBoxRecurse.Location = new System.Drawing.Point(6, 29);
            this.checkBoxRecurse.Name = "checkBoxRecurse";
            this.checkBoxRecurse.Size = new System.Drawing.Size(100, 17);
            this.checkBoxRecurse.TabIndex = 6;
            this.checkBoxRecurse.Text = "Recurse folders";
            this.checkBoxRecurse.UseVisualStyleBackColor = true;
            this.checkBoxRecurse.Click += new System.EventHandler(this.Recurse);
            // 
            // checkBoxAddToLibraryOnPlay
            // 
            this.checkBoxAddToLibraryOnPlay.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxAddToLibraryOnPlay.Location = new System.Drawing.Point(6, 52);
            this.checkBoxAddToLibraryOnPlay.Name = "checkBoxAddToLibraryOnPlay";
            this.checkBoxAddToLibraryOnPlay.Size = new System.Drawing.Size(126, 34);
            this.checkBoxAddToLibraryOnPlay.TabIndex = 6;
            this.checkBoxAddToLibraryOnPlay.Text = "Add to media library when played";
            this.checkBoxAddToLibraryOnPlay.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxAddToLibraryOnPlay.UseVisualStyleBackColor = true;
            this.checkBoxAddToLibraryOnPlay.Click += new System.EventHandler(this.AddToMediaLibraryWhenPlayed);
            // 
            // customizeTab
            // 
            this.customizeTab.Controls.Add(this.groupBoxVolumePanel);
            this.customizeTab.Controls.Add(this.checkBoxShowPosition);
            this.customizeTab.Controls.Add(this.groupBoxControlBar);
            this.customizeTab.Location = new System.Drawing.Point(4, 22);
            this.customizeTab.Name = "customizeTab";
            this.customizeTab.Size = new System.Drawing.Size(252, 214);
            this.customizeTab.TabIndex = 2;
            this.customizeTab.Text = "Customize";
            this.customizeTab.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowPosition
            // 
            this.checkBoxShowPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxShowPosition.AutoSize = true;
            this.checkBoxShowPosition.Location = new System.Drawing.Point(16, 151);
            this.checkBoxShowPosition.Name = "checkBoxShowPosition";
            this.checkBoxShowPosition.Size = new System.Drawing.Size(92, 17);
            this.checkBoxShowPosition.TabIndex = 32;
            this.checkBoxShowPosition.Text = "Show position";
            this.checkBoxShowPosition.UseVisualStyleBackColor = true;
            this.checkBoxShowPosition.Click += new System.EventHandler(this.ShowPosition);
            // 
            // checkBoxShowVolume
            // 
            this.checkBoxShowVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxShowVolume.AutoSize = true;
            this.checkBoxShowVolume.Location = new System.Drawing.Point(10, 19);
            this.checkBoxShowVolume.Name = "checkBoxShowVolume";
            this.checkBoxShowVolume.Size = new System.Drawing.Size(90, 17);
            this.checkBoxShowVolume.TabIndex = 31;
            this.checkBoxShowVolume.Text = "Show volume";
            this.checkBoxShowVolume.UseVisualStyleBackColor = true;
            this.checkBoxShowVolume.Click += new System.EventHandler(this.SetVolumeState);
            // 
            // checkBoxShowBar
            // 
            this.checkBoxShowBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxShowBar.AutoSize = true;
            this.checkBoxShowBar.Location = new System.Drawing.Point(6, 19);
            this.checkBoxShowBar.Name = "checkBoxShowBar";
            this.checkBoxShowBar.Size = new System.Drawing.Size(106, 17);
            this.checkBoxShowBar.TabIndex = 30;
            this.checkBoxShowBar.Text = "Show control bar";
            this.checkBoxShowBar.UseVisualStyleBackColor = true;
            this.checkBoxShowBar.Click += new System.EventHandler(this.SetControlBarState);
            // 
            // checkBoxShowText
            // 
            this.checkBoxShowText.AutoSize = true;
            this.checkBoxShowText.Location = new System.Drawing.Point(115, 42);
            this.checkBoxShowText.Name = "checkBoxShowText";
            this.checkBoxShowText.Size = new System.Drawing.Size(106, 17);
            this.checkBoxShowText.TabIndex = 22;
            this.checkBoxShowText.Text = "Show button text";
            this.checkBoxShowText.UseVisualStyleBackColor = true;
            this.checkBoxShowText.Click += new System.EventHandler(this.SetControlBarState);
            // 
            // checkBoxShowImages
            // 
            this.checkBoxShowImages.AutoSize = true;
            this.checkBoxShowImages.Location = new System.Drawing.Point(115, 19);
            this.checkBoxShowImages.Name = "checkBoxShowImages";
            this.checkBoxShowImages.Size = new System.Drawing.Size(122, 17);
            this.checkBoxShowImages.TabIndex = 23;
            this.checkBoxShowImages.Text = "Show button images";
            this.checkBoxShowImages.UseVisualStyleBackColor = true;
            this.checkBoxShowImages.Click += new System.EventHandler(this.SetControlBarState);
            // 
            // checkBoxShowMute
            // 
            this.checkBoxShowMute.AutoSize = true;
            this.checkBoxShowMute.Location = new System.Drawing.Point(115, 19);
            this.checkBoxShowMute.Name = "checkBoxShowMute";
            this.checkBoxShowMute.Size = new System.Drawing.Size(79, 17);
            this.checkBoxShowMute.TabIndex = 33;
            this.checkBoxShowMute.Text = "Show mute";
            this.checkBoxShowMute.UseVisualStyleBackColor = true;
            this.checkBoxShowMute.Click += new System.EventHandler(this.SetVolumeState);
            // 
            // checkBoxShowBalance
            // 
            this.checkBoxShowBalance.AutoSize = true;
            this.checkBoxShowBalance.Location = new System.Drawing.Point(115, 42);
            this.checkBoxShowBalance.Name = "checkBoxShowBalance";
            this.checkBoxShowBalance.Size = new System.Drawing.Size(94, 17);
            this.checkBoxShowBalance.TabIndex = 34;
            this.checkBoxShowBalance.Text = "Show balance";
            this.checkBoxShowBalance.UseVisualStyleBackColor = true;
            this.checkBoxShowBalance.Click += new System.EventHandler(this.SetVolumeState);
            // 
            // groupBoxControlBar
            // 
            this.groupBoxControlBar.Controls.Add(this.checkBoxShowImages);
            this.groupBoxControlBar.Controls.Add(this.checkBoxShowText);
            this.groupBoxControlBar.Controls.Add(this.checkBoxShowBar);
            this.groupBoxControlBar.Location = new System.Drawing.Point(6, 10);
            this.groupBoxControlBar.Name = "groupBoxControlBar";
            this.groupBoxControlBar.Size = new System.Drawing.Size(243, 65);
            this.groupBoxControlBar.TabIndex = 35;
            this.groupBoxControlBar.TabStop = false;
            this.groupBoxControlBar.Text = "Control Bar";
            // 
            // groupBoxVolumePanel
            // 
            this.groupBoxVolumePanel.Controls.Add(this.checkBoxShowVolume);
            this.groupBoxVolumePanel.Controls.Add(this.checkBoxShowMute);
            this.groupBoxVolumePanel.Controls.Add(this.checkBoxShowBalance);
            this.groupBoxVolumePanel.Location = new System.Drawing.Point(6, 81);
            this.groupBoxVolumePanel.Name = "groupBoxVolumePanel";
            this.groupBoxVolumePanel.Size = new System.Drawing.Size(243, 64);
            this.groupBoxVolumePanel.TabIndex = 36;
            this.groupBoxVolumePanel.TabStop = false;
            this.groupBoxVolumePanel.Text = "Volume Panel";
            // 
            // advancedTab
            // 
            this.advancedTab.Controls.Add(this.groupBoxAcceptedExtensions);
            this.advancedTab.Controls.Add(this.advancedLabel);
            this.advancedTab.Location = new System.Drawing.Point(4, 22);
            this.advancedTab.Name = "advancedTab";
            this.advancedTab.Size = new System.Drawing.Size(252, 214);
            this.advancedTab.TabIndex = 3;
            this.advancedTab.Text = "Advanced";
            this.advancedTab.UseVisualStyleBackColor = true;
            // 
            // advancedLabel
            // 
            this.advancedLabel.Location = new System.Drawing.Point(6, 6);
            this.advancedLabel.Name = "advancedLabel";
            this.advancedLabel.Size = new System.Drawing.Size(239, 63);
            this.advancedLabel.TabIndex = 0;
            this.advancedLabel.Text = "These settings are designed for people who have a strong understanding of programming. If you are unsure, do not modify any of these settings.";
            // 
            // groupBoxAcceptedExtensions
            // 
            this.groupBoxAcceptedExtensions.Controls.Add(this.comboBoxExtensions);
            this.groupBoxAcceptedExtensions.Controls.Add(this.buttonAddExtension);
            this.groupBoxAcceptedExtensions.Controls.Add(this.buttonRemoveExtension);
            this.groupBoxAcceptedExtensions.Location = new System.Drawing.Point(9, 72);
            this.groupBoxAcceptedExtensions.Name = "groupBoxAcceptedExtensions";
            this.groupBoxAcceptedExtensions.Size = new System.Drawing.Size(238, 48);
            this.groupBoxAcceptedExtensions.TabIndex = 2;
            this.groupBoxAcceptedExtensions.TabStop = false;
            this.groupBoxAcceptedExtensions.Text = "Accepted Extensions";
            // 
            // buttonRemoveExtension
            // 
            this.buttonRemoveExtension.Location = new System.Drawing.Point(172, 17);
            this.buttonRemoveExtension.Name = "buttonRemoveExtension";
            this.buttonRemoveExtension.Size = new System.Drawing.Size(60, 23);
            this.buttonRemoveExtension.TabIndex = 2;
            this.buttonRemoveExtension.Text = "Remove";
            this.buttonRemoveExtension.UseVisualStyleBackColor = true;
            this.buttonRemoveExtension.Click += new System.EventHandler(this.RemoveExtension);
            // 
            // buttonAddExtension
            // 
            this.buttonAddExtension.Location = new System.Drawing.Point(107, 17);
            this.buttonAddExtension.Name = "buttonAddExtension";
            this.buttonAddExtension.Size = new System.Drawing.Size(60, 23);
            this.buttonAddExtension.TabIndex = 3;
            this.buttonAddExtension.Text = "Add";
            this.buttonAddExtension.UseVisualStyleBackColor = true;
            this.buttonAddExtension.Click += new System.EventHandler(this.AddExtension);
            // 
            // comboBoxExtensions
            // 
            this.comboBoxExtensions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExtensions.FormattingEnabled = true;
            this.comboBoxExtensions.Location = new System.Drawing.Point(6, 17);
            this.comboBoxExtensions.Name = "comboBoxExtensions";
            this.comboBoxExtensions.Size = new System.Drawing.Size(95, 21);
            this.comboBoxExtensions.TabIndex = 4;
            // 
            // Preferences
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 285);
            this.ControlBox = false;
            this.Controls.Add(this.tabControlPreferences);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Preferences";
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.Preferences_Load);
            this.groupBoxTaskTray.ResumeLayout(false);
            this.groupBoxTaskTray.PerformLayout();
            this.tabControlPreferences.ResumeLayout(false);
            this.generalTab.ResumeLayout(false);
            this.groupBoxSkin.ResumeLayout(false);
            this.groupBoxPlaylist.ResumeLayout(false);
            this.groupBoxPlaylist.PerformLayout();
            this.mediaLibraryTab.ResumeLayout(false);
            this.mediaLibraryTab.PerformLayout();
            this.customizeTab.ResumeLayout(false);
            this.customizeTab.PerformLayout();
            this.groupBoxControlBar.ResumeLayout(false);
            this.groupBoxControlBar.PerformLayout();
            this.groupBoxVolumePanel.ResumeLayout(false);
            this.groupBoxVolumePanel.PerformLayout();
            this.advancedTab.ResumeLayout(false);
            this.groupBoxAcceptedExtensions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBoxTaskTray;
        private System.Windows.Forms.CheckBox checkBoxCloseTray;
        private System.Windows.Forms.CheckBox checkBoxMinimizeTray;
        private System.Windows.Forms.CheckBox checkBoxShowTray;
        private System.Windows.Forms.Button buttonScanMedia;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ColorDialog colorDialogCustomize;
        private System.Windows.Forms.Button buttonDefault;
        private System.Windows.Forms.Button buttonSelectMediaFolders;
        private System.Windows.Forms.Button buttonClearMediaLibrary;
        private System.Windows.Forms.TabControl tabControlPreferences;
        private System.Windows.Forms.TabPage generalTab;
        private System.Windows.Forms.TabPage mediaLibraryTab;
        private System.Windows.Forms.TabPage customizeTab;
        private System.Windows.Forms.CheckBox checkBoxShowImages;
        private System.Windows.Forms.CheckBox checkBoxShowText;
        private System.Windows.Forms.GroupBox groupBoxPlaylist;
        private System.Windows.Forms.CheckBox checkBoxShufflePlaylist;
        private System.Windows.Forms.CheckBox checkBoxLoopPlaylist;
        private System.Windows.Forms.CheckBox checkBoxAllowDuplicates;
        private System.Windows.Forms.CheckBox checkBoxScanOnStartUp;
        private System.Windows.Forms.CheckBox checkBoxRecurse;
        private System.Windows.Forms.CheckBox checkBoxAddToLibraryOnPlay;
        private System.Windows.Forms.CheckBox checkBoxShowPosition;
        private System.Windows.Forms.CheckBox checkBoxShowVolume;
        private System.Windows.Forms.CheckBox checkBoxShowBar;
        private System.Windows.Forms.GroupBox groupBoxSkin;
        private System.Windows.Forms.ComboBox comboBoxSkins;
        private System.Windows.Forms.Button buttonAddSkin;
        private System.Windows.Forms.Button buttonRemoveSkin;
        private System.Windows.Forms.Label labelSkin;
        private System.Windows.Forms.CheckBox checkBoxShowBalance;
        private System.Windows.Forms.CheckBox checkBoxShowMute;
        private System.Windows.Forms.GroupBox groupBoxVolumePanel;
        private System.Windows.Forms.GroupBox groupBoxControlBar;
        private System.Windows.Forms.TabPage advancedTab;
        private System.Windows.Forms.GroupBox groupBoxAcceptedExtensions;
        private System.Windows.Forms.Label advancedLabel;
        private System.Windows.Forms.Button buttonAddExtension;
        private System.Windows.Forms.Button buttonRemoveExtension;
        private System.Windows.Forms.ComboBox comboBoxExtensions;
    }
}
