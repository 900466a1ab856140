// Example host for 008_ScheduleActiveXCtrl. It does the part of the missing native COM container and no more:
// it creates the control, hands it its window, calls InitControl and the interface methods, and answers the
// notifications, which arrive as window messages in WndProc.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ScheduleActiveXCtrl;

namespace ScheduleHost
{
    /// <summary>
    /// The form docks the control, a log list and a toolbar, hands the control the hidden Sink's
    /// window before InitControl, and fills it with sample data.
    /// </summary>
    public class HostForm : Form
    {
        /// <summary>
        /// All view ranges, bar times and colour areas are offsets from this date.
        /// </summary>
        public static readonly DateTime Start = new DateTime(2024, 3, 4);
        /// <summary>
        /// Schedule is the same object seen through its interface.
        /// </summary>
        public readonly SchedulerControl Control = new SchedulerControl { Dock = DockStyle.Fill };
        public ISchedulerInterface Schedule => Control;
        /// <summary>Every notification, newest last: its name and what it carried.</summary>
        public readonly List<string> Log = new List<string>();
        /// <summary>The host's answer to the Before… notifications and the drag/size requests.</summary>
        public bool AllowEdits = true;
        /// <summary>
        /// The window the control sends to. Mono itself sends 1025 and 1027 (mouse enter, async calls) to visible
        /// windows, so the notifications go to a hidden window of the host, not to the form.
        /// </summary>
        private readonly Sink sink = new Sink { Visible = false };
        /// <summary>
        /// Shows the newest entry first, while Log keeps the newest last.
        /// </summary>
        private readonly ListBox logBox = new ListBox { Dock = DockStyle.Bottom, Height = 130, IntegralHeight = false };
        /// <summary>
        /// Bars inserted by the user get keys from 1001 up, clear of the keys 101–106 used in Fill.
        /// </summary>
        private int nextKey = 1000;

        /// <summary>
        /// Message numbers mapped to notification names for the log; a number not listed is logged
        /// as the number itself.
        /// </summary>
        private static readonly Dictionary<int, string> Names = new Dictionary<int, string>
        {
            [1025] = "AfterTimeBarDrop", [1026] = "AfterTimeBarInserted", [1027] = "AfterTimeBarLinked", [1028] = "AfterTimeBarMoved",
            [1029] = "AfterTimeBarRemoved", [1030] = "AfterTimeBarSized", [1031] = "AfterTimeBarUnlinked", [1032] = "BeforeTimeBarDrop",
            [1033] = "BeforeTimeBarInsert", [1040] = "BeforeTimeBarMove", [1041] = "BeforeTimeBarRemove", [1042] = "BeforeTimeBarSelect",
            [1043] = "BeforeTimeBarSize", [1044] = "BeforeToolTips", [1045] = "ControlError", [1046] = "ListDoubleClick",
            [1047] = "ListClick", [1048] = "ScrollBufferResize", [1056] = "TimeBarClick", [1057] = "TimeBarDoubleClick",
            [1058] = "TimeBarSizing", [1059] = "ValuePoint", [1060] = "ItemSelect", [1061] = "DropList", [1063] = "KeyDown",
            [1064] = "MouseClick", [1065] = "TimeBarSelected", [1072] = "DragEnter", [1073] = "DragOver", [1077] = "BeforeTimeBarLink",
            [1078] = "BeforeTimeBarUnLink", [1079] = "HorizontalListScroll", [1080] = "HorizontalScheduleScroll",
            [1088] = "GetTranslatedText", [1089] = "DragDrop", [1090] = "DragLeave", [1091] = "BarDragOver", [1092] = "BarDragLeave",
            [1093] = "BarDragEnter", [1094] = "ItemLineHeightChanged",
        };

