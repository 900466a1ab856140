/*
 * Handler signature for AttributeValueChanged, typed by the event data's T.
 */
namespace SolroFen.Frontend.Controls.Events
{
    public delegate void AttributeValueChangedEventHandler<T>(object sender, AttributeValueChangedEventArgs<T> e);
}
