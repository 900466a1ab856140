/*
 * Session request that checks a privilege, identified by category and name, at a given integer
 * level.
 */
using System.Runtime.Serialization;

namespace WeltaRo.Web.Service.DataDefinition
{
    [DataContract]
    public class HasPrivilegeRequest : RequestSessionBase
    {
        [DataMember]
        public string Category;
        [DataMember]
        public string Name;
        [DataMember]
        public int Level;
    }
}
