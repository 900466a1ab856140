/*
 * Viewer control for the RasterImage type, displayed as a ControlDark area with the PictureBox
 * toolbox bitmap. Its verification additions match the DWG viewer: ComplexAttribute in None and FM
 * modes and Attribute in MDD mode, both with false.
 */
using System;
using SolroFen.Designer.Controls.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace SolroFen.Designer.Controls
{
    using SolroFen.Internal.Frontend.Interfaces;
    [ToolboxBitmap(typeof(System.Windows.Forms.PictureBox))]
    [SRDescription("SRRasterImageControlDesc")]
    internal class RasterImageControl : BaseViewerControl
    {
        #region Initialisierung
        public RasterImageControl()
        {
            // Type is assigned through the override below before the background colour is set.
            this.Type = IControlDescriptor.Type.RasterImage;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
        }
        #endregion

        #region public override class members
        #region Reflection
        /// <summary>
        /// Modes not named in the switch leave the list as the base call left it.
        /// </summary>
        public override StandardPropList GetExProperties(DesignType Mode)
        {
            base.GetExProperties(Mode);
            switch (Mode)
            {
                case DesignType.None:
                case DesignType.FM:
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, false));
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
                // RasterImage is the one value that raises no OnTypeChanged.
                if (value != IControlDescriptor.Type.RasterImage)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
        #endregion
    }
}
