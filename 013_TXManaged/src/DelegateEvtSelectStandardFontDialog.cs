using System.Collections.Generic;
namespace TXManaged
{
    /// <summary>
    /// Defines a void callback taking a string dictionary; handlers can change its entries for the
    /// caller.
    /// </summary>
    public delegate void DelegateEvtSelectStandardFontDialog(Dictionary<string, string> dictStandardFont);
}
