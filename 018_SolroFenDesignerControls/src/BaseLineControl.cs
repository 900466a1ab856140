/*
 * Abstract base for line and frame shapes: a single ControlDark panel docked Fill inside a 100 by
 * 100 transparent control, which subclasses re-dock or extend. In None and FM modes it adds
 * ComplexAttribute, Unit, OnlyRead and Needed to the verification list.
 */
using System.Windows.Forms;
using SolroFen.Designer.Controls.ComponentModel;

namespace SolroFen.Designer.Controls
{
    internal abstract class BaseLineControl : BaseTransparentControl
    {
        #region private class members
        /// <summary>
        /// Protected so the HLine, VLine and Frame controls can change its Dock and Size after this
        /// constructor has run.
        /// </summary>
        protected System.Windows.Forms.Panel _panel;
        #endregion

        #region private class methods
        public BaseLineControl()
        {
            InitializeComponent();
        }
        #endregion

        #region public override class methods
        #region Reflection
        public override StandardPropList GetExProperties(DesignType Mode)
        {
            base.GetExProperties(Mode);
            switch (Mode)
            {
                case DesignType.None:
                case DesignType.FM:
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, false));
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.Unit, false));
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.OnlyRead, false));
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.Needed, false));
                    break;
                case DesignType.MDD:
                    break;
            }
            return VerificationProperties;
        }	
        #endregion
        #endregion

        /// <summary>
        /// The panel is docked Fill, so the whole control shows as a solid block until a subclass
        /// changes Dock.
        /// </summary>
        private void InitializeComponent()
        {
            this._panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // Panel for the line/frame
            // 
            this._panel.BackColor = System.Drawing.SystemColors.ControlDark;
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Location = new System.Drawing.Point(0, 34);
            this._panel.Name = "panel";
            this._panel.Size = new System.Drawing.Size(100, 100);
            this._panel.TabIndex = 0;
            this.Controls.Add(this._panel);
            this.Size = new System.Drawing.Size(100, 100);
            this.ResumeLayout(false);
        }
    }
}
