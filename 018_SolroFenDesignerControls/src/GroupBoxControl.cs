/*
 * Concrete group-box designer control. It only tags itself with the GroupBox type and inherits its
 * caption, colouring and verification entries from the group-box base.
 */
using System;
using System.Windows.Forms;
using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    using SolroFen.Designer.Controls.ComponentModel;
    [SRDescription("Zeigt einen Rahmen um eine Gruppe von Steuerelementen mit einer optionalen Beschriftung an")]
    internal class GroupBoxControl : BaseGroupBoxControl
    {
        #region Initialisierung
        public GroupBoxControl()
        {
            this.Type = IControlDescriptor.Type.GroupBox;
        }
        #endregion

        #region public override class properties
        public override IControlDescriptor.Type Type
        {
            get
            {
                return base.Type;
            }
            set
            {
                base.Type = value;
                // Assigning GroupBox is silent; any other type raises OnTypeChanged after the base
                // setter.
                if (value != IControlDescriptor.Type.GroupBox)
                {
                    this.OnTypeChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
