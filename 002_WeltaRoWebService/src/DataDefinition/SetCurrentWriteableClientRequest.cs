/*
 * Session request that selects the current writeable client by its client number.
 */
using System.Runtime.Serialization;

namespace WeltaRo.Web.Service.DataDefinition
{
    [DataContract]
    public class SetCurrentWriteableClientRequest : RequestSessionBase
    {
        [DataMember]
        public int ClientNumber;
    }
}
