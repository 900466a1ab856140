/*
 * Wraps a native property page pointer and reads page data through Module1 functions on each
 * access; nothing is cached. A getter for a related descriptor asks Module1 for the related
 * pointer and returns null when it is null. Otherwise it wraps the pointer in a fresh Cad wrapper;
 * the sheet and the parent page are always wrapped as their design-mode types. Dispose(bool) is
 * the virtual hook that the design-mode subclass overrides and chains back into.
 */
using System;

using SolroFen.Internal.Model.Descriptor;
using SolroFen.Internal.Model.Interfaces;

using SolroFen.Internal.Frontend;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Internal.Frontend.Cad.Native.Enumerators;

using ClassLib;
using Enumerators = SolroFen.Internal.Frontend.Enumerators;

using Cad = SolroFen.Internal.Frontend.Cad;
using Cad_Enums = SolroFen.Internal.Frontend.Cad.Native.Enumerators;
using Cad_Descriptors = SolroFen.Internal.Frontend.Cad.Native.Descriptors;
using BootDescriptors = SolroFen.Internal.Frontend.Interfaces;
using BootInterfaces = SolroFen.Internal.Frontend.Interfaces;

using Dotnet = SolroFen.Internal.Dotnet;
using DotnetDescriptors = SolroFen.Internal.Dotnet.Descriptors;
using System.Drawing;
using System.Runtime.InteropServices;
using SolroFen.Internal.Dotnet.Controls;
using LogUtils;
using SolroFen.Internal.Frontend.Cad.Native.Descriptors;
using Logger = LogUtils.Logger;
using SolroFen.Internal.Frontend;

using solroFen = SolroFen;
using System.Windows.Forms;

namespace SolroFen.Internal.Frontend.Cad
{/// <summary>
    /// CadPropertyPageDescriptor is the client-side wrapper class encapsulation of CSolroFenCad_PropertyPageDescriptor.
    /// It represents a property page.
    /// </summary>
    [Serializable]
    public partial class CadPropertyPageDescriptor : IPropertyPageDescriptor, IDisposable
    {
        #region Internal Members
        /// <summary>
        /// Only the pointer constructor sets this field; the parameterless constructor leaves it
        /// null. Derived classes hide it with their own typed field but pass the same address in
        /// through base(...).
        /// </summary>
        public unsafe CSolroFenCad_PropertyPageDescriptor* m_pUnmanaged;
        #endregion

        #region Constructors
        public CadPropertyPageDescriptor()
        {
        }
        public unsafe CadPropertyPageDescriptor(CSolroFenCad_PropertyPageDescriptor* pPropertyPage)
        {
            this.m_pUnmanaged = pPropertyPage;
        }
        #endregion

        #region Public Methods
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Returns true for every argument, null included.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsDirectControl(IControlDescriptor control)
        {
            return true;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Module1.amz is called twice, once for the null test and once for the wrap. Each read
        /// builds a new CadDesignModeSheetDescriptor, so two reads never return the same object
        /// reference.
        /// </summary>
        public unsafe virtual ISheetDescriptor SheetDesc
        {
            get
            {
                if (Module1.amz(this.m_pUnmanaged) == null)
                {
                    return null;
                }
                return new CadDesignModeSheetDescriptor((CSolroFenCad_DesignModeSheetDescriptor*)Module1.amz(this.m_pUnmanaged));
            }
        }
        /// <summary>
        /// Same two-call pattern with Module1.ana. A non-null parent is always wrapped as a
        /// CadDesignModePropertyPageDescriptor.
        /// </summary>
        public unsafe virtual IPropertyPageDescriptor ParentPropPageDesc
        {
            get
            {
                if (Module1.ana((CSolroFenCad_PropertyPageDescriptor*)this.m_pUnmanaged) == null)
                {
                    return null;
                }
                return new CadDesignModePropertyPageDescriptor((CSolroFenCad_DesignModePropertyPageDescriptor*)Module1.ana((CSolroFenCad_PropertyPageDescriptor*)this.m_pUnmanaged));
            }
        }
        /// <summary>
        /// Same two-call pattern with Module1.anb, yielding a new CadEntityDescriptor on each
        /// non-null read.
        /// </summary>
        public unsafe virtual IEntityDescriptor EntityDesc
        {
            get
            {
                if (Module1.anb((CSolroFenCad_PropertyPageDescriptor*)this.m_pUnmanaged) == null)
                {
                    return null;
                }
                return new CadEntityDescriptor(Module1.anb((CSolroFenCad_PropertyPageDescriptor*)this.m_pUnmanaged));
            }
        }
        /// <summary>
        /// Convert.ToBoolean maps the native result, so a numeric zero reads as false and any other
        /// value as true.
        /// </summary>
        public unsafe virtual bool HasVisibleControl
        {
            [return: MarshalAs(UnmanagedType.U1)]
			get
			{
                return Convert.ToBoolean(Module1.anf((CSolroFenCad_PropertyPageDescriptor*)this.m_pUnmanaged));
			}
        }
        /// <summary>
        /// Module1.ani returns the value directly, as an unsigned int.
        /// </summary>
        public unsafe virtual uint Size
        {
            get
            {
                return Module1.ani((CSolroFenCad_PropertyPageDescriptor*)this.m_pUnmanaged);
            }
        }
        public unsafe virtual Int32 TabPosition
        {
            get
            {
                return Module1.anj((CSolroFenCad_PropertyPageDescriptor*)this.m_pUnmanaged);
            }
        }
        public virtual IPropertyPageDescriptor Parent
        {
            get
            {
                return null;
            }
        }

        #endregion

        #region Destructor
        /// <summary>
        /// With p true, the private OnDispose runs; with p false, nothing happens at this level.
        /// Subclass overrides do their own step first and then call this method.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool p)
        {
            if (p)
            {
                OnDispose();
            }
        }
        private void OnDispose()
        {
        }
        /// <summary>
        /// Because Dispose(bool) is virtual, a subclass override runs first and chains back here.
        /// GC.SuppressFinalize then tells the runtime not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

}
