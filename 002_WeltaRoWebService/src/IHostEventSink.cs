using System.ServiceModel;

namespace WeltaRo.Web.Service
{
    /// <summary>
    /// A service that implements it is told by the hosting program (Host) before its ServiceHost opens
    /// and after it has opened, and may change its settings then.
    /// </summary>
    public interface IHostEventSink
    {
        void OnServiceHostCreating(ref ServiceHost serviceHost);
        void OnServiceHostCreated(ref ServiceHost serviceHost);
    }
}
