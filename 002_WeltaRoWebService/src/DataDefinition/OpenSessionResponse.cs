/*
 * Returns the Session object produced by an open-session request.
 */
using System.Runtime.Serialization;
using SolroFen.Model;
using SolroFen.Model.Metadata;

namespace WeltaRo.Web.Service.DataDefinition
{
    [DataContract]
    public class OpenSessionResponse : ResponseBase
    {
        [DataMember]
        public Session Result;
    }
}
