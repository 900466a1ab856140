/*
 * An edit control of type Reference: the constructor sets that type, and setting any other type
 * stores it through the base setter and then raises the type-changed event.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SRReferenceControlDesc")]
    internal class ReferenceControl : BaseEditControl
    {
        public ReferenceControl()
        {
            this.Type = IControlDescriptor.Type.Reference;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                if (value != IControlDescriptor.Type.Reference)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
