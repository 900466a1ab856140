// Stand-in for SourceGrid's grid control (outside library, not served), written from the calls
// of the planning board (001_SelleNo): a matrix of cells with row and column spans, fixed rows and
// columns, scrolling by cells, views drawing each cell, controllers hearing mouse, key and value
// events, editors opened by double click, cell selection, column resizing by dragging a header edge.
// SelleNo's own SourceGrid.Grid derives from it and adds the members that use SelleNo's types.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevAge.Drawing;
using SourceGrid.Cells;

namespace SourceGrid
{
    /// <summary>
    /// A Control that paints a matrix of cells, scrolled one row or column at a time past the fixed
    /// ones. Two arrays track placement: _origin holds a cell only at its top-left position, and
    /// _cover holds it at every position its span reaches, so the indexer and hit tests find
    /// spanned cells. Mouse down ends any edit, then either starts a column resize or hit-tests a
    /// cell, selects it and tells its controllers; later click, double click and key events go to
    /// that same cell. A double click may open the cell's editor, whose control sits over the cell
    /// until EndEdit removes it and, on commit, converts its text into the cell's value.
    /// </summary>
    public class GridBase : Control
    {
        private const int DefaultRowHeight = 20;
        private const int DefaultColumnWidth = 50;

        private Cell[,] _origin = new Cell[0, 0];
        private Cell[,] _cover = new Cell[0, 0];
        private int _fixedRows;
        private int _fixedColumns;
        private BorderStyle _borderStyle;
        private readonly HScrollBar _hScroll = new HScrollBar();
        private readonly VScrollBar _vScroll = new VScrollBar();

        private readonly HashSet<Position> _selection = new HashSet<Position>();
        private Position? _anchor;
        private Position? _mouseDown;
        private int _resizeColumn = -1;

        private Cell _editCell;
        private Cells.Editors.EditorBase _editor;
        private bool _endingEdit;

        private struct Slot
        {
            public int Index, Start, Size;
        }

        public GridBase()
        {
            Rows = new RowInfoCollection(this);
            Columns = new ColumnInfoCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            _vScroll.Dock = DockStyle.Right;
            _hScroll.Dock = DockStyle.Bottom;
            _vScroll.ValueChanged += (s, e) => { EndEdit(true); Invalidate(); };
            _hScroll.ValueChanged += (s, e) => { EndEdit(true); Invalidate(); };
            Controls.Add(_vScroll);
            Controls.Add(_hScroll);
        }

        #region Settings

        public RowInfoCollection Rows { get; }
        public ColumnInfoCollection Columns { get; }
        public int RowsCount { get { return Rows.Count; } }
        public int ColumnsCount { get { return Columns.Count; } }

        public int FixedRows
        {
            get { return _fixedRows; }
            set { _fixedRows = value; UpdateScrollBars(); Invalidate(); }
        }

