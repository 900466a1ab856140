using System;
using SolroFen.Internal.Model.Interfaces;

namespace SolroFen.Internal.Model.Descriptor
{
    [Serializable]
    public class ComplexAttributeDescriptor : ComplexAttributeDescriptorFactory, IComplexAttributeDescriptor
    {
    }
}
