using WeltaRo.Web.Replication.Communication;
using System.ServiceModel;

namespace WeltaRo.Web.Replication {
    /// <summary>
    /// Model implementation of the service contract for replication
    /// </summary>
    [ServiceContract]
    public interface IReplication : SolroFen.Web.Service.IModel {
        /// <summary>
        /// Client sends this request message to instantiate the source.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnInstantiateSource")]
        InstantiateSourceResponse InstantiateSource(InstantiateSourceRequest request);

        /// <summary>
        /// Client sends this request message to register the client in order to allow replications in future.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnRegisterClient")]
        RegisterClientResponse RegisterClient(RegisterClientRequest request);

        /// <summary>
        /// Client sends this request message to logon the client.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnLogonClient")]
        LogonClientResponse LogonClient(LogonClientRequest request);

        /// <summary>
        /// Server sends this request message to transfer all entities between a given interval.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnSelectEntityListHandleByRequest")]
        SelectEntityListHandleResponse SelectEntityListHandleForReplication(SelectEntityListHandleRequest request);

        /// <summary>
        /// Server sends this request message to log a message.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnLogMessage")]
        LogMessageResponse LogMessage(LogMessageRequest request);

        /// <summary>
        /// Server sends this request message to find out the replication identification.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnGetReplicationDescriptorIdentifier")]
        GetReplicationDescriptorIdentifierResponse GetReplicationDescriptorIdentifier(GetReplicationDescriptorIdentifierRequest request);

        /// <summary>
        /// Server sends this request message to perform wizard dialog function.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnDoProgressWizardDialogFct")]
        DoProgressWizardDialogFctResponse DoProgressWizardDialogFct(DoProgressWizardDialogFctRequest request);

        /// <summary>
        /// Server sends this request message to show progress wizard.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnInitProgressWizardDialog")]
        InitProgressWizardDialogResponse InitProgressWizardDialog(InitProgressWizardDialogRequest request);

        /// <summary>
        /// Client sends this request message to get a replication descriptor as XML document.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnGetReplicationDescriptorAsXml")]
        GetReplicationDescriptorAsXmlResponse GetReplicationDescriptorAsXml(GetReplicationDescriptorAsXmlRequest request);

        /// <summary>
        /// Server sends this request message to find the replication start time.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnFindReplicationStartTime")]
        FindReplicationStartTimeResponse FindReplicationStartTime(FindReplicationStartTimeRequest request);

        /// <summary>
        /// Server sends this request message to commit the replication.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnCommitReplication")]
        CommitReplicationResponse CommitReplication(CommitReplicationRequest request);

        /// <summary>
        /// Server sends this request message to rollback the replication.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnRollbackReplication")]
        RollbackReplicationResponse RollbackReplication(RollbackReplicationRequest request);

        /// <summary>
        /// Server sends this request message to find replication times.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnReadReplicationTimes")]
        ReadReplicationTimesResponse ReadReplicationTimes(ReadReplicationTimesRequest request);

        /// <summary>
        /// Server sends this request message to write replication times.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnWriteReplicationTimes")]
        WriteReplicationTimesResponse WriteReplicationTimes(WriteReplicationTimesRequest request);

        /// <summary>
        /// Server sends this request message to delete replication times for a client.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnDeleteReplicationTime")]
        DeleteReplicationTimeResponse DeleteReplicationTime(DeleteReplicationTimeRequest request);

        /// <summary>
        /// Server sends this request message to open db.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnOpenDb")]
        OpenSourceResponse OpenSource(OpenSourceRequest request);

        /// <summary>
        /// Client sends this request message to get last error.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnGetLastError")]
        GetLastErrorResponse GetLastError(GetLastErrorRequest request);

        /// <summary>
        /// Client sends this request message to get attribute descriptor list.
        /// </summary>
        /// <param name="request">contains OK or error information</param>
        [OperationContract(Name = "OnGetAttributeDescriptorList")]
        GetAttributeDescriptorListResponse GetAttributeDescriptorList(GetAttributeDescriptorListRequest request);
    }

}
