/*
 * Horizontal line shape built from the line base's panel, re-docked to the top edge and made 1
 * pixel high.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    using SolroFen.Designer.Controls.ComponentModel;
    [ToolboxBitmap(typeof(HLineControl), "Icons.HLine.bmp")]
    [SRDescription("SRHLineControlDesc")]
    internal class HLineControl : BaseLineControl
    {
        #region Initialisierung
        public HLineControl()
        {
            this.Type = IControlDescriptor.Type.HLineControl;
            this._panel.Dock = DockStyle.Top;
            this._panel.Size = new Size(100, 1);
            // Caps the control at 1000 by 5, so resizing cannot make it taller than 5 pixels,
            // while the visible line stays 1 pixel high.
            this.MaximumSize = new Size(1000, 5);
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
                if (value != IControlDescriptor.Type.HLineControl)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
