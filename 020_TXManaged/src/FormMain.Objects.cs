/*
 * Creates the shape tools ribbon group and its controls on _ribbonMain. These are three drop-down
 * galleries (fill color, outline, drawing styles), buttons for no fill, more fill colors, no
 * outline and more outline colors, and an outline-weight drop-down with nine weight buttons. Only
 * fields and translated labels are set here. Gallery contents are added later by the
 * ItemsSourceReady and CategoriesReady handlers, and each button's action sits in its ExecuteEvent
 * handler.
 */
using RibbonLib.Interop;
using RibbonLib.Controls.Events;
using RibbonLib.Controls;


namespace TXManaged
{
    public partial class FormMain
    {
        #region Ribbon Resource Declaration - TabGrpShapeTools

        /// <summary>
        /// Command IDs run from 10002 to 10019. The galleries are created in the order fill
        /// (10004), outline (10005), styles (10003), so creation order does not follow ID order.
        /// </summary>
        void CreateRibbonItems_TabGrpShapeTools()
        {
            _grpShpTools = new RibbonGroup(_ribbonMain, 10002);
            _grpShpTools.Label = GetTranslation("«i7.4.0»Zeichenstile");
            _grpShpTools.TooltipDescription = string.Empty;

            #region Declare Shape Styles - Fill Colors

            // The gallery starts empty; DrpDnGlryShapeFill_ItemsSourceReady and
            // DrpDnGlryShapeFill_CategoriesReady fill it when the ribbon requests its contents.
            _drpDnGlryShapeFill = new RibbonDropDownGallery(_ribbonMain, 10004);
            _drpDnGlryShapeFill.Label = GetTranslation("«i7.4.0»Füllfarbe");
            _drpDnGlryShapeFill.TooltipTitle = GetTranslation("«i7.4.0»Füllfarbe");
            _drpDnGlryShapeFill.TooltipDescription = GetTranslation("«i7.4.0»Die Füllfarbe der Form auswählen.");
            #endregion

            #region Declare Shape Styles - Outline Colors, Weights

            // The outline gallery is likewise filled by DrpDnGlryShapeOutl_ItemsSourceReady and
            // DrpDnGlryShapeOutl_CategoriesReady.
            _drpDnGlryShapeOutl = new RibbonDropDownGallery(_ribbonMain, 10005);
            _drpDnGlryShapeOutl.Label = GetTranslation("«i7.4.0»Formkontur");
            _drpDnGlryShapeOutl.TooltipTitle = GetTranslation("«i7.4.0»Formkontur");
            _drpDnGlryShapeOutl.TooltipDescription = GetTranslation("«i7.4.0»Die Farbe und Breite für die Kontur der ausgewählten Form festlegen.");
            #endregion

            #region Declare Shape Styles - Styles

            // The style gallery's items are added by DrpDnGlryShapeStyles_ItemsSourceReady.
            _drpDnGlryShapeStyles = new RibbonDropDownGallery(_ribbonMain, 10003);
            _drpDnGlryShapeStyles.Label = GetTranslation("«i7.4.0»Zeichenstile");
            _drpDnGlryShapeStyles.TooltipTitle = GetTranslation("«i7.4.0»Zeichenstile");
            _drpDnGlryShapeStyles.TooltipDescription = GetTranslation("«i7.4.0»Zeichenstile für die ausgewählte Form.");
            #endregion

            #region Declare Other Shape Styles - Fill

            _btnShpStlNoFill = new RibbonButton(_ribbonMain, 10006);
            _btnShpStlNoFill.Label = GetTranslation("«i7.4.0»Keine Füllung");
            
            _btnShpStlMoreFillColors = new RibbonButton(_ribbonMain, 10007);
            _btnShpStlMoreFillColors.Label = GetTranslation("«i7.4.0»Mehr Füllfarben...");
            #endregion

            #region Declare Other Shape Styles - Outline

            _btnShpOutlNoOutl = new RibbonButton(_ribbonMain, 10008);
            _btnShpOutlNoOutl.Label = GetTranslation("«i7.4.0»Kein Rahmen");

            _btnShpOutlMoreCols = new RibbonButton(_ribbonMain, 10009);
            _btnShpOutlMoreCols.Label = GetTranslation("«i7.4.0»Weitere Linienfarben");
            #endregion

            #region Shape Styles - Outline Weights

            _btnDrpDwnShpOutlWeight = new RibbonDropDownButton(_ribbonMain, 10010);
            _btnDrpDwnShpOutlWeight.Label = GetTranslation("«i7.4.0»Stärke");

            // The nine weight buttons get no label here. Each name's suffix matches the width its
            // handler passes to SetShapeOutlineWidths; for example, _btnOutlWeight025 gives 0.25
            // and _btnOutlWeight600 gives 6.0.
            _btnOutlWeight025 = new RibbonButton(_ribbonMain, 10011);

            _btnOutlWeight050 = new RibbonButton(_ribbonMain, 10012);

            _btnOutlWeight075 = new RibbonButton(_ribbonMain, 10013);

            _btnOutlWeight100 = new RibbonButton(_ribbonMain, 10014);

            _btnOutlWeight150 = new RibbonButton(_ribbonMain, 10015);

            _btnOutlWeight225 = new RibbonButton(_ribbonMain, 10016);

            _btnOutlWeight300 = new RibbonButton(_ribbonMain, 10017);

            _btnOutlWeight450 = new RibbonButton(_ribbonMain, 10018);

            _btnOutlWeight600 = new RibbonButton(_ribbonMain, 10019);
            #endregion

        }
        #endregion
    }
}
