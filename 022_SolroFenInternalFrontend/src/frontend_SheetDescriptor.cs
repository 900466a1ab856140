/*
 * Wraps native frontend sheet descriptors and keeps one managed wrapper per native address, with a
 * separate pool for design-mode sheets. SheetDescriptorBase holds the pointer, and each pool maps
 * an address to the wrapper it created on the first request. SheetDescriptor reads size, width and
 * height from the native object on every access. Design-mode sheets convert their native pointer
 * to the plain sheet type in the constructor, so the same pointer field and getters serve both
 * kinds.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Internal.Frontend
{
    [Serializable]
    public class SheetDescriptorBase
    {
        /// <summary>
        /// Native sheet descriptor that the getters pass to NativeMethods and GetUnmanagedPtr hands
        /// out.
        /// </summary>
        protected unsafe CSolroFenFrontend_SheetDescriptor* m_pUnmanaged;
        public unsafe CSolroFenFrontend_SheetDescriptor* GetUnmanagedPtr() { return m_pUnmanaged; }
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool IsDesignMode() { return NativeMethods.Frontend_IsDesignMode(NativeMethods.Application_GetFrontend(NativeMethods.Frontend_GetApplication()))!=0; }
        protected unsafe SheetDescriptorBase(CSolroFenFrontend_SheetDescriptor* pUnmanaged) { m_pUnmanaged = pUnmanaged; }
    }

    [Serializable]
    public class SheetDescriptorPool
    {
        private readonly Dictionary<IntPtr, SheetDescriptorBase> m_Pool = new Dictionary<IntPtr, SheetDescriptorBase>();
        public SheetDescriptorPool() { }
        public unsafe SheetDescriptor GetObject(CSolroFenFrontend_SheetDescriptor* pUnmanaged)
        {
            SheetDescriptorBase ctl = null;
            IntPtr key = (IntPtr)pUnmanaged;
            // The first request for an address creates and stores the wrapper, and later requests
            // return that same object. Entries are never removed.
            if (!m_Pool.TryGetValue(key, out ctl))
            {
                ctl = new SheetDescriptor(pUnmanaged);
                m_Pool.Add(key, ctl);
            }
            return (SheetDescriptor)ctl;
        }
    }

    [Serializable]
    public class DesignModeSheetDescriptorPool
    {
        private readonly Dictionary<IntPtr, SheetDescriptorBase> m_Pool = new Dictionary<IntPtr, SheetDescriptorBase>();
        public DesignModeSheetDescriptorPool() { }
        public unsafe DesignModeSheetDescriptor
            GetObject(CSolroFenFrontend_DesignModeSheetDescriptor* pUnmanaged)
        {
            IntPtr key;
            SheetDescriptorBase ctl = null;

            key = (IntPtr)pUnmanaged;
            // A null pointer returns null and is not stored, so IntPtr.Zero never becomes a key.
            if (key == IntPtr.Zero) { new System.ArgumentNullException(); return null; }
            if (!m_Pool.TryGetValue(key, out ctl))
            {
                ctl = new DesignModeSheetDescriptor(pUnmanaged);
                m_Pool.Add(key, ctl);
            }
            return (DesignModeSheetDescriptor)ctl;
        }
    }

    [Serializable]
    public partial class SheetDescriptor : SheetDescriptorBase, ISheetDescriptor
    {
        private static readonly SheetDescriptorPool m_MetaDescriptor = new SheetDescriptorPool();
        /// <summary>
        /// Protected so that DesignModeSheetDescriptor.GetObject can reach this pool from the
        /// subclass.
        /// </summary>
        protected static readonly DesignModeSheetDescriptorPool m_DesignModeMetaDescriptor = new DesignModeSheetDescriptorPool();




        public override string ToString()
        {
            return EntityDesc.Name;
        }
        public virtual unsafe int Size { get { return (int)NativeMethods.Sheet_GetSize(m_pUnmanaged); } }
        public virtual unsafe int Width { get { return  NativeMethods.Sheet_GetWidth (m_pUnmanaged); } }
        public virtual unsafe int Height { get { return NativeMethods.Sheet_GetHeight(m_pUnmanaged); } }
    }

    public partial class DesignModeSheetDescriptor : SheetDescriptor, IDesignModeSheetDescriptor
    {
        public static unsafe DesignModeSheetDescriptor
            GetObject(CSolroFenFrontend_DesignModeSheetDescriptor* pDesignModeSheetDescriptor)
        {
            // Forwards to the shared design-mode pool, which keys on this pointer's address.
            return m_DesignModeMetaDescriptor.GetObject(pDesignModeSheetDescriptor);
        }

        /// <summary>
        /// The design-mode pointer is stored as a plain sheet pointer. The base getters and
        /// GetUnmanagedPtr therefore work on the same address that the design-mode pool uses as its
        /// key.
        /// </summary>
        public unsafe DesignModeSheetDescriptor(CSolroFenFrontend_DesignModeSheetDescriptor* pDesignModeSheetDescriptor) : base((CSolroFenFrontend_SheetDescriptor*)pDesignModeSheetDescriptor) { }

    }
}
