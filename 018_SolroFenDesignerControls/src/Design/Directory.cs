/*
 * Marker type binding the standard FolderNameEditor, so its properties are edited by picking a
 * folder.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using SolroFen.Designer.Controls;

namespace SolroFen.Designer.Controls.Design
{
    [EditorAttribute(typeof(System.Windows.Forms.Design.FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class Directory { public Directory() { } }
}
