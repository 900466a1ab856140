/*
 * Drives the page designer for the Person sheet as a user would, in the FM and MDD design types.
 * The helpers open and show a designer, pump window messages, find controls and components by type
 * or site name, and set the selection through ISelectionService. They place toolbox tools through
 * a simulated click plus ToolPicked or a reflected drag-drop, click context-menu entries by name,
 * close message boxes with a timer, and feed mouse messages to a control's window target. The
 * tests check the toolbox contents and saved layout, the attribute toolbox, property-grid
 * converters, editors and read-only state, and the adding and removing of sheet pages. They also
 * check the alignment, clipboard and undo/redo commands. Each test destroys or undoes what it
 * added so that the shared store and the loaded sheet stay as they were.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using SolroFen.Designer.Controls;
using SolroFen.Designer.PageDesigner;
using SolroFen.Designer.PageDesigner.ContextMenu;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Internal.Model.Descriptor;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Model;
using MenuCommandService = SolroFen.Designer.PageDesigner.MenuCommandService;
using Xunit;

/// <summary>
/// Disabling parallelization keeps the designer tests apart from other collections. They all use
/// the one UI message loop and the shared kernel store.
/// </summary>
[CollectionDefinition("designer", DisableParallelization = true)]
public class DesignerCollection { }

// The page designer on the Person sheet of the kernel stand-in, shown as the program shows it. The
// kernel keeps one store for the process: each test works on controls and pages of its own.
[Collection("designer")]
public class DesignerTests
{
    /// <summary>
    /// Shows the form and pumps messages before returning, so handles, layout and the toolboxes
    /// exist when a test starts looking for them.
    /// </summary>
    static PageDesigner Open(DesignType type = DesignType.FM)
    {
        PageDesigner designer = new PageDesigner(type, "Person");
        designer.Show();
        Pump();
        return designer;
    }

    /// <summary>
    /// Runs a fixed ten rounds of DoEvents, not until the queue is idle. Work posted later than
    /// that is not waited for.
    /// </summary>
    static void Pump()
    {
        for (int i = 0; i < 10; i++)
            Application.DoEvents();
    }

    /// <summary>
    /// Walks the control tree depth first, yielding a control before its own children, so nested
    /// toolboxes and grids are found wherever they sit.
    /// </summary>
    static IEnumerable<T> All<T>(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            if (c is T)
                yield return (T)(object)c;
            foreach (T t in All<T>(c))
                yield return t;
        }
    }

    /// <summary>
    /// Collects the items of each tab together with those of its sub-categories, recursively, in
    /// tab order.
    /// </summary>
    static IEnumerable<Toolbox.Item> Tools(IEnumerable<Toolbox.Tab> tabs)
    {
        return tabs.SelectMany(t => t.Items.Concat(Tools(t.Categories)));
    }

    /// <summary>
    /// Looks the component up by its site name. An unknown name gives null, which the undo checks
    /// rely on.
    /// </summary>
    static T Named<T>(PageDesigner designer, string name)
    {
        return (T)designer.Host.Container.Components[name];
    }

    static PropertyPageControl General(PageDesigner designer)
    {
        return Named<PropertyPageControl>(designer, "General");
    }

    /// <summary>
    /// Replaces the whole current selection with the given components.
    /// </summary>
    static void Select(PageDesigner designer, params object[] components)
    {
        ((ISelectionService)designer.Host.GetService(typeof(ISelectionService))).SetSelectedComponents(components);
    }

    // Clicks the tool in the toolbox and places it on the page, as the designer does with a picked tool,
    // or drops it on the page at the point (in the page), as a drag from the toolbox ends.
    static Control Place(PageDesigner designer, Toolbox toolbox, string tool, PropertyPageControl page, Point? drop = null)
    {
        // EnsureVisible, Refresh and Pump make sure the item is scrolled in and laid out, so the
        // hit test below can find its row.
        Toolbox.Item item = Tools(toolbox.Categories).First(i => i.Text == tool);
        item.EnsureVisible();
        toolbox.Refresh();
        Pump();
        // Scans x=30 from the top, pixel by pixel, for the first y on which the hit test returns
        // the item. First throws if it is not in the upper 2000 pixels.
        int y = Enumerable.Range(0, 2000).First(i => toolbox.HitTest(new Point(30, i)) == item);
        // The protected OnMouseDown is called by reflection, as a left click would, to make this
        // item the toolbox's selected tool.
        typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(toolbox, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 30, y, 0) });
        Control[] before = page.Controls.Cast<Control>().ToArray();
        // The page is selected so that the root designer's ToolPicked places the tool on this
        // page.
        Select(designer, page);
        IToolboxService service = (IToolboxService)designer.Host.GetService(typeof(IToolboxService));
        if (drop == null)
            ((IToolboxUser)designer.Host.GetDesigner(designer.Host.RootComponent)).ToolPicked(service.GetSelectedToolboxItem());
        else
        {
            // DragEventArgs takes screen coordinates, so the drop point on the page is converted
            // first.
            Point screen = page.PointToScreen(drop.Value);
            typeof(ControlDesigner).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DragEventArgs) }, null)
                .Invoke(designer.Host.GetDesigner(page), new object[] { new DragEventArgs(new DataObject(item), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy) });
        }
        Pump();
        // The placed control is the one that was not on the page before. First throws if nothing
        // was added.
        return page.Controls.Cast<Control>().Except(before).First();
    }

    // Runs the action, closing the message boxes it shows; their count.
    static int CloseMessageBoxes(Action action)
    {
        int count = 0;
        // A Windows Forms timer ticks on the UI thread, so it also fires while a modal message box
        // runs its own loop inside the action.
        Timer timer = new Timer { Interval = 300 };
        timer.Tick += delegate
        {
            // Boxes are matched by the type name "MessageBoxForm". ToList takes a copy first
            // because closing a box changes OpenForms.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                count++;
                box.Close();
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); }
        return count;
    }

    static void Click(DesignerContextMenu menu, string name)
    {
        // The lambda is declared first as null so that it can call itself on every drop-down.
        // Single then fails on a missing or duplicate name.
        Func<ToolStripItemCollection, IEnumerable<ToolStripItem>> all = null;
        all = items => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem ? all(((ToolStripMenuItem)i).DropDownItems) : new ToolStripItem[0]));
        all(menu.Items).Single(i => i.Name == name).PerformClick();
    }

    // Hands the control's designer a mouse message at the point (in the control), as the window does.
    static void Mouse(Control control, int message, int x, int y)
    {
        // The low 16 bits of the parameter hold x and the high bits hold y. For x=200 and y=8 that
        // is 8<<16 | 200 = 524488. Reading Handle creates the window if needed.
        Message m = Message.Create(control.Handle, message, IntPtr.Zero, (IntPtr)((y << 16) | x));
        control.WindowTarget.OnMessage(ref m);
    }

    /// <summary>
    /// The context carries only the edited instance, with no container, property or services, and
    /// accepts every change. Converters that need the component take it from Instance.
    /// </summary>
    class Context : ITypeDescriptorContext
    {
        public Context(object instance) { Instance = instance; }
        public object Instance { get; }
        public IContainer Container { get { return null; } }
        public PropertyDescriptor PropertyDescriptor { get { return null; } }
        public object GetService(Type serviceType) { return null; }
        public bool OnComponentChanging() { return true; }
        public void OnComponentChanged() { }
    }

    [Fact]
    public void ToolPlacedOnAPageGetsAControlDescriptorOfThePage()
    {
        using (PageDesigner designer = Open())
        {
            HostToolbox toolbox = All<HostToolbox>(designer).Single();
            ObvoTia control = (ObvoTia)Place(designer, toolbox, "MultiLineEditControl", General(designer));

            // The new control's descriptor has the tool's control type and is registered with the
            // page's descriptor. Placing the tool clears the toolbox selection.
            Assert.Equal(IControlDescriptor.Type.MultiLineEdit, control.Descriptor.Controltype);
            Assert.True(General(designer).Descriptor.IsControlAdded(control.Descriptor));
            Assert.Null(toolbox.GetSelectedToolboxItem());
            designer.Host.DestroyComponent((IComponent)control);

            // the button tools are placed as controls of their own type
            foreach (string tool in new[] { "CrystalReportButtonControl", "UsergroupListButtonControl" })
            {
                Control button = Place(designer, toolbox, tool, General(designer));
                Assert.Equal(tool, button.GetType().Name);
                // Turning "Visibel" off greys the button's inner control to
                // SystemColors.ActiveBorder.
                TypeDescriptor.GetProperties(button)["Visibel"].SetValue(button, false);
                Assert.Equal(SystemColors.ActiveBorder, button.Controls[0].ForeColor);
                designer.Host.DestroyComponent((IComponent)button);
            }
        }
    }

    [Fact]
    public void ToolDroppedOnAPageIsPlacedWhereItIsDropped()
    {
        using (PageDesigner designer = Open())
        {
            HostToolbox toolbox = All<HostToolbox>(designer).Single();
            Control control = Place(designer, toolbox, "MultiLineEditControl", General(designer), new Point(200, 150));

            Assert.Equal(new Point(200, 150), control.Location);
            Assert.True(General(designer).Descriptor.IsControlAdded(((ObvoTia)control).Descriptor));
            Assert.Null(toolbox.GetSelectedToolboxItem());
            designer.Host.DestroyComponent((IComponent)control);
        }
    }

    [Fact]
    public void ToolboxOffersTheControlsOfTheDesignType()
    {
        using (PageDesigner designer = Open())
        {
            HostToolbox toolbox = All<HostToolbox>(designer).Single();
            // In FM the toolbox has 10 categories, and the edit category lists its five edit tools
            // in this order. In MDD only five tools are offered over all categories.
            Assert.Equal(10, toolbox.Categories.Count);
            Assert.Equal(new[] { "EditControl", "MultiLineEditControl", "PasswordEditControl", "EntityIdEditControl", "UnitEditControl" },
                toolbox.Categories["ToolboxCategoryEdit"].Items.Select(i => i.Text));
        }
        using (PageDesigner designer = Open(DesignType.MDD))
        {
            HostToolbox toolbox = All<HostToolbox>(designer).Single();
            Assert.Equal(new[] { "EditControl", "StaticTextControl", "ReferenceControl", "GroupBoxControl", "CheckBoxControl" },
                Tools(toolbox.Categories).Select(i => i.Text));
        }
    }

    [Fact]
    public void ToolboxLayoutIsSavedLoadedAtTheStartAndReset()
    {
        // The FM designer's toolbox layout file in the project templates. It is deleted in finally
        // so that later designers do not load the changed layout.
        string path = FileSystem.ConstructPath(FileSystem.Area.Project, FileSystem.Section.Templates, "fm", "designer");
        try
        {
            using (PageDesigner designer = Open())
            {
                HostToolbox toolbox = All<HostToolbox>(designer).Single();
                Tools(toolbox.Categories).First(i => i.Text == "EditControl").Text = "Name field";
                toolbox.Categories[0].Opened = true;
                // The second context-menu entry saves the layout with the renamed item. The first
                // then resets the toolbox, dropping the new text.
                toolbox.ContextMenuStrip.Items[1].PerformClick();
                Assert.Contains("Text=\"Name field\"", File.ReadAllText(path));

                toolbox.ContextMenuStrip.Items[0].PerformClick();
                Assert.DoesNotContain(Tools(toolbox.Categories), i => i.Text == "Name field");
            }
            using (PageDesigner designer = Open())
            {
                HostToolbox toolbox = All<HostToolbox>(designer).Single();
                // A newly opened designer loads the saved layout, so the renamed item keeps its
                // text and its EditControl tool, and the first category is open.
                HostToolbox.HostItem loaded = (HostToolbox.HostItem)Tools(toolbox.Categories).First(i => i.Text == "Name field");
                Assert.Equal("EditControl", loaded.ToolboxItem.DisplayName);
                Assert.True(toolbox.Categories[0].Opened);
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void AttributeToolPlacesABoundControlWithALabelAndIsOfferedOnlyWhileUnused()
    {
        using (PageDesigner designer = Open())
        {
            AttributeToolbox attributes = All<AttributeToolbox>(designer).Single();
            Func<string, Toolbox.Item> tool = name => Tools(attributes.Categories).Single(i => i.Text == name);
            // NAME is disabled from the start, while SALARY is offered.
            Assert.False(tool("NAME").Enabled);
            Assert.True(tool("SALARY").Enabled);

            ObvoTia control = (ObvoTia)Place(designer, attributes, "AGE", General(designer));
            Assert.Equal("AGE", control.Descriptor.ComplexAttributeDesc.Name);
            // The label placed with the attribute is the control whose descriptor is the bound
            // control's MainControl. It sits on the same top line and shows "LabelName".
            ObvoTia label = General(designer).Controls.OfType<ObvoTia>().Single(c => c.Descriptor == control.MainControl);
            Assert.Equal(((Control)control).Top, ((Control)label).Top);
            Assert.Equal("LabelName", label.DisplayedText);
            // A placed attribute is disabled in the attribute toolbox. Destroying its control
            // enables it again.
            Assert.False(tool("AGE").Enabled);

            designer.Host.DestroyComponent((IComponent)control);
            Assert.True(tool("AGE").Enabled);
            designer.Host.DestroyComponent((IComponent)label);
        }
    }

    [Fact]
    public void PropertyGridShowsThePropertiesOfTheDesignTypeAndTheControlsOwn()
    {
        using (PageDesigner designer = Open())
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(Named<object>(designer, "edName"));
            // In FM, ComplexAttribute is browsable, Anchor is hidden, and the drill-down level is
            // offered as an extra property. In MDD, ComplexAttribute is hidden.
            Assert.True(properties["ComplexAttribute"].IsBrowsable);
            Assert.False(properties["Anchor"].IsBrowsable);
            Assert.Contains(properties.Cast<PropertyDescriptor>(), p => p.DisplayName == "PropDrillDownLevelName");
        }
        using (PageDesigner designer = Open(DesignType.MDD))
            Assert.False(TypeDescriptor.GetProperties(Named<object>(designer, "edName"))["ComplexAttribute"].IsBrowsable);
    }

    [Fact]
    public void PropertyGridConvertsUnitsPositionsTypesAndAttributePaths()
    {
        using (PageDesigner designer = Open())
        {
            ObvoTia height = Named<ObvoTia>(designer, "edHeight");
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(height);
            Context context = new Context(height);

            TypeConverter units = properties["Unit"].Converter;
            // Units are shown as "name [label]" and convert back from that text. The unit is set
            // back to centimetres at the end.
            Assert.Equal(new[] { "Millimetre [mm]", "Centimetre [cm]", "Metre [m]" },
                units.GetStandardValues(context).Cast<object>().Select(u => units.ConvertToString(context, u)));
            properties["Unit"].SetValue(height, units.ConvertFromString(context, "Millimetre [mm]"));
            Assert.Equal("mm", height.Descriptor.Unit.Label);
            properties["Unit"].SetValue(height, units.ConvertFromString(context, "Centimetre [cm]"));

            PitPosition position = height.Position;
            // The position text is x, y, width and height in dialog units. The control's Location
            // is converted to pixels, while the descriptor keeps 100, 50. The old position is
            // restored afterwards.
            properties["Position"].SetValue(height, properties["Position"].Converter.ConvertFromInvariantString("100, 50, 210, 20"));
            Assert.Equal(new Point(Util.XDiaolgBoxToPixel(100), Util.YDiaolgBoxToPixel(50)), ((Control)height).Location);
            Assert.Equal(new Point(100, 50), height.Descriptor.Location);
            height.Position = position;

            // The attribute converter turns a dotted path into a complex attribute descriptor
            // whose selected attribute is its last segment.
            IComplexAttributeDescriptor city = (IComplexAttributeDescriptor)properties["ComplexAttribute"].Converter.ConvertFrom(context, null, "COMPANY.CITY");
            Assert.Equal("CITY", city.SelAttributeDesc.Name);
            Assert.Equal("UIComplexAttributeEditor", properties["ComplexAttribute"].GetEditor(typeof(UITypeEditor)).GetType().Name);
        }
        using (PageDesigner designer = Open(DesignType.MDD))
        {
            object name = Named<object>(designer, "edName");
            // The type values are sorted before the comparison, so the converter's own order does
            // not matter.
            Assert.Equal(new[] { "Attribute", "Calendar", "Checkbox", "Photo", "Picture", "Text" },
                TypeDescriptor.GetProperties(name)["Type"].Converter.GetStandardValues(new Context(name)).Cast<object>().Select(t => t.ToString()).OrderBy(t => t));
        }
    }

    // Shows the editor's file dialog and types the file into it, as a user does.
    static string Pick(PropertyDescriptor property, string file)
    {
        // EditValue shows a modal file dialog and blocks. The timer fires once, 1.5 s later,
        // inside that dialog's loop, types the path through the xdotool program and presses
        // Return. The edited value is returned as a string.
        Timer typing = new Timer { Interval = 1500 };
        typing.Tick += delegate
        {
            typing.Stop();
            Process.Start("xdotool", "type --delay 20 " + file).WaitForExit();
            Process.Start("xdotool", "key Return").WaitForExit();
        };
        typing.Start();
        return (string)((UITypeEditor)property.GetEditor(typeof(UITypeEditor))).EditValue(null, null, "");
    }

    [Fact]
    public void PropertyGridPicksBitmapAndFilterFilesRelativeToTheProgram()
    {
        string file = Path.Combine(Path.GetTempPath(), "designer-logo.bmp");
        // A 4 by 4 bitmap in the temp folder serves as the file to pick.
        new Bitmap(4, 4).Save(file, ImageFormat.Bmp);
        using (PageDesigner designer = Open())
        {
            Control reference = Place(designer, All<HostToolbox>(designer).Single(), "ReferenceControl", General(designer));
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(reference);
            Func<string, PropertyDescriptor> property = name => properties.Cast<PropertyDescriptor>().Single(p => p.DisplayName == name);

            string bitmap = Pick(property("PropBitmapName"), file);
            // The editor turns the picked absolute path into a relative one that ends with
            // "/designer-logo.bmp".
            Assert.False(Path.IsPathRooted(bitmap));
            Assert.EndsWith("/designer-logo.bmp", bitmap);
            property("PropBitmapName").SetValue(reference, bitmap);
            // The extra property is kept in the DataFieldList text as "=" followed by the value.
            Assert.Contains("=" + bitmap, TypeDescriptor.GetProperties(reference)["DataFieldList"].GetValue(reference).ToString());

            Assert.Equal("FilterNameEditor", property("PropFilterName").GetEditor(typeof(UITypeEditor)).GetType().Name);
            Assert.EndsWith("/designer-logo.bmp", Pick(property("PropFilterName"), file));
            designer.Host.DestroyComponent((IComponent)reference);
        }
    }

    [Fact]
    public void PropertyGridShowsDerivedControlsReadOnly()
    {
        using (PageDesigner designer = Open())
        {
            PropGrid grid = All<PropGrid>(designer).Single();
            ObvoTia name = Named<ObvoTia>(designer, "edName");
            // A derived control's Tooltip is read-only in the grid. IsDerived is reset before the
            // next control is checked.
            name.IsDerived = true;
            grid.SelectedObject = name;
            Assert.True(TypeDescriptor.GetProperties(name)["Tooltip"].IsReadOnly);

            name.IsDerived = false;
            object height = Named<object>(designer, "edHeight");
            grid.SelectedObject = height;
            Assert.False(TypeDescriptor.GetProperties(height)["Tooltip"].IsReadOnly);
        }
    }

    [Fact]
    public void ControlTypeChangeRecreatesTheControlOnItsDescriptor()
    {
        using (PageDesigner designer = Open())
        {
            ObvoTia edit = (ObvoTia)Place(designer, All<HostToolbox>(designer).Single(), "EditControl", General(designer));
            IDesignModeControlDescriptor desc = edit.Descriptor;
            PitPosition shown = edit.Position;
            Rectangle bounds = ((Control)edit).Bounds;
            // Setting Type recreates the control as a PasswordEditControl on the same descriptor,
            // with the same bounds, and takes the old control off the page.
            TypeDescriptor.GetProperties(edit)["Type"].SetValue(edit, IControlDescriptor.Type.PasswordEdit);

            ObvoTia password = General(designer).Controls.OfType<ObvoTia>().Single(c => c.Descriptor == desc);
            Assert.Equal("PasswordEditControl", password.GetType().Name);
            Assert.Equal(bounds, ((Control)password).Bounds);
            Assert.Null(((Control)edit).Parent);
            Assert.Equal(IControlDescriptor.Type.PasswordEdit, desc.Controltype);
            designer.Host.DestroyComponent((IComponent)password);
        }
    }

    [Fact]
    public void ControlsWithoutWhatTheyNeedKeepTheDesignerOpen()
    {
        using (PageDesigner designer = Open())
        {
            ObvoTia edit = (ObvoTia)Place(designer, All<HostToolbox>(designer).Single(), "EditControl", General(designer));
            // A new edit control has no attribute, so CheckControl fails with at least one
            // message. Closing the designer is refused with a message and the form stays visible.
            Assert.NotEqual(0, CloseMessageBoxes(() => Assert.False(edit.CheckControl())));
            Assert.NotEqual(0, CloseMessageBoxes(designer.Close));
            Assert.True(designer.Visible);

            // Binding the control to the page entity's STATUS attribute is enough for the check to
            // pass.
            edit.ComplexAttribute = ((PropertyPageControl)((Control)edit).Parent).Descriptor.EntityDesc.GetComplexAttributeDesc("STATUS");
            Assert.True(edit.CheckControl());
            designer.Host.DestroyComponent((IComponent)edit);
        }
    }

    [Fact]
    public void SheetDesignerAddsAndRemovesPages()
    {
        using (PageDesigner designer = Open())
        {
            SheetControl sheet = All<SheetControl>(designer).Single();
            // A right press on the tabs selects the sheet; its tabs take the release (and open the context menu).
            // Then, with a control selected, the pointer moves over the sheet.
            Select(designer, designer.Host.RootComponent);
            Mouse(sheet, 0x204, 200, 8);
            Select(designer, Named<object>(designer, "edName"));
            Mouse(sheet, 0x200, 100, 150);
            Mouse(sheet, 0x200, 110, 160);
            Select(designer, sheet);
            DesignerVerbCollection verbs = designer.Host.GetDesigner(sheet).Verbs;
            // The page count is taken before adding. The new page becomes the sheet's selected tab
            // and is registered with the sheet's descriptor.
            int pages = sheet.Descriptor.PropertyPages.Count;

            verbs.Cast<DesignerVerb>().Single(v => v.Text == "SheetDesignerAddPage").Invoke();
            PropertyPageControl page = (PropertyPageControl)sheet.SelectedTab;
            string name = page.Site.Name;
            Assert.Equal(pages + 1, sheet.Descriptor.PropertyPages.Count);
            Assert.Contains(page.Descriptor, sheet.Descriptor.PropertyPages);

            // Removing the page takes it out of the descriptor, the tab pages and the selection.
            verbs.Cast<DesignerVerb>().Single(v => v.Text == "SheetDesignerRemovePage").Invoke();
            Assert.Equal(pages, sheet.Descriptor.PropertyPages.Count);
            Assert.DoesNotContain(page, sheet.TabPages.Cast<TabPage>());
            Assert.DoesNotContain(page, ((ISelectionService)designer.Host.GetService(typeof(ISelectionService))).GetSelectedComponents().Cast<object>());

            DesignerContextMenu menu = new DesignerContextMenu((MenuCommandService)designer.Host.GetService(typeof(IMenuCommandService)));
            // Undo brings the page back under the same site name, on this sheet and in its
            // descriptor. Redo removes it again, so the sheet ends as it started.
            Click(menu, "undo");
            Assert.Same(sheet, Named<Control>(designer, name).Parent);
            Assert.Contains(page.Descriptor, sheet.Descriptor.PropertyPages);
            Click(menu, "redo");
        }
    }

    [Fact]
    public void SheetDesignerRemovingAPageOffersTheAttributesOfItsControlsAgain()
    {
        using (PageDesigner designer = Open())
        {
            SheetControl sheet = All<SheetControl>(designer).Single();
            AttributeToolbox attributes = All<AttributeToolbox>(designer).Single();
            Select(designer, sheet);
            DesignerVerbCollection verbs = designer.Host.GetDesigner(sheet).Verbs;
            verbs.Cast<DesignerVerb>().Single(v => v.Text == "SheetDesignerAddPage").Invoke();
            // SALARY placed on the new page is disabled in the attribute toolbox. Removing the
            // page enables it again.
            Place(designer, attributes, "SALARY", (PropertyPageControl)sheet.SelectedTab);
            Assert.False(Tools(attributes.Categories).Single(i => i.Text == "SALARY").Enabled);

            Select(designer, sheet);
            verbs.Cast<DesignerVerb>().Single(v => v.Text == "SheetDesignerRemovePage").Invoke();
            Assert.True(Tools(attributes.Categories).Single(i => i.Text == "SALARY").Enabled);
        }
    }

    [Fact]
    public void ContextMenuAlignsSizesSpacesCentersOrdersAndRedefines()
    {
        using (PageDesigner designer = Open())
        {
            HostToolbox toolbox = All<HostToolbox>(designer).Single();
            PropertyPageControl page = General(designer);
            Control first = Place(designer, toolbox, "EditControl", page);
            Control second = Place(designer, toolbox, "EditControl", page);
            // The second control is moved right and down and made wider, so each command has
            // something to change. Every assertion is checked right after its command, and each
            // command works on the result of the ones before it.
            second.Bounds = new Rectangle(first.Left + 60, first.Bottom + 40, first.Width + 30, first.Height);
            Select(designer, first, second);
            DesignerContextMenu menu = new DesignerContextMenu((MenuCommandService)designer.Host.GetService(typeof(IMenuCommandService)));
            Action<string> click = name => Click(menu, name);

            click("alignLeft");
            Assert.Equal(first.Left, second.Left);
            click("sizeToControlWidth");
            Assert.Equal(first.Width, second.Width);
            click("vertSpaceConcatenate");
            Assert.Equal(first.Bottom, second.Top);
            click("centerHorizontally");
            // Centering puts the middle of the first control within 3 pixels of the middle of the
            // page's client area.
            Assert.InRange(first.Left + first.Width / 2 - page.ClientSize.Width / 2, -3, 3);
            click("tabOrder");
            Assert.True(((ObvoTia)first).TabPosition < ((ObvoTia)second).TabPosition);
            click("sendToBack");
            // Sending to back moves the second control to the last child index of the page.
            Assert.Equal(page.Controls.Count - 1, page.Controls.GetChildIndex(second));

            ((ObvoTia)first).IsDerived = true;
            // Redefine clears IsDerived on the derived control. Delete then removes both selected
            // controls from the page.
            click("redefine");
            Assert.False(((ObvoTia)first).IsDerived);

            click("delete");
            Assert.Null(first.Parent);
            Assert.Null(second.Parent);
        }
    }

    [Fact]
    public void ContextMenuCopiesPastesUndoesAndRedoes()
    {
        using (PageDesigner designer = Open())
        {
            PropertyPageControl page = General(designer);
            ObvoTia first = (ObvoTia)Place(designer, All<HostToolbox>(designer).Single(), "EditControl", page);
            // DisplayedText is set to "Copied" so the pasted control can be told apart from the
            // original.
            TypeDescriptor.GetProperties(first)["DisplayedText"].SetValue(first, "Copied");
            DesignerContextMenu menu = new DesignerContextMenu((MenuCommandService)designer.Host.GetService(typeof(IMenuCommandService)));
            Select(designer, first);
            Click(menu, "copy");
            Select(designer, page);
            Click(menu, "paste");

            // The paste has a descriptor of its own that the page registers, and a new site name.
            ObvoTia copy = page.Controls.OfType<ObvoTia>().Single(c => c != first && c.DisplayedText == "Copied");
            string name = ((Control)copy).Site.Name;
            Assert.NotSame(first.Descriptor, copy.Descriptor);
            Assert.True(page.Descriptor.IsControlAdded(copy.Descriptor));
            // Undo removes the pasted component from the container and from the page's descriptor.
            // Redo restores it with its label under the same name.
            Click(menu, "undo");
            Assert.Null(Named<Control>(designer, name));
            Assert.False(page.Descriptor.IsControlAdded(copy.Descriptor));
            Click(menu, "redo");
            Assert.Equal("Copied", Named<ObvoTia>(designer, name).Descriptor.Label);
            Assert.True(page.Descriptor.IsControlAdded(Named<ObvoTia>(designer, name).Descriptor));

            name = ((Control)first).Site.Name;
            Select(designer, first);
            // Deleting and then undoing brings back the original under its name, with the same
            // descriptor object, registered with the page.
            Click(menu, "delete");
            Click(menu, "undo");
            Assert.Same(page, Named<Control>(designer, name).Parent);
            Assert.Same(first.Descriptor, Named<ObvoTia>(designer, name).Descriptor);
            Assert.True(page.Descriptor.IsControlAdded(first.Descriptor));
        }
    }

    [Fact]
    public void SizeToGridFitsTheSizeToTheGridAndSnapLinesAreAsSet()
    {
        using (PageDesigner designer = Open())
        {
            object root = designer.Host.RootComponent;
            Control field = Named<Control>(designer, "edName");
            // The size is given in pixels. With a grid width of 8, for example, the width of 105
            // becomes 13 * 8 = 104.
            field.Size = new Size(105, 59);
            Select(designer, field);
            Click(new DesignerContextMenu((MenuCommandService)designer.Host.GetService(typeof(IMenuCommandService))), "SizeToGrid");
            Size grid = (Size)TypeDescriptor.GetProperties(root)["GridSize"].GetValue(root);
            Assert.Equal(105 / grid.Width * grid.Width, field.Width);
            // the height goes to whole dialog units, a pixel less here
            Assert.InRange(field.Height, 59 / grid.Height * grid.Height - 1, 59 / grid.Height * grid.Height);

            ControlDesigner name = (ControlDesigner)designer.Host.GetDesigner(Named<IComponent>(designer, "edName"));
            // With snap lines on, the control's designer offers a baseline snap line. With the
            // setting off it offers none, and the setting is turned back on afterwards.
            Assert.Contains(name.SnapLines.Cast<SnapLine>(), s => s.SnapLineType == SnapLineType.Baseline);
            PropertyService.Set("PitDesigner.UseSnaplines", false);
            Assert.Empty(name.SnapLines);
            PropertyService.Set("PitDesigner.UseSnaplines", true);
        }
    }

    [Fact]
    public void ToolboxServiceFindsAddsAndRemovesToolsByCategory()
    {
        using (PageDesigner designer = Open())
        {
            HostToolbox toolbox = All<HostToolbox>(designer).Single();
            IToolboxService service = toolbox.Service;
            // An unknown category throws ArgumentException.
            Assert.Throws<ArgumentException>(() => service.GetToolboxItems("No such category"));

            ToolboxItem edit = service.GetToolboxItems("ToolboxCategoryEdit").Cast<ToolboxItem>().Single(i => i.DisplayName == "EditControl");
            // Removing the item from the edit category leaves it in the all-controls category.
            // Adding it back appends it at the end of the edit category.
            service.RemoveToolboxItem(edit);
            Assert.DoesNotContain(toolbox.Categories["ToolboxCategoryEdit"].Items, i => i.Text == "EditControl");
            Assert.Contains(toolbox.Categories["ToolboxCategoryAllControls"].Items, i => i.Text == "EditControl");

            service.AddToolboxItem(edit, "ToolboxCategoryEdit");
            Assert.Same(edit, ((HostToolbox.HostItem)toolbox.Categories["ToolboxCategoryEdit"].Items.Last()).ToolboxItem);
            service.SetSelectedToolboxItem(edit);
            Assert.Same(edit, service.GetSelectedToolboxItem());
            // Setting null clears the selected tool.
            service.SetSelectedToolboxItem(null);
            Assert.Null(service.GetSelectedToolboxItem());
        }
    }

    [Fact]
    public void ToolboxLayoutOfAToolWithoutTypeOrOfAnUnknownTypeIsRefused()
    {
        string path = Path.Combine(Path.GetTempPath(), "designer-toolbox.xml");
        // The {0} placeholder takes the item's type attribute. Left empty, loading throws
        // ArgumentException, and an unknown type throws TypeLoadException.
        string item = "<Toolbox><Category Text=\"Tab\"><Item class=\"SolroFen.Designer.Controls.HostToolbox+HostItem, SolroFenDesignerControls\"{0} /></Category></Toolbox>";
        using (PageDesigner designer = Open())
        {
            HostToolbox toolbox = All<HostToolbox>(designer).Single();
            File.WriteAllText(path, string.Format(item, ""));
            Assert.Throws<ArgumentException>(() => toolbox.Load(path));
            File.WriteAllText(path, string.Format(item, " type=\"SolroFen.Designer.Controls.NoSuchControl, SolroFenDesignerControls\""));
            Assert.Throws<TypeLoadException>(() => toolbox.Load(path));
        }
    }

    [Fact]
    public void PropertyGridRefusesBadPositionsAndUnknownUnitsAndOffersMainControlsOfThePage()
    {
        using (PageDesigner designer = Open())
        {
            ObvoTia height = Named<ObvoTia>(designer, "edHeight");
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(height);
            Context context = new Context(height);
            // A position with three numbers instead of four is refused. An unknown unit throws
            // NotSupportedException and shows exactly one message box.
            Assert.Throws<ArgumentException>(() => properties["Position"].Converter.ConvertFromInvariantString("1, 2, 3"));
            Assert.Equal(1, CloseMessageBoxes(() => Assert.Throws<NotSupportedException>(() => properties["Unit"].Converter.ConvertFromString(context, "Kilogram [kg]"))));

            // The main-control values start with "EmptyItem" and include lblName but not the
            // edited control itself. A name converts back to that control's descriptor.
            TypeConverter main = properties["MainControl"].Converter;
            string[] names = main.GetStandardValues(context).Cast<object>().Select(c => main.ConvertToString(context, c)).ToArray();
            Assert.Equal("EmptyItem", names[0]);
            Assert.Contains("lblName", names);
            Assert.DoesNotContain("edHeight", names);
            Assert.Equal("lblName", ((IControlDescriptor)main.ConvertFromString(context, "lblName")).ControlName);
        }
    }

    [Fact]
    public void ExtraPropertiesKeepOnlyValuesOtherThanTheirDefault()
    {
        using (PageDesigner designer = Open())
        {
            object name = Named<object>(designer, "edName");
            PropertyDescriptor level = TypeDescriptor.GetProperties(name).Cast<PropertyDescriptor>().Single(p => p.DisplayName == "PropDrillDownLevelName");
            Func<string> values = () => TypeDescriptor.GetProperties(name)["DataFieldList"].GetValue(name).ToString();
            // A drill-down level of 2 is kept as "|DRILLDOWNLEVEL=2" in DataFieldList. Setting the
            // default 0 removes the entry and leaves an empty string.
            level.SetValue(name, 2);
            Assert.Equal("|DRILLDOWNLEVEL=2", values());
            level.SetValue(name, 0);
            Assert.Equal("", values());
        }
    }

    [Fact]
    public void SpacingMadeEqualSharesOutTheRoomBetweenTheOuterControls()
    {
        using (PageDesigner designer = Open())
        {
            HostToolbox toolbox = All<HostToolbox>(designer).Single();
            PropertyPageControl page = General(designer);
            Control[] controls = { Place(designer, toolbox, "EditControl", page), Place(designer, toolbox, "EditControl", page), Place(designer, toolbox, "EditControl", page) };
            // The controls start at 10, 90 and 300 dialog units on the same line, so the gaps are
            // unequal. After the command the two gaps match within 2 pixels and the right-most
            // control stays where it was.
            controls[0].Location = new Point(Util.XDiaolgBoxToPixel(10), Util.YDiaolgBoxToPixel(100));
            controls[1].Location = new Point(Util.XDiaolgBoxToPixel(90), Util.YDiaolgBoxToPixel(100));
            controls[2].Location = new Point(Util.XDiaolgBoxToPixel(300), Util.YDiaolgBoxToPixel(100));
            Select(designer, controls.Cast<object>().ToArray());
            Click(new DesignerContextMenu((MenuCommandService)designer.Host.GetService(typeof(IMenuCommandService))), "horizSpaceMakeEqual");

            Assert.InRange(controls[2].Left - controls[1].Right - (controls[1].Left - controls[0].Right), -2, 2);
            Assert.InRange(controls[2].Left - Util.XDiaolgBoxToPixel(300), -2, 2);
            foreach (Control c in controls)
                designer.Host.DestroyComponent((IComponent)c);
        }
    }
}
