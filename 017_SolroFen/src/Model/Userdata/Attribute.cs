/*
 * Represents a serializable name/value pair with flag bits and a no-privilege marker. It is filled
 * either from a native attribute record, by reading fixed byte offsets, or left with defaults by
 * the parameterless constructor. AttributeList is a plain list of such attributes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.Serialization;

using SolroFen.Internal.Model;
namespace SolroFen.Model.Userdata
{
	[DataContract]
	public class Attribute
	{
		[DataMemberAttribute(Name = "Name", IsRequired = true)]
		internal string m_sName;

		[DataMemberAttribute(Name = "Value", IsRequired = true)]
		internal object m_oValue;

		[DataMemberAttribute(Name = "Flags", IsRequired = false)]
		internal int m_nFlags;

		[DataMemberAttribute(Name = "NoPrivilege", IsRequired = false)]
		internal bool m_bNoPrivilege;
		/// <summary>
		/// Bit values combined in m_nFlags; for example 5 means ReadOnly and Needed but not
		/// Visible.
		/// </summary>
		public enum FLAGVALUE
		{
			Needed = 4,
			Visible = 2,
			ReadOnly = 1
		}

internal unsafe Attribute(SolroFen.Internal.Native.Attribute* nativeAttribute)
		{
			this.Init(nativeAttribute);
		}
		
		internal Attribute()
		{
			m_nFlags = 0;
			m_bNoPrivilege = false;
		}
public string Name { 
		get
		{
			return m_sName;
		}

		set
		{
			m_sName = value;
		}
		}
public object Value { 
		get
		{
			return m_oValue;
		}

		set
		{
			m_oValue = value;
		}
		}
public int Flags { 
		get
		{
			return m_nFlags;
		}
		}
public bool NoPrivilege { [return: MarshalAs(UnmanagedType.U1)] 
		get
		{
			return m_bNoPrivilege;
		}
		}
[return: MarshalAs(UnmanagedType.U1)]
		public bool GetFlag(Attribute.FLAGVALUE flag)
		{
			byte result;
			if ((m_nFlags & (int)flag) == 0)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		/// <summary>
		/// Sets a bit with OR and clears it with AND of the complement, leaving the other bits
		/// alone: clearing Visible in 7 leaves 5.
		/// </summary>
		internal void SetFlag(Attribute.FLAGVALUE flag, [MarshalAs(UnmanagedType.U1)] bool bSet)
		{
			if (bSet)
			{
				m_nFlags = m_nFlags | (int)flag;
				return;
			}
			m_nFlags = m_nFlags & ~(int)flag;
		}
		/// <summary>
		/// Reads the native record by fixed offsets: the name at the start, an embedded variant at
		/// 4, flags at 28, and a no-privilege int at 32, where any nonzero value means true. These
		/// offsets must match the native layout exactly. A null variant leaves m_oValue null.
		/// </summary>
		unsafe void Init(SolroFen.Internal.Native.Attribute* nativeAttribute)
		{
			m_sName = new string(NativeStrings.NativeChar2.GetString((NativeStrings.NativeChar2*)nativeAttribute));
			m_nFlags = *(int*)((byte*)nativeAttribute + 28);
			int flag;
			if (*(int*)((byte*)nativeAttribute + 32) == 0)
			{
				flag = 0;
			}
			else
			{
				flag = 1;
			}
			m_bNoPrivilege = flag != 0;

			CSolroFen_Variant* value = (CSolroFen_Variant*)((byte*)nativeAttribute + 4);
			if (CSolroFen_Variant.GetIsNull(value) == 0)
			{
				Variant v = Variant.FromNative(value);
				m_oValue = v.ManagedValue;
			}
		}

		void Init()
		{
			m_nFlags = 0;
			m_bNoPrivilege = false;
		}
		
	}

	[Serializable]
	public class AttributeList : List<Attribute>
	{
		public AttributeList(Attribute[] arr) : base(arr)
		{
		}
		
		public AttributeList(int nSize) : base(nSize)
		{
		}

		public AttributeList()
		{
		}
}
}
