/*
 * Describes attribute metadata as serialisable objects: class and attribute name pairs, a full
 * attribute descriptor, and a complex descriptor that groups descriptors into a list. A full
 * descriptor holds names, length, precision, data type, semantic type, foreign-key names, allowed
 * default values and a bit set of flags. Descriptors are created from native records through
 * constructors that prepare their lists before delegating to Init. After that they are read-only
 * except for the flag bits, which internal code changes through SetFlag and any caller can test
 * through GetFlag. The three enums give the numeric codes that DataType, DataSemantic and Flags
 * carry.
 */
namespace SolroFen.Model.Metadata
{
  using Internal.Native;
  using System;
  using System.CodeDom.Compiler;
  using System.Runtime.InteropServices;
  using System.Runtime.Serialization;

  /// <summary>
  /// <para>Klassenname Attributname</para>
  /// </summary>
  [DataContract]
  public class ClassnameAttributename
  {
    /// <summary>
    /// <para>Klassenname</para>
    /// </summary>
    [DataMember(Name="Classname", IsRequired=true)]
    internal string m_sClassname;

    /// <summary>
    /// <para>Attributname</para>
    /// </summary>
    [DataMember(Name="Attributename", IsRequired=true)]
    internal string m_sAttributename;

    /// <summary>
    /// Stores both names as given, including null or empty values; nothing is trimmed or compared.
    /// </summary>
    public ClassnameAttributename(string sClassname, string sAttributename)
    {
      m_sClassname = sClassname;
      m_sAttributename = sAttributename;
    }

    /// <summary>
    /// Leaves both names null for the public setters to fill. Because both DataMembers are
    /// IsRequired, deserialising data that lacks either element fails instead of producing a
    /// half-filled pair.
    /// </summary>
    public ClassnameAttributename()
    {
    }


    /// <summary>
    /// <para>Klassenname</para>
    /// </summary>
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


    /// <summary>
    /// <para>Attributname</para>
    /// </summary>
    public string Attributename
    {
      get
      {
        return m_sAttributename;
      }
      set
      {
        m_sAttributename = value;
      }
    }
  }


  /// <summary>
  /// List of class and attribute name pairs with a two-string Add shortcut.
  /// </summary>
  public class ClassnameAttributenameList : System.Collections.Generic.List<ClassnameAttributename>
  {
    /// <summary>
    /// Wraps the two names in a new ClassnameAttributename and appends it; nulls and duplicates are
    /// stored as given, so the same pair can appear more than once.
    /// </summary>
    public void Add(string sClassname, string sAttributename)
    {
      this.Add(new ClassnameAttributename(sClassname, sAttributename));
    }
  }


  /// <summary>
  /// <para>Attribut-Deskriptor</para>
  /// </summary>
  [DataContract]
  public partial class AttributeDescriptor
  {
    /// <summary>
    /// <para>Name</para>
    /// </summary>
    [DataMember(Name="Name")]
    internal string m_sName;

    /// <summary>
    /// <para>Erweiterte Name</para>
    /// </summary>
    [DataMember(Name="Printname")]
    internal string m_sPrintname;

    /// <summary>
    /// <para>Maßeinheit</para>
    /// </summary>
    [DataMember(Name="Unitname")]
    internal string m_sUnitname;

    /// <summary>
    /// <para>Name des Feldes in der relationalen Datenbank</para>
    /// </summary>
    [DataMember(Name="Columnname")]
    internal string m_sColumnname;

    /// <summary>
    /// <para>Maximale Länge des Attributwertes, -1 für "Länge ist unbestimmet".<para>Für DATATYPE_STRING immer gültig</para></para>
    /// </summary>
    [DataMember(Name="Length")]
    internal int m_nLength;

    /// <summary>
    /// <para>Maximale Anzahl von Nachkommastellen.<para>Für alle DATATYPE_FLOAT-Attribute, wird immer als Vorhanden angenommen</para></para>
    /// </summary>
    [DataMember(Name="Precision")]
    internal int m_nPrecision;

    /// <summary>
    /// <para>Datentyp des Attributes (Integer, String, Entity, EntityList, ...)</para>
    /// </summary>
    [DataMember(Name="DataType")]
    internal AttributeDescriptor.DATATYPEVALUE m_nDataType;

    /// <summary>
    /// <para>Datentyp im Endergebnis (wird aus dem Datentyp in Verbindung mit den Flags gebildet)</para>
    /// </summary>
    [DataMember(Name="DataSemantic")]
    internal AttributeDescriptor.DATASEMANTICVALUE m_nDataSemantic;

    /// <summary>
    /// <para>Hilfetext</para>
    /// </summary>
    [DataMember(Name="HelpText")]
    internal string m_sHelpText;

