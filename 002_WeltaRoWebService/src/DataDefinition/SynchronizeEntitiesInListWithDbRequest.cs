/*
 * Session request to synchronize the entities of the list behind this handle with the database.
 */
using System.Runtime.Serialization;

namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SynchronizeEntitiesInListWithDbRequest : RequestSessionBase
	{
		[DataMember]
		public int EntityListHandle;
	}
}
