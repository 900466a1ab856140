/*
 * Returns the user roles as a UserRoleList in Result.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Metadata;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class GetUserRolesResponse : ResponseBase
	{
		[DataMember]
		public UserRoleList Result;
	}
}
