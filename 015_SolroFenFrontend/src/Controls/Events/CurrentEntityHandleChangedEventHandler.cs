/*
 * Handler signature for the CurrentEntityHandleChanged event that IEditableUserControl declares.
 */
namespace SolroFen.Frontend.Controls.Events
{
    public delegate void CurrentEntityHandleChangedEventHandler(object sender, CurrentEntityHandleChangedEventArgs e);
}