        public HostForm()
        {
            Text = "Schedule host";
            Size = new Size(1000, 560);
            ToolStrip tools = new ToolStrip();
            // The view buttons show 06:00 to 18:00 of Start, 14 days or 120 days.
            tools.Items.Add("Hours", null, (s, e) => Schedule.SetView(Start.AddHours(6), Start.AddHours(18), false));
            tools.Items.Add("Days", null, (s, e) => Schedule.SetView(Start, Start.AddDays(14), false));
            tools.Items.Add("Months", null, (s, e) => Schedule.SetView(Start, Start.AddDays(120), false));
            tools.Items.Add("50 %", null, (s, e) => Schedule.SetSchedulerSize(ScheduleActiveXCtrl.SizeType.e_50Prc));
            // Toggles edit mode between 2 and 0.
            tools.Items.Add("Pencil", null, (s, e) => Schedule.SetEditMode(Schedule.GetEditMode() == 2 ? 0 : 2));
            tools.Items.Add("Print", null, (s, e) => Schedule.PrintSchedule());
            tools.Items.Add("Preview", null, (s, e) => Schedule.PrintPreview());
            tools.Items.Add("XML", null, (s, e) => Schedule.WriteFile(Path.Combine(Path.GetTempPath(), "schedule.xml")));
            ToolStripButton allow = new ToolStripButton("Allow edits") { CheckOnClick = true, Checked = true };
            allow.CheckedChanged += (s, e) => AllowEdits = allow.Checked;
            tools.Items.Add(allow);
            Controls.Add(Control);
            Controls.Add(logBox);
            Controls.Add(tools);
            Controls.Add(sink);
            // Answer is set before the control is given the sink's window, because Sink.WndProc
            // calls it for every message in range and would fail on null. Reading sink.Handle
            // creates that window.
            sink.Answer = Answer;
            Schedule.SetSubclassHwnd(sink.Handle);
            Schedule.InitControl();
            Fill();
        }

        /// <summary>Settings, rows, bars, links, colour areas and the time scale, as the front end sets them.</summary>
        public void Fill()
        {
            ISchedulerInterface s = Schedule;
            Note("SetFont: " + s.SetFont(new Font(FontFamily.GenericSansSerif, 8.5f).ToHfont()));
            s.SetDayNames("So,Mo,Di,Mi,Do,Fr,Sa");
            s.SetMonthNames("Januar,Februar,März,April,Mai,Juni,Juli,August,September,Oktober,November,Dezember");
            s.SetFirstDayOfWeek(1);
            s.ClearWeekendDays();
            s.AddWeekendDay(0);
            s.AddWeekendDay(6);
            s.SetWeekendColor(Color.FromArgb(255, 235, 235, 235).ToArgb());
            s.SetAltSchedColors(true, 1);
            s.SetAltSchedColorEven(Color.White.ToArgb());
            s.SetAltSchedColorOdd(Color.FromArgb(255, 246, 248, 252).ToArgb());
            s.SetBarDefaultColor(Color.CornflowerBlue.ToArgb(), Color.Black.ToArgb());
            s.SetBarSelectColor(Color.Orange.ToArgb(), Color.Black.ToArgb());
            s.SetSelectedColor(Color.LightSteelBlue.ToArgb(), Color.Black.ToArgb());
            s.SetTipsColor(Color.LightYellow.ToArgb(), Color.Black.ToArgb());
            s.SetSetupTimeColor(Color.Gold.ToArgb());
            s.SetFollowUptimeColor(Color.LightGreen.ToArgb());
            s.SetSnapToGrid(true);
            s.SetReadOnly(false);
            s.SetEditMode(0);
            s.SetListWidth(190);
            s.AddColumn("Resource", 150);
            s.AddColumn("OK", 40);
            s.AddBarStyle(14, 4, 0);
            s.AddBarStyle(8, 10, 0);
            s.SetRulerTitle("Plan March 2024");
            s.SetPrintTitle("Production plan");
            s.SetPrintSubTitle("Week 10 to 12");
            s.SetPrintPageText("Page");
            s.SetTimeType(1);
            s.SetDateStart(Start);
            s.SetDateEnd(Start.AddDays(28));
            s.SetTimeDistance(60);

            // Rows are added with a key and a parent key; IntPtr.Zero makes a top-level row, so
            // keys 11 and 12 sit under 1 and keys 21 and 22 under 2.
            s.AddItem("Machines", (IntPtr)1, IntPtr.Zero);
            s.AddItem("Press 1", (IntPtr)11, (IntPtr)1);
            s.AddItem("Press 2", (IntPtr)12, (IntPtr)1);
            s.AddItem("Assembly", (IntPtr)2, IntPtr.Zero);
            s.AddItem("Line A", (IntPtr)21, (IntPtr)2);
            s.AddItem("Line B (locked)", (IntPtr)22, (IntPtr)2);
            s.AddItem("Packing", (IntPtr)3, IntPtr.Zero);
            s.SetItemHeader((IntPtr)1, true);
            s.SetItemHeader((IntPtr)2, true);
            s.SetExpanded((IntPtr)1, true);
            s.SetExpanded((IntPtr)2, true);
            s.SetItemReadOnly((IntPtr)22, true);
            s.SetItemColor((IntPtr)3, Color.FromArgb(255, 255, 240, 220).ToArgb(), Color.SaddleBrown.ToArgb());
            s.SetItemHeightOffset((IntPtr)3, 10);
            s.SetMaxTimeBars((IntPtr)3, 2);
            s.SetCellPicture((IntPtr)11, 1, 1);
            s.SetCellPicSelect((IntPtr)11, 1, 1);

            // from and to are days after Start, so 0.25 starts 6 hours into the first day.
            Bar(11, 101, 0.25, 2.5, "Order 4711", 0);
            Bar(11, 102, 3, 4.5, "Order 4712", 0);
            Bar(12, 103, 1, 3, "Order 4713", 1);
            Bar(21, 104, 3.5, 6, "Assemble 4711", 0);
            Bar(22, 105, 2, 4, "Service", 0);
            Bar(3, 106, 7, 8, "Pack 4711", 0);
            s.SetBarSetupTimes((IntPtr)101, 6 * 60, 3 * 60);
            s.SetBarSetupTimes((IntPtr)104, 12 * 60, 0);
            s.SetBarReadOnly((IntPtr)105, true);
            // Overwrites the properties Bar gave bar 105, keeping its dates of day 2 to day 4.
            s.SetBarProperties((IntPtr)105, Start.AddDays(2), Start.AddDays(4), "Service", 1, 5,
                Color.DimGray.ToArgb(), Color.Silver.ToArgb(), Color.Black.ToArgb());
            // Links chain bar 101 to 104 and 104 to 106.
            s.AddLink((IntPtr)101, (IntPtr)104);
            s.AddLink((IntPtr)104, (IntPtr)106);
            // The last argument picks the row: IntPtr.Zero for the first area, row 21 for the
            // second.
            s.AddColorBar(Start.AddDays(5), Start.AddDays(7), Color.FromArgb(255, 255, 228, 225).ToArgb(), Color.FromArgb(255, 255, 200, 200).ToArgb(), IntPtr.Zero);
            s.AddColorBar(Start.AddDays(1), Start.AddDays(2), Color.FromArgb(255, 220, 255, 220).ToArgb(), Color.FromArgb(255, 180, 240, 180).ToArgb(), (IntPtr)21);
            // Logs counts and lookups as a check of the calls above; no bar with key 7 is added
            // here.
            Note("rows " + s.GetListCount() + ", bars of Press 1 " + s.GetBarCount((IntPtr)11) + ", links " + s.GetLinkCount()
                + ", first row key " + s.GetItemKey(0) + ", bar 7 exists " + s.FindBar((IntPtr)7));
        }

