using System;
using System.Runtime.InteropServices;

namespace SolroFen.Internal
{
    /// <summary>
    /// Base class for the managed unit wrapper classes.
    /// Holds the pointer to the unmanaged unit object.
    /// </summary>
    public class NativeUnitBaseHandle
    {
        #region Data Member
        /// <summary>
        /// Pointer to the unmanaged unit.
        /// </summary>
        protected unsafe CSolroFen_UnitBase* m_pNative;
        #endregion


        #region Constructor & Destructor
        /// <summary>
        /// Construktor which has an pointer to an unmanaged Object as a parameter.
        /// </summary>
        /// <param name="pNative">Pointer to the unmanaged unit.</param>
        public unsafe NativeUnitBaseHandle(CSolroFen_UnitBase* pNative)
        {
            m_pNative = pNative;
        }
        #endregion


        #region Set and Get
        /// <summary>
        /// Property to Access pointer to the unmanaged unit.
        /// </summary>
        public unsafe CSolroFen_UnitBase* NativePtr
        {
            get { return m_pNative; }
            set { m_pNative = value; }
        }

        /// <summary>
        /// Constant property to Access pointer to the unmanaged unit.
        /// </summary>
        public unsafe CSolroFen_UnitBase* NativeConstPtr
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
