namespace TXManaged
{
    /// <summary>
    /// The editor window under the name the dialog handler uses.
    /// </summary>
    public class frmMain : FormMain
    {
    }
}
