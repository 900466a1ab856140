/*
 * Describes a planning grid's configuration (captions, permissions, sorting, grouping, time scale
 * and the column lists) and moves it to and from XML. Columns come from two lists, object columns
 * first and data columns after them. GetColumnDescription, GetColumnClass and MaxColumns address
 * the columns by one combined index. ReadFromXml checks the Version element to choose between the
 * current deserialization path and an older-format reader. InheritTimeScale expands the first
 * TIMESCALE data column into one column per time-scale entry, and RemoveTimeScale drops such
 * columns from both lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Drawing.Design;


namespace SelleNo
{
    //#########################################################################################################################################################
    public class solroFen_GridDescription
    {

        #region Attributes

        private string _FormCaption = "";
        private string _PrintCaption = "";
        private string _FormCaptionIcon = "";

        /// <summary>
        /// Class names for the two column lists; GetColumnClass returns one or the other depending
        /// on which list a combined column index falls in.
        /// </summary>
        private string _ObjectPitClass = "";
        private string _DataPitClass = "";
		/// <summary>
		/// Print support, row numbers and disabling passed items start off, while the derive, move,
		/// create, delete and copy flags below start on.
		/// </summary>
		private bool _UsePrintSupport;
		private bool _ShowRowNumber;
        private bool _CreateObjectDerived = true;
        private bool _CreateDataDerived = true;
        private bool _EnableMoveItem = true;
        private bool _CanCreateRow = true;
        private bool _CanDeleteRow = true;
        private bool _CanCopyRow = true;
        private bool _DisablePassedItems;

        /// <summary>
        /// Object columns take combined indexes 0 to Count-1 and data columns follow them; both
        /// lists start empty, so a new description has no columns.
        /// </summary>
        private List<solroFen_ColumnDescription> _ObjectColumnDescriptionList = new List<solroFen_ColumnDescription>();
        private List<solroFen_ColumnDescription> _DataColumnDescriptionList = new List<solroFen_ColumnDescription>();

        private string _AppointRessourceReferenceName = ""; // -> Tabellenzellen haben später die ID ihrer "Ressource" als Referenz
        bool _GroupCollapsed;
        /// <summary>
        /// The sorting, grouping and class-view arrays start null and stay null until set, so code
        /// reading them must check before iterating.
        /// </summary>
        SortGroupItem[] _SortColumn;
        SortGroupItem[] _GroupColumn;
        solroFen_ItemView[] _GroupItemViewList;
        solroFen_ItemClassView[] _AppointmentClassViewList;
        solroFen_GridTimeScale _TimeScale;
        int[] _groupDisplayColumns = null;

        /// <summary>
        /// Format version checked by ReadFromXml; it is hidden from the property grid, and the
        /// current load path accepts only 1.
        /// </summary>
        [Browsable(false)]
        public int Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        [Category("DataToObjectLink")]
        public string AppointRessourceReferenceName
        {
            get { return _AppointRessourceReferenceName; }
            set { _AppointRessourceReferenceName = value; }
        }

        [Category("Sorting")]
        public SortGroupItem[] SortColumns
        {
            get { return _SortColumn; }
            set { _SortColumn = value; }
        }

        [Category("Grouping")]
        public int[] GroupDisplayColumns
        {
            get { return _groupDisplayColumns; }
            set { _groupDisplayColumns = value; }
        }

        [Category("Grouping")]
        public SortGroupItem[] GroupColumns
        {
            get { return _GroupColumn; }
            set { _GroupColumn = value; }
        }

        /// <summary>
        /// The expandable converter lets the property grid open each view's members in place.
        /// </summary>
        [Category("Grouping")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public solroFen_ItemView[] GroupViewList
        {
            get { return _GroupItemViewList; }
            set { _GroupItemViewList = value; }
        }

        [Category("Grouping")]
        public bool GroupCollapsed
        {
            get { return _GroupCollapsed; }
            set { _GroupCollapsed = value; }
        }

        [Category("TimeScale")]
        public bool EnableTimeScale
        {
            get
            {
                return _EnableTimeScale;
            }

            // Setting true always replaces TimeScale with a new default instance, dropping any
            // configured one, and false clears it. The backing field starts true while TimeScale
            // starts null, because field initialisers do not run this setter.
            set
            {
                _EnableTimeScale = value;
                if (_EnableTimeScale)
                    TimeScale = new solroFen_GridTimeScale();
                else
                    TimeScale = null;
            }
        }

        /// <summary>
        /// Holds the entries that InheritTimeScale turns into columns; assigning it directly does
        /// not change EnableTimeScale.
        /// </summary>
        [Category("TimeScale")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public solroFen_GridTimeScale TimeScale
        {
            get
            {
                return _TimeScale;
            }

            set
            {
                _TimeScale = value;
            }
        }

        [Category("Global")]
        public bool ShowRowNumber
        {
            get
            {
                return _ShowRowNumber;
            }

            set
            {
                _ShowRowNumber = value;
            }
        }

        [Category("Global")]
        public bool UsePrintSupport
        {
            get
            {
                return _UsePrintSupport;
            }

            set
            {
                _UsePrintSupport = value;
            }
        }


        [Category("Global")]
        public string PrintCaption
        {
            get
            {
                return _PrintCaption;
            }

            set
            {
                _PrintCaption = value;
            }
        }

        [Category("Global")]
        public string FormCaption
        {
            get
            {
                return _FormCaption;
            }

            set
            {
                _FormCaption = value;
            }
        }

        [Category("Global")]
        public bool DisablePassedItems
        {
            get
            {
                return _DisablePassedItems;
            }

            set
            {
                _DisablePassedItems = value;
            }
        }

        [Category("Global")]
        public string FormCaptionIcon
        {
            get
            {
                return _FormCaptionIcon;
            }

            set
            {
                _FormCaptionIcon = value;
            }
        }

        [Category("Global")]
        public bool EnableMoveItem
        {
            get
            {
                return _EnableMoveItem;
            }

            set
            {
                _EnableMoveItem = value;
            }
        }
         [Category("Global")]
        public bool CanCreateRow
        {
            get
            {
                return _CanCreateRow;
            }

            set
            {
                _CanCreateRow = value;
            }
        }

        [Category("Global")]
        public bool CanDeleteRow
        {
            get
            {
                return _CanDeleteRow;
            }

            set
            {
                _CanDeleteRow = value;
            }
        }

        [Category("Global")]
        public bool CanCopyRow
        {
            get
            {
                return _CanCopyRow;
            }

            set
            {
                _CanCopyRow = value;
            }
        }
        [Category("Columns")]
        public bool CreateObjectDerived
        {
            get
            {
                return _CreateObjectDerived;
            }

            set
            {
                _CreateObjectDerived = value;
            }
        }

        [Category("Columns")]
        public bool CreateDataDerived
        {
            get
            {
                return _CreateDataDerived;
            }

            set
            {
                _CreateDataDerived = value;
            }
        }

        [Category("Columns")]
        [Browsable(true)]
        public string ObjectPitClass
        {
            get
            {
                return _ObjectPitClass;
            }

            set
            {
                _ObjectPitClass = value;
            }
        }

        [Category("Columns")]
        [Browsable(true)]
        public string DataPitClass
        {
            get
            {
                return _DataPitClass;
            }

            set
            {
                _DataPitClass = value;
            }
        }


        [Category("Columns")]
        [Browsable(true)]
        public solroFen_ItemClassView[] AppointmentClassViewList
        {
            get
            {
                return _AppointmentClassViewList;
            }

            set
            {
                _AppointmentClassViewList = value;
            }
        }

        [Category("Columns")]
        public List<solroFen_ColumnDescription> ObjectColumnDescriptionList
        {
            get
            {
                return _ObjectColumnDescriptionList;
            }

            set
            {
                _ObjectColumnDescriptionList = value;
            }
        }

        /// <summary>
        /// Edited through a custom collection editor in the property grid. This is the only list
        /// searched by GetTimeScaleColumn, AddContextMenuItem and InheritTimeScale.
        /// </summary>
        [Category("Columns")]
        [EditorAttribute(typeof(ColumnDescriptionCollectionEditor), typeof(UITypeEditor))]
        public List<solroFen_ColumnDescription> DataColumnDescriptionList
        {
            get
            {
                return _DataColumnDescriptionList;
            }

            set
            {
                _DataColumnDescriptionList = value;
            }
        }
        #endregion Attributes

        #region Userfunctions
        /// <summary>
        /// Ausgabe der GridDescription als XML
        /// </summary>
        /// <returns>gibt den Planungscontrol als XML zurück</returns>
        public string WriteToXml()
        {
            // Serialization is left to the XML helper; ReadFromXml expects the result to have a
            // root element named solroFen_GridDescription with a Version child.
            return solroFen_XMLHelper.ToXML(this, typeof(solroFen_GridDescription));
        }

        /// <summary>
        /// Laden einer Planungscontrol-Gilterbeschreibung
        /// </summary>
        /// <param name="xml">xml-String</param>
        /// <param name="absPath">optional</param>
        /// <returns>die geladene Beschreibung oder null bei unbekannter Version</returns>
        public static solroFen_GridDescription ReadFromXml(string xml, string absPath="")
        {
            // Version ermitteln
            XmlDocument xDoc = new XmlDocument();
            // LoadXml throws on malformed input, so a bad string fails before any version check.
            xDoc.LoadXml(xml);

            // The path is evaluated from the document, so it matches only when the root element is
            // named solroFen_GridDescription and Version is a direct child.
            XmlNode xnVersion = xDoc.SelectSingleNode("solroFen_GridDescription/Version");

            if (xnVersion != null)
            {
                // Only the exact text "1" is deserialized; any other text, including a 1 with
                // surrounding whitespace, returns null.
                if (xnVersion.InnerText == "1")
                {
                    solroFen_GridDescription desc = (solroFen_GridDescription)solroFen_XMLHelper.FromXML(xml, typeof(solroFen_GridDescription));

                    return desc;
                }
                else
                {
                    // in this version there are no other descriptions
                    return null;
                }
            }
            else
            {
                // A document with no Version element is treated as the older format and handed to
                // a separate reader.
                solroFen_ReadOldVersion ReadOld = new solroFen_ReadOldVersion();
                return ReadOld.Read(xml);
            }


            
        }

        /// <summary>
        /// Gibt die ColumnDescription der Zeitskala zurück
        /// </summary>
        public solroFen_ColumnDescription GetTimeScaleColumn()
        {
            // Returns the first TIMESCALE entry in the data list; object columns are not searched,
            // and null means there is none.
            foreach (solroFen_ColumnDescription ConDesc in DataColumnDescriptionList)
            {
                if (ConDesc.PitAttributeType == solroFen_eAttributeType.TIMESCALE)
                    return ConDesc;
            }
            return null;
        }

        /// <summary>
        /// Eintrag im Kontextmenü eines TimeItems
        /// </summary>
        /// <param name="item"></param>
		public void AddContextMenuItem(solroFen_AppointmentContextMenuItem item)
		{
            // A null item is ignored. Otherwise the item is added to every TIMESCALE data column,
            // not only the first.
            if (item == null)
            {
                return;
            }


			foreach (solroFen_ColumnDescription ConDesc in DataColumnDescriptionList)
			{
				if (ConDesc.PitAttributeType == solroFen_eAttributeType.TIMESCALE)
					ConDesc.AddAppointmentComtextMenuItem(item);
			}

		}

        /// <summary>
        /// Removes every TIMESCALE column from both lists. Matches are gathered first and removed
        /// afterwards, so the index loop does not skip entries while the list shrinks; the helper
        /// list is cleared between the two passes.
        /// </summary>
        public void RemoveTimeScale()
        {
            List<solroFen_ColumnDescription> delColList = new List<solroFen_ColumnDescription>();

            for (int i = 0; i < ObjectColumnDescriptionList.Count; i++)
            {
                if (ObjectColumnDescriptionList[i].PitAttributeType == solroFen_eAttributeType.TIMESCALE)
                {
                    delColList.Add(ObjectColumnDescriptionList[i]);
                }
            }

            foreach (solroFen_ColumnDescription item in delColList)
            {
                ObjectColumnDescriptionList.Remove(item);
            }

            delColList.Clear();

            for (int i = 0; i < DataColumnDescriptionList.Count; i++)
            {
                if (DataColumnDescriptionList[i].PitAttributeType == solroFen_eAttributeType.TIMESCALE)
                {
                    delColList.Add(DataColumnDescriptionList[i]);
                }
            }

            foreach (solroFen_ColumnDescription item in delColList)
            {
                DataColumnDescriptionList.Remove(item);
            }

            delColList.Clear();
        }

        /// <summary>
        /// Erzeuge die Zeitskala-Columns aus der TimeScale-Attribute
        /// </summary>
        public void InheritTimeScale()
        {
			
			// Nothing happens without a TimeScale. With one, only the first TIMESCALE data column
			// is replaced.
			if (TimeScale != null)
			{
				int idx = -1;
				//wenn schon eine Timescalecolumn vorhanden ist, dann entfernen
				for (int i = 0; i < DataColumnDescriptionList.Count;i++ )
				{
					if (DataColumnDescriptionList[i].PitAttributeType == solroFen_eAttributeType.TIMESCALE)
					{
						idx = i;
						break;
					}
				}
				//nix zu tun wenn nicht vorhanden
				if (idx == -1)
                    return;

                // The TIMESCALE column's settings are copied into a template before RemoveAt, so
                // they remain available for each generated column.
                solroFen_ColumnDescription wourcolDesc = new solroFen_ColumnDescription();
                wourcolDesc.AppointDateAttribute = DataColumnDescriptionList[idx].AppointDateAttribute;
                wourcolDesc.AppointItemContextMenuColorAttribute = DataColumnDescriptionList[idx].AppointItemContextMenuColorAttribute;
                wourcolDesc.AppointItemContextMenuDisplaynameLongAttribute = DataColumnDescriptionList[idx].AppointItemContextMenuDisplaynameLongAttribute;
                wourcolDesc.AppointItemContextMenuDisplaynameShortAttribute = DataColumnDescriptionList[idx].AppointItemContextMenuDisplaynameShortAttribute;
                wourcolDesc.AppointItemContextMenuReferenceAttribute = DataColumnDescriptionList[idx].AppointItemContextMenuReferenceAttribute;
                wourcolDesc.AppointmentContextMenuClass = DataColumnDescriptionList[idx].AppointmentContextMenuClass;
                wourcolDesc.AppointItemContextMenuDefaultDisplaynameShort = DataColumnDescriptionList[idx].AppointItemContextMenuDefaultDisplaynameShort;
                wourcolDesc.PitAttribute = DataColumnDescriptionList[idx].PitAttribute;
                wourcolDesc.PitAttributeType = DataColumnDescriptionList[idx].PitAttributeType;
                wourcolDesc.Readonly = DataColumnDescriptionList[idx].Readonly;
                // Only the colours of the two views are carried over; their fonts are not.
                wourcolDesc.ColumnDescriptionView.BackColor = DataColumnDescriptionList[idx].ColumnDescriptionView.BackColor;
                wourcolDesc.ColumnDescriptionView.ForeColor = DataColumnDescriptionList[idx].ColumnDescriptionView.ForeColor;
                wourcolDesc.DefaultDataItemView.BackColor = DataColumnDescriptionList[idx].DefaultDataItemView.BackColor;
                wourcolDesc.DefaultDataItemView.ForeColor = DataColumnDescriptionList[idx].DefaultDataItemView.ForeColor;
                wourcolDesc.SetGroupHeaderEditable = DataColumnDescriptionList[idx].SetGroupHeaderEditable;

                //Remove Timescale
                DataColumnDescriptionList.RemoveAt(idx);

                //erzeuge Columns
                if (idx > -1)
                {
                    // Each new column is inserted at the same index while lineC is walked
                    // backwards, which leaves the columns in lineC order. With idx 2 and entries
                    // A, B, C: C goes in at 2, B at 2 pushes C to 3, then A at 2, giving A, B, C
                    // at indexes 2 to 4.
                    for (int i = TimeScale.lineC.Count - 1; i >= 0; i--)
                    {
                        solroFen_ColumnDescription newcolDesc = new solroFen_ColumnDescription();
                        // Each generated column takes its header text from the entry's Value and
                        // its Ident from the entry's ID.
                        newcolDesc.DisplayName = TimeScale.lineC[i].Value;
                        newcolDesc.Ident = TimeScale.lineC[i].ID.ToString();

                        newcolDesc.AppointDateAttribute = wourcolDesc.AppointDateAttribute;
                        newcolDesc.AppointItemContextMenuColorAttribute = wourcolDesc.AppointItemContextMenuColorAttribute;
                        newcolDesc.AppointItemContextMenuDisplaynameLongAttribute = wourcolDesc.AppointItemContextMenuDisplaynameLongAttribute;
                        newcolDesc.AppointItemContextMenuDisplaynameShortAttribute = wourcolDesc.AppointItemContextMenuDisplaynameShortAttribute;
                        newcolDesc.AppointItemContextMenuReferenceAttribute = wourcolDesc.AppointItemContextMenuReferenceAttribute;
                        newcolDesc.AppointmentContextMenuClass = wourcolDesc.AppointmentContextMenuClass;
                        newcolDesc.AppointItemContextMenuDefaultDisplaynameShort = wourcolDesc.AppointItemContextMenuDefaultDisplaynameShort;
                        newcolDesc.PitAttribute = wourcolDesc.PitAttribute;
                        newcolDesc.PitAttributeType = wourcolDesc.PitAttributeType;
                        newcolDesc.Readonly = wourcolDesc.Readonly;

                        // New views are built for each column, so the columns share no view
                        // objects; each view gets the default Arial 9 font and only the template's
                        // colours.
                        solroFen_ItemView itemView = new solroFen_ItemView();
                        itemView.ForeColor = wourcolDesc.DefaultDataItemView.ForeColor;
                        itemView.BackColor = wourcolDesc.DefaultDataItemView.BackColor;

                        solroFen_ItemView coldescView = new solroFen_ItemView();
                        coldescView.ForeColor = wourcolDesc.ColumnDescriptionView.ForeColor;
                        coldescView.BackColor = wourcolDesc.ColumnDescriptionView.BackColor;

                        newcolDesc.ColumnDescriptionView = coldescView;
                        newcolDesc.DefaultDataItemView = itemView;

                        newcolDesc.SetGroupHeaderEditable = wourcolDesc.SetGroupHeaderEditable;
                        DataColumnDescriptionList.Insert(idx, newcolDesc);

                    }
                }


            }
        }

        public void Tester()
        {
            MessageBox.Show("asdfasd");
        }

        /// <summary>
        /// Anzahl der Grid-Columns (ObjectColumns + DataColumns)
        /// </summary>
        /// <param name="idx">Spaltenindex, muss innerhalb der Gesamtanzahl liegen</param>
        /// <returns>Count der Columns, -1 wenn idx außerhalb liegt</returns>
        public int MaxColumns(int idx)
        {
            // Returns the combined column count only when idx is inside it. With 2 object and 3
            // data columns, idx 4 gives 5, while idx 5 or -1 gives -1.
            if (idx >= 0 && idx < ObjectColumnDescriptionList.Count + DataColumnDescriptionList.Count)
            {
                return ObjectColumnDescriptionList.Count + DataColumnDescriptionList.Count;
            }
            else
                return -1;
        }

        /// <summary>
        /// Überfahrt über die ObjectColumns und die DataColumns
        /// </summary>
        /// <param name="col">laufende Spalte beide Arrays von 0-n</param>
        /// <returns>Die ColumnDescriptionclass für dieses Column</returns>
        public solroFen_ColumnDescription GetColumnDescription(int col)
        {
			// Indexes past the object list are shifted into the data list. With 2 object and 3
			// data columns, col 3 maps to data column 1, while col 5 is out of range and falls
			// through to null, as does any negative col.
			if (col >= ObjectColumnDescriptionList.Count)
			{
				if ((col - ObjectColumnDescriptionList.Count) < DataColumnDescriptionList.Count)
					return DataColumnDescriptionList[col - ObjectColumnDescriptionList.Count];
			}
			else if (col >= 0)
				return ObjectColumnDescriptionList[col];

            return null;
        }

        public string GetColumnClass(int col)
        {
            // Uses the same index mapping as GetColumnDescription but returns the class name of
            // the list the index falls in, or an empty string when col is outside both lists.
            if (col >= ObjectColumnDescriptionList.Count)
            {
                if ((col - ObjectColumnDescriptionList.Count) < DataColumnDescriptionList.Count)
                    return DataPitClass;
            }
            else if (col >= 0)
                return ObjectPitClass;

            return String.Empty;
        }

        #endregion Userfunctions

        /// <summary>
        /// Sets the version to 1, the only one the current ReadFromXml path accepts.
        /// </summary>
        public void SetCurrentVersion()
        {
            _Version = 1;
        }

        #region Privateproperties

        private bool _EnableTimeScale = true;


        /// <summary>
        /// Versions...currenttly uses 1
        /// </summary>
        private int _Version = 1;
  
     	#endregion PrivateProperties

    }

}