        private void Bar(int row, int key, double from, double to, string text, int style)
        {
            // The bar is added first and then gets its text, colour and style under its key.
            Schedule.AddTimeBar((IntPtr)row, Start.AddDays(from), Start.AddDays(to), (IntPtr)key);
            Schedule.SetBarProperties((IntPtr)key, Start.AddDays(from), Start.AddDays(to), text, 0, 0, Color.Gray.ToArgb(), 0, 0);
            Schedule.SetBarStyle((IntPtr)key, style);
        }

        public void Note(string text)
        {
            Log.Add(text);
            logBox.Items.Insert(0, text);
        }

        /// <summary>
        /// Passes messages 1025 to 1094, the range that holds every key in Names, to Answer and
        /// returns its value as the message result; other messages get default handling.
        /// </summary>
        private sealed class Sink : Control
        {
            public Func<int, IntPtr, IntPtr, int> Answer;

            protected override void WndProc(ref Message m)
            {
                if (m.Msg >= 1025 && m.Msg <= 1094)
                {
                    m.Result = (IntPtr)Answer(m.Msg, m.WParam, m.LParam);
                    return;
                }
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// The first switch handles messages whose wParam is not a BarInfo. All other messages read
        /// a BarInfo from wParam.
        /// </summary>
        private int Answer(int msg, IntPtr wParam, IntPtr lParam)
        {
            string name = Names.TryGetValue(msg, out string known) ? known : msg.ToString();
            switch (msg)
            {
                case 1088: // GetTranslatedText: the text after the key is this host's translation
                    string text = Marshal.PtrToStringUni(wParam);
                    // With no '»', IndexOf gives -1 and the whole text is kept.
                    text = text.Substring(text.IndexOf('»') + 1);
                    // lParam is the buffer's size in characters. At most size minus one characters
                    // are copied, and the array is zero-filled, so the buffer ends with a
                    // terminator: for size 10 and a 20-character text, 9 characters and a zero are
                    // written back.
                    char[] chars = new char[(int)lParam];
                    text.CopyTo(0, chars, 0, Math.Min(text.Length, chars.Length - 1));
                    Marshal.Copy(chars, 0, wParam, chars.Length);
                    return 1;
                case 1059: // ValuePoint: on the hour scale the ruler shows "8h"
                    // Only time type 0 gets the "h" suffix; for any other type the ruler text is
                    // left as it is and 0 is returned.
                    if (Schedule.GetTimeType() != 0)
                    {
                        return 0;
                    }
                    Schedule.SetRulerText(Schedule.GetRulerText() + "h");
                    return 1;
                case 1079:
                case 1080:
                    // wParam points to a ScrollInfo with old, new and maximum values.
                    ScrollInfo scroll = Marshal.PtrToStructure<ScrollInfo>(wParam);
                    Note(name + " " + scroll.iOldValue + " -> " + scroll.iNewValue + " of " + scroll.iMaxValue);
                    return 0;
                case 1045:
                    // ControlError carries a number in wParam and a Unicode text in lParam.
                    Note(name + " " + wParam + ": " + Marshal.PtrToStringUni(lParam));
                    return 0;
                case 1046: case 1047: case 1060: case 1061: case 1063: case 1094: case 1048:
                    Note(name + " " + wParam + " " + lParam);
                    return 0;
                case 1072: case 1073: case 1089: case 1090: case 1092:
                    // These drag messages always answer Copy; the bar drag messages 1091 and 1093
                    // are answered below by AllowEdits.
                    return (int)DragDropEffects.Copy;
            }
            BarInfo bar = Marshal.PtrToStructure<BarInfo>(wParam);
            // For link messages iResourceData holds the other bar's key and iItem the link number;
            // for other messages they are row and bar index.
            string what = msg == 1027 || msg == 1031 || msg == 1077 || msg == 1078
                ? name + " bar " + bar.iBarKey + " to bar " + bar.iResourceData + " link #" + bar.iItem
                : name + " row " + bar.iResourceData + " bar " + bar.iBarKey + " #" + bar.iBar;
            switch (msg)
            {
                case 1026: // AfterTimeBarInserted: the new bar gets this host's next key
                    int key = ++nextKey;
                    // Attaches the new key to the inserted bar, found by row and bar index, and
                    // returns it as the answer too. The dates are OLE automation dates.
                    Schedule.SetBarData(bar.iResourceData, bar.iBar, (IntPtr)key);
                    Note(what + " -> key " + key + " " + DateTime.FromOADate(bar.dtStartDate) + " - " + DateTime.FromOADate(bar.dtEndDate));
                    return key;
                case 1042: // BeforeTimeBarSelect: a bar may always be selected and deselected
                    Note(what + (lParam == IntPtr.Zero ? " select" : " deselect"));
                    // Returns 1 when lParam is zero and 0 otherwise, whatever AllowEdits says.
                    return lParam == IntPtr.Zero ? 1 : 0;
                case 1044: // BeforeToolTips: this host's tip text
                    Schedule.SetTipsText("Bar " + bar.iBarKey + "\n" + Schedule.GetBarDateStart(bar.iBarKey) + " - " + Schedule.GetBarDateEnd(bar.iBarKey));
                    return 1;
                case 1056:
                case 1064:
                    // Click position and button come from a ClickInfo at lParam; a mouse click on
                    // a row also logs its start date.
                    ClickInfo click = Marshal.PtrToStructure<ClickInfo>(lParam);
                    Note(what + " at " + click.X + "," + click.Y + " button " + click.iButton
                        + (msg == 1064 && bar.iResourceData != IntPtr.Zero ? " " + DateTime.FromOADate(bar.dtStartDate) : ""));
                    return 0;
                case 1028: case 1030: case 1091: case 1093: case 1058:
                    // After-move, after-size, sizing and bar-drag messages are answered by
                    // AllowEdits; a move also logs its target row.
                    Note(what + " " + DateTime.FromOADate(bar.dtStartDate) + " - " + DateTime.FromOADate(bar.dtEndDate)
                        + (msg == 1028 ? " to row " + bar.iResourceDataTo : ""));
                    return AllowEdits ? 1 : 0;
                case 1032: case 1033: case 1040: case 1041: case 1043: case 1077: case 1078:
                    // The Before… notifications are allowed or refused by AllowEdits.
                    Note(what + (AllowEdits ? " allowed" : " refused"));
                    return AllowEdits ? 1 : 0;
            }
            // Any other notification is logged with lParam and answered with 0.
            Note(what + " " + lParam);
            return 0;
        }
    }

    public static class Program
    {
        /// <summary>
        /// Windows Forms expects the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new HostForm());
        }
    }
}
