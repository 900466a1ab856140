/*
 * Vertical line shape: the line base's panel is re-docked to the left edge and narrowed to 1
 * pixel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    using SolroFen.Designer.Controls.ComponentModel;
    [SRDescription("SRVLineControlDesc")]
    [ToolboxBitmap(typeof(VLineControl), "Icons.VLine.bmp")]
    internal class VLineControl : BaseLineControl
    {
        #region Initialisierung
        public VLineControl()
        {
            this.Type = IControlDescriptor.Type.VLineControl;
            this._panel.Dock = DockStyle.Left;
            this._panel.Size = new Size(1, 100);
            // Caps the control at 5 by 1000, so it cannot be widened past 5 pixels; the drawn line
            // stays 1 pixel wide at its left side.
            this.MaximumSize = new System.Drawing.Size(5, 1000);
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
                if (value != IControlDescriptor.Type.VLineControl)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
