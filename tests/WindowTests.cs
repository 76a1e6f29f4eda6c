/*
 * Checks the main window's tray menu, its minimize and close behaviour under the tray settings,
 * the saving of window state on exit, and the menu items that open folders through the desktop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PsyPlay3505;
using PsyPlay3505.Properties;
using Xunit;

public class WindowTests : Ui
{
    [Fact]
    public void TheTrayMenuShowsHidesAndPlaysAndMinimizeAndCloseFollowTheTraySettings()
    {
        Player player = PlayerWith(Wave("a.wav", 10));
        Click(player, "showHidePsyPlayToolStripMenuItem");
        Assert.False(player.Visible);
        Click(player, "showHidePsyPlayToolStripMenuItem");
        Assert.True(player.Visible);

        Click(player, "playToolStripMenuItem1");
        Click(player, "pauseToolStripMenuItem1");
        Click(player, "forwardToolStripMenuItem1");
        // Play, pause and forward on a ten-second file should leave the position at five seconds,
        // compared to one decimal place.
        Assert.Equal(5, Get<Microsoft.DirectX.AudioVideoPlayback.Audio>(player, "psyAudio").CurrentPosition, 1);

        // Minimizing needs the window manager that the README's test command starts.
        player.WindowState = FormWindowState.Minimized;
        // The pause lets the window manager's minimize reach the form, which the player is
        // expected to hide to the tray.
        Pump(300);
        Assert.False(player.Visible);
        Click(player, "showHidePsyPlayToolStripMenuItem");
        Pump(300);
        Assert.True(player.Visible);
        Assert.Equal(FormWindowState.Normal, player.WindowState);

        // With CloseToTray on, closing only hides the form. With it off, closing disposes it,
        // releases psyAudio and hides the tray icon.
        Settings.Default.CloseToTray = true;
        player.Close();
        Assert.False(player.Visible);
        Assert.False(player.IsDisposed);

        Settings.Default.CloseToTray = false;
        player.Show();
        player.Close();
        Assert.True(player.IsDisposed);
        Assert.Null(Get<object>(player, "psyAudio"));
        Assert.False(Get<NotifyIcon>(player, "psyTray").Visible);
    }

    [Fact]
    public void ExitSavesTheWindowSizeColumnWidthsVolumeAndMuteForTheNextStart()
    {
        Player player = StartPlayer();
        player.Size = new Size(400, 300);
        Get<ColumnHeader>(player, "filePathHeader").Width = 150;
        Get<TrackBar>(player, "trackBarVolume").Value = -800;
        Click(player, "checkBoxMute");
        // Exit must save the size, column width, volume and mute, which the reloaded settings then
        // hand to a new Player.
        Click(player, "exitToolStripMenuItem");
        Assert.True(player.IsDisposed);
        Settings.Default.Reload();

        Player again = StartPlayer();
        Assert.Equal(new Size(400, 300), again.Size);
        Assert.Equal(150, Get<ColumnHeader>(again, "filePathHeader").Width);
        Assert.Equal(-800, Get<TrackBar>(again, "trackBarVolume").Value);
        Assert.True(Get<CheckBox>(again, "checkBoxMute").Checked);
    }

    [Fact]
    public void TheFolderItemsHandTheRightFolderToTheDesktop()
    {
        string bin = Path.Combine(Dir, "bin"), log = Path.Combine(Dir, "opened.txt");
        Directory.CreateDirectory(bin);
        // A script named xdg-open, put first on PATH, appends its first argument to the log, so
        // each folder the player opens is recorded in order.
        System.IO.File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + log + "'\n");
        Syscall("chmod", "+x " + Path.Combine(bin, "xdg-open"));
        Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        string song = Wave("music/song.wav", 1), other = Wave("other/b.wav", 1);
        // The library holds a file in another folder so that its menu item can be told apart from
        // the playlist's.
        Settings.Default.MediaLibrary = new System.Collections.Specialized.StringCollection { other };
        Player player = PlayerWith(song);
        Select(Get<ListView>(player, "playlist"), 0);
        MediaLibrary library = Get<MediaLibrary>(player, "MediaLibraryDialog");
        Click(player, "openMediaLibraryToolStripMenuItem");
        Select(library.MediaList, 0);

        Click(player, "openItemFolderToolStripMenuItem1");
        // Each pause gives the started process time to write its line before the next click.
        Pump(500);
        Click(player, "openItemFolderToolStripMenuItem");
        Pump(500);
        Click(library, "openInExplorerToolStripMenuItem");
        Pump(500);
        Click(player, "openPsyPlayFolderToolStripMenuItem");
        Pump(500);

        Assert.Equal(new[] { Path.GetDirectoryName(song), Path.GetDirectoryName(song), Path.GetDirectoryName(other), Application.StartupPath },
            System.IO.File.ReadAllLines(log));
    }

    static void Syscall(string command, string arguments)
    {
        // Runs the command directly, without a shell, and waits for it to end so that the chmod is
        // done before the script is used.
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(command, arguments) { UseShellExecute = false }).WaitForExit();
    }
}
