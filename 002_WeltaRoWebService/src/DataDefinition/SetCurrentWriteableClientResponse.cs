/*
 * Returns the Client object set as the current writeable client.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Metadata;

namespace WeltaRo.Web.Service.DataDefinition
{
    [DataContract]
    public class SetCurrentWriteableClientResponse : ResponseBase
    {
        [DataMember]
        public Client Result;
    }
}
