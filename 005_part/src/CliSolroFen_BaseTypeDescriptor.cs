/*
 * Holds a System.Type together with an ordered list of name/value pairs that AddEnum fills one
 * pair at a time; the type analyser below fills it for enum types.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Net.Security;

internal class CliSolroFen_BaseTypeDescriptor
{
	private System.Type m_Type;

	public struct EnumDescriptor
	{
		public string Name;
		public object Value;
	}

	private List<EnumDescriptor> m_Enums;

	public CliSolroFen_BaseTypeDescriptor(System.Type t)
	{
		m_Type = t;
		m_Enums = new List<EnumDescriptor>();
	}

	public override string ToString()
	{
		return m_Type.ToString();
	}

	public System.Type Type
	{
		get
		{
			return m_Type;
		}
	}

	/// <summary>
	/// Returns the stored list itself, so changes made through it change this descriptor.
	/// </summary>
	public List<EnumDescriptor> Enums
	{
		get
		{
			return m_Enums;
		}
	}

	public void AddEnum(string sName, object oValue)
	{
		EnumDescriptor desc = default(EnumDescriptor);
		desc.Name = sName;
		desc.Value = oValue;
		m_Enums.Add(desc);
	}
}
