/*
 * Filled rectangle shape. It keeps the line base's single ControlDark panel docked Fill, so the
 * whole control area is drawn solid, and it only sets its own type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    using SolroFen.Designer.Controls.ComponentModel;
    [SRDescription("SRRectangleControlDesc")]
    [ToolboxBitmap(typeof(RectangleControl), "Icons.Rectangle.bmp")]
    internal class RectangleControl : BaseLineControl
    {
        #region Initialisierung
        public RectangleControl()
        {
            this.Type = IControlDescriptor.Type.RectangleControl;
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
                // Raises OnTypeChanged for any type other than RectangleControl.
                if (value != IControlDescriptor.Type.RectangleControl)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
