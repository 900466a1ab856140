/*
 * Designer control for a multi-line field: BaseEditControl's text box switched to several lines,
 * with its type set to MultiLineEdit.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SRMultiLineEditControlDesc")]
    internal class MultiLineEditControl : BaseEditControl
    {
        public MultiLineEditControl()
        {
            // The box already exists here because the base constructor built it.
            this._control.Multiline = true;
            this.Type = IControlDescriptor.Type.MultiLineEdit;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                // Only a change to another type raises OnTypeChanged.
                if (value != IControlDescriptor.Type.MultiLineEdit)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
