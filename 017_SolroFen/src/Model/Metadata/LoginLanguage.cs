/*
 * Models the locale data a login needs: country and language records with names and ISO codes, a
 * culture that adds decimal and thousands separators to one language and one country, and a login
 * language with a display name plus language and region names and codes. Country, Language and
 * Culture are built only from native records read at fixed 4-byte string slots, and Culture hands
 * its sub-records to the Language and Country constructors. LoginLanguage can also be built from
 * strings. Its four-string form looks up a display name among the known login languages and falls
 * back to a composed name.
 */
namespace SolroFen.Model.Metadata
{
  using System;
  using System.CodeDom.Compiler;
  using System.Collections.Generic;
  using System.Runtime.Serialization;

  [DataContract]
  public class Country
  {
    [DataMember(Name="CountryName")]
    internal string m_sCountryName;

    [DataMember(Name="ThreeLetterISOCode")]
    internal string m_sThreeLetterISOCode;

    [DataMember(Name="TwoLetterISOCode")]
    internal string m_sTwoLetterISOCode;

    /// <summary>
    /// Chains to the empty constructor, then reads the record through Init; an instance from the
    /// parameterless constructor keeps all three strings null.
    /// </summary>
    internal unsafe Country(SolroFen.Internal.Native.Country* nativeCountry) : 
        this()
    {
      Init(nativeCountry);
    }

    internal Country()
    {
    }

    /// <summary>
    /// <para>Ländername</para>
    /// </summary>
    public string CountryName
    {
      get
      {
        return m_sCountryName;
      }
    }

    /// <summary>
    /// <para>ISO 3166-1 alpha-3 (länger als ISO 2) - dreistelliger Ländercode (CYM für Cayman Islands)</para>
    /// </summary>
    public string ThreeLetterISOCode
    {
      get
      {
        return m_sThreeLetterISOCode;
      }
    }

    /// <summary>
    /// <para>ISO 3166-1 alpha-2 - zweistelliger Ländercode (US für United States, GB für United Kingdom)</para>
    /// </summary>
    public string TwoLetterISOCode
    {
      get
      {
        return m_sTwoLetterISOCode;
      }
    }

    /// <summary>
    /// The native layout is three string slots 4 bytes apart: name at 0, three-letter code at 4 and
    /// two-letter code at 8. Each slot is passed through NativeModule.GetString and copied into a
    /// new managed string.
    /// </summary>
    unsafe private void Init(SolroFen.Internal.Native.Country* nativeCountry)
    {
      m_sCountryName = new string(NativeModule.GetString((NativeStrings.NativeChar2*)nativeCountry));
      m_sThreeLetterISOCode = new string(NativeModule.GetString((NativeStrings.NativeChar2*)((byte*)nativeCountry + 4)));
      m_sTwoLetterISOCode = new string(NativeModule.GetString((NativeStrings.NativeChar2*)((byte*)nativeCountry + 8)));
    }
  }


  [DataContract]
  public class Language
  {
    [DataMember(Name="LanguageName")]
    internal string m_sLanguageName;

    [DataMember(Name="ThreeLetterISOCode")]
    internal string m_sThreeLetterISOCode;

    [DataMember(Name="TwoLetterISOCode")]
    internal string m_sTwoLetterISOCode;

    internal unsafe Language(SolroFen.Internal.Native.Language* nativeLanguage) : 
        this()
    {
      Init(nativeLanguage);
    }

    internal Language()
    {
    }

    /// <summary>
    /// <para>Sprachenname</para>
    /// </summary>
    public string LanguageName
    {
      get
      {
        return m_sLanguageName;
      }
    }

    /// <summary>
    /// <para>ISO 639-2 (länger als ISO 2) - dreistelliger Sprachcode (GER für Deutsch)</para>
    /// </summary>
    public string ThreeLetterISOCode
    {
      get
      {
        return m_sThreeLetterISOCode;
      }
    }

    /// <summary>
    /// <para>ISO 639-1 - zweistelliger Sprachcode (DE für Deutsch)</para>
    /// </summary>
    public string TwoLetterISOCode
    {
      get
      {
        return m_sTwoLetterISOCode;
      }
    }

