/*
 * Viewer control for the Icon type, shown as a ControlDark area with the PictureBox toolbox
 * bitmap. In None and FM modes it appends ComplexAttribute and Unit, and in MDD mode it appends an
 * Attribute entry, each built with false.
 */
using System;

namespace SolroFen.Designer.Controls
{
    using SolroFen.Designer.Controls.ComponentModel;
    using System.Drawing;
    using SolroFen.Internal.Frontend.Interfaces;
    using System.Windows.Forms;
    [SRDescription("SRIconControlDesc")]
    [ToolboxBitmap(typeof(System.Windows.Forms.PictureBox))]
    internal class IconControl : BaseViewerControl
    {
        #region Initialisierung
        public IconControl()
        {
            this.Type = IControlDescriptor.Type.Icon;
            // Lighter than the ControlDarkDark used by the DWG viewer and the general viewer.
            this.BackColor = System.Drawing.SystemColors.ControlDark;
        }
        #endregion

        #region public override class members
        #region Reflection
        /// <summary>
        /// This is the only viewer control here that adds Unit; the other viewers add
        /// ComplexAttribute alone in None and FM modes.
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
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.Attribute, false));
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
                // The type-change notice fires only when a value other than Icon is set.
                if (value != IControlDescriptor.Type.Icon)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion

        #endregion
    }
}
