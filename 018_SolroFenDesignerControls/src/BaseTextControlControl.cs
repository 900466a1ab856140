/*
 * Abstract base for text-only designer controls, drawn as a WinForms Label that fills the control.
 * DisplayedText is mirrored onto the Label, and the visible, derived and deleted-derived states
 * recolour its text the same way as in the group-box base. In None and FM modes only OnlyRead and
 * Needed are appended to the verification list, without ComplexAttribute or Unit.
 */
using System;
using SolroFen.Designer.Controls.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolroFen.Designer.Controls
{
    [ToolboxBitmap(typeof(System.Windows.Forms.Label))]
    internal abstract class BaseTextControlControl : BaseControl
    {

        #region Initialisierung
        #region private class members
        /// <summary>
        /// Inner Label created by InitializeComponent in the constructor, so it exists before any
        /// override below touches it.
        /// </summary>
        private System.Windows.Forms.Label _control;
        #endregion

        public BaseTextControlControl()
        {
            this.InitializeComponent();
        }

        #endregion

        /// <summary>
        /// FlatStyle.System leaves the Label's drawing to the system renderer.
        /// </summary>
        private void InitializeComponent()
        {
            this._control = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _control
            // 
            this._control.Dock = System.Windows.Forms.DockStyle.Fill;
            this._control.Location = new System.Drawing.Point(0, 0);
            this._control.BackColor = System.Drawing.SystemColors.Control;
            this._control.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Controls.Add(this._control);
            this.ResumeLayout(false);
        }	

        #region public override class methods
        #region Reflection
        public override StandardPropList GetExProperties(DesignType Mode)
        {
            base.GetExProperties(Mode);
            switch (Mode)
            {
                case DesignType.None:
                case DesignType.FM:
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

        #region public override class properties
        public override string DisplayedText
        {
            get
            {
                return base.DisplayedText;
            }
            set
            {
                base.DisplayedText = value;
                this._control.Text = value;
            }
        }
        #endregion

        #region public override event callbacks
        /// <summary>
        /// Empty and without a base call, so a change of OnlyRead leaves this control as it is.
        /// </summary>
        public override void BaseControl_OnlyReadChanged(object sender, EventArgs e)
        {
        }
        public override void BaseControl_VisibelChanged(object sender, EventArgs e)
        {
            base.BaseControl_VisibelChanged(sender, e);
            _control.ForeColor = Visibel ? Color.FromKnownColor(KnownColor.ControlText) : Color.FromKnownColor(KnownColor.ActiveBorder);
        }
        public override void BaseControl_IsDerivedChanged(object sender, EventArgs e)
        {
            base.BaseControl_IsDerivedChanged(sender, e);
            // Derived controls show SteelBlue text. When a control is not derived the colour goes
            // back to ControlText, even if the control is hidden.
            _control.ForeColor = IsDerived ? Color.SteelBlue : Color.FromKnownColor(KnownColor.ControlText);
        }
        #endregion

        #region public override interface members
        public override void SetDeletedDerivedControl()
        {
            this._control.ForeColor = Color.FromKnownColor(KnownColor.ControlLightLight);
        }
        #endregion
    }
}
