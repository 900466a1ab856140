/*
 * Holds the settings for a grid-based planning control, along with two helpers. A static relay
 * lets property editors ask the host to show a class or attribute picker through events, then read
 * back whatever name the handler stored. A week helper turns dates into (year, week) pairs using
 * the current culture's week rules. Column descriptions, entity-selection options and per-user
 * grid layouts are plain property bags, shown in a property grid through category and converter
 * attributes. The user layout is written to and read from XML through a helper class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace SelleNo
{
    /// <summary>
    /// Both dialogs follow the same handshake: raise the event, let the handler store its choice
    /// through SetClassName or SetAttributeName, then read the stored value back. The handler must
    /// store the value before it returns.
    /// </summary>
    public static class solroFen_PropertyAction
    {
        /// <summary>
        /// The event runs synchronously, so _ClassName is read after the handler finishes. If there
        /// is no subscriber, or the handler stores nothing, the last stored name comes back
        /// (initially ""), so an earlier selection can reappear.
        /// </summary>
        public static string ShowSelectClassDialog()
        {
            if (EvtShowSelectClassDialog != null)
            {
                EvtShowSelectClassDialog();
            }
            return _ClassName;
        }

        /// <summary>
        /// The section goes to the handler unchanged, so it can decide which attributes to offer.
        /// The returned name is whatever SetAttributeName stored last, with the same stale-value
        /// behaviour as ShowSelectClassDialog.
        /// </summary>
        public static string ShowSelectClassAttributeDialog(PlanControlClassSection section)
        {
            if (EvtShowSelectClassAttributeDialog != null)
            {
                EvtShowSelectClassAttributeDialog(section);
            }
            return _AttributeName;
        }


        /// <summary>
        /// Meant to be called from inside the event handler. The value stays until the next call
        /// and is never cleared.
        /// </summary>
        public static void SetClassName(string sClassName)
        {
            _ClassName = sClassName;
        }

        public static void SetAttributeName(string sAttributeName)
        {
            _AttributeName = sAttributeName;
        }

        /// <summary>
        /// These are static, so every caller in the process shares the most recent picked names.
        /// </summary>
        private static string _ClassName = "";
        private static string _AttributeName = "";


        /// <summary>
        /// The events start as null, which is why the Show methods check for a subscriber before
        /// raising them.
        /// </summary>
        public static event DelegateShowSelectClassDialog EvtShowSelectClassDialog = null;
        public static event DelegateShowSelectAttributeDialog EvtShowSelectClassAttributeDialog = null;
    }

    /// <summary>
    /// Year is the year the week belongs to, which can differ from the calendar year of the date at
    /// a year boundary.
    /// </summary>
    public class solroFen_CalendarWeek
    {
        public int Year;
        public int Week;

        public solroFen_CalendarWeek(int year, int week)
        {
            Year = year;
            Week = week;
        }

        /// <summary>
        /// Starts from the culture's GetWeekOfYear result and then corrects the year boundary.
        /// Example with FirstFourDayWeek and Monday: 2007-12-31 gives 53. Seven days later,
        /// 2008-01-07, gives 2, so Week becomes 1 and the result is (2008, 1).
        /// </summary>
        public static solroFen_CalendarWeek GetCalendarWeek1(DateTime date)
        {
            // Because the current culture supplies the calendar, week rule and first day of week,
            // the same date can map to different weeks on machines with different settings.
            System.Globalization.CultureInfo myCI = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.Calendar cal = myCI.Calendar;
            int Week = cal.GetWeekOfYear(date, myCI.DateTimeFormat.CalendarWeekRule,myCI.DateTimeFormat.FirstDayOfWeek);
           
            // A week numbered above 52 may really be week 1 of the next year. If the date one week
            // later is week 2 of the next year, this week is taken as week 1.
            if (Week > 52)
            {
                // date is reassigned here and is not restored, so the Year computed below comes
                // from the shifted date whenever Week was above 52.
                date = date.AddDays(7);
                if (cal.GetWeekOfYear(date, myCI.DateTimeFormat.CalendarWeekRule, myCI.DateTimeFormat.FirstDayOfWeek) == 2)
                    Week = 1;
            }

            // The next two checks move the year when the week number and the month point to
            // different years.
            int Year = date.Year;
            // Week 1 falling in December belongs to the following year.
            if (Week == 1 && date.Month == 12)
                Year++;

            // Example with FirstFourDayWeek and Monday: 2010-01-01 gives 53. The shifted
            // 2010-01-08 gives 1, not 2, so Week stays 53. The month is January, so Year drops to
            // 2009 and the result is (2009, 53).
            if (Week >= 52 && date.Month == 1)
                Year--;

            return new solroFen_CalendarWeek(Year, Week);
        }
        
        /// <summary>
        /// Only dt.Year is used. December 31 normally falls in the year's last week, but if it
        /// counts as week 1 of the next year, December 24 is measured instead. Example: for 2008,
        /// Dec 31 becomes week 1 through GetCalendarWeek1, so Dec 24 is used, giving 52.
        /// </summary>
        public static int GetWeeksOfYear(DateTime dt)
        {
            solroFen_CalendarWeek cw = GetCalendarWeek1(new DateTime(dt.Year, 12, 31));
            if (cw.Week == 1)
                cw = GetCalendarWeek1(new DateTime(dt.Year, 12, 24));
            return cw.Week;
        }

    }

    /// <summary>
    /// Options for an entity-selection dialog, kept as plain properties with no validation. Strings
    /// default to "" and flags to false.
    /// </summary>
    public class solroFen_SelectEntityInfo
    {
        [Browsable(true)]
        public string ClassName
        {
            get { return _ClassName; }
            set { _ClassName = value; }
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public string Tree
        {
            get { return _Tree; }
            set { _Tree = value; }
        }

        public string Filter
        {
            get { return _Filter; }
            set { _Filter = value; }
        }

        public string DefaultEntity
        {
            get { return _DefaultEntity; }
            set { _DefaultEntity = value; }
        }

        public string SearchComplexAttributeName
        {
            get { return _SearchComplexAttributeName; }
            set { _SearchComplexAttributeName = value; }
        }
        public string SearchPattern
        {
            get { return _SearchPattern; }
            set { _SearchPattern = value; }
        }

        public bool DisableMandantSpecificEntities
        {
            get { return _DisableMandantSpecificEntities; }
            set { _DisableMandantSpecificEntities = value; }
        }

        public bool HideDialogIfEntityUnique
        {
            get { return _HideDialogIfEntityUnique; }
            set { _HideDialogIfEntityUnique = value; }
        }

        public bool EnableNullButton
        {
            get { return _EnableNullButton; }
            set { _EnableNullButton = value; }
        }

        public bool DisableCreateNew
        {
            get { return _DisableCreateNew; }
            set { _DisableCreateNew = value; }
        }

        public bool DisableCreateDerived
        {
            get { return _DisableCreateDerived; }
            set { _DisableCreateDerived = value; }
        }

        public bool DisableChangeTree
        {
            get { return _DisableChangeTree; }
            set { _DisableChangeTree = value; }
        }

        public bool FilterAllwaysActive
        {
            get { return _FilterAllwaysActive; }
            set { _FilterAllwaysActive = value; }
        }

        public bool HideOnUniqueParameterSearch
        {
            get { return _HideOnUniqueParameterSearch; }
            set { _HideOnUniqueParameterSearch = value; }
        }

        public bool EntitiesOfWriteableClientOnly
        {
            get { return _EntitiesOfWriteableClientOnly; }
            set { _EntitiesOfWriteableClientOnly = value; }
        }

        public bool ExplorerStyle
        {
            get { return _ExplorerStyle; }
            set { _ExplorerStyle = value; }
        }

        public bool DisableSelectFilter
        {
            get { return _DisableSelectFilter; }
            set { _DisableSelectFilter = value; }
        }

        private string _ClassName = "";
        private string _Title = "";
        private string _Tree = "";
        private string _Filter = "";
        private string _DefaultEntity = "";
        private string _SearchComplexAttributeName = "";
        private string _SearchPattern = "";
        private bool _DisableMandantSpecificEntities = false;
        private bool _HideDialogIfEntityUnique = false;
        private bool _EnableNullButton = false;
        private bool _DisableCreateNew = false;
        private bool _DisableCreateDerived = false;
        private bool _DisableChangeTree = false;
        private bool _FilterAllwaysActive = false;
        private bool _HideOnUniqueParameterSearch = false;
        private bool _EntitiesOfWriteableClientOnly = false;
        private bool _ExplorerStyle = false;
        private bool _DisableSelectFilter = false;
    }
    
    /// <summary>
    /// Describes one grid column for the designer. Properties are grouped by Category for the
    /// property grid and carry defaults from the field initializers below.
    /// </summary>
    public class solroFen_ColumnDescription
    {
        #region Catalog/Reference

        /// <summary>
        /// ExpandableObjectConverter lets the property grid show the nested selection options as an
        /// expandable node.
        /// </summary>
        [Category("Catalog/Reference"), TypeConverter(typeof(ExpandableObjectConverter))]
        public solroFen_SelectEntityInfo ReferenceSelectEntityInfo
        {
            get { return _referenceSelectEntityInfo; }
            set { _referenceSelectEntityInfo = value; }
        }

        [Category("Catalog/Reference")]
        public string ReferenceSortAttribute
        {
            get { return _PitReferenceSortAttribute; }
            set { _PitReferenceSortAttribute = value; }
        }

        [Category("Catalog/Reference")]
        public string ReferenceAttribute
        {
            get { return _PitReferenceAttribute; }
            set { _PitReferenceAttribute = value; }
        }

        [Category("Catalog/Reference")]
        public string ReferenceDisplayname
        {
            get { return _PitReferenceDisplayname; }
            set { _PitReferenceDisplayname = value; }
        }

        /// <summary>
        /// Read-only and derived from ReferenceSelectEntityInfo.ClassName, so it changes only
        /// through that object. It is "" when the object is null.
        /// </summary>
        [Category("Catalog/Reference"), ReadOnly(true)]
        public string ReferenceClass
        {
            get { return (_referenceSelectEntityInfo != null ? _referenceSelectEntityInfo.ClassName : ""); }
        }
        #endregion

        #region Column

        [Category("Column")]
        public string Ident
        {
            get { return _Ident; }
            set { _Ident = value; }
        }

        [Category("Column")]
        public bool SetGroupHeaderEditable
        {
            get { return _SetGroupHeaderEditable; }
            set { _SetGroupHeaderEditable = value; }
        }

        [Category("Column")]
        public int InitialColumnWidth
        {
            get { return _InitialColumnWidth; }
            set { _InitialColumnWidth = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this value out of XML serialization and Browsable(false) hides it from
        /// the grid, so it only exists while the program runs.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public int TmpColumnWidth
        {
            get { return _tmpColumnWidth; }
            set { _tmpColumnWidth = value; }
        }
        
        [Category("Column")]
        public bool Needed
        {
            get { return _Needed; }
            set { _Needed = value; }
        }
        #endregion
        #region Columnview

        /// <summary>
        /// Each column gets its own view objects from the field initializers, so editing one
        /// column's view does not affect another column.
        /// </summary>
        [Category("ColumnView"), TypeConverter(typeof(ExpandableObjectConverter))]
        public solroFen_ItemView ColumnDescriptionView
        {
            get { return _ColumnDescriptionView; }
            set { _ColumnDescriptionView = value; }
        }

        [Category("ColumnView"), TypeConverter(typeof(ExpandableObjectConverter))]
        public solroFen_ItemView DefaultDataItemView
        {
            get { return _DefaultDataItemView; }
            set { _DefaultDataItemView = value; }
        }

        [Category("ColumnView")]
        public solroFen_eOrientation Orientation
        {
            get { return _Orientation; }
            set { _Orientation = value; }
        }
        #endregion

        #region Column
        [Browsable(true)]
        [Category("Column")]
        public string PitAttribute
        {
            get { return _PitAttribute; }
            set { _PitAttribute = value; }
        }

        [Category("Column")]
        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        [Category("Column")]
        public solroFen_eAttributeType PitAttributeType
        {
            get { return _PitAttributeType; }
            set { _PitAttributeType = value;}
        }

        [Category("Column")]
        public bool Readonly
        {
            get { return _ReadOnly; }
            set { _ReadOnly = value; }
        }

        [Category("Column")]
        public bool ContentAutosize
        {
            get { return _ContentAutosize; }
            set{ _ContentAutosize = value;}
        }

        [Browsable(false)]
        [Category("Column")]
        public bool ContentWordWrap
        {
            get { return _ContentWordWrap; }
            set { _ContentWordWrap = value; }
        }

        [Category("Column")]
        public bool DisplayNameWordWrap
        {
            get { return _DisplayNameWordWrap; }
            set { _DisplayNameWordWrap = value; }
        }

        [Category("Comboboxitems")]
        public string[] ComboBoxItems
        {
            get { return _ComboboxItems; }
            set { _ComboboxItems = value; }
        }

        [Category("Textitems")]
        public bool MultilineText
        {
            get { return _MultiLineText; }
            set { _MultiLineText = value; }
        }
        #endregion
        #region AppointmentItem

        [Browsable(true)]
        [Category("Appointmentitem")]
        public string AppointDateAttribute
        {
            get { return _AppointDateAttribute; }
            set { _AppointDateAttribute = value; }
        }

        /// <summary>
        /// ToArray builds a new array on every call, so changing the returned array does not change
        /// the stored list. Items are added only through AddAppointmentComtextMenuItem.
        /// </summary>
        [Category("Appointmentitem"), Browsable(false)]
        public solroFen_AppointmentContextMenuItem[] AppointItemContextMenu
        {
            get
            {
                return _AppointItemContextMenu.ToArray();
            }
        }

        [Category("Appointmentitem"), Browsable(true)]
        public string AppointmentContextMenuClass
        {
            get
            {
                return _AppointItemContextMenuClass;
            }
            set
            {
                _AppointItemContextMenuClass = value;
            }
        }
        [Browsable(true), Category("Appointmentitem")]
        public string AppointItemContextMenuColorAttribute
        {
            get
            {
                return _AppointItemContextMenuColorAttribute;
            }
            set
            {
                _AppointItemContextMenuColorAttribute = value;
            }
        }
        [Browsable(true), Category("Appointmentitem")]
        public string AppointItemContextMenuDisplaynameShortAttribute
        {
            get
            {
                return _AppointItemContextMenuDisplaynameShortAttribute;
            }
            set
            {
                _AppointItemContextMenuDisplaynameShortAttribute = value;
            }
        }
        [Browsable(true), Category("Appointmentitem")]
        public string AppointItemContextMenuReferenceAttribute
        {
            get
            {
                return _AppointItemContextMenuReferenceAttribute;
            }
            set
            {
                _AppointItemContextMenuReferenceAttribute = value;
            }
        }
        [Browsable(true), Category("Appointmentitem")]
        public string AppointItemContextMenuDisplaynameLongAttribute
        {
            get
            {
                return _AppointItemContextMenuDisplaynameLongAttribute;
            }
            set
            {
                _AppointItemContextMenuDisplaynameLongAttribute = value;
            }
        }
        [Browsable(true), Category("Appointmentitem")]
        public string AppointItemContextMenuDefaultDisplaynameShort
        {
            get
            {
                return _AppointItemContextMenuDefaultDisplaynameShort;
            }
            set
            {
                _AppointItemContextMenuDefaultDisplaynameShort = value;
            }
        }
        /// <summary>
        /// Appends in call order. It does not check for duplicates or null.
        /// </summary>
        public void AddAppointmentComtextMenuItem(solroFen_AppointmentContextMenuItem item)
        {
            _AppointItemContextMenu.Add(item);
        }
        
        #endregion
        
        #region Overrides

        /// <summary>
        /// Produces text such as "C1  Start (begin), TEXT": the ident, two spaces, the display
        /// name, the attribute in parentheses, then the attribute type name.
        /// </summary>
        public override string ToString()
        {
            return Ident.ToString() + "  " + DisplayName + " (" + PitAttribute + "), " + PitAttributeType.ToString();
        }
        #endregion

        #region private - Definitions...

        private solroFen_eOrientation _Orientation;
        private int _tmpColumnWidth;
        private int _InitialColumnWidth;
        private bool _ContentWordWrap;
        private bool _DisplayNameWordWrap;
        private string[] _ComboboxItems;
        private bool _MultiLineText;
        private bool _ReadOnly;
        private bool _Needed;
        private bool _SetGroupHeaderEditable;
        private solroFen_ItemView _ColumnDescriptionView = new solroFen_ItemView();
        private solroFen_ItemView _DefaultDataItemView = new solroFen_ItemView();
        /// <summary>
        /// New columns default to the TEXT attribute type.
        /// </summary>
        private solroFen_eAttributeType _PitAttributeType = solroFen_eAttributeType.TEXT;
      private solroFen_SelectEntityInfo _referenceSelectEntityInfo = new solroFen_SelectEntityInfo(); 
      private string _PitAttribute = "";
        private string _PitReferenceDisplayname = "";
        private string _PitReferenceAttribute = "";
        private string _PitReferenceSortAttribute = "";
        private string _AppointItemContextMenuClass = "";
        private string _AppointItemContextMenuColorAttribute = "";
        private string _AppointItemContextMenuDisplaynameShortAttribute = "";
        private string _AppointItemContextMenuDisplaynameLongAttribute = "";
        private string _AppointItemContextMenuReferenceAttribute = "";
        private string _AppointItemContextMenuDefaultDisplaynameShort = "";
        private List<solroFen_AppointmentContextMenuItem> _AppointItemContextMenu = new List<solroFen_AppointmentContextMenuItem>();
        private string _DisplayName = "";
        /// <summary>
        /// ContentAutosize is the only flag here that defaults to true; the other bool fields start
        /// as false.
        /// </summary>
        private bool _ContentAutosize = true;
        private string _Ident = "";
        private string _AppointDateAttribute = "";
        #endregion
    }

  /// <summary>
  /// A user's saved grid layout: column widths, sort and group columns, window size and scroll
  /// position. It is stored and restored as XML.
  /// </summary>
  public class solroFen_GridUserDescription
  {
    public int Version
    {
      get { return _Version; }
      set { _Version = value; }
    }

    public System.Collections.Generic.List<int> ColumnWidths
    {
      get { return _ColumnWidths; }
      set { _ColumnWidths = value; }
    }
    public bool IsMainFormFullscreen
    {
      get { return _IsMainFormFullscreen; }
      set { _IsMainFormFullscreen = value; }
    }

    public int MainFormSizeWidth
    {
      get { return _mainFormSizeWidth; }
      set { _mainFormSizeWidth = value; }
    }

    public int MainFormSizeHeight
    {
      get { return _mainFormSizeHeight; }
      set { _mainFormSizeHeight = value; }
    }
    public System.Drawing.Point CustomScrollPosition
    {
      get { return _CustomScrollPosition; }
      set { _CustomScrollPosition = value; }
    }
    public SortGroupItem[] SortColumn
    {
      get { return _SortColumn; }
      set { _SortColumn = value; }
    }
    /// <summary>
    /// Sort and group columns have no initializer, so they stay null until they are assigned or
    /// read from XML.
    /// </summary>
    SortGroupItem[] _SortColumn;
    public SortGroupItem[] GroupColumn
    {
      get { return _GroupColumn; }
      set { _GroupColumn = value; }
    }
    SortGroupItem[] _GroupColumn;
    #region private - Definitions...

    /// <summary>
    /// Values used when nothing has been stored: version -1, fullscreen, an 800 by 600 window,
    /// scroll at the origin and no column widths.
    /// </summary>
    private int _Version = -1;
    private bool _IsMainFormFullscreen = true;
    private int _mainFormSizeWidth = 800;
    private int _mainFormSizeHeight = 600;
    private System.Drawing.Point _CustomScrollPosition = new System.Drawing.Point(0,0);
    private System.Collections.Generic.List<int> _ColumnWidths = new List<int>();
    #endregion

    #region Overrides

    /// <summary>
    /// Serializes the whole object by passing its own type to the XML helper. ReadFromXml reverses
    /// this.
    /// </summary>
    public string WriteToXml()
    {
      return solroFen_XMLHelper.ToXML(this, typeof(solroFen_GridUserDescription));
    }

    /// <summary>
    /// Casts the helper's result to this type. The XML is expected to come from WriteToXml.
    /// </summary>
    public static solroFen_GridUserDescription ReadFromXml(string xml)
    {
      return (solroFen_GridUserDescription)solroFen_XMLHelper.FromXML(xml,typeof (solroFen_GridUserDescription));
    }
    #endregion
  }

  /// <summary>
  /// Adds a class name, a value and an editable flag to the colour and font settings inherited from
  /// solroFen_ItemView.
  /// </summary>
  public class solroFen_ItemClassView : solroFen_ItemView
  {
    public string Value
    {
      get
      {
        return _Value;
      }
      set
      {
        _Value = value;
      }
    }

    private string _Value = "";
    public bool Editable
    {
      get
      {
        return _Editable;
      }
      set
      {
        _Editable = value;
      }
    }

    private bool _Editable = false;
    public string ClassName
    {
      get
      {
        return _ClassName;
      }
      set
      {
        _ClassName = value;
      }
    }

    private string _ClassName = "";

    /// <summary>
    /// Returns one line ending in a newline, made of the class name followed by the fore colour,
    /// back colour and font strings, separated by commas.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine(_ClassName
                    + ", " + this.ForeColorAsString
                    + ", " + this.BackColorAsString
                    + ", " + this.FontAsString ?? "");
      return sb.ToString();
    }

    /// <summary>
    /// The colours and font go to the base view; only the class name is stored here.
    /// </summary>
    public solroFen_ItemClassView(string className, Color foreColor, Color backColor, Font cellFont) :
      base(foreColor,
      backColor,
      cellFont)
    {
      _ClassName = className;
    }

    /// <summary>
    /// The default view is black text on white in 9-point Arial, with an empty class name.
    /// </summary>
    public solroFen_ItemClassView() :
      base(Color.Black,
      Color.White,
      new Font("Arial", 9))
    {
    }
  }
}
