/*
 * Wraps the native front-end sheet, page and control descriptors behind the model interfaces and
 * lets design mode edit them. Each static GetObject returns null for a null pointer and otherwise
 * asks m_MetaDescriptor for the wrapper, and child lists are rebuilt from Front_GetChildren on
 * every read, as design-mode wrappers while IsDesignMode() is true. Properties are read and
 * written by string key through NativeMethods. Removing a page or control only sets its "deleted"
 * flag; adding clears that flag and then attaches the object to its new parent, and NewPage and
 * NewControl create parentless objects for that step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

using SolroFen.Internal.Model.Descriptor;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Internal.Frontend
{
    public partial class SheetDescriptor
    {
        public unsafe SheetDescriptor(CSolroFenFrontend_SheetDescriptor* pUnmanaged) : base(pUnmanaged) { }

        /// <summary>
        /// A null pointer gives null; any other is passed to m_MetaDescriptor, which supplies the
        /// wrapper.
        /// </summary>
        public static unsafe SheetDescriptor GetObject(CSolroFenFrontend_SheetDescriptor* pUnmanaged)
        {
            return pUnmanaged == null ? null : m_MetaDescriptor.GetObject(pUnmanaged);
        }

        /// <summary>
        /// Entity descriptor of the sheet, resolved by EntityDescriptorFactory from the native
        /// pointer.
        /// </summary>
        public virtual unsafe IEntityDescriptor EntityDesc
        { get { return EntityDescriptorFactory.GetObject(NativeMethods.Front_GetEntityDesc(m_pUnmanaged)); } }

        /// <summary>The pages of the sheet, as design-mode pages while the front end is in design mode.</summary>
        public virtual unsafe List<IPropertyPageDescriptor> PropertyPages
        {
            get
            {
                List<IPropertyPageDescriptor> list = new List<IPropertyPageDescriptor>();
                // IsDesignMode() is asked for each child, so the wrapper type follows the mode in
                // force at the time of the read.
                foreach (IntPtr p in NativeMethods.Front_GetChildren(m_pUnmanaged))
                    list.Add(IsDesignMode() ? DesignModePropertyPageDescriptor.GetObject((CSolroFenFrontend_DesignModePropertyPageDescriptor*)p)
                        : PropertyPageDescriptor.GetObject((CSolroFenFrontend_PropertyPageDescriptor*)p));
                return list;
            }
        }

        public virtual Size PageSize { get { return new Size(Width, Height); } }
    }

    public partial class DesignModeSheetDescriptor
    {
        public virtual unsafe void Add(IDesignModePropertyPageDescriptor ppDesc)
        {
            // Only a DesignModePropertyPageDescriptor is accepted; another implementation makes
            // the cast throw InvalidCastException.
            DesignModePropertyPageDescriptor page = (DesignModePropertyPageDescriptor)ppDesc;
            // Clearing the flag first lets a page removed with RemovePage be added back.
            NativeMethods.Front_Set(page.GetUnmanagedPtr(), "deleted", 0);
            // Front_SetParent attaches the page to this sheet's native object.
            NativeMethods.Front_SetParent(page.GetUnmanagedPtr(), m_pUnmanaged);
        }

        public virtual void GetDesignModePropertyPages(ref List<IDesignModePropertyPageDescriptor> list)
        {
            // Appends without clearing; the cast holds only while PropertyPages returns
            // design-mode pages.
            foreach (IPropertyPageDescriptor page in PropertyPages)
                list.Add((IDesignModePropertyPageDescriptor)page);
        }

        public virtual unsafe void RemovePage(IDesignModePropertyPageDescriptor pPageDescriptor)
        {
            // Removal only marks the page deleted; it is not detached here, and Add can restore
            // it.
            NativeMethods.Front_Set(((DesignModePropertyPageDescriptor)pPageDescriptor).GetUnmanagedPtr(), "deleted", 1);
        }
    }

    public partial class PropertyPageDescriptor
    {
        public unsafe PropertyPageDescriptor(CSolroFenFrontend_PropertyPageDescriptor* pUnmanaged) : base(pUnmanaged) { }

        /// <summary>
        /// Same null check and lookup as SheetDescriptor.GetObject.
        /// </summary>
        public static unsafe PropertyPageDescriptor GetObject(CSolroFenFrontend_PropertyPageDescriptor* pUnmanaged)
        {
            return pUnmanaged == null ? null : m_MetaDescriptor.GetObject(pUnmanaged);
        }

        public virtual unsafe string Name { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "name")); } }
        public virtual unsafe string EntityId { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "entityid")); } }
        public virtual unsafe IEntityDescriptor EntityDesc
        { get { return EntityDescriptorFactory.GetObject(NativeMethods.Front_GetEntityDesc(m_pUnmanaged)); } }

        /// <summary>The controls of the page, as design-mode controls while the front end is in design mode.</summary>
        public virtual unsafe List<IControlDescriptor> Controls
        {
            get
            {
                List<IControlDescriptor> list = new List<IControlDescriptor>();
                // As for sheet pages, each child is wrapped according to the mode in force when
                // the list is read.
                foreach (IntPtr p in NativeMethods.Front_GetChildren(m_pUnmanaged))
                    list.Add(IsDesignMode() ? DesignModeControlDescriptor.GetObject((CSolroFenFrontend_DesignModeControlDescriptor*)p)
                        : ControlDescriptor.GetObject((CSolroFenFrontend_ControlDescriptor*)p));
                return list;
            }
        }
    }

    public partial class DesignModePropertyPageDescriptor
    {
        /// <summary>
        /// The design-mode pointer is cast to the plain page type for the base constructor.
        /// </summary>
        public unsafe DesignModePropertyPageDescriptor(CSolroFenFrontend_DesignModePropertyPageDescriptor* pUnmanaged)
            : base((CSolroFenFrontend_PropertyPageDescriptor*)pUnmanaged) { }

        /// <summary>A new page of the front end, on no sheet yet (a sheet's Add takes it).</summary>
        public static unsafe DesignModePropertyPageDescriptor NewPage(string sName)
        {
            // The null first argument gives the page no parent; GetObject returns null if creation
            // yields a null pointer.
            return GetObject((CSolroFenFrontend_DesignModePropertyPageDescriptor*)NativeMethods.Front_CreatePage(null, sName));
        }

        string IDesignModePropertyPageDescriptor.Name
        {
            get { return Name; }
            // Writes the same "name" key the Name getter reads.
            set { unsafe { NativeMethods.Front_Set(m_pUnmanaged, "name", value); } }
        }

        string IDesignModePropertyPageDescriptor.Title
        {
            get { return Title; }
            set { unsafe { NativeMethods.Front_Set(m_pUnmanaged, "title", value); } }
        }

        ISheetDescriptor IDesignModePropertyPageDescriptor.SheetDesc
        {
            get { return SheetDesc; }
            // Moves the page through Front_SetParent; unlike DesignModeSheetDescriptor.Add it
            // leaves the "deleted" flag as it is, and the value must be a SheetDescriptor for the
            // cast.
            set { unsafe { NativeMethods.Front_SetParent(m_pUnmanaged, ((SheetDescriptor)value).GetUnmanagedPtr()); } }
        }

        public virtual unsafe int TabPosition
        {
            // The tab value passes through unchanged, unlike the control's TabPosition setter,
            // which stores ten times the value.
            get { return NativeMethods.Front_GetInt(m_pUnmanaged, "tab"); }
            set { NativeMethods.Front_Set(m_pUnmanaged, "tab", value); }
        }

        public virtual unsafe bool IsDeleted
        {
            // Deleted flag as an int, nonzero meaning true.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return NativeMethods.Front_GetInt(m_pUnmanaged, "deleted") != 0; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeMethods.Front_Set(m_pUnmanaged, "deleted", value ? 1 : 0); }
        }

        public virtual void GetDesignModeControls(ref List<IDesignModeControlDescriptor> list)
        {
            // Appends to the caller's list; the cast needs Controls to have built design-mode
            // wrappers.
            foreach (IControlDescriptor control in Controls)
                list.Add((IDesignModeControlDescriptor)control);
        }

        public virtual unsafe void RemoveControl(IDesignModeControlDescriptor pControlDescriptor)
        {
            // Only sets the flag, so IsControlAdded reports false although the control keeps its
            // page.
            NativeMethods.Front_Set(((ControlDescriptor)pControlDescriptor).GetUnmanagedPtr(), "deleted", 1);
        }

        public virtual unsafe void AddControl(IDesignModeControlDescriptor pControlDescriptor)
        {
            // The cast to ControlDescriptor reaches the native pointer; the flag is cleared before
            // the control is attached to this page.
            CSolroFenFrontend_ControlDescriptor* pControl = ((ControlDescriptor)pControlDescriptor).GetUnmanagedPtr();
            NativeMethods.Front_Set(pControl, "deleted", 0);
            NativeMethods.Control_SetPropPageDesc(pControl, m_pUnmanaged);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsControlAdded(IDesignModeControlDescriptor pControlDescriptor)
        {
            CSolroFenFrontend_ControlDescriptor* pControl = ((ControlDescriptor)pControlDescriptor).GetUnmanagedPtr();
            // True only when the control is a direct child of this page and not flagged deleted; a
            // control removed with RemoveControl gives false.
            return NativeMethods.PropertyPage_IsDirectControl(m_pUnmanaged, pControl) != 0 && NativeMethods.Front_GetInt(pControl, "deleted") == 0;
        }
    }

    public partial class ControlDescriptor
    {
        public unsafe ControlDescriptor(CSolroFenFrontend_ControlDescriptor* pUnmanaged) : base(pUnmanaged)
        {
            // The name is copied once, at construction, into m_csControlName.
            m_csControlName = new string(NativeMethods.Front_GetString(pUnmanaged, "name"));
        }

        public static unsafe ControlDescriptor GetObject(CSolroFenFrontend_ControlDescriptor* pUnmanaged)
        {
            return pUnmanaged == null ? null : m_MetaDescriptor.GetObject(pUnmanaged);
        }

        /// <summary>
        /// Each read copies the native string stored under its key.
        /// </summary>
        public virtual unsafe string Label { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "label")); } }
        public virtual unsafe string HelpText { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "helptext")); } }
        public virtual unsafe string DataField { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "attribute")); } }

        /// <summary>The control's rectangle on its page, a boxed Rect.</summary>
        public virtual unsafe ValueType Coordinates
        {
            get
            {
                CRect rc;
                // The native rectangle is copied into a stack CRect and returned as a boxed Rect.
                NativeMethods.Front_GetRect(m_pUnmanaged, &rc);
                return new Rect(&rc);
            }
        }

        public virtual Size SizeProp
        {
            get
            {
                Rect rc = (Rect)Coordinates;
                // Right minus Left and Bottom minus Top: edges 0, 0, 80, 24 give 80 by 24.
                return new Size(rc.Right - rc.Left, rc.Bottom - rc.Top);
            }
        }

        public virtual unsafe UnitBase Unit { get { return UnitBaseFactory.GetObject(NativeMethods.Front_GetUnit(m_pUnmanaged)); } }
        public virtual unsafe IEntityDescriptor EntityDesc { get { return EntityDescriptorFactory.GetObject(NativeMethods.Front_GetEntityDesc(m_pUnmanaged)); } }

        /// <summary>The complex attribute the control shows: its attribute in the class of its form.</summary>
        public virtual unsafe IComplexAttributeDescriptor ComplexAttributeDesc
        {
            get
            {
                string sDataField = DataField;
                IEntityDescriptor entity = EntityDesc;
                // Null when there is no entity or the data field is empty; otherwise the entity
                // resolves the field as a path.
                return entity == null || sDataField.Length == 0 ? null : entity.GetComplexAttributeDesc(sDataField);
            }
        }
    }

    public partial class DesignModeControlDescriptor
    {
        /// <summary>
        /// Casts to the plain control pointer for the base constructor.
        /// </summary>
        public unsafe DesignModeControlDescriptor(CSolroFenFrontend_DesignModeControlDescriptor* pUnmanaged)
            : base((CSolroFenFrontend_ControlDescriptor*)pUnmanaged) { }

        /// <summary>A new control of the front end, on no page yet (a page's AddControl takes it).</summary>
        public static unsafe DesignModeControlDescriptor NewControl(IControlDescriptor.Type type, string sName)
        {
            // The type is passed as its int value, and the null first argument leaves the control
            // without a page.
            return GetObject((CSolroFenFrontend_DesignModeControlDescriptor*)NativeMethods.Front_CreateControl(null, (int)type, sName));
        }

        /// <summary>
        /// Every design-mode write funnels through here by key.
        /// </summary>
        unsafe void Set(string sKey, object value) { NativeMethods.Front_Set(m_pUnmanaged, sKey, value); }

        IControlDescriptor.Type IDesignModeControlDescriptor.Controltype { get { return Controltype; } set { Set("type", (int)value); } }
        /// <summary>
        /// Booleans are stored as 1 or 0 under their keys.
        /// </summary>
        bool IDesignModeControlDescriptor.Visible { get { return Visible; } set { Set("visible", value ? 1 : 0); } }
        bool IDesignModeControlDescriptor.ReadOnly { get { return ReadOnly; } set { Set("readonly", value ? 1 : 0); } }
        bool IDesignModeControlDescriptor.Needed { get { return Needed; } set { Set("needed", value ? 1 : 0); } }
        string IDesignModeControlDescriptor.Label { get { return Label; } set { Set("label", value); } }
        string IDesignModeControlDescriptor.HelpText { get { return HelpText; } set { Set("helptext", value); } }
        /// <summary>
        /// Stored as ten times the given value, so 3 becomes 30 under "tab"; the getter returns the
        /// TabPosition member.
        /// </summary>
        int IDesignModeControlDescriptor.TabPosition { get { return TabPosition; } set { Set("tab", value * 10); } }
        /// <summary>
        /// A null unit writes a null native pointer; otherwise the unit's NativePtr is stored.
        /// </summary>
        UnitBase IDesignModeControlDescriptor.Unit { get { return Unit; } set { unsafe { NativeMethods.Front_SetUnit(m_pUnmanaged, value == null ? null : value.NativePtr); } } }

        IControlDescriptor IDesignModeControlDescriptor.BaseControlDesc
        {
            get { return BaseControlDesc; }
            // A null base control writes a null pointer; any other value must be a
            // ControlDescriptor for the cast.
            set { unsafe { NativeMethods.Control_SetBaseControlDesc(m_pUnmanaged, value == null ? null : ((ControlDescriptor)value).GetUnmanagedPtr()); } }
        }

        /// <summary>Binds the control to the complex attribute (its path becomes the data field).</summary>
        IComplexAttributeDescriptor IDesignModeControlDescriptor.ComplexAttributeDesc
        {
            get { return ComplexAttributeDesc; }
            // Goes through the DataField setter below, so the native attribute link is updated as
            // well; null clears the field to an empty string.
            set { DataField = value == null ? "" : value.Name; }
        }

        Point IDesignModeControlDescriptor.Location
        {
            get { return Location; }
            // Moving keeps the current size: size 100 by 20 moved to (5, 8) gives the rectangle 5,
            // 8, 105, 28.
            set { unsafe { Size size = SizeProp; NativeMethods.Front_SetRect(m_pUnmanaged, value.X, value.Y, value.X + size.Width, value.Y + size.Height); } }
        }

        Size IDesignModeControlDescriptor.SizeProp
        {
            get { return SizeProp; }
            // Resizing keeps the top-left corner taken from Location.
            set { unsafe { Point pt = Location; NativeMethods.Front_SetRect(m_pUnmanaged, pt.X, pt.Y, pt.X + value.Width, pt.Y + value.Height); } }
        }

        /// <summary>
        /// Hides the base DataField so that setting it also links the native attribute descriptor.
        /// </summary>
        public virtual new unsafe string DataField
        {
            get { return base.DataField; }
            set
            {
                // The path is resolved against the control's own entity descriptor; no entity, a
                // null or empty value, or a path the entity does not know all give a null path.
                CSolroFen_EntityDescriptor* pEntity = NativeMethods.Front_GetEntityDesc(m_pUnmanaged);
                CSolroFen_ComplexAttributeDescriptor* pPath = pEntity == null || string.IsNullOrEmpty(value) ? null : pEntity->getComplexAttributeDesc(value);
                // The control is linked to the selected attribute of the path, or to null when the
                // path did not resolve.
                NativeMethods.Front_SetAttributeDesc(m_pUnmanaged, pPath == null ? null : NativeMethods.ComplexAttributeDescriptor_GetSelAttributeDesc(pPath));
                // The text is stored even when it did not resolve; null becomes an empty string.
                Set("attribute", value ?? "");
            }
        }

        public virtual unsafe bool IsDeleted
        {
            // Same int flag that RemoveControl and AddControl write.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return NativeMethods.Front_GetInt(m_pUnmanaged, "deleted") != 0; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { Set("deleted", value ? 1 : 0); }
        }

        /// <summary>
        /// A nonzero "modified" value reads as true; there is no setter.
        /// </summary>
        public virtual unsafe bool IsModified
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return NativeMethods.Front_GetInt(m_pUnmanaged, "modified") != 0; }
        }
    }
}
