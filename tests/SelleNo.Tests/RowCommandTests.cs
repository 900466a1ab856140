/*
 * Runs row-level and toolbar commands against the planning board host. An edit on a group row,
 * confirmed with Yes, is written to every resource of that group. A mouse drag selects two rows,
 * and the status menu then writes the same appointment to both. Toolbar commands reach the host's
 * Log in order, and their Enabled states follow the selection, unsaved changes and the row-delete
 * right. The last test builds a handler without a host and checks the toolbar that the form
 * description XML produces.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelleNo;
using SelleNoHost;
using SourceGrid;
using Xunit;

public class RowCommandTests
{
    [Fact]
    public void AGroupRowEditSetsEveryRowOfTheGroup()
    {
        PlanningBoardHost host = Board.Open();
        Board.WhileShown(host, () =>
        {
            Grid grid = Board.GridOf(host);
            // The group header sits directly above the group's first row, hence the minus one.
            int group = Board.RowOf(grid, "Jan Maier") - 1;
            // The answer is set before the edit. The Yes confirms that the value goes to the whole
            // group.
            Board.Answer(DialogResult.Yes);
            Board.Edit(grid, group, 2, "Planung");

            Assert.Equal("Planung", Board.Named(host, "Jan Maier").Attributes["Team"]);
            Assert.Equal("Planung", Board.Named(host, "Tom Weber").Attributes["Team"]);
            // After the edit both resources belong to "Planung", and the groups are rebuilt from
            // the new values.
            Assert.Equal(new[] { "Planung", "Service" }, host.Handler.RowGroups.Select(g => g.GroupName));
        });
    }

    [Fact]
    public void RowsSelectedTogetherAreEditedAtOnce()
    {
        PlanningBoardHost host = Board.Open();
        Board.WhileShown(host, () =>
        {
            Grid grid = Board.GridOf(host);
            int lea = Board.RowOf(grid, "Lea Roth"), max = Board.RowOf(grid, "Max Vogt");
            // Press, move and release make a drag from Lea Roth's row to Max Vogt's row.
            // OnMouseMove is protected, so it is passed by name to Board.Call.
            Board.Down(grid, Board.Center(grid, lea, 0));
            System.Drawing.Point end = Board.Center(grid, max, 0);
            Board.Call(grid, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, end.X, end.Y, 0));
            Board.Up(grid, end);
            Assert.Equal(2, grid.GetSelectedRows().Count);

            DateTime week = host.CurrentWeek.AddDays(28);
            Board.StatusMenu(grid, lea, Board.ColumnOf(host, week), "Schulung");
            // The menu entry "Schulung" is stored as "S" for both selected rows, and the grid cell
            // of the second row shows it as well.
            Assert.Equal("S", Board.Named(host, "Lea Roth").Appointments[week]);
            Assert.Equal("S", Board.Named(host, "Max Vogt").Appointments[week]);
            Assert.Equal("S", grid[max, Board.ColumnOf(host, week)].Value);
        });
    }

    [Fact]
    public void ToolbarCommandsReachTheHostAndFollowTheSelectionAndTheHostsRights()
    {
        PlanningBoardHost host = Board.Open();
        Board.WhileShown(host, () =>
        {
            Grid grid = Board.GridOf(host);
            // Nothing has changed yet, so Save starts disabled.
            Assert.False(Board.Enabled(host, ToolBarButtons.SAVE));
            Board.Click(grid, Board.RowOf(grid, "Ida Kunz"), 1);
            Assert.True(Board.Enabled(host, ToolBarButtons.DELETE));

            Board.Answer(DialogResult.Yes);
            Board.Toolbar(host, ToolBarButtons.COPY);
            // After the copy, the selection no longer enables Delete.
            Assert.False(Board.Enabled(host, ToolBarButtons.DELETE));
            Board.Toolbar(host, ToolBarButtons.NEW);
            // NEW adds one resource to the six the host starts with.
            Assert.Equal(7, host.Resources.Count);
            Assert.True(Board.Enabled(host, ToolBarButtons.SAVE));
            Board.Toolbar(host, ToolBarButtons.SAVE);
            // Saving clears the unsaved state, so Save is disabled again.
            Assert.False(Board.Enabled(host, ToolBarButtons.SAVE));

            Board.Click(grid, Board.RowOf(grid, "Tom Weber"), 1);
            Board.Answer(DialogResult.No);
            // With No the delete is cancelled and the count stays at 7.
            Board.Toolbar(host, ToolBarButtons.DELETE);
            Assert.Equal(7, host.Resources.Count);
            Board.Answer(DialogResult.Yes);
            Board.Toolbar(host, ToolBarButtons.DELETE);
            Assert.Equal(6, host.Resources.Count);
            Board.Toolbar(host, ToolBarButtons.REFRESH);
            // REFRESH brings the count back to 7, the number the earlier save logged.
            Assert.Equal(7, host.Resources.Count);
            // Each entry names the command with its subject or with the resource count at the
            // time. The cancelled delete leaves no entry.
            Assert.Equal(new[] { "copy Ida Kunz", "new", "save 7", "delete Tom Weber", "refresh 7" }, host.Log);

            host.Handler.SetCanDeleteRow(false);
            // SetupToolMenu is called after the right is changed so that the toolbar is built
            // again with it.
            host.Handler.SetupToolMenu();
            Board.Click(grid, Board.RowOf(grid, "Jan Maier"), 1);
            Assert.False(Board.Enabled(host, ToolBarButtons.DELETE));
            Assert.True(Board.Enabled(host, ToolBarButtons.COPY));
        });
    }

    [Fact]
    public void WithoutTheSortAndGroupButtonsTheLaterButtonsKeepTheirCommands()
    {
        var handler = new solroFen_GridHandler();
        // Each locale lookup is answered with the identifier's own text.
        handler.EvtGetLocale += ident => ident.ToString();
        Assert.True(handler.LoadFormXmlText(System.IO.File.ReadAllText(Board.Description)));
        ToolBar bar = Board.All<ToolBar>(handler.MainForm).First();
        // Without the sort and group buttons the bar holds 10 buttons. Index 9 is load default and
        // index 6 is Excel.
        Assert.Equal(10, bar.Buttons.Count);
        Assert.True(bar.Buttons[9].Enabled);   // load default
        Assert.False(bar.Buttons[6].Enabled);  // Excel, until the host's rights are set
        // The form was never shown through Board.WhileShown, so the test disposes it itself.
        handler.MainForm.Dispose();
    }
}
