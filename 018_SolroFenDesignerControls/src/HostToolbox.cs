/*
 * Fills a form designer's toolbox with the control types of the current design mode and makes it
 * available to the Windows Forms design surface as an IToolboxService. Each toolbox entry is a
 * HostItem that wraps a System.Drawing.Design ToolboxItem. When the entry has no text, image or
 * tooltip of its own, it falls back to that item's name, bitmap and description. TBService answers
 * the designer's queries by wrapping one tab or the whole toolbox in a ToolboxItemList adapter,
 * and it passes selection, category and cursor requests back to HostToolbox. Reset rebuilds the
 * items from Mode, and save writes the layout to a template path derived from Mode.
 */
using System;
using System.Collections;                                               // Add for ToolbarItem comparator
using System.Collections.Generic;                                       // Add for new dictionary
using System.ComponentModel;                                            // Add for HostToobox Converter
using System.ComponentModel.Design;                                     // Add for IDesignerHost
using System.Drawing;
using System.Drawing.Design;                                            // Add for ToolboxItem
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;                                                       // Add for XML serialization
using System.Xml.Serialization;                                         // Add for XmlIgnore

using SolroFen.Designer.Library.Controls;
using SolroFen.Designer.Controls.ComponentModel;
using SolroFen.Model;                                                      // Add for FileSystem
using SolroFen.Designer.Controls.Properties;                               // Add for Properties.Resource

