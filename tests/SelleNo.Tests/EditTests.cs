/*
 * Edits cells of the shown board through Board.Edit and checks that each value reaches the
 * resource's Attributes in converted form and shows in the grid. Column numbers are fixed
 * positions, paired by the assertions as 1 name, 2 Team, 3 Stunden, 4 Satz, 5 Aktiv and 6 Leitung.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelleNo;
using SelleNoHost;
using SourceGrid;
using Xunit;

public class EditTests
{
    [Fact]
    public void TextNumbersComboAndCheckboxEditsReachTheHost()
    {
        PlanningBoardHost host = Board.Open();
        Board.WhileShown(host, () =>
        {
            Grid grid = Board.GridOf(host);
            Board.Edit(grid, Board.RowOf(grid, "Ida Kunz"), 1, "Ida Kunz-Roth");
            // Rows are found again by the new name after the rename. The assertions expect "3x5"
            // to become 35 and "4a1,5" to become 41.5, shown back as "41,5" with a decimal comma.
            Board.Edit(grid, Board.RowOf(grid, "Ida Kunz-Roth"), 3, "3x5");
            Board.Edit(grid, Board.RowOf(grid, "Ida Kunz-Roth"), 4, "4a1,5");
            Board.DoubleClick(grid, Board.RowOf(grid, "Ida Kunz-Roth"), 5);
            Board.Edit(grid, Board.RowOf(grid, "Ida Kunz-Roth"), 2, "Service");

            Resource ida = Board.Named(host, "Ida Kunz-Roth");
            Assert.Equal(35, ida.Attributes["Stunden"]);
            Assert.Equal(41.5, ida.Attributes["Satz"]);
            Assert.Equal(false, ida.Attributes["Aktiv"]);
            Assert.Equal("Service", ida.Attributes["Team"]);
            int row = Board.RowOf(grid, "Ida Kunz-Roth");
            Assert.Equal("41,5", grid[row, 4].Value);
            // The team change is expected to move the row between two other resources, and the
            // edits leave two row groups and an enabled Save button.
            Assert.True(row > Board.RowOf(grid, "Tom Weber") && row < Board.RowOf(grid, "Lea Roth"));
            Assert.Equal(2, host.Handler.RowGroups.Count);
            Assert.True(Board.Enabled(host, ToolBarButtons.SAVE));
        });
    }

    [Fact]
    public void LettersInANumberCellLeaveItEmpty()
    {
        PlanningBoardHost host = Board.Open();
        Board.WhileShown(host, () =>
        {
            Grid grid = Board.GridOf(host);
            // Letters alone give no number, so the attribute becomes null and the cell empty.
            Board.Edit(grid, Board.RowOf(grid, "Tom Weber"), 3, "viele");

            Assert.Null(Board.Named(host, "Tom Weber").Attributes["Stunden"]);
            Assert.Equal("", grid[Board.RowOf(grid, "Tom Weber"), 3].Value);
        });
    }

    [Fact]
    public void AReferenceCellAsksTheHostsPickerAndADoubleClickShowsTheEntity()
    {
        PlanningBoardHost host = Board.Open();
        Board.WhileShown(host, () =>
        {
            Grid grid = Board.GridOf(host);
            int row = Board.RowOf(grid, "Ida Kunz");
            Board.OnNextDialog(picker =>
            {
                Board.All<ListBox>(picker).First().SelectedItem = "Carl Dorn";
                Board.Press(picker, "OK");
            });
            // The reference cell's button sits at its right edge. From the centre, half the width
            // less 8 puts the press 8 px inside the edge. The picker it opens is answered by the
            // handler armed above.
            Point button = Board.Center(grid, row, 6);
            button.X += grid.Columns[6].Width / 2 - 8;
            Board.Down(grid, button);
            Board.Up(grid, button);
            Application.DoEvents();
            Assert.Equal("Carl Dorn", Board.Named(host, "Ida Kunz").Attributes["Leitung"]);
            Assert.Equal("Carl Dorn", grid[row, 6].Value);

            // Double-clicking the reference cell opens a dialog answered with OK, and the host
            // logs that it showed the row's resource.
            Board.Answer(DialogResult.OK);
            Board.DoubleClick(grid, row, 6);
            Assert.Equal("show Ida Kunz", host.Log.Last());
        });
    }
}
