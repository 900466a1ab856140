using System;
using System.Collections.Generic;

namespace SolroFen.Internal.Model.Descriptor
{
    [Serializable]
    public class EntityDescriptorFactory : NativeEntityDescriptorBase
    {
        #region Construktor & Destruktor
        protected unsafe EntityDescriptorFactory()
            : base(null)
        {
        }
        #endregion



        #region Static Methods
        /// <summary>
        /// Returns an EntityDescriptor object for a native unamged pointer. If no wrapper class for this
        /// pointer exists, then such a wrapper class gets created by this function.
        /// </summary>
        /// <param name="pNative">Native unmanaged pointer for which an EntityDescriptor managed wrapper object is required.</param>
        /// <returns>Managed EntityDescriptor wrapper object for the native pointer.</returns>
        private static readonly Dictionary<IntPtr, EntityDescriptorFactory> m_Pool = new Dictionary<IntPtr, EntityDescriptorFactory>();
        public static unsafe EntityDescriptor GetObject(CSolroFen_EntityDescriptor* pNative)
        {
            EntityDescriptorFactory tmpEntityDescriptor = null;
            IntPtr ptr = (IntPtr)(void*)pNative;
            if (IntPtr.Zero == ptr)
            {
                new System.ArgumentNullException();
                return null;
            }
            if (!m_Pool.TryGetValue(ptr, out tmpEntityDescriptor))
            {
                EntityDescriptor newEntityDescriptor = new EntityDescriptor();
                newEntityDescriptor.m_pNative = pNative;
                tmpEntityDescriptor = newEntityDescriptor;
                m_Pool.Add(ptr, newEntityDescriptor);
            }

            return (EntityDescriptor)tmpEntityDescriptor;
        }

        public static unsafe EntityDescriptor LookupObject(CSolroFen_EntityDescriptor* pNative)
        {
            return GetObject(pNative);
        }

        /// <summary>
        /// Creates a new EntityDescriptor wrapper for the native pointer and adds it to the pool.
        /// </summary>
        /// <returns></returns>
        public static unsafe EntityDescriptor NewObject(CSolroFen_EntityDescriptor* pNewNative)
        {
            IntPtr ptr = (IntPtr)(void*)pNewNative;
            if (IntPtr.Zero == ptr)
            {
                new System.ArgumentNullException();
                return null;

            }

            EntityDescriptor tmpEntityDescriptor = new EntityDescriptor();
            tmpEntityDescriptor.m_pNative = pNewNative;
            m_Pool.Add(ptr, tmpEntityDescriptor);

            return tmpEntityDescriptor;
        }
        #endregion
    }
}
