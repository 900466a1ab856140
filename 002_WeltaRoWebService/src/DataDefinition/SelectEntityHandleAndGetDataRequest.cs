/*
 * Session request that selects an entity by class name and id and names the attributes to return.
 */
using System.Runtime.Serialization;
using SolroFen.Model;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SelectEntityHandleAndGetDataRequest : RequestSessionBase
	{
		[DataMember]
		public string Classname;
		[DataMember]
		public string EntityId;
		[DataMember]
		public StringList AttributeNames;
	}
}
