/*
 * Base class for the scheduler control tests. Run executes each test on a new STA thread that owns
 * a HostForm, exposes the control's interface as S and its chart as Chart, and rethrows any
 * failure on the test runner's thread. The X and Y helpers find pixel positions through the
 * control's own hit tests, Send, Click, Drag and Key deliver raw mouse and key messages, and
 * During returns the host log entries an action added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ScheduleActiveXCtrl;
using ScheduleHost;

/// <summary>
/// Runs each test on its own UI thread with the example host as the control's host. Mouse and keyboard input goes
/// to the chart as window messages, as the windowing system delivers it.
/// </summary>
public abstract class HostTest
{
    /// <summary>
    /// Using the host's own start time lets tests give bar positions as day offsets that match the
    /// host's sample plan.
    /// </summary>
    protected static readonly DateTime Start = HostForm.Start;
    protected HostForm Host;
    protected ISchedulerInterface S;
    protected Control Chart;

    protected void Run(Action test)
    {
        Exception error = null;
        // The form and the control are created on this thread and used only from it, and WinForms
        // needs the single-threaded apartment set below.
        Thread thread = new Thread(() =>
        {
            try
            {
                using (Host = new HostForm())
                {
                    S = Host.Schedule;
                    // The chart is the first child of the host's control, and all input messages
                    // and hit tests go to it.
                    Chart = Host.Control.Controls[0];
                    Host.Show();
                    // Pumping lets the form lay out and paint before X and Y run their hit tests.
                    Pump();
                    test();
                }
            }
            catch (Exception e)
            {
                error = e;
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null)
        {
            // ExceptionDispatchInfo rethrows with the original stack trace and exception type, so
            // xUnit reports the real assertion failure.
            ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    protected static void Pump(int milliseconds = 60)
    {
        // The do loop processes messages at least once even for a zero wait, sleeping 5 ms between
        // passes until the time is up.
        DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
        do
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
        while (DateTime.Now < until);
    }

    /// <summary>The chart's x of a time, found through the control's DateAt.</summary>
    protected int X(DateTime time)
    {
        // Columns are scanned from the left, so the result is the first x whose date is at or
        // after the time. The loop uses short because DateAt takes a short.
        for (short x = 0; x < Chart.Width; x++)
        {
            if (S.DateAt(x) >= time)
            {
                return x;
            }
        }
        throw new InvalidOperationException("not visible: " + time);
    }

    protected int X(double days) => X(Start.AddDays(days));

    /// <summary>The middle of a row, found through the control's ItemDataAt.</summary>
    protected int Y(int rowKey)
    {
        // Pixels are tested at x = 300. For a row covering y 40 to 59 the result is (40 + 59) / 2
        // = 49.
        List<int> ys = Enumerable.Range(0, Chart.Height).Where(y => S.ItemDataAt(300, y) == (IntPtr)rowKey).ToList();
        if (ys.Count == 0)
        {
            throw new InvalidOperationException("row not shown: " + rowKey);
        }
        return (ys.First() + ys.Last()) / 2;
    }

    protected void Send(int message, int x, int y, int buttons)
    {
        // lParam holds y in the high word and x in the low 16 bits. wParam holds the button state,
        // where 1 means the left button is down.
        Message m = Message.Create(Chart.Handle, message, (IntPtr)buttons, (IntPtr)((y << 16) | (x & 0xFFFF)));
        // OnMessage goes straight to the control's window procedure instead of through the message
        // queue, so the message is handled before Send returns.
        Chart.WindowTarget.OnMessage(ref m);
    }

    protected void Click(int x, int y)
    {
        // Left button down (0x201) and up (0x202).
        Send(0x201, x, y, 1);
        Send(0x202, x, y, 0);
        Pump();
    }

    protected void DoubleClick(int x, int y)
    {
        Click(x, y);
        // Windows follows a first click with a double-click message (0x203) and a final button up,
        // and this sequence copies that order.
        Send(0x203, x, y, 1);
        Send(0x202, x, y, 0);
        Pump();
    }

    protected void Drag(int x1, int y1, int x2, int y2)
    {
        Send(0x201, x1, y1, 1);
        // Four mouse moves (0x200) step toward the target. From x 100 to 200 they land at 125,
        // 150, 175 and 200.
        for (int i = 1; i <= 4; i++)
        {
            Send(0x200, x1 + (x2 - x1) * i / 4, y1 + (y2 - y1) * i / 4, 1);
        }
        Send(0x202, x2, y2, 0);
        Pump();
    }

    protected void Key(Keys key)
    {
        Message m = Message.Create(Chart.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
        Chart.WindowTarget.OnMessage(ref m);
        Pump();
    }

    /// <summary>The notifications the host logged while the action ran.</summary>
    protected List<string> During(Action action)
    {
        // Only the entries appended after this count are returned, so earlier notifications don't
        // leak into the result.
        int count = Host.Log.Count;
        action();
        return Host.Log.Skip(count).ToList();
    }
}
