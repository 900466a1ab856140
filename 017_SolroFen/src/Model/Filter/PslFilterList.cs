/*
 * Pairs a list of filters with an error code in one data contract. The constructor starts the list
 * empty, and eUNKNOWNCONTEXT is the only error case besides eNONE.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolroFen.Model.Filter
{
	[DataContract]
	public partial class PslFilterList
	{
		public enum ERRORTYPE
		{
			eNONE = 0,
			eUNKNOWNCONTEXT = 1,
		}

		[DataMember(Name = "Error", IsRequired = false)]
		internal ERRORTYPE m_eError;
		[DataMember(Name = "PslFilters", IsRequired = false)]
		internal List<PslFilter> m_arrPslFilters;

		public PslFilterList() {
			m_arrPslFilters = new List<PslFilter>();
		}

		public ERRORTYPE Error
		{
			get { return m_eError; }
			set { m_eError = value; }
		}

		public List<PslFilter> PslFilters
		{
			get { return m_arrPslFilters; }
			set { m_arrPslFilters = value; }
		}
	}
}
