using System;
using System.Runtime.InteropServices;

namespace SolroFen.Internal
{
    /// <summary>
    /// Base class for the managed attribute descriptor wrapper classes.
    /// Holds the pointer to the unmanaged attribute descriptor object.
    /// </summary>
    public class NativeAttributeDescriptorBase
    {
        #region Data Member
        /// <summary>
        /// Pointer to the unmanaged attribute descriptor.
        /// </summary>
        protected unsafe CSolroFen_AttributeDescriptor* m_pNative;
        #endregion


        #region Constructor & Destructor
        /// <summary>
        /// Construktor which has an pointer to an unmanaged Object as a parameter.
        /// </summary>
        /// <param name="pNative">Pointer to the unmanaged attribute descriptor.</param>
        public unsafe NativeAttributeDescriptorBase(CSolroFen_AttributeDescriptor* pNative)
        {
            m_pNative = pNative;
        }
        #endregion


        #region Set and Get
        /// <summary>
        /// Property to Access pointer to the unmanaged attribute descriptor.
        /// </summary>
        public unsafe CSolroFen_AttributeDescriptor* NativePtr
        {
            get { return m_pNative; }
            set { m_pNative = value; }
        }

        /// <summary>
        /// Constant property to Access pointer to the unmanaged attribute descriptor.
        /// </summary>
        public unsafe CSolroFen_AttributeDescriptor* NativeConstPtr
        {
            get { return m_pNative; }
        }

        /// <summary>
        /// Property to check whether the pointer is a null pointer or not.
        /// </summary>
        public unsafe bool IsNullptr
        {
            // in C++ Code:  m_pNative == nullptr
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ((m_pNative == null)) ? true : false; }
        }
        #endregion
    }
}