namespace SolroFen.Designer.Controls
{
  /// <summary>
  /// Derived ToolBox control for host purpose. In addition to the standard TBox this control
  /// has the possibility to reset the controls and save them to a default XML file. The file
  /// format is the same as in the special editor and can loaded by other applications.
  /// </summary>
  [TypeConverter(typeof(HostToolboxConverter))]
  public class HostToolbox : Toolbox
  {
    #region Nested classes
    /// <summary>Toolbox item encapsulating a <see cref="ToolboxItem"/></summary>
    [Serializable]
    public class HostItem : Toolbox.Item
    {
      /// <summary>Initializes a new toolbox item</summary>
      public HostItem()
      {
      }
      /// <summary>Initializes a new toolbox item</summary>
      public HostItem(ToolboxItem item)
        : base(item == null ? string.Empty : item.DisplayName)
      {
        // A null item gives an empty base text. The item is kept because the Text, Image and
        // Tooltip getters read it whenever no own value has been set.
        _item = item;
      }
      /// <summary>Initializes a new toolbox item with project depended property</summary>
      public HostItem(ToolboxItem item, bool projectSpecific)
        : this(item)
      {
        // The flag can only be set here, because ProjectSpecific has no setter; Clone carries it
        // over by calling this constructor.
        _projectSpecific = projectSpecific;
      }
      /// <summary>Gets or sets the text</summary>
      [XmlIgnore]
      public override string Text
      {
        get
        {
          // A null or empty own text counts as no override, so the wrapped item's display name is
          // shown. Setting Text to an empty string therefore brings back the default name.
          if (string.IsNullOrEmpty(base.Text))
            return _item.DisplayName;

          return base.Text;
        }
        [System.Diagnostics.DebuggerStepThrough]
        set { base.Text = value; }
      }
      /// <summary>Gets or sets the image</summary>
      [XmlIgnore]
      public override Image Image
      {
        get
        {
          // Without an own image the getter returns the wrapped item's Bitmap object itself, which
          // lets SerializeToXml recognise the default by reference.
          if (base.Image == null)
            return _item.Bitmap;

          return base.Image;
        }
        [System.Diagnostics.DebuggerStepThrough]
        set { base.Image = value; }
      }
      /// <summary>Gets or sets the tooltip</summary>
      [XmlIgnore]
      public override string Tooltip
      {
        get
        {
          // A tooltip is composed when none was set or when it only repeats the text. It holds the
          // display name on the first line, then the wrapped item's version and company, then a
          // blank line and its description. For example, after Tooltip is set equal to Text, this
          // getter still returns the composed string.
          if (string.IsNullOrEmpty(base.Tooltip) || base.Tooltip == base.Text)
            return _item.DisplayName + "\n" + "Version " + _item.Version + " von " +
              _item.Company + "\n\n" + _item.Description;

          return base.Tooltip;
        }
        [System.Diagnostics.DebuggerStepThrough]
        set { base.Tooltip = value; }
      }
      /// <summary>Gets or sets the toolbox item</summary>
      [Browsable(false)]
      public ToolboxItem ToolboxItem
      {
        get { return _item; }                                           // Get toolbox item
        private set
        {                                                               // Set toolbox item
          // Setting the item also resets Text to the item's display name, so any earlier text
          // override is lost. DeserializeXml depends on this order and applies the Text attribute
          // only afterwards.
          _item = value;
          Text = value.DisplayName;
        }
      }
      /// <summary>Gets whether the item is project specific</summary>
      public bool ProjectSpecific
      {
        get { return _projectSpecific; }
      }
      /// <summary>Clones the common properties</summary>
      public override Toolbox.Item Clone()
      {
        // The copy reads the base values rather than the getters. Empty text, a null image and an
        // empty tooltip therefore stay empty in the clone and keep falling back to the shared
        // wrapped item, instead of being frozen to the current defaults.
        HostItem hostItem = new HostItem(_item, _projectSpecific);      // Create new item
        hostItem.BackColor = this.BackColor;                            // Copy BackColor
        hostItem.ForeColor = this.ForeColor;                            // Copy ForeColor
        hostItem.Text = base.Text;                                      // Copy Text
        hostItem.Image = base.Image;                                    // Copy Image
        hostItem.Tooltip = base.Tooltip;                                // Copy tooltip

        return hostItem;
      }
      ///<summary>
      /// Serializes the toolbox item to an <see cref="XmlElement"/>.
      ///</summary>
      ///<param name="document">The xml document to create the new element.</param>
      ///<returns>The serialized toolbox item.</returns>
      protected internal override XmlElement SerializeToXml(XmlDocument document)
      {
        // The base element receives the common attributes first. The type attribute then holds the
        // type name and assembly name separated by a comma, which is the assembly-qualified form
        // that Type.GetType resolves in DeserializeXml.
        XmlElement element = base.SerializeToXml(document);             // Serialize common
        element.SetAttribute(Serializer_TypeName, string.Format("{0}, {1}",
          ToolboxItem.TypeName, ToolboxItem.AssemblyName));

        // Text, tooltip and image are written only when they differ from what the wrapped item
        // supplies. Unchanged entries therefore stay small, and on load they again take their
        // values from the rebuilt ToolboxItem.
        if (Text != ToolboxItem.DisplayName)                            // Text not immutable
          element.SetAttribute("Text", Text);

        if (!string.IsNullOrEmpty(base.Tooltip) && base.Tooltip != base.Text) // Not standard tooltip
          element.SetAttribute("Tooltip", Tooltip);

        // This is a reference comparison. With no own image the getter returns the item's Bitmap
        // object, so nothing is written. Any image that was assigned is stored, even if it shows
        // the same picture.
        if (Image != ToolboxItem.Bitmap)                                // Not standard image
        {
          using (MemoryStream memory = new MemoryStream())              // Memory stream for BMP
          {
            // The picture is saved as BMP bytes and encoded as Base64, so it fits into a single
            // XML attribute.
            Image.Save(memory, System.Drawing.Imaging.ImageFormat.Bmp); // Save as BMP to memory
            memory.Flush();                                             // Flush to memory

            element.SetAttribute("Image", Convert.ToBase64String(memory.ToArray()));
          }                                                             // Dispose memory streem
        }

        return element;
      }
      /// <summary>Deserializes the toolbox item from the <see cref="XmlElement"/>.</summary>
      /// <param name="element">The toolbox item xml element to serialize.</param>
      protected internal override void DeserializeXml(XmlElement element)
      {
        // An element without the type attribute is rejected with ArgumentException, and the
        // exception reaches the caller of DeserializeXml.
        XmlAttribute attribute = element.Attributes[Serializer_TypeName];// Get type name attribute
        if (attribute == null)
          throw new ArgumentException();                                // Format violation

        // Type.GetType returns null when the assembly-qualified name cannot be resolved in the
        // running process, and the check below turns that into TypeLoadException.
        Type type = Type.GetType(attribute.Value);                      // Get type from type string
        if (type == null)
          throw new TypeLoadException();                                // Type not found

        // The ToolboxItem is rebuilt from the type, so its display name, bitmap and description
        // come from the type and not from the file. The setter also resets Text, which is why the
        // optional overrides are applied after this line.
        ToolboxItem = new ToolboxItem(type);                            // Create toolbox item

        attribute = element.Attributes["Text"];                         // Get Text attribute
        if (attribute != null)
          this.Text = attribute.Value;

        attribute = element.Attributes["Tooltip"];                      // Get tooltip attribute
        if (attribute != null)
          this.Tooltip = attribute.Value;

        attribute = element.Attributes["Image"];                        // Get image attribute
        if (attribute != null)
        {
          // Image data that is not valid Base64 or not a readable image is ignored, and the entry
          // keeps showing its wrapped item's bitmap. The memory stream stays open, because
          // Image.FromStream needs its stream to remain open for the lifetime of the image.
          try
          {
            MemoryStream buffer = new MemoryStream(Convert.FromBase64String(attribute.Value));
            this.Image = Image.FromStream(buffer);
          }
          catch
          { // Ignore invalid image data
          }
        }

        base.DeserializeXml(element);                                   // Deserialize common
      }

