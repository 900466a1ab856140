/*
 * Designer control for a folder field, drawn as BaseEditControl's read-only text box; its
 * constructor sets its type to Folder.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SRFolderControlDesc")]
    internal class FolderControl : BaseEditControl
    {
        public FolderControl()
        {
            this.Type = IControlDescriptor.Type.Folder;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                // Setting any type but Folder raises OnTypeChanged; the constructor's own
                // assignment does not.
                if (value != IControlDescriptor.Type.Folder)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
