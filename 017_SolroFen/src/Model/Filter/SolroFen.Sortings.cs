/*
 * Sorting pairs an attribute path with a direction, and SortingList holds them in order.
 * EntityData.SelectEntityListHandleFromEntity turns each entry into "name" or "name DESC" inside a
 * comma-separated sort clause.
 */
namespace SolroFen.Model.Filter
{
  [System.Runtime.Serialization.DataContractAttribute]
  public class Sorting
  {
    /// <summary>
    /// The values are implicit, so eAscending is 0, which is also what an unset field holds.
    /// </summary>
    public enum SORTINGDIRECTION
    {
      eAscending,
      eDescending
    }

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="ComplexAttributeName")]
    internal string m_sComplexAttributeName;

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="SortingDirection")]
    internal SORTINGDIRECTION m_eSortingDirection;

    public string ComplexAttributeName
    {
      get
      {
        return m_sComplexAttributeName;
      }
      set
      {
        m_sComplexAttributeName = value;
      }
    }
    public SORTINGDIRECTION SortingDirection
    {
      get
      {
        return m_eSortingDirection;
      }
      set
      {
        m_eSortingDirection = value;
      }
    }
  }


  [System.Serializable()]
  [System.Reflection.DefaultMemberAttribute("Item")]
  public class SortingList : System.Collections.Generic.List<Sorting>
  {
    /// <summary>
    /// Sets capacity only and leaves the list empty.
    /// </summary>
    public SortingList(int nSize)
    {
      Capacity = nSize;
    }

    public SortingList()
    {
    }

    /// <summary>
    /// Copies the array elements in order. A null array throws ArgumentNullException.
    /// </summary>
    public SortingList(Sorting[] arr)
    {
      AddRange(arr);
    }
  }
}
