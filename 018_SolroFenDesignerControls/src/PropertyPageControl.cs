using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using SolroFen.Model;
using SolroFen.Internal.Frontend;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Designer.Controls.Properties;

namespace SolroFen.Designer.Controls
{
    /// <summary>
    /// A property page of the sheet being designed. A control placed on it from a toolbox gets a new
    /// control descriptor of the page; one placed from the attribute toolbox is bound to that tool's
    /// attribute. The attribute toolbox (a service of the designer host) offers the attributes that no
    /// control of the page shows.
    /// </summary>
    [Designer(typeof(Design.PropertyPageDesigner))]
    [ToolboxItem(false)]
    public class PropertyPageControl : TabPage
    {
        private IDesignerHost _host;
        private IDesignModePropertyPageDescriptor _descriptor;

        public PropertyPageControl()
        {
        }

        [Browsable(false)]
        public IDesignerHost Host
        {
            get { return _host; }
            set { _host = value; }
        }

        [Browsable(false)]
        [SRDisplayName("SRPropPageDescriptorName"), SRDescription("SRPropPageDescriptorDesc")]
        public IDesignModePropertyPageDescriptor Descriptor
        {
            get { return _descriptor; }
            set
            {
                _descriptor = value;
                if (value != null)
                    base.Text = value.Title;
            }
        }

        [SRDisplayName("SRPropPageTextName"), SRDescription("SRPropPageTextDesc"), SRCategory("SRGenerallyCategory")]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (_descriptor != null && _descriptor.Title != value)
                    _descriptor.Title = value;
            }
        }

        [SRDisplayName("SRPropPageTabPositionName"), SRDescription("SRPropPageTabPositionDesc"), SRCategory("SRGenerallyCategory")]
        public int TabPosition
        {
            get { return _descriptor == null ? 0 : _descriptor.TabPosition; }
            set { _descriptor.TabPosition = value; }
        }

        /// <summary>Gives the control a label of its own on the page, on its left, as its main control.</summary>
        internal void InitialLabelControl(ObvoTia control)
        {
            IDesignerHost host = _host;
            Control owner = (Control)control;
            ObvoTia label = (ObvoTia)host.CreateComponent(typeof(StaticTextControl));
            IDesignModeControlDescriptor desc = AddNewControl(IControlDescriptor.Type.StaticText, ((Control)label).Site.Name,
                new Rectangle(Math.Max(0, owner.Left - 106), owner.Top, 100, owner.Height));
            label.InitControl(desc, ref host);
            label.DisplayedText = Locale.GetTranslation(Resources.LabelName);
            TypeDescriptor.GetProperties(label)["Parent"].SetValue(label, this);

            control.MainControl = desc;
            control.NeedNewLable = false;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ObvoTia control = e.Control as ObvoTia;
            if (control == null || _host == null || _descriptor == null)
                return;

            // A control that the designer places from the selected tool of a toolbox: it is set up when
            // the designer's transaction of placing it closes, as then it has its place on the page.
            IToolboxService service = (IToolboxService)_host.GetService(typeof(IToolboxService));
            if (control.Descriptor == null && service != null && service.GetSelectedToolboxItem() != null)
            {
                AttributeToolbox.TBService attributes = service as AttributeToolbox.TBService;
                IComplexAttributeDescriptor attribute = attributes != null && attributes.Toolbox.SelectedItem is AttributeToolbox.AttributeItem
                    ? attributes.GetComplexAttributeDescriptor() : null;
                if (!_host.InTransaction)
                {
                    InitNewControl(control, attribute);
                    return;
                }
                DesignerTransactionCloseEventHandler placed = null;
                placed = delegate
                {
                    _host.TransactionClosing -= placed;
                    InitNewControl(control, attribute);
                };
                _host.TransactionClosing += placed;
                return;
            }
            // a control that undo, redo or paste puts on the page brings its descriptor
            if (control.Descriptor != null && !_descriptor.IsControlAdded(control.Descriptor))
                _descriptor.AddControl(control.Descriptor);
            EnableAttributeTool(control, false);
        }

        /// <summary>Gives a new control a new control descriptor of the page, bound to the attribute if one is given.</summary>
        private void InitNewControl(ObvoTia control, IComplexAttributeDescriptor attribute)
        {
            IDesignerHost host = _host;
            Control c = (Control)control;
            IDesignModeControlDescriptor desc = AddNewControl(control.Type, c.Site == null ? c.Name : c.Site.Name, c.Bounds);
            control.NeedNewLable = true;
            control.InitControl(desc, ref host);
            if (attribute != null)
                control.ComplexAttribute = attribute;
            EnableAttributeTool(control, false);
        }

        /// <summary>A new control descriptor of the page, of the type and name, placed on the bounds (pixels) in dialog units.</summary>
        private IDesignModeControlDescriptor AddNewControl(IControlDescriptor.Type type, string name, Rectangle bounds)
        {
            IDesignModeControlDescriptor desc = DesignModeControlDescriptor.NewControl(type, name);
            desc.Location = new Point(Util.XPixelToDiaolgBox(bounds.Left), Util.YPixelToDiaolgBox(bounds.Top));
            desc.SizeProp = new Size(Util.XPixelToDiaolgBox(bounds.Width), Util.YPixelToDiaolgBox(bounds.Height));
            _descriptor.AddControl(desc);
            return desc;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            ObvoTia control = e.Control as ObvoTia;
            if (control == null || control.Descriptor == null || _descriptor == null || control.TypeIsChanged)
                return;
            _descriptor.RemoveControl(control.Descriptor);
            EnableAttributeTool(control, true);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // a page that leaves the sheet takes its controls along: their attributes are offered again
            if (Parent == null)
                foreach (Control control in Controls)
                    if (control is ObvoTia)
                        EnableAttributeTool((ObvoTia)control, true);
        }

        private void EnableAttributeTool(ObvoTia control, bool enabled)
        {
            AttributeToolbox toolbox = _host == null ? null : _host.GetService(typeof(AttributeToolbox)) as AttributeToolbox;
            if (toolbox != null && control.ComplexAttribute != null)
                toolbox.EnableItem(control.ComplexAttribute, enabled);
        }
    }
}
