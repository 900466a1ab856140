/*
 * Builds an unmanaged tree of setting descriptors, with a root holding a Mail category and a
 * Meeting category, and shows SettingsForm over it as the host does. The Shown handler plays the
 * user on the tree and property grid and then presses OK or Cancel. Once the dialog returns, the
 * tests read the native value fields of the descriptors to see what was written back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Managed;
using Xunit;
using T = CSolroFen_Setting.DataType;

public unsafe class SettingsFormTests
{
    /// <summary>
    /// Defaults are given as text and stored by type. The Integer "25" ends up in m_nValue and the
    /// Decimal "1.5" ends up in m_decValue, as the asserts below read them.
    /// </summary>
    CSolroFen_SettingDescriptor* server = CSolroFen_SettingDescriptor.Create("SMTP server", "Connection", "Host", T.Text, "mail.local");
    CSolroFen_SettingDescriptor* port = CSolroFen_SettingDescriptor.Create("SMTP port", "Connection", "Port", T.Integer, "25");
    CSolroFen_SettingDescriptor* hours = CSolroFen_SettingDescriptor.Create("Duration", "Meeting", "Hours", T.Decimal, "1.5");
    CSolroFen_SettingCategoryDescriptor* root;

    public SettingsFormTests()
    {
        // Create takes the name, then the subcategories, then the settings. The tree view shows
        // Mail at index 0 and Meeting at index 1 below the root node.
        root = CSolroFen_SettingCategoryDescriptor.Create("Settings", new[] {
            CSolroFen_SettingCategoryDescriptor.Create("Mail", new CSolroFen_SettingCategoryDescriptor*[0], new[] { server, port }),
            CSolroFen_SettingCategoryDescriptor.Create("Meeting", new CSolroFen_SettingCategoryDescriptor*[0], new[] { hours }) },
            new CSolroFen_SettingDescriptor*[0]);
    }

    // Runs the dialog as the host does; the action plays the user and ends with the named button.
    void ShowDialog(Action<TreeView, PropertyGrid> user, string button)
    {
        // The using block disposes the form after ShowDialog returns, which happens only once the
        // button click has closed the dialog.
        using (SettingsForm form = new SettingsForm(root))
        {
            form.Shown += (s, e) =>
            {
                // Find with searchAllChildren set to true also locates the tree and the grid when
                // they sit inside containers.
                user((TreeView)form.Controls.Find("categoryTreeView", true)[0], (PropertyGrid)form.Controls.Find("settingsGrid", true)[0]);
                ((Button)form.Controls.Find(button, true)[0]).PerformClick();
            };
            form.ShowDialog();
        }
    }

    // Selects a category node and returns the setting the grid shows under that label.
    static PropertyDescriptor Select(TreeView tree, PropertyGrid grid, int category, string label)
    {
        // Nodes[0] is the root category, and the index picks one of its children. Selecting the
        // node fills the grid with that category's settings.
        tree.SelectedNode = tree.Nodes[0].Nodes[category];
        GridItem item = grid.SelectedGridItem;
        // The grid's selected item can be at any depth, so the loop climbs to the top item. Below
        // it come the property groups (such as "Connection") and below those the settings.
        while (item.Parent != null)
            item = item.Parent;
        foreach (GridItem group in item.GridItems)
            foreach (GridItem setting in group.GridItems)
                if (setting.Label == label)
                    return setting.PropertyDescriptor;
        throw new Exception(label + " is not in the grid");
    }

    static void Edit(PropertyDescriptor setting, string text)
    {
        // ConvertFromInvariantString parses "2.25" with a dot whatever the thread culture is.
        // SetValue gets a null component, so the descriptor has to store the value itself.
        setting.SetValue(null, setting.Converter.ConvertFromInvariantString(text));
    }

    [Fact]
    public void OkSavesEveryCategoryExceptAResetValue()
    {
        ShowDialog((tree, grid) =>
        {
            Edit(Select(tree, grid, 0, "SMTP server"), "127.0.0.1");
            PropertyDescriptor portSetting = Select(tree, grid, 0, "SMTP port");
            Edit(portSetting, "2525");
            // An Integer setting appears in the grid as an int property.
            Assert.Equal(typeof(int), portSetting.PropertyType);
            ((SettingsPropertyDescriptor)portSetting).ResetValue();
            Edit(Select(tree, grid, 1, "Duration"), "2.25");
        }, "bnOK");

        // The server setting holds a pointer to a native string, which is read back as text.
        Assert.Equal("127.0.0.1", server->m_pszValue->ToString());
        Assert.Equal(25, port->m_nValue);
        Assert.Equal(2.25m, hours->m_decValue);
    }

    [Fact]
    public void CancelKeepsTheOldValues()
    {
        ShowDialog((tree, grid) =>
        {
            Edit(Select(tree, grid, 0, "SMTP server"), "127.0.0.1");
            Edit(Select(tree, grid, 1, "Duration"), "3");
        }, "bnCancel");

        Assert.Equal("mail.local", server->m_pszValue->ToString());
        Assert.Equal(1.5m, hours->m_decValue);
    }
}