        public int FixedColumns
        {
            get { return _fixedColumns; }
            set { _fixedColumns = value; UpdateScrollBars(); Invalidate(); }
        }

        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; Invalidate(); }
        }

        // Stored only; the planning board sets them and the grid needs nothing more of them.
        public bool EnableSort { get; set; }
        public bool AutoStretchColumnsToFitWidth { get; set; }
        public bool AutoStretchRowsToFitHeight { get; set; }
        public CellOptimizeMode OptimizeMode { get; set; }
        public GridSelectionMode SelectionMode { get; set; }
        public GridSpecialKeys SpecialKeys { get; set; }
        public string ToolTipText { get; set; }

        /// <summary>X: columns scrolled past the fixed ones, Y: rows scrolled past the fixed ones.</summary>
        public Point CustomScrollPosition
        {
            get { return new Point(_hScroll.Value, _vScroll.Value); }
            set
            {
                UpdateScrollBars();
                _hScroll.Value = Math.Max(0, Math.Min(value.X, _hScroll.Maximum));
                _vScroll.Value = Math.Max(0, Math.Min(value.Y, _vScroll.Maximum));
            }
        }

        #endregion

        #region Cells

        /// <summary>The cell at a position; a position inside another cell's span gives that cell.</summary>
        public ICell this[int row, int column]
        {
            get { return _cover[row, column]; }
            set
            {
                Cell old = _origin[row, column];
                if (old != null)
                {
                    if (old == _editCell)
                        EndEdit(false);
                    Uncover(old, old.Range);
                }
                Cell cell = (Cell)value;
                _origin[row, column] = cell;
                _cover[row, column] = cell;
                if (cell != null)
                {
                    cell.Grid = this;
                    cell.Position = new Position(row, column);
                    Cover(cell);
                }
                Invalidate();
            }
        }

        /// <summary>Sets the number of rows and columns, keeping the cells, heights and widths that still fit.</summary>
        public void Redim(int rows, int columns)
        {
            EndEdit(false);
            Cell[,] origin = new Cell[rows, columns];
            for (int r = 0; r < _origin.GetLength(0); r++)
                for (int c = 0; c < _origin.GetLength(1); c++)
                    if (r < rows && c < columns)
                        origin[r, c] = _origin[r, c];
            _origin = origin;
            _cover = new Cell[rows, columns];
            foreach (Cell cell in _origin)
                if (cell != null)
                    Cover(cell);

            while (Rows.Items.Count > rows)
                Rows.Items.RemoveAt(Rows.Items.Count - 1);
            while (Rows.Items.Count < rows)
                Rows.Items.Add(new GridRow(this, DefaultRowHeight) { Index = Rows.Items.Count });
            while (Columns.Items.Count > columns)
                Columns.Items.RemoveAt(Columns.Items.Count - 1);
            while (Columns.Items.Count < columns)
                Columns.Items.Add(new GridColumn(this, DefaultColumnWidth) { Index = Columns.Items.Count });

            _selection.RemoveWhere(p => p.Row >= rows || p.Column >= columns);
            _anchor = null;
            _mouseDown = null;
            UpdateScrollBars();
            Invalidate();
        }

        /// <summary>The cell at each row of a column (null where there is none).</summary>
        public ICell[] GetCellsAtColumn(int column)
        {
            ICell[] cells = new ICell[RowsCount];
            for (int r = 0; r < RowsCount; r++)
                cells[r] = _cover[r, column];
            return cells;
        }

        /// <summary>
        /// The range is ignored and the whole control repaints, whereas the library invalidates
        /// only the area the range covers.
        /// </summary>
        public void InvalidateRange(Range range)
        {
            Invalidate();
        }

        internal void SpanChanged(Cell cell, Range old)
        {
            if (_origin[cell.Position.Row, cell.Position.Column] != cell)
                return;
            Uncover(cell, old);
            Cover(cell);
            Invalidate();
        }

        private void Cover(Cell cell)
        {
            foreach (Position p in Positions(cell.Range))
                _cover[p.Row, p.Column] = cell;
        }

        private void Uncover(Cell cell, Range range)
        {
            foreach (Position p in Positions(range))
                if (_cover[p.Row, p.Column] == cell)
                    _cover[p.Row, p.Column] = _origin[p.Row, p.Column] == cell ? null : _origin[p.Row, p.Column];
        }

        private IEnumerable<Position> Positions(Range range)
        {
            for (int r = range.Start.Row; r <= Math.Min(range.End.Row, _cover.GetLength(0) - 1); r++)
                for (int c = range.Start.Column; c <= Math.Min(range.End.Column, _cover.GetLength(1) - 1); c++)
                    yield return new Position(r, c);
        }

        #endregion

        #region Selection

        /// <summary>Rows with at least one selected cell, in order.</summary>
        protected IEnumerable<int> SelectedRowIndexes
        {
            get { return _selection.Select(p => p.Row).Distinct().OrderBy(r => r); }
        }

        protected void ClearSelection()
        {
            bool changed = _selection.Count > 0;
            _selection.Clear();
            _anchor = null;
            Invalidate();
            if (changed)
                OnSelectionChanged();
        }

        /// <summary>Called after the selected cells changed.</summary>
        protected virtual void OnSelectionChanged()
        {
        }

        /// <summary>The cell the mouse was last pressed on.</summary>
        protected ICell MouseDownCell
        {
            get { return CellAt(_mouseDown); }
        }

        /// <summary>The cell under a point of the control, null on none.</summary>
        protected ICell CellAtPoint(Point point)
        {
            Position? p = HitTest(point);
            return p.HasValue ? _cover[p.Value.Row, p.Value.Column] : null;
        }

        // A click selects the cell (a row header: the whole row) unless it is selected already, so that a
        // selection of several rows stays while one of its cells is edited; Ctrl adds or removes, Shift
        // selects from the last clicked cell. Fixed rows (the headers) are not selected.
        private void SelectOnMouseDown(Position pos, Cell cell)
        {
            if (pos.Row < _fixedRows)
                return;
            bool wholeRow = cell is RowHeader;
            Keys modifiers = ModifierKeys;
            if ((modifiers & Keys.Shift) != 0 && _anchor.HasValue)
            {
                SelectFromAnchor(pos, wholeRow);
                return;
            }
            List<Position> target = new List<Position>();
            for (int c = wholeRow ? 0 : pos.Column; c <= (wholeRow ? ColumnsCount - 1 : pos.Column); c++)
                target.Add(new Position(pos.Row, c));
            if ((modifiers & Keys.Control) != 0)
            {
                if (target.All(_selection.Contains))
                    _selection.ExceptWith(target);
                else
                    _selection.UnionWith(target);
            }
            else if (!_selection.Contains(pos))
            {
                _selection.Clear();
                _selection.UnionWith(target);
            }
            else
                return;
            _anchor = pos;
            Invalidate();
            OnSelectionChanged();
        }

        /// <summary>Selects the cells from the last clicked one to pos (whole rows: every column of those rows).</summary>
        private void SelectFromAnchor(Position pos, bool wholeRow)
        {
            _selection.Clear();
            for (int r = Math.Min(_anchor.Value.Row, pos.Row); r <= Math.Max(_anchor.Value.Row, pos.Row); r++)
                for (int c = wholeRow ? 0 : Math.Min(_anchor.Value.Column, pos.Column); c <= (wholeRow ? ColumnsCount - 1 : Math.Max(_anchor.Value.Column, pos.Column)); c++)
                    _selection.Add(new Position(r, c));
            Invalidate();
            OnSelectionChanged();
        }

        #endregion

        #region Layout and drawing

        private Rectangle DataArea
        {
            get
            {
                Rectangle r = ClientRectangle;
                r.Width -= _vScroll.Width;
                r.Height -= _hScroll.Height;
                return r;
            }
        }

        private void UpdateScrollBars()
        {
            _vScroll.Maximum = Math.Max(0, RowsCount - _fixedRows - 1);
            _hScroll.Maximum = Math.Max(0, ColumnsCount - _fixedColumns - 1);
            _vScroll.LargeChange = 1;
            _hScroll.LargeChange = 1;
        }

        private List<Slot> VisibleSlots(int count, int fixedCount, int scroll, int extent, Func<int, int> size)
        {
            List<Slot> slots = new List<Slot>();
            int pos = 0;
            for (int i = 0; i < count && pos < extent; i++)
            {
                if (i >= fixedCount && i < fixedCount + scroll)
                    continue;
                slots.Add(new Slot { Index = i, Start = pos, Size = size(i) });
                pos += size(i);
            }
            return slots;
        }

        private List<Slot> RowSlots()
        {
            return VisibleSlots(RowsCount, _fixedRows, _vScroll.Value, DataArea.Height, i => Rows[i].Height);
        }

        private List<Slot> ColumnSlots()
        {
            return VisibleSlots(ColumnsCount, _fixedColumns, _hScroll.Value, DataArea.Width, i => Columns[i].Width);
        }

        private Position? HitTest(Point point)
        {
            if (!DataArea.Contains(point))
                return null;
            Slot? row = RowSlots().Cast<Slot?>().FirstOrDefault(s => point.Y >= s.Value.Start && point.Y < s.Value.Start + s.Value.Size);
            Slot? col = ColumnSlots().Cast<Slot?>().FirstOrDefault(s => point.X >= s.Value.Start && point.X < s.Value.Start + s.Value.Size);
            if (row == null || col == null)
                return null;
            return new Position(row.Value.Index, col.Value.Index);
        }

        // Each cell is drawn once, over the part of its span that lies in the given rows and columns.
        private Dictionary<Cell, Rectangle> CellRectangles(List<Slot> rows, List<Slot> cols)
        {
            Dictionary<int, Slot> colByIndex = cols.ToDictionary(s => s.Index);
            Dictionary<int, Slot> rowByIndex = rows.ToDictionary(s => s.Index);
            Dictionary<Cell, Rectangle> result = new Dictionary<Cell, Rectangle>();
            foreach (Slot row in rows)
                foreach (Slot col in cols)
                {
                    Cell cell = _cover[row.Index, col.Index];
                    if (cell == null || result.ContainsKey(cell))
                        continue;
                    Range range = cell.Range;
                    List<Slot> inCols = Enumerable.Range(range.Start.Column, range.End.Column - range.Start.Column + 1).Where(colByIndex.ContainsKey).Select(i => colByIndex[i]).ToList();
                    List<Slot> inRows = Enumerable.Range(range.Start.Row, range.End.Row - range.Start.Row + 1).Where(rowByIndex.ContainsKey).Select(i => rowByIndex[i]).ToList();
                    int left = inCols.Min(s => s.Start), top = inRows.Min(s => s.Start);
                    result.Add(cell, new Rectangle(left, top, inCols.Max(s => s.Start + s.Size) - left, inRows.Max(s => s.Start + s.Size) - top));
                }
            return result;
        }

        private void DrawCells(Graphics graphics, List<Slot> rows, List<Slot> cols)
        {
            GraphicsCache cache = new GraphicsCache(graphics);
            foreach (KeyValuePair<Cell, Rectangle> item in CellRectangles(rows, cols))
                if (item.Value.Width > 0 && item.Value.Height > 0)
                    item.Key.View.DrawCell(item.Key, cache, item.Value, Font);
        }

        /// <summary>Draws a range of cells, all rows and columns shown, with its top left corner at origin.</summary>
        internal void DrawRange(Graphics graphics, Range range, Point origin)
        {
            List<Slot> rows = new List<Slot>();
            List<Slot> cols = new List<Slot>();
            int y = origin.Y, x = origin.X;
            for (int r = range.Start.Row; r <= range.End.Row && r < RowsCount; r++)
            {
                rows.Add(new Slot { Index = r, Start = y, Size = Rows[r].Height });
                y += Rows[r].Height;
            }
            for (int c = range.Start.Column; c <= range.End.Column && c < ColumnsCount; c++)
            {
                cols.Add(new Slot { Index = c, Start = x, Size = Columns[c].Width });
                x += Columns[c].Width;
            }
            DrawCells(graphics, rows, cols);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            List<Slot> rows = RowSlots();
            List<Slot> cols = ColumnSlots();
            DrawCells(e.Graphics, rows, cols);
            using (Brush highlight = new SolidBrush(Color.FromArgb(70, SystemColors.Highlight)))
                foreach (Slot row in rows)
                    foreach (Slot col in cols)
                        if (_selection.Contains(new Position(row.Index, col.Index)))
                            e.Graphics.FillRectangle(highlight, col.Start, row.Start, col.Size, row.Size);
            if (_borderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        #endregion

        #region Mouse, keys and editing

        private Cell CellAt(Position? p)
        {
            return p.HasValue && p.Value.Row < RowsCount && p.Value.Column < ColumnsCount ? _cover[p.Value.Row, p.Value.Column] : null;
        }

        // Within 3 pixels of a column's right edge in the fixed rows: that column, else -1.
        private int ColumnEdgeAt(Point point)
        {
            if (!RowSlots().Any(s => s.Index < _fixedRows && point.Y >= s.Start && point.Y < s.Start + s.Size))
                return -1;
            foreach (Slot col in ColumnSlots())
                if (Math.Abs(point.X - (col.Start + col.Size)) <= 3)
                    return col.Index;
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            EndEdit(true);
            Focus();
            _resizeColumn = e.Button == MouseButtons.Left ? ColumnEdgeAt(e.Location) : -1;
            if (_resizeColumn < 0)
            {
                _mouseDown = HitTest(e.Location);
                Cell cell = CellAt(_mouseDown);
                if (_mouseDown.HasValue)
                    SelectOnMouseDown(_mouseDown.Value, cell);
                cell?.Notify((controller, context) => controller.OnMouseDown(context, e));
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_resizeColumn >= 0)
            {
                Slot col = ColumnSlots().FirstOrDefault(s => s.Index == _resizeColumn);
                Columns[_resizeColumn].Width = Math.Max(2, e.X - col.Start);
            }
            else if (e.Button == MouseButtons.Left && CellAt(_mouseDown) is RowHeader && _anchor.HasValue)
            {
                // dragging over the row headers selects the rows passed
                Position? pos = HitTest(e.Location);
                if (pos.HasValue && pos.Value.Row >= _fixedRows)
                    SelectFromAnchor(pos.Value, true);
            }
            else if (e.Button == MouseButtons.None)
                Cursor = ColumnEdgeAt(e.Location) >= 0 ? Cursors.VSplit : Cursors.Default;
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_resizeColumn >= 0)
                _resizeColumn = -1;
            else
                CellAt(HitTest(e.Location))?.Notify((controller, context) => controller.OnMouseUp(context, e));
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            CellAt(_mouseDown)?.Notify((controller, context) => controller.OnClick(context, e));
            base.OnClick(e);
        }

        /// <summary>Tells the controllers, then opens the cell's editor if it edits on double click.</summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            Cell cell = CellAt(_mouseDown);
            if (cell != null)
            {
                cell.Notify((controller, context) => controller.OnDoubleClick(context, e));
                if (CellAt(_mouseDown) == cell && cell.Editor != null && cell.Editor.EnableEdit && cell.Editor.EditableMode == EditableMode.DoubleClick)
                    BeginEdit(cell);
            }
            base.OnDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            _vScroll.Value = Math.Max(0, Math.Min(_vScroll.Maximum, _vScroll.Value - Math.Sign(e.Delta) * 3));
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Keys go to the cell last pressed with the mouse. The stub keeps no active cell, so arrow
        /// and tab keys move nothing, unlike the library, whose default special keys move its
        /// active cell.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            CellAt(_mouseDown)?.Notify((controller, context) => controller.OnKeyDown(context, e));
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            CellAt(_mouseDown)?.Notify((controller, context) => controller.OnKeyUp(context, e));
            base.OnKeyUp(e);
        }

        private void BeginEdit(Cell cell)
        {
            Rectangle rect;
            if (!CellRectangles(RowSlots(), ColumnSlots()).TryGetValue(cell, out rect))
                return;
            _editCell = cell;
            _editor = cell.Editor;
            Control control = _editor.EditControl;
            _editor.SetEditValue(cell.Value);
            System.Windows.Forms.TextBox text = control as System.Windows.Forms.TextBox;
            control.Bounds = new Rectangle(rect.X, rect.Y, Math.Max(rect.Width, 60), text != null && text.Multiline ? Math.Max(rect.Height, 60) : rect.Height);
            control.KeyDown += EditControl_KeyDown;
            control.Leave += EditControl_Leave;
            if (control is System.Windows.Forms.ComboBox)
                ((System.Windows.Forms.ComboBox)control).SelectionChangeCommitted += EditControl_Leave;
            Controls.Add(control);
            control.BringToFront();
            control.Focus();
        }

        private void EditControl_KeyDown(object sender, KeyEventArgs e)
        {
            System.Windows.Forms.TextBox text = sender as System.Windows.Forms.TextBox;
            if (e.KeyCode == Keys.Escape)
                EndEdit(false);
            else if (e.KeyCode == Keys.Enter && (text == null || !text.Multiline || e.Control))
                EndEdit(true);
            else
                return;
            e.SuppressKeyPress = true;
        }

        private void EditControl_Leave(object sender, EventArgs e)
        {
            EndEdit(true);
        }

        /// <summary>Closes an open editor; on commit a value that converts becomes the cell's value.</summary>
        private void EndEdit(bool commit)
        {
            if (_editCell == null || _endingEdit)
                return;
            _endingEdit = true;
            Cell cell = _editCell;
            Cells.Editors.EditorBase editor = _editor;
            _editCell = null;
            _editor = null;
            Control control = editor.EditControl;
            control.KeyDown -= EditControl_KeyDown;
            control.Leave -= EditControl_Leave;
            if (control is System.Windows.Forms.ComboBox)
                ((System.Windows.Forms.ComboBox)control).SelectionChangeCommitted -= EditControl_Leave;
            object value;
            bool converted = editor.TryGetEditedValue(out value);
            Controls.Remove(control);
            Focus();
            _endingEdit = false;
            if (commit && converted)
                cell.Value = value;
        }

        #endregion
    }
}
