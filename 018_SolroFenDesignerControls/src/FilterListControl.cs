/*
 * List-style designer control for the FilterList type, with its own toolbox bitmap. The
 * constructor sets the type through the override below. GetExProperties appends ComplexAttribute
 * and Unit for None and FM design modes and leaves MDD mode untouched.
 */
using System;
using SolroFen.Designer.Controls.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolroFen.Designer.Controls
{
    using SolroFen.Designer.Controls.ComponentModel;
    using SolroFen.Internal.Frontend.Interfaces;
    [ToolboxBitmap(typeof(FilterListControl), "Icons.FilterList.bmp")]
    [SRDescription("SRFilterListControlDesc")]
    internal class FilterListControl : BaseListControl
    {
        #region Initialisierung
        public FilterListControl()
        {
            this.Type = IControlDescriptor.Type.FilterList;
        }
        #endregion

        #region public override class members
        #region Reflection
        /// <summary>
        /// None falls through to FM, so both modes get the same two entries, each built with false.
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
                // Setting FilterList itself never triggers OnTypeChanged; any other value does,
                // after the base setter has run.
                if (value != IControlDescriptor.Type.FilterList)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
        #endregion
    }
}
