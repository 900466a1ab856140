namespace WeltaRo.Web.Service
{
    using WeltaRo.Web.DataDefinition;
    using WeltaRo.Web.DataDefinition.SessionTask;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    [ServiceContract]
    public interface ISessionTask
    {
        [OperationContract]
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ExecuteResponse ExecuteSessionTask(ExecuteRequest request);

        [OperationContract]
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        GetSnapshotResponse GetSessionTaskListSnapshot(GetSnapshotRequest request);
 
        [OperationContract]
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        AbortRunningStackMachineResponse AbortRunningStackMachine(AbortRunningStackMachineRequest request);
    }
}
