using System.ComponentModel;
using System.Windows.Forms;

using SolroFen.Model;
using SolroFen.Internal.Frontend;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Designer.Controls.Design;
using SolroFen.Designer.Controls.Properties;

namespace SolroFen.Designer.Controls
{
    /// <summary>
    /// The sheet being designed: its property pages as tabs. A page added in the designer gets a new
    /// page descriptor of the sheet; a page removed is removed from the sheet.
    /// </summary>
    [Designer(typeof(SheetControlDesigner))]
    [ToolboxItem(false)]
    public class SheetControl : TabControl
    {
        private IDesignModeSheetDescriptor _descriptor;

        public SheetControl()
        {
        }

        [Browsable(false)]
        public IDesignModeSheetDescriptor Descriptor
        {
            get { return _descriptor; }
            set { _descriptor = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PropertyPageControl page = e.Control as PropertyPageControl;
            if (page == null || _descriptor == null)
                return;
            // a page that undo or redo puts back brings its descriptor
            if (page.Descriptor != null)
            {
                if (!_descriptor.PropertyPages.Contains(page.Descriptor))
                    _descriptor.Add(page.Descriptor);
                return;
            }
            page.Descriptor = DesignModePropertyPageDescriptor.NewPage(Locale.GetTranslation(Resources.SheetControlPageName) + TabCount);
            _descriptor.Add(page.Descriptor);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            PropertyPageControl page = e.Control as PropertyPageControl;
            if (page != null && page.Descriptor != null && _descriptor != null)
                _descriptor.RemovePage(page.Descriptor);
        }
    }
}
