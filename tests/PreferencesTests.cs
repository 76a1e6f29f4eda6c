/*
 * Checks the preferences dialog. Its boxes change the saved settings and the main window once OK
 * is pressed, while Cancel leaves both untouched, and the default button resets them after a
 * warning. Skin folders are added, checked, chosen and removed. Each test opens the dialog from
 * the menu and answers it and its message boxes through the Ui base, then asserts on
 * Settings.Default and on controls reached by field name.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PsyPlay3505;
using PsyPlay3505.Properties;
using Xunit;

public class PreferencesTests : Ui
{
    [Fact]
    public void EachBoxSetsItsSettingAndOKAppliesThemToTheMainWindow()
    {
        Player player = StartPlayer();
        Click(player, "preferencesToolStripMenuItem", preferences =>
        {
            // Each box is clicked once from its first-run state, and the expected values below are
            // the settings after those clicks once OK applies them.
            foreach (string box in new[] { "checkBoxLoopPlaylist", "checkBoxShufflePlaylist", "checkBoxScanOnStartUp",
                "checkBoxRecurse", "checkBoxAddToLibraryOnPlay", "checkBoxAllowDuplicates", "checkBoxShowText",
                "checkBoxShowVolume", "checkBoxShowMute", "checkBoxShowPosition", "checkBoxShowTray" })
                Click(preferences, box);
            Press("OK")(preferences);
        });

        Settings s = Settings.Default;
        // Button images are not clicked and stay on. Turning the tray icon off is expected to turn
        // minimizing to the tray off as well, since that starts on at first run.
        Assert.Equal(new[] { false, true, true, false, true, true, false, true, false, false, false, false, false, false },
            new[] { s.LoopList, s.ShuffleList, s.ScanOnStartUp, s.Recurse, s.AddToLibraryOnPlay, s.AllowDuplicates,
                s.ShowButtonText, s.ShowButtonImages, s.ShowVolume, s.ShowMute, s.ShowPosition, s.ShowTrayIcon, s.MinimizeToTray, s.CloseToTray });
        Assert.False(Get<ToolStripMenuItem>(player, "loopMenuItem").Checked);
        Assert.Equal(ToolStripItemDisplayStyle.Image, Get<ToolStripButton>(player, "playStripButton").DisplayStyle);
        Assert.False(Get<TrackBar>(player, "trackBarVolume").Visible);
        Assert.False(Get<CheckBox>(player, "checkBoxMute").Visible);
        Assert.False(Get<TrackBar>(player, "trackBarPosition").Visible);
        Assert.True(Get<Panel>(player, "volumePanel").Visible);
        Assert.False(Get<NotifyIcon>(player, "psyTray").Visible);

        Click(player, "preferencesToolStripMenuItem", preferences =>
        {
            Click(preferences, "checkBoxShowBalance");
            Click(preferences, "checkBoxShowImages");
            // Closing to the tray is expected to turn the tray icon back on.
            Click(preferences, "checkBoxCloseTray");
            Press("OK")(preferences);
        });
        Assert.False(Get<Panel>(player, "volumePanel").Visible);
        // With text already off and images now off as well, the control strip is expected to be
        // hidden.
        Assert.False(Get<ToolStrip>(player, "controlStrip").Visible);
        Assert.True(Settings.Default.ShowTrayIcon && Settings.Default.CloseToTray);
        Assert.True(Get<NotifyIcon>(player, "psyTray").Visible);

        Click(player, "preferencesToolStripMenuItem", preferences =>
        {
            // checkBoxShowBar brings the strip back, and the play button then shows both image and
            // text.
            Click(preferences, "checkBoxShowBar");
            Click(preferences, "checkBoxShowText");
            Press("OK")(preferences);
        });
        Assert.True(Get<ToolStrip>(player, "controlStrip").Visible);
        Assert.Equal(ToolStripItemDisplayStyle.ImageAndText, Get<ToolStripButton>(player, "playStripButton").DisplayStyle);
    }

    [Fact]
    public void CancelThrowsTheChangesAwayAndDefaultSettingsResetsAfterItsWarning()
    {
        string a = Wave("a.wav", 1), b = Wave("b.wav", 1);
        Player player = PlayerWith(a);
        ListView playlist = Get<ListView>(player, "playlist");
        // b is added so the rows can be checked after Cancel, which must leave them as they were.
        Call(player, "DragDropPlaylist", playlist, DropFiles(playlist, -1, b));
        Click(player, "preferencesToolStripMenuItem", preferences =>
        {
            Click(preferences, "checkBoxLoopPlaylist");
            Click(preferences, "checkBoxShowPosition");
            Press("Cancel")(preferences);
        });
        Assert.True(Settings.Default.LoopList);
        Assert.True(Get<TrackBar>(player, "trackBarPosition").Visible);
        Assert.Equal(new[] { a, b }, Rows(playlist));

        // ShowPosition is turned off directly so the reset has a value to restore.
        Settings.Default.ShowPosition = false;
        Click(player, "preferencesToolStripMenuItem", preferences =>
        {
            // The first warning is declined and the second accepted, so one reset takes effect.
            // The defaults empty the saved playlist and the list with it.
            Click(preferences, "buttonDefault", Press("Cancel"));
            Click(preferences, "buttonDefault", Press("OK"));
            Press("OK")(preferences);
        });
        Assert.Empty(Settings.Default.Playlist);
        Assert.Empty(Rows(playlist));
        Assert.True(Get<TrackBar>(player, "trackBarPosition").Visible);
        // At first-run values the tray icon and minimizing to it are on, and closing to it is off.
        Assert.True(Settings.Default.ShowTrayIcon && Settings.Default.MinimizeToTray && !Settings.Default.CloseToTray);
        string filter = null;
        Click(player, "openFileToolStripMenuItem", dialog =>
        {
            filter = ((FileDialog)Get<object>(dialog, "owner")).Filter;
            Press("Cancel")(dialog);
        });
        Assert.Equal("Media Files|*.avi;*.mov;*.mp3;*.mpg;*.wav;*.wma;*.wmv", filter);
    }

    /// <summary>
    /// Builds a skin folder under Dir with a 20 by 20 GIF for each image name except those in
    /// leftOut. It also writes a two-line .cfg file, which the test reads back as the fore and back
    /// colours.
    /// </summary>
    string Skin(string name, params string[] leftOut)
    {
        string folder = Path.Combine(Dir, name);
        Directory.CreateDirectory(folder);
        foreach (string image in new[] { "Open", "Previous", "Back", "Play", "Pause", "Stop", "Forward", "Next", "Sort",
            "remove", "Clear", "crop", "full", "background" }.Except(leftOut))
            using (Bitmap bitmap = new Bitmap(20, 20))
                bitmap.Save(Path.Combine(folder, image + ".gif"), ImageFormat.Gif);
        System.IO.File.WriteAllLines(Path.Combine(folder, "Save Settings to File.cfg"), new[] { "White", "Black" });
        return folder;
    }

    [Fact]
    public void ASkinFolderIsCheckedAddedChosenAndRemovedAndAFailedDeleteIsShown()
    {
        // broken lacks Stop.gif, so it is expected to be refused as a skin. gone is deleted later
        // so that removing it fails.
        string dark = Skin("dark"), broken = Skin("broken", "Stop"), gone = Skin("gone");
        Player player = StartPlayer();
        Click(player, "preferencesToolStripMenuItem", preferences =>
        {
            // Each add answers the folder picker and then the message box, and Messages keeps the
            // four texts in order for the assert below.
            Click(preferences, "buttonAddSkin", PickFolder(dark), Press("OK"));
            Click(preferences, "buttonAddSkin", PickFolder(dark), Press("OK"));
            Click(preferences, "buttonAddSkin", PickFolder(broken), Press("OK"));
            Click(preferences, "buttonRemoveSkin", Press("OK"));
            // Index 1 picks dark, the only skin that was accepted.
            Get<ComboBox>(preferences, "comboBoxSkins").SelectedIndex = 1;
            Press("OK")(preferences);
        });
        Assert.Equal(new[] { "Skin folder sucessfully added.", "This skin already exists in PsyPlay.",
            "This is not a valid PsyPlay skin folder.", "The default skin cannot be removed." }, Messages);
        Assert.Equal(dark, Settings.Default.Skin);

        VideoDisplay video = Get<VideoDisplay>(player, "videoDisplay");
        // The .cfg lines give White as the fore colour and Black as the back colour of the player,
        // library and video windows. Every image comes from the skin at 20 pixels wide.
        Assert.Equal(Color.Black, player.BackColor);
        Assert.Equal(Color.White, player.ForeColor);
        Assert.Equal(Color.Black, Get<MediaLibrary>(player, "MediaLibraryDialog").BackColor);
        Assert.Equal(Color.Black, video.BackColor);
        Assert.Equal(20, player.BackgroundImage.Width);
        Assert.Equal(20, Get<ToolStripButton>(player, "sortStripButton").Image.Width);
        Assert.Equal(20, Get<ToolStripButton>(video, "fullscreenStripButton").Image.Width);
        Assert.Equal(20, Get<ToolStripMenuItem>(player, "playToolStripMenuItem1").Image.Width);

        Click(player, "preferencesToolStripMenuItem", preferences =>
        {
            Click(preferences, "buttonRemoveSkin", Press("No"));
            Click(preferences, "buttonAddSkin", PickFolder(dark), Press("OK"));
            Get<ComboBox>(preferences, "comboBoxSkins").SelectedIndex = 1;
            Click(preferences, "buttonRemoveSkin", Press("Yes"));
            Click(preferences, "buttonAddSkin", PickFolder(gone), Press("OK"));
            // The folder is deleted before its removal is confirmed, so the player cannot delete
            // it. It is expected to show a message naming the path and to keep the path in
            // SkinFolders.
            Directory.Delete(gone, true);
            Get<ComboBox>(preferences, "comboBoxSkins").SelectedIndex = 1;
            Click(preferences, "buttonRemoveSkin", Press("Yes"), Press("OK"));
            Assert.Equal(new[] { gone }, Settings.Default.SkinFolders.Cast<string>());
            Click(preferences, "buttonRemoveSkin", Press("No"));
            Press("OK")(preferences);
        });
        Assert.Contains(Messages, message => message.Contains(gone));
        Assert.Empty(Settings.Default.SkinFolders);
        // Removing dark with Yes deleted its folder from disk. With no skins left, the player
        // returns to the SkyBlue back colour and 16-pixel images.
        Assert.False(Directory.Exists(dark));
        Assert.Equal(Color.SkyBlue, player.BackColor);
        Assert.Equal(16, Get<ToolStripButton>(player, "sortStripButton").Image.Width);
    }
}
