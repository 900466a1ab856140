/*
 * Builds and drives the Shape Tools ribbon tab for drawings embedded in a TX Text Control
 * document: it wires gallery and button events, paints the color-swatch and style-preview bitmaps
 * that fill the galleries, and sets or reads colors and outline widths on shapes. Each gallery
 * item is drawn into a GDI+ bitmap and passed to AddGalleryItem with a command ID made of a base
 * plus the item's index. GetShapeStyleFromBtn maps a 0–20 index back to the same border/fill pairs
 * the style gallery draws. Every setter goes through ProcessShapesWithMethod, and both getters
 * repeat its choice of frame and shapes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RibbonLib.Controls;
using RibbonLib.Controls.Events;
using RibbonLib.Interop;
using System.Drawing;
using TXTextControl.DataVisualization;
using TXTextControl.Drawing;

namespace TXManaged {
    public partial class FormMain {

        // ================================================================================================
        // Event Hookup and Helpers
        // ================================================================================================
        /// <summary>
        /// Attach event handlers for Shape Tools tab.
        /// </summary>
        private void AttachRibbonEvents_TabGrpShapeTools() {
            
            // Each drop-down gallery gets a handler for when its item collection is ready; the
            // fill and outline galleries also get one for their categories, while the styles
            // gallery gets none.
            _drpDnGlryShapeFill.ItemsSourceReady +=
                new EventHandler<EventArgs>(DrpDnGlryShapeFill_ItemsSourceReady);
            _drpDnGlryShapeFill.CategoriesReady += 
                new EventHandler<EventArgs>(DrpDnGlryShapeFill_CategoriesReady);

            _drpDnGlryShapeOutl.ItemsSourceReady +=
                new EventHandler<EventArgs>(DrpDnGlryShapeOutl_ItemsSourceReady);
            _drpDnGlryShapeOutl.CategoriesReady +=
                new EventHandler<EventArgs>(DrpDnGlryShapeOutl_CategoriesReady);

            _drpDnGlryShapeStyles.ItemsSourceReady +=
                new EventHandler<EventArgs>(DrpDnGlryShapeStyles_ItemsSourceReady);
            
            // The fill and outline drop-downs each carry a plain "no color" button and a "more
            // colors" button beside their swatches.
            _btnShpStlNoFill.ExecuteEvent +=
                new EventHandler<ExecuteEventArgs>(BtnShpStlNoFill_ExecuteEvent);
            _btnShpStlMoreFillColors.ExecuteEvent +=
                new EventHandler<ExecuteEventArgs>(BtnShpStlMoreFillColors_ExecuteEvent);

            _btnShpOutlNoOutl.ExecuteEvent +=
                new EventHandler<ExecuteEventArgs>(BtnShpOutlNoOutl_ExecuteEvent);
            _btnShpOutlMoreCols.ExecuteEvent +=
                new EventHandler<ExecuteEventArgs>(BtnShpOutlMoreCols_ExecuteEvent);

            // Outline Weight buttons
            _btnOutlWeight025.ExecuteEvent += 
                new EventHandler<ExecuteEventArgs>(BtnOutlWeight025_ExecuteEvent);
            // Each of the nine weight buttons has its own handler rather than one shared handler
            // keyed on the command ID.
            _btnOutlWeight050.ExecuteEvent += 
                new EventHandler<ExecuteEventArgs>(BtnOutlWeight050_ExecuteEvent);
            _btnOutlWeight075.ExecuteEvent += 
                new EventHandler<ExecuteEventArgs>(BtnOutlWeight075_ExecuteEvent);
            _btnOutlWeight100.ExecuteEvent +=
                new EventHandler<ExecuteEventArgs>(BtnOutlWeight100_ExecuteEvent);
            _btnOutlWeight150.ExecuteEvent +=
                new EventHandler<ExecuteEventArgs>(BtnOutlWeight150_ExecuteEvent);
            _btnOutlWeight225.ExecuteEvent +=
                new EventHandler<ExecuteEventArgs>(BtnOutlWeight225_ExecuteEvent);
            _btnOutlWeight300.ExecuteEvent +=
                new EventHandler<ExecuteEventArgs>(BtnOutlWeight300_ExecuteEvent);
            _btnOutlWeight450.ExecuteEvent +=
                new EventHandler<ExecuteEventArgs>(BtnOutlWeight450_ExecuteEvent);
            _btnOutlWeight600.ExecuteEvent +=
                new EventHandler<ExecuteEventArgs>(BtnOutlWeight600_ExecuteEvent);
        }

        /// <summary>
        /// Create buttons of type rectangle with the color representation.
        /// </summary>
        private void MakeColorRectButtons(IUICollection itemsSource, uint uCmdStart,
            List<RibbonButton> buttons, EventHandler<ExecuteEventArgs> clickHandler) {

            // Five rows of eight give 40 swatches with index i * 8 + j from 0 to 39, so
            // ShapeColorPalette needs at least 40 entries; row 2, column 3 is index 19, with
            // command ID uCmdStart + 19.
            for (int i = 0; i < 5; i++) //rows
                for (int j = 0; j < 8; j++) //cols
                    MakeColorRectButton(itemsSource, uCmdStart, buttons, clickHandler, i * 8 + j);
        }
        private void MakeColorRectButton(IUICollection itemsSource, uint uCmdStart,
            List<RibbonButton> buttons, EventHandler<ExecuteEventArgs> clickHandler, int iCol) {

            // The 17x16 bitmap is disposed as soon as AddGalleryItem returns.
            using (Bitmap bmp = new Bitmap(17, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb)) {
                string strColorString = DrawColoredRect(ShapeColorPalette[iCol], bmp);
                AddGalleryItem(itemsSource, buttons, strColorString, clickHandler, bmp, (uint)(uCmdStart + iCol),
                    1u);
            }
        }
        
        /// <summary>
        /// Draw a gray color border around thye edges of a colored rect image.
        /// </summary>
        private static string DrawColoredRect(uint uColor, Bitmap bmp) {
            string strColorString = null;

            using (Graphics g = Graphics.FromImage(bmp)) {
                // The opaque mid-gray border at (1,1) size 14 covers pixels 1 to 15; the fill at
                // (2,2) size 13 covers only 2 to 14, so the fill painted after it leaves the
                // border's pixels intact.
                using (Pen pen = new Pen(System.Drawing.Color.FromArgb(unchecked((int)0xff808080))))
                    g.DrawRectangle(pen, 1, 1, 14, 14); // x y width height
                // The uint is reinterpreted as AARRGGBB, so the palette entry's top byte is the
                // alpha; an entry with alpha 0 paints nothing.
                System.Drawing.Color color = System.Drawing.Color.FromArgb((int)uColor);
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color))
                    g.FillRectangle(brush, 2, 2, 13, 13);
                // The label drops the alpha and prints the low 24 bits as six uppercase hex digits
                // after "0x"; 0xFF3366CC gives "0x3366CC".
                strColorString = '0' + "x" + (uColor & 0xFFFFFF).ToString("X6");
            }

            return strColorString;
        }

        /// <summary>
        /// Create buttons of type rectangle with shape style/fill/border.
        /// </summary>
        private void MakeShapeStyleButtons(IUICollection itemsSource) {
            string strColorString = null;

            // Fill and background start at 0, which is alpha 0, so the first group shows only a
            // border on a transparent square.
            uint uColBrd, uColFill = 0u;
            uint uColBg = 0u;

            //colored border with transparent fill and background (7 buttons)
            for (int i = 0; i < 7; i++) {
                // ShapeStyleColors needs at least 14 entries: 0–6 serve as the first group's
                // borders and as fills later on, and 7–13 serve as the second group's borders.
                uColBrd = ShapeStyleColors[i];
                using (Bitmap bmp = MakeShapeStyleButtonImage(uColBrd, uColFill, uColBg)) {
                    strColorString = '0' + "x" + (uColBrd & 0xFFFFFF).ToString("X6");

                    // Command IDs run 10300–10306, 10307–10313 and 10314–10320 across the three
                    // groups; GetShapeStyleFromBtn expects the offset from 10300 in this same
                    // layout.
                    AddGalleryItem(itemsSource, _btnsGlryShapeStyles, strColorString,
                        BtnShapeStyle_ExecuteEvent/*the same for all*/, bmp, (uint)(10300 + i), 0u);
                }
            }

            //colored border and fill with transparent background (7 buttons)
            for (int i = 0; i < 7; i++) {
                // Border from entries 7–13 and fill from entries 0–6 match the 7–13 branch of
                // GetShapeStyleFromBtn.
                uColBrd = ShapeStyleColors[i + 7];
                uColFill = ShapeStyleColors[i];
                using (Bitmap bmp = MakeShapeStyleButtonImage(uColBrd, uColFill, uColBg)) {
                    strColorString = '0' + "x" + (uColFill & 0xFFFFFF).ToString("X6");

                    AddGalleryItem(itemsSource, _btnsGlryShapeStyles, strColorString,
                        BtnShapeStyle_ExecuteEvent/*the same for all*/, bmp, (uint)(10300 + i + 7), 0u);
                }
            }

            //white border with colored fill on a gray background (7 buttons)
            uColBrd = uint.MaxValue;
            // uint.MaxValue is 0xFFFFFFFF, opaque white, matching Color.White in
            // GetShapeStyleFromBtn; the background is opaque light gray so the white border stays
            // visible.
            uColBg = unchecked((uint)0xFFD3D3D3);
            for (int i = 0; i < 7; i++) {
                uColFill = ShapeStyleColors[i];
                using (Bitmap bmp = MakeShapeStyleButtonImage(uColBrd, uColFill, uColBg)) {
                    strColorString = '0' + "x" + (uColFill & 0xFFFFFF).ToString("X6");

                    AddGalleryItem(itemsSource, _btnsGlryShapeStyles, strColorString,
                        BtnShapeStyle_ExecuteEvent/*the same for all*/, bmp, (uint)(10300 + i + 14), 0u);
                }
            }
        }
        /// <summary>
        /// Returns a new 48x48 bitmap that the caller owns and must dispose; it shows a square with
        /// an overlapping circle in the given border and fill colors.
        /// </summary>
        private static Bitmap MakeShapeStyleButtonImage(uint uColBrd, uint uColFill, uint uColBg) {
            System.Drawing.Color colBg = System.Drawing.Color.FromArgb((int)uColBg);
            System.Drawing.Color colBrd = System.Drawing.Color.FromArgb((int)uColBrd);
            System.Drawing.Color colFill = System.Drawing.Color.FromArgb((int)uColFill);
            Bitmap bmp = new Bitmap(48, 48, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Brush br = new SolidBrush(colBg))
            using (Brush brFi = new SolidBrush(colFill))
            using (Pen pnBr = new Pen(colBrd, 2))
            using (Graphics g = Graphics.FromImage(bmp)) {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                // The background is painted first over the whole bitmap so the square and circle
                // sit on top of it.
                g.FillRectangle(br, 0, 0, bmp.Width, bmp.Height);
                // Fills start half a pixel inside the 2-pixel outlines: the square's outline spans
                // 3 to 33 and the circle's 12 to 46, which keeps both within 48 pixels; the circle
                // is drawn last, so it covers the square's lower right.
                g.FillRectangle(brFi, 3.5F, 3.5F, 29.5F, 29.5F);
                g.DrawRectangle(pnBr, 3, 3, 30, 30);
                g.FillEllipse(brFi, 12.5F, 12.5F, 33.5F, 33.5F);
                g.DrawEllipse(pnBr, 12, 12, 34, 34);
            }
            return bmp;
        }
        private ShapeStyle GetShapeStyleFromBtn(int iBtn) {
            // Any index outside 0–20 falls to the last branch and yields a black border with a
            // transparent fill.
            if (iBtn >= 0 && iBtn < 7) {
                return new ShapeStyle(System.Drawing.Color.FromArgb((int)ShapeStyleColors[iBtn]),
                   System.Drawing.Color.Transparent);
            }
            else if (iBtn >= 7 && iBtn < 14){
                return new ShapeStyle(System.Drawing.Color.FromArgb((int)ShapeStyleColors[iBtn]), 
                    System.Drawing.Color.FromArgb((int)ShapeStyleColors[iBtn - 7]));
            }
            else if (iBtn >= 14 && iBtn < 21){
                return new ShapeStyle(System.Drawing.Color.White,
                    System.Drawing.Color.FromArgb((int)ShapeStyleColors[iBtn - 14]));
            }
            else {
                // error, should not happen
                return new ShapeStyle(System.Drawing.Color.Black, System.Drawing.Color.Transparent);
            }
        }

        /// <summary>
        /// Set the fill color of all selected shapes
        /// </summary>
        private void SetShapeFillColors(uint uColor) {
            SetShapeFillColors(System.Drawing.Color.FromArgb((int)uColor));
        }
        private void SetShapeFillColors(System.Drawing.Color color) {
            // The anonymous delegate captures color, so every shape visited gets the same value.
            ProcessShapesWithMethod(delegate(Shape shape) { shape.ShapeFill.Color = color; });
        }

        /// <summary>
        /// Set the outline color of all selected shapes
        /// </summary>
        private void SetShapeOutlineColors(uint uColor) {
            SetShapeOutlineColors(System.Drawing.Color.FromArgb((int)uColor));
        }
        private void SetShapeOutlineColors(System.Drawing.Color color) {
            ProcessShapesWithMethod(delegate(Shape shape) { shape.ShapeOutline.Color = color; });
        }

        /// <summary>
        /// Set outline widths of all selected shapes
        /// </summary>
        private void SetShapeOutlineWidths(double fWidth) {
            // The width is multiplied by 20 and rounded to an integer; 0.25 gives 5 and 2.25 gives
            // 45.
            ProcessShapesWithMethod(delegate(Shape shape) { shape.ShapeOutline.Width = (int)Math.Round(fWidth * 20); });
        }

        /// <summary>
        /// Set shape border and fill of all selected shapes.
        /// </summary>
        private void SetShapeStyle(ShapeStyle style) {

            // Border and fill are set together per shape, so a single refresh shows both.
            ProcessShapesWithMethod(delegate(Shape shape) {
                shape.ShapeOutline.Color = style.BorderColor;
                shape.ShapeFill.Color = style.FillColor;
            });
        }

        /// <summary>
        /// All-in-one method for processing the shapes in an embedded drawing.
        /// </summary>
        private void ProcessShapesWithMethod(Action<TXTextControl.Drawing.Shape> method) {
            // The current frame wins; the previous one is the fallback. With neither, or with a
            // drawing that is not a TXDrawingControl, the call does nothing.
            DrawingFrame drwFrm = _drwFrmCur ?? _drwFrmPrev;
            if (drwFrm == null)
                return;
            TXDrawingControl drw = drwFrm.Drawing as TXDrawingControl;
            if (drw == null)
                return;

            IEnumerable itSel;
            // Only an activated drawing with a non-empty selection limits the change to the
            // selection; otherwise every shape in the drawing is changed.
            if (_bDrawingActivated && drw.Selection.Shapes.Length != 0)
                itSel = drw.Selection.Shapes;
            else // choose the whole drawing
                itSel = drw.Shapes;

            foreach (Shape shape in itSel) {
                method.Invoke(shape);
            }

            // The refresh runs once after all shapes are changed, not once per shape.
            drwFrm.Refresh();
        }

        /// <summary>
        /// Return the outline color of the selected shapes; if none or if they differ, return black. 
        /// </summary>
        private System.Drawing.Color GetShapeOutlineColors() {
            // The nullable stays null until the first shape is seen, which tells "no shapes yet"
            // apart from a real color.
            System.Drawing.Color? clColDef = null;
            DrawingFrame drwFrm = _drwFrmCur ?? _drwFrmPrev;

            if (drwFrm == null) return System.Drawing.Color.Black;
            TXDrawingControl drw = drwFrm.Drawing as TXDrawingControl;
            if (drw == null) return System.Drawing.Color.Black;

            IEnumerable itSel;
            if (_bDrawingActivated && drw.Selection.Shapes.Length != 0) {
                itSel = drw.Selection.Shapes;
            }
            else {
                itSel = drw.Shapes; //whole drawing
            }

            System.Drawing.Color clCol;
            foreach (Shape shape in itSel) {
                clCol = shape.ShapeOutline.Color;
                if (clColDef == null) {
                    clColDef = clCol;
                }
                else {
                    // The first mismatch returns at once; outlines red, red, blue give black after
                    // the third shape.
                    if (clColDef != clCol) {
                        return System.Drawing.Color.Black;
                    }
                }
            }

            // With no shapes clColDef is still null and black is returned, so black can mean all
            // black, mixed or empty.
            clCol = clColDef.GetValueOrDefault(System.Drawing.Color.Black);
            return clCol;
        }

        /// <summary>
        /// Return the fill color of the selected shapes; if none or if they differ, return black. 
        /// </summary>
        private System.Drawing.Color GetShapeFillColors() {
            // Same frame choice and comparison as GetShapeOutlineColors, applied to fill colors.
            System.Drawing.Color? clColDef = null;
            DrawingFrame drwFrm = _drwFrmCur ?? _drwFrmPrev;

            if (drwFrm == null) return System.Drawing.Color.Black;

            TXDrawingControl drw = drwFrm.Drawing as TXDrawingControl;
            if (drw == null) return System.Drawing.Color.Black;
            
            IEnumerable itSel;
            if (_bDrawingActivated && drw.Selection.Shapes.Length != 0) {
                itSel = drw.Selection.Shapes;
            }
            else {
                itSel = drw.Shapes; //whole drawing
            }

            System.Drawing.Color clCol;
            foreach (Shape shape in itSel) {
                clCol = shape.ShapeFill.Color;
                if (clColDef == null) {
                    clColDef = clCol;
                }
                else {
                    // Any differing fill ends the scan early with black.
                    if (clColDef != clCol) {
                        return System.Drawing.Color.Black;
                    }
                }
            }

            // An empty drawing or empty selection leaves the nullable unset, giving black.
            clCol = clColDef.GetValueOrDefault(System.Drawing.Color.Black);
            return clCol;
        }
    }
}
