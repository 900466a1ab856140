/*
 * A base for objects addressed by an integer handle. AddRef, Release and GetRefCount each send one
 * reference-counting command to PFM.CommandSession, passing the handle and the type that
 * PFM.GetRefType reports for this object, and return its integer result.
 */
namespace SolroFen.Model.Userdata
{
  [System.Runtime.Serialization.DataContractAttribute()]
  public partial class RefObject
  {
    // internal member data
    [System.Runtime.Serialization.DataMemberAttribute(Name="Handle")]
    internal int m_nHandle;


    public RefObject()
    {
    }

    /// <summary>
    /// Read-only publicly. Only internal code or deserialization sets the handle.
    /// </summary>
    public int Handle
    {
      get
      {
        return m_nHandle;
      }
    }

    /// <summary>
    /// Each call reads the current handle and does not check it for 0 before issuing the command.
    /// </summary>
    public int AddRef(Session TheSession)
    {
      int n = m_nHandle;
      return PFM.CommandSession(TheSession, n, CSolroFenSession_Command_RefObject.FuncType.eAddRef, PFM.GetRefType(this));
    }

    public int Release(Session TheSession)
    {
      int n = m_nHandle;
      return PFM.CommandSession(TheSession, n, CSolroFenSession_Command_RefObject.FuncType.eRelease, PFM.GetRefType(this));
    }

    public int GetRefCount(Session TheSession)
    {
      int n = m_nHandle;
      return PFM.CommandSession(TheSession, n, CSolroFenSession_Command_RefObject.FuncType.eGetRefCount, PFM.GetRefType(this));
    }
  }
}
