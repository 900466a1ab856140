using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SolroFen.Designer.Controls
{
    /// <summary>
    /// PitData represents one slice of a PitDataList.
    /// </summary>
    public struct PitData
    {
        #region Fields of PitData

        /// <summary>
        /// Field to describe the value of the key
        /// </summary>
        private string _Value;

        /// <summary>
        /// Field to describe the displayed key in the editor
        /// </summary>
        private string _Key;

        #endregion


        #region Properties of PitData
        /// <summary>
        /// Get or set the value of the row
        /// </summary>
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

        /// <summary>
        /// Get or set the key of the row
        /// </summary>
        public string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                _Key = value;
            }
        }
        #endregion

        #region Methods of PitData

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">Value of the DataFieldEditor</param>
        /// <param name="key">Key of the DataFieldEditor</param>
        public PitData(string value, string key)
        {
            _Value = value;
            _Key = key;
        }

        /// <summary>
        /// Prints the desired out put of the pitdatalist
        /// </summary>
        /// <returns>"Key: Value"</returns>
        public override string ToString()
        {
            string printReturn = Key;
            if (!string.IsNullOrEmpty(Value))
            {
                printReturn = printReturn + ": " + Value;
            }
            return printReturn;
        }

        #endregion
    }

    /// <summary>
    /// The PitDataList holds PitData datas including all Key responsible stuff.
    /// No UI stuff is yet realized.
    /// </summary>
    public class PitDataList : List<PitData>
    {
        #region Membervariables
        private String _dataString;
        #endregion

        #region Ctor

        /// <summary>
        /// Constructor of PitDataList.
        /// </summary>
        /// <param name="dataFieldString">A DataFieldString delivered from e.g. AttributeText to create a list of controls' PitData easily.</param>
        public PitDataList(string dataFieldString)
        {
            _dataString = dataFieldString;

            foreach (string element in dataFieldString.Split('|'))
            {
                string[] keyValuePair = element.Split('=');
                if (keyValuePair[0] != string.Empty)
                {
                    if (keyValuePair.Length > 1)
                    {
                        this.Add(new PitData(keyValuePair[1], keyValuePair[0]));
                    }
                    else
                    {
                        this.Add(new PitData(string.Empty, keyValuePair[0]));
                    }
                }
            }
        }
        #endregion

        #region Properties of PitDataList
        /// <summary>
        /// Artificial get-only property. Delivers the PitDataList as input for DataFieldEditor.
        /// </summary>
        public string AsDataFieldString
        {
            get
            {
                return ToString();
            }
        }

        #endregion

        #region Methods of PitDataList

        /// <summary>
        /// ToString method describes to output of the PitDataList.
        /// </summary>
        /// <returns>"|Key1= |Key2=Value2"</returns>
        public override string ToString()
        {
            _dataString = string.Empty;
            for (int i = 0; i < this.Count; i++)
            {
                // always write the keys
                _dataString += "|" + this[i].Key;
                
                // only write in the value, if it is available.
                if (this[i].Value != null)
                {
                    _dataString += "=" + this[i].Value;
                }
            }

            return _dataString;
        }
        #endregion
    }

    /// <summary>
    /// List of StandardProperties.
    /// </summary>
    /// 
    public class StandardPropList : List<StandardProperties>
    {
        #region Fields of StandardPropList

        /// <summary>
        /// Saved string of hidden Attributes.
        /// </summary>
        private string _string;

        #endregion

        #region Methods of StandardPropList

        /// <summary>
        /// Method to create a list of unneeded standard properties.
        /// </summary>
        /// <returns>string in the form "Name;XYVal;...</returns>
        public string GetUnbrowsableProperties()
        {
            _string = string.Empty;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Needed == false)
                {
                    _string = _string + this[i].Key + ";";
                }
            }
            return _string;
        }

        /// <summary>
        /// Method to create a list of needed standard properties.
        /// </summary>
        /// <returns>string in the form "Name;XYVal;...</returns>
        public string GetNeededProperties()
        {
            _string = string.Empty;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Needed == true)
                {
                    _string = _string + this[i].Key + ";";
                }
            }
            return _string;
        }

        #endregion    

    }

    /// <summary>
    /// A StandardProperties stands for one property of a control which is connected to a base data valiue.
    /// </summary>
    /// <remarks>With such a list e.g. position XY or a name can be deactivated.</remarks>
    public struct StandardProperties
    {
        #region Fields of StandardProperties

        /// <summary>
        /// Describes the base data value of a PropertyDefinition of a control.
        /// </summary>
        private SolroFen.Designer.Controls.ComponentModel.PropertyDefinition _Property;
        
        /// <summary>
        /// True, if the Value is needed by the control. False otherwise.
        /// </summary>
        private bool _Needed;

        private bool _Browsable;

        #endregion

        #region Properties of StandardProperties

        /// <summary>
        /// Getter of the StandardProperty.
        /// </summary>
        public SolroFen.Designer.Controls.ComponentModel.PropertyDefinition Property
        {
            get 
            {
                return _Property;
            }
        }

        /// <summary>
        /// Getter for the needed string of a property.
        /// </summary>
        public bool Needed
        {
            get
            {
                return _Needed;
            }
        }

        /// <summary>
        /// Getter for the browsable string of a property.
        /// </summary>
        public bool Browsable
        {
            get
            {
                return _Browsable;
            }
        }

        public string Key
        {
            get
            {
                return _Property.Key;
            }
        }

        public Type Typ
        {
            get 
            { 
                return _Property.Typ; 
            }
        }

        public string DisplayName
        {
            get 
            { 
                return _Property.DisplayName; 
            }
        }

        public string Description
        {
            get 
            { 
                return _Property.Description; 
            }
        }

        public string Category
        {
            get 
            { 
                return _Property.Category; 
            }
        }
    

        #endregion

        #region Methods of StandardProperties

        /// <summary>
        /// Constructor of the StandardProperty class.
        /// </summary>
        /// <param name="property">A BasePropertyDefintion class, which symbolizes the property.</param>
        /// <param name="needed">True, if the property/attribute is needed by the script. False otherwaise.</param>
        /// <param name="browsable">True, if the porperty should be browsable. False otherwise.</param>
        public StandardProperties(SolroFen.Designer.Controls.ComponentModel.PropertyDefinition property, bool needed, bool browsable)
        {
            _Property = property;
            _Needed = needed;
            _Browsable = browsable;
        }

        /// <summary>
        /// Constructor of the StandardProperty class.
        /// </summary>
        /// <param name="property">Describes the base data value of a PropertyDefinition of a control.</param>
        /// <param name="needed">True, if the Value is needed by the control. False otherwise.</param>
        public StandardProperties(SolroFen.Designer.Controls.ComponentModel.PropertyDefinition property, bool needed)
        {
            _Property = property;
            _Needed = needed;
            _Browsable = true;
        }

        #endregion
    }
}
