/*
 * Handles the outline-weight buttons and the other outline options. Each weight handler passes one
 * fixed width from 0.25 to 6.0 to SetShapeOutlineWidths; the width is the digits in the handler's
 * name read with two decimals, e.g. 225 gives 2.25. No outline passes a width of 0.0, and more
 * colors opens a color dialog.
 */
using System.Drawing;

using RibbonLib.Interop;
using RibbonLib.Controls.Events;
using RibbonLib.Controls;

namespace TXManaged
{
    public partial class FormMain
    {

        #region Resource Declaration - Shape Styles - Outline Line Weights

        void BtnOutlWeight600_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            SetShapeOutlineWidths(6.0);
        }

        void BtnOutlWeight450_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            SetShapeOutlineWidths(4.5);
        }

        void BtnOutlWeight300_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            SetShapeOutlineWidths(3.0);
        }

        void BtnOutlWeight225_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            SetShapeOutlineWidths(2.25);
        }

        void BtnOutlWeight150_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            SetShapeOutlineWidths(1.5);
        }

        void BtnOutlWeight100_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            SetShapeOutlineWidths(1.0);
        }

        void BtnOutlWeight075_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            SetShapeOutlineWidths(0.75);
        }

        void BtnOutlWeight050_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            SetShapeOutlineWidths(0.5);
        }

        void BtnOutlWeight025_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            SetShapeOutlineWidths(0.25);
        }
        #endregion

        #region Resource Declaration - Shape Styles - Other Outline Options

        /// <summary>
        /// Removing the outline passes a zero width to the same method the weight buttons use,
        /// instead of changing the outline color.
        /// </summary>
        void BtnShpOutlNoOutl_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            SetShapeOutlineWidths(0.0);
        }

        void BtnShpOutlMoreCols_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            Color currentColor = GetShapeOutlineColors();

            System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
            cd.Color = currentColor;
            cd.FullOpen = true;
            // As with the fill dialog, the outline color changes only on OK. The dialog opens on
            // the shape's current outline color with the custom section expanded.
            if (cd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                SetShapeOutlineColors(cd.Color);
            }
        }
        #endregion
    }
}
