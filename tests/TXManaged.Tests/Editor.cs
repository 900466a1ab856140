using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TXManaged;
using TXTextControl;

/// <summary>
/// Starts the editor as Program.Main does (FormMain with the command line), clicks its ribbon items by
/// command id and answers the dialogs it opens.
/// </summary>
public sealed class Editor : IDisposable
{
    public readonly FormMain Form;
    public readonly string Folder;
    private readonly Queue<Action<Form>> _dialogs = new Queue<Action<Form>>();
    private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
    public readonly List<string> Messages = new List<string>();
    public readonly List<string> Unexpected = new List<string>();

    public Editor(params string[] args) : this(false, args) { }

    /// <summary>With expectMessage, a message box shown while the editor starts is closed and kept.</summary>
    public Editor(bool expectMessage, params string[] args)
    {
        Folder = Path.Combine(Path.GetTempPath(), "txm-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(Folder);
        UseRecentFiles(Path.Combine(Folder, "recent.txt"));
        _timer.Tick += (s, e) => AnswerDialog();
        if (expectMessage) OnMessage();
        _timer.Start();
        Form = new FormMain(args);
        Form.Show();
        Pump(() => Find("cmd1003") != null);
    }

    /// <summary>Where the editor keeps its list of recently used files.</summary>
    public static void UseRecentFiles(string path)
    {
        typeof(FormMain).Assembly.GetType("TXManaged.FileHandler").GetField("RecentFilesPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, path);
    }

    public TextControl Text { get { return TextOf(Form); } }

    public static TextControl TextOf(Form form) { return (TextControl)typeof(FormMain).GetField("_textControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }

    public object Field(string name) { return typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form); }

    public string Path2(string name) { return Path.Combine(Folder, name); }

    /// <summary>Runs the message loop until the condition holds (or 10 s have passed).</summary>
    public void Pump(Func<bool> until = null, int ms = 200)
    {
        var end = DateTime.Now.AddMilliseconds(until == null ? ms : 10000);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            if (until != null && until()) return;
            Thread.Sleep(10);
        }
    }

    /// <summary>The next modal form (dialog or message box) is handed to the action.</summary>
    public void OnDialog(Action<Form> action) { _dialogs.Enqueue(action); }

    /// <summary>Closes the next message box, keeping its text, with the given answer.</summary>
    public void OnMessage(DialogResult answer = DialogResult.OK)
    {
        OnDialog(f =>
        {
            Messages.Add(string.Join(" ", FieldTexts(f).Concat(Controls(f).Select(c => c.Text)).Where(t => !string.IsNullOrEmpty(t)).Concat(new[] { f.Text })));
            f.DialogResult = answer;
        });
    }

    /// <summary>The texts a form keeps in its fields (a message box draws its text itself).</summary>
    private static IEnumerable<string> FieldTexts(Form f)
    {
        return f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f));
    }

    private readonly HashSet<Form> _answering = new HashSet<Form>();

    private void AnswerDialog()
    {
        // a dialog may open another (a message box) while it is answered: that one is answered too
        var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.Visible && !_answering.Contains(f));
        if (dialog == null) return;
        if (_dialogs.Count == 0)
        {
            // not expected: close it, and fail with what it said
            _answering.Add(dialog);
            Unexpected.Add(dialog.Text + ": " + string.Join(" ", FieldTexts(dialog).Where(t => !string.IsNullOrEmpty(t))));
            dialog.BeginInvoke((MethodInvoker)(() => { dialog.DialogResult = DialogResult.Cancel; _answering.Remove(dialog); }));
            return;
        }
        _answering.Add(dialog);
        var action = _dialogs.Dequeue();
        // answered from the dialog's own message loop, so that the timer goes on for a dialog it opens
        dialog.BeginInvoke((MethodInvoker)(() =>
        {
            try { action(dialog); }
            finally { _answering.Remove(dialog); }
        }));
    }

    public static IEnumerable<Control> Controls(Control root)
    {
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (var d in Controls(c)) yield return d;
        }
    }

    public static T Named<T>(Control root, string name) where T : Control { return Controls(root).OfType<T>().First(c => c.Name == name); }

    /// <summary>Types a file name into the save or open file dialog and confirms it.</summary>
    public static void ChooseFile(Form dialog, string path)
    {
        var box = Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
        box.Text = path;
        var button = Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open");
        button.PerformClick();
    }

    public ToolStripItem Find(string name) { return Find(Form, name); }

    internal static ToolStripItem Find(Form form, string name)
    {
        return Controls(form).OfType<ToolStrip>().SelectMany(s => All(s.Items)).FirstOrDefault(i => i.Name == name);
    }

    private static IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
    {
        foreach (ToolStripItem i in items)
        {
            yield return i;
            var dd = i as ToolStripDropDownItem;
            if (dd != null) foreach (var c in All(dd.DropDownItems)) yield return c;
        }
    }

    /// <summary>Uses the ribbon item of a command (opening the menus that hold it).</summary>
    public void Click(uint commandId, string suffix = "")
    {
        Click(Form, commandId, suffix);
        Pump();
    }

    public static void Click(Form form, uint commandId, string suffix = "")
    {
        string name = "cmd" + commandId + suffix;
        var item = Find(form, name);
        if (item == null)
        {
            // items of galleries appear when their menu opens
            var opening = typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var dd in Controls(form).OfType<ToolStrip>().SelectMany(s => All(s.Items)).OfType<ToolStripDropDownItem>().ToList())
            {
                opening.Invoke(dd.DropDown, new object[] { new System.ComponentModel.CancelEventArgs() });
                item = Find(form, name);
                if (item != null) break;
            }
        }
        if (item == null) throw new InvalidOperationException("No ribbon item " + name + " among " + string.Join(",", Controls(form).OfType<ToolStrip>().SelectMany(s => All(s.Items)).Select(i => i.Name).Where(n => n.StartsWith("cmd" + commandId))));
        var split = item as ToolStripSplitButton;
        if (split != null) split.PerformButtonClick(); else item.PerformClick();
    }

    /// <summary>Clicks into the text's view (at its first line) as a user does, with xdotool.</summary>
    public void ClickText()
    {
        var at = Controls(Text).OfType<RichTextBox>().Single().PointToScreen(new System.Drawing.Point(20, 8));
        XDo("mousemove", at.X.ToString(), at.Y.ToString(), "click", "1");
    }

    /// <summary>Clicks the ribbon's tab of a command id with the mouse, as a user does, with xdotool.</summary>
    public void ClickTab(uint commandId)
    {
        var tabs = Controls(Form).OfType<TabControl>().Single();
        var r = tabs.GetTabRect(tabs.TabPages.IndexOfKey("cmd" + commandId));
        var at = tabs.PointToScreen(new System.Drawing.Point(r.X + r.Width / 2, r.Y + r.Height / 2));
        XDo("mousemove", at.X.ToString(), at.Y.ToString(), "click", "1");
    }

    /// <summary>Types a text on the keyboard, into the editor's window.</summary>
    public void TypeText(string text) { XDo("type", text); }

    /// <summary>Presses keys (as "Tab", "ctrl+End") on the keyboard, into the editor's window.</summary>
    public void Press(params string[] keys) { XDo(new[] { "key" }.Concat(keys).ToArray()); }

    private void XDo(params string[] args)
    {
        StartedProgram.Run("windowfocus", "--sync", Form.Handle.ToString());
        StartedProgram.Run(args);
        Pump();
    }

    public string Rtf { get { string s; Text.Save(out s, StringStreamType.RichTextFormat); return s; } }

    public string Plain { get { string s; Text.Save(out s, StringStreamType.PlainText); return s; } }

    public void Dispose()
    {
        if (Unexpected.Count > 0) Console.Error.WriteLine("unexpected dialogs: " + string.Join(" | ", Unexpected));
        if (!Form.IsDisposed)
        {
            OnMessage(DialogResult.No);
            Form.Close();
            Pump();
            Form.Dispose();
        }
        _timer.Stop();
        try { Directory.Delete(Folder, true); } catch (IOException) { }
    }
}

