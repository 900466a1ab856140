/*
 * Designer control for a catalog field, drawn as BaseEditControl's read-only text box; its
 * constructor sets its type to Catalog.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SRCatalogControlDesc")]
    internal class CatalogControl : BaseEditControl
    {
        public CatalogControl()
        {
            this.Type = IControlDescriptor.Type.Catalog;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                // Setting the type to anything but Catalog raises OnTypeChanged; the constructor's
                // assignment does not.
                if (value != IControlDescriptor.Type.Catalog)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
