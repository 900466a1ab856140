/*
 * Designer control for a phone number field, drawn as BaseEditControl's read-only text box; its
 * constructor sets its type to PhoneNumber.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SRPhoneNumberControlDesc")]
    internal class PhoneNumberControl : BaseEditControl
    {
        public PhoneNumberControl()
        {
            this.Type = IControlDescriptor.Type.PhoneNumber;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                // Only a change to another type raises OnTypeChanged, so the constructor's
                // assignment raises nothing.
                if (value != IControlDescriptor.Type.PhoneNumber)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
