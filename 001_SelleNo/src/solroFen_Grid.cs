using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelleNo;

namespace SourceGrid
{
    /// <summary>
    /// The board's grid: the stand-in grid control (stubs/SourceGrid) with the members whose
    /// signatures use the board's own types: selected rows, moving appointments by drag and drop,
    /// double clicks on the board's cells.
    /// </summary>
    public class Grid : GridBase
    {
        private bool _EnableMoveItem;
        private SolroFen_GridDisplayCalandarItemCell _DragCell;

        public event DelegateSelectedRowsChanged EvtSelectedRowsChanged;
        public event DebugTester EvtDebugTester;
        /// <summary>Double click on a reference cell: the host shows the referenced entity.</summary>
        public event DelegateGridDisplayItem EvtDelegateDoubleclickOnSolroFenCell;
        /// <summary>Double click with Ctrl held on any of the board's cells: the host shows its entity.</summary>
        public event DelegateGridDisplayItem EvtDelegateControlDoubleclickOnSolroFenCell;
        /// <summary>An appointment was dragged from one time-scale cell to another.</summary>
        public event DelegateMoveItem EvtMoveItem;

        public void EnableMoveItem(bool enable)
        {
            _EnableMoveItem = enable;
        }

        /// <summary>The data rows that have a selected cell, in grid order (group rows are left out).</summary>
        public List<solroFen_GridRow> GetSelectedRows()
        {
            List<solroFen_GridRow> rows = new List<solroFen_GridRow>();
            foreach (int row in SelectedRowIndexes)
            {
                solroFen_RowColumn header = this[row, 0] as solroFen_RowColumn;
                if (header != null && header.GridRow != null && !rows.Contains(header.GridRow))
                    rows.Add(header.GridRow);
            }
            return rows;
        }

        public void DeselectLastselectetRows()
        {
            ClearSelection();
        }

        /// <summary>The cells of count rows from row were renewed: redraw them and report the selection again.</summary>
        public void UpdateRowSelection(int row, int count)
        {
            InvalidateRange(new Range(row, 0, row + count - 1, ColumnsCount - 1));
            OnSelectionChanged();
        }

        protected override void OnSelectionChanged()
        {
            if (EvtSelectedRowsChanged != null)
                EvtSelectedRowsChanged(GetSelectedRows().Count);
        }

        // A drag starts on a time-scale cell that holds an appointment; an empty cell gets the default
        // status from its own controller instead.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            SolroFen_GridDisplayCalandarItemCell cell = CellAtPoint(e.Location) as SolroFen_GridDisplayCalandarItemCell;
            _DragCell = _EnableMoveItem && e.Button == MouseButtons.Left && cell != null && !String.IsNullOrEmpty(cell.Value as string) ? cell : null;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SolroFen_GridDisplayCalandarItemCell target = CellAtPoint(e.Location) as SolroFen_GridDisplayCalandarItemCell;
            SolroFen_GridDisplayCalandarItemCell source = _DragCell;
            _DragCell = null;
            if (source != null && target != null && target != source && EvtMoveItem != null)
                EvtMoveItem(source, target);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            SolroFen_GridDisplayItem item = MouseDownCell as SolroFen_GridDisplayItem;
            if (item == null || item.GridCell == null)
                return;
            if ((ModifierKeys & Keys.Control) != 0)
            {
                if (EvtDelegateControlDoubleclickOnSolroFenCell != null)
                    EvtDelegateControlDoubleclickOnSolroFenCell(item);
            }
            else if (item is SolroFen_GridDisplayReferenceCell && EvtDelegateDoubleclickOnSolroFenCell != null)
                EvtDelegateDoubleclickOnSolroFenCell(item);
        }
    }
}
