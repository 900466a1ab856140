/*
 * Builds the SourceGrid contents from the grid handler's row groups and column descriptions, and
 * keeps row heights and column widths in step with them. Load clears and resizes the grid. It then
 * calls DrawHeader, which writes the header rows, fixes rows and columns, sets _CurrentRowPosition
 * to the first data row and sizes the columns. After that, Load writes one group row and then that
 * group's data rows for each group, choosing a display cell class from each column's attribute
 * type. UpdateCollapsing later hides or shows data rows by setting their height from their group's
 * Collapsed flag, and FitColumnCells grows widths and heights to the measured text of a column's
 * cells. Every method reads the grid through GridHandler, so that property must be set before any
 * call.
 */
using System;
using SourceGrid.Cells;
using SourceGrid;
using System.Drawing;
using DevAge.Drawing.VisualElements;

namespace SelleNo
{
    public class solroFen_GridCellLoader
    {
        #region private vars

        /// <summary>
        /// Source of the grid control, the row groups and the column descriptions; every method
        /// dereferences it, so it must be assigned before anything else runs.
        /// </summary>
        private solroFen_GridHandler _GridHandler;

        /// <summary>
        /// Grid row that Load writes next; DrawHeader resets it to the header height, and Load
        /// advances it by one for each group row and each data row.
        /// </summary>
        private int _CurrentRowPosition;
        /// <summary>
        /// Cleared by DrawHeader on every call after the first; _IsFirst below records whether that
        /// first call has happened yet.
        /// </summary>
        private bool _IsFirstRun;

        private bool _IsFirst = true;

        #endregion

        /// <summary>
        /// Der Gridhandler
        /// </summary>
        public solroFen_GridHandler GridHandler
        {
            get { return _GridHandler; }
            set { _GridHandler = value; }
        }

        /// <summary>
        /// Re-applies the collapse state to all rows only when groupNumber is -1; any other value
        /// just repaints. The scan walks column 0 from top to bottom. A group cell starts a new
        /// group, and every later row up to the next group cell gets height 0 if that group is
        /// collapsed, or font height plus 4 otherwise. Rows above the first group cell, such as
        /// header rows, are left alone, as are the group rows themselves.
        /// </summary>
        public void UpdateCollapsing(int groupNumber)
        {
            Grid grid = _GridHandler.MainForm.GetGridControl();

            // set collapse state
            if (groupNumber == -1)
            {
                solroFen_GridRowGroup gridRowGroup = null;
                for (int i = 0; i < grid.RowsCount; i++)
                {
                    ICell cell = grid[i, 0];
                    if (cell != null)
                    {
                        // This is an exact type comparison, so a subclass of the group cell would
                        // be treated as an ordinary data row.
                        if (cell.GetType() == typeof(SolroFen_GridDisplayGroupCellCollapsed))
                        {
                            gridRowGroup = ((SolroFen_GridDisplayGroupCellCollapsed)cell).GridCell.GridRow.RowGroup;
                        }
                        else
                        {
                            if (gridRowGroup != null)
                            {
                                if (gridRowGroup.Collapsed)
                                {
                                    cell.Row.Height = 0;
                                }
                                else
                                {
                                    // This is the same expanded height Load gives to data rows, so
                                    // expanding a group restores the layout Load produced.
                                    cell.Row.Height = grid.Font.Height + 4;
                                }
                            }
                        }
                    }                    

                }
                        
            }
            grid.Invalidate();
        }

