/*
 * EntityListRequest describes which slice of an entity list to fetch: start index, limit,
 * attribute names, class restriction and a read-only block size. EntityListData holds one returned
 * slice with its sizes. Its AddEntity and RemoveEntity change the native list reached through PFM
 * and then the local m_arrEntityData. MergeEntityArray appends another result to this one. The
 * Dispose pattern is wired up, but both release steps are empty.
 */
namespace SolroFen.Model.Userdata
{
  [System.Runtime.Serialization.DataContractAttribute]
  public class EntityListRequest
  {
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="StartIndex")]
    internal int m_nStartIndex;

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="LimitSize")]
    internal int m_nLimitSize;

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="ComplexAttributeNames")]
    internal StringList m_arrComplexAttributeNames;

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="RestrictionClassname")]
    internal string m_sRestrictionClassname;

    /// <summary>
    /// Has no public setter, so it is set only by deserialization or internal code.
    /// </summary>
    [System.Runtime.Serialization.DataMemberAttribute(Name="BlockSize")]
    internal int m_nBlockSize;


    /// <summary>
    /// Creates the name list on first use, so it stays null until a name is added.
    /// </summary>
    public void AddAttributeName(string sComplexAttributeName)
    {
      if (m_arrComplexAttributeNames == null)
        m_arrComplexAttributeNames = new StringList();

      m_arrComplexAttributeNames.Add(sComplexAttributeName);
    }
    public int StartIndex
    {
      get
      {
        return m_nStartIndex;
      }
      set
      {
        m_nStartIndex = value;
      }
    }
    public int LimitSize
    {
      get
      {
        return m_nLimitSize;
      }
      set
      {
        m_nLimitSize = value;
      }
    }
    public StringList ComplexAttributeNames
    {
      get
      {
        return m_arrComplexAttributeNames;
      }
      set
      {
        m_arrComplexAttributeNames = value;
      }
    }
    public string RestrictionClassname
    {
      get
      {
        return m_sRestrictionClassname;
      }
      set
      {
        m_sRestrictionClassname = value;
      }
    }
    public int BlockSize
    {
      get
      {
        return m_nBlockSize;
      }
    }
  }


  [System.Runtime.Serialization.DataContractAttribute()]
  public partial class EntityListData : RefObject, System.IDisposable
  {
    [System.Runtime.Serialization.DataMemberAttribute(Name="CurrentSize")]
    internal int m_nCurrentSize;

    /// <summary>
    /// FullSize is kept separately from CurrentSize and from the number of loaded items.
    /// MergeEntityArray changes only FullSize.
    /// </summary>
    [System.Runtime.Serialization.DataMemberAttribute(Name="FullSize")]
    internal int m_nFullSize;

    [System.Runtime.Serialization.DataMemberAttribute(Name="EntityDataArray")]
    internal EntityDataList m_arrEntityData;

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="LimitSize")]
    internal int m_nLimitSize;

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="StartIndex")]
    internal int m_nStartIndex;


    public int CurrentSize
    {
      get
      {
        return m_nCurrentSize;
      }
    }
    public int FullSize
    {
      get
      {
        return m_nFullSize;
      }
    }
    public EntityDataList EntityDataArray
    {
      get
      {
        return m_arrEntityData;
      }
    }
    public int LimitSize
    {
      get
      {
        return m_nLimitSize;
      }
      set
      {
        m_nLimitSize = value;
      }
    }
    public int StartIndex
    {
      get
      {
        return m_nStartIndex;
      }
      set
      {
        m_nStartIndex = value;
      }
    }

    /// <summary>
    /// Checks in order that the handle is non-zero, that the native list exists, that the entity
    /// exists and is not deleted, and that its class IsA the list's entity class. Each failure
    /// throws. The native add is skipped when the list already contains the entity, but the local
    /// copy is appended in every successful case. m_arrEntityData must already be non-null, as Init
    /// or deserialization leaves it.
    /// </summary>
    public unsafe void AddEntity(EntityData item)
    {
      int nEntityListHandle = m_nHandle;
      if (nEntityListHandle == 0)
      {
        throw new System.Exception("Handle must be not 0");
      }

      CSolroFen_EntityList* pList = PFM.GetRefEntityList(PFM.GetSession(), (uint)nEntityListHandle);
      if (pList == null)
      {
        throw new System.Exception("Entitylist not found.");
      }

      int nEntityHandle = item.m_nHandle;
      CSolroFen_Entity* pEntity = PFM.GetEntity(PFM.GetSession(), (uint)nEntityHandle);
      if (pEntity != null && pEntity->IsDeleted() == 0)
      {
        // IsA and Contains return integers, where 0 means false.
        if (pEntity->GetEntityClass()->IsA(pList->GetEntityDirect()) == 0)
        {
          throw new System.Exception("Entity is not kind of entitylist.");
        }

        if (pList->Contains(pEntity) == 0)
        {
          pList->Add(pEntity);
        }

        m_arrEntityData.Add(item);
      }
      else
      {
        throw new System.Exception("Entity not found or deleted.");
      }
    }

    /// <summary>
    /// Unlike AddEntity, there is no class check. A missing or deleted entity throws, while an
    /// entity absent from either list is passed over without error, because List.Remove only
    /// returns false.
    /// </summary>
    public unsafe void RemoveEntity(EntityData item)
    {
      int nEntityListHandle = m_nHandle;
      if (nEntityListHandle == 0)
      {
        throw new System.Exception("Handle must be not 0");
      }

      CSolroFen_EntityList* pList = PFM.GetRefEntityList(PFM.GetSession(), (uint)nEntityListHandle);
      if (pList == null)
      {
        throw new System.Exception("Entitylist not found.");
      }

      int nEntityHandle = item.m_nHandle;
      CSolroFen_Entity* pEntity = PFM.GetEntity(PFM.GetSession(), (uint)nEntityHandle);
      if (pEntity != null && pEntity->IsDeleted() == 0)
      {
        if (pList->Contains(pEntity) != 0)
        {
          pList->Remove(pEntity);
        }

        // List.Remove drops the first element that Equals item.
        m_arrEntityData.Remove(item);
      }
      else
      {
        throw new System.Exception("Entity not found or deleted.");
      }
    }

    // accessible for derived classes
    internal void MergeEntityArray(EntityListData itemArray)
    {
      // Appends the other list's entries after the existing ones. A null itemArray or null inner
      // list throws.
      m_arrEntityData.AddRange(itemArray.m_arrEntityData);
      // Example: 50 existing plus 30 merged gives a FullSize of 80. CurrentSize and StartIndex are
      // left as they were.
      m_nFullSize = itemArray.m_nFullSize + m_nFullSize;
    }

    /// <summary>
    /// Starts with an empty, non-null entity list and all counters at 0.
    /// </summary>
    private void Init()
    {
      m_arrEntityData = new EntityDataList();
      m_nStartIndex   = 0;
      m_nLimitSize    = 0;
      m_nFullSize     = 0;
      m_nCurrentSize  = 0;
    }


    private void Clean()
    {
    }


    private void ReleaseManaged()
    {
      // no managed objects to release
    }


    private void ReleaseUnmanaged()
    {
      // no unmanaged objects to release
    }


    /// <summary>
    /// The finalizer passes false, so only the unmanaged release path runs.
    /// </summary>
    ~EntityListData()
    {
      Dispose(false);
    }


    /// <summary>
    /// disposing true runs only the managed release, and false runs only the unmanaged one.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        ReleaseManaged();
      }
      else
      {
        ReleaseUnmanaged();
      }
    }


    public void Dispose()
    {
      Dispose(true);
      // SuppressFinalize after disposing keeps the finalizer from running this again.
      System.GC.SuppressFinalize(this);
    }
  }
}
