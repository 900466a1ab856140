/*
 * Designer control for a plain edit field, drawn as BaseEditControl's read-only text box; its
 * constructor sets its type to Edit.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SREditControlDesc")]
    internal class EditControl : BaseEditControl
    {
        public EditControl()
        {
            this.Type = IControlDescriptor.Type.Edit;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                // Setting any type but Edit raises OnTypeChanged; the constructor's own assignment
                // does not.
                if (value != IControlDescriptor.Type.Edit)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
