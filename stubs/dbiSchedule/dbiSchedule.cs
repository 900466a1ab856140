// Stand-in for the commercial dbiSchedule chart (see Enums.cs): the chart control itself. It lays out a list of
// rows beside a time scale, paints rows, colour areas, time lines, bars and links (with the user-drawn hooks),
// edits bars by mouse and keyboard with its before/after events, prints through the framework and writes XML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Dbi.Drawing;
using Dbi.PIM;

namespace Dbi.WinControl.Schedule
{
    public class dbiSchedule : DbiListControl
    {
        public delegate void EventAfterTimeBarDropHandler(object sender, AfterTimeBarDropEventArgs e);
        public delegate void EventAfterTimeBarInsertedHandler(object sender, AfterTimeBarInsertedEventArgs e);
        public delegate void EventAfterTimeBarLinkedHandler(object sender, AfterTimeBarLinkedEventArgs e);
        public delegate void EventAfterTimeBarMovedHandler(object sender, AfterTimeBarMovedEventArgs e);
        public delegate void EventAfterTimeBarRemovedHandler(object sender, AfterTimeBarRemovedEventArgs e);
        public delegate void EventAfterTimeBarSizedHandler(object sender, AfterTimeBarSizedEventArgs e);
        public delegate void EventAfterTimeBarUnlinkedHandler(object sender, AfterTimeBarUnlinkedEventArgs e);
        public delegate void EventBeforeTimeBarDropHandler(object sender, BeforeTimeBarDropEventArgs e);
        public delegate void EventBeforeTimeBarInsertHandler(object sender, BeforeTimeBarInsertEventArgs e);
        public delegate void EventBeforeTimeBarLinkHandler(object sender, BeforeTimeBarLinkEventArgs e);
        public delegate void EventBeforeTimeBarMoveHandler(object sender, BeforeTimeBarMoveEventArgs e);
        public delegate void EventBeforeTimeBarRemoveHandler(object sender, BeforeTimeBarRemoveEventArgs e);
        public delegate void EventBeforeTimeBarSelectHandler(object sender, BeforeTimeBarSelectEventArgs e);
        public delegate void EventBeforeTimeBarSizeHandler(object sender, BeforeTimeBarSizeEventArgs e);
        public delegate void EventBeforeTimeBarUnlinkHandler(object sender, BeforeTimeBarUnlinkEventArgs e);
        public delegate void EventBeforeToolTipsHandler(object sender, BeforeToolTipsEventArgs e);
        public delegate void EventControlErrorHandler(object sender, ControlErrorEventArgs e);
        public delegate void EventListDoubleClickHandler(object sender, ListDoubleClickEventArgs e);
        public delegate void EventListClickHandler(object sender, ListClickEventArgs e);
        public delegate void EventScrollBufferResizeHandler(object sender, ScrollBufferResizeArgs e);
        public delegate void EventTimeBarClickHandler(object sender, TimeBarClickEventArgs e);
        public delegate void EventTimeBarDoubleClickHandler(object sender, TimeBarDoubleClickEventArgs e);
        public delegate void EventTimeBarSizingHandler(object sender, TimeBarSizingEventArgs e);
        public delegate void EventUserDrawnBarHandler(object sender, UserDrawnBarEventArgs e);
        public delegate void EventUserDrawnBarAfterHandler(object sender, UserDrawnBarAfterEventArgs e);
        public delegate void EventValuePointHandler(object sender, ValuePointEventArgs e);

        public event EventAfterTimeBarDropHandler AfterTimeBarDrop;
        public event EventAfterTimeBarInsertedHandler AfterTimeBarInserted;
        public event EventAfterTimeBarLinkedHandler AfterTimeBarLinked;
        public event EventAfterTimeBarMovedHandler AfterTimeBarMoved;
        public event EventAfterTimeBarRemovedHandler AfterTimeBarRemoved;
        public event EventAfterTimeBarSizedHandler AfterTimeBarSized;
        public event EventAfterTimeBarUnlinkedHandler AfterTimeBarUnlinked;
        public event EventBeforeTimeBarDropHandler BeforeTimeBarDrop;
        public event EventBeforeTimeBarInsertHandler BeforeTimeBarInsert;
        public event EventBeforeTimeBarLinkHandler BeforeTimeBarLink;
        public event EventBeforeTimeBarMoveHandler BeforeTimeBarMove;
        public event EventBeforeTimeBarRemoveHandler BeforeTimeBarRemove;
        public event EventBeforeTimeBarSelectHandler BeforeTimeBarSelect;
        public event EventBeforeTimeBarSizeHandler BeforeTimeBarSize;
        public event EventBeforeTimeBarUnlinkHandler BeforeTimeBarUnlink;
        public event EventBeforeToolTipsHandler BeforeToolTips;
        public event EventControlErrorHandler ControlError;
        public event EventListDoubleClickHandler ListDoubleClick;
        public event EventListClickHandler ListClick;
        public event EventScrollBufferResizeHandler ScrollBufferResize;
        public event EventTimeBarClickHandler TimeBarClick;
        public event EventTimeBarDoubleClickHandler TimeBarDoubleClick;
        public event EventTimeBarSizingHandler TimeBarSizing;
        public event EventUserDrawnBarHandler UserDrawnBar;
        public event EventUserDrawnBarAfterHandler UserDrawnBarAfter;
        public event EventValuePointHandler ValuePoint;

        private const int Splitter = 4, Grip = 4;
        private readonly HScrollBar schedScroll = new HScrollBar();
        private readonly dbiScheduleObject defaultSchedule = new dbiScheduleObject();
        /// <summary>Rows in display order: the open tree, rebuilt by UpdateLayout.</summary>
        private readonly List<dbiNodeItem> rows = new List<dbiNodeItem>();
        private bool inLayout;
        private int totalUnits = -1;
        private bool bufferVisible;

        public dbiSchedule()
        {
            Schedules = new DbiCollection<dbiScheduleObject>(s => s.Owner = this, ContentChanged);
            TimeBarStyles = new DbiCollection<dbiTimeBarStyle>(null, ContentChanged);
            CustomAreas = new DbiCollection<dbiCustomArea>(null, ContentChanged);
            Links = new LinkItemCollection(ContentChanged);
            WeekendDays = new DbiCollection<DayOfWeek>(null, ContentChanged) { DayOfWeek.Saturday, DayOfWeek.Sunday };
            defaultSchedule.Owner = this;
            schedScroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(schedScroll);
        }

        #region stored properties
        public DbiCollection<dbiScheduleObject> Schedules { get; }
        public DbiCollection<dbiTimeBarStyle> TimeBarStyles { get; }
        public DbiCollection<dbiCustomArea> CustomAreas { get; }
        public LinkItemCollection Links { get; }
        public DbiCollection<DayOfWeek> WeekendDays { get; }

