// Stand-in for SourceGrid (outside library, not served): positions, ranges, row and column
// information and the event types the planning board (001_SelleNo) calls, written from those calls.
using System;
using System.Collections.Generic;

namespace SourceGrid
{
    /// <summary>
    /// Positions, inclusive ranges, row heights and column widths with their change events, and the
    /// cell context handed to controllers. Setting a row height or column width clamps it at zero,
    /// raises the collection's event with the grid as sender and repaints the whole grid.
    /// </summary>
    public enum CellOptimizeMode { ForRows }
    public enum EditableMode { DoubleClick }
    public enum GridSelectionMode { Cell }
    public enum GridSpecialKeys { Default }
    public enum TrimmingMode { None, Char }

    public struct Position
    {
        public Position(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }
        public int Column { get; }
    }

    /// <summary>Cells from Start to End, both included.</summary>
    public struct Range
    {
        public Range(Position start, Position end)
        {
            Start = start;
            End = end;
        }

        public Range(int startRow, int startColumn, int endRow, int endColumn)
            : this(new Position(startRow, startColumn), new Position(endRow, endColumn))
        {
        }

        public Position Start { get; }
        public Position End { get; }

        public bool Contains(Position p)
        {
            return p.Row >= Start.Row && p.Row <= End.Row && p.Column >= Start.Column && p.Column <= End.Column;
        }
    }

    /// <summary>A cell together with the grid and position it is used at, handed to controllers.</summary>
    public class CellContext
    {
        public CellContext()
        {
        }

        public CellContext(GridBase grid, Position position, Cells.ICell cell)
        {
            Grid = grid;
            Position = position;
            Cell = cell;
        }

        public GridBase Grid { get; set; }
        public Position Position { get; set; }
        public Cells.ICell Cell { get; set; }

        /// <summary>The cell's value; setting it goes through the cell, so its controllers hear of it.</summary>
        public object Value
        {
            get { return Cell == null ? null : Cell.Value; }
            set { Cell.Value = value; }
        }
    }

    public class GridRow
    {
        private readonly GridBase _grid;
        private int _height;

        internal GridRow(GridBase grid, int height)
        {
            _grid = grid;
            _height = height;
        }

        public int Index { get; internal set; }

        public int Height
        {
            get { return _height; }
            set
            {
                _height = Math.Max(0, value);
                _grid.Rows.OnRowHeightChanged(this);
            }
        }
    }

    public class GridColumn
    {
        private readonly GridBase _grid;
        private int _width;

        internal GridColumn(GridBase grid, int width)
        {
            _grid = grid;
            _width = width;
        }

        public int Index { get; internal set; }

        public int Width
        {
            get { return _width; }
            set
            {
                _width = Math.Max(0, value);
                _grid.Columns.OnColumnWidthChanged(this);
            }
        }
    }

    public class RowInfoEventArgs : EventArgs
    {
        public RowInfoEventArgs(GridRow row)
        {
            Row = row;
        }

        public GridRow Row { get; }
    }

    public class ColumnInfoEventArgs : EventArgs
    {
        public ColumnInfoEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }

    public delegate void RowInfoEventHandler(object sender, RowInfoEventArgs e);
    public delegate void ColumnInfoEventHandler(object sender, ColumnInfoEventArgs e);

    public class RowInfoCollection
    {
        private readonly GridBase _grid;
        internal readonly List<GridRow> Items = new List<GridRow>();

        internal RowInfoCollection(GridBase grid)
        {
            _grid = grid;
        }

        /// <summary>Raised whenever a row's height is set, by the user or by code.</summary>
        public event RowInfoEventHandler RowHeightChanged;

        public int Count { get { return Items.Count; } }
        public GridRow this[int index] { get { return Items[index]; } }

        internal void OnRowHeightChanged(GridRow row)
        {
            RowHeightChanged?.Invoke(_grid, new RowInfoEventArgs(row));
            _grid.Invalidate();
        }
    }

    public class ColumnInfoCollection
    {
        private readonly GridBase _grid;
        internal readonly List<GridColumn> Items = new List<GridColumn>();

        internal ColumnInfoCollection(GridBase grid)
        {
            _grid = grid;
        }

        /// <summary>Raised whenever a column's width is set, by the user or by code.</summary>
        public event ColumnInfoEventHandler ColumnWidthChanged;

        public int Count { get { return Items.Count; } }
        public GridColumn this[int index] { get { return Items[index]; } }

        internal void OnColumnWidthChanged(GridColumn column)
        {
            ColumnWidthChanged?.Invoke(_grid, new ColumnInfoEventArgs(column));
            _grid.Invalidate();
        }
    }
}
