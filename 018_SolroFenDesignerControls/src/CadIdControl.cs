/*
 * Designer control for a CAD id field, drawn as BaseEditControl's read-only text box; its
 * constructor sets its type to CadId.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SRCadIdControlDesc")]
    internal class CadIdControl : BaseEditControl
    {
        public CadIdControl()
        {
            this.Type = IControlDescriptor.Type.CadId;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                // Only a change to another type raises OnTypeChanged, so the constructor's
                // assignment raises nothing.
                if (value != IControlDescriptor.Type.CadId)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
