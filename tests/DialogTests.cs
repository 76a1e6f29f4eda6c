/*
 * Opens the extension, media-folder and help dialogs from the player's menus and acts on them
 * through the lambdas handed to Click. It then checks what the changes left in the settings, the
 * playlist and the media library. The asserts run after each dialog has closed, so they see only
 * what the dialog kept.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PsyPlay3505;
using PsyPlay3505.Properties;
using Xunit;

public class DialogTests : Ui
{
    [Fact]
    public void AddExtensionTakesADottedNameOnEnterAndRemoveTakesItOut()
    {
        Player player = StartPlayer();
        string[] listed = null;
        Click(player, "preferencesToolStripMenuItem", preferences =>
        {
            // Enter accepts the dotted .ogg.
            Click(preferences, "buttonAddExtension", Typed(".ogg", Keys.Enter));
            // The undotted name brings up the single message checked below, which OK dismisses.
            Click(preferences, "buttonAddExtension", Typed("ogg", Keys.Enter), Press("OK"));
            // Escape cancels, so .flac never reaches the list.
            Click(preferences, "buttonAddExtension", Typed(".flac", Keys.Escape));
            ComboBox extensions = Get<ComboBox>(preferences, "comboBoxExtensions");
            listed = extensions.Items.Cast<string>().ToArray();
            // Removing .wma here is what keeps the dropped tune.wma out of the playlist below.
            extensions.SelectedItem = ".wma";
            Click(preferences, "buttonRemoveExtension");
            Press("OK")(preferences);
        });

        Assert.Contains(".ogg", listed);
        Assert.DoesNotContain("ogg", listed);
        Assert.DoesNotContain(".flac", listed);
        Assert.Equal("An extension must start with a \".\" mark.", Messages.Single());
        Assert.DoesNotContain(".wma", Settings.Default.AcceptedExtensions.Cast<string>());

        ListView playlist = Get<ListView>(player, "playlist");
        // Of the two dropped files, only the one whose extension is still accepted becomes a row.
        Call(player, "DragDropPlaylist", playlist, DropFiles(playlist, -1, File("tune.ogg"), File("tune.wma")));
        Assert.Equal(new[] { Dir + "/tune.ogg" }, Rows(playlist));
    }

    [Fact]
    public void SelectedMediaFoldersAreScannedIntoTheLibraryAndARemovedOneIsNot()
    {
        // Rock and jazz each get a media file, jazz also gets one in a subfolder, and rock gets a
        // text file that the scan must not list.
        string rock = Path.GetDirectoryName(Wave("rock/b.wav", 1)), jazz = Path.GetDirectoryName(Wave("jazz/a.mp3", 1));
        Wave("jazz/old/c.wav", 1);
        File("rock/notes.txt");
        Player player = StartPlayer();
        MediaLibrary library = Get<MediaLibrary>(player, "MediaLibraryDialog");
        Click(player, "openMediaLibraryToolStripMenuItem");

        Click(library, "selectMediaFoldersToolStripMenuItem", selector =>
        {
            Click(selector, "buttonAdd", PickFolder(rock));
            Click(selector, "buttonAdd", PickFolder(jazz));
            // Picking rock a second time adds nothing, so the settings end up with a two-entry
            // list.
            Click(selector, "buttonAdd", PickFolder(rock));
            // With the scan box ticked, OK starts a scan, and the two Press("OK") handlers after
            // the selector's own answer its two messages.
            Click(selector, "checkBoxScanNow");
            Press("OK")(selector);
        }, Press("OK"), Press("OK"));

        Assert.Equal(new[] { rock, jazz }, Settings.Default.MediaFolders.Cast<string>());
        Assert.Equal(new[] { "Beginning media scan...", "Scan complete." }, Messages);
        // The scan went into jazz/old and skipped notes.txt, so three media files give the count
        // in the title.
        Assert.Equal(new[] { jazz + "/a.mp3", jazz + "/old/c.wav", rock + "/b.wav" }, Rows(library.MediaList));
        Assert.Equal("Media Library (3 items)", library.Text);

        Click(player, "preferencesToolStripMenuItem", preferences =>
        {
            // Cancel keeps the library and OK empties it, so the later scan starts from nothing.
            Click(preferences, "buttonClearMediaLibrary", Press("Cancel"));
            Click(preferences, "buttonClearMediaLibrary", Press("OK"));
            Click(preferences, "buttonSelectMediaFolders", selector =>
            {
                Get<ListBox>(selector, "listBoxFolders").SelectedIndex = 0;
                Click(selector, "buttonRemove");
                Press("OK")(selector);
            });
            // Toggling recursion, which was in effect for the first scan, makes the next scan skip
            // jazz/old. With rock removed, only a.mp3 is left.
            Click(preferences, "checkBoxRecurse");
            Click(preferences, "buttonScanMedia", Press("OK"), Press("OK"));
            Press("OK")(preferences);
        });
        Click(player, "openMediaLibraryToolStripMenuItem");
        Assert.Equal(new[] { jazz + "/a.mp3" }, Rows(library.MediaList));

        // Cancel discards the folder added here, because only the OK button writes the list back.
        Click(library, "selectMediaFoldersToolStripMenuItem", selector =>
        {
            Click(selector, "buttonAdd", PickFolder(rock));
            Press("Cancel")(selector);
        });
        Assert.Equal(new[] { jazz }, Settings.Default.MediaFolders.Cast<string>());
    }

    [Fact]
    public void HelpAboutShowsEveryTextAndCloses()
    {
        Player player = StartPlayer();
        string[] texts = null;
        Click(player, "aboutToolStripMenuItem", about =>
        {
            // One text box per help tab, five in all, and each must hold a non-blank text.
            texts = Controls(about).OfType<TextBox>().Select(box => box.Text).ToArray();
            Press("Close")(about);
        });
        Assert.Equal(5, texts.Length);
        Assert.All(texts, text => Assert.False(string.IsNullOrWhiteSpace(text)));
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is HelpAndAbout);
    }
}
