/*
 * Adds a LostFocus event, typed with this namespace's handler, to IEditableUserControl.
 */
namespace SolroFen.Frontend.Controls
{
    public interface IEditableUserControl2<T> : IEditableUserControl<T>, IUserControl<T>
    {
        event SolroFen.Frontend.Controls.Events.LostFocusEventHandler LostFocus;
    }
}
