/*
 * Session request that switches the active user role to the role with this name.
 */
using System.Runtime.Serialization;

namespace WeltaRo.Web.Service.DataDefinition
{
    [DataContract]
    public class SetActiveUserRoleRequest : RequestSessionBase
    {
        [DataMember]
        public string UserRoleName;
    }
}
