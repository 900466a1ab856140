/*
 * Turns native colour records into managed, serialisable colour objects for display: a single RGB
 * colour with an active flag, a per-attribute pair of text and back colours, and a per-entity set
 * holding its own pair plus the colours of its attributes. Native constructors read fields at
 * fixed byte offsets. AttributeDisplayColor builds its two DisplayColor members by pointing the
 * DisplayColor constructor at offsets inside its own record. The parameterless internal
 * constructors leave every field at its default value. The list classes are plain generic lists
 * with array, capacity and empty constructors.
 */
namespace SolroFen.Model.Color
{
  using Internal.Native;
  using System;
  using System.CodeDom.Compiler;
  using System.Runtime.InteropServices;
  using System.Runtime.Serialization;

  /// <summary>
  /// <para>Berechnete Farbe zur Anzeige</para>
  /// </summary>
  [DataContract]
  public class DisplayColor
  {
    /// <summary>
    /// <para>Roter Farbanteil</para>
    /// </summary>
    [DataMember(Name="RValue", IsRequired=true)]
    internal int m_nRValue;

    /// <summary>
    /// <para>Grüner Farbanteil</para>
    /// </summary>
    [DataMember(Name="GValue", IsRequired=true)]
    internal int m_nGValue;

    /// <summary>
    /// <para>Blauer Farbanteil</para>
    /// </summary>
    [DataMember(Name="BValue", IsRequired=true)]
    internal int m_nBValue;

    /// <summary>
    /// <para>Regelkreis aktiviert</para>
    /// </summary>
    [DataMember(Name="Active", IsRequired=false)]
    internal bool m_bActive;

    /// <summary>
    /// <para>Roter Farbanteil</para>
    /// </summary>
    public int RValue
    {
      get
      {
        return m_nRValue;
      }
      set
      {
        m_nRValue = value;
      }
    }


    /// <summary>
    /// <para>Grüner Farbanteil</para>
    /// </summary>
    public int GValue
    {
      get
      {
        return m_nGValue;
      }
      set
      {
        m_nGValue = value;
      }
    }


    /// <summary>
    /// <para>Blauer Farbanteil</para>
    /// </summary>
    public int BValue
    {
      get
      {
        return m_nBValue;
      }
      set
      {
        m_nBValue = value;
      }
    }


