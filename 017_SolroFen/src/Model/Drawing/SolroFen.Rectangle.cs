/*
 * Holds serializable rectangle types. Rectangle keeps four integer edges, copied either from a
 * native CRect or set through its properties. NamedRectangle pairs a name with such a Rectangle,
 * and its native constructor builds both parts from native pointers. With IsRequired set on every
 * data member, deserialization rejects input that lacks any of them.
 */
namespace SolroFen.Model.Drawing
{
  [System.Runtime.Serialization.DataContractAttribute]
  public class Rectangle
  {
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="Left")]
    internal int m_nLeft;
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="Top")]
    internal int m_nTop;
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="Right")]
    internal int m_nRight;
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="Bottom")]
    internal int m_nBottom;


    /// <summary>
    /// Reads the native struct as four consecutive ints in the order left, top, right, bottom.
    /// rcValue must be non-null and point at at least four readable ints. No other CRect member is
    /// consulted.
    /// </summary>
    public unsafe Rectangle(CRect* rcValue)
    {
      m_nLeft   = ((int*)rcValue)[0];
      m_nTop    = ((int*)rcValue)[1];
      m_nRight  = ((int*)rcValue)[2];
      m_nBottom = ((int*)rcValue)[3];
    }

    /// <summary>
    /// Gives an all-zero rectangle, the same state the field defaults would give.
    /// </summary>
    public Rectangle()
    {
      m_nLeft   = 0;
      m_nTop    = 0;
      m_nRight  = 0;
      m_nBottom = 0;
    }

    public int Left
    {
      get
      {
        return m_nLeft;
      }
      set
      {
        m_nLeft = value;
      }
    }
    public int Top
    {
      get
      {
        return m_nTop;
      }
      set
      {
        m_nTop = value;
      }
    }
    public int Right
    {
      get
      {
        return m_nRight;
      }
      set
      {
        m_nRight = value;
      }
    }
    public int Bottom
    {
      get
      {
        return m_nBottom;
      }
      set
      {
        m_nBottom = value;
      }
    }
  }


  [System.Runtime.Serialization.DataContractAttribute]
  public class NamedRectangle
  {
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="Name")]
    internal string m_sName;

    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true,Name="Rectangle")]
    internal Rectangle m_rcValue;


    /// <summary>
    /// The name is built with new string over what PFM.GetString yields for csName after the
    /// pointer is cast to NativeChar2*. The rectangle is copied at once, so the native CRect need
    /// not outlive this object.
    /// </summary>
    public unsafe NamedRectangle(NativeStrings.NativeChar* csName, CRect* rcValue)
    {
      m_sName = new string(PFM.GetString((NativeStrings.NativeChar2*)csName));
      m_rcValue = new SolroFen.Model.Drawing.Rectangle(rcValue);
    }

    /// <summary>
    /// Leaves both name and rectangle null until they are assigned or deserialized.
    /// </summary>
    public NamedRectangle()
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
    public SolroFen.Model.Drawing.Rectangle Rectangle
    {
      get
      {
        return m_rcValue;
      }
      set
      {
        m_rcValue = value;
      }
    }
  }
}
