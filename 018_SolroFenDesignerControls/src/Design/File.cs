/*
 * Marker type binding the standard FileNameEditor, so its properties are edited through a file
 * dialog.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using SolroFen.Designer.Controls;

namespace SolroFen.Designer.Controls.Design
{
    [EditorAttribute(typeof(FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class File
    { public File() { }}
}
