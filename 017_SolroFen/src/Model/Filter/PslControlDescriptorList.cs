/*
 * Carries a list of control descriptors and an error code in one data contract. The constructor
 * starts with an empty list, and Error defaults to eNONE.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolroFen.Model.Filter
{
	[DataContract]
	public partial class PslControlDescriptorList
	{
		public enum ERRORTYPE
		{
			eNONE = 0,
			eUNKNOWNFILTER = 1
		}

		[DataMember(Name = "Error", IsRequired = false)]
		internal ERRORTYPE m_eError;
		/// <summary>
		/// DataContractSerializer does not run the constructor, so a payload without this key
		/// leaves the list null.
		/// </summary>
		[DataMember(Name = "PslControlDescriptors", IsRequired = false)]
		internal List<PslControlDescriptor> m_arrPslControlDescriptors;

		public PslControlDescriptorList() 
		{
			m_arrPslControlDescriptors = new List<PslControlDescriptor>();
		}

		public ERRORTYPE Error
		{
			get { return m_eError; }
			set { m_eError = value; }
		}

		public List<PslControlDescriptor> PslControlDescriptors
		{
			get { return m_arrPslControlDescriptors; }
			set { m_arrPslControlDescriptors = value; }
		}
	}
}
