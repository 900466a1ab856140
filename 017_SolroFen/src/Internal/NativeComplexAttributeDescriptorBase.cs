using System;
using System.Runtime.InteropServices;

namespace SolroFen.Internal
{
    /// <summary>
    /// Base class for the managed complex attribute descriptor wrapper classes.
    /// Holds the pointer to the unmanaged complex attribute descriptor object.
    /// </summary>
    public class NativeComplexAttributeDescriptorBase
    {
        #region Data Member
        /// <summary>
        /// Pointer to the unmanaged complex attribute descriptor.
        /// </summary>
        protected unsafe CSolroFen_ComplexAttributeDescriptor* m_pNative;
        #endregion


        #region Constructor & Destructor
        /// <summary>
        /// Construktor which has an pointer to an unmanaged Object as a parameter.
        /// </summary>
        /// <param name="pNative">Pointer to the unmanaged complex attribute descriptor.</param>
        public unsafe NativeComplexAttributeDescriptorBase(CSolroFen_ComplexAttributeDescriptor* pNative)
        {
            m_pNative = pNative;
        }
        #endregion


        #region Set and Get
        /// <summary>
        /// Property to Access pointer to the unmanaged complex attribute descriptor.
        /// </summary>
        public unsafe CSolroFen_ComplexAttributeDescriptor* NativePtr
        {
            get { return m_pNative; }
            set { m_pNative = value; }
        }

        /// <summary>
        /// Constant property to Access pointer to the unmanaged complex attribute descriptor.
        /// </summary>
        public unsafe CSolroFen_ComplexAttributeDescriptor* NativeConstPtr
        {
            get { return m_pNative; }
        }

        /// <summary>
        /// Property to check whether the pointer is a null pointer or not.
        /// </summary>
        public unsafe bool IsNullptr
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ((m_pNative == null)) ? true : false; }
        }
        #endregion
    }
}
