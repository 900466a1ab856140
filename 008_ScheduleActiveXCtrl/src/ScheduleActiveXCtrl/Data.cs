/*
 * Declares the scheduler control's shared data shapes. The enums cover view size and border sides.
 * The COM-visible structs, each with a fixed Guid, carry scroll, click, bar and drag details. The
 * internal structs hold scale settings and item positions. The list and dictionary types hold
 * schedule items and time bars keyed by IntPtr values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Dbi.WinControl.Schedule; //- Namespace for dotnetScheduler

namespace ScheduleActiveXCtrl
{
    #region enums
    /// <summary>
    /// SizeType values run from 0 to 5 in declaration order, and eStFirst and eStLast are aliases
    /// of the first and last, so together they give the valid range.
    /// </summary>
    [Guid("CCEFA1D6-9649-43CC-B9A6-A8BE20EDFE77")]
    public enum SizeType
    {
        e_200Prc = 0,
        e_100Prc,
        e_50Prc,
        e_33Prc,
        e_25Prc,
        e_17Prc,
        eStFirst = e_200Prc,        // default view size
        eStLast = e_17Prc
    }
    /// <summary>
    /// eBoth has the value 3, which is numerically eLeft | eRight, though the enum is not marked
    /// [Flags].
    /// </summary>
    enum BorderSides
    {
        eNonSide = 0,
        eLeft,
        eRight,
        eBoth
    }

    #endregion

    #region structures

[Guid("4656E59E-1AB7-441F-B1C5-8788282B94C8")]
    public struct ScrollInfo
    {
        public int iMaxValue;
        public int iMinValue;
        public int iNewValue;
        public int iOldValue;
        public int iScrollEventType;
        public int iOrientation;
        public int iScrollBar;
    }

    [Guid("4C706401-BF56-4674-BB79-7099B7860991")]
    public struct ClickInfo
    {
        public int X;
        public int Y;
        public int iButton;
    }

    /// <summary>
    /// BarInfo carries its dates as double rather than DateTime and its keys as pointer-sized
    /// IntPtr values, so the struct's size and layout differ between 32-bit and 64-bit processes.
    /// </summary>
    [Guid("CE373330-81B3-4F23-84C4-F6D3727AD5CF")]
    public struct BarInfo
    {
        public int iItem;
        public int iBar;
        public IntPtr iBarKey;
        public IntPtr iResourceData;
        public IntPtr iResourceDataTo;
        public double dtStartDate;
        public double dtEndDate;
    }

    [Guid("307813A7-5FE8-4AB0-BD94-706827C6721F")]
    public struct DragInfo
    {
        public IntPtr iData;
        public int iEffect;
        public int iAllowedEffect;
        public int iKeyState;
        public int X;
        public int Y;
    }

    [Guid("1AFE8403-C126-405E-ADCD-F240AAE31BE1")]
    internal struct ScaleInfo
    {
        public enumTimeType m_TimeType;
        public SizeType m_SizeType;
        public dbiScheduleObject.enumRulerAlign m_RulerAlign;
        public dbiScheduleObject.enumYearFormat m_YearFormat;
        public dbiScheduleObject.enumMonthFormat m_MonthFormat;
        public string m_sdateFormat;
        public string m_sTimeFormat;
        public Int32 m_RulerDivisions;
        public Int32 m_GridFrequency;
        public Int32 m_nTimeDistance;
        public Int32 m_nTimeLineBreak;
        public bool m_bDisplayTimeLines;
    }

    internal struct ItemPos
    {
        public int itop;
        public int iBottom;
    }

    #endregion

    class ItemVector : List<dbiScheduleItem>
    {
         public ItemVector() : base() { }
        
    };
    /// <summary>
    /// ItemMap and TimeBarMap key by IntPtr, so a second Add with an existing key throws
    /// ArgumentException, while the indexer overwrites.
    /// </summary>
    class ItemMap : Dictionary<System.IntPtr, dbiScheduleItem>
    {
        public ItemMap() : base() { }
    };

    /// <summary>
    /// BarData starts with a zero key and zero setup and follow-up minutes until a caller sets
    /// them.
    /// </summary>
    class BarData
    {
        public System.IntPtr iBarKey = System.IntPtr.Zero;
        public Int32 nSetupTimeMinutes = 0;
        public Int32 nFollowupTimeMinutes = 0;
        public BarData()
        { }
    };

    class TimeBarMap : Dictionary<System.IntPtr, dbiTimeBarItem>
    {
        public TimeBarMap() : base() { }
    };
}
