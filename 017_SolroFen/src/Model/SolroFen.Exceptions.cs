namespace SolroFen.Model
{
  /// <summary>
  /// An error of the model kernel; InternalErrorCode is the kernel's own code.
  /// </summary>
  [System.Serializable()]
  public class NativeException : System.Exception
  {
    internal int m_nInternalErrorCode;

    public NativeException(string sMessage, int nInternalErrorCode) : base(sMessage)
    {
      m_nInternalErrorCode = nInternalErrorCode;
    }

    public int InternalErrorCode
    {
      get
      {
        return m_nInternalErrorCode;
      }
    }

    /// <summary>
    /// Turns an error of the kernel into the exception the callers catch.
    /// </summary>
    internal static System.Exception FromKernel(int nCode, string sMessage, int nQueryTypeId, bool bCanRetry)
    {
      switch (nCode)
      {
        case 1001: return new OpenSessionException(sMessage, nCode);
        case 1002: return new ChangePasswordException(sMessage, nCode, bCanRetry);
        case 1003: return new SessionNotFoundException(sMessage);
        case 1004: return new CallbackQueryPendingException(sMessage, nQueryTypeId);
        default:   return new NativeException(sMessage, nCode);
      }
    }
  }


  [System.Serializable()]
  public class OpenSessionException : NativeException
  {
    public OpenSessionException(string sMessage, int nInternalErrorCode) : base(sMessage, nInternalErrorCode) { }
  }


  [System.Serializable()]
  public class ChangePasswordException : NativeException
  {
    internal bool m_bCanRetry;

    public ChangePasswordException(string sMessage, int nInternalErrorCode, bool bCanRetry) : base(sMessage, nInternalErrorCode)
    {
      m_bCanRetry = bCanRetry;
    }

    public bool CanRetry
    {
      get
      {
        return m_bCanRetry;
      }
    }
  }


  [System.Serializable()]
  public class SessionNotFoundException : System.Exception
  {
    public SessionNotFoundException(string sMessage) : base(sMessage) { }
  }


  /// <summary>
  /// The kernel needs the client's answer to a query before it can go on; the client answers with
  /// ClientCallbackQuery.SetCurrentQueryAnswer and repeats the call.
  /// </summary>
  [System.Serializable()]
  public class CallbackQueryPendingException : System.Exception
  {
    internal Callback.ClientCallbackQuery m_QueryObject;

    public CallbackQueryPendingException(string sMessage, int nQueryTypeId) : base(sMessage)
    {
      m_QueryObject = new Callback.ClientCallbackQuery(nQueryTypeId, sMessage);
    }

    public int QueryTypeId
    {
      get
      {
        return m_QueryObject.QueryTypeId;
      }
    }

    public Callback.ClientCallbackQuery QueryObject
    {
      get
      {
        return m_QueryObject;
      }
    }
  }
}
