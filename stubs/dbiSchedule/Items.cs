// Stand-in for the commercial dbiSchedule chart (see Enums.cs): rows as a tree, time bars, columns, bar styles,
// links, colour areas and the schedule object that holds the time scale.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using Dbi.PIM;
using Dbi.WinControl.Schedule;

namespace Dbi.WinControl
{
    /// <summary>Stored properties by name; every set tells the owner, which lays out and repaints.</summary>
    internal sealed class PropertyStore
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Action changed;

        public PropertyStore(Action changed) { this.changed = changed; }

        public T Get<T>(T fallback, [CallerMemberName] string name = null)
        {
            return values.TryGetValue(name, out object value) ? (T)value : fallback;
        }

        public void Set<T>(T value, [CallerMemberName] string name = null)
        {
            values[name] = value;
            changed?.Invoke();
        }
    }

    /// <summary>A collection that tells its owner of each change; Add returns the new index.</summary>
    public class DbiCollection<T> : Collection<T>
    {
        private readonly Action<T> added;
        private readonly Action changed;

        internal DbiCollection(Action<T> added, Action changed)
        {
            this.added = added;
            this.changed = changed;
        }

        public new int Add(T item)
        {
            base.Add(item);
            return Count - 1;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added?.Invoke(item);
            changed?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            added?.Invoke(item);
            changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed?.Invoke();
        }
    }

    /// <summary>Child rows of a row, or the top rows of the control.</summary>
    public class NodeItemCollection : DbiCollection<dbiNodeItem>
    {
        internal NodeItemCollection(dbiNodeItem parent, DbiListControl control)
            : base(item => { item.Parent = parent; item.RootOwner = control; }, () => (parent?.Owner ?? control)?.ContentChanged())
        {
        }

        protected override void InsertItem(int index, dbiNodeItem item)
        {
            item.Container = this;
            base.InsertItem(index, item);
        }
    }

    /// <summary>A row of the list: text, colours, height and the tree of its child rows.</summary>
    public class dbiNodeItem
    {
        internal readonly PropertyStore p;
        internal NodeItemCollection Container;
        internal DbiListControl RootOwner;

        public dbiNodeItem()
        {
            p = new PropertyStore(Changed);
            Items = new NodeItemCollection(this, null);
        }

        internal void Changed() => Owner?.ContentChanged();

        public NodeItemCollection Items { get; }
        public dbiNodeItem Parent { get; internal set; }
        public DbiListControl Owner => Parent != null ? Parent.Owner : RootOwner;
        public int Level => Parent == null ? 0 : Parent.Level + 1;
        public object Tag { get; set; }

        public string Text { get => p.Get(""); set => p.Set(value); }
        public bool Selected { get => p.Get(false); set => p.Set(value); }
        public bool IsExpanded { get => p.Get(false); private set => p.Set(value); }
        public bool ReadOnly { get => p.Get(false); set => p.Set(value); }
        public bool Header { get => p.Get(false); set => p.Set(value); }
        public bool LockHeight { get => p.Get(false); set => p.Set(value); }
        public int HeightOffset { get => p.Get(0); set => p.Set(value); }
        public int ImageIndex { get => p.Get(0); set => p.Set(value); }
        public int SelectedImageIndex { get => p.Get(0); set => p.Set(value); }
        public Color BackColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color ForeColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color HorzGridColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public int HorzGridWidth { get => p.Get(1); set => p.Set(value); }
        public Font Font { get => p.Get<Font>(null); set => p.Set(value); }

        public void Expand() => IsExpanded = true;
        public void Collapse() => IsExpanded = false;

        /// <summary>The row shown below this one: its first child when expanded, else the next row up the tree.</summary>
        public dbiNodeItem NextVisibleNode()
        {
            if (IsExpanded && Items.Count > 0)
            {
                return Items[0];
            }
            for (dbiNodeItem node = this; node != null && node.Container != null; node = node.Parent)
            {
                int index = node.Container.IndexOf(node);
                if (index + 1 < node.Container.Count)
                {
                    return node.Container[index + 1];
                }
            }
            return null;
        }

        /// <summary>The row shown above this one: the last open descendant of the previous sibling, else the parent.</summary>
        public dbiNodeItem PrevVisibleNode()
        {
            if (Container == null)
            {
                return null;
            }
            int index = Container.IndexOf(this);
            if (index <= 0)
            {
                return Parent;
            }
            dbiNodeItem node = Container[index - 1];
            while (node.IsExpanded && node.Items.Count > 0)
            {
                node = node.Items[node.Items.Count - 1];
            }
            return node;
        }
    }

    /// <summary>A list column: header colours and text, width, and the format of its cells.</summary>
    public class dbiColumnItem
    {
        public string Text { get; set; } = "";
        public int Width { get; set; } = 100;
        public Color BackColor { get; set; }
        public Color BackColorTo { get; set; }
        public Color ForeColor { get; set; }
        public dbiColumnFormat Format { get; } = new dbiColumnFormat();
    }

    public class dbiColumnFormat
    {
        public Color BackColor { get; set; }
        public Color BackColorTo { get; set; }
        public Color ForeColor { get; set; }
        /// <summary>A check column shows the row's picture as a check mark.</summary>
        public enumCheckBox CheckBox { get; set; }
    }

    public class ChangeEventArgs : EventArgs
    {
        public dbiNodeItem Item { get; internal set; }
    }

    public class DropListEventArgs : EventArgs
    {
        public dbiNodeItem Item { get; internal set; }
        public System.Windows.Forms.DragEventArgs drgevent { get; internal set; }
    }
}

