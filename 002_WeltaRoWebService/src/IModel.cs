/*
 * Defines the WCF service contract of the model service, where every operation takes one request
 * object and returns one response object from DataDefinition. Most operations declare the same
 * three typed faults, and a handful differ: the version, runtime and counter calls declare none or
 * only one, session opening swaps in its own fault, and the two password calls add one. The
 * ServiceKnownType attributes sit on the contract itself, so the array types they name are
 * accepted in the messages of every operation.
 */
using System;
using System.ServiceModel;
using WeltaRo.Web.Service.DataDefinition;

namespace WeltaRo.Web.Service
{
    /// <summary>
    /// Contract of the request/response model service: one operation for each request/response pair of
    /// DataDefinition, as Model implements them. Kernel errors come as NativeFault or CallbackQueryPendingFault
    /// (KernelFaultInvoker), an unknown session as GetSessionFault.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(string[]))]
    [ServiceKnownType(typeof(int[]))]
    [ServiceKnownType(typeof(decimal[]))]
    [ServiceKnownType(typeof(double[]))]
    [ServiceKnownType(typeof(bool[]))]
    [ServiceKnownType(typeof(DateTime[]))]
    public interface IModel
    {
        /// <summary>
        /// Declares no fault contract, so no fault detail type is published for it and a client has
        /// no typed fault to catch; GetKernelVersion, GetRuntimeInfo and ResetExecutionCounter are
        /// declared the same way.
        /// </summary>
        [OperationContract]
        GetInterfaceVersionResponse GetInterfaceVersion(GetInterfaceVersionRequest request);

        /// <summary>
        /// Because no FaultContract is listed, adding one later changes the published metadata that
        /// generated clients are built from.
        /// </summary>
        [OperationContract]
        GetKernelVersionResponse GetKernelVersion(GetKernelVersionRequest request);

        /// <summary>
        /// Declares GetSessionFault alone, so neither kernel fault is part of this operation's
        /// contract; GetChangedEntitiesInfo is the only other operation with exactly this single
        /// fault.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [OperationContract]
        GetDatabaseVersionResponse GetDatabaseVersion(GetDatabaseVersionRequest request);

        /// <summary>
        /// Carries the three faults that most operations in this contract list: GetSessionFault,
        /// NativeFault and CallbackQueryPendingFault. The order of the FaultContract attributes has
        /// no effect on the contract.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SetCurrentClientCallbackQueryAnswerResponse SetCurrentClientCallbackQueryAnswer(SetCurrentClientCallbackQueryAnswerRequest request);

        /// <summary>
        /// The only operation that lists OpenSessionFault, which it declares in place of
        /// GetSessionFault while keeping the two kernel faults.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.OpenSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        OpenSessionResponse OpenSession(OpenSessionRequest request);

        /// <summary>
        /// Takes exactly one request object and returns one response object, like every operation
        /// here, so new data for a call goes into these types; adding a parameter instead would
        /// change the operation's message shape.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetSessionResponse GetSession(GetSessionRequest request);

        /// <summary>
        /// No Name is set on OperationContract, so the method name is also the operation name on
        /// the wire, and renaming the method changes the contract that clients call.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        CloseSessionResponse CloseSession(CloseSessionRequest request);

        /// <summary>
        /// Set and get pairs, such as this one and GetActiveClients below, are separate operations,
        /// each with its own request and response types and the same three faults.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SetActiveClientsResponse SetActiveClients(SetActiveClientsRequest request);

        /// <summary>
        /// A client that catches FaultException of NativeFault or of CallbackQueryPendingFault here
        /// handles the kernel-side faults this operation declares.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetActiveClientsResponse GetActiveClients(GetActiveClientsRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetCurrentWriteableClientResponse GetCurrentWriteableClient(GetCurrentWriteableClientRequest request);

        /// <summary>
        /// Declares the same three faults as GetCurrentWriteableClient above, so both calls of the
        /// pair fail in the same typed ways.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SetCurrentWriteableClientResponse SetCurrentWriteableClient(SetCurrentWriteableClientRequest request);

        /// <summary>
        /// Adds ChangePasswordFault to the usual three; this and ChangePasswordSecurely are the
        /// only operations that list that fault.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(SolroFen.Web.Service.ChangePasswordFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        ChangePasswordResponse ChangePassword(ChangePasswordRequest request);

        /// <summary>
        /// Lists the same four faults as ChangePassword, so one set of catch clauses on the client
        /// serves both password operations.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(SolroFen.Web.Service.ChangePasswordFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        ChangePasswordSecurelyResponse ChangePasswordSecurely(ChangePasswordSecurelyRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetCurrentUserEntityDataResponse GetCurrentUserEntityData(GetCurrentUserEntityDataRequest request);