        public bool AllowResizeBars { get => p.Get(true); set => p.Set(value); }
        public bool AllowVertMoves { get => p.Get(true); set => p.Set(value); }
        public bool AllowHorzMoves { get => p.Get(true); set => p.Set(value); }
        public bool AllowNewBars { get => p.Get(true); set => p.Set(value); }
        public bool AutoDuplicate { get => p.Get(false); set => p.Set(value); }
        public bool SnapToGrid { get => p.Get(false); set => p.Set(value); }
        /// <summary>Snap step in pixels, counted from the schedule's start.</summary>
        public int GridFrequency { get => p.Get(0); set => p.Set(value); }
        /// <summary>Pixels per hour (hour scale) or per day (other scales).</summary>
        public int TimeDistance { get => p.Get(24); set => p.Set(value); }
        public int PrintTimeDistance { get => p.Get(0); set => p.Set(value); }
        public enumEditMode EditMode { get => p.Get(enumEditMode.eEditHand); set => p.Set(value); }
        public TimeSpan MinBarTime { get => p.Get(TimeSpan.FromMinutes(1)); set => p.Set(value); }
        public string[] DayNames { get => p.Get<string[]>(null); set => p.Set(value); }
        public string[] MonthNames { get => p.Get<string[]>(null); set => p.Set(value); }
        public bool TextIntoView { get => p.Get(false); set => p.Set(value); }
        public bool TipsOnCreateBar { get => p.Get(false); set => p.Set(value); }
        public bool TipsOnOverBar { get => p.Get(false); set => p.Set(value); }
        public bool CurrentTimeLine { get => p.Get(false); set => p.Set(value); }
        public int RulerSelectOffset { get => p.Get(6); set => p.Set(value); }
        public enumBorderType TimeBarBorderType { get => p.Get(enumBorderType.eBorderNone); set => p.Set(value); }
        public string PrintTitle { get => p.Get(""); set => p.Set(value); }
        public string PrintSubTitle { get => p.Get(""); set => p.Set(value); }
        public string PrintPageText { get => p.Get(""); set => p.Set(value); }
        public bool PrintFitToPage { get => p.Get(false); set => p.Set(value); }
        public enumPrintReportType PrintReportType { get => p.Get(enumPrintReportType.ePrintRange); set => p.Set(value); }
        public ContentAlignment PrintTitleAlign { get => p.Get(ContentAlignment.TopCenter); set => p.Set(value); }
        public ContentAlignment PrintFooterAlign { get => p.Get(ContentAlignment.BottomRight); set => p.Set(value); }
        public Font PrintFont { get => p.Get<Font>(null) ?? Font; set => p.Set(value); }
        public Font TimeBarFont { get => p.Get<Font>(null) ?? Font; set => p.Set(value); }
        public Font TipsFont { get => p.Get<Font>(null) ?? Font; set => p.Set(value); }
        public Color TimeBarBackColor { get => p.Get(Color.SteelBlue); set => p.Set(value); }
        public Color TimeBarBackColorTo { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color TimeBarForeColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color TimeBarBorderColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color BarSelectBackColor { get => p.Get(SystemColors.Highlight); set => p.Set(value); }
        public Color BarSelectBackColorTo { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color BarSelectForeColor { get => p.Get(SystemColors.HighlightText); set => p.Set(value); }
        public Color BarSelectBorderColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color TipsBackColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color TipsBackColorTo { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color TipsForeColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color TipsBorderColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color CurrentTimeColor { get => p.Get(Color.Red); set => p.Set(value); }
        public Color CurrentTimeColorTo { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color RulerSelectColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color GuideSelectColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color MaskColor { get => p.Get(Color.Empty); set => p.Set(value); }
        #endregion

        #region layout and coordinates
        private dbiScheduleObject Sched => Schedules != null && Schedules.Count > 0 ? Schedules[0] : defaultSchedule;
        private bool Hours => Sched.TimeType == enumTimeType.eTimeHours;
        private double Distance => Math.Max(1, TimeDistance);
        private int ScrollBarHeight => SystemInformation.HorizontalScrollBarHeight;
        private int ScheduleWidth => Math.Max(0, Width - ScheduleXCoor() - (vertScrollShown ? vertScroll.Width : 0));
        private int BaseRowHeight => (ItemHeightType == enumItemHeightType.eItemHeightFixed ? 16 : ListFont.Height) + ItemHeightOffset;
        private int RowHeight(dbiNodeItem node) => Math.Max(4, BaseRowHeight + node.HeightOffset);

        /// <summary>Left edge of the schedule part: the list's width and the splitter.</summary>
        public int ScheduleXCoor() => ListWidth + Splitter;

        /// <summary>Height of the ruler (and of the column headers beside it): two lines, three with a title.</summary>
        public int RulerHeight() => (string.IsNullOrEmpty(Sched.RulerTitle) ? 2 : 3) * (Sched.RulerFont.Height + 4);

        /// <summary>First time unit shown, counted from the schedule's start.</summary>
        public int SchedScrollValue
        {
            get => schedScroll.Value;
            set => schedScroll.Value = Math.Max(0, Math.Min(value, MaxValue(schedScroll)));
        }

        /// <summary>Time units the horizontal scroll range spans.</summary>
        public int ScrollHorzBuffer => Math.Max(0, totalUnits);

        public void ScrollToDateTime(DateTime time, short offset)
        {
            SchedScrollValue = (int)Math.Max(-1e9, Math.Min(1e9, Units(Hours, Sched.Start, time))) + offset;
        }

        public DateTime DateTimeAt(int x) => ScreenView().TimeAt(x);

        public dbiScheduleItem ItemAt(int x, int y) => HitTest(x, y).Row;

        /// <summary>The bars under the point, the topmost first.</summary>
        public TimeBarItemCollection TimeBarsAt(int x, int y)
        {
            TimeBarItemCollection found = new TimeBarItemCollection(null);
            Hit hit = HitTest(x, y);
            if (hit.Row != null && hit.InSchedule)
            {
                View view = ScreenView();
                for (int i = hit.Row.TimeBars.Count - 1; i >= 0; i--)
                {
                    if (BarRect(view, hit.Row.TimeBars[i], hit.Top, hit.Height).Contains(x, y))
                    {
                        found.Add(hit.Row.TimeBars[i]);
                    }
                }
            }
            return found;
        }

        internal override void ContentChanged()
        {
            UpdateLayout();
            Invalidate();
        }

        /// <summary>Rebuilds the row order and sets the scroll bars' places and ranges.</summary>
        private void UpdateLayout()
        {
            if (inLayout || Schedules == null)
            {
                return;
            }
            inLayout = true;
            try
            {
                rows.Clear();
                for (dbiNodeItem node = Items.Count > 0 ? Items[0] : null; node != null; node = node.NextVisibleNode())
                {
                    rows.Add(node);
                }
                int bar = ScrollBarHeight, top = RulerHeight(), avail = Math.Max(0, Height - top - bar);
                vertScrollShown = rows.Sum(RowHeight) > avail;
                SetRange(vertScroll, rows.Count - 1, avail / Math.Max(1, BaseRowHeight));
                if (!vertScrollShown)
                {
                    vertScroll.Value = 0;
                }
                vertScroll.SetBounds(Width - vertScroll.Width, top, vertScroll.Width, avail);
                vertScroll.Visible = vertScrollShown;
                SetRange(listScroll, Columns.Sum(c => c.Width) - 1, ListWidth);
                listScroll.SetBounds(0, Height - bar, ListWidth, bar);
                int x = ScheduleXCoor(), width = ScheduleWidth;
                schedScroll.SetBounds(x, Height - bar, width, bar);
                int units = (int)Math.Max(0, Math.Ceiling(Units(Hours, Sched.Start, Sched.End)));
                SetRange(schedScroll, units - 1, (int)(width / Distance));
                Sched.Area = new Rectangle(x, top, width, avail);
                bool scrollable = MaxValue(schedScroll) > 0;
                if (units != totalUnits || scrollable != bufferVisible)
                {
                    totalUnits = units;
                    bufferVisible = scrollable;
                    ScrollBufferResize?.Invoke(this, new ScrollBufferResizeArgs { HorzBufferVisible = scrollable, HorzScrollRight = MaxValue(schedScroll) });
                }
            }
            finally
            {
                inLayout = false;
            }
        }

        private static void SetRange(ScrollBar bar, int maximum, int largeChange)
        {
            maximum = Math.Max(0, maximum);
            if (bar.Value > maximum)
            {
                bar.Value = maximum;
            }
            bar.Maximum = maximum;
            bar.LargeChange = Math.Max(1, largeChange);
            if (bar.Value > MaxValue(bar))
            {
                bar.Value = MaxValue(bar);
            }
        }

        private static double Units(bool hours, DateTime from, DateTime to) => hours ? (to - from).TotalHours : (to - from).TotalDays;

        private static DateTime AddUnits(bool hours, DateTime time, double units)
        {
            double ticks = time.Ticks + units * (hours ? TimeSpan.TicksPerHour : TimeSpan.TicksPerDay);
            return new DateTime((long)Math.Max(0, Math.Min(DateTime.MaxValue.Ticks, ticks)));
        }

        private DateTime FirstVisible => AddUnits(Hours, Sched.Start, SchedScrollValue);

        /// <summary>Moves a time onto the grid when snapping is on.</summary>
        private DateTime Snap(DateTime time)
        {
            if (!SnapToGrid || GridFrequency <= 0)
            {
                return time;
            }
            double pixels = Units(Hours, Sched.Start, time) * Distance;
            return AddUnits(Hours, Sched.Start, Math.Round(pixels / GridFrequency) * GridFrequency / Distance);
        }

        /// <summary>What a paint covers: the list, the time from First at Distance pixels a unit, rows from FirstRow.</summary>
        private sealed class View
        {
            public int ListWidth, SchedX, Right, Top, Bottom, FirstRow, LastRow = int.MaxValue, ListOffset;
            public DateTime First;
            public double Distance;
            public bool Hours, Screen;
            public double X(DateTime time) => SchedX + Units(Hours, First, time) * Distance;
            public DateTime TimeAt(double x) => AddUnits(Hours, First, (x - SchedX) / Distance);
        }

        private View ScreenView() => new View
        {
            ListWidth = ListWidth, SchedX = ScheduleXCoor(), Right = ScheduleXCoor() + ScheduleWidth, Top = RulerHeight(),
            Bottom = Height - ScrollBarHeight, FirstRow = VertScrollValue, ListOffset = listScroll.Value,
            First = FirstVisible, Distance = Distance, Hours = Hours, Screen = true
        };

        private IEnumerable<(dbiNodeItem node, int top, int height, int index)> RowsIn(View view)
        {
            int y = view.Top;
            for (int i = view.FirstRow; i < rows.Count && i < view.LastRow && y < view.Bottom; i++)
            {
                int height = RowHeight(rows[i]);
                yield return (rows[i], y, height, i);
                y += height;
            }
        }

        private dbiTimeBarStyle StyleOf(dbiTimeBarItem bar) => bar.Style >= 0 && bar.Style < TimeBarStyles.Count ? TimeBarStyles[bar.Style] : null;

        private Rectangle BarRect(View view, dbiTimeBarItem bar, int top, int height)
        {
            dbiTimeBarStyle style = StyleOf(bar);
            int y = top + 3, h = height - 6;
            if (style != null)
            {
                y = top + style.VerticalOffset;
                h = style.BarHeight > 0 ? style.BarHeight : h;
            }
            int x1 = (int)Math.Round(view.X(bar.Start)), x2 = (int)Math.Round(view.X(bar.End));
            return new Rectangle(x1, y, Math.Max(1, x2 - x1), Math.Max(1, h));
        }

        private sealed class Hit
        {
            public dbiNodeItem Node;
            public dbiScheduleItem Row;
            public int Top, Height, Edge;
            public bool InList, InSchedule, OnExpander, OnRowBottom;
            public dbiTimeBarItem Bar;
        }

        private Hit HitTest(int x, int y)
        {
            View view = ScreenView();
            Hit hit = new Hit { InList = x < view.ListWidth, InSchedule = x >= view.SchedX && x < view.Right };
            foreach (var (node, top, height, _) in RowsIn(view))
            {
                if (y < top || y >= top + height)
                {
                    continue;
                }
                hit.Node = node;
                hit.Row = node as dbiScheduleItem;
                hit.Top = top;
                hit.Height = height;
                hit.OnRowBottom = y >= top + height - 3;
                int expander = 3 - view.ListOffset + node.Level * 16;
                hit.OnExpander = hit.InList && node.Items.Count > 0 && x >= expander && x < expander + 11;
                for (int i = (hit.InSchedule && hit.Row != null ? hit.Row.TimeBars.Count : 0) - 1; i >= 0; i--)
                {
                    Rectangle rect = BarRect(view, hit.Row.TimeBars[i], top, height);
                    if (rect.Contains(x, y))
                    {
                        hit.Bar = hit.Row.TimeBars[i];
                        hit.Edge = x >= rect.Right - Grip ? 1 : (x < rect.Left + Grip && rect.Width > 3 * Grip ? -1 : 0);
                        break;
                    }
                }
                break;
            }
            return hit;
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            View view = ScreenView();
            Sched.ScheduleBars.Clear();
            Render(e.Graphics, view);
            PaintGesture(e.Graphics, view);
            PaintTip(e.Graphics);
            base.OnPaint(e);
        }

        private static Color First(params Color[] colors) => colors.FirstOrDefault(c => !c.IsEmpty);

        private Color AltColor(Color even, Color odd, int index)
        {
            return !AlternateColor ? Color.Empty : (index / Math.Max(1, AlternateItems)) % 2 == 0 ? even : odd;
        }

        /// <summary>Paints a view: rows, areas, time lines, bars, links, then ruler and list.</summary>
        private void Render(Graphics g, View view)
        {
            dbiScheduleObject s = Sched;
            var band = RowsIn(view).ToList();
            int bottom = band.Count > 0 ? band[band.Count - 1].top + band[band.Count - 1].height : view.Top;
            using (Brush back = new SolidBrush(view.Screen ? BackColor : Color.White))
            {
                g.FillRectangle(back, 0, 0, view.Right, view.Bottom);
            }
            Rectangle rowsArea = Rectangle.FromLTRB(view.SchedX, view.Top, view.Right, Math.Min(bottom, view.Bottom));
            GraphicsState state = g.Save();
            g.SetClip(Rectangle.FromLTRB(view.SchedX, view.Top, view.Right, view.Bottom));
            DbiControlPaint.DrawBackground(g, rowsArea, s.BackColor, Color.Empty, enumFillType.eFillNormal);
            foreach (var (node, top, height, index) in band)
            {
                Rectangle line = new Rectangle(view.SchedX, top, view.Right - view.SchedX, height);
                DbiControlPaint.DrawBackground(g, line, AltColor(s.AltColorEven, s.AltColorOdd, index), Color.Empty, enumFillType.eFillNormal);
            }
            PaintWeekends(g, view, rowsArea);
            foreach (dbiCustomArea area in CustomAreas)
            {
                PaintArea(g, view, area, rowsArea.Top, rowsArea.Height);
            }
            foreach (var (node, top, height, _) in band)
            {
                foreach (dbiCustomArea area in (node as dbiScheduleItem)?.CustomAreas ?? Enumerable.Empty<dbiCustomArea>())
                {
                    PaintArea(g, view, area, top, height);
                }
            }
            PaintTimeLines(g, view, rowsArea);
            var drawn = new Dictionary<dbiTimeBarItem, Rectangle>();
            foreach (var (node, top, height, _) in band)
            {
                dbiScheduleItem row = node as dbiScheduleItem;
                for (int i = 0; row != null && i < row.TimeBars.Count; i++)
                {
                    Rectangle rect = BarRect(view, row.TimeBars[i], top, height);
                    if (rect.Right < view.SchedX || rect.Left > view.Right)
                    {
                        continue;
                    }
                    PaintBar(g, view, row, i, rect);
                    drawn[row.TimeBars[i]] = rect;
                    if (view.Screen)
                    {
                        s.ScheduleBars.Add(new dbiScheduleBar { TimeBar = row.TimeBars[i], Area = new Rectangle(rect.X - view.SchedX, rect.Y, rect.Width, rect.Height) });
                    }
                }
            }
            PaintLinks(g, drawn);
            double now = view.X(DateTime.Now);
            if (CurrentTimeLine && now >= view.SchedX && now <= view.Right)
            {
                using (Pen pen = new Pen(First(CurrentTimeColor, Color.Red), 2))
                {
                    g.DrawLine(pen, (float)now, view.Top, (float)now, view.Bottom);
                }
            }
            g.Restore(state);
            foreach (var (node, top, height, _) in band)
            {
                if (HorzGridLines || !node.HorzGridColor.IsEmpty)
                {
                    using (Pen pen = new Pen(First(node.HorzGridColor, s.ScheduleLineColor, SystemColors.ControlLight), Math.Max(1, node.HorzGridWidth)))
                    {
                        g.DrawLine(pen, 0, top + height - 1, view.Right, top + height - 1);
                    }
                }
            }
            PaintRuler(g, view);
            PaintList(g, view, band);
            g.FillRectangle(SystemBrushes.Control, view.ListWidth, 0, Splitter, view.Bottom);
            g.DrawLine(SystemPens.ControlDark, view.ListWidth + Splitter - 1, 0, view.ListWidth + Splitter - 1, view.Bottom);
        }

        private void PaintWeekends(Graphics g, View view, Rectangle rect)
        {
            Color color = Sched.WeekendColor;
            if (color.IsEmpty || WeekendDays.Count == 0)
            {
                return;
            }
            DateTime end = view.TimeAt(view.Right);
            int count = 0;
            for (DateTime day = view.TimeAt(view.SchedX).Date; day < end && count < 5000; day = day.AddDays(1), count++)
            {
                if (WeekendDays.Contains(day.DayOfWeek))
                {
                    int x1 = (int)view.X(day), x2 = (int)view.X(day.AddDays(1));
                    DbiControlPaint.DrawBackground(g, new Rectangle(x1, rect.Top, x2 - x1, rect.Height), color, Color.Empty, enumFillType.eFillNormal);
                }
            }
        }

        private static void PaintArea(Graphics g, View view, dbiCustomArea area, int top, int height)
        {
            int x1 = (int)Math.Max(-1e6, view.X(area.Start)), x2 = (int)Math.Min(1e6, view.X(area.End));
            DbiControlPaint.DrawBackground(g, new Rectangle(x1, top, x2 - x1, height), area.BackColor, area.BackColorTo, area.FillType);
        }

        /// <summary>A line every TimeLineBreak units (hours or days), counted from TimeLineStart.</summary>
        private void PaintTimeLines(Graphics g, View view, Rectangle rect)
        {
            dbiScheduleObject s = Sched;
            int step = Math.Max(1, s.TimeLineBreak);
            if (!s.DisplayTimeLines || step * view.Distance < 3)
            {
                return;
            }
            using (Pen pen = new Pen(First(s.TimeLineColor, SystemColors.ControlLight)))
            {
                long unit = (long)Math.Floor(Units(view.Hours, s.Start, view.TimeAt(view.SchedX)));
                for (double x = view.SchedX; x <= view.Right; unit++)
                {
                    x = view.X(AddUnits(view.Hours, s.Start, unit));
                    if (((unit - s.TimeLineStart) % step + step) % step == 0)
                    {
                        g.DrawLine(pen, (float)x, rect.Top, (float)x, rect.Bottom);
                    }
                }
            }
        }

        private void PaintBar(Graphics g, View view, dbiScheduleItem row, int index, Rectangle rect)
        {
            dbiTimeBarItem bar = row.TimeBars[index];
            dbiTimeBarStyle style = StyleOf(bar);
            UserDrawnBar?.Invoke(this, new UserDrawnBarEventArgs { Graphics = g, Rect = rect, ScheduleItem = row, TimeBarItem = bar, BarIndex = index });
            Color back = bar.IsSelected ? BarSelectBackColor : First(bar.BackColor, style?.BackColor ?? Color.Empty, TimeBarBackColor);
            Color backTo = bar.IsSelected ? First(BarSelectBackColorTo, back) : First(bar.BackColorTo, style?.BackColorTo ?? Color.Empty, TimeBarBackColorTo, back);
            if (bar.FillType == enumFillType.eFillHatch)
            {
                using (Brush hatch = new HatchBrush(bar.HatchStyle, First(bar.BackColorTo, Color.Black), back))
                {
                    g.FillRectangle(hatch, rect);
                }
            }
            else
            {
                DbiControlPaint.DrawBackground(g, rect, back, backTo, bar.FillType);
            }
            enumBorderType border = TimeBarBorderType != enumBorderType.eBorderNone ? TimeBarBorderType : bar.BorderType;
            Color line = bar.IsSelected && !BarSelectBorderColor.IsEmpty ? BarSelectBorderColor
                : First(bar.BorderColor, style?.BorderColor ?? Color.Empty, TimeBarBorderColor, Color.Black);
            DbiControlPaint.DrawBorder(g, border, line, rect);
            if (!string.IsNullOrEmpty(bar.Text))
            {
                Rectangle text = TextIntoView && rect.X < view.SchedX ? Rectangle.FromLTRB(view.SchedX, rect.Top, rect.Right, rect.Bottom) : rect;
                text.Offset(style?.TextOffset ?? Point.Empty);
                StringAlignment align = bar.TextAlign == dbiTimeBarItem.enumTextAlign.eTextCenter ? StringAlignment.Center
                    : bar.TextAlign == dbiTimeBarItem.enumTextAlign.eTextRight ? StringAlignment.Far : StringAlignment.Near;
                using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Alignment = align, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                using (Brush fore = new SolidBrush(bar.IsSelected ? BarSelectForeColor : First(bar.ForeColor, TimeBarForeColor, SystemColors.ControlText)))
                {
                    g.DrawString(bar.Text, style?.Font ?? TimeBarFont, fore, Rectangle.Inflate(text, -2, 0), format);
                }
            }
            UserDrawnBarAfter?.Invoke(this, new UserDrawnBarAfterEventArgs { Graphics = g, Rect = rect, ScheduleItem = row, TimeBarItem = bar, BarIndex = index });
        }

        private void PaintLinks(Graphics g, Dictionary<dbiTimeBarItem, Rectangle> drawn)
        {
            foreach (dbiLinkItem link in Links)
            {
                if (drawn.TryGetValue(link.TimeBarFrom, out Rectangle from) && drawn.TryGetValue(link.TimeBarTo, out Rectangle to))
                {
                    int y1 = from.Top + from.Height / 2, y2 = to.Top + to.Height / 2, x = from.Right + 6;
                    g.DrawLines(SystemPens.ControlText, new[] { new Point(from.Right, y1), new Point(x, y1), new Point(x, y2), new Point(to.Left, y2) });
                    g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(to.Left, y2), new Point(to.Left - 5, y2 - 4), new Point(to.Left - 5, y2 + 4) });
                }
            }
        }

        private enum Unit { Hour, Day, Week, Month, Year, Decade }

        private DateTime Floor(DateTime t, Unit unit)
        {
            switch (unit)
            {
                case Unit.Hour: return new DateTime(t.Year, t.Month, t.Day, t.Hour, 0, 0);
                case Unit.Day: return t.Date;
                case Unit.Week: return t.Date.AddDays(-(((int)t.DayOfWeek - (int)Sched.FirstDayOfWeek + 7) % 7));
                case Unit.Month: return new DateTime(t.Year, t.Month, 1);
                case Unit.Year: return new DateTime(t.Year, 1, 1);
                default: return new DateTime(Math.Max(1, t.Year / 10 * 10), 1, 1);
            }
        }

        private static DateTime Next(DateTime t, Unit unit)
        {
            if (t.Year >= 9980)
            {
                return DateTime.MaxValue;
            }
            switch (unit)
            {
                case Unit.Hour: return t.AddHours(1);
                case Unit.Day: return t.AddDays(1);
                case Unit.Week: return t.AddDays(7);
                case Unit.Month: return t.AddMonths(1);
                case Unit.Year: return t.AddYears(1);
                default: return t.AddYears(10);
            }
        }

        /// <summary>The culture's date names with the day and month names the host gave.</summary>
        private DateTimeFormatInfo RulerFormat()
        {
            DateTimeFormatInfo format = (DateTimeFormatInfo)CultureInfo.CurrentCulture.DateTimeFormat.Clone();
            if (DayNames != null && DayNames.Length == 7)
            {
                format.DayNames = format.AbbreviatedDayNames = DayNames;
            }
            if (MonthNames != null && MonthNames.Length == 12)
            {
                string[] names = MonthNames.Concat(new[] { "" }).ToArray();
                format.MonthNames = format.AbbreviatedMonthNames = format.MonthGenitiveNames = format.AbbreviatedMonthGenitiveNames = names;
            }
            return format;
        }

        /// <summary>A one-letter custom pattern (such as "h") needs '%' to be read as custom.</summary>
        private static string Format(DateTime time, string pattern, DateTimeFormatInfo format)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                pattern = "g";
            }
            if (pattern.Length == 1 && "dDfFgGmMoOrRstTuUyY".IndexOf(pattern[0]) < 0)
            {
                pattern = "%" + pattern;
            }
            return time.ToString(pattern, format);
        }

