/*
 * Keeps one resource wrapper per grid row and turns grid events into edits on those wrappers and
 * their entities. After an edit, a handler either reloads the whole grid, when the edited column
 * is a grouping column, or invalidates only the touched rows. Save and rollback rebuild state in a
 * fixed order: clear the grid's data list, dispose and drop every wrapper, load the resources
 * again, reset the modified flag, reload the grid. The descriptor getters give each wrapper the
 * appointment descriptor it needs to build its appointment list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

partial class CSolroFen_PlanControlLoader : CSolroFen_PlanControlLoaderBase
{
    /// <summary>
    /// Grid layout handed to every resource wrapper this loader creates, as in EvtHandlerCopyRow.
    /// </summary>
    private SelleNo.solroFen_GridDescription m_description;
    /// <summary>
    /// Grid that every handler drives through reload, invalidate and modified-flag calls.
    /// </summary>
    private SelleNo.solroFen_GridHandler m_pGridHandler;

    /// <summary>
    /// Wrappers owned by the loader: FreeRessources disposes each one and then clears the list, and
    /// a deleted row's wrapper is removed and disposed.
    /// </summary>
    private List<CSolroFen_PlanControlRessource> m_RessourceList;

    /// <summary>
    /// Native entity list that copied entities are appended to, alongside the new wrapper in
    /// m_RessourceList.
    /// </summary>
    private unsafe CSolroFen_EntityList* m_pRessourceEntityList;

    /// <summary>
    /// Filter file path passed to AddRessource for each new wrapper.
    /// </summary>
    private string m_csAppointmentFilterFile;

    private unsafe CSolroFen_EntityList* pTestEntityList;
    private unsafe CSolroFen_LoadFromDbContext* m_pContext;

    private unsafe CSolroFen_ComplexAttributeDescriptor* m_pAppointmentStatusReferenceAttribute;
    private unsafe CSolroFen_ComplexAttributeDescriptor* m_pAppointmentStatusShortAttribute;
    private unsafe CSolroFen_ComplexAttributeDescriptor* m_pAppointmentDateAttribute;
    private unsafe CSolroFen_ComplexAttributeDescriptor* m_pAppointmentReferenceAttribute;

    private unsafe CSolroFen_EntityDescriptor* m_pAppointmentStatusclassEntityDescriptor;
    private unsafe CSolroFen_EntityDescriptor* m_pAppointmentClassEntityDescriptor;

    #region MapGetter
    public override unsafe CSolroFen_ComplexAttributeDescriptor* GetAppointmentStatusShortAttribute()
    {
        return m_pAppointmentStatusShortAttribute;
    }

    public override unsafe CSolroFen_EntityDescriptor* GetAppointmentStatusEntityDescriptor()
    {
        return m_pAppointmentStatusclassEntityDescriptor;
    }

    /// <summary>
    /// The constructor of CSolroFen_PlanControlRessource uses this descriptor to create its
    /// appointment list.
    /// </summary>
    public override unsafe CSolroFen_EntityDescriptor* GetAppointmentEntityyDescriptor()
    {
        return m_pAppointmentClassEntityDescriptor;
    }
    #endregion

        #region Taggingmethods

    /// <summary>
    /// A change in a grouping column can move a row to another group, so only a full reload
    /// regroups it; any other change needs just this row redrawn.
    /// </summary>
    private void UpdateGrid(SelleNo.solroFen_GridRow row, int col)
    {   //Check if group row is selected because if the grouping is changed, the entire table must be rebuilt
        if (m_pGridHandler.HasGroupingColumnChanged(col))
        {
            m_pGridHandler.ReloadGrid();
        }
        else
        {
            m_pGridHandler.InvalidateGridRow(row);
        }
    }

    #endregion

        #region Evenhandling

    /// <summary>
    /// Runs only when Store returns true; if it fails, the wrappers, grid data and modified flag
    /// stay as they are.
    /// </summary>
    private void EvtHandlerSave()
    {
        if (Store())
        {
            m_pGridHandler.ClearDataList();
            FreeRessources();             //remove cached entries

            LoadRessources(false);        //removedInvalidated entries

            // Reset only after the reload, so the grid reports the freshly loaded state as
            // unmodified.
            m_pGridHandler.DataModified(false);

            m_pGridHandler.ReloadGrid(); 
        }
    }

    /// <summary>
    /// The row's wrapper deletes its own data, then is removed from the list and disposed before
    /// the grid reloads; a row with no wrapper still triggers the reload.
    /// </summary>
    private void EvtHandlerDeleteRow(SelleNo.solroFen_GridRow row)
    {
        CSolroFen_PlanControlRessource resource = (CSolroFen_PlanControlRessource)row.SolroFenWrapperRessource;

        if (resource != null) { resource.DeleteRessource(row); }
        m_RessourceList.Remove(resource);
        if (resource != null) { resource.Dispose(); }
        
        m_pGridHandler.ReloadGrid();
    }

    /// <summary>
    /// Copies a row only if its entity is not invalidated and is writable; otherwise nothing
    /// happens.
    /// </summary>
    private unsafe void EvtHandlerCopyRow(SelleNo.solroFen_GridRow row)
    {
        CSolroFen_Entity* pEntity = ((CSolroFen_PlanControlRessource)row.SolroFenWrapperRessource).GetEntity();

        if (pEntity->IsInvalidated() == 0 && pEntity->CanWrite() != 0)
        {
            CSolroFen_Entity* pNewEntity = pEntity->Clone();

            CSolroFen_PlanControlRessource newRessource = new CSolroFen_PlanControlRessource(this, m_description, m_pGridHandler);
            // With a grid description set, AddRessource builds the new grid row itself and adds it
            // to the grid handler.
            newRessource.AddRessource(pNewEntity, m_csAppointmentFilterFile, true);

            m_RessourceList.Add(newRessource);

            m_pGridHandler.DataModified(true);

            m_pRessourceEntityList->AddEntity(pNewEntity);

            m_pGridHandler.ReloadGrid();
        }
    }

    /// <summary>
    /// Discards all local wrappers and reloads them, then clears the modified flag, since the grid
    /// now matches the loaded data.
    /// </summary>
    private void EvtHandlerRollback()
    {
        ReloadRessourceList();

        m_pGridHandler.DataModified(false);

        m_pGridHandler.ReloadGrid();
    }

    /// <summary>
    /// Writes the cell value into the row's entity by column index, then re-reads every cell of
    /// that row from the entity and its cached appointments; a row without a wrapper is ignored.
    /// </summary>
    private void EvtHandlerUpdateAttribute(SelleNo.solroFen_GridCell cell)
    {
        CSolroFen_PlanControlRessource resource = (CSolroFen_PlanControlRessource)cell.GridRow.SolroFenWrapperRessource;

        if (resource != null)
        {
            resource.UpdateRessource(cell.Value, cell.Cell.Column.Index);                
            resource.ReloadRessource();

            //Check if we have to rebuild the table, check first if the changed row is a grouped row then we have to rebuildthe table because the grouping has changed
            SelleNo.solroFen_GridRow row;
            int col = cell.Cell.Column.Index;

            row = cell.GridRow;

            if (m_pGridHandler.HasGroupingColumnChanged(col))
            {
                m_pGridHandler.ReloadGrid();
            }
            else
            {
                m_pGridHandler.InvalidateGridRow(row);
            }                
            
        }
    }

    /// <summary>
    /// The whole group is redrawn without a grouping check, because the rows stay inside the group
    /// that is redrawn.
    /// </summary>
    private void EvtHandlerMultiUpdate(SelleNo.solroFen_AttributeValue attrVal, SelleNo.solroFen_GridRowGroup rowGroup, int col)
    {
        MultiRowUpdate(attrVal, rowGroup.GridRows, col);

        m_pGridHandler.InvalidateGridRowGroup(rowGroup);
    }

    /// <summary>
    /// Writes one value into the given column of every listed row, then redraws them one by one, or
    /// reloads everything if the column drives grouping.
    /// </summary>
    private void EvtHandlerMultiRowUpdate(SelleNo.solroFen_AttributeValue attrVal, List<SelleNo.solroFen_GridRow> rowList, int col)
    {
        MultiRowUpdate(attrVal, rowList, col);
                
        //Chack if the teams has been changed then we have to rebuild the table (becuase the grouping must be reorganized)
        if (m_pGridHandler.HasGroupingColumnChanged(col))
        {
            m_pGridHandler.ReloadGrid();
        }
        else
        {
            for (int i = 0; i < rowList.Count; i++)
            {
                m_pGridHandler.InvalidateGridRow(rowList[i]);                                
            }
        }        
    }

    /// <summary>
    /// Needs a wrapper on both rows; when source and target are the same row, it is refreshed once.
    /// </summary>
    private void EvtHandlerMoveItem(SelleNo.solroFen_GridCell oldCell, SelleNo.solroFen_GridCell newCell)
    {
        CSolroFen_PlanControlRessource oldResource;
        CSolroFen_PlanControlRessource newResource;

        oldResource = (CSolroFen_PlanControlRessource)oldCell.GridRow.SolroFenWrapperRessource;
        newResource = (CSolroFen_PlanControlRessource)newCell.GridRow.SolroFenWrapperRessource;

        if (oldResource != null && newResource != null)
        {
            oldResource.MoveAppointmentToRessource(newResource, oldCell.Value, oldCell.Cell.Column.Index, newCell.Value, newCell.Cell.Column.Index);

            //update the gridrows
            if (oldResource == newResource)
            {
                UpdateGrid(oldCell.GridRow, oldCell.Cell.Column.Index);
            }
            else
            {
                UpdateGrid(oldCell.GridRow, oldCell.Cell.Column.Index);
                UpdateGrid(newCell.GridRow, newCell.Cell.Column.Index);
            }
        }
    }


        #endregion

        #region Daterange

    /// <summary>
    /// Writes the year, month, day, hour, minute and second of managedDt into the given native
    /// struct and returns the same pointer; milliseconds are not carried over.
    /// </summary>
    private unsafe CSolroFen_DateTime* GetSolroFenDateTime(CSolroFen_DateTime* o, DateTime managedDt)
    {
        o->FromYMD(managedDt.Year, managedDt.Month, managedDt.Day, 
                    managedDt.Hour, managedDt.Minute, managedDt.Second);

        return o;
    }
        #endregion

    /// <summary>
    /// Same rebuild sequence as a successful save, without resetting the modified flag or reloading
    /// the grid.
    /// </summary>
    private void ReloadRessourceList()
    {
        m_pGridHandler.ClearDataList();
        FreeRessources();             //remove cached entries

        LoadRessources(false);        //removedInvalidated entries
    }

    /// <summary>
    /// Null entries are skipped; the list is empty afterwards in every case.
    /// </summary>
    private void FreeRessources()
    {
        for (int i = 0; i < m_RessourceList.Count; i++)
        {
            IDisposable ressource = m_RessourceList[i];

            if (ressource != null)
            {
                ressource.Dispose();
            }
        }

        m_RessourceList.Clear();
    }

}
