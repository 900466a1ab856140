/*
 * Reads descriptors of the Cad front end from unmanaged objects reached through m_pUnmanaged, and
 * lets the design-mode descriptors write back to them. Attribute and entity descriptors call
 * methods on the native struct directly, while control, page and sheet descriptors go through
 * NativeMethods with a string key such as "name" or "deleted". Nothing is cached: each read copies
 * a native string or builds a new list of new wrapper objects. Flags cross as ints, nonzero
 * meaning true, and the design-mode setters write the same keys the getters read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

using SolroFen.Internal.Model.Descriptor;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Internal.Frontend.Cad
{
    public partial class CadAttributeDescriptor
    {
        /// <summary>
        /// new string(char*) copies the native text up to its terminating null on every read.
        /// </summary>
        public virtual unsafe string Name { get { return new string(((CSolroFen_AttributeDescriptor*)m_pUnmanaged)->getName()); } }
        public virtual unsafe string PrintName { get { return new string(((CSolroFen_AttributeDescriptor*)m_pUnmanaged)->getPrintName()); } }
        public virtual unsafe string HelpText { get { return new string(((CSolroFen_AttributeDescriptor*)m_pUnmanaged)->getHelpText()); } }
        /// <summary>
        /// Not read from native memory: the text form of SemanticProp.
        /// </summary>
        public virtual string Type { get { return SemanticProp.ToString(); } }
        /// <summary>
        /// The native int becomes a bool by comparing with zero; MarshalAs U1 marks the returned
        /// bool as one byte.
        /// </summary>
        public virtual unsafe bool IsDeleted { [return: MarshalAs(UnmanagedType.U1)] get { return ((CSolroFen_AttributeDescriptor*)m_pUnmanaged)->isDeleted() != 0; } }
        /// <summary>
        /// UnitBaseFactory turns the native unit pointer into its managed UnitBase.
        /// </summary>
        public virtual unsafe UnitBase Unit { get { return UnitBaseFactory.GetObject(((CSolroFen_AttributeDescriptor*)m_pUnmanaged)->getUnit()); } }
    }

    public partial class CadEntityDescriptor
    {
        public virtual unsafe string Name { get { return new string(((CSolroFen_EntityDescriptor*)m_pUnmanaged)->getName()); } }
        public virtual unsafe string PrintName { get { return new string(((CSolroFen_EntityDescriptor*)m_pUnmanaged)->getPrintName()); } }

        public virtual unsafe List<IAttributeDescriptor> AttributeDescriptors
        {
            get
            {
                CSolroFen_EntityDescriptor* pEntity = (CSolroFen_EntityDescriptor*)m_pUnmanaged;
                List<IAttributeDescriptor> list = new List<IAttributeDescriptor>();
                // The count is read again on each pass; every read returns a new list of new
                // CadAttributeDescriptor wrappers, each pointer cast to the Cad attribute type.
                for (int i = 0; i < pEntity->getAttributeCount(); i++)
                    list.Add(new CadAttributeDescriptor((CSolroFenCad_AttributeDescriptor*)pEntity->getAttributeDesc(i)));
                return list;
            }
        }

        public virtual unsafe List<IEntityDescriptor> DerivedEntityDescriptors
        {
            get
            {
                CSolroFen_EntityDescriptor* pEntity = (CSolroFen_EntityDescriptor*)m_pUnmanaged;
                List<IEntityDescriptor> list = new List<IEntityDescriptor>();
                // Same pattern for derived entities, wrapped as CadEntityDescriptor.
                for (int i = 0; i < pEntity->getDerivedCount(); i++)
                    list.Add(new CadEntityDescriptor((CSolroFenCad_EntityDescriptor*)pEntity->getDerivedDesc(i)));
                return list;
            }
        }
    }

    public partial class CadControlDescriptor
    {
        /// <summary>
        /// Control fields are read by key from the native object; these keys match the ones the
        /// design-mode setters below write.
        /// </summary>
        public virtual unsafe string ControlName { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "name")); } }
        public virtual unsafe string DataField { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "attribute")); } }
        public virtual unsafe string Label { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "label")); } }
        public virtual unsafe string HelpText { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "helptext")); } }
        public virtual unsafe UnitBase Unit { get { return UnitBaseFactory.GetObject(NativeMethods.Front_GetUnit(m_pUnmanaged)); } }

        public virtual unsafe ValueType Coordinates
        {
            get
            {
                // A stack CRect is filled through its address and wrapped in a Rect, which is
                // returned boxed as ValueType.
                CRect rc;
                NativeMethods.Front_GetRect(m_pUnmanaged, &rc);
                return new Rect(&rc);
            }
        }

        public virtual Size SizeProp
        {
            get
            {
                Rect rc = (Rect)Coordinates;
                // Width and height come from the rectangle's edges: Left 10, Right 110, Top 5,
                // Bottom 25 gives 100 by 20.
                return new Size(rc.Right - rc.Left, rc.Bottom - rc.Top);
            }
        }
    }

    public partial class CadDesignModeControlDescriptor
    {
        /// <summary>
        /// Every design-mode write goes through here, under the same key the matching getter reads.
        /// </summary>
        unsafe void Set(string sKey, object value) { NativeMethods.Front_Set(m_pUnmanaged, sKey, value); }

        /// <summary>
        /// Explicit interface members: getters reuse the public read properties, setters write the
        /// same keys.
        /// </summary>
        string IDesignModeControlDescriptor.ControlName { get { return ControlName; } set { Set("name", value); } }
        /// <summary>
        /// The control type is stored as its int value.
        /// </summary>
        IControlDescriptor.Type IDesignModeControlDescriptor.Controltype { get { return Controltype; } set { Set("type", (int)value); } }
        string IDesignModeControlDescriptor.Label { get { return Label; } set { Set("label", value); } }
        string IDesignModeControlDescriptor.HelpText { get { return HelpText; } set { Set("helptext", value); } }

        string IDesignModeControlDescriptor.DataField
        {
            get { return DataField; }
            // A null data field is stored as an empty string.
            set { unsafe { Set("attribute", value ?? ""); } }
        }

        bool IDesignModeControlDescriptor.IsDeleted
        {
            // Deletion is an int flag; setting true writes 1, false writes 0.
            get { unsafe { return NativeMethods.Front_GetInt(m_pUnmanaged, "deleted") != 0; } }
            set { Set("deleted", value ? 1 : 0); }
        }

        /// <summary>
        /// Only read here; no setter writes "modified".
        /// </summary>
        public virtual unsafe bool IsModified { [return: MarshalAs(UnmanagedType.U1)] get { return NativeMethods.Front_GetInt(m_pUnmanaged, "modified") != 0; } }

        Point IDesignModeControlDescriptor.Location
        {
            get { return Location; }
            // Moving keeps the size: with size 100 by 20, moving to (5, 8) sets the rectangle to
            // 5, 8, 105, 28.
            set { unsafe { Size size = SizeProp; NativeMethods.Front_SetRect(m_pUnmanaged, value.X, value.Y, value.X + size.Width, value.Y + size.Height); } }
        }

        Size IDesignModeControlDescriptor.SizeProp
        {
            get { return SizeProp; }
            // Resizing keeps the top-left corner and moves only the right and bottom edges.
            set { unsafe { Point pt = Location; NativeMethods.Front_SetRect(m_pUnmanaged, pt.X, pt.Y, pt.X + value.Width, pt.Y + value.Height); } }
        }
    }

    public partial class CadPropertyPageDescriptor
    {
        public virtual unsafe string Name { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "name")); } }
        public virtual unsafe string Title { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "title")); } }
        public virtual unsafe string EntityId { get { return new string(NativeMethods.Front_GetString(m_pUnmanaged, "entityid")); } }

        public virtual unsafe List<IControlDescriptor> Controls
        {
            get
            {
                List<IControlDescriptor> list = new List<IControlDescriptor>();
                // Each child is wrapped as a CadDesignModeControlDescriptor with no mode check, so
                // GetDesignModeControls can cast every entry.
                foreach (IntPtr p in NativeMethods.Front_GetChildren(m_pUnmanaged))
                    list.Add(new CadDesignModeControlDescriptor((CSolroFenCad_DesignModeControlDescriptor*)p));
                return list;
            }
        }
    }

    public partial class CadDesignModePropertyPageDescriptor
    {
        string IDesignModePropertyPageDescriptor.Title
        {
            get { return Title; }
            // Writes the "title" key the Title getter reads.
            set { unsafe { NativeMethods.Front_Set(m_pUnmanaged, "title", value); } }
        }

        public virtual unsafe bool IsDeleted
        {
            // Deleted flag as an int, 1 or 0; U1 marshals the bool as one byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return NativeMethods.Front_GetInt(m_pUnmanaged, "deleted") != 0; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeMethods.Front_Set(m_pUnmanaged, "deleted", value ? 1 : 0); }
        }

        public virtual void GetDesignModeControls(ref List<IDesignModeControlDescriptor> list)
        {
            // Appends to the caller's list without clearing it; the cast holds because Controls
            // wraps every child in a design-mode type.
            foreach (IControlDescriptor control in Controls)
                list.Add((IDesignModeControlDescriptor)control);
        }
    }

    public partial class CadSheetDescriptor
    {
        public virtual unsafe List<IPropertyPageDescriptor> PropertyPages
        {
            get
            {
                List<IPropertyPageDescriptor> list = new List<IPropertyPageDescriptor>();
                // Pages are always wrapped as design-mode page descriptors.
                foreach (IntPtr p in NativeMethods.Front_GetChildren(m_pUnmanaged))
                    list.Add(new CadDesignModePropertyPageDescriptor((CSolroFenCad_DesignModePropertyPageDescriptor*)p));
                return list;
            }
        }

        public virtual Size PageSize { get { return new Size(Width, Height); } }
    }

    public partial class CadDesignModeSheetDescriptor
    {
        public virtual void GetDesignModePropertyPages(ref List<IDesignModePropertyPageDescriptor> list)
        {
            // Appends without clearing; the cast relies on PropertyPages building design-mode
            // pages only.
            foreach (IPropertyPageDescriptor page in PropertyPages)
                list.Add((IDesignModePropertyPageDescriptor)page);
        }
    }
}
