/*
 * Plays generated wave and AVI files through the Player's buttons, menus and slider handlers. It
 * then checks the window title, the file named by playPath, and the position, volume and balance
 * of the Audio in psyAudio. Time-based checks pump the message loop so that the playback clock and
 * its timers advance. Stepped checks pause first so that the position holds still. Some handlers
 * are called directly by name in place of mouse and key events.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;
using PsyPlay3505;
using PsyPlay3505.Properties;
using Xunit;

public class PlaybackTests : Ui
{
    /// <summary>
    /// Null once playback has been stopped, as one test asserts.
    /// </summary>
    static Audio Playing(Player player)
    {
        return Get<Audio>(player, "psyAudio");
    }

    /// <summary>
    /// A started Player with these files in its playlist, playing the first from the Play button.
    /// </summary>
    Player PlayingFirstOf(params string[] playlist)
    {
        Player player = PlayerWith(playlist);
        Select(Get<ListView>(player, "playlist"), 0);
        Click(player, "playStripButton");
        return player;
    }

    [Fact]
    public void PlayFollowsAWaveInTheTitleAndOpensTheVideoWindowForAnAvi()
    {
        Player player = PlayerWith(Wave("song.wav", 5), Avi("clip.avi", 3));
        ListView playlist = Get<ListView>(player, "playlist");
        VideoDisplay video = Get<VideoDisplay>(player, "videoDisplay");

        Select(playlist, 0);
        Click(player, "playStripButton");
        Pump(1300);
        // The pattern allows 00:01 or 00:02 elapsed out of 00:05, which leaves room for timing.
        Assert.Matches(@"^\(00:0[12]\|00:05\) song$", player.Text);
        Assert.InRange(Get<TrackBar>(player, "trackBarPosition").Value, 1, 2);
        Assert.False(video.Visible);

        Select(playlist, 1);
        // Enter on the playlist plays the selected AVI and shows the video window.
        Call(player, "PlaylistKeyPress", playlist, new PreviewKeyDownEventArgs(Keys.Enter));
        Assert.True(video.Visible);
        Assert.Equal(4, Get<TrackBar>(player, "trackBarPosition").Maximum);
    }

    [Fact]
    public void PauseHoldsAndResumesAndStopEndsPlayback()
    {
        Player player = PlayerWith(Wave("song.wav", 10), Avi("clip.avi", 10));
        ListView playlist = Get<ListView>(player, "playlist");
        Select(playlist, 0);
        Click(player, "playToolStripMenuItem");
        Pump(300);

        // The position read right after pausing must not change while the loop is pumped.
        Click(player, "pauseStripButton");
        double held = Playing(player).CurrentPosition;
        Pump(400);
        Assert.True(Playing(player).Paused);
        Assert.Equal(held, Playing(player).CurrentPosition);

        Click(player, "pauseStripButton");
        Pump(300);
        Assert.True(Playing(player).CurrentPosition > held);

        Select(playlist, 1);
        Click(player, "playStripButton");
        // Stopping right after the AVI starts resets the title, hides the video window and leaves
        // psyAudio null.
        Click(player, "stopStripButton");
        Assert.Equal("PsyPlay", player.Text);
        Assert.False(Get<VideoDisplay>(player, "videoDisplay").Visible);
        Assert.Null(Playing(player));
    }

    [Fact]
    public void BackAndForwardStepFiveSecondsWithinTheItemAndTheSliderSeeks()
    {
        Player player = PlayingFirstOf(Wave("song.wav", 12));
        Click(player, "pauseStripButton");

        // While paused, each step is exact: forward gives 5, then 10, then 15 clamped to the
        // 12-second length. Back then gives 7, 2, and -3 clamped to 0.
        Click(player, "forwardStripButton");
        Assert.Equal(5, Playing(player).CurrentPosition, 1);
        Click(player, "forwardStripButton");
        Click(player, "forwardStripButton");
        Assert.Equal(12, Playing(player).CurrentPosition);
        Click(player, "backStripButton");
        Assert.Equal(7, Playing(player).CurrentPosition, 1);
        Click(player, "backStripButton");
        Click(player, "backStripButton");
        Assert.Equal(0, Playing(player).CurrentPosition);

        TrackBar position = Get<TrackBar>(player, "trackBarPosition");
        MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        // LockTitle stands for pressing the slider, so moving it to 8 shows 00:08 in the title.
        // ChangePosition, the release, then seeks there.
        Call(player, "LockTitle", position, mouse);
        position.Value = 8;
        Assert.Equal("(00:08|00:12) song", player.Text);
        Call(player, "ChangePosition", position, mouse);
        Assert.Equal(8, Playing(player).CurrentPosition, 1);
    }

    [Fact]
    public void PreviousAndNextFollowLoopAndShuffleAndRemovedRowsAndTheEndStartsTheNextItem()
    {
        string a = Wave("a.wav", 0.3), b = Wave("b.wav", 1.5), c = Wave("c.wav", 10);
        Player player = PlayerWith(a, b, c);
        ListView playlist = Get<ListView>(player, "playlist");
        Select(playlist, 2);
        Click(player, "playStripButton");

        // With list looping on, next from the last row wraps to a, and previous wraps back to c
        // and reselects row 2.
        Click(player, "nextStripButton");
        Assert.Equal(a, Get<string>(player, "playPath"));
        Click(player, "previousStripButton");
        Assert.Equal(c, Get<string>(player, "playPath"));
        Assert.Equal(2, playlist.SelectedIndices[0]);

        // This click turns list looping off, so next from the last row keeps c.
        Click(player, "loopMenuItem");
        Assert.False(Settings.Default.LoopList);
        Click(player, "nextStripButton");
        Assert.Equal(c, Get<string>(player, "playPath"));

        // Shuffle is turned on and straight back off, so the end of a moves on to b in list order.
        Click(player, "shuffleMenuItem");
        Assert.True(Settings.Default.ShuffleList);
        Click(player, "shuffleMenuItem");

        Select(playlist, 0);
        Click(player, "playStripButton");
        // a lasts 0.3 seconds, so 700 ms of pumping lets its end start b.
        Pump(700);
        Assert.Equal(b, Get<string>(player, "playPath"));

        // With item looping on, b's 1.5 seconds run out within this pump, and b plays again
        // unpaused.
        Click(player, "loopItemToolStripMenuItem");
        Pump(1500);
        Assert.Equal(b, Get<string>(player, "playPath"));
        Assert.False(Playing(player).Paused);

        // Rows removed before the playing one leave no row at its old place.
        Select(playlist, 2);
        Click(player, "playStripButton");
        Select(playlist, 0, 1);
        Click(player, "removeMenuItem");
        Click(player, "previousStripButton");
        Assert.Equal(c, Get<string>(player, "playPath"));
        // a is dropped back at the end and played from row 1. The row before it is then removed,
        // so next finds a alone.
        Call(player, "DragDropPlaylist", playlist, DropFiles(playlist, -1, a));
        Select(playlist, 1);
        Click(player, "playStripButton");
        Select(playlist, 0);
        Click(player, "removeMenuItem");
        Click(player, "nextStripButton");
        Assert.Equal(a, Get<string>(player, "playPath"));
    }

    [Fact]
    public void VolumeAndMuteReachThePlayingItemAndTheNextOne()
    {
        Player player = PlayingFirstOf(Wave("a.wav", 10), Wave("b.wav", 10));
        TrackBar volume = Get<TrackBar>(player, "trackBarVolume");

        volume.Value = -400;
        Assert.Equal(-400, Playing(player).Volume);
        Assert.Equal("Volume: 90%", player.Text);
        // One step up and two steps down leave a net one step below -400, and the expected -440
        // puts that step at 40.
        Click(player, "upToolStripMenuItem");
        Click(player, "downToolStripMenuItem");
        Click(player, "downToolStripMenuItem");
        Assert.Equal(-440, Playing(player).Volume);

        // The check box and the menu item stay in step both ways, and unmuting restores -440.
        Click(player, "checkBoxMute");
        Assert.Equal(-10000, Playing(player).Volume);
        Assert.True(Get<ToolStripMenuItem>(player, "muteToolStripMenuItem").Checked);
        Click(player, "muteToolStripMenuItem");
        Assert.Equal(-440, Playing(player).Volume);
        Assert.False(Get<CheckBox>(player, "checkBoxMute").Checked);

        Click(player, "muteToolStripMenuItem");
        // Muting carries over to the next item, and even the volume slider's minimum leaves the
        // muted -10000 in place.
        Click(player, "nextStripButton");
        Assert.Equal(-10000, Playing(player).Volume);
        volume.Value = volume.Minimum;
        Assert.Equal(-10000, Playing(player).Volume);
        Assert.False(Settings.Default.Muted);
    }

    [Fact]
    public void OnlyTheBalanceSliderAndItsMenuItemsMoveTheBalance()
    {
        Player player = PlayingFirstOf(Wave("a.wav", 10), Wave("b.wav", 10));
        TrackBar balance = Get<TrackBar>(player, "trackBarBalance");

        // Clicks on the menu strip and on the Media menu must leave the balance slider at 0.
        Call(Get<MenuStrip>(player, "mainMenu"), "OnClick", System.EventArgs.Empty);
        Click(player, "mediaToolStripMenuItem");
        Assert.Equal(0, balance.Value);

        // 2500 shows as 25% in the title. Each right or left menu step moves by 100: 2600 after
        // the first, then -100 after centering.
        balance.Value = 2500;
        Assert.Equal(2500, Playing(player).Balance);
        Assert.Equal("Balance: 25%", player.Text);
        Click(player, "moreRightToolStripMenuItem");
        Assert.Equal(2600, Playing(player).Balance);
        Click(player, "centerToolStripMenuItem");
        Click(player, "moreLeftToolStripMenuItem");
        Assert.Equal(-100, Playing(player).Balance);
        // One step left from -9950 would reach -10050, but the value stops at -10000.
        balance.Value = -9950;
        Click(player, "moreLeftToolStripMenuItem");
        Assert.Equal(-10000, balance.Value);

        // The next item starts with the balance left on the slider.
        Click(player, "nextStripButton");
        Assert.Equal(-10000, Playing(player).Balance);
    }

    [Fact]
    public void TheTitleShowsHoursFromOneHourOn()
    {
        Player player = PlayingFirstOf(Wave("long.wav", 3600));
        Pump(300);
        // A 3600-second file shows its length as 01:00:00, while the elapsed part stays in minutes
        // and seconds.
        Assert.Equal("(00:00|01:00:00) long", player.Text);

        TrackBar position = Get<TrackBar>(player, "trackBarPosition");
        Call(player, "LockTitle", position, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        // 3599 seconds, just under an hour, still shows as 59:59.
        position.Value = 3599;
        Assert.Equal("(59:59|01:00:00) long", player.Text);
    }

    [Fact]
    public void TheVideoWindowDrivesThePlayerAndTogglesFullscreen()
    {
        Player player = PlayingFirstOf(Avi("clip.avi", 20));
        VideoDisplay display = Get<VideoDisplay>(player, "videoDisplay");
        Video video = Get<Video>(player, "psyVideo");

        // The video window's buttons act on the same playing clock: pause, then forward to 5 and
        // back to 0.
        Click(display, "pauseStripButton");
        Assert.True(Playing(player).Paused);
        Click(display, "forwardStripButton");
        Assert.Equal(5, Playing(player).CurrentPosition, 1);
        Click(display, "backStripButton");
        Assert.Equal(0, Playing(player).CurrentPosition, 1);

        Click(display, "fullscreenStripButton");
        Assert.True(video.Fullscreen);
        // Ctrl+F toggles full screen back off, and the video's owner stays the window's
        // panelVideo.
        Call(display, "VideoForm_KeyDown", display, new KeyEventArgs(Keys.Control | Keys.F));
        Assert.False(video.Fullscreen);
        Assert.Same(Get<Panel>(display, "panelVideo"), video.Owner);

        Click(display, "playStripButton");
        Assert.False(Playing(player).Paused);
        // Play from the video window resumes with a different Video object in psyVideo.
        Assert.NotSame(video, Get<Video>(player, "psyVideo"));
        Click(display, "stopStripButton");
        Assert.False(display.Visible);
    }

    [Fact]
    public void AFileThatCannotBeLoadedIsRemovedWhenPlayedOrReachedByNext()
    {
        // bad.mp3 holds plain text and worse.wmv is empty, so neither can be loaded.
        string good = Wave("good.wav", 10), bad = File("bad.mp3", "not sound"), worse = File("worse.wmv", "");
        Settings.Default.MediaLibrary = new System.Collections.Specialized.StringCollection { bad, good };
        Player player = PlayerWith(bad, good, worse);
        ListView playlist = Get<ListView>(player, "playlist");

        Select(playlist, 0);
        // The load failure's message is answered with OK, and the file leaves both the playlist
        // and the library setting.
        Click(player, "playStripButton", Press("OK"));
        Assert.Equal(new[] { good, worse }, Rows(playlist));
        Assert.Equal(new[] { good }, Settings.Default.MediaLibrary.Cast<string>());

        Select(playlist, 0);
        Click(player, "playStripButton");
        // Next reaches worse.wmv, which fails the same way and is removed, and its message is the
        // second one recorded.
        Click(player, "nextStripButton", Press("OK"));
        Assert.Equal(new[] { good }, Rows(playlist));
        Assert.Equal("This file cannot be loaded and\nwill be removed from PsyPlay.", Messages[1]);
    }
}