        /// <summary>
        /// Commit and Rollback below declare identical faults, so a client can treat a failing
        /// commit and a failing rollback alike at the fault level.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        CommitResponse Commit(CommitRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        RollbackResponse Rollback(RollbackRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        ClearHandlesResponse ClearHandles(ClearHandlesRequest request);

        /// <summary>
        /// CreateEntity and CloneEntity share the three standard faults, and neither declares a
        /// fault type of its own.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        CreateEntityResponse CreateEntity(CreateEntityRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        CloneEntityResponse CloneEntity(CloneEntityRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SelectEntityHandleResponse SelectEntityHandle(SelectEntityHandleRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetEntityDataResponse GetEntityData(GetEntityDataRequest request);

        /// <summary>
        /// As a separate operation, this combined call has its own request and response types
        /// instead of reusing those of SelectEntityHandle and GetEntityData.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SelectEntityHandleAndGetDataResponse SelectEntityHandleAndGetData(SelectEntityHandleAndGetDataRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SetEntityAttributesResponse SetEntityAttributes(SetEntityAttributesRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        DeleteEntityResponse DeleteEntity(DeleteEntityRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        BeginEditEntityResponse BeginEditEntity(BeginEditEntityRequest request);

        /// <summary>
        /// The entity list operations from here to SelectEntityListHandleAndGetData follow the
        /// pattern of the single-entity ones: separate calls plus a combined one, all with the
        /// standard three faults.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetEntityListDataResponse GetEntityListData(GetEntityListDataRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SelectEntityListHandleResponse SelectEntityListHandle(SelectEntityListHandleRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SelectEntityListHandleAndGetDataResponse SelectEntityListHandleAndGetData(SelectEntityListHandleAndGetDataRequest request);

        /// <summary>
        /// The descriptor operations from here to GetComplexAttributeDescriptorArray all declare
        /// the standard three faults and no fault of their own.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetAllClassNamesResponse GetAllClassNames(GetAllClassNamesRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetEntityDescriptorResponse GetEntityDescriptor(GetEntityDescriptorRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetAttributeDescriptorResponse GetAttributeDescriptor(GetAttributeDescriptorRequest request);

        /// <summary>
        /// The Array variants are distinct operations with their own message types, because WCF
        /// rejects two operations with the same name in one contract unless OperationContract.Name
        /// tells them apart.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetAttributeDescriptorArrayResponse GetAttributeDescriptorArray(GetAttributeDescriptorArrayRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetComplexAttributeDescriptorResponse GetComplexAttributeDescriptor(GetComplexAttributeDescriptorRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetComplexAttributeDescriptorArrayResponse GetComplexAttributeDescriptorArray(GetComplexAttributeDescriptorArrayRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        FindSearchableDisplaynameItemResponse FindSearchableDisplaynameItem(FindSearchableDisplaynameItemRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetAvailableClientsResponse GetAvailableClients(GetAvailableClientsRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetAllClientGroupsResponse GetAllClientGroups(GetAllClientGroupsRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        HasPrivilegeResponse HasPrivilege(HasPrivilegeRequest request);

        /// <summary>
        /// The reference operations for entities (AddEntityRef to GetEntityRefList) and for entity
        /// lists (AddEntitylistRef to GetEntitylistRefList) form two parallel groups of four with
        /// identical fault lists.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        AddEntityRefResponse AddEntityRef(AddEntityRefRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        ReleaseEntityRefResponse ReleaseEntityRef(ReleaseEntityRefRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetEntityRefCountResponse GetEntityRefCount(GetEntityRefCountRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetEntityRefListResponse GetEntityRefList(GetEntityRefListRequest request);

        /// <summary>
        /// The lower-case l in Entitylist is part of the operation name that clients call, so
        /// changing its case changes the contract.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        AddEntitylistRefResponse AddEntitylistRef(AddEntitylistRefRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        ReleaseEntitylistRefResponse ReleaseEntitylistRef(ReleaseEntitylistRefRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetEntitylistRefCountResponse GetEntitylistRefCount(GetEntitylistRefCountRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetEntitylistRefListResponse GetEntitylistRefList(GetEntitylistRefListRequest request);