    /// <summary>
    /// Uses the same layout as Country: name at 0, three-letter code at 4 and two-letter code at 8.
    /// The fields are filled in a different order than they are declared, but each offset matches
    /// the field it feeds.
    /// </summary>
    unsafe private void Init(SolroFen.Internal.Native.Language* nativeLanguage)
    {
      m_sLanguageName = new string(NativeModule.GetString((NativeStrings.NativeChar2*)nativeLanguage));
      m_sTwoLetterISOCode = new string(NativeModule.GetString((NativeStrings.NativeChar2*)((byte*)nativeLanguage + 8)));
      m_sThreeLetterISOCode = new string(NativeModule.GetString((NativeStrings.NativeChar2*)((byte*)nativeLanguage + 4)));
    }
  }


  [DataContract]
  public partial class Culture
  {
    [DataMember(Name="DecimalPoint")]
    internal string m_sDecimalPoint;

    [DataMember(Name="ThousandsSep")]
    internal string m_sThousandsSep;

    [DataMember(Name="Language")]
    internal SolroFen.Model.Metadata.Language m_Language;

    [DataMember(Name="Country")]
    internal SolroFen.Model.Metadata.Country m_Country;

    internal unsafe Culture(SolroFen.Internal.Native.Culture* nativeCulture) : 
        this()
    {
      Init(nativeCulture);
    }

    internal Culture()
    {
    }

    /// <summary>
    /// <para>Dezimaltrenner</para>
    /// </summary>
    public string DecimalPoint
    {
      get
      {
        return m_sDecimalPoint;
      }
    }

    /// <summary>
    /// <para>Tausendertrenner</para>
    /// </summary>
    public string ThousandsSep
    {
      get
      {
        return m_sThousandsSep;
      }
    }

    /// <summary>
    /// <para>Sprache</para>
    /// </summary>
    public Language Language
    {
      get
      {
        return m_Language;
      }
    }

    /// <summary>
    /// <para>Land</para>
    /// </summary>
    public Country Country
    {
      get
      {
        return m_Country;
      }
    }

    /// <summary>
    /// The native culture record holds two string slots, then an embedded Language record of three
    /// 4-byte slots at bytes 8 to 19, then a Country record at 8 + 12 = 20. Both sub-records become
    /// new managed objects, and any change to the Language layout moves the Country offset.
    /// </summary>
    unsafe private void Init(SolroFen.Internal.Native.Culture* nativeCulture)
    {
      m_sDecimalPoint = new string(NativeModule.GetString((NativeStrings.NativeChar2*)nativeCulture));
      m_sThousandsSep = new string(NativeModule.GetString((NativeStrings.NativeChar2*)((byte*)nativeCulture + 4)));
      m_Language = new SolroFen.Model.Metadata.Language(((SolroFen.Internal.Native.Language*)((byte*)nativeCulture + 8)));
      m_Country = new SolroFen.Model.Metadata.Country(((SolroFen.Internal.Native.Country*)((byte*)nativeCulture + 20)));
    }
  }


  /// <summary>
  /// <para>Informationen für die Anmeldung</para>
  /// </summary>
  [DataContract]
  public partial class LoginLanguage
  {
    /// <summary>
    /// <para>Anzeigename (erzeugt Name = LanguageName + "-" + RegionName, wenn Name == null gesetzt wird)</para>
    /// </summary>
    [DataMember(Name="Name")]
    internal string m_sName;

    /// <summary>
    /// <para>Sprache (de)</para>
    /// </summary>
    [DataMember(Name="LanguageName")]
    internal string m_sLanguageName;

    /// <summary>
    /// <para>Region (Deutschland)</para>
    /// </summary>
    [DataMember(Name="RegionName")]
    internal string m_sRegionName;

    /// <summary>
    /// <para>Sprachencode (DEU)</para>
    /// </summary>
    [DataMember(Name="LanguageCode")]
    internal string m_sLanguageCode;

    /// <summary>
    /// <para>Regionscode (DE)</para>
    /// </summary>
    [DataMember(Name="RegionCode")]
    internal string m_sRegionCode;


    /// <summary>
    /// <para>Anzeigename</para>
    /// </summary>
    public string Name
    {
      get
      {
        return m_sName;
      }
    }


    /// <summary>
    /// <para>Sprache (de)</para>
    /// </summary>
    public string LanguageName
    {
      get
      {
        return m_sLanguageName;
      }
    }


