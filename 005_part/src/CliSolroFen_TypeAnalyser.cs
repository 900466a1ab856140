/*
 * Walks the types reachable from web method parameters by reflection and builds a graph of
 * descriptors from them. CliSolroFen_TypeAnalyser.AddType registers each complex type or enum once
 * in m_CustomTypes, then recurses through its public properties. Each property is wrapped in a
 * CliSolroFen_TypeInstanceDescriptor, which reads XmlElement nullability, XmlIgnore and
 * DefaultValue from the property's attributes. Enum types also get their constant names and raw
 * values. A simple type reached as a property gets a descriptor of its own that is never
 * registered.
 */
using System;
using System.Xml.Serialization;

internal class CliSolroFen_CustomTypeDescriptor : CliSolroFen_BaseTypeDescriptor
{
	private System.Collections.Generic.List<CliSolroFen_TypeInstanceDescriptor> m_Members;

	public CliSolroFen_CustomTypeDescriptor(System.Type t) : base(t)
	{
		m_Members = new System.Collections.Generic.List<CliSolroFen_TypeInstanceDescriptor>();
	}

	public System.Collections.Generic.List<CliSolroFen_TypeInstanceDescriptor> Members
	{
		get
		{
			// Hands out a copy, so callers can't add or remove members this way; AddMember is the
			// only way in.
			System.Collections.Generic.List<CliSolroFen_TypeInstanceDescriptor> t = new System.Collections.Generic.List<CliSolroFen_TypeInstanceDescriptor>();
			t.AddRange(m_Members);
			return t;
		}
	}

	public void AddMember(string sName, CliSolroFen_CustomTypeDescriptor CustomType, bool bIsArray, System.Reflection.ICustomAttributeProvider customAttributeProvider)
	{
		m_Members.Add(new CliSolroFen_TypeInstanceDescriptor(sName, CustomType, bIsArray, customAttributeProvider));
	}
}

internal class CliSolroFen_TypeInstanceDescriptor
{
	private CliSolroFen_CustomTypeDescriptor	m_MemberType;
	private string				m_sName;
	private bool					m_bIsArray;
	private bool					m_bNullable;
	private bool					m_bXmlIgnore;
	private object					m_oDefaultValue;

	public CliSolroFen_TypeInstanceDescriptor(string sName, CliSolroFen_CustomTypeDescriptor MemberType, bool bIsArray, System.Reflection.ICustomAttributeProvider customAttributeProvider)
	{
		m_bIsArray = bIsArray;
		m_bNullable = false;
		m_bXmlIgnore = false;
		m_oDefaultValue = null;
		m_sName = sName;
		m_MemberType = MemberType;
		if (customAttributeProvider != null)
		{
			// Only the first XmlElementAttribute is read, so if there are several, the others have
			// no effect on IsNullable.
			object[] attrs = customAttributeProvider.GetCustomAttributes(typeof(System.Xml.Serialization.XmlElementAttribute), true);
			if (attrs.Length > 0)
			{
				System.Xml.Serialization.XmlElementAttribute elementAttr = attrs[0] as System.Xml.Serialization.XmlElementAttribute;
				m_bNullable = elementAttr.IsNullable;
			}
			attrs = customAttributeProvider.GetCustomAttributes(typeof(System.Xml.Serialization.XmlIgnoreAttribute), true);
			m_bXmlIgnore = attrs.Length > 0 ? true : false;
			attrs = customAttributeProvider.GetCustomAttributes(typeof(System.ComponentModel.DefaultValueAttribute), true);
			if (attrs.Length > 0)
			{
				m_oDefaultValue = ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value;
			}
		}
	}

	public CliSolroFen_TypeInstanceDescriptor(CliSolroFen_CustomTypeDescriptor MemberType)
	{
		m_bIsArray = false;
		m_bNullable = false;
		m_bXmlIgnore = false;
		// The name is the member type's ToString, which is its System.Type name, e.g.
		// "System.String"; DefaultValue keeps its default of null.
		m_sName = MemberType.ToString();
		m_MemberType = MemberType;
	}

	public string Name
	{
		get
		{
			return m_sName;
		}
	}

	public bool IsArray
	{
		get
		{
			return m_bIsArray;
		}
	}

	public CliSolroFen_CustomTypeDescriptor MemberType
	{
		get
		{
			return m_MemberType;
		}
	}

	public bool IsNullable
	{
		get
		{
			return m_bNullable;
		}
	}

	public bool IsXmlIgnore
	{
		get
		{
			return m_bXmlIgnore;
		}
	}