    /// <summary>
    /// <para>Name der Fremdschlüsselkomponente</para>
    /// </summary>
    [DataMember(Name="FkForeignEntityName")]
    internal string m_sFkForeignEntityName;

    /// <summary>
    /// <para>Name des Fremdschlüssels</para>
    /// </summary>
    [DataMember(Name="FkForeignKeyAttributeName")]
    internal string m_sFkForeignKeyAttributeName;

    /// <summary>
    /// <para>Name der Fremdschlüsselklasse</para>
    /// </summary>
    [DataMember(Name="FkForeignKeyClassName")]
    internal string m_sFkForeignKeyClassName;

    /// <summary>
    /// <para>Name der Basisklasse (Wenn Klassenname für die Komponente zutrifft, ansonsten <code>Blank</code>)<para></para>
    /// <para>Gibt den ermittelten Klassennamen zurueck: Es kann eine OR-Referenz sein oder sich aus dem zu analysierendem Ausdruck ergeben.</para></para><para><para>Bei OR-Referenzen wird der Wert (Klasse) der Komponente verwendet, bei einer Heirachiekomponente kommt die Evalution aus der Zeile, die die Klassenkomponente enthält.</para></para>
    /// </summary>
    [DataMember(Name="FkBaseTypeClassName")]
    internal string m_sFkBaseTypeClassName;

    /// <summary>
    /// <para>Gültige Wertvorgabe</para>
    /// </summary>
    [DataMember(Name="DefaultValues")]
    internal NamedValueExList m_arrDefaultValues;

    /// <summary>
    /// <para>Ist nur eine Auswahl von Wertvorgaben zulässig</para>
    /// </summary>
    [DataMember(Name="CanSelectDefaultValuesOnly")]
    internal bool m_bCanSelectDefaultValuesOnly;

    /// <summary>
    /// <para>Diverse Flags</para>
    /// </summary>
    [DataMember(Name="Flags")]
    internal int m_nFlags;

    /// <summary>
    /// Runs the parameterless constructor first so DefaultValues is already an empty list when Init
    /// fills the fields from the native record.
    /// </summary>
    internal unsafe AttributeDescriptor(SolroFen.Internal.Native.AttributeDescriptor* nativeDescriptor)
      : this()
    {
      Init(nativeDescriptor);
    }

    /// <summary>
    /// Guarantees a non-null DefaultValues list for objects built in code. DataContract
    /// deserialisation does not run constructors, so on a deserialised descriptor the list is
    /// whatever the incoming data carries.
    /// </summary>
    internal AttributeDescriptor()
    {
      m_arrDefaultValues = new NamedValueExList();
    }


    /// <summary>
    /// <para>Name</para>
    /// </summary>
    public string Name
    {
      get
      {
        return m_sName;
      }
    }


    /// <summary>
    /// <para>Erweiterte Name</para>
    /// </summary>
    public string Printname
    {
      get
      {
        return m_sPrintname;
      }
    }


    /// <summary>
    /// <para>Maßeinheit</para>
    /// </summary>
    public string Unitname
    {
      get
      {
        return m_sUnitname;
      }
    }


    /// <summary>
    /// <para>Name des Feldes in der relationalen Datenbank</para>
    /// </summary>
    public string Columnname
    {
      get
      {
        return m_sColumnname;
      }
    }


    /// <summary>
    /// <para>Maximale Länge des Attributwertes, -1 für "Länge ist unbestimmet".<para>Für DATATYPE_STRING immer gültig</para></para>
    /// </summary>
    public int Length
    {
      get
      {
        return m_nLength;
      }
    }


    /// <summary>
    /// <para>Maximale Anzahl von Nachkommastellen.<para>Für alle DATATYPE_FLOAT-Attribute, wird immer als Vorhanden angenommen</para></para>
    /// </summary>
    public int Precision
    {
      get
      {
        return m_nPrecision;
      }
    }


    /// <summary>
    /// <para>Datentyp des Attributes (Integer, String, Entity, EntityList, ...)</para>
    /// </summary>
    public AttributeDescriptor.DATATYPEVALUE DataType
    {
      get
      {
        return m_nDataType;
      }
    }


    /// <summary>
    /// <para>Datentyp im Endergebnis (wird aus dem Datentyp in Verbindung mit den Flags gebildet)</para>
    /// </summary>
    public AttributeDescriptor.DATASEMANTICVALUE DataSemantic
    {
      get
      {
        return m_nDataSemantic;
      }
    }


    /// <summary>
    /// <para>Hilfetext</para>
    /// </summary>
    public string HelpText
    {
      get
      {
        return m_sHelpText;
      }
    }


    /// <summary>
    /// <para>Name der Fremdschlüsselkomponente</para>
    /// </summary>
    public string FkForeignEntityName
    {
      get
      {
        return m_sFkForeignEntityName;
      }
    }


