using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SolroFen.Designer.Controls.Design
{
    /// <summary>
    /// The designer of a property page: a tool dragged from a toolbox and dropped on the page is placed
    /// where it is dropped (Mono's designer moves only the selected controls by a drop); any other drag
    /// is the base designer's.
    /// </summary>
    internal class PropertyPageDesigner : ParentControlDesigner
    {
        /// <summary>The toolbox service, when the dragged data is one of its tools; else null.</summary>
        private IToolboxService ToolOf(DragEventArgs de)
        {
            IToolboxService toolbox = (IToolboxService)GetService(typeof(IToolboxService));
            return toolbox != null && toolbox.IsToolboxItem(de.Data, (IDesignerHost)GetService(typeof(IDesignerHost))) ? toolbox : null;
        }

        protected override void OnDragEnter(DragEventArgs de)
        {
            if (ToolOf(de) != null)
                de.Effect = DragDropEffects.Copy;
            else
                base.OnDragEnter(de);
        }

        protected override void OnDragOver(DragEventArgs de)
        {
            if (ToolOf(de) != null)
                de.Effect = DragDropEffects.Copy;
            else
                base.OnDragOver(de);
        }

        protected override void OnDragDrop(DragEventArgs de)
        {
            IToolboxService toolbox = ToolOf(de);
            if (toolbox == null)
            {
                base.OnDragDrop(de);
                return;
            }
            ToolboxItem tool = toolbox.DeserializeToolboxItem(de.Data, (IDesignerHost)GetService(typeof(IDesignerHost)));
            CreateTool(tool, Control.PointToClient(new Point(de.X, de.Y)));
            toolbox.SelectedToolboxItemUsed();
        }
    }
}
