/*
 * Fills a native filter record from a managed filter. A server file filter initialises it with its
 * file name and its actual entity handle. A class filter initialises it with its class name. Both
 * then append their entries one at a time through the shared AddCondition.
 */
namespace SolroFen.Model.Filter
{
  public partial class ServerFileFilter
  {
    /// <summary>
    /// The server filter by its file name with the values of its parameters.
    /// </summary>
    internal override unsafe void ConvertTo(SolroFen.Internal.Native.Filter* nativeFilter)
    {
      CSolroFen_Session.Filter_Init(nativeFilter, 1, null, m_sServerFile, m_nActualEntityHandle);
      if (m_arrFilterParameterValues != null)
      {
        // Each parameter becomes an unnegated condition joined with eAnd, with operator 0 and its
        // two values.
        foreach (NamedValueEx val in m_arrFilterParameterValues)
          SimpleClassFilter.AddCondition(nativeFilter, val.m_sName, 0, FilterCondition.FILTERJOIN.eAnd, false, val.m_tValue, val.m_tValue2);
      }
    }
  }


  public partial class SimpleClassFilter
  {
    /// <summary>
    /// The class with its filter conditions.
    /// </summary>
    internal override unsafe void ConvertTo(SolroFen.Internal.Native.Filter* nativeFilter)
    {
      CSolroFen_Session.Filter_Init(nativeFilter, 0, m_sClassname, null, 0);
      if (m_arrFilterConditions != null)
      {
        foreach (FilterCondition cond in m_arrFilterConditions)
          AddCondition(nativeFilter, cond.m_sName, cond.m_eOperator, cond.m_eJoin, cond.m_bIsNot, cond.m_tValue, cond.m_tValue2);
      }
    }

    internal static unsafe void AddCondition(SolroFen.Internal.Native.Filter* nativeFilter, string sName, FilterCondition.FILTEROPERATOR eOperator,
      FilterCondition.FILTERJOIN eJoin, bool bIsNot, object tValue, object tValue2)
    {
      // The using blocks keep both variants alive only for the duration of the native call, and
      // they are disposed even when that call throws.
      using (SolroFen.Internal.Model.Variant value = new SolroFen.Internal.Model.Variant(tValue))
      using (SolroFen.Internal.Model.Variant value2 = new SolroFen.Internal.Model.Variant(tValue2))
        CSolroFen_Session.Filter_AddCondition(nativeFilter, sName, (int)eOperator, (int)eJoin, bIsNot ? 1 : 0, value.NativePtr, value2.NativePtr);
    }
  }
}