        /// <summary>
        /// Initialisiert das Raster und die Header
        /// </summary>
        public void Load()
        {
            // Rebuilds the whole grid. It first shrinks to zero rows and columns, which discards
            // all old cells, then sizes to the data rows plus 4 and one column per object and data
            // column description. Because RowsCount is zero after the clearing Redim, the second
            // Redim runs whenever the computed count is not zero. Example with a MONTH timescale
            // (3 header rows) and groups of 2 and 1 rows: group A is at row 3 with its rows at 4
            // and 5 numbered 1 and 2, and group B is at row 6 with its row at 7 numbered 3.
            int colCount = 0;
            int rowCount = 0;
            // Running row number shown in column 0; it is not reset per group, so numbering
            // continues across groups.
            int autoCount = 1;
            Grid grid = _GridHandler.MainForm.GetGridControl();

            // CellGrid löschen          
            grid.Redim(rowCount, colCount);

            // Gesamtanzahl der Zeilen
            rowCount = _GridHandler.GetMaxRowsWithoutHeader() + 4;
            colCount = _GridHandler.GridDescription.ObjectColumnDescriptionList.Count + _GridHandler.GridDescription.DataColumnDescriptionList.Count;

            // wenn keine Daten vorhanden, soll wie gewohnt die Zeileanzahl; Spaltenanzahl; ColHeader und RowHeader gezeichnet werden
            if (rowCount != grid.RowsCount)
            {
                grid.Redim(rowCount, colCount);
            }

            // Must come before the row loops, because it sets _CurrentRowPosition to the first row
            // below the header.
            DrawHeader();

            for (int groupCount = 0; groupCount < _GridHandler.RowGroups.Count; groupCount++)
            {
                // Gruppe
                solroFen_GridRowGroup gridRowGroup = _GridHandler.RowGroups[groupCount];

                // The cell index serves as the grid column index and as the column description
                // index, so each row's CellList must be ordered like the column descriptions.
                for (int DisplayCellCount = 0; DisplayCellCount < gridRowGroup.Row.CellList.Count; DisplayCellCount++)
                {
                    solroFen_ColumnDescription colDesc = _GridHandler.GridDescription.GetColumnDescription(DisplayCellCount);

                    // Column 0 of a group row always holds the group cell that UpdateCollapsing
                    // looks for to find where a group starts.
                    if (DisplayCellCount == 0)
                    {
                        // Erste Zelle in der Zeile ist die Graupe
                        // Zellentext
                        grid[_CurrentRowPosition, DisplayCellCount] = new SolroFen_GridDisplayGroupCellCollapsed(gridRowGroup.Row.CellList[DisplayCellCount].Value.DisplayName, gridRowGroup.Row.CellList[DisplayCellCount]);

                    }
                    else
                    {
                        // Group rows have no default case, so a column whose attribute type is not
                        // listed gets no cell in the group row. TEXT, INT, DOUBLE and
                        // MULTILINETEXT all map to the same group text cell.
                        switch (colDesc.PitAttributeType)
                        {
                            case solroFen_eAttributeType.TEXT:
                                    grid[_CurrentRowPosition, DisplayCellCount] = new SolroFen_GridDisplayGroupTextCell(gridRowGroup.Row.CellList[DisplayCellCount], colDesc);
                                    break;
                            case solroFen_eAttributeType.INT:
                                    grid[_CurrentRowPosition, DisplayCellCount] = new SolroFen_GridDisplayGroupTextCell(gridRowGroup.Row.CellList[DisplayCellCount], colDesc);
                                    break;
                            case solroFen_eAttributeType.DOUBLE:
                                    grid[_CurrentRowPosition, DisplayCellCount] = new SolroFen_GridDisplayGroupTextCell(gridRowGroup.Row.CellList[DisplayCellCount], colDesc);
                                    break;
                            case solroFen_eAttributeType.MULTILINETEXT:
                                    grid[_CurrentRowPosition, DisplayCellCount] = new SolroFen_GridDisplayGroupTextCell(gridRowGroup.Row.CellList[DisplayCellCount], colDesc);
                                    break;
                            case solroFen_eAttributeType.BOOL:
                                    grid[_CurrentRowPosition, DisplayCellCount] = new SolroFen_GridDisplayGroupCheckboxCell(gridRowGroup.Row.CellList[DisplayCellCount], colDesc);
                                    break;
                            case solroFen_eAttributeType.COMBOBOX:
                                    grid[_CurrentRowPosition, DisplayCellCount] = new SolroFen_GridDisplayGroupComboboxCell(gridRowGroup.Row.CellList[DisplayCellCount], colDesc);
                                break;
                            case solroFen_eAttributeType.REFERENCE:
                                    grid[_CurrentRowPosition, DisplayCellCount] = new SolroFen_GridDisplayGroupReferenceCell(gridRowGroup.Row.CellList[DisplayCellCount], colDesc);
                                    break;
                            case solroFen_eAttributeType.TIMESCALE:
                                    // Unlike the other group cells, the timescale group cell also
                                    // receives its column index, its group and the handler.
                                    grid[_CurrentRowPosition, DisplayCellCount] = new SolroFen_GridDisplayGroupCalandarItemCell(gridRowGroup.Row.CellList[DisplayCellCount], colDesc, DisplayCellCount, gridRowGroup, _GridHandler);
                                break;
                        }
                    }
                }
                
                // Moves past the group row so the group's data rows start directly beneath it.
                _CurrentRowPosition++;

                for (int GridRowCount = 0; GridRowCount < gridRowGroup.GridRows.Count; GridRowCount++)
                {
                    // Zeile
                    solroFen_GridRow gridRow = gridRowGroup.GridRows[GridRowCount];

                    for (int GridCellCount = 0; GridCellCount < gridRow.CellList.Count; GridCellCount++)
                    {
                        // Zelle
                        solroFen_ColumnDescription colDesc = _GridHandler.GridDescription.GetColumnDescription(GridCellCount);

                        // Column 0 of a data row carries the row number and also sets the row's
                        // height. The height is 0 when the group is collapsed and font height plus
                        // 4 otherwise, the same values UpdateCollapsing applies.
                        if (GridCellCount == 0)
                        {
                            // Erste Zelle in der Zeile
                            // Zellentext

                            grid[_CurrentRowPosition, GridCellCount] = new solroFen_RowColumn((autoCount++).ToString()) {GridRow = gridRow};
                            // setze Höhe auf die des Eltern Headers IsCollapsed is false
                            if (gridRowGroup.Collapsed)
                            {
                                grid[_CurrentRowPosition, GridCellCount].Row.Height = 0;
                            }
                            else
                            {
                                grid[_CurrentRowPosition, GridCellCount].Row.Height = grid.Font.Height + 4;
                            }
                            
                        }
                        else
                        {
                            // Data rows fall back to a plain SolroFen_GridDisplayItem for unlisted
                            // types, so every column of a data row gets a cell.
                            switch (colDesc.PitAttributeType)
                            {
                                case solroFen_eAttributeType.INT:
                                case solroFen_eAttributeType.DOUBLE:
                                case solroFen_eAttributeType.TEXT:
                                case solroFen_eAttributeType.MULTILINETEXT:
                                    grid[_CurrentRowPosition, GridCellCount] = new SolroFen_GridDisplayTextCell(gridRow.CellList[GridCellCount], colDesc);
                                    break;
                                case solroFen_eAttributeType.BOOL:
                                    grid[_CurrentRowPosition, GridCellCount] = new SolroFen_GridDisplayCheckboxCell(gridRow.CellList[GridCellCount], colDesc);
                                    break;
                                case solroFen_eAttributeType.COMBOBOX:
                                    grid[_CurrentRowPosition, GridCellCount] = new SolroFen_GridDisplayComboboxCell(gridRow.CellList[GridCellCount], colDesc);
                                    break;
                                case solroFen_eAttributeType.REFERENCE:
                                    grid[_CurrentRowPosition, GridCellCount] = new SolroFen_GridDisplayReferenceCell(gridRow.CellList[GridCellCount], colDesc);
                                    break;
                                case solroFen_eAttributeType.TIMESCALE:
                                    // The timescale cell gets its column index here, before it is
                                    // placed in the grid, because its Init maps that index to a
                                    // date.
                                    grid[_CurrentRowPosition, GridCellCount] = new SolroFen_GridDisplayCalandarItemCell(gridRow.CellList[GridCellCount], colDesc, GridCellCount, _GridHandler);
                                    break;
                                default:
                                    grid[_CurrentRowPosition, GridCellCount] = new SolroFen_GridDisplayItem();
                                    break;
                            }
                        }
                    }

                    _CurrentRowPosition++;
                }
            }
        }

