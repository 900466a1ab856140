/*
 * Wraps one resource entity together with its appointment list and the one grid row that shows
 * them. AddRessource or NewRessource stores the entity, pulls cached appointments into the list
 * and builds the row through LoadDataRow, which fills each column through AddOrUpdateCell.
 * AddOrUpdateCell sends each column to a helper chosen by the column's attribute type, and its
 * load flag sets the direction: true reads entity data into the cell, false writes the cell back.
 * Write paths mark the grid modified when the entity cache reports changes. AddReference and
 * FreeRessource pair AdviseObject and UnadviseObject on the appointment list.
 */
using System;
using System.Windows.Forms;

partial class CSolroFen_PlanControlRessource : IDisposable
{
    //
    // TAG: (RessourcePlanungScontrol) Verkapselung der Struktur die für die Ressourcen angelegt wird
    //

    private CSolroFen_PlanControlLoaderBase m_PlancontrolLoader;

    /// <summary>
    /// Null until AddRessource or NewRessource runs; UpdateRessource, ReloadRessource, StoreCheck
    /// and LoadDataRow dereference it without a null check, so one of those two must be called
    /// first.
    /// </summary>
    private unsafe CSolroFen_Entity* m_pRessourceEntity;

    /// <summary>
    /// Created in the constructor, so it exists before any entity is attached; time-scale cells
    /// look up appointments here.
    /// </summary>
    private unsafe CSolroFen_AppointEntityList* m_pAppointmentList;

    /// <summary>
    /// Set by AddRessource or NewRessource from LoadDataRow; while it is null, ReloadRessource does
    /// nothing.
    /// </summary>
    private SelleNo.solroFen_GridRow m_DataGridRow;
    private SelleNo.solroFen_GridDescription m_description;
    private SelleNo.solroFen_GridHandler m_pGridHandler;

    private string m_csAppointmentFilterFile;

    /// <summary>
    /// Set to true by the time-scale write path and through SetModified; read through IsModified.
    /// </summary>
    private bool m_IsModified;

    /// <summary>
    /// True only while AddRessource builds its row; NewRessource never sets it.
    /// </summary>
    private bool m_IsFirstLoad; //Checks if the ressource is beeing loaded for the first time
    




    /// <summary>
    /// Only the appointment list is created here, and the entity stays null until a resource is
    /// attached.
    /// </summary>
    public unsafe CSolroFen_PlanControlRessource(CSolroFen_PlanControlLoaderBase planControlLoader, SelleNo.solroFen_GridDescription controlDescription, SelleNo.solroFen_GridHandler pGridHandler)
    {
        m_PlancontrolLoader = planControlLoader;        
        m_pAppointmentList = (CSolroFen_AppointEntityList*)CSolroFen_AppointEntityList.Create(CSolroFen_Application.GetInstance()->GetEntityCache(), planControlLoader.GetAppointmentEntityyDescriptor());
        m_description = controlDescription;
        m_pGridHandler = pGridHandler;
        m_pRessourceEntity = null;  
    }

    #region Public Methods

    /// <summary>
    /// Registers the entity through AdviseObject, then builds and adds the grid row only when a
    /// grid description exists; without one, no row is made and m_IsFirstLoad stays true.
    /// </summary>
    public unsafe void AddRessource(CSolroFen_Entity* pRessourceEntity, string csAppointmentFilterFile, bool bDrawLine)
    {
        m_IsFirstLoad = true;

        m_csAppointmentFilterFile = csAppointmentFilterFile;

        m_pRessourceEntity = pRessourceEntity;
        m_pRessourceEntity->AdviseObject((CSolroFen_Referenced*)pRessourceEntity);

        if (m_description != null)
        {            
            //Lade alle Appointments für diese Ressource aus dem Cache
            AddCachedAppointmentsToList();


            // LoadDataRow returns null when the entity is invalidated, and that value is stored
            // and passed to the grid as is.
            SelleNo.solroFen_GridRow gridRow = LoadDataRow();
            m_DataGridRow = gridRow;

            m_pGridHandler.AddRow(gridRow);

            m_IsFirstLoad = false;
        }

    }

