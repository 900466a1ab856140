/*
 * Stand-in for the command objects of the ribbon library, written from the calls TXManaged makes. Each
 * object is created with the ribbon and its command id and registers itself there; the ribbon draws it
 * as a Windows Forms item (see Ribbon.cs) and raises ExecuteEvent on it with the same command id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using RibbonLib.Controls.Events;
using RibbonLib.Interop;

namespace RibbonLib.Controls.Events
{
    public class PropertyKeyRef
    {
        public PropertyKeyRef(PropertyKey key) { PropertyKey = key; }
        public PropertyKey PropertyKey { get; private set; }
    }

    public class PropVariantRef
    {
        public PropVariantRef(PropVariant value) { PropVariant = value; }
        public PropVariant PropVariant { get; private set; }
    }

    public class ExecuteEventArgs : EventArgs
    {
        public ExecuteEventArgs(PropertyKeyRef key, PropVariantRef currentValue, IUISimplePropertySet commandExecutionProperties)
        {
            Key = key;
            CurrentValue = currentValue;
            CommandExecutionProperties = commandExecutionProperties;
        }

        /// <summary>null when the command itself was executed, else the property that changed.</summary>
        public PropertyKeyRef Key { get; private set; }
        public PropVariantRef CurrentValue { get; private set; }
        public IUISimplePropertySet CommandExecutionProperties { get; private set; }
    }
}

namespace RibbonLib.Controls
{
    /// <summary>Base of all command objects.</summary>
    public abstract class BaseRibbonControl
    {
        private string _label = string.Empty;
        private bool _enabled = true;
        internal event EventHandler Changed;

        protected BaseRibbonControl(Ribbon ribbon, uint commandId)
        {
            CommandID = commandId;
            ribbon.Register(this);
        }

        public uint CommandID { get; private set; }
        public string Label { get { return _label; } set { _label = value ?? string.Empty; OnChanged(); } }
        public string LabelDescription { get; set; }
        public string TooltipTitle { get; set; }
        public string TooltipDescription { get; set; }
        public string Keytip { get; set; }
        public IUIImage LargeImage { get; set; }
        public IUIImage SmallImage { get; set; }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }

        public event EventHandler<ExecuteEventArgs> ExecuteEvent;

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raises ExecuteEvent as the ribbon does when the user uses the command.</summary>
        internal void Execute(PropertyKey? key, object value, IUISimplePropertySet properties)
        {
            if (!_enabled)
                return;
            ExecuteEvent?.Invoke(this, new ExecuteEventArgs(key.HasValue ? new PropertyKeyRef(key.Value) : null,
                new PropVariantRef(new PropVariant(value)), properties));
        }
    }

    public class RibbonTab : BaseRibbonControl { public RibbonTab(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { } }

    public class RibbonGroup : BaseRibbonControl { public RibbonGroup(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { } }

    public class RibbonButton : BaseRibbonControl { public RibbonButton(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { } }

    public class RibbonHelpButton : BaseRibbonControl { public RibbonHelpButton(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { } }

    public class RibbonDropDownButton : BaseRibbonControl { public RibbonDropDownButton(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { } }

    /// <summary>A contextual tab group: its tabs show only while the context is available.</summary>
    public class RibbonTabGroup : BaseRibbonControl
    {
        private ContextAvailability _contextAvailable;
        public RibbonTabGroup(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { }
        public ContextAvailability ContextAvailable
        {
            get { return _contextAvailable; }
            set { if (_contextAvailable != value) { _contextAvailable = value; OnChanged(); } }
        }
    }

    public class RibbonToggleButton : BaseRibbonControl
    {
        private bool _value;
        public RibbonToggleButton(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { }
        public bool BooleanValue { get { return _value; } set { _value = value; OnChanged(); } }
    }

    public class RibbonCheckBox : RibbonToggleButton
    {
        public RibbonCheckBox(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { }
    }

    /// <summary>Items or categories of a gallery, filled by the application.</summary>
    internal class UICollection : IUICollection
    {
        private readonly List<object> _items = new List<object>();
        public void Add(object item) { _items.Add(item); }
        public void Clear() { _items.Clear(); }
        public void GetCount(out uint count) { count = (uint)_items.Count; }
        public object GetItem(uint index) { return _items[(int)index]; }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>A drop-down gallery; ItemsSourceReady and CategoriesReady are raised when it first opens.</summary>
    public class RibbonDropDownGallery : BaseRibbonControl
    {
        private readonly UICollection _items = new UICollection();
        private readonly UICollection _categories = new UICollection();
        private bool _ready;
        private uint _selectedItem = uint.MaxValue;

        public RibbonDropDownGallery(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { }

        public IUICollection ItemsSource { get { return _items; } }
        public IUICollection Categories { get { return _categories; } }
        public uint SelectedItem { get { return _selectedItem; } set { _selectedItem = value; OnChanged(); } }
        public event EventHandler<EventArgs> ItemsSourceReady;
        public event EventHandler<EventArgs> CategoriesReady;

        internal void EnsureReady()
        {
            if (_ready)
                return;
            _ready = true;
            CategoriesReady?.Invoke(this, EventArgs.Empty);
            ItemsSourceReady?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Choosing an item of the gallery selects it and executes the gallery.</summary>
        internal void Choose(uint index)
        {
            SelectedItem = index;
            Execute(RibbonProperties.SelectedItem, index, null);
        }
    }

    /// <summary>A split button with a gallery: the button executes with no key, an item with SelectedItem.</summary>
    public class RibbonSplitButtonGallery : RibbonDropDownGallery
    {
        private bool _value;
        public RibbonSplitButtonGallery(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { }
        public bool BooleanValue { get { return _value; } set { _value = value; OnChanged(); } }
    }

    /// <summary>The list of recently used files in the application menu.</summary>
    public class RibbonRecentItems : BaseRibbonControl
    {
        private IList<RecentItemsPropertySet> _items = new List<RecentItemsPropertySet>();
        public RibbonRecentItems(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { }
        public IList<RecentItemsPropertySet> RecentItems { get { return _items; } set { _items = value ?? new List<RecentItemsPropertySet>(); OnChanged(); } }
    }

    /// <summary>The font group: family, size, styles and colours; a change executes the command.</summary>
    public class RibbonFontControl : BaseRibbonControl
    {
        private string _family = string.Empty;
        private decimal _size;
        private FontProperties _bold, _italic, _strikethrough;
        private FontUnderline _underline;
        private FontVerticalPosition _verticalPositioning;
        private Color _backgroundColor, _foregroundColor;

        public RibbonFontControl(Ribbon ribbon, uint commandId) : base(ribbon, commandId) { }

        public string Family { get { return _family; } set { _family = value ?? string.Empty; OnChanged(); } }
        public decimal Size { get { return _size; } set { _size = value; OnChanged(); } }
        public FontProperties Bold { get { return _bold; } set { _bold = value; OnChanged(); } }
        public FontProperties Italic { get { return _italic; } set { _italic = value; OnChanged(); } }
        public FontUnderline Underline { get { return _underline; } set { _underline = value; OnChanged(); } }
        public FontProperties Strikethrough { get { return _strikethrough; } set { _strikethrough = value; OnChanged(); } }
        public FontVerticalPosition VerticalPositioning { get { return _verticalPositioning; } set { _verticalPositioning = value; OnChanged(); } }
        public Color BackgroundColor { get { return _backgroundColor; } set { _backgroundColor = value; OnChanged(); } }
        public Color ForegroundColor { get { return _foregroundColor; } set { _foregroundColor = value; OnChanged(); } }

        /// <summary>
        /// Neither event is ever raised in this stub, so handlers on them never run; the Windows
        /// ribbon raises them while the pointer rests on an entry of the font control's lists and
        /// when it leaves without choosing one.
        /// </summary>
        public event EventHandler<ExecuteEventArgs> PreviewEvent;
        public event EventHandler<ExecuteEventArgs> CancelPreviewEvent;

        /// <summary>The user changed a value: execute with the changed family and size as properties.</summary>
        internal void ExecuteChange(bool familyChanged, bool sizeChanged)
        {
            // Only family and size ever go into the changed set, so a style or colour button
            // executes with an empty set; the Windows ribbon lists whichever font properties the
            // user changed under FontProperties_ChangedProperties.
            var changed = new PropertySet();
            if (familyChanged) changed.SetValue(RibbonProperties.FontProperties_Family, _family);
            if (sizeChanged) changed.SetValue(RibbonProperties.FontProperties_Size, _size);
            var props = new PropertySet();
            props.SetValue(RibbonProperties.FontProperties_ChangedProperties, changed);
            Execute(RibbonProperties.FontProperties, changed, props);
        }
    }

    public class GalleryItemPropertySet
    {
        public string Label { get; set; }
        public IUIImage ItemImage { get; set; }
        public int CategoryID { get; set; }
    }

    public class GalleryCommandPropertySet
    {
        public uint CommandID { get; set; }
        public CommandType CommandType { get; set; }
        public uint CategoryID { get; set; }
    }

    public class RecentItemsPropertySet : IUISimplePropertySet
    {
        public string Label { get; set; }
        public string LabelDescription { get; set; }
        public bool Pinned { get; set; }

        /// <summary>
        /// Only Label and Pinned are answered here, so LabelDescription is never returned even
        /// though the item holds one; the Windows ribbon also asks an item for its label
        /// description through this call.
        /// </summary>
        public HRESULT GetValue(ref PropertyKey key, out PropVariant value)
        {
            if (key == RibbonProperties.Label) { value = new PropVariant(Label); return HRESULT.S_OK; }
            if (key == RibbonProperties.Pinned) { value = new PropVariant(Pinned); return HRESULT.S_OK; }
            value = new PropVariant(null);
            return HRESULT.S_FALSE;
        }
    }

    /// <summary>Reads family and size from the property store of the font control.</summary>
    public class FontPropertyStore
    {
        /// <summary>
        /// Only Family and Size can be read from this stub; the library's FontPropertyStore also
        /// reads the styles, colours and vertical position from the same store.
        /// </summary>
        private readonly IPropertyStore _store;
        public FontPropertyStore(IPropertyStore store) { _store = store; }

        public string Family
        {
            get { PropVariant v; _store.GetValue(ref RibbonProperties.FontProperties_Family, out v); return v.Value as string; }
        }

        public decimal Size
        {
            get { PropVariant v; _store.GetValue(ref RibbonProperties.FontProperties_Size, out v); return v.Value == null ? 0M : Convert.ToDecimal(v.Value); }
        }
    }
}
