using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PsyPlay3505;
using PsyPlay3505.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the real forms: reaches their controls and handlers, answers the modal dialogs that they
/// open, and makes the media files and folders that a test needs.
/// </summary>
public abstract class Ui : IDisposable
{
    static readonly string Home = Path.Combine(Path.GetTempPath(), "psyplay-tests-" + Guid.NewGuid().ToString("N"));

    static Ui()
    {
        // Mono reads HOME once at start, so the settings folders below it are pointed there too.
        Directory.CreateDirectory(Home);
        Environment.SetEnvironmentVariable("HOME", Home);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, ".local/share"));
    }

    protected readonly string Dir = Path.Combine(Home, Guid.NewGuid().ToString("N"));
    protected readonly List<string> Messages = new List<string>();
    readonly List<Form> forms = new List<Form>();

    protected Ui()
    {
        Directory.CreateDirectory(Dir);
        // Each test starts as a first run: no saved settings.
        if (Directory.Exists(Path.Combine(Home, ".local")))
            Directory.Delete(Path.Combine(Home, ".local"), true);
        Settings.Default.Reload();
    }

    public virtual void Dispose()
    {
        foreach (Form form in forms)
            form.Dispose();
    }

    /// <summary>
    /// A Player as Program starts it, shown, with the dialogs that its constructor opens answered.
    /// </summary>
    protected Player StartPlayer(params Action<Form>[] answers)
    {
        Player player = null;
        Run(() => player = new Player(), answers);
        player.Show();
        forms.Add(player);
        forms.Add(Get<Form>(player, "videoDisplay"));
        forms.Add(Get<Form>(player, "MediaLibraryDialog"));
        Pump(50);
        return player;
    }

    /// <summary>
    /// A started Player whose saved playlist holds these files.
    /// </summary>
    protected Player PlayerWith(params string[] playlist)
    {
        Settings.Default.Playlist = new System.Collections.Specialized.StringCollection();
        Settings.Default.Playlist.AddRange(playlist);
        return StartPlayer();
    }

    /// <summary>
    /// Selects only this row of the list.
    /// </summary>
    protected static void Select(ListView view, params int[] rows)
    {
        view.SelectedItems.Clear();
        foreach (int row in rows)
            view.Items[row].Selected = true;
    }

    protected static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    protected static void Set(object owner, string field, object value)
    {
        owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
    }

    protected static object Call(object owner, string method, params object[] args)
    {
        return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(owner, args);
    }

    /// <summary>
    /// Clicks a menu item, button or box held in a field of the form, answering the dialogs it opens.
    /// </summary>
    protected void Click(object owner, string field, params Action<Form>[] answers)
    {
        object control = Get<object>(owner, field);
        Run(() =>
        {
            if (control is ToolStripItem) ((ToolStripItem)control).PerformClick();
            else Call(control, "OnClick", EventArgs.Empty);
        }, answers);
    }

    static int depth;
    static readonly HashSet<Form> seen = new HashSet<Form>();

    /// <summary>
    /// Runs the action; each modal form that opens meanwhile is handed to the next answer in turn,
    /// by the innermost Run only. The text of each message box is kept in Messages. A failed
    /// answer closes its form and is thrown once the action is done.
    /// </summary>
    protected void Run(Action action, params Action<Form>[] answers)
    {
        int next = 0, level = ++depth;
        Exception failure = null;
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            if (level != depth)
                return;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || seen.Contains(form))
                    continue;
                seen.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                    Messages.Add((string)text.GetValue(form));
                try
                {
                    if (next >= answers.Length)
                        throw new InvalidOperationException("Unexpected dialog: " + form.Text + " " + (text == null ? "" : text.GetValue(form)) + " after " + string.Join("|", Messages));
                    answers[next++](form);
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                    form.Close();
                }
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
            depth--;
        }
        if (failure != null)
            throw new InvalidOperationException("A dialog's answer failed.", failure);
        if (next != answers.Length)
            throw new InvalidOperationException(next + " of " + answers.Length + " dialogs opened.");
    }

    /// <summary>
    /// Types text into a dialog's text box and presses a key there, as Enter or Escape.
    /// </summary>
    protected static Action<Form> Typed(string text, Keys key)
    {
        return form =>
        {
            Controls(form).OfType<TextBox>().First().Text = text;
            Call(form, "ProcessDialogKey", key);
        };
    }

    /// <summary>
    /// The drag data and place of a drop on a row of the list, or below its rows for -1.
    /// </summary>
    protected static DragEventArgs Drop(object data, ListView view, int row)
    {
        System.Drawing.Point point = row < 0
            ? new System.Drawing.Point(5, view.ClientSize.Height - 3)
            : new System.Drawing.Point(view.Items[row].Bounds.X + 5, view.Items[row].Bounds.Y + 3);
        point = view.PointToScreen(point);
        return new DragEventArgs(data as IDataObject ?? new DataObject(data), 0, point.X, point.Y, DragDropEffects.Copy, DragDropEffects.Copy);
    }

    protected static DragEventArgs DropFiles(ListView view, int row, params string[] paths)
    {
        return Drop(new DataObject(DataFormats.FileDrop, paths), view, row);
    }

    /// <summary>
    /// Presses the button with this text in a dialog or message box.
    /// </summary>
    protected static Action<Form> Press(string text)
    {
        return form => Controls(form).OfType<Button>().First(b => b.Text == text).PerformClick();
    }

    /// <summary>
    /// Picks a folder in a folder browser and closes it with OK. Its tree reaches only the folders
    /// below the desktop, so the path is handed to the dialog itself.
    /// </summary>
    protected static Action<Form> PickFolder(string path)
    {
        return form =>
        {
            object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            dialog.GetType().GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, path);
            form.DialogResult = DialogResult.OK;
        };
    }

    /// <summary>
    /// Types file names into a file dialog and presses Open.
    /// </summary>
    protected static Action<Form> PickFiles(params string[] paths)
    {
        return form =>
        {
            Controls(form).OfType<ComboBox>().First(c => c.Parent == form && c.DropDownStyle == ComboBoxStyle.DropDown).Text =
                string.Join(" ", paths.Select(p => "\"" + p + "\""));
            Press("Open")(form);
        };
    }

    protected static IEnumerable<Control> Controls(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control grandChild in Controls(child))
                yield return grandChild;
        }
    }

    protected static void Pump(int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        do
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        } while (DateTime.Now < end);
    }

    /// <summary>
    /// Writes a WAVE file of the given length: ten bytes a second of 8-bit mono sound.
    /// </summary>
    protected string Wave(string name, double seconds)
    {
        string path = Path.Combine(Dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        int size = (int)(seconds * 10);
        using (BinaryWriter w = new BinaryWriter(System.IO.File.Create(path)))
        {
            w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + size); w.Write(Encoding.ASCII.GetBytes("WAVE"));
            w.Write(Encoding.ASCII.GetBytes("fmt ")); w.Write(16); w.Write((short)1); w.Write((short)1);
            w.Write(10); w.Write(10); w.Write((short)1); w.Write((short)8);
            w.Write(Encoding.ASCII.GetBytes("data")); w.Write(size); w.Write(new byte[size]);
        }
        return path;
    }

    /// <summary>
    /// Writes an AVI file of the given length: ten frames a second, with no frame data.
    /// </summary>
    protected string Avi(string name, double seconds)
    {
        string path = Path.Combine(Dir, name);
        using (BinaryWriter w = new BinaryWriter(System.IO.File.Create(path)))
        {
            w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(4 + 12 + 64 + 12); w.Write(Encoding.ASCII.GetBytes("AVI "));
            w.Write(Encoding.ASCII.GetBytes("LIST")); w.Write(4 + 64); w.Write(Encoding.ASCII.GetBytes("hdrl"));
            w.Write(Encoding.ASCII.GetBytes("avih")); w.Write(56);
            w.Write(100000); w.Write(0); w.Write(0); w.Write(0); w.Write((int)(seconds * 10)); w.Write(new byte[36]);
            w.Write(Encoding.ASCII.GetBytes("LIST")); w.Write(4); w.Write(Encoding.ASCII.GetBytes("movi"));
        }
        return path;
    }

    protected string File(string name, string text = "")
    {
        string path = Path.Combine(Dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        System.IO.File.WriteAllText(path, text);
        return path;
    }

    protected static string[] Rows(ListView view)
    {
        return view.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
    }
}
