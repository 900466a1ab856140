/*
 * Hosts a dbiSchedule chart with one schedule object inside a COM-visible Windows Forms control,
 * so a native host can drive it through plain method calls and receive its events as window
 * messages. The host names every row and time bar by its own IntPtr key. m_ItemMap and
 * m_TimebarMap turn those keys back into chart objects, and each object's Tag carries the key out
 * again in the BarInfo, ClickInfo, DragInfo and ScrollInfo structs that are sent by pointer with
 * SendMessage. The host must call SetSubclassHwnd with its window and then InitControl, which
 * finds the chart's scrollbars and attaches the timers, before it adds rows, bars or zoom
 * settings. Zooming runs SetView through MustChangeScaleType, a pixel-distance search,
 * FindBestMachingScaleTypeAndZoom, FillScaleInfo and SetScaleInfo. Scroll requests the chart
 * refuses are kept in the delayed-scroll fields and retried by the two scroll timers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;
using Dbi.WinControl.Schedule;
using SolroFen.Frontend.Controls.DotNetActiveX;

using Dbi.WinControl;

namespace ScheduleActiveXCtrl
{
	/// <summary>
	/// ActiveX wrapper around the DBI scheduling control.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("B29D6CCD-B4F5-4BFC-8A50-22BFD5A0B222")]
	[Description("-- ActiveX Wrapper for DBI .NET Scheduling Control --")]
	[ProgId("ScheduleActiveXCtrl.SchedulerControl")]	

	public class SchedulerControl : ActiveXUserControl, ISchedulerInterface
	{
		#region private members

		private System.ComponentModel.IContainer components = null;
	    /// <summary>
	    /// The hosted chart, created in InitializeComponent. SetSubclassHwnd(IntPtr.Zero) disposes
	    /// it and sets it to null, and almost every public member dereferences it without a check,
	    /// so nothing else may be called after that teardown.
	    /// </summary>
	    private dbiSchedule m_theSchedule = null;
		/// <summary>
		/// The single schedule object added to the chart's Schedules collection. The date range,
		/// time type, ruler formats and time-line break live here, while pixel distance and grid
		/// frequency live on m_theSchedule, so zoom code has to write both.
		/// </summary>
		private dbiScheduleObject m_theDefaultScheduleObject = null;
		/// <summary>
		/// Holds the link index from BeforeTimeBarUnLink until AfterTimeBarUnLinked reports it and
		/// resets it to -1. The after-event therefore carries the index the link had before it was
		/// removed.
		/// </summary>
		private int m_nUnlinkIndex = -1;
		/// <summary>
		/// Retries a horizontal scroll the chart refused, either a pending virtual value or
		/// m_DelayedScrollTime. Its tick calls OnDelayedTimeScroll.
		/// </summary>
		private System.Windows.Forms.Timer m_HorScrollTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Retries EnsureVisible while the vertical scrollbar has no LargeChange yet. Its tick
		/// calls OnDelayedVertScroll.
		/// </summary>
		private System.Windows.Forms.Timer m_VertScrollTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// -1 means no pending value. Any other value is a scroll position that SetHorzSchedScroll
		/// could not apply. The timer retries it, and GetHorzSchedScroll(true) reports it as if it
		/// were already in effect.
		/// </summary>
		private int m_nVirtualHorizontalScrollValue = -1;
		/// <summary>
		/// Set by the host through SetTipsText while it handles the Scheduler_BeforeToolTips
		/// message. BeforeToolTips reads it when the host answers 1.
		/// </summary>
		private String m_sTooltipText = null;
		/// <summary>
		/// ValuePoint writes the default ruler text here before it notifies the host. The host may
		/// replace it through SetRulerText during that message, and ValuePoint then reads it back.
		/// </summary>
		private String m_sRulerText = null;
		/// <summary>
		/// Row the host sees as selected, reported by GetSelectedItemKey. It is kept in step by
		/// OnTimeBarSelect, ItemSelect and the ClearSelected methods.
		/// </summary>
		private dbiScheduleItem m_SelectedScheduleItem = null;
		/// <summary>
		/// Last row clicked in the list. ItemLineHeightChanged reports this row, because that event
		/// carries no row of its own.
		/// </summary>
		private dbiScheduleItem m_ClickedScheduleItem = null;
		/// <summary>
		/// Bar reported by GetSelectedBarKey. It is cleared whenever that bar is deselected,
		/// deleted or all bars are cleared.
		/// </summary>
		private dbiTimeBarItem m_SelectedTimeBar = null;
		/// <summary>
		/// Bar pressed with the left button, set in TimeBarClick and cleared on MouseUp. While it
		/// is set, SchedulerMouseMove treats pointer movement as a bar drag and TimeBarSizing uses
		/// it when its event has no bar.
		/// </summary>
		private dbiTimeBarItem m_ClickedTimeBar = null;
		/// <summary>
		/// Drawn area of m_ClickedTimeBar at the moment of the click, with X in chart coordinates.
		/// SchedulerBarMoving shifts its X by the mouse delta to find the bar's proposed new start.
		/// </summary>
		private Rectangle m_ClickedTimeBarArea;
		/// <summary>
		/// Position and button of the last MouseDown. A MouseClick at any other position is
		/// ignored, and MouseMove compares against it to detect a drag.
		/// </summary>
		private ClickInfo m_lastMouseDownInfo;
		/// <summary>
		/// Host bar key to time bar. A lookup with a missing key throws KeyNotFoundException, which
		/// FindTimeBarItem catches and GetTimeBarItem lets through.
		/// </summary>
		private TimeBarMap m_TimebarMap = null;	
		/// <summary>
		/// Host row key to row, covering top-level and child rows alike. Every loop over all rows
		/// (selection clearing, bar search, colour-area clearing) walks this map.
		/// </summary>
		private ItemMap m_ItemMap = null;
		/// <summary>
		/// Rows in the order AddItem registered them, which is not necessarily display order.
		/// GetItemKey indexes into it.
		/// </summary>
		private ItemVector m_ItemList = null;
		/// <summary>
		/// Font from the last successful SetFont. The Font getter returns it in preference to the
		/// base value.
		/// </summary>
		private Font m_Font = null;
		/// <summary>
		/// Window message numbers sent to the host window. Each handler below sends one of them,
		/// and the host must handle the same numbers. All of them lie above 1024, the start of the
		/// WM_USER range.
		/// </summary>
		private static uint Scheduler_AfterTimeBarDrop = 1025;
		private static uint Scheduler_AfterTimeBarInserted = 1026;
		private static uint Scheduler_AfterTimeBarLinked = 1027;
		private static uint Scheduler_AfterTimeBarMoved = 1028;
		private static uint Scheduler_AfterTimeBarRemoved = 1029;
		private static uint Scheduler_AfterTimeBarSized = 1030;
		private static uint Scheduler_AfterTimeBarUnlinked = 1031;
		private static uint Scheduler_BeforeTimeBarDrop = 1032;
		private static uint Scheduler_BeforeTimeBarInsert = 1033;
		private static uint Scheduler_BeforeTimeBarMove = 1040;
		private static uint Scheduler_BeforeTimeBarRemove = 1041;
		private static uint Scheduler_BeforeTimeBarSelect = 1042;
		private static uint Scheduler_BeforeTimeBarSize = 1043;
		private static uint Scheduler_BeforeToolTips = 1044;
		private static uint Scheduler_ControlError = 1045;
		private static uint Scheduler_ListDoubleClick = 1046;
		private static uint Scheduler_ListClick = 1047;
		private static uint Scheduler_ScrollBufferResize = 1048;
		private static uint Scheduler_TimeBarClick = 1056;
		private static uint Scheduler_TimeBarDoubleClick = 1057;
		private static uint Scheduler_TimeBarSizing = 1058;
		private static uint Scheduler_ValuePoint = 1059;
		private static uint Scheduler_ItemSelect = 1060;
		private static uint Scheduler_DropList = 1061;
		private static uint Scheduler_KeyDown = 1063;
		private static uint Scheduler_MouseClick = 1064;
		private static uint Scheduler_TimeBarSelected = 1065;
		private static uint Scheduler_DragEnter = 1072;
		private static uint Scheduler_DragOver = 1073;
		private static uint Scheduler_BeforeTimeBarLink = 1077;
		private static uint Scheduler_BeforeTimeBarUnLink = 1078;
		private static uint Scheduler_HorizontalListScroll = 1079;
		private static uint Scheduler_HorizontalScheduleScroll = 1080;
		private static uint Scheduler_GetTranslatedText = 1088;
		private static uint Scheduler_DragDrop = 1089;
		private static uint Scheduler_DragLeave = 1090;
		private static uint Scheduler_BarDragOver = 1091;
		private static uint Scheduler_BarDragLeave = 1092;
		private static uint Scheduler_BarDragEnter = 1093;
		private static uint Scheduler_ItemLineHeightChanged = 1094;
		/// <summary>
		/// Row height in pixels used to convert a row's HeightOffset into extra row units. For
		/// example, an offset of 52 adds 52 / 26 = 2 rows. A quarter of it, 6 pixels, is the drag
		/// auto-scroll margin.
		/// </summary>
		private static int siScheduler_DefaultBarHeight = 26;

        /// <summary>
        /// Current zoom step. SetScaleInfo and SetSchedulerSize update it, and SetView starts its
        /// scale decision from it.
        /// </summary>
        private SizeType		m_SizeType = SizeType.e_100Prc;
		/// <summary>
		/// Target time of a delayed horizontal scroll. It only counts while
		/// m_bDelayedScrollTimeValid is true, so DateTime.MinValue is never read as a marker.
		/// </summary>
		private System.DateTime m_DelayedScrollTime = DateTime.MinValue;
		private bool			m_bDelayedScrollTimeValid = false;

		/// <summary>
		/// Whether the delayed vertical scroll should put the row at the top rather than just bring
		/// it into view.
		/// </summary>
		private bool			m_bDelayedVertScrollOnTop = false;
		/// <summary>
		/// Row that EnsureVisible could not scroll to yet. It is null when no vertical retry is
		/// pending.
		/// </summary>
		private dbiScheduleItem m_DelayedVertScrollItem = null;

		/// <summary>
		/// Taken from the chart's child controls in InitControl: the first HScrollBar found is
		/// taken as the list bar and the second as the schedule bar, so the roles depend on the
		/// chart's child order.
		/// </summary>
		private System.Windows.Forms.HScrollBar m_HScrollBarList;
		private System.Windows.Forms.HScrollBar m_HScrollBarSchedule;
		private System.Windows.Forms.VScrollBar m_VScrollBarSchedule;

		/// <summary>
		/// Edge of the timeline that the cursor is near during a drag, which picks the auto-scroll
		/// direction in OnDragScrollTimerTick.
		/// </summary>
		private enum ScrollSide
		{
			eNoSide		= 0,
			eLeft		= 1,
			eRight		= 2,
			eTop		= 3,
			eBottom		= 4,
		};

		/// <summary>
		/// Fill colours of the setup and follow-up segments that UserDrawnBarAfter paints at the
		/// start and end of a bar.
		/// </summary>
		private Color			m_SetupTimeColor;
		private Color			m_FollowUptimeColor;
		/// <summary>
		/// One-shot timer for auto-scroll while dragging. HandleAutoScroll arms it on each DragOver
		/// near an edge, and each tick scrolls one step and disables it again.
		/// </summary>
		private System.Windows.Forms.Timer m_dragScrollTimer	= new System.Windows.Forms.Timer();
		private ScrollSide		m_ssScrollDirection				= ScrollSide.eNoSide;
		/// <summary>
		/// Scroll values recorded when the drag timer was armed. A tick only scrolls if the chart
		/// has not already moved since then.
		/// </summary>
		private int				m_uiLastVScrollValue			= 0;
		private int				m_uiLastHScrollValue			= 0;

		/// <summary>
		/// The host's answer to the last BarDragEnter or BarDragOver message. BeforeTimeBarMove
		/// refuses every move while it is false.
		/// </summary>
		private bool			m_bAllowMoving				= false;
		/// <summary>
		/// The host's answer to the last TimeBarSizing message. BeforeTimeBarSize refuses every
		/// resize while it is false.
		/// </summary>
		private bool			m_bAllowSizing				= false;
		/// <summary>
		/// True from the first drag movement until MouseUp. It decides whether SchedulerBarMoving
		/// sends BarDragEnter (first movement) or BarDragOver.
		/// </summary>
		private bool			m_bBarDragging				= false;
		#endregion

		#region Windows-API Functions
		/// <summary>
		/// SendMessage User32 API - Send a ClickInfo as WParam
		/// </summary>
		/// <param name="hwnd"></param>
		/// <param name="wMsg"></param>
		/// <param name="wParam"></param>
		/// <param name="lParam"></param>
		/// <returns></returns>
		[DllImport("user32.dll", EntryPoint="SendMessage", SetLastError=false)]
		public static unsafe extern Int32 SendClickInfo(HandleRef hwnd, UInt32 wMsg, ClickInfo* wParam, Int32  lParam);

		/// <summary>
		/// SendMessage User32 API - Send a BarInfo as WParam
		/// </summary>
		/// <param name="hwnd"></param>
		/// <param name="wMsg"></param>
		/// <param name="wParam"></param>
		/// <param name="lParam"></param>
		/// <returns></returns>
		public static unsafe Int32 SendBarInfo(HandleRef hwnd, UInt32 wMsg, BarInfo* wParam, IntPtr  lParam) => (Int32)SendMessage(hwnd, wMsg, (IntPtr)wParam, lParam);

		/// <summary>
		/// SendMessage User32 API - Send a string as WParam
		/// </summary>
		/// <param name="hwnd"></param>
		/// <param name="wMsg"></param>
		/// <param name="wParam"></param>
		/// <param name="lParam"></param>
		/// <returns></returns>
		public static Int32 SendStringMessage(HandleRef hwnd, UInt32 wMsg, StringBuilder wParam, Int32 lParam) => SendTextBuffer(hwnd, wMsg, wParam, lParam);

		#endregion

		/// <summary>
		/// InitializeComponent creates the chart and wires all event handlers. The key maps are
		/// created afterwards, and the scrollbars and timers are only set up later in InitControl.
		/// </summary>
		public SchedulerControl()
		{
			InitializeComponent();

			// Initialize private members
			m_TimebarMap = new TimeBarMap();
			m_ItemList = new ItemVector();
			m_ItemMap = new ItemMap();
			m_ClickedTimeBarArea = new Rectangle();
		}

		/// <summary>
		/// IntPtr.Zero tears the control down: the chart is disposed and nulled, and an empty
		/// HandleRef is passed to the base class. Any other value is wrapped with this object as
		/// owner and passed on as the host window.
		/// </summary>
		public void SetSubclassHwnd(IntPtr i_SubclassHwnd)
		{
			if (i_SubclassHwnd == IntPtr.Zero) // Kill
			{
				if (m_theSchedule != null)
				{
					m_theSchedule.Dispose();
					m_theSchedule = null;
				}
				// Pass 0 to subclassing dll, forcing an unsubclass
				HandleRef hr = new HandleRef();
				base.SetSubclassHwnd(hr);
			}
			else
			{
				HandleRef hr = new HandleRef(this, i_SubclassHwnd);
				base.SetSubclassHwnd(hr);
			}
		}

		/// <summary>
		/// Must run once, after the chart exists and before scrolling, EnsureVisible or drag
		/// auto-scroll is used, because those dereference the scrollbars found here. A second call
		/// would attach every handler below again, so each tick and scroll event would be handled
		/// twice.
		/// </summary>
		public void InitControl()
		{
			foreach (Control ctrl in m_theSchedule.Controls)
			{	
				// Hack
				// So far I did't find a way to get the scrollbars through the events this way I get them here
				if (ctrl is HScrollBar)
				{
					// If the chart has only one HScrollBar, it becomes the list bar and
					// m_HScrollBarSchedule stays null.
					if (m_HScrollBarList == null)
						m_HScrollBarList = ctrl as HScrollBar;
					else if (m_HScrollBarSchedule == null)
						m_HScrollBarSchedule = ctrl as HScrollBar;
				}
				// Only the first vertical scrollbar is kept. VertScroll, IsVisible,
				// GetVisibleItems and GetScheduleWidthInPixel read it without a null check.
				if (ctrl is VScrollBar)
				{
					if (m_VScrollBarSchedule == null)
						m_VScrollBarSchedule = ctrl as VScrollBar;
				}
			}

			// Without a schedule scrollbar, no horizontal scroll messages reach the host, and a
			// scroll-bar value change never triggers OnDelayedTimeScroll.
			if (m_HScrollBarSchedule != null)
			{
				m_HScrollBarSchedule.Scroll += new ScrollEventHandler(OnHScrollSchedule_Scroll);
				m_HScrollBarSchedule.ValueChanged += new EventHandler(OnHScrollSchedule_ValueChanged);
			}

			// These are Windows Forms timers, so their ticks run on the UI thread, interleaved
			// with the chart's own events.
			m_HorScrollTimer.Tick	+= new EventHandler(HorizScrollTimerTick);
			m_VertScrollTimer.Tick	+= new EventHandler(VertScrollTimerTick);
			m_dragScrollTimer.Tick	+= new EventHandler(OnDragScrollTimerTick);

			m_theSchedule.ItemHeaderColor			= System.Drawing.Color.Transparent;
			m_theSchedule.RulerSelectOffset		= 12;
		}
		private void VertScrollTimerTick(Object myObject, EventArgs myEventArgs)
		{
			OnDelayedVertScroll();
		}

		private void HorizScrollTimerTick(Object myObject, EventArgs myEventArgs)
		{
			OnDelayedTimeScroll();
		}

		/// <summary>
		/// Returns true only when a virtual value is pending and the chart now accepts it. With no
		/// pending value (-1) it returns false without scrolling. If the chart refuses again,
		/// SetHorzSchedScroll keeps the value and re-arms the timer.
		/// </summary>
		private bool TryRepairHorzScrollValue()
		{
			return 0 <= m_nVirtualHorizontalScrollValue && SetHorzSchedScroll(m_nVirtualHorizontalScrollValue);
		}

		/// <summary>
		/// Runs from the timer tick and from every schedule scroll-bar value change. The timer is
		/// stopped first so a later StartHTimer can set a fresh interval. A pending virtual value
		/// takes priority, and the delayed time is only tried when there is none or it still fails.
		/// A success clears the delayed time, and a failure queues it again with the same interval.
		/// </summary>
		void OnDelayedTimeScroll()
		{
			StopHTimer();
			if (!TryRepairHorzScrollValue() 
				&& m_bDelayedScrollTimeValid)
			{
				DateTime scrollTime = m_DelayedScrollTime;
				if (TimeScroll(scrollTime, 0))
				{
					m_DelayedScrollTime = DateTime.MinValue;
					m_bDelayedScrollTimeValid = false;
				}
				else
				{
					// TimeScroll may already have re-armed the timer at 500 ms through
					// SetHorzSchedScroll. StartHTimer then leaves that running timer and its
					// interval alone, and only the delayed time and the cleared virtual value
					// change.
					TimeScrollDelayed(scrollTime, m_HorScrollTimer.Interval);
				}
			}
		}

		/// <summary>
		/// Public entry for scrolling to a time once the chart can take it. The virtual value is
		/// reset so that the next tick tries this time instead of an older pixel position.
		/// </summary>
		public void TimeScrollDelayed(DateTime scrollTime, int nInterval)
		{
			m_DelayedScrollTime = scrollTime;
			m_bDelayedScrollTimeValid = true;
			m_nVirtualHorizontalScrollValue = -1;
			StartHTimer(nInterval);
		}

		/// <summary>
		/// A running timer is not restarted, so a repeated request neither delays the pending tick
		/// nor changes its interval.
		/// </summary>
		void StartHTimer(int nInterval)
		{
			if (!m_HorScrollTimer.Enabled)
			{
				m_HorScrollTimer.Interval = nInterval;
				m_HorScrollTimer.Start();
			}
		}

		void StopHTimer()
		{
			if (m_HorScrollTimer.Enabled)
			{
				m_HorScrollTimer.Stop();
			}
		}

		/// <summary>
		/// Mirrors OnDelayedTimeScroll for rows. VertScroll only fails while the vertical
		/// scrollbar's LargeChange is still 0, so the retry repeats at the same interval until
		/// layout has given it one.
		/// </summary>
		void OnDelayedVertScroll()
		{
			StopVTimer();
			if (m_DelayedVertScrollItem != null)
			{
				if (VertScroll(m_DelayedVertScrollItem, m_bDelayedVertScrollOnTop))
				{
					m_DelayedVertScrollItem = null;
				}
				else
				{
					VertScrollDelayed(m_DelayedVertScrollItem, m_VertScrollTimer.Interval, m_bDelayedVertScrollOnTop);
				}
			}
		}

		/// <summary>
		/// Overwrites any earlier pending row, so only the most recent EnsureVisible target is
		/// retried.
		/// </summary>
		void VertScrollDelayed(dbiScheduleItem item, int nInterval, bool bOnTop)
		{
			m_DelayedVertScrollItem = item;
			m_bDelayedVertScrollOnTop = bOnTop;
			StartVTimer(nInterval);
		}

		void StartVTimer(int nInterval)
		{
			if (!m_VertScrollTimer.Enabled)
			{
				m_VertScrollTimer.Interval = nInterval;
				m_VertScrollTimer.Start();
			}
		}

		void StopVTimer()
		{
			if (m_VertScrollTimer.Enabled)
			{
				m_VertScrollTimer.Stop();
			}
		}
		/// <summary>
		/// Both bounds are inclusive. For example, (5, 5, 10) and (10, 5, 10) both return true, and
		/// 10.01 returns false.
		/// </summary>
		public static bool IsInRange(double value, double min, double max)
		{
			return value >= min && value <= max;
		}

		/// <summary>
		/// One switch for the four chart-wide edit permissions: true forbids resizing, vertical and
		/// horizontal moves and drawing new bars. Per-bar and per-row ReadOnly flags are set
		/// separately.
		/// </summary>
		public void SetReadOnly(bool bSet)
		{
			m_theSchedule.AllowResizeBars     = !bSet;
			m_theSchedule.AllowVertMoves     = !bSet;
			m_theSchedule.AllowHorzMoves     = !bSet;
			m_theSchedule.AllowNewBars     = !bSet;
		}

		public void SetSnapToGrid(bool bSet)
		{
			m_theSchedule.SnapToGrid = bSet;
		}

		/// <summary>
		/// The names are split at commas without trimming, so "Mo, Tu" yields " Tu" with a leading
		/// space. A null argument throws.
		/// </summary>
		public void SetDayNames(String sDayNames)
		{
			m_theSchedule.DayNames	= sDayNames.Split(',');
		}

		/// <summary>
		/// The column and its format get the same system button and text colours. The chart's Add
		/// result is returned as the column index.
		/// </summary>
		public int AddColumn(string sText, int Width)
		{
			dbiColumnItem objColumn = new dbiColumnItem();
			objColumn.BackColor = SystemColors.ButtonFace;
			objColumn.BackColorTo = SystemColors.ButtonFace;
			objColumn.ForeColor = SystemColors.ControlText;
			objColumn.Format.BackColor = SystemColors.ButtonFace;
			objColumn.Format.BackColorTo = SystemColors.ButtonFace;
			objColumn.Format.ForeColor = SystemColors.ControlText;
			objColumn.Text = sText;
			objColumn.Width = Width;
			int idx = m_theSchedule.Columns.Add(objColumn);
			// Only a column that lands at index 1, the second column, gets the check icon. After
			// ClearColumns, the second column added again gets it.
			if (idx == 1)
			{
				objColumn.Format.CheckBox	= Dbi.enumCheckBox.eCheckIcon;
			}
			return idx;
		}

		public void SetMonthNames(string sMonthnames)
		{
			m_theSchedule.MonthNames		= sMonthnames.Split(',');
		}
		public void SetPrintPageText(string sPageText)
		{
			m_theSchedule.PrintPageText		= sPageText;
		}

		public void SetPrintTitle(string sText)
		{
			m_theSchedule.PrintTitle		= sText;
		}

		public void SetPrintSubTitle(string sText)
		{
			m_theSchedule.PrintSubTitle		= sText;
		}

        public String GetPrintTitle()
        {
            return m_theSchedule.PrintTitle;
        }

        public String GetPrintSubTitle()
        {
            return m_theSchedule.PrintSubTitle;
        }
		/// <summary>
		/// The int is cast straight to the enum with no range check, so the host has to send a
		/// value the enum defines.
		/// </summary>
		public void SetFirstDayOfWeek(int iFirstDayOfWeek)
		{
			m_theDefaultScheduleObject.FirstDayOfWeek	= (dbiScheduleObject.enumFirstDayOfWeek) iFirstDayOfWeek;
		}
		
		public void ClearWeekendDays()
		{
			m_theSchedule.WeekendDays.Clear();
		}

		/// <summary>
		/// The int is cast to DayOfWeek, where 0 is Sunday and 6 is Saturday. Adding the same day
		/// twice is not prevented here.
		/// </summary>
		public void AddWeekendDay(int iWeekendDay)
		{
			m_theSchedule.WeekendDays.Add((DayOfWeek)iWeekendDay);
		}

		public void SetDateStart(DateTime StartDate)
		{
			m_theDefaultScheduleObject.Start		= StartDate;
		}

		public void SetDateEnd(DateTime EndDate)
		{
			m_theDefaultScheduleObject.End		= EndDate;
		}
		
		public DateTime GetDateStart()
		{
			return m_theDefaultScheduleObject.Start;
		}

		public DateTime GetDateEnd()
		{
			return m_theDefaultScheduleObject.End;
		}

		/// <summary>
		/// GetItemPos, GetVisibleItems and GetPrevVisibleItems count every 26 pixels of this offset
		/// as one extra row when they work out vertical scroll positions. An unknown key throws
		/// KeyNotFoundException.
		/// </summary>
		public void SetItemHeightOffset(IntPtr iItemKey, int iHeightOffset)
		{
			((dbiNodeItem)GetResourceItem(iItemKey)).HeightOffset = iHeightOffset;
		}
		public void SetDefaultItemHeightOffset(int iHeightOffset)
		{
			((DbiListControl)m_theSchedule).ItemHeightOffset = iHeightOffset;
		}

		public int GetItemHeightOffset(IntPtr iItemKey)
		{
			return ((dbiNodeItem)GetResourceItem(iItemKey)).HeightOffset;
		}

		/// <summary>
		/// The row's Tag holds the host key so events can send it back. With a non-zero parent key
		/// the row is added as a child, and an unknown parent throws before anything is registered.
		/// The return value is the index within the parent's collection, not a global index.
		/// </summary>
		public int AddItem(string sText, IntPtr iItemKey, IntPtr iParentItemKey)
		{
			dbiScheduleItem scheduleItem = new dbiScheduleItem();
			scheduleItem.Text = sText;
			scheduleItem.Tag = iItemKey;
			NodeItemCollection nodeItems = m_theSchedule.Items;
			if (iParentItemKey != IntPtr.Zero)
			{
				nodeItems = GetResourceItem(iParentItemKey).Items;
			}
			m_ItemMap.Add(iItemKey, scheduleItem);
			m_ItemList.Add(scheduleItem);
			return nodeItems.Add(scheduleItem);
		}
		/// <summary>
		/// Zero clears the selection of every row and every bar. Any other key only marks that row
		/// as selected and leaves other rows as they are.
		/// </summary>
		public void SetSelectedItem(IntPtr iItemKey)
		{
			if (iItemKey != IntPtr.Zero)
			{
				dbiScheduleItem scheduleItem = GetResourceItem(iItemKey);
				SetSelectedItem(scheduleItem);
			}
			else
			{
				ClearSelectedItems();
			}
		}
		/// <summary>
		/// Color.FromArgb(int) reads alpha from the top byte. For example, 0x00FF0000 gives red
		/// with alpha 0, so the host must pass the alpha it wants. The same holds for every colour
		/// setter below.
		/// </summary>
		public void SetSetupTimeColor(int iSetupTimeColor)
		{
			m_SetupTimeColor = System.Drawing.Color.FromArgb(iSetupTimeColor);
		}
		public void SetFollowUptimeColor(int iFollowUptimeColor)
		{
			m_FollowUptimeColor = System.Drawing.Color.FromArgb(iFollowUptimeColor);
		}
		/// <summary>
		/// Marks the row and records it as the current row without touching any other row.
		/// </summary>
		private void SetSelectedItem(dbiScheduleItem scheduleItem)
		{
			m_SelectedScheduleItem = scheduleItem;
			scheduleItem.Selected = true;
		}

		/// <summary>
		/// An unknown bar key throws. OnTimeBarSelect runs while the bar is still unselected, so it
		/// sees a state change: it deselects the row's other bars, marks the row and sends
		/// TimeBarSelected. Only after that is the bar itself flagged as selected. Bars on other
		/// rows stay selected.
		/// </summary>
		public void SetSelectedItemAndBar(IntPtr iBarKey)
		{
			dbiTimeBarItem timeBarItem = GetTimeBarItem(iBarKey);
			dbiScheduleItem scheduleItem = FindItemFromTimeBar(timeBarItem);
			OnTimeBarSelect(scheduleItem, timeBarItem, true);
			timeBarItem.IsSelected = true;
		}

		/// <summary>
		/// Deselect all objects except this one
		/// Iff iExludeItemKey == NULL then deselect all
		/// </summary>
		/// <param name="iExludeItemKey"></param>
		public void ClearSelectedItems(IntPtr iExludeItemKey)
		{
			dbiScheduleItem excludeItem = null;
			if (iExludeItemKey != IntPtr.Zero)
			{
				excludeItem = GetResourceItem(iExludeItemKey);
			}
			ClearSelectedItems(excludeItem);
		}

		/// <summary>
		/// Deselect all Bars except this one
		/// Iff iBarKey = NULL then deselect all
		/// </summary>
		/// <param name="iExludeBarData"></param>
		public void ClearSelectedTimeBars(IntPtr iExludeBarData)
		{
			dbiTimeBarItem excludeTimeBar = FindTimeBarItem(iExludeBarData);
			ClearSelectedTimeBars(excludeTimeBar);
		}



		/// <summary>
		/// For each row other than the excluded one, the row is deselected, the current-row pointer
		/// is dropped if it points there, and the row's bars are deselected, which sends a
		/// TimeBarSelected message for each bar. The excluded row keeps both its own and its bars'
		/// selection.
		/// </summary>
		public void ClearSelectedItems(dbiScheduleItem exludeItem = null)
		{
			foreach (dbiScheduleItem scheduleItem in m_ItemMap.Values)
			{
				if (exludeItem != scheduleItem)
				{
					scheduleItem.Selected = false;
					if (m_SelectedScheduleItem == scheduleItem)
					{
						m_SelectedScheduleItem = null;
					}
					ClearSelectedTimeBarsFromItem(scheduleItem);
				}
			}
		}

		/// <summary>
		/// Central bookkeeping for bar selection. It never sets TimeBarItem.IsSelected itself;
		/// callers do that after it returns, so IsSelected still holds the old state throughout.
		/// With bNotify it first asks the chart to fire its before-select event. It then updates
		/// the current bar and row and tells the host through TimeBarSelected, with lParam 1 for
		/// select and 0 for deselect, but only when the requested state differs from the old one.
		/// </summary>
		private unsafe void OnTimeBarSelect(dbiScheduleItem scheduleItem, dbiTimeBarItem TimeBarItem, bool bSelect, bool bNotify=false)
		{
			// The index is -1 if the bar is not in this row's collection.
			int iBarIndex = scheduleItem.TimeBars.IndexOf(TimeBarItem);
			if (bNotify)
			{
				if (TimeBarItem.IsSelected != bSelect)
				{
					m_theSchedule.FireBeforeTimeBarSelect(TimeBarItem, scheduleItem, iBarIndex, bSelect);
				}
			}
			// Taken after the optional before-select event, so any change to IsSelected made
			// during that event is reflected here.
			bool bNotSameSelected = (TimeBarItem.IsSelected != bSelect);
			if (bSelect)
			{
				m_SelectedTimeBar = TimeBarItem;
				m_SelectedScheduleItem = scheduleItem;
				if (!TimeBarItem.IsSelected)
				{
					// ClearSelectedTimeBarsFromItem calls back here with bSelect false for each
					// other selected bar. Their deselect messages therefore reach the host before
					// this bar's select message.
					ClearSelectedTimeBarsFromItem(scheduleItem, TimeBarItem);
				}
				if (!scheduleItem.Selected)
				{
					SetSelectedItem(scheduleItem);
				}
			}
			else
			{
				if (m_SelectedTimeBar == TimeBarItem)
				{
					m_SelectedTimeBar = null;
				}
			}
			if (bNotSameSelected)
			{
				// The struct lives on the stack and the host receives its address. SendMessage
				// returns only after the host has handled the message, so the pointer stays valid
				// while the host reads it.
				BarInfo	Info;
				Info.iBar = iBarIndex;
				Info.iItem = -1;
				Info.iResourceData = (IntPtr)scheduleItem.Tag;
				Info.iBarKey = GetBarKey(TimeBarItem);
				IntPtr phBool = bSelect ? new IntPtr(1) : new IntPtr(0);
				SendBarInfo(this.Hwnd, Scheduler_TimeBarSelected, &Info, phBool);
			}
		}

		/// <summary>
		/// Deselect all TimeBars except this one
		/// Iff iBarKey = NULL then deselect all
		/// </summary>
		/// <param name="iExludeBarData"></param>
		public void ClearSelectedTimeBars(dbiTimeBarItem exludeTimeBar = null)
		{
			foreach (dbiScheduleItem scheduleItem in m_ItemMap.Values)
			{
				ClearSelectedTimeBarsFromItem(scheduleItem, exludeTimeBar);
			}
		}

		/// <summary>
		/// OnTimeBarSelect runs before IsSelected is reset, so it still sees a change and sends the
		/// deselect message for each bar.
		/// </summary>
		public void ClearSelectedTimeBarsFromItem(dbiScheduleItem scheduleItem , dbiTimeBarItem exludeTimeBar = null)
		{
			foreach (dbiTimeBarItem timeBar in scheduleItem.TimeBars)
			{
				if (timeBar.IsSelected && exludeTimeBar != timeBar)
				{
					OnTimeBarSelect(scheduleItem, timeBar, false); 
					timeBar.IsSelected = false;
				}
			}
		}

		/// <summary>
		/// Bars and appointments of the row are removed. The keys stay in m_TimebarMap unless the
		/// caller clears that too.
		/// </summary>
		private void ClearTimeBars(dbiScheduleItem scheduleItem)
		{
			scheduleItem.TimeBars.Clear();


			scheduleItem.Appointments.Clear();
		}

		/// <summary>
		/// Deletes all TimeBarItems in the schedule
		/// </summary>
		public void ClearTimeBars()
		{
			foreach (dbiScheduleItem scheduleItem in m_ItemMap.Values)
			{
				ClearTimeBars(scheduleItem);
			}

			m_SelectedTimeBar = null;
			m_TimebarMap.Clear();
		}

		/// <summary>
		/// Returns the start date of the bar with the specified key.
		/// </summary>
		/// <param name="iBarKey"></param>
		public DateTime GetBarDateStart(IntPtr iBarKey)
		{
			return GetTimeBarItem(iBarKey).Start;
		}

		/// <summary>
		/// Returns the end date of the bar with the specified key.
		/// </summary>
		/// <param name="iBarKey"></param>
		public DateTime GetBarDateEnd(IntPtr iBarKey)
		{	
			return GetTimeBarItem(iBarKey).End;
		}
		/// <summary>
		/// On success, both references receive the bar's start and end and the method returns true.
		/// </summary>
		public bool GetBarDateTimes(IntPtr iBarKey, ref DateTime start, ref DateTime end)
		{
			dbiTimeBarItem timeBarItem = FindTimeBarItem(iBarKey);
			if (timeBarItem != null)
			{
				start = timeBarItem.Start;
				end = timeBarItem.End;
				return true;
			}
			return false;
		}

		public int GetTimeLineBreak()
		{
			return m_theDefaultScheduleObject.TimeLineBreak;
		}
		public void SetTimeLineBreak(int iTimeLineBreak)
		{
			m_theDefaultScheduleObject.TimeLineBreak = iTimeLineBreak;
		}

		/// <summary>
		/// writes the content of the scheduler into a XML file using specified schema
		/// </summary>
		/// <param name="sPath"></param>
		public void WriteFile(string sPath)
		{
			m_theSchedule.WriteXMLFile(sPath);
		}

		/// <summary>
		/// Prints the Control
		/// </summary>
		public void PrintSchedule()
		{
			PrintDialog dialog = new PrintDialog();
			dialog.AllowPrintToFile = false;
			dialog.UseEXDialog = true;
			if (dialog.ShowDialog(this.m_theSchedule) == DialogResult.OK)
			{
				if (OnPrePrint(dialog.PrinterSettings.DefaultPageSettings))
				{
					m_theSchedule.Print(dialog);
				}
			}
		}
		
		/// <summary>
		/// Preview the schedule in a print preview window
		/// </summary>
		public void PrintPreview()
		{
			PrintDialog dialog = new PrintDialog();
			dialog.AllowPrintToFile = false;
			dialog.UseEXDialog = true;
            if (dialog.ShowDialog(this.m_theSchedule) == DialogResult.OK)
            {
				if (OnPrePrint(dialog.PrinterSettings.DefaultPageSettings))
				{
					m_theSchedule.PrintPreview(dialog.PrinterSettings);
				}
			}
		}

		public bool GetPrintFitToPage()
		{
			return m_theSchedule.PrintFitToPage;
		}
		public void SetPrintFitToPage(bool bFitToPage)
		{
			m_theSchedule.PrintFitToPage = bFitToPage;
		}
		/// <summary>
		/// Only ePrintVisible reads as true. Every other report type reads as false.
		/// </summary>
		public bool GetPrintOnlyVisibleView()
		{
			if (m_theSchedule.PrintReportType != enumPrintReportType.ePrintVisible)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// false always selects ePrintRange, replacing any other report type set earlier.
		/// </summary>
		public void SetPrintOnlyVisibleView(bool bSet)
		{
			m_theSchedule.PrintReportType = bSet ? enumPrintReportType.ePrintVisible : enumPrintReportType.ePrintRange;
		}
		public void SetLockLineHeight(bool bSet)
		{
			((DbiListControl)m_theSchedule).LockLineHeight = bSet;
		}
		public bool GetLockedLineHeight()
		{
			return ((DbiListControl)m_theSchedule).LockLineHeight;
		}
		public void SetListWidth(int iWidth)
		{
			m_theSchedule.ListWidth = iWidth;
		}

		public int GetListWidth()
		{
			return m_theSchedule.ListWidth;
		}

		/// <summary>
		/// Visible width of the time lines in pixel
		/// </summary>
		/// <returns></returns>
		public int GetScheduleWidthInPixel()
		{
			int nVScrollBar = m_theSchedule.IsVScrollVisible() ? m_VScrollBarSchedule.Size.Width : 0;
			return m_theSchedule.Size.Width - (m_theSchedule.ScheduleXCoor() + nVScrollBar);
		}
		/// <summary>
		/// Every type other than hours counts as day units, weeks, months and years included.
		/// Scroll positions, spans and PixelToTimeSpan then work in days.
		/// </summary>
		private Boolean HasHourUnits()
		{
			return m_theDefaultScheduleObject.TimeType == enumTimeType.eTimeHours;
		}
		private Boolean HasDayUnits()
		{
			return m_theDefaultScheduleObject.TimeType != enumTimeType.eTimeHours;
		}
		/// <summary>
		/// Invalidate followed by Update repaints the scrollbar at once instead of at the next
		/// paint cycle.
		/// </summary>
		private void RedrawHScrollBar() 
		{
			if (m_HScrollBarSchedule != null)
			{
				m_HScrollBarSchedule.Invalidate();
				m_HScrollBarSchedule.Update();
			}
		}
		/// <summary>
		/// Returns the start and end date of the schedule.
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		public void GetScheduleRange(ref DateTime start, ref DateTime end)
		{
			start = m_theDefaultScheduleObject.Start;
			end = m_theDefaultScheduleObject.End;
		}

		/// <summary>
		/// Returns the range that is currently visible
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <param name="bVirtualValue"></param>
		public void GetVisibleRange(ref DateTime start, ref DateTime end, Boolean bVirtualValue = false)
		{
			start = GetFirstVisibleTime(bVirtualValue);
			end = start + PixelToTimeSpan(GetScheduleWidthInPixel(), m_theSchedule.TimeDistance, HasHourUnits());
		}

		/// <summary>
		/// Returns the first time that is currently visible
		/// </summary>
		/// <param name="bVirtualValue"></param>
		public DateTime GetFirstVisibleTime(Boolean bVirtualValue = false)
		{
			int iScrollValue = GetHorzSchedScroll(bVirtualValue);
			if (HasDayUnits())
			{
				iScrollValue *= 24;
			}
			return GetDateStart() + new TimeSpan(0, iScrollValue, 0, 0);
		}

		/// <summary>
		/// Despite their names, dHoursPerPixel and dDaysPerPixel hold pixels per hour and pixels
		/// per day (width divided by span). The checks treat the type enum as ordered from hours up
		/// to years, and each step may move the type again after the previous one. The integer
		/// pixels per unit of the chosen type go into m_nTimeDistance. The method returns true when
		/// the type differs from the current one, or when snapping is on with a grid frequency
		/// below 1.
		/// </summary>
		private bool MustChangeScaleType(DateTime starttime, DateTime endtime, ref ScaleInfo scaleInfo)
		{
			int iTotalWidthPixel = GetScheduleWidthInPixel();

			TimeSpan span = endtime - starttime;
			double dHourSpan = span.TotalHours;
			double dDaySpan = span.TotalDays;
			double dHoursPerPixel = Math.Abs(iTotalWidthPixel / dHourSpan);
			double dDaysPerPixel = Math.Abs(iTotalWidthPixel / dDaySpan);

			// Over 120 pixels per day is fine enough for hour units. For example, 700 px for a
			// 1-day span is 700 px per day, so days become hours.
			if (scaleInfo.m_TimeType > 0 && dDaysPerPixel > 120)
			{
				scaleInfo.m_TimeType = enumTimeType.eTimeHours;
			}
			// Hours with under 10 pixels per hour are too tight. For example, 600 px over 72 h is
			// 8.3 px per hour, so the type becomes days.
			if (scaleInfo.m_TimeType < enumTimeType.eTimeDays)
			{
				if (dHoursPerPixel < 10)
				{
					scaleInfo.m_TimeType = enumTimeType.eTimeDays;
				}
			}
			// Below 12 pixels per day the type becomes months, and below 3 it becomes years. For
			// example, 700 px over 365 days is 1.9 px per day, so days become months and then
			// years in the same pass.
			if (scaleInfo.m_TimeType <= enumTimeType.eTimeDays && dDaysPerPixel < 12)
			{
				scaleInfo.m_TimeType = enumTimeType.eTimeMonths;
			}
			if (scaleInfo.m_TimeType <= enumTimeType.eTimeMonths && dDaysPerPixel < 3)
			{
				scaleInfo.m_TimeType = enumTimeType.eTimeYears;
			}

			// Month and year scales still use pixels per day, so the distance is only expressed in
			// their own unit for hours.
			double dMaxZoomFactor = (scaleInfo.m_TimeType == enumTimeType.eTimeHours) ? dHoursPerPixel : dDaysPerPixel;
			scaleInfo.m_nTimeDistance = (int)dMaxZoomFactor;

			if (scaleInfo.m_TimeType != m_theDefaultScheduleObject.TimeType)
			{
				return true;
			}

			// With snapping on and a grid frequency below 1, the full scale is rewritten so that
			// SetView also writes a valid grid frequency.
			if (m_theSchedule.SnapToGrid && m_theSchedule.GridFrequency < 1)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Sets the time period that the schedule is to display to the specified values. 
		/// If exactRange is false the start is aligned with the parent hour or day 
		/// depending on whether TimeUnits are set to hours or days and the end to the next hour 
		/// or day and zoom are adapted appropriately. 
		/// If exactRange is true, the values are adopted as they are and started time is a necessary as possible.
		/// </summary>
		/// <param name="starttime"></param>
		/// <param name="endtime"></param>
		/// <param name="bExactRange"></param>
		public bool SetView(DateTime starttime, DateTime endtime, Boolean bExactRange)
		{
			ScaleInfo scaleInfo = new ScaleInfo();

			scaleInfo.m_TimeType = m_theDefaultScheduleObject.TimeType;
			scaleInfo.m_SizeType = m_SizeType;

			bool bChangeScaleType = MustChangeScaleType(starttime, endtime, ref scaleInfo);

			bool bHourUnits = scaleInfo.m_TimeType == enumTimeType.eTimeHours;

			TimeSpan span = endtime - starttime;
			DateTime newstarttime = starttime;
			DateTime newendtime = endtime;

			if (bHourUnits)
			{
				// The start drops its minutes and seconds. Unless bExactRange is set, the end
				// rounds up to the next full hour, and it also gains an hour when it is already on
				// the hour but the span exceeds 2 hours. For example, 08:15–10:40 gives
				// 08:00–11:00, 08:00–10:00 stays as it is, and 08:00–12:00 gives 08:00–13:00.
				newstarttime = newstarttime - new TimeSpan(0, starttime.Minute, starttime.Second);
				// True when the end lies exactly on a full hour.
				bool bLessOneHour =endtime.Minute == 0 && endtime.Second == 0;
				if (!bExactRange && (!bLessOneHour || (int)span.TotalHours > 2))
				{
					newendtime = endtime.AddHours(1);
					newendtime = newendtime - new TimeSpan(0, endtime.Minute, endtime.Second);
				}
			}
			else
			{
				// The start is cut to midnight. Unless the range is exact, the end moves to the
				// following midnight, and an end after 12:00 adds another half day. For example,
				// an end of 3 Mar 15:30 becomes 4 Mar 12:00, and 3 Mar 09:00 becomes 4 Mar 00:00.
				newstarttime = newstarttime - new TimeSpan(starttime.Hour, starttime.Minute, starttime.Second);
				bool bLessOneDay =endtime.Hour == 0 && endtime.Minute == 0 && endtime.Second == 0;
				if (!bExactRange)
				{
					if (!bLessOneDay || (int)span.TotalDays > 2)
					{
						newendtime = endtime.AddDays(1);
						newendtime = newendtime - new TimeSpan(endtime.Hour, endtime.Minute, endtime.Second);
						if (endtime.Hour > 12)
						{
							newendtime = newendtime + new TimeSpan(12, 0, 0);
						}
					}
				}
			}
            
			// The search starts from the pixels per unit that MustChangeScaleType derived for the
			// unaligned range.
			int nDistance = scaleInfo.m_nTimeDistance;
			int nScheduleWidth = GetScheduleWidthInPixel();
            
			//	Determine zooming factor
			//	we´re using lot of iterations because visible range from GetVisibleRange 
			//	must virtually concur with specified range
			DateTime newendtimehour = newendtime.AddHours(-1);
			while (newendtimehour <= newendtime)
			{
				newendtimehour = newstarttime + PixelToTimeSpan(nScheduleWidth, nDistance, bHourUnits);
				if (newendtimehour <= newendtime)
				{
					nDistance--;
				}
			}
			nDistance = Math.Max(1, nDistance);

			// Chooses the zoom step from the distance, and in day units possibly a new type. That
			// type is only written when bChangeScaleType was already true; otherwise only the
			// distance and grid frequency below are applied.
			FindBestMachingScaleTypeAndZoom(bHourUnits, nDistance, ref scaleInfo);
			FillScaleInfo(ref scaleInfo);

			// Without snapping the grid frequency stays 0, and 0 is what gets written.
			int nBestGridFrequency = 0;
			if (m_theSchedule.SnapToGrid)
			{
				// The table's grid frequency is scaled by the ratio of the found distance to the
				// table distance. For example, 59 against the hour 100 % entry (60, grid 15) gives
				// 59 / 60 × 15 = 14.75, truncated to 14.
				nBestGridFrequency = (int) (((double) nDistance / (double) scaleInfo.m_nTimeDistance) * scaleInfo.m_GridFrequency);
				// Rounds the distance down to a multiple of a divider; see
				// CalculateGridFrequencyAndTimeDistance. For example, 59 and 14 become distance 56
				// with grid 14.
				CalculateGridFrequencyAndTimeDistance(bHourUnits, ref nDistance, ref nBestGridFrequency);
			}

			// On a scale change the full table row is written, with the searched distance and grid
			// frequency in place of the table values. Otherwise only those two values change and
			// the ruler formats stay as they are.
			if (bChangeScaleType)
			{
				scaleInfo.m_GridFrequency = nBestGridFrequency;
				scaleInfo.m_nTimeDistance = nDistance;
				SetScaleInfo(ref scaleInfo);
			
				// Repainting ScrollBar
				RedrawHScrollBar();
			}
			else
			{
				m_theSchedule.TimeDistance = nDistance;
				m_theSchedule.GridFrequency = nBestGridFrequency;
			}
			// Scrolls to the caller's start, not the aligned one. If the chart refuses the
			// position, the scroll timer retries it.
			TimeScroll(starttime, 0);
			return nDistance > 1;
		}

		/// <summary>
		/// Returns the duration of the visible time line in operating unit "Ole-Time-Span"
		/// </summary>
		/// <returns></returns>
		public Double GetVisibleTimeSpan()
		{
			TimeSpan visibleSpan = PixelToTimeSpan(GetScheduleWidthInPixel(), m_theSchedule.TimeDistance, HasHourUnits());
			return TimeSpanToOleTimeSpan(visibleSpan);
		}
		/// <summary>
		/// Fractional days as in an OLE date span, with milliseconds dropped. For example, 1 day 6
		/// hours gives 1.25.
		/// </summary>
		private Double TimeSpanToOleTimeSpan(TimeSpan span)
		{
			return (double)span.Days
				+ (double)span.Hours / 24
				+ (double)span.Minutes / 24 / 60
				+ (double)span.Seconds / 24 / 60 / 60;
		}

		/// <summary>
		/// Returns a TimeSpan that matches a specific pixel width
		/// </summary>
		/// <param name="nWidthInPixel"></param>
		/// <param name="nTimeDistance"></param>
		/// <param name="bHourUnits"></param>
		/// <returns></returns>
		private TimeSpan PixelToTimeSpan(int nWidthInPixel, int nTimeDistance, Boolean bHourUnits)
		{
			double oneUnit = nTimeDistance;
			if (!bHourUnits)
			{
				oneUnit = oneUnit / 24;
			}

			double dTotalHours = (double)nWidthInPixel / oneUnit;
			int days = (int)(dTotalHours / 24);
			dTotalHours = dTotalHours - days * 24;
			int hours = (int)dTotalHours;
			int minutes = (int)((dTotalHours - hours) * 60);
			return new TimeSpan(days, hours, minutes, 0);
		}


		/// <summary>
		/// Returns a TimeSpan that matches a specific amount of defined UnitType
		/// </summary>
		/// <param name="nUnits"></param>
		/// <returns></returns>
		private TimeSpan UnitsToTimeSpan(int nUnits)
		{
			if (!HasHourUnits())
			{
				return new TimeSpan(nUnits, 0, 0,0);
			}
			return new TimeSpan(0, nUnits, 0,0);
		}

		/// <summary>
		/// Returns the width of the visible time line in time units.
		/// or Calculates number of time units outputs between two dates, negative if the dates are reversed.
		/// </summary>
		/// <param name="startTime"></param>
		/// <param name="endTime"></param>
		/// <returns></returns>
		private double TimeSpanToUnits(TimeSpan timeSpan)
		{
			if (!HasHourUnits())
			{
				return timeSpan.TotalDays;
			}
			else
			{
				return timeSpan.TotalHours;
			}
		}

		/// <summary>
		/// For example, with day units, Start 1 Mar and 4 Mar 18:00 give 3.75.
		/// </summary>
		private double TimeSpanToUnits(DateTime startTime, DateTime endTime)
		{
			TimeSpan span = (endTime - startTime); 
			return TimeSpanToUnits(span);
		}

		/// <summary>
		/// Returns the number of time units for a given range of dates.
		/// </summary>
		/// <param name="Start"></param>
		/// <param name="End"></param>
		public int GetTimeBreaks(DateTime Start, DateTime End)
		{
			switch (m_theDefaultScheduleObject.TimeType)
			{
				case enumTimeType.eTimeHours:
				{
					DateTime calcStart = new DateTime(Start.Year, Start.Month, Start.Day, Start.Hour, 0, 0);
					DateTime calcEnd = new DateTime(End.Year, End.Month, End.Day, End.Hour, 0, 0);
					if (End.Minute > 0 || End.Second > 0 || calcStart == calcEnd)
					{
						calcEnd = calcEnd.AddHours(1);
					}
					TimeSpan breakSpan = calcEnd - calcStart;
					return Math.Max(0, breakSpan.Days * 24 + breakSpan.Hours);
				}
				case enumTimeType.eTimeDays:
				case enumTimeType.eTimeWeeks:
				case enumTimeType.eTimeMonths:
				case enumTimeType.eTimeYears:
				{
					DateTime calcStart = new DateTime(Start.Year, Start.Month, Start.Day, 0, 0, 0);
					DateTime calcEnd = new DateTime(End.Year, End.Month, End.Day, 0, 0, 0);
					if ((End.Hour > 0 || End.Minute > 0 || End.Second > 0) || calcStart == calcEnd)
					{
						calcEnd = calcEnd.AddDays(1);
					}
					TimeSpan breakSpan = calcEnd - calcStart;
					return Math.Max(1, breakSpan.Days);
				}
				default:
				{
					return 0;
				}
			}
		}
		/// <summary>
		/// Sets the horizontal scrolling of the panel schedule.
		/// </summary>
		/// <param name="nPos"></param>
		public bool SetHorzSchedScroll(int nPos)
		{
			if (m_theSchedule.SchedScrollValue != nPos)
			{
				m_theSchedule.SchedScrollValue = nPos;
			}
			if (m_theSchedule.SchedScrollValue == nPos)
			{
				m_nVirtualHorizontalScrollValue = -1;
				return true;
			}

			m_nVirtualHorizontalScrollValue = nPos;
			StartHTimer(500);
			return false;
		}

		/// <summary>
		/// Gets the current horizontal scroll position
		/// </summary>
		/// <returns></returns>
		public int GetHorzSchedScroll(Boolean bVirtualValue = false)
		{
			if (bVirtualValue && m_nVirtualHorizontalScrollValue != -1)
			{
				return m_nVirtualHorizontalScrollValue;
			}
			return m_theSchedule.SchedScrollValue;
		}

		/// <summary>
		/// Gets the current units that are displayed in the background of the visible time line
		/// </summary>
		/// <returns></returns>
		public int GetHorzScrollBufferSize()
		{
			return m_theSchedule.ScrollHorzBuffer;
		}

		/// <summary>
		/// Scrolls the time scale of the schedule. Excludes vScroll in vertical direction.
		/// nOffset: Adds or subtracts 'nOffset' time units to the time unit found in the panel.
		/// </summary>
		/// <param name="scrollTime"></param>
		/// <param name="nOffset"></param>
		public bool TimeScroll(DateTime scrollTime, short nOffset)
		{
			m_theSchedule.ScrollToDateTime(scrollTime, nOffset);
			int iValue = (int)TimeSpanToUnits(m_theDefaultScheduleObject.Start, scrollTime);
			iValue += nOffset;
			return SetHorzSchedScroll(iValue);
		}

		public int GetVertScrollValue()
		{
			return m_theSchedule.VertScrollValue;
		}
		public void SetVertScrollValue(int nPos)
		{
			m_theSchedule.VertScrollValue = nPos;
		}
		/// <summary>
		/// Returns zoom factor in percent
		/// </summary>
		/// <returns></returns>
		public int GetSizeType()
		{
			return (int) m_SizeType;
		}

		/// <summary>
		/// Return bar information
		/// </summary>
		/// <param name="iResourceKey"></param>
		/// <param name="iBar"></param>
		/// <returns></returns>
		public IntPtr FindBarData(IntPtr iResourceKey, int iBar)
		{
			dbiScheduleItem scheduleItem = GetResourceItem(iResourceKey);
			if (iBar >= 0 && scheduleItem.TimeBars.Count > iBar)
			{
				return GetBarKey(scheduleItem.TimeBars[iBar]);
			}
			else
			{
				return IntPtr.Zero;
			}
		}
		
		public bool ExistBar(IntPtr iResourceKey, int iBar)
		{
			dbiScheduleItem scheduleItem = GetResourceItem(iResourceKey);
			if (iBar >= 0 && scheduleItem.TimeBars.Count > iBar)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Moves a bar to a new key: the old entry is removed from m_TimebarMap, the new key is
		/// stored in the bar's BarData and added to the map. Nothing happens when the key is
		/// unchanged.
		/// </summary>
		public void SetBarData(IntPtr iResourceKey, int iBar, IntPtr iNewValue)
		{
			dbiTimeBarItem timeBar = GetResourceItem(iResourceKey).TimeBars[iBar];
			IntPtr currKey = GetBarKey(timeBar);
			if (currKey != iNewValue)
			{
				//Remove Old Key
				if (currKey != IntPtr.Zero)
				{
					m_TimebarMap.Remove(currKey);
				}
				SetBarKey(timeBar, iNewValue);
				m_TimebarMap.Add(iNewValue, timeBar);
			}
		}

		/// <summary>
		/// Structure
		/// typedef struct
		///	{
		///		VARIANT_BOOL	fmtVisible;		// Use text format ?
		///		VARIANT_BOOL	fmtBold;		// Bold ?
		///		VARIANT_BOOL	fmtUnderline;	// Underlined ?
		///		VARIANT_BOOL	fmtItalic;		// Italic ?
		///		DBICOLOR		fmtForeColor;	// Color
		///		short			fmtCharSet;		// CharSet
		///		CY				fmtSize;		// Font size
		///		BSTR fmtName;					// Font name
		///	} DBIFONT;
		///	typedef struct
		///	{
		///		DATE	dtColStartDate;	// Start Date
		///		DATE	dtColEndDate;	// End Date
		///		BSTR	strBarText;		// Text
		///		short	iColTextAlign;	// Text Align
		///		short	iColFill;		// Fill type
		///		long	iColBorderColor;	// Border-Color
		///		DBIFONT colFontData;	// Font
		///		long	iColColor;		// Background Color To
		///		long	iColColorTo;	//  Background Color From
		///	} BARDATA;
		/// </summary>
		/// <param name="iBarKey"></param>
		public void SetBarProperties(IntPtr iBarKey, DateTime startDate, DateTime endDate, string sText, short iTextAlignment, 
			short iFillType, int uiBorderColor, int iBackColor, int iForeColor)
		{
			dbiTimeBarItem timeBarItem = GetTimeBarItem(iBarKey);
			timeBarItem.Start = startDate;
			timeBarItem.End = endDate;
			timeBarItem.Text = sText;
			timeBarItem.TextAlign = (dbiTimeBarItem.enumTextAlign) iTextAlignment;
			timeBarItem.BorderColor = System.Drawing.Color.FromArgb(uiBorderColor);

			if (iBackColor == 0)
			{
				timeBarItem.BackColor = Color.Empty; 
				timeBarItem.BackColorTo = Color.Empty; 
			}
			else
			{
				timeBarItem.BackColor = Color.FromArgb(iBackColor);
				timeBarItem.BackColorTo = Color.FromArgb(iBackColor);
			}
			if (iForeColor == 0)
			{
				timeBarItem.ForeColor = SystemColors.ControlText; 
			}
			else
			{
				timeBarItem.ForeColor = Color.FromArgb(iForeColor);
			}

			// A positive fill type is cast directly to a GDI+ HatchStyle value. BackColorTo is
			// then set to the border colour, which replaces the back colour set above.
			if (iFillType > 0)
			{
				timeBarItem.HatchStyle = (System.Drawing.Drawing2D.HatchStyle)iFillType;
				timeBarItem.BackColorTo = timeBarItem.BorderColor;
			}
			else
			{
				timeBarItem.FillType = Dbi.enumFillType.eFillNormal;
			}
		}

		public void SetBarStyle(IntPtr iBarKey, int iBarStyle)
		{
			dbiTimeBarItem timeBarItem = GetTimeBarItem(iBarKey);
			timeBarItem.Style = iBarStyle;
		}

		/// <summary>
		/// The minutes are read by UserDrawnBarAfter. Bars created through AddTimeBar already carry
		/// a BarData in their Tag from SetBarKey.
		/// </summary>
		public void SetBarSetupTimes(IntPtr iBarKey, int SetupTimeEnd, int FollowUpTime)
		{
			dbiTimeBarItem timeBarItem = GetTimeBarItem(iBarKey);
			BarData	BarData = timeBarItem.Tag as BarData;
			if (BarData == null)
			{
				BarData = new BarData();
				BarData.iBarKey = iBarKey;
			}
			BarData.nSetupTimeMinutes = SetupTimeEnd;
			BarData.nFollowupTimeMinutes = FollowUpTime;
		}

		public void SetBarReadOnly(IntPtr iBarKey, bool bNewValue)
		{
			dbiTimeBarItem timeBarItem = GetTimeBarItem(iBarKey);
			timeBarItem.ReadOnly = bNewValue;
		}


		/// <summary>
		/// Sets the time unit type of the time scale
		/// </summary>
		/// <param name="lNewValue"></param>
		public void SetTimeType(short lNewValue)
		{	
			m_theDefaultScheduleObject.TimeType = (enumTimeType) lNewValue;
		}
		
		/// <summary>
		/// Returns the time unit type of the time scale
		/// </summary>
		/// <returns></returns>	
		public short GetTimeType()
		{
			return ((short)m_theDefaultScheduleObject.TimeType);
		}
		
		/// <summary>
		/// The index returned is what SetBarStyle and SetStyleFont take as the style number. The
		/// style's colours are left Empty.
		/// </summary>
		public int AddBarStyle(short nHeight, short nVOffset, int nTextYOffset)
		{
			dbiTimeBarStyle Style = new dbiTimeBarStyle();
			Style.BarHeight = nHeight;
			Style.VerticalOffset = nVOffset;
			Style.TextOffset = new Point(0, nTextYOffset);
			Style.BackColor = Color.Empty;
			Style.BackColorTo = Color.Empty;
			Style.BorderColor = Color.Empty;
			return m_theSchedule.TimeBarStyles.Add(Style);
		}

		public short GetYearlyType()
		{
			return (short) m_theDefaultScheduleObject.YearFormat;
		}
		public short GetMonthlyType()
		{
			return (short) m_theDefaultScheduleObject.MonthFormat;
		}

		/// <summary>
		/// Gets the title displayed above the time scale
		/// </summary>
		/// <returns></returns>
		public string GetRulerTitle()
		{
			return m_theDefaultScheduleObject.RulerTitle;
		}

		/// <summary>
		/// Sets the title displayed above the time scale
		/// </summary>
		/// <param name="sText"></param>
		public void SetRulerTitle(string sText)
		{
			m_theDefaultScheduleObject.RulerTitle = sText;
		}

		/// <summary>
		/// Gets the actual value that is displayed above the time scale
		/// </summary>
		/// <returns></returns>
		public string GetRulerText()
		{
			return m_sRulerText;
		}

		/// <summary>
		/// Sets the actual value that to be displayed above the time scale
		/// </summary>
		/// <param name="sText"></param>
		public void SetRulerText(string sText)
		{
			m_sRulerText = sText;
		}

		/// <summary>
		/// Sets the gap in time units internally used for printing purposes
		/// </summary>
		/// <param name="nDistance"></param>
		public void SetPrintTimeDistance(Int16 nDistance)
		{
			m_theSchedule.PrintTimeDistance = (int)nDistance;
		}

		/// <summary>
		/// Gets the time of the time line at a specific x point
		/// </summary>
		/// <param name="nxPoint"></param>
		/// <returns></returns>
		public DateTime DateAt(Int16 nxPoint)
		{
			return m_theSchedule.DateTimeAt((int)nxPoint);
		}

		/// <summary>
		/// Gets the resource item at a specific y coordinate
		/// </summary>
		/// <param name="nxPoint"></param>
		/// <param name="yPoint"></param>
		/// <returns></returns>
		public IntPtr ItemDataAt(int nxPoint, int yPoint)
		{
			dbiScheduleItem scheduleItem = m_theSchedule.ItemAt(nxPoint, yPoint);
			return (scheduleItem != null && scheduleItem.Tag != null) ? (IntPtr)scheduleItem.Tag : IntPtr.Zero;
		}

		/// <summary>
		/// Counts every registered row, children included.
		/// </summary>
		public long GetListCount()
		{
			return (long)m_ItemMap.Count;
		}

		/// <summary>
		/// Sets the indicator if a resource is a header
		/// </summary>
		/// <param name="iItemKey"></param>
		/// <param name="bNewValue"></param>
		public void SetItemHeader(IntPtr iItemKey, bool bNewValue)
		{
			dbiScheduleItem scheduleItem = GetResourceItem(iItemKey);
			scheduleItem.Header = bNewValue;
			if (bNewValue)
			{
				scheduleItem.HorzGridColor = System.Drawing.Color.FromArgb(255, 181, 196, 143);
				scheduleItem.HorzGridWidth = 2;
				scheduleItem.HeightOffset = 6;
				scheduleItem.LockHeight = true;
			}
		}
		public bool IsExpanded(IntPtr iItemKey)
		{
			return GetResourceItem(iItemKey).IsExpanded;
		}
		/// <summary>
		/// Expand or Collapse is called only when the state actually changes.
		/// </summary>
		public void SetExpanded(IntPtr iItemKey, bool bExpanded)
		{
			dbiScheduleItem scheduleItem = GetResourceItem(iItemKey);
			if (bExpanded && !scheduleItem.IsExpanded)
			{
				scheduleItem.Expand();
			}
			else if (!bExpanded && scheduleItem.IsExpanded)
			{
				scheduleItem.Collapse();
			}
		}
		/// <summary>
		/// Sets an item color in the explorer pane
		/// </summary>
		/// <param name="iItemKey"></param>
		/// <param name="iBackColor"></param>
		/// <param name="iForeColor"></param>
		public void SetItemColor( IntPtr iItemKey, int iBackColor, int iForeColor)
		{
			dbiScheduleItem scheduleItem = GetResourceItem(iItemKey);
			scheduleItem.BackColor = System.Drawing.Color.FromArgb(iBackColor);
			scheduleItem.ForeColor = System.Drawing.Color.FromArgb(iForeColor);
		}

		/// <summary>
		/// Sets the TipsColor
		/// </summary>
		/// <param name="iBackColor"></param>
		/// <param name="iForeColor"></param>
		public void SetTipsColor (int iBackColor, int iForeColor)
		{
			m_theSchedule.TipsForeColor = System.Drawing.Color.FromArgb(iForeColor);
			m_theSchedule.TipsBackColor = System.Drawing.Color.FromArgb(iBackColor);
			m_theSchedule.TipsBackColorTo = System.Drawing.Color.FromArgb(iBackColor);
			m_theSchedule.TipsBorderColor = System.Drawing.Color.Empty;
		}

		/// <summary>
		/// Sets the selected Bar Color
		/// </summary>
		/// <param name="iBackColor"></param>
		/// <param name="iForeColor"></param>
		public void SetBarSelectColor(int iBackColor, int iForeColor)
		{
			m_theSchedule.BarSelectForeColor = System.Drawing.Color.FromArgb(iForeColor);
			m_theSchedule.BarSelectBackColor = System.Drawing.Color.FromArgb(iBackColor);
			m_theSchedule.BarSelectBackColorTo = System.Drawing.Color.FromArgb(iBackColor);
			m_theSchedule.BarSelectBorderColor = System.Drawing.Color.Empty;
		}

		/// <summary>
		/// Sets the default color of time bars
		/// </summary>
		/// <param name="iBackColor"></param>
		/// <param name="iForeColor"></param>
		public void SetBarDefaultColor(int iBackColor, int iForeColor)
		{
			m_theSchedule.TimeBarBackColor = System.Drawing.Color.FromArgb(iBackColor);
			m_theSchedule.TimeBarBackColorTo = System.Drawing.Color.FromArgb(iBackColor);
			m_theSchedule.TimeBarForeColor = System.Drawing.Color.FromArgb(iForeColor);
			m_theSchedule.TimeBarBorderColor = Color.Transparent;
		}

		/// <summary>
		/// Sets Background and Forecolor of a selected item
		/// </summary>
		/// <param name="iBackColor"></param>
		/// <param name="iForeColor"></param>
		public void SetSelectedColor(int iBackColor, int iForeColor)
		{
			m_theSchedule.SelectedForeColor = System.Drawing.Color.FromArgb(iForeColor);
			m_theSchedule.SelectedBackColor = System.Drawing.Color.FromArgb(iBackColor);
			m_theSchedule.SelectedBackColorTo = System.Drawing.Color.FromArgb(iBackColor);
			m_theSchedule.SelectedBorderColor = System.Drawing.Color.Empty;
		}

		/// <summary>
        /// Defines the color (RGB value) of every second or every even row in the explorer pane.
		/// </summary>
		/// <param name="iColor"></param>
		public void SetAltSchedColorEven(int iColor)
		{
			m_theSchedule.AltColorEven = System.Drawing.Color.FromArgb(iColor);
		}

		/// <summary>
		/// Defines the color (RGB value) of every odd row in the explorer pane.
		/// </summary>
		/// <param name="iColor"></param>
		public void SetAltSchedColorOdd(int iColor)
		{
			m_theSchedule.AltColorOdd = System.Drawing.Color.FromArgb(iColor);
		}

		/// <summary>
		/// Sets alternating color rows into the explorer of the schedule. If bAlternate is true, alternating row colors for the explorer is used with nItems specifying the column range. Otherwise, it is not used.
		/// </summary>
		/// <param name="bAlternate"></param>
		/// <param name="nItems"></param>
		public void SetAltSchedColors(bool bAlternate, int nItems)
		{
			m_theSchedule.AlternateColor = bAlternate;
			m_theSchedule.AlternateItems = nItems;
		}
		public void SetWeekendColor(int iColor)
		{
			m_theDefaultScheduleObject.WeekendColor = System.Drawing.Color.FromArgb(iColor);
		}

		/// <summary>
		/// Sets the settings of a resource to read only
		/// </summary>
		/// <param name="iItemKey"></param>
		/// <param name="bNewValue"></param>
		public void SetItemReadOnly(IntPtr iItemKey, bool bNewValue)
		{
			dbiScheduleItem scheduleItem = GetResourceItem(iItemKey);
			scheduleItem.ReadOnly = bNewValue;
		}

		public void SetMaxTimeBars(IntPtr iItemKey, int nNewValue)
		{
			dbiScheduleItem scheduleItem = GetResourceItem(iItemKey);
			scheduleItem.MaxTimeBars = nNewValue;
		}

		/// <summary>
		/// Each call builds a new Font from the handle and gives it to the row.
		/// </summary>
		public void SetItemFont(IntPtr iItemKey, IntPtr hfont)
		{
			Font fntItemFont = Font.FromHfont(hfont);
			dbiScheduleItem scheduleItem = GetResourceItem(iItemKey);
			scheduleItem.Font = fntItemFont;
		}

		/// <summary>
		/// iStyle is the index returned by AddBarStyle.
		/// </summary>
		public void SetStyleFont(int iStyle,IntPtr hfont)
		{
			Font fntItemFont = Font.FromHfont(hfont);
			m_theSchedule.TimeBarStyles[iStyle].Font = fntItemFont;
		}

        /// <summary>
        /// nColumn is not used, and the picture number goes to the row's ImageIndex; SetCellPicture
        /// writes SelectedImageIndex.
        /// </summary>
        public void SetCellPicSelect(IntPtr iItemKey, int nColumn, int nNewValue)
		{
			dbiScheduleItem scheduleItem = GetResourceItem(iItemKey);
			scheduleItem.ImageIndex = nNewValue;
		}

		/// <summary>
		/// Scrolls the explorer pane of the schedule to bring the specified row into view.
		/// </summary>
		/// <param name="iItemKey"></param>
		/// <param name="bOnTop"></param>
		public void EnsureVisible(IntPtr iItemKey, bool bOnTop)
		{
			dbiScheduleItem item = FindResourceItem(iItemKey);
			if (item != null)
			{
				if (!VertScroll(item, bOnTop))
				{
					VertScrollDelayed(item, m_VertScrollTimer.Interval, bOnTop);
				}
			}
		}

		/// <summary>
		/// Works in row units, where a row's HeightOffset adds HeightOffset / 26 rows. A row above
		/// the view, or any row when bOnTop is set, is scrolled up to one row below the top. A row
		/// below the view is placed at the bottom. The method returns true as soon as the scrollbar
		/// has a LargeChange, even if no scrolling was needed.
		/// </summary>
		bool VertScroll(dbiScheduleItem item, bool bOnTop)
		{
			if (m_VScrollBarSchedule.LargeChange > 0 && item != null)
			{
				int vScrollBarPositionValue = m_VScrollBarSchedule.Value;
				int iVisibleItems = GetVisibleItems();
				ItemPos itemPos = GetItemPos(item);
				int iNextPos = itemPos.itop;
				if (bOnTop || (itemPos.itop < m_VScrollBarSchedule.Value))
				{
					// Keeps one row above the target visible. For example, a row at index 30
					// scrolls to 29, and index 0 is clamped to 0.
					iNextPos -= 1;
					m_theSchedule.VertScrollValue = Math.Max(0, iNextPos);
				}
				else if (itemPos.iBottom > vScrollBarPositionValue + iVisibleItems)
				{
					// For example, with LargeChange 10 and no offsets, GetPrevVisibleItems returns
					// 10, so 9 rows stay above the target. A target at index 30 then scrolls to
					// 21, showing rows 21–30.
					int iVisiblePrevItems = GetPrevVisibleItems(item) - 1;
					iVisiblePrevItems = Math.Max(1, iVisiblePrevItems);
					iNextPos -= iVisiblePrevItems;
					m_theSchedule.VertScrollValue = Math.Max(0, iNextPos);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when the whole row, extra height included, lies between the scroll position
		/// and that position plus GetVisibleItems.
		/// </summary>
		bool IsVisible(dbiScheduleItem item)
		{
			int vScrollBarPositionValue = m_VScrollBarSchedule.Value;
			int iVisibleItems = GetVisibleItems();
			ItemPos itemPos = GetItemPos(item);
			if (itemPos.itop >= vScrollBarPositionValue && itemPos.iBottom <= vScrollBarPositionValue + iVisibleItems)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Return item index starting from node
		/// </summary>
		/// <param name="nodeFrom"></param>
		/// <returns></returns>
		protected int GetIndexFromNode(dbiNodeItem nodeFrom)
		{
			if (nodeFrom != null)
			{
				int nCount = 0;
				dbiNodeItem node = FindFirstNode();
				while (node != null)
				{
					if (nodeFrom == node)
					{
						//Found
						return nCount;
					}
					node = node.NextVisibleNode();
					nCount ++;
				}
			}
			return -1;
		}
		/// <summary>
		/// itop is the row's visible index, and iBottom adds 1 plus its extra rows. For example,
		/// index 5 with an offset of 60 gives 60 / 26 = 2, so the bottom is 8. Extra height of
		/// earlier rows does not shift itop.
		/// </summary>
		private ItemPos GetItemPos(dbiNodeItem nodeFrom)
		{
			ItemPos itemPos;
			itemPos.itop = 0;
			itemPos.iBottom = 0;
			if (nodeFrom != null)
			{
				itemPos.itop = 0;
				dbiNodeItem node = FindFirstNode();
				while (node != null)
				{
					if (nodeFrom == node)
					{
						//Found
						itemPos.iBottom = itemPos.itop + 1;
						if (node.HeightOffset > 0) 
						{
							int mult = node.HeightOffset / siScheduler_DefaultBarHeight;
							itemPos.iBottom += mult;
						}
						return itemPos;
					}
					node = node.NextVisibleNode();
					itemPos.itop ++;
				}
			}
			return itemPos;
		}

		/// <summary>
		/// The budget is LargeChange rows, and each counted node costs 1 plus HeightOffset / 26.
		/// For example, with a budget of 10 and every node at offset 26, 5 nodes fit. The method
		/// returns -1 when the nodes run out before the budget is used up.
		/// </summary>
		private int GetVisibleItems()
		{
			int vScrollBarPositionValue = m_VScrollBarSchedule.Value;
			int maxVisibleItems = m_VScrollBarSchedule.LargeChange;
			int nCount = 0;
			int nVisibleItems = 0;
			int iVisibleItems = maxVisibleItems;
			dbiNodeItem node = FindFirstNode();
			while (node != null)
			{
				if (vScrollBarPositionValue <= nCount)
				{
					if (node.HeightOffset > 0) 
					{
						int mult = node.HeightOffset / siScheduler_DefaultBarHeight;
						iVisibleItems -= mult;
					}
					iVisibleItems --;
					nVisibleItems ++;
					if (iVisibleItems <= 0)
					{
						return nVisibleItems;
					}
				}
				node = node.NextVisibleNode();
				nCount ++;
			}
			return -1;
		}

		/// <summary>
		/// Walks backwards from the given row with a budget of LargeChange rows. Here the extra
		/// rows are rounded: 39 / 26 + 0.5 = 2, 13 gives 1, and 12 gives 0. It returns how many
		/// rows fit, or -1 if the list starts first.
		/// </summary>
		private int GetPrevVisibleItems(dbiNodeItem item)
		{
			int maxVisibleItems = m_VScrollBarSchedule.LargeChange;
			int nVisibleItems = 0;
			int iVisibleItems = maxVisibleItems;
			dbiNodeItem node = item;
			while (node != null)
			{
				if (node.HeightOffset > 0) 
				{
					double mult = (double) node.HeightOffset / (double)siScheduler_DefaultBarHeight + 0.5;
					iVisibleItems -= (int)mult;
				}
				if (iVisibleItems >= 0)
				{
					iVisibleItems --;
					nVisibleItems ++;
				}
				if (iVisibleItems <= 0)
				{
					return nVisibleItems;
				}
				node = node.PrevVisibleNode();
			}
			return -1;
		}


		/// <summary>
		/// First top-level node, or null when the chart has no rows.
		/// </summary>
		protected dbiNodeItem FindFirstNode()
		{
            if (m_theSchedule.Nodes.Count > 0)
            {
                return m_theSchedule.Nodes[0];
            }
			return null;
		}

		/// <summary>
		/// Sets the picture displayed in the explorer pane in a specific column and row.
		/// </summary>
		/// <param name="iItemKey">The row in the explorer pane.</param>
		/// <param name="nColumn">The column in the explorer pane.</param>
		/// <param name="nNewValue">The number of the picture. 0 is no picture, 1 picture 1. 2 picture 2 etc.</param>
		public void SetCellPicture(IntPtr iItemKey, int nColumn, int nNewValue)
		{
			dbiScheduleItem scheduleItem = GetResourceItem(iItemKey);
			scheduleItem.SelectedImageIndex = nNewValue;
		}

		/// <summary>
		/// Removes both the chart-wide colour areas and those of every registered row.
		/// </summary>
		public void ClearColorBars()
		{
			m_theSchedule.CustomAreas.Clear();
			foreach (dbiScheduleItem item in m_ItemMap.Values)
			{
				item.CustomAreas.Clear();
			}
		}

		/// <summary>
		/// The area is a vertical gradient from iColor to iColorTo. A zero key puts it on the whole
		/// chart, and any other key on that row, where an unknown key throws. The index returned is
		/// within the collection that received it.
		/// </summary>
		public int AddColorBar(DateTime DateStart, DateTime DateEnd, int iColor, int iColorTo, IntPtr iItemKey)
		{
			Dbi.PIM.dbiCustomArea customArea = new Dbi.PIM.dbiCustomArea(DateStart, DateEnd, Color.FromArgb(iColor));
			customArea.BackColorTo = Color.FromArgb(iColorTo);
			customArea.FillType = Dbi.enumFillType.eFillBackVertically;
			if (iItemKey == IntPtr.Zero)
			{
				return m_theSchedule.CustomAreas.Add(customArea);
			}
			else
			{
				return GetResourceItem(iItemKey).CustomAreas.Add(customArea); 
			}
		}
		public ulong GetWeekendColor()
		{
			return (ulong)m_theDefaultScheduleObject.WeekendColor.ToArgb();
		}
		public ulong GetAltSchedColorEven()
		{
			return (ulong)m_theSchedule.AltColorEven.ToArgb();
		}
		public ulong GetAltSchedColorOdd()
		{
			return (ulong)m_theSchedule.AltColorOdd.ToArgb();
		}


		/// <summary>
		/// Links the timebar "iBarKeyFrom" to the timebar "iBarKeyTo". If successful,returns the index of the linked timebar. If its not successful, the result is -1.
		/// </summary>
		/// <param name="iBarKeyFrom"></param>
		/// <param name="iBarKeyTo"></param>
		public int AddLink(IntPtr iBarKeyFrom, IntPtr iBarKeyTo)
		{
			dbiTimeBarItem timeBarItemFrom = GetTimeBarItem(iBarKeyFrom);
			dbiTimeBarItem timeBarItemTo = GetTimeBarItem(iBarKeyTo);
			dbiLinkItem item = new Dbi.WinControl.Schedule.dbiLinkItem(timeBarItemFrom, timeBarItemTo);
			return m_theSchedule.Links.Add(item);
		}

		/// <summary>
		/// The rows and both row maps are cleared before ClearTimeBars runs. That call then finds
		/// no rows left and only resets the current bar and the bar key map. Links, columns and bar
		/// styles are kept.
		/// </summary>
		public void ClearSchedule()
		{
			m_SelectedScheduleItem = null;
			m_SelectedTimeBar = null;
			m_ClickedScheduleItem = null;
			m_nVirtualHorizontalScrollValue = -1;

			m_theSchedule.Items.Clear();
			m_ItemMap.Clear();
			m_ItemList.Clear();
			ClearTimeBars();
		}
		public void ClearBarStyles()
		{
			m_theSchedule.TimeBarStyles.Clear();
		}

		public void ClearColumns()
		{
			m_theSchedule.Columns.Clear();
		}

		public int GetLinkCount()
		{
			return m_theSchedule.Links.Count;
		}

		public void DeleteLink(int nIndex)
		{
			m_theSchedule.Links.RemoveAt(nIndex);
		}

		public void ClearLinks()
		{
			m_theSchedule.Links.Clear();
		}

		/// <summary>
		/// Returns the number of TimeBarItems on the resource
		/// </summary>
		/// <param name="iItemKey"></param>
		/// <returns></returns>
		public int GetBarCount(IntPtr iItemKey)
		{
			dbiScheduleItem scheduleItem = GetResourceItem(iItemKey);
			return scheduleItem.TimeBars.Count;
		}

		/// <summary>
		/// Linear search over every registered row. It returns null when no row holds the bar.
		/// </summary>
		dbiScheduleItem NodeFromTimeBar(dbiTimeBarItem objTimeBar)
		{
			foreach (dbiScheduleItem resItem in m_ItemMap.Values)
			{
				if (resItem.TimeBars.IndexOf(objTimeBar) >= 0)
				{
					return resItem;
				}
			}
			return null;
		}

		/// <summary>
		/// Find DBI-scheduleItem from DBI-timeBarItem
		/// </summary>
		/// <param name="timebarItem"></param>
		/// <returns></returns>
		dbiScheduleItem FindItemFromTimeBar(dbiTimeBarItem timebarItem)
		{
			if (timebarItem != null)
			{
				return NodeFromTimeBar(timebarItem);
			}
			return null;
		}

		/// <summary>
		/// Returns DBI-timeBarItem with specified item obtject identifier
		/// </summary>
		/// <param name="iBarKey"></param>
		/// <returns></returns>
		dbiTimeBarItem FindTimeBarItem(IntPtr iBarKey)
		{
			dbiTimeBarItem item;
			if (iBarKey != IntPtr.Zero)
			{
				try
				{
					item = m_TimebarMap[iBarKey];
				}
				catch (KeyNotFoundException)
				{
					item = null;
				}
			}
			else
				return null;
			return item;
		}

		/// <summary>
		/// Throws KeyNotFoundException if not present
		/// </summary>
		/// <param name="iBarKey"></param>
		/// <returns></returns>
		dbiTimeBarItem GetTimeBarItem(IntPtr iBarKey)
		{
			return m_TimebarMap[iBarKey];
		}

		/// <summary>
		/// Returns DBI-scheduleItem with specified item obtject identifier
		/// </summary>
		/// <param name="iItemKey"></param>
		/// <returns></returns>
		dbiScheduleItem FindResourceItem(IntPtr iItemKey)
		{
			dbiScheduleItem item;
			if (iItemKey != IntPtr.Zero)
			{
				try
				{
					item = m_ItemMap[iItemKey];
				}
				catch (KeyNotFoundException)
				{
					item = null;
				}
			}
			else
				return null;

			return item;
		}

		/// <summary>
		/// Throws KeyNotFoundException if not present
		/// </summary>
		/// <param name="iItemKey"></param>
		/// <returns></returns>
		dbiScheduleItem GetResourceItem(IntPtr iItemKey)
		{
			return m_ItemMap[iItemKey];
		}

		/// <summary>
		/// Finds item key and bar index of the bar with specified key
		/// </summary>
		/// <param name="iBarKey"></param>
		/// <returns></returns>
		Boolean FindItemAndBarIndex(IntPtr iBarKey, out IntPtr iItemKey, out int iBarIndex)
		{
			dbiTimeBarItem timeBarItem = FindTimeBarItem(iBarKey);
			dbiScheduleItem scheduleItem = FindItemFromTimeBar(timeBarItem);

			iBarIndex = -1;
			iItemKey = IntPtr.Zero;
			if (timeBarItem != null && scheduleItem != null)
			{
				iItemKey = (IntPtr)scheduleItem.Tag;
				iBarIndex = scheduleItem.TimeBars.IndexOf(timeBarItem);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Deletes the bar with specified bar key 
		/// </summary>
		/// <param name="iBarKey"></param>
		public void DeleteBar(IntPtr iBarKey)
		{
			IntPtr itemKey;
			int barIndex;
			if (FindItemAndBarIndex(iBarKey, out itemKey, out barIndex))
			{
				DeleteTimeBar(itemKey, barIndex);
			}
		}

		public Boolean FindBar(IntPtr iBarKey)
		{
			if (iBarKey != IntPtr.Zero)
			{
				dbiTimeBarItem item = FindTimeBarItem(iBarKey);
				return item != null;
			}
			return false;
		}

		/// <summary>
		/// Deletes a TimeBar in a specific column at a specific index.
		/// </summary>
		/// <param name="iItemKey"></param>
		/// <param name="iBar"></param>
		public void DeleteTimeBar(IntPtr iItemKey, int iBar)
		{
			dbiScheduleItem scheduleItem = GetResourceItem(iItemKey);
			// reset selected bar if neccessary
			if (m_SelectedTimeBar == scheduleItem.TimeBars[iBar])
			{
				m_SelectedTimeBar = null;
			}
			dbiTimeBarItem timeBar = scheduleItem.TimeBars[iBar];
			if (GetBarKey(timeBar) != IntPtr.Zero)
			{
				m_TimebarMap.Remove(GetBarKey(timeBar));
			}
			scheduleItem.TimeBars.RemoveAt(iBar);
		}

		/// <summary>
		/// Adds a TimeBar to a column and defines position, length and data. Returns the 0-based index of the created TimeBar. If not successful, the result is -1.
		/// </summary>
		/// <param name="iItemKey"></param>
		/// <param name="dateStart"></param>
		/// <param name="dateEnd"></param>
		/// <param name="iData"></param>
		/// <returns></returns>
		public int AddTimeBar(IntPtr iItemKey, DateTime dateStart, DateTime dateEnd, IntPtr iData)
		{
			dbiTimeBarItem timeBarItem = new dbiTimeBarItem();
			timeBarItem.Start = dateStart;
			timeBarItem.End = dateEnd;
			SetBarKey(timeBarItem, iData);
			m_TimebarMap.Add(iData, timeBarItem);
			return GetResourceItem(iItemKey).TimeBars.Add(timeBarItem);
		}
		/// <summary>
		/// Returns the mouse mode for the time lines. 0 = Use Hand Cursor, 1 = Drag and Drop, 2 = Use Pencil as Cursor. 
		/// </summary>
		/// <returns></returns>
		public long GetEditMode()
		{
			return (int)m_theSchedule.EditMode;
		}

		/// <summary>
		/// Sets the state of the mouse pointer for the time lines. 0 = Use Hand Cursor, 1 = Drag and Drop, 2 = Use Pencil as Cursor. 
		/// </summary>
		/// <param name="iMode"></param>
		public void SetEditMode(long iMode)
		{
			m_theSchedule.EditMode = (enumEditMode)(int)iMode;
		}

		/// <summary>
		/// Set the hour or date when the schedule starts in the time scale. Using percentual zoom size, the start is the first time visible in the ruler, always matching the size factor. Using hour or day units, the start may be negative as specified by Start property.
		/// </summary>
		/// <param name="iStart"></param>
		public void SetTimeLineStart(int iStart)
		{
			m_theDefaultScheduleObject.TimeLineStart = iStart;
		}

		/// <summary>
		/// Sets the font of the schedule
		/// </summary>
		/// <param name="hfont"></param>
		/// <returns></returns>
		public bool SetFont(IntPtr hfont)
		{
			Font newFont = null;
			try
			{
				newFont = Font.FromHfont(hfont);
				m_Font = newFont;
				m_theDefaultScheduleObject.RulerFont = newFont;
				m_theSchedule.TimeBarFont = newFont;
				m_theSchedule.ListFont = newFont;
				m_theSchedule.TipsFont = newFont;
				m_theSchedule.PreColumnFont = newFont;
				m_theSchedule.BodyFont = newFont;
                m_theSchedule.Font = newFont;
                m_theSchedule.HeaderFont = newFont;
                m_theSchedule.SelectedFont = newFont;
                m_theSchedule.TitleFont = newFont;

				Font printFont = new Font(newFont.FontFamily, 12, FontStyle.Bold); 
				m_theSchedule.PrintFont = printFont;     
				return true;
			}
			catch (Exception)
			{
				Font printFont = new Font("MS Shell Dlg", 12, FontStyle.Bold); 
				m_theSchedule.PrintFont = printFont;     
				return false;
			}
		}
		/// <summary>
		/// Sets the default font of the time bars
		/// </summary>
		/// <param name="hfont"></param>
		/// <returns></returns>
		public void SetBarDefFont(IntPtr hfont)
		{
			Font newFont = Font.FromHfont(hfont);
			m_theSchedule.TimeBarFont = newFont;
		}

		/// <summary>
		/// Gets the font of the control
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		[AmbientValue(null)]
		[Localizable(true)]
		[DispId(-512)] // DISPID_FONT
		public override Font Font
		{
			get
			{
				if (m_Font != null)
				{
					return m_Font;
				}
				else
				{
					return Control.DefaultFont;
				}
			}
			set
			{
				base.Font = value;
			}
		}

		/// <summary>
		/// Sets the time distance  between the time lines visible in the ruler
		/// </summary>
		/// <param name="iTimeDistance"></param>
		public void SetTimeDistance(int iTimeDistance)
		{
			m_theSchedule.TimeDistance = iTimeDistance;
		}

		/// <summary>
		/// Gets the number of time units that is the gap between the time lines visible in the ruler
		/// </summary>
		/// <returns></returns>
		public int GetTimeDistance()
		{
			return m_theSchedule.TimeDistance;
		}

		/// <summary>
		/// Sets the number of time units that is the gap between the time lines visible in the print out. 
		/// If FitToPage is set the control may change the distance between the time lines in order to fit on the page.
		/// </summary>
		/// <param name="nTimeDistance"></param>
		public void SetPrintTimeDistance(int nTimeDistance)
		{
			m_theSchedule.PrintTimeDistance = nTimeDistance;
		}

		/// <summary>
		/// Gets the number of time units that is the gap between the time lines visible in the print out. 
		/// If FitToPage is selected the control may change the distance between the time lines in order to fit on the page.
		/// </summary>
		/// <returns></returns>
		public int GetPrintTimeDistance()
		{
			return m_theSchedule.PrintTimeDistance;
		}

		/// <summary>
		/// Return BarKey from selected Bar
		/// </summary>
		/// <returns></returns>
		public IntPtr GetSelectedBarKey()
		{
			return GetBarKey(m_SelectedTimeBar);
		}
		public IntPtr GetSelectedItemKey()
		{
			if (m_SelectedScheduleItem == null)
			{
				return IntPtr.Zero;
			}
			return (IntPtr)m_SelectedScheduleItem.Tag;
		}

		/// <summary>
		/// Hour units always keep the hour type, and each step is the smallest whose FillScaleInfo
		/// distance is at least the given value. For example, 40 is at most 60, so the step is 100
		/// %. Day units choose years below 10, months below 25 and days otherwise, so a distance of
		/// 40 gives days at 50 %. Weeks are never chosen.
		/// </summary>
		private void FindBestMachingScaleTypeAndZoom(Boolean bHourUnits, double dTimeDistance, ref ScaleInfo scaleInfo)
		{
			if (bHourUnits)
			{
				scaleInfo.m_TimeType = enumTimeType.eTimeHours;
				if (dTimeDistance <= 10)
				{
					scaleInfo.m_SizeType = SizeType.e_17Prc;
				}
				else if (dTimeDistance <= 15)
				{
					scaleInfo.m_SizeType = SizeType.e_25Prc;
				}
				else if (dTimeDistance <= 20)
				{
					scaleInfo.m_SizeType = SizeType.e_33Prc;
				}
				else if (dTimeDistance <= 32)
				{
					scaleInfo.m_SizeType = SizeType.e_50Prc;
				}
				else if (dTimeDistance <= 60)
				{
					scaleInfo.m_SizeType = SizeType.e_100Prc;
				}
				else
				{
					scaleInfo.m_SizeType = SizeType.e_200Prc;
				}
			}
			else
			{
				if (dTimeDistance < 10)
				{
					scaleInfo.m_TimeType = enumTimeType.eTimeYears;
					if (dTimeDistance < 2)
					{
						scaleInfo.m_SizeType = SizeType.e_17Prc;
					}
					else if (dTimeDistance < 3)
					{
						scaleInfo.m_SizeType = SizeType.e_25Prc;
					}
					else if (dTimeDistance < 4)
					{
						scaleInfo.m_SizeType = SizeType.e_33Prc;
					}
					else if (dTimeDistance < 8)
					{
						scaleInfo.m_SizeType = SizeType.e_50Prc;
					}
					else
					{
						scaleInfo.m_SizeType = SizeType.e_100Prc;
					}
				}
				else if (dTimeDistance < 25)
				{
					scaleInfo.m_TimeType = enumTimeType.eTimeMonths;
					if (dTimeDistance < 12)
					{
						scaleInfo.m_SizeType = SizeType.e_50Prc;
					}
					else if (dTimeDistance < 18)
					{
						scaleInfo.m_SizeType = SizeType.e_100Prc;
					}
					else
					{
						scaleInfo.m_SizeType = SizeType.e_200Prc;
					}
				}
				else
				{
					scaleInfo.m_TimeType = enumTimeType.eTimeDays;
					if (dTimeDistance < 30)
					{
						scaleInfo.m_SizeType = SizeType.e_33Prc;
					}
					else if (dTimeDistance < 50)
					{
						scaleInfo.m_SizeType = SizeType.e_50Prc;
					}
					else if (dTimeDistance < 80)
					{
						scaleInfo.m_SizeType = SizeType.e_100Prc;
					}
					else
					{
						scaleInfo.m_SizeType = SizeType.e_200Prc;
					}
				}
			}
		}

		/// <summary>
		/// Fills ruler formats, distance, grid frequency and divisions for the type and zoom step.
		/// Fields that a branch does not set keep the value they had on entry, and SetScaleInfo
		/// writes them anyway. "D", "Y" and "d" are the .NET long-date, year-month and short-date
		/// format specifiers.
		/// </summary>
		private void FillScaleInfo(ref ScaleInfo scaleInfo)
		{
			scaleInfo.m_nTimeLineBreak	= 1;
			scaleInfo.m_bDisplayTimeLines = true;
			scaleInfo.m_RulerAlign		= dbiScheduleObject.enumRulerAlign.eAlignCenter;

			switch (scaleInfo.m_TimeType)
			{
				case enumTimeType.eTimeHours:
					scaleInfo.m_sdateFormat		= "D";
					scaleInfo.m_RulerAlign = dbiScheduleObject.enumRulerAlign.eAlignBegin;
					switch (scaleInfo.m_SizeType)
					{
						case SizeType.e_200Prc: 
							scaleInfo.m_nTimeDistance	= 120;
							scaleInfo.m_sTimeFormat		= "h:mm";
							scaleInfo.m_RulerDivisions = 8;
							scaleInfo.m_GridFrequency	= 15; 
							break;
						case SizeType.e_100Prc: 
							scaleInfo.m_nTimeDistance	= 60; 
							scaleInfo.m_sTimeFormat		= "h:mm"; 
							scaleInfo.m_RulerDivisions = 4;
							scaleInfo.m_GridFrequency	= 15; 
							break;
						case SizeType.e_50Prc: 
							scaleInfo.m_nTimeDistance	= 32; 
							scaleInfo.m_sTimeFormat		= "h"; 
							scaleInfo.m_RulerDivisions = 2;
							scaleInfo.m_GridFrequency	= 8; 
							break;
						case SizeType.e_33Prc: 
							scaleInfo.m_nTimeDistance	= 20; 
							scaleInfo.m_sTimeFormat		= "h"; 
							scaleInfo.m_RulerDivisions = 2;
							scaleInfo.m_GridFrequency	= 5; 
							break;
						case SizeType.e_25Prc: 
							scaleInfo.m_nTimeDistance	= 15; 
							scaleInfo.m_sTimeFormat		= "h"; 
							scaleInfo.m_RulerDivisions = 1;
							scaleInfo.m_GridFrequency	= 5; 
							break;
						case SizeType.e_17Prc: 
						default: 
							scaleInfo.m_nTimeDistance	= 10; 
							scaleInfo.m_sTimeFormat		= "h"; 
							scaleInfo.m_RulerDivisions = 1;
							scaleInfo.m_GridFrequency	= 5; 
							break;
					}
					break;
				case enumTimeType.eTimeDays:
					scaleInfo.m_sdateFormat		= "Y";
					switch (scaleInfo.m_SizeType)
					{
						case SizeType.e_200Prc: 
							scaleInfo.m_nTimeDistance	= 120; 
							scaleInfo.m_RulerDivisions = 24;
							scaleInfo.m_GridFrequency	= 5; 
							break;
						case SizeType.e_100Prc:
							scaleInfo.m_nTimeDistance	= 72; 
							scaleInfo.m_RulerDivisions = 8;
							scaleInfo.m_GridFrequency	= 4; 
							break;
						case SizeType.e_50Prc: 
							scaleInfo.m_nTimeDistance	= 36; 
							scaleInfo.m_RulerDivisions = 2;
							scaleInfo.m_GridFrequency	= 3; 
							break;
						case SizeType.e_33Prc: 
							scaleInfo.m_nTimeDistance	= 24; 
							scaleInfo.m_RulerDivisions = 2;
							scaleInfo.m_GridFrequency	= 3; 
							break;
						case SizeType.e_25Prc: 
							scaleInfo.m_nTimeDistance	= 18; 
							scaleInfo.m_RulerDivisions = 1;
							scaleInfo.m_GridFrequency	= 3; 
							break;
						case SizeType.e_17Prc: 
						default: 
							scaleInfo.m_nTimeDistance	= 12; 
							scaleInfo.m_RulerDivisions = 1;
							scaleInfo.m_GridFrequency	= 3; 
							break;
					}
					break;
				case enumTimeType.eTimeWeeks:
					scaleInfo.m_sdateFormat		= "d";
					switch (scaleInfo.m_SizeType)
					{
						case SizeType.e_200Prc: 
							scaleInfo.m_nTimeDistance	= 120;  
							scaleInfo.m_RulerDivisions = 4;
							scaleInfo.m_GridFrequency	= 5; 
							break;
						case SizeType.e_100Prc: 
							scaleInfo.m_nTimeDistance	= 72; 
							scaleInfo.m_RulerDivisions = 2;
							scaleInfo.m_GridFrequency	= 4; 
							break;
						case SizeType.e_50Prc: 
							scaleInfo.m_nTimeDistance	= 36; 
							scaleInfo.m_RulerDivisions = 2;
							scaleInfo.m_GridFrequency	= 3; 
							break;
						case SizeType.e_33Prc: 
							scaleInfo.m_nTimeDistance	= 24; 
							scaleInfo.m_RulerDivisions = 1;
							scaleInfo.m_GridFrequency	= 3; 
							break;
						case SizeType.e_25Prc: 
							scaleInfo.m_nTimeDistance	= 18; 
							scaleInfo.m_RulerDivisions = 1;
							scaleInfo.m_GridFrequency	= 3; 
							break;
						case SizeType.e_17Prc: 
						default: 
							scaleInfo.m_nTimeDistance	= 12; 
							scaleInfo.m_RulerDivisions = 1;
							scaleInfo.m_GridFrequency	= 3; 
							break;
					}
					break;
				case enumTimeType.eTimeMonths:         
					scaleInfo.m_sdateFormat		= "Y";
					scaleInfo.m_GridFrequency	= 1;
					scaleInfo.m_MonthFormat = dbiScheduleObject.enumMonthFormat.eMonthNames;
					switch (scaleInfo.m_SizeType)
					{
						case SizeType.e_200Prc: 
							scaleInfo.m_nTimeDistance	= 20; 
							break;
						case SizeType.e_100Prc: 
							scaleInfo.m_nTimeDistance	= 12; 
							break;
						case SizeType.e_50Prc: 
							scaleInfo.m_nTimeDistance	= 8; 
							break;
						case SizeType.e_33Prc: 
							scaleInfo.m_nTimeDistance	= 6; 
							scaleInfo.m_nTimeLineBreak	= 7; 
							break;
						case SizeType.e_25Prc: 
							scaleInfo.m_nTimeDistance	= 4;
							scaleInfo.m_nTimeLineBreak	= 7; 
							break;
						case SizeType.e_17Prc: 
						default:
							scaleInfo.m_nTimeDistance	= 3; 
							scaleInfo.m_nTimeLineBreak	= 7; 
							break;
					}
					break;
				case enumTimeType.eTimeYears:
					scaleInfo.m_sdateFormat		= "Y";
					scaleInfo.m_GridFrequency	= 1;
					switch (scaleInfo.m_SizeType)
					{
						case SizeType.e_200Prc: 
							scaleInfo.m_YearFormat = dbiScheduleObject.enumYearFormat.eYearsComplete;
							scaleInfo.m_nTimeDistance	= 14; 
							break;
						case SizeType.e_100Prc: 
							scaleInfo.m_YearFormat = dbiScheduleObject.enumYearFormat.eYearsComplete;
							scaleInfo.m_nTimeDistance	= 9; 
							break;
						case SizeType.e_50Prc: 
							scaleInfo.m_YearFormat = dbiScheduleObject.enumYearFormat.eYearsComplete;
							scaleInfo.m_nTimeLineBreak	= 7; 
							scaleInfo.m_nTimeDistance	= 4; 
							break;
						case SizeType.e_33Prc: 
							scaleInfo.m_YearFormat = dbiScheduleObject.enumYearFormat.eYearsComplete;
							scaleInfo.m_nTimeLineBreak	= 7; 
							scaleInfo.m_nTimeDistance	= 3; 
							break;
						case SizeType.e_25Prc: 
							scaleInfo.m_YearFormat = dbiScheduleObject.enumYearFormat.eYearsComplete;
							scaleInfo.m_nTimeLineBreak	= 7; 
							scaleInfo.m_nTimeDistance	= 2; 
							break;
						case SizeType.e_17Prc: 
						default: 
							scaleInfo.m_YearFormat = dbiScheduleObject.enumYearFormat.eYears;
							scaleInfo.m_nTimeDistance	= 1; 
							scaleInfo.m_bDisplayTimeLines = false;
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Algorithm to advance bad bitmap scrolling during zoom
		/// </summary>
		/// 
		/// <param name="iBestTimeDistance"></param>
		/// <param name="iBestGridFrequency"></param>
		private void CalculateGridFrequencyAndTimeDistance(Boolean bHourUnits, ref int iBestTimeDistance, ref int iBestGridFrequency)
		{
			int iDifferenceBestTimeDistanceAndNewDistance = iBestTimeDistance;
			int iTimeDistanceGridFrequencyDivider = 0;
			// A grid frequency truncated to 0 has no divider; distance and grid stay as they are.
			if (iBestGridFrequency == 0)
			{
				return;
			}
			int iMinNewGridFrequency = iBestTimeDistance / iBestGridFrequency;
			if (bHourUnits)
			{
				foreach (int nTimeDistanceGridFrequencyDivider in ArrayOfGridFrequencyDividersHourUnits)
				{
					//test existing gridFrequency
					if (nTimeDistanceGridFrequencyDivider >= iMinNewGridFrequency)
					{
						int iDifference = CalculateTimeDistancesDifference(iBestTimeDistance, nTimeDistanceGridFrequencyDivider);
						if (iDifference < iDifferenceBestTimeDistanceAndNewDistance)
						{
							iDifferenceBestTimeDistanceAndNewDistance  = iDifference;
							iTimeDistanceGridFrequencyDivider = nTimeDistanceGridFrequencyDivider;
						}
					}
				}
			}
			else
			{
				foreach (int nTimeDistanceGridFrequencyDivider in ArrayOfGridFrequencyDividersDayUnits)
				{
					//test existing gridFrequency
					if (nTimeDistanceGridFrequencyDivider >= iMinNewGridFrequency)
					{
						int iDifference = CalculateTimeDistancesDifference(iBestTimeDistance, nTimeDistanceGridFrequencyDivider);
						if (iDifference < iDifferenceBestTimeDistanceAndNewDistance)
						{
							iDifferenceBestTimeDistanceAndNewDistance  = iDifference;
							iTimeDistanceGridFrequencyDivider = nTimeDistanceGridFrequencyDivider;
						}
					}
				}
			}
			// No divider is as large as the steps per unit: distance and grid stay as they are.
			if (iTimeDistanceGridFrequencyDivider == 0)
			{
				return;
			}
			int iMaxTimeDistance = (iBestTimeDistance / iTimeDistanceGridFrequencyDivider) * iTimeDistanceGridFrequencyDivider;
			iBestTimeDistance = iMaxTimeDistance;
			iBestGridFrequency = iMaxTimeDistance / iTimeDistanceGridFrequencyDivider;
		}

		/// <summary>
		/// Calculates the zoom factor to divide best time distance, in order to have a perfect grid frequency
		/// </summary>
		/// <param name="iBestTimeDistance"></param>
		/// <param name="iFactor"></param>
		/// <returns></returns>
		private int CalculateTimeDistancesDifference(int iBestTimeDistance, int iFactor)
		{
			int iDown = (iBestTimeDistance / iFactor) * iFactor;
			return iBestTimeDistance - iDown;
		}

		/// <summary>
		/// Writes every ScaleInfo field to the schedule object or the chart, and records the zoom
		/// step.
		/// </summary>
		private void SetScaleInfo(ref ScaleInfo scaleInfo)
		{
			m_theDefaultScheduleObject.TimeType			= scaleInfo.m_TimeType;
			m_theSchedule.TimeDistance					= scaleInfo.m_nTimeDistance;
			m_theSchedule.GridFrequency				= scaleInfo.m_GridFrequency;
			m_theDefaultScheduleObject.TimeLineBreak		= scaleInfo.m_nTimeLineBreak;
			m_theDefaultScheduleObject.DisplayTimeLines	= scaleInfo.m_bDisplayTimeLines;
			m_theDefaultScheduleObject.RulerAlign			= scaleInfo.m_RulerAlign;
			m_theDefaultScheduleObject.DateFormat			= scaleInfo.m_sdateFormat;
			m_theDefaultScheduleObject.TimeFormat			= scaleInfo.m_sTimeFormat;
			m_theDefaultScheduleObject.RulerDivisions		= scaleInfo.m_RulerDivisions;
			m_theDefaultScheduleObject.MonthFormat			= scaleInfo.m_MonthFormat;
			m_theDefaultScheduleObject.YearFormat			= scaleInfo.m_YearFormat;
			m_SizeType										= scaleInfo.m_SizeType;
		}

		/// <summary>
		/// Keeps the current unit type, applies the table values for the given step and does not
		/// scroll.
		/// </summary>
		public void SetSchedulerSize(SizeType sizeType)
		{
			ScaleInfo scaleInfo = new ScaleInfo();
			scaleInfo.m_SizeType = m_SizeType = sizeType;
			scaleInfo.m_TimeType = m_theDefaultScheduleObject.TimeType;
			FillScaleInfo(ref scaleInfo);
			SetScaleInfo(ref scaleInfo);
		}

		/// <summary>
		/// Returns Zero for a null bar or one without a Tag. A Tag of any other type than BarData
		/// is not expected here.
		/// </summary>
		private IntPtr GetBarKey(dbiTimeBarItem barItem)
		{
			if (barItem == null || barItem.Tag == null)
			{
				return IntPtr.Zero;
			}
			BarData BarData			= barItem.Tag as BarData;
			return (BarData.iBarKey);
		}
		/// <summary>
		/// The first call creates the BarData, so the key and the setup minutes share one object
		/// per bar.
		/// </summary>
		private void SetBarKey(dbiTimeBarItem barItem, IntPtr iBarKey)
		{
			if (barItem.Tag == null)
			{
				barItem.Tag = new BarData();
			}
			BarData BarData			= barItem.Tag as BarData;
			BarData.iBarKey			= iBarKey;
		}
		/// <summary>
		/// Get ItemKey from <0-based> Index
		/// </summary>
		/// <param name="iResource"></param>
		/// <returns></returns>
		public IntPtr GetItemKey(int iResource)
		{
			dbiScheduleItem resourceItem = m_ItemList[iResource];
			if (resourceItem != null && resourceItem.Tag != null) 
			{
				return (IntPtr) resourceItem.Tag;
			}
			return System.IntPtr.Zero;
		}
		#region event handlers

		/// <summary>
		/// The pending refused scroll is tried again, since the chart's scroll range may have
		/// changed. The host gets wParam 1 or 0 for buffer visibility and HorzScrollRight in
		/// lParam.
		/// </summary>
		private void ScrollBufferResize (object sender, ScrollBufferResizeArgs e)
		{
			IntPtr phBool = e.HorzBufferVisible ? new IntPtr(1) : new IntPtr(0);
			IntPtr pUI4 = new System.IntPtr(e.HorzScrollRight);
			this.TryRepairHorzScrollValue();
			SendMessage(Hwnd, Scheduler_ScrollBufferResize, phBool, pUI4);
		}
		/// <summary>
		/// A left click records the bar and its drawn area, which starts drag tracking in
		/// SchedulerMouseMove. The bar info goes as wParam and the click position and button as a
		/// pointer in lParam.
		/// </summary>
		private unsafe void TimeBarClick(object sender, TimeBarClickEventArgs e)
		{
			BarInfo	Info;
			Info.iBar = e.BarIndex;
			Info.iItem = -1;
			Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
			Info.iBarKey =  GetBarKey(e.TimeBarItem);
            ClickInfo ClickInfo;
            ClickInfo.X = e.X;
            ClickInfo.Y = e.Y;
            ClickInfo.iButton = MouseButtonsToInt(e.Button);
			if (e.Button == MouseButtons.Left)
			{
				m_ClickedTimeBar = e.TimeBarItem;
				m_ClickedTimeBarArea = TimeBarArea(m_ClickedTimeBar);
			}
            IntPtr wParam = new System.IntPtr(&ClickInfo);
            SendBarInfo(Hwnd, Scheduler_TimeBarClick, &Info, wParam);
        }

		/// <summary>
		/// After the host has handled the double click, a cursor left over the list part is moved 5
		/// pixels to the right of the list's edge.
		/// </summary>
		private unsafe void TimeBarDoubleClick(object sender, TimeBarDoubleClickEventArgs e)
		{
			BarInfo	Info;
			Info.iBar = e.BarIndex;
			Info.iItem = -1;
			Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
			Info.iBarKey = GetBarKey(e.TimeBarItem);
			SendBarInfo(Hwnd, Scheduler_TimeBarDoubleClick, &Info, IntPtr.Zero);

			// 352046: Maus wird über die Liste zurück gesetzt.
			Point pos = Cursor.Position;
			Rectangle rect = this.m_theSchedule.RectangleToScreen(this.ClientRectangle);
			rect.Width = this.m_theSchedule.ScheduleXCoor();
			if (rect.Contains(pos))
			{
				pos.X = rect.X + rect.Width + 5;
				Cursor.Position = pos;
			}
		}

		/// <summary>
		/// Remembers the row so ItemLineHeightChanged can report it.
		/// </summary>
		private void ListClick(object sender, ListClickEventArgs e)
		{
			m_ClickedScheduleItem = e.ScheduleItem;
			IntPtr wParam = m_ClickedScheduleItem != null ? (IntPtr)m_ClickedScheduleItem.Tag : IntPtr.Zero;
			SendMessage(Hwnd, Scheduler_ListClick, wParam, IntPtr.Zero);
		}
		private void ListDoubleClick(object sender, ListDoubleClickEventArgs e)
		{
			IntPtr wParam = e.ScheduleItem != null ? (IntPtr)e.ScheduleItem.Tag : IntPtr.Zero;
			SendMessage(Hwnd, Scheduler_ListDoubleClick, wParam, IntPtr.Zero);
		}

		/// <summary>
		/// Reports the last clicked row with its current HeightOffset, or Zero for both when no row
		/// was clicked.
		/// </summary>
		private void ItemLineHeightChanged(object sender, EventArgs e)
		{
			IntPtr wParam = m_ClickedScheduleItem != null ? (IntPtr)m_ClickedScheduleItem.Tag : IntPtr.Zero;
			IntPtr lParam = m_ClickedScheduleItem != null ? (IntPtr)m_ClickedScheduleItem.HeightOffset : IntPtr.Zero;
			SendMessage(Hwnd, Scheduler_ItemLineHeightChanged, wParam, lParam);
		}

		/// <summary>
		/// For a bar the user drew, a non-zero return from the host becomes the bar's key in its
		/// Tag. A return of 0 leaves the key as it was. wParam 1 tells the host the bar came from a
		/// drop.
		/// </summary>
		private unsafe void AfterTimeBarInserted(object sender, AfterTimeBarInsertedEventArgs e)
		{
			BarInfo	Info;
			Info.iBar		= e.BarIndex;
			Info.iItem		= -1;
			Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
			Info.iBarKey	= GetBarKey(e.TimeBarItem);
			Info.dtStartDate = e.TimeBarItem.Start.ToOADate();
			Info.dtEndDate	= e.TimeBarItem.End.ToOADate();
			IntPtr pbool		= e.WasDropped ? new IntPtr(1) : new IntPtr(0);
			int iKey = SendBarInfo(Hwnd, Scheduler_AfterTimeBarInserted, &Info, pbool);
			if (iKey != 0)
			{
				SetBarKey(e.TimeBarItem, new System.IntPtr(iKey));
			}
		}

		/// <summary>
		/// lParam tells the host whether the bar is selected now. A non-zero answer means the bar
		/// should end up selected. For an unselected bar that allows the selection; for a selected
		/// bar the toggle is refused, which keeps it selected. An answer of 0 refuses a new
		/// selection or lets a selected bar be deselected.
		/// </summary>
		private unsafe void BeforeTimeBarSelect(object sender, BeforeTimeBarSelectEventArgs e)
		{
			BarInfo	Info;
			Info.iBar		= e.BarIndex;
			Info.iItem		= -1;
			Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
			Info.iBarKey	= GetBarKey(e.TimeBarItem);
			IntPtr phBool	= e.TimeBarItem.IsSelected ? new IntPtr(1) : new IntPtr(0);
            bool bReturn = SendBarInfo(Hwnd, Scheduler_BeforeTimeBarSelect, &Info, phBool) != 0;
			if (!e.TimeBarItem.IsSelected)
			{
				e.AllowSelect = bReturn;
				if (bReturn)
				{
					OnTimeBarSelect(e.ScheduleItem, e.TimeBarItem, true); 
				}
			}
			else
			{
			
				e.AllowSelect = !bReturn;
				if (!bReturn)
				{
					OnTimeBarSelect(e.ScheduleItem, e.TimeBarItem, false); 
				}
			}
		}

		/// <summary>
		/// The host is only asked when the last TimeBarSizing answer allowed sizing. Otherwise the
		/// resize is refused without a message.
		/// </summary>
		private unsafe void BeforeTimeBarSize(object sender, BeforeTimeBarSizeEventArgs e)
		{
			BarInfo	Info;
			Info.iBar		= e.BarIndex;
			Info.iItem		= -1;
			Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
			Info.dtStartDate = e.Start.ToOADate();
			Info.dtEndDate	= e.End.ToOADate();
			Info.iBarKey	= this.GetBarKey(e.TimeBarItem);
			if (m_bAllowSizing)
			{
				e.AllowSize		= SendBarInfo(Hwnd, Scheduler_BeforeTimeBarSize, &Info, IntPtr.Zero) != 0;
			}
			else
			{
				e.AllowSize = false;
			}
		}

		/// <summary>
		/// iBar is -1 because the bar is not in the row yet.
		/// </summary>
		private unsafe void BeforeTimeBarInsert(object sender, BeforeTimeBarInsertEventArgs e)
		{
			BarInfo	Info;
			Info.iBar		= -1;
			Info.iItem		= -1;
			Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
			Info.iBarKey	= GetBarKey(e.TimeBarItem);

			e.AllowInsert	= SendBarInfo(Hwnd, Scheduler_BeforeTimeBarInsert, &Info, IntPtr.Zero) != 0;
		}

		/// <summary>
		/// The host receives the drag data as a COM IDataObject pointer together with the effect,
		/// key state and position. It may write a key and start date back into Info through the
		/// pointer. On success these are copied to the bar, the end is set to start plus 60 minutes
		/// and the text to a fixed placeholder.
		/// </summary>
		private unsafe void BeforeTimeBarDrop(object sender, BeforeTimeBarDropEventArgs e)
		{
			BarInfo	Info;
			Info.iBar		= e.ScheduleItem.TimeBars.IndexOf(e.TimeBarItem);
			Info.iItem		= -1;
			Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
			Info.iBarKey	= GetBarKey(e.TimeBarItem);
			Info.dtStartDate = e.TimeBarItem.Start.ToOADate();
			Info.dtEndDate	= e.TimeBarItem.End.ToOADate();
			DragInfo	odDragInfo;
			odDragInfo.iData = Marshal.GetComInterfaceForObject(e.drgevent.Data,	typeof(System.Runtime.InteropServices.ComTypes.IDataObject));
			odDragInfo.iEffect       = (int)e.drgevent.Effect;
			odDragInfo.iAllowedEffect= (int)e.drgevent.AllowedEffect;
			odDragInfo.iKeyState     = e.drgevent.KeyState;
			odDragInfo.X             = e.drgevent.X;
			odDragInfo.Y             = e.drgevent.Y;
			IntPtr pbool		= new System.IntPtr(&odDragInfo);

			e.AllowDrop	= SendBarInfo(Hwnd, Scheduler_BeforeTimeBarDrop, &Info, pbool) != 0;
			Marshal.Release(odDragInfo.iData);

			if (e.AllowDrop)
			{
				SetBarKey(e.TimeBarItem, Info.iBarKey);
				e.TimeBarItem.Start = DateTime.FromOADate(Info.dtStartDate);
				e.TimeBarItem.End	= e.TimeBarItem.Start.AddMinutes(60);
				e.TimeBarItem.Text	= "xxx";
			}
		}

		private unsafe void AfterTimeBarSized(object sender, AfterTimeBarSizedEventArgs e)
		{
			BarInfo	Info;
			Info.iBar		= e.BarIndex;
			Info.iItem		= -1;
			Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
			Info.dtStartDate = e.TimeBarItem.Start.ToOADate();
			Info.dtEndDate	= e.TimeBarItem.End.ToOADate();
			Info.iBarKey	= this.GetBarKey(e.TimeBarItem);
			SendBarInfo(Hwnd, Scheduler_AfterTimeBarSized, &Info, IntPtr.Zero);
		}

		/// <summary>
		/// For a vertical move, iBar is the index in the target row and iResourceDataTo is the
		/// target row. For a horizontal move, both resource fields name the same row. lParam is 1
		/// for vertical and 0 for horizontal.
		/// </summary>
		private unsafe void AfterTimeBarMoved(object sender, AfterTimeBarMovedEventArgs e)
		{
			BarInfo	Info;
			Info.iItem		= -1;
			Info.iResourceData = (IntPtr)e.ScheduleItemFrom.Tag;
			Info.iBarKey	= GetBarKey(e.TimeBarItem);
			Info.dtStartDate = e.TimeBarItem.Start.ToOADate();
			Info.dtEndDate	= e.TimeBarItem.End.ToOADate();
			IntPtr pbool;
			if (e.Vertical)
			{
				pbool		= new IntPtr(1);
				Info.iBar		= e.ScheduleItemTo.TimeBars.IndexOf(e.TimeBarItem);
				Info.iResourceDataTo = (IntPtr)e.ScheduleItemTo.Tag;
			}
			else
			{
				pbool		= new IntPtr(0);
				Info.iBar		= e.ScheduleItemFrom.TimeBars.IndexOf(e.TimeBarItem);
				Info.iResourceDataTo = Info.iResourceData;
			}
			SendBarInfo(Hwnd, Scheduler_AfterTimeBarMoved, &Info, pbool);
		}

		private unsafe void AfterTimeBarDrop(object sender, AfterTimeBarDropEventArgs e)
		{
			BarInfo	Info;
			Info.iBar		= e.ScheduleItem.TimeBars.IndexOf(e.TimeBarItem);
			Info.iItem		= -1;
			Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
			Info.iBarKey	= GetBarKey(e.TimeBarItem);
			Info.dtStartDate = e.TimeBarItem.Start.ToOADate();
			Info.dtEndDate	= e.TimeBarItem.End.ToOADate();
			DragInfo	odDragInfo;
			odDragInfo.iData = Marshal.GetComInterfaceForObject(e.drgevent.Data,	typeof(System.Runtime.InteropServices.ComTypes.IDataObject));
			odDragInfo.iEffect       = (int)e.drgevent.Effect;
			odDragInfo.iAllowedEffect= (int)e.drgevent.AllowedEffect;
			odDragInfo.iKeyState     = e.drgevent.KeyState;
			odDragInfo.X             = e.drgevent.X;
			odDragInfo.Y             = e.drgevent.Y;
			IntPtr pbool		= new System.IntPtr(&odDragInfo);

			SendBarInfo(Hwnd, Scheduler_AfterTimeBarDrop, &Info, pbool);
			Marshal.Release(odDragInfo.iData);
		}

		/// <summary>
		/// While the last drag answer from the host is negative, the move is refused without asking
		/// the host again.
		/// </summary>
		private unsafe void BeforeTimeBarMove(object sender, BeforeTimeBarMoveEventArgs e)
		{
			BarInfo	Info;
			Info.iBar		= e.ScheduleItemFrom.TimeBars.IndexOf(e.TimeBarItem);
			Info.iItem		= -1;
			Info.iResourceData = (IntPtr)e.ScheduleItemFrom.Tag;
			Info.iResourceDataTo = (IntPtr)e.ScheduleItemTo.Tag;
			Info.iBarKey	= GetBarKey(e.TimeBarItem);
			IntPtr pbool		= new System.IntPtr(e.Vertical ? 1 : 0);
			if (m_bAllowMoving)
			{
				e.AllowMove		= SendBarInfo(Hwnd, Scheduler_BeforeTimeBarMove, &Info, pbool) != 0;
			}
			else
			{
				e.AllowMove = false;
			}
		}

		/// <summary>
		/// When the host allows removal, the key leaves m_TimebarMap before the chart deletes the
		/// bar.
		/// </summary>
		private unsafe void BeforeTimeBarRemove(object sender, BeforeTimeBarRemoveEventArgs e)
		{
			BarInfo	Info;
			Info.iBar		= e.BarIndex;
			Info.iItem		= -1;
			Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
			Info.iBarKey	= GetBarKey(e.TimeBarItem);
			e.AllowRemoval	= SendBarInfo(Hwnd, Scheduler_BeforeTimeBarRemove, &Info, IntPtr.Zero) != 0;
			if (e.AllowRemoval)
			{
				m_TimebarMap.Remove(Info.iBarKey);
			}
		}

		/// <summary>
		/// No key is sent, because the bar is already gone; the host only gets the row and the old
		/// index.
		/// </summary>
		private unsafe void AfterTimeBarReMoved(object sender, AfterTimeBarRemovedEventArgs e)
		{
			BarInfo	Info;
			Info.iBar		= e.BarIndex;
			Info.iItem		= -1;
			Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
			SendBarInfo(Hwnd, Scheduler_AfterTimeBarRemoved, &Info, IntPtr.Zero);
		}

		/// <summary>
		/// Without a bar in the event, the bar clicked last is used. The host's answer is stored
		/// for BeforeTimeBarSize rather than applied here.
		/// </summary>
		private unsafe void TimeBarSizing(object sender, TimeBarSizingEventArgs e)
		{
			dbiTimeBarItem timeBarItem = e.TimeBarItem;
			if (timeBarItem == null)
			{
				timeBarItem = m_ClickedTimeBar;
			}
			BarInfo	Info;
			dbiScheduleItem scheduleItem = FindItemFromTimeBar(timeBarItem);
			Info.iBar		= e.BarIndex;
			Info.iItem		= -1;
			Info.iResourceData = (scheduleItem != null) ? (IntPtr) scheduleItem.Tag : System.IntPtr.Zero;
			Info.dtStartDate = e.Start.ToOADate();
			Info.dtEndDate	= e.End.ToOADate();
			Info.iBarKey	= GetBarKey(timeBarItem);
			m_bAllowSizing = (SendBarInfo(Hwnd, Scheduler_TimeBarSizing, &Info, IntPtr.Zero) != 0);
		}

		/// <summary>
		/// Bar tips: the host answers 1 to show a tip and provides its text through SetTipsText
		/// while handling the message, so m_sTooltipText must be set by then. Empty text shows
		/// nothing. Ruler tips: the built-in labels are replaced by the host's translations.
		/// </summary>
		private unsafe void BeforeToolTips(object sender, BeforeToolTipsEventArgs e)
		{
			BarInfo	Info;

			switch (e.TipsType)
			{
				case Dbi.WinControl.Schedule.enumTipsType.eTimeBarTips:
				{
					Info.iBar		= e.BarIndex;
					Info.iItem		= -1;
					Info.iResourceData = (IntPtr)e.ScheduleItem.Tag;
					if (e.BarIndex >= 0)
					{
						dbiTimeBarItem timeBarItem = e.ScheduleItem.TimeBars[e.BarIndex];
						Info.iBarKey	= GetBarKey(timeBarItem);
					}
					if (SendBarInfo(Hwnd, Scheduler_BeforeToolTips, &Info, IntPtr.Zero) == 1)
					{
						if ( m_sTooltipText.Length > 0)
						{
							e.Text = m_sTooltipText.ToString();
							e.Display = true;
						}
					}
					break;
				}
				case Dbi.WinControl.Schedule.enumTipsType.eTimeRulerTips:
				{
					string sText = e.Text;
					// Each literal goes to the host as it is, and the host writes its translation
					// back into the same buffer.
					sText = sText.Replace("From :", GetTranslatedText("«i5.1.74»Beginn :", 255));
					sText = sText.Replace("To :", GetTranslatedText("«i5.1.0»Ende :", 255));
					sText = sText.Replace("Change :", GetTranslatedText("«i5.1.0»Dauer :", 255));
					e.Text = sText;
					e.Display = true;
					break;
				}
			}
		}

		public void SetTipsText(String sTips)
		{
			m_sTooltipText = sTips;
		}

		/// <summary>
		/// wParam carries the Keys code and lParam is 1 when Shift is down.
		/// </summary>
		private void SchedulerKeyDown(object sender, KeyEventArgs e)
		{
			IntPtr wParam = new System.IntPtr((int)e.KeyCode);
			IntPtr lParam = new System.IntPtr(e.Shift ? 1 : 0);
			SendMessage(Hwnd, Scheduler_KeyDown, wParam, lParam);
		}

		/// <summary>
		/// Repaints ScheduleControl and update content
		/// </summary>
		public void RepaintScheduler()
		{
			m_theSchedule.Invalidate();
			m_theSchedule.Update();
		}

		/// <summary>
		/// Asks the host for the translation of a text
		/// </summary>
		/// <param name="sText"></param>
		/// <param name="iMaxText"></param>
		/// <returns></returns>
		private string GetTranslatedText(string sText, int iMaxText)
		{
			StringBuilder sb = new StringBuilder(iMaxText);
			sb.Append(sText);
			SendStringMessage(Hwnd, Scheduler_GetTranslatedText, sb, iMaxText);
			return sb.ToString();
		}
		/// <summary>
		/// A newly selected row becomes the current row and every other row is deselected,
		/// including their bars. lParam tells the host 1 for selected and 0 for deselected.
		/// </summary>
		private void ItemSelect(object sender, Dbi.WinControl.ChangeEventArgs e)
		{
			// Use return for Selection/Deselection
			IntPtr iCreateFlag = IntPtr.Zero;
			dbiScheduleItem item = e.Item as dbiScheduleItem;
			if (item != null)
			{
				if (item.Selected)
				{
					iCreateFlag = (IntPtr) 1;
					m_SelectedScheduleItem = item;
					ClearSelectedItems(item);
				}
				else
				{
					m_SelectedScheduleItem = null;
				}
			}

			IntPtr wParam = (item != null) ? (IntPtr)item.Tag : IntPtr.Zero;
			SendMessage(Hwnd, Scheduler_ItemSelect, wParam, iCreateFlag);
		}

		/// <summary>
		/// A click whose position differs from the mouse-down position is dropped, so press, drag
		/// and release are not reported as a click. Row, date at x and the first bar under the
		/// point are filled in only when a row is hit. After the host has handled the message, a
		/// click over the list part repaints the chart.
		/// </summary>
		private unsafe void SchedulerMouseClick(object sender, MouseEventArgs e)
		{
			ClickInfo ClickInfo;
			ClickInfo.X = e.X;
			ClickInfo.Y = e.Y;
            ClickInfo.iButton = MouseButtonsToInt(e.Button);
            if (m_lastMouseDownInfo.X != ClickInfo.X || m_lastMouseDownInfo.Y != ClickInfo.Y)
            {
                //MouseClick has not been triggered by a mouse button down operation away => ignore
                return;
            }        
			BarInfo	Info;
		    Info.iBar		= -1;
		    Info.iItem		= -1;
		    Info.iResourceData = IntPtr.Zero;
		    Info.iBarKey	= IntPtr.Zero;

			dbiScheduleItem item = this.m_theSchedule.ItemAt(ClickInfo.X, ClickInfo.Y);
    		if (item != null)
    		{
        		Info.iResourceData = item.Tag != null ? (IntPtr) item.Tag : System.IntPtr.Zero;
				Info.dtStartDate = m_theSchedule.DateTimeAt(ClickInfo.X).ToOADate();
        		TimeBarItemCollection	timeBarItems = m_theSchedule.TimeBarsAt(e.X, e.Y);
				if (timeBarItems.Count > 0)
        		{
					dbiTimeBarItem tbItem = timeBarItems[0];
					Info.iBarKey = GetBarKey(tbItem);
					Info.iBar = item.TimeBars.IndexOf(tbItem);
        		}
    		}
			IntPtr wParam = new System.IntPtr(&ClickInfo);
			SendBarInfo(Hwnd, Scheduler_MouseClick, &Info, wParam);
			if (item != null)
			{
				if (ClickInfo.X <= m_theSchedule.ListWidth)
				{
					// Don't know why but list scrolling gets disabled in some situations
					// this seems to fix it
					m_theSchedule.InvalidateControl();
					m_theSchedule.Update();
				}
			}
		}

		/// <summary>
		/// Only the position is recorded. Hit-testing waits for MouseClick, after the chart has
		/// handled the press.
		/// </summary>
		private void SchedulerMouseDown(object sender, MouseEventArgs e)
		{
            m_lastMouseDownInfo.X = e.X;
            m_lastMouseDownInfo.Y = e.Y;
            m_lastMouseDownInfo.iButton = MouseButtonsToInt(e.Button);
			//Here it is too early to call dbiSchedule.ItemAt() since MouseDown may have selected another item
		}

		/// <summary>
		/// Ends bar-drag tracking. BarDragLeave is sent on every release, whether or not a drag
		/// happened.
		/// </summary>
		private void SchedulerMouseUp(object sender, MouseEventArgs e)
		{
			m_ClickedTimeBar = null;
			if (m_bBarDragging)
			{
				m_bBarDragging = false;
			}
			OnBarDragLeave(sender, e);
		}

		private void OnBarDragLeave(object sender, MouseEventArgs e)
		{
			SendMessage(Hwnd, Scheduler_BarDragLeave, IntPtr.Zero, IntPtr.Zero);
		}
		/// <summary>
		/// Treats movement as a bar drag only while the chart is not in its own drag and a bar was
		/// pressed with the left button. Any change from the mouse-down position counts, except a
		/// purely vertical move that stays on the bar's own row.
		/// </summary>
		private void SchedulerMouseMove(object sender, MouseEventArgs e)
		{
			enumDragStatus dragStatus = m_theSchedule.DragStatus();
			if (m_theSchedule.Cursor != Cursor.Current)
			{
				m_theSchedule.Cursor = Cursor.Current;
			}
			if (dragStatus == enumDragStatus.eNoDrag)
			{
				if (m_ClickedTimeBar != null)
				{
					bool bDrag = (m_lastMouseDownInfo.X != e.X || m_lastMouseDownInfo.Y != e.Y);
					if (bDrag)
					{
						if (m_lastMouseDownInfo.X == e.X)
						{	//Do we have to consider vertical graphical scrolling
							dbiScheduleItem itemFrom = this.m_theSchedule.ItemAt(e.X, e.Y);
							dbiScheduleItem itemCSelected = FindItemFromTimeBar(m_ClickedTimeBar);
							if (itemFrom == itemCSelected)
							{
								// No onCreateBar
								bDrag = false;
							}
						}
						if (bDrag)
						{
							// Switches the bar to style index 0 before the drag is reported to the
							// host.
							m_ClickedTimeBar.Style = 0;
							this.SchedulerBarMoving(sender, e, m_ClickedTimeBar);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Searches the drawn bars from last to first. X is shifted by the schedule area's X, Y is
		/// not shifted. An empty rectangle comes back when the bar is not drawn.
		/// </summary>
		private Rectangle TimeBarArea(dbiTimeBarItem timeBarItem)
		{
			Rectangle rect;
			rect = new Rectangle();
			for (int nIndex = m_theDefaultScheduleObject.ScheduleBars.Count -1; nIndex >= 0;nIndex--)
			{
				if (m_theDefaultScheduleObject.ScheduleBars[nIndex].TimeBar == timeBarItem)
				{
					rect = m_theDefaultScheduleObject.ScheduleBars[nIndex].Area;
					rect.X += m_theDefaultScheduleObject.Area.X;
					return rect;
				}
			}
			return rect;
		}

		/// <summary>
		/// The bar's proposed new start is the clicked area's X plus the mouse delta. With
		/// snapping, that X is rounded to the nearest grid step counted from the schedule area. For
		/// example, area 200, bar at 350 and delta 23 give 373, and with grid 15, (173 + 7) / 15 ×
		/// 15 = 180, so 380. The date at that x is sent in dtEndDate.
		/// </summary>
		private unsafe void SchedulerBarMoving(object sender, MouseEventArgs e, dbiTimeBarItem timeBarItem)
		{
			dbiScheduleItem scheduleItemTo = m_theSchedule.ItemAt(e.X, e.Y);
			if (scheduleItemTo == null)
			{
				return;
			}
			BarInfo	Info;
			// The index in the target row, which is -1 while the pointer is over another row.
			Info.iBar = scheduleItemTo.TimeBars.IndexOf(timeBarItem);
			Info.iItem = -1;
			dbiScheduleItem scheduleItemFrom = FindItemFromTimeBar(timeBarItem);
			Info.iResourceData = (IntPtr) scheduleItemFrom.Tag;
			Info.iResourceDataTo = (IntPtr) scheduleItemTo.Tag;
			Info.iBarKey = GetBarKey(timeBarItem);
			Info.dtStartDate = timeBarItem.Start.ToOADate();

			int iDiffPixel = e.X - m_lastMouseDownInfo.X;
			Rectangle rcClicked = m_ClickedTimeBarArea;
			int iNewPosition = rcClicked.X + iDiffPixel;
			if (m_theSchedule.SnapToGrid && m_theSchedule.GridFrequency != 0)
			{
				iNewPosition = ((iNewPosition - m_theDefaultScheduleObject.Area.X + m_theSchedule.GridFrequency / 2) / m_theSchedule.GridFrequency) * m_theSchedule.GridFrequency;
				iNewPosition += m_theDefaultScheduleObject.Area.X;
			}
			Info.dtEndDate	= m_theSchedule.DateTimeAt(iNewPosition).ToOADate();
			DragInfo	odDragInfo;
			odDragInfo.iData = IntPtr.Zero;
			odDragInfo.X             = e.X;
			odDragInfo.Y             = e.Y;
			IntPtr pbool		= new System.IntPtr(&odDragInfo);

			// The first movement sends BarDragEnter and later movements BarDragOver. Each answer
			// updates m_bAllowMoving, which BeforeTimeBarMove checks.
			if (!m_bBarDragging)
			{
				m_bBarDragging = true;
				m_bAllowMoving	= SendBarInfo(Hwnd, Scheduler_BarDragEnter, &Info, pbool) != 0;
			}
			else
			{
				m_bAllowMoving	= SendBarInfo(Hwnd, Scheduler_BarDragOver, &Info, pbool) != 0;
			}
		}

		/// <summary>
		/// On an hour scale the default ruler text is the hour number. For other scales it is the
		/// chart's own text. The host sees it through GetRulerText, may replace it with
		/// SetRulerText, and answers 1 to have it shown.
		/// </summary>
		private unsafe void ValuePoint(object sender, ValuePointEventArgs e)
		{
			BarInfo	Info;
			Info.iBar		= -1;
			Info.iItem		= e.Value;
			Info.dtStartDate = e.CurrentTime.ToOADate();
			if (m_theDefaultScheduleObject.TimeType == enumTimeType.eTimeHours)
			{
				String timeFormat = m_theDefaultScheduleObject.TimeFormat;
				m_sRulerText = e.CurrentTime.Hour.ToString();	//Default
				e.Text = m_sRulerText;
			}
			m_sRulerText = e.Text;
			if (SendBarInfo(Hwnd, Scheduler_ValuePoint, &Info, IntPtr.Zero) == 1)
			{
				e.Text = m_sRulerText;
			}
		}

		/// <summary>
		/// iResourceData carries the target bar's key, not a row key. iItem is the index saved
		/// before the unlink, and lParam is the link type.
		/// </summary>
		private unsafe void AfterTimeBarUnLinked(object sender, AfterTimeBarUnlinkedEventArgs e)
		{
			BarInfo	Info;
			Info.iBarKey = GetBarKey(e.Link.TimeBarFrom);
			Info.iResourceData = GetBarKey(e.Link.TimeBarTo);
			Info.iItem = m_nUnlinkIndex;
			m_nUnlinkIndex = -1;
			IntPtr lParam = (IntPtr)e.Link.LinkType;
			SendBarInfo(Hwnd, Scheduler_AfterTimeBarUnlinked, &Info, lParam);
		}
		/// <summary>
		/// Uses the same field layout as the unlink message, with the index looked up now that the
		/// link exists.
		/// </summary>
		private unsafe void AfterTimeBarLinked(object sender, AfterTimeBarLinkedEventArgs e)
		{
			BarInfo	Info;
			Info.iBarKey = GetBarKey(e.Link.TimeBarFrom);
			Info.iItem = m_theSchedule.Links.LinkIndex(e.Link.TimeBarFrom, e.Link.TimeBarTo);
			Info.iResourceData = GetBarKey(e.Link.TimeBarTo);
			IntPtr lParam = (IntPtr)e.Link.LinkType;
			SendBarInfo(Hwnd, Scheduler_AfterTimeBarLinked, &Info, lParam);
		}
		private void ControlError(object sender, ControlErrorEventArgs e)
		{
			SendMessage(Hwnd, Scheduler_ControlError, e.Error, e.Message);
		}
		/// <summary>
		/// The dropped-on row's key is sent as wParam.
		/// </summary>
		private void SchedulerDropList(object sender, DropListEventArgs e)
		{
			IntPtr wParam = (IntPtr) e.Item.Tag;
			SendMessage(Hwnd, Scheduler_DropList, wParam, IntPtr.Zero);
		}
		/// <summary>
		/// The host's return value becomes the drag effect, so a return of 0 means
		/// DragDropEffects.None.
		/// </summary>
		private unsafe void SchedulerDragEnter(object sender, DragEventArgs e)
		{
			DragInfo	odDragInfo;
			odDragInfo.iData = Marshal.GetComInterfaceForObject(e.Data,	typeof(System.Runtime.InteropServices.ComTypes.IDataObject));
			odDragInfo.iEffect       = (int)e.Effect;
			odDragInfo.iAllowedEffect= (int)e.AllowedEffect;
			odDragInfo.iKeyState     = e.KeyState;
			odDragInfo.X             = e.X;
			odDragInfo.Y             = e.Y;
			IntPtr ptr               = new System.IntPtr(&odDragInfo);

			e.Effect = ((DragDropEffects)(int)SendMessage(Hwnd, Scheduler_DragEnter, ptr, IntPtr.Zero));
			Marshal.Release(odDragInfo.iData);
		}

		/// <summary>
		/// Auto-scroll is handled before the host is asked for the effect at the new position.
		/// </summary>
		private unsafe void SchedulerDragOver(object sender, DragEventArgs e)
		{
			HandleAutoScroll();
			DragInfo	odDragInfo;
			odDragInfo.iData = Marshal.GetComInterfaceForObject(e.Data,	typeof(System.Runtime.InteropServices.ComTypes.IDataObject));
			odDragInfo.iEffect       = (int)e.Effect;
			odDragInfo.iAllowedEffect= (int)e.AllowedEffect;
			odDragInfo.iKeyState     = e.KeyState;
			odDragInfo.X             = e.X;
			odDragInfo.Y             = e.Y;
			IntPtr ptr               = new System.IntPtr(&odDragInfo);

			e.Effect = ((DragDropEffects)(int)SendMessage(Hwnd, Scheduler_DragOver, ptr, IntPtr.Zero));
			Marshal.Release(odDragInfo.iData);
		}

		/// <summary>
		/// Builds the screen rectangle of the timeline without the list, the ruler plus 2 pixels
		/// and the scrollbars, counted as 16 pixels each. A cursor within 6 pixels of an edge picks
		/// a direction, checked in the order top, bottom, left, right. The return value tells
		/// whether auto-scroll was armed.
		/// </summary>
		private bool HandleAutoScroll()
		{
			Point p = Cursor.Position;
			Rectangle scrollRect = m_theSchedule.RectangleToScreen(this.ClientRectangle);
			int offset = m_theSchedule.ScheduleXCoor();
			scrollRect.X += offset;
			scrollRect.Width -= offset;
			if (m_theSchedule.IsVScrollVisible())
			{
				scrollRect.Width -= 16;
			}
			offset = m_theSchedule.RulerHeight() + 2;
			scrollRect.Y += offset;
			scrollRect.Height -= offset;
			if (m_HScrollBarSchedule.Visible)
			{
				scrollRect.Height -= 16;
			}
			int nAutoScrollMargin = siScheduler_DefaultBarHeight / 4;
			bool bScroll = true;
			if (p.Y <= scrollRect.Y + nAutoScrollMargin)
			{
				m_ssScrollDirection = ScrollSide.eTop;
			}
			else if (p.Y >= scrollRect.Y + scrollRect.Height - nAutoScrollMargin)
			{
				m_ssScrollDirection = ScrollSide.eBottom;
			}
			else if (p.X <= scrollRect.X + nAutoScrollMargin)
			{
				m_ssScrollDirection = ScrollSide.eLeft;
			}
			else if (p.X >= scrollRect.X + scrollRect.Width - nAutoScrollMargin)
			{
				m_ssScrollDirection = ScrollSide.eRight;
			}
			else
			{
				bScroll = false;
			}
			// An assignment, not a comparison: the timer's Enabled takes the value of bScroll and
			// the branch tests it. Leaving the margins therefore switches the timer off.
			if (m_dragScrollTimer.Enabled = bScroll)
			{
				// Needed if scroll direction is changed while timer is active
				m_uiLastVScrollValue = m_theSchedule.VertScrollValue;
				m_uiLastHScrollValue = m_theSchedule.SchedScrollValue;
				m_dragScrollTimer.Start();
			}

			return bScroll;
		}
		/// <summary>
		/// Scrolls one step toward the chosen edge, but only if the chart has not moved since the
		/// timer was armed, then disables the timer. Each DragOver near an edge allows one more
		/// step.
		/// </summary>
		private void OnDragScrollTimerTick(object sender, EventArgs e)
		{
			switch (m_ssScrollDirection)
			{
				case ScrollSide.eLeft:
				{
					if (m_uiLastHScrollValue == m_theSchedule.SchedScrollValue)
					{
						if (m_theSchedule.SchedScrollValue > 0)
						{
							m_theSchedule.SchedScrollValue = m_theSchedule.SchedScrollValue - 1;
						}
					}
					break;
				}
				case ScrollSide.eRight:
				{
					if (m_uiLastHScrollValue == m_theSchedule.SchedScrollValue)
					{
						if (m_theSchedule.SchedScrollValue < m_HScrollBarSchedule.Maximum)
						{
							m_theSchedule.SchedScrollValue = m_theSchedule.SchedScrollValue + 1;
						}
					}
					break;
				}
				case ScrollSide.eTop:
				{
					if (m_uiLastVScrollValue == m_theSchedule.VertScrollValue)
					{
						if (m_theSchedule.VertScrollValue > 0)
						{
							m_theSchedule.VertScrollValue = m_theSchedule.VertScrollValue - 1;
						}
					}
					break;
				}
				case ScrollSide.eBottom:
				{
					if (m_uiLastVScrollValue == m_theSchedule.VertScrollValue)
					{
						if (m_theSchedule.VertScrollValue < m_VScrollBarSchedule.Maximum)
						{
							m_theSchedule.VertScrollValue = m_theSchedule.VertScrollValue + 1;
						}
					}
					break;
				}
			}
			m_theSchedule.Update();
			m_dragScrollTimer.Enabled = false;
		}

		private void SchedulerDragDrop(object sender, DragEventArgs e)
		{
			SendMessage(Hwnd, Scheduler_DragDrop, IntPtr.Zero, IntPtr.Zero);
		}
		private void SchedulerDragLeave(object sender, EventArgs e)
		{
			SendMessage(Hwnd, Scheduler_DragLeave, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>
		/// iItem is the index of a link between the same two bars, and iResourceData carries the
		/// target bar's key. A return of 0 forbids the link.
		/// </summary>
		private unsafe void BeforeTimeBarLink(object sender, BeforeTimeBarLinkEventArgs e)
		{
			BarInfo	Info;
			Info.iBarKey = GetBarKey(e.Link.TimeBarFrom);
			Info.iItem = m_theSchedule.Links.LinkIndex(e.Link.TimeBarFrom, e.Link.TimeBarTo);
			Info.iResourceData = GetBarKey(e.Link.TimeBarTo);
			int Return = SendBarInfo(Hwnd, Scheduler_BeforeTimeBarLink, &Info, IntPtr.Zero);
			e.AllowLink = (Return != 0);
		}
		/// <summary>
		/// The index is saved before the host answers, so AfterTimeBarUnLinked can still report it
		/// once the link is gone.
		/// </summary>
		private unsafe void BeforeTimeBarUnLink(object sender, BeforeTimeBarUnlinkEventArgs e)
		{
			BarInfo	Info;
			Info.iBarKey = GetBarKey(e.Link.TimeBarFrom);
			Info.iItem = m_theSchedule.Links.LinkIndex(e.Link.TimeBarFrom, e.Link.TimeBarTo);
			Info.iResourceData = GetBarKey(e.Link.TimeBarTo);
			m_nUnlinkIndex = Info.iItem;
			int Return = SendBarInfo(Hwnd, Scheduler_BeforeTimeBarUnLink, &Info, IntPtr.Zero);
			e.AllowUnlink = (Return != 0);
		}

		/// <summary>
		/// Called when user clicks the theList scroll bar
		/// </summary>
		public unsafe void OnHScrollList(object sender, ScrollEventArgs e)
		{
			ScrollInfo	Info;
			Info.iMaxValue = m_HScrollBarList.Maximum - m_HScrollBarList.LargeChange;
			Info.iMinValue = m_HScrollBarList.Minimum;
			Info.iNewValue = e.NewValue;
			Info.iOldValue = e.OldValue;
			Info.iScrollEventType = (int) e.Type;
			Info.iOrientation = (int) e.ScrollOrientation;
			Info.iScrollBar = (int)enumBorderSide.eRight;	// List
			IntPtr ptr = new System.IntPtr(&Info);
			SendMessage(Hwnd, Scheduler_HorizontalListScroll, ptr, IntPtr.Zero);
		}

		/// <summary>
		/// Called when user clicks the schedule scroll bar
		/// </summary>
		public unsafe void OnHScrollSchedule_Scroll(object sender, ScrollEventArgs e)
		{
			ScrollInfo	Info;
			Info.iMaxValue = m_HScrollBarSchedule.Maximum - m_HScrollBarSchedule.LargeChange;
			Info.iMinValue = m_HScrollBarSchedule.Minimum;
			Info.iNewValue = e.NewValue;
			Info.iOldValue = e.OldValue;
			Info.iScrollEventType = (int) e.Type;
			Info.iOrientation = (int) e.ScrollOrientation;
			Info.iScrollBar = (int)enumBorderSide.eBottom;	// Schedule
			IntPtr ptr = new System.IntPtr(&Info);
			SendMessage(Hwnd, Scheduler_HorizontalScheduleScroll, ptr, IntPtr.Zero);
		}

		/// <summary>
		/// Called when the value of the schedule scroll bar changes
		/// </summary>
		public unsafe void OnHScrollSchedule_ValueChanged(object sender, EventArgs e)
		{
			ScrollInfo	Info;
			Info.iMaxValue = m_HScrollBarSchedule.Maximum - m_HScrollBarSchedule.LargeChange;
			Info.iMinValue = m_HScrollBarSchedule.Minimum;
			Info.iNewValue = m_HScrollBarSchedule.Value;
			Info.iScrollEventType = 9;
			Info.iOrientation = (int) ScrollOrientation.HorizontalScroll;
			Info.iScrollBar = (int)enumBorderSide.eBottom;	// Schedule
			OnDelayedTimeScroll();
			IntPtr ptr = new System.IntPtr(&Info);
			SendMessage(Hwnd, Scheduler_HorizontalScheduleScroll, ptr, IntPtr.Zero);
		}

		/// <summary>
		/// Called before a preview or print out
		/// </summary>
		/// <returns></returns>
		public Boolean OnPrePrint(PageSettings defaultPageSettings)
		{			
			return true;
		}

        /// <summary>
        /// Only a single button matches, so a combination such as Left|Right maps to 0.
        /// </summary>
        private int MouseButtonsToInt(MouseButtons Buttons)
        {
            switch (Buttons)
            {
                case System.Windows.Forms.MouseButtons.Left: return 1;
                case System.Windows.Forms.MouseButtons.Right: return 2;
                case System.Windows.Forms.MouseButtons.Middle: return 4;
            }
            return 0;
        }

		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.m_theSchedule = new Dbi.WinControl.Schedule.dbiSchedule();
			this.m_theDefaultScheduleObject = new Dbi.WinControl.Schedule.dbiScheduleObject();
			this.SuspendLayout();
			// 
			// m_theSchedule
			// 
			this.m_theSchedule.AllowDrop = true;
			this.m_theSchedule.AllowVertMoves = true;
			this.m_theSchedule.AutoDuplicate = false;
			this.m_theSchedule.BarSelectBackColor = System.Drawing.SystemColors.Highlight;
			this.m_theSchedule.BarSelectBackColorTo = System.Drawing.SystemColors.Highlight;
			this.m_theSchedule.BarSelectBorderColor = System.Drawing.Color.Empty;
			this.m_theSchedule.BarSelectForeColor = System.Drawing.SystemColors.HighlightText;
			this.m_theSchedule.CurrentTimeColor = System.Drawing.Color.Red;
			this.m_theSchedule.CurrentTimeColorTo = System.Drawing.Color.Transparent;
			this.m_theSchedule.CurrentTimeLine = true;
			this.m_theSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_theSchedule.GuideSelectColor = System.Drawing.Color.Empty;
			this.m_theSchedule.HeaderColor = System.Drawing.Color.Empty;
			((DbiListControl)this.m_theSchedule).HorzGridLines = true;
			((DbiListControl)this.m_theSchedule).ItemHeightOffset = 7;
			((DbiListControl)this.m_theSchedule).ItemHeightType = (Dbi.WinControl.enumItemHeightType)1;
			this.m_theSchedule.Location = new System.Drawing.Point(0, 0);
			this.m_theSchedule.MaskColor = System.Drawing.Color.Empty;
			this.m_theSchedule.MinBarTime = System.TimeSpan.Parse("00:00:01");
			this.m_theSchedule.Name = "m_theSchedule";
			this.m_theSchedule.PrintFooterAlign = System.Drawing.ContentAlignment.BottomRight;
			this.m_theSchedule.PrintTitleAlign = System.Drawing.ContentAlignment.TopCenter;
			this.m_theSchedule.RulerSelectColor = System.Drawing.Color.Khaki;
			this.m_theSchedule.Schedules.Add(this.m_theDefaultScheduleObject);
			this.m_theSchedule.Size = new System.Drawing.Size(638, 321);
			this.m_theSchedule.TabIndex = 0;
			this.m_theSchedule.Text = "theSchedule";
			this.m_theSchedule.TextIntoView = true;
			this.m_theSchedule.TimeBarBackColor = System.Drawing.Color.Red;
			this.m_theSchedule.TimeBarBackColorTo = System.Drawing.Color.Red;
			this.m_theSchedule.TimeBarBorderColor = System.Drawing.Color.Transparent;
			this.m_theSchedule.TipsOnCreateBar = true;
			this.m_theSchedule.TipsOnOverBar = true;
			this.m_theSchedule.AfterTimeBarDrop += new Dbi.WinControl.Schedule.dbiSchedule.EventAfterTimeBarDropHandler(this.AfterTimeBarDrop);
			this.m_theSchedule.AfterTimeBarInserted += new Dbi.WinControl.Schedule.dbiSchedule.EventAfterTimeBarInsertedHandler(this.AfterTimeBarInserted);
			this.m_theSchedule.AfterTimeBarLinked += new Dbi.WinControl.Schedule.dbiSchedule.EventAfterTimeBarLinkedHandler(this.AfterTimeBarLinked);
			this.m_theSchedule.AfterTimeBarMoved += new Dbi.WinControl.Schedule.dbiSchedule.EventAfterTimeBarMovedHandler(this.AfterTimeBarMoved);
			this.m_theSchedule.AfterTimeBarRemoved += new Dbi.WinControl.Schedule.dbiSchedule.EventAfterTimeBarRemovedHandler(this.AfterTimeBarReMoved);
			this.m_theSchedule.AfterTimeBarSized += new Dbi.WinControl.Schedule.dbiSchedule.EventAfterTimeBarSizedHandler(this.AfterTimeBarSized);
			this.m_theSchedule.AfterTimeBarUnlinked += new Dbi.WinControl.Schedule.dbiSchedule.EventAfterTimeBarUnlinkedHandler(this.AfterTimeBarUnLinked);
			this.m_theSchedule.BeforeTimeBarDrop += new Dbi.WinControl.Schedule.dbiSchedule.EventBeforeTimeBarDropHandler(this.BeforeTimeBarDrop);
			this.m_theSchedule.BeforeTimeBarInsert += new Dbi.WinControl.Schedule.dbiSchedule.EventBeforeTimeBarInsertHandler(this.BeforeTimeBarInsert);
			this.m_theSchedule.BeforeTimeBarLink += new Dbi.WinControl.Schedule.dbiSchedule.EventBeforeTimeBarLinkHandler(this.BeforeTimeBarLink);
			this.m_theSchedule.BeforeTimeBarMove += new Dbi.WinControl.Schedule.dbiSchedule.EventBeforeTimeBarMoveHandler(this.BeforeTimeBarMove);
			this.m_theSchedule.BeforeTimeBarRemove += new Dbi.WinControl.Schedule.dbiSchedule.EventBeforeTimeBarRemoveHandler(this.BeforeTimeBarRemove);
			this.m_theSchedule.BeforeTimeBarSelect += new Dbi.WinControl.Schedule.dbiSchedule.EventBeforeTimeBarSelectHandler(this.BeforeTimeBarSelect);
			this.m_theSchedule.BeforeTimeBarSize += new Dbi.WinControl.Schedule.dbiSchedule.EventBeforeTimeBarSizeHandler(this.BeforeTimeBarSize);
			this.m_theSchedule.BeforeTimeBarUnlink += new Dbi.WinControl.Schedule.dbiSchedule.EventBeforeTimeBarUnlinkHandler(this.BeforeTimeBarUnLink);
			this.m_theSchedule.BeforeToolTips += new Dbi.WinControl.Schedule.dbiSchedule.EventBeforeToolTipsHandler(this.BeforeToolTips);
			this.m_theSchedule.ControlError += new Dbi.WinControl.Schedule.dbiSchedule.EventControlErrorHandler(this.ControlError);
			this.m_theSchedule.ListDoubleClick += new Dbi.WinControl.Schedule.dbiSchedule.EventListDoubleClickHandler(this.ListDoubleClick);
			this.m_theSchedule.ListClick += new Dbi.WinControl.Schedule.dbiSchedule.EventListClickHandler(this.ListClick);
			this.m_theSchedule.ScrollBufferResize += new Dbi.WinControl.Schedule.dbiSchedule.EventScrollBufferResizeHandler(this.ScrollBufferResize);
			this.m_theSchedule.TimeBarClick += new Dbi.WinControl.Schedule.dbiSchedule.EventTimeBarClickHandler(this.TimeBarClick);
			this.m_theSchedule.TimeBarDoubleClick += new Dbi.WinControl.Schedule.dbiSchedule.EventTimeBarDoubleClickHandler(this.TimeBarDoubleClick);
			this.m_theSchedule.TimeBarSizing += new Dbi.WinControl.Schedule.dbiSchedule.EventTimeBarSizingHandler(this.TimeBarSizing);
			this.m_theSchedule.UserDrawnBar += new Dbi.WinControl.Schedule.dbiSchedule.EventUserDrawnBarHandler(this.UserDrawnBar);
			this.m_theSchedule.UserDrawnBarAfter += new Dbi.WinControl.Schedule.dbiSchedule.EventUserDrawnBarAfterHandler(this.UserDrawnBarAfter);
			this.m_theSchedule.ValuePoint += new Dbi.WinControl.Schedule.dbiSchedule.EventValuePointHandler(this.ValuePoint);
			((DbiListControl)this.m_theSchedule).Change += new Dbi.WinControl.DbiListControl.EventChangeEventHandler(this.ItemSelect);
			((DbiListControl)this.m_theSchedule).DropList += new Dbi.WinControl.DbiListControl.EventDropListEventHandler(this.SchedulerDropList);
			((DbiListControl)this.m_theSchedule).ItemLineHeightChanged += new System.EventHandler(this.ItemLineHeightChanged);
			this.m_theSchedule.DragDrop += new System.Windows.Forms.DragEventHandler(this.SchedulerDragDrop);
			this.m_theSchedule.DragEnter += new System.Windows.Forms.DragEventHandler(this.SchedulerDragEnter);
			this.m_theSchedule.DragOver += new System.Windows.Forms.DragEventHandler(this.SchedulerDragOver);
			this.m_theSchedule.DragLeave += new System.EventHandler(this.SchedulerDragLeave);
			this.m_theSchedule.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SchedulerKeyDown);
			this.m_theSchedule.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SchedulerMouseClick);
			this.m_theSchedule.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SchedulerMouseDown);
			this.m_theSchedule.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SchedulerMouseMove);
			this.m_theSchedule.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SchedulerMouseUp);
			// 
			// m_theDefaultScheduleObject
			// 
			this.m_theDefaultScheduleObject.AltColorEven = System.Drawing.Color.Empty;
			this.m_theDefaultScheduleObject.AltColorOdd = System.Drawing.Color.Empty;
			this.m_theDefaultScheduleObject.BackColor = System.Drawing.Color.Empty;
			this.m_theDefaultScheduleObject.DisplayTimeLines = true;
			this.m_theDefaultScheduleObject.End = new System.DateTime(2011, 12, 8, 0, 0, 0, 0);
			this.m_theDefaultScheduleObject.HeaderColor = System.Drawing.Color.Empty;
			this.m_theDefaultScheduleObject.Location = new System.Drawing.Point(0, 0);
			this.m_theDefaultScheduleObject.Name = "m_theDefaultScheduleObject";
			this.m_theDefaultScheduleObject.RulerBackColor = System.Drawing.Color.Empty;
			this.m_theDefaultScheduleObject.RulerBackColorTo = System.Drawing.Color.Empty;
			this.m_theDefaultScheduleObject.RulerForeColor = System.Drawing.Color.Empty;
			this.m_theDefaultScheduleObject.RulerLineColor = System.Drawing.Color.Empty;
			this.m_theDefaultScheduleObject.RulerThreeD = true;
			this.m_theDefaultScheduleObject.ScheduleLineColor = System.Drawing.Color.Empty;
			this.m_theDefaultScheduleObject.Size = new System.Drawing.Size(60, 303);
			this.m_theDefaultScheduleObject.Start = new System.DateTime(2011, 12, 8, 0, 0, 0, 0);
			this.m_theDefaultScheduleObject.TabIndex = 0;
			this.m_theDefaultScheduleObject.Text = "theDefaultScheduleObject";
			this.m_theDefaultScheduleObject.TimeBarDateColor = System.Drawing.Color.Empty;
			this.m_theDefaultScheduleObject.TimeLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_theDefaultScheduleObject.WeekendColor = System.Drawing.Color.Empty;
			// 
			// SchedulerControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_theSchedule);
			this.Name = "SchedulerControl";
			this.Size = new System.Drawing.Size(638, 321);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Left empty; the drawing for bars is done after the chart's own painting in
		/// UserDrawnBarAfter.
		/// </summary>
		private void UserDrawnBar(object sender, UserDrawnBarEventArgs e)
		{
		}

		/// <summary>
		/// Paints setup minutes as a segment at the bar's start and follow-up minutes at its end.
		/// This happens only for normally filled bars outside map-area drawing, and the bar's Tag
		/// must hold a BarData. Each segment's width is its share of the bar's duration. For
		/// example, 30 of 120 minutes on a 200-pixel bar gives 50 pixels. The full border is drawn
		/// again afterwards over the whole bar.
		/// </summary>
		private void UserDrawnBarAfter(object sender, UserDrawnBarAfterEventArgs e)
		{
			dbiTimeBarItem timeBarItem = e.TimeBarItem;
			double nSetupTimeMinutes, nFollowupTimeMinutes;
			BarData BarData = timeBarItem.Tag as BarData;
			Boolean bHasTime = timeBarItem.FillType == Dbi.enumFillType.eFillNormal && !e.MapArea && BarData != null;
			Boolean bHasSetupTime = bHasTime && BarData.nSetupTimeMinutes != 0;
			Boolean bHasFollowupTime = bHasTime && BarData.nFollowupTimeMinutes != 0;
			// Both flags are already computed, so the non-short-circuit OR gives the same result
			// as ||.
			bHasTime = bHasFollowupTime | bHasSetupTime;
			if (!bHasTime)
			{
				return;
			}
			// The chart's border type wins unless it is eBorderNone, in which case the bar's own
			// type is used.
			Dbi.enumBorderType eBorderType = Dbi.enumBorderType.eBorderSingle;
			if (m_theSchedule.TimeBarBorderType == Dbi.enumBorderType.eBorderNone)
			{
				eBorderType = timeBarItem.BorderType;
			}
			else
			{
				eBorderType = m_theSchedule.TimeBarBorderType;
			}
			Color colBorder = m_theSchedule.TimeBarBorderColor;
			if (timeBarItem.BorderColor != Color.Empty)
			{
				colBorder = timeBarItem.BorderColor;
			}
			if (bHasSetupTime)
			{
				nSetupTimeMinutes = BarData.nSetupTimeMinutes;
				//Paint left
				Rectangle rect = e.Rect;
				double fullWidth = (double) e.Rect.Width;
				TimeSpan timeSpan = (timeBarItem.End - timeBarItem.Start);
				double dFactor = nSetupTimeMinutes / timeSpan.TotalMinutes; 
				rect.Width = (int)(fullWidth * dFactor);
				Color color = m_SetupTimeColor;
				PaintBarBack(e.Graphics, rect, color, color, Dbi.enumFillType.eFillNormal, eBorderType, BorderSides.eLeft);
				Pen pen = new Pen(colBorder);

				// The divider is drawn only in the top and bottom fifths of the bar, leaving the
				// middle free, for example for the bar text. The follow-up divider is dashed.
				e.Graphics.DrawLine(pen, rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height / 5);
				e.Graphics.DrawLine(pen, rect.X + rect.Width, rect.Y + rect.Height / 5 * 4, rect.X + rect.Width, rect.Y + rect.Height);
				pen.Dispose();
			}
			if (bHasFollowupTime)
			{
				nFollowupTimeMinutes = BarData.nFollowupTimeMinutes;
				//Paint right
				Rectangle rect = e.Rect;
				double fullWidth = (double) e.Rect.Width;
				TimeSpan timeSpan = timeBarItem.End - timeBarItem.Start;
				double dFactor = nFollowupTimeMinutes / timeSpan.TotalMinutes;
				rect.Width = (int)(fullWidth * dFactor);
				rect.X = e.Rect.X + (int)fullWidth - rect.Width;
				Color color = m_FollowUptimeColor;
				PaintBarBack(e.Graphics, rect, color, color, Dbi.enumFillType.eFillNormal, eBorderType, BorderSides.eRight);
				Pen pen = new Pen(colBorder);
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

				e.Graphics.DrawLine(pen, rect.X, rect.Y, rect.X, rect.Y + rect.Height / 5);
				e.Graphics.DrawLine(pen, rect.X, rect.Y + rect.Height / 5 * 4, rect.X, rect.Y + rect.Height);
				pen.Dispose();
			}
			if (bHasTime)
			{
				Dbi.Drawing.DbiControlPaint.DrawBorder(e.Graphics, eBorderType,colBorder,e.Rect);
			}
		}

		/// <summary>
		/// An Empty end colour becomes white, and no fill becomes a normal fill. With an angular
		/// border and a non-empty rectangle, the fill is drawn into a bitmap whose corner pixels on
		/// the chosen sides are painted with a key colour that is then made transparent, which cuts
		/// off those corners. Any fill pixel of exactly the key colour becomes transparent as well.
		/// </summary>
		private void PaintBarBack(System.Drawing.Graphics graphics, Rectangle rect,
			Color clrFrom, Color clrTo, Dbi.enumFillType nFillType, Dbi.enumBorderType enumBorder, BorderSides borderSides)
		{
			if (clrTo == Color.Empty) 
				clrTo = Color.White;
			if (nFillType == Dbi.enumFillType.eFillNone)
			{
				nFillType = Dbi.enumFillType.eFillNormal;
			}
			if (enumBorder == Dbi.enumBorderType.eAngular
				&& rect.Width > 0
				&& rect.Height > 0)
			{
				Pen pen = null;
				Color clrTransparent = Color.FromArgb(217,219,2);
				Bitmap myBitmap = new Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
				Graphics gx = Graphics.FromImage(myBitmap);
				Rectangle rectInBitmap = new Rectangle(0, 0, rect.Width, rect.Height);
				Dbi.Drawing.DbiControlPaint.DrawBackground(gx, rectInBitmap, clrFrom ,clrTo, nFillType);
				pen = new Pen(clrTransparent);
				if (borderSides == BorderSides.eLeft || borderSides == BorderSides.eBoth)
				{
					gx.DrawLine(pen, 0, 0, 0, 2);
					gx.DrawLine(pen, 0, 0, 2, 0);
					gx.DrawLine(pen, 0, rect.Height - 3, 0, rect.Height - 1);
					gx.DrawLine(pen, 0, rect.Height - 1, 2, rect.Height - 1);
				}
				if (borderSides == BorderSides.eRight || borderSides == BorderSides.eBoth)
				{
					gx.DrawLine(pen, rect.Width - 3, 0, rect.Width - 1 , 0);
					gx.DrawLine(pen, rect.Width - 1, 0, rect.Width - 1, 2);
					gx.DrawLine(pen, rect.Width - 3, rect.Height - 1, rect.Width - 1, rect.Height - 1);
					gx.DrawLine(pen, rect.Width - 1, rect.Height - 1, rect.Width - 1, rect.Height - 3);
				}
				pen.Dispose();
				gx.Dispose();
				myBitmap.MakeTransparent(clrTransparent);
				graphics.DrawImageUnscaled(myBitmap, rect.X, rect.Y);
				myBitmap.Dispose();
			}
			else
			{
				Dbi.Drawing.DbiControlPaint.DrawBackground(graphics, rect,
					clrFrom, clrTo, nFillType);
			}
		}

		/// <summary>
		/// Candidate dividers for CalculateGridFrequencyAndTimeDistance. They are in ascending
		/// order, so a tie keeps the smaller divider.
		/// </summary>
		static int[] ArrayOfGridFrequencyDividersHourUnits = new int[] {2, 3, 4, 6, 12, 20, 30, 60};
		static int[] ArrayOfGridFrequencyDividersDayUnits = new int[] {2, 3, 4, 6, 8, 12, 24};
	}
}
