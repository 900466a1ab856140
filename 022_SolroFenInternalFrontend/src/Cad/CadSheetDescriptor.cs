/*
 * Wraps a native sheet pointer. The entity, width and height are fetched through Module1 every
 * time they are read. ToString depends on EntityDesc. Dispose(bool) sends true to OnDispose and
 * false to OnFinalize, both empty here.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SolroFen.Internal.Frontend.Cad.Native.Enumerators;

using SolroFen.Internal.Model.Interfaces;
using SolroFen.Internal.Model.Descriptor;
using SolroFen.Internal.Frontend;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Internal.Dotnet.Controls.Models.Descriptors;
using SolroFen.Internal.Dotnet.Descriptors;
using SolroFen.Internal.Dotnet.Model.Descriptors;

using cmAppCad = SolroFen.Internal.Frontend.Cad;
using LogUtils;
using Dotnet = SolroFen.Internal.Dotnet;

namespace SolroFen.Internal.Frontend.Cad
{/// <summary>
    /// CadSheetDescriptor is the client-side wrapper class encapsulation of CSolroFenCad_SheetDescriptor.
    /// It holds the information about the sheet in form definition.
    /// </summary>
    [Serializable]
    public partial class CadSheetDescriptor : ISheetDescriptor, IDisposable
    {
        #region Internal Members
        public unsafe CSolroFenCad_SheetDescriptor* m_pUnmanaged;
        #endregion
        public unsafe CadSheetDescriptor(CSolroFenCad_SheetDescriptor* pCadSheetDescriptor)
        {
            m_pUnmanaged = pCadSheetDescriptor;
        }
		/// <summary>
		/// Returns the name of the form's primary entity.
		/// </summary>
		public override String ToString()
		{
			// EntityDesc always constructs a wrapper, so it never returns null. This call reads
			// Name on whatever Module1.anm produced.
			return EntityDesc.Name;
		}
        #region Destructor

        /// <summary>
        /// A true argument runs OnDispose only and a false one runs OnFinalize only.
        /// CadDesignModeSheetDescriptor's override reaches the false branch through
        /// base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool p)
        {
            if (p)
            {
                OnDispose();
                return;
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Module1.anl takes no arguments, so this call does not use this instance's pointer.
        /// </summary>
        public void LoadAll()
        {
            Module1.anl();
        }

        #endregion
        #region Properties
        /// <summary>
        /// Unlike the page descriptor's getters, there is no null test here. Each read creates a
        /// new CadEntityDescriptor around the pointer from Module1.anm.
        /// </summary>
        public unsafe virtual IEntityDescriptor EntityDesc
        {
            get
            {
                return new CadEntityDescriptor(Module1.anm((CSolroFenCad_SheetDescriptor*)m_pUnmanaged));
            }
        }
        /// <summary>
        /// Each read is a native call: Module1.anp for Width and Module1.anq for Height.
        /// </summary>
        public unsafe virtual int Width
        {
            get
            {
                return Module1.anp((CSolroFenCad_SheetDescriptor*)m_pUnmanaged);
            }
        }

        public unsafe virtual int Height
        {
            get
            {
                return Module1.anq((CSolroFenCad_SheetDescriptor*)m_pUnmanaged);
            }
        }
        #endregion

        private void OnDispose()
        {
        }

        private void OnFinalize()
        {
        }
    }
}