    /// <summary>
    /// <para>Name des Fremdschlüssels</para>
    /// </summary>
    public string FkForeignKeyAttributeName
    {
      get
      {
        return m_sFkForeignKeyAttributeName;
      }
    }


    /// <summary>
    /// <para>Name der Fremdschlüsselklasse</para>
    /// </summary>
    public string FkForeignKeyClassName
    {
      get
      {
        return m_sFkForeignKeyClassName;
      }
    }


    /// <summary>
    /// <para>Name der Basisklasse (Wenn Klassenname für die Komponente zutrifft, ansonsten <code>Blank</code>)<para></para>
    /// <para>Gibt den ermittelten Klassennamen zurueck: Es kann eine OR-Referenz sein oder sich aus dem zu analysierendem Ausdruck ergeben.</para></para><para><para>Bei OR-Referenzen wird der Wert (Klasse) der Komponente verwendet, bei einer Heirachiekomponente kommt die Evalution aus der Zeile, die die Klassenkomponente enthält.</para></para>
    /// </summary>
    public string FkBaseTypeClassName
    {
      get
      {
        return m_sFkBaseTypeClassName;
      }
    }


    /// <summary>
    /// <para>Gültige Wertvorgabe</para>
    /// </summary>
    public NamedValueExList DefaultValues
    {
      get
      {
        return m_arrDefaultValues;
      }
    }


