/*
 * Abstract base for list-type designer controls. It turns Multiline on for the _control inherited
 * from the edit base, after the base constructor has run.
 */
using SolroFen.Designer.Controls.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolroFen.Designer.Controls
{
    [ToolboxBitmap(typeof(System.Windows.Forms.ListBox))]
    internal abstract class BaseListControl : BaseEditControl
    {
        #region Initialisierung
        public BaseListControl()
        {
            this._control.Multiline = true;
        }
        #endregion
    }
}
