/*
 * Checks that closing the board writes the user's layout to PLANNINGBOARD_planningboard.xml in the
 * user folder, and that reopening with the same folder restores the column widths and the scroll
 * position. It also checks that the load-default toolbar command resets the layout only after a
 * Yes answer.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelleNo;
using SelleNoHost;
using SourceGrid;
using Xunit;

public class LayoutTests
{
    [Fact]
    public void TheLayoutIsSavedOnCloseAndResetByLoadDefault()
    {
        string userDir = Board.NewFolder();
        PlanningBoardHost host = Board.Open(userDir: userDir);
        Board.WhileShown(host, () =>
        {
            // Changes made while the board is shown are the ones saved when WhileShown closes it.
            // The file is read only after that.
            Board.GridOf(host).Columns[1].Width = 180;
            Board.GridOf(host).CustomScrollPosition = new Point(2, 0);
        });
        solroFen_GridUserDescription saved = solroFen_GridUserDescription.ReadFromXml(File.ReadAllText(Path.Combine(userDir, "PLANNINGBOARD_planningboard.xml")));
        Assert.Equal(1, saved.Version);
        Assert.Equal(180, saved.ColumnWidths[1]);
        // The test sets no sort, yet the saved sort list starts with ItemID "1".
        Assert.Equal("1", saved.SortColumn[0].ItemID);

        // Opening again with the same userDir makes the host read the file that was just saved.
        host = Board.Open(userDir: userDir);
        Board.WhileShown(host, () =>
        {
            Grid grid = Board.GridOf(host);
            Assert.Equal(180, grid.Columns[1].Width);
            Assert.Equal(new Point(2, 0), grid.CustomScrollPosition);
            // Board.Answer sets the reply to the confirmation asked by the next command. No leaves
            // the width at 180.
            Board.Answer(DialogResult.No);
            Board.Toolbar(host, ToolBarButtons.LOADDEFAULT);
            Assert.Equal(180, grid.Columns[1].Width);
            Board.Answer(DialogResult.Yes);
            Board.Toolbar(host, ToolBarButtons.LOADDEFAULT);
            // Yes restores the default width of column 1, which is 120.
            Assert.Equal(120, grid.Columns[1].Width);
        });
    }
}
