/*
 * Checks that a saved playlist path whose file is gone is dropped on start, with a message box,
 * answered with OK, that counts the removed paths.
 */
using System.Collections.Specialized;
using System.Windows.Forms;
using PsyPlay3505;
using PsyPlay3505.Properties;
using Xunit;

public class StartTests : Ui
{
    [Fact]
    public void SavedPlaylistComesBackWithoutBrokenPaths()
    {
        string kept = Wave("kept.wav", 1);
        Settings.Default.Playlist = new StringCollection { kept, Dir + "/gone.wav" };
        Settings.Default.Save();
        Settings.Default.Reload();

        Player player = StartPlayer(Press("OK"));

        Assert.Equal(new[] { kept }, Rows(Get<ListView>(player, "playlist")));
        Assert.Equal("PsyPlay", player.Text);
        Assert.Equal(new[] { "1 broken paths removed." }, Messages);
    }
}
