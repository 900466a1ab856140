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
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SolroFen.Internal.Frontend.Cad
{/// <summary>
	/// CadDesignModeSheetDescriptor is the wrapper class encapsulation of CSolroFenCad_DesignModeSheetDescriptor.
	/// It is specially introduced for forms that are used in the designing module.
	/// </summary>
	public partial class CadDesignModeSheetDescriptor : CadSheetDescriptor, IDesignModeSheetDescriptor
	{
        public unsafe CSolroFenCad_DesignModeSheetDescriptor* m_pUnmanaged;
		public unsafe CadDesignModeSheetDescriptor(CSolroFenCad_DesignModeSheetDescriptor* pCadDesignModeSheetDescriptor) : base((CSolroFenCad_SheetDescriptor*)pCadDesignModeSheetDescriptor)
		{
			bool seen = false;
            try
            {
                m_pUnmanaged = (CSolroFenCad_DesignModeSheetDescriptor*)pCadDesignModeSheetDescriptor;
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

		/// <summary>
		/// Adds a property page.
		/// </summary>
		/// <param name="ppDesc">Descriptor of the property page to be added to the form.</param>
		public virtual unsafe void Add(IDesignModePropertyPageDescriptor ppDesc)
		{
            Module1.amd((CSolroFenCad_SheetDescriptor*)this.m_pUnmanaged, (CSolroFenCad_PropertyPageDescriptor*)((CadDesignModePropertyPageDescriptor)ppDesc).m_pUnmanaged);
		}
		
        /// <summary>
		/// Removes a page from the form.
		/// </summary>
		/// <param name="pPageDescriptor">Descriptor of the page to be removed from the form.</param>
		public virtual unsafe void RemovePage(IDesignModePropertyPageDescriptor pPageDescriptor)
		{
			Module1.amf((CSolroFenCad_DesignModeSheetDescriptor*)m_pUnmanaged, ((CadDesignModePropertyPageDescriptor)pPageDescriptor).m_pUnmanaged);
		}

        #region Destructor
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
