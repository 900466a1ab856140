using SolroFen.Model;
using SolroFen.Model.Color;
using SolroFen.Model.Filter;
using SolroFen.Model.Metadata;
using SolroFen.Model.Userdata;
using SolroFen.Model.Callback;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using SolroFen.Internal;

namespace SolroFen.Web.Service {
    /// <summary>
    /// Implementation of SolroFen Webservices
    /// </summary>
    public class Model : IModel{

        #region STATIC FUNCTIONS

        /// <summary>
        /// Get version of service interface. (Time and date of last change).
        /// </summary>
        /// <returns>Version of interface</returns>
        public SolroFen.Model.Version GetInterfaceVersion() {
            return SolroFen.Model.Session.GetInterfaceVersion();
        }

        /// <summary>
        /// Get version of model kernel (Time and date of last change).
        /// </summary>
        /// <returns>Version of kernel</returns>
        public SolroFen.Model.Version GetKernelVersion() {
            return SolroFen.Model.Session.GetKernelVersion();
        }

        /// <summary>
        /// Get the current version of database the specified session is connected to.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <returns>version of the database / model </returns>
        public int GetDatabaseVersion( string SessionID ) {
           return GetSessionThrowIfNotExisting( SessionID ).GetDatabaseVersion();
        }
        
        /// <summary>
        /// Returns the existing session associated with <paramref name="SessionID"/>.
        /// Throws an exception, otherwise.
        /// </summary>
        /// <param name="SessionID">Session identifier.</param>
        /// <returns>Returns Session associated with <paramref name="SessionID"/>.</returns>
        public static SolroFen.Model.Session GetSessionThrowIfNotExisting( string SessionID ) {
            SolroFen.Model.Session res = null;
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetSessionThrowIfNotExisting" )) {
                try {
                    res = SolroFen.Model.Session.GetExistingSession( SessionID );
                }
                catch (SolroFen.Model.SessionNotFoundException) {
                    GetSessionFault fault = new GetSessionFault();
                    fault.SessionID = SessionID;
                    object[] args = { SessionID };
                    Trace.GetTraceSource().TraceEvent( System.Diagnostics.TraceEventType.Error, 0, "Session {0} doesn't exists", args );
                    throw new System.ServiceModel.FaultException<GetSessionFault>( fault, "Session doesn't exists" );
                }
                catch (System.Exception ex) {
                    GetSessionFault fault = new GetSessionFault();
                    fault.SessionID = SessionID;
                    object[] args = { SessionID };
                    Trace.GetTraceSource().TraceEvent( System.Diagnostics.TraceEventType.Error, 0, "{0}", ex.Message );
                    throw new System.ServiceModel.FaultException<GetSessionFault>( fault, ex.Message );
                }
            }
            return res;
        }
        #endregion

        #region OPERATION CONTRACT
        
