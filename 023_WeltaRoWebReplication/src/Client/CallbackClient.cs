/*
 * Connects to a replication server over a WCF net.tcp duplex channel and runs the work the server
 * asks for on one dedicated thread. OpenConnection builds the binding and the proxy, applies
 * optional certificate security and logs on to get a server session. InitCallback then blocks that
 * thread in a loop. The replication and model methods, called on other threads, hand a request to
 * the loop through two AutoResetEvents and wait for its result or exception.
 * OnEndServerReplication ends the loop, and CloseConnection or Dispose closes the session and the
 * channel.
 */
using System;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Reflection;


using WeltaRo.Web.Replication.Communication;

namespace WeltaRo.Web.Replication.Client
{
    /// <summary>
    /// Reentrant concurrency lets a callback being handled on this object make its own outgoing
    /// calls on the channel without deadlocking the WCF dispatcher.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class CallbackClient : ICallback, IReplication, SolroFen.Web.Service.IModel, IDisposable
    {
        /// <summary>
        /// Connection settings passed by value to OpenConnection, which changes only its own copy
        /// of sUrl.
        /// </summary>
        public struct OPENCONNECTIONDATA
        {
            public string sUrl;

            /// <summary>
            /// Copied to the Logon sent to OpenSessionId, together with the password fields below.
            /// </summary>
            public string sUsername;
            public string sPassword;
            /// <summary>
            /// Set to true when sPassword already holds an encrypted value; it is passed as
            /// Logon.CryptedPassword.
            /// </summary>
            public bool bIsEncryptedPwd;
            public SolroFen.Model.Logon.PASSWORD_ENCRYPTION_METHOD ePasswordEncryptionMethod;
            /// <summary>
            /// Forwarded unchanged as Logon.MetadataMode.
            /// </summary>
            public bool bMetadataMode;

            /// <summary>
            /// When false, binding security is turned off; when certificate security is enabled,
            /// Message security is used whatever this flag says.
            /// </summary>
            public bool bSSLConnection;
        };

        /// <summary>
        /// Null before OpenConnection, after CloseConnection and after a failed logon; InitCallback
        /// does nothing while it is null.
        /// </summary>
        private ServiceClient m_ServerProxy;

        /// <summary>
        /// Session returned by OpenSessionId; a non-empty value is what makes CloseConnection close
        /// the session and the channel.
        /// </summary>
        private string m_sServerSessionID;
        /// <summary>
        /// Id of the current local session, passed to StartServerReplication and to every executed
        /// request; it keeps its old value when no current session exists.
        /// </summary>
        private string m_sClientSessionID;

        /// <summary>
        /// Set by OnEndServerReplication; the callback loop checks it once per wake-up.
        /// </summary>
        private bool g_bCancelWaitCallback;

        /// <summary>
        /// Woken by callers that have placed a request and by OnEndServerReplication; only the
        /// InitCallback loop waits on it, and each Set releases that single waiter once.
        /// </summary>
        private System.Threading.AutoResetEvent g_waitWorkerEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Set by the loop after each request, successful or not, to release the caller blocked in
        /// ExecuteReplicationRequest or ExecuteReplicationModelCall.
        /// </summary>
        private System.Threading.AutoResetEvent g_waitCallerEvent = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// Static, so requests from all CallbackClient instances in the process are serialized
        /// through this one lock, not only those of one connection.
        /// </summary>
        private static readonly object m_ExecutionRequestSyncObject = new object();
        /// <summary>
        /// Local model that WebModelCall requests run against; GetInterfaceVersion and
        /// GetKernelVersion call it directly.
        /// </summary>
        private SolroFen.Web.Service.Model m_WebModel = new SolroFen.Web.Service.Model();

        // Status of current synchronisation
        private RequestBase m_Request;
        /// <summary>
        /// Written by the loop thread and read by the caller only after the caller event, so the
        /// handoff orders the access.
        /// </summary>
        private ResponseBase m_Response;
        /// <summary>
        /// Carries an exception from the loop thread back to the waiting caller.
        /// </summary>
        private ExecutionRequestException m_ExecutionRequestException = new ExecutionRequestException();
        /// <summary>
        /// Lock-guarded slot for one exception: callers Reset it before a request, the loop Sets it
        /// on failure, and callers ThrowIfExists afterwards.
        /// </summary>
        private class ExecutionRequestException
        {
            /// <summary>
            /// Private lock object, so outside code cannot take part in locking the slot.
            /// </summary>
            private readonly object m_SyncObject = new object();
            private Exception m_ExecutionRequestException;

            /// <summary>
            /// Replaces any exception already stored; only the last one is kept.
            /// </summary>
            public void Set(Exception ex)
            {
                lock (m_SyncObject)
                { m_ExecutionRequestException = ex; }
            }

            /// <summary>
            /// Reads the slot under the lock so the answer matches one consistent state.
            /// </summary>
            public bool Exists()
            {
                bool bExists = false;
                lock (m_SyncObject)
                { bExists = (m_ExecutionRequestException != null); }
                return bExists;
            }

            /// <summary>
            /// Called before each request so a failure from an earlier request is not thrown again.
            /// </summary>
            public void Reset()
            {
                lock (m_SyncObject)
                { m_ExecutionRequestException = null; }
            }

            /// <summary>
            /// Throws whatever is stored; with an empty slot, throwing null raises a
            /// NullReferenceException.
            /// </summary>
            public void Throw()
            {
                lock (m_SyncObject)
                { throw m_ExecutionRequestException; }
            }

            /// <summary>
            /// Does nothing when the slot is empty, so a successful request goes on to read its
            /// result.
            /// </summary>
            public void ThrowIfExists()
            {
                lock (m_SyncObject)
                {
                    if (m_ExecutionRequestException != null)
                    { throw m_ExecutionRequestException; }
                }
            }
        };

        // Accepts only the known server certificate
        private class ServerCertificateValidator : System.IdentityModel.Selectors.X509CertificateValidator
        {
            /// <summary>
            /// The server certificate loaded from file; only its thumbprint is used for the
            /// comparison.
            /// </summary>
            private readonly System.Security.Cryptography.X509Certificates.X509Certificate2 m_ExpectedCertificate;

            /// <summary>
            /// Keeps the reference; the certificate is read only in Validate.
            /// </summary>
            public ServerCertificateValidator(System.Security.Cryptography.X509Certificates.X509Certificate2 expectedCertificate)
            {
                m_ExpectedCertificate = expectedCertificate;
            }

            /// <summary>
            /// Accepts a certificate only when its thumbprint equals the expected one. The
            /// comparison ignores case, so hex written as "AB12" matches "ab12". A null certificate
            /// is rejected, and no chain or expiry is checked here.
            /// </summary>
            public override void Validate(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
            {
                if (certificate == null || !string.Equals(certificate.Thumbprint, m_ExpectedCertificate.Thumbprint, StringComparison.OrdinalIgnoreCase))
                    throw new System.IdentityModel.Tokens.SecurityTokenValidationException("The server certificate is not trusted.");
            }
        };

        /// <summary>
        /// Exception reported by OnEndServerReplication; InitCallback clears it on entry and
        /// rethrows it after the next wake-up.
        /// </summary>
        private Exception g_serverException;

        //--------------------------------------------------------------------------------
        // Public members
        //--------------------------------------------------------------------------------
        public ServiceClient ServerProxy
        {
            // Returns null while no connection is open.
            get
            { return m_ServerProxy; }
        }

        public string ServerSessionID
        {
            // Null until a logon succeeds and again after CloseConnection.
            get
            {
                return m_sServerSessionID;
            }
        }

        public string ClientSessionID
        {
            // Null until OpenConnection finds a current local session.
            get
            {
                return m_sClientSessionID;
            }
        }

        //--------------------------------------------------------------------------------
        // IDisposable members
        //--------------------------------------------------------------------------------
        public void Dispose()
        {
            // Finally close connection
            CloseConnection();
        }

        //--------------------------------------------------------------------------------
        // Public member methods
        //--------------------------------------------------------------------------------
        public bool InitCallback(int nCallbackTimeoutSeconds)
        {
            // Returns false without contacting the server when OpenConnection has not succeeded.
            if (m_ServerProxy == null)
                return false;

            // Clears an exception left from an earlier run so it is not rethrown.
            g_serverException = null;

            // Tells the server to start replication for this client session before the loop
            // begins. Requests sent by the server arrive on other threads and reach the loop
            // through the worker event.
            m_ServerProxy.StartServerReplication(m_sClientSessionID);

            // Reset after StartServerReplication; an OnEndServerReplication that runs before this
            // point has its flag overwritten, but its Set on the worker event still wakes the loop
            // once.
            g_bCancelWaitCallback = false;

            // Each pass handles at most one request; the thread stays here until the server ends
            // replication, the timeout expires or a server exception arrives.
            while (!g_bCancelWaitCallback)
            {
                // Wait until signal from kernel that webservice has to process a request
                if (!g_waitWorkerEvent.WaitOne(nCallbackTimeoutSeconds * 1000))
                    throw new Exception("A timeout is occurred in webservice client callback loop while waiting for a request from server.");

                // Checked before any request, so a server error ends the loop even when a request
                // is pending.
                if (g_serverException != null)
                {
                    // Throw exception which may occur in OnEndServerReplication
                    throw g_serverException;
                }

                // Null when the wake-up came only from OnEndServerReplication; in that case
                // nothing is executed and the loop ends on the cancel flag.
                if (m_Request != null)
                {
                    // Execute current request
                    try
                    {
                        // The request runs on this thread, and the caller waits until it finishes.
                        m_Response = m_Request.Execute(m_sClientSessionID);
                    }
                    catch (Exception exX)
                    {
                        // Store this exception
                        m_ExecutionRequestException.Set(exX);
                    }

                    // Signal to caller that request has been processed
                    g_waitCallerEvent.Set();
                }
            }

            // Reached only when the loop ended through OnEndServerReplication with no server
            // exception.
            return true;
        }

        public void CloseConnection()
        {
            // With no server session, the proxy reference is just dropped below and no channel
            // close is attempted.
            if (!string.IsNullOrEmpty(m_sServerSessionID))
            {
                // Close server session
                try
                { m_ServerProxy.CloseSession(m_sServerSessionID); }
                catch (Exception exX)
                {
                    // Failures are traced only, so Dispose does not throw from here.
                    System.Diagnostics.Trace.WriteLine(exX.Message);
                }

                // Close the proxy connection to the wcf service
                try
                { ((ICommunicationObject)m_ServerProxy).Close(TimeSpan.FromSeconds(1)); } // Mono: a duplex channel waits out its close timeout
                catch (Exception exX)
                {
                    // A close failure is logged as well; the finally block still clears the
                    // session id, so a second call skips this block.
                    System.Diagnostics.Trace.WriteLine(exX.Message);
                }
                finally
                { m_sServerSessionID = null;  }
            }

            // Cleared in every case, so InitCallback returns false until the next OpenConnection.
            m_ServerProxy = null;
        }

        /// <summary>
        /// Builds a new proxy, stored in m_ServerProxy, and logs on with it; on any failure the
        /// proxy is aborted and the exception is passed on to the caller.
        /// </summary>
        public void OpenConnection(OPENCONNECTIONDATA data)
        {
            data.sUrl = System.Text.RegularExpressions.Regex.Replace(data.sUrl, "^https?(?=://)", "net.tcp", System.Text.RegularExpressions.RegexOptions.IgnoreCase);  

            // Create binding information
            NetTcpBinding binding = new NetTcpBinding();
            // Lifts the message size and the reader quotas to their maximum so large entity lists
            // can be received.
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            binding.SendTimeout = TimeSpan.FromDays(1); // Mono: finite (its sockets take int milliseconds)
            // Day-long timeouts let a single send, or a wait for incoming data, last up to 24
            // hours before the channel faults.
            binding.ReceiveTimeout = TimeSpan.FromDays(1);
            
            // NetTcpBinding uses Transport security by default, so true keeps that default and
            // false turns security off.
            if (data.bSSLConnection == false)
            {
                binding.Security.Mode = SecurityMode.None;
            }

            // Certificate security is a global setting and overrides the mode chosen above.
            bool bSecureConnection = WeltaRo.Replication.Web.Security.Certificate.IsEnabled();
            if (bSecureConnection)
            {
                // Enable sslsecurity
                binding.Security.Mode = SecurityMode.Message;
                // Message security with certificate credentials needs the client certificate and
                // server settings configured further down.
                binding.Security.Message.ClientCredentialType = MessageCredentialType.Certificate;
            }

            // No extra address headers are sent.
            AddressHeaderCollection headers = null;
            // With certificate security the service is expected to identify itself under this DNS
            // name; without it, no identity is checked.
            EndpointIdentity id = null;
            if (bSecureConnection)
                id = EndpointIdentity.CreateDnsIdentity("pitWsReplicationServer");

            // Create address
            EndpointAddress address = new EndpointAddress(new Uri(data.sUrl), id, headers);

            // Create context
            InstanceContext context = new InstanceContext(this);

            // Create WCF web service client
            m_ServerProxy = new ServiceClient(context, binding, address);

            // Solves problem of maximal delivered object graph when IEntityList is send from kernel ot pscrip
            m_ServerProxy.Endpoint.Contract = ContractDescription.GetContract(typeof(IService));
            // Sets every operation's serializer to accept unlimited object graph items, adding the
            // serializer behavior first where none exists.
            foreach (OperationDescription op in m_ServerProxy.Endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior dataContractBehavior =
                        op.Behaviors.Find<DataContractSerializerOperationBehavior>()
                        as DataContractSerializerOperationBehavior;

                // Adding the behavior only when it is missing keeps any existing behavior, so no
                // operation ends up with two.
                if (dataContractBehavior == null)
                {
                    dataContractBehavior =
                        new DataContractSerializerOperationBehavior(op);
                    op.Behaviors.Add(dataContractBehavior);
                }

                dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
            }

            // Adds one ReplicationFaultBehavior to each operation of the contract.
            foreach (OperationDescription op in m_ServerProxy.Endpoint.Contract.Operations)
                op.Behaviors.Add(new ReplicationFaultBehavior());

            // Reuses the endpoint's ClientCredentials when present, so only one such behavior is
            // attached.
            if (bSecureConnection)
            {
                // Enable secure environment
                ClientCredentials credentials = m_ServerProxy.Endpoint.Behaviors.Find<ClientCredentials>();
                if (credentials == null)
                {
                    credentials = new ClientCredentials();
                    m_ServerProxy.Endpoint.Behaviors.Add(credentials);
                }

                // Client certificate loaded from the PFX store and presented to the server under
                // Message security.
                credentials.ClientCertificate.Certificate = WeltaRo.Replication.Web.Security.Certificate.GetClientPfxCertificate(null);
                // Chain trust is the fallback when no server certificate file is available.
                credentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.ChainTrust;

                // When a server certificate is loaded, validation switches from chain trust to an
                // exact thumbprint match against it.
                credentials.ServiceCertificate.DefaultCertificate = WeltaRo.Replication.Web.Security.Certificate.GetServerCerCertificate();
                if (credentials.ServiceCertificate.DefaultCertificate != null)
                {
                    // Trust only the known server certificate
                    credentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.Custom;
                    // From here on, only a certificate whose thumbprint equals the loaded one
                    // passes validation.
                    credentials.ServiceCertificate.Authentication.CustomCertificateValidator = new ServerCertificateValidator(credentials.ServiceCertificate.DefaultCertificate);
                }
            }

            // Logon to database server and get a session ID
            SolroFen.Model.Logon logon = new SolroFen.Model.Logon();
            logon.Username = data.sUsername;
            logon.Password = data.sPassword;
            logon.MetadataMode = data.bMetadataMode;
            logon.CryptedPassword = data.bIsEncryptedPwd;
            logon.PasswordEncryptionMethod = data.ePasswordEncryptionMethod;

            try
            {
                // The first real call on the channel; connection, security and logon errors all
                // surface here.
                m_sServerSessionID = m_ServerProxy.OpenSessionId(logon);

                // The client session id comes from the local current session, not from the server
                // reply.
                SolroFen.Model.Session session = SolroFen.Model.Session.GetCurrentSession();
                if (session != null)
                    m_sClientSessionID = session.Id;
            }
            catch (Exception exX)
            {
                // The message is traced before cleanup so it is recorded even if the caller
                // swallows the exception.
                System.Diagnostics.Trace.WriteLine(exX.Message);

                // Force recreation at next call
                m_ServerProxy.Abort();
                m_ServerProxy = null;
                throw exX;
            }
        }

        #region Dispatch client request on main thread and synchronize request-waiting on both thread

        /// <summary>
        /// Passes a replication request to the InitCallback loop and blocks until it finishes. The
        /// order is required: the request must be set before the worker is woken or the loop finds
        /// null and never answers. The request is cleared afterwards so a later wake-up does not
        /// run it again. With no loop running, WaitOne blocks indefinitely.
        /// </summary>
        private ResponseBase ExecuteReplicationRequest(RequestBase request)
        {
            ResponseBase Response;
            // The static lock admits one request at a time, since m_Request, m_Response and the
            // exception slot have room for only one.
            lock (m_ExecutionRequestSyncObject)
            {
                m_Request = request;
                m_ExecutionRequestException.Reset();
                // Notify worker to process request
                g_waitWorkerEvent.Set();
                // Wait for the request to be processed
                g_waitCallerEvent.WaitOne();
                // Release request
                m_Request = null;
                // Throw exception if an exception during request execution occurs
                m_ExecutionRequestException.ThrowIfExists();
                // Read inside the lock, before another caller can start a request that replaces
                // it.
                Response = m_Response;
            }
            return Response;
        }

        /// <summary>
        /// Same handoff as ExecuteReplicationRequest, but it wraps a model method and its arguments
        /// in a WebModelCall bound to the local model. The result is read from that request object
        /// instead of m_Response.
        /// </summary>
        private Object ExecuteReplicationModelCall(MethodBase method, params Object[] parameters)
        {
            Object Result;
            lock (m_ExecutionRequestSyncObject)
            {
                // Arguments stay in the order of the calling method's parameters, as returned by
                // MethodBase.GetCurrentMethod.
                WebModelCall request = new WebModelCall(m_WebModel, method, parameters);
                m_Request = request;
                m_ExecutionRequestException.Reset();
                // Notify worker to process request
                g_waitWorkerEvent.Set();
                // Wait for the request to be processed
                g_waitCallerEvent.WaitOne();
                // Release request
                m_Request = null;
                // Throw exception if an exception during request execution occurs
                m_ExecutionRequestException.ThrowIfExists();
                // Read only when no exception was stored, because ThrowIfExists throws before this
                // line.
                Result = request.Result;
            }
            return Result;
        }
        #endregion

        //--------------------------------------------------------------------------------
        // ICallback Members
        //--------------------------------------------------------------------------------
        public void OnEndServerReplication(Exception exServer)
        {
            // Store this exception for 'InitCallback' method
            g_serverException = exServer;

            // Cancel endless waiting in 'InitCallback' method
            g_bCancelWaitCallback = true;

            // Let thread which waits for new worker requests (in function InitCallback) continue
            g_waitWorkerEvent.Set();
        }

        //--------------------------------------------------------------------------------
        // IReplication Members
        //--------------------------------------------------------------------------------
        public InstantiateSourceResponse InstantiateSource(InstantiateSourceRequest request)
        {
            // Each replication method forwards its request to the callback loop and casts the
            // reply with "as", so a reply of another type comes back as null instead of throwing.
            return ExecuteReplicationRequest(request) as InstantiateSourceResponse;
        }

        public RegisterClientResponse RegisterClient(RegisterClientRequest request)
        {
            // Uses the same serialized handoff as every replication method, so it waits while
            // another request is running.
            return ExecuteReplicationRequest(request) as RegisterClientResponse;
        }

        public LogonClientResponse LogonClient(LogonClientRequest request)
        {
            return ExecuteReplicationRequest(request) as LogonClientResponse;
        }

        public SelectEntityListHandleResponse SelectEntityListHandleForReplication(SelectEntityListHandleRequest request)
        {
            return ExecuteReplicationRequest(request) as SelectEntityListHandleResponse;
        }

        public ReadReplicationTimesResponse ReadReplicationTimes(ReadReplicationTimesRequest request)
        {
            return ExecuteReplicationRequest(request) as ReadReplicationTimesResponse;
        }

        public LogMessageResponse LogMessage(LogMessageRequest request)
        {
            return ExecuteReplicationRequest(request) as LogMessageResponse;
        }

        public GetReplicationDescriptorIdentifierResponse GetReplicationDescriptorIdentifier(GetReplicationDescriptorIdentifierRequest request)
        {
            return ExecuteReplicationRequest(request) as GetReplicationDescriptorIdentifierResponse;
        }

        public DoProgressWizardDialogFctResponse DoProgressWizardDialogFct(DoProgressWizardDialogFctRequest request)
        {
            return ExecuteReplicationRequest(request) as DoProgressWizardDialogFctResponse;
        }

        public InitProgressWizardDialogResponse InitProgressWizardDialog(InitProgressWizardDialogRequest request)
        {
            return ExecuteReplicationRequest(request) as InitProgressWizardDialogResponse;
        }

        public GetReplicationDescriptorAsXmlResponse GetReplicationDescriptorAsXml(GetReplicationDescriptorAsXmlRequest request)
        {
            return ExecuteReplicationRequest(request) as GetReplicationDescriptorAsXmlResponse;
        }

        public FindReplicationStartTimeResponse FindReplicationStartTime(FindReplicationStartTimeRequest request)
        {
            // Blocks the calling thread until the loop has executed the request.
            return ExecuteReplicationRequest(request) as FindReplicationStartTimeResponse;
        }

        public WriteReplicationTimesResponse WriteReplicationTimes(WriteReplicationTimesRequest request)
        {
            return ExecuteReplicationRequest(request) as WriteReplicationTimesResponse;
        }

        public DeleteReplicationTimeResponse DeleteReplicationTime(DeleteReplicationTimeRequest request)
        {
            return ExecuteReplicationRequest(request) as DeleteReplicationTimeResponse;
        }

        public OpenSourceResponse OpenSource(OpenSourceRequest request)
        {
            return ExecuteReplicationRequest(request) as OpenSourceResponse;
        }

        public GetLastErrorResponse GetLastError(GetLastErrorRequest request)
        {
            return ExecuteReplicationRequest(request) as GetLastErrorResponse;
        }

        public RollbackReplicationResponse RollbackReplication(RollbackReplicationRequest request)
        {
            // An exception raised while the request ran is thrown here, on the caller's thread.
            return ExecuteReplicationRequest(request) as RollbackReplicationResponse;
        }

        public CommitReplicationResponse CommitReplication(CommitReplicationRequest request)
        {
            return ExecuteReplicationRequest(request) as CommitReplicationResponse;
        }

        public GetAttributeDescriptorListResponse GetAttributeDescriptorList(GetAttributeDescriptorListRequest request)
        {
            // The last replication method; like all the others it needs InitCallback to be
            // running.
            return ExecuteReplicationRequest(request) as GetAttributeDescriptorListResponse;
        }

        //--------------------------------------------------------------------------------
        // Web model interface function (IModel)
        //--------------------------------------------------------------------------------
        public SolroFen.Model.Version GetInterfaceVersion()
        {
            // Answered directly by the local model without the callback loop, so it works before
            // InitCallback runs.
            return m_WebModel.GetInterfaceVersion();
        }
        public SolroFen.Model.Version GetKernelVersion()
        {
            return m_WebModel.GetKernelVersion();
        }
        public int GetDatabaseVersion(string SessionID)
        {
            // Passes this method's own MethodBase together with its arguments; Convert.ToInt32
            // turns a null result into 0.
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID));
        }
        public SolroFen.Model.Session OpenSession(SolroFen.Model.Logon LogonData)
        {
            // Always throws, so no session can be opened through this interface.
            throw new Exception("A client session can not be opened by server.");
        }
        public SolroFen.Model.Session GetSession(string SessionID)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID) as SolroFen.Model.Session;
        }
        public void CloseSession(string SessionID)
        {
            // Always throws; sessions are closed only by CloseConnection.
            throw new Exception("A client session can not be closed by server.");
        }
        public SolroFen.Model.Metadata.ClientList SetActiveClients(string SessionID, SolroFen.Model.IntList ClientNumbers)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, ClientNumbers) as SolroFen.Model.Metadata.ClientList;
        }
        public SolroFen.Model.Metadata.ClientList GetActiveClients(string SessionID)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID) as SolroFen.Model.Metadata.ClientList;
        }
        public SolroFen.Model.Metadata.Client GetCurrentWriteableClient(string SessionID)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID) as SolroFen.Model.Metadata.Client;
        }
        public SolroFen.Model.Metadata.Client SetCurrentWriteableClient(string SessionID, int ClientNumber)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, ClientNumber) as SolroFen.Model.Metadata.Client;
        }
        public void ChangePassword(string SessionID, string NewPassword)
        {
            // The result is discarded, but an exception from the executed call still reaches the
            // caller.
            ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, NewPassword);
        }
        public SolroFen.Model.Userdata.EntityData GetCurrentUserEntityData(string SessionID, SolroFen.Model.StringList AttributeNames)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, AttributeNames) as SolroFen.Model.Userdata.EntityData;
        }
        public void Commit(string SessionID)
        {
            ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID);
        }
        public void Rollback(string SessionID)
        {
            ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID);
        }
        public bool ClearHandles(string SessionID)
        {
            // A null result converts to false.
            return Convert.ToBoolean(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID));
        }
        public int CreateEntity(string SessionID, string Classname, SolroFen.Model.NamedValueList NamedValues)
        {
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Classname, NamedValues));
        }
        public int CloneEntity(string SessionID, int EntityHandle)
        {
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandle));
        }
        public int SelectEntityHandle(string SessionID, string Classname, string EntityId)
        {
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Classname, EntityId));
        }
        public SolroFen.Model.Userdata.EntityData GetEntityData(string SessionID, int EntityHandle, SolroFen.Model.StringList AttributeNames)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandle, AttributeNames) as SolroFen.Model.Userdata.EntityData;
        }
        public SolroFen.Model.Userdata.EntityData SelectEntityHandleAndGetData(string SessionID, string Classname, string EntityId, SolroFen.Model.StringList AttributeNames)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Classname, EntityId, AttributeNames) as SolroFen.Model.Userdata.EntityData;
        }
        public void SetEntityAttributes(string SessionID, int EntityHandle, SolroFen.Model.NamedValueList NamedValues)
        {
            ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandle, NamedValues);
        }
        public void DeleteEntity(string SessionID, int EntityHandle)
        {
            ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandle);
        }
        public void BeginEditEntity(string SessionID, int EntityHandle)
        {
            ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandle);
        }
        public SolroFen.Model.Userdata.EntityListData GetEntityListData(string SessionID, int EntitylistHandle, SolroFen.Model.Userdata.EntityListRequest Request)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntitylistHandle, Request) as SolroFen.Model.Userdata.EntityListData;
        }
        public int SelectEntityListHandle(string SessionID, SolroFen.Model.Filter.FilterList Filters, SolroFen.Model.Filter.SortingList Sortings)
        {
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Filters, Sortings));
        }
        public SolroFen.Model.Userdata.EntityListData SelectEntityListHandleAndGetData(string SessionID, SolroFen.Model.Filter.FilterList Filters, SolroFen.Model.Filter.SortingList Sortings, SolroFen.Model.Userdata.EntityListRequest Request)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Filters, Sortings, Request) as SolroFen.Model.Userdata.EntityListData;
        }
        public SolroFen.Model.StringList GetAllClassNames(string SessionID)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID) as SolroFen.Model.StringList;
        }
        public SolroFen.Model.Metadata.EntityDescriptor GetEntityDescriptor(string SessionID, string Classname)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Classname) as SolroFen.Model.Metadata.EntityDescriptor;
        }
        public SolroFen.Model.Metadata.AttributeDescriptor GetAttributeDescriptor(string SessionID, string Classname, string Attributename)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Classname, Attributename) as SolroFen.Model.Metadata.AttributeDescriptor;
        }
        public SolroFen.Model.Metadata.AttributeDescriptorList GetAttributeDescriptorArray(string SessionID, SolroFen.Model.Metadata.ClassnameAttributenameList ClassnameAttributenameList)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, ClassnameAttributenameList) as SolroFen.Model.Metadata.AttributeDescriptorList;
        }
        public SolroFen.Model.Metadata.ComplexAttributeDescriptor GetComplexAttributeDescriptor(string SessionID, string Classname, string ComplexAttributename)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Classname, ComplexAttributename) as SolroFen.Model.Metadata.ComplexAttributeDescriptor;
        }
        public SolroFen.Model.Metadata.ComplexAttributeDescriptorList GetComplexAttributeDescriptorArray(string SessionID, SolroFen.Model.Metadata.ClassnameAttributenameList ClassnameComplexAttributenameList)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, ClassnameComplexAttributenameList) as SolroFen.Model.Metadata.ComplexAttributeDescriptorList;
        }
        public string FindSearchableDisplaynameItem(string SessionID, string Classname)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Classname) as string;
        }
        public SolroFen.Model.Metadata.ClientList GetAvailableClients(string SessionID, bool WriteAccessOnly)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, WriteAccessOnly) as SolroFen.Model.Metadata.ClientList;
        }
        public SolroFen.Model.Metadata.ClientGroupList GetAllClientGroups(string SessionID, bool WriteAccessOnly)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, WriteAccessOnly) as SolroFen.Model.Metadata.ClientGroupList;
        }
        public bool HasPrivilege(string SessionID, string Category, string Name, int Level)
        {
            return Convert.ToBoolean(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Category, Name, Level));
        }
        public long AddEntityRef(string SessionID, int EntityHandle)
        {
            // The boxed result goes through Int32 and is widened to long; a value beyond the Int32
            // range makes Convert.ToInt32 throw OverflowException.
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandle));
        }
        public long ReleaseEntityRef(string SessionID, int EntityHandle)
        {
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandle));
        }
        public long GetEntityRefCount(string SessionID, int EntityHandle)
        {
            // Converted the same way as the other reference count methods.
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandle));
        }
        public SolroFen.Model.IntList GetEntityRefList(string SessionID)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID) as SolroFen.Model.IntList;
        }
        public long AddEntitylistRef(string SessionID, int EntitylistHandle)
        {
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntitylistHandle));
        }
        public long ReleaseEntitylistRef(string SessionID, int EntitylistHandle)
        {
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntitylistHandle));
        }
        public long GetEntitylistRefCount(string SessionID, int EntitylistHandle)
        {
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntitylistHandle));
        }
        public SolroFen.Model.IntList GetEntitylistRefList(string SessionID)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID) as SolroFen.Model.IntList;
        }
        public bool SynchronizeEntityWithDb(string SessionID, int EntityHandle)
        {
            // A null result converts to false, like ClearHandles.
            return Convert.ToBoolean(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandle));
        }
        public void SetAppId(string SessionID, string AppID)
        {
            ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, AppID);
        }
        public SolroFen.Model.Color.EntityDisplayColorList GetEntityDisplayColors(string SessionID, SolroFen.Model.IntList EntityHandles, SolroFen.Model.StringList AttributeNames)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandles, AttributeNames) as SolroFen.Model.Color.EntityDisplayColorList;
        }
        public SolroFen.Model.Filter.FilterParameterDescriptorList GetFilterParameterDescriptors(string SessionID, string ServerFile)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, ServerFile) as SolroFen.Model.Filter.FilterParameterDescriptorList;
        }
        public SolroFen.Model.Filter.PslFilterList GetListOfPslFilters(string SessionID, string Context)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Context) as SolroFen.Model.Filter.PslFilterList;
        }
        public SolroFen.Model.Filter.PslControlDescriptorList GetListOfPslControlDescriptors(string SessionID, string PslFilter)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, PslFilter) as SolroFen.Model.Filter.PslControlDescriptorList;
        }
        public SolroFen.Model.Filter.PslControlList GetListOfPslControlsByControl(string SessionID, string ControlName, string NewValue)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, ControlName, NewValue) as SolroFen.Model.Filter.PslControlList;
        }
        public SolroFen.Model.Filter.PslControlList GetListOfPslControlsBySearchMode(string SessionID, bool bQuicksearch)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, bQuicksearch) as SolroFen.Model.Filter.PslControlList;
        }
        public int FindEntityIndex(string SessionID, int EntityHandle, int EntityListHandle)
        {
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandle, EntityListHandle));
        }
        public int SelectEntityListHandleFromEntity(string SessionID, int EntityHandle, string EntityListAttributeName, SolroFen.Model.Filter.SortingList Sortings)
        {
            return Convert.ToInt32(ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, EntityHandle, EntityListAttributeName, Sortings));
        }
        public SolroFen.Model.Metadata.Culture GetSystemCulture(string SessionID)
        {
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID) as SolroFen.Model.Metadata.Culture;
        }
        public Object CallUserDefinedSafeFunction(string SessionID, string Functionname, SolroFen.Model.ObjectList CallFunctionParameters)
        {
            // Returns the raw result without any cast, so a null or any type can come back.
            return ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, Functionname, CallFunctionParameters);
        }
        public void SetCurrentClientCallbackQueryAnswer(string SessionID, SolroFen.Model.Callback.ClientCallbackQuery query)
        {
            // The query object is passed as is to the model call on the loop thread.
            ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, query);
        }
        public void ChangePasswordSecurely(string SessionID, string NewPassword, string CurrentPassword)
        {
            // Argument order follows this method's parameters: session, new password, current
            // password.
            ExecuteReplicationModelCall(MethodBase.GetCurrentMethod(), SessionID, NewPassword, CurrentPassword);
        }

    }
}
