namespace TXManaged
{    
    /// <summary>
    /// Defines a parameterless void callback signature, so handlers receive no data.
    /// </summary>
    public delegate void DelegateEvtKillFocus();
}
