/*
 * Abstract base for image and viewer controls; it adds nothing to BaseControl beyond a common
 * parent type.
 */
using SolroFen.Designer.Controls.ComponentModel;
using System.Windows.Forms;

using SolroFen.Internal.Frontend.Interfaces;

namespace SolroFen.Designer.Controls
{
    internal abstract class BaseViewerControl : BaseControl
    {
        #region Initialisierung
        public BaseViewerControl()
        {
        }
        #endregion
    }
}
