/*
 * Holds a client-side copy of an entity: its class name, a cached attribute list, a flag bitmask,
 * a no-privilege marker and, through RefObject, its handle. The session-based GetAttributeValue
 * and SetAttributeValue first talk to the session through GetEntityData or SetAttributeValues.
 * They then mirror the result into the cache with InsertOrUpdateAttributeValue, so the
 * session-less GetAttributeValue can later answer from memory. SelectEntityListHandleFromEntity
 * packs an attribute name, sort order and class restriction into one string argument and returns
 * the handle the session sends back.
 */
namespace SolroFen.Model.Userdata
{
  [System.Runtime.Serialization.DataContractAttribute()]
  public partial class EntityData : RefObject
  {
    /// <summary>
    /// Bit values that may be combined. For example, Dirty | Visible is 0x0A, and GetFlag then
    /// reports true for both.
    /// </summary>
    public enum FLAGVALUE
    {
      Dirty    = 0x00000008,
      Deleted  = 0x00000004,
      Visible  = 0x00000002,
      ReadOnly = 0x00000001
    }

    // internal member data
    [System.Runtime.Serialization.DataMemberAttribute(Name="Classname")]
    internal string m_sClassname;

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="Attributes")]
    internal AttributeList m_arrAttributes;

    [System.Runtime.Serialization.DataMemberAttribute(Name="Flags")]
    internal int m_nFlags;

    [System.Runtime.Serialization.DataMemberAttribute(Name="NoPrivilege")]
    internal bool m_bNoPrivilege;


    /// <summary>
    /// Same request without a class restriction.
    /// </summary>
    public static int SelectEntityListHandleFromEntity(Session TheSession, int EntityHandle, string sEntityListAttributeName, Filter.SortingList arrSortings)
    {
      return SelectEntityListHandleFromEntity(TheSession, EntityHandle, sEntityListAttributeName, arrSortings, null);
    }


    /// <summary>
    /// Traced example: attribute "Items", sortings Name ascending and Date descending, restriction
    /// "Order" build "Items|sort=Name,Date DESC|class=Order". A null or empty sorting list adds no
    /// "|sort=" part, and a null or empty restriction adds no "|class=" part.
    /// </summary>
    public static int SelectEntityListHandleFromEntity(Session TheSession, int EntityHandle, string sEntityListAttributeName, Filter.SortingList arrSortings,
      string sRestrictionClassname)
    {
      /* Build first parameter of function */
      System.Text.StringBuilder functionParam1 = new System.Text.StringBuilder(sEntityListAttributeName);

      if (arrSortings != null)
      {
        bool bFirstParam = true;

        /* Add all sortings */
        foreach (Filter.Sorting sorting in arrSortings)
        {
          // Only the first sorting is preceded by the "|sort=" marker, and each later one by a
          // comma.
          if (bFirstParam)
          {
            functionParam1.Append("|sort=");
            bFirstParam = false;
          }
          else
            functionParam1.Append(",");

          functionParam1.Append(sorting.ComplexAttributeName);
          if (sorting.SortingDirection == Filter.Sorting.SORTINGDIRECTION.eDescending)
            functionParam1.Append(" DESC");
        }
      }

      if (!string.IsNullOrEmpty(sRestrictionClassname))
      {
        functionParam1.Append("|class=");
        functionParam1.Append(sRestrictionClassname);
      }

      /* Prepare argument list */
      StringList theArgs = new StringList();
      // The whole encoded request travels as a single argument string.
      theArgs.Add(functionParam1.ToString());

      /* Pass back handle of the new entity list */
      uint theHandle = System.Convert.ToUInt32(GetEntityData(TheSession, EntityHandle, theArgs).m_arrAttributes[0].m_oValue);
      // The reply's first attribute is converted to uint and then cast to int. In the default
      // unchecked context, values above int.MaxValue become negative.
      return (int)theHandle;
    }


    /// <summary>
    /// Returns null without contacting anything when the session is null or the handle is 0. It
    /// also returns null when the reply or its attribute list is null.
    /// </summary>
    public object GetAttributeValue(Session theSession, string sAttributeName)
    {
      if (theSession == null)
        return null;

      if (m_nHandle == 0)
        return null;

      StringList attrList = new StringList();

      attrList.Add(sAttributeName);

      EntityData theEntityData = GetEntityData(theSession, m_nHandle, attrList);
      if (theEntityData == null)
        return null;

      AttributeList attrValList = theEntityData.m_arrAttributes;
      if (attrValList == null)
        return null;

      if (attrValList[0] == null)
        return null;

      object theReturnObject = theEntityData.m_arrAttributes[0].m_oValue;
      // Caching the fetched value means the session-less overload now returns it too.
      InsertOrUpdateAttributeValue(sAttributeName, theReturnObject);

      /* Pass back object */
      return theReturnObject;
    }


    /// <summary>
    /// Searches only the local cache, case-insensitively, and returns the first match. It returns
    /// null both for a missing name and for a stored null value.
    /// </summary>
    public object GetAttributeValue(string sAttributeName)
    {
      if (m_arrAttributes == null)
        return null;

      foreach (Attribute theAttr in m_arrAttributes)
      {
        if (string.Compare(theAttr.m_sName, sAttributeName, true) == 0)
          return theAttr.m_oValue;
      }

      return null;
    }


    /// <summary>
    /// Returns the live cached list, not a copy, and it may be null.
    /// </summary>
    public AttributeList GetAttributeValueList()
    {
      return m_arrAttributes;
    }


    /// <summary>
    /// Silently does nothing for a null session or a zero handle. Otherwise it sends one name/value
    /// pair to the session and then updates the cache to match.
    /// </summary>
    public void SetAttributeValue(Session theSession, string sAttributeName, object tValue)
    {
      if (theSession == null)
        return;

      if (m_nHandle == 0)
        return;

      NamedValue tNV = new NamedValue();
      tNV.m_sName = sAttributeName;
      tNV.m_tValue = tValue;

      NamedValueList tList = new NamedValueList();
      tList.Add(tNV);

      SetAttributeValues(theSession, tList);
      InsertOrUpdateAttributeValue(sAttributeName, tValue);
    }

    public string Classname
    {
      get
      {
        return m_sClassname;
      }
    }
    public AttributeList Attributes
    {
      get
      {
        return m_arrAttributes;
      }
      set
      {
        m_arrAttributes = value;
      }
    }
    public int Flags
    {
      get
      {
        return m_nFlags;
      }
    }
    public bool NoPrivilege
    {
      get
      {
        return m_bNoPrivilege;
      }
    }

    /// <summary>
    /// True when any bit of flag is set in m_nFlags.
    /// </summary>
    public bool GetFlag(FLAGVALUE flag)
    {
      bool bFlag = ((m_nFlags & (int)flag) != 0) ? true : false;
      return bFlag;
    }

    //internal member functions
    internal void SetFlag(FLAGVALUE flag, bool bSet)
    {
      // OR sets the bits and AND with the complement clears them, leaving other flags untouched.
      if (bSet)
        m_nFlags = m_nFlags | (int)flag;
      else
        m_nFlags = m_nFlags & ~(int)flag;
    }


    /// <summary>
    /// Updates the first entry whose name matches case-insensitively, otherwise appends a new one.
    /// When there is no list yet, it creates one holding just this entry.
    /// </summary>
    protected void InsertOrUpdateAttributeValue(string sAttributeName, object tValue)
    {
      AttributeList theAttributeValues = m_arrAttributes;
      if (theAttributeValues == null)
      {
        m_arrAttributes = new AttributeList();

        Attribute nv = new Attribute();
        nv.m_sName  = sAttributeName;
        nv.m_oValue = tValue;
        m_arrAttributes.Add(nv);
      }
      else
      {
        foreach (Attribute theAttr in theAttributeValues)
        {
          string sName = theAttr.m_sName;
          if (string.Compare(sAttributeName, sName, true) == 0)
          {
            theAttr.m_oValue = tValue;
            // Returning here keeps one entry per name when that name is already present.
            return;
          }
        }

        Attribute nv = new Attribute();
        nv.m_sName  = sAttributeName;
        nv.m_oValue = tValue;
        m_arrAttributes.Add(nv);
      }
    }


    /// <summary>
    /// Resets to handle 0, no flags, no privilege marker and an empty (not null) attribute list.
    /// </summary>
    private void Init() {m_nHandle = 0; m_nFlags = 0; m_arrAttributes = new AttributeList(); m_bNoPrivilege = false; }
  }

  [System.Serializable()]
  [System.Reflection.DefaultMemberAttribute("Item")]
  public class EntityDataList : System.Collections.Generic.List<EntityData>
  {
    /// <summary>
    /// Copies the array elements. A null array throws ArgumentNullException.
    /// </summary>
    public EntityDataList(EntityData[] arr) : base(arr) { }
    public EntityDataList(int nSize) : base(nSize) { }
    public EntityDataList() {}
  }
}
