/*
 * Runs the server side of a duplex replication service. Each connection gets its own Service
 * instance, which loads an external wrapper when it is built, opens one server session through
 * OpenSessionId, and then runs every replication request against that session.
 * StartServerReplication stores the caller's session ID and callback channel, raises
 * OnStartReplicationEvent for whatever handlers were attached from outside, and then reports the
 * outcome back through the callback. Dispose releases the server session.
 * SecurityMessageCertificateFactory supplies the optional message certificates by handing each
 * call on to the static Certificate helpers.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using WeltaRo.Web.Replication.Communication;

namespace WeltaRo.Web.Replication.Server
{
    /// <summary>
    /// The SecurityMessageCertificateAttribute on Service finds this class by the full type name
    /// given there. Each member only forwards to the static Certificate helpers and passes the key
    /// through unchanged.
    /// </summary>
    public class SecurityMessageCertificateFactory : SolroFen.Web.Service.Extensions.ISecurityMessageCertificate
    {
        public System.Security.Cryptography.X509Certificates.X509Certificate2 GetServerCertificate(string sKey)
        {
            return WeltaRo.Replication.Web.Security.Certificate.GetServerPfxCertificate(sKey);
        }

        public System.IdentityModel.Selectors.X509CertificateValidator GetClientCertificateValidator()
        {
            return WeltaRo.Replication.Web.Security.Certificate.GetClientCertificateValidator();
        }

        public bool IsEnabled()
        {
            return WeltaRo.Replication.Web.Security.Certificate.IsEnabled();
        }
    }



    /// <summary>
    /// PerSession gives every client connection its own instance, so the session IDs and the
    /// callback proxy below are never shared between connections. Reentrant lets an operation call
    /// back into the client through the callback channel while it is still running, which
    /// StartServerReplication does when it reports the end of replication.
    /// </summary>
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Reentrant, InstanceContextMode = InstanceContextMode.PerSession)]
    [SolroFen.Web.Service.Extensions.SecurityMessageCertificateAttribute(FullInterfaceName = "WeltaRo.Web.Replication.Server.SecurityMessageCertificateFactory")]
    public class Service : SolroFen.Web.Service.Model, IService, IDisposable
    {


        /// <summary>
        /// Only StartServerReplication raises this event, and nothing in this class subscribes to
        /// it, so handlers come from outside, such as the wrapper object that receives this
        /// instance in InitReplicationWrapper.
        /// </summary>
        public event DoStartReplicationEventHandler OnStartReplicationEvent;

        /// <summary>
        /// OpenSessionId sets this once, and every request's Execute receives it. It is null before
        /// that and again after Dispose.
        /// </summary>
        string m_sServerSessionID;
        public string ServerSessionID { get { return m_sServerSessionID; } }
        /// <summary>
        /// StartServerReplication fills both of these at its start, before the event fires, so
        /// handlers can read them through the public properties.
        /// </summary>
        string m_sClientSessionID;
        public string ClientSessionID { get { return m_sClientSessionID; } }

        ICallback m_clientProxy;
        public ICallback ClientProxy { get { return m_clientProxy; } }

        /// <summary>
        /// Lock the parameterless ctor
        /// </summary>
        private Service()
        {
            // Wird innerhalb einer DLL erzeugt die wiederum von einer Web-Anwendung
            // oder Web-Service aufgerufen wird, wird jedesmal 'Dispose' aufgerufen, wenn der Web-Service am Client neu referenziert wird und das aus
            // irgendeinem unerfindlichen Grund. Deshalb muss auch deshalb das Anmelden in die Methode 'OpenSessionId' verlagert werden...

            InitReplicationWrapper();
        }

        /// <summary>
        /// Releases the server session at most once, because the field is cleared afterwards and a
        /// second call does nothing. A failure in ReleaseSession is only traced and never rethrown,
        /// so disposal always completes.
        /// </summary>
        public void Dispose()
        {
            if (!String.IsNullOrEmpty(m_sServerSessionID))
            {
                try
                {
                    SolroFen.Model.Session.ReleaseSession(m_sServerSessionID);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
                m_sServerSessionID = null;
            }
        }


        /// <summary>
        /// Loads CliReplicationClient.dll, resolving the relative path against the current
        /// directory. It creates a ServerConnection with its parameterless constructor and calls
        /// SetStartServerReplicationEventHandler on it, passing this Service as the only argument.
        /// Every step that can fail is turned into a plain Exception that names the assembly, type
        /// or method, so building the service fails as a whole if the wrapper is missing or does
        /// not match.
        /// </summary>
        private void InitReplicationWrapper()
        {
            const string sAssembly = "CliReplicationClient.dll";
            const string sType = "WeltaRo.Replication.Web.Wrapper.ServerConnection";
            const string sMethod = "SetStartServerReplicationEventHandler";

            Assembly runtimeAssembly = null;
            try
            {
                runtimeAssembly = Assembly.UnsafeLoadFrom(sAssembly);
            }
            catch (Exception ex)
            {
                string err = String.Format("Assembly '{0}' couldn't be loaded at function 'Service.InitReplicationWrapper'.\nMessage:\n{1}", sAssembly, ex.Message);
                throw new Exception(err);
            }

            // GetType returns null instead of throwing when the type is absent, which is why the
            // result is checked. GetMethod likewise returns null when no public method has this
            // name.
            Type type = runtimeAssembly.GetType(sType);
            if (type == null)
            {
                string err = String.Format("The type '{0}' was not found in '{1}' at function 'Service.InitReplicationWrapper'", sType, sAssembly);
                throw new Exception(err);
            }
            MethodInfo info = type.GetMethod(sMethod);
            if (info == null)
            {
                string err = String.Format("The method '{0}' was not found in '{1}.{2}' at function 'Service.InitReplicationWrapper'", sMethod, sAssembly, sType);
                throw new Exception(err);
            }

            // Passing this instance to the wrapper lets it reach the service's public members,
            // such as OnStartReplicationEvent and ClientProxy.
            object[] parameters = new object[] { this };
            object obj = null;
            try
            {
                obj = Activator.CreateInstance(type);
            }
            catch (Exception ex)
            {
                string err = String.Format("An exception occurred while creating an object with type '{0}'.\nMessage:\n{1}'", type.ToString(), ex.Message);
                throw new Exception(err);
            }

            try
            {
                // An exception thrown inside the wrapper method reaches this catch wrapped in a
                // TargetInvocationException.
                info.Invoke(obj, parameters);
            }
            catch (Exception ex)
            {
                Exception inner = ex.InnerException ?? ex;
                string err = String.Format("An exception occurred while invoking the method '{0}'.\nMessage:\n{1}'", info.Name, inner.Message);
                throw new Exception(err, inner);
            }
        }

        #region IService Members

        /// <summary>
        /// This explicit IModel implementation always throws, so callers that go through the
        /// interface cannot open a session this way. They must use OpenSessionId, which also
        /// records the ID on this instance.
        /// </summary>
        SolroFen.Model.Session SolroFen.Web.Service.IModel.OpenSession(SolroFen.Model.Logon LogonData)
        {
            throw new Exception("Use 'OpenSessionId' for it.");
        }

        /// <summary>
        /// Creates the session and turns an OpenSessionException into a
        /// FaultException&lt;OpenSessionFault&gt; that carries the internal error code and the
        /// message, so the client receives a typed fault rather than a generic one. The error is
        /// written to the service trace before the fault is thrown.
        /// </summary>
        SolroFen.Model.Session OpenSession(SolroFen.Model.Logon LogonData)
        {
            SolroFen.Model.Session session = null;
            try
            {
                session = SolroFen.Model.Session.CreateSession(LogonData, 96);
            }
            catch (SolroFen.Model.OpenSessionException ex)
            {
                SolroFen.Web.Service.OpenSessionFault ofault = new SolroFen.Web.Service.OpenSessionFault();
                ofault.InternalErrorCode = ex.InternalErrorCode;

                SolroFen.Web.Service.Trace.WriteErrorEvent(ex.Message);
                throw new System.ServiceModel.FaultException<SolroFen.Web.Service.OpenSessionFault>(ofault, ex.Message);
            }
            return session;
        }

        /// <summary>
        /// Opens the single server session for this connection and switches it to system mode. A
        /// second call on the same instance throws, because the session ID is already set. All
        /// later request methods run against the returned ID.
        /// </summary>
        public string OpenSessionId(SolroFen.Model.Logon LogonData)
        {
            if (!String.IsNullOrEmpty(m_sServerSessionID))
            {
                throw new System.Exception("OpenSession must be called only once.");
            }
            SolroFen.Model.Session session = OpenSession(LogonData);
            m_sServerSessionID = session.Id;

            WeltaRo.Replication.ManagerWrapper.SetSystemMode(m_sServerSessionID, true);
            return session.Id;
        }

        /// <summary>
        /// Runs the replication synchronously within this call: the event handlers run to
        /// completion first, and only then is the client told the result.
        /// </summary>
        public void StartServerReplication(string sClientSessionID)
        {
            System.Exception rep_ex = null;
            try
            {
                // These are stored before the event is raised so that handlers can see the
                // client's session ID and callback channel.
                m_sClientSessionID = sClientSessionID;
                m_clientProxy = OperationContext.Current.GetCallbackChannel<ICallback>();
                if (OnStartReplicationEvent != null)
                {
                    try
                    {
                        OnStartReplicationEvent.Invoke(this, new EventArgs());

                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex.Message);
                        // An exception from a handler is kept instead of rethrown, so it can be
                        // sent to the client in OnEndServerReplication.
                        rep_ex = ex;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                rep_ex = ex;
            }

            // The end notification is sent whether or not replication failed: rep_ex is null on
            // success and holds the caught exception otherwise. A failure to reach the client is
            // only traced.
            try
            {
                m_clientProxy.OnEndServerReplication(rep_ex);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// Each request method runs the request's own Execute against the server session. The as
        /// cast yields null if Execute returns a different response type. If OpenSessionId has not
        /// been called yet, the session argument is null.
        /// </summary>
        public InstantiateSourceResponse InstantiateSource(InstantiateSourceRequest request)
        {
            return request.Execute(m_sServerSessionID) as InstantiateSourceResponse;
        }


        public RegisterClientResponse RegisterClient(RegisterClientRequest request)
        {
            return request.Execute(m_sServerSessionID) as RegisterClientResponse;
        }

        public LogonClientResponse LogonClient(LogonClientRequest request)
        {
            return request.Execute(m_sServerSessionID) as LogonClientResponse;
        }

        public SelectEntityListHandleResponse SelectEntityListHandleForReplication(SelectEntityListHandleRequest request)
        {
            return request.Execute(m_sServerSessionID) as SelectEntityListHandleResponse;
        }

        public ReadReplicationTimesResponse ReadReplicationTimes(ReadReplicationTimesRequest request)
        {
            return request.Execute(m_sServerSessionID) as ReadReplicationTimesResponse;
        }

        public LogMessageResponse LogMessage(LogMessageRequest request)
        {
            return request.Execute(m_sServerSessionID) as LogMessageResponse;
        }

        public DoProgressWizardDialogFctResponse DoProgressWizardDialogFct(DoProgressWizardDialogFctRequest request)
        {
            return request.Execute(m_sServerSessionID) as DoProgressWizardDialogFctResponse;
        }

        public InitProgressWizardDialogResponse InitProgressWizardDialog(InitProgressWizardDialogRequest request)
        {
            return request.Execute(m_sServerSessionID) as InitProgressWizardDialogResponse;
        }

        public GetReplicationDescriptorIdentifierResponse GetReplicationDescriptorIdentifier(GetReplicationDescriptorIdentifierRequest request)
        {
            return request.Execute(m_sServerSessionID) as GetReplicationDescriptorIdentifierResponse;
        }

        public GetReplicationDescriptorAsXmlResponse GetReplicationDescriptorAsXml(GetReplicationDescriptorAsXmlRequest request)
        {
            return request.Execute(m_sServerSessionID) as GetReplicationDescriptorAsXmlResponse;
        }

        public FindReplicationStartTimeResponse FindReplicationStartTime(FindReplicationStartTimeRequest request)
        {
            return request.Execute(m_sServerSessionID) as FindReplicationStartTimeResponse;
        }

        public RollbackReplicationResponse RollbackReplication(RollbackReplicationRequest request)
        {
            return request.Execute(m_sServerSessionID) as RollbackReplicationResponse;
        }

        public CommitReplicationResponse CommitReplication(CommitReplicationRequest request)
        {
            return request.Execute(m_sServerSessionID) as CommitReplicationResponse;
        }

        public WriteReplicationTimesResponse WriteReplicationTimes(WriteReplicationTimesRequest request)
        {
            return request.Execute(m_sServerSessionID) as WriteReplicationTimesResponse;
        }

        public DeleteReplicationTimeResponse DeleteReplicationTime(DeleteReplicationTimeRequest request)
        {
            return request.Execute(m_sServerSessionID) as DeleteReplicationTimeResponse;
        }

        public OpenSourceResponse OpenSource(OpenSourceRequest request)
        {
            return request.Execute(m_sServerSessionID) as OpenSourceResponse;
        }

        public GetLastErrorResponse GetLastError(GetLastErrorRequest request)
        {
            return request.Execute(m_sServerSessionID) as GetLastErrorResponse;
        }

        public GetAttributeDescriptorListResponse GetAttributeDescriptorList(GetAttributeDescriptorListRequest request)
        {
            return request.Execute(m_sServerSessionID) as GetAttributeDescriptorListResponse;
        }

        #endregion
    }
}
