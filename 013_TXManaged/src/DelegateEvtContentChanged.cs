/*
 * Defines a callback signature with no parameters and no return value.
 */
namespace TXManaged
{    
    public delegate void DelegateEvtContentChanged();    
}
