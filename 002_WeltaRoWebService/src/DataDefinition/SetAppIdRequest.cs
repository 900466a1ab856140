/*
 * Session request that passes an application id string to the service.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SetAppIdRequest : RequestSessionBase
	{
		[DataMember]
		public string AppID;
	}
}
