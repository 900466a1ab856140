/*
 * Defines the COM-visible dual interface through which a host drives the scheduler control, so
 * callers can bind early through the vtable or late through IDispatch. It covers setup, the time
 * scale and visible range, scrolling, columns, items and time bars, links, colors, fonts and
 * printing. Items and bars are identified by IntPtr keys the caller supplies when adding them, and
 * later calls address them by the same keys. Fonts arrive as IntPtr values and colors as int
 * values.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dbi.Clr.FixedData;

namespace ScheduleActiveXCtrl
{
/// <summary>
/// The fixed Guid is the interface ID in the type library, and dual interfaces are also called by
/// vtable slot, so changing the Guid or reordering or changing members breaks hosts built against
/// the old layout.
/// </summary>
[Guid("0FF4EA5C-6347-42B3-B8FC-EE03295F80A3")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISchedulerInterface
    {
        void SetSubclassHwnd(IntPtr hWnd);
        void InitControl();
        void SetReadOnly(bool bSet);
        void SetSnapToGrid(bool bSet);
        void SetDayNames(String sDayNames);
        void SetMonthNames(String sMonthnames);
        void SetPrintPageText(String sPageText);
        void SetPrintTitle(String sText);
        void SetPrintSubTitle(String sText);
        String GetPrintTitle();
        String GetPrintSubTitle();
        int AddColumn(String sText, int Width);
        void SetFirstDayOfWeek(int nFirstDayOfWeek);
        void ClearWeekendDays();
        void AddWeekendDay(int iWeekendDay);
        void SetSchedulerSize(SizeType sizeType);
        void SetDateStart(DateTime EndDate);
        void SetDateEnd(DateTime StartDate);
        DateTime GetDateStart();
        DateTime GetDateEnd();
        /// <summary>
        /// AddItem takes both the new item's key and a parent item's key, and IsExpanded and
        /// SetExpanded then address an item by its key.
        /// </summary>
        int AddItem(String sText, IntPtr iItemKey, IntPtr iParentItemKey);
        bool IsExpanded(IntPtr iItemKey);
        void SetExpanded(IntPtr iItemKey, Boolean bExpanded);
        void SetSelectedItem(IntPtr iItemKey);
        void SetSelectedItemAndBar(IntPtr iBarKey);
        void ClearSelectedItems(IntPtr iExludeItemKey);
        void ClearSelectedTimeBars(IntPtr iExludeBarKey);
        DateTime GetBarDateStart(IntPtr iBarKey);
        DateTime GetBarDateEnd(IntPtr iBarKey);
        /// <summary>
        /// GetBarDateTimes returns both bar dates in one call through ref parameters plus a bool
        /// result, whereas GetBarDateStart and GetBarDateEnd each return a single DateTime.
        /// </summary>
        bool GetBarDateTimes(IntPtr iBarKey, ref DateTime start, ref DateTime end);
        void SetTimeLineBreak(int iTimeLineBreak);
        int GetTimeLineBreak();
        void WriteFile(String sPath);
        void PrintSchedule();
        void PrintPreview();
        int GetListWidth();
        int GetScheduleWidthInPixel();
        void SetListWidth(int iWidth);
        /// <summary>
        /// bVirtualValue is a C# optional parameter. C# callers that omit it while calling through
        /// this interface get false, taken from this declaration at compile time. COM callers see
        /// it as an optional parameter with a default value in the exported type library.
        /// </summary>
        int  GetHorzSchedScroll(bool bVirtualValue= false);
        bool SetHorzSchedScroll(int nPos);
        int  GetHorzScrollBufferSize();
        bool TimeScroll(DateTime dateTime, short nOffset);
        void SetVertScrollValue(int nPos);
        int  GetVertScrollValue();
        
        /// <summary>
        /// SetBarData addresses a bar by iResourceKey plus the bar index iBar, while most bar
        /// methods, such as SetBarStyle, use the bar's own key. FindBarData reads back by the same
        /// pair.
        /// </summary>
        void SetBarData(IntPtr iResourceKey, int iBar, IntPtr nNewValue);
        void SetBarReadOnly(IntPtr iBarKey, bool bNewValue);
        short GetTimeType();
        void SetTimeType(short lNewValue);
        int AddBarStyle(short nHeight, short nVOffset, int nTextYOffset);
        short GetYearlyType();
        short GetMonthlyType();

        String GetRulerText();
        void SetRulerText(String sText);
        String GetRulerTitle();
        void SetRulerTitle(String sText);

        /// <summary>
        /// SetPrintTimeDistance is declared twice, with short and int parameters. COM has no
        /// overloading, so the exported type library gives the later one a decorated name, and
        /// late-bound callers must use that name to reach it.
        /// </summary>
        void SetPrintTimeDistance(short nDistance);

        DateTime DateAt(short nxPoint);
        IntPtr   ItemDataAt(int nxPoint, int yPoint);

        long GetListCount();
        IntPtr GetItemKey(int iResource);
        void SetBarStyle(IntPtr iBarKey, int iBarStyle);
        /// <summary>
        /// SetBarProperties sets a bar's dates, text, alignment, fill type and three colors in one
        /// call.
        /// </summary>
        void SetBarProperties(IntPtr iBarKey, DateTime startDate, DateTime endDate, String sText, short iTextAlignment, short iFillType, int iBorderColor, int iBackColor, int iForeColor);
        void SetBarSetupTimes(IntPtr iBarKey, int SetupTime, int FollowUpTime);
        void SetItemHeader(IntPtr iItemKey, bool bNewValue);
        void SetItemColor(IntPtr iItemKey, int iBackColor, int iForeColor);
        void SetTipsColor(int iBackColor, int iForeColor);
        void SetItemHeightOffset(IntPtr iItemKey, int iHeightOffset);
        int GetItemHeightOffset(IntPtr iItemKey);
        void SetDefaultItemHeightOffset(int iHeightOffset);
 
        void SetBarSelectColor(int iBackColor, int iForeColor);
        void SetBarDefaultColor(int iBackColor, int iForeColor);
        void SetSelectedColor(int iBackColor, int iForeColor);
        void SetWeekendColor(int iColor);
        void SetAltSchedColorEven(int iColor);
        void SetAltSchedColorOdd(int iColor);
        void SetAltSchedColors(bool bAlternate, int nItems);
        void SetItemReadOnly(IntPtr iItemKey, bool bNewValue);
        void SetMaxTimeBars(IntPtr iItemKey, int nNewValue);
        void SetItemFont(IntPtr iItemKey, IntPtr hfont);
        void SetStyleFont(int iStyle, IntPtr hfont);
        void SetSetupTimeColor(int iSetupTimeColor);
        void SetFollowUptimeColor(int iFollowUptimeColor);
        void RepaintScheduler();
        void SetCellPicSelect(IntPtr iItemKey, int nColumn, int nNewValue);
        void SetCellPicture(IntPtr iItemKey, int nColumn, int nNewValue);
        void ClearColorBars();
        int AddColorBar(DateTime lDateStart, DateTime lDateEnd, int iColor, int iColorTo, IntPtr iItemKey);

        ulong GetWeekendColor();
        ulong GetAltSchedColorEven();
        ulong GetAltSchedColorOdd();

        /// <summary>
        /// AddLink joins two bars by their keys and returns an int. Links are then counted with
        /// GetLinkCount, removed by index with DeleteLink, or removed all at once with ClearLinks.
        /// </summary>
        int AddLink(IntPtr iBarKeyFrom, IntPtr iBarKeyTo);
        long GetEditMode();
        void SetEditMode(long iMode);
        /// <summary>
        /// AddTimeBar takes the item key and the new bar's key. The bar can later be reached either
        /// by its own key (DeleteBar, FindBar) or by the item key and an index (DeleteTimeBar,
        /// ExistBar).
        /// </summary>
        int AddTimeBar(IntPtr iItemKey, DateTime dateStart, DateTime dateEnd, IntPtr iBarKey);

        void ClearSchedule();
        void ClearBarStyles();
        void ClearColumns();
        void ClearTimeBars();
         
        int GetLinkCount();
        void DeleteLink(int nIndex);
        void ClearLinks();

        int GetBarCount(IntPtr iItemKey);
        void DeleteTimeBar(IntPtr iItemKey, int iBar);
        void DeleteBar(IntPtr iBarKey);
        void SetTimeLineStart(int iStart);

        void SetBarDefFont(IntPtr hfont);
        bool SetFont(IntPtr hfont);
        IntPtr GetSelectedItemKey();
        IntPtr GetSelectedBarKey();
        void SetTimeDistance(int iTimeDistance);
        int GetTimeDistance();
        void SetPrintTimeDistance(int nTimeDistance);
        int GetPrintTimeDistance();
        void SetTipsText(string sTips);
        void EnsureVisible(IntPtr iItemKey, bool bOnTopOfControl);
        bool ExistBar(IntPtr iItemKey, int iBarIdx);
        bool FindBar(IntPtr iBarKey);
        IntPtr FindBarData(IntPtr iResourceKey, int iBar);
        double GetVisibleTimeSpan();
        /// <summary>
        /// GetVisibleRange and GetScheduleRange return two dates through ref parameters, so callers
        /// must pass variables rather than values.
        /// </summary>
        void GetVisibleRange(ref DateTime start, ref DateTime end, bool bVirtualValue = false);
        DateTime GetFirstVisibleTime(bool bVirtualValue = false);
        void GetScheduleRange(ref DateTime start, ref DateTime end);

        bool SetView(DateTime starttime, DateTime endtime, bool bExactRange);
        void TimeScrollDelayed(DateTime scrollTime, int nInterval);

        int GetSizeType();
        int GetTimeBreaks(DateTime Start, DateTime End);
        bool GetPrintFitToPage();
        void SetPrintFitToPage(bool bFitToPage);
        bool GetPrintOnlyVisibleView();
        void SetPrintOnlyVisibleView(bool bSet);
        bool GetLockedLineHeight();
        void SetLockLineHeight(bool bSet);
    }
}
