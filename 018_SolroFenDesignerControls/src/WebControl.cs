/*
 * An edit control of type Web: the constructor sets that type, and setting any other type stores
 * it through the base setter and then raises the type-changed event.
 */
using System;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    [SRDescription("SRWebControlDesc")]
    internal class WebControl : BaseEditControl
    {
        public WebControl()
        {
            this.Type = IControlDescriptor.Type.Web;
        }

        public override IControlDescriptor.Type Type
        {
            get { return base.Type; }
            set
            {
                base.Type = value;
                if (value != IControlDescriptor.Type.Web)
                    this.OnTypeChanged(EventArgs.Empty);
            }
        }
    }
}
