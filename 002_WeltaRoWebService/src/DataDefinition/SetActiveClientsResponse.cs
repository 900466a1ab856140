/*
 * Returns the active clients as a ClientList in the Result field.
 */
using System.Runtime.Serialization;
using SolroFen.Model.Metadata;

namespace WeltaRo.Web.Service.DataDefinition
{
    [DataContract]
    public class SetActiveClientsResponse : ResponseBase
    {
        [DataMember]
        public ClientList Result;
    }
}