      private ToolboxItem _item;                                        // Encapsulated toolbox item
      private bool _projectSpecific;                                    // Project specific flag
    }
    /// <summary>Container of <see cref="ToolboxItem"/> items contained by the toolbox.</summary>
    private class ToolboxItemList : IList
    {
      /// <summary>
      /// Presents one tab, or the whole toolbox when no tab is given, as the IList of
      /// ToolboxItemContainer objects that TBService hands to the ToolboxService base class. It
      /// holds no items of its own: every call reads or changes the live tabs, so results always
      /// match the current toolbox.
      /// </summary>
      public ToolboxItemList(Toolbox.Tab tab)
      {
        _tab = tab;                                                     // Initialize tab
        _toolbox = _tab.Toolbox as HostToolbox;
      }
      public ToolboxItemList(HostToolbox toolbox)
      {
        _toolbox = toolbox;                                             // Initialize toolbox
      }
      public int Add(object value)
      {
        // The value must be a ToolboxItemContainer, and any other type fails this cast with
        // InvalidCastException; null is skipped. The container's ToolboxItem is wrapped in a new
        // HostItem, so the new entry shows the item's own name, bitmap and composed tooltip.
        ToolboxItemContainer container = (ToolboxItemContainer)value;
        if (container != null)
        {
          HostItem newItem = new HostItem(container.GetToolboxItem(null));

          if (_tab != null)
            _tab.Items.Add(newItem);
          else
          {
            // A toolbox-wide list appends to the last category, and creates a tab with the
            // localized default name first when there are none. Example: with tabs A and B, a new
            // item goes to the end of B.
            if (_toolbox.Categories.Count == 0) // There must be at least one category!
              _toolbox.Categories.Add(_toolbox.CreateNewTab(Locale.GetTranslation(Resources.ToolboxTabDefaultName)));

            _toolbox.Categories[_toolbox.Categories.Count - 1].Items.Add(newItem);
          }
        }

        return -1;
      }

      public void Clear()
      {
      }

      public bool Contains(object value)
      {
        return false;
      }

      public int IndexOf(object value)
      {
        return -1;
      }

      public void Insert(int index, object value)
      {
      }

      public bool IsFixedSize
      {
        get { return false; }
      }

      public void Remove(object value)
      {
        // Removal is delegated to HostToolbox.RemoveToolboxItem. A tab list passes its tab text,
        // so only visible items of that tab are removed. A toolbox-wide list passes null, so
        // matching visible items in all visible tabs are removed.
        ToolboxItemContainer container = (ToolboxItemContainer)value;
        if (container != null)
        {
          ToolboxItem toolboxItem = container.GetToolboxItem(null);
          _toolbox.RemoveToolboxItem(toolboxItem, (_tab != null) ? _tab.Text : null);
        }
      }

      public void RemoveAt(int index)
      {
      }

      object IList.this[int index]
      {
        get { return null; }
        set { }
      }

      public bool IsReadOnly
      {
        get { return false; }
      }

      public void CopyTo(Array array, int index)
      {
      }

      public int Count
      {
        get
        {
          // A tab list reports its tab's item count, and the toolbox-wide list adds up the counts
          // of every tab, visible or hidden. Example: tabs holding 3 and 5 items give 8.
          if (_tab != null)                                             // Is tab-specific list
            return _tab.Items.Count;                                    // Get tab item count

          int count = 0;                                                // Total count
          foreach (Tab tab in _toolbox.Categories)                      // Loop over all tabs
            count += tab.Items.Count;                                   // Accumulate items

          return count;                                                 // Return total count
        }
      }

      public bool IsSynchronized
      {
        get { return false; }
      }

      public object SyncRoot
      {
        get { return this; }
      }

      public IEnumerator GetEnumerator()
      {
        // Enumeration is lazy and yields a new ToolboxItemContainer for each HostItem, so two
        // passes return different container objects around the same ToolboxItem. Entries of other
        // item types yield nothing. The toolbox-wide pass also walks hidden tabs, unlike
        // CategoryNames.
        if (_tab != null)                                               // Is tab-specific list
        {
          foreach (Toolbox.Item item in _tab.Items)                     // Loop over all tab items
          {
            HostItem hostItem = item as HostItem;                       // Cast tab item
            if (hostItem != null)
              yield return new ToolboxItemContainer(hostItem.ToolboxItem);
          }
        }
        else                                                            // Is toolbox-specific list
        {
          foreach (Tab tab in _toolbox.Categories)                      // Loop over all tabs
            foreach (Toolbox.Item item in tab.Items)
            {
              HostItem hostItem = item as HostItem;                     // Cast tab item
              if (hostItem != null)
                yield return new ToolboxItemContainer(hostItem.ToolboxItem);
            }
        }
      }

      private Tab _tab;                                                 // Parent tab
      private HostToolbox _toolbox;                                     // Parent toolbox
    }
    /// <summary>Toolbox service implementation.</summary>
    public class TBService : ToolboxService
    {
      /// <summary>
      /// Keeps a reference to the toolbox it serves. Every override below reads or changes that
      /// toolbox's current tabs and selection, so the service keeps no tool state of its own.
      /// </summary>
      public TBService(HostToolbox toolbox)
      {
        _toolbox = toolbox;                                             // Initialize toolbox
      }
      protected override CategoryNameCollection CategoryNames
      {
        get
        {
          // Only visible tabs are reported as categories, in the order of the toolbox's tabs.
          List<string> names = new List<string>();                      // Name container
          foreach (Tab tab in _toolbox.Categories)                      // Loop over all tabs
            if (tab.Visible)
              names.Add(tab.Text);

          return new CategoryNameCollection(names.ToArray());           // To CategoryNameCollection
        }
      }

      protected override IList GetItemContainers(string categoryName)
      {
        // Categories are looked up by tab text, and a name that finds no tab raises
        // ArgumentException.
        Toolbox.Tab tab = _toolbox.Categories[categoryName];            // Query for tab
        if (tab == null)                                                // Not existing tab
          throw new ArgumentException("categoryName");                  // Argument error

        return new ToolboxItemList(tab);                                // Encapsulate tab
      }

