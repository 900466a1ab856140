// Stand-in for the commercial dbiSchedule chart (namespaces Dbi.*), which no registry serves. Written from the
// calls that 008_ScheduleActiveXCtrl makes: only the types and members it uses, doing their work for real.
using System.ComponentModel;

namespace Dbi
{
    public enum enumCheckBox { eCheckNone, eCheckBox, eCheckIcon }
    public enum enumFillType { eFillNone, eFillNormal, eFillBackVertically, eFillHatch }
    public enum enumBorderType { eBorderNone, eBorderSingle, eAngular }
}

namespace Dbi.Clr.FixedData
{
    /// <summary>Named by a using directive of the callers; nothing of it is called.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class FixedDataNamespace { }
}

namespace Dbi.WinControl
{
    public enum enumItemHeightType { eItemHeightFixed, eItemHeightFont }
    public enum enumBorderSide { eSideNone, eLeft, eTop, eRight, eBottom }
}

namespace Dbi.WinControl.Schedule
{
    /// <summary>Hours are pixel units of their own; every other type counts in days.</summary>
    public enum enumTimeType { eTimeHours, eTimeDays, eTimeWeeks, eTimeMonths, eTimeYears }
    public enum enumPrintReportType { ePrintRange, ePrintVisible }
    /// <summary>0 hand (select, move, size), 1 drag and drop, 2 pencil (also draws new bars).</summary>
    public enum enumEditMode { eEditHand, eEditDragDrop, eEditPencil }
    /// <summary>A bar move stays eNoDrag: the host follows it through MouseMove.</summary>
    public enum enumDragStatus { eNoDrag, eSizing, eDrawing, eLinking, eDropping }
    public enum enumTipsType { eTimeBarTips, eTimeRulerTips }
    public enum enumLinkType { eFinishToStart, eStartToStart, eFinishToFinish, eStartToFinish }
}