namespace Dbi.PIM
{
    /// <summary>A coloured time span behind the bars, of the whole chart or of one row.</summary>
    public class dbiCustomArea
    {
        public dbiCustomArea(DateTime start, DateTime end, Color backColor)
        {
            Start = start;
            End = end;
            BackColor = backColor;
        }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public Color BackColor { get; set; }
        public Color BackColorTo { get; set; }
        public enumFillType FillType { get; set; } = enumFillType.eFillNormal;
    }
}

namespace Dbi.WinControl.Schedule
{
    /// <summary>A row of the chart: a list row that also holds time bars and colour areas.</summary>
    public class dbiScheduleItem : dbiNodeItem
    {
        public dbiScheduleItem()
        {
            TimeBars = new TimeBarItemCollection(this);
            CustomAreas = new DbiCollection<dbiCustomArea>(null, Changed);
        }

        public TimeBarItemCollection TimeBars { get; }
        public DbiCollection<dbiCustomArea> CustomAreas { get; }
        /// <summary>Appointments are not drawn by this stand-in; the callers only clear them.</summary>
        public ArrayList Appointments { get; } = new ArrayList();
        /// <summary>0: no limit. A full row takes no new or moved bar.</summary>
        public int MaxTimeBars { get => p.Get(0); set => p.Set(value); }
    }

    public class TimeBarItemCollection : DbiCollection<dbiTimeBarItem>
    {
        internal TimeBarItemCollection(dbiScheduleItem row)
            : base(bar => { if (row != null) bar.Row = row; }, () => row?.Changed())
        {
        }
    }

    /// <summary>A bar from Start to End in a row.</summary>
    public class dbiTimeBarItem
    {
        private readonly PropertyStore p;
        internal dbiScheduleItem Row;

        public enum enumTextAlign { eTextLeft, eTextCenter, eTextRight }

        public dbiTimeBarItem() { p = new PropertyStore(() => Row?.Changed()); }

        public object Tag { get; set; }
        public DateTime Start { get => p.Get(DateTime.MinValue); set => p.Set(value); }
        public DateTime End { get => p.Get(DateTime.MinValue); set => p.Set(value); }
        public string Text { get => p.Get(""); set => p.Set(value); }
        public enumTextAlign TextAlign { get => p.Get(enumTextAlign.eTextLeft); set => p.Set(value); }
        public Color BorderColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color BackColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color BackColorTo { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color ForeColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public enumFillType FillType { get => p.Get(enumFillType.eFillNormal); set => p.Set(value); }
        public enumBorderType BorderType { get => p.Get(enumBorderType.eBorderSingle); set => p.Set(value); }
        public int Style { get => p.Get(0); set => p.Set(value); }
        public bool ReadOnly { get => p.Get(false); set => p.Set(value); }
        public bool IsSelected { get => p.Get(false); set => p.Set(value); }

        /// <summary>Setting a hatch makes the bar a hatched one: BackColorTo draws the hatch over BackColor.</summary>
        public HatchStyle HatchStyle
        {
            get => p.Get(HatchStyle.Horizontal);
            set { p.Set(value); FillType = enumFillType.eFillHatch; }
        }
    }

    /// <summary>Height, offset, text offset, colours and font shared by the bars that name the style's index.</summary>
    public class dbiTimeBarStyle
    {
        public int BarHeight { get; set; }
        public int VerticalOffset { get; set; }
        public Point TextOffset { get; set; }
        public Color BackColor { get; set; }
        public Color BackColorTo { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
    }

    /// <summary>A link from one bar to another, drawn as an arrow.</summary>
    public class dbiLinkItem
    {
        public dbiLinkItem(dbiTimeBarItem from, dbiTimeBarItem to)
        {
            TimeBarFrom = from;
            TimeBarTo = to;
        }

