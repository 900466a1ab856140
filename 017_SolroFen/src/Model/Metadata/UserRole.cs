/*
 * Read-only record of a user role with a name, print name and description. It is filled from a
 * native role structure through Init, or by the data contract serializer.
 */
using System.Runtime.Serialization;
using System.Security;

using NativeStrings;

namespace SolroFen.Model.Metadata
{
	[DataContract]
	public partial class UserRole
	{
		[DataMember(Name = "Name")]
		internal string m_sName;
		[DataMember(Name = "Printname")]
		internal string m_sPrintname;
		[DataMember(Name = "Description")]
		internal string m_sDescription;

		unsafe internal UserRole(SolroFen.Internal.Native.UserRole* nativeUserRole)
		{
			Init(nativeUserRole);
		}

		internal UserRole() { }

		public string Name
		{
			get { return m_sName; }
		}

		public string Printname
		{
			get { return m_sPrintname; }
		}

		public string Description
		{
			get { return m_sDescription; }
		}

		/// <summary>
		/// Reads native strings at byte offsets 0, 4 and 8 of the role structure and stores them as
		/// name, print name and description, in that order. Each one becomes a new managed string.
		/// </summary>
		unsafe void Init(SolroFen.Internal.Native.UserRole* nativeUserRole)
		{
			m_sName = new string(NativeMethods.GetStringBuffer((NativeChar2*) nativeUserRole));
			m_sPrintname = new string(NativeMethods.GetStringBuffer((NativeChar2*)((byte*)nativeUserRole + 4)));
			m_sDescription = new string(NativeMethods.GetStringBuffer((NativeChar2*)((byte*)nativeUserRole + 8)));
		}

		
	}
}
