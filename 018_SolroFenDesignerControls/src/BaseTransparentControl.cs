using System.Drawing;
using System.Windows.Forms;

namespace SolroFen.Designer.Controls
{
    /// <summary>Base of the drawing controls (lines, frames, rectangles): no background of their own.</summary>
    internal abstract class BaseTransparentControl : BaseControl
    {
        public BaseTransparentControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        public override void BaseControl_OnlyReadChanged(object sender, System.EventArgs e)
        {
        }
    }
}
