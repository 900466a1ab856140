/*
 * Holds one value together with its display text, and optionally a class name, entity id, sort
 * reference and appointment date. Each longer constructor sets the same fields as the shorter one
 * and adds one more. ToString shows only the value and display name.
 */
using System;

namespace SelleNo
{
    public class solroFen_AttributeValue
    {
        #region "Attributes"
            /// <summary>
            /// Defaults to true, so every new instance counts as stored until IsInDB is set to
            /// false.
            /// </summary>
            private bool _IsInDB = true;
            public string Classname { get; set; }
            public object Value { get; set; }
            public string DisplayName { get; set; }
            public string EntityID { get; set; }
            public object ReferenceSortAttributeValue { get; set; }

            /// <summary>
            /// Stays DateTime.MinValue unless the four-argument constructor or the setter assigns
            /// it.
            /// </summary>
            public System.DateTime AppointmentDate { get; set; }

            public bool IsInDB { get { return _IsInDB; } set { _IsInDB = value; } }
        #endregion

        #region "Constructor and Init"

        public solroFen_AttributeValue() { }

        
        public solroFen_AttributeValue(object value, string displayaName)
        {
            this.Value = value;
            this.DisplayName = displayaName;
        }

        public solroFen_AttributeValue(object value, string displayaName, string className)
        {
            this.Value = value;
            this.DisplayName = displayaName;
            this.Classname = className;
        }


        public solroFen_AttributeValue(object value, string displayaName, string className, System.DateTime appointdate)
        {
            this.Value = value;
            this.DisplayName = displayaName;
            this.Classname = className;
            AppointmentDate = appointdate;
        }
        #endregion

        public override string ToString()
        {
            string str = "";
            // A null Value yields an empty string, even when DisplayName is set.
            if (this.Value != null)
            {
                str = "Value: -> " + this.Value.ToString() + "    DisplayName: -> " + DisplayName;
            }

            return str;
        }
    }
}
