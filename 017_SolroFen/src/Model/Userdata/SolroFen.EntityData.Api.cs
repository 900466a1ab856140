namespace SolroFen.Model.Userdata
{
  public partial class RefObject
  {
    /// <summary>
    /// The handles of all entities (T = EntityData) or entity lists (T = EntityListData) the session holds.
    /// </summary>
    public static unsafe IntList GetHandles<T>(Session TheSession) where T : RefObject, new()
    {
      IntList list = new IntList();
      list.AddRange(PFM.ReadRecords(CSolroFen_Session.GetHandles(TheSession.NativeSession, PFM.GetRefType(new T())), r => *(int*)(void*)r));
      return list;
    }
  }


  public partial class EntityData
  {
    public EntityData()
    {
      Init();
    }

    public EntityData(int nHandle)
    {
      Init();
      m_nHandle = nHandle;
    }

    internal unsafe EntityData(SolroFen.Internal.Native.Entity* nativeEntity)
    {
      Init();
      m_nHandle = nativeEntity->nHandle;
      m_sClassname = PFM.ToString(&nativeEntity->csClassname);
      m_nFlags = nativeEntity->nFlags;
      m_bNoPrivilege = nativeEntity->bNoPrivilege != 0;
      for (int i = 0; i < nativeEntity->nAttributes; i++)
        m_arrAttributes.Add(new Attribute(nativeEntity->pAttributes + i));
    }

    /// <summary>
    /// Handle of the entity of a class with the given id, 0 when there is none.
    /// </summary>
    public static unsafe int SelectEntityHandle(Session TheSession, string sClassname, string sEntityId)
    {
      return CSolroFen_Session.SelectEntity(TheSession.NativeSession, sClassname, sEntityId);
    }

    /// <summary>
    /// The entity with the values of the named (complex) attributes; all simple attributes when none are named.
    /// </summary>
    public static unsafe EntityData GetEntityData(Session TheSession, int nEntityHandle, StringList arrAttributeNames)
    {
      string[] names = arrAttributeNames == null || arrAttributeNames.Count == 0 ? null : arrAttributeNames.ToArray();
      System.Collections.Generic.List<EntityData> list = PFM.ReadRecords(CSolroFen_Session.GetEntityData(TheSession.NativeSession, nEntityHandle, names),
        r => new EntityData((SolroFen.Internal.Native.Entity*)(void*)r));
      return list.Count == 0 ? null : list[0];
    }

    /// <summary>
    /// Creates a new entity of a class with the given values; it is stored with the next commit.
    /// </summary>
    public static unsafe int CreateEntity(Session TheSession, string sClassname, NamedValueList arrNamedValues)
    {
      int nHandle = CSolroFen_Session.CreateEntity(TheSession.NativeSession, sClassname);
      if (arrNamedValues != null && arrNamedValues.Count > 0)
        new EntityData(nHandle).SetAttributeValues(TheSession, arrNamedValues);
      return nHandle;
    }

    /// <summary>
    /// Creates a new entity with the values of an existing one (its id and entity lists excepted).
    /// </summary>
    public static unsafe int CloneEntity(Session TheSession, int nEntityHandle)
    {
      return CSolroFen_Session.CloneEntity(TheSession.NativeSession, nEntityHandle);
    }

    public unsafe void SetAttributeValues(Session TheSession, NamedValueList arrNamedValues)
    {
      foreach (NamedValue val in arrNamedValues)
      {
        using (SolroFen.Internal.Model.Variant value = new SolroFen.Internal.Model.Variant(val.m_tValue))
          CSolroFen_Session.SetAttribute(TheSession.NativeSession, m_nHandle, val.m_sName, value.NativePtr);
      }
    }

    /// <summary>
    /// Deletes the entity with the next commit. When other entities refer to it, the kernel asks the
    /// client first (CallbackQueryPendingException).
    /// </summary>
    public unsafe void Delete(Session TheSession)
    {
      CSolroFen_Session.DeleteEntity(TheSession.NativeSession, m_nHandle);
    }

    public unsafe void BeginEdit(Session TheSession)
    {
      CSolroFen_Session.BeginEdit(TheSession.NativeSession, m_nHandle);
    }

    /// <summary>
    /// Rereads the entity from the store, dropping its changes; false when it is no longer stored.
    /// </summary>
    public unsafe bool SynchronizeWithDb(Session TheSession)
    {
      return CSolroFen_Session.SynchronizeEntity(TheSession.NativeSession, m_nHandle) != 0;
    }

    /// <summary>
    /// Whether the entity may be stored; otherwise the message and the attribute that prevents it.
    /// </summary>
    public unsafe bool CanStore(Session TheSession, ref string sPreventionMessage, ref string sPreventionAttributeName)
    {
      char* pMessage;
      char* pAttribute;
      bool bCanStore = CSolroFen_Session.CanStore(TheSession.NativeSession, m_nHandle, &pMessage, &pAttribute) != 0;
      sPreventionMessage = new string(pMessage);
      sPreventionAttributeName = new string(pAttribute);
      return bCanStore;
    }
  }


  public partial class EntityListData
  {
    public EntityListData()
    {
      Init();
    }

    public EntityListData(int nHandle)
    {
      Init();
      m_nHandle = nHandle;
    }

    /// <summary>
    /// Selects a new entity list with the filters (their union) in the order of the sortings; returns its handle.
    /// </summary>
    public static unsafe int SelectEntityListHandle(Session TheSession, Filter.FilterList arrFilters, Filter.SortingList arrSortings)
    {
      System.Text.StringBuilder sort = new System.Text.StringBuilder();
      if (arrSortings != null)
      {
        foreach (Filter.Sorting sorting in arrSortings)
        {
          if (sort.Length > 0)
            sort.Append(",");
          sort.Append(sorting.ComplexAttributeName);
          if (sorting.SortingDirection == Filter.Sorting.SORTINGDIRECTION.eDescending)
            sort.Append(" DESC");
        }
      }

      int nFilters = arrFilters == null ? 0 : arrFilters.Count;
      SolroFen.Internal.Native.Filter* pFilters = stackalloc SolroFen.Internal.Native.Filter[nFilters];
      for (int i = 0; i < nFilters; i++)
        arrFilters[i].ConvertTo(pFilters + i);
      return CSolroFen_Session.SelectEntityList(TheSession.NativeSession, pFilters, nFilters, sort.ToString());
    }

    /// <summary>
    /// A part of the list (StartIndex, LimitSize) with the requested attributes of its entities.
    /// </summary>
    public static unsafe EntityListData GetEntityListData(Session TheSession, int nEntityListHandle, EntityListRequest Request)
    {
      EntityListData result = new EntityListData(nEntityListHandle);
      int nFullSize;
      string[] names = Request == null || Request.m_arrComplexAttributeNames == null || Request.m_arrComplexAttributeNames.Count == 0
        ? null : Request.m_arrComplexAttributeNames.ToArray();
      if (Request != null)
      {
        result.m_nStartIndex = Request.m_nStartIndex;
        result.m_nLimitSize = Request.m_nLimitSize;
      }
      result.m_arrEntityData.AddRange(PFM.ReadRecords(CSolroFen_Session.GetEntityListData(TheSession.NativeSession, nEntityListHandle,
        result.m_nStartIndex, result.m_nLimitSize, names, Request == null ? null : Request.m_sRestrictionClassname, &nFullSize),
        r => new EntityData((SolroFen.Internal.Native.Entity*)(void*)r)));
      result.m_nFullSize = nFullSize;
      result.m_nCurrentSize = result.m_arrEntityData.Count;
      return result;
    }

    /// <summary>
    /// Position of an entity in a list, -1 when it is not in it.
    /// </summary>
    public static unsafe int FindEntityIndex(Session TheSession, int nEntityHandle, int nEntityListHandle)
    {
      return CSolroFen_Session.FindEntityIndex(TheSession.NativeSession, nEntityHandle, nEntityListHandle);
    }

    /// <summary>
    /// Rereads the entities of the list from the store and selects the list anew.
    /// </summary>
    public unsafe bool SynchronizeEntitiesInListWithDb(Session TheSession)
    {
      CSolroFen_Session.SynchronizeList(TheSession.NativeSession, m_nHandle);
      return true;
    }
  }
}