        /// <summary>
        /// Open a session using a valid username and password combination.
        /// </summary>
        /// <param name="LogonData">logon info containg username and password (and client number if needed ). </param>
        /// <returns>a new session</returns>
        public SolroFen.Model.Session OpenSession( Logon LogonData ) {
            SolroFen.Model.Session session = null;
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Sevice.OpenSession" )) {
                try {
                    session = SolroFen.Model.Session.CreateSession( LogonData );
                }
                catch (SolroFen.Model.OpenSessionException ex) {
                    OpenSessionFault fault = new OpenSessionFault();
                    fault.InternalErrorCode = ex.InternalErrorCode;
                    Trace.WriteErrorEvent( ex.Message );
                    throw new System.ServiceModel.FaultException<OpenSessionFault>( fault, ex.Message );
                }
            }
            return session;
        }

        /// <summary>
        /// Get an existing session.
        /// </summary>
        /// <param name="SessionID">Session ID of session to get.</param>
        /// <returns>Session of <paramref name="SessionID"/>. Throws an exception, if not found.</returns>
        public SolroFen.Model.Session GetSession( string SessionID ) {
            return GetSessionThrowIfNotExisting( SessionID );
        }

        /// <summary>
        /// Closes a session and all related objects, i.e. on webserver site all existing EntityLists and Entitys. Furthermore all view information of the session gets destroyed and the database connection will be logged of.
        /// </summary>
        /// <param name="SessionID">Session Identifier.</param>
        public void CloseSession( string SessionID ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.CloseSession" )) {
                try {
                    SolroFen.Model.Session.ReleaseSession( SessionID );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }

        #region CLIENT FUNCTIONS
        /// <summary>
        /// Set list of current accessable clients. You can select just client number for a single client or multi client numbers.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="ClientNumbers">list of intergers (client numbers which will be selected)</param>
        /// <returns>current client, whose client number is in array and which is readable.</returns>
        public ClientList SetActiveClients( string SessionID, IntList ClientNumbers ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.SetActiveClients" )) {
                try {
                    return Client.SetActiveClients( GetSessionThrowIfNotExisting( SessionID ), ClientNumbers );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }

        /// <summary>
        /// Get list of current accessable client numbers.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <returns>list of intergers (client numbers which are selected currently by SetActiveClients(..) ) </returns>
        public ClientList GetActiveClients( string SessionID ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetActiveClients" )) {
                return Client.GetActiveClients( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }

        /// <summary>
        /// Returns the current writeable client number.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <returns>Client number of the current writeable client</returns>
        public Client GetCurrentWriteableClient( string SessionID ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetCurrentWriteableClient" )) {
                return Client.GetCurrentWriteableClient( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }

        /// <summary>
        /// Sets the current writeable client number.
        /// </summary>
        /// <param name="SessionID">Session identifier</param>
        /// <param name="ClientNumber">Client number of current writeable client</param>
        /// <returns>client object with client number </returns>
        public Client SetCurrentWriteableClient( string SessionID, int ClientNumber ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.SetCurrentWriteableClient" )) {
                try {
                    return Client.SetCurrentWriteableClient( GetSessionThrowIfNotExisting( SessionID ), ClientNumber );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }

        #endregion

        #region ACCESSCONTROL FUNCTIONS

        /// <summary>
        /// Change the password of a certain user
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="NewPassword">New password</param>
        public void ChangePassword( string SessionID, string NewPassword ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.ChangePassword" )) {
                try {
                    SolroFen.Model.Session session = GetSessionThrowIfNotExisting( SessionID );
                    session.ChangePassword( NewPassword, true );
                }
                catch (ChangePasswordException ex) {
                    ChangePasswordFault fault = new ChangePasswordFault();
                    fault.InternalErrorCode = ex.InternalErrorCode;
                    fault.CanRetry = ex.CanRetry;
                    Trace.WriteErrorEvent( ex.Message );
                    throw new System.ServiceModel.FaultException<ChangePasswordFault>( fault, ex.Message );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }

        /// <summary>
        /// Change the password of a certain user
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="NewPassword">New password</param>
        /// <param name="CurrentPassword">Current password</param>
        public void ChangePasswordSecurely( string SessionID, string NewPassword, string CurrentPassword ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.ChangePasswordSecurely" )) {
                try {
                    SolroFen.Model.Session session = GetSessionThrowIfNotExisting( SessionID );
                    session.ChangePasswordSecurely( NewPassword, CurrentPassword, true );
                }
                catch (ChangePasswordException ex) {
                    ChangePasswordFault fault = new ChangePasswordFault();
                    fault.InternalErrorCode = ex.InternalErrorCode;
                    fault.CanRetry = ex.CanRetry;
                    Trace.WriteErrorEvent( ex.Message );
                    throw new System.ServiceModel.FaultException<ChangePasswordFault>( fault, ex.Message );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }

        #endregion

        #region SESSION FUNCTIONS

        /// <summary>
        /// Current user as an EntityData (User entity class)
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="AttributeNames">attributs which will be readed</param>
        public EntityData GetCurrentUserEntityData( string SessionID, StringList AttributeNames ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetCurrentUserEntityData" )) {
                return GetSessionThrowIfNotExisting( SessionID ).GetCurrentUserEntityData( AttributeNames );
            }
        }

        /// <summary>
        /// Commit all changes in that session to server. All changes will be transferred.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        public void Commit( string SessionID ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.Commit" )) {
                try {
                    GetSessionThrowIfNotExisting( SessionID ).Commit();
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }

        /// <summary>
        /// All changes since last commit will be lost.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        public void Rollback(string SessionID) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.Rollback" )) {
                try {
                    GetSessionThrowIfNotExisting( SessionID ).Rollback();
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>(new CallbackQueryPendingFault(ex), ex.Message);
                }
            }
        }

        /// <summary>
        /// Close all EntityData and EntityLists on webserver site but keep session alive and selected clients.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <returns>if true, some clients were not destroy properly</returns>
        public bool ClearHandles(string SessionID){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.ClearHandles" )) {
                return GetSessionThrowIfNotExisting( SessionID ).ClearHandles();
            }
        }
        #endregion

        #region ENTITY FUNCTIONS
        #region ENTITYDATA TYPE FUNCTIONS

        /// <summary>
        /// Get EntityData handle of an entity identified by entity id and classname. The first call of that method creates a new EntityData object for that entity and returns the handle of that object. Using this object, an arbitrary list of attributes can be accessed for reading (using method "GetEntityValues(...)" or for writing (using method "SetEntityValues(...)" or executing methods (using method "ExecMethod"). If the EntityData findes an entity it selects the data (basically the entity id) and keeps that object alive until the associated session is disconnected. EntityHandles of entities selected once during the session life time remain valid until the session is disconnected. If no entity was found, the return value is zero. If an error occurs, the method throws an exception.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="Classname">Class name of entity</param>
        /// <param name="EntityId">Entity ID</param>
        /// <returns>EntityData handle of an entity identified by entity id and classname.</returns>
        public int SelectEntityHandle( string SessionID, string Classname, string EntityId ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.SelectEntityHandle" )) {
                return EntityData.SelectEntityHandle( GetSessionThrowIfNotExisting( SessionID ), Classname, EntityId );
            }
        }

        /// <param name="SessionID">Session identifier</param>
        /// <param name="EntityHandle">Entity handle</param>
        /// <param name="AttributeNames">List of attributes to get data of.</param>
        public EntityData GetEntityData(string SessionID, int EntityHandle, StringList AttributeNames) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetEntityData" )) {
                return EntityData.GetEntityData( GetSessionThrowIfNotExisting( SessionID ), EntityHandle, AttributeNames );
            }
        }

        /// <summary>
        /// Create an entity and get its handle. Always set a value for "parent" object.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="Classname">classname of the entity, is an collection or subcollection</param>
        /// <param name="NamedValues">other attribute values</param>
        /// <returns>EntityData handle </returns>
        public int CreateEntity( string SessionID, string Classname, NamedValueList NamedValues ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.CreateEntity" )) {
                try {
                    return EntityData.CreateEntity( GetSessionThrowIfNotExisting( SessionID ), Classname, NamedValues );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }

        /// <summary>
        /// Create a clone of existing entity and get the cloned entity's handle.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="EntityHandle">EntityData handle of an entity</param>
        /// <returns>new EntityData handle</returns>
        public int CloneEntity(string SessionID, int EntityHandle){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.CloneEntity" )) {
                try {
                    return EntityData.CloneEntity( GetSessionThrowIfNotExisting( SessionID ), EntityHandle );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>(new CallbackQueryPendingFault(ex), ex.Message);
                }
            }
        }

        /// <summary>
        /// Select entity handle and gets data back in one function instead of two, which is helpful to minimize network traffic.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="Classname">classname of entity</param>
        /// <param name="EntityId">Entity id</param>
        /// <param name="AttributeNames">attribute names of wanted attributes.</param>
        /// <returns>EntityData</returns>
        public EntityData SelectEntityHandleAndGetData( string SessionID, string Classname, string EntityId, StringList AttributeNames ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.SelectEntityHandleAndGetData" )) {
                SolroFen.Model.Session session = GetSessionThrowIfNotExisting( SessionID );
                 int entityHandle = EntityData.SelectEntityHandle( session, Classname, EntityId );
                 if (entityHandle == 0) {
                     string text = String.Format("entity with id='{0}' and classname='{1}' not found", EntityId, Classname);
                     Trace.WriteErrorEvent(text);
                     throw new Exception(text);
                 }
                 return EntityData.GetEntityData( session, entityHandle, AttributeNames );
            }
        }

        /// <summary>
        /// Delete an entity.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="EntityHandle">EntityData handle of an entity</param>
        public void DeleteEntity(string SessionID,int EntityHandle){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.DeleteEntity" )) {
                try {
                    new EntityData( EntityHandle ).Delete( GetSessionThrowIfNotExisting( SessionID ) );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }

        /// <summary>
        /// If an entity is to be changed, the *.BeginEditEntity(....) method must beassigned to the *.SetEntityAttributes(....)
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="EntityHandle">EntityData handle of an entity</param>
        public void BeginEditEntity( string SessionID, int EntityHandle ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.BeginEditEntity" )) {
                try {
                    new EntityData( EntityHandle ).BeginEdit( GetSessionThrowIfNotExisting( SessionID ) );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }

        /// <summary>
        /// Transfers a list of several attributes of an entity to the entity's EntityData object.
        /// If only one single attribute shall be changed, use the procedure "SetEntityAttributeValue".
        /// In order to refresh the values of attributes in the SolroFen_WEBAPI_EntityData object
        /// in the boss interface after a SetEntityAttributeValue operation,
        /// it is necessary to reselect the appropriate entity data to read the attribute's new values.
        /// In a first step, the invocation of the *.BeginEditEntity method provides an opportunity
        /// to change the  values of attributes either by using "SetEntityAttributeValue"
        /// or "SetEntityAttributes". When all changes of the values are performed and commited,
        /// the end user interface issues the *.Refresh method for all SolroFen_WEBAPI_EntityData objects
        /// associated with the entity and its entity list in the boss model.Each object will request
        /// an update from the server.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="EntityHandle">EntityData handle of an entity</param>
        /// <param name="NamedValues">Set of attributes which will be set</param>
        public void SetEntityAttributes(string SessionID, int EntityHandle, NamedValueList NamedValues){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.SetEntityAttributes" )) {
                try {
                    new EntityData( EntityHandle ).SetAttributeValues( GetSessionThrowIfNotExisting( SessionID ), NamedValues );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }
        #endregion
        #region ENTITYLIST TYPE FUNCTIONS

        /// <summary>
        /// Get current data of an entity. Values of attributes are returned by a string array. For each attribute in the fields list a string element is stored in the result array.
        /// Multivalued attributes are converted to one string, where the values are separated by a semicolon (';').
        /// Attributes names must either be primitive attributes or complex attributes whereby the complex attribues ends with '.ID' or '.DisplayName' or '.Writeable'. Otherwise an error occours.
        ///
        /// The other max.-params are: defines for each multivalued column type whether its cell is mergeable or not, if so it contains only unique keys or not.
        ///
        /// The parameter MaxStrLen is used by the SolroFen ASP.Net user interface library to properly format the output of attribute with
        /// multilingual values without calling GetAttributeValue for each attribute anymore.
        /// </summary>
        /// <param name="SessionID">Session identifier</param>
        /// <param name="EntitylistHandle">EntityList handle of an entity list</param>
        /// <param name="Request">Request class</param>
        /// <returns> exact data from entity with all errors</returns>
        public EntityListData GetEntityListData(string SessionID, int EntitylistHandle, EntityListRequest Request){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetEntityListData" )) {
                return EntityListData.GetEntityListData( GetSessionThrowIfNotExisting( SessionID ), EntitylistHandle, Request );
            }
        }

        /// <summary>
        /// Get an EntitylistHandle and select a subset of entities of a collection in an entity list.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <returns>a new EntityListData in an EntityListHandle</returns>
        public int SelectEntityListHandle( string SessionID, FilterList Filters, SortingList Sortings ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.SelectEntityListHandle" )) {
                return EntityListData.SelectEntityListHandle( GetSessionThrowIfNotExisting( SessionID ), Filters, Sortings );
            }
        }

        /// <summary>
        /// performs a SelectEntityListHandle and GetEntityListData, instead of 2 just 1. This is helpful for minimize network traffic.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="Filters">for each PSL filter there is a filter to fill the parameter</param>
        /// <param name="Sortings">values to sort the datalist</param>
        /// <param name="Request">number of record from top to end, max block size of data buffer, attributes which be returned</param>
        /// <returns>a new EntityListData</returns>
        public EntityListData SelectEntityListHandleAndGetData( string SessionID, FilterList Filters, SortingList Sortings,  EntityListRequest Request ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.SelectEntityListHandleAndGetData" )) {
                SolroFen.Model.Session session = GetSessionThrowIfNotExisting( SessionID );
                int entitylistHandle = EntityListData.SelectEntityListHandle( session, Filters, Sortings );
                if (entitylistHandle == 0)
                    return null;

                return EntityListData.GetEntityListData( session, entitylistHandle, Request );
            }
        }
        #endregion

        #endregion

        #region METADATA FUNCTIONS

        /// <summary>
        /// Get all classnames of entities of the server.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <returns>List of classnames in the whole business model.</returns>
        public StringList GetAllClassNames( string SessionID ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetAllClassNames" )) {
                return EntityDescriptor.GetAllClassNames( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }

        /// <summary>
        /// Get metadata of a collection.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="Classname">classname of entity</param>
        /// <returns>EntityDescriptor Object with meta-information about entity.</returns>
        public EntityDescriptor GetEntityDescriptor( string SessionID, string Classname ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetEntityDescriptor" )) {
                return EntityDescriptor.GetEntityDescriptor( GetSessionThrowIfNotExisting( SessionID ), Classname );
            }
        }

        /// <summary>
        /// Gets "SEARCHABLE_DISPLAYNAME" attribute of an entity.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="Classname">Class name of entity</param>
        /// <returns>"SEARCHABLE_DISPLAYNAME" attribute of an entity.</returns>
        public string FindSearchableDisplaynameItem(string SessionID, string Classname) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.FindSearchableDisplaynameItem" )) {
                SolroFen.Model.Session session = GetSessionThrowIfNotExisting( SessionID );
                EntityDescriptor classDesc = EntityDescriptor.GetEntityDescriptor( session, Classname );
                if (classDesc == null)
                    return "";

                return classDesc.FindSearchableDisplaynameItem( session );
            }
        }        

        /// <summary>
        /// Get metadata of an attribute.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="Classname">Class  name of entity</param>
        /// <param name="Attributename">attribute which will be readed</param>
        /// <returns>Error or Object of Attribute with all metadate about it.</returns>
        public AttributeDescriptor GetAttributeDescriptor(string SessionID, string Classname, string Attributename){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetAttributeDescriptor" )) {
                return AttributeDescriptor.GetAttributeDescriptor( GetSessionThrowIfNotExisting( SessionID ), Classname, Attributename );
            }
        }

        /// <summary>
        /// Gets a list of metadata of attributes.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="ClassnameAttributenameList">List of classname and attributes</param>
        /// <returns>List of AttributeDescriptors</returns>
        public AttributeDescriptorList GetAttributeDescriptorArray(string SessionID, ClassnameAttributenameList ClassnameAttributenameList){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetAttributeDescriptorArray" )) {
                return AttributeDescriptor.GetAttributeDescriptorArray( GetSessionThrowIfNotExisting( SessionID ), ClassnameAttributenameList );
            }
        }

        /// <summary>
        /// Get metadata of a complex attribute.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="Classname">Class name of entity</param>
        /// <param name="ComplexAttributename">Name of complex attribute</param>
        /// <returns> Complex Attribute Descriptor of complex attibute with all infos about it.</returns>
        public ComplexAttributeDescriptor GetComplexAttributeDescriptor(string SessionID, string Classname, string ComplexAttributename){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetComplexAttributeDescriptor" )) {
                return ComplexAttributeDescriptor.GetComplexAttributeDescriptor( GetSessionThrowIfNotExisting( SessionID ), Classname, ComplexAttributename );
            }
        }

        /// <summary>
        /// Gets a List of complex attribute descriptors from server.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="ClassnameComplexAttributenameList">list of classname and complex attribute (). NOTE: this is not a true name of a complex attribute. It is a dot-separated list of the short type names (aka TypeNames)</param>
        /// <returns>List of ComplexAttributeDescriptors</returns>
        public ComplexAttributeDescriptorList GetComplexAttributeDescriptorArray(string SessionID, ClassnameAttributenameList ClassnameComplexAttributenameList){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetComplexAttributeDescriptorArray" )) {
                return ComplexAttributeDescriptor.GetComplexAttributeDescriptorArray( GetSessionThrowIfNotExisting( SessionID ), ClassnameComplexAttributenameList );
            }
        }

        /// <summary>
        /// Get a list of available client numbers for current user.
        /// </summary>
        /// <param name="SessionID">Session Identifier, this value must be directly after the open session. The list until will not changed.</param>
        /// <param name="WriteAccessOnly">True, if just the client numbers with write access is needed</param>
        /// <returns>array of client client numbers and a flag which client can be used for writing.</returns>
        public ClientList GetAvailableClients( string SessionID, bool WriteAccessOnly ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetAvailableClients" )) {
                return Client.GetAvailableClients( GetSessionThrowIfNotExisting( SessionID ), WriteAccessOnly );
            }
        }

        /// <summary>
        /// Get a list of existing clients groups.
        /// </summary>
        /// <param name="SessionID">Session Identifier, this value must be directly after the open session. The list until will not changed.</param>
        /// <param name="WriteAccessOnly">True, if just the client numbers with write access is needed</param>
        /// <returns>array of client groups which are available</returns>
        public ClientGroupList GetAllClientGroups( string SessionID, bool WriteAccessOnly ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetAllClientGroups" )) {
                return ClientGroup.GetAllClientGroups( GetSessionThrowIfNotExisting( SessionID ), WriteAccessOnly );
            }
        }

        #endregion

        #region OTHER
        /// <summary>
        /// Check privilege of a certain user.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="Category">Category</param>
        /// <param name="Name">Name</param>
        /// <param name="Level">Level</param>
        /// <returns>True, if user has privilege; False, otherwise</returns>
        public bool HasPrivilege( string SessionID, string Category, string Name, int Level ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.HasPrivilege" )) {
                return GetSessionThrowIfNotExisting( SessionID ).HasPrivilege( Category, Name, Level );
            }
        }

        /// <summary>
        /// Increments the refcount of an EntityData referenced by <paramref name="EntityHandle"/>.
        /// </summary>
        /// <param name="SessionID">Session identifier.</param>
        /// <param name="EntityHandle">Entity handle identifying EntityData of which to increment refcount by one.</param>
        /// <returns>the value of the refcount of the referenced EntityData</returns>
        public long AddEntityRef(string SessionID, int EntityHandle){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.AddEntityRef" )) {
                return new EntityData( EntityHandle ).AddRef( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }

        /// <summary>
        /// Decrements the refcount of an EntityData referenced by <paramref name="EntityHandle"/>.
        /// </summary>
        /// <param name="SessionID">Session identifier.</param>
        /// <param name="EntityHandle">Entity handle identifying EntityData of which to decrement refcount by one.</param>
        /// <returns>the value of the refcount of the refernced EntityData</returns>
        public long ReleaseEntityRef( string SessionID, int EntityHandle ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.ReleaseEntityRef" )) {
                return new EntityData( EntityHandle ).Release( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }

        /// <summary>
        /// Gets the refcount of an EntityData referenced by <paramref name="EntityHandle"/>.
        /// </summary>
        /// <param name="SessionID">Session identifier.</param>
        /// <param name="EntityHandle">Entity handle identifying EntityData of which to retrieve refcount.</param>
        /// <returns>the value of the refcount of the referenced EntityData</returns>
        public long GetEntityRefCount(string SessionID, int EntityHandle){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetEntityRefCount" )) {
                return new EntityData( EntityHandle ).GetRefCount( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }

        /// <summary>
        /// Increments the refcount of an EntityListData referenced by <paramref name="EntitylistHandle"/>.
        /// </summary>
        /// <param name="SessionID">Session identifier.</param>
        /// <param name="EntitylistHandle">Entity handle identifying EntityListData of which to increment refcount by one.</param>
        /// <returns>the value of the refcount of the referenced EntityListData</returns>
        public long AddEntitylistRef(string SessionID, int EntitylistHandle){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.AddEntitylistRef" )) {
                return new EntityListData( EntitylistHandle ).AddRef( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }

        /// <summary>
        /// Decrements the refcount of an EntityListData referenced by <paramref name="EntitylistHandle"/>.
        /// </summary>
        /// <param name="SessionID">Session identifier.</param>
        /// <param name="EntitylistHandle">Entity handle identifying EntityListData of which to decrement refcount by one.</param>
        /// <returns>the value of the refcount of the referenced EntityListData</returns>
        public long ReleaseEntitylistRef(string SessionID, int EntitylistHandle){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.ReleaseEntitylistRef" )) {
                return new EntityListData( EntitylistHandle ).Release( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }

        /// <summary>
        /// Gets the refcount of an EntityListData referenced by <paramref name="EntitylistHandle"/>.
        /// </summary>
        /// <param name="SessionID">Session identifier.</param>
        /// <param name="EntitylistHandle">Entity handle identifying EntityListData of which to retrieve refcount.</param>
        /// <returns>the value of the refcount of the referenced EntityListData</returns>
        public long GetEntitylistRefCount(string SessionID, int EntitylistHandle){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetEntitylistRefCount" )) {
                return new EntityListData( EntitylistHandle ).GetRefCount( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }

        /// <summary>
        /// Refetch an entity from database and discard all local changes.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="EntityHandle">Entity handle</param>
        public bool SynchronizeEntityWithDb( string SessionID, int EntityHandle ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.SynchronizeEntityWithDb" )) {
                try {
                    return new EntityData( EntityHandle ).SynchronizeWithDb( GetSessionThrowIfNotExisting( SessionID ) );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }

        /// <summary>
        /// Sets the AppID.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="AppID">new application ID, which is part of the client number of the connection the session uses</param>
        public void SetAppId( string SessionID, string AppID ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.SetAppId" )) {
                GetSessionThrowIfNotExisting( SessionID ).SetAppId( AppID );
            }
        }

        #region COLOR FUNCTIONS

        ///<summary>
        /// Gets display colors of a set of entities.
        ///</summary>
        ///<param name="SessionID">Session Identifier</param>
        ///<param name="EntityHandles">An array of entity handles</param>
        ///<param name="AttributeNames">An array of displayname attributes. These are the attributes whose
        /// names must be written bold face in the publisher GUI for the correspondings entities</param>
        public EntityDisplayColorList GetEntityDisplayColors( string SessionID, IntList EntityHandles, StringList AttributeNames ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetEntityDisplayColors" )) {
                return EntityDisplayColor.GetEntityDisplayColors( GetSessionThrowIfNotExisting( SessionID ),
                                                                  EntityHandles, AttributeNames );
            }
        }

        #endregion
        #region ENTITYLIST FUNCTIONS

        /// <summary>
        /// Get a list of handles of EntityData objects being currenty referenced by the current session.
        /// </summary>
        /// <param name="SessionID">Session id.</param>
        /// <returns>List of EntityData handles.</returns>
        public IntList GetEntityRefList( string SessionID ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetEntityRefList" )) {
                return RefObject.GetHandles<EntityData>( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }

        /// <summary>
        /// Get a list of handles of EntityListData objects being currenty referenced by the current session.
        /// </summary>
        /// <param name="SessionID">Session id.</param>
        /// <returns>List of EntityListData handles.</returns>
        public IntList GetEntitylistRefList( string SessionID ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetEntitylistRefList" )) {
                return RefObject.GetHandles<EntityListData>( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }
        #endregion

        #region FILTER METADATA FUNCTIONS

        /// <summary>
        /// Get a list of parameter descriptors for a PSL filter identified by <paramref name="ServerFile"/>
        /// </summary>
        /// <param name="SessionID">Session identifier such that we can use it to identify a business model in which that psl function is defined.</param>
        /// <param name="ServerFile">Server file corresponding to that PSL function to read filter parameter for.</param>
        /// <returns>the list of parameters to specify for that psl filter</returns>
        public FilterParameterDescriptorList GetFilterParameterDescriptors( string SessionID, string ServerFile ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetFilterParameterDescriptors" )) {
                return FilterParameterDescriptor.GetFilterParameterDescriptors( GetSessionThrowIfNotExisting( SessionID ), ServerFile );
            }
        }

        /// <summary>
        /// Get a list of PimFM filters for a certain context.
        /// </summary>
        /// <param name="SessionID">Session identifer identifying a valid business model.</param>
        /// <param name="Context">Context for which filters are to be called.</param>
        /// <returns>Return a list of PSL filters belonging to the context specified.</returns>
        public PslFilterList GetListOfPslFilters( string SessionID, string Context ) {
            return PslFilterList.GetListOfPslFilters( GetSessionThrowIfNotExisting( SessionID ), Context );
        }

        /// <summary>
        /// Get a list of PimFM control descriptors belonging to the filter specified by <paramref name="PslFilter"/>.
        /// </summary>
        /// <param name="SessionID">Session identifer identifying a valid business model.</param>
        /// <param name="PslFilter">PSL filter for which all control descriptors are to be returned.</param>
        /// <returns>List control descriptors representing all PSL control within the PSL filter specified.</returns>
        public PslControlDescriptorList GetListOfPslControlDescriptors( string SessionID, string PslFilter ) {
            return PslControlDescriptorList.GetListOfPslControlDescriptors( GetSessionThrowIfNotExisting( SessionID ), PslFilter );
        }

        /// <summary>
        /// Get a list ofPslControlList instances which identify the control instances whose enablement or accessbility depends on the control identified by <paramref name="ControlName"/> having the new value <paramref name="NewValue"/>.
        /// </summary>
        /// <param name="SessionID">Session identifer identifying a valid business model.</param>
        /// <param name="ControlName">PSL control name to be checked for whether or not its new value affects the critical properties of another PSL control.</param>
        /// <param name="NewValue">New value for the control identified by <paramref name="ControlName"/>.</param>
        /// <returns>List of PslCotrolList instances each identifying which control properties are affected by the new value of the control specified by <paramref name="ControlName"/>.</returns>
        public PslControlList GetListOfPslControlsByControl( string SessionID, string ControlName, string NewValue ) {
            return PslControlList.GetListOfPslControlsByControl( GetSessionThrowIfNotExisting( SessionID ), ControlName, NewValue );
        }

        /// <summary>
        /// Get a list of PslControlList instances which identify the control instances whose values of the control properties enablement or inputRequired depend on the actual search mode.
        /// </summary>
        /// <param name="SessionID">Session identifer identifying a valid business model.</param>
        /// <param name="bQuicksearch">True for quicksearch mode; false for extended search mode.</param>
        /// <returns>List of PslCotrolList instances each identifying the enablement and the inputRequired property of the control for the given search mode.</returns>
        public PslControlList GetListOfPslControlsBySearchMode( string SessionID, bool bQuicksearch ) {
            return PslControlList.GetListOfPslControlsBySearchMode( GetSessionThrowIfNotExisting( SessionID ), bQuicksearch );
        }

        #endregion

        /// <summary>
        /// Find the index of a specific entity in a specific entitylist.
        /// </summary>
        /// <param name="SessionID">Session identifer identifying a valid business model.</param>
        /// <param name="EntityHandle">Handle of an EntityData instance.</param>
        /// <param name="EntityListHandle">Handles of an EntityList instance.</param>
        /// <returns>Index of entity in entity list.</returns>
        public int FindEntityIndex( string SessionID, int EntityHandle, int EntityListHandle ) {
            return EntityListData.FindEntityIndex( GetSessionThrowIfNotExisting( SessionID ), EntityHandle, EntityListHandle );
        }

        /// <summary>
        /// Select an EntityList handle from entity. The entity must be expanded complete. The List gets ordered.
        /// </summary>
        /// <param name="SessionID">Session identifer identifying a valid business model.</param>
        /// <param name="EntityHandle">Handle of an EntityData instance.</param>
        /// <param name="EntityListAttributeName">Name of inherited attribute.</param>
        /// <param name="Sortings">How the list gets ordered.</param>
        /// <returns>A handle to an entity list object.</returns>
        public int SelectEntityListHandleFromEntity(string SessionID, int EntityHandle, string EntityListAttributeName, SortingList Sortings){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.SelectEntityListHandleFromEntity" )) {
                return EntityData.SelectEntityListHandleFromEntity( GetSessionThrowIfNotExisting( SessionID ), EntityHandle, EntityListAttributeName, Sortings );
            }
        }

        /// <summary>
        /// Gets the SystemCulture.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        public Culture GetSystemCulture(string SessionID){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.GetSystemCulture" )) {
                return Culture.GetSystemCulture( GetSessionThrowIfNotExisting( SessionID ) );
            }
        }

        /// <summary>
        /// Call user defined safe function.
        /// </summary>
        /// <param name="SessionID">Session Identifier</param>
        /// <param name="Functionname">Name of function to call</param>
        /// <param name="CallFunctionParameters">List of parameters</param>
        /// <returns>The result of the user defined function call.</returns>
        public object CallUserDefinedSafeFunction(string SessionID, string Functionname, ObjectList CallFunctionParameters){
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope( Trace.GetTraceSource(), "SolroFen.Web.Service.CallUserDefinedSafeFunction" )) {
                try {
                    return GetSessionThrowIfNotExisting( SessionID ).CallUserDefinedSafeFunction( Functionname, CallFunctionParameters );
                }
                catch (CallbackQueryPendingException ex) {
                    throw new FaultException<CallbackQueryPendingFault>( new CallbackQueryPendingFault( ex ), ex.Message );
                }
            }
        }
        #endregion

        #region ClientCallbackQuery
        ///<summary>
        /// Provide client callback query answer to the server.
        ///</summary>
        ///<param name="SessionID">Session Identifier</param>
        ///<param name="query">client callback answer</param>
        public void SetCurrentClientCallbackQueryAnswer( string SessionID, ClientCallbackQuery query ) {
            using (SolroFen.Internal.ActivityTracerScope tracerScope = new SolroFen.Internal.ActivityTracerScope(Trace.GetTraceSource(), "SolroFen.Web.Service.SetCurrentClientCallbackQueryAnswer")) {
                ClientCallbackQuery.SetCurrentQueryAnswer( GetSessionThrowIfNotExisting( SessionID ), query );
            }
        }
        #endregion
        #endregion
    }
}
