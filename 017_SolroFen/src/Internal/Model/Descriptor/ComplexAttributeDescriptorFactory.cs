using System;
using System.Collections.Generic;

namespace SolroFen.Internal.Model.Descriptor
{
    [Serializable]
    public class ComplexAttributeDescriptorFactory : NativeComplexAttributeDescriptorBase
    {
        #region Construktor & Destruktor
        protected unsafe ComplexAttributeDescriptorFactory()
            : base(null)
        {
        }
        #endregion


        #region Static Methods
        /// <summary>
        /// Returns an ComplexAttributeDescriptor object for a native unamged pointer. If no wrapper class for this
        /// pointer exists, then such a wrapper class gets created by this function.
        /// </summary>
        /// <param name="pNative">Native unmanaged pointer for which an ComplexAttributeDescriptor managed wrapper object is requiredt.</param>
        /// <returns>Managed ComplexAttributeDescriptor wrapper object for the native pointer.</returns>
        private static readonly Dictionary<IntPtr, ComplexAttributeDescriptorFactory> m_Pool = new Dictionary<IntPtr, ComplexAttributeDescriptorFactory>();
        public static unsafe ComplexAttributeDescriptor GetObject(CSolroFen_ComplexAttributeDescriptor* pNative)
        {
            return LookupObject(pNative);
        }

        public static unsafe ComplexAttributeDescriptor LookupObject(CSolroFen_ComplexAttributeDescriptor* pNative)
        {
            ComplexAttributeDescriptorFactory tmpComplexAttributeDescriptor = null;
            IntPtr ptr = (IntPtr)(void*)pNative;
            if (IntPtr.Zero == ptr)
            {
                new System.ArgumentNullException();
                return null;
            }
            if (!m_Pool.TryGetValue(ptr, out tmpComplexAttributeDescriptor))
            {
                ComplexAttributeDescriptor newComplexAttributeDescriptor = new ComplexAttributeDescriptor();
                newComplexAttributeDescriptor.m_pNative = pNative;
                tmpComplexAttributeDescriptor = newComplexAttributeDescriptor;
                m_Pool.Add(ptr, newComplexAttributeDescriptor);
            }

            return (ComplexAttributeDescriptor)tmpComplexAttributeDescriptor;
        }

        /// <summary>
        /// Creates a new ComplexAttributeDescriptor wrapper for the native pointer and adds it to the pool.
        /// </summary>
        /// <returns></returns>
        public static unsafe ComplexAttributeDescriptor NewObject(CSolroFen_ComplexAttributeDescriptor* pNewNative)
        {
            IntPtr ptr = (IntPtr)(void*)pNewNative;
            if (IntPtr.Zero == ptr)
            {
                new System.ArgumentNullException();
                return null;

            }

            ComplexAttributeDescriptor tmpComplexAttributeDescriptor = new ComplexAttributeDescriptor();
            tmpComplexAttributeDescriptor.m_pNative = pNewNative;
            m_Pool.Add(ptr, tmpComplexAttributeDescriptor);

            return tmpComplexAttributeDescriptor;
        }
        #endregion
    }
}