    /// <summary>
    /// <para>Region (Deutschland)</para>
    /// </summary>
    public string RegionName
    {
      get
      {
        return m_sRegionName;
      }
    }


    /// <summary>
    /// <para>Sprachenkürzel (DEU)</para>
    /// </summary>
    public string LanguageCode
    {
      get
      {
        return m_sLanguageCode;
      }
    }


    /// <summary>
    /// <para>Regionskürzel (DE)</para>
    /// </summary>
    public string RegionCode
    {
      get
      {
        return m_sRegionCode;
      }
    }

    /// <summary>
    /// Reads five consecutive 4-byte string slots: name at 0, language name at 4, region name at 8,
    /// language code at 12 and region code at 16. Unlike the four-string constructor, this one
    /// keeps the name as stored and does no lookup or fallback.
    /// </summary>
    unsafe public LoginLanguage(CSolroFen_LoginLanguage* nativeLoginLanguage)
    {
      m_sName = new string(NativeModule.GetString((NativeStrings.NativeChar2*)nativeLoginLanguage));
      m_sLanguageName = new string(NativeModule.GetString((NativeStrings.NativeChar2*)((byte*)nativeLoginLanguage + 4)));
      m_sRegionName = new string(NativeModule.GetString((NativeStrings.NativeChar2*)((byte*)nativeLoginLanguage + 8)));
      m_sLanguageCode = new string(NativeModule.GetString((NativeStrings.NativeChar2*)((byte*)nativeLoginLanguage + 12)));
      m_sRegionCode = new string(NativeModule.GetString((NativeStrings.NativeChar2*)((byte*)nativeLoginLanguage + 16)));
    }

    /// <summary>
    /// Takes all five values as given with no lookup, so a null name stays null.
    /// </summary>
    public LoginLanguage(string sName, string sLanguageName, string sRegionName, string sLanguageCode, string sRegionCode)
    {
      m_sName = sName;
      m_sLanguageName = sLanguageName;
      m_sRegionName = sRegionName;
      m_sLanguageCode = sLanguageCode;
      m_sRegionCode = sRegionCode;
    }

    /// <summary>
    /// Takes the Name of the first entry from GetLoginLanguageList whose language and region names
    /// both match, ignoring case. If nothing matches, or the match has a null or empty name, Name
    /// becomes language + "-" + region, so "de" and "Deutschland" give "de-Deutschland". A null
    /// part joins as empty text, so null and "DE" give "-DE". The four given values are stored
    /// exactly as passed, so their casing can differ from the matched entry.
    /// </summary>
    public LoginLanguage(string sLanguageName, string sRegionName, string sLanguageCode, string sRegionCode)
    {
      // GetLoginLanguageList is called on every construction and scanned in order until the first
      // match; with an empty list the loop body never runs and the fallback name applies.
      List<LoginLanguage>.Enumerator enumerator = GetLoginLanguageList().GetEnumerator();
      if (enumerator.MoveNext())
      {
        do
        {
          LoginLanguage item = enumerator.Current;

          // string.Compare with ignoreCase true treats "DE" and "de" as equal, and also two nulls,
          // so an entry with a null region matches a null sRegionName.
          if ((string.Compare(item.m_sLanguageName, sLanguageName, true) == 0) && (string.Compare(item.m_sRegionName, sRegionName, true) == 0))
          {
            this.m_sName = item.m_sName;
            break;
          }
        } while (enumerator.MoveNext());
      }
      if (string.IsNullOrEmpty(this.m_sName))
      {
        this.m_sName = (sLanguageName + "-") + sRegionName;
      }
      m_sLanguageName = sLanguageName;
      m_sRegionName = sRegionName;
      m_sLanguageCode = sLanguageCode;
      m_sRegionCode = sRegionCode;
    }
  }


  /// <summary>
  /// Serializable list of login languages with the same three constructors as the colour lists:
  /// copy from an array (a null array throws), preset a capacity, or start empty.
  /// </summary>
  [Serializable]
  public class LoginLanguageList : System.Collections.Generic.List<LoginLanguage>
  {
    public LoginLanguageList(LoginLanguage[] arr) : 
        base(arr)
    {
    }

    public LoginLanguageList(int nSize) : 
        base(nSize)
    {
    }

    public LoginLanguageList()
    {
    }
  }
}
