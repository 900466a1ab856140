/*
 * Exposes an attribute descriptor's metadata by reading each value from the native descriptor on
 * every get, with nothing cached, so each access calls into the kernel again. Native character
 * pointers are copied into new managed strings, and native integer flags become bool by comparing
 * with zero. The Category, DisplayName, Description and Browsable attributes decide how property
 * browsers list these members.
 */
using System;
using System.ComponentModel;

namespace SolroFen.Internal.Model.Descriptor
{
    public partial class AttributeDescriptor
    {
        #region IAttributeDescriptor Member

        [Category("pit")]
        [DisplayName("Attributename")]
        [Description("Der Name des AttributeDescriptors")]
        public virtual unsafe string Name
        {
            // new string(char*) copies characters up to the first null character into a managed
            // string.
            get { return new string(base.m_pNative->getName()); }
        }

        [Category("pit")]
        [DisplayName("Anzeigename")]
        [Description("Der Printname des AttributeDescriptors")]
        public virtual unsafe string PrintName
        {
            get { return new string(base.m_pNative->getPrintName()); }
        }

        [Browsable(false)]
        public virtual unsafe string HelpText
        {
            get { return new string(base.m_pNative->getHelpText()); }
        }

        public virtual unsafe UInt16 Precision
        {
            get { return base.m_pNative->getPrecision(); }
        }

        public virtual unsafe UInt32 Length
        {
            get { return base.m_pNative->getLength(); }
        }

        public virtual unsafe bool Needed
        {
            // Any nonzero native value counts as true, not only 1.
            get { return base.m_pNative->isNeeded() != 0; }
        }

        [Browsable(false)]
        public virtual unsafe bool IsDeleted
        {
            get { return base.m_pNative->isDeleted() != 0; }
        }

        [Browsable(false)]
        public virtual unsafe UnitBase Unit
        {
            // The native unit pointer is turned into a managed wrapper by UnitBaseFactory.
            get { return UnitBaseFactory.GetObject(base.m_pNative->getUnit()); }
        }
        #endregion
    }
}
