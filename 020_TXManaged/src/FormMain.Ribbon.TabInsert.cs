/*
 * Builds the controls of the ribbon's Insert tab and wires each one to its handler, and implements
 * the document edits those handlers rely on: images, placeholders, text frames, drawing canvases
 * and shapes, headers and footers, bookmarks and gallery entries. CreateRibbonItems_TabInsert must
 * run before AttachRibbonEvents_TabInsert, because the attach step reads the control fields the
 * create step fills. All edits go through the shared _textControl field, and all gallery entries
 * are registered with _ribbonMain. Most helpers catch their own exceptions and either show a
 * message box or ignore them, so a failed action leaves the document as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using RibbonLib;
using RibbonLib.Controls;
using RibbonLib.Controls.Events;
using RibbonLib.Interop;
using TXManaged.ConstDefinitions;

namespace TXManaged
{
    partial class FormMain
    {

        /// <summary>
        /// Creates every Insert tab control and binds it to its ribbon command ID from Commands, so
        /// each field is live only once this has run. Each visible text is passed through
        /// GetTranslation before it is assigned. Controls whose IDs are not declared in the ribbon
        /// markup would not appear, since the markup decides the layout and this code only supplies
        /// labels and tooltips.
        /// </summary>
        private void CreateRibbonItems_TabInsert()
        {
            // The tab's tooltip title is set to String.Empty, so hovering the tab shows no title.
            _tabInsert              = new RibbonTab          (_ribbonMain, (uint)Commands.cmdTabInsert                ) { Label = GetTranslation("«i7.4.0»Einfügen"                    ), TooltipTitle = String.Empty };

            // The groups get only labels; which buttons sit in which group comes from the ribbon
            // markup.
            _grpPages               = new RibbonGroup        (_ribbonMain, (uint)Commands.cmdGrpPages                 ) { Label = GetTranslation("«i7.4.0»Seiten"                      ) };
            _grpTables              = new RibbonGroup        (_ribbonMain, (uint)Commands.cmdGrpTables                ) { Label = GetTranslation("«i7.4.0»Tabellen"                    ) };
            _grpIllustrations       = new RibbonGroup        (_ribbonMain, (uint)Commands.cmdGrpIllustrations         ) { Label = GetTranslation("«i7.4.0»Bilder"                      ) };
            _grpLinks               = new RibbonGroup        (_ribbonMain, (uint)Commands.cmdGrpLinks                 ) { Label = GetTranslation("«i7.4.0»Links"                       ) };
            _grpHeaderFooter        = new RibbonGroup        (_ribbonMain, (uint)Commands.cmdGrpHeaderFooter          ) { Label = GetTranslation("«i7.4.0»Kopf- und Fußzeile"          ) };
            _grpText                = new RibbonGroup        (_ribbonMain, (uint)Commands.cmdGrpText                  ) { Label = GetTranslation("«i7.4.0»Text"                        ) };
            _grpSymbols             = new RibbonGroup        (_ribbonMain, (uint)Commands.cmdGrpSymbols               ) { Label = GetTranslation("«i7.4.0»Symbole"                     ) };
            _grpToc                 = new RibbonGroup        (_ribbonMain, (uint)Commands.cmdGrpToc                   ) { Label = GetTranslation("«i7.4.0»Inhaltsverzeichnis"          ) };

            // The table button is the only control in this tab with a full tooltip title and
            // description set directly here.
            _btnInsertTable         = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnInsertTable           ) { Label = GetTranslation("«i7.4.0»Tabelle"                     ), TooltipTitle = GetTranslation("«i7.4.0»Tabelle einfügen"), TooltipDescription = GetTranslation("«i7.4.0»Erzeugen einer Tabelle mit einer bestimmten Breite und Höhe.") };

            // The symbol gallery's entries are not created here; they are filled in later when its
            // ItemsSourceReady event fires.
            _drpDnGlrySymbol        = new RibbonDropDownGallery (_ribbonMain, (uint)Commands.cmdDrpDwnGlrySymbol         )
            {
                Label  = GetTranslation("«i7.4.0»Symbol"           ),
                TooltipTitle = GetTranslation("«i7.4.0»Symbol"),
                TooltipDescription = GetTranslation("«i7.4.0»Symbole einfügen.")
            };

            // Blank page and page break are separate commands with their own handlers, both acting
            // at the cursor position.
            _btnBlankPage           = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnBlankPage             )
            {
                Label = GetTranslation("«i7.4.0»Leere Seite"                                                      ),
                TooltipTitle = GetTranslation("«i7.4.0»Leere Seite"                                               ),
                TooltipDescription = GetTranslation("«i7.4.0»Eine leere Seite an der Cursorposition einfügen."   )
            };

            _btnPageBreak           = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnPageBreak             )
            {
                Label = GetTranslation("«i7.4.0»Seitenumbruch"                                                    ),
                TooltipTitle = GetTranslation("«i7.4.0»Seitenumbruch"                                             ),
                TooltipDescription = GetTranslation("«i7.4.0»Einen Seitenumbruch an der Cursorposition einfügen.")
            };

            _btnInsertImage         = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnInsertImage           )
            {
                Label = GetTranslation("«i7.4.0»Bild"                                                             ),
                LabelDescription = GetTranslation("«i7.4.0»Ein Bild einfügen."                                    ),
                TooltipTitle = GetTranslation("«i7.4.0»Bild einfügen"                                             ),
                TooltipDescription = GetTranslation("«i7.4.0»Ein Bild einfügen."                                  )
            };

            // The hyperlink drop-down is wired to the same handler as the insert-hyperlink button,
            // so choosing the drop-down itself also inserts a hyperlink.
            _drpDnGlryHyperlink     = new RibbonDropDownGallery(_ribbonMain, (uint)Commands.cmdDrpDwnGlryHyperlink   )
            {
                Label = GetTranslation("«i7.4.0»Hyperlink"                               ),
            };

            _btnInsertHyperlink     = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnInsertHyperlink       )
            {
                Label = GetTranslation("«i7.4.0»Hyperlink einfügen..."                   ),
                LabelDescription = GetTranslation("«i7.4.0»Eine Verknüpfung zu einer Webseite oder einem Lesezeichen im Dokument erzeugen.")
            };

            _btnEditHyperlink       = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnEditHyperlink         )
            {
                Label = GetTranslation("«i7.4.0»Hyperlink bearbeiten..."                 ),
                LabelDescription = GetTranslation("«i7.4.0»Hyperlink bearbeiten."        )
            };

            // The bookmark button pairs with _btnInsertBookmark and shares its handler.
            _btnBookmark            = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnBookmark              )
            {
                Label = GetTranslation("«i7.4.0»Lesezeichen"                             ),
            };

            _btnInsertBookmark      = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnInsertBookmark        )
            {
                Label = GetTranslation("«i7.4.0»Lesezeichen einfügen..."                 ),
                LabelDescription = GetTranslation("«i7.4.0»Ein Lesezeichen erstellen, um einen Namen einer bestimmten Stelle im Dokument zuzuweisen.")
            };

            _btnEditBookmark        = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnEditBookmark          )
            {
                Label = GetTranslation("«i7.4.0»Lesezeichen bearbeiten"                  ),
                LabelDescription = GetTranslation("«i7.4.0»Lesezeichen bearbeiten."      )
            };

            _btnDeleteBookmark      = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnDeleteBookmark        )
            {
                Label = GetTranslation("«i7.4.0»Lesezeichen löschen"                     ),
                LabelDescription = GetTranslation("«i7.4.0»Lesezeichen löschen."         )
            };

            // A toggle button, so its BooleanValue carries the on/off state of the bookmark
            // markers.
            _tglBtnShowBookmarkMarkers = new RibbonToggleButton(_ribbonMain, (uint)Commands.cmdTglBtnShowBookmarkMarkers)
            {
                Label = GetTranslation("«i7.4.0»Lesezeichen anzeigen"                    ),
                LabelDescription = GetTranslation("«i7.4.0»Markierungen für Lesezeichen anzeigen.")
            };

            // The plain header and footer buttons share handlers with their edit counterparts and
            // differ only in label.
            _btnHeader              = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnHeader                )
            {
                Label = GetTranslation("«i7.4.0»Kopfzeile"                               )
            };

            _btnEditHeader          = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnEditHeader            )
            {
                Label = GetTranslation("«i7.4.0»Kopfzeile bearbeiten"                    ),
                LabelDescription = GetTranslation("«i7.4.0»Die Kopfzeile des aktuellen Abschnitts bearbeiten."),
                TooltipTitle = GetTranslation("«i7.4.0»Kopfzeile bearbeiten")
            };

            _btnRemoveHeader        = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnRemoveHeader          )
            {
                Label = GetTranslation("«i7.4.0»Kopfzeile löschen"                       ),
                LabelDescription = GetTranslation("«i7.4.0»Die Kopfzeile des aktuellen Abschnitts entfernen."),
                TooltipTitle = GetTranslation("«i7.4.0»Kopfzeile löschen")
            };

            _btnFooter              = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnFooter                )
            {
                Label = GetTranslation("«i7.4.0»Fußzeile"                                )
            };

            _btnEditFooter          = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnEditFooter            )
            {
                Label = GetTranslation("«i7.4.0»Fußzeile bearbeiten"                     ),
                LabelDescription = GetTranslation("«i7.4.0»Die Fußzeile des aktuellen Abschnitts bearbeiten."),
                TooltipTitle = GetTranslation("«i7.4.0»Fußzeile bearbeiten")
            };

            _btnRemoveFooter        = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnRemoveFooter          )
            {
                Label = GetTranslation("«i7.4.0»Fußzeile löschen"                        ),
                LabelDescription = GetTranslation("«i7.4.0»Die Fußzeile des aktuellen Abschnitts entfernen."),
                TooltipTitle = GetTranslation("«i7.4.0»Fußzeile löschen")
            };

            // The text frame button shares the insert handler with _btnInsertTextFrame.
            _btnTextFrame           = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnTextFrame             )
            {
                Label = GetTranslation("«i7.4.0»Textfeld"                                ),
            };

            _btnInsertTextFrame     = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnInsertTextFrame       )
            {
                Label = GetTranslation("«i7.4.0»Textfeld einfügen"                       ),
                LabelDescription = GetTranslation("«i7.4.0»Ein Textfeld zum Dokument hinzufügen.")
            };

            _tglBtnShowTextFrameMarkerLines = new RibbonToggleButton(_ribbonMain, (uint)Commands.cmdTglBtnShowTextFrameMarkerLines )
            {
                Label = GetTranslation("«i7.4.0»Linien zur Textfeldmarkierung anzeigen"  ),
                LabelDescription = GetTranslation("«i7.4.0»Linien zur Textfeldmarkierung anzeigen.")
            };

            _btnInsertFile          = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnInsertFile            )
            {
                Label = GetTranslation("«i7.4.0»Datei"                                   ),
                TooltipTitle = GetTranslation("«i7.4.0»Datei einfügen."                  ),
                TooltipDescription = GetTranslation("«i7.4.0»Eine Datei an der aktuellen Position einfügen.")
            };

            // The page number button shares the insert handler with _btnPgNumInsert.
            _btnPageNum             = new RibbonButton       (_ribbonMain, (uint)Commands.cmdBtnInsertPageNum         )
            {
                Label = GetTranslation("«i7.4.0»Seitenzahl"                             ),

            };

            _btnPgNumInsert       = new RibbonButton         (_ribbonMain, (uint)Commands.cmdBtnInsertPgNumInsert   )
            {
                Label = GetTranslation("«i7.4.0»Seitenzahl einfügen"                    ),
                LabelDescription = GetTranslation("«i7.4.0»Eine Seitenzahl in die momentan aktivierte Kopf- oder Fußzeile einfügen."),
                TooltipTitle = GetTranslation("«i7.4.0»Seitenzahl einfügen.")
            };

            _btnPgNumRemove        = new RibbonButton        (_ribbonMain, (uint)Commands.cmdBtnInsertPgNumRemove   )
            {
                Label = GetTranslation("«i7.4.0»Seitenzahlen löschen"                   ),
                LabelDescription = GetTranslation("«i7.4.0»Sämtliche Seitenzahlen in Kopf- oder Fußzeilen entfernen."),
                TooltipTitle = GetTranslation("«i7.4.0»Seitenzahlen löschen.")
            };

            // Created as a toggle and starts checked (BooleanValue = true), so total pages are on
            // until the user clears it.
            _chkBtnPgNumTotalPages = new RibbonToggleButton   (_ribbonMain, (uint)Commands.cmdBtnInsertPgNumTotalPages)
            {
                Label = GetTranslation("«i7.4.0»Gesamtseitenzahl"                       ),
                LabelDescription = GetTranslation("«i7.4.0»Die Anzeige der Gesamtseitenzahl aktivieren."),
                TooltipTitle = GetTranslation("«i7.4.0»Gesamtseitenzahl"),
                BooleanValue = true
            };

            // Inserts the embedded placeholder image through InsertImagePlaceholder.
            _btnInsertImagePlaceholder = new RibbonButton     (_ribbonMain, (uint)Commands.cmdBtnInsertImagePlaceholder)
            {
                Label = GetTranslation("«i7.4.0»Bildplatzhalter"),
                LabelDescription = GetTranslation("«i7.4.0»Einen Bildplatzhalter für Seriendruck und Reports einfügen."),
                TooltipTitle = GetTranslation("«i7.4.0»Bildplatzhalter einfügen."),
                TooltipDescription = GetTranslation("«i7.4.0»Einen Bildplatzhalter für Seriendruck und Reports einfügen.")
            };

            // Like the symbol gallery, the shapes gallery gets its items and categories only when
            // its ready events fire.
            _drpDnGlryShapes = new RibbonDropDownGallery(_ribbonMain, (uint)Commands.cmdDrpDwnGlryShapes)
            {
                Label = GetTranslation("«i7.4.0»Formen"),
                TooltipTitle = GetTranslation("«i7.4.0»Formen"),
                TooltipDescription = GetTranslation("«i7.4.0»Formen in das Dokument einfügen, z.B. Rechtecke, Kreise, Pfeile und Linien.")
            };

            _btnInsertDrawingCanvas = new RibbonButton(_ribbonMain, (uint)Commands.cmdBtnInsertDrawingCanvas)
            {
                Label = GetTranslation("«i7.4.0»Zeichenbereich einfügen")
            };

            _tglBtnDrawingMarkerLines = new RibbonToggleButton(_ribbonMain, (uint)Commands.cmdTglBtnShowDrawingMarkerLines)
            {
                Label = GetTranslation("«i7.4.0»Zeichenmarkierungslinien anzeigen")
            };

            _btnMoreSymbols = new RibbonButton(_ribbonMain, (uint)Commands.cmdBtnSymbolMore)
            {
                Label = GetTranslation("«i7.4.0»Mehr Symbole...")
            };

            // The table of contents button is the last control created; its handler is attached at
            // the end of AttachRibbonEvents_TabInsert.
            _btnInsertToc = new RibbonButton(_ribbonMain, (uint)Commands.cmdBtnInsertToc) {
                Label = GetTranslation("«i7.4.0»Inhaltsverzeichnis")
            };
        }

        /// <summary>
        /// Subscribes handlers to the controls built in CreateRibbonItems_TabInsert. Calling it
        /// first would dereference null fields and throw a NullReferenceException. Calling it twice
        /// would subscribe each handler twice, so one click would run the action twice.
        /// </summary>
        private void AttachRibbonEvents_TabInsert()
        {
            // The trailing spaces before the dot are only alignment; the member access is the
            // same.
            _btnInsertTable.           ExecuteEvent += BtnTableInsert_ExecuteEvent;

            // The symbol gallery subscribes only to ItemsSourceReady, while the shapes gallery
            // below also subscribes to CategoriesReady because its items are grouped.
            _drpDnGlrySymbol.          ItemsSourceReady += DrpDnGlrySymbol_ItemsSourceReady;

            _btnBlankPage.ExecuteEvent             += BtnBlankPage_ExecuteEvent;
            _btnPageBreak.ExecuteEvent             += BtnPageBreak_ExecuteEvent;
            
            _btnInsertImage.ExecuteEvent           += BtnInsertImage_ExecuteEvent;

            // The drop-down and the button share one handler, so both insert a hyperlink.
            _drpDnGlryHyperlink.ExecuteEvent       += BtnInsertHyperlink_ExecuteEvent;
            _btnInsertHyperlink.ExecuteEvent       += BtnInsertHyperlink_ExecuteEvent;
            _btnEditHyperlink.ExecuteEvent         += BtnEditHyperlink_ExecuteEvent;

            // Both bookmark buttons open the same insert action.
            _btnBookmark.ExecuteEvent              += BtnInsertBookmark_ExecuteEvent;
            _btnInsertBookmark.ExecuteEvent        += BtnInsertBookmark_ExecuteEvent;
            _btnEditBookmark.ExecuteEvent          += BtnEditBookmark_ExecuteEvent;
            _tglBtnShowBookmarkMarkers.ExecuteEvent += TglBtnShowBookmarkMarkers_ExecuteEvent;

            // Header and Footer each appear twice with the same edit handler: once as the plain
            // button and once as the explicit edit entry.
            _btnHeader.         ExecuteEvent += BtnEditHeader_ExecuteEvent;
            _btnEditHeader.     ExecuteEvent += BtnEditHeader_ExecuteEvent;
            _btnRemoveHeader.   ExecuteEvent += BtnRemoveHeader_ExecuteEvent;
            _btnFooter.         ExecuteEvent += BtnEditFooter_ExecuteEvent;
            _btnEditFooter.     ExecuteEvent += BtnEditFooter_ExecuteEvent;
            _btnRemoveFooter.   ExecuteEvent += BtnRemoveFooter_ExecuteEvent;

            // Both text frame buttons run the same insert handler.
            _btnTextFrame.          ExecuteEvent += BtnInsertTextFrame_ExecuteEvent;
            _btnInsertTextFrame.    ExecuteEvent += BtnInsertTextFrame_ExecuteEvent;
            _tglBtnShowTextFrameMarkerLines.ExecuteEvent += TglBtnShowTextFrameMarkerLines_ExecuteEvent;

            _btnInsertFile.ExecuteEvent += BtnInsertFile_ExecuteEvent;
            _btnDeleteBookmark.ExecuteEvent += BtnDeleteBookmark_ExecuteEvent;

            // The plain page number button and its insert entry share one handler.
            _btnPageNum.ExecuteEvent += BtnPgNumInsert_ExecuteEvent;
            _btnPgNumInsert.ExecuteEvent += BtnPgNumInsert_ExecuteEvent;
            _btnPgNumRemove.ExecuteEvent += BtnPgNumRemove_ExecuteEvent;
            _btnInsertImagePlaceholder.ExecuteEvent += BtnInsertImagePlaceholder_ExecuteEvent;

            // Category and item events are both needed, because AddShapeGalleryItem places each
            // shape under a category ID.
            _drpDnGlryShapes.ItemsSourceReady += DrpDnGlryShapes_ItemsSourceReady;
            _drpDnGlryShapes.CategoriesReady += DrpDnGlryShapes_CategoriesReady;
            _btnInsertDrawingCanvas.ExecuteEvent += BtnInsertDrawingCanvas_ExecuteEvent;
            _tglBtnDrawingMarkerLines.ExecuteEvent += TglBtnDrawingMarkerLines_ExecuteEvent;

            _btnMoreSymbols.ExecuteEvent += BtnMoreSymbols_ExecuteEvent;

            _btnInsertToc.ExecuteEvent += BtnInsertToc_ExecuteEvent;
        }

        /// <summary>
        /// Builds a new, empty TXTextControl.Image and hands it to the InsertImage overload below.
        /// Any exception from that call, including one raised by TxImageHelper, is reported in an
        /// error message box instead of reaching the ribbon event.
        /// </summary>
        private void InsertImage()
        {
            var img = new TXTextControl.Image();
            try
            {
                InsertImage(img);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds an empty drawing frame whose TXDrawingControl has a fixed 7000 by 4000 size. The
        /// frame is left-aligned, above the text and moves with it; activating it afterwards puts
        /// it in edit mode, so shapes added next go onto this canvas.
        /// </summary>
        private void InsertDrawingCanvas()
        {
            var df = new TXTextControl.DataVisualization.DrawingFrame(new TXTextControl.Drawing.TXDrawingControl(7000, 4000));
            _textControl.Drawings.Add(df, TXTextControl.HorizontalAlignment.Left, -1, TXTextControl.FrameInsertionMode.AboveTheText | TXTextControl.FrameInsertionMode.MoveWithText);
            df.Activate();
        }

        /// <summary>
        /// Adds a shape of the given type. If a drawing is already active, the shape is added to it
        /// only when that drawing is a TXDrawingControl whose canvas is visible; for any other
        /// active drawing nothing is added, but the drawing is still activated again. With no
        /// active drawing, the shape gets its own new 7000 by 4000 frame.
        /// </summary>
        private void InsertShape(TXTextControl.Drawing.ShapeType shapeType)
        {
            var df = _textControl.Drawings.GetActivatedItem();
            if (df != null)
            {
                var dc = df.Drawing as TXTextControl.Drawing.TXDrawingControl;
                if (dc != null && dc.IsCanvasVisible)
                {
                    // CloneLocationPointTable is the add style used when inserting into an
                    // existing canvas; the standalone path below uses OnlyParameter instead.
                    dc.Shapes.Add(new TXTextControl.Drawing.Shape(shapeType), TXTextControl.Drawing.ShapeCollection.AddStyle.CloneLocationPointTable);
                }
            }
            else
            {
                var dc = new TXTextControl.Drawing.TXDrawingControl(7000, 4000);
                // On the standalone path the shape sizes itself and cannot be moved or resized
                // inside its frame, so the frame alone positions it.
                var shape = new TXTextControl.Drawing.Shape(shapeType)
                {
                    AutoSize = true,
                    Movable = false,
                    Sizable = false
                };
                dc.Shapes.Add(shape, TXTextControl.Drawing.ShapeCollection.AddStyle.OnlyParameter);
                df = new TXTextControl.DataVisualization.DrawingFrame(dc);
                // The new frame displaces whole lines, moves with the text and is centered
                // horizontally, unlike the canvas from InsertDrawingCanvas, which sits above the
                // text.
                _textControl.Drawings.Add(df, TXTextControl.FrameInsertionMode.DisplaceCompleteLines | TXTextControl.FrameInsertionMode.MoveWithText | TXTextControl.FrameInsertionMode.CenterHorizontally);
            }
            // Runs on both paths, so the shape's drawing ends up active for further editing.
            df.Activate();
        }

        /// <summary>
        /// Loads the embedded placeholder EMF and inserts it through the shared InsertImage
        /// overload. Unlike the parameterless InsertImage, it has no try/catch, so a missing
        /// resource or a failed insert reaches the caller.
        /// </summary>
        private void InsertImagePlaceholder()
        {
            var img = GetBinaryResourceByName("TXManaged.Templates.placeholder.emf");
            // A non-writable MemoryStream over the whole byte array; publiclyVisible is true, so
            // the stream exposes its buffer. The using block keeps the stream open until
            // InsertImage has returned.
            using (var ms = new System.IO.MemoryStream(img, 0, img.Length, false, true))
            {
                var image = new TXTextControl.Image(ms);
                InsertImage(image);
            }
        }

        /// <summary>
        /// Shared entry point for all image insertion. When _textControl is null it does nothing.
        /// Otherwise it passes the user's bAutoEmbedImages option to TxImageHelper.Add, together
        /// with the control by reference.
        /// </summary>
        private void InsertImage(TXTextControl.Image image)
        {
            if (_textControl != null)
            {
                TxImageHelper.Add(image, ref _textControl, _rtfEditorOptions.bAutoEmbedImages);
            }
        }
        
        /// <summary>
        /// Adds a 2880 by 2880 text frame, left-aligned and above the text; does nothing when
        /// _textControl is null.
        /// </summary>
        private void InsertTextFrame()
        {
            if (_textControl != null)
            {
                var tf = new TXTextControl.TextFrame(new Size(2880, 2880));
                _textControl.TextFrames.Add(tf, TXTextControl.HorizontalAlignment.Left, -1, TXTextControl.TextFrameInsertionMode.AboveTheText);
            }
        }

        /// <summary>
        /// Ensures the header or footer of the given type exists in the current section
        /// (Sections.GetItem()), creating it if needed, and then activates it for editing. Any
        /// exception is caught and ignored, so a failure leaves the document unchanged without
        /// telling the user.
        /// </summary>
        private void GoToHF(TXTextControl.HeaderFooterType hfType)
        {
            try
            {
                if (_textControl.Sections.GetItem().HeadersAndFooters.GetItem(hfType) == null)
                    _textControl.Sections.GetItem().HeadersAndFooters.Add(hfType);
                _textControl.Sections.GetItem().HeadersAndFooters.GetItem(hfType).Activate();
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Maps Header to FirstPageHeader and Footer to FirstPageFooter. Any other type throws
        /// before the try block, so that exception reaches the caller. If the section starts on the
        /// input position's page and has a first-page variant, that variant is activated instead.
        /// Example: on the section's first page with a FirstPageHeader present, Header activates
        /// the FirstPageHeader; on later pages it falls through to GoToHF(Header).
        /// </summary>
        private void EditHF(TXTextControl.HeaderFooterType hfType)
        {
            TXTextControl.HeaderFooterType hfTypeOtherPage = default(TXTextControl.HeaderFooterType);

            switch (hfType)
            {
                case TXTextControl.HeaderFooterType.Header: { hfTypeOtherPage = TXTextControl.HeaderFooterType.FirstPageHeader; break; }
                case TXTextControl.HeaderFooterType.Footer: { hfTypeOtherPage = TXTextControl.HeaderFooterType.FirstPageFooter; break; }

                default:
                    throw new Exception("Use only TXTextControl.HeaderFooterType.Header or TXTextControl.HeaderFooterType.Footer.");
            }

            try
            {
                // Compares the section's Start with the page of the input position, to tell
                // whether the cursor is on the section's first page.
                if (_textControl.Sections.GetItem().Start == _textControl.InputPosition.Page)
                {
                    if (_textControl.Sections.GetItem().HeadersAndFooters.GetItem(hfTypeOtherPage) != null)
                    {
                        _textControl.Sections.GetItem().HeadersAndFooters.GetItem(hfTypeOtherPage).Activate();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while checking for the first-page variant are shown, and the method
                // returns without reaching GoToHF.
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            // Reached when the cursor is not on the section's first page, or no first-page variant
            // exists; GoToHF creates the header or footer if it is missing.
            GoToHF(hfType);
        }
        
        /// <summary>
        /// Uses the same type mapping and first-page check as EditHF, but removes instead of
        /// activating. On the section's first page with a first-page variant present, only that
        /// variant is removed and the regular header or footer stays. Invalid types throw to the
        /// caller; errors during removal are caught and ignored.
        /// </summary>
        private void RemoveHF(TXTextControl.HeaderFooterType hfType)
        {
            TXTextControl.HeaderFooterType hfTypeOtherPage = default(TXTextControl.HeaderFooterType);

            switch (hfType)
            {
                case TXTextControl.HeaderFooterType.Header: { hfTypeOtherPage = TXTextControl.HeaderFooterType.FirstPageHeader; break; }
                case TXTextControl.HeaderFooterType.Footer: { hfTypeOtherPage = TXTextControl.HeaderFooterType.FirstPageFooter; break; }

                default:
                    throw new Exception("Use only TXTextControl.HeaderFooterType.Header or TXTextControl.HeaderFooterType.Footer.");
            }

            try
            {
                if (_textControl.Sections.GetItem().Start == _textControl.InputPosition.Page && _textControl.Sections.GetItem().HeadersAndFooters.GetItem(hfTypeOtherPage) != null)
                    _textControl.Sections.GetItem().HeadersAndFooters.Remove(hfTypeOtherPage);
                else _textControl.Sections.GetItem().HeadersAndFooters.Remove(hfType);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the delete-bookmarks dialog for _textControl. DocumentDirty is set only when the
        /// dialog returns OK, so a cancelled dialog leaves the file's dirty flag as it was.
        /// </summary>
        private void DeleteBookmark()
        {
            using (var dlg = new TXTextControl.DeleteBookmarksDialog(_textControl))
            {
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    _fileHandler.DocumentDirty = true;
                }
            }
        }

        /// <summary>
        /// Copies the control's DocumentTargets into a new list each time it is read, so changing
        /// the list does not change the document. A document without targets yields an empty list.
        /// If enumeration throws, the message is shown and null is returned, so callers must check
        /// for null.
        /// </summary>
        private List<TXTextControl.DocumentTarget> Bookmarks
        {
	        get 
	        {
                try
                {
                    var lstBookmarks = new List<TXTextControl.DocumentTarget>();
                    foreach (TXTextControl.DocumentTarget bm in _textControl.DocumentTargets)
                    {
                        lstBookmarks.Add(bm);
                    }
                    return lstBookmarks;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return null;
	        }
        }

        /// <summary>
        /// Creates one gallery button bound to uCmdID, with the translated label used for both the
        /// label and the tooltip title, and subscribes execHandler to it. The button is added to
        /// the caller's list, and a matching Action-type entry is added to itemsSource under
        /// uCatID, which defaults to category 0. The list is the only place these buttons are
        /// tracked, so callers clear it whenever they rebuild the gallery.
        /// </summary>
        private void AddGalleryItem(RibbonLib.Interop.IUICollection itemsSource, List<RibbonButton> list, string strLabel, System.EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs> execHandler, Bitmap image, uint uCmdID, uint uCatID = 0)
        {
            var rb = new RibbonButton(_ribbonMain, uCmdID);
            rb.Label = GetTranslation(strLabel);
            rb.TooltipTitle = GetTranslation(strLabel);
            rb.ExecuteEvent += execHandler;
            // Only bitmaps taller than 16 pixels also become the large image. Example: a 32-pixel
            // bitmap sets both LargeImage and SmallImage, while a 16-pixel one sets only
            // SmallImage.
            if (image.Height > 16)
            {
                rb.LargeImage = _ribbonMain.ConvertToUIImage(image);
            }
            rb.SmallImage = _ribbonMain.ConvertToUIImage(image);
            list.Add(rb);
            itemsSource.Add(new GalleryCommandPropertySet() { CommandID = rb.CommandID, CategoryID = uCatID, CommandType = CommandType.Action });
        }

        /// <summary>
        /// Derives everything for a shape entry from the ShapeType member. The tooltip resource key
        /// is "TOOLTIP_SHAPE_" plus the member name, and the bitmap name is
        /// "Small_32bit.Shapes.shape" plus the lowercased name. The command ID is 11100 plus the
        /// enum value. Example: a member named Arrow with value 5 would use TOOLTIP_SHAPE_Arrow,
        /// Small_32bit.Shapes.shapearrow and command ID 11105. Each entry is stored in
        /// _btnsGalleryShapes and runs BtnShapeGlry_ExecuteEvent.
        /// </summary>
        private void AddShapeGalleryItem(RibbonLib.Interop.IUICollection itemsSource, TXTextControl.Drawing.ShapeType shapeType, uint uCatID)
        {
            var strLabel = GetTranslation(TXManaged.Properties.Resources.ResourceManager.GetString("TOOLTIP_SHAPE_" + shapeType.ToString()));
            Bitmap image = GetEmbeddedBitmap("Small_32bit.Shapes.shape" + shapeType.ToString().ToLower());
            AddGalleryItem(itemsSource, _btnsGalleryShapes, strLabel, BtnShapeGlry_ExecuteEvent, image, 11100u + (uint)shapeType, uCatID);
        }

        /// <summary>
        /// Returns true when StyleNames is null, or when any style name equals "TocTitle" ignoring
        /// case. An empty StyleNames collection returns false.
        /// </summary>
        private bool HasTocParagraphStyles()
        {
            if (_textControl.InputFormat.StyleNames == null)
                return true;
            foreach (var style in _textControl.InputFormat.StyleNames)
            {
                if (style.Equals("TocTitle", StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        #region insert laking page load requests

        /// <summary>
        /// Rebuilds the breaks gallery's two categories: ID 1 for page breaks and ID 2 for section
        /// breaks. Clearing first keeps a repeated ready event from adding the categories twice.
        /// </summary>
        private void DrpDwnGlryBreaks_CategoriesReady(object sender, EventArgs e)
        {
            
            var ic = _drpDwnGlryBreaks.Categories;
            ic.Clear();
            ic.Add(new GalleryItemPropertySet() { Label = GetTranslation(TXManaged.Properties.Resources.RIBBON_GLRY_CAT_PAGE_BREAKS), CategoryID = 1 });
            ic.Add(new GalleryItemPropertySet() { Label = GetTranslation(TXManaged.Properties.Resources.RIBBON_GLRY_CAT_SECT_BREAKS), CategoryID = 2 });
        }

        /// <summary>
        /// Rebuilds the breaks gallery's items. The item collection and the _btnsGalleryBreaks list
        /// are both cleared first, so repeated events do not create duplicates. Page, column and
        /// text-wrap breaks go in category 1, and next-page and continuous section breaks go in
        /// category 2, matching the IDs set in DrpDwnGlryBreaks_CategoriesReady.
        /// </summary>
        private void DrpDwnGlryBreaks_ItemsSourceReady(object sender, EventArgs e)
        {
            var ic = _drpDwnGlryBreaks.ItemsSource;
            ic.Clear();
            _btnsGalleryBreaks.Clear();
            AddBreaksGalleryItem(ic, TXManaged.Properties.Resources.BTN_BREAK_PAGE         , GetEmbeddedBitmap("Large_32bit.pagebreak"), FormMain.BreakTypeButtonCommand.cmdBtnBreakPage, 1);
            AddBreaksGalleryItem(ic, TXManaged.Properties.Resources.BTN_BREAK_COLUMN       , GetEmbeddedBitmap("Large_32bit.insertpagecolumnbreak"), FormMain.BreakTypeButtonCommand.cmdBtnBreakColumn, 1);
            AddBreaksGalleryItem(ic, TXManaged.Properties.Resources.BTN_BREAK_TEXT_WRAP    , GetEmbeddedBitmap("Large_32bit.textwrappingbreak"), FormMain.BreakTypeButtonCommand.cmdBtnBreakTextWrap, 1);
            AddBreaksGalleryItem(ic, TXManaged.Properties.Resources.BTN_BREAK_NEXT_PAGE    , GetEmbeddedBitmap("Large_32bit.insertsectionbreakpage"), FormMain.BreakTypeButtonCommand.cmdBtnBreakNextPage, 2);
            AddBreaksGalleryItem(ic, TXManaged.Properties.Resources.BTN_BREAK_CONTIN       , GetEmbeddedBitmap("Large_32bit.insertsectionbreakparagraph"), FormMain.BreakTypeButtonCommand.cmdBtnBreakContinuous, 2);
        }

        #endregion

    }
}