        /// <summary>
        /// Measures either the header text (the column's display name) or the text of the cell at
        /// row and col. It always uses the column description's CellFont, truncates the float width
        /// and adds 15 pixels. A cell with a null Value measures as an empty string. Each call
        /// creates a Graphics from the grid, which the using block disposes.
        /// </summary>
        private int GetContentWidth(int row, int col, bool columnHeader)
        {
            Grid grid = _GridHandler.MainForm.GetGridControl();
            solroFen_ColumnDescription colDesc = _GridHandler.GridDescription.GetColumnDescription(col);
            string val = "";

            if (columnHeader)
            {
                val = colDesc.DisplayName;
            }
            else
            {
                val = grid[row, col].Value == null ? "" : grid[row, col].Value.ToString();
            }

            int additionalPixel = 15; // Platz für z.B. Dropdown-Pfeil UND zuätzliche bzw. 'on demand' CalendarItems

            using (Graphics g = grid.CreateGraphics())
            {
                return (int)g.MeasureString(val, colDesc.ColumnDescriptionView.CellFont).Width + additionalPixel;
            }
        }

        /// <summary>
        /// Measures the same way as GetContentWidth but returns the text height with no padding;
        /// FitCellsNew uses it to grow row heights.
        /// </summary>
        private int GetContentHeight(int row, int col, bool columnHeader)
        {
            Grid grid = _GridHandler.MainForm.GetGridControl();
            solroFen_ColumnDescription colDesc = _GridHandler.GridDescription.GetColumnDescription(col);
            string val = "";

            if (columnHeader)
            {
                val = colDesc.DisplayName;
            }
            else
            {
                val = grid[row, col].Value == null ? "" : grid[row, col].Value.ToString();
            }

            int additionalPixel = 0;

            using (Graphics g = grid.CreateGraphics())
            {
                return (int)g.MeasureString(val, colDesc.ColumnDescriptionView.CellFont).Height + additionalPixel;
            }
        }

