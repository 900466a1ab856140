/*
 * Marker type binding FilterNameEditor, so its properties are edited by picking a filter file.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using SolroFen.Designer.Controls;

namespace SolroFen.Designer.Controls.Design
{
    [EditorAttribute(typeof(FilterNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class Filter { public Filter() { } }
}