    /// <summary>
    /// Same steps as AddRessource, except the entity is not registered through AdviseObject and
    /// m_IsFirstLoad is left unchanged.
    /// </summary>
    public unsafe void NewRessource(CSolroFen_Entity* pRessourceEntity, string csAppointmentFilterFile, bool bDrawLine)
    {
        m_csAppointmentFilterFile = csAppointmentFilterFile;

        m_pRessourceEntity = pRessourceEntity;
        

        if (m_description != null)
        {
            //Lade alle Appointments für diese Ressource aus dem Cache
            AddCachedAppointmentsToList();


            SelleNo.solroFen_GridRow gridRow = LoadDataRow();
            m_DataGridRow = gridRow;

            m_pGridHandler.AddRow(gridRow);
        
        }
    }

    /// <summary>
    /// The grid is flagged modified only if the global entity cache reports changes after the
    /// write.
    /// </summary>
    public unsafe void UpdateRessource(CSolroFen_Entity* pRefEntity, int col, SelleNo.solroFen_AttributeValue gridValue)
    {
        LoadOrWriteReferenceCell(col, pRefEntity, gridValue, false);

        if (CSolroFen_Application.GetInstance()->GetEntityCache()->HasChanges() != 0)
        {
            m_pGridHandler.DataModified(true);
        }
    }

    /// <summary>
    /// Writes through AddOrUpdateCell with load set to false; an invalidated entity is left
    /// untouched.
    /// </summary>
    public unsafe void UpdateRessource(SelleNo.solroFen_AttributeValue updateValue, int col)
    {
        if (m_pRessourceEntity->IsInvalidated() == 0)
        {
            AddOrUpdateCell(m_pRessourceEntity, col, updateValue, false);

            if (CSolroFen_Application.GetInstance()->GetEntityCache()->HasChanges() != 0)
            {
                m_pGridHandler.DataModified(true);
            }

        }
    }

    /// <summary>
    /// Recomputes every cell in place with load set to true, passing each cell's current value in
    /// as its starting value; the column count is the data columns plus the object columns.
    /// </summary>
    public unsafe void ReloadRessource()
    {
        if (m_DataGridRow != null)
        {
            ///Lade alle Appointments für diese Ressource aus dem Cache
            AddCachedAppointmentsToList();

            if (m_pRessourceEntity->IsInvalidated() == 0)
            {
                for (int col = 0; col < m_description.DataColumnDescriptionList.Count + m_description.ObjectColumnDescriptionList.Count; col++)
                {
                    m_DataGridRow.CellList[col].Value =
                        AddOrUpdateCell(m_pRessourceEntity, col, m_DataGridRow.CellList[col].Value, true);
                }
            }
        }
    }

    /// <summary>
    /// Runs only for an entity that is neither invalidated nor changed locally, so no local edits
    /// are discarded by the purge.
    /// </summary>
    public unsafe void StoreCheck()
    {
        if (m_pRessourceEntity->IsInvalidated() == 0 && m_pRessourceEntity->IsChanged() == 0) // somebody else saved it while we reached the guiunlock
        {
            m_pRessourceEntity->SetReloadContextFlags(SolroFen_MetadataId.SOLROFEN_META_PURGE_EXTERNAL_CHANGES, 1);

            m_pRessourceEntity->PurgeExternalChanges();
        }
    }

    /// <summary>
    /// Unadvises only while the reference count is positive, so a call without an earlier
    /// AddReference releases nothing.
    /// </summary>
    public unsafe void FreeRessource()
    {
        if (m_pAppointmentList != null)
        {
            if (m_pAppointmentList->GetReferenceCount() > 0)
            { //Damit die Appointments nicht im Gedächtnis gehalten werden
                m_pAppointmentList->UnadviseObject((CSolroFen_Referenced*)m_pAppointmentList);
            }
        }
    }

    public unsafe CSolroFen_Entity* GetEntity()
    {
        return m_pRessourceEntity;
    }

    /// <summary>
    /// The appointment list is reached through its base entity-list type to append the entity.
    /// </summary>
    public unsafe void AddAppointmentEntity(CSolroFen_Entity* pEntity)
    {
        ((CSolroFen_EntityList*)m_pAppointmentList)->AddEntity(pEntity);


    }

    public void SetModified(bool modified)
    {
        m_IsModified = modified;
    }

