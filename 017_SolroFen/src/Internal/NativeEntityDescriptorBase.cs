using System;
using System.Runtime.InteropServices;

namespace SolroFen.Internal
{
    /// <summary>
    /// Base class for the managed entity descriptor wrapper classes.
    /// Holds the pointer to the unmanaged entity descriptor object.
    /// </summary>
    public class NativeEntityDescriptorBase
    {
        #region Data Member
        /// <summary>
        /// Pointer to the unmanaged entity descriptor.
        /// </summary>
        protected unsafe CSolroFen_EntityDescriptor* m_pNative;
        #endregion


        #region Constructor & Destructor
        /// <summary>
        /// Construktor which has an pointer to an unmanaged Object as a parameter.
        /// </summary>
        /// <param name="pNative">Pointer to the unmanaged entity descriptor.</param>
        public unsafe NativeEntityDescriptorBase(CSolroFen_EntityDescriptor* pNative)
        {
            m_pNative = pNative;
        }
        #endregion


        #region Set and Get
        /// <summary>
        /// Property to Access pointer to the unmanaged entity descriptor.
        /// </summary>
        public unsafe CSolroFen_EntityDescriptor* NativePtr
        {
            get { return m_pNative; }
            set { m_pNative = value; }
        }

        /// <summary>
        /// Constant property to Access pointer to the unmanaged entity descriptor.
        /// </summary>
        public unsafe CSolroFen_EntityDescriptor* NativeConstPtr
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
