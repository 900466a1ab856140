/*
 * Tests the appointments on time-scale cells. Each test opens the board through Board and runs
 * inside the shown window. It drives a click, the status context menu or a drag, then checks both
 * the resource's Appointments dictionary and the grid cell. Weeks are DateTime keys offset from
 * CurrentWeek by multiples of seven days, and past weeks are expected to refuse the click, the
 * menu and a drop alike.
 */
using System;
using System.Linq;
using SelleNo;
using SelleNoHost;
using SourceGrid;
using Xunit;

public class AppointmentTests
{
    [Fact]
    public void AClickSetsTheDefaultStatusTheMenuChangesAndRemovesItAndPastWeeksStayLocked()
    {
        PlanningBoardHost host = Board.Open();
        Board.WhileShown(host, () =>
        {
            Grid grid = Board.GridOf(host);
            int row = Board.RowOf(grid, "Ida Kunz");
            // Both dates must be entries of the time scale's week list, because ColumnOf finds the
            // column by the date's index in that list.
            DateTime week = host.CurrentWeek.AddDays(14), past = host.CurrentWeek.AddDays(-14);
            Resource ida = Board.Named(host, "Ida Kunz");

            // A left click on an empty future cell creates a "U" appointment. The menu then turns
            // it into "K" in both the model and the grid, and "Entfernen" deletes the key.
            Board.Click(grid, row, Board.ColumnOf(host, week));
            Assert.Equal("U", ida.Appointments[week]);
            Assert.True(Board.StatusMenu(grid, row, Board.ColumnOf(host, week), "Krank"));
            Assert.Equal("K", ida.Appointments[week]);
            Assert.Equal("K", grid[row, Board.ColumnOf(host, week)].Value);
            Board.StatusMenu(grid, row, Board.ColumnOf(host, week), "Entfernen");
            Assert.False(ida.Appointments.ContainsKey(week));

            // In a past week the click adds nothing and no menu opens, so StatusMenu returns false
            // and the cell stays empty.
            Board.Click(grid, row, Board.ColumnOf(host, past));
            Assert.False(Board.StatusMenu(grid, row, Board.ColumnOf(host, past), "Krank"));
            Assert.False(ida.Appointments.ContainsKey(past));
            Assert.Equal("", grid[row, Board.ColumnOf(host, past)].Value);
        });
    }

    [Fact]
    public void DraggingAnAppointmentToAnotherCellTellsTheHostButNotIntoAPastWeek()
    {
        PlanningBoardHost host = Board.Open();
        Board.WhileShown(host, () =>
        {
            Grid grid = Board.GridOf(host);
            DateTime from = host.CurrentWeek.AddDays(14), to = host.CurrentWeek.AddDays(21);
            int jan = Board.RowOf(grid, "Jan Maier"), ida = Board.RowOf(grid, "Ida Kunz");
            // Pressing on one row's cell and releasing on the other row's cell a week later moves
            // the appointment: it leaves the source dictionary and appears as "U" under the target
            // resource.
            Board.Down(grid, Board.Center(grid, jan, Board.ColumnOf(host, from)));
            Board.Up(grid, Board.Center(grid, ida, Board.ColumnOf(host, to)));

            Assert.False(Board.Named(host, "Jan Maier").Appointments.ContainsKey(from));
            Assert.Equal("U", Board.Named(host, "Ida Kunz").Appointments[to]);
            Assert.Equal("U", grid[ida, Board.ColumnOf(host, to)].Value);

            // A drop into last week is logged as refused, and neither the dictionary nor the grid
            // changes.
            DateTime past = host.CurrentWeek.AddDays(-7);
            Board.Down(grid, Board.Center(grid, ida, Board.ColumnOf(host, to)));
            Board.Up(grid, Board.Center(grid, ida, Board.ColumnOf(host, past)));
            Assert.Equal("move refused", host.Log.Last());
            Assert.Equal("U", Board.Named(host, "Ida Kunz").Appointments[to]);
            Assert.Equal("", grid[ida, Board.ColumnOf(host, past)].Value);
        });
    }
}
