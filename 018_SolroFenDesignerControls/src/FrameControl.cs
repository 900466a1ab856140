/*
 * Rectangular outline shape. On top of the filled panel from the line base, it adds three 1-pixel
 * ControlDark panels docked Top, Bottom and Right, and re-docks the inherited panel to the left as
 * the fourth edge. InitPanels runs after the base constructor, which has already created and added
 * that panel. Verification entries come unchanged from the line base, because this class does not
 * override GetExProperties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    using SolroFen.Designer.Controls.ComponentModel;
    [SRDescription("SRFrameControlDesc")]
    [ToolboxBitmap(typeof(FrameControl), "Icons.Frame.bmp")]
    internal class FrameControl : BaseLineControl
    {
        #region  Initialisierung
        /// <summary>
        /// Edge panels created in InitPanels; the left edge is the inherited _panel.
        /// </summary>
        private System.Windows.Forms.Panel _panel_Top;
        private System.Windows.Forms.Panel _panel_Bottom;
        private System.Windows.Forms.Panel _panel_Right;

        public FrameControl()
        {
            this.InitPanels();
            this.Type = IControlDescriptor.Type.FrameControl;
        }

        private void InitPanels()
        {
            this._panel_Top = new System.Windows.Forms.Panel();
            this._panel_Bottom = new System.Windows.Forms.Panel();
            this._panel_Right = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _panel_Bottom
            // 
            this._panel_Bottom.BackColor = System.Drawing.SystemColors.ControlDark;
            // Bottom edge: docked Bottom and 1 pixel high, so docking stretches it across the
            // width.
            this._panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panel_Bottom.Location = new System.Drawing.Point(0, 99);
            this._panel_Bottom.Size = new System.Drawing.Size(100, 1);
            this.Controls.Add(this._panel_Bottom);
            // 
            // _panel_Top
            // 
            this._panel_Top.BackColor = System.Drawing.SystemColors.ControlDark;
            this._panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this._panel_Top.Location = new System.Drawing.Point(0, 0);
            this._panel_Top.Size = new System.Drawing.Size(100, 1);
            this.Controls.Add(this._panel_Top);
            // 
            // _panel_Right
            // 
            this._panel_Right.BackColor = System.Drawing.SystemColors.ControlDark;
            // Right edge: docked Right and 1 pixel wide, with its height set by the docking
            // layout.
            this._panel_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this._panel_Right.Location = new System.Drawing.Point(99, 1);
            this._panel_Right.Size = new System.Drawing.Size(1, 98);
            this.Controls.Add(this._panel_Right);
            // 
            // _panel
            // 
            this._panel.BackColor = System.Drawing.SystemColors.ControlDark;
            // The base has already added the inherited panel to Controls, so here it is only
            // re-docked Left and narrowed to 1 pixel, not added again. Without this step it would
            // stay docked Fill and cover the outline.
            this._panel.Dock = System.Windows.Forms.DockStyle.Left;
            this._panel.Location = new System.Drawing.Point(0, 1);
            this._panel.Size = new System.Drawing.Size(1, 98);
            // ResumeLayout with no argument performs layout at once, applying the new docking.
            this.ResumeLayout();
        }

#endregion

        #region public override class methods
        public override IControlDescriptor.Type Type
        {
            get
            {
                return base.Type;
            }
            set
            {
                base.Type = value;
                if (value != IControlDescriptor.Type.FrameControl)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
