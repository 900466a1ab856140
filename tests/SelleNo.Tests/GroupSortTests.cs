/*
 * Drives the planning board host through its grid to check grouping and sorting. Clicking a group
 * row's first cell collapses or expands that group's rows. The sort dialog reorders the rows
 * inside each group and records its sort columns. The group dialog regroups the rows by another
 * column. Each test opens a host, runs its checks inside Board.WhileShown, and then reads both the
 * visible grid and host.Handler's grid description, so the checks cover the dialog choices and the
 * model behind them. GroupRow and GroupRow6 find group header rows by the type of their column-0
 * cell.
 */
using System.Linq;
using System.Windows.Forms;
using SelleNo;
using SelleNoHost;
using SourceGrid;
using Xunit;

public class GroupSortTests
{
    /// <summary>
    /// Finds the header row of the named group: a row whose column-0 cell is a
    /// SolroFen_GridDisplayGroupCellCollapsed and whose column-2 value equals the name. First
    /// throws if no group carries that name.
    /// </summary>
    static int GroupRow(Grid grid, string name)
    {
        return Enumerable.Range(0, grid.RowsCount).First(r => grid[r, 0] is SolroFen_GridDisplayGroupCellCollapsed && grid[r, 2].Value as string == name);
    }

    [Fact]
    public void AGroupCollapsesAndExpandsByItsFirstCell()
    {
        PlanningBoardHost host = Board.Open();
        Board.WhileShown(host, () =>
        {
            Grid grid = Board.GridOf(host);
            Board.Click(grid, GroupRow(grid, "Montage"), 0);
            // The rows of a collapsed group stay in the grid with a height of zero, so Board.RowOf
            // still finds them. A row of another group keeps its height.
            Assert.Equal(0, grid.Rows[Board.RowOf(grid, "Jan Maier")].Height);
            Assert.NotEqual(0, grid.Rows[Board.RowOf(grid, "Ida Kunz")].Height);
            // the collapsed group marks only the weeks where one of its rows holds an appointment
            Assert.Equal("X", grid[GroupRow(grid, "Montage"), Board.ColumnOf(host, host.CurrentWeek.AddDays(7))].Value);
            // A week with no appointment in the group's rows holds the empty string, not null, so
            // the comparison is made against "".
            Assert.Equal("", grid[GroupRow(grid, "Montage"), Board.ColumnOf(host, host.CurrentWeek.AddDays(21))].Value);

            // A second click on the same first cell toggles the group open again, and its rows get
            // a non-zero height back.
            Board.Click(grid, GroupRow(grid, "Montage"), 0);
            Assert.NotEqual(0, grid.Rows[Board.RowOf(grid, "Jan Maier")].Height);
        });
    }

    [Fact]
    public void TheSortDialogSortsTheRowsOfEachGroupAndTakesAColumnOnce()
    {
        PlanningBoardHost host = Board.Open();
        Board.WhileShown(host, () =>
        {
            // The dialog handler is registered before the toolbar press that opens the dialog.
            Board.OnNextDialog(dialog =>
            {
                ComboBox[] boxes = Board.All<ComboBox>(dialog).ToArray();
                // The first and third boxes both pick "Stunden". The single entry checked below
                // shows that a repeated column is taken only once.
                boxes[0].SelectedItem = "Stunden";
                boxes[1].SelectedItem = "absteigend";
                boxes[2].SelectedItem = "Stunden";
                Board.Press(dialog, "OK");
            });
            Board.Toolbar(host, ToolBarButtons.ORDER);

            Grid grid = Board.GridOf(host);
            Assert.True(Board.RowOf(grid, "Tom Weber") < Board.RowOf(grid, "Jan Maier"));
            Assert.True(Board.RowOf(grid, "Jan Maier") < Board.RowOf(grid, "Ida Kunz"));
            // Only ItemID "3" remains in SortColumns, so the "Stunden" choice is stored under that
            // ID.
            Assert.Equal(new[] { "3" }, host.Handler.GridDescription.SortColumns.Select(s => s.ItemID));

            // a sort list that starts with a column of the time scale sorts by the columns after it
            string week = host.Handler.GridDescription.ObjectColumnDescriptionList.Count.ToString();
            // Week ascending comes first and column "3" descending second. The rows must still
            // come out in the order of column "3".
            host.Handler.GridDescription.SortColumns = new[] { new SortGroupItem { ItemID = week, SortAsk = true }, new SortGroupItem { ItemID = "3", SortAsk = false } };
            // ReloadGrid rebuilds the board, so the grid is fetched again before rows are looked
            // up.
            host.Handler.ReloadGrid();
            grid = Board.GridOf(host);
            Assert.True(Board.RowOf(grid, "Tom Weber") < Board.RowOf(grid, "Jan Maier"));
        });
    }

    [Fact]
    public void TheGroupDialogGroupsByAnotherColumn()
    {
        PlanningBoardHost host = Board.Open();
        Board.WhileShown(host, () =>
        {
            Board.OnNextDialog(dialog =>
            {
                // Only the first combo box is set. Choosing "Leitung" groups the rows by that
                // column.
                Board.All<ComboBox>(dialog).First().SelectedItem = "Leitung";
                Board.Press(dialog, "OK");
            });
            Board.Toolbar(host, ToolBarButtons.GROUP);

            Grid grid = Board.GridOf(host);
            // RowGroups lists the groups in the order they appear, one for each distinct "Leitung"
            // value.
            Assert.Equal(new[] { "Anna Berg", "Carl Dorn", "Eva Franke" },
                host.Handler.RowGroups.Select(g => g.GroupName));
            // Column 6 of the first group header shows the first group's name.
            Assert.Equal("Anna Berg", grid[GroupRow6(grid), 6].Value);
        });
    }

    /// <summary>
    /// Returns the first group header row of any name. First throws if the grid has no group row.
    /// </summary>
    static int GroupRow6(Grid grid)
    {
        return Enumerable.Range(0, grid.RowsCount).First(r => grid[r, 0] is SolroFen_GridDisplayGroupCellCollapsed);
    }
}
