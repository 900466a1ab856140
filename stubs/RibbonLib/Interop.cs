/*
 * Stand-in for the interop part of the ribbon library (the Windows Ribbon Framework wrapper), written from
 * the calls TXManaged makes: property keys, property values, property stores and the item collections
 * of galleries. The values are plain managed objects; nothing here talks to COM.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RibbonLib.Interop
{
    public enum HRESULT : uint { S_OK = 0, S_FALSE = 1, E_FAIL = 0x80004005 }

    public enum FontProperties { NotAvailable = 0, NotSet = 1, Set = 2 }

    public enum FontUnderline { NotAvailable = 0, NotSet = 1, Set = 2 }

    public enum FontVerticalPosition { NotAvailable = 0, NotSet = 1, SuperScript = 2, SubScript = 3 }

    public enum ContextAvailability { NotAvailable = 0, Available = 1, Active = 2 }

    public enum CommandType { Unknown = 0, Group = 1, Action = 2, Anchor = 3, Context = 4, Collection = 5, Commandcollection = 6, DecimalType = 7, Boolean = 8, Font = 9, RecentItems = 10, ColorAnchor = 11, ColorCollection = 12 }

    /// <summary>Identifies one property of a command.</summary>
    public struct PropertyKey : IEquatable<PropertyKey>
    {
        private readonly string _name;
        internal PropertyKey(string name) { _name = name; }
        public bool Equals(PropertyKey other) { return _name == other._name; }
        public override bool Equals(object obj) { return obj is PropertyKey && Equals((PropertyKey)obj); }
        public override int GetHashCode() { return _name == null ? 0 : _name.GetHashCode(); }
        public override string ToString() { return _name; }
        public static bool operator ==(PropertyKey a, PropertyKey b) { return a.Equals(b); }
        public static bool operator !=(PropertyKey a, PropertyKey b) { return !a.Equals(b); }
    }

    /// <summary>A property value.</summary>
    public struct PropVariant
    {
        public PropVariant(object value) { Value = value; }
        public object Value { get; set; }
    }

    /// <summary>A picture handed to the ribbon.</summary>
    public interface IUIImage
    {
        System.Drawing.Bitmap Bitmap { get; }
    }

    public interface IUISimplePropertySet
    {
        HRESULT GetValue(ref PropertyKey key, out PropVariant value);
    }

    public interface IPropertyStore
    {
        HRESULT GetValue(ref PropertyKey key, out PropVariant value);
    }

    /// <summary>The items or categories of a gallery.</summary>
    public interface IUICollection : IEnumerable
    {
        void Add(object item);
        void Clear();
        void GetCount(out uint count);
        object GetItem(uint index);
    }

    /// <summary>Properties kept in a dictionary; both property interfaces read from it.</summary>
    public class PropertySet : IUISimplePropertySet, IPropertyStore
    {
        private readonly Dictionary<PropertyKey, object> _values = new Dictionary<PropertyKey, object>();

        public void SetValue(PropertyKey key, object value) { _values[key] = value; }

        public HRESULT GetValue(ref PropertyKey key, out PropVariant value)
        {
            object o;
            if (_values.TryGetValue(key, out o))
            {
                value = new PropVariant(o);
                return HRESULT.S_OK;
            }
            value = new PropVariant(null);
            return HRESULT.S_FALSE;
        }
    }

    public static class RibbonProperties
    {
        public static PropertyKey Label = new PropertyKey("Label");
        public static PropertyKey Pinned = new PropertyKey("Pinned");
        public static PropertyKey RecentItems = new PropertyKey("RecentItems");
        public static PropertyKey SelectedItem = new PropertyKey("SelectedItem");
        public static PropertyKey BooleanValue = new PropertyKey("BooleanValue");
        public static PropertyKey FontProperties = new PropertyKey("FontProperties");
        public static PropertyKey FontProperties_ChangedProperties = new PropertyKey("FontProperties_ChangedProperties");
        public static PropertyKey FontProperties_Family = new PropertyKey("FontProperties_Family");
        public static PropertyKey FontProperties_Size = new PropertyKey("FontProperties_Size");
    }
}