    public bool IsModified()
    {
        return m_IsModified;
    }

    /// <summary>
    /// Counterpart of FreeRessource: takes the reference that FreeRessource later releases.
    /// </summary>
    public unsafe void AddReference()
    {
        m_pAppointmentList->AdviseObject((CSolroFen_Referenced*)m_pAppointmentList);
    }

    #endregion

    #region Publicmethods end

        #region Loading and writing cells

    /// <summary>
    /// The new cell points back to the given row and is appended as that row's next cell, so calls
    /// must follow column order.
    /// </summary>
    private unsafe void AddOrUpdateDataCellObject(CSolroFen_Entity* pRessourceEntity, SelleNo.solroFen_GridRow pitDataRow, int col, SelleNo.solroFen_AttributeValue updateValue)
    {
        SelleNo.solroFen_GridCell newCell = new SelleNo.solroFen_GridCell(); //die Zelle für dieses Appointment
        
        newCell.GridRow = pitDataRow;

        newCell.Value = AddOrUpdateCell(pRessourceEntity, col, updateValue, true);
        
        pitDataRow.CellList.Add(newCell);

   }

    /// <summary>
    /// Column 0 is the hidden marker column and gets "*" with an empty display name in both
    /// directions. Every other column goes to the helper for its attribute type, and an unknown
    /// type yields an empty value.
    /// </summary>
    private unsafe SelleNo.solroFen_AttributeValue AddOrUpdateCell(CSolroFen_Entity* pRessourceEntity, int col, SelleNo.solroFen_AttributeValue updateValue, bool load)
    {
        SelleNo.solroFen_AttributeValue retVal =  new SelleNo.solroFen_AttributeValue();
        if (col == 0) //first (hidden) Column
        {
            retVal.Value = "*";
            retVal.DisplayName = "";

            return retVal;
        }


        SelleNo.solroFen_ColumnDescription colDescr = m_description.GetColumnDescription(col);

        switch (colDescr.PitAttributeType)
        {
            case SelleNo.solroFen_eAttributeType.PITFMPLAN_INT_ATTRIV:
                return LoadOrWriteCheckboxCell(col, updateValue, load);
            case SelleNo.solroFen_eAttributeType.PITFMPLAN_FLOAT_ATTRIV:
                return LoadOrWriteIntCell(col, updateValue, load);
            case SelleNo.solroFen_eAttributeType.PITFMPLAN_XR_FLOAT_ATTRIV:
                return LoadOrWriteDoubleCell(col, updateValue, load);
            case SelleNo.solroFen_eAttributeType.PITFMPLAN_STRING8_ATTRIV:
            case SelleNo.solroFen_eAttributeType.PITFMPLAN_STRING16_ATTRIV:                
                return LoadOrWriteTextCell(col, updateValue, load);
            case SelleNo.solroFen_eAttributeType.PITFMPLAN_REFERENCE_ATTRIV:
                // Reference cells reached this way get no referenced entity; UpdateRessource with
                // an entity pointer passes one.
                return LoadOrWriteReferenceCell(col, null, updateValue, load);                
            case SelleNo.solroFen_eAttributeType.PITFMPLAN_COMBOBOX:
                return LoadOrWriteComboboxCell(col, updateValue, load);
            case SelleNo.solroFen_eAttributeType.PITFMPLAN_TIMESCALE_ATTRIV:
                return LoadOrWriteTimeScaleCell(col, updateValue, load);
           
            default:
                break;
        }

        return retVal;
    }

