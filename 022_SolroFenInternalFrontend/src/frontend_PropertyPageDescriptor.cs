/*
 * Wraps native frontend property page and control descriptors in managed objects and keeps one
 * wrapper per native pointer. Each family has three parts: a base class that holds the pointer,
 * pools that map the pointer's address to its wrapper, and a descriptor class whose static pools
 * hand those wrappers out. Asking a pool twice for the same address therefore returns the same
 * managed instance. Pools only add entries and live in static fields, so wrappers stay alive for
 * as long as the type does. Design-mode subclasses hide the read getters with forwarding members
 * and add setters that write back to the native descriptor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;

using SolroFen.Internal.Frontend.Interfaces;
using ATL;

namespace SolroFen.Internal.Frontend
{
    [Serializable]
    public class PropertyPageDescriptorBase
    {
        /// <summary>
        /// Native page descriptor. Subclasses pass it to NativeMethods, and other code reads it
        /// through GetUnmanagedPtr.
        /// </summary>
        protected unsafe CSolroFenFrontend_PropertyPageDescriptor* m_pUnmanaged;
        public unsafe CSolroFenFrontend_PropertyPageDescriptor* GetUnmanagedPtr() { return m_pUnmanaged; }
        /// <summary>
        /// Static, so it asks the running application's frontend on every call instead of reading
        /// instance state. The native flag is nonzero when design mode is on.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool IsDesignMode() { return NativeMethods.Frontend_IsDesignMode(NativeMethods.Application_GetFrontend(NativeMethods.Frontend_GetApplication()))!=0; }
        protected unsafe PropertyPageDescriptorBase(CSolroFenFrontend_PropertyPageDescriptor* pUnmanaged) { m_pUnmanaged = pUnmanaged; }
    }

    [Serializable]
    public class PropertyPageDescriptorPool
    {
        /// <summary>
        /// Keyed by native address, so lookups match by pointer identity, not by descriptor
        /// content.
        /// </summary>
        private readonly Dictionary<IntPtr, PropertyPageDescriptorBase> m_Pool = new Dictionary<IntPtr, PropertyPageDescriptorBase>();
        public PropertyPageDescriptorPool() { }
        public unsafe PropertyPageDescriptor GetObject(CSolroFenFrontend_PropertyPageDescriptor* pUnmanaged)
        {
            PropertyPageDescriptorBase ctl = null;
            IntPtr key = (IntPtr)pUnmanaged;
            // The first request for an address creates and stores a wrapper, and every later
            // request returns that stored object.
            if (!m_Pool.TryGetValue(key, out ctl))
            {
                ctl = new PropertyPageDescriptor(pUnmanaged);
                m_Pool.Add(key, ctl);
            }
            // The cast always succeeds because this pool only ever adds PropertyPageDescriptor
            // instances.
            return (PropertyPageDescriptor)ctl;
        }
    }

    [Serializable]
    public class DesignModePropertyPageDescriptorPool
    {
        /// <summary>
        /// A separate dictionary, so design-mode wrappers and plain wrappers for the same address
        /// never replace each other.
        /// </summary>
        private readonly Dictionary<IntPtr, PropertyPageDescriptorBase> m_Pool = new Dictionary<IntPtr, PropertyPageDescriptorBase>();
        public DesignModePropertyPageDescriptorPool() { }
        public unsafe DesignModePropertyPageDescriptor
            GetObject(CSolroFenFrontend_DesignModePropertyPageDescriptor* pUnmanaged)
        {

            PropertyPageDescriptorBase ctl = null;
            IntPtr key = (IntPtr)pUnmanaged;
            if (!m_Pool.TryGetValue(key, out ctl))
            {
                ctl = new DesignModePropertyPageDescriptor(pUnmanaged);
                m_Pool.Add(key, ctl);
            }
            // The cast succeeds because only DesignModePropertyPageDescriptor objects are added to
            // this pool.
            return (DesignModePropertyPageDescriptor)ctl;

        }
    }
    
    [Serializable]
    public partial class PropertyPageDescriptor : PropertyPageDescriptorBase, IPropertyPageDescriptor
    { 
#region private members
        /// <summary>
        /// Static pools shared by all page descriptors. The design-mode pool is protected so that
        /// DesignModePropertyPageDescriptor.GetObject can reach it.
        /// </summary>
        private static readonly PropertyPageDescriptorPool m_MetaDescriptor = new PropertyPageDescriptorPool();
        protected static readonly DesignModePropertyPageDescriptorPool m_DesignModeMetaDescriptor = new DesignModePropertyPageDescriptorPool();
#endregion

        public virtual unsafe void* GetUnmanagedPtrX() { return m_pUnmanaged; }
        public override string ToString() { return Name; }

        /// <summary>
        /// The argument is cast to ControlDescriptor to get its native pointer. Any other
        /// IControlDescriptor implementation, such as CadControlDescriptor, throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsDirectControl(IControlDescriptor control)
        { return
            NativeMethods.PropertyPage_IsDirectControl(m_pUnmanaged, ((ControlDescriptor)control).GetUnmanagedPtr()) != 0; }

        #region public members
        public virtual unsafe ISheetDescriptor SheetDesc
        { get { return SheetDescriptor.GetObject(NativeMethods.PropertyPage_GetSheetDesc(m_pUnmanaged)); } }
        /// <summary>
        /// Builds a new managed string from the native title buffer on every read, so native
        /// changes show up on the next access.
        /// </summary>
        public virtual unsafe string Title
        { get { return new string(NativeMethods.SimpleString_GetString((CSimpleString*)NativeMethods.PropertyPage_GetTitle(m_pUnmanaged))); } }
        public virtual unsafe bool HasVisibleControl
        { [return: MarshalAs(UnmanagedType.U1)] get { return NativeMethods.PropertyPage_HasVisibleControl(m_pUnmanaged) != 0; } }
        public virtual unsafe uint Size { get { return NativeMethods.PropertyPage_GetSize(m_pUnmanaged); } }
        /// <summary>
        /// A null native parent maps to null instead of being wrapped, so a page without a parent
        /// reports none.
        /// </summary>
        public virtual unsafe IPropertyPageDescriptor Parent { get {
            unsafe
            {
                CSolroFenFrontend_PropertyPageDescriptor* pParentPageDesc = NativeMethods.PropertyPage_GetParent(m_pUnmanaged);
                if (pParentPageDesc != null) return GetObject(pParentPageDesc);
                else return null;
            }
        } }
        #endregion
    }

    [Serializable]
    public class ControlDescriptorBase
    {
        /// <summary>
        /// Native control descriptor. The pools use its address as their key, and GetUnmanagedPtr
        /// exposes it to other code.
        /// </summary>
        protected unsafe CSolroFenFrontend_ControlDescriptor* m_pUnmanaged;
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool IsDesignMode() { return NativeMethods.Frontend_IsDesignMode(NativeMethods.Application_GetFrontend(NativeMethods.Frontend_GetApplication()))!=0; }
        protected unsafe ControlDescriptorBase(CSolroFenFrontend_ControlDescriptor* pUnmanaged) { m_pUnmanaged = pUnmanaged; }
        public unsafe CSolroFenFrontend_ControlDescriptor* GetUnmanagedPtr() { return m_pUnmanaged; }
    }

    [Serializable]
    public class ControlDescriptorPool
    {
        /// <summary>
        /// Same lookup-then-add pooling as the page pools: one ControlDescriptor per native
        /// address, and entries are never removed.
        /// </summary>
        private readonly Dictionary<IntPtr, ControlDescriptorBase> m_Pool = new Dictionary<IntPtr, ControlDescriptorBase>();
        public ControlDescriptorPool() { }
        public unsafe ControlDescriptor GetObject(CSolroFenFrontend_ControlDescriptor* pUnmanaged)
        {
            ControlDescriptorBase ctl = null;
            IntPtr key = (IntPtr)pUnmanaged;
            if (!m_Pool.TryGetValue(key, out ctl))
            {
                ctl = new ControlDescriptor(pUnmanaged);
                m_Pool.Add(key, ctl);
            }
            return (ControlDescriptor)ctl;
        }
    }

    [Serializable]
    public class DesignModeControlDescriptorPool
    {
        private readonly Dictionary<IntPtr, ControlDescriptorBase> m_Pool = new Dictionary<IntPtr, ControlDescriptorBase>();
        public DesignModeControlDescriptorPool() { }
        public unsafe DesignModeControlDescriptor GetObject(CSolroFenFrontend_DesignModeControlDescriptor* pUnmanaged)
        {
            IntPtr key;
            ControlDescriptorBase ctl = null;

            key = (IntPtr)pUnmanaged;
            // A null pointer returns null and is never added, so IntPtr.Zero never becomes a key.
            if (key == IntPtr.Zero) { new System.ArgumentNullException(); return null; }
            if (!m_Pool.TryGetValue(key, out ctl)) {
                ctl = new DesignModeControlDescriptor(pUnmanaged);
                m_Pool.Add(key, ctl);
            }
            return (DesignModeControlDescriptor)ctl;
        }
    }
    
    [Serializable]
    public partial class ControlDescriptor : ControlDescriptorBase, IControlDescriptor
    {
        /// <summary>
        /// Field that ControlName returns. Of the code here, only the setter in
        /// DesignModeControlDescriptor writes it.
        /// </summary>
        protected string m_csControlName;

#region private members
#region Pooling
        /// <summary>
        /// One static pool per kind, shared by every control descriptor. The design-mode pool is
        /// protected so that DesignModeControlDescriptor.GetObject can use it.
        /// </summary>
        private static readonly ControlDescriptorPool m_MetaDescriptor = new ControlDescriptorPool();
        protected static readonly DesignModeControlDescriptorPool m_DesignModeMetaDescriptor = new DesignModeControlDescriptorPool();
#endregion
#endregion


        public virtual unsafe void* GetUnmanagedPtrX() { return m_pUnmanaged; }
        public override string ToString() { return Label; }

        public virtual unsafe IControlDescriptor.Type Controltype { get { return (IControlDescriptor.Type)NativeMethods.Control_GetType(m_pUnmanaged); } }
        public virtual unsafe bool UnitLabel { [return: MarshalAs(UnmanagedType.U1)] get { return NativeMethods.Control_IsUnitLabel(m_pUnmanaged) != 0; } }
        public virtual unsafe bool Visible { [return: MarshalAs(UnmanagedType.U1)] get { return NativeMethods.Control_IsVisible(m_pUnmanaged); } }
        public virtual unsafe bool ReadOnly { [return: MarshalAs(UnmanagedType.U1)] get { return NativeMethods.Control_IsReadOnly(m_pUnmanaged); } }
        public virtual unsafe bool DataControl { [return: MarshalAs(UnmanagedType.U1)] get { return NativeMethods.Control_IsDataControl(m_pUnmanaged); } }
        public virtual unsafe bool Needed { [return: MarshalAs(UnmanagedType.U1)] get { return NativeMethods.Control_IsNeeded(m_pUnmanaged); } }
        public virtual string ControlName { get { return m_csControlName; } }
        /// <summary>
        /// Same scaling as the native value: integer division by ten, so 35 gives 3.
        /// </summary>
        public virtual unsafe int TabPosition { get { return NativeMethods.Control_GetTabPosition(m_pUnmanaged) / 10; } }
        public virtual unsafe IControlDescriptor BaseControlDesc {
            get {
                unsafe
                {
                    // The native base pointer is treated as a design-mode descriptor and looked up
                    // in the design-mode pool, so repeated reads for the same pointer return one
                    // wrapper.
                    CSolroFenFrontend_DesignModeControlDescriptor* pBaseControlDesc
                        = (CSolroFenFrontend_DesignModeControlDescriptor*)
                        NativeMethods.Control_GetBaseControlDesc(m_pUnmanaged);
                    if (pBaseControlDesc != null)
                        return DesignModeControlDescriptor.GetObject(pBaseControlDesc);
                    else
                        return null;
                }
            }
        }
        public virtual unsafe IControlDescriptor MainControlDesc {
            get {
                unsafe
                {
                    CSolroFenFrontend_DesignModeControlDescriptor* pMainControlDesc
                        = (CSolroFenFrontend_DesignModeControlDescriptor*)
                        NativeMethods.Control_GetMainControlDesc(m_pUnmanaged);
                    if (pMainControlDesc != null)
                        return DesignModeControlDescriptor.GetObject(pMainControlDesc);
                    else
                        return null;
                }
            }
        }

        /// <summary>
        /// Null for every instance. The design-mode AttributeDesc getter forwards here, so it
        /// returns null as well.
        /// </summary>
        public virtual Model.Interfaces.IAttributeDescriptor AttributeDesc { get { return null; } }
        public virtual unsafe IPropertyPageDescriptor PropPageDesc {
            get {
                unsafe
                {
                    // The native page pointer is passed to the page lookup without the null test
                    // that BaseControlDesc and MainControlDesc make.
                    return PropertyPageDescriptor.GetObject(NativeMethods.Control_GetPropPageDesc(m_pUnmanaged));
                }
            }
        }
        public virtual Point Location
        {
            get
            {
                Point ptLocation = new Point();
                // Unboxes Coordinates as Rect, which throws InvalidCastException for any other
                // boxed type. A Rect with Left 10 and Top 20 gives Point(10, 20).
                ptLocation.X = ((Rect)Coordinates).Left;
                ptLocation.Y = ((Rect)Coordinates).Top;
                return ptLocation;
            }
        }
    }

    public partial class DesignModeControlDescriptor : ControlDescriptor, IDesignModeControlDescriptor
    {
#region public members
        /// <summary>
        /// Forwards to the shared static design-mode pool, so each native pointer maps to one
        /// DesignModeControlDescriptor and a null pointer gives null.
        /// </summary>
        public static unsafe DesignModeControlDescriptor
            GetObject(CSolroFenFrontend_DesignModeControlDescriptor* pControlDescriptor)
        {
            return m_DesignModeMetaDescriptor.GetObject(pControlDescriptor);
        }

        /// <summary>
        /// These members are declared new, so they hide the base members instead of overriding
        /// them. Code holding a ControlDescriptor reference runs the base getters, while code
        /// holding a DesignModeControlDescriptor reaches these forwarders and the setters added
        /// here.
        /// </summary>
        public virtual new IControlDescriptor.Type Controltype { get { return base.Controltype; } }
        public virtual new bool Visible { [return: MarshalAs(UnmanagedType.U1)] get { return base.Visible; } }
        public virtual new bool ReadOnly { [return: MarshalAs(UnmanagedType.U1)] get { return base.ReadOnly; } }
        public virtual new bool Needed { [return: MarshalAs(UnmanagedType.U1)] get { return base.Needed; } }
        public virtual new string ControlName
        {
            get { return base.ControlName; }
            // Sets the field that ControlDescriptor.ControlName returns, so both getters see the
            // new name. Nothing is sent to the native side.
            set { m_csControlName = value; }
        }
        public virtual new string Label { get { return base.Label; } }
        public virtual new string HelpText { get { return base.HelpText; } }
        public virtual new ValueType Coordinates { get { return base.Coordinates; } }
        public virtual new int TabPosition { get { return base.TabPosition; } }
        public virtual new IControlDescriptor BaseControlDesc { get { return base.BaseControlDesc; } }
        public virtual new unsafe IControlDescriptor MainControlDesc {
            get { return base.MainControlDesc; }
            // The value must be a non-null DesignModeControlDescriptor. Other types throw
            // InvalidCastException, and null throws NullReferenceException when its pointer is
            // read. The pointer is written into the native descriptor.
            set { unsafe { NativeMethods.Control_SetMainControlDesc(m_pUnmanaged, ((DesignModeControlDescriptor)value).m_pUnmanaged); } }
        }
        public virtual new Model.Interfaces.IEntityDescriptor EntityDesc { get { return base.EntityDesc; } }
        public virtual new Model.Interfaces.IAttributeDescriptor AttributeDesc { get { return base.AttributeDesc; }  set {} } 
        public virtual new Model.Interfaces.IComplexAttributeDescriptor ComplexAttributeDesc { get { return base.ComplexAttributeDesc; } }
        public virtual new unsafe IPropertyPageDescriptor PropPageDesc {
            get { return base.PropPageDesc; }
            set { unsafe {
                // The value must be a non-null DesignModePropertyPageDescriptor, whose native
                // pointer is stored as this control's page.
                NativeMethods.Control_SetPropPageDesc(m_pUnmanaged, ((DesignModePropertyPageDescriptor)value).GetUnmanagedPtr()); }
            }
        }
        public virtual new Model.Descriptor.UnitBase Unit { get { return base.Unit; } }
        public virtual new Point Location { get { return base.Location; } }
        public virtual new Size SizeProp { get { return base.SizeProp; } }
#endregion
    }
    
    public partial class DesignModePropertyPageDescriptor : PropertyPageDescriptor, IDesignModePropertyPageDescriptor
    {
        /// <summary>
        /// Forwards to the protected static design-mode pool on PropertyPageDescriptor, so each
        /// native pointer yields one wrapper and a null pointer yields null.
        /// </summary>
        public static unsafe DesignModePropertyPageDescriptor GetObject
            (CSolroFenFrontend_DesignModePropertyPageDescriptor* pPropertyPageDescriptor)
        {
            return m_DesignModeMetaDescriptor.GetObject(pPropertyPageDescriptor);
        }


        public virtual new string Name { get { return base.Name; } }
        public virtual new string Title { get { return base.Title; } }
        public virtual unsafe ISheetDescriptor SheetDesc {
            get {
                unsafe {
                    // Tests the native sheet pointer first, so a page with no sheet returns null.
                    // Otherwise it defers to the base getter, which looks up the sheet without
                    // that test.
                    if (NativeMethods.PropertyPage_GetSheetDesc(m_pUnmanaged) == null) return null;
                    return base.SheetDesc;
                }
            }
        }
    }
}
