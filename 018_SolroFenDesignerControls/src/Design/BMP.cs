/*
 * Marker type whose EditorAttribute makes property grids edit its properties with BmpEditor.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using SolroFen.Designer.Controls;

namespace SolroFen.Designer.Controls.Design
{
    [EditorAttribute(typeof(BmpEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class BMP
    {
        public BMP() { }
    }
}
