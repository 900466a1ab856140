/*
 * Exercises the planning-board configuration round trip: each test copies or rewrites a
 * description XML file and then drives the configuration editor, the reader or the saver on it.
 * Board supplies the data folder, fresh folders, dialog hooks and button presses. The tests check
 * what lands on disk and what an opened board shows. They cover saving and cancelling, reading the
 * old format, keeping a backup only when the user agrees, and expanding and stripping time-scale
 * columns.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelleNo;
using SelleNoHost;
using Xunit;

public class ConfigurationTests
{
    /// <summary>
    /// Copies a data file into a new folder and returns the copy's path, so a test may edit or
    /// overwrite it without touching the file in the data directory.
    /// </summary>
    static string Copy(string name)
    {
        string file = Path.Combine(Board.NewFolder(), name);
        File.Copy(Path.Combine(Board.DataDir, name), file);
        return file;
    }

    static void Editor(string file, System.Action<Form, solroFen_GridDescription> act)
    {
        // Sets up the hook before LoadConfigurationForm runs. The callback gets the dialog and the
        // description object that the dialog's first PropertyGrid is editing, so a test can change
        // properties and then press a button.
        Board.OnNextDialog(form => act(form, (solroFen_GridDescription)Board.All<PropertyGrid>(form).First().SelectedObject));
        solroFen_ConfigurationFormLoader.LoadConfigurationForm(file);
    }

    [Fact]
    public void TheEditorSavesTheDescriptionAndCancelLeavesItAlone()
    {
        string file = Copy("planningboard.xml");
        string before = File.ReadAllText(file);
        // The caption is changed in the grid, but after Abbrechen the file's text must be
        // identical byte for byte.
        Editor(file, (form, description) => { description.FormCaption = "Geändert"; Board.Press(form, "Abbrechen"); });
        Assert.Equal(before, File.ReadAllText(file));

        Editor(file, (form, description) => { description.FormCaption = "Einsatz 2027"; Board.Press(form, "Speichern"); });
        solroFen_GridDescription saved = solroFen_GridDescription.ReadFromXml(File.ReadAllText(file));
        Assert.Equal("Einsatz 2027", saved.FormCaption);
        // Saving must keep the rest of the description too: the combo items of column 2 come back
        // in their order after the rewrite.
        Assert.Equal(new[] { "Montage", "Service", "Planung" }, saved.GetColumnDescription(2).ComboBoxItems);
        // The main form prefixes the description's caption with "pit - FM ", so "Einsatz 2027"
        // shows as "pit - FM Einsatz 2027".
        Assert.Equal("pit - FM Einsatz 2027", Board.Open(file).Handler.MainForm.Text);
    }

    [Fact]
    public void AnOldFormatDescriptionOpensAndIsBackedUpBeforeItIsSavedAnew()
    {
        string file = Copy("old_planningboard.xml");
        string old = File.ReadAllText(file);
        PlanningBoardHost host = Board.Open(file);
        // An old-format file reads in as version 0 and still yields its caption, the column flags
        // and all 5 rows.
        Assert.Equal(0, host.Handler.GridDescription.Version);
        Assert.Equal("pit - FM Einsatz alt", host.Handler.MainForm.Text);
        Assert.False(host.Handler.GridDescription.GetColumnDescription(1).Readonly);
        Assert.Equal(5, host.Handler.Rows.Count);

        // Answering No to the question raised on save leaves the file as it was and writes no
        // backup file.
        Editor(file, (form, description) => { Board.Answer(DialogResult.No); Board.Press(form, "Speichern"); });
        Assert.Equal(old, File.ReadAllText(file));
        Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(file), "backup_old_planningboard.xml")));

        // Answering Yes first copies the old text to "backup_" plus the file name in the same
        // folder, then writes the description in the current format, which reads back as version
        // 1.
        Editor(file, (form, description) => { Board.Answer(DialogResult.Yes); Board.Press(form, "Speichern"); });
        Assert.Equal(old, File.ReadAllText(Path.Combine(Path.GetDirectoryName(file), "backup_old_planningboard.xml")));
        Assert.Equal(1, solroFen_GridDescription.ReadFromXml(File.ReadAllText(file)).Version);
    }

    [Fact]
    public void AnOldFormatDescriptionKeepsItsScaleFormatAndEveryDataColumn()
    {
        string old = File.ReadAllText(Path.Combine(Board.DataDir, "old_planningboard.xml"));
        // Injects a ScaleFormat element before ShowMonthAsName and appends a second data column
        // "O" to the list, checking that both survive reading the old format.
        string monthly = old.Replace("<ShowMonthAsName>", "<ScaleFormat>MONTH_YEAR</ScaleFormat><ShowMonthAsName>")
            .Replace("</DataColumnDescriptionList>", "<ColumnDescription><Ident>O</Ident><PitAttribute>Ort</PitAttribute></ColumnDescription></DataColumnDescriptionList>");
        solroFen_GridDescription read = solroFen_GridDescription.ReadFromXml(monthly);
        Assert.Equal(TimeScaleFormat.MONTH_YEAR, read.TimeScale.ScaleFormat);
        Assert.Equal(new[] { "T", "O" }, read.DataColumnDescriptionList.Select(c => c.Ident));

        // Cuts out the whole DataColumnDescriptionList element, from its start tag up to where
        // ObjectColumnDescriptionList begins; reading must then give an empty list rather than
        // fail.
        string none = old.Remove(old.IndexOf("<DataColumnDescriptionList>"), old.IndexOf("<ObjectColumnDescriptionList>") - old.IndexOf("<DataColumnDescriptionList>"));
        Assert.Empty(solroFen_GridDescription.ReadFromXml(none).DataColumnDescriptionList);
    }

    [Fact]
    public void TimeScaleColumnsAreExpandedForThePeriodStrippedOnSaveAndRemovedWithoutTimeScale()
    {
        PlanningBoardHost host = Board.Open();
        // With the default description, opening the board expands the time scale into 26 TIMESCALE
        // data columns.
        Assert.Equal(26, host.Handler.GridDescription.DataColumnDescriptionList.Count(c => c.PitAttributeType == solroFen_eAttributeType.TIMESCALE));
        string file = Path.Combine(Board.NewFolder(), "saved.xml");
        solroFen_ConfigurationFormLoader.SaveConfigurationFile(file, host.Handler.GridDescription);
        // Saving strips the generated columns again, so the file keeps only its single stored data
        // column.
        Assert.Single(solroFen_GridDescription.ReadFromXml(File.ReadAllText(file)).DataColumnDescriptionList);

        string text = File.ReadAllText(Board.Description);
        string noTimeScale = Path.Combine(Board.NewFolder(), "plain.xml");
        // Removes the TimeScale element from its start tag through its closing tag (12 is the
        // length of "</TimeScale>") and turns EnableTimeScale off.
        File.WriteAllText(noTimeScale, text.Remove(text.IndexOf("<TimeScale>"), text.IndexOf("</TimeScale>") + 12 - text.IndexOf("<TimeScale>"))
            .Replace("<EnableTimeScale>true", "<EnableTimeScale>false"));
        host = Board.Open(noTimeScale);
        Assert.Empty(host.Handler.GridDescription.DataColumnDescriptionList);
        // Without a time scale the board has no data columns, one fixed header row and 7 columns
        // in all.
        Assert.Equal(1, Board.GridOf(host).FixedRows);
        Assert.Equal(7, Board.GridOf(host).ColumnsCount);
    }
}
