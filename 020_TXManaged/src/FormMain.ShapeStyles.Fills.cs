/*
 * Handles the fill gallery's extra buttons: one opens a full color dialog preset to the shape's
 * current fill, and one sets no fill.
 */
using System.Drawing;

using RibbonLib.Interop;
using RibbonLib.Controls.Events;
using RibbonLib.Controls;

namespace TXManaged
{
    public partial class FormMain
    {

        #region Resource Declaration - Shape Styles - Fill Styles + No Fill    (DropDownButton)

        void BtnShpStlMoreFillColors_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            Color currentColor = GetShapeFillColors();

            System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
            cd.Color = currentColor;
            // FullOpen shows the custom color section immediately. The fill changes only when the
            // dialog closes with OK, so Cancel leaves the shape untouched.
            cd.FullOpen = true;
            if (cd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                SetShapeFillColors(cd.Color);
            }
        }

        void BtnShpStlNoFill_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            // No fill is expressed as a transparent fill color.
            SetShapeFillColors(Color.Transparent);
        }
        #endregion
    }
}
