/*
 * Defines the remote contract of a session-based entity service: every operation is a WCF
 * operation whose request and response are JSON. OpenSession turns logon data into a Session, and
 * every other operation except the two version queries names a session by a SessionID string.
 * Session-bound calls such as CreateEntity, SelectEntityHandle and SelectEntityListHandle return
 * integer handles. Later calls pass those handles back to read, edit, list, colour or
 * reference-count entities and lists. Commit, Rollback and the metadata, client, privilege and
 * filter queries take only the session plus plain names or lists.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using SolroFen.Model;
using SolroFen.Model.Callback;
using SolroFen.Model.Color;
using SolroFen.Model.Filter;
using SolroFen.Model.Metadata;
using SolroFen.Model.Userdata;


namespace SolroFen.Web.Service
{
  /// <summary>
  /// Registering these array types lets the data contract serializer read and write arrays of these
  /// primitives where a value is typed only as object, such as the result of
  /// CallUserDefinedSafeFunction; an array of an unregistered type in such a place fails to
  /// serialize.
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
    /// Takes no session ID, so it can be called before any session exists; WebInvoke without a
    /// Method defaults to POST, so even this call is posted as JSON.
    /// </summary>
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    SolroFen.Model.Version GetInterfaceVersion();

    /// <summary>
    /// Like GetInterfaceVersion it needs no session and returns the same Version type, so a client
    /// can compare both versions before logging on.
    /// </summary>
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    SolroFen.Model.Version GetKernelVersion();

    /// <summary>
    /// Unlike the two version calls this one needs a session ID and declares GetSessionFault, the
    /// typed fault shared by most session-bound operations below.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    int GetDatabaseVersion(string SessionID);

    /// <summary>
    /// The only operation that takes logon data instead of a session ID; WCF builds the message
    /// contract from parameter names, so renaming LogonData or SessionID changes what clients must
    /// send. NativeFault is declared here and on both password operations.
    /// </summary>
    [FaultContract(typeof (OpenSessionFault))]
    [FaultContract(typeof (NativeFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    Session OpenSession(Logon LogonData);

    /// <summary>
    /// Returns the same Session type that OpenSession produces, but looks it up by ID instead of
    /// creating it.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    Session GetSession(string SessionID);

    /// <summary>
    /// Returns nothing, so GetSessionFault is the only typed failure a client can tell apart here.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    void CloseSession(string SessionID);

    /// <summary>
    /// Takes client numbers as an IntList and answers with a ClientList, the type GetActiveClients
    /// also returns.
    /// </summary>
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    ClientList SetActiveClients(string SessionID, IntList ClientNumbers);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    ClientList GetActiveClients(string SessionID);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    Client GetCurrentWriteableClient(string SessionID);

    /// <summary>
    /// Takes a single client number and returns a Client, the same type GetCurrentWriteableClient
    /// returns.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    Client SetCurrentWriteableClient(string SessionID, int ClientNumber);

    [FaultContract(typeof (GetSessionFault))]
    [FaultContract(typeof (ChangePasswordFault))]
    [FaultContract(typeof (NativeFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    void ChangePassword(string SessionID, string NewPassword);

    /// <summary>
    /// Same faults as ChangePassword, but the caller must also pass CurrentPassword alongside the
    /// new one.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [FaultContract(typeof (ChangePasswordFault))]
    [FaultContract(typeof (NativeFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    void ChangePasswordSecurely(string SessionID, string NewPassword, string CurrentPassword);

    /// <summary>
    /// Takes a StringList of attribute names like GetEntityData, but needs no entity handle.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    EntityData GetCurrentUserEntityData(string SessionID, StringList AttributeNames);

    /// <summary>
    /// Commit and Rollback take only the session ID, so they act on session-wide state rather than
    /// on a single entity handle.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    void Commit(string SessionID);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    void Rollback(string SessionID);

    /// <summary>
    /// Returns a bool instead of throwing a typed fault to report its outcome.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    bool ClearHandles(string SessionID);

    /// <summary>
    /// Returns an int that the handle-taking operations below, such as GetEntityData and
    /// SetEntityAttributes, accept as EntityHandle.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    int CreateEntity(string SessionID, string Classname, NamedValueList NamedValues);

    /// <summary>
    /// Takes an existing entity handle and returns a separate int handle.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    int CloneEntity(string SessionID, int EntityHandle);

    /// <summary>
    /// Maps a class name plus a string entity ID to an int handle usable by GetEntityData and the
    /// other handle-taking calls.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    int SelectEntityHandle(string SessionID, string Classname, string EntityId);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    EntityData GetEntityData(string SessionID, int EntityHandle, StringList AttributeNames);

    /// <summary>
    /// Takes the combined parameters of SelectEntityHandle and GetEntityData and returns EntityData
    /// directly.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    EntityData SelectEntityHandleAndGetData(string SessionID, string Classname, string EntityId, StringList AttributeNames);

    /// <summary>
    /// Besides GetSessionFault it declares CallbackQueryPendingFault, which only
    /// CallUserDefinedSafeFunction also declares.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [FaultContract(typeof (CallbackQueryPendingFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    void SetEntityAttributes(string SessionID, int EntityHandle, NamedValueList NamedValues);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    void DeleteEntity(string SessionID, int EntityHandle);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    void BeginEditEntity(string SessionID, int EntityHandle);

    /// <summary>
    /// Reads from a list handle such as one returned by SelectEntityListHandle or
    /// SelectEntityListHandleFromEntity, shaped by an EntityListRequest.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    EntityListData GetEntityListData(string SessionID, int EntitylistHandle, EntityListRequest Request);

    /// <summary>
    /// Builds a list from filters and sortings and returns its int handle for GetEntityListData,
    /// FindEntityIndex and the list reference-count calls.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    int SelectEntityListHandle(string SessionID, FilterList Filters, SortingList Sortings);

    /// <summary>
    /// Takes the parameters of SelectEntityListHandle plus an EntityListRequest and returns
    /// EntityListData.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    EntityListData SelectEntityListHandleAndGetData(string SessionID, FilterList Filters, SortingList Sortings,
      EntityListRequest Request);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    StringList GetAllClassNames(string SessionID);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    EntityDescriptor GetEntityDescriptor(string SessionID, string Classname);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    AttributeDescriptor GetAttributeDescriptor(string SessionID, string Classname, string Attributename);

    /// <summary>
    /// Batch form of GetAttributeDescriptor: one ClassnameAttributenameList in, one
    /// AttributeDescriptorList out.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    AttributeDescriptorList GetAttributeDescriptorArray(string SessionID, ClassnameAttributenameList ClassnameAttributenameList);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    ComplexAttributeDescriptor GetComplexAttributeDescriptor(string SessionID, string Classname, string ComplexAttributename);

    /// <summary>
    /// Uses the same ClassnameAttributenameList type as GetAttributeDescriptorArray, but for
    /// complex attributes and their descriptors.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    ComplexAttributeDescriptorList GetComplexAttributeDescriptorArray(string SessionID,
      ClassnameAttributenameList ClassnameComplexAttributenameList);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    string FindSearchableDisplaynameItem(string SessionID, string Classname);

    /// <summary>
    /// WriteAccessOnly is the only option; GetAllClientGroups takes the same flag for groups.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    ClientList GetAvailableClients(string SessionID, bool WriteAccessOnly);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    ClientGroupList GetAllClientGroups(string SessionID, bool WriteAccessOnly);

    /// <summary>
    /// Checks a privilege by category, name and integer level and returns a bool.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    bool HasPrivilege(string SessionID, string Category, string Name, int Level);

    /// <summary>
    /// The entity reference-count calls return long, while the handles they take are int.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    long AddEntityRef(string SessionID, int EntityHandle);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    long ReleaseEntityRef(string SessionID, int EntityHandle);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    long GetEntityRefCount(string SessionID, int EntityHandle);

    /// <summary>
    /// Returns an IntList of entity handles; GetEntitylistRefList does the same for list handles.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    IntList GetEntityRefList(string SessionID);

    /// <summary>
    /// Mirrors AddEntityRef, ReleaseEntityRef and GetEntityRefCount, but for entity list handles.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    long AddEntitylistRef(string SessionID, int EntitylistHandle);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    long ReleaseEntitylistRef(string SessionID, int EntitylistHandle);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    long GetEntitylistRefCount(string SessionID, int EntitylistHandle);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    IntList GetEntitylistRefList(string SessionID);

    /// <summary>
    /// Takes one entity handle and reports its outcome as a bool.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    bool SynchronizeEntityWithDb(string SessionID, int EntityHandle);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    void SetAppId(string SessionID, string AppID);

    /// <summary>
    /// Takes a list of entity handles and a list of attribute names and returns an
    /// EntityDisplayColorList.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    EntityDisplayColorList GetEntityDisplayColors(string SessionID, IntList EntityHandles, StringList AttributeNames);

    /// <summary>
    /// Takes a server file name as a string and returns descriptors for its filter parameters.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    FilterParameterDescriptorList GetFilterParameterDescriptors(string SessionID, string ServerFile);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    PslFilterList GetListOfPslFilters(string SessionID, string Context);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    PslControlDescriptorList GetListOfPslControlDescriptors(string SessionID, string PslFilter);

    /// <summary>
    /// Takes a control name and a new value as strings and returns a PslControlList, the same type
    /// GetListOfPslControlsBySearchMode returns.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    PslControlList GetListOfPslControlsByControl(string SessionID, string ControlName, string NewValue);

    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    PslControlList GetListOfPslControlsBySearchMode(string SessionID, bool bQuicksearch);

    /// <summary>
    /// Needs both an entity handle and an entity list handle and returns an int index.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    int FindEntityIndex(string SessionID, int EntityHandle, int EntityListHandle);

    /// <summary>
    /// Builds a list handle from an entity's list-valued attribute with optional sortings; the
    /// result can be used like one from SelectEntityListHandle.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    int SelectEntityListHandleFromEntity(string SessionID, int EntityHandle, string EntityListAttributeName,
      SortingList Sortings);

    /// <summary>
    /// Needs a session ID and returns a Culture.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    Culture GetSystemCulture(string SessionID);

    /// <summary>
    /// Returns object, so any array it yields must be one of the ServiceKnownType array types to
    /// serialize; it shares CallbackQueryPendingFault with SetEntityAttributes.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [FaultContract(typeof (CallbackQueryPendingFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    object CallUserDefinedSafeFunction(string SessionID, string Functionname, ObjectList CallFunctionParameters);

    /// <summary>
    /// The only operation that takes a ClientCallbackQuery, and it returns nothing.
    /// </summary>
    [FaultContract(typeof (GetSessionFault))]
    [OperationContract]
    [WebInvoke(RequestFormat=WebMessageFormat.Json, ResponseFormat=WebMessageFormat.Json)]
    void SetCurrentClientCallbackQueryAnswer(string SessionID, ClientCallbackQuery query);
  }
}
