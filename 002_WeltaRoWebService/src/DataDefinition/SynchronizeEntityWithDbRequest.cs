/*
 * Session request to synchronize the entity behind this handle with the database.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SynchronizeEntityWithDbRequest : RequestSessionBase
	{
		[DataMember]
		public int EntityHandle;
	}
}
