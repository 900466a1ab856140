/*
 * Holds one appointment context menu entry: its ID, the Item text written into a cell, a display
 * name for the menu, a default flag and a background colour. The colour is kept out of XML
 * serialization, so BackColorAsString carries it as text through the Color TypeConverter.
 */
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;

namespace SelleNo
{
    public class solroFen_AppointmentContextMenuItem
    {
        // Die Reihenfolge der Properties ist relevant!!!!!!!!!!!
        private string _Item;
        private int _ID;
        private bool _IsDefault;
        public bool IsDefault
        {
            get { return _IsDefault; }
            set { _IsDefault = value; }
        }

        public string Item
        {
            get { return _Item; }
            set { _Item = value; }
        }

        private string _DisplayName;
        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        private Color _BackColor;
        [XmlIgnore]
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        [ReadOnly(true)]
        public string BackColorAsString
        {
            get 
            {
                
                // Turns the colour into text with the Color converter, for example Color.Red gives
                // "Red"; the setter parses that text back, and text that is not a colour throws.
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(Color));

                return converter.ConvertToString(_BackColor);               
            }
            set
            {
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(Color));
                _BackColor = (Color)converter.ConvertFromString(value);
            }
        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public override string ToString()
        {
            // Example: ID 3, Item "A" and a red background give "3, A, Red".
            return ID.ToString() + ", " + Item + ", " + BackColorAsString;
        }
    }
}
