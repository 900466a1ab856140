/*
 * Exposes the IModel service contract by turning each request object into a call on the SolroFen
 * kernel and packing the outcome into the matching response object. Most operations forward the
 * request fields to a private SolroFen.Web.Service.Model instance and copy its return value into
 * Result. The others resolve the session themselves through the static session lookup and call
 * SolroFen.Model types directly. Session-bound requests carry a SessionID that is resolved again
 * on each call, so this class keeps no per-session state. Commit and
 * SynchronizeEntitiesInListWithDb run inside a tracing scope and turn a pending callback query
 * into a typed CallbackQueryPendingFault for the client.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using WeltaRo.Web.Service.DataDefinition;
using SolroFen.Http.Utils;
using SolroFen.Internal;

namespace WeltaRo.Web.Service
{
	/// <summary>
	/// Each operation builds a fresh response object per call, and m_srv is the only instance
	/// state. The three version queries, GetRuntimeInfo, ResetExecutionCounter and
	/// GetChangedEntitiesInfo are the operations that lack the KernelFaultBehavior attribute.
	/// </summary>
	public class Model : IModel
	{
		/// <summary>
		/// Backend that most operations delegate to. It is created once in the constructor, reused
		/// for every call on this instance and never reassigned.
		/// </summary>
		private SolroFen.Web.Service.Model m_srv;

		/// <summary>
		/// Static session resolver used by the methods that bypass m_srv. It forwards the SessionID
		/// unchanged to the static lookup on SolroFen.Web.Service.Model, so it needs no constructed
		/// instance and behaves the same whichever Model instance handles the call.
		/// </summary>
		public static SolroFen.Model.Session GetSessionThrowIfNotExisting (string SessionID)
		{
			return SolroFen.Web.Service.Model.GetSessionThrowIfNotExisting(SessionID);
		}

        /// <summary>
        /// Creating the backend here keeps m_srv non-null for every instance method. Each
        /// construction of Model gets its own backend object.
        /// </summary>
        public Model ()
		{
			m_srv = new SolroFen.Web.Service.Model();
		}

        public DataDefinition.GetInterfaceVersionResponse GetInterfaceVersion(DataDefinition.GetInterfaceVersionRequest request)
        {
            var response = new DataDefinition.GetInterfaceVersionResponse();
            // The request object is not read and no session is involved.
            response.Result = m_srv.GetInterfaceVersion();
            return response;
        }

        public DataDefinition.GetKernelVersionResponse GetKernelVersion(DataDefinition.GetKernelVersionRequest request)
        {
            var response = new DataDefinition.GetKernelVersionResponse();
            response.Result = m_srv.GetKernelVersion();
            // The response carries two versions: the kernel version from m_srv in Result, and the
            // binary version from a static call on Session.
            response.BinaryVersion = SolroFen.Model.Session.GetBinaryVersion();
            return response;
        }

        public DataDefinition.GetDatabaseVersionResponse GetDatabaseVersion(DataDefinition.GetDatabaseVersionRequest request)
        {
            var response = new DataDefinition.GetDatabaseVersionResponse();
            // Unlike the other two version queries, this one is tied to a session, so the
            // request's SessionID is passed through.
            response.Result = m_srv.GetDatabaseVersion(request.SessionID);
            return response;
        }

        [KernelFaultBehavior]
        public DataDefinition.SetCurrentClientCallbackQueryAnswerResponse SetCurrentClientCallbackQueryAnswer(DataDefinition.SetCurrentClientCallbackQueryAnswerRequest request)
        {
            // The session is resolved before the answer in request.query is handed to the static
            // ClientCallbackQuery setter, so if resolution throws, no answer is stored. The
            // response is empty.
            SolroFen.Model.Callback.ClientCallbackQuery.SetCurrentQueryAnswer(GetSessionThrowIfNotExisting(request.SessionID), request.query);

            return new DataDefinition.SetCurrentClientCallbackQueryAnswerResponse();
        }

        [KernelFaultBehavior]
        public DataDefinition.OpenSessionResponse OpenSession(DataDefinition.OpenSessionRequest request)
        {
            var response = new DataDefinition.OpenSessionResponse();
            // Takes LogonData instead of a SessionID. Whatever m_srv returns goes back unchanged
            // in Result.
            response.Result = m_srv.OpenSession(request.LogonData);
            return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetSessionResponse GetSession(DataDefinition.GetSessionRequest request)
		{
            var response = new DataDefinition.GetSessionResponse();
            response.Result = m_srv.GetSession(request.SessionID);
            return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.CloseSessionResponse CloseSession(DataDefinition.CloseSessionRequest request)
		{
            var response = new DataDefinition.CloseSessionResponse();
            // No Result is set, so success shows only as a return without an exception.
            m_srv.CloseSession(request.SessionID);
            return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.SetActiveClientsResponse SetActiveClients(DataDefinition.SetActiveClientsRequest request)
		{
			var response =  new DataDefinition.SetActiveClientsResponse();
			// ClientNumbers is passed to m_srv exactly as received.
			response.Result = m_srv.SetActiveClients(request.SessionID, request.ClientNumbers);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetActiveClientsResponse GetActiveClients(DataDefinition.GetActiveClientsRequest request)
        {
			var response =  new DataDefinition.GetActiveClientsResponse();
			response.Result = m_srv.GetActiveClients(request.SessionID);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetCurrentWriteableClientResponse GetCurrentWriteableClient(DataDefinition.GetCurrentWriteableClientRequest request)
        {
			var response =  new DataDefinition.GetCurrentWriteableClientResponse();
			// Reading and setting the writeable client both go through m_srv keyed by the same
			// SessionID.
			response.Result = m_srv.GetCurrentWriteableClient(request.SessionID);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.SetCurrentWriteableClientResponse SetCurrentWriteableClient(DataDefinition.SetCurrentWriteableClientRequest request)
        {
			var response =  new DataDefinition.SetCurrentWriteableClientResponse();
			response.Result = m_srv.SetCurrentWriteableClient(request.SessionID, request.ClientNumber);
            return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.ChangePasswordResponse ChangePassword(DataDefinition.ChangePasswordRequest request)
        {
            var response = new DataDefinition.ChangePasswordResponse();
            // Only the new password is sent here; ChangePasswordSecurely below also forwards the
            // current password.
            m_srv.ChangePassword(request.SessionID, request.NewPassword);
            return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.ChangePasswordSecurelyResponse ChangePasswordSecurely(DataDefinition.ChangePasswordSecurelyRequest request)
        {
            var response = new DataDefinition.ChangePasswordSecurelyResponse();
            // The argument order to m_srv is new password first, then current password. Swapping
            // them would send the wrong value as the current password.
            m_srv.ChangePasswordSecurely(request.SessionID, request.NewPassword, request.CurrentPassword);
            return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetCurrentUserEntityDataResponse GetCurrentUserEntityData(DataDefinition.GetCurrentUserEntityDataRequest request)
        {
			var response =  new DataDefinition.GetCurrentUserEntityDataResponse();
			// AttributeNames selects which attributes of the current user's entity are returned.
			response.Result = m_srv.GetCurrentUserEntityData(request.SessionID, request.AttributeNames);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.CommitResponse Commit(DataDefinition.CommitRequest request)
		{
			// The tracer scope wraps the whole commit, including the session lookup. It is
			// disposed when the block exits, also when an exception leaves it.
			using(var scope = new SolroFen.Internal.ActivityTracerScope(Trace.GetTraceSource(), "WeltaRo.Web.Service.Model.Commit"))
			{
				try
				{
					// This operation bypasses m_srv and works on the session object directly.
					var session = GetSessionThrowIfNotExisting(request.SessionID);
					// The commit user ID from this request is stored on the session first, so it
					// is already in place when Commit runs.
					session.SetCommitUserId(request.CommitUserId);
					session.Commit();
				}
				catch (SolroFen.Model.CallbackQueryPendingException ex)
				{
					// Only a pending callback query is translated. It becomes a FaultException
					// carrying a CallbackQueryPendingFault built from the exception, with the
					// exception message as the fault reason. Any other exception leaves this
					// method unchanged.
					throw new System.ServiceModel.FaultException<CallbackQueryPendingFault>
						(new CallbackQueryPendingFault(ex), ex.Message);
				}
			}
			// Reached only when Commit returns normally; the response carries no data.
			return new DataDefinition.CommitResponse();
        }

		[KernelFaultBehavior]
		public DataDefinition.RollbackResponse Rollback(DataDefinition.RollbackRequest request)
        {
			var response =  new DataDefinition.RollbackResponse();
            // As with CloseSession, no Result is set.
            m_srv.Rollback(request.SessionID);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.ClearHandlesResponse ClearHandles(DataDefinition.ClearHandlesRequest request)
        {
			var response =  new DataDefinition.ClearHandlesResponse();
			// The value from m_srv goes into Result as is.
			response.Result = m_srv.ClearHandles(request.SessionID);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.CreateEntityResponse CreateEntity(DataDefinition.CreateEntityRequest request)
        {
			var response =  new DataDefinition.CreateEntityResponse();
			// Classname names the class of the new entity and NamedValues supplies its attribute
			// values. The value m_srv returns is passed back in Result.
			response.Result = m_srv.CreateEntity(request.SessionID,request.Classname,request.NamedValues);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.CloneEntityResponse CloneEntity(DataDefinition.CloneEntityRequest request)
        {
			var response =  new DataDefinition.CloneEntityResponse();
			// Works from an existing entity handle rather than from a class name and ID.
			response.Result = m_srv.CloneEntity(request.SessionID,request.EntityHandle);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.SelectEntityHandleResponse SelectEntityHandle(DataDefinition.SelectEntityHandleRequest request)
        {
			var response =  new DataDefinition.SelectEntityHandleResponse();
			// Identifies the entity by Classname and EntityId, whereas GetEntityData below works
			// from a handle.
			response.Result = m_srv.SelectEntityHandle(request.SessionID,request.Classname,request.EntityId);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetEntityDataResponse GetEntityData(DataDefinition.GetEntityDataRequest request)
        {
			var response =  new DataDefinition.GetEntityDataResponse();
			response.Result = m_srv.GetEntityData(request.SessionID,request.EntityHandle,request.AttributeNames);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.SelectEntityHandleAndGetDataResponse SelectEntityHandleAndGetData(DataDefinition.SelectEntityHandleAndGetDataRequest request)
        {
			var response =  new DataDefinition.SelectEntityHandleAndGetDataResponse();
			// Takes the arguments of SelectEntityHandle plus the AttributeNames of GetEntityData,
			// all in one m_srv call.
			response.Result = m_srv.SelectEntityHandleAndGetData(request.SessionID,request.Classname,request.EntityId,request.AttributeNames);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.SetEntityAttributesResponse SetEntityAttributes(DataDefinition.SetEntityAttributesRequest request)
        {
			var response =  new DataDefinition.SetEntityAttributesResponse();
			// Modifies the entity behind the handle through m_srv. As with DeleteEntity and
			// BeginEditEntity below, no Result is set.
			m_srv.SetEntityAttributes(request.SessionID,request.EntityHandle,request.NamedValues);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.DeleteEntityResponse DeleteEntity(DataDefinition.DeleteEntityRequest request)
        {
			var response =  new DataDefinition.DeleteEntityResponse();
			m_srv.DeleteEntity(request.SessionID,request.EntityHandle);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.BeginEditEntityResponse BeginEditEntity(DataDefinition.BeginEditEntityRequest request)
        {
			var response =  new DataDefinition.BeginEditEntityResponse();
			m_srv.BeginEditEntity(request.SessionID,request.EntityHandle);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetEntityListDataResponse GetEntityListData(DataDefinition.GetEntityListDataRequest request)
        {
			var response =  new DataDefinition.GetEntityListDataResponse();
			// The handle field is spelled EntitylistHandle here but EntityListHandle in
			// SynchronizeEntitiesInListWithDb and FindEntityIndex. Code must use each spelling as
			// the request types define it.
			response.Result = m_srv.GetEntityListData(request.SessionID,request.EntitylistHandle,request.Request);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.SelectEntityListHandleResponse SelectEntityListHandle(DataDefinition.SelectEntityListHandleRequest request)
        {
			var response =  new DataDefinition.SelectEntityListHandleResponse();
			// Filters and Sortings are forwarded unchanged. SelectEntityListHandleAndGetData below
			// takes the same two plus Request.
			response.Result = m_srv.SelectEntityListHandle(request.SessionID,request.Filters,request.Sortings);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.SelectEntityListHandleAndGetDataResponse SelectEntityListHandleAndGetData(DataDefinition.SelectEntityListHandleAndGetDataRequest request)
        {
			var response =  new DataDefinition.SelectEntityListHandleAndGetDataResponse();
			response.Result = m_srv.SelectEntityListHandleAndGetData(request.SessionID,request.Filters,request.Sortings,request.Request);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetAllClassNamesResponse GetAllClassNames(DataDefinition.GetAllClassNamesRequest request)
        {
			var response =  new DataDefinition.GetAllClassNamesResponse();
			response.Result = m_srv.GetAllClassNames(request.SessionID);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetEntityDescriptorResponse GetEntityDescriptor(DataDefinition.GetEntityDescriptorRequest request)
        {
			var response =  new DataDefinition.GetEntityDescriptorResponse();
			response.Result = m_srv.GetEntityDescriptor(request.SessionID,request.Classname);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetAttributeDescriptorResponse GetAttributeDescriptor(DataDefinition.GetAttributeDescriptorRequest request)
        {
			var response =  new DataDefinition.GetAttributeDescriptorResponse();
			response.Result = m_srv.GetAttributeDescriptor(request.SessionID,request.Classname,request.Attributename);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetAttributeDescriptorArrayResponse GetAttributeDescriptorArray(DataDefinition.GetAttributeDescriptorArrayRequest request)
        {
			var response =  new DataDefinition.GetAttributeDescriptorArrayResponse();
			// Takes one ClassnameAttributenameList instead of the separate Classname and
			// Attributename used by GetAttributeDescriptor.
			response.Result = m_srv.GetAttributeDescriptorArray(request.SessionID,request.ClassnameAttributenameList);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetComplexAttributeDescriptorResponse GetComplexAttributeDescriptor(DataDefinition.GetComplexAttributeDescriptorRequest request)
        {
			var response =  new DataDefinition.GetComplexAttributeDescriptorResponse();
			response.Result = m_srv.GetComplexAttributeDescriptor(request.SessionID,request.Classname,request.ComplexAttributename);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetComplexAttributeDescriptorArrayResponse GetComplexAttributeDescriptorArray(DataDefinition.GetComplexAttributeDescriptorArrayRequest request)
        {
			var response =  new DataDefinition.GetComplexAttributeDescriptorArrayResponse();
			// This is the list form of GetComplexAttributeDescriptor, built the same way as
			// GetAttributeDescriptorArray.
			response.Result = m_srv.GetComplexAttributeDescriptorArray(request.SessionID,request.ClassnameAttributenameList);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.FindSearchableDisplaynameItemResponse FindSearchableDisplaynameItem(DataDefinition.FindSearchableDisplaynameItemRequest request)
		{
			var response =  new DataDefinition.FindSearchableDisplaynameItemResponse();
			response.Result = m_srv.FindSearchableDisplaynameItem(request.SessionID,request.Classname);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetAvailableClientsResponse GetAvailableClients (DataDefinition.GetAvailableClientsRequest request)
        {
			var response =  new DataDefinition.GetAvailableClientsResponse();
			// WriteAccessOnly is passed through to m_srv; GetAllClientGroups takes the same flag.
			response.Result = m_srv.GetAvailableClients(request.SessionID, request.WriteAccessOnly);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetAllClientGroupsResponse GetAllClientGroups (DataDefinition.GetAllClientGroupsRequest request)
        {
			var response =  new DataDefinition.GetAllClientGroupsResponse();
			response.Result = m_srv.GetAllClientGroups(request.SessionID, request.WriteAccessOnly);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.HasPrivilegeResponse HasPrivilege (DataDefinition.HasPrivilegeRequest request)
		{
			var response =  new DataDefinition.HasPrivilegeResponse();
			// The privilege is identified by Category, Name and Level, which are forwarded to
			// m_srv in that order.
			response.Result = m_srv.HasPrivilege(request.SessionID,request.Category,request.Name,request.Level);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.AddEntityRefResponse AddEntityRef(DataDefinition.AddEntityRefRequest request)
        {
			var response =  new DataDefinition.AddEntityRefResponse();
			// The add, release, count and list operations for entity references all go through
			// m_srv. The first three take the SessionID and the entity handle, the list form takes
			// only the session.
			response.Result = m_srv.AddEntityRef(request.SessionID,request.EntityHandle);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.ReleaseEntityRefResponse ReleaseEntityRef(DataDefinition.ReleaseEntityRefRequest request)
        {
			var response =  new DataDefinition.ReleaseEntityRefResponse();
			response.Result = m_srv.ReleaseEntityRef(request.SessionID,request.EntityHandle);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetEntityRefCountResponse GetEntityRefCount(DataDefinition.GetEntityRefCountRequest request)
        {
			var response =  new DataDefinition.GetEntityRefCountResponse();
			response.Result = m_srv.GetEntityRefCount(request.SessionID,request.EntityHandle);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetEntityRefListResponse GetEntityRefList(DataDefinition.GetEntityRefListRequest request)
        {
			var response =  new DataDefinition.GetEntityRefListResponse();
			response.Result = m_srv.GetEntityRefList(request.SessionID);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.AddEntitylistRefResponse AddEntitylistRef(DataDefinition.AddEntitylistRefRequest request)
        {
			var response =  new DataDefinition.AddEntitylistRefResponse();
			// The entity-list reference operations mirror the entity ones but take an
			// EntitylistHandle.
			response.Result = m_srv.AddEntitylistRef(request.SessionID,request.EntitylistHandle);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.ReleaseEntitylistRefResponse ReleaseEntitylistRef(DataDefinition.ReleaseEntitylistRefRequest request)
        {
			var response =  new DataDefinition.ReleaseEntitylistRefResponse();
			response.Result = m_srv.ReleaseEntitylistRef(request.SessionID,request.EntitylistHandle);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetEntitylistRefCountResponse GetEntitylistRefCount(DataDefinition.GetEntitylistRefCountRequest request)
        {
			var response =  new DataDefinition.GetEntitylistRefCountResponse();
			response.Result = m_srv.GetEntitylistRefCount(request.SessionID,request.EntitylistHandle);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.GetEntitylistRefListResponse GetEntitylistRefList(DataDefinition.GetEntitylistRefListRequest request)
        {
			var response =  new DataDefinition.GetEntitylistRefListResponse();
			response.Result = m_srv.GetEntitylistRefList(request.SessionID);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.SynchronizeEntityWithDbResponse SynchronizeEntityWithDb(DataDefinition.SynchronizeEntityWithDbRequest request)
        {
			var response =  new DataDefinition.SynchronizeEntityWithDbResponse();
			// Synchronizes a single entity by handle through m_srv. The list version below builds
			// its own EntityListData object instead.
			response.Result = m_srv.SynchronizeEntityWithDb (request.SessionID,request.EntityHandle);
			return response;
        }

		[KernelFaultBehavior]
		public DataDefinition.SynchronizeEntitiesInListWithDbResponse SynchronizeEntitiesInListWithDb(DataDefinition.SynchronizeEntitiesInListWithDbRequest request)
        {
			// The response is created outside the tracer scope, so Result can be set inside it and
			// returned after the scope is disposed.
			var response =  new DataDefinition.SynchronizeEntitiesInListWithDbResponse();

			using (var scope = new ActivityTracerScope(Trace.GetTraceSource(),
				"SolroFen.Web.Service.SynchronizeEntitiesInListWithDb"))
			{
				try
				{
					var session = GetSessionThrowIfNotExisting(request.SessionID);
					// Wraps the request's handle in an EntityListData object, which then
					// synchronizes using the resolved session.
					SolroFen.Model.Userdata.EntityListData entityList = new SolroFen.Model.Userdata.EntityListData(request.EntityListHandle);
					response.Result = entityList.SynchronizeEntitiesInListWithDb(session);
				}
				catch (SolroFen.Model.CallbackQueryPendingException ex)
				{
					// Same translation as in Commit: only a pending callback query becomes a
					// CallbackQueryPendingFault.
					throw new FaultException<CallbackQueryPendingFault> (new CallbackQueryPendingFault(ex), ex.Message);
				}
			}
			return response;
        }

        /// <summary>
        /// Stellt die Anwendung ein, von der die aktuellen Aufrufe erzeugt werden (Wird z.B. in Java!).
        /// </summary>
        [KernelFaultBehavior]
        public DataDefinition.SetAppIdResponse SetAppId(DataDefinition.SetAppIdRequest request)
        {
            var response = new DataDefinition.SetAppIdResponse();
            // AppID is stored through m_srv for the given session, and no Result is set.
            m_srv.SetAppId(request.SessionID, request.AppID);
            return response;
        }

        [KernelFaultBehavior]
        public DataDefinition.GetEntityDisplayColorsResponse GetEntityDisplayColors(DataDefinition.GetEntityDisplayColorsRequest request)
        {
            var response = new DataDefinition.GetEntityDisplayColorsResponse();
            // Takes several entity handles and attribute names in a single call to m_srv.
            response.Result = m_srv.GetEntityDisplayColors(request.SessionID, request.EntityHandles, request.AttributeNames);
            return response;
        }


		[KernelFaultBehavior]
		public DataDefinition.GetFilterParameterDescriptorsResponse GetFilterParameterDescriptors(DataDefinition.GetFilterParameterDescriptorsRequest request)
		{
			var response = new DataDefinition.GetFilterParameterDescriptorsResponse();
			// ServerFile is forwarded to m_srv along with the session.
			response.Result = m_srv.GetFilterParameterDescriptors(request.SessionID, request.ServerFile);
			// This assignment reads Result, so it needs m_srv to return a non-null object. The
			// class name is then available on the response itself as well as inside Result.
			response.FilterClassname = response.Result.FilterClassname;		// see comments in DatumAccessData.SelectListHandle (...)
			return response;
		}


		[KernelFaultBehavior]
		public DataDefinition.GetListOfPslFiltersResponse GetListOfPslFilters(DataDefinition.GetListOfPslFiltersRequest request)
		{
			var response =  new DataDefinition.GetListOfPslFiltersResponse();
			// This and the three Psl operations after it are plain forwards to m_srv with the
			// session plus one or two request fields.
			response.Result = m_srv.GetListOfPslFilters(request.SessionID, request.Context );
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.GetListOfPslControlDescriptorsResponse GetListOfPslControlDescriptors(DataDefinition.GetListOfPslControlDescriptorsRequest request)
		{
			var response =  new DataDefinition.GetListOfPslControlDescriptorsResponse();
			response.Result = m_srv.GetListOfPslControlDescriptors(request.SessionID, request.PslFilter );
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.GetListOfPslControlsByControlResponse GetListOfPslControlsByControl(DataDefinition.GetListOfPslControlsByControlRequest request)
		{
			var response =  new DataDefinition.GetListOfPslControlsByControlResponse();
			response.Result = m_srv.GetListOfPslControlsByControl(request.SessionID, request.ControlName, request.NewValue );
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.GetListOfPslControlsBySearchModeResponse GetListOfPslControlsBySearchMode(DataDefinition.GetListOfPslControlsBySearchModeRequest request)
		{
			var response =  new DataDefinition.GetListOfPslControlsBySearchModeResponse();
			response.Result = m_srv.GetListOfPslControlsBySearchMode(request.SessionID, request.bQuicksearch );
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.FindEntityIndexResponse FindEntityIndex(DataDefinition.FindEntityIndexRequest request)
		{
			var response =  new DataDefinition.FindEntityIndexResponse();
			// Takes both the entity handle and the list handle. The index returned for an entity
			// that is not in the list is decided by m_srv.
			response.Result = m_srv.FindEntityIndex(request.SessionID, request.EntityHandle, request.EntityListHandle );
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.SelectEntityListHandleFromEntityResponse SelectEntityListHandleFromEntity(DataDefinition.SelectEntityListHandleFromEntityRequest request)
		{
			var response =  new DataDefinition.SelectEntityListHandleFromEntityResponse();
			// Bypasses m_srv. The static EntityData call receives the resolved session, the entity
			// handle, the name of the list attribute, the sortings and the restricting class name,
			// in that order.
			response.Result = SolroFen.Model.Userdata.EntityData.SelectEntityListHandleFromEntity(GetSessionThrowIfNotExisting(request.SessionID), request.EntityHandle, request.EntityListAttributeName, request.Sortings, request.RestrictionClassname  );
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.GetSystemCultureResponse GetSystemCulture(DataDefinition.GetSystemCultureRequest request)
		{
			var response =  new DataDefinition.GetSystemCultureResponse();
			response.Result = m_srv.GetSystemCulture(request.SessionID );
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.CallUserDefinedSafeFunctionResponse CallUserDefinedSafeFunction(DataDefinition.CallUserDefinedSafeFunctionRequest request)
		{
			var response =  new DataDefinition.CallUserDefinedSafeFunctionResponse();
			// Functionname and CallFunctionParameters are forwarded as received.
			response.Result = m_srv.CallUserDefinedSafeFunction(request.SessionID, request.Functionname, request.CallFunctionParameters );
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.GetLoginLanguageListResponse GetLoginLanguageList(DataDefinition.GetLoginLanguageListRequest request)
		{
			var response =  new DataDefinition.GetLoginLanguageListResponse();
			// The request is not read and no session is resolved, so this code does not require an
			// open session.
			response.Result = SolroFen.Model.Metadata.LoginLanguage.GetLoginLanguageList();
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.GetSystemLanguageListResponse GetSystemLanguageList(DataDefinition.GetSystemLanguageListRequest request)
		{
			var response =  new DataDefinition.GetSystemLanguageListResponse();
			// Like the login language list, this needs no session.
			response.Result = SolroFen.Model.Metadata.LoginLanguage.GetSystemLanguageList();
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.CanStoreEntityResponse CanStoreEntity(DataDefinition.CanStoreEntityRequest request)
		{
			var response =  new DataDefinition.CanStoreEntityResponse();
			// The session is resolved first, and only then is the entity data object created from
			// the request's handle.
			SolroFen.Model.Session session = GetSessionThrowIfNotExisting(request.SessionID );
			// PreventionMessage and PreventionAttributeName are passed by ref, which makes them
			// fields of the response. CanStore writes into them directly, and they reach the
			// caller alongside Result.
			response.Result = new SolroFen.Model.Userdata.EntityData(request.EntityHandle).CanStore(session, ref response.PreventionMessage, ref response.PreventionAttributeName);
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.GetUnitListResponse GetUnitList(DataDefinition.GetUnitListRequest request)
		{
			var response =  new DataDefinition.GetUnitListResponse();
			SolroFen.Model.Session session = GetSessionThrowIfNotExisting(request.SessionID );
			// ConvertibleUnitName is passed to the static Unit.GetUnitList together with the
			// resolved session.
			response.Result = SolroFen.Model.Metadata.Unit.GetUnitList(session , request.ConvertibleUnitName );
			return response;
		}

		[KernelFaultBehavior]
		public DataDefinition.ConvertUnitValueResponse ConvertUnitValue(DataDefinition.ConvertUnitValueRequest request)
		{
			var response =  new DataDefinition.ConvertUnitValueResponse();
			SolroFen.Model.Session session = GetSessionThrowIfNotExisting(request.SessionID );
			// Converts SourceValue from SourceUnitName to TargetUnitName through the static Unit
			// helper, using the resolved session.
			response.Result = SolroFen.Model.Metadata.Unit.ConvertTo(session , request.SourceValue, request.SourceUnitName, request.TargetUnitName );
			return response;
		}

		public DataDefinition.GetRuntimeInfoResponse GetRuntimeInfo(DataDefinition.GetRuntimeInfoRequest request)
		{
			var response = new DataDefinition.GetRuntimeInfoResponse();
			// Static call on Session with no session ID; the request is not read.
			response.Result = SolroFen.Model.Session.GetRuntimeInfo();
			return response;
		}

		public DataDefinition.ResetExecutionCounterResponse ResetExecutionCounter(DataDefinition.ResetExecutionCounterRequest request)
		{
			// The reset is a static call on the Session class, not on any one session, and the
			// request is not read.
			SolroFen.Model.Session.ResetExecutionCounter();
			return new DataDefinition.ResetExecutionCounterResponse();
		}

		[KernelFaultBehavior]
		public DataDefinition.ResetAllCallbackQueriesResponse ResetAllCallbackQueries(DataDefinition.ResetAllCallbackQueriesRequest request)
		{
			SolroFen.Model.Session session = GetSessionThrowIfNotExisting(request.SessionID);
			// Acts on the session resolved from the request; the response is empty.
			session.ResetAllCallbackQueries();
			return new DataDefinition.ResetAllCallbackQueriesResponse();
		}

		public DataDefinition.GetChangedEntitiesInfoResponse GetChangedEntitiesInfo(DataDefinition.GetChangedEntitiesInfoRequest request)
		{
			var response = new DataDefinition.GetChangedEntitiesInfoResponse();
			SolroFen.Model.Session session = GetSessionThrowIfNotExisting(request.SessionID);
			// The changed-entities information comes from the session object itself rather than
			// from m_srv.
			response.Result = session.GetChangedEntitiesInfo();
			return response;
		}

        [KernelFaultBehavior]
        public DataDefinition.CallFunctionResponse CallFunction(DataDefinition.CallFunctionRequest request)
        {
            SolroFen.Model.Session session = GetSessionThrowIfNotExisting(request.SessionID);
            // request.GetData() supplies the call data, and nothing from the call is returned to
            // the client.
            session.CallFunction(request.GetData());
            return new DataDefinition.CallFunctionResponse();
        }

        [KernelFaultBehavior]
        public DataDefinition.GetCallFunctionContextResponse GetCallFunctionContext(DataDefinition.GetCallFunctionContextRequest request)
        {
            SolroFen.Model.Session session = GetSessionThrowIfNotExisting(request.SessionID);
            // The context from the session is passed to the response constructor instead of being
            // assigned to Result.
            return new DataDefinition.GetCallFunctionContextResponse(session.GetCallFunctionContext(request.GetData()));
        }

        [KernelFaultBehavior]
        public DataDefinition.GetUserRolesResponse GetUserRoles(DataDefinition.GetUserRolesRequest request)
        {
            var reponse = new DataDefinition.GetUserRolesResponse();
            // The role query, the active-role query and the role switch all use the static
            // UserRole helpers with a freshly resolved session. SetActiveUserRole also passes
            // UserRoleName and returns the helper's result.
            reponse.Result = SolroFen.Model.Metadata.UserRole.GetUserRoles(GetSessionThrowIfNotExisting(request.SessionID));
            return reponse;
        }

        [KernelFaultBehavior]
        public DataDefinition.GetActiveUserRoleResponse GetActiveUserRole(DataDefinition.GetActiveUserRoleRequest request)
        {
            var response = new DataDefinition.GetActiveUserRoleResponse();
            response.Result = SolroFen.Model.Metadata.UserRole.GetActiveUserRole(GetSessionThrowIfNotExisting(request.SessionID));
            return response;
        }

        [KernelFaultBehavior]
        public DataDefinition.SetActiveUserRoleResponse SetActiveUserRole(DataDefinition.SetActiveUserRoleRequest request)
        {
            var response = new DataDefinition.SetActiveUserRoleResponse();
            response.Result = SolroFen.Model.Metadata.UserRole.SetActiveUserRole(GetSessionThrowIfNotExisting(request.SessionID), request.UserRoleName);
            return response;
        }
	}
}
