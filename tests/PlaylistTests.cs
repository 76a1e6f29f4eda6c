/*
 * Checks how the playlist fills and changes by driving the real Player through the Ui base. Menu
 * clicks and handlers are reached by name, and the file and folder dialogs they open are answered
 * by PickFiles and PickFolder. Each test reads the rows back as paths with Rows and compares them
 * to an expected order, so the asserts also fix where re-added files land and which files are
 * refused.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PsyPlay3505;
using PsyPlay3505.Properties;
using Xunit;

public class PlaylistTests : Ui
{
    [Fact]
    public void OpenFileAndOpenFolderAddTheAcceptedFiles()
    {
        // Only a and b use extensions from the dialog filter, and the .txt file is there to be
        // refused. d.wav sits two folders below album to test recursion.
        string a = Wave("a.wav", 1), b = File("b.mp3"), text = File("c.txt"), deep = Wave("album/disc/d.wav", 1);
        string album = Path.GetDirectoryName(Path.GetDirectoryName(deep));
        Wave("album/e.wav", 1);
        Player player = StartPlayer();
        ListView playlist = Get<ListView>(player, "playlist");
        string filter = null;

        Click(player, "openFileToolStripMenuItem", dialog =>
        {
            filter = ((FileDialog)Get<object>(dialog, "owner")).Filter;
            PickFiles(a, b, text)(dialog);
        });
        Assert.Equal("Media Files|*.avi;*.mov;*.mp3;*.mpg;*.wav;*.wma;*.wmv", filter);
        Assert.Equal(new[] { a, b }, Rows(playlist));

        // A right click on the open button goes to the folder picker. Recursion is on at first
        // run, so the expected order puts album's own e.wav before d.wav from its subfolder.
        Run(() => Call(player, "OpenSwitch", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)), PickFolder(album));
        Assert.Equal(new[] { a, b, album + "/e.wav", deep }, Rows(playlist));

        Settings.Default.Recurse = false;
        // With recursion off only e.wav is found. Duplicates are off, so the expected rows show
        // e.wav moved to the end rather than added twice, and d.wav left where it was.
        Click(player, "openFolderToolStripMenuItem", PickFolder(album));
        Assert.Equal(new[] { a, b, deep, album + "/e.wav" }, Rows(playlist));

        // A left click opens the file picker instead, and re-adding a moves it from first to last.
        Run(() => Call(player, "OpenSwitch", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)), PickFiles(a));
        Assert.Equal(new[] { b, deep, album + "/e.wav", a }, Rows(playlist));
    }

    [Fact]
    public void DroppedFilesAndFoldersAreAppendedOrInsertedAtTheirRow()
    {
        string a = Wave("a.wav", 1), b = Wave("b.wav", 1), c = Wave("c.wav", 1), folderFile = Wave("more/d.wav", 1);
        Player player = PlayerWith(a, b);
        ListView playlist = Get<ListView>(player, "playlist");
        // A file manager's drop reaches a Mono program offering these formats in this order.
        DataObject fromDesktop = new DataObject();
        foreach (string format in new[] { "FileDrop", "FileName", "FileNameW" })
            fromDesktop.SetData(format, new[] { c });
        // Row -1 puts the drop point below the last row, and the drag-over handler is expected to
        // offer Copy for this data.
        DragEventArgs over = Drop(fromDesktop, playlist, -1);
        Call(player, "DragOverPlaylist", playlist, over);
        Assert.Equal(DragDropEffects.Copy, over.Effect);

        Call(player, "DragDropPlaylist", playlist, DropFiles(playlist, -1, c, File("notes.txt")));
        Assert.Equal(new[] { a, b, c }, Rows(playlist));

        // Dropped on row 1 (b), the folder expands to its one file and both paths land before b. a
        // leaves row 0, giving d.wav, a, b, c.
        Call(player, "DragDropPlaylist", playlist, DropFiles(playlist, 1, Path.GetDirectoryName(folderFile), a));
        Assert.Equal(new[] { folderFile, a, b, c }, Rows(playlist));

        Settings.Default.AllowDuplicates = true;
        Call(player, "DragDropPlaylist", playlist, DropFiles(playlist, -1, c));
        Assert.Equal(new[] { folderFile, a, b, c, c }, Rows(playlist));
    }

    [Fact]
    public void RowsAreMovedSortedRemovedCroppedAndClearedAndThePlaylistComesBack()
    {
        string a = Wave("a.wav", 1), b = Wave("b.wav", 1), c = Wave("c.wav", 1), d = Wave("d.wav", 1);
        Player player = PlayerWith(c, a, d, b);
        ListView playlist = Get<ListView>(player, "playlist");

        Select(playlist, 2, 3);
        // Rows 2 and 3 (d, b) dropped on row 0 move as a block to the top: c, a, d, b becomes d,
        // b, c, a.
        Call(player, "DragDropPlaylist", playlist, Drop(playlist.SelectedItems, playlist, 0));
        Assert.Equal(new[] { d, b, c, a }, Rows(playlist));
        Select(playlist, 0);
        // Moving d down onto row 2 (c) gives b, c, d, a, so d ends up after c.
        Call(player, "DragDropPlaylist", playlist, Drop(playlist.SelectedItems, playlist, 2));
        Assert.Equal(new[] { b, c, d, a }, Rows(playlist));
        Select(playlist, 0);
        Call(player, "DragDropPlaylist", playlist, Drop(playlist.SelectedItems, playlist, -1));
        Assert.Equal(new[] { c, d, a, b }, Rows(playlist));
        // The new order is saved to the settings at once, and the moved row stays selected at its
        // new index.
        Assert.Equal(new[] { c, d, a, b }, Settings.Default.Playlist.Cast<string>());
        Assert.Equal(new[] { 3 }, playlist.SelectedIndices.Cast<int>());

        Click(player, "sortStripButton");
        Assert.Equal(new[] { a, b, c, d }, Rows(playlist));
        Select(playlist, 1);
        Click(player, "removeMenuItem");
        Assert.Equal(new[] { a, c, d }, Settings.Default.Playlist.Cast<string>());

        // Control+A passed to the key handler selects every row.
        Call(player, "PlaylistKeyPress", playlist, new PreviewKeyDownEventArgs(Keys.Control | Keys.A));
        Assert.Equal(3, playlist.SelectedItems.Count);
        Select(playlist, 0, 2);
        Click(player, "cropStripButton");
        Assert.Equal(new[] { a, d }, Rows(playlist));

        // Loop starts checked and shuffle unchecked at first run, so these clicks flip both, and
        // the reloaded settings must carry them into the next Player.
        Click(player, "loopMenuItem");
        Click(player, "shuffleMenuItem");
        player.Close();
        Settings.Default.Reload();
        Player again = StartPlayer();
        Assert.Equal(new[] { a, d }, Rows(Get<ListView>(again, "playlist")));
        Assert.False(Get<ToolStripMenuItem>(again, "loopMenuItem").Checked);
        Assert.True(Get<ToolStripMenuItem>(again, "shuffleMenuItem").Checked);

        Click(again, "clearToolStripMenuItem");
        Assert.Empty(Rows(Get<ListView>(again, "playlist")));
    }
}
