namespace TXManaged
{
    /// <summary>
    /// Defines a parameterless void callback signature that passes no state along.
    /// </summary>
    public delegate void DelegateEvtSelectAttributeDialog();
}