    /// <summary>
    /// <para>Ist nur eine Auswahl von Wertvorgaben zulässig</para>
    /// </summary>
    public bool CanSelectDefaultValuesOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return m_bCanSelectDefaultValuesOnly;
      }
    }


    /// <summary>
    /// <para>Diverse Flags</para>
    /// </summary>
    public int Flags
    {
      get
      {
        return m_nFlags;
      }
    }

    /// <summary>
    /// Tests the given bit against Flags and turns any nonzero result into true. Example: with
    /// Flags = 0x3 (ReadOnly | Visible), GetFlag(Visible) computes 0x2 &amp; 0x3 = 2, which is
    /// true, and GetFlag(Needed) computes 0x4 &amp; 0x3 = 0, which is false. If several flags are
    /// combined in one argument, the result is true when any one of them is set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetFlag(AttributeDescriptor.FLAGVALUE flag)
    {
      byte p;
      if (((m_nFlags & (int)flag) != 0))
      {
        p = 1;
      }
      else
      {
        p = 0;
      }
      byte o = p;
      return (o != 0);
    }

    /// <summary>
    /// Sets or clears bits in Flags without touching the others. Example: from 0x3,
    /// SetFlag(ReadOnly, false) gives 0x3 &amp; ~0x1 = 0x2, and SetFlag(Needed, true) then gives
    /// 0x2 | 0x4 = 0x6. Setting a bit that is already set, or clearing one that is already clear,
    /// leaves Flags unchanged.
    /// </summary>
    internal void SetFlag(AttributeDescriptor.FLAGVALUE flag, [MarshalAs(UnmanagedType.U1)] bool bSet)
    {
      if (bSet)
      {
        m_nFlags = (m_nFlags | (int)flag);
      }
      else
      {
        m_nFlags = (m_nFlags & ~(int)flag);
      }
    }

    /// <summary>
    /// Codes stored in DataType. No member has the value 5 and Void is -1, so the range is not
    /// contiguous, and a 5 cast to this enum yields an unnamed value.
    /// </summary>
    public enum DATATYPEVALUE
    {
      Unknown = 0,
      Integer = 1,
      Float = 2,
      String = 3,
      Time = 4,
      Date = 6,
      EntityId = 7,
      Entity = 8,
      EntityList = 9,
      Blob = 10,
      Clob = 11,
      /// <summary>
      /// Void is the only negative code, so a test such as DataType &gt; Unknown excludes it.
      /// </summary>
      Void = -1,
    }

    /// <summary>
    /// Codes stored in DataSemantic. The members are not listed in numeric order: Void is 1, String
    /// is 2, DateTime_Y is 75, and the currency and slave members run downward from 79 to 55. Taken
    /// together, the values cover 0 to 81 without gaps.
    /// </summary>
    public enum DATASEMANTICVALUE
    {
      Unknown = 0,
      Integer = 3,
      Float = 4,
      DateTime_YMDhms = 5,
      DateTime_YMDhm = 6,
      DateTime_YMD = 7,
      DateTime_YM = 8,
      DateTime_MD = 9,
      DateTime_MDhms = 10,
      DateTime_MDhm = 11,
      DateTime_hms = 12,
      DateTime_hm = 13,
      DateTime_Y = 75,
      Entity = 14,
      EntityList = 15,
      Unit = 16,
      File = 17,
      Id = 18,
      Hirachykey = 19,
      Hirachyentitylist = 20,
      Classname = 21,
      CreatedByUser = 22,
      CreatedAtTime = 23,
      LastModifiedByUser = 24,
      LastModifiedAtTime = 25,
      Type = 26,
      TypeReference = 27,
      Mandant = 28,
      Timestamp = 29,
      Auto = 30,
      AutoEdit = 31,
      MandantList = 32,
      UsergroupList = 33,
      Privilege = 34,
      Metadata = 35,
      DisplayName = 36,
      InfoText = 37,
      Boolean = 38,
      RichText = 39,
      InternationalString = 40,
      RedundantString = 41,
      LocaleString = 42,
      DisplayColor = 43,
      Blob = 44,
      Clob = 45,
      DeletedFlag = 46,
      HistoryDateFrom = 47,
      HistoryDateTo = 48,
      ReferenceToHistorySource = 49,
      HistoryObjectId = 50,
      WeakReference = 51,
      eUnTypedVoidReference = 52,
      eActivatePrivilegeFlag = 53,
      Void = 1,
      String = 2,
      Poly = 54,
      CreatedBySlave = 79,
      LastModifiedBySlave = 78,
      SlaveCreatedAtTime = 77,
      SlaveLastModifiedAtTime = 76,
      ContextCurrency2Rate = 74,
      ContextCurrency2Code = 73,
      ContextCurrency2Amount = 72,
      CurrencySet_TCC = 71,
      TypedVoidReference = 70,
      UnusedDecimal = 69,
      TransactionCurrencyCode = 68,
      TransactionCurrencyAmount = 67,
      ContextCurrencyRate = 66,
      ContextCurrencyCode = 65,
      ContextCurrencyAmount = 64,
      SystemCurrencyRate = 63,
      SystemCurrencyCode = 62,
      SystemCurrencyAmount = 61,
      DisplayCurrencyCode = 60,
      DisplayCurrencyAmount = 59,
      CurrencySet_TC = 58,
      CurrencySet_TCS = 57,
      FloatInString = 56,
      IntegerInString = 55,
      CreatedBySessionUserId = 80,
      LastModifiedBySessionUserId = 81,
    }

    /// <summary>
    /// Single-bit masks for Flags, so they can be combined with | and tested with GetFlag. The bits
    /// from 0x1 to 0x200 are consecutive, 0x400 and 0x800 have no name, and Dynamic is 0x1000.
    /// </summary>
    public enum FLAGVALUE
    {
      HasReadPrivilege = 0x100,
      HasWritePrivilege = 0x200,
      NullAllowed = 0x80,
      Filterable = 64,
      Sortable = 32,
      Temporary = 16,
      Virtual = 8,
      Needed = 4,
      Visible = 2,
      ReadOnly = 1,
      Dynamic = 0x1000,
    }
  }

  /// <summary>
  /// DefaultMember("Item") names the indexer as the type's default member for reflection-based
  /// callers; otherwise this is an ordinary list of descriptors.
  /// </summary>
  [System.Reflection.DefaultMember("Item")]
  public class AttributeDescriptorList : System.Collections.Generic.List<AttributeDescriptor>
  {
  }


  [DataContract]
  public partial class ComplexAttributeDescriptor
  {
    /// <summary>
    /// <para>Enthält die Attribute des Deskriptors</para>
    /// </summary>
    [DataMember(Name="AttributeDescriptorList")]
    internal AttributeDescriptorList m_AttributeDescriptorList;

    /// <summary>
    /// Creates the list before Init runs, so the list already exists while the native data is read;
    /// the parameterless constructor leaves it null.
    /// </summary>
    internal unsafe ComplexAttributeDescriptor(SolroFen.Internal.Native.ComplexAttributeDescriptor* nativeDescriptor)
    {
      m_AttributeDescriptorList = new AttributeDescriptorList();
      Init(nativeDescriptor);
    }

    /// <summary>
    /// Leaves the list null, so AttributeDescriptorList returns null for an instance built this way
    /// until the field is assigned.
    /// </summary>
    internal ComplexAttributeDescriptor()
    {
    }


    /// <summary>
    /// <para>Enthält die Attribute des Deskriptors</para>
    /// </summary>
    public AttributeDescriptorList AttributeDescriptorList
    {
      get
      {
        return m_AttributeDescriptorList;
      }
    }
  }

  /// <summary>
  /// As on AttributeDescriptorList, the indexer is the default member for reflection.
  /// </summary>
  [System.Reflection.DefaultMember("Item")]
  public class ComplexAttributeDescriptorList : System.Collections.Generic.List<ComplexAttributeDescriptor>
  {
  }
}
