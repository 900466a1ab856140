/*
 * Reads an entity descriptor's names, attribute descriptors, derived entity descriptors and
 * complex attribute paths from the native descriptor, wrapping each native pointer in its managed
 * descriptor object. The list properties build a new list on every get.
 */
using System.Collections.Generic;
using SolroFen.Internal.Model.Interfaces;

namespace SolroFen.Internal.Model.Descriptor
{
    public partial class EntityDescriptor
    {
        #region IEntityDescriptor Member

        public virtual unsafe string Name
        {
            get { return new string(base.m_pNative->getName()); }
        }

        public virtual unsafe string PrintName
        {
            get { return new string(base.m_pNative->getPrintName()); }
        }

        /// <summary>
        /// Each get fills a new list, so changes to the returned list do not reach the descriptor.
        /// </summary>
        public virtual unsafe List<IAttributeDescriptor> AttributeDescriptors
        {
            get
            {
                List<IAttributeDescriptor> list = new List<IAttributeDescriptor>();
                // The count is read once, and indexes 0 to nCount-1 are fetched; for example, a
                // count of 3 wraps descriptors 0, 1 and 2.
                int nCount = base.m_pNative->getAttributeCount();
                for (int i = 0; i < nCount; i++)
                    list.Add(AttributeDescriptor.GetObject(base.m_pNative->getAttributeDesc(i)));
                return list;
            }
        }

        public virtual unsafe List<IEntityDescriptor> DerivedEntityDescriptors
        {
            get
            {
                List<IEntityDescriptor> list = new List<IEntityDescriptor>();
                int nCount = base.m_pNative->getDerivedCount();
                for (int i = 0; i < nCount; i++)
                    list.Add(GetObject(base.m_pNative->getDerivedDesc(i)));
                return list;
            }
        }

        /// <summary>
        /// The complex attribute descriptor for a dotted attribute path of this entity, or null.
        /// </summary>
        public virtual unsafe IComplexAttributeDescriptor GetComplexAttributeDesc(string sName)
        {
            // A null native pointer means the path has no complex attribute, and null is returned
            // instead of wrapping it.
            CSolroFen_ComplexAttributeDescriptor* cAD = base.m_pNative->getComplexAttributeDesc(sName);
            if (cAD != null)
                return ComplexAttributeDescriptor.GetObject(cAD);
            else
                return null;
        }
        #endregion
    }
}
