/*
 * Runs the main window of a media player whose playlist lives in the settings' Playlist string
 * collection; the ListView shows that collection and is redrawn from it by Macros.UpdateListView
 * after most edits. Playback goes through the Managed DirectX Video and Audio classes. A window
 * timer polls the playing position, and when the Ending event has set a flag, the timer replays
 * the item or moves to the next one. Track bars drive volume, balance and seeking, and while the
 * mouse holds one, the timer leaves the title alone. Drag and drop moves paths between the
 * playlist, the media library window and shell files. Settings are saved on close, and the window
 * can hide to a tray icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;
using System.IO;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Collections;
using System.Globalization;

namespace PsyPlay3505
{
    /// <summary>
    /// The main player window. Each playlist row keeps the file's full path in its third column,
    /// and the handlers read paths back from there. Code that edits the list usually changes the
    /// settings' Playlist first and then redraws the ListView.
    /// </summary>
    public class Player : Form
    {
        /// <summary>
        /// LoadMedia sets this together with psyAudio. For a video, psyAudio is the video's own
        /// Audio, so StopItem disposes only the video and then clears both fields.
        /// </summary>
        Video psyVideo = null;
        /// <summary>
        /// Every playback control works through this one object, for video and audio alike. Null
        /// means nothing is loaded, and most handlers test for that before they touch position,
        /// volume or balance.
        /// </summary>
        Audio psyAudio = null;
        VideoDisplay videoDisplay = new VideoDisplay();
        MediaLibrary MediaLibraryDialog = new MediaLibrary();
        /// <summary>
        /// Set when a drag starts in the library list. DragDropPlaylist reads it to take paths from
        /// the library's selection instead of from the drag data.
        /// </summary>
        bool mediaDrag = false;
        /// <summary>
        /// Set when a drag starts in the playlist. MediaLibraryDrop reads it and acts only on drops
        /// of that kind.
        /// </summary>
        bool playlistDrag = false;
        /// <summary>
        /// Seeded from the clock ticks cast to int. It picks shuffle indices in PreviousItem and
        /// NextItem, and the same index can come up twice in a row.
        /// </summary>
        Random randGen = new Random((int)DateTime.Now.Ticks);

        /// <summary>
        /// True while the mouse is down on any of the three track bars. Meanwhile the timer does
        /// not overwrite the title, so the value being set stays visible.
        /// </summary>
        bool isChangingTitle;
        /// <summary>
        /// True only while the position bar is held, so the timer does not move the thumb out from
        /// under the pointer.
        /// </summary>
        bool isChangingPosition;
        /// <summary>
        /// Set by the Ending handler and consumed on the next timer tick.
        /// </summary>
        bool isMediaEnding;
        /// <summary>
        /// Index into the settings' Playlist of the item last started. Inserts made by drag and
        /// drop shift it so that it keeps naming the same file. Removing rows can leave it past the
        /// end, and PreviousItem and NextItem allow for that.
        /// </summary>
        int playIndex;
        /// <summary>
        /// Path of the loaded file. It is kept after Stop, so Play with nothing selected can start
        /// the same playlist entry again, and it supplies the file name in the title.
        /// </summary>
        string playPath;

        private IContainer components = null;
        private MenuStrip mainMenu;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripSeparator helpSeparator1;
        private ToolStripMenuItem openPsyPlayFolderToolStripMenuItem;
        private ToolStripMenuItem preferencesToolStripMenuItem;
        private ToolStrip controlStrip;
        private ToolStripButton openStripButton;
        private ToolStripSeparator controlSeparator1;
        private ToolStripButton previousStripButton;
        private ToolStripButton backStripButton;
        private ToolStripButton playStripButton;
        private ToolStripButton pauseStripButton;
        private ToolStripButton stopStripButton;
        private ToolStripButton forwardStripButton;
        private ToolStripButton nextStripButton;
        private ToolStripSeparator controlSeparator2;
        private ToolStripButton removeStripButton;
        private ToolStripButton clearStripButton;
        private TrackBar trackBarVolume;
        private TrackBar trackBarPosition;
        private Panel volumePanel;
        private SplitContainer volumeContainer;
        private TrackBar trackBarBalance;
        private CheckBox checkBoxMute;
        private ListView playlist;
        private ColumnHeader fileNameHeader;
        private ColumnHeader fileExtensionHeader;
        private ColumnHeader filePathHeader;
        private NotifyIcon psyTray;
        private ToolStripMenuItem playlistToolStripMenuItem;
        private ContextMenuStrip trayMenu;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem showHidePsyPlayToolStripMenuItem;
        private ToolStripSeparator traySeparator1;
        private ToolStripMenuItem openFileToolStripMenuItem;
        private ToolStripMenuItem openFolderToolStripMenuItem;
        private ToolStripSeparator fileSeparator1;
        private ToolStripMenuItem loopMenuItem;
        private ToolStripMenuItem shuffleMenuItem;
        private ToolStripSeparator playlistSeparator1;
        private ToolStripMenuItem removeMenuItem;
        private ToolStripMenuItem clearMenuItem;
        private ToolStripButton cropStripButton;
        private ToolStripMenuItem cropMenuItem;
        private ToolStripSeparator traySeparator2;
        private ToolStripMenuItem previousToolStripMenuItem1;
        private ToolStripMenuItem backToolStripMenuItem1;
        private ToolStripMenuItem playToolStripMenuItem1;
        private ToolStripMenuItem pauseToolStripMenuItem1;
        private ToolStripMenuItem stopToolStripMenuItem1;
        private ToolStripMenuItem forwardToolStripMenuItem1;
        private ToolStripMenuItem nextToolStripMenuItem1;
        private ContextMenuStrip playlistMenu;
        private ToolStripMenuItem previousToolStripMenuItem2;
        private ToolStripMenuItem backToolStripMenuItem2;
        private ToolStripMenuItem playToolStripMenuItem2;
        private ToolStripMenuItem pauseToolStripMenuItem2;
        private ToolStripMenuItem stopToolStripMenuItem2;
        private ToolStripMenuItem forwardToolStripMenuItem2;
        private ToolStripMenuItem nextToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem cropToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem openItemFolderToolStripMenuItem;
        private ToolStripMenuItem mediaToolStripMenuItem;
        private ToolStripMenuItem loopItemToolStripMenuItem;
        private ToolStripSeparator mediaSeparator1;
        private ToolStripMenuItem volumeToolStripMenuItem;
        private ToolStripMenuItem upToolStripMenuItem;
        private ToolStripMenuItem downToolStripMenuItem;
        private ToolStripMenuItem muteToolStripMenuItem;
        private ToolStripMenuItem previousToolStripMenuItem;
        private ToolStripMenuItem backToolStripMenuItem;
        private ToolStripSeparator mediaSeparator2;
        private ToolStripMenuItem balanceToolStripMenuItem;
        private ToolStripMenuItem moreLeftToolStripMenuItem;
        private ToolStripMenuItem centerToolStripMenuItem;
        private ToolStripMenuItem moreRightToolStripMenuItem;
        private ToolStripMenuItem playToolStripMenuItem;
        private ToolStripMenuItem pauseToolStripMenuItem;
        private ToolStripMenuItem stopToolStripMenuItem;
        private ToolStripMenuItem forwardToolStripMenuItem;
        private ToolStripMenuItem nextToolStripMenuItem;
        private ToolStripMenuItem openItemFolderToolStripMenuItem1;
        private ToolStripSeparator mediaSeparator3;
        private ToolStripMenuItem openMediaLibraryToolStripMenuItem;
        private ToolStripMenuItem sortMenuItem;
        private ToolStripMenuItem sortToolStripMenuItem1;
        private ToolStripButton sortStripButton;
        private Timer mediaTimer;

        /// <summary>
        /// The settings collections can be null on first run, so each one is created empty, or else
        /// sorted, before anything reads them. The broken-link scan and the extension registrations
        /// run before the playlist is first drawn. The library and video windows are created once
        /// with this form, and their buttons are routed to this form's handlers.
        /// </summary>
        public Player()
        {
            InitializeComponent();

            if (Properties.Settings.Default.Playlist == null)
                Properties.Settings.Default.Playlist = new StringCollection();

            if (Properties.Settings.Default.SkinFolders == null)
                Properties.Settings.Default.SkinFolders = new StringCollection();
            else
                Macros.SortStringCollection(Properties.Settings.Default.SkinFolders);

            if (Properties.Settings.Default.AcceptedExtensions == null)
                Properties.Settings.Default.AcceptedExtensions = new StringCollection();
            else
                Macros.SortStringCollection(Properties.Settings.Default.AcceptedExtensions);

            if (Properties.Settings.Default.MediaFolders == null)
                Properties.Settings.Default.MediaFolders = new StringCollection();
            else
                Macros.SortStringCollection(Properties.Settings.Default.MediaFolders);

            if (Properties.Settings.Default.MediaLibrary == null)
                Properties.Settings.Default.MediaLibrary = new StringCollection();
            else
                Macros.SortStringCollection(Properties.Settings.Default.MediaLibrary);

            Macros.ScanForBrokenLinks();
            // These seven extensions are registered on every start. AcceptedExtensions is what
            // OpenFile builds its file filter from.
            Macros.AddAcceptedExtension(".avi");
            Macros.AddAcceptedExtension(".wmv");
            Macros.AddAcceptedExtension(".mov");
            Macros.AddAcceptedExtension(".mpg");
            Macros.AddAcceptedExtension(".mp3");
            Macros.AddAcceptedExtension(".wav");
            Macros.AddAcceptedExtension(".wma");

            // The library list works as a drag source for the playlist and as a drop target for
            // playlist rows. Double-clicking it, or pressing its Add button, appends its selection
            // to the playlist.
            MediaLibraryDialog.MediaList.ItemDrag += new ItemDragEventHandler(MediaLibraryDrag);
            MediaLibraryDialog.MediaList.DragDrop += new DragEventHandler(MediaLibraryDrop);
            MediaLibraryDialog.MediaList.DoubleClick += new EventHandler(AddToPlaylist);
            MediaLibraryDialog.AddToPlaylist.Click += new EventHandler(AddToPlaylist);

            // The video window's own transport buttons run the same handlers as the tool strip and
            // the menus.
            videoDisplay.BackButton.Click += new EventHandler(BackItem);
            videoDisplay.PlayButton.Click += new EventHandler(PlayItem);
            videoDisplay.PauseButton.Click += new EventHandler(PauseItem);
            videoDisplay.StopButton.Click += new EventHandler(StopItem);
            videoDisplay.ForwardButton.Click += new EventHandler(ForwardItem);

            Macros.UpdateListView(playlist);
            // Window size and column widths come back from the values ConsolidateSettings stored
            // at the last close.
            Size = Properties.Settings.Default.PlayerSize;
            checkBoxMute.Checked = Properties.Settings.Default.Muted;
            // Restoring the volume raises DisplayVolume, which clears the mute, so the saved mute
            // is put back after it.
            bool muted = Properties.Settings.Default.Muted;
            trackBarVolume.Value = Properties.Settings.Default.Volume;
            Properties.Settings.Default.Muted = muted;
            fileNameHeader.Width = Properties.Settings.Default.FileNameWidth;
            fileExtensionHeader.Width = Properties.Settings.Default.ExtensionWidth;
            filePathHeader.Width = Properties.Settings.Default.FilePathWidth;

            // ApplySettings runs last because it also brings the mute controls back in line with
            // the Muted setting restored above.
            ApplySettings();
        }

        /// <summary>
        /// components owns the timer, the tray icon and the two context menus, so disposing it
        /// releases them with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The volume bar runs from -4000 to 0 in steps of 40, which DisplayVolume
        /// turns into 0 to 100 percent. The balance bar runs from -10000 to 10000 in steps of 100.
        /// LaunchMedia replaces the position bar's maximum of 300 for each item. The menu bar, tool
        /// strip, playlist menu and tray menu all point at the same handlers. mediaTimer keeps the
        /// default interval of 100 ms. LockTitle reads the track bars' Name strings set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Player));
            this.mainMenu = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openFileToolStripMenuItem = new ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new ToolStripMenuItem();
            this.fileSeparator1 = new ToolStripSeparator();
            this.preferencesToolStripMenuItem = new ToolStripMenuItem();
            this.mediaToolStripMenuItem = new ToolStripMenuItem();
            this.openMediaLibraryToolStripMenuItem = new ToolStripMenuItem();
            this.mediaSeparator1 = new ToolStripSeparator();
            this.volumeToolStripMenuItem = new ToolStripMenuItem();
            this.upToolStripMenuItem = new ToolStripMenuItem();
            this.downToolStripMenuItem = new ToolStripMenuItem();
            this.muteToolStripMenuItem = new ToolStripMenuItem();
            this.balanceToolStripMenuItem = new ToolStripMenuItem();
            this.moreLeftToolStripMenuItem = new ToolStripMenuItem();
            this.centerToolStripMenuItem = new ToolStripMenuItem();
            this.moreRightToolStripMenuItem = new ToolStripMenuItem();
            this.mediaSeparator2 = new ToolStripSeparator();
            this.previousToolStripMenuItem = new ToolStripMenuItem();
            this.backToolStripMenuItem = new ToolStripMenuItem();
            this.playToolStripMenuItem = new ToolStripMenuItem();
            this.pauseToolStripMenuItem = new ToolStripMenuItem();
            this.stopToolStripMenuItem = new ToolStripMenuItem();
            this.forwardToolStripMenuItem = new ToolStripMenuItem();
            this.nextToolStripMenuItem = new ToolStripMenuItem();
            this.mediaSeparator3 = new ToolStripSeparator();
            this.loopItemToolStripMenuItem = new ToolStripMenuItem();
            this.openItemFolderToolStripMenuItem1 = new ToolStripMenuItem();
            this.playlistToolStripMenuItem = new ToolStripMenuItem();
            this.loopMenuItem = new ToolStripMenuItem();
            this.shuffleMenuItem = new ToolStripMenuItem();
            this.playlistSeparator1 = new ToolStripSeparator();
            this.sortMenuItem = new ToolStripMenuItem();
            this.removeMenuItem = new ToolStripMenuItem();
            this.cropMenuItem = new ToolStripMenuItem();
            this.clearMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.helpSeparator1 = new ToolStripSeparator();
            this.openPsyPlayFolderToolStripMenuItem = new ToolStripMenuItem();
            this.controlStrip = new ToolStrip();
            this.openStripButton = new ToolStripButton();
            this.controlSeparator1 = new ToolStripSeparator();
            this.previousStripButton = new ToolStripButton();
            this.backStripButton = new ToolStripButton();
            this.playStripButton = new ToolStripButton();
            this.pauseStripButton = new ToolStripButton();
            this.stopStripButton = new ToolStripButton();
            this.forwardStripButton = new ToolStripButton();
            this.nextStripButton = new ToolStripButton();
            this.controlSeparator2 = new ToolStripSeparator();
            this.sortStripButton = new ToolStripButton();
            this.removeStripButton = new ToolStripButton();
            this.cropStripButton = new ToolStripButton();
            this.clearStripButton = new ToolStripButton();
            this.trackBarVolume = new TrackBar();
            this.trackBarPosition = new TrackBar();
            this.volumePanel = new Panel();
            this.volumeContainer = new SplitContainer();
            this.trackBarBalance = new TrackBar();
            this.checkBoxMute = new CheckBox();
            this.playlist = new ListView();
            this.fileNameHeader = new ColumnHeader();
            this.fileExtensionHeader = new ColumnHeader();
            this.filePathHeader = new ColumnHeader();
            this.playlistMenu = new ContextMenuStrip(this.components);
            this.previousToolStripMenuItem2 = new ToolStripMenuItem();
            this.backToolStripMenuItem2 = new ToolStripMenuItem();
            this.playToolStripMenuItem2 = new ToolStripMenuItem();
            this.pauseToolStripMenuItem2 = new ToolStripMenuItem();
            this.stopToolStripMenuItem2 = new ToolStripMenuItem();
            this.forwardToolStripMenuItem2 = new ToolStripMenuItem();
            this.nextToolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.sortToolStripMenuItem1 = new ToolStripMenuItem();
            this.removeToolStripMenuItem = new ToolStripMenuItem();
            this.cropToolStripMenuItem = new ToolStripMenuItem();
            this.clearToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.openItemFolderToolStripMenuItem = new ToolStripMenuItem();
            this.psyTray = new NotifyIcon(this.components);
            this.trayMenu = new ContextMenuStrip(this.components);
            this.showHidePsyPlayToolStripMenuItem = new ToolStripMenuItem();
            this.traySeparator1 = new ToolStripSeparator();
            this.previousToolStripMenuItem1 = new ToolStripMenuItem();
            this.backToolStripMenuItem1 = new ToolStripMenuItem();
            this.playToolStripMenuItem1 = new ToolStripMenuItem();
            this.pauseToolStripMenuItem1 = new ToolStripMenuItem();
            this.stopToolStripMenuItem1 = new ToolStripMenuItem();
            this.forwardToolStripMenuItem1 = new ToolStripMenuItem();
            this.nextToolStripMenuItem1 = new ToolStripMenuItem();
            this.traySeparator2 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.mediaTimer = new Timer(this.components);
            this.mainMenu.SuspendLayout();
            this.controlStrip.SuspendLayout();
            ((ISupportInitialize)(this.trackBarVolume)).BeginInit();
            ((ISupportInitialize)(this.trackBarPosition)).BeginInit();
            this.volumePanel.SuspendLayout();
            this.volumeContainer.Panel1.SuspendLayout();
            this.volumeContainer.Panel2.SuspendLayout();
            this.volumeContainer.SuspendLayout();
            ((ISupportInitialize)(this.trackBarBalance)).BeginInit();
            this.playlistMenu.SuspendLayout();
            this.trayMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.mediaToolStripMenuItem,
                this.playlistToolStripMenuItem,
                this.helpToolStripMenuItem});
            this.mainMenu.Location = new Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new Size(293, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "mainMenu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.openFileToolStripMenuItem,
                this.openFolderToolStripMenuItem,
                this.fileSeparator1,
                this.preferencesToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openFileToolStripMenuItem
            // 
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.openFileToolStripMenuItem.Size = new Size(214, 22);
            this.openFileToolStripMenuItem.Text = "&Open File";
            this.openFileToolStripMenuItem.Click += new EventHandler(this.OpenFile);
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.O;
            this.openFolderToolStripMenuItem.Size = new Size(214, 22);
            this.openFolderToolStripMenuItem.Text = "Open &Folder";
            this.openFolderToolStripMenuItem.Click += new EventHandler(this.OpenFolder);
            // 
            // fileSeparator1
            // 
            this.fileSeparator1.Name = "fileSeparator1";
            this.fileSeparator1.Size = new Size(211, 6);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.P;
            this.preferencesToolStripMenuItem.Size = new Size(214, 22);
            this.preferencesToolStripMenuItem.Text = "&Preferences";
            this.preferencesToolStripMenuItem.Click += new EventHandler(this.OpenPreferences);
            // 
            // mediaToolStripMenuItem
            // 
            this.mediaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.openMediaLibraryToolStripMenuItem,
                this.mediaSeparator1,
                this.volumeToolStripMenuItem,
                this.balanceToolStripMenuItem,
                this.mediaSeparator2,
                this.previousToolStripMenuItem,
                this.backToolStripMenuItem,
                this.playToolStripMenuItem,
                this.pauseToolStripMenuItem,
                this.stopToolStripMenuItem,
                this.forwardToolStripMenuItem,
                this.nextToolStripMenuItem,
                this.mediaSeparator3,
                this.loopItemToolStripMenuItem,
                this.openItemFolderToolStripMenuItem1});
            this.mediaToolStripMenuItem.Name = "mediaToolStripMenuItem";
            this.mediaToolStripMenuItem.Size = new Size(47, 20);
            this.mediaToolStripMenuItem.Text = "Media";
            // 
            // openMediaLibraryToolStripMenuItem
            // 
            this.openMediaLibraryToolStripMenuItem.Name = "openMediaLibraryToolStripMenuItem";
            this.openMediaLibraryToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.M;
            this.openMediaLibraryToolStripMenuItem.Size = new Size(230, 22);
            this.openMediaLibraryToolStripMenuItem.Text = "Open Media Library";
            this.openMediaLibraryToolStripMenuItem.Click += new EventHandler(this.OpenMediaLibrary);
            // 
            // mediaSeparator1
            // 
            this.mediaSeparator1.Name = "mediaSeparator1";
            this.mediaSeparator1.Size = new Size(227, 6);
            // 
            // volumeToolStripMenuItem
            // 
            this.volumeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.upToolStripMenuItem,
                this.downToolStripMenuItem,
                this.muteToolStripMenuItem});
            this.volumeToolStripMenuItem.Name = "volumeToolStripMenuItem";
            this.volumeToolStripMenuItem.Size = new Size(230, 22);
            this.volumeToolStripMenuItem.Text = "Volume";
            // 
            // upToolStripMenuItem
            // 
            this.upToolStripMenuItem.Name = "upToolStripMenuItem";
            this.upToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Up;
            this.upToolStripMenuItem.Size = new Size(198, 22);
            this.upToolStripMenuItem.Text = "Up";
            this.upToolStripMenuItem.Click += new EventHandler(this.VolumeUp);
            // 
            // downToolStripMenuItem
            // 
            this.downToolStripMenuItem.Name = "downToolStripMenuItem";
            this.downToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Down;
            this.downToolStripMenuItem.Size = new Size(198, 22);
            this.downToolStripMenuItem.Text = "Down";
            this.downToolStripMenuItem.Click += new EventHandler(this.VolumeDown);
            // 
            // muteToolStripMenuItem
            // 
            this.muteToolStripMenuItem.Name = "muteToolStripMenuItem";
            this.muteToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Down;
            this.muteToolStripMenuItem.Size = new Size(198, 22);
            this.muteToolStripMenuItem.Text = "Mute";
            this.muteToolStripMenuItem.Click += new EventHandler(this.MuteState);
            // 
            // balanceToolStripMenuItem
            // 
            this.balanceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.moreLeftToolStripMenuItem,
                this.centerToolStripMenuItem,
                this.moreRightToolStripMenuItem});
            this.balanceToolStripMenuItem.Name = "balanceToolStripMenuItem";
            this.balanceToolStripMenuItem.Size = new Size(230, 22);
            this.balanceToolStripMenuItem.Text = "Balance";
            // 
            // moreLeftToolStripMenuItem
            // 
            this.moreLeftToolStripMenuItem.Name = "moreLeftToolStripMenuItem";
            this.moreLeftToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Left;
            this.moreLeftToolStripMenuItem.Size = new Size(224, 22);
            this.moreLeftToolStripMenuItem.Text = "More Left";
            this.moreLeftToolStripMenuItem.Click += new EventHandler(this.BalanceLeft);
            // 
            // centerToolStripMenuItem
            // 
            this.centerToolStripMenuItem.Name = "centerToolStripMenuItem";
            this.centerToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Up;
            this.centerToolStripMenuItem.Size = new Size(224, 22);
            this.centerToolStripMenuItem.Text = "Center";
            this.centerToolStripMenuItem.Click += new EventHandler(this.BalanceCenter);
            // 
            // moreRightToolStripMenuItem
            // 
            this.moreRightToolStripMenuItem.Name = "moreRightToolStripMenuItem";
            this.moreRightToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Right;
            this.moreRightToolStripMenuItem.Size = new Size(224, 22);
            this.moreRightToolStripMenuItem.Text = "More Right";
            this.moreRightToolStripMenuItem.Click += new EventHandler(this.BalanceRight);
            // 
            // mediaSeparator2
            // 
            this.mediaSeparator2.Name = "mediaSeparator2";
            this.mediaSeparator2.Size = new Size(227, 6);
            // 
            // previousToolStripMenuItem
            // 
            this.previousToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.previousToolStripMenuItem.Name = "previousToolStripMenuItem";
            this.previousToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Z;
            this.previousToolStripMenuItem.Size = new Size(230, 22);
            this.previousToolStripMenuItem.Text = "Previous";
            this.previousToolStripMenuItem.Click += new EventHandler(this.PreviousItem);
            // 
            // backToolStripMenuItem
            // 
            this.backToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.backToolStripMenuItem.Name = "backToolStripMenuItem";
            this.backToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Left;
            this.backToolStripMenuItem.Size = new Size(230, 22);
            this.backToolStripMenuItem.Text = "Back";
            this.backToolStripMenuItem.Click += new EventHandler(this.BackItem);
            // 
            // playToolStripMenuItem
            // 
            this.playToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.playToolStripMenuItem.Name = "playToolStripMenuItem";
            this.playToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.X;
            this.playToolStripMenuItem.Size = new Size(230, 22);
            this.playToolStripMenuItem.Text = "Play";
            this.playToolStripMenuItem.Click += new EventHandler(this.PlayItem);
            // 
            // pauseToolStripMenuItem
            // 
            this.pauseToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            this.pauseToolStripMenuItem.Size = new Size(230, 22);
            this.pauseToolStripMenuItem.Text = "Pause";
            this.pauseToolStripMenuItem.Click += new EventHandler(this.PauseItem);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.V;
            this.stopToolStripMenuItem.Size = new Size(230, 22);
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new EventHandler(this.StopItem);
            // 
            // forwardToolStripMenuItem
            // 
            this.forwardToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.forwardToolStripMenuItem.Name = "forwardToolStripMenuItem";
            this.forwardToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Right;
            this.forwardToolStripMenuItem.Size = new Size(230, 22);
            this.forwardToolStripMenuItem.Text = "Forward";
            this.forwardToolStripMenuItem.Click += new EventHandler(this.ForwardItem);
            // 
            // nextToolStripMenuItem
            // 
            this.nextToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.nextToolStripMenuItem.Name = "nextToolStripMenuItem";
            this.nextToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.B;
            this.nextToolStripMenuItem.Size = new Size(230, 22);
            this.nextToolStripMenuItem.Text = "Next";
            this.nextToolStripMenuItem.Click += new EventHandler(this.NextItem);
            // 
            // mediaSeparator3
            // 
            this.mediaSeparator3.Name = "mediaSeparator3";
            this.mediaSeparator3.Size = new Size(227, 6);
            // 
            // loopItemToolStripMenuItem
            // 
            this.loopItemToolStripMenuItem.CheckOnClick = true;
            this.loopItemToolStripMenuItem.Name = "loopItemToolStripMenuItem";
            this.loopItemToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.L;
            this.loopItemToolStripMenuItem.Size = new Size(230, 22);
            this.loopItemToolStripMenuItem.Text = "Loop Item";
            // 
            // openItemFolderToolStripMenuItem1
            // 
            this.openItemFolderToolStripMenuItem1.Name = "openItemFolderToolStripMenuItem1";
            this.openItemFolderToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.Alt | Keys.O;
            this.openItemFolderToolStripMenuItem1.Size = new Size(230, 22);
            this.openItemFolderToolStripMenuItem1.Text = "Open Item Folder";
            this.openItemFolderToolStripMenuItem1.Click += new EventHandler(this.OpenItemFolder);
            // 
            // playlistToolStripMenuItem
            // 
            this.playlistToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.loopMenuItem,
                this.shuffleMenuItem,
                this.playlistSeparator1,
                this.sortMenuItem,
                this.removeMenuItem,
                this.cropMenuItem,
                this.clearMenuItem});
            this.playlistToolStripMenuItem.Name = "playlistToolStripMenuItem";
            this.playlistToolStripMenuItem.Size = new Size(52, 20);
            this.playlistToolStripMenuItem.Text = "Playlist";
            // 
            // loopMenuItem
            // 
            this.loopMenuItem.Name = "loopMenuItem";
            this.loopMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.L;
            this.loopMenuItem.Size = new Size(223, 22);
            this.loopMenuItem.Text = "Loop Playlist";
            this.loopMenuItem.Click += new EventHandler(this.LoopList);
            // 
            // shuffleMenuItem
            // 
            this.shuffleMenuItem.Name = "shuffleMenuItem";
            this.shuffleMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.S;
            this.shuffleMenuItem.Size = new Size(223, 22);
            this.shuffleMenuItem.Text = "Shuffle Playlist";
            this.shuffleMenuItem.Click += new EventHandler(this.ShuffleList);
            // 
            // playlistSeparator1
            // 
            this.playlistSeparator1.Name = "playlistSeparator1";
            this.playlistSeparator1.Size = new Size(220, 6);
            // 
            // sortMenuItem
            // 
            this.sortMenuItem.ImageTransparentColor = Color.Magenta;
            this.sortMenuItem.Name = "sortMenuItem";
            this.sortMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.sortMenuItem.Size = new Size(223, 22);
            this.sortMenuItem.Text = "Sort";
            this.sortMenuItem.Click += new EventHandler(this.SortPlaylist);
            // 
            // removeMenuItem
            // 
            this.removeMenuItem.ImageTransparentColor = Color.Magenta;
            this.removeMenuItem.Name = "removeMenuItem";
            this.removeMenuItem.ShortcutKeys = Keys.Delete;
            this.removeMenuItem.Size = new Size(223, 22);
            this.removeMenuItem.Text = "Remove";
            this.removeMenuItem.Click += new EventHandler(this.RemoveItem);
            // 
            // cropMenuItem
            // 
            this.cropMenuItem.ImageTransparentColor = Color.Magenta;
            this.cropMenuItem.Name = "cropMenuItem";
            this.cropMenuItem.ShortcutKeys = Keys.Control | Keys.Delete;
            this.cropMenuItem.Size = new Size(223, 22);
            this.cropMenuItem.Text = "Crop";
            this.cropMenuItem.Click += new EventHandler(this.CropItem);
            // 
            // clearMenuItem
            // 
            this.clearMenuItem.ImageTransparentColor = Color.Magenta;
            this.clearMenuItem.Name = "clearMenuItem";
            this.clearMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Delete;
            this.clearMenuItem.Size = new Size(223, 22);
            this.clearMenuItem.Text = "Clear";
            this.clearMenuItem.Click += new EventHandler(this.ClearPlaylist);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.aboutToolStripMenuItem,
                this.helpSeparator1,
                this.openPsyPlayFolderToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeys = Keys.F1;
            this.aboutToolStripMenuItem.Size = new Size(220, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.OpenHelpAndAbout);
            // 
            // helpSeparator1
            // 
            this.helpSeparator1.Name = "helpSeparator1";
            this.helpSeparator1.Size = new Size(217, 6);
            // 
            // openPsyPlayFolderToolStripMenuItem
            // 
            this.openPsyPlayFolderToolStripMenuItem.Name = "openPsyPlayFolderToolStripMenuItem";
            this.openPsyPlayFolderToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.O;
            this.openPsyPlayFolderToolStripMenuItem.Size = new Size(220, 22);
            this.openPsyPlayFolderToolStripMenuItem.Text = "Open PsyPlay Folder";
            this.openPsyPlayFolderToolStripMenuItem.Click += new EventHandler(this.OpenPsyPlayFolder);
            // 
            // controlStrip
            // 
            this.controlStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.controlStrip.Items.AddRange(new ToolStripItem[] {
                this.openStripButton,
                this.controlSeparator1,
                this.previousStripButton,
                this.backStripButton,
                this.playStripButton,
                this.pauseStripButton,
                this.stopStripButton,
                this.forwardStripButton,
                this.nextStripButton,
                this.controlSeparator2,
                this.sortStripButton,
                this.removeStripButton,
                this.cropStripButton,
                this.clearStripButton});
            this.controlStrip.Location = new Point(0, 24);
            this.controlStrip.Name = "controlStrip";
            this.controlStrip.Size = new Size(293, 25);
            this.controlStrip.TabIndex = 1;
            this.controlStrip.Text = "controlStrip";
            // 
            // openStripButton
            // 
            this.openStripButton.AutoToolTip = false;
            this.openStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.openStripButton.Image = Properties.Resources.open;
            this.openStripButton.ImageTransparentColor = Color.Magenta;
            this.openStripButton.Name = "openStripButton";
            this.openStripButton.Size = new Size(23, 22);
            this.openStripButton.Text = "Open";
            this.openStripButton.ToolTipText = "Add files to the playlist";
            this.openStripButton.MouseUp += new MouseEventHandler(this.OpenSwitch);
            // 
            // controlSeparator1
            // 
            this.controlSeparator1.Name = "controlSeparator1";
            this.controlSeparator1.Size = new Size(6, 25);
            // 
            // previousStripButton
            // 
            this.previousStripButton.AutoToolTip = false;
            this.previousStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.previousStripButton.Image = Properties.Resources.previous;
            this.previousStripButton.ImageTransparentColor = Color.Magenta;
            this.previousStripButton.Name = "previousStripButton";
            this.previousStripButton.Size = new Size(23, 22);
            this.previousStripButton.Text = "Previous";
            this.previousStripButton.ToolTipText = "Play the previous item";
            this.previousStripButton.Click += new EventHandler(this.PreviousItem);
            // 
            // backStripButton
            // 
            this.backStripButton.AutoToolTip = false;
            this.backStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.backStripButton.Image = Properties.Resources.back;
            this.backStripButton.ImageTransparentColor = Color.Magenta;
            this.backStripButton.Name = "backStripButton";
            this.backStripButton.Size = new Size(23, 22);
            this.backStripButton.Text = "Back";
            this.backStripButton.ToolTipText = "Move back 5 seconds in the current item";
            this.backStripButton.Click += new EventHandler(this.BackItem);
            // 
            // playStripButton
            // 
            this.playStripButton.AutoToolTip = false;
            this.playStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.playStripButton.Image = Properties.Resources.play;
            this.playStripButton.ImageTransparentColor = Color.Magenta;
            this.playStripButton.Name = "playStripButton";
            this.playStripButton.Size = new Size(23, 22);
            this.playStripButton.Text = "Play";
            this.playStripButton.ToolTipText = "Start playback";
            this.playStripButton.Click += new EventHandler(this.PlayItem);
            // 
            // pauseStripButton
            // 
            this.pauseStripButton.AutoToolTip = false;
            this.pauseStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.pauseStripButton.Image = Properties.Resources.pause;
            this.pauseStripButton.ImageTransparentColor = Color.Magenta;
            this.pauseStripButton.Name = "pauseStripButton";
            this.pauseStripButton.Size = new Size(23, 22);
            this.pauseStripButton.Text = "Pause";
            this.pauseStripButton.ToolTipText = "Pause the current item";
            this.pauseStripButton.Click += new EventHandler(this.PauseItem);
            // 
            // stopStripButton
            // 
            this.stopStripButton.AutoToolTip = false;
            this.stopStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.stopStripButton.Image = Properties.Resources.stop;
            this.stopStripButton.ImageTransparentColor = Color.Magenta;
            this.stopStripButton.Name = "stopStripButton";
            this.stopStripButton.Size = new Size(23, 22);
            this.stopStripButton.Text = "Stop";
            this.stopStripButton.ToolTipText = "Stop the current item";
            this.stopStripButton.Click += new EventHandler(this.StopItem);
            // 
            // forwardStripButton
            // 
            this.forwardStripButton.AutoToolTip = false;
            this.forwardStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.forwardStripButton.Image = Properties.Resources.forward;
            this.forwardStripButton.ImageTransparentColor = Color.Magenta;
            this.forwardStripButton.Name = "forwardStripButton";
            this.forwardStripButton.Size = new Size(23, 22);
            this.forwardStripButton.Text = "Forward";
            this.forwardStripButton.ToolTipText = "Move forward 5 seconds in the current item";
            this.forwardStripButton.Click += new EventHandler(this.ForwardItem);
            // 
            // nextStripButton
            // 
            this.nextStripButton.AutoToolTip = false;
            this.nextStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.nextStripButton.Image = Properties.Resources.next;
            this.nextStripButton.ImageTransparentColor = Color.Magenta;
            this.nextStripButton.Name = "nextStripButton";
            this.nextStripButton.Size = new Size(23, 22);
            this.nextStripButton.Text = "Next";
            this.nextStripButton.ToolTipText = "Play the next item";
            this.nextStripButton.Click += new EventHandler(this.NextItem);
            // 
            // controlSeparator2
            // 
            this.controlSeparator2.Name = "controlSeparator2";
            this.controlSeparator2.Size = new Size(6, 25);
            // 
            // sortStripButton
            // 
            this.sortStripButton.AutoToolTip = false;
            this.sortStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.sortStripButton.Image = Properties.Resources.sort;
            this.sortStripButton.ImageTransparentColor = Color.Magenta;
            this.sortStripButton.Name = "sortStripButton";
            this.sortStripButton.Size = new Size(23, 22);
            this.sortStripButton.Text = "Sort";
            this.sortStripButton.ToolTipText = "Sort the playlist by alphabetical order";
            this.sortStripButton.Click += new EventHandler(this.SortPlaylist);
            // 
            // removeStripButton
            // 
            this.removeStripButton.AutoToolTip = false;
            this.removeStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.removeStripButton.Image = Properties.Resources.remove;
            this.removeStripButton.ImageTransparentColor = Color.Magenta;
            this.removeStripButton.Name = "removeStripButton";
            this.removeStripButton.Size = new Size(23, 22);
            this.removeStripButton.Text = "Remove";
            this.removeStripButton.ToolTipText = "Remove the selected items from the playlist";
            this.removeStripButton.Click += new EventHandler(this.RemoveItem);
            // 
            // cropStripButton
            // 
            this.cropStripButton.AutoToolTip = false;
            this.cropStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.cropStripButton.Image = Properties.Resources.crop;
            this.cropStripButton.ImageTransparentColor = Color.Magenta;
            this.cropStripButton.Name = "cropStripButton";
            this.cropStripButton.Size = new Size(23, 22);
            this.cropStripButton.Text = "Crop";
            this.cropStripButton.ToolTipText = "Remove all but the selected items";
            this.cropStripButton.Click += new EventHandler(this.CropItem);
            // 
            // clearStripButton
            // 
            this.clearStripButton.AutoToolTip = false;
            this.clearStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.clearStripButton.Image = Properties.Resources.clear;
            this.clearStripButton.ImageTransparentColor = Color.Magenta;
            this.clearStripButton.Name = "clearStripButton";
            this.clearStripButton.Size = new Size(23, 22);
            this.clearStripButton.Text = "Clear";
            this.clearStripButton.ToolTipText = "Clear the playlist";
            this.clearStripButton.Click += new EventHandler(this.ClearPlaylist);
            // 
            // trackBarVolume
            // 
            this.trackBarVolume.AutoSize = false;
            this.trackBarVolume.Dock = DockStyle.Fill;
            this.trackBarVolume.LargeChange = 200;
            this.trackBarVolume.Location = new Point(0, 0);
            this.trackBarVolume.Maximum = 0;
            this.trackBarVolume.Minimum = -4000;
            this.trackBarVolume.Name = "trackBarVolume";
            this.trackBarVolume.Size = new Size(170, 25);
            this.trackBarVolume.SmallChange = 40;
            this.trackBarVolume.TabIndex = 2;
            this.trackBarVolume.TickFrequency = 40;
            this.trackBarVolume.TickStyle = TickStyle.None;
            this.trackBarVolume.ValueChanged += new EventHandler(this.DisplayVolume);
            this.trackBarVolume.MouseDown += new MouseEventHandler(this.LockTitle);
            this.trackBarVolume.MouseUp += new MouseEventHandler(this.RestoreTitle);
            // 
            // trackBarPosition
            // 
            this.trackBarPosition.AutoSize = false;
            this.trackBarPosition.Dock = DockStyle.Bottom;
            this.trackBarPosition.Location = new Point(0, 188);
            this.trackBarPosition.Maximum = 300;
            this.trackBarPosition.Name = "trackBarPosition";
            this.trackBarPosition.Size = new Size(293, 28);
            this.trackBarPosition.TabIndex = 3;
            this.trackBarPosition.TickFrequency = 60;
            this.trackBarPosition.TickStyle = TickStyle.None;
            this.trackBarPosition.ValueChanged += new EventHandler(this.DisplayPosition);
            this.trackBarPosition.MouseDown += new MouseEventHandler(this.LockTitle);
            this.trackBarPosition.MouseUp += new MouseEventHandler(this.ChangePosition);
            // 
            // volumePanel
            // 
            this.volumePanel.Controls.Add(this.volumeContainer);
            this.volumePanel.Controls.Add(this.checkBoxMute);
            this.volumePanel.Dock = DockStyle.Top;
            this.volumePanel.Location = new Point(0, 49);
            this.volumePanel.Name = "volumePanel";
            this.volumePanel.Size = new Size(293, 25);
            this.volumePanel.TabIndex = 4;
            // 
            // volumeContainer
            // 
            this.volumeContainer.Dock = DockStyle.Fill;
            this.volumeContainer.Location = new Point(50, 0);
            this.volumeContainer.Name = "volumeContainer";
            this.volumeContainer.Panel1.Controls.Add(this.trackBarVolume);
            this.volumeContainer.Panel2.Controls.Add(this.trackBarBalance);
            this.volumeContainer.Size = new Size(243, 25);
            this.volumeContainer.SplitterDistance = 170;
            this.volumeContainer.TabIndex = 4;
            // 
            // trackBarBalance
            // 
            this.trackBarBalance.AutoSize = false;
            this.trackBarBalance.Dock = DockStyle.Fill;
            this.trackBarBalance.LargeChange = 1000;
            this.trackBarBalance.Location = new Point(0, 0);
            this.trackBarBalance.Maximum = 10000;
            this.trackBarBalance.Minimum = -10000;
            this.trackBarBalance.Name = "trackBarBalance";
            this.trackBarBalance.Size = new Size(69, 25);
            this.trackBarBalance.SmallChange = 100;
            this.trackBarBalance.TabIndex = 3;
            this.trackBarBalance.TickFrequency = 100;
            this.trackBarBalance.TickStyle = TickStyle.None;
            this.trackBarBalance.ValueChanged += new EventHandler(this.DisplayBalance);
            this.trackBarBalance.MouseDown += new MouseEventHandler(this.LockTitle);
            this.trackBarBalance.MouseUp += new MouseEventHandler(this.RestoreTitle);
            // 
            // checkBoxMute
            // 
            this.checkBoxMute.Dock = DockStyle.Left;
            this.checkBoxMute.Location = new Point(0, 0);
            this.checkBoxMute.Name = "checkBoxMute";
            this.checkBoxMute.Size = new Size(50, 25);
            this.checkBoxMute.TabIndex = 0;
            this.checkBoxMute.Text = "Mute";
            this.checkBoxMute.TextAlign = ContentAlignment.BottomLeft;
            this.checkBoxMute.UseVisualStyleBackColor = true;
            this.checkBoxMute.Click += new EventHandler(this.MuteState);
            // 
            // playlist
            // 
            this.playlist.AllowColumnReorder = true;
            this.playlist.AllowDrop = true;
            this.playlist.Columns.AddRange(new ColumnHeader[] {
                this.fileNameHeader,
                this.fileExtensionHeader,
                this.filePathHeader});
            this.playlist.ContextMenuStrip = this.playlistMenu;
            this.playlist.Dock = DockStyle.Fill;
            this.playlist.FullRowSelect = true;
            this.playlist.GridLines = true;
            this.playlist.HideSelection = false;
            this.playlist.Location = new Point(0, 74);
            this.playlist.Name = "playlist";
            this.playlist.Size = new Size(293, 114);
            this.playlist.TabIndex = 5;
            this.playlist.UseCompatibleStateImageBehavior = false;
            this.playlist.View = View.Details;
            this.playlist.DoubleClick += new EventHandler(this.PlayItem);
            this.playlist.DragDrop += new DragEventHandler(this.DragDropPlaylist);
            this.playlist.PreviewKeyDown += new PreviewKeyDownEventHandler(this.PlaylistKeyPress);
            this.playlist.DragEnter += new DragEventHandler(this.DragOverPlaylist);
            this.playlist.ItemDrag += new ItemDragEventHandler(this.DragItemPlaylist);
            this.playlist.DragOver += new DragEventHandler(this.DragOverPlaylist);
            // 
            // fileNameHeader
            // 
            this.fileNameHeader.Text = "File Name";
            this.fileNameHeader.Width = 100;
            // 
            // fileExtensionHeader
            // 
            this.fileExtensionHeader.Text = "Ext";
            this.fileExtensionHeader.Width = 40;
            // 
            // filePathHeader
            // 
            this.filePathHeader.Text = "File Path";
            // 
            // playlistMenu
            // 
            this.playlistMenu.Items.AddRange(new ToolStripItem[] {
                this.previousToolStripMenuItem2,
                this.backToolStripMenuItem2,
                this.playToolStripMenuItem2,
                this.pauseToolStripMenuItem2,
                this.stopToolStripMenuItem2,
                this.forwardToolStripMenuItem2,
                this.nextToolStripMenuItem2,
                this.toolStripSeparator1,
                this.sortToolStripMenuItem1,
                this.removeToolStripMenuItem,
                this.cropToolStripMenuItem,
                this.clearToolStripMenuItem,
                this.toolStripSeparator2,
                this.openItemFolderToolStripMenuItem});
            this.playlistMenu.Name = "playlistMenu";
            this.playlistMenu.Size = new Size(170, 280);
            // 
            // previousToolStripMenuItem2
            // 
            this.previousToolStripMenuItem2.ImageTransparentColor = Color.Magenta;
            this.previousToolStripMenuItem2.Name = "previousToolStripMenuItem2";
            this.previousToolStripMenuItem2.Size = new Size(169, 22);
            this.previousToolStripMenuItem2.Text = "Previous";
            this.previousToolStripMenuItem2.Click += new EventHandler(this.PreviousItem);
            // 
            // backToolStripMenuItem2
            // 
            this.backToolStripMenuItem2.ImageTransparentColor = Color.Magenta;
            this.backToolStripMenuItem2.Name = "backToolStripMenuItem2";
            this.backToolStripMenuItem2.Size = new Size(169, 22);
            this.backToolStripMenuItem2.Text = "Back";
            this.backToolStripMenuItem2.Click += new EventHandler(this.BackItem);
            // 
            // playToolStripMenuItem2
            // 
            this.playToolStripMenuItem2.ImageTransparentColor = Color.Magenta;
            this.playToolStripMenuItem2.Name = "playToolStripMenuItem2";
            this.playToolStripMenuItem2.Size = new Size(169, 22);
            this.playToolStripMenuItem2.Text = "Play";
            this.playToolStripMenuItem2.Click += new EventHandler(this.PlayItem);
            // 
            // pauseToolStripMenuItem2
            // 
            this.pauseToolStripMenuItem2.ImageTransparentColor = Color.Magenta;
            this.pauseToolStripMenuItem2.Name = "pauseToolStripMenuItem2";
            this.pauseToolStripMenuItem2.Size = new Size(169, 22);
            this.pauseToolStripMenuItem2.Text = "Pause";
            this.pauseToolStripMenuItem2.Click += new EventHandler(this.PauseItem);
            // 
            // stopToolStripMenuItem2
            // 
            this.stopToolStripMenuItem2.ImageTransparentColor = Color.Magenta;
            this.stopToolStripMenuItem2.Name = "stopToolStripMenuItem2";
            this.stopToolStripMenuItem2.Size = new Size(169, 22);
            this.stopToolStripMenuItem2.Text = "Stop";
            this.stopToolStripMenuItem2.Click += new EventHandler(this.StopItem);
            // 
            // forwardToolStripMenuItem2
            // 
            this.forwardToolStripMenuItem2.ImageTransparentColor = Color.Magenta;
            this.forwardToolStripMenuItem2.Name = "forwardToolStripMenuItem2";
            this.forwardToolStripMenuItem2.Size = new Size(169, 22);
            this.forwardToolStripMenuItem2.Text = "Forward";
            this.forwardToolStripMenuItem2.Click += new EventHandler(this.ForwardItem);
            // 
            // nextToolStripMenuItem2
            // 
            this.nextToolStripMenuItem2.ImageTransparentColor = Color.Magenta;
            this.nextToolStripMenuItem2.Name = "nextToolStripMenuItem2";
            this.nextToolStripMenuItem2.Size = new Size(169, 22);
            this.nextToolStripMenuItem2.Text = "Next";
            this.nextToolStripMenuItem2.Click += new EventHandler(this.NextItem);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(166, 6);
            // 
            // sortToolStripMenuItem1
            // 
            this.sortToolStripMenuItem1.ImageTransparentColor = Color.Magenta;
            this.sortToolStripMenuItem1.Name = "sortToolStripMenuItem1";
            this.sortToolStripMenuItem1.Size = new Size(169, 22);
            this.sortToolStripMenuItem1.Text = "Sort";
            this.sortToolStripMenuItem1.Click += new EventHandler(this.SortPlaylist);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new Size(169, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new EventHandler(this.RemoveItem);
            // 
            // cropToolStripMenuItem
            // 
            this.cropToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.cropToolStripMenuItem.Name = "cropToolStripMenuItem";
            this.cropToolStripMenuItem.Size = new Size(169, 22);
            this.cropToolStripMenuItem.Text = "Crop";
            this.cropToolStripMenuItem.Click += new EventHandler(this.CropItem);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new Size(169, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new EventHandler(this.ClearPlaylist);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(166, 6);
            // 
            // openItemFolderToolStripMenuItem
            // 
            this.openItemFolderToolStripMenuItem.Name = "openItemFolderToolStripMenuItem";
            this.openItemFolderToolStripMenuItem.Size = new Size(169, 22);
            this.openItemFolderToolStripMenuItem.Text = "Open Item Folder";
            this.openItemFolderToolStripMenuItem.Click += new EventHandler(this.OpenItemFolder);
            // 
            // psyTray
            // 
            this.psyTray.BalloonTipIcon = ToolTipIcon.Info;
            this.psyTray.ContextMenuStrip = this.trayMenu;
            this.psyTray.Icon = ((Icon)(resources.GetObject("psyTray.Icon")));
            this.psyTray.Text = "PsyPlay";
            this.psyTray.DoubleClick += new EventHandler(this.VisibleState);
            // 
            // trayMenu
            // 
            this.trayMenu.Items.AddRange(new ToolStripItem[] {
                this.showHidePsyPlayToolStripMenuItem,
                this.traySeparator1,
                this.previousToolStripMenuItem1,
                this.backToolStripMenuItem1,
                this.playToolStripMenuItem1,
                this.pauseToolStripMenuItem1,
                this.stopToolStripMenuItem1,
                this.forwardToolStripMenuItem1,
                this.nextToolStripMenuItem1,
                this.traySeparator2,
                this.exitToolStripMenuItem});
            this.trayMenu.Name = "trayMenu";
            this.trayMenu.Size = new Size(177, 214);
            // 
            // showHidePsyPlayToolStripMenuItem
            // 
            this.showHidePsyPlayToolStripMenuItem.Name = "showHidePsyPlayToolStripMenuItem";
            this.showHidePsyPlayToolStripMenuItem.Size = new Size(176, 22);
            this.showHidePsyPlayToolStripMenuItem.Text = "Show/Hide PsyPlay";
            this.showHidePsyPlayToolStripMenuItem.Click += new EventHandler(this.VisibleState);
            // 
            // traySeparator1
            // 
            this.traySeparator1.Name = "traySeparator1";
            this.traySeparator1.Size = new Size(173, 6);
            // 
            // previousToolStripMenuItem1
            // 
            this.previousToolStripMenuItem1.ImageTransparentColor = Color.Magenta;
            this.previousToolStripMenuItem1.Name = "previousToolStripMenuItem1";
            this.previousToolStripMenuItem1.Size = new Size(176, 22);
            this.previousToolStripMenuItem1.Text = "Previous";
            this.previousToolStripMenuItem1.Click += new EventHandler(this.PreviousItem);
            // 
            // backToolStripMenuItem1
            // 
            this.backToolStripMenuItem1.ImageTransparentColor = Color.Magenta;
            this.backToolStripMenuItem1.Name = "backToolStripMenuItem1";
            this.backToolStripMenuItem1.Size = new Size(176, 22);
            this.backToolStripMenuItem1.Text = "Back";
            this.backToolStripMenuItem1.Click += new EventHandler(this.BackItem);
            // 
            // playToolStripMenuItem1
            // 
            this.playToolStripMenuItem1.ImageTransparentColor = Color.Magenta;
            this.playToolStripMenuItem1.Name = "playToolStripMenuItem1";
            this.playToolStripMenuItem1.Size = new Size(176, 22);
            this.playToolStripMenuItem1.Text = "Play";
            this.playToolStripMenuItem1.Click += new EventHandler(this.PlayItem);
            // 
            // pauseToolStripMenuItem1
            // 
            this.pauseToolStripMenuItem1.ImageTransparentColor = Color.Magenta;
            this.pauseToolStripMenuItem1.Name = "pauseToolStripMenuItem1";
            this.pauseToolStripMenuItem1.Size = new Size(176, 22);
            this.pauseToolStripMenuItem1.Text = "Pause";
            this.pauseToolStripMenuItem1.Click += new EventHandler(this.PauseItem);
            // 
            // stopToolStripMenuItem1
            // 
            this.stopToolStripMenuItem1.ImageTransparentColor = Color.Magenta;
            this.stopToolStripMenuItem1.Name = "stopToolStripMenuItem1";
            this.stopToolStripMenuItem1.Size = new Size(176, 22);
            this.stopToolStripMenuItem1.Text = "Stop";
            this.stopToolStripMenuItem1.Click += new EventHandler(this.StopItem);
            // 
            // forwardToolStripMenuItem1
            // 
            this.forwardToolStripMenuItem1.ImageTransparentColor = Color.Magenta;
            this.forwardToolStripMenuItem1.Name = "forwardToolStripMenuItem1";
            this.forwardToolStripMenuItem1.Size = new Size(176, 22);
            this.forwardToolStripMenuItem1.Text = "Forward";
            this.forwardToolStripMenuItem1.Click += new EventHandler(this.ForwardItem);
            // 
            // nextToolStripMenuItem1
            // 
            this.nextToolStripMenuItem1.ImageTransparentColor = Color.Magenta;
            this.nextToolStripMenuItem1.Name = "nextToolStripMenuItem1";
            this.nextToolStripMenuItem1.Size = new Size(176, 22);
            this.nextToolStripMenuItem1.Text = "Next";
            this.nextToolStripMenuItem1.Click += new EventHandler(this.NextItem);
            // 
            // traySeparator2
            // 
            this.traySeparator2.Name = "traySeparator2";
            this.traySeparator2.Size = new Size(173, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(176, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.ForceClose);
            // 
            // mediaTimer
            // 
            this.mediaTimer.Tick += new EventHandler(this.mediaTimer_Tick);
            // 
            // Player
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(293, 216);
            this.Controls.Add(this.playlist);
            this.Controls.Add(this.volumePanel);
            this.Controls.Add(this.trackBarPosition);
            this.Controls.Add(this.controlStrip);
            this.Controls.Add(this.mainMenu);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.Name = "Player";
            this.Text = "PsyPlay";
            this.SizeChanged += new EventHandler(this.MinimizeState);
            this.DragEnter += new DragEventHandler(this.DragOverPlayer);
            this.FormClosing += new FormClosingEventHandler(this.Player_FormClosing);
            this.DragOver += new DragEventHandler(this.DragOverPlayer);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.controlStrip.ResumeLayout(false);
            this.controlStrip.PerformLayout();
            ((ISupportInitialize)(this.trackBarVolume)).EndInit();
            ((ISupportInitialize)(this.trackBarPosition)).EndInit();
            this.volumePanel.ResumeLayout(false);
            this.volumeContainer.Panel1.ResumeLayout(false);
            this.volumeContainer.Panel2.ResumeLayout(false);
            this.volumeContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.trackBarBalance)).EndInit();
            this.playlistMenu.ResumeLayout(false);
            this.trayMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Settings are saved on every close attempt, including one that only hides the window to
        /// the tray. Close reasons other than the user's, such as Application.Exit from the tray
        /// menu, skip both branches.
        /// </summary>
        private void Player_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConsolidateSettings();
            if (e.CloseReason == CloseReason.UserClosing)
                if (Properties.Settings.Default.CloseToTray)
                {
                    e.Cancel = true;
                    this.Hide();
                }
                else
                {
                    StopItem(null, null);
                    // A tray icon left showing keeps Mono's process running once the window closes.
                    psyTray.Visible = false;
                }
        }

        /// <summary>
        /// Ctrl+A selects every row, and Enter plays the first selected row. Other keys pass
        /// through untouched.
        /// </summary>
        private void PlaylistKeyPress(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.A)
                {
                    playlist.SuspendLayout();
                    playlist.SelectedIndices.Clear();
                    for (int i = 0; i < playlist.Items.Count; i++)
                    {
                        playlist.SelectedIndices.Add(i);
                    }
                    playlist.ResumeLayout();
                }
            }
            else
            {
                if (e.KeyCode == Keys.Enter)
                    PlayItem(null, null);
            }
        }

        /// <summary>
        /// Runs on mouse-up of the position bar and seeks to the bar's value in seconds. With
        /// nothing loaded, the thumb snaps back to 0. Clearing both flags lets the next tick move
        /// the thumb again and rewrite the title with the time.
        /// </summary>
        private void ChangePosition(object sender, MouseEventArgs e)
        {
            if (psyAudio != null)
                psyAudio.CurrentPosition = trackBarPosition.Value;
            else
                trackBarPosition.Value = 0;
            isChangingPosition = false;
            isChangingTitle = false;
        }

        /// <summary>
        /// The form itself refuses every drop, so drops land only on the playlist.
        /// </summary>
        private void DragOverPlayer(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// The drag data is the playlist's SelectedListViewItemCollection, whose type name is the
        /// format that DragOverPlaylist and DragDropPlaylist look for. mediaDrag is cleared so the
        /// drop is not taken as coming from the library.
        /// </summary>
        private void DragItemPlaylist(object sender, ItemDragEventArgs e)
        {
            mediaDrag = false;
            playlistDrag = true;
            playlist.DoDragDrop(playlist.SelectedItems, DragDropEffects.Copy);
        }

        /// <summary>
        /// Serves both DragEnter and DragOver. It accepts ListView rows from either list, plus
        /// files dropped from the shell.
        /// </summary>
        private void DragOverPlaylist(object sender, DragEventArgs e)
        {
            // The first accepted format decides the Effect; later ones are not looked at.
            for (int j = 0; j < e.Data.GetFormats().Length; j++)
            {
                if (e.Data.GetFormats()[j].Equals(
                    "System.Windows.Forms.ListView+SelectedListViewItemCollection")
                    || e.Data.GetFormats()[j].Equals("FileDrop")
                    || e.Data.GetFormats()[j].Equals("FileName"))
                {
                    e.Effect = DragDropEffects.Copy;
                    break;
                }
                else
                    e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The target index is the row under the pointer, or the end of the list when no row is
        /// there. The library's rows carry the same format as the playlist's, so mediaDrag decides
        /// which list the paths come from. Each branch ends by redrawing the ListView from the
        /// settings' Playlist.
        /// </summary>
        private void DragDropPlaylist(object sender, DragEventArgs e)
        {
            Point p = playlist.PointToClient(new Point(e.X, e.Y));
            ListViewItem dragToItem = playlist.GetItemAt(p.X, p.Y);
            int dropIndex;
            if (dragToItem != null)
                dropIndex = dragToItem.Index;
            else
                dropIndex = playlist.Items.Count;

            if (mediaDrag)
            {
                mediaDrag = false;
                if (MediaLibraryDialog.MediaList.SelectedItems.Count == 0)
                    return;
                ArrayList mediaDragItems = new ArrayList();
                foreach (ListViewItem selectedItem in MediaLibraryDialog.MediaList.SelectedItems)
                    mediaDragItems.Add(selectedItem.SubItems[2].Text);
                foreach (string mediaFileName in mediaDragItems)
                {
                    // Inserting at or before the playing item shifts it down one row, so playIndex
                    // is moved with it to keep pointing at the same file, and each later item lands
                    // after the earlier ones.
                    if (dropIndex < Properties.Settings.Default.Playlist.Count)
                    {
                        if (playIndex >= dropIndex)
                            playIndex++;
                        Macros.InsertPlaylistFilter(dropIndex, mediaFileName);
                        dropIndex++;
                    }
                    else
                    {
                        // Past the end the path is appended, and dropIndex follows the new count
                        // so that any later paths also append in order.
                        Macros.FileFilter(mediaFileName,
                            Properties.Settings.Default.Playlist);
                        dropIndex = Properties.Settings.Default.Playlist.Count;
                    }
                }
                Macros.UpdateListView(playlist);
                // The playing row is selected again, unless removed rows have left no row there.
                if (playIndex < playlist.Items.Count)
                {
                    playlist.SelectedIndices.Add(playIndex);
                    playlist.SelectedItems[0].EnsureVisible();
                }
            }
            else
            {
                // Every format in the data is checked, and only the row collection and FileDrop
                // are acted on.
                for (int j = 0; j < e.Data.GetFormats().Length; j++)
                {
                    if (e.Data.GetFormats()[j].Equals(
                        "System.Windows.Forms.ListView+SelectedListViewItemCollection"))
                    {
                        if (playlist.SelectedItems.Count == 0) return;
                        ArrayList playlistDragItems = new ArrayList();
                        playlistDragItems.AddRange(playlist.SelectedItems);
                        foreach (ListViewItem draggedItem in playlistDragItems)
                        {
                            // A drop onto a row that is itself being dragged leaves the playlist
                            // unchanged.
                            if (dropIndex == draggedItem.Index)
                                return;
                        }
                        // Moving upward reverses the order so that repeated inserts at the same
                        // index keep the items' original order. Moving downward onto a row inserts
                        // after that row instead; below the rows, the end is already past them all.
                        if (playlist.SelectedItems[0].Index > dropIndex)
                        {
                            playlistDragItems.Reverse();
                        }
                        else if (dragToItem != null)
                        {
                            if (playIndex > dropIndex)
                                playIndex++;
                            dropIndex++;
                        }
                        // Records the rows to select after the redraw. For example, rows 5 and 6
                        // dropped on row 2 are reversed to 6, 5, both inserted at index 2, and
                        // recorded as rows 2 and 3. Rows 1 and 2 dropped on row 5 move dropIndex
                        // to 6 and are recorded as rows 5 and 4.
                        ArrayList playlistSelectedItems = new ArrayList();
                        for (int itemIndex = 0; itemIndex < playlistDragItems.Count; itemIndex++)
                        {
                            ListViewItem item =
                                (ListViewItem)playlistDragItems[itemIndex];
                            if (dragToItem != null && item.Index > dragToItem.Index)
                            {
                                playlistSelectedItems.Add(dropIndex + itemIndex);
                            }
                            else
                            {
                                playlistSelectedItems.Add(dropIndex - itemIndex - 1);
                            }
                            Macros.InsertPlaylistFilter(dropIndex, item.SubItems[2].Text);
                            playlist.Items.Remove(item);
                        }
                        Macros.UpdateListView(playlist);
                        // Selecting the recorded indices after the redraw keeps the moved block
                        // highlighted.
                        foreach (int itemIndex in playlistSelectedItems)
                            playlist.SelectedIndices.Add(itemIndex);
                    }
                    else if (e.Data.GetFormats()[j].Equals("FileDrop"))
                    {
                        // A dropped path with an extension is taken as a file and filtered. A path
                        // without one is taken as a folder and scanned. Inside the list, each
                        // dropped path moves dropIndex on by one, so the paths keep their dropped
                        // order.
                        string[] fileArray = (string[])e.Data.GetData(DataFormats.FileDrop);
                        foreach (string item in fileArray)
                        {
                            if (Properties.Settings.Default.Playlist.Count > 0
                                && dropIndex < Properties.Settings.Default.Playlist.Count)
                            {
                                if (Path.HasExtension(item))
                                    Macros.InsertPlaylistFilter(dropIndex, item);
                                else
                                    Macros.InsertMediaPath(dropIndex, item);

                                if (playIndex >= dropIndex)
                                    playIndex++;

                                dropIndex++;
                            }
                            else
                            {
                                if (Path.HasExtension(item))
                                    Macros.FileFilter(item,
                                        Properties.Settings.Default.Playlist);
                                else
                                    Macros.ScanMediaPath(item,
                                        Properties.Settings.Default.Playlist);
                                dropIndex = Properties.Settings.Default.Playlist.Count;
                            }
                        }
                        Macros.UpdateListView(playlist);
                    }
                }
            }
        }

        /// <summary>
        /// Starts a copy drag with the library's selection. The flag tells the playlist's drop
        /// handler to read that selection.
        /// </summary>
        private void MediaLibraryDrag(object sender, ItemDragEventArgs e)
        {
            mediaDrag = true;
            MediaLibraryDialog.MediaList.DoDragDrop(MediaLibraryDialog.MediaList.SelectedItems,
                DragDropEffects.Copy);
        }

        /// <summary>
        /// Only playlist rows are taken. Their paths are filtered into the settings' MediaLibrary,
        /// and the library list is redrawn. Any other drop on the library list does nothing here.
        /// </summary>
        private void MediaLibraryDrop(object sender, DragEventArgs e)
        {
            if (playlistDrag)
            {
                playlistDrag = false;
                if (playlist.SelectedItems.Count == 0)
                    return;
                foreach (ListViewItem selectedItem in playlist.SelectedItems)
                    Macros.FileFilter(selectedItem.SubItems[2].Text,
                        Properties.Settings.Default.MediaLibrary);
                Macros.UpdateListView(MediaLibraryDialog.MediaList);
            }
        }

        /// <summary>
        /// Appends the library's selected paths to the end of the playlist through FileFilter. With
        /// no selection, nothing changes.
        /// </summary>
        private void AddToPlaylist(object sender, EventArgs e)
        {
            if (MediaLibraryDialog.MediaList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem selectedItem in MediaLibraryDialog.MediaList.SelectedItems)
                {
                    Macros.FileFilter(selectedItem.SubItems[2].Text,
                        Properties.Settings.Default.Playlist);
                }
                Macros.UpdateListView(playlist);
            }
        }

        /// <summary>
        /// A left click on the Open button picks files. Any other button picks a folder.
        /// </summary>
        private void OpenSwitch(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                OpenFile(null, null);
            else
                OpenFolder(null, null);
        }

        /// <summary>
        /// With .avi and .mp3 accepted, the loop builds "Media Files|*.avi;*.mp3;", and the last
        /// character is cut to leave "Media Files|*.avi;*.mp3". Chosen files are appended through
        /// FileFilter. A cancelled dialog changes nothing.
        /// </summary>
        private void OpenFile(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            StringBuilder filterBuilder = new StringBuilder("Media Files|");
            foreach (string filterMatch in Properties.Settings.Default.AcceptedExtensions)
                filterBuilder.Append("*" + filterMatch + ";");
            filterBuilder.Remove(filterBuilder.Length - 1, 1);
            openFileDialog.Filter = filterBuilder.ToString();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string fileSelected in openFileDialog.FileNames)
                    Macros.FileFilter(fileSelected, Properties.Settings.Default.Playlist);
                Macros.UpdateListView(playlist);
            }
        }

        /// <summary>
        /// The chosen folder is scanned by Macros.ScanMediaPath onto the end of the playlist. A
        /// cancelled dialog changes nothing.
        /// </summary>
        private void OpenFolder(object sender, EventArgs e)
        {
            FolderBrowserDialog openFolderDialog = new FolderBrowserDialog();
            if (openFolderDialog.ShowDialog() == DialogResult.OK)
            {
                Macros.ScanMediaPath(openFolderDialog.SelectedPath,
                    Properties.Settings.Default.Playlist);
                Macros.UpdateListView(playlist);
            }
        }

        /// <summary>
        /// OK keeps what the dialog changed. Cancel reloads the saved values to drop those changes.
        /// Both paths rerun ApplySettings, so skin and visibility match the settings now in force.
        /// </summary>
        private void OpenPreferences(object sender, EventArgs e)
        {
            // Saved first, so that the Reload below goes back to the settings as they were when the
            // dialog opened, with the playlist and collections made since the last save.
            Properties.Settings.Default.Save();
            Preferences prefForm = new Preferences();
            Macros.RepaintForm(prefForm);
            if (prefForm.ShowDialog() == DialogResult.OK)
            {
                ApplySettings();
            }
            else
            {
                Properties.Settings.Default.Reload();
                ApplySettings();
            }
        }

        private void OpenMediaLibrary(object sender, EventArgs e)
        {
            // The window is only hidden between showings, so a scan made meanwhile is listed here.
            MediaLibraryDialog.UpdateListView(null, null);
            MediaLibraryDialog.Show();
        }

        /// <summary>
        /// Raises the volume by SmallChange (40) and clamps at Maximum. For example, -60 becomes
        /// -20, and -20 becomes 0 rather than 20. The title is reset right away, so the percentage
        /// DisplayVolume wrote does not stay.
        /// </summary>
        private void VolumeUp(object sender, EventArgs e)
        {
            if (trackBarVolume.Value < trackBarVolume.Maximum - trackBarVolume.SmallChange)
                trackBarVolume.Value += trackBarVolume.SmallChange;
            else
                trackBarVolume.Value = trackBarVolume.Maximum;
            RestoreTitle(null, null);
        }

        /// <summary>
        /// Lowers the volume by 40 and clamps at -4000. At that bottom value, DisplayVolume
        /// silences the output.
        /// </summary>
        private void VolumeDown(object sender, EventArgs e)
        {
            if (trackBarVolume.Value > trackBarVolume.Minimum + trackBarVolume.SmallChange)
                trackBarVolume.Value -= trackBarVolume.SmallChange;
            else
                trackBarVolume.Value = trackBarVolume.Minimum;
            RestoreTitle(null, null);
        }

        /// <summary>
        /// Toggles the Muted setting and mirrors it on the check box and the menu item. The loaded
        /// media gets -10000, the lowest value of Audio.Volume, when muting, and also when unmuting
        /// with the slider at its bottom. Otherwise it gets the slider's value. With nothing
        /// loaded, only the setting and the controls change.
        /// </summary>
        private void MuteState(object sender, EventArgs e)
        {
            Properties.Settings.Default.Muted = !Properties.Settings.Default.Muted;
            checkBoxMute.Checked = Properties.Settings.Default.Muted;
            muteToolStripMenuItem.Checked = Properties.Settings.Default.Muted;
            if (psyAudio != null)
            {
                if (Properties.Settings.Default.Muted)
                    psyAudio.Volume = -10000;
                else
                {
                    if (trackBarVolume.Value > trackBarVolume.Minimum)
                        psyAudio.Volume = trackBarVolume.Value;
                    else
                        psyAudio.Volume = -10000;
                }
            }
        }

        /// <summary>
        /// Runs on every volume change, whether from the slider or from code. A change made while
        /// muted first unmutes through MuteState. The bottom value, -4000, maps to -10000 so the
        /// sound is silent rather than faint. The title shows 100 minus the value divided by 40,
        /// truncated toward zero, so both -1000 and -1010 show 75%.
        /// </summary>
        private void DisplayVolume(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.Muted)
                MuteState(null, null);
            if (psyAudio != null)
            {
                if (trackBarVolume.Value == trackBarVolume.Minimum)
                    psyAudio.Volume = -10000;
                else
                    psyAudio.Volume = trackBarVolume.Value;
            }
            this.Text = string.Format(CultureInfo.CurrentCulture, "Volume: {0}%",
                100 - Math.Abs(trackBarVolume.Value / trackBarVolume.SmallChange));
        }

        /// <summary>
        /// Moves the balance 100 to the left and clamps at -10000. The title is then reset.
        /// </summary>
        private void BalanceLeft(object sender, EventArgs e)
        {
            if (trackBarBalance.Value > trackBarBalance.Minimum + trackBarBalance.SmallChange)
                trackBarBalance.Value -= trackBarBalance.SmallChange;
            else
                trackBarBalance.Value = trackBarBalance.Minimum;
            RestoreTitle(null, null);
        }

        /// <summary>
        /// Sets the balance to 0, which sends equal sound to both channels.
        /// </summary>
        private void BalanceCenter(object sender, EventArgs e)
        {
            trackBarBalance.Value = 0;
            RestoreTitle(null, null);
        }

        /// <summary>
        /// Moves the balance 100 to the right and clamps at 10000.
        /// </summary>
        private void BalanceRight(object sender, EventArgs e)
        {
            if (trackBarBalance.Value < trackBarBalance.Maximum - trackBarBalance.SmallChange)
                trackBarBalance.Value += trackBarBalance.SmallChange;
            else
                trackBarBalance.Value = trackBarBalance.Maximum;
            RestoreTitle(null, null);
        }

        /// <summary>
        /// Passes the slider straight to Audio.Balance, whose range matches the slider's range of
        /// -10000 to 10000. The title shows the value divided by 100, so -2500 reads "Balance:
        /// -25%".
        /// </summary>
        private void DisplayBalance(object sender, EventArgs e)
        {
            if (psyAudio != null)
            {
                psyAudio.Balance = trackBarBalance.Value;
            }
            this.Text = string.Format(CultureInfo.CurrentCulture, "Balance: {0}%",
                trackBarBalance.Value / 100);
        }

        /// <summary>
        /// With an empty playlist nothing happens. Shuffle can pick any index, including the
        /// current one.
        /// </summary>
        private void PreviousItem(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.Playlist.Count > 0)
            {
                if (Properties.Settings.Default.ShuffleList)
                {
                    playIndex = randGen.Next(0, Properties.Settings.Default.Playlist.Count);
                }
                else
                {
                    // At the first item the index stays at 0 unless the playlist loops, so the
                    // first item simply replays. An index left past the end by removed rows steps
                    // back to the last item.
                    if (playIndex > 0)
                        playIndex = Math.Min(playIndex, Properties.Settings.Default.Playlist.Count) - 1;
                    else if (Properties.Settings.Default.LoopList)
                        playIndex = Properties.Settings.Default.Playlist.Count - 1;
                }
                PlayMediaFromIndex(playIndex);
            }
        }

        /// <summary>
        /// Seeks back 5 seconds and clamps at the start. CurrentPosition is measured in seconds.
        /// </summary>
        private void BackItem(object sender, System.EventArgs e)
        {
            if (psyAudio != null)
            {
                if (psyAudio.CurrentPosition > 5) psyAudio.CurrentPosition -= 5;
                else psyAudio.CurrentPosition = 0;
            }
        }

        /// <summary>
        /// Picks what to play in this order: the first selected row; else the last loaded path, if
        /// the file exists and is still in the playlist; else the first entry. playIndex is set to
        /// match, so Previous and Next step from there. playPath is null before the first load, and
        /// File.Exists returns false for null.
        /// </summary>
        private void PlayItem(object sender, System.EventArgs e)
        {
            if (playlist.SelectedItems.Count > 0)
            {
                playIndex = playlist.SelectedItems[0].Index;
                LaunchMedia(playlist.SelectedItems[0].SubItems[2].Text);
            }
            else if (File.Exists(playPath)
                && Properties.Settings.Default.Playlist.Contains(playPath))
            {
                playIndex = Properties.Settings.Default.Playlist.IndexOf(playPath);
                LaunchMedia(playPath);
            }
            else if (Properties.Settings.Default.Playlist.Count > 0)
            {
                playIndex = 0;
                LaunchMedia(Properties.Settings.Default.Playlist[playIndex]);
            }
        }

        /// <summary>
        /// Toggles pause. The timer stops while paused, so neither the thumb nor the title moves,
        /// and it starts again with playback.
        /// </summary>
        private void PauseItem(object sender, System.EventArgs e)
        {
            if (psyAudio != null)
                if (psyAudio.Paused)
                {
                    psyAudio.Play();
                    mediaTimer.Start();
                }
                else
                {
                    mediaTimer.Stop();
                    psyAudio.Pause();
                }
        }

        /// <summary>
        /// The timer is stopped first because its tick handler reads psyAudio without testing for
        /// null. With nothing loaded, the call only resets the title and the tray text.
        /// </summary>
        private void StopItem(object sender, System.EventArgs e)
        {
            mediaTimer.Stop();
            if (psyVideo != null)
            {
                psyVideo.Stop();
                psyVideo.Dispose();
                psyVideo = null;
                psyAudio = null;
                videoDisplay.NullVideo();
                videoDisplay.Hide();
            }
            else if (psyAudio != null)
            {
                psyAudio.Stop();
                psyAudio.Dispose();
                psyAudio = null;
            }
            RestoreTitle(null, null);
            psyTray.Text = Properties.Resources.PsyPlay;
        }

        /// <summary>
        /// Seeks ahead 5 seconds and clamps at Duration. For example, with a Duration of 200, a
        /// position of 197 jumps to 200.
        /// </summary>
        private void ForwardItem(object sender, System.EventArgs e)
        {
            if (psyAudio != null)
            {
                if (psyAudio.CurrentPosition < psyAudio.Duration - 5)
                    psyAudio.CurrentPosition += 5;
                else psyAudio.CurrentPosition = psyAudio.Duration;
            }
        }

        /// <summary>
        /// With an empty playlist nothing happens. Shuffle can repeat an index.
        /// </summary>
        private void NextItem(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.Playlist.Count > 0)
            {
                if (Properties.Settings.Default.ShuffleList)
                {
                    playIndex = randGen.Next(0, Properties.Settings.Default.Playlist.Count);
                }
                else
                {
                    // At the last item, or past it once rows are removed, the index goes to the
                    // last item unless the playlist loops, so the last item replays.
                    if (playIndex < Properties.Settings.Default.Playlist.Count - 1) playIndex++;
                    else if (Properties.Settings.Default.LoopList) playIndex = 0;
                    else playIndex = Properties.Settings.Default.Playlist.Count - 1;
                }
                PlayMediaFromIndex(playIndex);
            }
        }

        /// <summary>
        /// Opens the folder of the first selected row's file. With no selection, nothing happens.
        /// </summary>
        private void OpenItemFolder(object sender, System.EventArgs e)
        {
            if (playlist.SelectedItems.Count > 0)
                Macros.OpenFolder(Path.GetDirectoryName(playlist.SelectedItems[0].SubItems[2].Text));
        }

        /// <summary>
        /// PreviousItem and NextItem read this setting directly. The menu check only mirrors it.
        /// </summary>
        private void LoopList(object sender, System.EventArgs e)
        {
            Properties.Settings.Default.LoopList = !Properties.Settings.Default.LoopList;
            loopMenuItem.Checked = Properties.Settings.Default.LoopList;
        }

        /// <summary>
        /// PreviousItem and NextItem read this setting when picking an index. The menu check
        /// mirrors it.
        /// </summary>
        private void ShuffleList(object sender, System.EventArgs e)
        {
            Properties.Settings.Default.ShuffleList = !Properties.Settings.Default.ShuffleList;
            shuffleMenuItem.Checked = Properties.Settings.Default.ShuffleList;
        }

        /// <summary>
        /// Sorts the settings' Playlist and redraws the ListView from it.
        /// </summary>
        private void SortPlaylist(object sender, System.EventArgs e)
        {
            Macros.SortStringCollection(Properties.Settings.Default.Playlist);
            Macros.UpdateListView(playlist);
        }

        /// <summary>
        /// StringCollection.Remove drops the first string equal to each selected path. Rows are
        /// gathered first and removed after the loop, because removing them inside the foreach
        /// would change SelectedItems while it is being enumerated. The ListView is edited in place
        /// rather than redrawn, and playIndex is left as it is.
        /// </summary>
        private void RemoveItem(object sender, System.EventArgs e)
        {
            if (playlist.SelectedItems.Count > 0)
            {
                ArrayList removeList = new ArrayList();
                foreach (ListViewItem item in playlist.SelectedItems)
                {
                    Properties.Settings.Default.Playlist.Remove(item.SubItems[2].Text);
                    removeList.Add(item);
                }
                foreach (ListViewItem item in removeList)
                    playlist.Items.Remove(item);
                playlist.Invalidate();
            }
        }

        /// <summary>
        /// Keeps only the selected paths, in selection order, and redraws. The item now playing is
        /// not touched.
        /// </summary>
        private void CropItem(object sender, System.EventArgs e)
        {
            if (playlist.SelectedItems.Count > 0)
            {
                ArrayList cropList = new ArrayList();
                foreach (ListViewItem item in playlist.SelectedItems)
                    cropList.Add(item.SubItems[2].Text);
                Properties.Settings.Default.Playlist.Clear();
                foreach (string item in cropList)
                    Properties.Settings.Default.Playlist.Add(item);
                Macros.UpdateListView(playlist);
            }
        }

        /// <summary>
        /// Empties the playlist and redraws it. Media already playing keeps going.
        /// </summary>
        private void ClearPlaylist(object sender, System.EventArgs e)
        {
            Properties.Settings.Default.Playlist.Clear();
            Macros.UpdateListView(playlist);
        }

        /// <summary>
        /// Skins the about box, then shows it modally.
        /// </summary>
        private void OpenHelpAndAbout(object sender, System.EventArgs e)
        {
            HelpAndAbout aboutForm = new HelpAndAbout();
            Macros.RepaintForm(aboutForm);
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Opens the folder the program started from.
        /// </summary>
        private void OpenPsyPlayFolder(object sender, System.EventArgs e)
        {
            Macros.OpenFolder(Application.StartupPath);
        }

        /// <summary>
        /// Handles both the tray icon's double-click and its menu item. Showing the window also
        /// restores it from minimized.
        /// </summary>
        private void VisibleState(object sender, EventArgs e)
        {
            if (!Visible)
            {
                Show();
                WindowState = FormWindowState.Normal;
            }
            else Hide();
        }

        private void MinimizeState(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized && Properties.Settings.Default.MinimizeToTray)
            {
                // Restored before it is hidden, so that showing it again does not raise SizeChanged
                // while still minimized and hide it once more.
                WindowState = FormWindowState.Normal;
                Hide();
            }
        }

        /// <summary>
        /// Saves, then exits. The FormClosing that follows does not have the UserClosing reason, so
        /// the close-to-tray check there does not keep the window.
        /// </summary>
        private void ForceClose(object sender, EventArgs e)
        {
            ConsolidateSettings();
            Application.Exit();
        }

        /// <summary>
        /// Pushes the settings onto the controls. It runs at startup and after Preferences, and it
        /// only reads settings apart from the mute toggles.
        /// </summary>
        private void ApplySettings()
        {
            RepaintAllForms();
            loopMenuItem.Checked = Properties.Settings.Default.LoopList;
            shuffleMenuItem.Checked = Properties.Settings.Default.ShuffleList;
            controlStrip.Visible = Properties.Settings.Default.ShowControlBar;
            checkBoxMute.Visible = Properties.Settings.Default.ShowMute;
            trackBarBalance.Visible = Properties.Settings.Default.ShowBalance;
            trackBarVolume.Visible = Properties.Settings.Default.ShowVolume;
            // The panel hides only when both volume and balance are hidden. A visible mute box
            // alone does not keep it shown.
            if (Properties.Settings.Default.ShowBalance == Properties.Settings.Default.ShowVolume
                && !Properties.Settings.Default.ShowVolume)
                volumePanel.Visible = false;
            else
                volumePanel.Visible = true;
            // Two toggles leave Muted as it was while bringing the check box, the menu check and
            // the loaded media's volume back in line with it. The constructor relies on this after
            // restoring the volume unchecked the box.
            MuteState(null, null);
            MuteState(null, null);
            // Collapsing the balance half lets the volume bar take the whole width.
            volumeContainer.Panel2Collapsed = !Properties.Settings.Default.ShowBalance;
            trackBarPosition.Visible = Properties.Settings.Default.ShowPosition;
            psyTray.Visible = Properties.Settings.Default.ShowTrayIcon;
            RestoreTitle(null, null);
        }

        /// <summary>
        /// Copies the values that live only in controls into the settings, then saves. Muted, loop,
        /// shuffle and the collections are kept in the settings as they change.
        /// </summary>
        private void ConsolidateSettings()
        {
            Properties.Settings.Default.PlayerSize = Size;
            Properties.Settings.Default.Volume = trackBarVolume.Value;
            Properties.Settings.Default.FileNameWidth = fileNameHeader.Width;
            Properties.Settings.Default.ExtensionWidth = fileExtensionHeader.Width;
            Properties.Settings.Default.FilePathWidth = filePathHeader.Width;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Skins the three windows and the three menus, then redraws the playlist from the
        /// settings.
        /// </summary>
        private void RepaintAllForms()
        {
            Macros.RepaintForm(this);
            Macros.RepaintForm(videoDisplay);
            Macros.RepaintForm(MediaLibraryDialog);
            Macros.SkinMenu(mainMenu.Items);
            Macros.SkinMenu(trayMenu.Items);
            Macros.SkinMenu(playlistMenu.Items);
            Macros.UpdateListView(playlist);
        }

        /// <summary>
        /// Takes whole seconds, dropping any fraction. Under an hour there is no hours field, so
        /// 125 gives "02:05".
        /// </summary>
        private string TimeConversion(double doubleToTime)
        {
            int displaySeconds = (int)doubleToTime;
            string displayString = "";
            // Hours appear from 3600 seconds on. For example, 3725 gives "01:02:05" and 3600 gives
            // "01:00:00".
            if (displaySeconds >= 3600)
            {
                displayString = (displaySeconds / 3600).ToString("00", CultureInfo.CurrentCulture) + ":";
                displaySeconds -= displaySeconds / 3600 * 3600;
            }
            displayString = displayString + (displaySeconds / 60).ToString("00", CultureInfo.CurrentCulture) + ":";
            displaySeconds -= displaySeconds / 60 * 60;
            displayString += displaySeconds.ToString("00", CultureInfo.CurrentCulture);
            return displayString;
        }

        /// <summary>
        /// Shows the target time while the position thumb is dragged. The timer's own writes to the
        /// bar raise this handler too, but they pass through because isChangingTitle is false then.
        /// </summary>
        private void DisplayPosition(object sender, EventArgs e)
        {
            if (isChangingTitle && psyAudio != null)
                Text = "("
                    + TimeConversion(trackBarPosition.Value)
                    + "|"
                    + TimeConversion(psyAudio.Duration)
                    + ") "
                    + Path.GetFileNameWithoutExtension(playPath);
        }

        /// <summary>
        /// Expects psyAudio to be set. The timer tick is its only caller, and the timer runs only
        /// while media is loaded.
        /// </summary>
        private void DisplayTitle()
        {
            Text = "("
                + TimeConversion(psyAudio.CurrentPosition)
                + "|"
                + TimeConversion(psyAudio.Duration)
                + ") "
                + Path.GetFileNameWithoutExtension(playPath);
        }

        /// <summary>
        /// The position bar is told apart by its Name string. Renaming it would stop drags on it
        /// from holding back the timer's thumb updates.
        /// </summary>
        private void LockTitle(object sender, MouseEventArgs e)
        {
            TrackBar currentTrack = (TrackBar)sender;
            if (currentTrack.Name == "trackBarPosition")
                isChangingPosition = true;
            isChangingTitle = true;
        }

        /// <summary>
        /// Serves as the mouse-up handler of the volume and balance bars, and runs after keyboard
        /// changes. While media plays, the next tick writes the time title again.
        /// </summary>
        private void RestoreTitle(object sender, MouseEventArgs e)
        {
            Text = Properties.Resources.PsyPlay;
            isChangingPosition = false;
            isChangingTitle = false;
        }

        /// <summary>
        /// Each tick refreshes the thumb and the title unless a bar is held. The bar's maximum is
        /// Duration plus one, so the truncated position always fits. At the end of an item, Loop
        /// Item restarts it with Stop and Play. Otherwise NextItem runs, which replays the last
        /// item when the playlist does not loop.
        /// </summary>
        private void mediaTimer_Tick(object sender, EventArgs e)
        {
            if (!isChangingTitle && !isChangingPosition)
            {
                trackBarPosition.Value = (int)psyAudio.CurrentPosition;
                DisplayTitle();
            }
            if (isMediaEnding)
            {
                isMediaEnding = false;
                if (loopItemToolStripMenuItem.Checked)
                {
                    psyAudio.Stop();
                    psyAudio.Play();
                }
                else
                    NextItem(null, null);
            }
        }

        /// <summary>
        /// Only sets a flag. The next timer tick does the work of replaying or moving on.
        /// </summary>
        private void psyAudio_Ending(object sender, EventArgs e)
        {
            isMediaEnding = true;
        }

        /// <summary>
        /// Stops the current media first so the old objects are released before new ones open.
        /// Video is tried first, and if that throws, as it can for an audio-only file, Audio is
        /// tried. The second StopItem clears a Video that was created before a later step threw.
        /// Returns false when both attempts fail, and playPath then keeps the earlier path.
        /// </summary>
        private bool LoadMedia(string mediaPath)
        {
            StopItem(null, null);
            try
            {
                psyVideo = new Video(mediaPath);
                psyAudio = psyVideo.Audio;
                playPath = mediaPath;
                return true;
            }
            catch
            {
                try
                {
                    StopItem(null, null);
                    psyAudio = new Audio(mediaPath);
                    playPath = mediaPath;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// On success it records the file in the library when that option is on, starts playback
        /// and applies the current volume, balance and tray text. On failure it tells the user and
        /// removes the path from both the playlist and the library.
        /// </summary>
        private void LaunchMedia(string mediaPath)
        {
            if (LoadMedia(mediaPath))
            {
                if (Properties.Settings.Default.AddToLibraryOnPlay)
                    if (!Properties.Settings.Default.MediaLibrary.Contains(playPath))
                    {
                        Properties.Settings.Default.MediaLibrary.Add(playPath);
                        if (MediaLibraryDialog.Visible)
                            Macros.UpdateListView(MediaLibraryDialog.MediaList);
                    }

                // The handler is attached to each new Audio, since StopItem disposed the previous
                // one.
                psyAudio.Ending += new EventHandler(psyAudio_Ending);

                // For example, a Duration of 184.6 seconds gives a maximum of 185.
                trackBarPosition.Maximum = (int)psyAudio.Duration + 1;
                trackBarPosition.Value = 0;

                // A video is handed to the video window through CallVideo, and only audio-only
                // media is started with Play here. Both start the timer.
                if (psyVideo != null)
                {
                    videoDisplay.CallVideo(psyVideo);
                    mediaTimer.Start();
                }
                else
                {
                    psyAudio.Play();
                    mediaTimer.Start();
                }

                // Volume and balance are set after starting, from the controls' current values.
                if (Properties.Settings.Default.Muted)
                    psyAudio.Volume = -10000;
                else
                    psyAudio.Volume = trackBarVolume.Value;
                psyAudio.Balance = trackBarBalance.Value;
                psyTray.Text = Path.GetFileNameWithoutExtension(mediaPath);
            }
            else
            {
                // The path leaves both the playlist and the library so it is not offered again,
                // and both lists are redrawn. playIndex is not changed.
                StopItem(null, null);
                MessageBox.Show("This file cannot be loaded and\nwill be removed from PsyPlay.",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
                if (Properties.Settings.Default.Playlist.Contains(mediaPath))
                    Properties.Settings.Default.Playlist.Remove(mediaPath);
                if (Properties.Settings.Default.MediaLibrary.Contains(mediaPath))
                    Properties.Settings.Default.MediaLibrary.Remove(mediaPath);
                Macros.UpdateListView(playlist);
                Macros.UpdateListView(MediaLibraryDialog.MediaList);
            }
        }

        /// <summary>
        /// indexToPlay must be a valid index of the settings' Playlist when this is called.
        /// PreviousItem and NextItem ensure that.
        /// </summary>
        private void PlayMediaFromIndex(int indexToPlay)
        {
            LaunchMedia(Properties.Settings.Default.Playlist[indexToPlay]);
            // Only the played row stays selected, so a later Play without a new selection starts
            // this item again. A file that failed to load has left the playlist, and when it was
            // the last row there is no row indexToPlay to select.
            playlist.SelectedItems.Clear();
            if (indexToPlay < playlist.Items.Count)
            {
                playlist.SelectedIndices.Add(indexToPlay);
                playlist.SelectedItems[0].EnsureVisible();
            }
        }
    }
}
