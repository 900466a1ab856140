/*
 * Handles the commands of the ribbon's Insert tab for a TX Text Control editor hosted in the main
 * form. Each handler reads the sending ribbon control where it needs to, then acts on the shared
 * _textControl by inserting symbols, shapes, breaks, bookmarks, hyperlinks, files or a table of
 * contents. Most of these handlers report failures in a message box rather than letting them
 * escape into the ribbon. The shape drop-down gallery is filled lazily in two parts: categories
 * numbered 1 to 8, and items tagged with the same numbers. Actions that change the document set
 * _fileHandler.DocumentDirty, and some re-enable related ribbon buttons.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Management;
using System.Resources;

using RibbonLib;
using RibbonLib.Controls;
using RibbonLib.Controls.Events;
using RibbonLib.Interop;

using TXTextControl;
using TXTextControl.Drawing;
using TXTextControl.Spell;

namespace TXManaged
{
    public partial class FormMain : Form
    {                
        #region [ Symbols ]

        /// <summary>
        /// Maps the clicked symbol button to one entry of SymbolButtonText and writes it over the
        /// current selection; the twenty cases use indexes 0 to 19, so the array's order must match
        /// this case order.
        /// </summary>
        void BtnsGallerySymbol_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            // A command ID outside the listed cases leaves text at this initial value.
            string text = string.Empty;

            RibbonButton btn = sender as RibbonButton;
            // Only RibbonButton senders carry a CommandID here; any other sender is ignored.
            if (btn == null)
            {
                return;
            }

            // The ribbon command ID is reinterpreted directly as the symbol enum, so the enum
            // values must equal the IDs declared for these buttons.
            SymbolGalleryButtonCommand commandId = (SymbolGalleryButtonCommand)btn.CommandID;

            switch (commandId)
            {
                case SymbolGalleryButtonCommand.cmdBtnSymbol_TM: text = SymbolButtonText[0]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_szLig: text = SymbolButtonText[1]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_euro: text = SymbolButtonText[2]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_pound: text = SymbolButtonText[3]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_yen: text = SymbolButtonText[4]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_copyright: text = SymbolButtonText[5]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_registered: text = SymbolButtonText[6]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_plusMinus: text = SymbolButtonText[7]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_inequal: text = SymbolButtonText[8]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_lte: text = SymbolButtonText[9]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_gte: text = SymbolButtonText[10]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_division: text = SymbolButtonText[11]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_multiplication: text = SymbolButtonText[12]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_infinity: text = SymbolButtonText[13]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_micro: text = SymbolButtonText[14]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_alpha: text = SymbolButtonText[15]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_pi: text = SymbolButtonText[16]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_omega: text = SymbolButtonText[17]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_sigma: text = SymbolButtonText[18]; break;
                case SymbolGalleryButtonCommand.cmdBtnSymbol_smiling: text = SymbolButtonText[19]; break;
            }

            // The editor gets focus back from the ribbon before the current text part is queried
            // and written to.
            this._textControl.Focus();

            // The text is inserted through the text part the control reports, not through
            // _textControl.Selection, so it lands in that part's selection.
            IFormattedText frmText = (IFormattedText)_textControl.TextParts.GetItem();

            // When no text part is returned, nothing is inserted.
            if (frmText != null)
            {
                frmText.Selection.Text = text;
            }
        }

        #endregion

        #region [ Shape Gallery ]

        /// <summary>
        /// Fills the shape gallery's items once, in eight groups whose second argument is the
        /// category ID defined in DrpDnGlryShapes_CategoriesReady; an item with an ID that has no
        /// matching category would not appear under any defined heading.
        /// </summary>
        void DrpDnGlryShapes_ItemsSourceReady(object sender, EventArgs e)
        {
            IUICollection itemsSource = _drpDnGlryShapes.ItemsSource;
            uint count;
            // The count comes back through an out parameter of the ribbon's collection interface.
            itemsSource.GetCount(out count);

            if (count > 0)
            {
                // We are already populated, don't add the same items again if the ribbon rebuilds the dropdown
                return;
            }

            // Only these three line additions are guarded; an exception from them is shown in a
            // message box, and filling continues with the rectangles, whose calls are not guarded.
            try
            {
                // Lines
                AddShapeGalleryItem(itemsSource, ShapeType.Line, 1);
                AddShapeGalleryItem(itemsSource, ShapeType.BentConnector3, 1);
                AddShapeGalleryItem(itemsSource, ShapeType.CurvedConnector3, 1);
            }
            catch (Exception exc)
            {
                // The full exception text, stack trace included, is shown, not just its message.
                MessageBox.Show(exc.ToString());
            }

            // Rectangles
            AddShapeGalleryItem(itemsSource, ShapeType.Rectangle, 2);
            AddShapeGalleryItem(itemsSource, ShapeType.RoundRectangle, 2);
            AddShapeGalleryItem(itemsSource, ShapeType.Snip1Rectangle, 2);
            AddShapeGalleryItem(itemsSource, ShapeType.Snip2SameSideRectangle, 2);
            AddShapeGalleryItem(itemsSource, ShapeType.Snip2DiagonalRectangle, 2);
            AddShapeGalleryItem(itemsSource, ShapeType.SnipRoundRectangle, 2);
            AddShapeGalleryItem(itemsSource, ShapeType.Round1Rectangle, 2);
            AddShapeGalleryItem(itemsSource, ShapeType.Round2SameSideRectangle, 2);
            AddShapeGalleryItem(itemsSource, ShapeType.Round2DiagonalRectangle, 2);

            // Basic Shapes
            AddShapeGalleryItem(itemsSource, ShapeType.Ellipse, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Triangle, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.RightTriangle, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Parallelogram, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.NonIsoscelesTrapezoid, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Diamond, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Pentagon, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Hexagon, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Heptagon, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Octagon, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Decagon, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Dodecagon, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Pie, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Chord, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Teardrop, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Frame, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.HalfFrame, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Corner, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.DiagonalStripe, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Plus, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Plaque, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Can, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Cube, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Bevel, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Donut, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.NoSmoking, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.BlockArc, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.FoldedCorner, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.SmileyFace, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Heart, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.LightningBolt, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Sun, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Moon, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Cloud, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.Arc, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.BracketPair, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.BracePair, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.LeftBracket, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.RightBracket, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.LeftBrace, 3);
            AddShapeGalleryItem(itemsSource, ShapeType.RightBrace, 3);

            // Block Arrows
            AddShapeGalleryItem(itemsSource, ShapeType.RightArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.LeftArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.UpArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.DownArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.LeftRightArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.UpDownArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.QuadArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.LeftRightUpArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.BentArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.UTurnArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.LeftUpArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.BentUpArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.CurvedRightArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.CurvedLeftArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.CurvedUpArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.CurvedDownArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.StripedRightArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.NotchedRightArrow, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.HomePlate, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.Chevron, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.RightArrowCallout, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.DownArrowCallout, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.LeftArrowCallout, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.UpArrowCallout, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.LeftRightArrowCallout, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.QuadArrowCallout, 4);
            AddShapeGalleryItem(itemsSource, ShapeType.CircularArrow, 4);

            // Equation Shapes
            AddShapeGalleryItem(itemsSource, ShapeType.MathPlus, 5);
            AddShapeGalleryItem(itemsSource, ShapeType.MathMinus, 5);
            AddShapeGalleryItem(itemsSource, ShapeType.MathMultiply, 5);
            AddShapeGalleryItem(itemsSource, ShapeType.MathDivide, 5);
            AddShapeGalleryItem(itemsSource, ShapeType.MathEqual, 5);
            AddShapeGalleryItem(itemsSource, ShapeType.MathNotEqual, 5);

            // Flow Chart
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartProcess, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartAlternateProcess, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartDecision, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartInputOutput, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartPredefinedProcess, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartInternalStorage, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartDocument, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartMultidocument, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartTerminator, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartPreparation, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartManualInput, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartManualOperation, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartConnector, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartOffpageConnector, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartPunchedCard, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartPunchedTape, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartSummingJunction, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartOr, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartCollate, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartSort, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartExtract, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartMerge, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartOnlineStorage, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartDelay, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartMagneticTape, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartMagneticDisk, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartMagneticDrum, 6);
            AddShapeGalleryItem(itemsSource, ShapeType.FlowChartDisplay, 6);

            // Stars and Banners
            AddShapeGalleryItem(itemsSource, ShapeType.IrregularSeal1, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.IrregularSeal2, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Star4, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Star5, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Star6, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Star7, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Star8, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Star10, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Star12, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Star16, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Star24, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Star32, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Ribbon2, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Ribbon, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.EllipseRibbon2, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.EllipseRibbon, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.VerticalScroll, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.HorizontalScroll, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.Wave, 7);
            AddShapeGalleryItem(itemsSource, ShapeType.DoubleWave, 7);

            // Callouts
            AddShapeGalleryItem(itemsSource, ShapeType.WedgeRectangleCallout, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.WedgeRoundRectangleCallout, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.WedgeEllipseCallout, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.CloudCallout, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.BorderCallout1, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.BorderCallout2, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.BorderCallout3, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.AccentCallout1, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.AccentCallout2, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.AccentCallout3, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.Callout1, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.Callout2, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.Callout3, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.AccentBorderCallout1, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.AccentBorderCallout2, 8);
            AddShapeGalleryItem(itemsSource, ShapeType.AccentBorderCallout3, 8);
        }

        /// <summary>
        /// Rebuilds the gallery's eight category headings, each label fetched through
        /// GetTranslation, with IDs 1 to 8 that the items added in DrpDnGlryShapes_ItemsSourceReady
        /// refer to.
        /// </summary>
        void DrpDnGlryShapes_CategoriesReady(object sender, EventArgs e)
        {
            IUICollection categories = _drpDnGlryShapes.Categories;

            // Clearing first means that a second ready event replaces the headings instead of
            // listing each one twice.
            categories.Clear();

            categories.Add(new GalleryItemPropertySet
            {
                Label = GetTranslation(Properties.Resources.HEADER_LinesCategory),
                CategoryID = 1,
            });

            categories.Add(new GalleryItemPropertySet
            {
                Label = GetTranslation(Properties.Resources.HEADER_RectanglesCategory),
                CategoryID = 2,
            });

            categories.Add(new GalleryItemPropertySet
            {
                Label = GetTranslation(Properties.Resources.HEADER_BasicShapesCategory),
                CategoryID = 3,
            });

            categories.Add(new GalleryItemPropertySet
            {
                Label = GetTranslation(Properties.Resources.HEADER_BlockArrowsCategory),
                CategoryID = 4,
            });

            categories.Add(new GalleryItemPropertySet
            {
                Label = GetTranslation(Properties.Resources.HEADER_EquationShapesCategory),
                CategoryID = 5,
            });

            categories.Add(new GalleryItemPropertySet
            {
                Label = GetTranslation(Properties.Resources.HEADER_FlowChartCategory),
                CategoryID = 6,
            });

            categories.Add(new GalleryItemPropertySet
            {
                Label = GetTranslation(Properties.Resources.HEADER_StarsAndBannersCategory),
                CategoryID = 7,
            });

            categories.Add(new GalleryItemPropertySet
            {
                Label = GetTranslation(Properties.Resources.HEADER_CalloutsCategory),
                CategoryID = 8,
            });
        }

        /// <summary>
        /// Turns a gallery item's command ID back into the shape it stands for and inserts that
        /// shape.
        /// </summary>
        void BtnShapeGlry_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonButton btn = sender as RibbonButton;
            if (btn == null)
            {
                return;
            }

            // The subtraction only gives the right shape when the button's ID was built as
            // DynamicCommandIdStart + 100 + the ShapeType value; for example, with a start of
            // 1000, ID 1105 gives ShapeType value 5.
            ShapeType shapeType = (ShapeType)(btn.CommandID - 100 - DynamicCommandIdStart);
            InsertShape(shapeType);
        }
        

        #endregion

        /// <summary>
        /// Delegates inserting a file to the file handler and shows any exception's message with an
        /// information icon instead of letting it reach the ribbon.
        /// </summary>
        void BtnInsertFile_ExecuteEvent(object sender, ExecuteEventArgs e)
        {            
            try
            {
                _fileHandler.Insert();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);                
            }
        }

        /// <summary>
        /// Mirrors the toggle's checked state onto the editor's text frame marker lines; a sender
        /// that is not a toggle button changes nothing.
        /// </summary>
        void TglBtnShowTextFrameMarkerLines_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonToggleButton toggle = sender as RibbonToggleButton;
            if (toggle == null)
            {
                return;
            }

            // toggle the text frame marker lines
            this._textControl.TextFrameMarkerLines = toggle.BooleanValue;
        }

        void BtnInsertTextFrame_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            InsertTextFrame();
        }

        /// <summary>
        /// After removing the footer, the button's enabled state is re-read from the document, so
        /// it stays enabled only if a footer still exists.
        /// </summary>
        void BtnRemoveFooter_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RemoveHF(HeaderFooterType.Footer);
            _btnRemoveFooter.Enabled = FooterExists();
        }

        void BtnEditFooter_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            EditHF(HeaderFooterType.Footer);
        }

        /// <summary>
        /// Same pattern as for the footer: the remove button reflects whether a header is left
        /// after removal.
        /// </summary>
        void BtnRemoveHeader_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RemoveHF(HeaderFooterType.Header);
            _btnRemoveHeader.Enabled = HeaderExists();
        }

        void BtnEditHeader_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            EditHF(HeaderFooterType.Header);
        }

        /// <summary>
        /// Shows or hides document target markers to match the toggle's state; a sender that is not
        /// a toggle button changes nothing.
        /// </summary>
        void TglBtnShowBookmarkMarkers_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonToggleButton toggle = sender as RibbonToggleButton;
            if (toggle == null)
            {
                return;
            }

            this._textControl.DocumentTargetMarkers = toggle.BooleanValue;
        }

        /// <summary>
        /// Renames the bookmark found by DocumentTargets.GetItem; when none is returned, the
        /// handler returns without showing a dialog.
        /// </summary>
        void BtnEditBookmark_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            try
            {
                DocumentTarget target = _textControl.DocumentTargets.GetItem();

                if (target == null)
                {
                    return;
                }

                // The current name pre-fills the input box, and the ref parameter receives the
                // edited value.
                string bookmarkName = target.TargetName;
                // The name is written back and the document marked dirty only when the dialog
                // returns true; otherwise the target keeps its old name.
                if (InputBoxDialog.ShowInputBox("Bookmark name:", ref bookmarkName, this))
                {
                    target.TargetName = bookmarkName;
                    _fileHandler.DocumentDirty = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }      

        /// <summary>
        /// Asks for a name, adds a new bookmark with it, and on success marks the document dirty
        /// and enables the edit button, since a bookmark now exists to edit.
        /// </summary>
        void BtnInsertBookmark_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            try
            {
                _textControl.DocumentTargets.GetItem();

                string bookmarkName = "";

                if (InputBoxDialog.ShowInputBox("Bookmark Name", ref bookmarkName, this))
                {
                    DocumentTarget target = new DocumentTarget(bookmarkName);
                    // Each bookmark made here is created with Deleteable set to false.
                    target.Deleteable = false;

                    // Add reports failure through its return value rather than an exception, so
                    // that case gets its own translated warning.
                    if (_textControl.DocumentTargets.Add(target))
                    {
                        _fileHandler.DocumentDirty = true;
                        _btnEditBookmark.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show(
                            GetTranslation("«i7.4.0»Lesezeichen konnte nicht erzeugt werden."), ProductName, 
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        void BtnDeleteBookmark_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            DeleteBookmark();
        }        

        /// <summary>
        /// Opens the hyperlink dialog on the editor; the document is marked dirty only when the
        /// dialog closes with OK.
        /// </summary>
        void BtnEditHyperlink_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            // The using block disposes the dialog once it closes, whatever its result.
            using (HyperlinkDialog dialog = new HyperlinkDialog(_textControl))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _fileHandler.DocumentDirty = true;
                }
            }
        }

        /// <summary>
        /// Uses the same dialog and flow as the edit handler, so which of the two actions happens
        /// depends on the dialog, not on this handler.
        /// </summary>
        void BtnInsertHyperlink_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            using (HyperlinkDialog dialog = new HyperlinkDialog(_textControl))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _fileHandler.DocumentDirty = true;
                }
            }
        }

        void BtnInsertImage_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e)
        {
            InsertImage();
        }        

        void BtnInsertImagePlaceholder_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            InsertImagePlaceholder();
        }        

        /// <summary>
        /// Mirrors the toggle's checked state onto the editor's drawing marker lines; a sender that
        /// is not a toggle button changes nothing.
        /// </summary>
        void TglBtnDrawingMarkerLines_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonToggleButton btn = sender as RibbonToggleButton;
            if (btn == null)
            {
                return;
            }

            this._textControl.DrawingMarkerLines = btn.BooleanValue;
        }

        void BtnInsertDrawingCanvas_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            InsertDrawingCanvas();
        }        

        void BtnPageBreak_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            InsertBreak(BreakType.Page);
        }

        /// <summary>
        /// Inserts the requested break at the selection, then scrolls so that the input position
        /// shows below the section's top page margin.
        /// </summary>
        void InsertBreak(BreakType breakType)
        {
            // relY is the integer part of 1440 divided by the screen's horizontal DPI: 96 DPI
            // gives 15, 120 gives 12, and 100 gives 14.4, truncated to 14.
            int relY;
            // The Graphics object exists only to read DpiX and is disposed right after.
            using (Graphics g = _textControl.CreateGraphics())
            {
                relY = (int)(1440 / g.DpiX);
            }

            switch (breakType)
            {
                case BreakType.NextLine:

                    // A vertical tab character written into the selection gives the line break.
                    _textControl.Selection.Text = "\x000B";

                    break;

                case BreakType.Column:

                    // The column break is inserted as the character U+000E.
                    _textControl.Selection.Text = "\x000E";

                    break;

                case BreakType.Page:

                    // A form feed character gives the page break.
                    _textControl.Selection.Text = "\x000C";
                    // The scroll after the switch overwrites the Y set here; of this assignment
                    // only the X coordinate survives.
                    _textControl.ScrollLocation = new Point(
                        _textControl.InputPosition.Location.X, _textControl.InputPosition.Location.Y - 1440);

                    break;

                case BreakType.SectionNextPage:
                case BreakType.SectionContinuous:

                    // Only section breaks are guarded; if Sections.Add throws, the message is
                    // shown and the method returns before the final scroll.
                    try
                    {
                        // Both section kinds share this case, and the two checks choose the break
                        // kind: SectionNextPage begins at a new page and SectionContinuous at a
                        // new line.
                        if (breakType == BreakType.SectionNextPage)
                        {
                            _textControl.Sections.Add(TXTextControl.SectionBreakKind.BeginAtNewPage);
                        }

                        if (breakType == BreakType.SectionContinuous)
                        {
                            _textControl.Sections.Add(TXTextControl.SectionBreakKind.BeginAtNewLine);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    break;
            }

            // Scrolls vertically only, keeping the current horizontal position: with relY 15 and a
            // top margin of 100, the view starts 1500 units above the input position. The product
            // is cast to int, so any fraction is dropped.
            _textControl.ScrollLocation = new Point(
                _textControl.ScrollLocation.X, 
                (int)(_textControl.InputPosition.Location.Y - _textControl.Selection.SectionFormat.PageMargins.Top * relY));
        }
        

        /// <summary>
        /// Inserts an empty page by using page breaks, then scrolls the view to 1440 units above
        /// the input position.
        /// </summary>
        void BtnBlankPage_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            // determine if we are at the end of the document
            if (_textControl.InputPosition.TextPosition == _textControl.TextChars.Count)
            {
                // append only a single page break
                _textControl.Selection.Text = "\x000C";
            }
            else
            {
                // insert two page breaks
                _textControl.Selection.Text = "\x000C\x000C";    
            }

            _textControl.ScrollLocation = new Point(
                _textControl.InputPosition.Location.X, 
                _textControl.InputPosition.Location.Y - 1440);
        }        

        /// <summary>
        /// After page numbers are removed, the total-pages check box is enabled again.
        /// </summary>
        void BtnPgNumRemove_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RemovePageNumbers();
            _chkBtnPgNumTotalPages.Enabled = true;
        }

        /// <summary>
        /// The total-pages check box's current state decides which kind of page number
        /// InsertPageNumber inserts.
        /// </summary>
        void BtnPgNumInsert_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            InsertPageNumber(_chkBtnPgNumTotalPages.BooleanValue);
        }        

        /// <summary>
        /// Opens the editor's own symbol dialog for symbols not in the gallery.
        /// </summary>
        void BtnMoreSymbols_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            _textControl.AddSymbolDialog();
        }

        /// <summary>
        /// Builds a table of contents from paragraphs whose style names are in the match list; any
        /// failure is shown as a translated prefix followed by the full exception text.
        /// </summary>
        void BtnInsertToc_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            try
            {
                TableOfContents TOC = new TableOfContents(_textControl);
                // Only the three styles heading 1 to heading 3 are matched, and this list must be
                // set before Create is called.
                TOC.m_sMatchList = new string[] { "heading 1", "heading 2", "heading 3" };
                TOC.Create();
            }
            catch (Exception ex)
            {
                MessageBox.Show(GetTranslation("«i7.4.195»Fehler beim Generieren des Inhaltsverzeichnisses: \n\n") + ex.ToString());
            }
        }

    }
}
