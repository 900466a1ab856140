/*
 * Bundles control values, an error code and an integer entity-list handle in one data contract.
 * The constructor creates an empty control list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolroFen.Model.Filter
{
	[DataContract]
	public partial class PslControlList
	{
		/// <summary>
		/// A payload without the Error key deserializes as 0, which is eNONE.
		/// </summary>
		public enum ERRORTYPE
		{
			eNONE = 0,
			eUNKNOWNCONTROL = 1,
			eBADTEXT = 2
		}

		[DataMember(Name = "Error", IsRequired = false)]
		internal ERRORTYPE m_eError;
		[DataMember(Name = "PslControls", IsRequired = false)]
		internal List<PslControl> m_arrPslControls;
		/// <summary>
		/// A plain Int32 with no checking here; it stays 0 when absent.
		/// </summary>
		[DataMember(Name = "EntitylistHandle", IsRequired = false)]
		internal Int32 m_nEntitylistHandle;

		public PslControlList() 
		{
			m_arrPslControls = new List<PslControl>();
		}

		public ERRORTYPE Error
		{
			get { return m_eError; }
			set { m_eError = value; }
		}

		public List<PslControl> PslControls
		{
			get { return m_arrPslControls; }
			set { m_arrPslControls = value; }
		}

		public Int32 EntitylistHandle
		{
			get { return m_nEntitylistHandle; }
			set { m_nEntitylistHandle = value; }
		}
	}
}
