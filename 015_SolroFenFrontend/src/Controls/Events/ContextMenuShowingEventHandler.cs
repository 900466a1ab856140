/*
 * Handler signature for the ContextMenuShowing event that IUserControl declares.
 */
namespace SolroFen.Frontend.Controls.Events
{
    public delegate void ContextMenuShowingEventHandler(object sender, ContextMenuShowingEventArgs e);
}