	public object DefaultValue
	{
		get
		{
			return m_oDefaultValue;
		}
	}
}

internal class CliSolroFen_TypeAnalyser
{
	private System.Collections.Generic.List<CliSolroFen_CustomTypeDescriptor> m_CustomTypes = new System.Collections.Generic.List<CliSolroFen_CustomTypeDescriptor>();

	/// <summary>
	/// An array type is judged by its element type. For example, int[] has element int, which lives
	/// in mscorlib (compared ignoring case), so it counts as simple. Any enum also counts as
	/// simple, whatever assembly it comes from.
	/// </summary>
	public static bool IsSimpleType(System.Type t)
	{
		System.Type elemType = t;
		System.Type isArrayType = t.GetElementType();
		if (isArrayType != null)
		{
			elemType = isArrayType;
		}
		if (string.Compare(elemType.Assembly.GetName().Name, "mscorlib", true) == 0)
		{
			return true;
		}
		return elemType.IsEnum ? true : false;
	}

	public static bool IsComplexType(System.Type t)
	{
		return !IsSimpleType(t) ? true : false;
	}

	/// <summary>
	/// Clears the caller's list first, then copies in the registered descriptors in order of
	/// registration and returns how many there are.
	/// </summary>
	public int GetCustomTypes(System.Collections.Generic.List<CliSolroFen_CustomTypeDescriptor> CustomTypes)
	{
		CustomTypes.Clear();
		CustomTypes.AddRange(m_CustomTypes);
		return CustomTypes.Count;
	}

	public void AnalyseParamInfo(System.Reflection.ParameterInfo paramInfo)
	{
		AddType(paramInfo.Name, paramInfo.ParameterType);
	}

	public void Clear()
	{
		m_CustomTypes.Clear();
	}

	/// <summary>
	/// Linear search by Type equality; AddType registers each type at most once, so the first match
	/// is the only one, or null if there is none.
	/// </summary>
	public CliSolroFen_CustomTypeDescriptor FindType(System.Type t)
	{
		foreach (CliSolroFen_CustomTypeDescriptor desc in m_CustomTypes)
		{
			if (t == desc.Type)
			{
				return desc;
			}
		}
		return null;
	}

	protected CliSolroFen_CustomTypeDescriptor AddType(string Name, System.Type t)
	{
		// Simple non-enum types are not registered and yield null; enums fall through so their
		// values get recorded.
		if (IsSimpleType(t))
		{
			if (!t.IsEnum)
			{
				return null;
			}
		}
		// Arrays are described by their element type, so Foo[] and Foo share one descriptor.
		if (t.IsArray)
		{
			t = t.GetElementType();
		}
		CliSolroFen_CustomTypeDescriptor td = FindType(t);
		if (td == null)
		{
			td = new CliSolroFen_CustomTypeDescriptor(t);
			// Registered before its properties are walked, so a property whose type leads back to
			// t finds this descriptor through FindType and the recursion stops.
			m_CustomTypes.Add(td);
			System.Reflection.PropertyInfo[] Properties = t.GetProperties();
			for (int iProperty = 0; iProperty < Properties.Length; ++iProperty)
			{
				System.Reflection.PropertyInfo propInfo = Properties[iProperty];
				CliSolroFen_CustomTypeDescriptor td2 = AddType(propInfo.Name, propInfo.PropertyType);
				if (td2 == null)
				{
					// Simple property types get a fresh descriptor that is not added to
					// m_CustomTypes.
					td2 = new CliSolroFen_CustomTypeDescriptor(propInfo.PropertyType);
				}
				// IsArray comes from the property type itself, since td2 describes only the
				// element type.
				td.AddMember(propInfo.Name, td2, propInfo.PropertyType.IsArray, propInfo);
			}
			if (t.IsEnum)
			{
				System.Reflection.FieldInfo[] Fields = t.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
				for (int iField = 0; iField < Fields.Length; ++iField)
				{
					System.Reflection.FieldInfo fieldInfo = Fields[iField];
					string sName = fieldInfo.Name;
					object[] attrs = fieldInfo.GetCustomAttributes(typeof(System.Xml.Serialization.XmlEnumAttribute), true);
					if (attrs.Length > 0)
					{
						XmlEnumAttribute enumAttrs = attrs[0] as XmlEnumAttribute;
						// When an XmlEnum name is present, it replaces the field name, so the
						// recorded name is the one the XML serializer uses.
						sName = enumAttrs.Name;
					}
					object oValue = fieldInfo.GetRawConstantValue();
					td.AddEnum(sName, oValue);
				}
			}
		}
		return td;
	}
}
