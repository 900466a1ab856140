/*
 * Exposes one native setting as a PropertyGrid property. GetValue and SetValue ignore the
 * component and only read or write _value, so edits stay inside this descriptor until Save, which
 * CategoryTreeNode.Save calls. _oldValue is the value ResetValue returns to and
 * ShouldSerializeValue compares against. Display name, category and description come from native
 * text through GenerateAttributes.
 */
using System;
using System.ComponentModel;

namespace Managed
{
    public partial class SettingsPropertyDescriptor : PropertyDescriptor
    {
        private object _value;
        private object _oldValue;

        private unsafe CSolroFen_SettingDescriptor* m_pSettingDescriptor;

        /// <summary>
        /// Reads the setting's value by its data type; _value and _oldValue start as the same
        /// object.
        /// </summary>
        public unsafe SettingsPropertyDescriptor(CSolroFen_SettingDescriptor* pSettingDescriptor)
            : base(ToFirstUpperString(new string(pSettingDescriptor->m_pszSettingName->m_pText)), null)
        {
            m_pSettingDescriptor = pSettingDescriptor;
            AttributeArray = GenerateAttributes();

            switch (pSettingDescriptor->m_eDataType)
            {
                case CSolroFen_Setting.DataType.Integer:
                    _value = pSettingDescriptor->m_nValue;
                    break;
                case CSolroFen_Setting.DataType.Decimal:
                    _value = pSettingDescriptor->m_decValue;
                    break;
                default:
                    _value = new string(pSettingDescriptor->m_pszValue->m_pText);
                    break;
            }
            _oldValue = _value;
        }

        /// <summary>
        /// Writes the current value back to the native descriptor.
        /// </summary>
        public unsafe void Save()
        {
            switch (m_pSettingDescriptor->m_eDataType)
            {
                case CSolroFen_Setting.DataType.Integer:
                    m_pSettingDescriptor->m_nValue = (int)_value;
                    break;
                case CSolroFen_Setting.DataType.Decimal:
                    m_pSettingDescriptor->m_decValue = (decimal)_value;
                    break;
                default:
                    m_pSettingDescriptor->m_pszValue = CSolroFen_String.Create((string)_value);
                    break;
            }
        }

        /// <summary>
        /// Throws when no native descriptor is set; each string is read from a null-terminated char
        /// pointer.
        /// </summary>
        private unsafe Attribute[] GenerateAttributes()
        {
            CSolroFen_SettingDescriptor* pSettingDescriptor = m_pSettingDescriptor;
            if (null == pSettingDescriptor)
            {
                throw new Exception();
            }

            Attribute[] attrs = new Attribute[3];
            attrs[0] = new DisplayNameAttribute(new string(m_pSettingDescriptor->m_pszSettingName->m_pText));
            attrs[1] = new CategoryAttribute (new string(m_pSettingDescriptor->m_pszCategoryName->m_pText));
            attrs[2] = new DescriptionAttribute(new string(m_pSettingDescriptor->m_pszSettingDescription->m_pText));

            return attrs;
        }

        /// <summary>
        /// Lowercases, then capitalises the first letter of each space-separated word, e.g. "BACKUP
        /// folder" splits into "backup", "", "folder" and returns "Backup  Folder"; empty input
        /// returns "".
        /// </summary>
        private static string ToFirstUpperString( string p )
        {
            string retVal = "";

            char[] delimiterChars = { ' ' };
            string[] words = p.ToLower().Split( delimiterChars );
            for (int i = 0; i < words.Length; i++ )
            {
                char[] c = words[i].ToCharArray();
                if( c.Length > 0 )
                    c[0] = Char.ToUpper( c[0] );
                retVal += new string(c) + " ";
            }

            // Drops the single trailing space added after the last word.
            return retVal.Substring(0, retVal.Length-1);
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        /// <summary>
        /// Both types are the runtime type of _value, so a null _value throws
        /// NullReferenceException here.
        /// </summary>
        public override Type ComponentType
        {
            get
            {
                return _value.GetType();
            }
        }

        public override object GetValue(object component)
        {
            return _value;
        }

        public override Type PropertyType
        {
            get
            {
                return _value.GetType();
            }
        }

        /// <summary>
        /// Forwards to the native descriptor, which must be non-null.
        /// </summary>
        public override unsafe bool IsReadOnly
        {
            get
            {
                return m_pSettingDescriptor->IsReadOnly();
            }
        }

        /// <summary>
        /// Restores _oldValue; the grid never calls it, since CanResetValue is false and the
        /// override below does nothing.
        /// </summary>
        public void ResetValue()
        {
            _value = _oldValue;
        }

        public override void ResetValue(object component)
        {

        }

        public override void SetValue(object component, object value)
        {
            _value = value;
        }

        public override bool ShouldSerializeValue(object component)
        {
            // Compares references, so two boxed 5s in separate boxes count as changed.
            return (_value != _oldValue);
        }
    }
}
