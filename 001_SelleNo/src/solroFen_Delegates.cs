/*
 * Declares the delegate types through which the grid, its handler, the dialogs and the
 * configuration editor call one another and the hosting program. The signatures fix what each
 * callback receives: a single cell, a single row, a pair of cells for a move, or a value together
 * with the rows and the column index it is to be written to.
 */
using System;
using System.Collections.Generic;

namespace SelleNo
{
    // Calls from the board to its host (solroFen_GridHandler's Evt* events)
    public delegate void DelegateNativeWrapperUpdateSolroFenAttribute(solroFen_GridCell cell);
    public delegate void DelegateNativeWrapperShowEntitySolroFen(solroFen_GridCell cell);
    public delegate void DelegateNativeWrapperSelectEntityDialogSolroFen(solroFen_GridCell cell);
    public delegate void DelegateNativeWrapperDeleteRowSolroFen(solroFen_GridRow row);
    public delegate void DelegateNativeWrapperSaveDataSolroFen();
    public delegate void DelegateNativeWrapperRollbackDataSolroFen();
    public delegate void DelegateNativeWrapperNewRowSolroFen();
    public delegate void DelegateNativeWrapperCopyRowSolroFen(solroFen_GridRow row);
    /// <summary>
    /// Passes the new value, the group whose rows receive it and the column index; the next
    /// delegate carries an explicit row list in place of a group.
    /// </summary>
    public delegate void DelegateNativeWrapperMultiEditSolroFen(solroFen_AttributeValue value, solroFen_GridRowGroup rowGroup, int col);
    public delegate void DelegateNativeWrapperMultiRowEditSolroFen(solroFen_AttributeValue value, List<solroFen_GridRow> rows, int col);
    public delegate void DelegateNativeWrapperMoveAppointment(solroFen_GridCell oldCell, solroFen_GridCell newCell);
    public delegate void DelegateResetUserConfiguration();
    public delegate string DelegateGetLocale(solroFen_eLocaleIdent ident);

    // Configuration editor
    public delegate void DelegateFormClosed(bool bWriteConfigFile);
    public delegate void DelegateShowSelectClassDialog();
    public delegate void DelegateShowSelectAttributeDialog(PlanControlClassSection section);
    public delegate void DelegateNativeWrapperShowSelectClassDialog();
    public delegate void DelegateNativeWrapperShowSelectClassAttributeDialog(string className);

    // Cells and grid
    public delegate void DelegateGridDisplayItemValueChanged(SourceGrid.CellContext sender, EventArgs e);
    public delegate void DelegateReferenceCellClicked(SourceGrid.CellContext sender, EventArgs e);
    public delegate void DelegateUpdateGridNew();
    /// <summary>
    /// Grid raises this with the number of distinct data rows that hold a selected cell, so group
    /// rows and several selected cells in one row add nothing to the count.
    /// </summary>
    public delegate void DelegateSelectedRowsChanged(int selectedRows);
    public delegate void DebugTester(string txt);
    public delegate void DelegateGridDisplayItem(SolroFen_GridDisplayItem cell);
    /// <summary>
    /// Grid raises this on mouse up with the drag source first and the drop target second, and only
    /// when the two are different cells.
    /// </summary>
    public delegate void DelegateMoveItem(SolroFen_GridDisplayItem oldCell, SolroFen_GridDisplayItem newCell);
    public delegate void DelegateDialogOK();
}
