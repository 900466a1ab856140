/*
 * Fault detail that carries a session id as its only member.
 */
using System.Runtime.Serialization;

namespace WeltaRo.Web.Service
{
	[DataContract]
	public class GetSessionFault
	{
		[DataMember]
		public string SessionID;
	}
}
