/*
 * Runs the page designer's own editing commands and shows its context menu. The constructor maps
 * command IDs to actions that take the selected controls and the primary one. GlobalInvoke first
 * lets the base service handle an ID, then looks it up in that map. It collects the selection
 * without the root component, runs the action inside one designer transaction and then redraws the
 * root. Add wraps the per-control commands, while spacing, centering, tab order and Redefine see
 * the whole selection; every place or size a command sets goes through Move or Resize.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SolroFen.Designer.Controls;
using SolroFen.Designer.PageDesigner.ContextMenu;

namespace SolroFen.Designer.PageDesigner
{
    /// <summary>
    /// The menu commands of the page designer. It shows the designer's context menu with the verbs
    /// of the selected component's designer; a command that no designer has added (Mono's designers
    /// add only the edit commands) is done here on the selected controls: align, make the same size,
    /// spacing, center in the form, order, tab order, the grid and redefining derived controls.
    /// </summary>
    public class MenuCommandService : System.ComponentModel.Design.MenuCommandService
    {
        public class CustomCommands
        {
            /// <summary>
            /// Group of the service's own commands; Redefine is command 1 in it.
            /// </summary>
            private static readonly Guid Group = new Guid("5d0a3c1e-8b47-4f2a-9c61-7e2f0b9d4a13");

            /// <summary>Makes the selected derived controls controls of this form.</summary>
            public static readonly CommandID Redefine = new CommandID(Group, 1);
        }

        private readonly IServiceProvider _provider;
        /// <summary>
        /// The menu items made for the verbs at the last showing, kept so that the next showing can
        /// take exactly those out again before adding the present verbs.
        /// </summary>
        private readonly List<ToolStripItem> _verbItems = new List<ToolStripItem>();
        /// <summary>
        /// Made on the first ShowContextMenu and reused after that, so the verb items have to be
        /// swapped on each showing.
        /// </summary>
        private DesignerContextMenu _menu;
        /// <summary>
        /// Each action gets the selected controls (the root component left out) and the primary
        /// control; GlobalInvoke fills both.
        /// </summary>
        private readonly Dictionary<CommandID, Action<List<Control>, Control>> _commands = new Dictionary<CommandID, Action<List<Control>, Control>>();

        public MenuCommandService(IServiceProvider serviceProvider) : base(serviceProvider)
        {
            _provider = serviceProvider;
            // The primary control is in the list as well and gets its own position, so only Move's
            // rounding to dialog units can shift it.
            Add(StandardCommands.AlignLeft, (c, p) => Move(c, p.Left, c.Top));
            Add(StandardCommands.AlignRight, (c, p) => Move(c, p.Right - c.Width, c.Top));
            Add(StandardCommands.AlignTop, (c, p) => Move(c, c.Left, p.Top));
            Add(StandardCommands.AlignBottom, (c, p) => Move(c, c.Left, p.Bottom - c.Height));
            // Vertical centers line up along a vertical line, so this changes Left: a primary at
            // Left 100 and Width 80 with a control of Width 40 gives 100 + (80 - 40) / 2 = 120.
            Add(StandardCommands.AlignVerticalCenters, (c, p) => Move(c, p.Left + (p.Width - c.Width) / 2, c.Top));
            Add(StandardCommands.AlignHorizontalCenters, (c, p) => Move(c, c.Left, p.Top + (p.Height - c.Height) / 2));
            // Each edge goes to the nearest grid line: Left 13 on an 8 grid gives 13 / 8 = 1.625,
            // which rounds to 2, so the edge lands at 16.
            Add(StandardCommands.AlignToGrid, (c, p) => Move(c, Snap(c.Left, GridSize.Width), Snap(c.Top, GridSize.Height)));
            Add(StandardCommands.SizeToControlWidth, (c, p) => Resize(c, p.Width, c.Height));
            Add(StandardCommands.SizeToControlHeight, (c, p) => Resize(c, c.Width, p.Height));
            Add(StandardCommands.SizeToControl, (c, p) => Resize(c, p.Width, p.Height));
            Add(StandardCommands.SizeToGrid, (c, p) => Resize(c, Snap(c.Width, GridSize.Width), Snap(c.Height, GridSize.Height)));
            // Z-order is changed on the control itself, not through a property descriptor.
            Add(StandardCommands.BringToFront, (c, p) => c.BringToFront());
            Add(StandardCommands.SendToBack, (c, p) => c.SendToBack());
            _commands.Add(CustomCommands.Redefine, Redefine);
            // Spacing commands differ only in the gap function, which gets the count of controls,
            // the free room and the present gap before the control.
            _commands.Add(StandardCommands.HorizSpaceMakeEqual, (s, p) => Space(s, true, Equal));
            // Increase adds one grid cell to the gap, Decrease takes one off but never goes below
            // 0, and Concatenate makes the gap 0.
            _commands.Add(StandardCommands.HorizSpaceIncrease, (s, p) => Space(s, true, (count, room, gap) => gap + GridSize.Width));
            _commands.Add(StandardCommands.HorizSpaceDecrease, (s, p) => Space(s, true, (count, room, gap) => Math.Max(0, gap - GridSize.Width)));
            _commands.Add(StandardCommands.HorizSpaceConcatenate, (s, p) => Space(s, true, (count, room, gap) => 0));
            _commands.Add(StandardCommands.VertSpaceMakeEqual, (s, p) => Space(s, false, Equal));
            _commands.Add(StandardCommands.VertSpaceIncrease, (s, p) => Space(s, false, (count, room, gap) => gap + GridSize.Height));
            _commands.Add(StandardCommands.VertSpaceDecrease, (s, p) => Space(s, false, (count, room, gap) => Math.Max(0, gap - GridSize.Height)));
            _commands.Add(StandardCommands.VertSpaceConcatenate, (s, p) => Space(s, false, (count, room, gap) => 0));
            _commands.Add(StandardCommands.CenterHorizontally, (s, p) => Center(s, true));
            _commands.Add(StandardCommands.CenterVertically, (s, p) => Center(s, false));
            // Tab order needs only the primary control, because it renumbers all the children of
            // that control's parent.
            _commands.Add(StandardCommands.TabOrder, (s, p) => TabOrder(p));
        }

        /// <summary>Shows the designer's context menu, followed by the verbs of the selection's designer.</summary>
        public override void ShowContextMenu(CommandID menuID, int x, int y)
        {
            if (_menu == null)
                _menu = new DesignerContextMenu(this);
            // While the menu is open it is left as it is, not rebuilt.
            if (_menu.Visible)
                return;
            foreach (ToolStripItem item in _verbItems)
                _menu.Items.Remove(item);
            _verbItems.Clear();
            // The separator is part of the verb items, so it is removed with them and appears only
            // when there are verbs.
            if (Verbs.Count > 0)
                _verbItems.Add(new ToolStripSeparator());
            foreach (DesignerVerb verb in Verbs)
            {
                // A local copy for each verb makes every menu item's handler invoke its own verb.
                DesignerVerb command = verb;
                // Enabled is read when the menu is built, so it reflects the verb's state at this
                // showing.
                _verbItems.Add(new ToolStripMenuItem(command.Text, null, delegate { command.Invoke(); }) { Enabled = command.Enabled });
            }
            _menu.Items.AddRange(_verbItems.ToArray());
            _menu.Show(x, y);
        }

        /// <summary>Invokes the command that a designer added, else the service's own command.</summary>
        public override bool GlobalInvoke(CommandID commandID)
        {
            // A command that a designer has added wins over the service's own action with the same
            // ID.
            if (base.GlobalInvoke(commandID))
                return true;
            Action<List<Control>, Control> command;
            if (!_commands.TryGetValue(commandID, out command))
                return false;

            ISelectionService selection = (ISelectionService)_provider.GetService(typeof(ISelectionService));
            IDesignerHost host = (IDesignerHost)_provider.GetService(typeof(IDesignerHost));
            // The root component is left out, so no command moves or resizes the form itself.
            List<Control> controls = selection.GetSelectedComponents().OfType<Control>().Where(c => c != host.RootComponent).ToList();
            // When the primary selection is not a control, the first selected control serves as
            // the reference; with nothing selected it is null.
            Control primary = selection.PrimarySelection as Control ?? controls.FirstOrDefault();
            // All property changes of one command form a single transaction named by the command
            // ID; if the command throws, the transaction is disposed without Commit.
            using (DesignerTransaction transaction = host.CreateTransaction(commandID.ToString()))
            {
                command(controls, primary);
                transaction.Commit();
            }
            ((Control)host.RootComponent).Refresh();
            return true;
        }

        private void Add(CommandID id, Action<Control, Control> each)
        {
            // Turns a per-control action into a list action that runs it on each selected control
            // with the same primary.
            _commands.Add(id, (controls, primary) => { foreach (Control c in controls) each(c, primary); });
        }

        private Size GridSize
        {
            get
            {
                IDesignerHost host = (IDesignerHost)_provider.GetService(typeof(IDesignerHost));
                PropertyDescriptor grid = TypeDescriptor.GetProperties(host.RootComponent)["GridSize"];
                // A root component without a GridSize property gives an 8 x 8 grid.
                return grid == null ? new Size(8, 8) : (Size)grid.GetValue(host.RootComponent);
            }
        }

        private static int Snap(int value, int grid)
        {
            // Math.Round takes a midpoint to the even whole number: 20 on an 8 grid gives 2.5,
            // which becomes 2, so the result is 16.
            return (int)Math.Round((double)value / grid) * grid;
        }

        private static void Set(Control control, string property, object value)
        {
            // Setting through the property descriptor lets the designer's change notifications,
            // and with them undo, see the change.
            TypeDescriptor.GetProperties(control)[property].SetValue(control, value);
        }

        // Places and sizes go to whole dialog units, the units of the form.
        private static void Move(Control control, int x, int y)
        {
            // Converting to dialog units and back puts the point on a whole dialog unit.
            Point location = new Point(Util.XDiaolgBoxToPixel(Util.XPixelToDiaolgBox(x)), Util.YDiaolgBoxToPixel(Util.YPixelToDiaolgBox(y)));
            // An unchanged location is not set again, so no empty change is recorded.
            if (control.Location != location)
                Set(control, "Location", location);
        }

        private static void Resize(Control control, int width, int height)
        {
            Size size = new Size(Util.XDiaolgBoxToPixel(Util.XPixelToDiaolgBox(width)), Util.YDiaolgBoxToPixel(Util.YPixelToDiaolgBox(height)));
            if (control.Size != size)
                Set(control, "Size", size);
        }

        /// <summary>Equal gaps: the free room between the first and the last control shared out.</summary>
        private static int Equal(int count, int room, int gap)
        {
            // Integer division drops what is left over: three controls with 31 free pixels give
            // gaps of 15.
            return room / (count - 1);
        }

        /// <summary>
        /// Places the controls side by side in their order along the axis, the first where it is;
        /// the gap before each one comes from the count of controls, the free room between the first and
        /// the last one and its present gap.
        /// </summary>
        private static void Space(List<Control> controls, bool horizontal, Func<int, int, int, int> gap)
        {
            Func<Control, int> start = c => horizontal ? c.Left : c.Top;
            Func<Control, int> length = c => horizontal ? c.Width : c.Height;
            // Controls are taken in order of their start along the axis; the first one stays where
            // it is.
            List<Control> sorted = controls.OrderBy(start).ToList();
            if (sorted.Count < 2)
                return;
            Control last = sorted[sorted.Count - 1];
            // Room is the span from the first start to the last end minus all lengths: controls at
            // 0 (width 10), 25 (10) and 60 (20) give 80 - 40 = 40, which Equal turns into gaps of
            // 20, placing them at 0, 30 and 60.
            int room = start(last) + length(last) - start(sorted[0]) - sorted.Sum(length);
            int position = start(sorted[0]) + length(sorted[0]);
            for (int i = 1; i < sorted.Count; i++)
            {
                Control c = sorted[i];
                position += gap(sorted.Count, room, start(c) - (start(sorted[i - 1]) + length(sorted[i - 1])));
                if (horizontal)
                    Move(c, position, c.Top);
                else
                    Move(c, c.Left, position);
                position += length(c);
            }
        }

        /// <summary>Moves the controls together to the middle of their parent along the axis.</summary>
        private static void Center(List<Control> controls, bool horizontal)
        {
            if (controls.Count == 0)
                return;
            // The union of all bounds is moved as one block, so the controls keep their
            // arrangement among themselves.
            Rectangle bounds = controls.Select(c => c.Bounds).Aggregate(Rectangle.Union);
            // The client size comes from the first control's parent: with a client width of 400
            // and a block at Left 50 and Width 100, dx = 150 - 50 = 100.
            Size client = controls[0].Parent.ClientSize;
            int dx = horizontal ? (client.Width - bounds.Width) / 2 - bounds.Left : 0;
            int dy = horizontal ? 0 : (client.Height - bounds.Height) / 2 - bounds.Top;
            foreach (Control c in controls)
                Move(c, c.Left + dx, c.Top + dy);
        }

        /// <summary>Numbers the controls beside the primary selection from the top left, line by line.</summary>
        private static void TabOrder(Control primary)
        {
            if (primary == null || primary.Parent == null)
                return;
            int position = 1;
            // All children of the primary's parent are numbered from 1, not only the selected
            // ones, sorted by Top and then by Left; a control with a TabPosition property gets
            // that property set, others get TabIndex.
            foreach (Control c in primary.Parent.Controls.Cast<Control>().OrderBy(c => c.Top).ThenBy(c => c.Left).ToList())
                Set(c, TypeDescriptor.GetProperties(c)["TabPosition"] != null ? "TabPosition" : "TabIndex", position++);
        }

        private static void Redefine(List<Control> controls, Control primary)
        {
            // Only selected ObvoTia controls with IsDerived set are changed: the base descriptor
            // link is cleared and the flag is reset, and all other selected controls are left
            // alone.
            foreach (ObvoTia control in controls.OfType<ObvoTia>().Where(c => c.IsDerived))
            {
                control.Descriptor.BaseControlDesc = null;
                control.IsDerived = false;
            }
        }
    }
}
