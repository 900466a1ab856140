using System;
using System.ServiceModel;
using WeltaRo.Web.Replication.Communication;

namespace WeltaRo.Web.Replication.Client
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceClient : DuplexClientBase<WeltaRo.Web.Replication.IService>, WeltaRo.Web.Replication.IService, WeltaRo.Web.Replication.IServiceCallbackReplication, WeltaRo.Web.Replication.IServiceCallbackModel, WeltaRo.Web.Replication.IReplication, SolroFen.Web.Service.IModel
    {
        /// <summary>
        /// Registers a client in the Replication server.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public WeltaRo.Web.Replication.Communication.RegisterClientResponse RegisterClient(WeltaRo.Web.Replication.Communication.RegisterClientRequest request)
        {
            return base.Channel.RegisterClient(request);
        }

        /// <summary>
        /// LogonClient
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public LogonClientResponse LogonClient(LogonClientRequest request)
        {
            return base.Channel.LogonClient(request);
        }

        /// <summary>
        /// InstantiateSource
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public InstantiateSourceResponse InstantiateSource(InstantiateSourceRequest request)
        {
            return base.Channel.InstantiateSource(request);
        }

        /// <summary>
        /// SelectEntityListHandleForReplication
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SelectEntityListHandleResponse SelectEntityListHandleForReplication(SelectEntityListHandleRequest request)
        {
            return base.Channel.SelectEntityListHandleForReplication(request);
        }

        /// <summary>
        /// ReadReplicationTimes
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public ReadReplicationTimesResponse ReadReplicationTimes(ReadReplicationTimesRequest request)
        {
            return base.Channel.ReadReplicationTimes(request);
        }

        /// <summary>
        /// LogMessage
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public LogMessageResponse LogMessage(LogMessageRequest request)
        {
            return base.Channel.LogMessage(request);
        }

        /// <summary>
        /// GetReplicationDescriptorIdentifier
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetReplicationDescriptorIdentifierResponse GetReplicationDescriptorIdentifier(GetReplicationDescriptorIdentifierRequest request)
        {
            return base.Channel.GetReplicationDescriptorIdentifier(request);
        }

        /// <summary>
        /// DoProgressWizardDialogFct
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public DoProgressWizardDialogFctResponse DoProgressWizardDialogFct(DoProgressWizardDialogFctRequest request)
        {
            return base.Channel.DoProgressWizardDialogFct(request);
        }

        /// <summary>
        /// InitProgressWizardDialog
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public InitProgressWizardDialogResponse InitProgressWizardDialog(InitProgressWizardDialogRequest request)
        {
            return base.Channel.InitProgressWizardDialog(request);
        }

        /// <summary>
        /// GetReplicationDescriptorAsXml
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetReplicationDescriptorAsXmlResponse GetReplicationDescriptorAsXml(GetReplicationDescriptorAsXmlRequest request)
        {
            return base.Channel.GetReplicationDescriptorAsXml(request);
        }

        /// <summary>
        /// FindReplicationStartTime
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public FindReplicationStartTimeResponse FindReplicationStartTime(FindReplicationStartTimeRequest request)
        {
            return base.Channel.FindReplicationStartTime(request);
        }

        /// <summary>
        /// RollbackReplication
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public RollbackReplicationResponse RollbackReplication(RollbackReplicationRequest request)
        {
            return base.Channel.RollbackReplication(request);
        }

        /// <summary>
        /// CommitReplication
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CommitReplicationResponse CommitReplication(CommitReplicationRequest request)
        {
            return base.Channel.CommitReplication(request);
        }

        /// <summary>
        /// WriteReplicationTimes
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public WriteReplicationTimesResponse WriteReplicationTimes(WriteReplicationTimesRequest request)
        {
            return base.Channel.WriteReplicationTimes(request);
        }

        /// <summary>
        /// DeleteReplicationTime
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public DeleteReplicationTimeResponse DeleteReplicationTime(DeleteReplicationTimeRequest request)
        {
            return base.Channel.DeleteReplicationTime(request);
        }

        /// <summary>
        /// OpenSource
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public OpenSourceResponse OpenSource(OpenSourceRequest request)
        {
            return base.Channel.OpenSource(request);
        }

        /// <summary>
        /// GetLastError
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetLastErrorResponse GetLastError(GetLastErrorRequest request)
        {
            return base.Channel.GetLastError(request);
        }

        /// <summary>
        /// GetAttributeDescriptorList
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetAttributeDescriptorListResponse GetAttributeDescriptorList(GetAttributeDescriptorListRequest request)
        {
            return base.Channel.GetAttributeDescriptorList(request);
        }



        public ServiceClient(System.ServiceModel.InstanceContext callbackInstance) :
                base(callbackInstance)
        {
        }

        public ServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) :
                base(callbackInstance, endpointConfigurationName)
        {
        }

        public ServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) :
                base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }

        public ServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ServiceClient class.
        /// </summary>
        /// <param name="callbackInstance"></param>
        /// <param name="binding"></param>
        /// <param name="remoteAddress"></param>
        public ServiceClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(callbackInstance, binding, remoteAddress)
        {
        }


        public void SetCurrentClientCallbackQueryAnswer(string SessionID, SolroFen.Model.Callback.ClientCallbackQuery query)
        {
            base.Channel.SetCurrentClientCallbackQueryAnswer(SessionID, query);
        }




        public SolroFen.Model.Metadata.AttributeDescriptor GetAttributeDescriptor(string SessionID, string Classname, string Attributename)
        {
            return base.Channel.GetAttributeDescriptor(SessionID, Classname, Attributename);
        }

        public SolroFen.Model.Metadata.AttributeDescriptorList GetAttributeDescriptorArray(string SessionID, SolroFen.Model.Metadata.ClassnameAttributenameList ClassnameAttributenameList)
        {
            return base.Channel.GetAttributeDescriptorArray(SessionID, ClassnameAttributenameList);
        }

        public SolroFen.Model.Metadata.ComplexAttributeDescriptor GetComplexAttributeDescriptor(string SessionID, string Classname, string ComplexAttributename)
        {
            return base.Channel.GetComplexAttributeDescriptor(SessionID, Classname, ComplexAttributename);
        }

        public SolroFen.Model.Metadata.ComplexAttributeDescriptorList GetComplexAttributeDescriptorArray(string SessionID, SolroFen.Model.Metadata.ClassnameAttributenameList ClassnameComplexAttributenameList)
        {
            return base.Channel.GetComplexAttributeDescriptorArray(SessionID, ClassnameComplexAttributenameList);
        }

        public string FindSearchableDisplaynameItem(string SessionID, string Classname)
        {
            return base.Channel.FindSearchableDisplaynameItem(SessionID, Classname);
        }

        public SolroFen.Model.Metadata.ClientList GetAvailableClients(string SessionID, bool WriteAccessOnly)
        {
            return base.Channel.GetAvailableClients(SessionID, WriteAccessOnly);
        }

        public SolroFen.Model.Metadata.ClientGroupList GetAllClientGroups(string SessionID, bool WriteAccessOnly)
        {
            return base.Channel.GetAllClientGroups(SessionID, WriteAccessOnly);
        }

        public bool HasPrivilege(string SessionID, string Category, string Name, int Level)
        {
            return base.Channel.HasPrivilege(SessionID, Category, Name, Level);
        }

        public long AddEntityRef(string SessionID, int EntityHandle)
        {
            return base.Channel.AddEntityRef(SessionID, EntityHandle);
        }

        public long ReleaseEntityRef(string SessionID, int EntityHandle)
        {
            return base.Channel.ReleaseEntityRef(SessionID, EntityHandle);
        }

        public long GetEntityRefCount(string SessionID, int EntityHandle)
        {
            return base.Channel.GetEntityRefCount(SessionID, EntityHandle);
        }

        public SolroFen.Model.IntList GetEntityRefList(string SessionID)
        {
            return base.Channel.GetEntityRefList(SessionID);
        }

        public long AddEntitylistRef(string SessionID, int EntitylistHandle)
        {
            return base.Channel.AddEntitylistRef(SessionID, EntitylistHandle);
        }

        public long ReleaseEntitylistRef(string SessionID, int EntitylistHandle)
        {
            return base.Channel.ReleaseEntitylistRef(SessionID, EntitylistHandle);
        }

        public long GetEntitylistRefCount(string SessionID, int EntitylistHandle)
        {
            return base.Channel.GetEntitylistRefCount(SessionID, EntitylistHandle);
        }

        public SolroFen.Model.IntList GetEntitylistRefList(string SessionID)
        {
            return base.Channel.GetEntitylistRefList(SessionID);
        }

        public bool SynchronizeEntityWithDb(string SessionID, int EntityHandle)
        {
            return base.Channel.SynchronizeEntityWithDb(SessionID, EntityHandle);
        }

        public void SetAppId(string SessionID, string AppID)
        {
            base.Channel.SetAppId(SessionID, AppID);
        }




        public SolroFen.Model.Color.EntityDisplayColorList GetEntityDisplayColors(string SessionID, SolroFen.Model.IntList EntityHandles, SolroFen.Model.StringList AttributeNames)
        {
            return base.Channel.GetEntityDisplayColors(SessionID, EntityHandles, AttributeNames);
        }

        public SolroFen.Model.Filter.FilterParameterDescriptorList GetFilterParameterDescriptors(string SessionID, string ServerFile)
        {
            return base.Channel.GetFilterParameterDescriptors(SessionID, ServerFile);
        }

        public SolroFen.Model.Filter.PslFilterList GetListOfPslFilters(string SessionID, string Context)
        {
            return base.Channel.GetListOfPslFilters(SessionID, Context);
        }

        public SolroFen.Model.Filter.PslControlDescriptorList GetListOfPslControlDescriptors(string SessionID, string PslFilter)
        {
            return base.Channel.GetListOfPslControlDescriptors(SessionID, PslFilter);
        }

        public SolroFen.Model.Filter.PslControlList GetListOfPslControlsByControl(string SessionID, string ControlName, string NewValue)
        {
            return base.Channel.GetListOfPslControlsByControl(SessionID, ControlName, NewValue);
        }

        public SolroFen.Model.Filter.PslControlList GetListOfPslControlsBySearchMode(string SessionID, bool bQuicksearch)
        {
            return base.Channel.GetListOfPslControlsBySearchMode(SessionID, bQuicksearch);
        }



        public int FindEntityIndex(string SessionID, int EntityHandle, int EntityListHandle)
        {
            return base.Channel.FindEntityIndex(SessionID, EntityHandle, EntityListHandle);
        }

        public int SelectEntityListHandleFromEntity(string SessionID, int EntityHandle, string EntityListAttributeName, SolroFen.Model.Filter.SortingList Sortings)
        {
            return base.Channel.SelectEntityListHandleFromEntity(SessionID, EntityHandle, EntityListAttributeName, Sortings);
        }


        public SolroFen.Model.Metadata.Culture GetSystemCulture(string SessionID)
        {
            return base.Channel.GetSystemCulture(SessionID);
        }

        public System.Object CallUserDefinedSafeFunction(string SessionID, string Functionname, SolroFen.Model.ObjectList CallFunctionParameters)
        {
            return base.Channel.CallUserDefinedSafeFunction(SessionID, Functionname, CallFunctionParameters);
        }

        public SolroFen.Model.Version GetInterfaceVersion()
        {
            return base.Channel.GetInterfaceVersion();
        }

        public SolroFen.Model.Version GetKernelVersion()
        {
            return base.Channel.GetKernelVersion();
        }

        public int GetDatabaseVersion(string SessionID)
        {
            return base.Channel.GetDatabaseVersion(SessionID);
        }

        public SolroFen.Model.Session OpenSession(SolroFen.Model.Logon LogonData)
        {
            return base.Channel.OpenSession(LogonData);
        }

        public SolroFen.Model.Session GetSession(string SessionID)
        {
            return base.Channel.GetSession(SessionID);
        }

        public void CloseSession(string SessionID)
        {
            base.Channel.CloseSession(SessionID);
        }

        public SolroFen.Model.Metadata.ClientList SetActiveClients(string SessionID, SolroFen.Model.IntList ClientNumbers)
        {
            return base.Channel.SetActiveClients(SessionID, ClientNumbers);
        }

        public SolroFen.Model.Metadata.ClientList GetActiveClients(string SessionID)
        {
            return base.Channel.GetActiveClients(SessionID);
        }

        public SolroFen.Model.Metadata.Client GetCurrentWriteableClient(string SessionID)
        {
            return base.Channel.GetCurrentWriteableClient(SessionID);
        }

        public SolroFen.Model.Metadata.Client SetCurrentWriteableClient(string SessionID, int ClientNumber)
        {
            return base.Channel.SetCurrentWriteableClient(SessionID, ClientNumber);
        }

        public void ChangePassword(string SessionID, string NewPassword)
        {
            base.Channel.ChangePassword(SessionID, NewPassword);
        }

        public SolroFen.Model.Userdata.EntityData GetCurrentUserEntityData(string SessionID, SolroFen.Model.StringList AttributeNames)
        {
            return base.Channel.GetCurrentUserEntityData(SessionID, AttributeNames);
        }

        public void Commit(string SessionID)
        {
            base.Channel.Commit(SessionID);
        }

        public void Rollback(string SessionID)
        {
            base.Channel.Rollback(SessionID);
        }

        public bool ClearHandles(string SessionID)
        {
            return base.Channel.ClearHandles(SessionID);
        }

        public int CreateEntity(string SessionID, string Classname, SolroFen.Model.NamedValueList NamedValues)
        {
            return base.Channel.CreateEntity(SessionID, Classname, NamedValues);
        }

        public int CloneEntity(string SessionID, int nEntityHandle)
        {
            return base.Channel.CloneEntity(SessionID, nEntityHandle);
        }

        public int SelectEntityHandle(string SessionID, string Classname, string EntityId)
        {
            return base.Channel.SelectEntityHandle(SessionID, Classname, EntityId);
        }

        public SolroFen.Model.Userdata.EntityData GetEntityData(string SessionID, int EntityHandle, SolroFen.Model.StringList AttributeNames)
        {
            return base.Channel.GetEntityData(SessionID, EntityHandle, AttributeNames);
        }

        public SolroFen.Model.Userdata.EntityData SelectEntityHandleAndGetData(string SessionID, string Classname, string EntityId, SolroFen.Model.StringList AttributeNames)
        {
            return base.Channel.SelectEntityHandleAndGetData(SessionID, Classname, EntityId, AttributeNames);
        }

        public void SetEntityAttributes(string SessionID, int EntityHandle, SolroFen.Model.NamedValueList NamedValues)
        {
            base.Channel.SetEntityAttributes(SessionID, EntityHandle, NamedValues);
        }

        public void DeleteEntity(string SessionID, int EntityHandle)
        {
            base.Channel.DeleteEntity(SessionID, EntityHandle);
        }

        public void BeginEditEntity(string SessionID, int EntityHandle)
        {
            base.Channel.BeginEditEntity(SessionID, EntityHandle);
        }

        public SolroFen.Model.Userdata.EntityListData GetEntityListData(string SessionID, int EntitylistHandle, SolroFen.Model.Userdata.EntityListRequest Request)
        {
            return base.Channel.GetEntityListData(SessionID, EntitylistHandle, Request);
        }

        public int SelectEntityListHandle(string SessionID, SolroFen.Model.Filter.FilterList Filters, SolroFen.Model.Filter.SortingList Sortings)
        {
            return base.Channel.SelectEntityListHandle(SessionID, Filters, Sortings);
        }

        public SolroFen.Model.Userdata.EntityListData SelectEntityListHandleAndGetData(string SessionID, SolroFen.Model.Filter.FilterList Filters, SolroFen.Model.Filter.SortingList Sortings, SolroFen.Model.Userdata.EntityListRequest Request)
        {
            return base.Channel.SelectEntityListHandleAndGetData(SessionID, Filters, Sortings, Request);
        }

        public SolroFen.Model.StringList GetAllClassNames(string SessionID)
        {
            return base.Channel.GetAllClassNames(SessionID);
        }

        public SolroFen.Model.Metadata.EntityDescriptor GetEntityDescriptor(string SessionID, string Classname)
        {
            return base.Channel.GetEntityDescriptor(SessionID, Classname);
        }


        public void ChangePasswordSecurely(string SessionID, string NewPassword, string CurrentPassword)
        {
            base.Channel.ChangePasswordSecurely(SessionID, NewPassword, CurrentPassword);
        }

        public string OpenSessionId(SolroFen.Model.Logon LogonData)
        {
            return base.Channel.OpenSessionId(LogonData);
        }

        public void StartServerReplication(string ClientSessionID)
        {
            base.Channel.StartServerReplication(ClientSessionID);
        }



    }
}
