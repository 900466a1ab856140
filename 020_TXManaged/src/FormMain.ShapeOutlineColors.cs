/*
 * Follows the same pattern as the fill gallery, for shape outline colors. Items and the single
 * category are added only when their collections are empty. A clicked button's CommandID minus
 * ShapeOutlineColorCmdStart indexes ShapeColorPalette.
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

        #region Resource Declaration - Shape Outline Colors  (DropDownGallery)

        /// <summary>
        /// The count check keeps later ItemsSourceReady calls from adding duplicate buttons.
        /// </summary>
        private void DrpDnGlryShapeOutl_ItemsSourceReady(object sender, EventArgs e)
        {
            IUICollection cltnItems = _drpDnGlryShapeOutl.ItemsSource;
            uint itemsCount;
            cltnItems.GetCount(out itemsCount);

            //Prevent re-loading items
            if (itemsCount > 0)
                return;

            MakeColorRectButtons(cltnItems, ShapeOutlineColorCmdStart, _btnsGlryShapeOutlColor, BtnShapeOutlColor_ExecuteEvent);
        }

        /// <summary>
        /// Adds the one category, ID 1, only to an empty category collection.
        /// </summary>
        private void DrpDnGlryShapeOutl_CategoriesReady(object sender, EventArgs e)
        {
            IUICollection cltnCats = _drpDnGlryShapeOutl.Categories;
            uint catsCount;
            cltnCats.GetCount(out catsCount);

            //Prevent re-loading categories
            if (catsCount > 0)
                return;

            //Add new category
            cltnCats.Add(new GalleryItemPropertySet { Label = GetTranslation(TXManaged.Properties.Resources.RIBBON_GLRY_CAT_SHAPE_COLORS), CategoryID = 1 });
        }

        private void BtnShapeOutlColor_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonButton btn = sender as RibbonButton;

            if (btn == null)
                return;

            // This reads the same palette as the fill gallery, but from its own command range. The
            // same offset therefore picks the same color in both galleries; for example, offset 0
            // picks ShapeColorPalette[0].
            uint cmdOffset = btn.CommandID - ShapeOutlineColorCmdStart;
            uint rgb = ShapeColorPalette[(int)cmdOffset];

            SetShapeOutlineColors(rgb);
        }
        #endregion
    }
}
