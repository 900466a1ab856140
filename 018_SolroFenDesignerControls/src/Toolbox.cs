/*
 * Implements a Windows Forms toolbox control built as a tree. The Toolbox holds top-level tabs and
 * items in owned collections, and each Tab holds nested tabs, items and its own pointer item.
 * Painting walks the tree top to bottom, and each drawn element records its bounds. Hit testing
 * for clicks, tooltips and drags then uses those recorded bounds. Every change calls Invalidate,
 * which climbs the Owner chain to the toolbox. Save and Load write and rebuild the tree as XML,
 * with virtual hooks for derived tabs and items.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using SolroFen.Model;
using SolroFen.Designer.Controls.ComponentModel;
using SolroFen.Designer.Controls.Properties;

namespace SolroFen.Designer.Controls
{
    /// <summary>
    /// A toolbox: tabs (categories, which may hold tabs of their own) of tools, drawn one below the
    /// other. A click opens or closes a tab and selects a tool; a selected tool can be dragged away.
    /// Its menu resets and saves the toolbox; the layout is saved to and loaded from an XML file.
    /// </summary>
    [TypeConverter(typeof(ToolboxConverter))]
    [SRDescription("SRToolboxDescription")]
    public class Toolbox : UserControl, ITab
    {
        #region Nested classes

        /// <summary>A tool of the toolbox.</summary>
        public class Item : IToolboxObject
        {
            private string _text;
            private string _tooltip;
            private Image _image;
            /// <summary>
            /// Color.Empty means the toolbox decides: no own fill for BackColor, and the toolbox
            /// ForeColor for text.
            /// </summary>
            private Color _backColor = Color.Empty;
            private Color _foreColor = Color.Empty;
            private bool _visible = true;
            private bool _enabled = true;
            private ITab _owner;
            /// <summary>
            /// Set at each paint from the draw position; hit testing compares against it, so it
            /// describes the item as last drawn.
            /// </summary>
            private Rectangle _bounds;

            public Item()
            {
            }

            public Item(string text)
            {
                _text = text;
            }

            public virtual string Text
            {
                get { return _text; }
                // Setters of drawn properties call Invalidate, which passes the repaint up to the
                // toolbox; Tooltip does not, as it is only read on mouse move.
                set { _text = value; Invalidate(); }
            }

            public virtual Image Image
            {
                get { return _image; }
                set { _image = value; Invalidate(); }
            }

            public virtual string Tooltip
            {
                get { return _tooltip; }
                set { _tooltip = value; }
            }

            public Color BackColor
            {
                get { return _backColor; }
                set { _backColor = value; Invalidate(); }
            }

            public Color ForeColor
            {
                get { return _foreColor; }
                set { _foreColor = value; Invalidate(); }
            }

            public bool Visible
            {
                get { return _visible; }
                set { _visible = value; Invalidate(); }
            }

            public bool Enabled
            {
                get { return _enabled; }
                set { _enabled = value; Invalidate(); }
            }

            /// <summary>The tab or toolbox that holds the item.</summary>
            public ITab Owner
            {
                get { return _owner; }
                // Set by ItemCollection on add and cleared on removal; internal so that only the
                // collections change ownership.
                internal set { _owner = value; }
            }

            /// <summary>The tab that holds the item; null for an item of the toolbox itself.</summary>
            public Tab Category
            {
                get { return _owner as Tab; }
            }

            public bool Selected
            {
                // Only the toolbox keeps the selection, so an item with no toolbox above it is
                // never selected.
                get { Toolbox toolbox = Of(_owner); return toolbox != null && toolbox.LastSelectedTool == this; }
            }

            internal Rectangle Bounds
            {
                get { return _bounds; }
            }

            public void Select()
            {
                Toolbox toolbox = Of(_owner);
                // A disabled item, or one not under a toolbox, ignores Select, so clicking it
                // leaves the selection as it was.
                if (toolbox != null && _enabled)
                    toolbox.SetSelected(this);
            }

            public void EnsureVisible()
            {
                // Opens each enclosing tab from the innermost outward; scrolling is left
                // unchanged.
                for (Tab tab = Category; tab != null; tab = tab.Owner as Tab)
                    tab.Opened = true;
            }

            public virtual Item Clone()
            {
                // MemberwiseClone copies the fields as they are, so the clone shares the image and
                // names the same owner until a collection sets a new one.
                return (Item)MemberwiseClone();
            }

            /// <summary>Writes the item's class and state; derived items add what they hold.</summary>
            protected internal virtual XmlElement SerializeToXml(XmlDocument document)
            {
                XmlElement element = document.CreateElement(Serializer_Item);
                // The class is written as full type name plus assembly simple name, the form
                // Type.GetType reads in Deserialize to recreate a derived item.
                element.SetAttribute(Serializer_Class, GetType().FullName + ", " + GetType().Assembly.GetName().Name);
                // Text, image, tooltip and colors are not written here, so a derived item whose
                // values must survive Load has to add them in its override.
                element.SetAttribute(Serializer_Visible, _visible.ToString());
                element.SetAttribute(Serializer_Enabled, _enabled.ToString());
                return element;
            }

            protected internal virtual void DeserializeXml(XmlElement element)
            {
                bool value;
                // A missing or unparsable attribute leaves the field at its default of true.
                if (GetAttribute(element, Serializer_Visible, out value))
                    _visible = value;
                if (GetAttribute(element, Serializer_Enabled, out value))
                    _enabled = value;
            }

            internal void InternalPaint(PaintEventArgs e, ref Point p)
            {
                Toolbox toolbox = Of(_owner);
                // The item spans from the draw position to the toolbox's right edge, one
                // ItemHeight tall. The caller, not this method, advances p. The item must be under
                // a toolbox, whose sizes are read.
                _bounds = new Rectangle(p.X, p.Y, toolbox.ClientSize.Width - p.X, toolbox.ItemHeight);
                OnPaint(e);
            }

            protected virtual void OnPaint(PaintEventArgs e)
            {
                Toolbox toolbox = Of(_owner);
                // The selection color wins over the item's own BackColor; with neither, the
                // background stays as already painted.
                if (Selected)
                    using (Brush fill = new SolidBrush(toolbox.ItemSelectColor))
                        e.Graphics.FillRectangle(fill, _bounds);
                else if (!_backColor.IsEmpty)
                    using (Brush fill = new SolidBrush(_backColor))
                        e.Graphics.FillRectangle(fill, _bounds);

                Image image = Image;
                // The icon is drawn 16 by 16, 4 pixels in and centred vertically: with ItemHeight
                // 20 it starts 2 pixels below the top.
                if (image != null && toolbox.ShowIcons)
                    e.Graphics.DrawImage(image, _bounds.Left + 4, _bounds.Top + (_bounds.Height - 16) / 2, 16, 16);

                // Disabled items, and hidden ones drawn because ShowAll is set, use GrayText;
                // otherwise the item's ForeColor, or the toolbox's when that is empty.
                Color color = !_enabled || !_visible ? SystemColors.GrayText : _foreColor.IsEmpty ? toolbox.ForeColor : _foreColor;
                // Text begins 24 pixels in, past the icon column; its width is clamped at zero for
                // very narrow bounds.
                Rectangle text = new Rectangle(_bounds.Left + 24, _bounds.Top, Math.Max(0, _bounds.Width - 24), _bounds.Height);
                TextRenderer.DrawText(e.Graphics, Text, toolbox.Font, text, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }

            private void Invalidate()
            {
                // An item not yet in a collection has no owner and causes no repaint.
                if (_owner != null)
                    _owner.Invalidate();
            }
        }

        /// <summary>A tab of the toolbox: its tools, tabs nested in it and a pointer item.</summary>
        [TypeConverter(typeof(ToolboxTabConverter))]
        public class Tab : ITab, IToolboxObject
        {
            private string _text;
            private bool _opened;
            private bool _visible = true;
            private ITab _owner;
            private ItemCollection _items;
            private TabCollection _categories;
            /// <summary>
            /// The pointer is owned by the tab but kept out of Items, so it is neither counted,
            /// serialized nor removed with the tools.
            /// </summary>
            private Item _pointer;
            private Rectangle _bounds;
            /// <summary>
            /// Title bar height plus, while opened, all nested content; recomputed at each paint.
            /// </summary>
            private int _height;

            public Tab() : this(string.Empty)
            {
            }

            public Tab(string text)
            {
                _text = text;
                _items = new ItemCollection(this);
                _categories = new TabCollection(this);
                _pointer = new Item(Locale.GetTranslation(Resources.ToolboxPointerItem));
                _pointer.Image = Resources.Pointer;
                // Set directly, as the pointer never goes through an ItemCollection.
                _pointer.Owner = this;
            }

            public string Text
            {
                get { return _text; }
                set { _text = value; Invalidate(); }
            }

            [DefaultValue(false)]
            public bool Opened
            {
                get { return _opened; }
                // Opening or closing shifts everything below, so the whole toolbox repaints
                // through Invalidate.
                set { _opened = value; Invalidate(); }
            }

            public bool Visible
            {
                get { return _visible; }
                set { _visible = value; Invalidate(); }
            }

            public ITab Owner
            {
                get { return _owner; }
                internal set { _owner = value; }
            }

            /// <summary>The toolbox the tab is shown in.</summary>
            public Toolbox Toolbox
            {
                // Null while this tab, or a tab above it, is not in a toolbox.
                get { return Of(this); }
            }

            public ItemCollection Items
            {
                get { return _items; }
            }

            public TabCollection Categories
            {
                get { return _categories; }
            }

            /// <summary>The item that selects no tool.</summary>
            public Item PointerItem
            {
                get { return _pointer; }
            }

            public bool Selected
            {
                get { Toolbox toolbox = Toolbox; return toolbox != null && toolbox.LastSelectedTool == this; }
            }

            /// <summary>The tab's title bar as last drawn.</summary>
            public Rectangle VisibleRectangle
            {
                get { return _bounds; }
            }

            /// <summary>The height of the title bar and, when opened, of what it holds.</summary>
            public int Height
            {
                get { return _height; }
                set { _height = value; }
            }

            public int Width
            {
                // The title bar width from the last paint: the toolbox client width minus the
                // tab's left position.
                get { return _bounds.Width; }
            }

            public void Select()
            {
                // Unlike Item.Select there is no enabled check; any tab under a toolbox can be
                // selected.
                Toolbox toolbox = Toolbox;
                if (toolbox != null)
                    toolbox.SetSelected(this);
            }

            public void EnsureVisible()
            {
                // Starts from the owner, so the tab's own Opened state stays as it is.
                for (Tab tab = _owner as Tab; tab != null; tab = tab.Owner as Tab)
                    tab.Opened = true;
            }

            public void Invalidate()
            {
                if (_owner != null)
                    _owner.Invalidate();
            }

            protected GraphicsPath GetTabPath()
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(_bounds);
                return path;
            }

            internal void InternalPaint(PaintEventArgs e, ref Point p)
            {
                Toolbox toolbox = Toolbox;
                // Height starts as the title bar; OnPaint adds what it draws below, and p then
                // moves past all of it. Example: TabHeight 20, ItemHeight 20, opened with the
                // pointer and 3 visible items gives 20 + 80 = 100.
                _bounds = new Rectangle(p.X, p.Y, toolbox.ClientSize.Width - p.X, toolbox.TabHeight);
                _height = _bounds.Height;
                OnPaint(e);
                p.Offset(0, _height);
            }

            protected virtual void OnPaint(PaintEventArgs e)
            {
                Toolbox owner = Toolbox;
                Rectangle r = _bounds;
                using (Brush fill = new SolidBrush(Selected ? owner.TabSelectColor : SystemColors.ControlDark))
                    e.Graphics.FillRectangle(fill, r);
                // The border is one pixel smaller each way because DrawRectangle covers Width + 1
                // by Height + 1 pixels.
                if (Selected)
                    using (Pen border = new Pen(owner.TabSelectBorderColor))
                        e.Graphics.DrawRectangle(border, r.Left, r.Top, r.Width - 1, r.Height - 1);
                TextRenderer.DrawText(e.Graphics, (_opened ? "- " : "+ ") + _text, owner.Font, r, owner.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);

                // A closed tab draws only its title bar and adds nothing to _height.
                if (!_opened)
                    return;

                // Nested content starts under the title bar. With DrawTabLevel it is indented 7
                // pixels per level, since each nested tab starts from its parent's indented X.
                Point p = new Point(r.Left + (owner.DrawTabLevel ? 7 : 0), r.Bottom);
                if (owner.AllowNestedTabs)
                    foreach (Tab tab in _categories)
                        if (tab.Visible || owner.ShowAll)
                            tab.InternalPaint(e, ref p);

                // The pointer appears only when the tab holds at least one item, hidden ones
                // included, and takes one ItemHeight row.
                if (owner.ShowPointer && _items.Count > 0)
                {
                    _pointer.InternalPaint(e, ref p);
                    p.Offset(0, owner.ItemHeight);
                }

                foreach (Item item in _items)
                    if (item.Visible || owner.ShowAll)
                    {
                        item.InternalPaint(e, ref p);
                        p.Offset(0, owner.ItemHeight);
                    }
                // p is local, so its distance from the title bar's bottom is exactly the height
                // drawn inside; InternalPaint then advances the caller's position by the total.
                _height += p.Y - r.Bottom;
            }

            internal IToolboxObject HitTest(Point point)
            {
                // Tests the title bar first. Only when the tab is opened does it go on to nested
                // tabs depth first, then the pointer, then the items, all against bounds from the
                // last paint.
                if (_bounds.Contains(point))
                    return this;
                if (!_opened)
                    return null;
                foreach (Tab tab in _categories)
                {
                    IToolboxObject hit = tab.HitTest(point);
                    if (hit != null)
                        return hit;
                }
                if (_pointer.Bounds.Contains(point))
                    return _pointer;
                return Toolbox.HitTest(_items, point);
            }
        }

        /// <summary>Tools or tabs held by a tab or by the toolbox: each one added is owned by it, and each change redraws it.</summary>
        public abstract class OwnedCollection<T> : Collection<T>
        {
            private ITab _owner;

            protected OwnedCollection(ITab owner)
            {
                _owner = owner;
            }

            /// <summary>Makes <paramref name="owner"/> (null when it is removed) the owner of <paramref name="item"/>.</summary>
            protected abstract void SetOwner(T item, ITab owner);

            protected override void InsertItem(int index, T item)
            {
                // The owner is set before the element joins the list and the repaint comes last,
                // so the repaint sees the element in place with its owner.
                SetOwner(item, _owner);
                base.InsertItem(index, item);
                _owner.Invalidate();
            }

            protected override void SetItem(int index, T item)
            {
                SetOwner(item, _owner);
                base.SetItem(index, item);
                _owner.Invalidate();
            }

            protected override void RemoveItem(int index)
            {
                // The owner is cleared while this[index] still returns the element.
                SetOwner(this[index], null);
                base.RemoveItem(index);
                _owner.Invalidate();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                _owner.Invalidate();
            }
        }

        /// <summary>The tools of a tab or of the toolbox.</summary>
        public class ItemCollection : OwnedCollection<Item>
        {
            public ItemCollection(ITab owner) : base(owner)
            {
            }

            protected override void SetOwner(Item item, ITab owner)
            {
                item.Owner = owner;
            }
        }

        /// <summary>The tabs of the toolbox or of a tab, also found by their text.</summary>
        public class TabCollection : OwnedCollection<Tab>
        {
            public TabCollection(ITab owner) : base(owner)
            {
            }

            /// <summary>The tab of that text; null when there is none.</summary>
            public Tab this[string text]
            {
                get
                {
                    // Text is compared with ==, an ordinal case-sensitive match; with duplicate
                    // texts the first tab in order wins.
                    foreach (Tab tab in this)
                        if (tab.Text == text)
                            return tab;
                    return null;
                }
            }

            protected override void SetOwner(Tab tab, ITab owner)
            {
                tab.Owner = owner;
            }
        }

        #endregion

        #region Serializer names

        /// <summary>
        /// Names of the XML layout that Save writes and Load reads; Deserialize skips elements
        /// under other names, so renaming one makes older files load without that part.
        /// </summary>
        protected const string Serializer_Opened = "Opened";
        private const string Serializer_Toolbox = "Toolbox";
        private const string Serializer_Category = "Category";
        private const string Serializer_Item = "Item";
        private const string Serializer_Class = "class";
        private const string Serializer_Text = "Text";
        private const string Serializer_Visible = "Visible";
        private const string Serializer_Enabled = "Enabled";

        #endregion

        private ItemCollection _items;
        private TabCollection _categories;
        private IToolboxObject _lastSelectedTool;
        private Item _lastSelectedItem;
        /// <summary>
        /// Where the last button press happened; OnMouseMove measures drag distance from it.
        /// </summary>
        private Point _mouseDown;
        /// <summary>
        /// One ToolTip serves the whole control; its text is swapped to the hovered item's tooltip.
        /// </summary>
        private ToolTip _toolTip = new ToolTip();

        public Toolbox()
        {
            _items = new ItemCollection(this);
            _categories = new TabCollection(this);
            AllowNestedTabs = true;
            ShowPointer = true;
            ShowIcons = true;
            // Rows default to 20 pixels; painting and hit testing both use these heights.
            ItemHeight = 20;
            TabHeight = 20;
            TabSelectColor = SystemColors.GradientActiveCaption;
            TabSelectBorderColor = SystemColors.ActiveCaption;
            ItemSelectColor = SystemColors.GradientInactiveCaption;
            // AutoScroll lets OnPaint set the scroll range to the painted height; DoubleBuffered
            // avoids flicker as the whole tree is redrawn on each change.
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = SystemColors.Window;

            ContextMenuStrip menu = new ContextMenuStrip();
            // The entries call the virtual OnResetToolbox and OnSaveToolbox, so derived toolboxes
            // decide what reset and save do.
            menu.Items.Add(Locale.GetTranslation(Resources.ToolboxMenuResetToolbox), null, delegate { OnResetToolbox(); });
            menu.Items.Add(Locale.GetTranslation(Resources.ToolboxMenuSaveToolbox), null, delegate { OnSaveToolbox(); });
            ContextMenuStrip = menu;
        }

        #region Properties

        [SRCategory("SRToolboxCategory"), SRDescription("SRToolboxCategoriesDescr")]
        public TabCollection Categories
        {
            get { return _categories; }
        }

        [SRCategory("SRToolboxCategory"), SRDescription("SRToolboxItemsDescr")]
        public ItemCollection Items
        {
            get { return _items; }
        }

        [SRCategory("SRToolboxCategory"), SRDescription("SRToolboxAllowNestedTabsDescr")]
        public bool AllowNestedTabs { get; set; }

        [SRCategory("SRToolboxCategory"), SRDescription("SRToolboxShowAllDescr")]
        public bool ShowAll { get; set; }

        [SRCategory("SRToolboxCategory"), SRDescription("SRToolboxShowPointerDescr")]
        public bool ShowPointer { get; set; }

        [SRCategory("SRToolboxCategory"), SRDescription("SRToolboxShowIconsDescr")]
        public bool ShowIcons { get; set; }

        [SRCategory("SRToolboxAppearanceCategory"), SRDescription("SRToolboxDrawTabLevelDescr")]
        public bool DrawTabLevel { get; set; }

        [SRCategory("SRToolboxAppearanceCategory"), SRDescription("SRToolboxItemHeightDescr")]
        public int ItemHeight { get; set; }

        [SRCategory("SRToolboxAppearanceCategory"), SRDescription("SRToolboxTabHeightDescr")]
        public int TabHeight { get; set; }

        [SRCategory("SRToolboxAppearanceCategory"), SRDescription("SRToolboxTabSelectColorDescr")]
        public Color TabSelectColor { get; set; }

        [SRCategory("SRToolboxAppearanceCategory"), SRDescription("SRToolboxTabSelectBorderColorDescr")]
        public Color TabSelectBorderColor { get; set; }

        [SRCategory("SRToolboxAppearanceCategory"), SRDescription("SRToolboxItemSelectColorDescr")]
        public Color ItemSelectColor { get; set; }

        /// <summary>The tab or item selected last.</summary>
        [Browsable(false)]
        public IToolboxObject LastSelectedTool
        {
            get { return _lastSelectedTool; }
        }

        /// <summary>The item selected last, even when a tab was selected since.</summary>
        [Browsable(false)]
        public Item LastSelectedItem
        {
            get { return _lastSelectedItem; }
        }

        /// <summary>The selected item; null while a tab is selected.</summary>
        [Browsable(false)]
        public Item SelectedItem
        {
            get { return _lastSelectedTool as Item; }
        }

        ITab ITab.Owner
        {
            // As root of the owner chain the toolbox has no owner, which ends the walk in Of.
            get { return null; }
        }

        Rectangle ITab.VisibleRectangle
        {
            get { return ClientRectangle; }
        }

        #endregion

        #region Selection and painting

        internal void SetSelected(IToolboxObject tool)
        {
            // Each selection repaints the toolbox so the previous tab or item loses its highlight.
            _lastSelectedTool = tool;
            if (tool is Item)
                _lastSelectedItem = (Item)tool;
            Invalidate();
        }

        internal static Toolbox Of(ITab owner)
        {
            // Of a toolbox is the toolbox itself; a chain with no toolbox gives null.
            while (owner != null && !(owner is Toolbox))
                owner = owner.Owner;
            return (Toolbox)owner;
        }

        internal static IToolboxObject HitTest(ItemCollection items, Point point)
        {
            // The first item in collection order whose last-painted bounds hold the point wins.
            foreach (Item item in items)
                if (item.Bounds.Contains(point))
                    return item;
            return null;
        }

        /// <summary>The visible tab or tool at the point of the client area; null where there is none.</summary>
        public IToolboxObject HitTest(Point point)
        {
            // Top-level tabs are searched before top-level items, the order OnPaint draws them in.
            foreach (Tab tab in _categories)
                if (tab.Visible || ShowAll)
                {
                    IToolboxObject hit = tab.HitTest(point);
                    if (hit != null)
                        return hit;
                }
            return HitTest(_items, point);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawing starts at AutoScrollPosition, negative once scrolled down, so content moves
            // up by the scrolled amount.
            Point p = AutoScrollPosition;
            foreach (Tab tab in _categories)
                if (tab.Visible || ShowAll)
                    tab.InternalPaint(e, ref p);
            foreach (Item item in _items)
                if (item.Visible || ShowAll)
                {
                    item.InternalPaint(e, ref p);
                    p.Offset(0, ItemHeight);
                }
            // The painted height, measured from the unscrolled top, becomes the scroll range. For
            // example, two closed tabs and three items at 20 pixels each give 100. Width 0 asks
            // for no horizontal scrolling, and the range is set only when it changes.
            Size size = new Size(0, p.Y - AutoScrollPosition.Y);
            if (AutoScrollMinSize != size)
                AutoScrollMinSize = size;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Kept for the drag threshold in OnMouseMove.
            _mouseDown = e.Location;
            IToolboxObject hit = HitTest(e.Location);
            Tab tab = hit as Tab;
            // Only the left button toggles a tab; any button selects what was hit, so a right
            // click for the menu also moves the selection.
            if (tab != null && e.Button == MouseButtons.Left)
                tab.Opened = !tab.Opened;
            if (hit != null)
                hit.Select();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Item item = HitTest(e.Location) as Item;
            // The tooltip is replaced only when the text differs, so moving within one item does
            // not reset it.
            string tooltip = item == null ? null : item.Tooltip;
            if (_toolTip.GetToolTip(this) != tooltip)
                _toolTip.SetToolTip(this, tooltip);

            Size drag = SystemInformation.DragSize;
            // A drag needs the left button held over the selected item and movement beyond the
            // system drag size on either axis. With DragSize 4 by 4, moving 5 pixels right starts
            // it. The data carries the item object.
            if (e.Button == MouseButtons.Left && item != null && item == SelectedItem &&
                (Math.Abs(e.X - _mouseDown.X) > drag.Width || Math.Abs(e.Y - _mouseDown.Y) > drag.Height))
                DoDragDrop(new DataObject(item), DragDropEffects.Copy);
        }

        #endregion

        #region Drag and drop, reset and save

        /// <summary>The tool that the dragged data carries; null when it carries none.</summary>
        protected virtual IToolboxObject GetDragDropTool(IDataObject dragged)
        {
            return dragged.GetData(typeof(Item)) as IToolboxObject;
        }

        /// <summary>Runs when the toolbox menu resets the toolbox.</summary>
        protected virtual void OnResetToolbox()
        {
            // The base reset only drops the selection and repaints; tabs and items stay.
            _lastSelectedTool = null;
            _lastSelectedItem = null;
            Invalidate();
        }

        /// <summary>Runs when the toolbox menu saves the toolbox.</summary>
        protected virtual void OnSaveToolbox()
        {
        }

        /// <summary>
        /// Load creates every tab through this factory, so a derived toolbox can return its own Tab
        /// type.
        /// </summary>
        protected internal virtual Tab CreateNewTab(string text)
        {
            return new Tab(text);
        }

        /// <summary>
        /// Called by Save for each tab after Text and Visible are written; the base adds nothing,
        /// so Opened is not saved by default.
        /// </summary>
        protected virtual void SerializeCategoryProperties(XmlElement category, Tab tab)
        {
        }

        /// <summary>
        /// Called by Load after Visible is read and before the tab is added, so the tab has no
        /// owner or toolbox during the call.
        /// </summary>
        protected virtual void DeserializeCategoryProperties(XmlElement category, Tab tab)
        {
        }

        /// <summary>Reads a flag of the element; false when it is missing or no flag.</summary>
        protected static bool GetAttribute(XmlElement element, string name, out bool value)
        {
            // bool.TryParse accepts True and False in any case, the form bool.ToString writes.
            return bool.TryParse(element.GetAttribute(name), out value);
        }

        /// <summary>Writes the tabs and tools to the XML file of the path (its folder is made when missing).</summary>
        public void Save(string path)
        {
            // The layout is a Toolbox root holding Category elements. Each carries Text and
            // Visible plus its own nested Category and Item elements. The items of a level follow
            // its tabs.
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement(Serializer_Toolbox);
            document.AppendChild(root);
            Serialize(root, _categories, _items);
            string folder = Path.GetDirectoryName(path);
            // A bare file name has no folder part, so nothing is created and the file goes to the
            // current directory.
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            document.Save(path);
        }

        /// <summary>Replaces the tabs and tools by those of the XML file that Save wrote.</summary>
        public void Load(string path)
        {
            XmlDocument document = new XmlDocument();
            // The file is parsed before anything is cleared, so a file that fails to load leaves
            // the current tabs and tools in place.
            document.Load(path);
            _categories.Clear();
            _items.Clear();
            // The selection is dropped because the selected objects are no longer in the toolbox.
            _lastSelectedTool = null;
            _lastSelectedItem = null;
            Deserialize(document.DocumentElement, _categories, _items);
        }

        private void Serialize(XmlElement parent, TabCollection tabs, ItemCollection items)
        {
            foreach (Tab tab in tabs)
            {
                XmlElement category = parent.OwnerDocument.CreateElement(Serializer_Category);
                category.SetAttribute(Serializer_Text, tab.Text);
                category.SetAttribute(Serializer_Visible, tab.Visible.ToString());
                SerializeCategoryProperties(category, tab);
                // Recursion writes nested tabs and items inside the tab's element, to any depth.
                Serialize(category, tab.Categories, tab.Items);
                parent.AppendChild(category);
            }
            foreach (Item item in items)
                parent.AppendChild(item.SerializeToXml(parent.OwnerDocument));
        }

        private void Deserialize(XmlElement parent, TabCollection tabs, ItemCollection items)
        {
            foreach (XmlElement element in parent.ChildNodes)
            {
                if (element.Name == Serializer_Category)
                {
                    Tab tab = CreateNewTab(element.GetAttribute(Serializer_Text));
                    bool visible;
                    if (GetAttribute(element, Serializer_Visible, out visible))
                        tab.Visible = visible;
                    DeserializeCategoryProperties(element, tab);
                    // The tab is added before its children are read, so nested tabs and items join
                    // an owner chain that already reaches the toolbox.
                    tabs.Add(tab);
                    Deserialize(element, tab.Categories, tab.Items);
                }
                else if (element.Name == Serializer_Item)
                {
                    // Type.GetType is told to throw, so an item class that cannot be found stops
                    // Load with the collections partly rebuilt. The class needs a public
                    // parameterless constructor for Activator.CreateInstance.
                    Type type = Type.GetType(element.GetAttribute(Serializer_Class), true);
                    Item item = (Item)Activator.CreateInstance(type);
                    item.DeserializeXml(element);
                    items.Add(item);
                }
            }
        }

        #endregion
    }
}
