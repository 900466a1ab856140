/*
 * Stores, as a read-only data contract value, a class's name forms and its counts of created,
 * changed and deleted entities, with every member optional; ChangedEntitiesInfoList collects such
 * values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace SolroFen.Model.Userdata
{

	/// <summary>
	/// The fields are internal and readable from outside only through the getters; a default
	/// instance has null names and zero counts.
	/// </summary>
	[DataContract]
	public struct ChangedEntitiesInfo
	{
		[DataMemberAttribute(Name = "Classname", IsRequired = false)]
		internal string m_sClassname;

		[DataMemberAttribute(Name = "Printname", IsRequired = false)]
		internal string m_sPrintname;

		[DataMemberAttribute(Name = "PluralPrintname", IsRequired = false)]
		internal string m_sPluralPrintname;

		[DataMemberAttribute(Name = "Created", IsRequired = false)]
		internal int m_nCreated;

		[DataMemberAttribute(Name = "Changed", IsRequired = false)]
		internal int m_nChanged;

		[DataMemberAttribute(Name = "Deleted", IsRequired = false)]
		internal int m_nDeleted;
public string Classname { 
		get
		{
			return m_sClassname;
		}
		}
public string Printname { 
		get
		{
			return m_sPrintname;
		}
		}
public string PluralPrintname { 
		get
		{
			return m_sPluralPrintname;
		}
		}
public int Created { 
		get
		{
			return m_nCreated;
		}
		}
public int Changed { 
		get
		{
			return m_nChanged;
		}
		}
public int Deleted { 
		get
		{
			return m_nDeleted;
		}
		}
	}

	[Serializable]
	public class ChangedEntitiesInfoList : List<ChangedEntitiesInfo>
	{
		public ChangedEntitiesInfoList(ChangedEntitiesInfo[] arr) : base(arr)
		{
		}
		
		public ChangedEntitiesInfoList(int nSize) : base(nSize)
		{
		}

		public ChangedEntitiesInfoList()
		{
		}
}
}
