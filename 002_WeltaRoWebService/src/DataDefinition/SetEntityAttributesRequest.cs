/*
 * Session request that writes the given named attribute values onto the entity with this handle.
 */
using System.Runtime.Serialization;
using SolroFen.Model;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SetEntityAttributesRequest : RequestSessionBase
	{
		[DataMember]
		public int EntityHandle;
		[DataMember]
		public NamedValueList NamedValues;
	}
}
