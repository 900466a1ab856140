/*
 * Same parameterless void signature as DelegateEvtSelectAttributeDialog, but the two are distinct,
 * non-interchangeable delegate types.
 */
namespace TXManaged
{
    public delegate void TXShowSelectAttributeDialog();
}
