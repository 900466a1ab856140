/*
 * Adds design-time editing to a property page wrapper. Membership calls and property setters pass
 * this page's typed native pointer, together with the argument's native pointer, to Module1
 * functions; getters read through CadPropertyPageDescriptor. Arguments typed as interfaces are
 * cast to the concrete Cad wrappers to reach their pointers, so null or another implementation
 * throws before any native call. Members are new virtual, so the setters are visible only through
 * this class or IDesignModePropertyPageDescriptor. Dispose(true) runs this class's OnDispose, then
 * the base's Dispose(true), which runs the base's own private OnDispose.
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
using System.Runtime.ExceptionServices;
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
	/// CadDesignModePropertyPageDescriptor is the client-side wrapper class encapsulation of CSolroFenCad_DesignModePropertyPageDescriptor.
    /// It represents a property page in design mode.
	/// </summary>
	public partial class CadDesignModePropertyPageDescriptor : CadPropertyPageDescriptor, IDesignModePropertyPageDescriptor
	{
        /// <summary>
        /// This field hides the base m_pUnmanaged. The base constructor stores the same address in
        /// its own field, so both fields point at one native object, each typed for its class.
        /// </summary>
        public unsafe CSolroFenCad_DesignModePropertyPageDescriptor* m_pUnmanaged;
		/// <summary>
		/// base(...) runs first and fills the base field from the same pointer, cast to
		/// CSolroFenCad_PropertyPageDescriptor*.
		/// </summary>
		public unsafe CadDesignModePropertyPageDescriptor(CSolroFenCad_DesignModePropertyPageDescriptor* pUnmanaged) : base((CSolroFenCad_PropertyPageDescriptor*)pUnmanaged)
		{
			// seen is set only after the assignment completes. Otherwise the finally block
			// disposes the object before the exception propagates.
			bool seen = false;
            try
            {
                m_pUnmanaged = (CSolroFenCad_DesignModePropertyPageDescriptor*)pUnmanaged;
                seen = true;
            }
            finally
            {
                if (seen == false)
                {
                    this.Dispose(true);
                }
            }

		}
        #region Public Methods
        /// <summary>
        /// Casting to CadDesignModeControlDescriptor reads that class's own typed field, not the
        /// base CadControlDescriptor one. A control of another type throws InvalidCastException,
        /// and null throws NullReferenceException, before Module1.alu is reached.
        /// </summary>
        public virtual unsafe void RemoveControl(IDesignModeControlDescriptor pControlDescriptor)
        {
            Module1.alu((CSolroFenCad_DesignModePropertyPageDescriptor*)this.m_pUnmanaged, ((CadDesignModeControlDescriptor)pControlDescriptor).m_pUnmanaged);
        }

        /// <summary>
        /// This method does no membership test of its own. The separate query IsControlAdded goes
        /// through Module1.ama.
        /// </summary>
        public virtual unsafe void AddControl(IDesignModeControlDescriptor pControlDescriptor)
        {
            Module1.alv((CSolroFenCad_DesignModePropertyPageDescriptor*)this.m_pUnmanaged, ((CadDesignModeControlDescriptor)pControlDescriptor).m_pUnmanaged);
        }
        /// <summary>
        /// Convert.ToBoolean turns the native result into a bool. For a numeric result, zero gives
        /// false and any other value gives true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsControlAdded(IDesignModeControlDescriptor pControlDescriptor)
        {
            return Convert.ToBoolean(Module1.ama((CSolroFenCad_DesignModePropertyPageDescriptor*)this.m_pUnmanaged, ((CadDesignModeControlDescriptor)pControlDescriptor).m_pUnmanaged));
        }
        /// <summary>
        /// Same conversion, applied to the Module1.amb result for a CadAttributeDescriptor's native
        /// pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool AddDefaultCtrl(IAttributeDescriptor pAttributeDescriptor)
        {
            return Convert.ToBoolean(Module1.amb((CSolroFenCad_DesignModePropertyPageDescriptor*)this.m_pUnmanaged, ((CadAttributeDescriptor)pAttributeDescriptor).m_pUnmanaged));
        }
        #endregion

        #region Properties
        public new virtual string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
            }
        }
        public new virtual string Title
        {
            get
            {
                return base.Title;
            }
        }
        /// <summary>
        /// Unlike the control descriptor's TabPosition, the value reaches Module1.aly unscaled:
        /// setting 3 passes 3.
        /// </summary>
        public new virtual unsafe int TabPosition
        {
            get
            {
                return base.TabPosition;
            }
            set
            {
                Module1.aly((CSolroFenCad_DesignModePropertyPageDescriptor*)m_pUnmanaged, value);
            }
        }
        /// <summary>
        /// The setter needs a CadSheetDescriptor, whose base-typed pointer goes to Module1.alw. The
        /// inherited getter builds a new wrapper on every read.
        /// </summary>
        public unsafe new virtual ISheetDescriptor SheetDesc
        {
            get
            {
                return base.SheetDesc;
            }
            set
            {
                Module1.alw((CSolroFenCad_DesignModePropertyPageDescriptor*)m_pUnmanaged, ((CadSheetDescriptor)value).m_pUnmanaged);
            }
        }
        /// <summary>
        /// The setter casts to CadPropertyPageDescriptor and passes that class's field. A
        /// design-mode page still works as the argument, because its base field holds the same
        /// address.
        /// </summary>
        public new virtual unsafe IPropertyPageDescriptor ParentPropPageDesc
        {
            get
            {
                return base.ParentPropPageDesc;
            }
            set
            {
                Module1.alz((CSolroFenCad_DesignModePropertyPageDescriptor*)m_pUnmanaged, ((CadPropertyPageDescriptor)value).m_pUnmanaged);
            }
        }
        #endregion

        #region Destructor
        /// <summary>
        /// With p true, OnDispose runs and base.Dispose(true) follows in finally, even after an
        /// exception. With p false, only the base's Dispose(false) runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool p)
        {
            if (p)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
                return;
            }
        }

        private void OnDispose()
        {
        }

        #endregion
    }

}
