/*
 * Exports the SourceGrid plan control into the spreadsheet model of solroFen_Excel_XLSX. The
 * constructor takes the grid from the handler's main form, then calls CreatePackage with the
 * target path. InsertContent converts grid column widths, builds a list of column letters, and
 * walks the grid row by row. For each grid cell it creates one model cell with its address, merge
 * range, text and a shared style. Styles are found or created by comparing colours, font,
 * alignment and header orientation, so cells that look alike share one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelleNo;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DevAge.Drawing;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;

namespace SelleNo
{
    class SolroFen_Plancontrol_Excel_XLSX : solroFen_Excel_XLSX
    {
        private Grid _Grid;
        private string _FilePath = "";
        private solroFen_GridHandler _handler = null;

        /// <summary>
        /// Column letters by grid column index: index 0 is A, 25 is Z and 26 is AA.
        /// </summary>
        private List<string> _AlphaList = new List<string>();

        public SolroFen_Plancontrol_Excel_XLSX(string path, solroFen_GridHandler gridHandler)
        {
            _FilePath = path;
            this._handler = gridHandler;

            // The handler and grid are stored before CreatePackage runs, because the
            // content-building members read _handler and _Grid.
            this._Grid = this._handler.MainForm.GetGridControl();


            CreatePackage(_FilePath);
        }

        /// <summary>
        /// Fills Columns, Rows and the string list from the grid. This must run before the
        /// worksheet is generated, since generation only reads these lists.
        /// </summary>
        protected override void InsertContent()
        {
            //Break into columns
            for (int x = 0; x < _Grid.ColumnsCount; x++)
            {
                SolroFen_ExcelColumn col = new SolroFen_ExcelColumn();
                // Width is the grid pixel width divided by the grid font size, plus one for
                // visible columns. A 90-pixel column with a 9-point font gives 10 + 1 = 11, and a
                // zero-width column stays 0.
                double width = _Grid[0, x].Column.Width / this._Grid.Font.Size;
                if (_Grid[0, x].Column.Width > 0 )
                {
                    width += 1;
                }                
                col.Width = width;
                Columns.Add(col);
            }

            //Make Excel Coordinats out of Grid Captions.
            char[] _CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();
            string pre = "";
            int _CharIndex = 0;
            int _PreIndex = 0;

            // Letters run A to Z, then the prefix advances: index 26 gives AA, 27 gives AB, then
            // on to AZ, BA and so on up to ZZ. When the counter wraps after ZZ, an
            // IndexOutOfRangeException is thrown.
            for (int x = 0; x < this._Grid.ColumnsCount; x++)
            {
                this._AlphaList.Add(pre + _CHARS[_CharIndex].ToString());

                _CharIndex++;
                if (_CharIndex == _CHARS.Length)
                {
                    _CharIndex = 0;
                    if (_PreIndex < 26)
                    {
                        pre = _CHARS[_PreIndex++].ToString();
                    }
                    else
                    {
                        throw new IndexOutOfRangeException("Maximale Anzahl an Spalten erreicht.");
                    }
                }
            }

            // Every grid row except the last becomes one model row, in grid order; row x becomes
            // Excel row x + 1.
            for (int x = 0; x < _Grid.RowsCount-1; x++)
            {
                SolroFen_ExcelRow row = new SolroFen_ExcelRow();

                // A group header is recognised only by the exact type of its first cell, so
                // subclasses of that type are not matched. Its collapsed flag comes from the group
                // of the row the cell belongs to.
                if (this._Grid[x,0].GetType() == typeof(SolroFen_GridDisplayGroupCellCollapsed))
                {
                    row.IsGroupRow = true;
                    SolroFen_GridDisplayGroupCellCollapsed groupCell = (SolroFen_GridDisplayGroupCellCollapsed)this._Grid[x, 0];
                    row.IsCollapsed = groupCell.GridCell.GridRow.RowGroup.Collapsed;
                }
                else
                {
                    row.IsGroupRow = false;
                }

                // Height is copied from the grid row. The worksheet uses it only to size a first
                // row that holds vertical header text.
                row.Height = this._Grid[x, 0].Row.Height;

                for (int y = 0; y < _Grid.ColumnsCount; y++)
                {      
                    SourceGrid.Cells.ICell cell = _Grid[x, y];
                    string ColSpanPos = "";

                    // Only the position where the cell's range starts gets text and a merge range.
                    // Other positions covered by a span fall to the else branch.
                    if(cell.Range.Start.Row == x && cell.Range.Start.Column == y)
                    {
                        string cellValue = System.Convert.ToString(cell.Value);
                        // Group header text in the first column is blanked, so the exported header
                        // cell is empty.
                        if (y == 0 && _Grid[x,y].GetType() == typeof(SolroFen_GridDisplayGroupCellCollapsed))
                        {
                            cellValue = "";
                        }
                        // Registering the text keeps one entry per distinct value in the string
                        // list.
                        AddStringToTable(cellValue);

                        // The merge end is the last covered column and row. A cell at row index 2
                        // and column index 1, spanning 3 columns and 2 rows, gets reference B3 and
                        // range end D4.
                        if(cell.ColumnSpan > 1)
                        {
                            ColSpanPos = _AlphaList[y + cell.ColumnSpan - 1];
                        }
                        else
                        {
                            ColSpanPos = _AlphaList[y];
                        }                        

                        if(cell.RowSpan > 1 )
                        {
                            ColSpanPos += (x + cell.RowSpan).ToString();
                        }
                        else
                        {
                            ColSpanPos += (x + 1).ToString();
                        }
                        
                        row.Cells.Add
                            (new SolroFen_ExcelCell() 
                            { 
                                Style = GetStyle(cell), 
                                RangeSpan = ColSpanPos, 
                                CellValue = cellValue, 
                                CellReference = _AlphaList[y] + (x + 1).ToString()
                            });                        
                    }
                    else
                    {
                        // Covered positions still get a styled empty cell whose range equals its
                        // own address, so they produce no merge of their own.
                        row.Cells.Add
                            (new SolroFen_ExcelCell()
                            {                                                                
                                Style = GetStyle(cell),
                                RangeSpan = _AlphaList[y] + (x + 1).ToString(),
                                CellValue = "",
                                CellReference = _AlphaList[y] + (x + 1).ToString()
                            });
                    }
                    
                }

                Rows.Add(row);
            }
        }


        /// <summary>
        /// Returns the first registered style that matches the cell's background and text colours,
        /// font name and size, horizontal and vertical alignment, and header orientation. If none
        /// matches, it creates, registers and returns a new style.
        /// </summary>
        private SolroFen_ExcelStyle FindRegisteredStyle(SourceGrid.Cells.ICell cell)
        {
            Color FontColor = cell.View.ForeColor;
            Color BackColor = cell.View.BackColor;
            Font FontCell = cell.View.Font;

            // A cell without its own font is compared and stored using the grid font.
            if(FontCell == null)
            {
                FontCell = this._Grid.Font;
            }

            // Left and Right variants set the horizontal side, and Top and Bottom variants set the
            // vertical side. Middle and Center leave Center, so MiddleRight gives Right and
            // Center.
            HorizontalAlignmentValues hAlign = HorizontalAlignmentValues.Center;
            if(cell.View.TextAlignment == ContentAlignment.BottomLeft || cell.View.TextAlignment == ContentAlignment.MiddleLeft || cell.View.TextAlignment == ContentAlignment.TopLeft)
            {
                hAlign = HorizontalAlignmentValues.Left;
            }
            if (cell.View.TextAlignment == ContentAlignment.BottomRight || cell.View.TextAlignment == ContentAlignment.MiddleRight || cell.View.TextAlignment == ContentAlignment.TopRight)
            {
                hAlign = HorizontalAlignmentValues.Right;
            }

            VerticalAlignmentValues vAlign = VerticalAlignmentValues.Center;
            if (cell.View.TextAlignment == ContentAlignment.BottomLeft || cell.View.TextAlignment == ContentAlignment.BottomRight || cell.View.TextAlignment == ContentAlignment.BottomCenter)
            {
                vAlign = VerticalAlignmentValues.Bottom;
            }
            if (cell.View.TextAlignment == ContentAlignment.TopLeft || cell.View.TextAlignment == ContentAlignment.TopRight || cell.View.TextAlignment == ContentAlignment.TopCenter)
            {
                vAlign = VerticalAlignmentValues.Top;
            }

            // Orientation comes from the description of the cell's column, but only exact
            // ColumnHeader cells use it. All other cells count as horizontal.
            solroFen_eOrientation cellOrientation = this._handler.GridDescription.GetColumnDescription(cell.Column.Index).Orientation;
            bool VerticalOrientation = false;
            if (cell.GetType() == typeof(SourceGrid.Cells.ColumnHeader))
            {
                VerticalOrientation = cellOrientation == solroFen_eOrientation.VERTICAL;
            }


            // Linear search where the first match wins, so the list holds at most one style per
            // combination of the compared values.
            foreach (SolroFen_ExcelStyle style in CellStyles)
            {
                if (style.BackgroundColor == BackColor  && 
                    style.FontColor == FontColor &&
                    style.CellFont.Name == FontCell.Name &&
                    style.CellFont.Size == FontCell.Size &&
                    hAlign == style.HAlign &&
                    vAlign == style.VAlign &&
                    VerticalOrientation == style.VerticalOrientation
                    )
                {
                    return style;
                }
            }

            SolroFen_ExcelStyle NewStyle = new SolroFen_ExcelStyle();
            NewStyle.BackgroundColor = BackColor;
            NewStyle.FontColor = FontColor;
            NewStyle.CellFont = FontCell;
            NewStyle.HAlign = hAlign;
            NewStyle.VAlign = vAlign;
            NewStyle.VerticalOrientation = VerticalOrientation;


            this.CellStyles.Add(NewStyle);
            return NewStyle;

        }

        /// <summary>
        /// The style comes from FindRegisteredStyle; a null result raises NullReferenceException
        /// instead of passing null back to the caller.
        /// </summary>
        private SolroFen_ExcelStyle GetStyle(SourceGrid.Cells.ICell cell)
        {
            string temp = "";
            temp = System.Convert.ToString(cell.Value);
            SolroFen_ExcelStyle foundStyle = null;
            if (cell.GetType() == typeof(SolroFen_GridDisplayCalandarItemCell))
            {
                if(temp.Trim() == "")
                {
                    foundStyle = FindRegisteredStyle(cell);
                }
                else
                {
                    foundStyle = FindRegisteredStyle(cell);
                }
            }
            else
            {
                foundStyle = FindRegisteredStyle(cell);
            }

            if (foundStyle == null)
            {
                throw new System.NullReferenceException();
            }

            return foundStyle;
        }
    }
}