        /// <summary>
        /// Both synchronize operations, the one for a single entity and the one for the entities in
        /// a list, declare the standard three faults.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SynchronizeEntityWithDbResponse SynchronizeEntityWithDb(SynchronizeEntityWithDbRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SynchronizeEntitiesInListWithDbResponse SynchronizeEntitiesInListWithDb(SynchronizeEntitiesInListWithDbRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SetAppIdResponse SetAppId(SetAppIdRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetEntityDisplayColorsResponse GetEntityDisplayColors(GetEntityDisplayColorsRequest request);

        /// <summary>
        /// The operations from here to GetListOfPslControlsBySearchMode each return their own
        /// response type and declare the standard three faults.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetFilterParameterDescriptorsResponse GetFilterParameterDescriptors(GetFilterParameterDescriptorsRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetListOfPslFiltersResponse GetListOfPslFilters(GetListOfPslFiltersRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetListOfPslControlDescriptorsResponse GetListOfPslControlDescriptors(GetListOfPslControlDescriptorsRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetListOfPslControlsByControlResponse GetListOfPslControlsByControl(GetListOfPslControlsByControlRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetListOfPslControlsBySearchModeResponse GetListOfPslControlsBySearchMode(GetListOfPslControlsBySearchModeRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        FindEntityIndexResponse FindEntityIndex(FindEntityIndexRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SelectEntityListHandleFromEntityResponse SelectEntityListHandleFromEntity(SelectEntityListHandleFromEntityRequest request);

        /// <summary>
        /// Values of the types named in the contract's ServiceKnownType attributes, such as
        /// string[] or DateTime[], may appear in this operation's messages wherever a member is
        /// declared with a more general type such as object.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetSystemCultureResponse GetSystemCulture(GetSystemCultureRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        CallUserDefinedSafeFunctionResponse CallUserDefinedSafeFunction(CallUserDefinedSafeFunctionRequest request);

        /// <summary>
        /// Declares the two kernel faults but not GetSessionFault; GetSystemLanguageList is the
        /// only other operation with just this pair.
        /// </summary>
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetLoginLanguageListResponse GetLoginLanguageList(GetLoginLanguageListRequest request);

        /// <summary>
        /// Declares the same two faults as GetLoginLanguageList, so a GetSessionFault thrown by its
        /// implementation would not match any fault declared here.
        /// </summary>
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetSystemLanguageListResponse GetSystemLanguageList(GetSystemLanguageListRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        CanStoreEntityResponse CanStoreEntity(CanStoreEntityRequest request);

        /// <summary>
        /// GetUnitList and ConvertUnitValue share the standard three faults.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetUnitListResponse GetUnitList(GetUnitListRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        ConvertUnitValueResponse ConvertUnitValue(ConvertUnitValueRequest request);

        /// <summary>
        /// Declares no fault contract, like ResetExecutionCounter below and the two version
        /// operations at the top.
        /// </summary>
        [OperationContract]
        GetRuntimeInfoResponse GetRuntimeInfo(GetRuntimeInfoRequest request);

        /// <summary>
        /// Has no fault contract, so a client has no typed fault to catch for this operation.
        /// </summary>
        [OperationContract]
        ResetExecutionCounterResponse ResetExecutionCounter(ResetExecutionCounterRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        ResetAllCallbackQueriesResponse ResetAllCallbackQueries(ResetAllCallbackQueriesRequest request);

        /// <summary>
        /// Declares GetSessionFault alone, as GetDatabaseVersion does, so the kernel faults are not
        /// part of this operation's contract.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [OperationContract]
        GetChangedEntitiesInfoResponse GetChangedEntitiesInfo(GetChangedEntitiesInfoRequest request);

        /// <summary>
        /// CallFunction and GetCallFunctionContext are separate request/reply operations, both with
        /// the standard three faults.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        CallFunctionResponse CallFunction(CallFunctionRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetCallFunctionContextResponse GetCallFunctionContext(GetCallFunctionContextRequest request);

        /// <summary>
        /// The three role operations at the end declare identical faults, the standard three.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetUserRolesResponse GetUserRoles(GetUserRolesRequest request);

        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        GetActiveUserRoleResponse GetActiveUserRole(GetActiveUserRoleRequest request);

        /// <summary>
        /// No operation in this contract sets IsOneWay, so every call, including this last one,
        /// waits for its response message or a fault.
        /// </summary>
        [FaultContract(typeof(SolroFen.Web.Service.GetSessionFault))]
        [FaultContract(typeof(NativeFault))]
        [FaultContract(typeof(CallbackQueryPendingFault))]
        [OperationContract]
        SetActiveUserRoleResponse SetActiveUserRole(SetActiveUserRoleRequest request);
    }
}
