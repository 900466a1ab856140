/*
 * Read-only record of a unit: its name, print name, label and base unit name. It is filled either
 * from four native strings or by the data contract serializer. The properties have only getters,
 * so values are set only by the internal constructors or by deserialization.
 */
using System.Runtime.Serialization;

using NativeStrings;

namespace SolroFen.Model.Metadata
{
	[DataContract]
	public partial class Unit
	{
		[DataMember(Name = "Name")]
		internal string m_sName;
		[DataMember(Name = "Printname")]
		internal string m_sPrintname;
		[DataMember(Name = "Label")]
		internal string m_sLabel;
		[DataMember(Name = "BaseUnitName")]
		internal string m_sBaseUnitName;

		/// <summary>
		/// Each pointer is turned into its own managed string, so passing the arguments in another
		/// order silently swaps the fields.
		/// </summary>
		unsafe internal Unit(NativeChar* csName, NativeChar* csPrintname, NativeChar* csLabel, NativeChar* csBaseUnitName)
		{
			m_sName = new string(NativeMethods.GetStringBuffer((NativeChar2*)csName));
			m_sPrintname = new string(NativeMethods.GetStringBuffer((NativeChar2*)csPrintname));
			m_sLabel = new string(NativeMethods.GetStringBuffer((NativeChar2*)csLabel));
			m_sBaseUnitName = new string(NativeMethods.GetStringBuffer((NativeChar2*)csBaseUnitName));
		}

		internal Unit() { }
		
		public string Name
		{
			get { return m_sName; }
		}

		public string Printname
		{
			get { return m_sPrintname; }
		}

		public string Label
		{
			get { return m_sLabel; }
		}

		public string BaseUnitName
		{
			get { return m_sBaseUnitName; }
		}
		
	}
}
