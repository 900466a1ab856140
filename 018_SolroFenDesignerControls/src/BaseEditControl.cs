/*
 * Base of the designer's edit-style controls: it builds a docked, read-only text box and keeps the
 * box's text and colours in step with the control's state. Each state handler calls the base
 * handler first, then recolours the box. The visibility and derived handlers both set ForeColor,
 * so whichever runs last decides it. GetExProperties adds the attribute property that the design
 * mode needs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolroFen.Designer.Controls.ComponentModel;

namespace SolroFen.Designer.Controls
{
    /// <summary>Base of the controls that show their attribute in an edit field.</summary>
    [ToolboxBitmap(typeof(TextBox))]
    internal abstract class BaseEditControl : BaseControl
    {
        #region protected class members
        /// <summary>
        /// Created by InitializeComponent in the base constructor, so subclass constructors can
        /// already set its options.
        /// </summary>
        protected System.Windows.Forms.TextBox _control;
        #endregion

        public BaseEditControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended while the box is docked and added, then resumed without forcing an
        /// immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this._control = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this._control.Dock = System.Windows.Forms.DockStyle.Fill;
            this._control.ReadOnly = true;
            this._control.BackColor = SystemColors.Window;
            this.Controls.Add(this._control);
            this.ResumeLayout(false);
        }

        #region public override class methods
        public override StandardPropList GetExProperties(DesignType Mode)
        {
            base.GetExProperties(Mode);
            // None and FM bind a complex attribute and MDD binds a plain attribute; any other mode
            // adds nothing here.
            switch (Mode)
            {
                case DesignType.None:
                case DesignType.FM:
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, true));
                    break;
                case DesignType.MDD:
                    VerificationProperties.Add(new StandardProperties(PropertyDefinition.Attribute, true));
                    break;
            }
            return VerificationProperties;
        }

        public override string DisplayedText
        {
            get { return base.DisplayedText; }
            set
            {
                base.DisplayedText = value;
                _control.Text = value;
            }
        }

        public override void BaseControl_OnlyReadChanged(object sender, EventArgs e)
        {
            base.BaseControl_OnlyReadChanged(sender, e);
            _control.BackColor = OnlyRead ? SystemColors.Control : SystemColors.Window;
        }

        public override void BaseControl_VisibelChanged(object sender, EventArgs e)
        {
            base.BaseControl_VisibelChanged(sender, e);
            _control.ForeColor = Visibel ? SystemColors.ControlText : SystemColors.ActiveBorder;
        }

        public override void BaseControl_IsDerivedChanged(object sender, EventArgs e)
        {
            base.BaseControl_IsDerivedChanged(sender, e);
            _control.ForeColor = IsDerived ? Color.SteelBlue : SystemColors.ControlText;
        }

        public override void SetDeletedDerivedControl()
        {
            // Unlike the other handlers, this one calls no base method before recolouring.
            _control.ForeColor = SystemColors.ControlLightLight;
        }
        #endregion
    }
}
