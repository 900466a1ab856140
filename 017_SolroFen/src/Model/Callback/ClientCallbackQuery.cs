using System.Runtime.Serialization;

namespace SolroFen.Model.Callback
{
	/// <summary>
	/// A query of the kernel to the client (for example "delete anyway?") and the client's answer.
	/// </summary>
	[DataContract]
	public class ClientCallbackQuery
	{
		public enum ANSWER
		{
			eNone = -1,
			eNo = 0,
			eYes = 1
		}

		[DataMember(Name = "QueryTypeId", IsRequired = true)]
		internal int m_nQueryTypeId;
		[DataMember(Name = "Text", IsRequired = false)]
		internal string m_sText;
		[DataMember(Name = "Answer", IsRequired = false)]
		internal ANSWER m_eAnswer;

		public ClientCallbackQuery(int nQueryTypeId, string sText)
		{
			m_nQueryTypeId = nQueryTypeId;
			m_sText = sText;
			m_eAnswer = ANSWER.eNone;
		}

		public ClientCallbackQuery() { }

		public int QueryTypeId
		{
			get { return m_nQueryTypeId; }
			set { m_nQueryTypeId = value; }
		}

		public string Text
		{
			get { return m_sText; }
		}

		public ANSWER Answer
		{
			get { return m_eAnswer; }
			set { m_eAnswer = value; }
		}

		/// <summary>
		/// Hands the client's answer of a pending query to the kernel of the session.
		/// </summary>
		public static unsafe void SetCurrentQueryAnswer(Session TheSession, ClientCallbackQuery query)
		{
			CSolroFen_Session.SetQueryAnswer(TheSession.NativeSession, query.m_nQueryTypeId, (int)query.m_eAnswer);
		}
	}
}
