/*
 * Boolean result of synchronizing the entities in a list with the database.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SynchronizeEntitiesInListWithDbResponse : ResponseBase
	{
		[DataMember]
		public bool Result;
	}
}
