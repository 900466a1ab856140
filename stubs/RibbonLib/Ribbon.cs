/*
 * Stand-in for the ribbon control of the ribbon library, written from the calls TXManaged makes. It reads
 * the application's ribbon markup (the manifest resource named by ResourceName, a plain XML layout of
 * application menu, tabs, contextual tab groups, groups and command ids) and draws it with Windows Forms:
 * a menu row (application menu, quick access, help), a tab control and one tool strip per group. The
 * items carry the command objects the application created and raise their ExecuteEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using RibbonLib.Controls;
using RibbonLib.Interop;

namespace RibbonLib
{
    public class Ribbon : UserControl
    {
        private readonly Dictionary<uint, BaseRibbonControl> _commands = new Dictionary<uint, BaseRibbonControl>();
        private readonly ToolStrip _menuRow = new ToolStrip();
        private readonly TabControl _tabs = new RibbonTabs();
        private readonly List<KeyValuePair<TabPage, RibbonTabGroup>> _contextTabs = new List<KeyValuePair<TabPage, RibbonTabGroup>>();
        private bool _built;

        public Ribbon()
        {
            Dock = DockStyle.Top;
            _menuRow.GripStyle = ToolStripGripStyle.Hidden;
            _menuRow.Dock = DockStyle.Top;
            _tabs.Dock = DockStyle.Fill;
            Controls.Add(_tabs);
            Controls.Add(_menuRow);
        }

        /// <summary>
        /// The tabs: a click on one leaves the keyboard with the application's control, as the ribbon does. They are
        /// not selected by a click, and the focus that Mono's tab control takes when another tab is chosen goes back
        /// to the control that had it.
        /// </summary>
        private class RibbonTabs : TabControl
        {
            private Control _focused;

            public RibbonTabs() { SetStyle(ControlStyles.Selectable, false); }

            protected override void OnDeselecting(TabControlCancelEventArgs e)
            {
                base.OnDeselecting(e);
                Control c = FindForm();
                while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null) c = ((ContainerControl)c).ActiveControl;
                _focused = c != null && c.Focused ? c : null;
            }

            protected override void OnSelectedIndexChanged(EventArgs e)
            {
                base.OnSelectedIndexChanged(e);
                if (_focused != null) _focused.Focus();
                _focused = null;
            }
        }

        public string ResourceName { get; set; }
        public string ShortcutTableResourceName { get; set; }
        public bool Minimized { get; set; }

        /// <summary>The stand-in shows every tab in every application mode.</summary>
        public void SetModes(byte[] modesArray) { }

        /// <summary>The ribbon keeps its own copy: the caller may dispose the bitmap.</summary>
        public IUIImage ConvertToUIImage(Bitmap bitmap) { return new UIImage(new Bitmap(bitmap)); }

        private class UIImage : IUIImage
        {
            public UIImage(Bitmap bitmap) { Bitmap = bitmap; }
            public Bitmap Bitmap { get; private set; }
        }

        internal void Register(BaseRibbonControl control) { _commands[control.CommandID] = control; }

        internal BaseRibbonControl GetCommand(uint id)
        {
            BaseRibbonControl c;
            return _commands.TryGetValue(id, out c) ? c : null;
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // The height is fixed whatever the caller asks: 28 pixels when Minimized is set, else
            // 165. Setting Minimized does not resize the control until its bounds are set again,
            // whereas the Windows ribbon sizes itself and collapses at once when minimized.
            base.SetBoundsCore(x, y, width, Minimized ? 28 : 165, specified);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // the application creates its command objects in the form's Load: lay out after that
            BeginInvoke((MethodInvoker)Build);
        }

        private void Build()
        {
            if (_built || string.IsNullOrEmpty(ResourceName))
                return;
            Form form = FindForm();
            Assembly assembly = form != null ? form.GetType().Assembly : Assembly.GetEntryAssembly();
            Stream stream = assembly.GetManifestResourceStream(ResourceName);
            if (stream == null)
                return;
            _built = true;
            var markup = new XmlDocument();
            using (stream)
                markup.Load(stream);
            SuspendLayout();
            foreach (XmlElement elem in markup.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                switch (elem.Name)
                {
                    case "ApplicationMenu": BuildApplicationMenu(elem); break;
                    case "QuickAccess": foreach (XmlElement c in Children(elem)) AddItem(_menuRow.Items, c, false); break;
                    case "Tab": AddTab(elem, null); break;
                    case "TabGroup":
                        var group = GetCommand(Id(elem)) as RibbonTabGroup;
                        foreach (XmlElement tab in Children(elem)) AddTab(tab, group);
                        if (group != null) group.Changed += (s, a) => UpdateContextTabs();
                        break;
                    case "Help":
                        var help = AddItem(_menuRow.Items, elem, false);
                        if (help != null) help.Alignment = ToolStripItemAlignment.Right;
                        break;
                }
            }
            UpdateContextTabs();
            ResumeLayout();
        }

        private static uint Id(XmlElement elem) { return uint.Parse(elem.GetAttribute("Id")); }

        private static IEnumerable<XmlElement> Children(XmlElement elem) { return elem.ChildNodes.OfType<XmlElement>(); }

        private void BuildApplicationMenu(XmlElement elem)
        {
            var menu = new ToolStripDropDownButton(elem.GetAttribute("Label")) { Name = "ApplicationMenu", ShowDropDownArrow = true };
            _menuRow.Items.Add(menu);
            foreach (XmlElement c in Children(elem))
                AddItem(menu.DropDownItems, c, true);
        }

        private void AddTab(XmlElement elem, RibbonTabGroup group)
        {
            var cmd = GetCommand(Id(elem));
            var page = new TabPage(cmd != null ? cmd.Label : elem.GetAttribute("Id")) { Name = "cmd" + elem.GetAttribute("Id") };
            if (cmd != null) cmd.Changed += (s, a) => page.Text = cmd.Label;
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
            page.Controls.Add(flow);
            foreach (XmlElement g in Children(elem))
                flow.Controls.Add(BuildGroup(g));
            if (group != null)
                _contextTabs.Add(new KeyValuePair<TabPage, RibbonTabGroup>(page, group));
            else
                _tabs.TabPages.Add(page);
        }

        private Control BuildGroup(XmlElement elem)
        {
            var cmd = GetCommand(Id(elem));
            var strip = new ToolStrip
            {
                Font = new Font(SystemFonts.MenuFont.FontFamily, 8f),
                Name = "cmd" + elem.GetAttribute("Id"), GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill,
                LayoutStyle = ToolStripLayoutStyle.Flow, CanOverflow = false
            };
            foreach (XmlElement c in Children(elem))
                AddItem(strip.Items, c, false);
            int width = strip.Items.Cast<ToolStripItem>().Sum(i => i.GetPreferredSize(Size.Empty).Width + 4);
            var caption = new Label { Dock = DockStyle.Bottom, Height = 14, TextAlign = ContentAlignment.MiddleCenter, Text = cmd != null ? cmd.Label : string.Empty };
            var panel = new Panel { Width = Math.Max(90, Math.Min(width + 12, width / 3 + 60)), Height = 100, Margin = new Padding(1) };
            panel.Controls.Add(strip);
            panel.Controls.Add(caption);
            return panel;
        }

        /// <summary>Makes the Windows Forms item for one command of the markup.</summary>
        private ToolStripItem AddItem(ToolStripItemCollection items, XmlElement elem, bool inMenu)
        {
            if (elem.Name == "Separator")
            {
                items.Add(new ToolStripSeparator());
                return null;
            }
            var cmd = GetCommand(Id(elem));
            var children = Children(elem).ToList();
            if (cmd == null)
            {
                // a menu of the markup without a command object of its own
                if (children.Count == 0)
                    return null;
                ToolStripDropDownItem menu = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                menu.Text = elem.GetAttribute("Label");
                menu.Name = "cmd" + elem.GetAttribute("Id");
                foreach (XmlElement c in children) AddItem(menu.DropDownItems, c, true);
                items.Add(menu);
                return menu;
            }
            ToolStripItem item;
            if (cmd is RibbonFontControl)
            {
                AddFontItems(items, (RibbonFontControl)cmd);
                return null;
            }
            if (cmd is RibbonRecentItems)
            {
                var recent = new ToolStripMenuItem();
                recent.DropDown.Opening += (s, a) => FillRecentItems(recent, (RibbonRecentItems)cmd);
                recent.DropDownItems.Add(new ToolStripMenuItem("-"));
                item = recent;
            }
            else if ((elem.Name == "SplitButton" || cmd is RibbonSplitButtonGallery) && inMenu)
            {
                // in a menu (Mono opens no split button there): a click executes, the pointer opens its menu
                var menuItem = new ToolStripMenuItem();
                menuItem.Click += (s, a) => cmd.Execute(null, null, null);
                FillDropDown(menuItem, cmd, children);
                item = menuItem;
            }
            else if (elem.Name == "SplitButton" || cmd is RibbonSplitButtonGallery)
            {
                var split = new ToolStripSplitButton();
                split.ButtonClick += (s, a) => cmd.Execute(null, null, null);
                FillDropDown(split, cmd, children);
                item = split;
            }
            else if (cmd is RibbonDropDownGallery || elem.Name == "DropDown" || children.Count > 0)
            {
                ToolStripDropDownItem dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                FillDropDown(dropDown, cmd, children);
                item = dropDown;
            }
            else if (inMenu)
            {
                var menuItem = new ToolStripMenuItem();
                menuItem.Click += (s, a) => Click(cmd, menuItem);
                item = menuItem;
            }
            else
            {
                var button = new ToolStripButton();
                button.Click += (s, a) => Click(cmd, button);
                item = button;
            }
            item.Name = "cmd" + cmd.CommandID;
            item.Tag = cmd;
            Bind(item, cmd);
            items.Add(item);
            return item;
        }

        private void FillDropDown(ToolStripDropDownItem dropDown, BaseRibbonControl cmd, List<XmlElement> children)
        {
            var gallery = cmd as RibbonDropDownGallery;
            if (gallery != null)
            {
                dropDown.DropDown.Opening += (s, a) => FillGallery(dropDown, gallery, children);
                dropDown.DropDownItems.Add(new ToolStripMenuItem("-"));
            }
            else
                foreach (XmlElement c in children) AddItem(dropDown.DropDownItems, c, true);
        }

        private static void Bind(ToolStripItem item, BaseRibbonControl cmd)
        {
            EventHandler update = (s, a) =>
            {
                item.Text = !string.IsNullOrEmpty(cmd.Label) ? cmd.Label : cmd is RibbonRecentItems ? ((RibbonRecentItems)cmd).Keytip
                    : cmd is RibbonHelpButton ? "?" : "#" + cmd.CommandID;
                item.ToolTipText = string.IsNullOrEmpty(cmd.TooltipDescription) ? cmd.TooltipTitle : cmd.TooltipDescription;
                item.Enabled = cmd.Enabled;
                var toggle = cmd as RibbonToggleButton;
                var button = item as ToolStripButton;
                var menuItem = item as ToolStripMenuItem;
                if (toggle != null && button != null) button.Checked = toggle.BooleanValue;
                if (toggle != null && menuItem != null) menuItem.Checked = toggle.BooleanValue;
                var split = cmd as RibbonSplitButtonGallery;
                if (split != null) item.Font = new Font(item.Font, split.BooleanValue ? FontStyle.Bold : FontStyle.Regular);
            };
            cmd.Changed += update;
            update(cmd, EventArgs.Empty);
        }

        /// <summary>A click on a plain, toggle or check item: toggles flip their value first, as the ribbon does.</summary>
        private static void Click(BaseRibbonControl cmd, ToolStripItem item)
        {
            var toggle = cmd as RibbonToggleButton;
            if (toggle != null)
            {
                toggle.BooleanValue = !toggle.BooleanValue;
                cmd.Execute(RibbonProperties.BooleanValue, toggle.BooleanValue, null);
            }
            else
                cmd.Execute(null, null, null);
        }

        /// <summary>Fills a gallery's menu from its categories and items, then the commands of its markup.</summary>
        private void FillGallery(ToolStripDropDownItem owner, RibbonDropDownGallery gallery, List<XmlElement> children)
        {
            gallery.EnsureReady();
            owner.DropDownItems.Clear();
            var categories = gallery.Categories.Cast<object>().OfType<GalleryItemPropertySet>().ToList();
            var entries = gallery.ItemsSource.Cast<object>().ToList();
            var categoryIds = categories.Count > 0 ? categories.Select(c => (uint)c.CategoryID).ToList() : new List<uint> { 0 };
            foreach (uint categoryId in categoryIds.Concat(new uint[] { uint.MaxValue }).Distinct())
            {
                var category = categories.FirstOrDefault(c => (uint)c.CategoryID == categoryId);
                bool headerAdded = false;
                for (int i = 0; i < entries.Count; i++)
                {
                    uint itemCategory = CategoryOf(entries[i]);
                    bool inThis = categoryId == uint.MaxValue ? !categoryIds.Contains(itemCategory) : itemCategory == categoryId || categories.Count == 0;
                    if (!inThis)
                        continue;
                    if (!headerAdded && category != null)
                    {
                        owner.DropDownItems.Add(new ToolStripLabel(category.Label) { Font = new Font(owner.Font, FontStyle.Bold) });
                        headerAdded = true;
                    }
                    owner.DropDownItems.Add(GalleryEntry(gallery, entries[i], (uint)i));
                }
            }
            if (children.Count > 0)
            {
                owner.DropDownItems.Add(new ToolStripSeparator());
                foreach (XmlElement c in children) AddItem(owner.DropDownItems, c, true);
            }
        }

        private static uint CategoryOf(object entry)
        {
            var item = entry as GalleryItemPropertySet;
            if (item != null) return (uint)item.CategoryID;
            var command = entry as GalleryCommandPropertySet;
            return command != null ? command.CategoryID : 0;
        }

        private ToolStripItem GalleryEntry(RibbonDropDownGallery gallery, object entry, uint index)
        {
            var command = entry as GalleryCommandPropertySet;
            if (command != null)
            {
                var cmd = GetCommand(command.CommandID);
                var menuItem = new ToolStripMenuItem { Name = "cmd" + command.CommandID, Tag = cmd };
                if (cmd != null)
                {
                    Bind(menuItem, cmd);
                    if (cmd.SmallImage != null) menuItem.Image = cmd.SmallImage.Bitmap;
                    menuItem.Click += (s, a) => Click(cmd, menuItem);
                }
                return menuItem;
            }
            var item = (GalleryItemPropertySet)entry;
            var galleryItem = new ToolStripMenuItem(string.IsNullOrEmpty(item.Label) ? "#" + index : item.Label)
            {
                Name = "cmd" + gallery.CommandID + "_" + index, Checked = gallery.SelectedItem == index
            };
            if (item.ItemImage != null) galleryItem.Image = item.ItemImage.Bitmap;
            galleryItem.Click += (s, a) => gallery.Choose(index);
            return galleryItem;
        }

        private static void FillRecentItems(ToolStripMenuItem owner, RibbonRecentItems recent)
        {
            owner.DropDownItems.Clear();
            for (int i = 0; i < recent.RecentItems.Count; i++)
            {
                uint index = (uint)i;
                var entry = recent.RecentItems[i];
                // A pinned entry shows only as a check mark, and nothing here lets the user pin or
                // unpin an entry, which the Windows ribbon's recent list allows.
                var item = new ToolStripMenuItem(entry.Label) { Name = "cmd" + recent.CommandID + "_" + i, ToolTipText = entry.LabelDescription, Checked = entry.Pinned };
                item.Click += (s, a) => recent.Execute(RibbonProperties.SelectedItem, index, null);
                owner.DropDownItems.Add(item);
            }
        }

        private static void AddFontItems(ToolStripItemCollection items, RibbonFontControl font)
        {
            var family = new ToolStripComboBox { Name = "cmd" + font.CommandID + "_Family", Width = 110, DropDownStyle = ComboBoxStyle.DropDown };
            foreach (FontFamily f in FontFamily.Families) family.Items.Add(f.Name);
            var size = new ToolStripComboBox { Name = "cmd" + font.CommandID + "_Size", Width = 45 };
            foreach (int s in new[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 36, 48, 72 }) size.Items.Add(s.ToString());
            bool updating = false;
            family.SelectedIndexChanged += (s, a) => { if (!updating && family.Text != font.Family) { font.Family = family.Text; font.ExecuteChange(true, false); } };
            size.SelectedIndexChanged += (s, a) =>
            {
                decimal value;
                if (!updating && decimal.TryParse(size.Text, out value) && value != font.Size) { font.Size = value; font.ExecuteChange(false, true); }
            };
            items.Add(family);
            items.Add(size);
            FontToggle(items, font, "_Bold", "B", () => font.Bold == FontProperties.Set, v => font.Bold = v ? FontProperties.Set : FontProperties.NotSet);
            FontToggle(items, font, "_Italic", "I", () => font.Italic == FontProperties.Set, v => font.Italic = v ? FontProperties.Set : FontProperties.NotSet);
            FontToggle(items, font, "_Underline", "U", () => font.Underline == FontUnderline.Set, v => font.Underline = v ? FontUnderline.Set : FontUnderline.NotSet);
            FontToggle(items, font, "_Strikethrough", "S", () => font.Strikethrough == FontProperties.Set, v => font.Strikethrough = v ? FontProperties.Set : FontProperties.NotSet);
            FontToggle(items, font, "_SubScript", "x₂", () => font.VerticalPositioning == FontVerticalPosition.SubScript,
                v => font.VerticalPositioning = v ? FontVerticalPosition.SubScript : FontVerticalPosition.NotSet);
            FontToggle(items, font, "_SuperScript", "x²", () => font.VerticalPositioning == FontVerticalPosition.SuperScript,
                v => font.VerticalPositioning = v ? FontVerticalPosition.SuperScript : FontVerticalPosition.NotSet);
            FontColor(items, font, "_ForegroundColor", "A", () => font.ForegroundColor, c => font.ForegroundColor = c);
            FontColor(items, font, "_BackgroundColor", "ab", () => font.BackgroundColor, c => font.BackgroundColor = c);
            EventHandler update = (s, a) =>
            {
                updating = true;
                family.Text = font.Family;
                size.Text = font.Size == 0 ? string.Empty : font.Size.ToString("0.#");
                family.Enabled = size.Enabled = font.Enabled;
                updating = false;
            };
            font.Changed += update;
            update(font, EventArgs.Empty);
        }

        private static void FontToggle(ToolStripItemCollection items, RibbonFontControl font, string name, string text, Func<bool> get, Action<bool> set)
        {
            var button = new ToolStripButton(text) { Name = "cmd" + font.CommandID + name };
            button.Click += (s, a) => { set(!get()); font.ExecuteChange(false, false); };
            EventHandler update = (s, a) => { button.Checked = get(); button.Enabled = font.Enabled; };
            font.Changed += update;
            update(font, EventArgs.Empty);
            items.Add(button);
        }

        private static void FontColor(ToolStripItemCollection items, RibbonFontControl font, string name, string text, Func<Color> get, Action<Color> set)
        {
            var button = new ToolStripButton(text) { Name = "cmd" + font.CommandID + name };
            button.Click += (s, a) =>
            {
                using (var dialog = new ColorDialog { Color = get() })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    set(dialog.Color);
                    font.ExecuteChange(false, false);
                }
            };
            EventHandler update = (s, a) => { button.ForeColor = get(); button.Enabled = font.Enabled; };
            font.Changed += update;
            items.Add(button);
        }

        /// <summary>Shows the tabs of the contextual groups whose context is available.</summary>
        private void UpdateContextTabs()
        {
            foreach (var pair in _contextTabs)
            {
                // Available and Active are treated alike: the tabs are shown but not selected,
                // whereas the Windows ribbon also switches to the first tab of a group that
                // becomes Active.
                bool available = pair.Value != null && pair.Value.ContextAvailable != ContextAvailability.NotAvailable;
                bool shown = _tabs.TabPages.Contains(pair.Key);
                if (available && !shown)
                    _tabs.TabPages.Add(pair.Key);
                else if (!available && shown)
                    _tabs.TabPages.Remove(pair.Key);
            }
        }
    }
}
