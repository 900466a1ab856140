/*
 * Designer control for a password field: BaseEditControl's text box with masked characters, with
 * its type set to PasswordEdit.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SRPasswordEditControlDesc")]
    internal class PasswordEditControl : BaseEditControl
    {
        public PasswordEditControl()
        {
            // The base constructor has already built the box, so masking can be switched on here.
            this._control.UseSystemPasswordChar = true;
            this.Type = IControlDescriptor.Type.PasswordEdit;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                // Only a change to another type raises OnTypeChanged.
                if (value != IControlDescriptor.Type.PasswordEdit)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
