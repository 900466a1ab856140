/*
 * Defines name/value pairs whose value is an untyped object, plus list types for them.
 * NamedValueEx adds a second value. The KnownType attributes let the serializer carry arrays of
 * bool, string, int, DateTime and double inside the object-typed members. NamedValueList adds a
 * name extractor and a convenience Add.
 */
namespace SolroFen.Model
{
  /// <summary>
  /// Because Value is declared as object, any runtime type other than a primitive or one of these
  /// arrays needs its own known-type entry to serialize.
  /// </summary>
  [System.Runtime.Serialization.DataContractAttribute,
  System.Runtime.Serialization.KnownTypeAttribute(typeof(bool[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(string[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(int[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(System.DateTime[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(double[]))]
  public class NamedValue
  {
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="Name")]
    internal string m_sName;

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="Value")]
    internal object m_tValue;

    /// <summary>
    /// Optional member, defaulting to false. Neither convenience constructor sets it.
    /// </summary>
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="IgnoreMissingLink")]
    internal bool m_bIgnoreMissingLink;


    public NamedValue(string sName, object tValue)
    {
      m_sName  = sName;
      m_tValue = tValue;
    }

    public NamedValue()
    {
    }

    public string Name
    {
      get
      {
        return m_sName;
      }
      set
      {
        m_sName = value;
      }
    }
    public object Value
    {
      get
      {
        return m_tValue;
      }
      set
      {
        m_tValue = value;
      }
    }
    public bool IgnoreMissingLink
    {
      get
      {
        return m_bIgnoreMissingLink;
      }
      set
      {
        m_bIgnoreMissingLink = value;
      }
    }
  }


  [System.Reflection.DefaultMemberAttribute("Item")]
  public class NamedValueList : System.Collections.Generic.List<NamedValue>
  {
    /// <summary>
    /// Returns a new list on each call, in list order, keeping duplicate and null names. An empty
    /// list yields an empty result.
    /// </summary>
    public StringList GetNames()
    {
      StringList storedList = new StringList();

      foreach (NamedValue val in this)
        storedList.Add(val.m_sName);

      return storedList;
    }

    /// <summary>
    /// Wraps the pair in a new NamedValue with IgnoreMissingLink left false, then adds it through
    /// the base List.Add.
    /// </summary>
    public void Add(string sName, object tValue)
    {
      Add( new NamedValue(sName, tValue) );
    }
  }


  [System.Runtime.Serialization.DataContractAttribute,
  System.Runtime.Serialization.KnownTypeAttribute(typeof(bool[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(string[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(int[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(System.DateTime[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(double[]))]
  public class NamedValueEx : NamedValue
  {
    /// <summary>
    /// Optional, so it stays null when absent or never assigned.
    /// </summary>
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false,Name="Value2")]
    internal object m_tValue2;


    public object Value2
    {
      get
      {
        return m_tValue2;
      }
      set
      {
        m_tValue2 = value;
      }
    }
  }


  [System.Serializable()]
  [System.Reflection.DefaultMemberAttribute("Item")]
  public class NamedValueExList : System.Collections.Generic.List<NamedValueEx>
  {
    /// <summary>
    /// Sets capacity only. A negative nSize throws ArgumentOutOfRangeException.
    /// </summary>
    public NamedValueExList(int nSize)
    {
      Capacity = nSize;
    }

    public NamedValueExList()
    {
    }

    public NamedValueExList(NamedValueEx[] arr)
    {
      AddRange(arr);
    }
  }
}
