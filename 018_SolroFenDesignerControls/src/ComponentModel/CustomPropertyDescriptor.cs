/*
 * Exposes an additional property as a property descriptor, so that a property grid can show and
 * edit it on a BaseControl. Name, description, type and default value come from the wrapped
 * AdditionalProperty. The current value is held in the descriptor itself, not read from the
 * component. Setting a value also writes it into the control's DataFieldList as key/value data,
 * keeping an entry only while the value differs from the default.
 */
using System;
using System.ComponentModel;
using SolroFen.Designer.Controls.Properties;

namespace SolroFen.Designer.Controls.ComponentModel
{
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        #region Variables
        private AdditionalProperty _prop;
        private string _propName;
        private object _propValue;
        #endregion
        #region  Construction
        public CustomPropertyDescriptor(AdditionalProperty property)
            : base(property.DisplayName, null)
        {
            _prop = property;
            // The value starts at the default, so ShouldSerializeValue returns false until
            // SetValue stores something else.
            _propValue = this.DefaultValue;
        }
        #endregion
        #region Properties

        public string Property
        {
            get { return _propName; }
            set { _propName = value; }
        }
        public string Key
        {
            get { return _prop.Key; }
        }
        public override TypeConverter Converter
        {
            // The converter follows PropertyType, so a property typed bool gets the standard
            // boolean converter.
            get { return TypeDescriptor.GetConverter(PropertyType); }
        }
        public override string Category
        {
            get { return Model.Locale.GetTranslation(Resources.SRAdditionalPropertyCategory); }
        }
        public override string DisplayName
        {
            get
            {
                return _prop.DisplayName;
            }

        }
        public override string Description
        {
            get
            {
                return _prop.Description;
            }
        }
        public override bool IsReadOnly
        {
            get { return false; }
        }
        public override Type PropertyType
        {
            get
            {
                return _prop.PropertyType;
            }
        }
        public object DefaultValue
        {
            get
            {
                return _prop.DefaultValue;
            }
        }
        #endregion

        #region Overrides
        public override bool CanResetValue(object component)
        {
            return true;
        }
        public override Type ComponentType
        {
            get
            {
                return typeof(BaseControl);
            }
        }

        /// <summary>
        /// The component argument is ignored; the value returned is whatever this descriptor
        /// instance last stored.
        /// </summary>
        public override object GetValue(object component)
        {
            return _propValue;
        }
        
        public override void ResetValue(object component)
        {
            this.SetValue(component, this.DefaultValue);
        }
        

        public override void SetValue(object component, object value)
        {
            PitData data = new PitData(value.ToString(), this.Key);
            // With no list, the method returns before _propValue is updated, so GetValue keeps
            // returning the old value.
            if ((component as BaseControl).DataFieldList == null)
            {
                return;
            }
            // Existiert schon ein Eintrag?
            for (int i = 0; i < (component as BaseControl).DataFieldList.Count; i++)
            {
                if (data.Key == (component as BaseControl).DataFieldList[i].Key)
                {
                    // The values are compared as strings, so an int 5 against a default of "5"
                    // counts as equal and the entry is dropped.
                    if (value.ToString() == this.DefaultValue.ToString())
                    {
                        // Wert=Default, daher keine Daten mehr notwendig
                        (component as BaseControl).DataFieldList.Remove((component as BaseControl).DataFieldList[i]);
                    }
                    else
                    {
                        // neuen Wert speichern
                        (component as BaseControl).DataFieldList[i] = data;
                    }
                    _propValue = value;
                    // Liste neu verteilen
                    (component as BaseControl).DataFieldList = (component as BaseControl).DataFieldList;
                    return;
                }
            }
            // noch kein Eintrag vorhanden -> neu anlegen
            if (value.ToString() != this.DefaultValue.ToString()) 
                (component as BaseControl).DataFieldList.Add(data);
            _propValue = value;
            // Liste neu verteilen
            (component as BaseControl).DataFieldList = (component as BaseControl).DataFieldList;
        }

        public override bool ShouldSerializeValue(object component)
        {
            // Here object.Equals is used rather than the string comparison in SetValue, so an int
            // 5 against a default "5" still counts as non-default.
            return (!object.Equals(_propValue, this.DefaultValue));
        }
        #endregion

    }
}