      protected override IList GetItemContainers()
      {
        return new ToolboxItemList(_toolbox);                           // Encapsulate toolbox
      }

      protected override void Refresh()
      {
        _toolbox.Refresh();                                             // Refresh the toolbox
      }

      protected override string SelectedCategory
      {
        get { return _toolbox.SelectedCategory; }                       // Forward to tool box
        set { _toolbox.SelectedCategory = value; }
      }

      protected override ToolboxItemContainer SelectedItemContainer
      {
        get
        {
          // Only a HostItem selection is turned into a container; any other selection, or none,
          // gives the designer null.
          ToolboxItem ret = _toolbox.GetSelectedToolboxItem();          // Get toolbox item
          if (ret == null)                                              // Item not set
            return null;

          return new ToolboxItemContainer(ret);                         // Encapsulate item
        }
        set { 
          // A null container resets the selection to the current category's pointer item.
          // Otherwise the first matching visible entry is selected, and a tool that is not visible
          // in the toolbox leaves the selection as it was.
          _toolbox.SetSelectedToolboxItem(value == null ? (ToolboxItem)null : 
            value.GetToolboxItem(null)); 
        }
      }

      protected override bool SetCursor()
      {
        return _toolbox.SetCursor();                                    // Forward to tool box
      }

      protected override ToolboxItemContainer CreateItemContainer(IDataObject dataObject)
      {
        // A drag that carries a HostItem becomes a container for its wrapped ToolboxItem, so the
        // designer creates that entry's control type. Any other drag data is handled by the base
        // implementation.
        HostItem item = _toolbox.GetDragDropTool(dataObject) as HostItem;
        if (item != null)
        {
          ToolboxItemContainer container = CreateItemContainer(item.ToolboxItem, null);
          return container;
        }

        return base.CreateItemContainer(dataObject);
      }

      protected override bool IsItemContainer(IDataObject dataObject, IDesignerHost host)
      {
        return base.IsItemContainer(dataObject, host);
      }

      protected override void SelectedItemContainerUsed()
      {
        // While the Control key is held, the tool stays selected after the designer has used it,
        // so several controls of the same kind can be placed one after another.
        if ((Control.ModifierKeys & Keys.Control) != 0)                 // Is control key pressed
          return;                                                       // Do not deselect item

        base.SelectedItemContainerUsed();                               // Deselect item
      }

      private HostToolbox _toolbox;                                     // Parent toolbox
      private static Type _itemType = typeof(Item);                     // Store item type
    }
    /// <summary>Standard toolbox categories in current language</summary>
    private class ToolboxCategory
    {
      /// <summary>
      /// These strings are translated once, when the class is first used, and are then kept for the
      /// life of the process. Tab titles made from them do not follow a later change of language.
      /// </summary>
      internal static string AllControls = Locale.GetTranslation(Resources.ToolboxCategoryAllControls);
      internal static string Button = Locale.GetTranslation(Resources.ToolboxCategoryButton);
      internal static string Checkbox = Locale.GetTranslation(Resources.ToolboxCategoryCheckbox);
      internal static string Combobox = Locale.GetTranslation(Resources.ToolboxCategoryCombobox);
      internal static string CristalReport = Locale.GetTranslation(Resources.ToolboxCategoryCristalReport);
      internal static string Edit = Locale.GetTranslation(Resources.ToolboxCategoryEdit);
      internal static string Image = Locale.GetTranslation(Resources.ToolboxCategoryImage);
      internal static string List = Locale.GetTranslation(Resources.ToolboxCategoryList);
      internal static string Rectangle = Locale.GetTranslation(Resources.ToolboxCategoryRectangle);
      internal static string Reference = Locale.GetTranslation(Resources.ToolboxCategoryReference);
    }
    #endregion

    #region Private fields
    /// <summary>
    /// HostItem stores its type and assembly name under this attribute name, and DeserializeXml
    /// requires it. Changing the name makes templates saved earlier unreadable.
    /// </summary>
    private const string Serializer_TypeName = "type";                  // Tool serializer type element
        // Dictionary for saving and query the toolbox  cursors
    private Dictionary<ToolboxItem, ToolCursor> _cursors = new Dictionary<ToolboxItem, ToolCursor>();

    /// <summary>
    /// GenerateToolboxItems switches on this design mode, and OnSaveToolbox uses it to name the
    /// template folder.
    /// </summary>
    private DesignType _designType;
    private IToolboxService _service;                                   // Toolbox service
    #endregion

    #region View constructors
    /// <summary>Constructs a ToolBox object.</summary>
    public HostToolbox()
    {
    }
    #endregion

    #region Public properties
    /// <summary>Set or get the view mode</summary>
    [Browsable(false)]
    public DesignType Mode
    {
      get { return _designType; }
      // Setting the mode only stores it. The item set changes when GenerateToolboxItems runs, for
      // example through a toolbox reset, while the next save already uses the new mode's path.
      set { _designType = value; }
    }
    /// <summary>Gets the toolbox service.</summary>
    [Browsable(false)]
    public IToolboxService Service
    {
      get
      {
        // The service is created on first access and reused afterwards, so all callers share one
        // TBService bound to this toolbox.
        if (_service == null)                                         // Service not yet created
          _service = new TBService(this);                                // Create toolbox service

        return _service;                                                // Return toolbox service
      }
    }
    #endregion

