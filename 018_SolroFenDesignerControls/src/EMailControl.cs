/*
 * Designer control for an e-mail field, drawn as BaseEditControl's read-only text box; its
 * constructor sets its type to EMail.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SREMailControlDesc")]
    internal class EMailControl : BaseEditControl
    {
        public EMailControl()
        {
            this.Type = IControlDescriptor.Type.EMail;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                // Only a change to another type raises OnTypeChanged, so the constructor's
                // assignment raises nothing.
                if (value != IControlDescriptor.Type.EMail)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
