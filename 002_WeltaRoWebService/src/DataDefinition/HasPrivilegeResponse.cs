/*
 * Boolean answer to a privilege check made with a HasPrivilegeRequest.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class HasPrivilegeResponse : ResponseBase
	{
		[DataMember]
		public bool Result;
	}
}