        /// <summary>
        /// Passt die Spaltenbreite dem Inhalt an
        /// Die Configfenstereinstellungen sind zu ignorieren, denn es soll hier lediglich die Ausgangs-/Detaulteinstellung für die Spaltenbreite gesetzt werden!
        /// </summary>
        private void FitColumnsNew()
        {
            // Sets starting column widths from configuration rather than content. For each column
            // index below ColumnWidths.Count, object columns take the user width and data columns
            // take InitialColumnWidth; indexes at or past that count keep width 0. Horizontal
            // timescale columns are then forced to 25 in MONTH format or 120 otherwise.
            // Non-horizontal columns set no width; instead they set row 0's height to their header
            // text width, which fits rotated header text. Each such column overwrites that height,
            // so the last one decides.
            int columnCount = _GridHandler.GridDescription.ObjectColumnDescriptionList.Count + _GridHandler.GridDescription.DataColumnDescriptionList.Count;
            Grid grid = _GridHandler.MainForm.GetGridControl();

            for (int columnIterator = 0; columnIterator < columnCount; columnIterator++)
            {
                int width = 0;
                int height = 0;
                bool isObjectColumn = false;

                solroFen_ColumnDescription colDescription = _GridHandler.GridDescription.GetColumnDescription(columnIterator); // gibt die ColDesc daten zu aktuellem Spaltenindex
                // Object descriptions come first in the column order, so indexes below their count
                // are object columns.
                if (columnIterator < _GridHandler.GridDescription.ObjectColumnDescriptionList.Count)
                {
                    isObjectColumn = true;
                }

                if (columnIterator >= 0 && columnIterator < _GridHandler.GridUserDescription.ColumnWidths.Count)
                {
                    width = isObjectColumn ? _GridHandler.GridUserDescription.ColumnWidths[columnIterator] : colDescription.InitialColumnWidth;
                }

                if (colDescription.Orientation == solroFen_eOrientation.HORIZONTAL)
                {

                    height = width;

                    // The width is set through a cell's Column, so any existing cell of that
                    // column works. For timescale columns the cell is taken from the lowest header
                    // row, where DrawHeader puts a separate cell in every timescale column;
                    // headers in the rows above may span several columns.
                    Cell cell = (Cell)grid[0, columnIterator];
                    if (colDescription.PitAttributeType == solroFen_eAttributeType.TIMESCALE)
                    {
                        if (_GridHandler.GridDescription.TimeScale.ScaleFormat == TimeScaleFormat.MONTH)
                        {
                            width = 25;
                            cell = (Cell)grid[2, columnIterator];
                        }
                        else
                        {
                            width = 120;
                            // CellColumn wird aus der erste Zeile genommen
                            cell = (Cell)grid[1, columnIterator];
                        }
                    }

                    cell.Column.Width = width;
                }
                else
                {
                    Cell cellHeight = (Cell)grid[0, columnIterator];
                    cellHeight.Row.Height = GetContentWidth(0, columnIterator, true);
                }
            }
        }

