/*
 * Handler signature for the LostFocus event that IEditableUserControl2 declares.
 */
namespace SolroFen.Frontend.Controls.Events
{
    public delegate void LostFocusEventHandler(object sender, LostFocusEventArgs e);
}