        public dbiTimeBarItem TimeBarFrom { get; }
        public dbiTimeBarItem TimeBarTo { get; }
        public enumLinkType LinkType { get; set; }
    }

    public class LinkItemCollection : DbiCollection<dbiLinkItem>
    {
        internal LinkItemCollection(Action changed) : base(null, changed) { }

        /// <summary>Index of the link between the two bars, or -1.</summary>
        public int LinkIndex(dbiTimeBarItem from, dbiTimeBarItem to)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].TimeBarFrom == from && this[i].TimeBarTo == to)
                {
                    return i;
                }
            }
            return -1;
        }
    }

    /// <summary>A bar as last painted: Area.X counts from the schedule area's left edge, Y from the control's top.</summary>
    public class dbiScheduleBar
    {
        public dbiTimeBarItem TimeBar { get; internal set; }
        public Rectangle Area { get; internal set; }
    }

    /// <summary>The time scale: date range, unit type, ruler formats and colours of the chart's schedule part.</summary>
    public class dbiScheduleObject : Component
    {
        private readonly PropertyStore p;
        internal dbiSchedule Owner;

        public enum enumFirstDayOfWeek { eSunday, eMonday, eTuesday, eWednesday, eThursday, eFriday, eSaturday }
        public enum enumYearFormat { eYears, eYearsComplete }
        public enum enumMonthFormat { eMonthNumbers, eMonthNames }
        public enum enumRulerAlign { eAlignBegin, eAlignCenter }

        public dbiScheduleObject() { p = new PropertyStore(() => Owner?.ContentChanged()); }

        public DateTime Start { get => p.Get(DateTime.Today); set => p.Set(value); }
        public DateTime End { get => p.Get(DateTime.Today.AddDays(7)); set => p.Set(value); }
        public enumTimeType TimeType { get => p.Get(enumTimeType.eTimeDays); set => p.Set(value); }
        /// <summary>A time line every this many hours (hour scale) or days (other scales).</summary>
        public int TimeLineBreak { get => p.Get(1); set => p.Set(value); }
        /// <summary>Unit at which the time lines start counting their breaks.</summary>
        public int TimeLineStart { get => p.Get(0); set => p.Set(value); }
        public bool DisplayTimeLines { get => p.Get(true); set => p.Set(value); }
        public enumFirstDayOfWeek FirstDayOfWeek { get => p.Get(enumFirstDayOfWeek.eMonday); set => p.Set(value); }
        public enumYearFormat YearFormat { get => p.Get(enumYearFormat.eYearsComplete); set => p.Set(value); }
        public enumMonthFormat MonthFormat { get => p.Get(enumMonthFormat.eMonthNames); set => p.Set(value); }
        public enumRulerAlign RulerAlign { get => p.Get(enumRulerAlign.eAlignCenter); set => p.Set(value); }
        public string RulerTitle { get => p.Get(""); set => p.Set(value); }
        public string DateFormat { get => p.Get("D"); set => p.Set(value); }
        public string TimeFormat { get => p.Get("h:mm"); set => p.Set(value); }
        public int RulerDivisions { get => p.Get(1); set => p.Set(value); }
        public bool RulerThreeD { get => p.Get(false); set => p.Set(value); }
        public Font RulerFont { get => p.Get<Font>(null) ?? Owner?.Font ?? System.Windows.Forms.Control.DefaultFont; set => p.Set(value); }
        public Color WeekendColor { get => p.Get(Color.Empty); set => p.Set(value); }
        /// <summary>Ambient: an empty colour reads the chart's own.</summary>
        public Color AltColorEven { get => Ambient(p.Get(Color.Empty), Owner?.AltColorEven); set => p.Set(value); }
        public Color AltColorOdd { get => Ambient(p.Get(Color.Empty), Owner?.AltColorOdd); set => p.Set(value); }
        public Color BackColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color HeaderColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color RulerBackColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color RulerBackColorTo { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color RulerForeColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color RulerLineColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color ScheduleLineColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color TimeBarDateColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Color TimeLineColor { get => p.Get(Color.Empty); set => p.Set(value); }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public string Name { get; set; }
        public int TabIndex { get; set; }
        public string Text { get; set; }

        /// <summary>The schedule part's rectangle in the chart, as last laid out.</summary>
        public Rectangle Area { get; internal set; }
        /// <summary>The bars as last painted on screen.</summary>
        public List<dbiScheduleBar> ScheduleBars { get; } = new List<dbiScheduleBar>();

        private static Color Ambient(Color own, Color? chart) => own.IsEmpty && chart.HasValue ? chart.Value : own;
    }
}