        /// <summary>Upper line: days, months, weeks, years or decades; lower line: one label per unit, which ValuePoint may change.</summary>
        private void PaintRuler(Graphics g, View view)
        {
            dbiScheduleObject s = Sched;
            Font font = s.RulerFont;
            int line = font.Height + 4, y = 0;
            Rectangle rect = Rectangle.FromLTRB(view.SchedX, 0, view.Right, view.Top);
            Color back = First(s.RulerBackColor, SystemColors.Control);
            DbiControlPaint.DrawBackground(g, rect, back, First(s.RulerBackColorTo, back), enumFillType.eFillBackVertically);
            GraphicsState state = g.Save();
            g.SetClip(rect);
            Unit upper = Unit.Year, lower = Unit.Month;
            switch (s.TimeType)
            {
                case enumTimeType.eTimeHours: upper = Unit.Day; lower = Unit.Hour; break;
                case enumTimeType.eTimeDays: upper = Unit.Month; lower = Unit.Day; break;
                case enumTimeType.eTimeWeeks: upper = Unit.Week; lower = Unit.Day; break;
                case enumTimeType.eTimeYears: upper = Unit.Decade; lower = Unit.Year; break;
            }
            DateTimeFormatInfo format = RulerFormat();
            DateTime from = view.TimeAt(view.SchedX), to = view.TimeAt(view.Right);
            using (Brush fore = new SolidBrush(First(s.RulerForeColor, SystemColors.ControlText)))
            using (Pen pen = new Pen(First(s.RulerLineColor, SystemColors.ControlDark)))
            using (StringFormat near = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.None })
            using (StringFormat label = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Alignment = s.RulerAlign == dbiScheduleObject.enumRulerAlign.eAlignBegin ? StringAlignment.Near : StringAlignment.Center })
            {
                if (!string.IsNullOrEmpty(s.RulerTitle))
                {
                    g.DrawString(s.RulerTitle, TitleFont, fore, new Rectangle(view.SchedX, 0, rect.Width, line), label);
                    y = line;
                    g.DrawLine(pen, view.SchedX, y, view.Right, y);
                }
                if (view.Screen && !RulerSelectColor.IsEmpty)
                {
                    dbiTimeBarItem bar = gesture != Gesture.None ? gBar : s.ScheduleBars.Select(b => b.TimeBar).FirstOrDefault(b => b.IsSelected);
                    if (bar != null)
                    {
                        DateTime a = gesture != Gesture.None ? gStart : bar.Start, b = gesture != Gesture.None ? gEnd : bar.End;
                        int x1 = (int)view.X(a), x2 = (int)view.X(b);
                        DbiControlPaint.DrawBackground(g, new Rectangle(x1, view.Top - RulerSelectOffset, x2 - x1, RulerSelectOffset), RulerSelectColor, Color.Empty, enumFillType.eFillNormal);
                    }
                }
                int count = 0;
                for (DateTime t = Floor(from, upper); t < to && count < 2000; t = Next(t, upper), count++)
                {
                    float x1 = (float)view.X(t), x2 = (float)view.X(Next(t, upper));
                    g.DrawLine(pen, x1, y, x1, y + line);
                    string text = upper == Unit.Year || upper == Unit.Decade ? t.ToString("yyyy", format) : Format(t, s.DateFormat, format);
                    g.DrawString(text, font, fore, RectangleF.FromLTRB(Math.Max(x1, view.SchedX) + 2, y, x2, y + line), near);
                }
                y += line;
                g.DrawLine(pen, view.SchedX, y, view.Right, y);
                count = 0;
                for (DateTime t = Floor(from, lower); t < to && count < 2000; t = Next(t, lower), count++)
                {
                    float x1 = (float)view.X(t), x2 = (float)view.X(Next(t, lower)), width = x2 - x1;
                    g.DrawLine(pen, x1, y, x1, view.Top);
                    int divisions = Math.Max(1, s.RulerDivisions);
                    for (int k = 1; k < divisions && width / divisions >= 4; k++)
                    {
                        g.DrawLine(pen, x1 + width * k / divisions, view.Top - 3, x1 + width * k / divisions, view.Top);
                    }
                    if (width < 8)
                    {
                        continue;
                    }
                    ValuePointEventArgs point = new ValuePointEventArgs { Value = (int)Math.Floor(Units(view.Hours, s.Start, t)), CurrentTime = t, Text = LowerText(t, lower, width, format) };
                    ValuePoint?.Invoke(this, point);
                    g.DrawString(point.Text ?? "", font, fore, RectangleF.FromLTRB(Math.Max(x1, view.SchedX) + 1, y, Math.Min(x2, view.Right) - 1, view.Top), label);
                }
            }
            g.Restore(state);
            if (s.RulerThreeD)
            {
                ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Etched);
            }
        }

        private string LowerText(DateTime t, Unit unit, float width, DateTimeFormatInfo format)
        {
            dbiScheduleObject s = Sched;
            switch (unit)
            {
                case Unit.Hour: return Format(t, s.TimeFormat, format);
                case Unit.Day: return t.ToString(width >= 48 ? "ddd d" : "%d", format);
                case Unit.Month: return s.MonthFormat == dbiScheduleObject.enumMonthFormat.eMonthNames ? t.ToString(width >= 64 ? "MMMM" : "MMM", format) : t.ToString("MM", format);
                default: return t.ToString(s.YearFormat == dbiScheduleObject.enumYearFormat.eYearsComplete ? "yyyy" : "yy", format);
            }
        }

        /// <summary>Column headers, then each row's cells in layers: cell colour, header, row colour, selection.</summary>
        private void PaintList(Graphics g, View view, List<(dbiNodeItem node, int top, int height, int index)> band)
        {
            GraphicsState state = g.Save();
            g.SetClip(new Rectangle(0, 0, view.ListWidth, view.Bottom));
            List<dbiColumnItem> columns = Columns.Count > 0 ? Columns.ToList() : new List<dbiColumnItem> { new dbiColumnItem { Width = view.ListWidth } };
            int check = columns.FindIndex(c => c.Format.CheckBox != enumCheckBox.eCheckNone), x = -view.ListOffset;
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                foreach (dbiColumnItem column in columns)
                {
                    Rectangle cell = new Rectangle(x, 0, column.Width, view.Top);
                    Color back = First(column.BackColor, SystemColors.Control);
                    DbiControlPaint.DrawBackground(g, cell, back, First(column.BackColorTo, back), enumFillType.eFillBackVertically);
                    g.DrawRectangle(pen, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                    using (Brush fore = new SolidBrush(First(column.ForeColor, SystemColors.ControlText)))
                    {
                        g.DrawString(column.Text, HeaderFont, fore, Rectangle.Inflate(cell, -3, 0), format);
                    }
                    x += column.Width;
                }
                foreach (var (node, top, height, index) in band)
                {
                    int picture = node.Selected ? node.SelectedImageIndex : node.ImageIndex;
                    x = -view.ListOffset;
                    for (int c = 0; c < columns.Count; x += columns[c].Width, c++)
                    {
                        Rectangle cell = new Rectangle(x, top, columns[c].Width, height);
                        DbiControlPaint.DrawBackground(g, cell, First(AltColor(AltColorEven, AltColorOdd, index), columns[c].Format.BackColor, BackColor), columns[c].Format.BackColorTo, enumFillType.eFillNormal);
                        if (node.Header)
                        {
                            DbiControlPaint.DrawBackground(g, cell, HeaderColor, Color.Empty, enumFillType.eFillNormal);
                            DbiControlPaint.DrawBackground(g, cell, ItemHeaderColor, Color.Empty, enumFillType.eFillNormal);
                        }
                        DbiControlPaint.DrawBackground(g, cell, node.BackColor, Color.Empty, enumFillType.eFillNormal);
                        if (node.Selected)
                        {
                            DbiControlPaint.DrawBackground(g, cell, SelectedBackColor, SelectedBackColorTo, enumFillType.eFillNormal);
                        }
                        g.DrawLine(pen, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
                        if (c == check)
                        {
                            Rectangle box = new Rectangle(cell.X + (cell.Width - 13) / 2, top + (height - 13) / 2, 13, 13);
                            ControlPaint.DrawCheckBox(g, box, picture > 0 ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                        }
                        if (c != 0)
                        {
                            continue;
                        }
                        int left = cell.X + 3 + node.Level * 16;
                        if (node.Items.Count > 0)
                        {
                            Rectangle box = new Rectangle(left, top + (height - 9) / 2, 9, 9);
                            g.FillRectangle(Brushes.White, box);
                            g.DrawRectangle(pen, box);
                            g.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.X + 6, box.Y + 4);
                            if (!node.IsExpanded)
                            {
                                g.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Y + 6);
                            }
                        }
                        left += 13;
                        if (picture > 0 && check < 0)
                        {
                            // No picture list is handed over: a picture is a blank placeholder.
                            g.FillRectangle(Brushes.White, left, top + (height - 12) / 2, 12, 12);
                            g.DrawRectangle(pen, left, top + (height - 12) / 2, 12, 12);
                            left += 15;
                        }
                        using (Brush fore = new SolidBrush(node.Selected ? SelectedForeColor : First(node.ForeColor, columns[c].Format.ForeColor, ForeColor)))
                        {
                            Font font = node.Font ?? (node.Selected ? SelectedFont : node.Header ? HeaderFont : ListFont);
                            g.DrawString(node.Text, font, fore, Rectangle.FromLTRB(left, top, cell.Right - 2, top + height), format);
                        }
                    }
                }
            }
            g.Restore(state);
        }

        private void PaintGesture(Graphics g, View view)
        {
            if (!moved || gesture == Gesture.None || gesture == Gesture.RowHeight)
            {
                return;
            }
            using (Pen pen = new Pen(SystemColors.ControlText) { DashStyle = DashStyle.Dash })
            {
                dbiNodeItem target = gesture == Gesture.Move ? gTargetRow : gRow;
                foreach (var (node, top, height, _) in RowsIn(view))
                {
                    if (node == gRow && gesture == Gesture.Link)
                    {
                        Rectangle from = BarRect(view, gBar, top, height);
                        g.DrawLine(pen, from.Left + from.Width / 2, from.Top + from.Height / 2, pointer.X, pointer.Y);
                    }
                    else if (node == target && gesture != Gesture.Link)
                    {
                        Rectangle rect = gBar != null ? BarRect(view, gBar, top, height) : new Rectangle(0, top + 3, 0, height - 6);
                        int x1 = (int)view.X(gStart), x2 = (int)view.X(gEnd);
                        g.DrawRectangle(pen, x1, rect.Y, Math.Max(1, x2 - x1), rect.Height - 1);
                    }
                }
            }
        }

        private void PaintTip(Graphics g)
        {
            if (string.IsNullOrEmpty(tipText))
            {
                return;
            }
            SizeF size = g.MeasureString(tipText, TipsFont);
            Rectangle rect = new Rectangle(tipAt.X + 12, tipAt.Y + 16, (int)size.Width + 8, (int)size.Height + 6);
            rect.X = Math.Max(0, Math.Min(rect.X, Width - rect.Width));
            if (rect.Bottom > Height)
            {
                rect.Y = Math.Max(0, tipAt.Y - rect.Height - 4);
            }
            Color back = First(TipsBackColor, SystemColors.Info);
            DbiControlPaint.DrawBackground(g, rect, back, First(TipsBackColorTo, back), enumFillType.eFillBackVertically);
            DbiControlPaint.DrawBorder(g, enumBorderType.eBorderSingle, First(TipsBorderColor, SystemColors.InfoText), rect);
            using (Brush fore = new SolidBrush(First(TipsForeColor, SystemColors.InfoText)))
            {
                g.DrawString(tipText, TipsFont, fore, rect.X + 4, rect.Y + 3);
            }
        }
        #endregion

        #region mouse and keyboard
        private enum Gesture { None, Move, Size, Draw, Link, RowHeight }

        private Gesture gesture;
        private bool moved;
        private Point downAt, pointer, tipAt;
        private dbiScheduleItem gRow, gTargetRow;
        private dbiNodeItem gNode;
        private dbiTimeBarItem gBar, hoverBar, clickedBar;
        private int gEdge, gHeight;
        private DateTime gStart, gEnd, gAnchor;
        private enumDragStatus dragStatus;
        private string tipText;

        public enumDragStatus DragStatus() => dragStatus;

        /// <summary>Asks the handlers whether the bar may change its selection, and applies the answer.</summary>
        public void FireBeforeTimeBarSelect(dbiTimeBarItem bar, dbiScheduleItem row, int index, bool select)
        {
            BeforeTimeBarSelectEventArgs e = new BeforeTimeBarSelectEventArgs { ScheduleItem = row, TimeBarItem = bar, BarIndex = index, AllowSelect = true };
            BeforeTimeBarSelect?.Invoke(this, e);
            if (e.AllowSelect)
            {
                bar.IsSelected = select;
            }
        }

        private bool Full(dbiScheduleItem row) => row.MaxTimeBars > 0 && row.TimeBars.Count >= row.MaxTimeBars;

        private void Error(int code, string message) => ControlError?.Invoke(this, new ControlErrorEventArgs { Error = code, Message = message });

        /// <summary>
        /// On a bar: TimeBarClick, the selection, then a move, a resize (at its ends), or a link (with Shift). In an
        /// empty place in pencil mode: a new bar. In the list: expand/collapse, select, or a row's height (lower border).
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            gesture = Gesture.None;
            moved = false;
            downAt = pointer = e.Location;
            tipText = null;
            if (e.Clicks > 1)
            {
                return;
            }
            Hit hit = HitTest(e.X, e.Y);
            if (hit.InList && hit.Node != null)
            {
                if (hit.OnExpander)
                {
                    if (hit.Node.IsExpanded) hit.Node.Collapse(); else hit.Node.Expand();
                    return;
                }
                if (hit.OnRowBottom && e.Button == MouseButtons.Left && !LockLineHeight && !hit.Node.LockHeight)
                {
                    gesture = Gesture.RowHeight;
                    gNode = hit.Node;
                    gHeight = hit.Node.HeightOffset;
                }
                if (!hit.Node.Selected)
                {
                    hit.Node.Selected = true;
                    OnChange(hit.Node);
                }
                ListClick?.Invoke(this, new ListClickEventArgs { ScheduleItem = hit.Row });
                return;
            }
            if (!hit.InSchedule || hit.Row == null)
            {
                return;
            }
            gRow = gTargetRow = hit.Row;
            gBar = hit.Bar;
            if (hit.Bar == null)
            {
                if (e.Button == MouseButtons.Left && AllowNewBars && EditMode == enumEditMode.eEditPencil && !hit.Row.ReadOnly)
                {
                    gesture = Gesture.Draw;
                    dragStatus = enumDragStatus.eDrawing;
                    gAnchor = gStart = gEnd = Snap(DateTimeAt(e.X));
                }
                return;
            }
            int index = hit.Row.TimeBars.IndexOf(hit.Bar);
            clickedBar = hit.Bar;
            TimeBarClick?.Invoke(this, new TimeBarClickEventArgs { ScheduleItem = hit.Row, TimeBarItem = hit.Bar, BarIndex = index, X = e.X, Y = e.Y, Button = e.Button });
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (!hit.Bar.IsSelected || (ModifierKeys & Keys.Control) != 0)
            {
                FireBeforeTimeBarSelect(hit.Bar, hit.Row, index, !hit.Bar.IsSelected);
            }
            gStart = hit.Bar.Start;
            gEnd = hit.Bar.End;
            gEdge = hit.Edge;
            bool locked = hit.Bar.ReadOnly || hit.Row.ReadOnly;
            if ((ModifierKeys & Keys.Shift) != 0)
            {
                gesture = Gesture.Link;
                dragStatus = enumDragStatus.eLinking;
            }
            else if (!locked && hit.Edge != 0 && AllowResizeBars)
            {
                gesture = Gesture.Size;
                dragStatus = enumDragStatus.eSizing;
            }
            else if (!locked && (AllowHorzMoves || AllowVertMoves))
            {
                gesture = Gesture.Move;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (gesture == Gesture.None)
            {
                if (e.Button == MouseButtons.None)
                {
                    HoverTip(e.Location);
                }
                return;
            }
            if (!moved && e.Location == downAt)
            {
                return;
            }
            moved = true;
            pointer = e.Location;
            View view = ScreenView();
            double units = (e.X - downAt.X) / view.Distance;
            int index = gBar != null ? gRow.TimeBars.IndexOf(gBar) : -1;
            switch (gesture)
            {
                case Gesture.Move:
                    gTargetRow = AllowVertMoves ? ItemAt(e.X, e.Y) ?? gTargetRow : gRow;
                    if (AllowHorzMoves)
                    {
                        gStart = Snap(AddUnits(view.Hours, gBar.Start, units));
                        gEnd = gStart + (gBar.End - gBar.Start);
                    }
                    RulerTip(gStart, gEnd, gStart - gBar.Start, index);
                    break;
                case Gesture.Size:
                    if (gEdge > 0)
                    {
                        DateTime end = Snap(AddUnits(view.Hours, gBar.End, units));
                        gEnd = end < gBar.Start + MinBarTime ? gBar.Start + MinBarTime : end;
                    }
                    else
                    {
                        DateTime start = Snap(AddUnits(view.Hours, gBar.Start, units));
                        gStart = start > gBar.End - MinBarTime ? gBar.End - MinBarTime : start;
                    }
                    TimeBarSizing?.Invoke(this, new TimeBarSizingEventArgs { ScheduleItem = gRow, TimeBarItem = gBar, BarIndex = index, Start = gStart, End = gEnd });
                    RulerTip(gStart, gEnd, (gEnd - gStart) - (gBar.End - gBar.Start), index);
                    break;
                case Gesture.Draw:
                    DateTime at = Snap(DateTimeAt(e.X));
                    gStart = at < gAnchor ? at : gAnchor;
                    gEnd = at < gAnchor ? gAnchor : at;
                    RulerTip(gStart, gEnd, gEnd - gStart, -1);
                    break;
                case Gesture.RowHeight:
                    gNode.HeightOffset = Math.Max(4 - BaseRowHeight, gHeight + e.Y - downAt.Y);
                    break;
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Gesture done = moved ? gesture : Gesture.None;
            gesture = Gesture.None;
            dragStatus = enumDragStatus.eNoDrag;
            moved = false;
            tipText = null;
            switch (done)
            {
                case Gesture.Move: FinishMove(); break;
                case Gesture.Size: FinishSize(); break;
                case Gesture.Draw: FinishDraw(); break;
                case Gesture.Link: FinishLink(e.Location); break;
                case Gesture.RowHeight: OnItemLineHeightChanged(); break;
            }
            Invalidate();
            base.OnMouseUp(e);
        }

        private void FinishMove()
        {
            bool vertical = gTargetRow != null && gTargetRow != gRow;
            if (!vertical && gStart == gBar.Start)
            {
                return;
            }
            if (vertical && (gTargetRow.ReadOnly || Full(gTargetRow)))
            {
                Error(2, "The row takes no more bars: " + gTargetRow.Text);
                return;
            }
            BeforeTimeBarMoveEventArgs before = new BeforeTimeBarMoveEventArgs { ScheduleItemFrom = gRow, ScheduleItemTo = vertical ? gTargetRow : gRow, TimeBarItem = gBar, Vertical = vertical, AllowMove = true };
            BeforeTimeBarMove?.Invoke(this, before);
            if (!before.AllowMove)
            {
                return;
            }
            TimeSpan length = gBar.End - gBar.Start;
            gBar.Start = gStart;
            gBar.End = gStart + length;
            if (vertical)
            {
                gRow.TimeBars.Remove(gBar);
                gTargetRow.TimeBars.Add(gBar);
            }
            AfterTimeBarMoved?.Invoke(this, new AfterTimeBarMovedEventArgs { ScheduleItemFrom = gRow, ScheduleItemTo = before.ScheduleItemTo, TimeBarItem = gBar, Vertical = vertical });
        }

        private void FinishSize()
        {
            int index = gRow.TimeBars.IndexOf(gBar);
            BeforeTimeBarSizeEventArgs before = new BeforeTimeBarSizeEventArgs { ScheduleItem = gRow, TimeBarItem = gBar, BarIndex = index, Start = gStart, End = gEnd, AllowSize = true };
            BeforeTimeBarSize?.Invoke(this, before);
            if (!before.AllowSize)
            {
                return;
            }
            gBar.Start = gStart;
            gBar.End = gEnd;
            AfterTimeBarSized?.Invoke(this, new AfterTimeBarSizedEventArgs { ScheduleItem = gRow, TimeBarItem = gBar, BarIndex = index });
        }

        private void FinishDraw()
        {
            if (gEnd - gStart < MinBarTime || gEnd == gStart)
            {
                return;
            }
            if (Full(gRow))
            {
                Error(2, "The row takes no more bars: " + gRow.Text);
                return;
            }
            dbiTimeBarItem bar = new dbiTimeBarItem { Start = gStart, End = gEnd };
            BeforeTimeBarInsertEventArgs before = new BeforeTimeBarInsertEventArgs { ScheduleItem = gRow, TimeBarItem = bar, BarIndex = -1, AllowInsert = true };
            BeforeTimeBarInsert?.Invoke(this, before);
            if (!before.AllowInsert)
            {
                return;
            }
            int index = gRow.TimeBars.Add(bar);
            AfterTimeBarInserted?.Invoke(this, new AfterTimeBarInsertedEventArgs { ScheduleItem = gRow, TimeBarItem = bar, BarIndex = index });
        }

        /// <summary>Shift-drag from a bar to another links them, or unlinks them when they are linked.</summary>
        private void FinishLink(Point at)
        {
            Hit hit = HitTest(at.X, at.Y);
            if (hit.Bar == null || hit.Bar == gBar)
            {
                return;
            }
            int index = Links.LinkIndex(gBar, hit.Bar);
            if (index < 0)
            {
                dbiLinkItem link = new dbiLinkItem(gBar, hit.Bar);
                BeforeTimeBarLinkEventArgs before = new BeforeTimeBarLinkEventArgs { Link = link, AllowLink = true };
                BeforeTimeBarLink?.Invoke(this, before);
                if (before.AllowLink)
                {
                    Links.Add(link);
                    AfterTimeBarLinked?.Invoke(this, new AfterTimeBarLinkedEventArgs { Link = link });
                }
            }
            else
            {
                dbiLinkItem link = Links[index];
                BeforeTimeBarUnlinkEventArgs before = new BeforeTimeBarUnlinkEventArgs { Link = link, AllowUnlink = true };
                BeforeTimeBarUnlink?.Invoke(this, before);
                if (before.AllowUnlink)
                {
                    Links.RemoveAt(index);
                    AfterTimeBarUnlinked?.Invoke(this, new AfterTimeBarUnlinkedEventArgs { Link = link });
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Hit hit = HitTest(e.X, e.Y);
            if (hit.InList && hit.Node != null && !hit.OnExpander)
            {
                ListDoubleClick?.Invoke(this, new ListDoubleClickEventArgs { ScheduleItem = hit.Row });
            }
            else if (hit.Bar != null)
            {
                TimeBarDoubleClick?.Invoke(this, new TimeBarDoubleClickEventArgs { ScheduleItem = hit.Row, TimeBarItem = hit.Bar, BarIndex = hit.Row.TimeBars.IndexOf(hit.Bar) });
            }
        }

        /// <summary>Delete removes the selected bar clicked last (else the first selected one), if it may change and the handlers allow it.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Delete || e.Handled)
            {
                return;
            }
            var selected = AllRows(Items).SelectMany(r => r.TimeBars.Select(b => (row: r, bar: b)))
                .Where(x => x.bar.IsSelected && !x.bar.ReadOnly && !x.row.ReadOnly).ToList();
            var target = selected.FirstOrDefault(x => x.bar == clickedBar);
            if (target.bar == null)
            {
                target = selected.FirstOrDefault();
            }
            if (target.bar == null)
            {
                return;
            }
            int index = target.row.TimeBars.IndexOf(target.bar);
            BeforeTimeBarRemoveEventArgs before = new BeforeTimeBarRemoveEventArgs { ScheduleItem = target.row, TimeBarItem = target.bar, BarIndex = index, AllowRemoval = true };
            BeforeTimeBarRemove?.Invoke(this, before);
            if (before.AllowRemoval)
            {
                target.row.TimeBars.RemoveAt(index);
                AfterTimeBarRemoved?.Invoke(this, new AfterTimeBarRemovedEventArgs { ScheduleItem = target.row, TimeBarItem = target.bar, BarIndex = index });
            }
        }

        private static IEnumerable<dbiScheduleItem> AllRows(NodeItemCollection nodes)
        {
            foreach (dbiNodeItem node in nodes)
            {
                if (node is dbiScheduleItem row)
                {
                    yield return row;
                }
                foreach (dbiScheduleItem child in AllRows(node.Items))
                {
                    yield return child;
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            VertScrollValue -= Math.Sign(e.Delta) * 3;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hoverBar = null;
            tipText = null;
            Invalidate();
        }

        /// <summary>Over a bar the handlers may give a tip (BeforeToolTips with Display).</summary>
        private void HoverTip(Point at)
        {
            Hit hit = TipsOnOverBar ? HitTest(at.X, at.Y) : new Hit();
            if (hit.Bar == hoverBar)
            {
                return;
            }
            hoverBar = hit.Bar;
            tipText = null;
            if (hit.Bar != null)
            {
                BeforeToolTipsEventArgs e = new BeforeToolTipsEventArgs { TipsType = enumTipsType.eTimeBarTips, ScheduleItem = hit.Row, TimeBarItem = hit.Bar, BarIndex = hit.Row.TimeBars.IndexOf(hit.Bar), Text = hit.Bar.Text };
                BeforeToolTips?.Invoke(this, e);
                if (e.Display)
                {
                    tipText = e.Text;
                    tipAt = at;
                }
            }
            Invalidate();
        }

        /// <summary>While a bar is drawn, moved or sized: its new times, which the handlers may reword.</summary>
        private void RulerTip(DateTime from, DateTime to, TimeSpan change, int index)
        {
            tipText = null;
            if (!TipsOnCreateBar)
            {
                return;
            }
            DateTimeFormatInfo format = RulerFormat();
            BeforeToolTipsEventArgs e = new BeforeToolTipsEventArgs
            {
                TipsType = enumTipsType.eTimeRulerTips, ScheduleItem = gRow, TimeBarItem = gBar, BarIndex = index, Display = true,
                Text = "From : " + from.ToString("g", format) + "\nTo : " + to.ToString("g", format) + "\nChange : " + change
            };
            BeforeToolTips?.Invoke(this, e);
            if (e.Display)
            {
                tipText = e.Text;
                tipAt = pointer;
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            dragStatus = enumDragStatus.eDropping;
            base.OnDragEnter(e);
        }

        protected override void OnDragLeave(EventArgs e)
        {
            dragStatus = enumDragStatus.eNoDrag;
            base.OnDragLeave(e);
        }

        /// <summary>Data dropped on a list row raises DropList; on the schedule it becomes a new bar one unit long.</summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            dragStatus = enumDragStatus.eNoDrag;
            base.OnDragDrop(e);
            Point at = PointToClient(new Point(e.X, e.Y));
            Hit hit = HitTest(at.X, at.Y);
            if (hit.InList && hit.Node != null)
            {
                OnDropList(hit.Node, e);
                return;
            }
            if (!hit.InSchedule || hit.Row == null)
            {
                return;
            }
            if (hit.Row.ReadOnly || Full(hit.Row))
            {
                Error(2, "The row takes no more bars: " + hit.Row.Text);
                return;
            }
            DateTime start = Snap(DateTimeAt(at.X));
            dbiTimeBarItem bar = new dbiTimeBarItem { Start = start, End = AddUnits(Hours, start, 1) };
            BeforeTimeBarDropEventArgs before = new BeforeTimeBarDropEventArgs { ScheduleItem = hit.Row, TimeBarItem = bar, BarIndex = -1, drgevent = e, AllowDrop = true };
            BeforeTimeBarDrop?.Invoke(this, before);
            if (!before.AllowDrop)
            {
                return;
            }
            int index = hit.Row.TimeBars.Add(bar);
            AfterTimeBarInserted?.Invoke(this, new AfterTimeBarInsertedEventArgs { ScheduleItem = hit.Row, TimeBarItem = bar, BarIndex = index, WasDropped = true });
            AfterTimeBarDrop?.Invoke(this, new AfterTimeBarDropEventArgs { ScheduleItem = hit.Row, TimeBarItem = bar, BarIndex = index, drgevent = e });
        }
        #endregion

        #region print and XML
        /// <summary>Prints on the printer the dialog chose.</summary>
        public void Print(PrintDialog dialog)
        {
            using (PrintDocument document = CreatePrintDocument(dialog.PrinterSettings))
            {
                document.Print();
            }
        }

        public void PrintPreview(PrinterSettings settings)
        {
            using (PrintDocument document = CreatePrintDocument(settings))
            using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = document, Width = 900, Height = 650 })
            {
                preview.ShowDialog(this);
            }
        }

        /// <summary>
        /// Pages with title, subtitle and footer (PrintPageText and the page number); the time range (all of it, or
        /// the visible part) at PrintTimeDistance or fitted to the width, split across pages by time and by rows.
        /// </summary>
        private PrintDocument CreatePrintDocument(PrinterSettings settings)
        {
            PrintDocument document = new PrintDocument { PrinterSettings = settings, DocumentName = string.IsNullOrEmpty(PrintTitle) ? Text : PrintTitle };
            List<View> pages = null;
            int page = 0;
            document.BeginPrint += (s, e) => { pages = null; page = 0; };
            document.PrintPage += (s, e) =>
            {
                Rectangle bounds = e.MarginBounds;
                int head = (string.IsNullOrEmpty(PrintTitle) ? 0 : PrintFont.Height + 4) + (string.IsNullOrEmpty(PrintSubTitle) ? 0 : Font.Height + 4) + 6;
                if (pages == null)
                {
                    pages = PrintPages(bounds.Width, bounds.Height - head - Font.Height - 10);
                }
                PrintPage(e.Graphics, bounds, head, pages[page], page + 1);
                e.HasMorePages = ++page < pages.Count;
            };
            return document;
        }

        private List<View> PrintPages(int width, int height)
        {
            UpdateLayout();
            dbiScheduleObject s = Sched;
            bool hours = Hours;
            int listWidth = Math.Min(ListWidth, width / 3), top = RulerHeight();
            double scheduleWidth = Math.Max(1, width - listWidth - Splitter);
            DateTime from = s.Start, to = s.End;
            if (PrintReportType == enumPrintReportType.ePrintVisible)
            {
                View screen = ScreenView();
                from = screen.First;
                to = screen.TimeAt(screen.Right);
            }
            double units = Math.Max(Units(hours, from, to), 1.0 / 24);
            double distance = PrintFitToPage ? scheduleWidth / units : Math.Max(1, PrintTimeDistance > 0 ? PrintTimeDistance : TimeDistance);
            List<View> pages = new List<View>();
            for (double unit = 0; unit < units - 1e-9; unit += scheduleWidth / distance)
            {
                int first = 0;
                do
                {
                    int last = first, used = 0;
                    while (last < rows.Count && (used + RowHeight(rows[last]) <= height - top || last == first))
                    {
                        used += RowHeight(rows[last++]);
                    }
                    pages.Add(new View
                    {
                        ListWidth = listWidth, SchedX = listWidth + Splitter, Right = width, Top = top, Bottom = top + used,
                        FirstRow = first, LastRow = last, First = AddUnits(hours, from, unit), Distance = distance, Hours = hours
                    });
                    first = last;
                }
                while (first < rows.Count);
            }
            return pages;
        }

        /// <summary>The page is drawn into a picture first: Mono's printing places text badly, pictures well.</summary>
        private void PrintPage(Graphics target, Rectangle bounds, int head, View view, int number)
        {
            using (Bitmap picture = new Bitmap(bounds.Width * 2, bounds.Height * 2))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.ScaleTransform(2, 2);
                    g.Clear(Color.White);
                    int y = 0;
                    if (!string.IsNullOrEmpty(PrintTitle))
                    {
                        DrawAligned(g, PrintTitle, PrintFont, new Rectangle(0, y, bounds.Width, PrintFont.Height + 4), PrintTitleAlign);
                        y += PrintFont.Height + 4;
                    }
                    if (!string.IsNullOrEmpty(PrintSubTitle))
                    {
                        DrawAligned(g, PrintSubTitle, Font, new Rectangle(0, y, bounds.Width, Font.Height + 4), PrintTitleAlign);
                    }
                    g.TranslateTransform(0, head);
                    Render(g, view);
                    g.TranslateTransform(0, -head);
                    string footer = string.IsNullOrEmpty(PrintPageText) ? number.ToString() : PrintPageText + " " + number;
                    DrawAligned(g, footer, Font, new Rectangle(0, bounds.Height - Font.Height - 4, bounds.Width, Font.Height + 4), PrintFooterAlign);
                }
                target.DrawImage(picture, bounds);
            }
        }

        private static void DrawAligned(Graphics g, string text, Font font, Rectangle rect, ContentAlignment align)
        {
            string name = align.ToString();
            StringAlignment horizontal = name.EndsWith("Left") ? StringAlignment.Near : name.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center;
            using (StringFormat format = new StringFormat { Alignment = horizontal, LineAlignment = StringAlignment.Center })
            {
                g.DrawString(text, font, Brushes.Black, rect, format);
            }
        }

        /// <summary>Writes the time scale, columns, rows with their bars and areas, links and chart areas.</summary>
        public void WriteXMLFile(string path)
        {
            dbiScheduleObject s = Sched;
            Dictionary<dbiTimeBarItem, int> ids = new Dictionary<dbiTimeBarItem, int>();
            using (XmlWriter w = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
            {
                w.WriteStartElement("dbiSchedule");
                w.WriteStartElement("Schedule");
                w.WriteAttributeString("Start", s.Start.ToString("s"));
                w.WriteAttributeString("End", s.End.ToString("s"));
                w.WriteAttributeString("TimeType", s.TimeType.ToString());
                w.WriteAttributeString("TimeDistance", TimeDistance.ToString());
                w.WriteAttributeString("RulerTitle", s.RulerTitle);
                w.WriteEndElement();
                w.WriteStartElement("Columns");
                foreach (dbiColumnItem column in Columns)
                {
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("Text", column.Text);
                    w.WriteAttributeString("Width", column.Width.ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteStartElement("Items");
                WriteItems(w, Items, ids);
                w.WriteEndElement();
                w.WriteStartElement("Links");
                foreach (dbiLinkItem link in Links)
                {
                    w.WriteStartElement("Link");
                    w.WriteAttributeString("From", ids.TryGetValue(link.TimeBarFrom, out int from) ? from.ToString() : "");
                    w.WriteAttributeString("To", ids.TryGetValue(link.TimeBarTo, out int to) ? to.ToString() : "");
                    w.WriteAttributeString("Type", link.LinkType.ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                WriteAreas(w, CustomAreas);
                w.WriteEndElement();
            }
        }

        private static void WriteItems(XmlWriter w, NodeItemCollection nodes, Dictionary<dbiTimeBarItem, int> ids)
        {
            foreach (dbiNodeItem node in nodes)
            {
                w.WriteStartElement("Item");
                w.WriteAttributeString("Text", node.Text);
                w.WriteAttributeString("Expanded", node.IsExpanded ? "true" : "false");
                w.WriteAttributeString("ReadOnly", node.ReadOnly ? "true" : "false");
                if (node is dbiScheduleItem row)
                {
                    foreach (dbiTimeBarItem bar in row.TimeBars)
                    {
                        ids[bar] = ids.Count + 1;
                        w.WriteStartElement("TimeBar");
                        w.WriteAttributeString("Id", ids[bar].ToString());
                        w.WriteAttributeString("Start", bar.Start.ToString("s"));
                        w.WriteAttributeString("End", bar.End.ToString("s"));
                        w.WriteAttributeString("Text", bar.Text);
                        w.WriteAttributeString("Style", bar.Style.ToString());
                        w.WriteAttributeString("ReadOnly", bar.ReadOnly ? "true" : "false");
                        w.WriteEndElement();
                    }
                    WriteAreas(w, row.CustomAreas);
                }
                WriteItems(w, node.Items, ids);
                w.WriteEndElement();
            }
        }

        private static void WriteAreas(XmlWriter w, IEnumerable<dbiCustomArea> areas)
        {
            foreach (dbiCustomArea area in areas)
            {
                w.WriteStartElement("CustomArea");
                w.WriteAttributeString("Start", area.Start.ToString("s"));
                w.WriteAttributeString("End", area.End.ToString("s"));
                w.WriteAttributeString("BackColor", ColorTranslator.ToHtml(area.BackColor));
                w.WriteEndElement();
            }
        }
        #endregion
    }
}
