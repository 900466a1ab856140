// Stand-in for the commercial dbiSchedule chart (see Enums.cs): the arguments of the chart's events.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbi.WinControl.Schedule
{
    public class TimeBarEventArgs : EventArgs
    {
        public dbiScheduleItem ScheduleItem { get; internal set; }
        public dbiTimeBarItem TimeBarItem { get; internal set; }
        public int BarIndex { get; internal set; }
    }

    public class TimeBarClickEventArgs : TimeBarEventArgs
    {
        public int X { get; internal set; }
        public int Y { get; internal set; }
        public MouseButtons Button { get; internal set; }
    }

    public class TimeBarDoubleClickEventArgs : TimeBarEventArgs { }
    public class AfterTimeBarSizedEventArgs : TimeBarEventArgs { }
    public class AfterTimeBarRemovedEventArgs : TimeBarEventArgs { }

    public class AfterTimeBarInsertedEventArgs : TimeBarEventArgs
    {
        public bool WasDropped { get; internal set; }
    }

    public class BeforeTimeBarSelectEventArgs : TimeBarEventArgs
    {
        public bool AllowSelect { get; set; }
    }

    public class BeforeTimeBarInsertEventArgs : TimeBarEventArgs
    {
        public bool AllowInsert { get; set; }
    }

    public class BeforeTimeBarRemoveEventArgs : TimeBarEventArgs
    {
        public bool AllowRemoval { get; set; }
    }

    public class TimeBarSizingEventArgs : TimeBarEventArgs
    {
        public DateTime Start { get; internal set; }
        public DateTime End { get; internal set; }
    }

    public class BeforeTimeBarSizeEventArgs : TimeBarSizingEventArgs
    {
        public bool AllowSize { get; set; }
    }

    public class AfterTimeBarDropEventArgs : TimeBarEventArgs
    {
        public DragEventArgs drgevent { get; internal set; }
    }

    public class BeforeTimeBarDropEventArgs : AfterTimeBarDropEventArgs
    {
        public bool AllowDrop { get; set; }
    }

    public class AfterTimeBarMovedEventArgs : EventArgs
    {
        public dbiScheduleItem ScheduleItemFrom { get; internal set; }
        public dbiScheduleItem ScheduleItemTo { get; internal set; }
        public dbiTimeBarItem TimeBarItem { get; internal set; }
        public bool Vertical { get; internal set; }
    }

    public class BeforeTimeBarMoveEventArgs : AfterTimeBarMovedEventArgs
    {
        public bool AllowMove { get; set; }
    }

    public class BeforeToolTipsEventArgs : TimeBarEventArgs
    {
        public enumTipsType TipsType { get; internal set; }
        public string Text { get; set; }
        public bool Display { get; set; }
    }

    public class ValuePointEventArgs : EventArgs
    {
        /// <summary>Index of the ruler unit, counted from the schedule's start.</summary>
        public int Value { get; internal set; }
        public DateTime CurrentTime { get; internal set; }
        public string Text { get; set; }
    }

    public class AfterTimeBarLinkedEventArgs : EventArgs
    {
        public dbiLinkItem Link { get; internal set; }
    }

    public class AfterTimeBarUnlinkedEventArgs : AfterTimeBarLinkedEventArgs { }

    public class BeforeTimeBarLinkEventArgs : AfterTimeBarLinkedEventArgs
    {
        public bool AllowLink { get; set; }
    }

    public class BeforeTimeBarUnlinkEventArgs : AfterTimeBarLinkedEventArgs
    {
        public bool AllowUnlink { get; set; }
    }

    public class ControlErrorEventArgs : EventArgs
    {
        public int Error { get; internal set; }
        public string Message { get; internal set; }
    }

    public class ListClickEventArgs : EventArgs
    {
        public dbiScheduleItem ScheduleItem { get; internal set; }
    }

    public class ListDoubleClickEventArgs : ListClickEventArgs { }

    public class ScrollBufferResizeArgs : EventArgs
    {
        /// <summary>Whether the time range is wider than the view, so the schedule scroll bar can move.</summary>
        public bool HorzBufferVisible { get; internal set; }
        /// <summary>The largest scroll value, in time units.</summary>
        public int HorzScrollRight { get; internal set; }
    }

    public class UserDrawnBarEventArgs : TimeBarEventArgs
    {
        public Graphics Graphics { get; internal set; }
        public Rectangle Rect { get; internal set; }
        /// <summary>This stand-in has no overview map: bars are always drawn in the chart itself.</summary>
        public bool MapArea { get; internal set; }
    }

    public class UserDrawnBarAfterEventArgs : UserDrawnBarEventArgs { }
}
