/*
 * Session request that sets the active clients, given as a list of client numbers.
 */
using System.Runtime.Serialization;
using SolroFen.Model;

namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SetActiveClientsRequest : RequestSessionBase
	{
		[DataMember]
		public IntList ClientNumbers;
	}
}
