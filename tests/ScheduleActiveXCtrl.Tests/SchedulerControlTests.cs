/*
 * Feature groups of scheduler tests, each run through HostTest.Run against the host's sample plan.
 * In that plan, bar 102 lies in row 11 from day 3 to day 4.5, and the plan has seven listed rows
 * and two links. Tests simulate mouse and key input, call the interface S, and check bar data,
 * host log entries, scroll values, pixels of a rendered chart, the written XML file and printing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ScheduleActiveXCtrl;
using Xunit;

public class SettingsTests : HostTest
{
    [Fact]
    public void ReadOnlyBlocksEditsAndPencilModeDrawsNewBars()
    {
        Run(() =>
        {
            // In read-only mode, dragging bar 102 by one day leaves its start at day 3.
            S.SetReadOnly(true);
            Drag(X(3.5), Y(11), X(4.5), Y(11));
            Assert.Equal(Start.AddDays(3), S.GetBarDateStart((IntPtr)102));

            S.SetReadOnly(false);
            // In the default edit mode, dragging over empty space in row 12 draws nothing. In edit
            // mode 2 the same drag inserts a bar and the host gets AfterTimeBarInserted.
            Drag(X(8.2), Y(12), X(9.5), Y(12));
            Assert.Equal(1, S.GetBarCount((IntPtr)12));
            S.SetEditMode(2);
            var log = During(() => Drag(X(8.2), Y(12), X(9.5), Y(12)));
            Assert.Equal(2, S.GetBarCount((IntPtr)12));
            Assert.Contains(log, l => l.StartsWith("AfterTimeBarInserted row 12"));
        });
    }

    [Fact]
    public void SnapToGridPutsAMovedBarOnTheGrid()
    {
        Run(() =>
        {
            S.SetSchedulerSize(ScheduleActiveXCtrl.SizeType.e_100Prc);
            // GetTimeDistance is 72 pixels per day at 100%, so one pixel is 20 minutes and a
            // 10-pixel drag is about 200 minutes. Because 200 is no multiple of 80, only snapping
            // can leave the start on an 80-minute step from Start.
            Assert.Equal(72, S.GetTimeDistance());
            Drag(X(3.5), Y(11), X(3.5) + 10, Y(11));
            Assert.Equal(0, (S.GetBarDateStart((IntPtr)102) - Start).TotalMinutes % 80);

            S.SetSnapToGrid(false);
            Drag(X(4.5), Y(11), X(4.5) + 10, Y(11));
            // Without snapping, another move of about 200 minutes leaves a remainder modulo 80.
            Assert.NotEqual(0, (S.GetBarDateStart((IntPtr)102) - Start).TotalMinutes % 80);
        });
    }
}

public class RowTests : HostTest
{
    [Fact]
    public void RowsFormATreeThatCollapsesSelectsAndScrollsIntoView()
    {
        Run(() =>
        {
            Assert.Equal(7, S.GetListCount());
            // List index 1 is row 11, which sits below row 1. Collapsing row 1 hides it, so Y
            // throws until row 1 is expanded again.
            Assert.Equal((IntPtr)11, S.GetItemKey(1));
            S.SetExpanded((IntPtr)1, false);
            Assert.Throws<InvalidOperationException>(() => Y(11));
            S.SetExpanded((IntPtr)1, true);
            Y(11);

            S.SetSelectedItem((IntPtr)12);
            Assert.Equal((IntPtr)12, S.GetSelectedItemKey());
            // A zero key clears the selection.
            S.SetSelectedItem(IntPtr.Zero);
            Assert.Equal(IntPtr.Zero, S.GetSelectedItemKey());

            for (int i = 0; i < 40; i++)
            {
                // The 40 rows added under row 3 appear once it is expanded, giving 7 + 40 = 47.
                S.AddItem("Extra " + i, (IntPtr)(500 + i), (IntPtr)3);
            }
            S.SetExpanded((IntPtr)3, true);
            Assert.Equal(47, S.GetListCount());
            // An unknown key leaves the scroll position at 0.
            S.EnsureVisible((IntPtr)9999, false);
            Assert.Equal(0, S.GetVertScrollValue());
            S.EnsureVisible((IntPtr)539, false);
            // The pump lets the scroll to the last added row take effect, and Y then finds that
            // row on screen.
            Pump();
            Assert.True(S.GetVertScrollValue() > 0);
            Y(539);
        });
    }

    [Fact]
    public void HeightOffsetMakesTheRowTaller()
    {
        Run(() =>
        {
            int before = Enumerable.Range(0, Chart.Height).Count(y => S.ItemDataAt(300, y) == (IntPtr)12);
            S.SetItemHeightOffset((IntPtr)12, 26);
            // The offset of 26 adds exactly 26 pixels to row 12's height at x 300.
            Assert.Equal(before + 26, Enumerable.Range(0, Chart.Height).Count(y => S.ItemDataAt(300, y) == (IntPtr)12));
        });
    }
}

public class BarTests : HostTest
{
    [Fact]
    public void BarsAreAddedFoundSelectedAndDeleted()
    {
        Run(() =>
        {
            // Row 12 already has one bar at index 0, so the new bar gets index 1, and ExistBar and
            // FindBarData answer for that index. A missing index gives false and zero.
            Assert.Equal(1, S.AddTimeBar((IntPtr)12, Start.AddDays(10), Start.AddDays(11), (IntPtr)200));
            Assert.True(S.FindBar((IntPtr)200));
            Assert.True(S.ExistBar((IntPtr)12, 1));
            Assert.False(S.ExistBar((IntPtr)12, 5));
            Assert.Equal((IntPtr)200, S.FindBarData((IntPtr)12, 1));
            Assert.Equal(IntPtr.Zero, S.FindBarData((IntPtr)12, 5));

            // Bars are addressed here by their data key 200. An unknown key makes GetBarDateTimes
            // return false.
            S.SetBarProperties((IntPtr)200, Start.AddDays(9), Start.AddDays(12), "Rework", 1, 0, 0, 0, 0);
            DateTime from = DateTime.MinValue, to = DateTime.MinValue;
            Assert.True(S.GetBarDateTimes((IntPtr)200, ref from, ref to));
            Assert.Equal(Start.AddDays(9), from);
            Assert.Equal(Start.AddDays(12), to);
            Assert.False(S.GetBarDateTimes((IntPtr)4242, ref from, ref to));

            var log = During(() => S.SetSelectedItemAndBar((IntPtr)200));
            // The selection notification carries the row, the bar's data, its index and a further
            // value.
            Assert.Contains("TimeBarSelected row 12 bar 200 #1 1", log);
            Assert.Equal((IntPtr)200, S.GetSelectedBarKey());

            // This replaces the data of index 0 in row 12, after which 103 is no longer found.
            S.SetBarData((IntPtr)12, 0, (IntPtr)300);
            Assert.True(S.FindBar((IntPtr)300));
            Assert.False(S.FindBar((IntPtr)103));

            // Deleting an unknown key has no effect. Deleting the selected bar also clears the
            // selected bar key.
            S.DeleteBar((IntPtr)9999);
            S.DeleteBar((IntPtr)200);
            Assert.False(S.FindBar((IntPtr)200));
            Assert.Equal(IntPtr.Zero, S.GetSelectedBarKey());
            Assert.Equal(1, S.GetBarCount((IntPtr)12));

            // ClearTimeBars empties every row, not only row 12.
            S.ClearTimeBars();
            Assert.Equal(0, S.GetBarCount((IntPtr)11));
            Assert.False(S.FindBar((IntPtr)101));
        });
    }

    [Fact]
    public void SetupAndFollowUpTimesArePaintedAtTheBarsEnds()
    {
        Run(() =>
        {
            Bitmap shot = new Bitmap(Chart.Width, Chart.Height);
            Chart.DrawToBitmap(shot, new Rectangle(0, 0, Chart.Width, Chart.Height));
            // Pixels 4 pixels inside a bar's ends show the setup colour at its start and the
            // follow-up colour at its end. Bar 102, starting at day 3, has no gold at its start.
            Assert.Equal(Color.Gold.ToArgb(), shot.GetPixel(X(0.25) + 4, Y(11)).ToArgb());
            Assert.Equal(Color.LightGreen.ToArgb(), shot.GetPixel(X(2.5) - 4, Y(11)).ToArgb());
            Assert.NotEqual(Color.Gold.ToArgb(), shot.GetPixel(X(3) + 4, Y(11)).ToArgb());
        });
    }

    [Fact]
    public void AFullRowTakesNoNewBar()
    {
        Run(() =>
        {
            S.SetEditMode(2);
            // Row 3 takes one more drawn bar and then holds 2. The next drawn bar is refused, and
            // the host gets ControlError 2 with this text.
            Drag(X(9.2), Y(3), X(10.5), Y(3));
            Assert.Equal(2, S.GetBarCount((IntPtr)3));
            var log = During(() => Drag(X(11.2), Y(3), X(12.5), Y(3)));
            Assert.Equal(2, S.GetBarCount((IntPtr)3));
            Assert.Contains("ControlError 2: The row takes no more bars: Packing", log);
        });
    }
}

public class LinkAndAreaTests : HostTest
{
    [Fact]
    public void LinksAndColourAreasAreAddedCountedAndCleared()
    {
        Run(() =>
        {
            Assert.Equal(2, S.GetLinkCount());
            // AddLink returns the new link's index, 2, after the two sample links. DeleteLink(0)
            // brings the count back to 2.
            Assert.Equal(2, S.AddLink((IntPtr)102, (IntPtr)103));
            S.DeleteLink(0);
            Assert.Equal(2, S.GetLinkCount());
            S.ClearLinks();
            Assert.Equal(0, S.GetLinkCount());

            // A zero row key paints the area across all rows, as the red pixel in row 11 shows. A
            // row key of 12 limits the blue area to row 12.
            Assert.Equal(1, S.AddColorBar(Start.AddDays(9), Start.AddDays(10), Color.Red.ToArgb(), Color.Red.ToArgb(), IntPtr.Zero));
            Assert.Equal(0, S.AddColorBar(Start.AddDays(11), Start.AddDays(12), Color.Blue.ToArgb(), Color.Blue.ToArgb(), (IntPtr)12));
            Bitmap shot = new Bitmap(Chart.Width, Chart.Height);
            Chart.DrawToBitmap(shot, new Rectangle(0, 0, Chart.Width, Chart.Height));
            Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(X(9.5), Y(11)).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(X(11.5), Y(12)).ToArgb());
            Assert.NotEqual(Color.Blue.ToArgb(), shot.GetPixel(X(11.5), Y(11)).ToArgb());

            S.ClearColorBars();
            Chart.DrawToBitmap(shot, new Rectangle(0, 0, Chart.Width, Chart.Height));
            Assert.NotEqual(Color.Red.ToArgb(), shot.GetPixel(X(9.5), Y(11)).ToArgb());
            // After ClearColorBars the same call for a global area returns 0, where the first one
            // above returned 1.
            Assert.Equal(0, S.AddColorBar(Start, Start.AddDays(1), Color.Red.ToArgb(), Color.Red.ToArgb(), IntPtr.Zero));
        });
    }
}

public class TimeScaleTests : HostTest
{
    [Fact]
    public void ViewsChangeTheScaleAndTheRulerTextComesFromTheHost()
    {
        Run(() =>
        {
            // A 12-hour view switches to time type 0 with one break per hour, so there are 12
            // between hours 6 and 18. The visible range starts exactly at hour 6 and may end later
            // than hour 18.
            S.SetView(Start.AddHours(6), Start.AddHours(18), false);
            Assert.Equal(0, S.GetTimeType());
            DateTime from = DateTime.MinValue, to = DateTime.MinValue;
            S.GetVisibleRange(ref from, ref to);
            Assert.Equal(Start.AddHours(6), from);
            Assert.True(to >= Start.AddHours(18));
            Assert.Equal(12, S.GetTimeBreaks(Start.AddHours(6), Start.AddHours(18)));
            // DateAt at the x found for hour 7 returns exactly hour 7.
            Assert.Equal(Start.AddHours(7), S.DateAt((short)X(Start.AddHours(7))));
            // The ruler text comes from the host while the chart paints, so Refresh must run
            // before it is read.
            Chart.Refresh();
            Assert.EndsWith("h", S.GetRulerText());

            S.SetView(Start, Start.AddDays(28), false);
            // A 28-day view switches to time type 1.
            Assert.Equal(1, S.GetTimeType());
            S.GetVisibleRange(ref from, ref to);
            Assert.True(to >= Start.AddDays(28));
        });
    }

    [Fact]
    public void ScrollingKeepsARefusedPositionUntilTheRangeTakesIt()
    {
        Run(() =>
        {
            // The scroll value counts days from Start, so value 3 shows day 3 first, and
            // TimeScroll to day 5 gives value 5.
            Assert.True(S.SetHorzSchedScroll(3));
            Assert.Equal(Start.AddDays(3), S.GetFirstVisibleTime());
            Assert.True(S.TimeScroll(Start.AddDays(5), 0));
            Assert.Equal(5, S.GetHorzSchedScroll());

            // Day 400 lies beyond the date range, so the call returns false.
            // GetHorzSchedScroll(true) still reports the requested 400, while the plain call
            // reports the actual position.
            Assert.False(S.SetHorzSchedScroll(400));
            Assert.Equal(400, S.GetHorzSchedScroll(true));
            Assert.NotEqual(400, S.GetHorzSchedScroll());
            // Extending the end to day 1000 applies the kept position of 400.
            S.SetDateEnd(Start.AddDays(1000));
            Assert.Equal(400, S.GetHorzSchedScroll());
            Assert.Equal(Start.AddDays(400), S.GetFirstVisibleTime());
        });
    }

    [Fact]
    public void ZoomWithSnappingWorksWhereNoGridDividerFits()
    {
        Run(() =>
        {
            // About 110 pixels a day: no divider is as large as the steps a day (was a division by zero)
            S.SetView(Start, Start.AddDays(7), true);
            Assert.InRange(S.GetTimeDistance(), 100, 119);
            // About 18 pixels a day on the month table: the scaled grid truncates to 0
            S.SetView(Start, Start.AddDays(43), true);
            Assert.InRange(S.GetTimeDistance(), 18, 19);
        });
    }
}

public class PrintAndFileTests : HostTest
{
    /// <summary>Answers the next dialog that opens: the print dialog with OK or Cancel, the preview by counting its pages.</summary>
    private void Answer(DialogResult printDialog, Action<PrintPreviewDialog> preview = null)
    {
        // This WinForms timer ticks on the test's UI thread, which keeps handling messages while a
        // modal dialog runs, so the timer can answer that dialog.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // The tick checks every visible form other than the host.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Host && f.Visible).ToList())
            {
                if (form is PrintPreviewDialog dialog)
                {
                    preview?.Invoke(dialog);
                    dialog.Close();
                    timer.Stop();
                    return;
                }
                // Buttons are searched on the form and one level of nested controls, and matched
                // by text equal to the DialogResult name, such as "OK".
                Button button = form.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>()))
                    .OfType<Button>().FirstOrDefault(b => b.Text == printDialog.ToString());
                if (button != null)
                {
                    button.PerformClick();
                    // When a preview is expected, the timer keeps running to catch the preview
                    // dialog that opens after the print dialog.
                    if (preview == null)
                    {
                        timer.Stop();
                    }
                    return;
                }
            }
        };
        timer.Start();
    }

    [Fact]
    public void WriteFileWritesRowsBarsAndLinks()
    {
        Run(() =>
        {
            string path = Path.Combine(Path.GetTempPath(), "schedule-test.xml");
            S.WriteFile(path);
            XDocument xml = XDocument.Load(path);
            // The file holds one Item per row (7 in all), with each row's bars as TimeBar children
            // in order, plus the two links.
            Assert.Equal(7, xml.Descendants("Item").Count());
            Assert.Equal(new[] { "Order 4711", "Order 4712" }, xml.Descendants("Item").First(i => (string)i.Attribute("Text") == "Press 1").Elements("TimeBar").Select(b => (string)b.Attribute("Text")));
            Assert.Equal(2, xml.Descendants("Link").Count());
        });
    }

    [Fact]
    public void PreviewShowsThePagesWithTheTitle()
    {
        Run(() =>
        {
            int pages = 0;
            string title = null;
            Answer(DialogResult.OK, dialog =>
            {
                title = dialog.Document.DocumentName;
                // PreviewPrintController renders the pages without a printer, and each PrintPage
                // call counts one page.
                dialog.Document.PrintController = new System.Drawing.Printing.PreviewPrintController();
                dialog.Document.PrintPage += (s, e) => pages++;
                dialog.Document.Print();
            });
            // PrintPreview returns only after the timer has closed the preview, so title and pages
            // are set by then.
            S.PrintPreview();
            Assert.Equal("Production plan", title);
            Assert.True(pages >= 1);
        });
    }

    [Fact]
    public void PrintGoesToThePrinterTheDialogChose()
    {
        Run(() =>
        {
            // The test expects the chosen printer to write its output files into a PDF folder
            // under HOME.
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
            Directory.CreateDirectory(folder);
            // Files written from one second before the call onward count as output of this test.
            DateTime since = DateTime.Now.AddSeconds(-1);
            Answer(DialogResult.Cancel);
            S.PrintSchedule();
            // After Cancel, the test waits 3 seconds and then checks that no new file has
            // appeared.
            Pump(3000);
            Assert.DoesNotContain(Directory.GetFiles(folder), f => File.GetLastWriteTime(f) >= since);

            Answer(DialogResult.OK);
            S.PrintSchedule();
            // After OK, the test waits up to 60 × 500 ms = 30 seconds for a new file.
            for (int i = 0; i < 60 && !Directory.GetFiles(folder).Any(f => File.GetLastWriteTime(f) >= since); i++)
            {
                Pump(500);
            }
            Assert.Contains(Directory.GetFiles(folder), f => File.GetLastWriteTime(f) >= since);
        });
    }
}

public class NotificationTests : HostTest
{
    [Fact]
    public void ClicksMovesAndResizesReachTheHost()
    {
        Run(() =>
        {
            // A click on bar 102 reports both a bar click and a mouse click with index #1.
            var log = During(() => Click(X(3.5), Y(11)));
            Assert.Contains(log, l => l.StartsWith("TimeBarClick row 11 bar 102 #1"));
            Assert.Contains(log, l => l.StartsWith("MouseClick row 11 bar 102 #1"));

            log = During(() => DoubleClick(X(3.5), Y(11)));
            Assert.Contains("TimeBarDoubleClick row 11 bar 102 #1 0", log);

            // A drag moves the bar by one day, to start at day 4, and reports no MouseClick.
            log = During(() => Drag(X(3.5), Y(11), X(4.5), Y(11)));
            Assert.Contains(log, l => l.StartsWith("BarDragEnter row 11 bar 102"));
            Assert.Contains("BeforeTimeBarMove row 11 bar 102 #1 allowed", log);
            Assert.Contains(log, l => l.StartsWith("AfterTimeBarMoved row 11 bar 102"));
            Assert.DoesNotContain(log, l => l.StartsWith("MouseClick"));
            Assert.Equal(Start.AddDays(4), S.GetBarDateStart((IntPtr)102));

            // Bar 102 now ends at day 5.5, and grabbing 2 pixels inside that end resizes the bar:
            // its end moves to 6.5 while its start stays at day 4.
            log = During(() => Drag(X(5.5) - 2, Y(11), X(6.5) - 2, Y(11)));
            Assert.Contains(log, l => l.StartsWith("TimeBarSizing row 11 bar 102"));
            Assert.Contains("BeforeTimeBarSize row 11 bar 102 #1 allowed", log);
            Assert.Contains(log, l => l.StartsWith("AfterTimeBarSized row 11 bar 102"));
            Assert.Equal(Start.AddDays(4), S.GetBarDateStart((IntPtr)102));
            Assert.Equal(Start.AddDays(6.5), S.GetBarDateEnd((IntPtr)102));

            // A vertical drag moves the bar to row 12, which then holds two bars.
            log = During(() => Drag(X(4.5), Y(11), X(4.5), Y(12)));
            Assert.Contains(log, l => l.StartsWith("AfterTimeBarMoved row 11 bar 102") && l.EndsWith("to row 12"));
            Assert.Equal(2, S.GetBarCount((IntPtr)12));
        });
    }

    [Fact]
    public void TheHostsAnswerAllowsOrRefusesTheEdit()
    {
        Run(() =>
        {
            // While the host refuses edits, neither the move nor the resize at the bar's end
            // changes it, so it stays at day 3 to day 4.5.
            Host.AllowEdits = false;
            var log = During(() => Drag(X(3.5), Y(11), X(4.5), Y(11)));
            Assert.DoesNotContain(log, l => l.StartsWith("AfterTimeBarMoved"));
            Drag(X(4.5) - 2, Y(11), X(5.5), Y(11));
            Assert.Equal(Start.AddDays(3), S.GetBarDateStart((IntPtr)102));
            Assert.Equal(Start.AddDays(4.5), S.GetBarDateEnd((IntPtr)102));

            // The click selects bar 102, and the Delete key then asks the host through
            // BeforeTimeBarRemove.
            Click(X(3.5), Y(11));
            log = During(() => Key(Keys.Delete));
            Assert.Contains("BeforeTimeBarRemove row 11 bar 102 #1 refused", log);
            Assert.True(S.FindBar((IntPtr)102));

            Host.AllowEdits = true;
            // Once the host allows edits, the same key removes the bar and row 11 keeps its other
            // bar.
            log = During(() => Key(Keys.Delete));
            Assert.Contains(log, l => l.StartsWith("AfterTimeBarRemoved row 11"));
            Assert.False(S.FindBar((IntPtr)102));
            Assert.Equal(1, S.GetBarCount((IntPtr)11));
        });
    }
}
