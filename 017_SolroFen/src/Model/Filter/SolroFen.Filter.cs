/*
 * Defines the serializable filter model. BaseFilter is the abstract root, and each concrete filter
 * must implement ConvertTo to write itself into a native Filter structure. ServerFileFilter names
 * a server file and carries parameter values. SimpleClassFilter names a class and carries a list
 * of FilterCondition entries. Each condition is a NamedValueEx (name, Value, Value2) extended with
 * an operator, a join mode and a negation flag. FilterList and FilterConditionList are plain typed
 * lists used to pass these objects around.
 */
namespace SolroFen.Model.Filter
{
  /// <summary>
  /// The KnownType attributes let the data-contract serializer accept ServerFileFilter and
  /// SimpleClassFilter wherever a BaseFilter is declared. A new subclass needs its own attribute
  /// here, or serializing it through a BaseFilter reference fails.
  /// </summary>
  [System.Runtime.Serialization.DataContractAttribute,
  System.Runtime.Serialization.KnownTypeAttribute(typeof(ServerFileFilter)),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(SimpleClassFilter))]
  public abstract class BaseFilter
  {
    /// <summary>
    /// The target pointer is supplied by the caller, and the native memory it points at stays owned
    /// by that caller.
    /// </summary>
    internal abstract unsafe void ConvertTo(SolroFen.Internal.Native.Filter* nativeFilter);

    public BaseFilter()
    {
    }
  }


  [System.Serializable()]
  [System.Reflection.DefaultMemberAttribute("Item")]
  public class FilterList : System.Collections.Generic.List<BaseFilter>
  {
    /// <summary>
    /// Presizes the backing store only and adds no elements. A negative nSize makes the Capacity
    /// setter throw ArgumentOutOfRangeException.
    /// </summary>
    public FilterList(int nSize)
    {
      Capacity = nSize;
    }
    public FilterList()
    {
    }

    /// <summary>
    /// AddRange keeps the array order and throws ArgumentNullException for a null array.
    /// </summary>
    public FilterList(BaseFilter[] arr)
    {
      AddRange(arr);
    }
  }


  [System.Runtime.Serialization.DataContractAttribute()]
  public partial class ServerFileFilter : BaseFilter
  {
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="ServerFile")]
    internal string m_sServerFile;

    /// <summary>
    /// Optional member, so it stays 0 when absent from the serialized data.
    /// </summary>
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="ActualEntityHandle")]
    internal int m_nActualEntityHandle;

    /// <summary>
    /// Optional, so it may be null after deserialization, and readers must check for that.
    /// </summary>
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="FilterParameterValues")]
    internal NamedValueExList m_arrFilterParameterValues;


    public string ServerFile
    {
      get
      {
        return m_sServerFile;
      }
      set
      {
        m_sServerFile = value;
      }
    }
    public int ActualEntityHandle
    {
      get
      {
        return m_nActualEntityHandle;
      }
      set
      {
        m_nActualEntityHandle = value;
      }
    }
    public NamedValueExList FilterParameterValues
    {
      get
      {
        return m_arrFilterParameterValues;
      }
      set
      {
        m_arrFilterParameterValues = value;
      }
    }
  }


  [System.Runtime.Serialization.DataContractAttribute()]
  public partial class SimpleClassFilter : BaseFilter
  {
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="Classname")]
    internal string m_sClassname;

    /// <summary>
    /// Optional, so a deserialized filter may have no condition list at all (null, not empty).
    /// </summary>
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="FilterConditions")]
    internal FilterConditionList m_arrFilterConditions;


    public string Classname
    {
      get
      {
        return m_sClassname;
      }
      set
      {
        m_sClassname = value;
      }
    }
    public FilterConditionList FilterConditions
    {
      get
      {
        return m_arrFilterConditions;
      }
      set
      {
        m_arrFilterConditions = value;
      }
    }
  }


  [System.Runtime.Serialization.DataContractAttribute]
  public class FilterCondition : NamedValueEx
  {
    /// <summary>
    /// The values 0 to 2 are fixed explicitly, so their numeric form stays stable if it is ever
    /// cast to or from int.
    /// </summary>
    public enum FILTERJOIN
    {
      eNewSelection = 0,
      eAnd          = 1,
      eOr           = 2
    }

    /// <summary>
    /// The values are explicit and 17 to 19 are unused, so the reference operators start at 20. New
    /// members must not reuse an existing number.
    /// </summary>
    public enum FILTEROPERATOR
    {
      IsNull                      = 0,
      Equal                       = 1,
      Greater                     = 2,
      GreaterEqual                = 3,
      Less                        = 4,
      LessEqual                   = 5,
      Interval                    = 6,
      Like                        = 7,
      EntityReference             = 8,
      FilterReference             = 9,
      AndGroup                    = 10,
      BeginsWith                  = 11,
      EndsWith                    = 12,
      Contains                    = 13,
      ContainedIn                 = 14,
      OrGroup                     = 15,
      Duplicate                   = 16,
      AllFilterReference          = 20,
      EqualFilterReference        = 21,
      IntervalFilterReference     = 22,
      GreaterFilterReference      = 23,
      GreaterEqualFilterReference = 24,
      LessFilterReference         = 25,
      LessEqualFilterReference    = 26
    }

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="FilterOperator")]
    internal FILTEROPERATOR m_eOperator;

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="FilterJoin")]
    internal FILTERJOIN m_eJoin;

    /// <summary>
    /// Optional member, so it defaults to false when absent.
    /// </summary>
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="IsNot")]
    internal bool m_bIsNot;


    public FILTEROPERATOR FilterOperator
    {
      get
      {
        return m_eOperator;
      }
      set
      {
        m_eOperator = value;
      }
    }
    public FILTERJOIN FilterJoin
    {
      get
      {
        return m_eJoin;
      }
      set
      {
        m_eJoin = value;
      }
    }
    public bool IsNot
    {
      get
      {
        return m_bIsNot;
      }
      set
      {
        m_bIsNot = value;
      }
    }
  }


  /// <summary>
  /// Unlike FilterList, this list offers only the parameterless constructor and is not marked
  /// Serializable.
  /// </summary>
  [System.Reflection.DefaultMemberAttribute("Item")]
  public class FilterConditionList : System.Collections.Generic.List<FilterCondition>
  {
    public FilterConditionList()
    {
    }
  }
}
