/*
 * Stand-in for the setting descriptors of the native host (the missing native half of 021_Managed,
 * whose GetRootSettingCategory hands the settings dialog its root category). A plain tree of
 * categories and typed settings kept in unmanaged memory, with the fields the managed half reads.
 * Values live in the descriptor itself; the host reads them back after the dialog.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>A native wide string.</summary>
public unsafe struct CSolroFen_String
{
    public char* m_pText;

    public static CSolroFen_String* Create(string text)
    {
        CSolroFen_String* p = (CSolroFen_String*)Marshal.AllocHGlobal(sizeof(CSolroFen_String));
        p->m_pText = (char*)Marshal.StringToHGlobalUni(text);
        return p;
    }

    public override string ToString()
    {
        return new string(m_pText);
    }
}

public struct CSolroFen_Setting
{
    public enum DataType { Text, Integer, Decimal }
}

/// <summary>One setting: its texts, its data type, its read-only flag and its value.</summary>
public unsafe struct CSolroFen_SettingDescriptor
{
    public CSolroFen_String* m_pszSettingName;
    public CSolroFen_String* m_pszCategoryName;
    public CSolroFen_String* m_pszSettingDescription;
    public CSolroFen_Setting.DataType m_eDataType;
    public bool m_fReadOnly;
    public int m_nValue;
    public decimal m_decValue;
    public CSolroFen_String* m_pszValue;

    public bool IsReadOnly()
    {
        return m_fReadOnly;
    }

    public static CSolroFen_SettingDescriptor* Create(string name, string group, string description, CSolroFen_Setting.DataType type, string value, bool readOnly = false)
    {
        CSolroFen_SettingDescriptor* p = (CSolroFen_SettingDescriptor*)Marshal.AllocHGlobal(sizeof(CSolroFen_SettingDescriptor));
        *p = default(CSolroFen_SettingDescriptor);
        p->m_pszSettingName = CSolroFen_String.Create(name);
        p->m_pszCategoryName = CSolroFen_String.Create(group);
        p->m_pszSettingDescription = CSolroFen_String.Create(description);
        p->m_eDataType = type;
        p->m_fReadOnly = readOnly;
        if (type == CSolroFen_Setting.DataType.Integer)
            p->m_nValue = int.Parse(value);
        else if (type == CSolroFen_Setting.DataType.Decimal)
            p->m_decValue = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        else
            p->m_pszValue = CSolroFen_String.Create(value);
        return p;
    }
}

/// <summary>A category: its name, its sub-categories and its settings.</summary>
public unsafe struct CSolroFen_SettingCategoryDescriptor
{
    public CSolroFen_String* m_pszCategoryName;
    public int m_nCategories;
    public CSolroFen_SettingCategoryDescriptor** m_ppCategories;
    public int m_nSettings;
    public CSolroFen_SettingDescriptor** m_ppSettings;

    public static CSolroFen_SettingCategoryDescriptor* Create(string name, CSolroFen_SettingCategoryDescriptor*[] categories, CSolroFen_SettingDescriptor*[] settings)
    {
        CSolroFen_SettingCategoryDescriptor* p = (CSolroFen_SettingCategoryDescriptor*)Marshal.AllocHGlobal(sizeof(CSolroFen_SettingCategoryDescriptor));
        p->m_pszCategoryName = CSolroFen_String.Create(name);
        p->m_nCategories = categories.Length;
        p->m_ppCategories = (CSolroFen_SettingCategoryDescriptor**)Marshal.AllocHGlobal(IntPtr.Size * Math.Max(1, categories.Length));
        for (int i = 0; i < categories.Length; i++)
            p->m_ppCategories[i] = categories[i];
        p->m_nSettings = settings.Length;
        p->m_ppSettings = (CSolroFen_SettingDescriptor**)Marshal.AllocHGlobal(IntPtr.Size * Math.Max(1, settings.Length));
        for (int i = 0; i < settings.Length; i++)
            p->m_ppSettings[i] = settings[i];
        return p;
    }
}
