using System.Windows.Forms;


partial class CSolroFen_RtfManagedEventHandler
{
    private unsafe CSolroFenControl_WinFormRtfEditCtrl* m_pCtrl;

    public unsafe CSolroFen_RtfManagedEventHandler(CSolroFenControl_WinFormRtfEditCtrl* pCtrl)
  {
        m_pCtrl = pCtrl;
        Module1.GetManagedRtfEdit((Microsoft.VisualC.MFC.iz*)pCtrl).EvtShowContextMenu += new TXManaged.DelegateEvtShowContextMenu(this.EvtHandlerShowContextMenu);
        Module1.GetManagedRtfEdit((Microsoft.VisualC.MFC.iz*)pCtrl).EvtContentChanged += new TXManaged.DelegateEvtContentChanged(this.EvtHandlerContentChanged);
        Module1.GetManagedRtfEdit((Microsoft.VisualC.MFC.iz*)pCtrl).EvtKillFocus += new TXManaged.DelegateEvtKillFocus(EvtHandlerKillFocus); 
  }

    //
    // TAG: Eventhandling
    //
    //Handler wird aufgerufen wenn der Text im Editor geändert wird
    private unsafe void EvtHandlerContentChanged()
    {
        m_pCtrl->Feld.OnModified();
    }

    //Handler wird aufgerufen wenn der Editor den Fokus verliert
    private unsafe void EvtHandlerKillFocus()
    {
        m_pCtrl->Feld.PostModify();
    }

}
