/*
 * Marker type whose EditorAttribute makes property grids edit its properties with the
 * UIComplexAttributeEditor drop-down.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using SolroFen.Designer.Controls;

namespace SolroFen.Designer.Controls.Design
{
    [EditorAttribute(typeof(UIComplexAttributeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class ComplexAttributeDescriptor { public ComplexAttributeDescriptor() { } }
}
