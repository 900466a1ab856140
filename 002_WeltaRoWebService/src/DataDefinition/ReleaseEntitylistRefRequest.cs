/*
 * Session request to release the reference held on the entity list with this handle.
 */
using System.Runtime.Serialization;
using SolroFen.Web.Service;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class ReleaseEntitylistRefRequest : RequestSessionBase
	{
		[DataMember]
        public int EntitylistHandle;
	}
}
