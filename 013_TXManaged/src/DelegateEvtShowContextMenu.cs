namespace TXManaged
{
    /// <summary>
    /// Defines a void callback signature whose handlers receive two integers, mx and my.
    /// </summary>
    public delegate void DelegateEvtShowContextMenu(int mx, int my);
}
