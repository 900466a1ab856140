/*
 * Designer control for an auto-edit field, drawn as BaseEditControl's read-only text box; its
 * constructor sets its type to AutoEdit.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SRAutoEditControlDesc")]
    internal class AutoEditControl : BaseEditControl
    {
        public AutoEditControl()
        {
            this.Type = IControlDescriptor.Type.AutoEdit;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                // Only a change to another type raises OnTypeChanged, so the constructor's own
                // assignment raises nothing.
                if (value != IControlDescriptor.Type.AutoEdit)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
