/*
 * Fills the shape fill-color gallery on first request and applies the clicked color. The item and
 * category handlers each return early once their collection has entries. A color button's command
 * ID minus ShapeFillColorCmdStart is used as the index into ShapeColorPalette.
 */
using System;

using RibbonLib;
using RibbonLib.Interop;
using RibbonLib.Controls.Events;
using RibbonLib.Controls;

namespace TXManaged
{
    public partial class FormMain
    {

        #region Resource Declaration - Shape Fill Colors  (DropDownGallery)

        /// <summary>
        /// The count check means a later ItemsSourceReady call leaves the existing buttons alone
        /// instead of adding a second set.
        /// </summary>
        private void DrpDnGlryShapeFill_ItemsSourceReady(object sender, EventArgs e)
        {
            IUICollection cltnItems = _drpDnGlryShapeFill.ItemsSource;
            uint itemsCount;
            cltnItems.GetCount(out itemsCount);

            //Prevent re-loading items
            if (itemsCount > 0)
                return;

            MakeColorRectButtons(cltnItems, ShapeFillColorCmdStart, _btnsGlryShapeFillColor, BtnShapeFillColor_ExecuteEvent);
        }

        /// <summary>
        /// Adds the single category, with ID 1, only when no category exists yet.
        /// </summary>
        private void DrpDnGlryShapeFill_CategoriesReady(object sender, EventArgs e)
        {
            IUICollection cltnCats = _drpDnGlryShapeFill.Categories;
            uint catsCount;
            cltnCats.GetCount(out catsCount);

            //Prevent re-loading categories
            if (catsCount > 0)
                return;

            //Add new category
            cltnCats.Add(new GalleryItemPropertySet { Label = GetTranslation(TXManaged.Properties.Resources.RIBBON_GLRY_CAT_SHAPE_COLORS), CategoryID = 1 });
        }

        private void BtnShapeFillColor_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonButton btn = sender as RibbonButton;

            if (btn == null)
                return;

            // For example, a button whose CommandID is ShapeFillColorCmdStart + 4 selects
            // ShapeColorPalette[4]. That raw uint value is what SetShapeFillColors receives.
            uint cmdOffset = btn.CommandID - ShapeFillColorCmdStart;
            uint rgb = ShapeColorPalette[(int)cmdOffset];

            SetShapeFillColors(rgb);
        }
        #endregion
    }
}
