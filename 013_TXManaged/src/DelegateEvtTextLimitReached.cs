namespace TXManaged
{    
    /// <summary>
    /// Defines a parameterless void callback signature with nothing passed to handlers.
    /// </summary>
    public delegate void DelegateEvtTextLimitReached();    
}
