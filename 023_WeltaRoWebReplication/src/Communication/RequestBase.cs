/*
 * Abstract request that each subclass executes for a session ID; ExtensionData keeps unrecognised
 * data-contract members across serialization round trips.
 */
using System.Runtime.Serialization;

namespace WeltaRo.Web.Replication.Communication
{
    [DataContract(Namespace = "WeltaRo.Web.Replication")]
    public abstract class RequestBase : IExtensibleDataObject
    {
        public abstract ResponseBase Execute(string sessionID);


        public ExtensionDataObject ExtensionData { get; set; }
    }
}
