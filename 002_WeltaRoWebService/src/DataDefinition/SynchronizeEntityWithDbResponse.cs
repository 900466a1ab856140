/*
 * Boolean result of synchronizing one entity with the database.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SynchronizeEntityWithDbResponse : ResponseBase
	{
		[DataMember]
		public bool Result;
	}
}
