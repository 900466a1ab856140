/*
 * Builds and drives the ribbon's table tools, plus a few "Extras" commands, for the form that
 * hosts the TX Text Control editor. The create method makes the ribbon objects by command ID, and
 * the attach method then wires their ExecuteEvent handlers, so it must run second. The update
 * methods look up the table and cell at the current input position on each call and show, hide,
 * enable or check ribbon items to match, so no table state is kept between calls. The alignment
 * helper goes the other way and writes a ribbon choice back to the cell's vertical alignment and
 * its paragraphs' horizontal alignment. The Extras handlers open or toggle spell checking and
 * insert sum markers at the active text part.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RibbonLib;
using RibbonLib.Interop;
using RibbonLib.Controls;
using RibbonLib.Controls.Events;
using TXTextControl;
using TXTextControl.DataVisualization;
using HorizontalAlignment = TXTextControl.HorizontalAlignment;
using VerticalAlignment = TXTextControl.VerticalAlignment;
namespace TXManaged
{
    partial class FormMain
    {
        #region Create/Attach Ribbon Items

        #region Table Tools

        /// <summary>
        /// Creates every table-tools group, button and toggle button, binding each to its ribbon
        /// command through the numeric ID given to its constructor, and sets texts through
        /// GetTranslation. It only assigns fields, so it must run before
        /// AttachRibbonEvents_TabGrpTableTools and before any update method reads these fields.
        /// </summary>
        private void CreateRibbonItems_TabGrpTableTools()
        {
            // group
            _grpTblLayoutTable = new RibbonGroup(_ribbonMain, 6002u);
            // Groups get a translated label and an empty tooltip description; the buttons below
            // use either LabelDescription or TooltipTitle with TooltipDescription.
            _grpTblLayoutTable.Label = GetTranslation("«i7.4.0»Tabelle");
            _grpTblLayoutTable.TooltipDescription = string.Empty;
            // group
            _grpTblLayoutRowsCols = new RibbonGroup(_ribbonMain, 6003u);
            _grpTblLayoutRowsCols.Label = GetTranslation("«i7.4.0»Zeilen und Spalten");
            _grpTblLayoutRowsCols.TooltipDescription = string.Empty;
            // group
            _grpTblLayoutMerge = new RibbonGroup(_ribbonMain, 6004u);
            _grpTblLayoutMerge.Label = GetTranslation("«i7.4.0»Zusammenführen");
            _grpTblLayoutMerge.TooltipDescription = string.Empty;
            // group
            _grpTblLayoutAlignment = new RibbonGroup(_ribbonMain, 6005u);
            _grpTblLayoutAlignment.Label = GetTranslation("«i7.4.0»Ausrichtung");
            _grpTblLayoutAlignment.TooltipDescription = string.Empty;
            // select cell
            _btnTblSelectCell = new RibbonButton(_ribbonMain, 6007u);
            _btnTblSelectCell.Label = GetTranslation("«i7.4.0»Zelle auswählen");
            _btnTblSelectCell.LabelDescription = GetTranslation("«i7.4.0»Den gesamten Inhalt der aktuellen Zelle auswählen.");
            // select column
            _btnTblSelectColumn = new RibbonButton(_ribbonMain, 6008u);
            _btnTblSelectColumn.Label = GetTranslation("«i7.4.0»Spalte auswählen");
            _btnTblSelectColumn.LabelDescription = GetTranslation("«i7.4.0»Die komplette Spalte auswählen.");
            // select row
            _btnTblSelectRow = new RibbonButton(_ribbonMain, 6009u);
            _btnTblSelectRow.Label = GetTranslation("«i7.4.0»Zeile auswählen");
            _btnTblSelectRow.LabelDescription = GetTranslation("«i7.4.0»Die komplette Zeile auswählen.");
            // select table
            _btnTblSelectTable = new RibbonButton(_ribbonMain, 6010u);
            _btnTblSelectTable.Label = GetTranslation("«i7.4.0»Tabelle auswählen");
            _btnTblSelectTable.LabelDescription = GetTranslation("«i7.4.0»Die ganze Tabelle auswählen.");
            // view grid lines
            _tglBtnTblViewGridlines = new RibbonToggleButton(_ribbonMain, 6011u);
            _tglBtnTblViewGridlines.Label = GetTranslation("«i7.4.0»Rasterlinien anzeigen");
            _tglBtnTblViewGridlines.TooltipTitle = GetTranslation("«i7.4.0»Tabellenrasterlinien anzeigen");
            _tglBtnTblViewGridlines.TooltipDescription = GetTranslation("«i7.4.0»Anzeigen oder Ausblenden der Tabellenrasterlinien.");
            // properties
            _btnTblProperties = new RibbonButton(_ribbonMain, 6012u);
            _btnTblProperties.Label = GetTranslation("«i7.4.0»Eigenschaften");
            _btnTblProperties.TooltipTitle = GetTranslation("«i7.4.0»Tabelleneigenschaften");
            _btnTblProperties.TooltipDescription = GetTranslation("«i7.4.0»Den Dialog zu den Tabelleneigenschaften anzeigen.");
            // delete cells
            _btnDeleteCells = new RibbonButton(_ribbonMain, 6014u);
            _btnDeleteCells.Label = GetTranslation("«i7.4.0»Zellen löschen...");
            _btnDeleteCells.LabelDescription = GetTranslation("«i7.4.0»Löschen von Tabellenzellen, Zeilen oder Spalten.");
            // move left
            _btnDeleteCellsMoveLeft = new RibbonButton(_ribbonMain, 6015u);
            // The move-left, whole-row and whole-column items set only a label and no description.
            _btnDeleteCellsMoveLeft.Label = GetTranslation("«i7.4.0»Zellen nach links verschieben");

            _btnDeleteCellsWholeRow = new RibbonButton(_ribbonMain, 6016u);
            _btnDeleteCellsWholeRow.Label = GetTranslation("«i7.4.0»Ganze Zeile löschen");
            // delete whole column
            _btnDeleteCellsWholeColumn = new RibbonButton(_ribbonMain, 6018u);
            _btnDeleteCellsWholeColumn.Label = GetTranslation("«i7.4.0»Ganze Spalte löschen");
            // delete column
            _btnTblDeleteColumns = new RibbonButton(_ribbonMain, 6019u);
            _btnTblDeleteColumns.Label = GetTranslation("«i7.4.0»Spalten löschen");
            _btnTblDeleteColumns.LabelDescription = GetTranslation("«i7.4.0»Die ausgewählten Tabellenspalten löschen.");
            // delete rows
            _btnTblDeleteRows = new RibbonButton(_ribbonMain, 6020u);
            _btnTblDeleteRows.Label = GetTranslation("«i7.4.0»Zeilen löschen");
            _btnTblDeleteRows.LabelDescription = GetTranslation("«i7.4.0»Die ausgewählten Tabellenzeilen löschen.");
            // delete table
            _btnTblDeleteTable = new RibbonButton(_ribbonMain, 6021u);
            _btnTblDeleteTable.Label = GetTranslation("«i7.4.0»Tabelle löschen");
            _btnTblDeleteTable.LabelDescription = GetTranslation("«i7.4.0»Die ausgewählte Tabelle löschen.");
            // insert above
            _btnTblInsertAbove = new RibbonButton(_ribbonMain, 6022u);
            _btnTblInsertAbove.Label = GetTranslation("«i7.4.0»Darüber einfügen");
            _btnTblInsertAbove.TooltipTitle = GetTranslation("«i7.4.0»Zeilen oberhalb einfügen");
            _btnTblInsertAbove.TooltipDescription = GetTranslation("«i7.4.0»Eine neue Zeile über der ausgewählten Zeile einfügen.");
            // insert below
            _btnTblInsertBelow = new RibbonButton(_ribbonMain, 6023u);
            _btnTblInsertBelow.Label = GetTranslation("«i7.4.0»Darunter einfügen");
            _btnTblInsertBelow.TooltipTitle = GetTranslation("«i7.4.0»Zeilen unterhalb einfügen");
            _btnTblInsertBelow.TooltipDescription = GetTranslation("«i7.4.0»Eine neue Zeile unter der ausgewählten Zeile einfügen.");
            // insert left
            _btnTblInsertLeft = new RibbonButton(_ribbonMain, 6024u);
            _btnTblInsertLeft.Label = GetTranslation("«i7.4.0»Links einfügen");
            _btnTblInsertLeft.TooltipTitle = GetTranslation("«i7.4.0»Spalten links einfügen");
            _btnTblInsertLeft.TooltipDescription = GetTranslation("«i7.4.0»Eine neue Spalte links neben der ausgewählten Spalte einfügen.");
            // insert right
            _btnTblInsertRight = new RibbonButton(_ribbonMain, 6025u);
            _btnTblInsertRight.Label = GetTranslation("«i7.4.0»Rechts einfügen");
            _btnTblInsertRight.TooltipTitle = GetTranslation("«i7.4.0»Spalten rechts einfügen");
            _btnTblInsertRight.TooltipDescription = GetTranslation("«i7.4.0»Eine neue Spalte rechts neben der ausgewählten Spalte einfügen.");
            // merge cells
            _btnTblMergeCells = new RibbonButton(_ribbonMain, 6026u);
            _btnTblMergeCells.Label = GetTranslation("«i7.4.0»Zellen verbinden");
            _btnTblMergeCells.TooltipTitle = GetTranslation("«i7.4.0»Zellen verbinden");
            _btnTblMergeCells.TooltipDescription = GetTranslation("«i7.4.0»Die ausgewählten Zellen in einer Zelle kombinieren.");
            // split cells
            _btnTblSplitCells = new RibbonButton(_ribbonMain, 6027u);
            _btnTblSplitCells.Label = GetTranslation("«i7.4.0»Zellen teilen");
            _btnTblSplitCells.TooltipTitle = GetTranslation("«i7.4.0»Zellen teilen");
            _btnTblSplitCells.TooltipDescription = GetTranslation("«i7.4.0»Die ausgewählten Zellen teilen.");
            // split above
            _btnTblSplitAbove = new RibbonButton(_ribbonMain, 6029u);
            _btnTblSplitAbove.Label = GetTranslation("«i7.4.0»Oberhalb");
            _btnTblSplitAbove.LabelDescription = GetTranslation("«i7.4.0»Die Tabelle oberhalb der markierten Zeile teilen.");
            // split below
            _btnTblSplitBelow = new RibbonButton(_ribbonMain, 6030u);
            _btnTblSplitBelow.Label = GetTranslation("«i7.4.0»Unterhalb");
            _btnTblSplitBelow.LabelDescription = GetTranslation("«i7.4.0»Die Tabelle unterhalb der markierten Zeile teilen.");
            // Cell alignment
            _tglBtnTblCellAlign = new RibbonToggleButton[Enum.GetValues(typeof(TblCellAlignButton)).Length];
            // Each cell-alignment toggle gets only a TooltipTitle; the twelve entries cover four
            // horizontal choices for each of top, middle and bottom.
            _tglBtnTblCellAlign[(int)TblCellAlignButton.TopLeft] = new RibbonToggleButton(_ribbonMain, 6031u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.TopLeft].TooltipTitle = GetTranslation("«i7.4.0»Oben links");

            _tglBtnTblCellAlign[(int)TblCellAlignButton.TopCenter] = new RibbonToggleButton(_ribbonMain, 6032u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.TopCenter].TooltipTitle = GetTranslation("«i7.4.0»Oben zentriert");

            _tglBtnTblCellAlign[(int)TblCellAlignButton.TopRight] = new RibbonToggleButton(_ribbonMain, 6033u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.TopRight].TooltipTitle = GetTranslation("«i7.4.0»Oben rechts");

            _tglBtnTblCellAlign[(int)TblCellAlignButton.TopJust] = new RibbonToggleButton(_ribbonMain, 6034u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.TopJust].TooltipTitle = GetTranslation("«i7.4.0»Oben");

            _tglBtnTblCellAlign[(int)TblCellAlignButton.MidLeft] = new RibbonToggleButton(_ribbonMain, 6035u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.MidLeft].TooltipTitle = GetTranslation("«i7.4.0»Mitte links");

            _tglBtnTblCellAlign[(int)TblCellAlignButton.MidCenter] = new RibbonToggleButton(_ribbonMain, 6036u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.MidCenter].TooltipTitle = GetTranslation("«i7.4.0»Mitte zentriert");

            _tglBtnTblCellAlign[(int)TblCellAlignButton.MidRight] = new RibbonToggleButton(_ribbonMain, 6037u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.MidRight].TooltipTitle = GetTranslation("«i7.4.0»Mitte rechts");

            _tglBtnTblCellAlign[(int)TblCellAlignButton.MidJust] = new RibbonToggleButton(_ribbonMain, 6038u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.MidJust].TooltipTitle = GetTranslation("«i7.4.0»Mitte");

            _tglBtnTblCellAlign[(int)TblCellAlignButton.BotLeft] = new RibbonToggleButton(_ribbonMain, 6039u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.BotLeft].TooltipTitle = GetTranslation("«i7.4.0»Unten links");

            _tglBtnTblCellAlign[(int)TblCellAlignButton.BotCenter] = new RibbonToggleButton(_ribbonMain, 6040u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.BotCenter].TooltipTitle = GetTranslation("«i7.4.0»Unten zentriert");

            _tglBtnTblCellAlign[(int)TblCellAlignButton.BotRight] = new RibbonToggleButton(_ribbonMain, 6041u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.BotRight].TooltipTitle = GetTranslation("«i7.4.0»Unten rechts");

            _tglBtnTblCellAlign[(int)TblCellAlignButton.BotJust] = new RibbonToggleButton(_ribbonMain, 6042u);
            _tglBtnTblCellAlign[(int)TblCellAlignButton.BotJust].TooltipTitle = GetTranslation("«i7.4.0»Unten");
        }

        /// <summary>
        /// Subscribes the handlers to the objects made by CreateRibbonItems_TabGrpTableTools;
        /// calling it first would throw on null fields, and calling it twice would add each handler
        /// twice so each click would run it twice.
        /// </summary>
        private void AttachRibbonEvents_TabGrpTableTools()
        {
            // group clicked
            _btnTblSelectCell.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblSelectCell_ExecuteEvent);
            _btnTblSelectColumn.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblSelectColumn_ExecuteEvent);
            _btnTblSelectRow.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblSelectRow_ExecuteEvent);
            _btnTblSelectTable.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblSelectTable_ExecuteEvent);
            _tglBtnTblViewGridlines.ExecuteEvent += new EventHandler<ExecuteEventArgs>(TglBtnTblViewGridlines_ExecuteEvent);
            _btnTblProperties.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblProperties_ExecuteEvent);
            // group clicked
            _btnDeleteCells.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnDeleteCellsMoveLeft_ExecuteEvent);
            // The delete-cells button above and this move-left button both subscribe
            // BtnDeleteCellsMoveLeft_ExecuteEvent.
            _btnDeleteCellsMoveLeft.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnDeleteCellsMoveLeft_ExecuteEvent);
            _btnDeleteCellsWholeRow.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnDeleteCellsWholeRow_ExecuteEvent);
            _btnDeleteCellsWholeColumn.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnDeleteCellsWholeColumn_ExecuteEvent);
            _btnTblDeleteColumns.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblDeleteColumns_ExecuteEvent);
            _btnTblDeleteRows.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblDeleteRows_ExecuteEvent);
            _btnTblDeleteTable.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblDeleteTable_ExecuteEvent);
            // group clicked
            _btnTblInsertAbove.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblInsertAbove_ExecuteEvent);
            _btnTblInsertBelow.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblInsertBelow_ExecuteEvent);
            _btnTblInsertLeft.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblInsertLeft_ExecuteEvent);
            _btnTblInsertRight.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblInsertRight_ExecuteEvent);
            // group clicked
            _btnTblMergeCells.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblMergeCells_ExecuteEvent);
            _btnTblSplitCells.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblSplitCells_ExecuteEvent);
            _btnTblSplitAbove.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblSplitAbove_ExecuteEvent);
            _btnTblSplitBelow.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnTblSplitBelow_ExecuteEvent);
            // group clicked
            foreach (RibbonToggleButton btn in _tglBtnTblCellAlign)
            {
                // All twelve alignment toggles share one handler, which has to tell them apart by
                // sender.
                btn.ExecuteEvent += new EventHandler<ExecuteEventArgs>(TglBtnTblCellAlign_ExecuteEvent);
            }
        }

        #endregion

        #endregion

        #region Update Ribbon States

        #region Contextual TabGroup

        /// <summary>
        /// Shows the table tools tab group only while the input position is inside a table, and
        /// refreshes its buttons in that case.
        /// </summary>
        private void UpdateContextualTableTabGroup()
        {
            // GetItem with no arguments returns the table at the current input position, or null
            // when there is none.
            TXTextControl.Table tbl = _textControl.Tables.GetItem();
            bool bTblExists = tbl != null;
            // Hiding the group when there is no table is why the layout buttons are not refreshed
            // in that case; they are out of view.
            _tabGroupTableTools.ContextAvailable = bTblExists ? ContextAvailability.Available : ContextAvailability.NotAvailable;

            // If a table exists update the layout tablet buttons
            if (bTblExists)
            {
                UpdateTableLayoutTab(tbl);
            }
        }

        /// <summary>
        /// Refreshes merge/split, cell alignment and insert buttons for the given table; the caller
        /// has already checked that tbl is not null.
        /// </summary>
        private void UpdateTableLayoutTab(TXTextControl.Table tbl)
        {
            // The cell may be null even inside a table; the alignment buttons are then disabled
            // and no toggle is checked.
            TXTextControl.TableCell tblCell = tbl.Cells.GetItem();
            
            // check if insert, split or merge buttons must be disabled
            EnableSplitAndMergeBtns(tbl);
            // Enabling comes before checking so that the checked toggle is also an enabled one
            // when a cell exists.
            EnableTblCellAlignBtns(tblCell != null);
            CheckTblCellAlignBtns(tblCell);
            EnableInsertBtns(tbl);
        }

        /// <summary>
        /// Shows or hides the shape tools tab group; a caller that already has the drawing can pass
        /// it, otherwise the drawing at the current input position is looked up.
        /// </summary>
        private void UpdateContextualShapeTabGroup(DrawingFrame drawing = null)
        {
            // A null argument cannot be told apart from no argument, so passing null always
            // triggers the lookup.
            if (drawing == null)
            {
                drawing = _textControl.Drawings.GetItem();
            }

            bool bShapeExists = drawing != null;
            _tabGroupShapeTools.ContextAvailable = bShapeExists ? ContextAvailability.Available : ContextAvailability.NotAvailable;
        }
        #endregion

        #region Update Tables
        /// <summary>
        /// Enables the row and column insert buttons from the library's CanAdd flags; returns
        /// without change when no table is given.
        /// </summary>
        private void EnableInsertBtns(Table tbl)
        {
            if (tbl == null)
            {
                return;
            }
            // Above and below both add rows and share Rows.CanAdd; left and right both add columns
            // and share Columns.CanAdd.
            _btnTblInsertAbove.Enabled = _btnTblInsertBelow.Enabled = tbl.Rows.CanAdd;
            _btnTblInsertLeft.Enabled = _btnTblInsertRight.Enabled = tbl.Columns.CanAdd;
        }

        /// <summary>
        /// Checks the one alignment toggle that matches the cell's vertical alignment combined with
        /// the selection's paragraph alignment; a null cell leaves the toggles as they are.
        /// </summary>
        private void CheckTblCellAlignBtns(TableCell cell)
        {
            if(cell != null)
            {
                try
                {
                    // Any vertical value other than Top, Center or Bottom, or any horizontal value
                    // other than the four handled, selects no button, and the toggles keep their
                    // previous state.
                    switch(cell.CellFormat.VerticalAlignment)
                    {
                        case VerticalAlignment.Top:
                            // Horizontal alignment comes from the current selection's paragraph
                            // format, not from the cell, so with the caret in a centered paragraph
                            // of a top-aligned cell the result is TopCenter.
                            switch(_textControl.Selection.ParagraphFormat.Alignment)
                            {
                                 case HorizontalAlignment.Left:
                                     SelectTblCellAlignButton(TblCellAlignButton.TopLeft);
                                    break;
                                case HorizontalAlignment.Center:
                                       SelectTblCellAlignButton(TblCellAlignButton.TopCenter);
                                    break;
                                case HorizontalAlignment.Right:
                                        SelectTblCellAlignButton(TblCellAlignButton.TopRight);   
                                    break;
                                case HorizontalAlignment.Justify:
                                        SelectTblCellAlignButton(TblCellAlignButton.TopJust);
                                    break;
                            }
                            break;
                        case VerticalAlignment.Center:
                            switch(_textControl.Selection.ParagraphFormat.Alignment)
                            {
                                 case HorizontalAlignment.Left:
                                     SelectTblCellAlignButton(TblCellAlignButton.MidLeft);
                                    break;
                                case HorizontalAlignment.Center:
                                       SelectTblCellAlignButton(TblCellAlignButton.MidCenter);
                                    break;
                                case HorizontalAlignment.Right:
                                        SelectTblCellAlignButton(TblCellAlignButton.MidRight);   
                                    break;
                                case HorizontalAlignment.Justify:
                                        SelectTblCellAlignButton(TblCellAlignButton.MidJust);
                                    break;
                            }
                            break;
                        case VerticalAlignment.Bottom:
                            switch(_textControl.Selection.ParagraphFormat.Alignment)
                            {
                                 case HorizontalAlignment.Left:
                                     SelectTblCellAlignButton(TblCellAlignButton.BotLeft);
                                    break;
                                case HorizontalAlignment.Center:
                                       SelectTblCellAlignButton(TblCellAlignButton.BotCenter);
                                    break;
                                case HorizontalAlignment.Right:
                                        SelectTblCellAlignButton(TblCellAlignButton.BotRight);   
                                    break;
                                case HorizontalAlignment.Justify:
                                        SelectTblCellAlignButton(TblCellAlignButton.BotJust);
                                    break;
                            }
                            break;
                    }
                }
                catch(Exception ex)
                {
                    // Failures reading the formats are shown to the user with the exception
                    // message instead of escaping the update routine.
                    MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Sets all twelve alignment toggles to the same enabled state.
        /// </summary>
        private void EnableTblCellAlignBtns(bool bCellExists)
        {
            foreach (RibbonToggleButton btn in _tglBtnTblCellAlign)
            {
                btn.Enabled = bCellExists;
            }
        }

        /// <summary>
        /// Enables merge and split from the table's CanMergeCells and CanSplitCells flags, which
        /// the library computes from the current selection; returns without change when no table is
        /// given.
        /// </summary>
        private void EnableSplitAndMergeBtns(Table tbl)
        {
            if (tbl == null)
            {
                return;
            }
            // merge cells can only be enabled if more than one cells are selected
            _btnTblMergeCells.Enabled = tbl.CanMergeCells;
            // split cells can only be enabled if only one cell is selected
            _btnTblSplitCells.Enabled = tbl.CanSplitCells;
        }
        #endregion

        #region Cell Alignment Helper
        /// <summary>
        /// Applies the alignment chosen on the ribbon: the button's vertical part goes to the cell
        /// format and its horizontal part to the paragraph format of the cell's text.
        /// </summary>
        private void TblCellAlignBtnPressed(TblCellAlignButton btn)
        {
            // This runs before the table and cell checks, so the toggle group is updated even when
            // nothing below is applied.
            UntoggleToggleButtons(_tglBtnTblCellAlign, _tglBtnTblCellAlign[(int)btn]);

            // Table and cell are looked up again at the input position instead of being passed in,
            // so the change targets wherever the caret is at click time.
            TXTextControl.Table tbl = _textControl.Tables.GetItem();
            if (tbl == null)
            {
                return;
            }

            TableCell cell = tbl.Cells.GetItem();

            if (cell == null)
            {
                return;
            }

            // For a non-empty cell the whole cell content is selected first, so the horizontal
            // alignment below reaches every paragraph in the cell rather than only the one at the
            // caret; an empty cell skips this and the format applies at the current input
            // position.
            if (cell.Length > 0)
            {
                // Example: a cell with Start 11 and Length 5 gives Select(10, 5).
                _textControl.Select(cell.Start - 1, cell.Length);
            }

            // The paragraph format is read after the selection change so it refers to the cell's
            // paragraphs; reading it before the Select call would target the old selection.
            ParagraphFormat paraFormat = _textControl.Selection.ParagraphFormat;
            // Each case sets both parts, e.g. MidRight sets vertical Center and horizontal Right.
            switch (btn)
            {
                case TblCellAlignButton.TopLeft:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                    paraFormat.Alignment = HorizontalAlignment.Left;
                    break;
                case TblCellAlignButton.TopCenter:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                    paraFormat.Alignment = HorizontalAlignment.Center;
                    break;
                case TblCellAlignButton.TopRight:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                    paraFormat.Alignment = HorizontalAlignment.Right;
                    break;
                case TblCellAlignButton.TopJust:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                    paraFormat.Alignment = HorizontalAlignment.Justify;
                    break;
                case TblCellAlignButton.MidLeft:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Center;
                    paraFormat.Alignment = HorizontalAlignment.Left;
                    break;
                case TblCellAlignButton.MidCenter:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Center;
                    paraFormat.Alignment = HorizontalAlignment.Center;
                    break;
                case TblCellAlignButton.MidRight:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Center;
                    paraFormat.Alignment = HorizontalAlignment.Right;
                    break;
                case TblCellAlignButton.MidJust:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Center;
                    paraFormat.Alignment = HorizontalAlignment.Justify;
                    break;
                case TblCellAlignButton.BotLeft:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Bottom;
                    paraFormat.Alignment = HorizontalAlignment.Left;
                    break;
                case TblCellAlignButton.BotCenter:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Bottom;
                    paraFormat.Alignment = HorizontalAlignment.Center;
                    break;
                case TblCellAlignButton.BotRight:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Bottom;
                    paraFormat.Alignment = HorizontalAlignment.Right;
                    break;
                case TblCellAlignButton.BotJust:
                    cell.CellFormat.VerticalAlignment = VerticalAlignment.Bottom;
                    paraFormat.Alignment = HorizontalAlignment.Justify;
                    break;
            }

            // Collapses the selection to a caret at the cell's start offset, e.g. Select(10, 0)
            // for Start 11, so the cell content is not left highlighted; Length is unchanged by
            // the alignment, so the same test as above applies.
            if (cell.Length > 0)
            {
                _textControl.Select(cell.Start - 1, 0);
            }
        }

        /// <summary>
        /// Marks one alignment toggle as checked after clearing the group, for use when the state
        /// is read from the document.
        /// </summary>
        private void SelectTblCellAlignButton(TblCellAlignButton btn)
        {
            UntoggleToggleButtons(_tglBtnTblCellAlign);
            // The enum value doubles as the array index, as set up in
            // CreateRibbonItems_TabGrpTableTools.
            _tglBtnTblCellAlign[(int)btn].BooleanValue = true;
        }
        #endregion

        #region Data Can Remove?
        /// <summary>
        /// Reports whether cells can be removed at the input position: false with no table,
        /// otherwise the library's Cells.CanRemove.
        /// </summary>
        private bool CanRemoveTableCells()
        {
            Table tbl = _textControl.Tables.GetItem();
            if (tbl == null)
            {
                return false;
            }
            return tbl.Cells.CanRemove;
        }

        /// <summary>
        /// Same pattern as above for columns, using Columns.CanRemove.
        /// </summary>
        private bool CanRemoveTableColumns()
        {
            Table tbl = _textControl.Tables.GetItem();
            if (tbl == null)
            {
                return false;
            }
            return tbl.Columns.CanRemove;
        }

        /// <summary>
        /// Same pattern for rows, using Rows.CanRemove.
        /// </summary>
        private bool CanRemoveTableRows()
        {
            Table tbl = _textControl.Tables.GetItem();
            if (tbl == null)
            {
                return false;
            }
            return tbl.Rows.CanRemove;
        }

        /// <summary>
        /// Reports whether the table at the input position can be split, false when there is none.
        /// </summary>
        private bool CanSplitTable()
        {

            Table tbl = _textControl.Tables.GetItem();
            if (tbl == null)
            {
                return false;
            }

            return tbl.CanSplit;
        }
        #endregion
        #endregion

        #region Event Handler Implementation

        #region Extra

        /// <summary>
        /// Opens the attribute dialog; the handler adds nothing else.
        /// </summary>
        private void BtnExtrasPitAttributes_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            ShowAttributDialog();
        }

        /// <summary>
        /// Opens the spell-check dialog on the editor using the spell checker from the helper.
        /// </summary>
        private void BtnExtrasSpellCheck_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            try
            {
                // Any exception is caught and shown with a translated prefix and the full
                // exception text, so a failing dialog does not end the handler with an unhandled
                // error.
                _txSpellHelper.GetSpellChecker().SpellCheckDialog.Show(_textControl);
 
            }
            catch (Exception ex)
            {
                MessageBox.Show(GetTranslation("«i7.4.0»Fehler beim Öffnen des Dialogs zur Rechtschreibprüfung!\n") + ex.ToString());
            }
        }

        /// <summary>
        /// Toggles live spell checking on or off, using the enabled state of the spell-check dialog
        /// button as the on/off flag.
        /// </summary>
        private void BtnExtrasEnableSpellCheck_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            try
            {
                // Enabled means checking is on, so this branch turns it off: the dialog button is
                // disabled, checking stops and the toggle's label changes to the enable text.
                if (_btnSPellCheck.Enabled)
                {
                    _btnSPellCheck.Enabled = false;
                    _textControl.IsSpellCheckingEnabled = false;
                    _tglBtnEnableSpellCheck.Label = GetTranslation("«i7.4.0»Rechtschreibprüfung aktivieren");
                }
                else
                {
                    _btnSPellCheck.Enabled = true;

                   // The language is set to "(Auto)" and the checker is attached to the editor
                   // before IsSpellCheckingEnabled is set, so checking starts with that checker
                   // and setting.
                   _txSpellHelper.GetSpellChecker().Language = "(Auto)";
                   _textControl.SpellChecker = _txSpellHelper.GetSpellChecker();
                   _textControl.IsSpellCheckingEnabled = true;
                   _tglBtnEnableSpellCheck.Label = GetTranslation("«i7.4.0»Rechtschreibprüfung deaktivieren");
                } 
            }
            catch (Exception ex)
            {
                MessageBox.Show(GetTranslation("«i7.4.0»Fehler beim Aktivieren der Rechtschreibprüfung!\n") + ex.ToString());
            }

            // Runs after the try/catch, so the GUI is refreshed even when switching failed part
            // way and the button, editor and label may disagree.
            UpdateGUIState();
        }

        /// <summary>
        /// Inserts a pair of sum markers at the active text part; the command ID of the clicked
        /// button chooses which pair.
        /// </summary>
        private void BtnExtrasSum_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            string strText = String.Empty;

            var button = sender as RibbonButton;
            if (button == null)
            {
                return;
            }

            // Only the three command IDs listed set a marker text; for example 21152 gives the
            // subtotal open and close markers with an empty line between them.
            switch (button.CommandID)
            {
                case 21151:
                    strText = "«sum_total»\n\n«/sum_total»";
                    break;

                case 21152:
                    strText = "«sum_subtotal»\n\n«/sum_subtotal»";
                    break;
                case 21153:
                    strText = "«sum_pagetotal»\n\n«/sum_pagetotal»";
                    break;
            }

            // The editor gets focus before the active text part is read, so the part comes from
            // the editor as it is after the ribbon click.
            _textControl.Focus();
            // The active text part may be the main text or another part such as a header, and the
            // marker goes into whichever one is active.
            IFormattedText formatTxtPart = (IFormattedText)_textControl.TextParts.GetItem();
            // With no active text part nothing is inserted and the handler ends without a message.
            if (formatTxtPart != null)
            {
                formatTxtPart.Selection.Text = strText;
            }
        }

        #endregion
        #endregion
    }
}
