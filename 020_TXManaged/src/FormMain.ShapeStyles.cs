/*
 * Loads the drawing-style gallery once and applies the style of a clicked gallery button.
 */
using System;

using RibbonLib.Interop;
using RibbonLib.Controls.Events;
using RibbonLib.Controls;

namespace TXManaged
{
    public partial class FormMain
    {

        #region Resource Declaration - Shape Styles

        /// <summary>
        /// Returns early once items exist, so MakeShapeStyleButtons only ever fills an empty
        /// collection.
        /// </summary>
        void DrpDnGlryShapeStyles_ItemsSourceReady(object sender, EventArgs e)
        {
            IUICollection cltnItems = _drpDnGlryShapeStyles.ItemsSource;
            uint itemsCount;
            cltnItems.GetCount(out itemsCount);

            //Prevent re-loading items
            if (itemsCount > 0)
                return;

            MakeShapeStyleButtons(cltnItems);
        }

        void BtnShapeStyle_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonButton btn = sender as RibbonButton;

            if (btn == null)
                return;

            // Style buttons are numbered from command ID 10300. For example, CommandID 10302 gives
            // offset 2, which GetShapeStyleFromBtn turns into the style passed to SetShapeStyle.
            int btnOffset = (int)btn.CommandID - 10300;
            ShapeStyle shpStl = GetShapeStyleFromBtn(btnOffset);

            SetShapeStyle(shpStl);
        }
        #endregion
    }
}