/// <summary>
/// Runs Program.Main in an application domain of its own, where the program is the entry assembly: what it
/// starts again (a template, a linked document) is then the program itself, in a new process.
/// </summary>
public sealed class StartedProgram : IDisposable
{
    private readonly AppDomain _domain;
    private readonly Runner _runner;

    public StartedProgram(params string[] args)
    {
        string exe = typeof(FormMain).Assembly.Location;
        _domain = AppDomain.CreateDomain("TXManaged", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe) });
        _runner = (Runner)_domain.CreateInstanceFromAndUnwrap(typeof(Runner).Assembly.Location, typeof(Runner).FullName);
        _runner.Start(exe, args, Path.Combine(Path.GetTempPath(), "txm-recent-" + Guid.NewGuid().ToString("N") + ".txt"));
    }

    /// <summary>Runs a static method on the thread of the program's main window.</summary>
    public void Do(Action<Form> action) { _runner.Do(action); }

    /// <summary>
    /// Waits for the window (by its title) of the program the editor started again with the file; ends that
    /// program by its id and answers whether the window came.
    /// </summary>
    public static bool StartedAgainWith(string file, string title)
    {
        bool shown = false;
        for (int i = 0; i < 150 && !shown; i++, Thread.Sleep(200))
            shown = Run("search", "--name", title).Trim().Length > 0;
        foreach (string proc in Directory.GetDirectories("/proc"))
        {
            int pid;
            string commandLine = "";
            try { commandLine = File.ReadAllText(Path.Combine(proc, "cmdline")); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            if (int.TryParse(Path.GetFileName(proc), out pid) && commandLine.Contains("TXManaged.exe") && commandLine.Contains(file))
                System.Diagnostics.Process.GetProcessById(pid).Kill();
        }
        return shown;
    }

    internal static string Run(params string[] args) { return Output("xdotool", string.Join(" ", args.Select(a => "\"" + a + "\""))); }

    /// <summary>Runs a program and returns what it writes.</summary>
    internal static string Output(string program, string arguments)
    {
        var info = new System.Diagnostics.ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = System.Diagnostics.Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    public void Dispose()
    {
        _runner.Stop();
        AppDomain.Unload(_domain);
    }

    public class Runner : MarshalByRefObject
    {
        private Thread _thread;
        private Form _form;

        public void Start(string exe, string[] args, string recentFiles)
        {
            Editor.UseRecentFiles(recentFiles);
            _thread = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(exe, args));
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
            for (int i = 0; i < 100 && _form == null; i++, Thread.Sleep(100))
            {
                var form = Application.OpenForms.OfType<FormMain>().FirstOrDefault();
                if (form != null && form.IsHandleCreated && (bool)form.Invoke((Func<bool>)(() => Editor.Find(form, "cmd1003") != null))) _form = form;
            }
        }

        public void Do(Action<Form> action) { _form.Invoke(action, _form); }

        public void Stop()
        {
            _form.Invoke((MethodInvoker)_form.Close);
            _thread.Join(10000);
        }
    }
}
