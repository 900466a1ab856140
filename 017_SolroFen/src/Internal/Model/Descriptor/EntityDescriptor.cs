using System;
using System.Runtime.InteropServices;
using SolroFen.Internal.Model.Interfaces;

namespace SolroFen.Internal.Model.Descriptor
{
    [Serializable]
    public partial class EntityDescriptor : EntityDescriptorFactory, IEntityDescriptor
    {
        #region Construktor & Destruktor

        /// <summary>
        /// Constructor of EntityDescriptor.
        /// </summary>
        public EntityDescriptor()
        {
        }
        #endregion


        #region Funktions

        public override string ToString()
        {
            return this.Name;
        }
        #endregion
        

        #region IEntityDescriptor Member

        /// <summary>
        /// A virtual subclassed ComplexAttributeDescriptor property by a ComplexAttributeDescriptor and
        /// an AttributeDescriptor parameter.
        /// </summary>
        /// <param name="compAttDesc"></param>
        /// <param name="attDesc"></param>
        /// <returns></returns>
        public virtual unsafe IComplexAttributeDescriptor GetComplexAttributeDesc(IComplexAttributeDescriptor compAttDesc, IAttributeDescriptor attDesc)
        {
            CSolroFen_ComplexAttributeDescriptor* cAD= 
                base.m_pNative->getComplexAttributeDesc(((Descriptor.ComplexAttributeDescriptor)compAttDesc).NativePtr, 
                ((Descriptor.AttributeDescriptor)attDesc).NativePtr);
            if (cAD != null)
                return Descriptor.ComplexAttributeDescriptor.GetObject(cAD);
            else
                return null;
        }

        /// <summary>
        /// A virtual subclassed AttributeDescriptor property, the IDAttributeDescriptor.
        /// </summary>
        public virtual unsafe IAttributeDescriptor IdAttributeDesc
        {
            get 
            {
                return Descriptor.AttributeDescriptor.GetObject(base.m_pNative->getIdAttributeDesc());
            }
        }

        /// <summary>
        /// A virtual subclassed AttributeDescriptor property, the Class AttributeDescriptor.
        /// </summary>
        public virtual unsafe IAttributeDescriptor ClassAttributeDesc
        {
            get 
            {
                return Descriptor.AttributeDescriptor.GetObject(base.m_pNative->getClassAttributeDesc());
            }
        }

        /// <summary>
        /// A virtual boolean property. Is true if this entity is instanceable.
        /// </summary>
        public virtual unsafe bool Instanceable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {
                byte b=
                    (base.m_pNative->isInstanceable() == 0) ? (byte)0 : (byte)1;
                return (b != (byte)0);
            }
        }

        /// <summary>
        /// A virtual string property. The ID of the entity.
        /// </summary>
        public virtual string Id
        {
            get { return "Hier kommt die ID hin"; }
        }
        #endregion
    }
}
