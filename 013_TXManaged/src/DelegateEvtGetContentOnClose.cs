namespace TXManaged
{    
    /// <summary>
    /// Defines a void callback signature that passes handlers one string argument.
    /// </summary>
    public delegate void DelegateEvtGetContentOnClose(string content);    
}
