/*
 * Interfaces tying the toolbox together. Toolbox and Toolbox.Tab implement ITab, and tabs and
 * items implement IToolboxObject. Following Owner links upward reaches the toolbox, whose Owner is
 * null.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;


namespace SolroFen.Designer.Controls
{
    public interface ITab
    {
        ITab Owner{get;}
        System.Drawing.Rectangle VisibleRectangle { get;}
        int Height { get;set;}
        int Width {get;}
        void Invalidate();
        Toolbox.ItemCollection Items{get;}
        Toolbox.TabCollection Categories { get; }
    }
    public interface IToolboxObject
    {
        string Text { get; set; }
        bool Selected{get;}
        bool Visible{get;}
        void EnsureVisible();
        void Select();
        ITab Owner { get; }
    }
}
