/*
 * Holds a filter's display name, filter name and class name as managed strings. They are either
 * set through the properties or read from a native filter structure by the pointer constructor.
 */
using System.Runtime.Serialization;

using NativeStrings;

namespace SolroFen.Model.Filter
{
	[DataContract]
	public class PslFilter
	{
		[DataMember(Name = "DisplayName", IsRequired = false)]
		internal string m_sDisplayName;
		[DataMember(Name = "FilterName", IsRequired = false)]
		internal string m_sFilterName;
		[DataMember(Name = "ClassName", IsRequired = false)]
		internal string m_sClassName;

		/// <summary>
		/// Reads native strings at byte offsets 0, 4 and 8 of the structure, in the order display
		/// name, filter name and class name. Each buffer becomes a new managed string, so the
		/// fields do not keep the native pointers.
		/// </summary>
		unsafe public PslFilter(SolroFen.Internal.Native.PslFilter *nativePslFilter)
		{
			m_sDisplayName = new string(NativeMethods.GetStringBuffer((NativeChar2*)nativePslFilter));
			m_sFilterName = new string(NativeMethods.GetStringBuffer((NativeChar2*)((byte*)nativePslFilter + 4)));
			m_sClassName = new string(NativeMethods.GetStringBuffer((NativeChar2*)((byte*)nativePslFilter + 8)));
		}

		public PslFilter() { }

		public string DisplayName
		{
			get { return m_sDisplayName; }
			set { m_sDisplayName = value; }
		}

		public string FilterName
		{
			get { return m_sFilterName; }
			set { m_sFilterName = value; }
		}

		public string ClassName
		{
			get { return m_sClassName; }
			set { m_sClassName = value; }
		}
	}
}