        /// <summary>
        /// Passt alle Zellen der Spaltenbreite an
        /// </summary>
        private void FitGridCells()
        {
            // Runs FitColumnCells on every column with no manual resize, so autosize columns grow
            // to their content and every row grows to its tallest text.
            int columnCount = _GridHandler.GridDescription.ObjectColumnDescriptionList.Count + _GridHandler.GridDescription.DataColumnDescriptionList.Count;
            Grid grid = _GridHandler.MainForm.GetGridControl();

            for (int columnIterator = 0; columnIterator < columnCount; columnIterator++)
            {
                FitColumnCells(columnIterator);
            }
        }
        /// <summary>
        /// Fits every non-null cell of column col. When manualSizeChanged is true only row heights
        /// are adjusted, so a width set by the user is kept.
        /// </summary>
        public void FitColumnCells(int col, bool manualSizeChanged = false)
        {
            var cellRange = _GridHandler.MainForm.GetGridControl().GetCellsAtColumn(col);
            foreach (Cell c in cellRange)
            {
                if (c != null)
                    FitCellsNew(c, manualSizeChanged);
            }
        }
        /// <summary>
        /// Passt die Zelle der Spaltenbreite an
        /// </summary>
        private void FitCellsNew(Cell c, bool manualSizeChanged = false)
        {
            // Timescale columns are skipped entirely, which keeps the fixed widths FitColumnsNew
            // gave them. Otherwise width and height only grow here. Width grows to the measured
            // text when the column autosizes and no manual resize is in progress; height grows to
            // the measured text height in every case.
            solroFen_ColumnDescription colDesc = _GridHandler.GridDescription.GetColumnDescription(c.Column.Index);

            if (colDesc.PitAttributeType != solroFen_eAttributeType.TIMESCALE)
            {
                if (!manualSizeChanged && colDesc.ContentAutosize)
                {
                    int width = 0;
                    width = GetContentWidth(c.Row.Index, c.Column.Index, false);

                    // A row-number cell first resets its column to 5 pixels so the column can also
                    // shrink. The comparison below then widens it to this cell's text; for
                    // example, text measuring 14 pixels gives 14 + 15 = 29.
                    if (c.GetType() == typeof(solroFen_RowColumn))
                    {
                        c.Column.Width = 5;
                    }

                    if (width > c.Column.Width)
                    {
                        c.Column.Width = width;
                    }
                }

                int height = 0;
                height = GetContentHeight(c.Row.Index, c.Column.Index, false);

                if (height > c.Row.Height)
                {
                    c.Row.Height = height;
                }
            }
        }

