/*
 * A read-only serializable version record with four numbers and a description. Only the internal
 * constructor sets the numbers, and outside code can only read them. That constructor leaves the
 * description null, so a description arrives only through deserialization or internal code.
 */
namespace SolroFen.Model
{
  [System.Runtime.Serialization.DataContractAttribute]
  public struct Version
  {
    /// <summary>
    /// No member sets IsRequired, so any component missing from the input deserializes as 0, or
    /// null for the description.
    /// </summary>
    [System.Runtime.Serialization.DataMemberAttribute(Name="Major")]
    internal int m_nMajor;

    [System.Runtime.Serialization.DataMemberAttribute(Name="Minor")]
    internal int m_nMinor;

    [System.Runtime.Serialization.DataMemberAttribute(Name="Build")]
    internal int m_nBuild;

    [System.Runtime.Serialization.DataMemberAttribute(Name="Revision")]
    internal int m_nRevision;

    [System.Runtime.Serialization.DataMemberAttribute(Name="VersionDescription")]
    internal string m_sVersionDescription;

    public int Major
    {
      get
      {
        return m_nMajor;
      }
    }

    public int Minor
    {
      get
      {
        return m_nMinor;
      }
    }
    public int Build
    {
      get
      {
        return m_nBuild;
      }
    }
    public int Revision
    {
      get
      {
        return m_nRevision;
      }
    }
    public string VersionDescription
    {
      get
      {
        return m_sVersionDescription;
      }
    }


    /// <summary>
    /// The : this() call zero-initializes every field before the body runs, which satisfies the
    /// struct definite-assignment rule and leaves m_sVersionDescription null.
    /// </summary>
    internal Version(int nMajor, int nMinor, int nBuild, int nRevision) : this()
    {
      m_nMajor    = nMajor;
      m_nMinor    = nMinor;
      m_nBuild    = nBuild;
      m_nRevision = nRevision;
    }
  }
}
