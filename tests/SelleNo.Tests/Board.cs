/*
 * Drives the planning board without a real mouse or keyboard. Open builds a PlanningBoardHost on
 * the data files beside the test binaries. WhileShown shows the board modally and runs the test
 * body from a timer tick inside that loop. Input reaches the grid and controls by invoking their
 * protected On… handlers through Call. Cell positions are summed from column widths and row
 * heights, and week columns follow the object columns. Dialog helpers arm a polling timer before
 * the call that opens a modal dialog, so their callback runs inside that dialog's loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelleNo;
using SelleNoHost;
using SourceGrid;

/// <summary>Opens the board through the example host and drives it as a user would.</summary>
static class Board
{
    public static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
    public static readonly string Description = Path.Combine(DataDir, "planningboard.xml");

    public static string NewFolder()
    {
        // A new folder per call, named with a GUID in "N" format (32 hex digits, no hyphens), so
        // boards opened by different tests don't share user files.
        string dir = Path.Combine(Path.GetTempPath(), "selleno-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static PlanningBoardHost Open(string description = null, string userDir = null, bool fromXmlText = false)
    {
        PlanningBoardHost host = new PlanningBoardHost(Path.Combine(DataDir, "resources.txt"));
        // With no arguments the shared description and a new empty user folder are used; a false
        // result from Open becomes an InvalidOperationException.
        Assert(host.Open(description ?? Description, userDir ?? NewFolder(), fromXmlText), "board opened");
        return host;
    }

    static void Assert(bool condition, string what)
    {
        if (!condition)
            throw new InvalidOperationException(what);
    }

    /// <summary>Shows the board modally as the host does, runs the action inside, then closes it.</summary>
    public static void WhileShown(PlanningBoardHost host, Action action)
    {
        Exception failure = null;
        Timer timer = new Timer() { Interval = 200 };
        // ShowForm does not return while the board is shown, so the work happens in this tick. The
        // timer is stopped first so the tick runs once, and an exception is kept rather than
        // thrown into the message loop. The form is closed even after a failure, which lets
        // ShowForm return.
        timer.Tick += (s, e) =>
        {
            timer.Stop();
            try { Application.DoEvents(); action(); }
            catch (Exception ex) { failure = ex; }
            host.Handler.MainForm.Close();
        };
        timer.Start();
        host.Handler.ShowForm();
        // The captured failure is rethrown once the window has closed, with the original as the
        // inner exception.
        if (failure != null)
            throw new Exception("while shown: " + failure.Message, failure);
    }

    /// <summary>The next dialog that opens (not the board) is handed to act, which closes it.</summary>
    public static void OnNextDialog(Action<Form> act)
    {
        // The forms open now are remembered, so every 100 ms the tick looks for the first visible
        // form that wasn't among them; until one appears it just returns and polls again.
        List<Form> before = Application.OpenForms.Cast<Form>().ToList();
        Timer timer = new Timer() { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
            if (dialog == null)
                return;
            timer.Stop();
            act(dialog);
        };
        timer.Start();
    }

    public static void Answer(DialogResult result)
    {
        OnNextDialog(dialog => dialog.DialogResult = result);
    }

    public static void Press(Form dialog, string buttonText)
    {
        All<Button>(dialog).First(b => b.Text == buttonText).PerformClick();
    }

    public static IEnumerable<T> All<T>(Control parent) where T : Control
    {
        // Depth-first: a control is yielded before the matching controls nested inside it, at any
        // depth.
        foreach (Control c in parent.Controls)
        {
            if (c is T)
                yield return (T)c;
            foreach (T inner in All<T>(c))
                yield return inner;
        }
    }

    /// <summary>The host's resource whose Name is name.</summary>
    public static Resource Named(PlanningBoardHost host, string name)
    {
        return host.Resources.First(r => (string)r.Attributes["Name"] == name);
    }

    public static Grid GridOf(PlanningBoardHost host)
    {
        return host.Handler.MainForm.GetGridControl();
    }

    public static void Toolbar(PlanningBoardHost host, ToolBarButtons button)
    {
        ToolBar bar = All<ToolBar>(host.Handler.MainForm).First();
        // The enum value is used as the button's index in the toolbar, so its order must match the
        // toolbar's buttons.
        Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons[(int)button]));
    }

    public static bool Enabled(PlanningBoardHost host, ToolBarButtons button)
    {
        return All<ToolBar>(host.Handler.MainForm).First().Buttons[(int)button].Enabled;
    }

    public static void Call(object target, string method, params object[] args)
    {
        // The overload is chosen by the exact runtime types of the arguments, which therefore must
        // not be null; non-public instance methods are found too.
        MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null);
        m.Invoke(target, args);
    }

    /// <summary>Grid row of the data row whose Name is name.</summary>
    public static int RowOf(Grid grid, string name)
    {
        for (int r = 0; r < grid.RowsCount; r++)
            if (grid[r, 1] is SolroFen_GridDisplayTextCell && (string)grid[r, 1].Value == name)
                return r;
        throw new ArgumentException(name);
    }

    /// <summary>Grid column of the week that starts at the given Monday.</summary>
    public static int ColumnOf(PlanningBoardHost host, DateTime week)
    {
        // Week columns follow the object columns: with 7 object columns and the week at index 2 of
        // the time scale, the grid column is 9.
        return host.Handler.GridDescription.ObjectColumnDescriptionList.Count + host.Handler.GridDescription.TimeScale.DateTimeList.IndexOf(week);
    }

    public static Point Center(Grid grid, int row, int col)
    {
        // Adds the widths of the columns to the left and the heights of the rows above, then half
        // the cell's own size. Columns 80, 120 and 60 wide give x = 200 + 30 = 230 for column 2.
        int x = 0, y = 0;
        for (int c = 0; c < col; c++) x += grid.Columns[c].Width;
        for (int r = 0; r < row; r++) y += grid.Rows[r].Height;
        return new Point(x + grid.Columns[col].Width / 2, y + grid.Rows[row].Height / 2);
    }

    public static void Down(Grid grid, Point p, MouseButtons button = MouseButtons.Left, int clicks = 1)
    {
        Call(grid, "OnMouseDown", new MouseEventArgs(button, clicks, p.X, p.Y, 0));
    }

    public static void Up(Grid grid, Point p, MouseButtons button = MouseButtons.Left)
    {
        Call(grid, "OnMouseUp", new MouseEventArgs(button, 1, p.X, p.Y, 0));
    }

    public static void Click(Grid grid, int row, int col, MouseButtons button = MouseButtons.Left)
    {
        Point p = Center(grid, row, col);
        Down(grid, p, button);
        Up(grid, p, button);
        Call(grid, "OnClick", EventArgs.Empty);
        // Lets messages queued by the click be handled before the caller checks anything.
        Application.DoEvents();
    }

    public static void DoubleClick(Grid grid, int row, int col)
    {
        // The first click selects the cell; the second press carries a click count of 2, and
        // OnDoubleClick is raised before its release.
        Click(grid, row, col);
        Point p = Center(grid, row, col);
        Down(grid, p, MouseButtons.Left, 2);
        Call(grid, "OnDoubleClick", EventArgs.Empty);
        Up(grid, p);
        Application.DoEvents();
    }

    /// <summary>Double click on the cell, type into its editor and press Enter.</summary>
    public static void Edit(Grid grid, int row, int col, string text)
    {
        DoubleClick(grid, row, col);
        // The editor is the grid's first child text box or combo box, so the double click must
        // already have added it to grid.Controls.
        Control editor = grid.Controls.Cast<Control>().First(c => c is TextBoxBase || c is ComboBox);
        // A drop-down list only takes one of its items, so the text is selected as an item instead
        // of being typed.
        if (editor is ComboBox && ((ComboBox)editor).DropDownStyle == ComboBoxStyle.DropDownList)
            ((ComboBox)editor).SelectedItem = text;
        else
            editor.Text = text;
        Call(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        Application.DoEvents();
    }

    /// <summary>Right click on a time-scale cell and the item with the given text in its status menu; false when no menu opened.</summary>
    public static bool StatusMenu(Grid grid, int row, int col, string item)
    {
        // The controller comes from the cell's non-public Controllers field and the menu from the
        // controller's private menu field, so the item can be clicked without finding the menu on
        // screen.
        object controller = ((IEnumerable<object>)typeof(SourceGrid.Cells.Cell).GetField("Controllers", BindingFlags.Instance | BindingFlags.NonPublic)
            .GetValue(grid[row, col])).OfType<EventOverloadsTimeScaleCell>().First();
        ContextMenu menu = (ContextMenu)controller.GetType().GetField("menu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(controller);
        // the menu stays open in its own message loop: choose the item from there, then close the menu
        Timer timer = new Timer() { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            timer.Stop();
            menu.MenuItems.Cast<MenuItem>().First(m => m.Text == item).PerformClick();
            // Hide is non-public; calling it ends the menu's loop so the right click below can
            // return.
            typeof(ContextMenu).GetMethod("Hide", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, null);
        };
        timer.Start();
        Click(grid, row, col, MouseButtons.Right);
        // The tick stops the timer only when it ran inside the menu's loop, so a timer still
        // enabled means no menu opened; disposing it keeps that item click from ever firing.
        bool opened = !timer.Enabled;
        timer.Dispose();
        return opened;
    }
}
