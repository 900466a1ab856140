/*
 * Session request asking whether the entity behind the given handle can be stored.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class CanStoreEntityRequest : RequestSessionBase
	{
		[DataMember]
        public int EntityHandle;
	}
}
