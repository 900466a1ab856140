namespace TXManaged
{
    /// <summary>
    /// Delegate method is required to add a mechanism 
    /// to handle translation of dialogs.
    /// </summary>    
    public delegate string DelegateEvtTranslateDialog(string sText);        
}
