/*
 * Builds a form-design surface for one entity class and runs it as a window with two toolboxes and
 * a property grid. The constructor fills its own service container, switches the native front end
 * into design mode and looks up the sheet descriptor whose entity name matches the class name. It
 * then loads MainForm as the root component and fills it with a SheetControl, one
 * PropertyPageControl per page and one designer control per control descriptor. The undo service
 * is registered only after that, selection changes feed the property grid, and finished
 * transactions refresh it. A message filter handles right clicks inside the surface view, and
 * closing is refused while a placed control fails its own check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using SolroFen.Model;
using SolroFen.Internal.Frontend;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Designer.Controls;
using SolroFen.Designer.PageDesigner.Properties;

namespace SolroFen.Designer.PageDesigner
{
    /// <summary>
    /// The page designer's window: the sheet of an entity class, from the front end in design mode, on
    /// a design surface rooted at MainForm; the toolbox of the design type and the attribute toolbox on
    /// the left, the property grid on the right.
    /// </summary>
    public class PageDesigner : Form, IMessageFilter
    {
        /// <summary>
        /// Parent provider of the design surface. Services added here are found through the surface
        /// and the host, including ones added after loading such as the undo engine.
        /// </summary>
        private readonly ServiceContainer _services = new ServiceContainer();
        private readonly DesignSurface _surface;
        private readonly IDesignerHost _host;
        /// <summary>
        /// This toolbox and the attribute toolbox take turns as the registered IToolboxService;
        /// UseToolbox swaps them.
        /// </summary>
        private readonly HostToolbox _toolbox = new HostToolbox();
        private readonly AttributeToolbox _attributes = new AttributeToolbox();
        /// <summary>
        /// Shows whatever the designer's selection service reports as selected.
        /// </summary>
        private readonly PropGrid _propGrid = new PropGrid();

        /// <summary>
        /// The type sets the toolbox mode and the form's Type. The class name must equal a sheet's
        /// entity name, or FindSheet throws ArgumentException.
        /// </summary>
        public PageDesigner(DesignType type, string className)
        {
            Text = Locale.GetTranslation(Resources.DesignerTitel) + " - " + className;
            Size = new Size(1100, 720);

            _surface = new DesignSurface(_services);
            _services.AddService(typeof(IMenuCommandService), new MenuCommandService(_surface));
            _services.AddService(typeof(IToolboxService), _toolbox.Service);
            // Registered under its own class so designers can fetch the attribute toolbox by type.
            _services.AddService(typeof(AttributeToolbox), _attributes);
            _services.AddService(typeof(INameCreationService), new NameCreationService());
            // One instance serves both serialization service types, so both lookups reach the same
            // object.
            DesignerSerializationService serialization = new DesignerSerializationService(_surface);
            _services.AddService(typeof(ComponentSerializationService), serialization);
            _services.AddService(typeof(IDesignerSerializationService), serialization);

            // The toolbox clicked last serves the design surface.
            _toolbox.MouseDown += delegate { UseToolbox(_toolbox.Service); };
            _attributes.MouseDown += delegate { UseToolbox(_attributes.Service); };
            _toolbox.Mode = type;
            // The toolbox layout file is built from the lower-cased type name and "designer" in
            // the project's templates. A saved layout is loaded when present; otherwise the items
            // are generated fresh.
            string layout = FileSystem.ConstructPath(FileSystem.Area.Project, FileSystem.Section.Templates, type.ToString().ToLower(), "designer");
            if (File.Exists(layout))
                _toolbox.Load(layout);
            else
                _toolbox.GenerateToolboxItems();

            // Design mode is switched on before the sheets are read from the front end.
            NativeMethods.Frontend_SetDesignMode(1);
            IDesignModeSheetDescriptor sheet = FindSheet(className);
            // The attribute toolbox is filled from the entity description of the sheet being
            // designed.
            _attributes.Initialize(sheet.EntityDesc);

            // BeginLoad with a type creates a MainForm instance as the root component, reachable
            // afterwards through the host.
            _surface.BeginLoad(typeof(MainForm));
            _host = (IDesignerHost)_surface.GetService(typeof(IDesignerHost));
            MainForm form = (MainForm)_host.RootComponent;
            form.Type = type;
            form.Text = sheet.EntityDesc.PrintName;
            // LoadSheet creates every component through the host, so each one is sited and appears
            // in the container walked below.
            LoadSheet(form, sheet);
            foreach (IComponent component in _host.Container.Components)
            {
                // Components without a SnapToGrid property get a null descriptor and are skipped.
                // A missing setting converts to false.
                PropertyDescriptor snap = TypeDescriptor.GetProperties(component)["SnapToGrid"];
                if (snap != null)
                    snap.SetValue(component, Convert.ToBoolean(PropertyService.Get("PitDesigner.SnapToGrid")));
            }

            // Undo and redo take the changes made from now on.
            UndoService undo = new UndoService(_host);
            _services.AddService(typeof(UndoEngine), undo);
            // This is the MenuCommandService registered above. Binding the standard Undo and Redo
            // commands routes those commands to the undo service.
            IMenuCommandService menu = (IMenuCommandService)_host.GetService(typeof(IMenuCommandService));
            menu.AddCommand(new MenuCommand(delegate { undo.Undo(); }, StandardCommands.Undo));
            menu.AddCommand(new MenuCommand(delegate { undo.Redo(); }, StandardCommands.Redo));

            ISelectionService selection = (ISelectionService)_host.GetService(typeof(ISelectionService));
            // Every selected component goes to the grid at once; an empty selection clears it.
            selection.SelectionChanged += delegate { _propGrid.SelectedObjects = selection.GetSelectedComponents().Cast<object>().ToArray(); };
            // What a drop, paste, undo or redo sets up shows once its transaction is done.
            _host.TransactionClosed += delegate { _propGrid.Refresh(); };

            // The left column splits the design-type toolbox on top from the attribute toolbox
            // below.
            SplitContainer tools = new SplitContainer { Dock = DockStyle.Left, Width = 220, Orientation = Orientation.Horizontal, SplitterDistance = 420 };
            _toolbox.Dock = _attributes.Dock = DockStyle.Fill;
            tools.Panel1.Controls.Add(_toolbox);
            tools.Panel2.Controls.Add(_attributes);
            _propGrid.Dock = DockStyle.Right;
            _propGrid.Width = 300;
            Control view = (Control)_surface.View;
            view.Dock = DockStyle.Fill;
            // The Fill view is added before the side panels. WinForms docks the last-added
            // controls first, so the grid and tools claim their edges and the view takes the rest.
            Controls.Add(view);
            Controls.Add(_propGrid);
            Controls.Add(tools);
            // Every message of the application passes through PreFilterMessage until Dispose
            // removes the filter.
            Application.AddMessageFilter(this);
        }

        public IDesignerHost Host
        {
            get { return _host; }
        }

        /// <summary>
        /// The service is removed first because ServiceContainer.AddService throws when the type is
        /// already registered.
        /// </summary>
        private void UseToolbox(IToolboxService service)
        {
            _services.RemoveService(typeof(IToolboxService));
            _services.AddService(typeof(IToolboxService), service);
        }

        /// <summary>
        /// Wraps each native sheet pointer and returns the first whose entity name equals
        /// className, compared case-sensitively. If none matches, it throws ArgumentException
        /// carrying the class name.
        /// </summary>
        private static unsafe IDesignModeSheetDescriptor FindSheet(string className)
        {
            foreach (IntPtr p in NativeMethods.Frontend_GetSheets())
            {
                DesignModeSheetDescriptor sheet = new DesignModeSheetDescriptor((CSolroFenFrontend_DesignModeSheetDescriptor*)p);
                if (sheet.EntityDesc.Name == className)
                    return sheet;
            }
            throw new ArgumentException(className);
        }

        /// <summary>Puts the sheet with its pages and their controls on the form.</summary>
        private void LoadSheet(MainForm form, IDesignModeSheetDescriptor sheetDesc)
        {
            // This local copy exists because InitControl takes the host by ref, and a readonly
            // field cannot be passed by ref outside the constructor.
            IDesignerHost host = _host;
            SheetControl sheet = (SheetControl)host.CreateComponent(typeof(SheetControl));
            sheet.Descriptor = sheetDesc;
            sheet.Dock = DockStyle.Fill;
            form.Controls.Add(sheet);
            // The page size comes in dialog units and is converted to pixels per axis for the
            // form's client area.
            form.ClientSize = new Size(Util.XDiaolgBoxToPixel(sheetDesc.PageSize.Width), Util.YDiaolgBoxToPixel(sheetDesc.PageSize.Height));

            List<IDesignModePropertyPageDescriptor> pages = new List<IDesignModePropertyPageDescriptor>();
            sheetDesc.GetDesignModePropertyPages(ref pages);
            foreach (IDesignModePropertyPageDescriptor pageDesc in pages)
            {
                // Each page component is named after its descriptor, so names come from the front
                // end rather than NameCreationService.
                PropertyPageControl page = (PropertyPageControl)host.CreateComponent(typeof(PropertyPageControl), pageDesc.Name);
                page.Host = host;
                page.Descriptor = pageDesc;
                sheet.Controls.Add(page);

                List<IDesignModeControlDescriptor> controls = new List<IDesignModeControlDescriptor>();
                pageDesc.GetDesignModeControls(ref controls);
                foreach (IDesignModeControlDescriptor desc in controls)
                {
                    // The designer class is found by name in MainForm's assembly: a Controltype
                    // "Text" maps to SolroFen.Designer.Controls.TextControl. Descriptors with no
                    // matching class are skipped and leave nothing on the page.
                    Type controlType = typeof(MainForm).Assembly.GetType("SolroFen.Designer.Controls." + desc.Controltype + "Control");
                    if (controlType == null)
                        continue;
                    ObvoTia control = (ObvoTia)host.CreateComponent(controlType, desc.ControlName);
                    // InitControl gets the descriptor and the host before the control is placed on
                    // its page.
                    control.InitControl(desc, ref host);
                    page.Controls.Add((Control)control);
                }
            }
        }

        /// <summary>Names a new component by its type, lower case first, and the first free number.</summary>
        private class NameCreationService : INameCreationService
        {
            public string CreateName(IContainer container, Type dataType)
            {
                // Example: for type ListBox the base is "listBox". The loop tries listBox1, then
                // listBox2 if listBox1 is taken, and so on, returning the first free name.
                string name = char.ToLower(dataType.Name[0]) + dataType.Name.Substring(1);
                int number = 1;
                while (container.Components[name + number] != null)
                    number++;
                return name + number;
            }

            public bool IsValidName(string name)
            {
                // "page_2" passes; "2page", "a-b" and "" fail. The first character may be an
                // underscore.
                return !string.IsNullOrEmpty(name) && !char.IsDigit(name[0]) && name.All(c => char.IsLetterOrDigit(c) || c == '_');
            }

            public void ValidateName(string name)
            {
                if (!IsValidName(name))
                    throw new ArgumentException(name);
            }
        }

        /// <summary>
        /// A right click on the designed form shows the context menu of the selection; on a selected
        /// control it keeps the selection (Mono's designers take the click for selecting it alone).
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // Only right button down (0x204) and up (0x205) on a control inside the surface view
            // are handled. Everything else returns false and passes on untouched.
            Control target = Control.FromHandle(m.HWnd);
            if ((m.Msg != 0x204 && m.Msg != 0x205) || target == null || !((Control)_surface.View).Contains(target))
                return false;
            if (m.Msg == 0x205)   // WM_RBUTTONUP
            {
                ((IMenuCommandService)_host.GetService(typeof(IMenuCommandService))).ShowContextMenu(MenuCommands.SelectionMenu, MousePosition.X, MousePosition.Y);
                // The button-up message still passes on after the selection's context menu is
                // shown.
                return false;
            }
            // On button down, the walk climbs to the nearest sited ancestor, the designed
            // component. The message is swallowed only when that component is already selected, so
            // an unselected one is still selected normally.
            while (target != null && target.Site == null)
                target = target.Parent;
            return target != null && ((ISelectionService)_host.GetService(typeof(ISelectionService))).GetComponentSelected(target);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The filter is removed before the surface is disposed, so no later message
                // reaches a disposed view.
                Application.RemoveMessageFilter(this);
                _surface.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>The designer is left only when every control of the form has what it needs.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base runs first, so FormClosing handlers run before the checks. Every placed
            // control is checked, even after one fails, and controls without a parent are not
            // checked.
            base.OnFormClosing(e);
            foreach (IComponent component in _host.Container.Components)
            {
                ObvoTia control = component as ObvoTia;
                if (control != null && ((Control)control).Parent != null && !control.CheckControl())
                    e.Cancel = true;
            }
        }
    }
}
