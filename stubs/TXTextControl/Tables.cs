/*
 * Stand-in for TX Text Control: tables. A table is a range of paragraphs, one per row, whose cells are
 * separated by '\a'; rows, columns and cells are worked out from that text, so typing and loading keep
 * them right. Inserting, deleting, merging, splitting and cell formats change the text accordingly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TXTextControl
{
    public class Table : TrackedRange
    {
        private static int _nextId = 10;
        private readonly Dictionary<long, TableCellFormat> _cellFormats = new Dictionary<long, TableCellFormat>();

        public Table() { ID = ++_nextId; }

        public int ID { get; internal set; }

        /// <summary>Inserts text that belongs to the table, also at its very start.</summary>
        internal void InsertInside(int at, string text, CharFormat cf = null)
        {
            int pos = Pos, len = Len;
            int n = Doc.Insert(at, text, cf);
            if (at == pos) { Pos = pos; Len = len + n; }
        }
        public TableRowCollection Rows { get { return new TableRowCollection(this); } }
        public TableColumnCollection Columns { get { return new TableColumnCollection(this); } }
        public TableCellCollection Cells { get { return new TableCellCollection(this); } }

        internal TableCellFormat GetCellFormat(int row, int col)
        {
            TableCellFormat f;
            // Formats are found by row and column number, so a format stays at its numbers when
            // rows or columns are added or removed in front of it. In TX Text Control a cell's
            // format belongs to the cell and moves with it.
            long key = ((long)row << 20) | (uint)col;
            if (!_cellFormats.TryGetValue(key, out f)) _cellFormats[key] = f = new TableCellFormat();
            return f;
        }

        /// <summary>The cells of one row of text [start, end) as ranges (start, end exclusive); '\a' ends a cell.</summary>
        internal static List<int[]> CellsOf(string text, int start, int end)
        {
            var cells = new List<int[]>();
            int cs = start;
            for (int i = start; i <= end; i++)
                if (i == end || text[i] == '\a') { cells.Add(new[] { cs, i }); cs = i + 1; }
            return cells;
        }

        /// <summary>Rows as lists of cell ranges (0-based start, end exclusive) of the text.</summary>
        internal List<List<int[]>> Layout()
        {
            var rows = new List<List<int[]>>();
            string t = Doc.Plain;
            int end = Math.Min(Pos + Len, t.Length);
            int s = Pos;
            var row = new List<int[]>();
            for (int i = Pos; i <= end; i++)
            {
                bool atEnd = i == end;
                char ch = atEnd ? '\n' : t[i];
                if (ch == '\a' || ch == '\n')
                {
                    if (!(atEnd && s == i && row.Count == 0))
                        row.Add(new[] { s, i });
                    s = i + 1;
                    if (ch == '\n' && row.Count > 0) { rows.Add(row); row = new List<int[]>(); }
                }
            }
            return rows;
        }

        /// <summary>Row and column (1-based) of the cell holding a position, or null.</summary>
        internal int[] CellAt(int pos)
        {
            var rows = Layout();
            for (int r = 0; r < rows.Count; r++)
                for (int c = 0; c < rows[r].Count; c++)
                    if (pos >= rows[r][c][0] && pos <= rows[r][c][1]) return new[] { r + 1, c + 1 };
            return null;
        }

        internal int[] CurrentCell { get { return CellAt(Doc.SelStart); } }

        internal int[] SelectedCellRange
        {
            get
            {
                var a = CellAt(Doc.SelStart);
                var b = CellAt(Doc.SelStart + Doc.SelLength);
                if (a == null || b == null) return null;
                return new[] { Math.Min(a[0], b[0]), Math.Min(a[1], b[1]), Math.Max(a[0], b[0]), Math.Max(a[1], b[1]) };
            }
        }

        public bool CanMergeCells { get { var r = SelectedCellRange; return r != null && r[0] == r[2] && r[3] > r[1]; } }
        public bool CanSplitCells { get { var r = SelectedCellRange; return r != null && r[0] == r[2] && r[1] == r[3]; } }
        public bool CanSplit { get { var c = CurrentCell; return c != null; } }

        /// <summary>Merges the selected cells of one row into the first of them.</summary>
        public void MergeCells()
        {
            var r = SelectedCellRange;
            if (r == null || !CanMergeCells) return;
            Doc.PushUndo();
            var row = Layout()[r[0] - 1];
            for (int c = r[3] - 1; c >= r[1]; c--)
            {
                int sep = row[c][0] - 1;
                Doc.Delete(sep, 1);
                if (row[c][1] > row[c][0]) Doc.Insert(sep, " ");
            }
            Doc.SelStart = row[r[1] - 1][0];
            Doc.SelLength = 0;
            Doc.RaiseChanged();
        }

        /// <summary>Splits the current cell in two.</summary>
        public void SplitCells()
        {
            var c = CurrentCell;
            if (c == null) return;
            Doc.PushUndo();
            var cell = Layout()[c[0] - 1][c[1] - 1];
            InsertInside(cell[1], "\a");
            Doc.RaiseChanged();
        }

        /// <summary>Splits the table above or below the current row by an empty paragraph.</summary>
        public void Split(TableAddPosition position)
        {
            var c = CurrentCell;
            if (c == null) return;
            var rows = Layout();
            int splitRow = position == TableAddPosition.Before ? c[0] - 1 : c[0];
            if (splitRow <= 0 || splitRow >= rows.Count) return;
            Doc.PushUndo();
            int at = rows[splitRow][0][0];
            int end = Pos + Len;
            Len = at - Pos;
            Doc.Insert(at, "\n");
            var second = new Table { Pos = at + 1, Len = end + 1 - (at + 1) };
            Doc.Add(second);
            Doc.RaiseChanged();
        }

        public void Select()
        {
            Doc.SelStart = Pos;
            Doc.SelLength = Math.Max(0, Len - 1);
            Doc.RaiseChanged();
        }
    }

    /// <summary>
    /// Only vertical alignment is kept here, while TX Text Control's TableCellFormat also carries
    /// formats such as borders and background color.
    /// </summary>
    public class TableCellFormat
    {
        public VerticalAlignment VerticalAlignment { get; set; }
    }

    public class TableCell
    {
        private readonly Table _table;
        internal TableCell(Table table, int row, int column) { _table = table; Row = row; Column = column; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        public int Position { get { return Column; } }
        private int[] Range { get { return _table.Layout()[Row - 1][Column - 1]; } }
        public int Start { get { return Range[0] + 1; } }
        public int Length { get { var r = Range; return r[1] - r[0]; } }
        public string Text
        {
            get { var r = Range; return _table.Doc.Plain.Substring(r[0], r[1] - r[0]); }
            set { var r = Range; _table.Doc.PushUndo(); _table.Doc.Delete(r[0], r[1] - r[0]); _table.InsertInside(r[0], value); _table.Doc.RaiseChanged(); }
        }
        public TableCellFormat CellFormat { get { return _table.GetCellFormat(Row, Column); } }
        public void Select() { var r = Range; _table.Doc.SelStart = r[0]; _table.Doc.SelLength = r[1] - r[0]; _table.Doc.RaiseChanged(); }
    }

    public class TableRow
    {
        private readonly Table _table;
        internal TableRow(Table table, int row) { _table = table; Row = row; }
        public int Row { get; private set; }
        public void Select()
        {
            var cells = _table.Layout()[Row - 1];
            _table.Doc.SelStart = cells[0][0];
            _table.Doc.SelLength = cells[cells.Count - 1][1] - cells[0][0];
            _table.Doc.RaiseChanged();
        }
    }

    public class TableColumn
    {
        private readonly Table _table;
        internal TableColumn(Table table, int column) { _table = table; Column = column; }
        public int Column { get; private set; }
        public void Select()
        {
            var rows = _table.Layout();
            var first = rows.First(r => r.Count >= Column)[Column - 1];
            var last = rows.Last(r => r.Count >= Column)[Column - 1];
            _table.Doc.SelStart = first[0];
            _table.Doc.SelLength = last[1] - first[0];
            _table.Doc.RaiseChanged();
        }
    }

    public class TableCellCollection : IEnumerable
    {
        private readonly Table _table;
        internal TableCellCollection(Table table) { _table = table; }
        public int Count { get { return _table.Layout().Sum(r => r.Count); } }
        public TableCell GetItem() { var c = _table.CurrentCell; return c == null ? null : new TableCell(_table, c[0], c[1]); }
        public TableCell GetItem(int row, int column) { return new TableCell(_table, row, column); }
        public bool CanRemove { get { return _table.CurrentCell != null; } }

        /// <summary>Removes the current cell; the cells to its right move left.</summary>
        public void Remove()
        {
            var c = _table.CurrentCell;
            if (c == null) return;
            var row = _table.Layout()[c[0] - 1];
            if (row.Count == 1) { new TableRowCollection(_table).Remove(); return; }
            _table.Doc.PushUndo();
            var cell = row[c[1] - 1];
            if (c[1] < row.Count) _table.Doc.Delete(cell[0], cell[1] - cell[0] + 1);
            else _table.Doc.Delete(cell[0] - 1, cell[1] - cell[0] + 1);
            _table.Doc.RaiseChanged();
        }

        public IEnumerator GetEnumerator()
        {
            var rows = _table.Layout();
            var list = new List<TableCell>();
            for (int r = 0; r < rows.Count; r++)
                for (int c = 0; c < rows[r].Count; c++) list.Add(new TableCell(_table, r + 1, c + 1));
            return list.GetEnumerator();
        }
    }

    public class TableRowCollection : IEnumerable
    {
        private readonly Table _table;
        internal TableRowCollection(Table table) { _table = table; }
        public int Count { get { return _table.Layout().Count; } }
        public bool CanAdd { get { return _table.CurrentCell != null; } }
        public bool CanRemove { get { return _table.CurrentCell != null; } }
        public TableRow GetItem() { var c = _table.CurrentCell; return c == null ? null : new TableRow(_table, c[0]); }
        public IEnumerator GetEnumerator() { return Enumerable.Range(1, Count).Select(r => new TableRow(_table, r)).ToList().GetEnumerator(); }

        /// <summary>Adds empty rows with as many cells as the current row, before or after it.</summary>
        public bool Add(TableAddPosition position, int count)
        {
            var c = _table.CurrentCell;
            if (c == null || count < 1) return false;
            _table.Doc.PushUndo();
            var rows = _table.Layout();
            var row = rows[c[0] - 1];
            string empty = new string('\a', row.Count - 1) + "\n";
            int at = position == TableAddPosition.Before ? row[0][0] : row[row.Count - 1][1] + 1;
            var cf = _table.Doc.CharAt(row[0][0]);
            for (int i = 0; i < count; i++)
            {
                if (at == _table.Pos) { _table.Doc.Insert(at, empty, cf); _table.Pos = at; _table.Len += empty.Length; }
                else if (at == _table.Pos + _table.Len) { _table.Doc.Insert(at, empty, cf); _table.Len += empty.Length; }
                else _table.Doc.Insert(at, empty, cf);
            }
            _table.Doc.RaiseChanged();
            return true;
        }

        /// <summary>Removes the rows of the selection; the table goes when its last row goes. False outside the table.</summary>
        public bool Remove()
        {
            var range = _table.SelectedCellRange;
            if (range == null) return false;
            _table.Doc.PushUndo();
            var rows = _table.Layout();
            int start = rows[range[0] - 1][0][0];
            var lastRow = rows[range[2] - 1];
            int end = lastRow[lastRow.Count - 1][1] + 1;
            _table.Doc.SelStart = start;
            _table.Doc.SelLength = 0;
            bool all = range[0] == 1 && range[2] == rows.Count;
            _table.Doc.Delete(start, end - start);
            if (all) _table.Doc.Objects.Remove(_table);
            _table.Doc.RaiseChanged();
            return true;
        }
    }

    public class TableColumnCollection : IEnumerable
    {
        private readonly Table _table;
        internal TableColumnCollection(Table table) { _table = table; }
        public int Count { get { var rows = _table.Layout(); return rows.Count == 0 ? 0 : rows.Max(r => r.Count); } }
        public bool CanAdd { get { return _table.CurrentCell != null; } }
        public bool CanRemove { get { return _table.CurrentCell != null && Count > 1; } }
        public TableColumn GetItem() { var c = _table.CurrentCell; return c == null ? null : new TableColumn(_table, c[1]); }
        public IEnumerator GetEnumerator() { return Enumerable.Range(1, Count).Select(c => new TableColumn(_table, c)).ToList().GetEnumerator(); }

        /// <summary>Adds an empty column left or right of the current one, in every row.</summary>
        public bool Add(TableAddPosition position)
        {
            var c = _table.CurrentCell;
            if (c == null) return false;
            _table.Doc.PushUndo();
            var rows = _table.Layout();
            for (int r = rows.Count - 1; r >= 0; r--)
            {
                var row = rows[r];
                int col = Math.Min(c[1], row.Count) - 1;
                int at = position == TableAddPosition.Before ? row[col][0] : row[col][1];
                _table.InsertInside(at, "\a", _table.Doc.CharAt(row[col][0]));
            }
            _table.Doc.RaiseChanged();
            return true;
        }

        /// <summary>Removes the columns of the selection from every row.</summary>
        public void Remove()
        {
            var range = _table.SelectedCellRange;
            if (range == null || Count <= 1) return;
            _table.Doc.PushUndo();
            var rows = _table.Layout();
            for (int r = rows.Count - 1; r >= 0; r--)
            {
                var row = rows[r];
                for (int col = Math.Min(range[3], row.Count) - 1; col >= range[1] - 1; col--)
                {
                    if (row.Count == 1) break;
                    var cell = row[col];
                    if (col < row.Count - 1) _table.Doc.Delete(cell[0], cell[1] - cell[0] + 1);
                    else _table.Doc.Delete(cell[0] - 1, cell[1] - cell[0] + 1);
                    row = _table.Layout()[r];
                }
            }
            _table.Doc.RaiseChanged();
        }
    }

    public class TableCollection : IEnumerable
    {
        private readonly Func<Document> _doc;
        internal TableCollection(Func<Document> doc) { _doc = doc; }
        internal static bool ShowGridLines = true;

        public bool GridLines { get { return ShowGridLines; } set { ShowGridLines = value; _doc().RaiseChanged(); } }
        public int Count { get { return _doc().All<Table>().Count(); } }
        public IEnumerator GetEnumerator() { return _doc().All<Table>().GetEnumerator(); }

        /// <summary>The table at the input position, or null.</summary>
        public Table GetItem()
        {
            var d = _doc();
            int p = d.SelStart;
            return d.All<Table>().FirstOrDefault(t => p >= t.Pos && p < t.Pos + t.Len);
        }

        public Table GetItem(int id) { return _doc().All<Table>().FirstOrDefault(t => t.ID == id); }

        /// <summary>Inserts a table of 3 rows and 3 columns at the input position.</summary>
        public bool Add() { return Add(3, 3); }

        public bool Add(int rows, int columns) { return Add(rows, columns, 0); }

        public bool Add(int rows, int columns, int id)
        {
            var d = _doc();
            if (rows < 1 || columns < 1 || GetItem() != null) return false;
            d.PushUndo();
            if (d.SelLength > 0) d.Delete(d.SelStart, d.SelLength);
            int at = d.SelStart;
            if (at > 0 && d.Text[at - 1] != '\n') at += d.Insert(at, "\n");
            string row = new string('\a', columns - 1) + "\n";
            string text = string.Concat(Enumerable.Repeat(row, rows));
            d.Insert(at, text);
            var table = new Table { Pos = at, Len = text.Length };
            if (id != 0) table.ID = id;
            d.Add(table);
            d.SelStart = at;
            d.SelLength = 0;
            d.RaiseChanged();
            return true;
        }

        /// <summary>Removes the table at the input position with its text.</summary>
        public bool Remove()
        {
            var t = GetItem();
            if (t == null) return false;
            var d = _doc();
            d.PushUndo();
            d.Objects.Remove(t);
            d.Delete(t.Pos, t.Len);
            d.SelStart = Math.Min(t.Pos, d.Length);
            d.SelLength = 0;
            d.RaiseChanged();
            return true;
        }
    }
}
