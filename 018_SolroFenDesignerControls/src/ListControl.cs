/*
 * List-style designer control for the List type. GetExProperties adds ComplexAttribute in None and
 * FM modes and Attribute in MDD mode. Unlike most list controls here, it passes true to
 * StandardProperties.
 */
using System;
using System.Collections.Generic;

namespace SolroFen.Designer.Controls
{
    using SolroFen.Designer.Controls.ComponentModel;
    using SolroFen.Internal.Frontend.Interfaces;
    [SRDescription("SRListControlDesc")]
    internal class ListControl : BaseListControl
    {
        #region Initialisierung
        public ListControl()
        {
            this.Type = IControlDescriptor.Type.List;
        }
        #endregion

        #region public override class members
        #region Reflection
        /// <summary>
        /// Exactly one entry is appended per call for None, FM and MDD, and other modes append
        /// none. Example: FM mode yields the base call's entries plus ComplexAttribute with true.
        /// </summary>
        public override StandardPropList GetExProperties(DesignType Mode)
        {
            base.GetExProperties(Mode);
            switch (Mode)
            {
                case DesignType.None:
                case DesignType.FM:
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, true));
                    break;
                case DesignType.MDD:
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.Attribute, true));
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
                // Any value other than List raises OnTypeChanged.
                if (value != IControlDescriptor.Type.List)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
        #endregion
    }

}
