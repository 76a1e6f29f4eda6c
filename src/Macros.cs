/*
 * Provides the player's shared static helpers for skinning forms and tool strips, building list
 * rows, and keeping the stored media lists. Skinning starts at RepaintForm, which picks the
 * built-in skin or a skin folder, writes the chosen colors back to settings, and passes every
 * control through RepaintControlArray and SkinObjects. Scanning runs from ScanMediaFolders through
 * ScanForBrokenLinks, ScanMediaPath, RecurseFolder and FileFilter, while InsertMediaPath and its
 * helpers place files at a playlist position instead. All state is shared through
 * Settings.Default: skin path, colors, display flags, accepted extensions, media folders, media
 * library and playlist. UpdateListView rebuilds a list view from those stored paths with
 * CreateListViewItem.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PsyPlay3505.Properties;




namespace PsyPlay3505
{
  /// <summary>
  /// 
  /// Macros.cs
  /// 
  /// This class contains global functions for use throughout the PsyPlay code, including
  /// the following:
  /// 
  /// 1. The RepaintForm function recursively reskins an entire form (Sets colors, background)
  /// 2. The SkinObjects function handles the skinning of menu objects
  /// 3. The CreateListViewItem function manufactures a new ListViewItem for use in the playlist or other Lists
  /// 4. The IsSkinFolder function determines if the user is pointing towards a valid skin
  /// 5. The ShuffleArrayList function shuffles playlist contents
  /// 6. The SortStringCollection function sorts playlist contents
  /// 7. The ScanForBrokenLinks function checks all stored paths to ensure they are valid and removes bad entries
  /// 8. The ScanMediaFolders function loops through the saved media folders and scans them
  /// 9. The ScanMediaPath function scans a folder for media files and gleans valid entries
  /// 10. The RecurseFolder function recursively scans a folder and gleans valid entries from all subfolders
  /// 11. The FileFilter function determines whether a path is a valid file type based on extension
  /// 12. The AddAcceptedExtension function adds a user-defined extension to the list of valid extensions
  /// 13. The SelectMediaFolders function shows the media folder selector and optionally scans the folders
  /// 14. The OpenFolder function hands a folder to the desktop
  /// 
  /// </summary>
  public sealed class Macros
  {



    /// <summary>
    /// Skins a whole form: it sets the background and colors, stores the chosen colors in settings
    /// for later calls such as CreateListViewItem, and then skins every nested control.
    /// </summary>
    public static void RepaintForm(Form formToRepaint)
    {
      // Layout is held while the background and every child control change, so the form reflows
      // once at ResumeLayout instead of after each property set.
      formToRepaint.SuspendLayout();
      bool isDefaultSkin = true;

      // Mono saves a setting still at its default as an empty value, so an empty skin read back,
      // as at a start or after Preferences is cancelled, is the default one.
      if (Settings.Default.Skin == "") Settings.Default.Skin = Resources.DefaultSkin;

      // The built-in skin takes its images from embedded resources, and its colors are fixed
      // system colors rather than values read from a file.
      if (Settings.Default.Skin == Resources.DefaultSkin)
      {
        formToRepaint.BackgroundImage = Resources.background;

        Settings.Default.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
        Settings.Default.BackColor = Color.FromKnownColor(KnownColor.SkyBlue);
      }
      else
      {
        isDefaultSkin = false;

        // Skin files are found by plain string concatenation of the stored skin path and a
        // resource file name, so the stored path must already end where the file name can follow.
        formToRepaint.BackgroundImage = Image.FromFile(Settings.Default.Skin + Resources.backgroundImage);

        // The skin's config file holds a color name on its first line for the foreground and on
        // its second line for the background. A file with fewer than two lines throws here, and a
        // name Color.FromName does not know gives an empty color.
        string[] colors = File.ReadAllLines(Settings.Default.Skin + Resources.ConfigFile);
        Settings.Default.ForeColor = Color.FromName(colors[0]);
        Settings.Default.BackColor = Color.FromName(colors[1]);
      }

      formToRepaint.BackgroundImageLayout = ImageLayout.Stretch;
      formToRepaint.ForeColor = Settings.Default.ForeColor;
      formToRepaint.BackColor = Settings.Default.BackColor;

      // Children are skinned after the form's own colors are set, because a control that cannot be
      // skinned falls back to the colors just stored in settings.
      RepaintControlArray(formToRepaint.Controls, isDefaultSkin);

      formToRepaint.ResumeLayout();
    }





    /// <summary>
    /// Dispatches on control type with casts. ToolStrips get a transparent back color and skinned
    /// buttons. Any other control goes to SkinObjects, and when that throws, as for a plain control
    /// that is neither button nor menu item, it simply takes the stored fore and back colors.
    /// </summary>
    public static void RepaintControlArray(Control.ControlCollection source, bool isDefaultSkin)
    {
      ToolStrip current;

      foreach (Control t in source)
      {
        try
        {
          current = (ToolStrip)t;
          current.BackColor = Color.Transparent;
          current.ForeColor = Settings.Default.ForeColor;

          for (int i = 0; i < current.Items.Count; i++)
          {
            try
            {
              // Items that are not ToolStripButtons, such as separators, fail this cast and are
              // skipped, as is a button whose skin image fails to load.
              SkinObjects((ToolStripButton)current.Items[i], isDefaultSkin);
            }
            catch (Exception)
            {
              continue;
            }
          }
        }
        catch (Exception)
        {
          try
          {
            SkinObjects(t, isDefaultSkin);
          }
          catch (Exception)
          {
            t.ForeColor = Settings.Default.ForeColor;
            t.BackColor = Settings.Default.BackColor;
          }
        }

        // Recursion runs for every control, including ToolStrips, so nested panels and their
        // children are reached at any depth.
        if (t.Controls != null) RepaintControlArray(t.Controls, isDefaultSkin);
      }
    }





    /// <summary>
    /// Skins the top level of a menu. Entries that are not ToolStripMenuItems, such as separators,
    /// fail the cast and are skipped. The default-skin flag is worked out again here from the
    /// stored skin path.
    /// </summary>
    public static void SkinMenu(ToolStripItemCollection source)
    {
      for (int i = 0; i < source.Count; i++)
      {
        try
        {
          ToolStripMenuItem item = (ToolStripMenuItem)source[i];
          if (Settings.Default.Skin == Resources.DefaultSkin) SkinObjects(item, true);
          else SkinObjects(item, false);
        }
        catch (Exception)
        {
          continue;
        }
      }
    }





    /// <summary>
    /// Accepts either a ToolStripButton, matched by Name, or a ToolStripMenuItem, matched by Text.
    /// Anything else fails both casts and the error is thrown on to the caller. A missing skin image
    /// file ends the attempt for that object.
    /// </summary>
    public static void SkinObjects(object sender, bool isDefaultSkin)
    {
      try
      {
        // A ToolStripMenuItem fails this cast and is handled in the catch block below, matched by
        // its visible Text instead of its Name.
        ToolStripButton item = (ToolStripButton)sender;

        // Buttons whose Name matches no case keep their current image, but they still get the
        // display style set below.
        switch (item.Name)
        {
          case "openStripButton":
            if (isDefaultSkin) item.Image = Resources.open;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.OpenImage);
            break;

          case "previousStripButton":
            if (isDefaultSkin) item.Image = Resources.previous;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.PreviousImage);
            break;

          case "backStripButton":
            if (isDefaultSkin) item.Image = Resources.back;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.BackImage);
            break;

          case "playStripButton":
            if (isDefaultSkin) item.Image = Resources.play;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.PlayImage);
            break;

          case "pauseStripButton":
            if (isDefaultSkin) item.Image = Resources.pause;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.PauseImage);
            break;

          case "stopStripButton":
            if (isDefaultSkin) item.Image = Resources.stop;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.StopImage);
            break;

          case "forwardStripButton":
            if (isDefaultSkin) item.Image = Resources.forward;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.ForwardImage);
            break;

          case "nextStripButton":
            if (isDefaultSkin) item.Image = Resources.next;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.NextImage);
            break;

          case "sortStripButton":
            if (isDefaultSkin) item.Image = Resources.sort;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.SortImage);
            break;

          case "removeStripButton":
            if (isDefaultSkin) item.Image = Resources.remove;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.RemoveImage);
            break;

          case "clearStripButton":
            if (isDefaultSkin) item.Image = Resources.clear;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.ClearImage);
            break;

          case "cropStripButton":
            if (isDefaultSkin) item.Image = Resources.crop;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.CropImage);
            break;

          case "fullscreenStripButton":
            if (isDefaultSkin) item.Image = Resources.fullscreen;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.FullscreenImage);
            break;

          default:
            break;
        }

        // Display style follows two settings. If text and images are both on, the button shows
        // both. If only text is on, it shows text. In every other case it shows the image,
        // including when both flags are off.
        if (Settings.Default.ShowButtonText && Settings.Default.ShowButtonImages)
          item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        else if (Settings.Default.ShowButtonText)
          item.DisplayStyle = ToolStripItemDisplayStyle.Text;
        else
          item.DisplayStyle = ToolStripItemDisplayStyle.Image;
      }
      catch (Exception)
      {
        ToolStripMenuItem item = (ToolStripMenuItem)sender;

        // Only these menu texts get images, so a renamed or translated menu entry keeps whatever
        // image it had.
        switch (item.Text)
        {
          case "Previous":
            if (isDefaultSkin) item.Image = Resources.previous;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.PreviousImage);
            break;

          case "Back":
            if (isDefaultSkin) item.Image = Resources.back;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.BackImage);
            break;

          case "Play":
            if (isDefaultSkin) item.Image = Resources.play;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.PlayImage);
            break;

          case "Pause":
            if (isDefaultSkin) item.Image = Resources.pause;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.PauseImage);
            break;

          case "Stop":
            if (isDefaultSkin) item.Image = Resources.stop;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.StopImage);
            break;

          case "Forward":
            if (isDefaultSkin) item.Image = Resources.forward;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.ForwardImage);
            break;

          case "Next":
            if (isDefaultSkin) item.Image = Resources.next;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.NextImage);
            break;

          case "Sort":
            if (isDefaultSkin) item.Image = Resources.sort;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.SortImage);
            break;

          case "Remove":
            if (isDefaultSkin) item.Image = Resources.remove;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.RemoveImage);
            break;

          case "Crop":
            if (isDefaultSkin) item.Image = Resources.crop;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.CropImage);
            break;

          case "Clear":
            if (isDefaultSkin) item.Image = Resources.clear;
            else item.Image = Image.FromFile(Settings.Default.Skin + Resources.ClearImage);
            break;

          default:
            break;
        }

        // Submenus are skinned recursively. A failing child, such as a separator or an entry with
        // a missing image, is skipped so its siblings are still processed.
        if (item.DropDownItems.Count > 0)
        {
          for (int i = 0; i < item.DropDownItems.Count; i++)
          {
            try
            {
              SkinObjects((ToolStripMenuItem)item.DropDownItems[i], isDefaultSkin);
            }
            catch (Exception)
            {
              continue;
            }
          }
        }
      }
    }





    /// <summary>
    /// Builds a three-column playlist row: name without extension, lowercased extension, and full
    /// path. For example, "/music/Track.MP3" gives "Track", ".mp3" and "/music/Track.MP3".
    /// </summary>
    public static ListViewItem CreateListViewItem(string itemPath)
    {
      ListViewItem newItem = new ListViewItem(Path.GetFileNameWithoutExtension(itemPath));
      newItem.ForeColor = Settings.Default.ForeColor;
      // The stored back color is reused with alpha set to 0, so the row background is transparent
      // over the list's own color.
      newItem.BackColor = Color.FromArgb(0, Settings.Default.BackColor);
      newItem.UseItemStyleForSubItems = true;
      // Every column uses the item's colors, because UseItemStyleForSubItems was set just above.
      newItem.SubItems.Add(Path.GetExtension(itemPath).ToLower());
      newItem.SubItems.Add(itemPath);

      newItem.ToolTipText = itemPath;

      return newItem;
    }





    /// <summary>
    /// A folder counts as a skin only when every listed image, the background and the config file
    /// are present. Directory.GetFiles returns paths built on the argument as given, so the
    /// exact-string Contains checks only match when pathToCheck is written the same way the
    /// concatenation expects. A missing folder makes GetFiles throw to the caller.
    /// </summary>
    public static bool IsSkinFolder(string pathToCheck)
    {
      string[] files = Directory.GetFiles(pathToCheck);

      if (files.Length > 0 &&
        files.Contains(pathToCheck + Resources.OpenImage) &&
        files.Contains(pathToCheck + Resources.PreviousImage) &&
        files.Contains(pathToCheck + Resources.BackImage) &&
        files.Contains(pathToCheck + Resources.PlayImage) &&
        files.Contains(pathToCheck + Resources.PauseImage) &&
        files.Contains(pathToCheck + Resources.StopImage) &&
        files.Contains(pathToCheck + Resources.ForwardImage) &&
        files.Contains(pathToCheck + Resources.NextImage) &&
        files.Contains(pathToCheck + Resources.RemoveImage) &&
        files.Contains(pathToCheck + Resources.ClearImage) &&
        files.Contains(pathToCheck + Resources.CropImage) &&
        files.Contains(pathToCheck + Resources.FullscreenImage) &&
        files.Contains(pathToCheck + Resources.backgroundImage) &&
        files.Contains(pathToCheck + Resources.ConfigFile)
        ) return true;
      else return false;
    }





    /// <summary>
    /// Shuffles in place. j is drawn from 0 to i, so every pass swaps the element at i with itself
    /// or an earlier one. An empty or one-item list is left unchanged.
    /// </summary>
    public static void ShuffleArrayList(ArrayList source)
    {
      // A new Random is created on every call, so each shuffle draws its own sequence. For
      // example, with 4 items the passes use i = 3, 2, 1 and draw j from 0–3, 0–2 and 0–1.
      Random rand = new Random();

      for (int i = source.Count - 1; i > 0; i--)
      {
        int j = rand.Next(i + 1);
        object item = source[i];
        source[i] = source[j];
        source[j] = item;
      }
    }





    /// <summary>
    /// Sorts in place with ArrayList's default comparer by copying into an ArrayList, sorting, then
    /// clearing and refilling the original. Duplicates are kept. Callers that hold the same
    /// StringCollection see the new order.
    /// </summary>
    public static void SortStringCollection(StringCollection source)
    {
      ArrayList array = new ArrayList();

      foreach (string s in source) array.Add(s);
      array.Sort();

      source.Clear();
      foreach (string s in array) source.Add(s);
    }





    /// <summary>
    /// Removes missing folders and files from all four stored lists. Paths are collected first and
    /// removed after each loop, because changing a collection during its foreach would throw.
    /// </summary>
    public static void ScanForBrokenLinks()
    {
      ArrayList toRemove = new ArrayList();
      // A single count spans all four lists. For example, two missing media folders and one
      // missing playlist file produce "3 broken paths removed." No message appears when nothing
      // was removed.
      int fixedCount = 0;

      foreach (string item in Settings.Default.MediaFolders)
      {
        if (!Directory.Exists(item))
        {
          toRemove.Add(item);
          fixedCount++;
        }
      }

      if (toRemove.Count > 0)
      {
        foreach (string item in toRemove)
          Settings.Default.MediaFolders.Remove(item);
      }

      toRemove.Clear();
      foreach (string item in Settings.Default.MediaLibrary)
      {
        if (!File.Exists(item))
        {
          toRemove.Add(item);
          fixedCount++;
        }
      }

      if (toRemove.Count > 0)
      {
        // StringCollection.Remove drops the first match only. A path stored twice was also
        // collected twice above, so both copies go.
        foreach (string item in toRemove)
          Settings.Default.MediaLibrary.Remove(item);
      }

      toRemove.Clear();
      foreach (string item in Settings.Default.Playlist)
      {
        if (!File.Exists(item))
        {
          toRemove.Add(item);
          fixedCount++;
        }
      }

      if (toRemove.Count > 0)
      {
        foreach (string item in toRemove)
          Settings.Default.Playlist.Remove(item);
      }

      toRemove.Clear();
      foreach (string item in Settings.Default.SkinFolders)
      {
        if (!Directory.Exists(item))
        {
          toRemove.Add(item);
          fixedCount++;
        }
      }

      if (toRemove.Count > 0)
      {
        foreach (string item in toRemove)
          Settings.Default.SkinFolders.Remove(item);
      }

      if (fixedCount > 0)
      {
        MessageBox.Show(
          fixedCount.ToString() + " broken paths removed.",
          "Autofixing...",
          MessageBoxButtons.OK,
          MessageBoxIcon.Asterisk,
          MessageBoxDefaultButton.Button1
        );
      }
    }





    /// <summary>
    /// Opens the folder selector modally and scans only when it returns OK and its ScanNow flag is
    /// set.
    /// </summary>
    public static void SelectMediaFolders()
    {
      MediaFolderSelector selector = new MediaFolderSelector();

      if (selector.ShowDialog() == DialogResult.OK)
      {
        if (selector.ScanNow) ScanMediaFolders();
      }

      // ShowDialog leaves a modal form undisposed after closing, so it is released here
      // explicitly.
      selector.Dispose();
    }





    public static void ScanMediaFolders()
    {
      MessageBox.Show(
        "Beginning media scan...",
        "Media Scan",
        MessageBoxButtons.OK,
        MessageBoxIcon.Asterisk,
        MessageBoxDefaultButton.Button1
      );

      // Broken links are purged before scanning, because ScanMediaPath calls Directory.GetFiles
      // without a try, and a stored folder that no longer exists would throw there.
      ScanForBrokenLinks();

      // A null target sends every scan to the media library, because ScanMediaPath treats any
      // collection other than the playlist as the library.
      foreach (string s in Settings.Default.MediaFolders) ScanMediaPath(s, null);

      MessageBox.Show(
        "Scan complete.",
        "Media Scan",
        MessageBoxButtons.OK,
        MessageBoxIcon.Asterisk,
        MessageBoxDefaultButton.Button1
      );
    }





    public static void ClearMediaLibrary()
    {
      // The library is emptied only when the user confirms with OK. Files on disk are never
      // touched.
      if (MessageBox.Show(
          "This will remove ALL entries from the Media Library.\nThis will NOT delete the files from the computer.\nDo you wish to proceed?",
          "Clear The Library?",
          MessageBoxButtons.OKCancel,
          MessageBoxIcon.Question
      ) == DialogResult.OK)
        {
          Settings.Default.MediaLibrary.Clear();
        }
    }





    /// <summary>
    /// Adds the folder's accepted files to the playlist when source is the stored playlist, and to
    /// the media library for any other value, null included. The top-level GetFiles is not guarded,
    /// so a missing folder throws to the caller.
    /// </summary>
    public static void ScanMediaPath(string folderToScan, StringCollection source)
    {
      string[] files = Directory.GetFiles(folderToScan);

      for (int i = 0; i < files.Length; i++)
        FileFilter(files[i], source != Settings.Default.Playlist ? Settings.Default.MediaLibrary : source);

      // Subfolders are scanned only when the Recurse setting is on, and they go into the same
      // target list as the top-level files.
      if (Settings.Default.Recurse)
        if (source != Settings.Default.Playlist) RecurseFolder(folderToScan, Settings.Default.MediaLibrary);
        else RecurseFolder(folderToScan, source);

      // The library is re-sorted after each folder scan, but the playlist keeps the order files
      // were found in.
      if (source != Settings.Default.Playlist) SortStringCollection(Settings.Default.MediaLibrary);
    }





    /// <summary>
    /// Walks subfolders depth-first, filtering each folder's files before going deeper. One try
    /// covers the whole loop, so an error such as a denied folder shows its message and ends this
    /// level, and the remaining sibling folders are not visited.
    /// </summary>
    public static void RecurseFolder(string folderToRecurse, StringCollection source)
    {
      try
      {
        string[] recurseList = Directory.GetDirectories(folderToRecurse);

        for (int i = 0; i < recurseList.Length; i++)
        {
          string dir = recurseList[i];

          string[] files = Directory.GetFiles(dir);

          for (int j = 0; j < files.Length; j++)
            FileFilter(files[j], source);

          RecurseFolder(dir, source);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(
          ex.Message,
          "Error",
          MessageBoxButtons.OK,
          MessageBoxIcon.Hand
        );
      }
    }





    /// <summary>
    /// Adds a path when its lowercased extension, dot included, is in AcceptedExtensions, so
    /// entries must be stored like ".mp3" to match. Matching is case-sensitive.
    /// </summary>
    public static void FileFilter(string pathToAdd, StringCollection source)
    {
      if (Settings.Default.AcceptedExtensions.Contains(Path.GetExtension(pathToAdd).ToLower()))
      {
        // The media library never holds duplicates. The playlist follows the AllowDuplicates
        // setting.
        if (source == Settings.Default.Playlist)
        {
          if (Settings.Default.AllowDuplicates) source.Add(pathToAdd);
          else
          {
            if (!source.Contains(pathToAdd)) source.Add(pathToAdd);
            else
            {
              // An existing entry is moved to the end rather than skipped. For example, [a,b,c]
              // with a added becomes [a,b,c,a], then removing index 0 gives [b,c,a]. Adding before
              // removing keeps the found index valid.
              int dupeIndex = source.IndexOf(pathToAdd);
              source.Add(pathToAdd);
              source.RemoveAt(dupeIndex);
            }
          }
        }
        else
          if (!source.Contains(pathToAdd)) source.Add(pathToAdd);
      }
    }





    /// <summary>
    /// Inserts a folder's accepted files into the playlist at a fixed position, with subfolders
    /// included when Recurse is on. Every file uses the same index, so each later file lands ahead
    /// of those inserted before it.
    /// </summary>
    public static void InsertMediaPath(int indexToApply, string folderToScan)
    {
      string[] files = Directory.GetFiles(folderToScan);

      for (int i = 0; i < files.Length; i++)
        InsertPlaylistFilter(indexToApply, files[i]);

      if (Settings.Default.Recurse) InsertRecurseFolder(indexToApply, folderToScan);
    }





    /// <summary>
    /// Inserting counterpart of RecurseFolder: depth-first, and an error shows a message and ends
    /// this level's loop.
    /// </summary>
    public static void InsertRecurseFolder(int indexToApply, string folderToRecurse)
    {
      try
      {
        string[] recurseList = Directory.GetDirectories(folderToRecurse);

        for (int i = 0; i < recurseList.Length; i++)
        {
          string dir = recurseList[i];

          string[] files = Directory.GetFiles(dir);

          for (int j = 0; j < files.Length; j++)
            InsertPlaylistFilter(indexToApply, files[j]);

          InsertRecurseFolder(indexToApply, dir);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(
          ex.Message,
          "Error",
          MessageBoxButtons.OK,
          MessageBoxIcon.Hand
        );
      }
    }





    /// <summary>
    /// Inserts one accepted file at insertIndex. insertIndex must lie between 0 and the playlist
    /// count, or Insert throws.
    /// </summary>
    public static void InsertPlaylistFilter(int insertIndex, string pathToAdd)
    {
      if (Settings.Default.AcceptedExtensions.Contains(Path.GetExtension(pathToAdd).ToLower()))
      {
        if (Settings.Default.AllowDuplicates) Settings.Default.Playlist.Insert(insertIndex, pathToAdd);
        else
        {
          if (!Settings.Default.Playlist.Contains(pathToAdd)) Settings.Default.Playlist.Insert(insertIndex, pathToAdd);
          else
          {
            int duplicateIndex = Settings.Default.Playlist.IndexOf(pathToAdd);
            // Removing an earlier duplicate shifts later entries down by one, so the index is
            // lowered to keep the same neighbour. For example, [a,b,c,d] with a inserted at 3: a
            // sits at 0, so the index becomes 2, removal gives [b,c,d], and insertion gives
            // [b,c,a,d], still just before d.
            if (duplicateIndex < insertIndex) insertIndex--;
            Settings.Default.Playlist.RemoveAt(duplicateIndex);
            Settings.Default.Playlist.Insert(insertIndex, pathToAdd);
          }
        }
      }
    }





    /// <summary>
    /// Stores the extension exactly as passed. FileFilter compares against lowercased extensions
    /// with their dot, so only such entries can ever match. A repeated extension is not added
    /// twice.
    /// </summary>
    public static void AddAcceptedExtension(string extension)
    {
      if (!Settings.Default.AcceptedExtensions.Contains(extension)) Settings.Default.AcceptedExtensions.Add(extension);
    }





    /// <summary>
    /// Hands a folder to the desktop. Mono's shell execute refuses a folder, so on Unix the folder
    /// goes to xdg-open itself.
    /// </summary>
    public static void OpenFolder(string folder)
    {
      // The folder is wrapped in quotes so a path with spaces reaches xdg-open as one argument.
      if (Environment.OSVersion.Platform == PlatformID.Unix)
        System.Diagnostics.Process.Start("xdg-open", "\"" + folder + "\"");
      else
        System.Diagnostics.Process.Start(folder);
    }





    /// <summary>
    /// Rebuilds a list view from settings, choosing the playlist or the media library by the
    /// control's Name. A view with any other name is left empty, because its items are cleared
    /// before the switch.
    /// </summary>
    public static void UpdateListView(ListView source)
    {
      source.SuspendLayout();
      // The list's own colors are set here, while each row from CreateListViewItem keeps a
      // transparent background over them.
      source.ForeColor = Settings.Default.ForeColor;
      source.BackColor = Settings.Default.BackColor;
      source.Items.Clear();

      switch (source.Name)
      {
        case "playlist":
          foreach (string item in Settings.Default.Playlist)
            source.Items.Add(CreateListViewItem(item));
          break;

        case "mediaList":
          foreach (string item in Settings.Default.MediaLibrary)
            source.Items.Add(CreateListViewItem(item));
          break;

        default:
          break;
      }
      source.ResumeLayout();
    }
  }
}
