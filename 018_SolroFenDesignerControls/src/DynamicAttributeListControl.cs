/*
 * List-style designer control for DynamicAttributeList. The constructor tags the control with that
 * type, and GetExProperties adds ComplexAttribute and Unit in None and FM modes.
 */
using System;
using System.Windows.Forms;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    using SolroFen.Designer.Controls.ComponentModel;
    [SRDescription("SRDynamicAttributeListControlDesc")]
    internal class DynamicAttributeListControl : BaseListControl
    {
        #region Initialisierung
        public DynamicAttributeListControl()
        {
            this.Type = IControlDescriptor.Type.DynamicAttributeList;
        }
        #endregion

        #region public override class members
        #region Reflection
        /// <summary>
        /// The base result is discarded, and the method returns VerificationProperties, which the
        /// base call and these additions share. MDD and values outside the switch add no entries.
        /// </summary>
        public override StandardPropList GetExProperties(DesignType Mode)
        {
            base.GetExProperties(Mode);
            switch (Mode)
            {
                case DesignType.None:
                case DesignType.FM:
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, false));
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.Unit, false));
                    break;
                case DesignType.MDD:
                    break;
            }
            return VerificationProperties;
        }
        #endregion

        #region public override class properties
        public override IControlDescriptor.Type Type
        {
            get
            {
                return base.Type;
            }
            set
            {
                base.Type = value;
                // Raises OnTypeChanged for every value except DynamicAttributeList, which keeps
                // the constructor from announcing its own type.
                if (value != IControlDescriptor.Type.DynamicAttributeList)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion

        #endregion
    }
}