    /// <summary>
    /// <para>Regelkreis aktiviert</para>
    /// </summary>
    public bool Active
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return m_bActive;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        m_bActive = value;
      }
    }

    /// <summary>
    /// Reads a 16-byte native record as four consecutive 32-bit ints: red at offset 0, green at 4,
    /// blue at 8 and the active flag at 12. No range check is made, so channel values pass through
    /// as stored, and the pointer must be valid for all 16 bytes.
    /// </summary>
    internal unsafe DisplayColor(SolroFen.Internal.Native.DisplayColor* nativeColor)
    {
      m_nRValue = *(int*)nativeColor;
      m_nGValue = *(int*)((byte*)nativeColor + 4);
      m_nBValue = *(int*)((byte*)nativeColor + 8);
      byte p;
      // Any nonzero int counts as active: 0 gives false, while 1, -1 or 255 all give true; the
      // byte step only carries that result into the bool.
      if ((*(int*)((byte*)nativeColor + 12) != 0))
      {
        p = 1;
      }
      else
      {
        p = 0;
      }
      byte o = p;
      m_bActive = (o != 0);
    }

    internal DisplayColor()
    {
    }

    /// <summary>
    /// Fills an existing instance from the same 16-byte layout, with the same offsets and the same
    /// nonzero-means-active rule as the pointer constructor, so a change to the native layout has
    /// to be made in both places.
    /// </summary>
    unsafe private void Init(SolroFen.Internal.Native.DisplayColor* nativeColor)
    {
      m_nRValue = *(int*)nativeColor;
      m_nGValue = *(int*)((byte*)nativeColor + 4);
      m_nBValue = *(int*)((byte*)nativeColor + 8);
      byte p;
      if ((*(int*)((byte*)nativeColor + 12) != 0))
      {
        p = 1;
      }
      else
      {
        p = 0;
      }
      byte o = p;
      m_bActive = (o != 0);
    }
  }


  /// <summary>
  /// Pairs an attribute name with a text colour and a back colour; the values come from a native
  /// record or from deserialisation and are read-only through the properties.
  /// </summary>
  [DataContract]
  public class AttributeDisplayColor
  {
    /// <summary>
    /// <para>Attributname</para>
    /// </summary>
    [DataMember(Name="AttributeName")]
    internal string m_sAttributeName;

    /// <summary>
    /// <para>Textfarbe</para>
    /// </summary>
    [DataMember(Name="TextColor")]
    internal DisplayColor m_clrTextColor;

    /// <summary>
    /// <para>Hintergrundfarbe</para>
    /// </summary>
    [DataMember(Name="BackColor")]
    internal DisplayColor m_clrBackColor;

    /// <summary>
    /// <para>Attributname</para>
    /// </summary>
    public string AttributeName
    {
      get
      {
        return m_sAttributeName;
      }
    }


    /// <summary>
    /// <para>Textfarbe</para>
    /// </summary>
    public DisplayColor TextColor
    {
      get
      {
        return m_clrTextColor;
      }
    }


    /// <summary>
    /// <para>Hintergrundfarbe</para>
    /// </summary>
    public DisplayColor BackColor
    {
      get
      {
        return m_clrBackColor;
      }
    }

    /// <summary>
    /// The native record starts with a 4-byte string slot for the attribute name, followed by two
    /// 16-byte DisplayColor records: the text colour at 4 and the back colour at 4 + 16 = 20. Each
    /// colour is built as a new DisplayColor that copies the ints, so the managed object keeps no
    /// pointer into native memory.
    /// </summary>
    internal unsafe AttributeDisplayColor(SolroFen.Internal.Native.AttributeDisplayColor* nativAttributeDisplayColor)
    {
      m_sAttributeName = new string(NativeModule.GetString((NativeStrings.NativeChar2*)nativAttributeDisplayColor));
      m_clrTextColor = new DisplayColor((SolroFen.Internal.Native.DisplayColor*)((byte*)nativAttributeDisplayColor + 4));
      m_clrBackColor = new DisplayColor((SolroFen.Internal.Native.DisplayColor*)((byte*)nativAttributeDisplayColor + 20));
    }

    internal AttributeDisplayColor()
    {
    }

    /// <summary>
    /// Uses the same offsets as the pointer constructor (name 0, text colour 4, back colour 20), so
    /// both have to follow any change to the native layout.
    /// </summary>
    unsafe private void Init(SolroFen.Internal.Native.AttributeDisplayColor* nativeAttributeDisplayColor)
    {
      m_sAttributeName = new string(NativeModule.GetString((NativeStrings.NativeChar2*)nativeAttributeDisplayColor));
      m_clrTextColor = new DisplayColor((SolroFen.Internal.Native.DisplayColor*)((byte*)nativeAttributeDisplayColor + 4));
      m_clrBackColor = new DisplayColor((SolroFen.Internal.Native.DisplayColor*)((byte*)nativeAttributeDisplayColor + 20));
    }
  }

  /// <summary>
  /// Serializable list of attribute colours. The array constructor copies the elements in order and
  /// throws ArgumentNullException for a null array. The int constructor only sets the starting
  /// capacity, so a negative size throws.
  /// </summary>
  [Serializable]
  public class AttributeDisplayColorList : System.Collections.Generic.List<AttributeDisplayColor>
  {
    public AttributeDisplayColorList(AttributeDisplayColor[] arr) : 
        base(arr)
    {
    }

    public AttributeDisplayColorList(int nSize) : 
        base(nSize)
    {
    }

    public AttributeDisplayColorList()
    {
    }
  }


  [DataContract]
  public partial class EntityDisplayColor
  {
    /// <summary>
    /// <para>Entityhandle</para>
    /// </summary>
    [DataMember(Name="EntityHandle")]
    internal int m_nEntityHandle;

    /// <summary>
    /// <para>Textfarbe</para>
    /// </summary>
    [DataMember(Name="TextColor")]
    internal DisplayColor m_clrTextColor;

    /// <summary>
    /// <para>Hintergrundfarbe</para>
    /// </summary>
    [DataMember(Name="BackColor")]
    internal DisplayColor m_clrBackColor;

    /// <summary>
    /// <para>Attributfarben</para>
    /// </summary>
    [DataMember(Name="AttributeDisplayColors")]
    internal AttributeDisplayColorList m_arrAttributeDisplayColors;

    /// <summary>
    /// <para>Entityhandle</para>
    /// </summary>
    public int EntityHandle
    {
      get
      {
        return m_nEntityHandle;
      }
    }


    /// <summary>
    /// <para>Textfarbe</para>
    /// </summary>
    public DisplayColor TextColor
    {
      get
      {
        return m_clrTextColor;
      }
    }


    /// <summary>
    /// <para>Hintergrundfarbe</para>
    /// </summary>
    public DisplayColor BackColor
    {
      get
      {
        return m_clrBackColor;
      }
    }


    /// <summary>
    /// <para>Attributfarben</para>
    /// </summary>
    public AttributeDisplayColorList AttributeDisplayColors
    {
      get
      {
        return m_arrAttributeDisplayColors;
      }
    }

    /// <summary>
    /// Chains to the parameterless constructor first, then Init fills the fields from the native
    /// record; until then the colours and the attribute list are null and the handle is 0.
    /// </summary>
    internal unsafe EntityDisplayColor(SolroFen.Internal.Native.EntityDisplayColor* nativeEntityDisplayColor)
      : this()
    {
      Init(nativeEntityDisplayColor);
    }

    internal EntityDisplayColor()
    {
    }
  }


  /// <summary>
  /// Same shape as AttributeDisplayColorList: copy from an array, preset a capacity, or start
  /// empty.
  /// </summary>
  [Serializable]
  public class EntityDisplayColorList : System.Collections.Generic.List<EntityDisplayColor>
  {
    public EntityDisplayColorList(EntityDisplayColor[] arr) : 
        base(arr)
    {
    }

    public EntityDisplayColorList(int nSize) : 
        base(nSize)
    {
    }

    public EntityDisplayColorList()
    {
    }
  }
}
