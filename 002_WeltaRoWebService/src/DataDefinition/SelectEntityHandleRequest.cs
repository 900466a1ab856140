/*
 * Session request that selects one entity by class name and entity id, returning only its handle.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SelectEntityHandleRequest : RequestSessionBase
	{
        [DataMember]
        public string Classname;
        [DataMember]
        public string EntityId;
	}
}