    #region Public methods
    /// <summary>Retrieves an item from the toolbox.</summary>
    public virtual ToolboxItem GetSelectedToolboxItem()
    {
      // A last selection that is not a HostItem yields null. SetCursor and TBService both read
      // null as no tool selected.
      HostItem item = LastSelectedItem as HostItem;                     // Cast item
      if (item != null)
        return item.ToolboxItem;                                        // Return contained item

      return null;                                                      // No tool selected
    }
    /// <summary>Disables the specified tool or enables a tool if no item is specified.</summary>
    public virtual void SetSelectedToolboxItem(ToolboxItem toolboxItem)
    {
      if (toolboxItem == null)                                          // No item specified
      {
        // Passing null resets to the pointer item of the category of the last selection. Nothing
        // changes when that selection is not a HostItem or its category has no pointer item.
        HostItem item = LastSelectedItem as HostItem;                   // Cast item
        if (item != null && item.Category != null &&                    // Check for reset tool
          item.Category.PointerItem != null)
          item.Category.PointerItem.Select();                           // Normal pointer tool

        return;                                                         // Nothing set or reseted
      }

      Dictionary<HostItem, ToolboxItem> itemsDict;                      // Get item fictionary
      // Only visible items in visible tabs are searched, and the loop stops at the first entry
      // whose value equals the given tool.
      itemsDict = GetToolboxItemsDictionary(true);

      if (itemsDict.ContainsValue(toolboxItem))                         // Current toolbox contained
        foreach (KeyValuePair<HostItem, ToolboxItem> pair in itemsDict) // All entries
          if (pair.Value == toolboxItem)                                // Found item
          {
            pair.Key.Select();                                          // Select item
            break;                                                      // Quit foreach loop
          }
    }
    /// <summary>Sets the cursor.</summary>
    /// <returns><c>true</c> if a cursor is set; otherwise <c>false</c>.</returns>
    public virtual bool SetCursor()
    {
      // Returns true whenever a host tool is selected, even when only the crosshair fallback could
      // be shown. With no tool selected, the cursor is left alone and false is returned.
      ToolboxItem toolboxItem = GetSelectedToolboxItem();               // Get selected tool
      if (toolboxItem != null)                                          // Tool selected
      {
        ToolCursor cursor = null;                                       // Create cursor holder
        // Cursors are cached per ToolboxItem in _cursors, so a ToolCursor is built only once for
        // each tool. When its constructor throws, nothing is cached and the crosshair is shown,
        // and the next call tries to build the cursor again.
        if (!_cursors.TryGetValue(toolboxItem, out cursor))             // Not cached
        {
          try
          { // Create from type or use standard cursor
            cursor = new ToolCursor(toolboxItem);                       // New tool cursor
            _cursors.Add(toolboxItem, cursor);
          }
          catch (Exception)
          { // Use standard cursor
          }
        }
        // Custom Cursor
        Cursor.Current = cursor != null ? cursor.Cursor : Cursors.Cross;

        return true;                                                    // Cursor set
      }

      return false;                                                     // Cursor not set
    }
    /// <summary>Gets or sets the selected category.</summary>
    [Browsable(false)]
    public string SelectedCategory
    {
      get
      {
        // A selected tab gives its own title, and a selected item gives the title of its tab.
        // Anything else gives an empty string, never null.
        if (LastSelectedTool is Toolbox.Tab)                            // Tab selected
          return ((Toolbox.Tab)LastSelectedTool).Text;

        Toolbox.Item item = LastSelectedTool as Toolbox.Item;           // Cast item
        if (item != null && item.Category != null)                     // Category set
          return item.Category.Text;                                    // Return tab title

        return string.Empty;                                            // Nothing selected
      }
      set
      {
        // Tabs are looked up by text, and when the lookup finds no tab the setter does nothing.
        Toolbox.Tab category = Categories[value];                       // Query for category
        if (category != null)
          category.Select();                                            // Select category
      }
    }
    /// <summary>Removes the specific Toolbox item from the toolbox or the specified category.</summary>
    public virtual void RemoveToolboxItem(ToolboxItem toolboxItem, string category)
    {
      Dictionary<HostItem, ToolboxItem> itemsDict;                      // Get item fictionary
      // A non-empty category limits removal to the visible items of that tab. Null or empty
      // searches the visible items of all visible tabs, so hidden items are never removed by this
      // method.
      if (!string.IsNullOrEmpty(category))
        itemsDict = GetToolboxItemsDictionary(category);                // Current toolbox contained
      else
        itemsDict = GetToolboxItemsDictionary(true);

      if (itemsDict.ContainsValue(toolboxItem))                         // Current toolbox contained
      { // Get item to remove:
        // Every matching entry is removed, not only the first, each from its owner's item list.
        // Example: a tool present in two visible tabs disappears from both when no category is
        // given.
        List<HostItem> removeList = new List<HostItem>();               // List of removed items
        foreach (KeyValuePair<HostItem, ToolboxItem> pair in itemsDict) // All entries
          if (pair.Value == toolboxItem)                                // Found item
            removeList.Add(pair.Key);                                   // Mark item to remove

        foreach (HostItem item in removeList)                           // All removed items
          item.Owner.Items.Remove(item);                                // Remove item in owner
      }
    }
    /// <summary>Removes the specified item from the toolbox.</summary>
    public void RemoveToolboxItem(ToolboxItem toolboxItem)
    {
      RemoveToolboxItem(toolboxItem, null);                             // Clear category
    }
    /// <summary>Adds a tool of the type to the category of that text, made when missing.</summary>
    public void AddItem(Type toolType, string category)
    {
      Toolbox.Tab tab = Categories[category];                         // Query for tab
      if (tab == null)
        Categories.Add(tab = CreateNewTab(category));                 // New category
      tab.Items.Add(new HostItem(new ToolboxItem(toolType)));         // Tool of the type
    }
    /// <summary>Generates the toolbox items from current selected mode.</summary>
    public void GenerateToolboxItems()
    {
      // Rebuilding starts from an empty toolbox, so a second call replaces the content instead of
      // adding to it. Custom text, images and tooltips on earlier entries are lost.
      Categories.Clear();                                           // Clear all items
      Items.Clear();

      // Modes None and FM share one list, while MDD gets five controls in All Controls only. A
      // mode not listed in this switch leaves the toolbox empty.
      switch (_designType)
      {
        case DesignType.None:
        case DesignType.FM:
          AddItem(typeof(BlobControl), ToolboxCategory.AllControls);
          AddItem(typeof(CadButtonControl), ToolboxCategory.AllControls);
          AddItem(typeof(GroupBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(CrystalReportButtonControl), ToolboxCategory.AllControls);
          AddItem(typeof(ExecButtonControl), ToolboxCategory.AllControls);
          AddItem(typeof(FunctionButtonControl), ToolboxCategory.AllControls);
          AddItem(typeof(MandantListButtonControl), ToolboxCategory.AllControls);
          AddItem(typeof(PrivilegeButtonControl), ToolboxCategory.AllControls);
          AddItem(typeof(UsergroupListButtonControl), ToolboxCategory.AllControls);
          AddItem(typeof(CheckBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(TristateCheckBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(AcadColorComboBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(CadDatatypeComboBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(ClassComboBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(ComboBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(ControltypeComboBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(DatatypeComboBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(DbmsComboBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(DeleteSemanticComboBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(EditComboBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(UnitComboBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(UserGroupComboBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(TimeCtrlControl), ToolboxCategory.AllControls);
          AddItem(typeof(SimpleCrystalReportControl), ToolboxCategory.AllControls);
          AddItem(typeof(CrystalReportButtonControl), ToolboxCategory.AllControls);
          AddItem(typeof(CrystalReportControl), ToolboxCategory.AllControls);
          AddItem(typeof(EditControl), ToolboxCategory.AllControls);
          AddItem(typeof(MultiLineEditControl), ToolboxCategory.AllControls);
          AddItem(typeof(PasswordEditControl), ToolboxCategory.AllControls);
          AddItem(typeof(EntityIdEditControl), ToolboxCategory.AllControls);
          AddItem(typeof(UnitEditControl), ToolboxCategory.AllControls);
          AddItem(typeof(IconControl), ToolboxCategory.AllControls);
          AddItem(typeof(RasterImageControl), ToolboxCategory.AllControls);
          AddItem(typeof(VdiImageControl), ToolboxCategory.AllControls);
          AddItem(typeof(DwgViewerControl), ToolboxCategory.AllControls);
          AddItem(typeof(ViewerControl), ToolboxCategory.AllControls);
          AddItem(typeof(AccessPrivilegeListControl), ToolboxCategory.AllControls);
          AddItem(typeof(AttributeListControl), ToolboxCategory.AllControls);
          AddItem(typeof(DynamicAttributeListControl), ToolboxCategory.AllControls);
          AddItem(typeof(FilterListControl), ToolboxCategory.AllControls);
          AddItem(typeof(ListControl), ToolboxCategory.AllControls);
          AddItem(typeof(MToNListControl), ToolboxCategory.AllControls);
          AddItem(typeof(RectangleControl), ToolboxCategory.AllControls);
          AddItem(typeof(FrameControl), ToolboxCategory.AllControls);
          AddItem(typeof(HLineControl), ToolboxCategory.AllControls);
          AddItem(typeof(VLineControl), ToolboxCategory.AllControls);
          AddItem(typeof(AutoEditControl), ToolboxCategory.AllControls);
          AddItem(typeof(CadIdControl), ToolboxCategory.AllControls);
          AddItem(typeof(CatalogControl), ToolboxCategory.AllControls);
          AddItem(typeof(DocumentControl), ToolboxCategory.AllControls);
          AddItem(typeof(EMailControl), ToolboxCategory.AllControls);
          AddItem(typeof(FolderControl), ToolboxCategory.AllControls);
          AddItem(typeof(PhoneNumberControl), ToolboxCategory.AllControls);
          AddItem(typeof(ReferenceControl), ToolboxCategory.AllControls);
          AddItem(typeof(WebControl), ToolboxCategory.AllControls);

          // From here each control of the None and FM list is added again under a category for its
          // kind, such as buttons, check boxes or lists, so it appears both here and in All
          // Controls.
          AddItem(typeof(BlobControl), ToolboxCategory.Button);
          AddItem(typeof(CadButtonControl), ToolboxCategory.Button);
          AddItem(typeof(CrystalReportButtonControl), ToolboxCategory.Button);
          AddItem(typeof(ExecButtonControl), ToolboxCategory.Button);
          AddItem(typeof(FunctionButtonControl), ToolboxCategory.Button);
          AddItem(typeof(MandantListButtonControl), ToolboxCategory.Button);
          AddItem(typeof(PrivilegeButtonControl), ToolboxCategory.Button);
          AddItem(typeof(UsergroupListButtonControl), ToolboxCategory.Button);

          AddItem(typeof(CheckBoxControl), ToolboxCategory.Checkbox);
          AddItem(typeof(TristateCheckBoxControl), ToolboxCategory.Checkbox);

          AddItem(typeof(AcadColorComboBoxControl), ToolboxCategory.Combobox);
          AddItem(typeof(CadDatatypeComboBoxControl), ToolboxCategory.Combobox);
          AddItem(typeof(ClassComboBoxControl), ToolboxCategory.Combobox);
          AddItem(typeof(ComboBoxControl), ToolboxCategory.Combobox);
          AddItem(typeof(ControltypeComboBoxControl), ToolboxCategory.Combobox);
          AddItem(typeof(DatatypeComboBoxControl), ToolboxCategory.Combobox);
          AddItem(typeof(DbmsComboBoxControl), ToolboxCategory.Combobox);
          AddItem(typeof(DeleteSemanticComboBoxControl), ToolboxCategory.Combobox);
          AddItem(typeof(EditComboBoxControl), ToolboxCategory.Combobox);
          AddItem(typeof(UnitComboBoxControl), ToolboxCategory.Combobox);
          AddItem(typeof(UserGroupComboBoxControl), ToolboxCategory.Combobox);
          AddItem(typeof(TimeCtrlControl), ToolboxCategory.Combobox);

          AddItem(typeof(SimpleCrystalReportControl), ToolboxCategory.CristalReport);
          AddItem(typeof(CrystalReportButtonControl), ToolboxCategory.CristalReport);
          AddItem(typeof(CrystalReportControl), ToolboxCategory.CristalReport);

          AddItem(typeof(EditControl), ToolboxCategory.Edit);
          AddItem(typeof(MultiLineEditControl), ToolboxCategory.Edit);
          AddItem(typeof(PasswordEditControl), ToolboxCategory.Edit);
          AddItem(typeof(EntityIdEditControl), ToolboxCategory.Edit);
          AddItem(typeof(UnitEditControl), ToolboxCategory.Edit);

          AddItem(typeof(IconControl), ToolboxCategory.Image);
          AddItem(typeof(RasterImageControl), ToolboxCategory.Image);
          AddItem(typeof(VdiImageControl), ToolboxCategory.Image);
          AddItem(typeof(DwgViewerControl), ToolboxCategory.Image);
          AddItem(typeof(ViewerControl), ToolboxCategory.Image);

          AddItem(typeof(AccessPrivilegeListControl), ToolboxCategory.List);
          AddItem(typeof(AttributeListControl), ToolboxCategory.List);
          AddItem(typeof(DynamicAttributeListControl), ToolboxCategory.List);
          AddItem(typeof(FilterListControl), ToolboxCategory.List);
          AddItem(typeof(ListControl), ToolboxCategory.List);
          AddItem(typeof(MToNListControl), ToolboxCategory.List);

          AddItem(typeof(RectangleControl), ToolboxCategory.Rectangle);
          AddItem(typeof(FrameControl), ToolboxCategory.Rectangle);
          AddItem(typeof(HLineControl), ToolboxCategory.Rectangle);
          AddItem(typeof(VLineControl), ToolboxCategory.Rectangle);

          AddItem(typeof(AutoEditControl), ToolboxCategory.Reference);
          AddItem(typeof(CadIdControl), ToolboxCategory.Reference);
          AddItem(typeof(CatalogControl), ToolboxCategory.Reference);
          AddItem(typeof(DocumentControl), ToolboxCategory.Reference);
          AddItem(typeof(EMailControl), ToolboxCategory.Reference);
          AddItem(typeof(FolderControl), ToolboxCategory.Reference);
          AddItem(typeof(PhoneNumberControl), ToolboxCategory.Reference);
          AddItem(typeof(ReferenceControl), ToolboxCategory.Reference);
          AddItem(typeof(WebControl), ToolboxCategory.Reference);
          break;

        case DesignType.MDD:
          AddItem(typeof(EditControl), ToolboxCategory.AllControls);
          AddItem(typeof(StaticTextControl), ToolboxCategory.AllControls);
          AddItem(typeof(ReferenceControl), ToolboxCategory.AllControls);
          AddItem(typeof(GroupBoxControl), ToolboxCategory.AllControls);
          AddItem(typeof(CheckBoxControl), ToolboxCategory.AllControls);
          break;
      }
    }
    #endregion

    #region Protected methods

    /// <summary>Gets the toolbox items.</summary>
    protected ToolboxItemCollection GetToolboxItems(bool visibleOnly)
    {
      // The collection holds the wrapped ToolboxItem of each matching HostItem, one per entry. A
      // tool placed in several tabs therefore appears once for each tab.
      Dictionary<HostItem, ToolboxItem> dict;                           // Get item disctionary
      dict = GetToolboxItemsDictionary(visibleOnly);

      ToolboxItem[] items = new ToolboxItem[dict.Count];                // New Accessint items array
      dict.Values.CopyTo(items, 0);                                     // Copy all items to array

      return new ToolboxItemCollection(items);                          // To ToolboxItemCollection
    }
    /// <summary>Loads toolbox dictionary. Optional only visible items.</summary>
    protected Dictionary<HostItem, ToolboxItem> GetToolboxItemsDictionary(bool visibleOnly)
    {
      Dictionary<HostItem, ToolboxItem> dict;                                 // Name container
      dict = new Dictionary<HostItem, ToolboxItem>();

      HostItem hostItem;                                                // Cast item  
      // With visibleOnly false every tab and item is included. With true, a hidden tab hides all
      // of its items, and hidden items in visible tabs are skipped. The keys are the HostItem
      // entries themselves, so entries in different tabs get separate keys even when they wrap
      // equal tools.
      foreach (Tab tab in Categories)                                   // Loop over all tabs
        if (!visibleOnly || tab.Visible)
          foreach (Toolbox.Item item in tab.Items)                      // Loop over all tabs
            if (!visibleOnly || item.Visible)
            {
              hostItem = item as HostItem;                              // Cast item
              if (hostItem != null)
                dict.Add(hostItem, hostItem.ToolboxItem);               // Toolbox.Toobox item
            }

      return dict;                                                      // To Dictionary item
    }
    /// <summary>Loads toolbox dictionary. Optional only visible items.</summary>
    private Dictionary<HostItem, ToolboxItem> GetToolboxItemsDictionary(string category)
    {
      Dictionary<HostItem, ToolboxItem> dict;                                 // Name container
      dict = new Dictionary<HostItem, ToolboxItem>(); 

      // This variant always skips hidden items but does not check whether the tab itself is
      // visible. A category name that finds no tab gives an empty dictionary.
      Toolbox.Tab tab = Categories[category];                                 // Query for tab
      if (tab != null)
      {
        HostItem hostItem;                                              // Cast item  
        foreach (Toolbox.Item item in tab.Items)                        // Loop over all tabs
          if (item.Visible)
          {
            hostItem = item as HostItem;                                // Cast item
            if (hostItem != null)
              dict.Add(hostItem, hostItem.ToolboxItem);                 // Toolbox.Toobox item
          }
      }

      return dict;                                                      // To Dictionary item
    }
    /// <summary>Returns the toolbox item contained within the specified data object.</summary>
    protected override IToolboxObject GetDragDropTool(IDataObject dragged)
    {
      // Dragged data is matched by using the HostItem type as the data format. When it is present,
      // the dragged entry itself is returned, so TBService can build a container from its
      // ToolboxItem.
      if (dragged.GetDataPresent(_hostItemType))
        return (HostItem)dragged.GetData(_hostItemType);                // Host Item

      return base.GetDragDropTool(dragged);                             // Forward
    }
    /// <summary>Overrides the reset workflow.</summary>
    protected override void OnResetToolbox()
    {
        // The base reset runs first and the mode's items are generated afterwards, so the final
        // content always comes from GenerateToolboxItems.
        base.OnResetToolbox();

      GenerateToolboxItems();                                         // Host toolbox items
    }
    /// <summary>Overrides the save process.</summary>
    protected override void OnSaveToolbox()
    {
      base.OnSaveToolbox();                                             // Base save toolbox

      // The template path combines the project area's template section, the mode name in lower
      // case and the name designer. For example, Mode FM gives the segment fm, so each mode saves
      // to its own template.
      string path = FileSystem.ConstructPath(FileSystem.Area.Project,
        FileSystem.Section.Templates, Mode.ToString().ToLower(), "designer");
      Save(path);                                                       // Save to default path
    }
    /// <summary>Serializes the specified category float view properties.</summary>
    protected override void SerializeCategoryProperties(XmlElement category, Toolbox.Tab tab)
    {
      // Only the Opened state is stored for each category, written with bool.ToString as True or
      // False.
      category.SetAttribute(Serializer_Opened, tab.Opened.ToString());  // Store Opened property
    }
    /// <summary>Deserializes the specified category float view properties.</summary>
    protected override void DeserializeCategoryProperties(XmlElement category, Toolbox.Tab tab)
    {
      bool dummy;                                                       // Tmp var for try query
      // Opened is changed only when GetAttribute reports success; otherwise the tab keeps its
      // current state.
      if (GetAttribute(category, Serializer_Opened, out dummy))         // Try query
        tab.Opened = dummy;                                             // Set opened attribute
    }
    #endregion

    #region Private field
    /// <summary>Defines the host item type.</summary>
    private static Type _hostItemType = typeof(HostItem);
    #endregion
  }
}
