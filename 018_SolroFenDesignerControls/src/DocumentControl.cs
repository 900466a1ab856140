/*
 * Designer control for a document field, drawn as BaseEditControl's read-only text box; its
 * constructor sets its type to Document.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SRDocumentControlDesc")]
    internal class DocumentControl : BaseEditControl
    {
        public DocumentControl()
        {
            this.Type = IControlDescriptor.Type.Document;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                // Only a change away from Document raises OnTypeChanged, so the constructor's own
                // assignment stays silent.
                if (value != IControlDescriptor.Type.Document)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
