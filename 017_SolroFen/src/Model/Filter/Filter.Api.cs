/*
 * Filter metadata of the model kernel for a session: the parameters of a server filter and the PSL
 * filters (search masks) of a context with their controls. The kernel keeps the session's current
 * PSL filter and the values of its controls; setting a control selects the matching entities anew.
 */
namespace SolroFen.Model.Filter
{
  using System.Collections.Generic;
  using Native = SolroFen.Internal.Native;

  public partial class FilterParameterDescriptor
  {
    public static unsafe FilterParameterDescriptorList GetFilterParameterDescriptors(Session TheSession, string sServerFile)
    {
      FilterParameterDescriptorList list = new FilterParameterDescriptorList();
      list.AddRange(PFM.ReadRecords(CSolroFen_Session.GetFilterParameterDescriptors(TheSession.NativeSession, sServerFile),
        r => new FilterParameterDescriptor((Native.FilterParameterDescriptor*)(void*)r)));
      list.FilterClassname = list.Count == 0 ? null : list[0].m_AttributeDescriptor.FkBaseTypeClassName;
      return list;
    }
  }


  public partial class PslFilterList
  {
    public static unsafe PslFilterList GetListOfPslFilters(Session TheSession, string sContext)
    {
      PslFilterList list = new PslFilterList();
      list.m_arrPslFilters.AddRange(PFM.ReadRecords(CSolroFen_Session.GetPslFilters(TheSession.NativeSession, sContext), r => new PslFilter((Native.PslFilter*)(void*)r)));
      if (list.m_arrPslFilters.Count == 0)
        list.m_eError = ERRORTYPE.eUNKNOWNCONTEXT;
      return list;
    }
  }


  public partial class PslControlDescriptorList
  {
    /// <summary>
    /// Makes the PSL filter the session's current one and describes its controls.
    /// </summary>
    public static unsafe PslControlDescriptorList GetListOfPslControlDescriptors(Session TheSession, string sPslFilter)
    {
      PslControlDescriptorList list = new PslControlDescriptorList();
      CSolroFen_Records* pRecords = CSolroFen_Session.GetPslControlDescriptors(TheSession.NativeSession, sPslFilter);
      if (pRecords == null)
      {
        list.m_eError = ERRORTYPE.eUNKNOWNFILTER;
        return list;
      }
      list.m_arrPslControlDescriptors.AddRange(PFM.ReadRecords(pRecords, r =>
      {
        Native.PslControlDescriptor* p = (Native.PslControlDescriptor*)(void*)r;
        PslControlDescriptor desc = new PslControlDescriptor();
        desc.m_tControlRect = new SolroFen.Model.Drawing.Rectangle(&p->rcControl);
        desc.m_tNamedLabelRect = new SolroFen.Model.Drawing.NamedRectangle(&p->csLabel, &p->rcLabel);
        desc.m_tNamedGroupBoxRect = new SolroFen.Model.Drawing.NamedRectangle(&p->csGroupBox, &p->rcGroupBox);
        desc.m_tNamedButtonRect = new SolroFen.Model.Drawing.NamedRectangle(&p->csButton, &p->rcButton);
        desc.m_sName = PFM.ToString(&p->csName);
        desc.m_sType = PFM.ToString(&p->csType);
        desc.m_sHelpText = PFM.ToString(&p->csHelpText);
        desc.m_bNeeded = p->bNeeded != 0;
        desc.m_sParentName = PFM.ToString(&p->csParentName);
        desc.m_eShowMode = (PslControlDescriptor.SHOWMODE)p->eShowMode;
        return desc;
      }));
      return list;
    }
  }


  public partial class PslControlList
  {
    private static unsafe PslControlList ReadControls(Session TheSession, int nShowMode)
    {
      PslControlList list = new PslControlList();
      list.m_arrPslControls.AddRange(PFM.ReadRecords(CSolroFen_Session.GetPslControls(TheSession.NativeSession, nShowMode), r =>
      {
        Native.PslControl* p = (Native.PslControl*)(void*)r;
        PslControl control = new PslControl();
        control.m_sName = PFM.ToString(&p->csName);
        control.m_sValue = PFM.ToString(&p->csValue);
        control.m_bEnabled = p->bEnabled != 0;
        control.m_arrPslComboTexts = new List<string>();
        for (int i = 0; i < p->nComboTexts; i++)
          control.m_arrPslComboTexts.Add(PFM.ToString(p->pComboTexts + i));
        return control;
      }));
      return list;
    }

    /// <summary>
    /// Sets a control of the current PSL filter to a new value; returns the controls and the handle of the
    /// list of matching entities (eUNKNOWNCONTROL, eBADTEXT when the kernel refuses the value).
    /// </summary>
    public static unsafe PslControlList GetListOfPslControlsByControl(Session TheSession, string sControlName, string sNewValue)
    {
      int nResult = CSolroFen_Session.SetPslControl(TheSession.NativeSession, sControlName, sNewValue);
      PslControlList list = nResult > 0 ? ReadControls(TheSession, 3) : new PslControlList();
      if (nResult == -1)
        list.m_eError = ERRORTYPE.eUNKNOWNCONTROL;
      else if (nResult == -2)
        list.m_eError = ERRORTYPE.eBADTEXT;
      else
        list.m_nEntitylistHandle = nResult;
      return list;
    }

    /// <summary>
    /// The controls of the current PSL filter shown in quick search or in the full search.
    /// </summary>
    public static PslControlList GetListOfPslControlsBySearchMode(Session TheSession, bool bQuicksearch)
    {
      return ReadControls(TheSession, bQuicksearch ? (int)PslControlDescriptor.SHOWMODE.eQuicksearch : (int)PslControlDescriptor.SHOWMODE.eSearch);
    }
  }
}
