/*
 * Abstract base for designer controls drawn as a WinForms GroupBox that fills the whole control.
 * The caption passed to DisplayedText is copied onto the GroupBox. The visible, derived and
 * deleted-derived states are shown only through the GroupBox text colour. In None and FM modes it
 * appends ComplexAttribute, Unit, OnlyRead and Needed entries to the verification list.
 */
using System;
using SolroFen.Designer.Controls.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Designer.Controls;

namespace SolroFen.Designer.Controls
{
    [ToolboxBitmap(typeof(GroupBox))]
    internal abstract class BaseGroupBoxControl : BaseControl
    {
        #region Initialisierung
        #region private class members
        /// <summary>
        /// Inner GroupBox created in InitializeComponent; every caption and colour change in this
        /// class goes to it.
        /// </summary>
        private System.Windows.Forms.GroupBox _control;
        #endregion

        public BaseGroupBoxControl()
        {
            InitializeComponent();
        }

#endregion

        #region public override class members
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

        /// <summary>
        /// The GroupBox is docked Fill so it tracks the host's size, and layout is suspended while
        /// the child is added.
        /// </summary>
        private void InitializeComponent()
        {
            this._control = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // _control
            // 
            this._control.Dock = System.Windows.Forms.DockStyle.Fill;
            this._control.Location = new System.Drawing.Point(0, 0);
            this._control.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._control);
            this.ResumeLayout(false);
        }
        #endregion

        #region public override properties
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
        public override void BaseControl_VisibelChanged(object sender, EventArgs e)
        {
            base.BaseControl_VisibelChanged(sender, e);
            // This handler and the IsDerived handler write the same ForeColor, so whichever ran
            // last decides the colour. A hidden control gets ActiveBorder and a visible one gets
            // ControlText.
            _control.ForeColor = Visibel ? Color.FromKnownColor(KnownColor.ControlText) : Color.FromKnownColor(KnownColor.ActiveBorder);
        }
        public override void BaseControl_IsDerivedChanged(object sender, EventArgs e)
        {
            base.BaseControl_IsDerivedChanged(sender, e);
            _control.ForeColor = IsDerived ? Color.SteelBlue : Color.FromKnownColor(KnownColor.ControlText);
        }
        #endregion

        #region public override interface members
        public override void SetDeletedDerivedControl()
        {
            // Overwrites the state colours with ControlLightLight; a later Visibel or IsDerived
            // change would set the colour again.
            this._control.ForeColor = Color.FromKnownColor(KnownColor.ControlLightLight);
        }
        #endregion
    }
}
