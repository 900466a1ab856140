/*
 * An edit control of type UnitEdit: the constructor sets that type, and setting any other type
 * stores it through the base setter and then raises the type-changed event.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SRUnitEditControlDesc")]
    internal class UnitEditControl : BaseEditControl
    {
        public UnitEditControl()
        {
            this.Type = IControlDescriptor.Type.UnitEdit;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                if (value != IControlDescriptor.Type.UnitEdit)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
