/*
 * Builds a Windows Forms toolbox of attribute tools from an entity descriptor, with a service that
 * lets a designer drive it through the standard IToolboxService contract. Initialize clears the
 * control and walks the derived entity descriptors, turning each attribute into a tool whose
 * control type depends on its semantic: a check box, a list, an edit control, or a nested
 * AttributeTab for composite attributes. An AttributeTab fills itself with reference tools the
 * first time it is painted open, and EnableItem forces that filling when it needs to disable a
 * tool that is not created yet. TBService forwards category, selection, cursor and item-container
 * queries to the toolbox. Tool cursors are cached per ToolboxItem.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Permissions;

using SolroFen.Designer.Controls.ComponentModel;
using SolroFen.Internal.CodeGeneration;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Internal.Model.Descriptor;
using Conflict;

namespace SolroFen.Designer.Controls
{
    /// <summary>
    /// This control displays the tools defined in Box 20 of all local entity descriptors
    /// </summary>
    public class AttributeToolbox : Toolbox
    {
        /// <summary>
        /// Holds the name of the top-level tab that every attribute tool goes into;
        /// AddDeliveredItems creates that tab and AddItem finds it again by this text.
        /// </summary>
        private class ToolboxCategory
        //adapted from ToolboxTab --This Embedded class used to expose a Custom Category
        {
            /// <summary>
            /// Used as the lookup key into Categories, so it must match the text the tab was
            /// created with or AddItem will create a second tab.
            /// </summary>
            internal static string Attributes  = "Attributes" ;      
            public ToolboxCategory()
            {
            }
        }
        /// <summary>
        /// Serves as the data format when drag data is checked for an AttributeItem in
        /// GetDragDropTool.
        /// </summary>
        private static Type _AttributeItemType = typeof(AttributeItem);
        /// <summary>
        /// Created on first access to Service and reused after that, so every caller gets the same
        /// TBService instance.
        /// </summary>
        private IToolboxService _service;
        /// <summary>
        /// Maps each ToolboxItem to the cursor built for it. Only cursors that were built without
        /// error are stored, so a failing item is tried again on every SetCursor call.
        /// </summary>
        private Dictionary<ToolboxItem, ToolCursor> _cursors = new Dictionary<ToolboxItem, ToolCursor>();
        ///<summary></summary>
        public AttributeToolbox() : base()
        {
        }

        /// <summary>
        /// Exposes the <see cref="System.Drawing.Design.IToolboxService"/> interface of
        /// the toolbox. The service is used by the containing <see cref="DesignerPanel"/>.
        /// Don't use the toolbox service from anywhere else.
        /// </summary>
        [Browsable(false)]
        public IToolboxService Service
        {
            get
            {
                // Lazy creation: the service wraps this toolbox instance and needs no setup beyond
                // the reference.
                if (_service == null) _service = new TBService(this);
                return _service;
            }
        }

        /// <summary>
        /// Adds the items from entity descriptor base entity to toolbox.
        /// </summary>
        /// <param name="baseEntity">The entity descriptor that has toolbox items in Box 20.</param>
        private void AddDeliveredItems(IEntityDescriptor baseEntity)
        {
            // Creates the single root tab before any attribute is processed. AddItems and
            // EnableItem later reach it as Categories[0], so it has to be the first category added
            // after Initialize clears the list.
            Toolbox.Tab tab = new Toolbox.Tab(ToolboxCategory.Attributes);
            tab.Opened = true;

            // Added before the loop so that COMPLEX_COMPOSIT attributes in AddItems can attach
            // their nested tabs to Categories[0].
            Categories.Add(tab);

            // Only the derived descriptors are scanned; the attributes of baseEntity itself are
            // not turned into tools here.
            foreach (IEntityDescriptor derived in baseEntity.DerivedEntityDescriptors)
            {
                AddItems(derived);
            }
        }

        /// <summary>
        /// Adds the items.
        /// </summary>
        /// <param name="baseEntity">The entity descriptor that has toolbox items in Box 20.</param>
        private void AddItems(IEntityDescriptor baseEntity)
        {
            // Every attribute of the entity is examined once; the switch below decides whether it
            // is skipped, becomes a special tool, or falls through to the default edit tool.
            List<IAttributeDescriptor> allAttributeDescriptors = baseEntity.AttributeDescriptors;

            foreach (AttributeDescriptor attributeDescritor in allAttributeDescriptors)
            {
                // Deleted attributes never produce a tool or a tab.
                if (attributeDescritor.IsDeleted == true) continue;

                // Inside this switch, continue moves on to the next attribute, while break leaves
                // only the switch, so the attribute then reaches the EditControl call after it. A
                // semantic not named in any case also reaches that call.
                switch (attributeDescritor.SemanticProp)
                {
                    case AttributeDescriptor.Semantic.Start:
                        continue;

                    case AttributeDescriptor.Semantic.SIMPLE_CHECKBOX:
                    case AttributeDescriptor.Semantic.SIMPLE_CURRENCY:
                    case AttributeDescriptor.Semantic.SIMPLE_DATE:
                    case AttributeDescriptor.Semantic.SIMPLE_DATETIME:
                    case AttributeDescriptor.Semantic.SIMPLE_DECIMAL:
                    case AttributeDescriptor.Semantic.SIMPLE_DOUBLE:
                    case AttributeDescriptor.Semantic.SIMPLE_EDIT:
                    case AttributeDescriptor.Semantic.SIMPLE_INTEGER:
                    case AttributeDescriptor.Semantic.SIMPLE_LANGEDIT:
                    case AttributeDescriptor.Semantic.SIMPLE_LIST:
                    case AttributeDescriptor.Semantic.SIMPLE_TIME:
                    case AttributeDescriptor.Semantic.COMPLEX_CODEDLISTVALUE:
                    case AttributeDescriptor.Semantic.COMPLEX_ENTITYTYPE:
                    case AttributeDescriptor.Semantic.COMPLEX_GENERICREF:
                    case AttributeDescriptor.Semantic.COMPLEX_GENERICTYPE:
                    case AttributeDescriptor.Semantic.COMPLEX_LANGEDIT:
                    case AttributeDescriptor.Semantic.COMPLEX_RENDERINGELEMENTREF:
                    case AttributeDescriptor.Semantic.COMPLEX_RENDERINGELEMENTTYPE:
                        // All of these semantics are skipped, so they get no tool in the toolbox.
                        continue;

                    case AttributeDescriptor.Semantic.SIMPLE_COMPOSIT:
                        // A simple composite becomes a single check box tool in the root tab.
                        AddItem(typeof(CheckBoxControl), baseEntity.GetComplexAttributeDesc(attributeDescritor.Name));
                        continue;

                    case AttributeDescriptor.Semantic.COMPLEX_COMPOSIT:
                        // A complex composite does not become a tool. It becomes a nested tab
                        // under the root tab, and that tab fills in its own tools later through
                        // AttributeTab.AddItems.
                        Categories[0].Categories.Add(new AttributeTab(baseEntity.GetComplexAttributeDesc(attributeDescritor.Name), attributeDescritor.Name));
                        continue;

                    case AttributeDescriptor.Semantic.COMPLEX_COMPOSITLIST:
                        // A composite list becomes a single list tool in the root tab.
                        AddItem(typeof(ListControl), baseEntity.GetComplexAttributeDesc(attributeDescritor.Name));
                        continue;

                    case AttributeDescriptor.Semantic.SIMPLE_HTML:
                    case AttributeDescriptor.Semantic.COMPLEX_ENTITYREFLIST:
                    case AttributeDescriptor.Semantic.COMPLEX_GENERICREFLIST:
                    case AttributeDescriptor.Semantic.COMPLEX_REFERENCELIST:
                    case AttributeDescriptor.Semantic.COMPLEX_RENDERINGELEMENTREFLIST:
                    case AttributeDescriptor.Semantic.COMPLEX_RENDERINGELEMENTTYPELIST:
                        // The break groups below have no special handling. Each of them ends at
                        // the EditControl call after the switch, the same as an unlisted semantic.
                        break;

                    case AttributeDescriptor.Semantic.SIMPLE_ATTRIBUTE:
                    case AttributeDescriptor.Semantic.SIMPLE_METAATTRIBUTE:
                    case AttributeDescriptor.Semantic.COMPLEX_ENTITYREF:
                        break;

                    case AttributeDescriptor.Semantic.SIMPLE_OPTION:
                    case AttributeDescriptor.Semantic.COMPLEX_OPTION:
                        break;

                    case AttributeDescriptor.Semantic.COMPLEX_ENTITYREF_LOCAL:
                    case AttributeDescriptor.Semantic.COMPLEX_ENTITYREF_UNIDIRECTIONAL:
                    case AttributeDescriptor.Semantic.COMPLEX_ENTITYREFLIST_LOCAL:
                    case AttributeDescriptor.Semantic.COMPLEX_ENTITYREFLIST_BIDIRECTIONAL:
                        break;

                    case AttributeDescriptor.Semantic.SIMPLE_HYPERLINK:
                    case AttributeDescriptor.Semantic.SIMPLE_FILE:
                    case AttributeDescriptor.Semantic.SIMPLE_PASSWORD:
                    case AttributeDescriptor.Semantic.COMPLEX_FILE:
                    case AttributeDescriptor.Semantic.COMPLEX_CHECKBOXLIST:
                    case AttributeDescriptor.Semantic.COMPLEX_HYPERLINK:
                        break;
                }

                // Default tool: the attribute is represented by an edit control, with its complex
                // descriptor looked up by the attribute name.
                AddItem(typeof(EditControl), baseEntity.GetComplexAttributeDesc(attributeDescritor.Name));
            }
        }

        /// <summary>
        /// Gets the selected toolbox item.
        /// </summary>
        /// <returns></returns>
        public virtual ToolboxItem GetSelectedToolboxItem()
        {
            // Returns null when nothing is selected or when the selection is something other than
            // an AttributeItem, such as a pointer item.
            if (LastSelectedItem is AttributeItem) return ((AttributeItem) LastSelectedItem).ToolboxItem;
            return null;
        }
        
        /// <summary>
        /// Sets the selected toolbox item.
        /// </summary>
        /// <param name="toolboxItem">The toolbox item.</param>
        public virtual void SetSelectedToolboxItem(ToolboxItem toolboxItem)
        {
            // A null argument means "no tool"; selecting the pointer item of the last used tab
            // puts the toolbox back into plain selection mode.
            if (toolboxItem == null) {
                AttributeItem ie = LastSelectedItem as AttributeItem;
                if (ie != null && ie.Category != null && ie.Category.PointerItem != null)
                    ie.Category.PointerItem.Select();
                return;
            }

            // Only visible items in visible top-level tabs are searched, so a hidden or nested
            // tool cannot be selected this way.
            Dictionary<AttributeItem, ToolboxItem> items = GetToolboxItemsDictionary(true);
            // ContainsValue compares with the values' equality, but the loop below selects only an
            // item holding this exact instance. If an equal but different instance is passed,
            // nothing is selected.
            if (items.ContainsValue(toolboxItem)) {
                foreach (KeyValuePair<AttributeItem, ToolboxItem> kvp in items)
                    if (ReferenceEquals(kvp.Value, toolboxItem)) {
                        kvp.Key.Select();
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the cursor.
        /// </summary>
        /// <returns></returns>
        public virtual bool SetCursor()
        {
            ToolboxItem item = GetSelectedToolboxItem();
            if (item != null)
            {
                ToolCursor toolCursor = null;
                // On a cache miss a new cursor is built and stored. If ToolCursor throws,
                // toolCursor stays null and nothing is cached.
                if (!_cursors.TryGetValue(item, out toolCursor))
                {
                    try
                    {
                        toolCursor = new ToolCursor(item);
                        _cursors.Add(item, toolCursor);
                    }
                    catch (Exception) {}
                }

                // Falls back to the cross cursor when the tool cursor could not be built.
                Cursor.Current = toolCursor != null ? toolCursor.Cursor : Cursors.Cross;
                // Returns true whenever a tool is selected, even when the fallback cursor was
                // used, so the caller treats the cursor as handled.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets or sets the selected category.
        /// </summary>
        /// <value>The selected category.</value>
        [Browsable(false)]
        public string SelectedCategory
        {
            get
            {
                // When a tab itself was last selected, its own caption is the category.
                if (LastSelectedTool is Tab) return ((Tab) LastSelectedTool).Text;

                // For an item, the category is the caption of the tab that holds it; with no
                // selection or no owning tab the result is an empty string.
                Item item = LastSelectedTool as Item;
                if (item != null && item.Category != null) return item.Category.Text;
                return String.Empty;
            }
            set
            {
                // Looks the tab up by its caption. An unknown name selects nothing and raises no
                // error.
                Tab tab = Categories[value];
                if (tab != null) tab.Select();
            }
        }

        #region public function

        /// <summary>
        /// Initializes the specified entity descriptor.
        /// </summary>
        /// <param name="entityDescriptor">The entity descriptor.</param>
        public void Initialize(IEntityDescriptor entityDescriptor)
        {
            // Both collections are emptied first, so calling Initialize again replaces the tools
            // instead of adding to them.
            Categories.Clear();
            Items.Clear();
            // Rebuilds the root tab and all tools from the derived descriptors of the given
            // entity.
            AddDeliveredItems(entityDescriptor);
        }

        public void AddItem(Type itemType,IComplexAttributeDescriptor compAttributeDesc)
        {
            // Wraps the control type in a new ToolboxItem, then hands it to the overload that
            // places it in the root tab.
            AddItem(new ToolboxItem(itemType), compAttributeDesc);
        }
        /// <summary>
        /// Adds an item to the user defined category.
        /// </summary>
        /// <param name="item">An item to add to the Toolbox.</param>
        public void AddItem(ToolboxItem item, IComplexAttributeDescriptor compAttributeDesc)
        {
            // Reuses the root tab when it exists and creates it, opened, when AddItem is called
            // before Initialize.
            Tab tab = Categories[ToolboxCategory.Attributes];
            if (tab == null)
            {
                tab = new Tab(ToolboxCategory.Attributes);
                tab.Opened = true;
                Categories.Add(tab);
            }

            // Items are only appended, so adding the same descriptor twice produces two separate
            // tools.
            tab.Items.Add(new AttributeItem(item, compAttributeDesc));    
        }

        #endregion
        #region  Serialization functions

        /// <summary>
        /// Gets the toolbox items.
        /// </summary>
        /// <returns></returns>
        protected ToolboxItemCollection GetToolboxItems(bool visibleOnly)
        {
            // Builds the item dictionary with the same visibility filter, then copies out only the
            // ToolboxItems.
            Dictionary<AttributeItem, ToolboxItem> items = GetToolboxItemsDictionary(visibleOnly);
            ToolboxItem[] itemsArray = new ToolboxItem[items.Count];
            // Values are copied in the dictionary's enumeration order.
            items.Values.CopyTo(itemsArray, 0);
            return new ToolboxItemCollection(itemsArray);
        }

        /// <summary>
        /// Gets the toolbox items dictionary.
        /// </summary>
        /// <returns></returns>
        protected Dictionary<AttributeItem, ToolboxItem> GetToolboxItemsDictionary(bool visibleOnly)
        {
            Dictionary<AttributeItem, ToolboxItem> itemsDictionary = new Dictionary<AttributeItem, ToolboxItem>();
            // Only top-level tabs are walked; tools that live inside nested AttributeTabs are not
            // collected here.
            foreach (Tab tab in Categories)
            {
                // With visibleOnly set, a hidden tab excludes all of its items, even visible ones.
                if (visibleOnly && !tab.Visible) continue;
                foreach (Item item in tab.Items)
                {
                    if (visibleOnly && !item.Visible) continue;
                    AttributeItem aItem = item as AttributeItem;
                    // Items that are not AttributeItems, such as pointer items, are left out. Each
                    // AttributeItem becomes a key mapped to the ToolboxItem it wraps.
                    if (aItem != null) itemsDictionary.Add(aItem, aItem.ToolboxItem);
                }
            }

            return itemsDictionary;
        }

        /// <summary>
        /// Does the same job as the visibleOnly overload but for one named tab; an unknown name
        /// yields an empty dictionary.
        /// </summary>
        private Dictionary<AttributeItem, ToolboxItem> GetToolboxItemsDictionary(string category)
        {
            Dictionary<AttributeItem, ToolboxItem> itemsDictionary = new Dictionary<AttributeItem, ToolboxItem>();
            Tab tab = Categories[category];
            if (tab != null)
            {
                foreach (Item item in tab.Items)
                {
                    // Hidden items are always skipped here; there is no option to include them.
                    if (!item.Visible) continue;
                    AttributeItem aItem = item as AttributeItem;
                    if (aItem != null) itemsDictionary.Add(aItem, aItem.ToolboxItem);
                }
            }

            return itemsDictionary;
        }

        #endregion

        #region DragDrop handling

        /// <summary>
        /// Responds to the drag-drop event and provides direct access to the drag event data.
        /// </summary>
        /// <param name="drgevent">Event that provides direct access to drag event data.</param>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
        }

        /// <summary>
        /// The body is empty, so the base class handling for this event does not run.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
        }

        /// <summary>
        /// The body is empty, so the base class handling for this event does not run.
        /// </summary>
        protected override void OnDragLeave(EventArgs e)
        {
        }

        /// <summary>
        /// The body is empty, so the base class handling for this event does not run.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
        }

        #endregion

        protected override IToolboxObject GetDragDropTool(IDataObject dragged)
        {
            // If the drag data carries an AttributeItem under its own type, that item is the tool;
            // otherwise the base class decides.
            if (dragged.GetDataPresent(_AttributeItemType)) return (AttributeItem) dragged.GetData(_AttributeItemType);
            return base.GetDragDropTool(dragged);
        }
        /// <summary>
        /// Turns one tool on or off, found by the full name of its complex descriptor. Simple
        /// attributes are searched in the root tab only. Complex attributes are found by walking
        /// the dotted name down through nested tabs.
        /// </summary>
        internal void EnableItem(IComplexAttributeDescriptor iComplexAttributeDescriptor, bool enabled)
        {
            //is this a SimpleAttribute or a ComplexAttributed?
            if (iComplexAttributeDescriptor.IsSimpleAttribute)
            {
                // Simple attributes live directly in the root tab, so only its items are compared
                // by name.
                if (Categories[0] != null)
                {
                    // The loop variable is declared as AttributeItem, so every item in the root
                    // tab is cast to that type.
                    foreach (AttributeItem it in Categories[0].Items)
                    {
                        // The first item whose descriptor name equals the given name is changed
                        // and repainted, and the search stops there.
                        if (it.ComplexAttributeDescriptor.Name == iComplexAttributeDescriptor.Name)
                        {
                            it.Enabled = enabled;                    //set the Enable property of the Attributetool to MakeVisible
                            Refresh();
                            break;
                        }
                    }
                }
            }
            else
            {
                // Starts as true so that the check at the top of the loop passes for the first
                // path segment.
                bool found = true;
                // Every segment except the last names a tab. For example, "A.B.C" splits into
                // three parts: tabs "A" and "B" are walked, and the tool is then looked up by the
                // full name "A.B.C".
                string[] names = iComplexAttributeDescriptor.Name.Split('.');
                // The walk starts at the root tab, so the first segment must be a tab nested
                // directly under it.
                Tab curTab = Categories[0];          // take the first tab in Collection
                    // Runs once per tab segment; for "A.B.C" the bound is 2, so x takes the values
                    // 0 and 1.
                    for (int x = 0; x < names.Length - 1; x++)                  //seperate the Categories names and the last name (the tool name)
                    {
                        // A segment that matched no sub-tab is reported only at the start of the
                        // next iteration.
                        if (!found)
                            throw new ArgumentException("no SubCategory Found");

                        // Nested tabs fill themselves lazily. When disabling, the tab is populated
                        // first so the tool exists to be disabled; when enabling an empty tab, the
                        // method returns without changing anything.
                        if (curTab.Categories.Count == 0)  // ToolBox should initially be empty
                        {
                            if (enabled == false)
                                (curTab as AttributeTab).AddItems();
                            else
                                return;
                        }

                        // Sub-tabs are matched by caption against the current segment, and the
                        // walk descends into the first match.
                        foreach (Tab item in curTab.Categories)
                        {
                            if (item.Text == names[x])
                            {
                                curTab = item;
                                found = true;
                                break;
                            }
                            // Set for each tab that does not match. A later match sets it back to
                            // true, so it stays false only when no sub-tab matched.
                            found = false;                                       //if Category not found return
                        }
                    }

                // here the Categories to which the tool belongs are defined, now find the specific tool                   
                if (curTab.Items.Count == 0)
                {
                    // Same lazy rule for the final tab: disabling populates it first, enabling an
                    // unpopulated tab is a no-op.
                    if (enabled == false)
                        (curTab as AttributeTab).AddItems();          // ToolBox should initially be empty      
                    else
                        return;
                }
                // Every item in the final tab is cast to AttributeItem while it is compared.
                foreach (AttributeItem item in curTab.Items)
                {
                    // Compares against the full dotted name, not the last segment.
                    if (item.ComplexAttributeDescriptor.Name == iComplexAttributeDescriptor.Name)
                    {
                        item.Enabled = enabled;                    //set the Enable property of the Attributetool to MakeVisible
                        Refresh();
                        break;
                    }
                }
            }
        }



        /// <summary>
        /// AttributeTab is a declaring class for a Entity which defines the Attributes as a tab
        /// adapted from toolbox.Tab, used for Categories within the Tabs
        /// </summary>
        [Serializable]
        [DesignTimeVisible(false)]
        [ToolboxItem(false)]
        [TypeConverter(typeof(ToolboxTabConverter))]
        internal class AttributeTab : Tab
        {

            /// <summary>
            /// The descriptor this tab was built for; AddItems reads it, and OnPaint uses it to
            /// decide whether lazy filling applies.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private IComplexAttributeDescriptor _complexAttributeDescriptor;
            /// <summary>
            /// Both constructors set this to the same descriptor as _complexAttributeDescriptor.
            /// AddItems passes it as the parent path when building the descriptors of child tools
            /// and tabs.
            /// </summary>
            private IComplexAttributeDescriptor _pathDescriptor;

            /// <summary>
            /// Shared by all tabs and loaded once in the static constructor. A field stays null if
            /// its resource fails to load.
            /// </summary>
            private static readonly Bitmap _collapsed;
            private static readonly Bitmap _expanded;
            private static readonly Bitmap _pointer;
            private static readonly StringFormat _tabCaptionFormat;
            private static readonly StringFormat _tabEmptyTextFormat;

            /// <summary>
            /// Each bitmap load is guarded on its own, so one failure does not stop the others or
            /// the string formats from being set up.
            /// </summary>
            static AttributeTab()
            {
                try
                {
                    _collapsed = new Bitmap(Properties.Resources.CollapsedReference);
                    // The colour of the top-left pixel is treated as background and made
                    // transparent.
                    _collapsed.MakeTransparent(_collapsed.GetPixel(0, 0));
                }
                catch { }

                try
                {
                    _expanded = new Bitmap(Properties.Resources.ExpandedReference);
                    _expanded.MakeTransparent(_expanded.GetPixel(0, 0));
                }
                catch { }

                try
                {
                    _pointer = new Bitmap(Properties.Resources.PointerBlack);
                    _pointer.MakeTransparent(_pointer.GetPixel(0, 0));
                }
                catch { }

                // Tab captions stay on one line and are cut at a word boundary with an ellipsis
                // when too wide.
                _tabCaptionFormat = new StringFormat();
                _tabCaptionFormat.FormatFlags = StringFormatFlags.NoWrap;
                _tabCaptionFormat.Trimming = StringTrimming.EllipsisWord;

                // Centres the "no items" text both ways inside its rectangle.
                _tabEmptyTextFormat = new StringFormat();
                _tabEmptyTextFormat.Alignment = StringAlignment.Center;
                _tabEmptyTextFormat.LineAlignment = StringAlignment.Center;
            }

            /// <summary>
            /// Each tab creates its own caption font in Arial, 9 points.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Font _tabFont = new Font("Arial", 9f, FontStyle.Regular);


            /// <summary>
            /// The rootDescriptor parameter is not stored; the tab keeps only
            /// complexAttributeDescriptor, as both its own descriptor and its path.
            /// </summary>
            public AttributeTab(IComplexAttributeDescriptor rootDescriptor, IComplexAttributeDescriptor complexAttributeDescriptor, string text) : base(text)
            {
                _pathDescriptor = complexAttributeDescriptor;
                _complexAttributeDescriptor = complexAttributeDescriptor;
            }

            /// <summary>
            /// Used for tabs under the root tab: one descriptor serves as both the tab's attribute
            /// and the start of the path for its children.
            /// </summary>
            public AttributeTab(IComplexAttributeDescriptor complexAttributeDescriptor, string text)
                : base(text)
            {
                _pathDescriptor = _complexAttributeDescriptor = complexAttributeDescriptor;
            }



            /// <summary>
            /// Fills this tab from the entity that its attribute refers to. Composite attributes
            /// become sub-tabs, skipped semantics add nothing, and every other attribute becomes a
            /// reference tool. It only appends, so callers run it while the tab is still empty.
            /// </summary>
            internal void AddItems()
            {
                // Toolboxitems stored in entitydescriptor
                IEntityDescriptor baseEntity = _complexAttributeDescriptor.EntityDesc;

                // The tools come from the foreign entity of the selected attribute, not from the
                // entity that declares it. baseEntity is used only to resolve descriptors along
                // the path.
                IEntityDescriptor ownEntity = _complexAttributeDescriptor.SelAttributeDesc.ForeignEntityDesc;
                List<IAttributeDescriptor> allAttributeDescriptors = ownEntity.AttributeDescriptors;

                #region Iterate through AttributeDesc collection to get the attribute


                // Deleted attributes and the listed semantics are skipped, just as in the
                // root-level AddItems.
                foreach (AttributeDescriptor attributeDescritor in allAttributeDescriptors)
                {
                    if (attributeDescritor.IsDeleted == true) continue;

                    // Only COMPLEX_COMPOSIT is handled specially here. Any semantic that is
                    // neither skipped nor composite, including the list and simple composites,
                    // falls through and becomes a ReferenceControl tool.
                    switch (attributeDescritor.SemanticProp)
                    {
                        #region NOT Applicable Types
                        case AttributeDescriptor.Semantic.Start:
                            continue;

                        case AttributeDescriptor.Semantic.SIMPLE_CHECKBOX:
                        case AttributeDescriptor.Semantic.SIMPLE_CURRENCY:
                        case AttributeDescriptor.Semantic.SIMPLE_DATE:
                        case AttributeDescriptor.Semantic.SIMPLE_DATETIME:
                        case AttributeDescriptor.Semantic.SIMPLE_DECIMAL:
                        case AttributeDescriptor.Semantic.SIMPLE_DOUBLE:
                        case AttributeDescriptor.Semantic.SIMPLE_EDIT:
                        case AttributeDescriptor.Semantic.SIMPLE_INTEGER:
                        case AttributeDescriptor.Semantic.SIMPLE_LANGEDIT:
                        case AttributeDescriptor.Semantic.SIMPLE_LIST:
                        case AttributeDescriptor.Semantic.SIMPLE_TIME:

                        case AttributeDescriptor.Semantic.COMPLEX_CODEDLISTVALUE:
                        case AttributeDescriptor.Semantic.COMPLEX_ENTITYTYPE:
                        case AttributeDescriptor.Semantic.COMPLEX_GENERICREF:
                        case AttributeDescriptor.Semantic.COMPLEX_GENERICTYPE:
                        case AttributeDescriptor.Semantic.COMPLEX_LANGEDIT:
                        case AttributeDescriptor.Semantic.COMPLEX_RENDERINGELEMENTREF:
                        case AttributeDescriptor.Semantic.COMPLEX_RENDERINGELEMENTTYPE:
                            continue;

                        #endregion

                        case AttributeDescriptor.Semantic.COMPLEX_COMPOSIT:
                            // The child descriptor is built from this tab's path plus the
                            // attribute, so deeper tabs carry the whole chain of composite
                            // attributes.
                            Categories.Add(new AttributeTab(_pathDescriptor, baseEntity.GetComplexAttributeDesc(_pathDescriptor, attributeDescritor), attributeDescritor.Name));

                            continue;
                    }

                    // Each remaining attribute becomes a tool with the ReferenceControl type and a
                    // path-qualified descriptor.
                    Items.Add(new AttributeItem(new ToolboxItem(typeof(ReferenceControl)), baseEntity.GetComplexAttributeDesc(_pathDescriptor, attributeDescritor)));
                }

                #endregion Iterate through AttributeDesc collection to get the attribute
            }


            /// <summary>
            /// Draws the tab header, expander and caption, then lays out and draws its children
            /// below. Height is set to the header height and grows by the space the children use,
            /// so the owner's layout follows what was actually drawn.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                Toolbox owner = Toolbox;
                // A tab that is not attached to a toolbox draws nothing.
                if (owner == null) return;

                // The header bounds r are the reference for everything else: the expander, the
                // caption, the child start point and the final height.
                GraphicsPath tabPath = GetTabPath();
                RectangleF r = tabPath.GetBounds();

                // Selected tabs are filled with the owner's selection colour and framed. The frame
                // is 1 pixel smaller in width and height so its right and bottom edges stay inside
                // the bounds.
                if (Selected)
                {
                    using (Brush selFill = new System.Drawing.SolidBrush(owner.TabSelectColor))
                    {
                        e.Graphics.FillPath(selFill, tabPath);
                    }
                    using (Pen selPen = new System.Drawing.Pen(owner.TabSelectBorderColor))
                    {
                        e.Graphics.DrawRectangle(selPen, r.Left, r.Top, r.Width - 1, r.Height - 1);
                    }
                }

                // Draw expander
                Point expander = Point.Round(r.Location);
                // Centres the expander vertically. For example, a 20-pixel header and a 9-pixel
                // bitmap give (int)11 / 2 = 5 pixels down.
                expander.Y += (int)(r.Height - _collapsed.Height) / 2;

                if (Opened)
                    e.Graphics.DrawImageUnscaled(_expanded, expander);
                else
                    e.Graphics.DrawImageUnscaled(_collapsed, expander);

                // Write tab text
                Brush fontBrush = new System.Drawing.SolidBrush(owner.ForeColor);
                SizeF ss = e.Graphics.MeasureString(Text, _tabFont);
                // The caption starts 2 pixels right of the expander, uses the remaining width, and
                // is centred vertically using the measured text height.
                RectangleF rCaption = new RectangleF(
                    r.Left + _expanded.Width + 2,
                    r.Top + ((r.Height - ss.Height) / 2),
                    r.Width - _expanded.Width - 2,
                    ss.Height);

                e.Graphics.DrawString(Text, _tabFont, fontBrush, rCaption, _tabCaptionFormat);

                // Resets the height to the header alone before any children are added, so repeated
                // paints do not keep growing it.
                Height = (int)r.Height;

                if (Opened)
                {

                    // Lazy filling: the first paint of an opened tab with a descriptor and no
                    // items builds its children.
                    if (_complexAttributeDescriptor != null && Items.Count == 0) AddItems();


                    // Children start at the bottom-left of the header, indented by 7 pixels when
                    // tab levels are drawn.
                    Point p = new Point(
                        (int)r.Left + (owner.DrawTabLevel ? 7 : 0),
                        (int)r.Bottom);

                    // The empty message is shown only when there are no items, there are no nested
                    // tabs to show, and a pointer item will not be drawn because ShowAll and
                    // ShowPointer are not both on.
                    if (Items.Count == 0 && (!owner.AllowNestedTabs || Categories.Count == 0) && (!owner.ShowAll || !owner.ShowPointer))
                    {
                        // The message text comes from resources and goes through the locale
                        // translation.
                        string emptyText = SolroFen.Model.Locale.GetTranslation(Properties.Resources.ToolboxTabNoItemsText);
                        ss = e.Graphics.MeasureString(emptyText, owner.Font, Width - (owner.DrawTabLevel ? 7 : 0));
                        rCaption = new RectangleF(p.X, p.Y + owner.ItemHeight, ss.Width, ss.Height);
                        e.Graphics.DrawString(emptyText, owner.Font, fontBrush, rCaption, _tabEmptyTextFormat);
                        // Reserves one ItemHeight above the text, the text height itself, and one
                        // ItemHeight below. With ItemHeight 20 and text height 14, that is 54
                        // pixels.
                        p.Offset(0, (int)(2 * owner.ItemHeight + ss.Height));
                    }
                    else
                    {
                        // Nested tabs are drawn first, each after a 2-pixel gap, with one more gap
                        // after the last. The point is passed by reference, so InternalPaint can
                        // move it.
                        if (owner.AllowNestedTabs && Categories.Count > 0)
                        {
                            foreach (Tab tab in Categories)
                            {
                                if (tab.Visible || owner.ShowAll)
                                {
                                    // Hidden sub-tabs are skipped unless the owner shows all.
                                    p.Offset(0, 2);
                                    tab.InternalPaint(e, ref p);
                                }
                            }
                            p.Offset(0, 2);
                        }

                        // The pointer item appears above the tools when the owner shows pointers
                        // and there is something to point at, or when ShowAll is on, and it takes
                        // one ItemHeight.
                        if (owner.ShowPointer && (Items.Count > 0 || owner.ShowAll))
                        {
                            p.Offset(0, 0);
                            PointerItem.InternalPaint(e, ref p);
                            p.Offset(0, owner.ItemHeight);
                        }

                        // Each tool that is visible, or every tool when ShowAll is on, is drawn
                        // and then moves the point down one ItemHeight.
                        foreach (Item tool in Items)
                        {
                            if (tool.Visible || owner.ShowAll)
                            {
                                p.Offset(0, 0);
                                tool.InternalPaint(e, ref p);
                                p.Offset(0, owner.ItemHeight);
                            }
                        }
                    }
                    // Adds the vertical space used by the children, measured from the header
                    // bottom to the final point, to the header height.
                    Height += (int)(p.Y - r.Bottom);

                    // Draws a bracket at the left that marks the nesting level: a vertical line
                    // from below the header to 2 pixels above the end of the content, then a short
                    // horizontal stroke.
                    if (owner.DrawTabLevel)
                    {
                        using (Pen con = new Pen(Color.Black, 1f))
                        {
                            // The x position 7/3 sits at one third of the 7-pixel indent.
                            e.Graphics.DrawLine(con,
                                r.Left + 7f / 3f,
                                r.Bottom + 2,
                                r.Left + 7f / 3f,
                                p.Y - 2);

                            // The horizontal stroke runs from one third to two thirds of the
                            // 7-pixel indent.
                            e.Graphics.DrawLine(con,
                                r.Left + 7f / 3f,
                                p.Y - 2,
                                r.Left + 14f / 3f,
                                p.Y - 2);
                        }
                    }
                }
                // The caption brush is created for each paint and released here, after both the
                // caption and any empty text have been drawn with it.
                fontBrush.Dispose();
            }
        }

        /// <summary>The standard Attribute toolbox item. User-derived toolbox items
        /// should inherit from this class. It extends Item by providing a Pointer
        /// item and a command that is triggered on double-clicking the item. </summary>

        [Serializable]
        public class AttributeItem : Item
        {
            /// <summary>
            /// The designer tool this entry stands for; Text, Image, cursors and the service's item
            /// containers all come from it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private ToolboxItem _item;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private IComplexAttributeDescriptor _compAttributeDescriptor;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private bool _projectSpecific;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private bool _opened;
           
            /// <summary>
            /// Shared by all items and loaded once; it stays null if the resource fails to load,
            /// and it is exposed through Expanded.
            /// </summary>
            private static readonly Bitmap _expanded;
            static AttributeItem()
            {
                try
                {
                    _expanded = new Bitmap(Properties.Resources.Expanded);
                    _expanded.MakeTransparent(_expanded.GetPixel(0, 0));
                }
                catch { }
            }

            public AttributeItem()
            {
            }

            /// <summary>
            /// The item's caption starts as the name of the selected attribute descriptor, so
            /// compAttdescriptor must not be null.
            /// </summary>
            public AttributeItem(ToolboxItem item, IComplexAttributeDescriptor compAttdescriptor)
                : base(compAttdescriptor.SelAttributeDesc.Name)
            {
                _item = item;
                _compAttributeDescriptor = compAttdescriptor;
            }

            public AttributeItem(ToolboxItem item, IComplexAttributeDescriptor attdescriptor, bool projectSpecific)
                : this(item, attdescriptor)
            {
                _projectSpecific = projectSpecific;
            }
            

            public IComplexAttributeDescriptor ComplexAttributeDescriptor
            {
                get { return _compAttributeDescriptor; }
            }

            public Bitmap Expanded
            {
                get { return _expanded; }
            }

            public override string Text
            {
                get
                {
                    // An empty caption falls back to the wrapped tool's display name.
                    if (String.IsNullOrEmpty(base.Text))
                        return _item.DisplayName;

                    return base.Text;
                }
                set { base.Text = value; }
            }

            /// <summary>
            /// With no image set on the item, the wrapped tool's bitmap is shown.
            /// </summary>
            public override Image Image
            {
                get
                {
                    if (base.Image == null)
                        return _item.Bitmap;

                    return base.Image;
                }
                set { base.Image = value; }
            }

            public override string Tooltip
            {
                get
                {
                    // A missing tooltip, or one that only repeats the caption, is replaced by a
                    // generated one. It shows the print name, the descriptor's string form in
                    // braces, a "Type:" line, a blank line and the help text.
                    if (String.IsNullOrEmpty(base.Tooltip) || base.Tooltip == base.Text)
                        return _compAttributeDescriptor.SelAttributeDesc.PrintName + " {" +  _compAttributeDescriptor.SelAttributeDesc + "}" +
                            "\nType: " + _compAttributeDescriptor.SelAttributeDesc.Type +
                            "\n\n" + _compAttributeDescriptor.SelAttributeDesc.HelpText ;

                    return base.Tooltip;
                }
                set { base.Tooltip = value; }
            }

            [Browsable(false)]
            public ToolboxItem ToolboxItem 
            {
                get { return this._item; }
                // Private setter: replacing the tool also overwrites the caption with the tool's
                // display name.
                private set
                {
                    _item = value;
                    Text = value.DisplayName;
                }
            }

            [DefaultValue(false)]
            public virtual bool Opened
            {
                get { return _opened; }
                set
                {
                    // The owner is repainted only when the value actually changes.
                    if (_opened != value)
                    {
                        _opened = value;
                        if (Owner != null) Owner.Invalidate();
                    }
                }
            }
            public bool ProjectSpecific
            {
                get { return _projectSpecific; }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
            }

            public override Item Clone()
            {
                // The clone copies the base caption, image and tooltip rather than the getters'
                // fallbacks, so it keeps falling back to the same tool. The same descriptor and
                // tool instances are shared, not duplicated.
                return new AttributeItem(_item, _compAttributeDescriptor, _projectSpecific)
                {
                    BackColor = BackColor,
                    ForeColor = ForeColor,
                    Text = base.Text,
                    Image = base.Image,
                    Tooltip = base.Tooltip
                };
            }
        }

        /// <summary>
        /// Implements <see cref="IList"/> to wrap the attribute tools in the toolbox container.
        /// </summary>
        private class ToolboxItemList : IList
        {
            /// <summary>
            /// When set, the list covers only this tab. When null, it covers every top-level tab of
            /// _toolbox.
            /// </summary>
            private Tab _tab;
            private AttributeToolbox _toolbox;

            /// <summary>
            /// Initializes a new instance of the <see cref="ToolboxItemList"/> class for the given tab.
            /// </summary>
            /// <param name="tab">The tab this list belongs to.</param>
            public ToolboxItemList(Tab tab)
            {
                _tab = tab;
                // Becomes null if the tab belongs to some other kind of toolbox, but Count and
                // GetEnumerator use _tab first whenever it is set.
                _toolbox = tab.Toolbox as AttributeToolbox;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ToolboxItemList"/> class for the toolbox itself.
            /// </summary>
            /// <param name="toolbox">The toolbox.</param>
            public ToolboxItemList(AttributeToolbox toolbox)
            {
                _toolbox = toolbox;
            }

            /// <summary>
            /// The list cannot be changed through IList: Add reports -1 and the other mutators do
            /// nothing. Only Count and enumeration return data.
            /// </summary>
            public int Add(object value)
            {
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
                get {
                    // Count includes every item in the tab, pointer items too, whereas the
                    // enumerator yields only AttributeItems, so the two can differ.
                    if (_tab != null) return _tab.Items.Count;

                    // Toolbox-wide count sums the items of the top-level tabs only; nested tabs
                    // are not included.
                    int count = 0;
                    foreach (Tab tab in _toolbox.Categories)
                        count += tab.Items.Count;
                    return count;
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
                // Each AttributeItem is yielded as a new ToolboxItemContainer wrapping its
                // ToolboxItem, so containers are rebuilt on every enumeration.
                if (_tab != null)
                    foreach (Item item in _tab.Items)
                    {
                        AttributeItem aItem = item as AttributeItem;
                        if (aItem != null)
                            yield return new ToolboxItemContainer(aItem.ToolboxItem);
                    }
                else
                {
                    // The whole-toolbox branch walks top-level tabs in order and skips items that
                    // are not AttributeItems.
                    foreach (Tab tab in _toolbox.Categories)
                        foreach (Item item in tab.Items) {
                            AttributeItem aItem = item as AttributeItem;
                            if (aItem != null)
                                yield return new ToolboxItemContainer(aItem.ToolboxItem); 
                        }
                }
            }
        }

        /// <summary>
        /// Implements <see cref="IToolboxService"/> using
        /// the containing <see cref="AttributeToolbox"/>. 
        /// </summary>
        internal class TBService : ToolboxService
        {
            /// <summary>
            /// Every service call is forwarded to this toolbox.
            /// </summary>
            private AttributeToolbox _toolbox;

            /// <summary>
            /// Initializes a new instance of the <see cref="TBService"/> class.
            /// </summary>
            /// <param name="toolbox">The toolbox.</param>
            public TBService(AttributeToolbox toolbox)
            {
                _toolbox = toolbox;
            }

            public IComplexAttributeDescriptor GetComplexAttributeDescriptor()
            {
                // Returns null when nothing is selected. Otherwise the selected item is treated as
                // an AttributeItem to read its descriptor.
                if (_toolbox.SelectedItem == null)
                    return null;

                return (_toolbox.SelectedItem as AttributeItem).ComplexAttributeDescriptor;
            }

            /// <summary>
            /// Gets the toolbox.
            /// </summary>
            public AttributeToolbox Toolbox
            {
                get { return _toolbox; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether the selected item is enabled.
            /// </summary>
            public bool SelectedItemEnabled
            {
                // Set-only; does nothing when no item is selected.
                set { if (_toolbox.SelectedItem != null) _toolbox.SelectedItem.Enabled = value; }
            }

            protected override CategoryNameCollection CategoryNames
            {
                get
                {
                    // Only visible top-level tabs are reported as categories, by caption.
                    List<string> tabNames = new List<string>();
                    foreach(Tab tab in _toolbox.Categories)
                        if (tab.Visible)
                            tabNames.Add(tab.Text);

                    return new CategoryNameCollection(tabNames.ToArray());
                }
            }

            protected override IList GetItemContainers(string categoryName)
            {
                Tab tab = _toolbox.Categories[categoryName];
                // Unlike the toolbox's SelectedCategory setter, an unknown category name is an
                // error here. The exception message is the parameter name.
                if (tab == null) throw new ArgumentException("categoryName");
                return new ToolboxItemList(tab);
            }

            protected override IList GetItemContainers()
            {
                return new ToolboxItemList(_toolbox);
            }

            protected override void Refresh()
            {
                _toolbox.Refresh();
            }

            protected override string SelectedCategory
            {
                get { return _toolbox.SelectedCategory; }
                set { _toolbox.SelectedCategory = value; }
            }

            protected override ToolboxItemContainer SelectedItemContainer
            {
                get
                    {
                    // A new container is built around the selected tool on each read; null means
                    // no tool is selected.
                    ToolboxItem item = _toolbox.GetSelectedToolboxItem();
                    if (item == null) return null;
                    return new ToolboxItemContainer(item); 
                }
                // A null container clears the selection, which selects the pointer item; otherwise
                // the container is unwrapped with no creators and matched by instance.
                set { _toolbox.SetSelectedToolboxItem(value == null ? null : value.GetToolboxItem(null)); }
            }

            protected override bool SetCursor()
            {
                // Delegates the cursor choice; the result is true only when a tool is selected.
                return _toolbox.SetCursor();
            }

            /// <summary>
            /// Creates a toolbox item container for the given data.
            /// </summary>
            /// <param name="dataObject">Drag&drop data.</param>
            /// <returns></returns>
            protected override ToolboxItemContainer CreateItemContainer(IDataObject dataObject)
            {
                // Drag data carrying an AttributeItem is turned into a container for its
                // ToolboxItem; any other data goes to the base implementation.
                AttributeItem item = _toolbox.GetDragDropTool(dataObject) as AttributeItem;
                if (item != null) {
                    // No designer host is passed when the container is built.
                    ToolboxItemContainer itemc = CreateItemContainer(item.ToolboxItem, null);
                    return itemc;
                }

                return base.CreateItemContainer(dataObject);
            }

            /// <summary>
            /// Determines whether the given drag&drop data represents the item container
            /// to service.
            /// </summary>
            /// <param name="dataObject">Drag&drop data.</param>
            /// <param name="host">Designer host.</param>
            /// <returns></returns>
            protected override bool IsItemContainer(IDataObject dataObject, IDesignerHost host)
            {
                return base.IsItemContainer(dataObject, host);
            }

            private static Type _itemType = typeof(Item);

            protected override void SelectedItemContainerUsed()
            {
                // Holding Ctrl when a tool has been used skips the base handling, so the current
                // selection is left as it is.
                if ((ModifierKeys & Keys.Control) != 0) return;
                base.SelectedItemContainerUsed();
            }
        }
    }
}
