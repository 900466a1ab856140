/*
 * Designer control for an entity id field, drawn as BaseEditControl's read-only text box; its
 * constructor sets its type to EntityIdEdit.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SREntityIdEditControlDesc")]
    internal class EntityIdEditControl : BaseEditControl
    {
        public EntityIdEditControl()
        {
            this.Type = IControlDescriptor.Type.EntityIdEdit;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                // Only a change to another type raises OnTypeChanged, so the constructor's
                // assignment stays silent.
                if (value != IControlDescriptor.Type.EntityIdEdit)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