        /// <summary>
        /// Zeichnet die Spaltenüberschriften und Anpassung der Höhe des ColHeader
        /// </summary>
        private void DrawHeader()
        {
            // Writes the header rows, fixes the header rows and leading columns, and sets initial
            // column widths; Load calls it after sizing the grid. Header height follows the
            // timescale: none gives 1 row, MONTH_YEAR 2 and MONTH 3. Any other format gives 0, and
            // then the data column loops below write no headers. Timescale columns get one header
            // per header row. In the rows above the lowest, consecutive columns with the same text
            // merge into one spanning cell, while the lowest row always has one cell per column.
            Grid grid = _GridHandler.MainForm.GetGridControl();

            // if die Berechnungen für die Spaltenbreite wurde einmalig ausgeführt auf true setzen
            if (!_IsFirst)
            {
                _IsFirstRun = false;
            }
            _IsFirst = false;

            int numberOfColumns = 0; // Index für Spaltenanzahl
            int heightOfColHeader = 0; // Zeilenanzahl in der Tabelle für Überschriftenbereich

            numberOfColumns = _GridHandler.GridDescription.ObjectColumnDescriptionList.Count + _GridHandler.GridDescription.DataColumnDescriptionList.Count;

            // Setze die lineare Zeilenanzahl nach Timescale in Tabellenüberschriftsbereich
            if (_GridHandler.GridDescription.TimeScale != null)
            {
                if (_GridHandler.GridDescription.TimeScale.ScaleFormat == TimeScaleFormat.MONTH_YEAR)
                {
                    heightOfColHeader = 2;
                }
                else if (_GridHandler.GridDescription.TimeScale.ScaleFormat == TimeScaleFormat.MONTH)
                {
                    heightOfColHeader = 3;
                }
            }
            else
            {
                heightOfColHeader = 1;
            }

            grid.FixedRows = heightOfColHeader;
            // Data rows written by Load start directly below the header.
            _CurrentRowPosition = heightOfColHeader;

            // Bestimmen ob Timescalespalten fixiert werden können, es kann nur der Anfang bestimmt werden
            int isFixedTimeColumn = 0; // Index für Fixierung der Spalte

            // Finds the index of the last column before the first timescale column. Example: three
            // object columns followed by timescale columns give 2, so FixedColumns is 3. With no
            // timescale column the last index is kept and every column is fixed, and a timescale
            // column at index 0 still leaves 1 fixed column.
            for (int i = 0; i < numberOfColumns; i++)
            {
                if (_GridHandler.GridDescription.GetColumnDescription(i).PitAttributeType == solroFen_eAttributeType.TIMESCALE)
                {
                    break;
                }
                else
                {
                    isFixedTimeColumn = i;
                }
            }

            // fixiere die Spalten für die ColHeader des Objekts
            grid.FixedColumns = isFixedTimeColumn + 1;

            // Beginn Einrichtung aufgrunddessen, dass es unterschiedliche Zeitscale gibt (implementiert nach "Monat,Jahr" und "Tag,Monat,Jahr")
            int colStart = 0;
            int colIdx = -1;

            // colIdx runs on through the object columns and then the data columns, so data headers
            // continue where object headers stop; object headers span the full header height.
            for (int i = 0; i < _GridHandler.GridDescription.ObjectColumnDescriptionList.Count; i++)
            {
                colIdx++;
                grid[colStart, colIdx] = GetColumnHeader(_GridHandler.GridDescription.ObjectColumnDescriptionList[i]);

                // bestimmen wie hoch die Spalte zu positionieren ist
                if (_GridHandler.GridDescription.TimeScale != null)
                {
                    if (_GridHandler.GridDescription.TimeScale.ScaleFormat == TimeScaleFormat.MONTH)
                    {
                        grid[colStart, colIdx].RowSpan = 3;
                    }
                    else if (_GridHandler.GridDescription.TimeScale.ScaleFormat == TimeScaleFormat.MONTH_YEAR)
                    {
                        grid[colStart, colIdx].RowSpan = 2;
                    }
                }
            }

            // These are run counters and the current run heads used for merging. dayDouble counts
            // the columns sharing colHead1's text in row 0, and monthDouble counts those sharing
            // colHead2's text in row 1; a head's ColumnSpan is set when the text changes.
            int dayDouble = 0;
            int monthDouble = 0;
            String colText = "";
            Cell colHead1 = null;
            Cell colHead2 = null;

            if (_GridHandler.GridDescription.TimeScale != null)
            {
                // Ausführung, falls aktuelle Zeitscale "Tag, Monat, Jahr" ist
                if (_GridHandler.GridDescription.TimeScale.ScaleFormat == TimeScaleFormat.MONTH)
                {

                    for (int i = 0; i < _GridHandler.GridDescription.DataColumnDescriptionList.Count; i++)
                    {
                        colIdx++;

                        #region DataColumnDescriptions PitAttributeType "TimeScale"

                        if (_GridHandler.GridDescription.DataColumnDescriptionList[i].PitAttributeType == solroFen_eAttributeType.TIMESCALE)
                        {
                            // Erste Zeile
                            colText = _GridHandler.GridDescription.TimeScale.GetTimeLineItemFromLine(0,
                                Convert.ToInt32(_GridHandler.GridDescription.DataColumnDescriptionList[i].Ident));

                            // A new head starts on the first timescale column or when the text
                            // differs, and the previous head is closed with its counted span.
                            if (colHead1 == null || colText != colHead1.Value.ToString())
                            {
                                if (colHead1 != null)
                                {
                                    colHead1.ColumnSpan = dayDouble;
                                }

                                grid[colStart, colIdx] = GetColumnHeader(_GridHandler.GridDescription.DataColumnDescriptionList[i], colText);
                                dayDouble = 1;
                                colHead1 = (Cell)grid[colStart, colIdx];
                                // Value is set back to colText because GetColumnHeader shows the
                                // display name when colText is empty, and the next comparison must
                                // use the timeline text.
                                colHead1.Value = colText;
                            }
                            else
                            {
                                dayDouble++;
                            }

                            // Zweite Zeile
                            colText = _GridHandler.GridDescription.TimeScale.GetTimeLineItemFromLine(1,
                                Convert.ToInt32(_GridHandler.GridDescription.DataColumnDescriptionList[i].Ident));

                            if (colHead2 == null || colText != colHead2.Value.ToString())
                            {
                                if (colHead2 != null)
                                {
                                    colHead2.ColumnSpan = monthDouble;
                                }

                                grid[colStart + 1, colIdx] = GetColumnHeader(_GridHandler.GridDescription.DataColumnDescriptionList[i], colText);
                                monthDouble = 1;
                                colHead2 = (Cell)grid[colStart + 1, colIdx];
                                colHead2.Value = colText;
                            }
                            else
                            {
                                monthDouble++;
                            }

                            //Kalenderwochenspalte
                            grid[colStart + 2, colIdx] = GetColumnHeader(_GridHandler.GridDescription.DataColumnDescriptionList[i]);
                        }

                        #endregion
                        #region DataColumnDescriptions other PitAttributeType

                        else
                        {
                            grid[colStart, colIdx] = GetColumnHeader(_GridHandler.GridDescription.DataColumnDescriptionList[i]);
                            // A non-timescale data column gets one header spanning all 3 rows.
                            grid[colStart, colIdx].RowSpan = 3;
                        }

                        #endregion
                    }
                    // Closes the last open run; a run of 1 already has the default span.
                    if (dayDouble > 1 && colHead1 != null)
                    {
                        colHead1.ColumnSpan = dayDouble;
                    }

                    if (monthDouble > 1 && colHead2 != null)
                    {
                        colHead2.ColumnSpan = monthDouble;
                    }

                    colStart = 3; // Schieben des Startpunktes für selectierte Inhalte, weil die Überschriftenhöhe 3 beträgt
                }

                // Ausführung, falls aktuelle Zeitscale "Monat, Jahr" ist
                if (_GridHandler.GridDescription.TimeScale.ScaleFormat == TimeScaleFormat.MONTH_YEAR)
                {

                    for (int i = 0; i < _GridHandler.GridDescription.DataColumnDescriptionList.Count; i++)
                    {
                        colIdx++;

                        if (_GridHandler.GridDescription.DataColumnDescriptionList[i].PitAttributeType == solroFen_eAttributeType.TIMESCALE)
                        {
                            colText = _GridHandler.GridDescription.TimeScale.GetTimeLineItemFromLine(1,
                                Convert.ToInt32(_GridHandler.GridDescription.DataColumnDescriptionList[i].Ident));

                            if (colHead2 == null || colText != colHead2.Value.ToString())
                            {
                                if (colHead2 != null)
                                {
                                    colHead2.ColumnSpan = monthDouble;
                                }

                                grid[colStart, colIdx] = GetColumnHeader(_GridHandler.GridDescription.DataColumnDescriptionList[i], colText);
                                monthDouble = 1;
                                colHead2 = (Cell)grid[colStart, colIdx];
                                colHead2.Value = colText;
                            }
                            else
                            {
                                monthDouble++;
                            }

                            //Kalenderwochenspalte
                            grid[colStart + 1, colIdx] = GetColumnHeader(_GridHandler.GridDescription.DataColumnDescriptionList[i]);
                        }
                        else
                        {
                            grid[colStart, colIdx] = GetColumnHeader(_GridHandler.GridDescription.DataColumnDescriptionList[i]);
                            // A non-timescale data column spans both header rows.
                            grid[colStart, colIdx].RowSpan = 2;
                        }
                    }
                    if (monthDouble > 1 && colHead2 != null)
                    {
                        colHead2.ColumnSpan = monthDouble;
                    }

                    colStart = 2; // Schieben des Startpunktes für selectierte Inhalte, weil die Überschriftenhöhe 2 beträgt
                }
            }
            else
            {
                // Without a timescale, each data column has a single header in row 0.
                for (int i = 0; i < _GridHandler.GridDescription.DataColumnDescriptionList.Count; i++)
                {
                    colIdx++;
                    grid[colStart, colIdx] = GetColumnHeader(_GridHandler.GridDescription.DataColumnDescriptionList[i]);

                }
            }

            // Runs only after all headers exist, because it reads header cells in rows 0 to 2 to
            // set widths.
            FitColumnsNew();

            // Fixierung der Überschriften Spalte für Sortierung NICHT möglich, aufgrunddessen dass die Timescales aufgrund des Scollens weg gehen

        }

