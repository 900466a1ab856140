/*
 * Boolean result of setting the active user role by name.
 */
using System.Runtime.Serialization;
namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class SetActiveUserRoleResponse : ResponseBase
	{
		[DataMember]
		public bool Result;
	}
}
