/*
 * Returns the session's active user role as a UserRole object.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Metadata;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class GetActiveUserRoleResponse : ResponseBase
	{
		[DataMember]
		public UserRole Result;
	}
}
