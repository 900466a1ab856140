/*
 * Static text designer control: a Label-based control from the text base that only tags itself
 * with the StaticText type. It inherits its caption, colouring and verification entries.
 */
using System;
using System.Windows.Forms;

namespace SolroFen.Designer.Controls
{
    using SolroFen.Designer.Controls.ComponentModel;
    using SolroFen.Internal.Frontend.Interfaces;
    [SRDescription("SRStaticTextControlDesc")]
    internal class StaticTextControl : BaseTextControlControl
    {
        #region Initialisierung
        public StaticTextControl()
        {
            this.Type = IControlDescriptor.Type.StaticText;
        }
        #endregion

        #region public override class members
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
                // Setting StaticText is silent; other values raise OnTypeChanged.
                if (value != IControlDescriptor.Type.StaticText)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
        #endregion
    }
}