    /// <summary>
    /// When loading, the date for the cell is taken from the time scale at col minus the object
    /// column count. With 3 object columns, col 5 reads DateTimeList[2]. The cell stays empty when
    /// no appointment matches that date, and IsInDB is set only for a found appointment with a
    /// display name. When writing, the method always returns null.
    /// </summary>
    private unsafe SelleNo.solroFen_AttributeValue LoadOrWriteTimeScaleCell(int col, SelleNo.solroFen_AttributeValue gridValue, bool load)
    {
        // Lets the load path fill in fields even when the caller passed no value, as LoadDataRow
        // does.
        if (gridValue == null)
        {   //if there is no data, create an empty one
            gridValue = new SelleNo.solroFen_AttributeValue();            
        }

        if (load) //Is this task loaded (or written back on save?)
        {
            if (m_pAppointmentList != null)
            {
                int relativeCol = col - m_description.ObjectColumnDescriptionList.Count;

                DateTime managedDt = m_description.TimeScale.DateTimeList[relativeCol];

                //Als ersten Check, muss ich prüfen ob die Ressource einen gültigen Appointment hat
                CSolroFen_Entity* pApp = FindAppointmentInList(new SelleNo.solroFen_AttributeValue(managedDt.ToString(), "", "", managedDt), col);

                gridValue.Value = "";
                gridValue.DisplayName = "";

                if (pApp != null)
                {
                    gridValue = AddAppointment(pApp, col);

                    if (gridValue.DisplayName == "")
                    {
                        return gridValue;
                    }

                    if (pApp->IsInDatabase() != 0)
                    {
                        gridValue.IsInDB = true;
                    }
                    else
                    {
                        gridValue.IsInDB = false;
                    }
                }
            }

            return gridValue;
        }
        else
        {
            //Determine what is to be done
            CSolroFen_Entity* entity = FindAppointmentInList(gridValue, col);

            if (entity == null)			//	no enity
            {
                if (gridValue.DisplayName.Trim() == "")
                    return null;	//	don't create appointment, no entity anyway

                CreateAppointment(gridValue, col);
            }
            else if (String.IsNullOrEmpty(gridValue.DisplayName) || gridValue.DisplayName.Trim() == "")
            {
                DeleteAppointment(entity);
                gridValue.Value = "";
            }
            else
            {
                //entity is here but to be update with new values
                UpdateAppointment(entity, gridValue, col);
            }            

            // Reached after create, delete or update, but not after the early return for a blank
            // cell without an appointment.
            m_IsModified = true;
        }

        return null;
    }

    /// <summary>
    /// Only a valid entity with write access is invalidated and the grid flagged modified; anything
    /// else is silently ignored.
    /// </summary>
    private unsafe void DeleteAppointment(CSolroFen_Entity* pAppEntity)
    {
        if (pAppEntity != null && pAppEntity->IsValid() != 0 && ((CSolroFen_PrivilegeBase*)pAppEntity->GetPrivilege())->HasWriteAccess(1) != 0)
        {
            pAppEntity->InvalidateObject();
            m_pGridHandler.DataModified(true);
        }
    }

        #endregion

    /// <summary>
    /// Builds one cell per column, each starting from a null value and loaded from the entity, and
    /// returns null when the entity is invalidated.
    /// </summary>
    private unsafe SelleNo.solroFen_GridRow LoadDataRow()
    {
        if (m_pRessourceEntity->IsInvalidated() == 0)
        {            
            SelleNo.solroFen_GridRow retVal = new SelleNo.solroFen_GridRow();

            for (int col = 0; col < m_description.DataColumnDescriptionList.Count + m_description.ObjectColumnDescriptionList.Count; col++)
            {
                SelleNo.solroFen_GridCell newCell = new SelleNo.solroFen_GridCell(); //die Zelle für dieses Appointment
                newCell.GridRow = retVal;
                newCell.Value = AddOrUpdateCell(m_pRessourceEntity, col, null, true);
                retVal.CellList.Add(newCell);
            }

            // The loader's event handlers cast this back-reference to find the wrapper for a grid
            // row.
            retVal.SolroFenWrapperRessource = this;

            return retVal;
        }        

        return null;
    }

    #region Standardimplementierung Dispose-Pattern 

    // Benutzerdefinierter Bereinigungscode
    protected virtual void Dispose(bool o)
    {
    }

    // Standardimplementierung der interfacebasierten 
    // Destruktor. Diese Implementierung ist als Template 
    // unveränderlich in allen eingebundenen Klassen, die das 
    // interface IDisposable implementieren: 
    public void Dispose()
    {
        // Dispose(bool) in this class is empty, so disposing does not release the appointment list
        // reference; that happens only in FreeRessource.
        Dispose(true); // Aufruf der benutzerdefinierten Bereinigung
        GC.SuppressFinalize(this); // Finalizer wird nicht aufgerufen
    }

    #endregion Ende Standardimplementierung Dispose-Pattern
    #endregion ende Konstruktoren

}
