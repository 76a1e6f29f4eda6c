/*
 * Fills the media library setting with wave files and opens the library window from the player.
 * The first test checks the window's search and its title count, and moves entries between the
 * library and the playlist by menu, double-click and drag and drop. The second test checks that
 * removing and clearing ask first and that closing the window only hides it.
 */
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PsyPlay3505;
using PsyPlay3505.Properties;
using Xunit;

public class LibraryTests : Ui
{
    [Fact]
    public void TheLibrarySearchesByEveryWordAndItsEntriesReachThePlaylist()
    {
        string live = Wave("Rock Live.wav", 1), studio = Wave("rock studio.wav", 1), jazz = Wave("jazz live.mp3", 1);
        Settings.Default.MediaLibrary = new StringCollection { jazz, live, studio };
        string first = Wave("first.wav", 60);
        Player player = PlayerWith(first);
        ListView playlist = Get<ListView>(player, "playlist");
        MediaLibrary library = Get<MediaLibrary>(player, "MediaLibraryDialog");
        Click(player, "openMediaLibraryToolStripMenuItem");
        Assert.Equal("Media Library (3 items)", library.Text);

        TextBox search = Get<TextBox>(library, "textBoxSearch");
        // The double space and mixed case still match only Rock Live.wav, because both words must
        // appear and case is ignored.
        search.Text = "rock  LIVE";
        Click(library, "buttonSearch");
        Assert.Equal(new[] { live }, Rows(library.MediaList));
        Assert.Equal("Media Library (1 items found)", library.Text);
        search.Text = "live";
        // A carriage-return key press in the search box searches the same way the button does.
        Call(library, "textBoxSearch_KeyPress", search, new KeyPressEventArgs('\r'));
        Assert.Equal(new[] { jazz, live }, Rows(library.MediaList));
        search.Text = "";
        Click(library, "buttonSearch");
        Assert.Equal(3, library.MediaList.Items.Count);

        // Row 0 goes in through the menu and row 2 by double-click, and each is appended after
        // first.
        Select(library.MediaList, 0);
        Click(library, "addToPlaylistToolStripMenuItem");
        Select(library.MediaList, 2);
        Call(library.MediaList, "OnDoubleClick", System.EventArgs.Empty);
        Assert.Equal(new[] { first, jazz, studio }, Rows(playlist));

        Select(playlist, 0);
        Click(player, "playStripButton");
        Select(library.MediaList, 0, 1);
        // The flag set beforehand marks this drop as coming from the library. Both selected rows
        // go in at index 0, ahead of the playing item.
        Set(player, "mediaDrag", true);
        Call(player, "DragDropPlaylist", playlist, Drop(library.MediaList.SelectedItems, playlist, 0));
        Assert.Equal(new[] { jazz, live, first, studio }, Rows(playlist));
        // The selected row still holds the playing file after two rows were inserted above it.
        Assert.Equal(first, playlist.SelectedItems[0].SubItems[2].Text);

        Select(playlist, 2);
        Set(player, "playlistDrag", true);
        Call(player, "MediaLibraryDrop", library.MediaList, Drop(playlist.SelectedItems, library.MediaList, -1));
        string added = Wave("new/added.wav", 1);
        // A dropped folder is searched for media, so added.wav comes in and skip.txt is left out.
        // The expected order is the paths sorted without regard to case.
        Call(library, "MediaDragDrop", library.MediaList, DropFiles(library.MediaList, -1, Path.GetDirectoryName(added), File("skip.txt")));
        Assert.Equal(new[] { first, jazz, added, live, studio }, Rows(library.MediaList));

        Click(player, "clearMenuItem");
        Select(library.MediaList, 0);
        Set(player, "mediaDrag", true);
        // Dropping at -1 onto the cleared playlist appends the entry as its only row.
        Call(player, "DragDropPlaylist", playlist, Drop(library.MediaList.SelectedItems, playlist, -1));
        Assert.Equal(new[] { first }, Rows(playlist));
    }

    [Fact]
    public void RemovingAndClearingAskFirstClosingHidesAndPlayedFilesCanBeAdded()
    {
        string a = Wave("a.wav", 1), b = Wave("b.wav", 1);
        Settings.Default.MediaLibrary = new StringCollection { a };
        Player player = PlayerWith(b);
        MediaLibrary library = Get<MediaLibrary>(player, "MediaLibraryDialog");
        Click(player, "openMediaLibraryToolStripMenuItem");

        Select(library.MediaList, 0);
        Click(library, "removeFromLibraryToolStripMenuItem", Press("Cancel"));
        Assert.Equal(new[] { a }, Rows(library.MediaList));
        Click(library, "removeFromLibraryToolStripMenuItem", Press("OK"));
        Assert.Empty(Settings.Default.MediaLibrary);
        Assert.Empty(Rows(library.MediaList));

        // Closing hides the window but keeps it, so the same instance can be reopened from the
        // menu.
        library.Close();
        Assert.False(library.Visible);
        Assert.False(library.IsDisposed);

        // With this setting on, playing b adds it to the emptied library.
        Settings.Default.AddToLibraryOnPlay = true;
        Click(player, "openMediaLibraryToolStripMenuItem");
        Select(Get<ListView>(player, "playlist"), 0);
        Click(player, "playStripButton");
        Assert.Equal(new[] { b }, Rows(library.MediaList));

        Click(library, "clearMediaLibraryToolStripMenuItem", Press("Cancel"));
        Assert.Equal(new[] { b }, Rows(library.MediaList));
        Click(library, "clearMediaLibraryToolStripMenuItem", Press("OK"));
        Assert.Empty(Rows(library.MediaList));
        Assert.Equal("Media Library (0 items)", library.Text);
    }
}
