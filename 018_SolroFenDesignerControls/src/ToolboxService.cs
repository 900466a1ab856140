/*
 * Takes the place of System.Drawing.Design's ToolboxService and ToolboxItemContainer for the toolbox
 * services of HostToolbox and AttributeToolbox: Mono declares both classes but leaves them
 * unimplemented (their constructors throw NotImplementedException). The IToolboxService calls of the
 * design surface are answered through the members the derived services override.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace SolroFen.Designer.Controls
{
    /// <summary>Holds one toolbox item for a toolbox service.</summary>
    [Serializable]
    public class ToolboxItemContainer
    {
        /// <summary>
        /// The item this container holds; it also decides equality, so two containers of the same
        /// item count as one.
        /// </summary>
        private ToolboxItem _item;

        public ToolboxItemContainer(ToolboxItem item)
        {
            _item = item;
        }

        /// <summary>
        /// Returns the held item whatever creators are passed; the calls in this service pass null.
        /// </summary>
        public virtual ToolboxItem GetToolboxItem(ICollection creators)
        {
            return _item;
        }

        /// <summary>
        /// Two containers are equal when their items are equal by the items' own Equals, two null
        /// items included, so RemoveToolboxItem can match a stored container with a new one made
        /// for the same item.
        /// </summary>
        public override bool Equals(object obj)
        {
            ToolboxItemContainer other = obj as ToolboxItemContainer;
            return other != null && Equals(_item, other._item);
        }

        /// <summary>
        /// Follows the item's hash, with 0 for a null item, so equal containers hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return _item == null ? 0 : _item.GetHashCode();
        }
    }

    /// <summary>Toolbox service over the item containers of a toolbox.</summary>
    public abstract class ToolboxService : IToolboxService
    {
        /// <summary>
        /// The IToolboxService calls below reach the derived service's toolbox only through these
        /// abstract members and the virtual hooks.
        /// </summary>
        protected abstract CategoryNameCollection CategoryNames { get; }

        protected abstract string SelectedCategory { get; set; }

        protected abstract ToolboxItemContainer SelectedItemContainer { get; set; }

        /// <summary>
        /// Items are added to and removed from the returned list directly, so a derived service
        /// must return its own list, not a copy.
        /// </summary>
        protected abstract IList GetItemContainers();

        protected abstract IList GetItemContainers(string categoryName);

        protected abstract void Refresh();

        /// <summary>
        /// Default false, which IToolboxService.SetCursor passes on to tell the caller that no
        /// cursor was set.
        /// </summary>
        protected virtual bool SetCursor()
        {
            return false;
        }

        /// <summary>
        /// A container is made only when the data object yields a ToolboxItem for that type;
        /// anything else gives null, which makes IsItemContainer false and DeserializeToolboxItem
        /// return null.
        /// </summary>
        protected virtual ToolboxItemContainer CreateItemContainer(IDataObject dataObject)
        {
            ToolboxItem item = dataObject.GetData(typeof(ToolboxItem)) as ToolboxItem;
            return item == null ? null : new ToolboxItemContainer(item);
        }

        /// <summary>
        /// The host is ignored here; adding, linking and selecting an item all make their
        /// containers through this overload.
        /// </summary>
        protected virtual ToolboxItemContainer CreateItemContainer(ToolboxItem item, IDesignerHost link)
        {
            return new ToolboxItemContainer(item);
        }

        protected virtual bool IsItemContainer(IDataObject dataObject, IDesignerHost host)
        {
            return CreateItemContainer(dataObject) != null;
        }

        /// <summary>
        /// By default a selected item is used once, so the selection is cleared.
        /// </summary>
        protected virtual void SelectedItemContainerUsed()
        {
            SelectedItemContainer = null;
        }

        /// <summary>
        /// Anything that is not already an IDataObject is wrapped in one, so the checks and the
        /// deserializing below read every input the same way.
        /// </summary>
        private static IDataObject AsDataObject(object data)
        {
            return data as IDataObject ?? new DataObject(data);
        }

        /// <summary>
        /// Each container is unwrapped to its item; a list entry that is not a ToolboxItemContainer
        /// makes the foreach cast throw.
        /// </summary>
        private static ToolboxItemCollection ToolboxItems(IList containers)
        {
            ArrayList items = new ArrayList();
            foreach (ToolboxItemContainer container in containers)
                items.Add(container.GetToolboxItem(null));
            return new ToolboxItemCollection((ToolboxItem[])items.ToArray(typeof(ToolboxItem)));
        }

        #region IToolboxService

        CategoryNameCollection IToolboxService.CategoryNames { get { return CategoryNames; } }

        string IToolboxService.SelectedCategory
        {
            get { return SelectedCategory; }
            set { SelectedCategory = value; }
        }

        // The toolbox keeps no item creators of other clipboard formats.
        void IToolboxService.AddCreator(ToolboxItemCreatorCallback creator, string format) { }

        void IToolboxService.AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host) { }

        void IToolboxService.RemoveCreator(string format) { }

        void IToolboxService.RemoveCreator(string format, IDesignerHost host) { }

        /// <summary>
        /// Linked and plain adds differ only in the host handed to CreateItemContainer; with a
        /// category, the container goes into that category's list.
        /// </summary>
        void IToolboxService.AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host)
        {
            GetItemContainers().Add(CreateItemContainer(toolboxItem, host));
        }

        void IToolboxService.AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host)
        {
            GetItemContainers(category).Add(CreateItemContainer(toolboxItem, host));
        }

        void IToolboxService.AddToolboxItem(ToolboxItem toolboxItem)
        {
            GetItemContainers().Add(CreateItemContainer(toolboxItem, null));
        }

        void IToolboxService.AddToolboxItem(ToolboxItem toolboxItem, string category)
        {
            GetItemContainers(category).Add(CreateItemContainer(toolboxItem, null));
        }

        /// <summary>
        /// Looks for a ToolboxItem in the serialized object through CreateItemContainer; the
        /// DataObject that SerializeToolboxItem makes has this form, and an object without a
        /// ToolboxItem gives null.
        /// </summary>
        ToolboxItem IToolboxService.DeserializeToolboxItem(object serializedObject)
        {
            ToolboxItemContainer container = CreateItemContainer(AsDataObject(serializedObject));
            return container == null ? null : container.GetToolboxItem(null);
        }

        ToolboxItem IToolboxService.DeserializeToolboxItem(object serializedObject, IDesignerHost host)
        {
            // The host overloads here and below drop the host and answer as the overload without
            // it.
            return ((IToolboxService)this).DeserializeToolboxItem(serializedObject);
        }

        /// <summary>
        /// Null while no container is selected.
        /// </summary>
        ToolboxItem IToolboxService.GetSelectedToolboxItem()
        {
            ToolboxItemContainer container = SelectedItemContainer;
            return container == null ? null : container.GetToolboxItem(null);
        }

        ToolboxItem IToolboxService.GetSelectedToolboxItem(IDesignerHost host)
        {
            return ((IToolboxService)this).GetSelectedToolboxItem();
        }

        ToolboxItemCollection IToolboxService.GetToolboxItems()
        {
            return ToolboxItems(GetItemContainers());
        }

        ToolboxItemCollection IToolboxService.GetToolboxItems(IDesignerHost host)
        {
            return ToolboxItems(GetItemContainers());
        }

        ToolboxItemCollection IToolboxService.GetToolboxItems(string category)
        {
            return ToolboxItems(GetItemContainers(category));
        }

        ToolboxItemCollection IToolboxService.GetToolboxItems(string category, IDesignerHost host)
        {
            return ToolboxItems(GetItemContainers(category));
        }

        bool IToolboxService.IsSupported(object serializedObject, IDesignerHost host)
        {
            return IsItemContainer(AsDataObject(serializedObject), host);
        }

        /// <summary>
        /// IsSupported and IsToolboxItem make the same test, and the filter attributes are ignored.
        /// </summary>
        bool IToolboxService.IsSupported(object serializedObject, ICollection filterAttributes)
        {
            return IsItemContainer(AsDataObject(serializedObject), null);
        }

        bool IToolboxService.IsToolboxItem(object serializedObject)
        {
            return IsItemContainer(AsDataObject(serializedObject), null);
        }

        bool IToolboxService.IsToolboxItem(object serializedObject, IDesignerHost host)
        {
            return IsItemContainer(AsDataObject(serializedObject), host);
        }

        void IToolboxService.Refresh()
        {
            Refresh();
        }

        /// <summary>
        /// A new container stands in for the stored one: it equals any stored container of the same
        /// item, so the list's Remove can find that one.
        /// </summary>
        void IToolboxService.RemoveToolboxItem(ToolboxItem toolboxItem)
        {
            GetItemContainers().Remove(new ToolboxItemContainer(toolboxItem));
        }

        void IToolboxService.RemoveToolboxItem(ToolboxItem toolboxItem, string category)
        {
            GetItemContainers(category).Remove(new ToolboxItemContainer(toolboxItem));
        }

        /// <summary>
        /// Lets a derived service decide what happens once the selected item has been placed; by
        /// default it is deselected.
        /// </summary>
        void IToolboxService.SelectedToolboxItemUsed()
        {
            SelectedItemContainerUsed();
        }

        /// <summary>
        /// Wraps the item in a new DataObject, which DeserializeToolboxItem and IsToolboxItem read
        /// through CreateItemContainer.
        /// </summary>
        object IToolboxService.SerializeToolboxItem(ToolboxItem toolboxItem)
        {
            return new DataObject(toolboxItem);
        }

        bool IToolboxService.SetCursor()
        {
            return SetCursor();
        }

        /// <summary>
        /// Null clears the selection; any other item gets a fresh container made without a host, so
        /// a derived CreateItemContainer decides what is stored.
        /// </summary>
        void IToolboxService.SetSelectedToolboxItem(ToolboxItem toolboxItem)
        {
            SelectedItemContainer = toolboxItem == null ? null : CreateItemContainer(toolboxItem, null);
        }

        #endregion
    }
}
