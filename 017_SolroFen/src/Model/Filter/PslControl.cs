/*
 * Data contract record for one named control, holding a string value, a list of combo texts and an
 * enabled flag. Every member is optional when deserialized, and the properties read and write the
 * fields directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolroFen.Model.Filter
{
	[DataContract]
	public class PslControl
	{
		[DataMember(Name="Name", IsRequired = false)]
		internal string m_sName;
		[DataMember(Name="Value", IsRequired = false)]
		internal string m_sValue;
		/// <summary>
		/// The constructor leaves this null, so code that adds texts must assign a list first.
		/// </summary>
		[DataMember(Name="PslComboTexts", IsRequired = false)]
		internal List<string> m_arrPslComboTexts;
		[DataMember(Name="Enabled", IsRequired = false)]
		internal Boolean m_bEnabled;

		public PslControl() { }

		public string Name
		{
			get {return m_sName;}
			set {m_sName = value;}
		}

		public string Value
		{
			get {return m_sValue;}
			set {m_sValue = value;}
		}

		public List<string> PslComboTexts
		{
			get {return m_arrPslComboTexts;}
			set {m_arrPslComboTexts = value;}
		}

		public Boolean Enabled
		{
			get {return m_bEnabled;}
			set {m_bEnabled = value;}
		}
	}
}
