/*
 * Reads the native form description through the managed front-end wrappers. A SheetDescriptor
 * wraps the first native sheet and gives its page size, its single property page, and the controls
 * of that page with position, size, tab position, label and attribute binding. In design mode the
 * same page gives design-mode descriptors: their location and attribute can be changed, which
 * marks them as modified, and they can be removed from the page and added back. The class shares
 * the "kernel" collection, so it never runs in parallel with the model tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SolroFen.Internal.Frontend;
using SolroFen.Internal.Frontend.Interfaces;
using Xunit;

[Collection("kernel")]
public class FrontendTests
{
    // The front end hands a form's native sheet to the wrappers; here the kernel stand-in's first sheet.
    static unsafe SheetDescriptor Sheet()
    {
        // Frontend_GetSheets returns native pointers. Index 0 is cast to the sheet struct and
        // wrapped, and the pointer cast is why the method is unsafe.
        return SheetDescriptor.GetObject((CSolroFenFrontend_SheetDescriptor*)NativeMethods.Frontend_GetSheets()[0]);
    }

    [Fact]
    public void FormDescriptorsDescribePagesAndControls()
    {
        SheetDescriptor sheet = Sheet();
        Assert.Equal("Person", sheet.ToString());
        Assert.Equal(new Size(420, 300), sheet.PageSize);
        IPropertyPageDescriptor page = sheet.PropertyPages.Single();
        Assert.Equal("General data", ((PropertyPageDescriptor)page).Title);
        Assert.Same(sheet, ((PropertyPageDescriptor)page).SheetDesc);

        // Controls[1] is the name edit. Its label is the control named by MainControlDesc.
        IControlDescriptor name = page.Controls[1];
        Assert.Equal(IControlDescriptor.Type.Edit, name.Controltype);
        Assert.Equal(new Point(90, 10), name.Location);
        Assert.Equal(new Size(210, 20), name.SizeProp);
        Assert.True(name.Needed);
        Assert.Equal(2, name.TabPosition);
        // The main control descriptor links an edit to the label control "lblName".
        Assert.Equal("lblName", name.MainControlDesc.ControlName);
        Assert.Equal("NAME", ((ControlDescriptor)name).ComplexAttributeDesc.Name);
        Assert.True(page.IsDirectControl(name));
    }

    [Fact]
    public void DesignModeChangesTheForm()
    {
        // Design mode is switched on before the sheet is fetched, so the page can be cast to
        // IDesignModePropertyPageDescriptor. The finally block switches it off again, even when an
        // assertion fails, so other tests see normal mode.
        NativeMethods.Frontend_SetDesignMode(1);
        try
        {
            SheetDescriptor sheet = Sheet();
            IDesignModePropertyPageDescriptor page = (IDesignModePropertyPageDescriptor)sheet.PropertyPages.Single();
            List<IDesignModeControlDescriptor> controls = new List<IDesignModeControlDescriptor>();
            // GetDesignModeControls fills the list passed by ref. Index 2 is the control that is
            // moved and rebound.
            page.GetDesignModeControls(ref controls);
            IDesignModeControlDescriptor height = controls[2];
            Assert.False(height.IsModified);

            height.Location = new Point(90, 70);
            height.ComplexAttributeDesc = sheet.EntityDesc.GetComplexAttributeDesc("COMPANY.CITY");
            // Setting Location moves the control but keeps its size of 210 x 20.
            Assert.Equal(new Rectangle(90, 70, 210, 20), new Rectangle(height.Location, height.SizeProp));
            // DataField holds the full path, while SelAttributeDesc is the path's last attribute.
            Assert.Equal("COMPANY.CITY", height.DataField);
            Assert.Equal("CITY", height.ComplexAttributeDesc.SelAttributeDesc.Name);
            Assert.True(height.IsModified);

            page.RemoveControl(height);
            Assert.False(page.IsControlAdded(height));
            // Removing one control leaves two on the page, so the page held three before.
            Assert.Equal(2, ((IPropertyPageDescriptor)page).Controls.Count);
            page.AddControl(height);
            Assert.True(page.IsControlAdded(height));
        }
        finally
        {
            NativeMethods.Frontend_SetDesignMode(0);
        }
    }
}
