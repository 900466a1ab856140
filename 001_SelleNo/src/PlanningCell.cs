/*
 * Holds display data for a SourceGrid-based grid: a row header cell linked to its data row and
 * grid row, a data row that keeps its attribute values with its grid and data indexes, and a view
 * object with foreground, background and font. The view exposes each colour and the font twice.
 * The typed properties are for code and carry XmlIgnore, so XML serialization reads and writes the
 * string forms instead. Both view constructors go through InitClass, so a view always starts with
 * all three values set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;


namespace SelleNo
{
    //#########################################################################################################################################################
    /// <summary>
    /// CellView Class to save source grid cell information
    /// </summary>
    public class solroFen_RowColumn : SourceGrid.Cells.RowHeader
    {
        /// <summary>
        /// Links this header cell back to the data row whose values it labels; the constructor only
        /// takes text, so this stays null until assigned.
        /// </summary>
        public solroFen_DataRow DataRow {get; set;}
        
        /// <summary>
        /// Passes the header text straight to the SourceGrid row header; DataRow and GridRow are
        /// left for the caller to set.
        /// </summary>
        public solroFen_RowColumn(string text) : base(text) { }

        public solroFen_GridRow GridRow { get; set; }
    }

    //#########################################################################################################################################################
    public class solroFen_DataRow
    {
        /// <summary>
        /// Array of values of the datarow, [0] = internal ID
        /// </summary>
        public List<solroFen_AttributeValue> ColList = new List<solroFen_AttributeValue>();
        /// <summary>
        /// Index of the grid row
        /// </summary>
        public int GridRow = -1;
        /// <summary>
        /// Data-source row index; like GridRow it starts at -1, so -1 marks an index that has not
        /// been assigned.
        /// </summary>
        public int DataRow = -1;
        /// <summary>
        /// PitEntity id
        /// </summary>
        public string pitEntityID = "";

        /// <summary>
        /// Builds a multi-line text: the entity id and both indexes first, then one line per entry
        /// in ColList order. A null entry or a null Value prints as an empty string instead of
        /// throwing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("PitID  " + pitEntityID);
            sb.AppendLine("DataRow  " + DataRow.ToString());
            sb.AppendLine("GridRow  " + GridRow.ToString());

            foreach (var item in ColList)
            {
                sb.AppendLine("Value = " + (item != null && item.Value != null ? item.Value.ToString() : "") + "   DisplayName = " + (item != null ? item.DisplayName : ""));
            }

            return sb.ToString();
        }
        
    }



    //#########################################################################################################################################################
    /// <summary>
    /// CellView Class to save source grid cell information
    /// </summary>
    public class solroFen_ItemView
    {

        #region Attributtes

        /// <summary>
        /// The foreground defaults to black even before a constructor runs; the background and font
        /// are only filled in by InitClass.
        /// </summary>
        private Color _ForeColor = Color.Black;
        private Color _BackColor;
        private Font _CellFont;
        /// <summary>
        /// Cell ForeColor
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }

        /// <summary>
        /// Cell BackColor as string
        /// </summary>
        [Category("ViewDescription")]
        [Browsable(false)]
        public string BackColorAsString
        {
            // Uses the Color type converter in both directions, so a string produced here reads
            // back through the setter to the same colour.
            get { return TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(_BackColor); }
            set
            {
                TypeConverter c = TypeDescriptor.GetConverter(typeof(Color));
                _BackColor = (Color)c.ConvertFromString(value);
            }
        }
        /// <summary>
        /// Cell BackColor
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        /// <summary>
        /// Cell ForeColor as String
        /// </summary>
        [Category("ViewDescription")]
        [Browsable(false)]
        public string ForeColorAsString
        {
            get { return TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(_ForeColor); }
            set
            {
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(Color));
                _ForeColor = (Color)converter.ConvertFromString(value);
            }
        }

        /// <summary>
        /// Get the FontClass
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Font CellFont
        {
            get { return _CellFont; }
            set { _CellFont = value; }
        }

        /// <summary>
        /// Serialized form of CellFont. The getter writes the Font converter's text. The setter
        /// parses the string by hand, accepts two shapes, and falls back to Arial at size 10,
        /// regular, for any part it cannot find.
        /// </summary>
        [Category("ViewDescription")]
        [Browsable(false)]
        public string FontAsString
        {
            get { return TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_CellFont); }
            set
            {
                //- wenn Font.FontFamily = Microsoft Sans Serif und die Size=8,5 ergibt sich folgender string: [Font: Name=Microsoft Sans Serif, Size=8,5, Units=3, GdiCharSet=1, GdiVerticalFont=False]
                //- wird von Font.FontFamily geändert dann ergibt sich daraus folgender string: Name=Cambria; Size=8,5; Units=3; GdiCharSet=1; GdiVerticalFont=False

                string _font = "Arial";
                float _fontSize = 10;

                string toParse = value;
                // A semicolon selects the first shape: name and size separated by ';', with the
                // size in German number format. For example "Cambria; 8,5pt" gives Cambria at 8.5.
                if (toParse.IndexOf(';') != -1)
                {
                    //das hier ist der CurrentText
                    string[] s = toParse.Split(';');
                    if (s.Length > 0)
                        _font = s[0];
                    if (s.Length > 1)
                        _fontSize = float.Parse(s[1].Replace("pt", "").Trim(), new CultureInfo("de-DE").NumberFormat);
                }
                else
                {
                    //das hier ist der DefaultText
                    string[] s = toParse.Split(',');
                    // Otherwise the string is read in the comma shape, as in "Arial, 9pt,
                    // style=Bold". The first part is the name, and the second part has "pt"
                    // removed and is parsed in US format, giving 9. A string with no comma becomes
                    // the whole font name at size 10.
                    if (s.Length > 0)
                        _font = s[0];
                    if (s.Length > 1)
                        _fontSize = float.Parse(s[1].Replace("pt", "").Trim(), new CultureInfo("en-US").NumberFormat);
                }

                FontStyle _fontStyle = FontStyle.Regular;
                // The style is everything after "style=", parsed case-insensitively as FontStyle,
                // so "style=Bold, Italic" combines both flags; without the marker the font stays
                // regular.
                int styleIndex = toParse.IndexOf("style=", StringComparison.OrdinalIgnoreCase);
                if (styleIndex != -1)
                    _fontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), toParse.Substring(styleIndex + 6).Trim(), true);

                // The parsed name, size and style always produce a new Font, which is assigned
                // directly to the backing field.
                _CellFont = new Font(_font, _fontSize, _fontStyle);
            }
        }

        #endregion //Attributtes

        #region Constructors

        /// <summary>
        /// Constructor for solroFen_ItemView
        /// </summary>
        public solroFen_ItemView()
        {
            //////////////////////////////////////////////////
            // INIT DEFAULT
            //////////////////////////////////////////////////
            InitClass(Color.Black, Color.White, new Font("Arial", 9));
        }

        /// <summary>
        /// Konstruktor für solroFen_ItemView
        /// </summary>
        /// <param name="foreColor">Standardvordergrundfarbe</param>
        /// <param name="backColor">Standardhintergrundfarbe</param>
        /// <param name="cellFont">Standardschriftart</param>
        public solroFen_ItemView(Color foreColor, Color backColor, Font cellFont)
        {
            // Stores the given Font reference as is, so the caller's Font object is shared with
            // this view.
            InitClass(foreColor, backColor, cellFont);
        }

        /// <summary>
        /// Shared by both constructors, so default and explicit values are set in one place.
        /// </summary>
        protected void InitClass(Color foreColor, Color backColor, Font cellFont)
        {

            _ForeColor = foreColor;
            _BackColor = backColor;
            _CellFont = cellFont;
        }

        #endregion //Constructors

        #region Userfunctions
        /// <summary>
        /// Joins the foreground, background and font strings into one comma-separated line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine((this.ForeColorAsString + ", " + this.BackColorAsString + ", " + this.FontAsString)??"" );

            return sb.ToString();
        }
        #endregion
    }

}
