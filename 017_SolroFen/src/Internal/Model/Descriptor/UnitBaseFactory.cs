using System;
using System.Collections.Generic;

namespace SolroFen.Internal.Model.Descriptor
{
	[Serializable]
    public class UnitBaseFactory : NativeUnitBaseHandle
	{
        #region Construktor & Destruktor
        protected unsafe UnitBaseFactory()
            : base(null)
        {
        }
        #endregion


        #region Static Methods
        /// <summary>
        /// Returns an UnitBase object for a native unamged pointer. If no wrapper class for this
        /// pointer exists, then such a wrapper class gets created by this function.
        /// </summary>
        /// <param name="pNative">Native unmanaged pointer for which an UnitBase managed wrapper object is requiredt.</param>
        /// <returns>Managed UnitBase wrapper object for the native pointer.</returns>
        private static readonly Dictionary<IntPtr, UnitBaseFactory> m_Pool = new Dictionary<IntPtr, UnitBaseFactory>();
        public static unsafe UnitBase GetObject(CSolroFen_UnitBase* pNative)
        {
            return LookupObject(pNative);
        }

        public static unsafe UnitBase LookupObject(CSolroFen_UnitBase* pNative)
        {
            UnitBaseFactory tmpUnitBase = null;
            IntPtr ptr = (IntPtr)(void*)pNative;
            if (IntPtr.Zero == ptr)
            {
                new System.ArgumentNullException();
                return null;
            }
            if (!m_Pool.TryGetValue(ptr, out tmpUnitBase))
            {
                UnitBase newUnitBase = new UnitBase();
                newUnitBase.m_pNative = pNative; 
                tmpUnitBase = newUnitBase;
                m_Pool.Add(ptr, newUnitBase);
            }

            return (UnitBase)tmpUnitBase;
        }

        /// <summary>
        /// Creates a new UnitBase wrapper for the native pointer and adds it to the pool.
        /// </summary>
        /// <returns></returns>
        public static unsafe UnitBase NewObject(CSolroFen_UnitBase* pNewNative)
        {
            IntPtr ptr = (IntPtr)(void*)pNewNative;
            if (IntPtr.Zero == ptr)
            {
                new System.ArgumentNullException();
                return null;

            }

            UnitBase tmpUnitBase = new UnitBase();
            tmpUnitBase.m_pNative = pNewNative;
            m_Pool.Add(ptr, tmpUnitBase);

            return tmpUnitBase;
        }
        #endregion
    }
}
