using WeltaRo.Web.Replication.Communication;
using System.ServiceModel;

namespace WeltaRo.Web.Replication {
    /// <summary>
    /// Defines the service interface for a client model containing both OK and Error response messages
    /// </summary>
    [ServiceContract(CallbackContract = typeof(WeltaRo.Web.Replication.ICallback), SessionMode = SessionMode.Required)]
    public interface IService : IServiceCallbackReplication, IServiceCallbackModel, IReplication, SolroFen.Web.Service.IModel {
        [OperationContract(IsInitiating = true)]
        string OpenSessionId(SolroFen.Model.Logon LogonData);

        [OperationContract(IsInitiating = true, IsOneWay = true)]
        void StartServerReplication(string sClientSessionID);
    }
}