        /// <summary>
        /// Setzt die LabelFormatierung der Microsoft Outlook Tabellenüberschriften
        /// </summary>
        /// <param name="value">Setzt den Wert des zu erstellenden Objekts</param>
        /// <returns></returns>
        private SourceGrid.Cells.ColumnHeader GetColumnHeader(solroFen_ColumnDescription columnDescription, String value="")
        {
            // Builds a non-sorting column header showing value, or the column's display name when
            // value is empty. It is styled from ColumnDescriptionView with a solid background and
            // bottom-centred text, and word wrap follows DisplayNameWordWrap. A VERTICAL column
            // gets text rotated by 90, which is why FitColumnsNew sizes row 0 by text width for
            // such columns.
            String text = "";
            if (value == "") text = columnDescription.DisplayName;
            else text = value;

            SourceGrid.Cells.ColumnHeader columnHeader = new SourceGrid.Cells.ColumnHeader(text);
            SourceGrid.Cells.Views.ColumnHeader view = new SourceGrid.Cells.Views.ColumnHeader();

            // Wortumbruch einstellen
            view.WordWrap = columnDescription.DisplayNameWordWrap;

            // Sortieren unterbinden
            columnHeader.AutomaticSortEnabled = false;

            // Hintergrundfarbe vorbereiten ColumnHeader
            DevAge.Drawing.VisualElements.ColumnHeader columnBackground = new DevAge.Drawing.VisualElements.ColumnHeader();
            columnBackground.BackColor = columnDescription.ColumnDescriptionView.BackColor;
            columnBackground.BackgroundColorStyle = DevAge.Drawing.BackgroundColorStyle.Solid;
            view.Background = columnBackground;

            // Schriftart
            view.Font = columnDescription.ColumnDescriptionView.CellFont;
            view.BackColor = columnDescription.ColumnDescriptionView.BackColor;
            view.ForeColor = columnDescription.ColumnDescriptionView.ForeColor;
            
            //set text alignment to bottom center
            view.TextAlignment = DevAge.Drawing.ContentAlignment.BottomCenter;

            if (columnDescription.Orientation == solroFen_eOrientation.VERTICAL)
            {
                //set the text align to bottom center
                view.TextAlignment = DevAge.Drawing.ContentAlignment.BottomCenter;

                //this sets the VERTICAL text
                view.ElementText = new solroFen_RotatedTextEx(90);
            }

            columnHeader.View = view;

            return columnHeader;
        }
    }
}
