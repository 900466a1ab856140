using System;
using System.Collections.Generic;

namespace SolroFen.Internal.Model.Descriptor
{
    [Serializable]
    public class AttributeDescriptorFactory : NativeAttributeDescriptorBase
    {
        #region Construktor & Destruktor
        protected unsafe AttributeDescriptorFactory()
            : base(null)
        {
        }
        #endregion


        #region Static Methods
        /// <summary>
        /// Returns an AttributeDescriptor object for a native unamged pointer. If no wrapper class for this
        /// pointer exists, then such a wrapper class gets created by this function.
        /// </summary>
        /// <param name="pNative">Native unmanaged pointer for which an AttributeDescriptor managed wrapper object is requiredt.</param>
        /// <returns>Managed AttributeDescriptor wrapper object for the native pointer.</returns>
        private static readonly Dictionary<IntPtr, AttributeDescriptorFactory> m_Pool = new Dictionary<IntPtr, AttributeDescriptorFactory>();
        public static unsafe AttributeDescriptor GetObject(CSolroFen_AttributeDescriptor* pNative)
        {
            return LookupObject(pNative);
        }

        public static unsafe AttributeDescriptor LookupObject(CSolroFen_AttributeDescriptor* pNative)
        {
            AttributeDescriptorFactory tmpAttributeDescriptor = null;
            IntPtr ptr = (IntPtr)(void*)pNative;
            if (IntPtr.Zero == ptr)
            {
                new System.ArgumentNullException();
                return null;
            }
            if (!m_Pool.TryGetValue(ptr, out tmpAttributeDescriptor))
            {
                AttributeDescriptor newAttributeDescriptor = new AttributeDescriptor();
                newAttributeDescriptor.m_pNative = pNative;
                tmpAttributeDescriptor = newAttributeDescriptor;
                m_Pool.Add(ptr, newAttributeDescriptor);
            }

            return (AttributeDescriptor)tmpAttributeDescriptor;
        }

        /// <summary>
        /// Creates a new AttributeDescriptor wrapper for the native pointer and adds it to the pool.
        /// </summary>
        /// <returns></returns>
        public static unsafe AttributeDescriptor NewObject(CSolroFen_AttributeDescriptor* pNewNative)
        {
            IntPtr ptr = (IntPtr)(void*)pNewNative;
            if (IntPtr.Zero == ptr)
            {
                new System.ArgumentNullException();
                return null;

            }

            AttributeDescriptor tmpAttributeDescriptor = new AttributeDescriptor();
            tmpAttributeDescriptor.m_pNative = pNewNative;
            m_Pool.Add(ptr, tmpAttributeDescriptor);

            return tmpAttributeDescriptor;
        }
        #endregion
    }
}
