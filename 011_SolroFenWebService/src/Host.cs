/*
 * Builds, opens and closes a WCF ServiceHost for one service type from stored transport settings.
 * Start derives base URIs with GetUriArray (HTTPS, net.tcp or HTTP) and hooks Opening and Opened
 * so the service class can adjust the host through IHostEventSink. It then adds
 * ServiceLogBehavior, installs certificates named by SecurityMessageCertificateAttribute, adds one
 * endpoint via CreateServiceEndpoint and opens the host. The opened flag, set only by OnOpened or
 * the Opened setter, decides whether Stop and Dispose close the host. AddressInfoCollection and
 * ServerCertificate read the host, so Start must have run first.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Configuration;
using System.ServiceModel.Channels;
using System.Collections.Specialized;
using System.Security.Cryptography.X509Certificates;
using System.IdentityModel.Selectors;
using System.IO;
using System.ServiceModel.Web;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using Microsoft.VisualC;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;



namespace SolroFen.Web.Service
{
	/// <summary>
	/// Dispose closes an opened host the same way Stop does.
	/// </summary>
	internal class Host : IDisposable
	{
		#region Class data members
        /// <summary>
        /// Null until Start creates it. Stop leaves it set, and the next Start replaces it.
        /// </summary>
        private ServiceHost m_serviceHost;
		private Type m_serviceInstanceType;
		private Type m_serviceInterfaceType;
		private string m_sHostname;
		private string m_sAddress;
		private int m_nPort;
		/// <summary>
		/// When this differs from m_nPort, GetUriArray adds a plain HTTP base address on it for SSL
		/// and TCP hosts.
		/// </summary>
		private int m_nWsdlPort;
		private bool m_bEnableSSL;
		private bool m_bEnableWebScript;
        private bool m_bEnableDuplexBinding;
        private bool m_bDisableCodeBinding;
        /// <summary>
        /// Set by OnOpened once the host is open and cleared when it is closed. Stop, Dispose and
        /// CloseServiceHost close the host only while this is true.
        /// </summary>
        private bool m_bServiceHostOpened;
        private bool m_bEnableMaxReceivedMessageSize;
        private bool m_bEnableUnsafeAuthenticationPerDomainAccount;
        #endregion

        #region Class methods
        /// <summary>
        /// Full configuration for HTTP, HTTPS, JSON or TCP services; code binding stays enabled.
        /// </summary>
        public Host( Type serviceInstanceType, Type serviceInterfaceType, String sHostname, String sAddress, int nPort, int nWsdlPort,
					bool bEnableSSL, bool bEnableWebScript, bool bEnableDuplexBinding,
					bool bEnableMaxReceivedMessageSize, bool bEnableUnsafeAuthenticationPerDomainAccount ) {
            m_bServiceHostOpened = false;
			m_serviceHost = null;
			// Service configuration data
			m_serviceInstanceType = serviceInstanceType;
			m_serviceInterfaceType = serviceInterfaceType;
			m_sHostname = sHostname;
			m_sAddress = sAddress;
			m_nPort = nPort;
			m_nWsdlPort = nWsdlPort;
			// Transport configuration data
			m_bEnableSSL = bEnableSSL;
			m_bEnableWebScript = bEnableWebScript;
			m_bEnableDuplexBinding = bEnableDuplexBinding;
            // Not used in common webservices
            m_bDisableCodeBinding = false;
            // Might break some soap functions
            m_bEnableMaxReceivedMessageSize = bEnableMaxReceivedMessageSize;
            m_bEnableUnsafeAuthenticationPerDomainAccount = bEnableUnsafeAuthenticationPerDomainAccount;
        }
        public Host( Type serviceInstanceType, Type serviceInterfaceType, String sHostname ) {
            m_bServiceHostOpened = false;
            m_serviceHost = null;
            // Service configuration data
            m_serviceInstanceType = serviceInstanceType;
            m_serviceInterfaceType = serviceInterfaceType;
            m_sHostname = sHostname;
            m_nPort = 0;
            m_nWsdlPort = 0;
            // Transport configuration data
            m_bEnableSSL = false;
            m_bEnableWebScript = false;
            // Called in Trigger and Trusted
            m_bDisableCodeBinding = true;
            // Not used in common NetPipe webservices
            m_bEnableDuplexBinding = false;
            m_bEnableMaxReceivedMessageSize = false;
            m_bEnableUnsafeAuthenticationPerDomainAccount = false;
        }


        public String Hostname {
			get { return m_sHostname; }
			set { m_sHostname = value; }
		}
		public String Address {
			get { return m_sAddress; }
			set { m_sAddress = value; }
		}
		public int Port {
			get { return m_nPort; }
			set { m_nPort = value; }
		}
		public int WsdlPort {
			get { return m_nWsdlPort; }
			set { m_nWsdlPort = value; }
		}
        public bool EnableSSL {
			get { return m_bEnableSSL; }
			set { m_bEnableSSL = value; }
		}
		public bool EnableWebScript {
			get { return m_bEnableWebScript; }
			set { m_bEnableWebScript = value; }
		}
		public bool EnableDuplexBinding {
			get { return m_bEnableDuplexBinding; }
			set { m_bEnableDuplexBinding = value; }
		}
        /// <summary>
        /// The setter lets callers override the flag, which changes whether Stop closes the host.
        /// </summary>
        public bool Opened {
			get { return m_bServiceHostOpened; }
			set { m_bServiceHostOpened = value; }
		}

		public String ServiceName {
			get { 
				// Fallback text when no service type was given.
				if( m_serviceInstanceType == null ) return "???";
				return m_serviceInstanceType.FullName; 
			} 
		}
        

        public StringCollection AddressInfoCollection {
            get {
                StringCollection addressInfoCollection = new StringCollection();
                foreach (ServiceEndpoint serviceEndpoint in m_serviceHost.Description.Endpoints) {
                    string sAddressInfo = string.Format("Contract '{0}' listen on '{1}' with '{2}'", serviceEndpoint.Contract.Name, serviceEndpoint.Address.ToString(), serviceEndpoint.Binding.Name);
                    addressInfoCollection.Add(sAddressInfo);
                }
                return addressInfoCollection;
            }
        }
        public bool DisableCodeBinding {
            get { return m_bDisableCodeBinding; }
            set { m_bDisableCodeBinding = value; }
        }
        public bool EnableMaxReceivedMessageSize {
            get { return m_bEnableMaxReceivedMessageSize; }
            set { m_bEnableMaxReceivedMessageSize = value; }
        }
        public bool EnableUnsafeAuthenticationPerDomainAccount {
            get { return m_bEnableUnsafeAuthenticationPerDomainAccount; }
            set { m_bEnableUnsafeAuthenticationPerDomainAccount = value; }
        }

        /// <summary>
        /// Thumbprint of the certificate that Start installed from an enabled
        /// ISecurityMessageCertificate, or empty when none; the host must already exist.
        /// </summary>
        public string ServerCertificate {
            get {
                // Server certificate for WCF client authentication
                if (m_serviceHost.Credentials != null && m_serviceHost.Credentials.ServiceCertificate != null && m_serviceHost.Credentials.ServiceCertificate.Certificate != null) {
                    return m_serviceHost.Credentials.ServiceCertificate.Certificate.Thumbprint;
                }
                return "";
            }
        }

        /// <summary>
        /// Same close logic as Stop; the flag check makes repeated calls harmless.
        /// </summary>
        private void CloseServiceHost() {
            if (m_serviceHost != null) {
                if (m_bServiceHostOpened) {
                    m_serviceHost.Close();
                    m_bServiceHostOpened = false;
                }
            }
        }

		/// <summary>
		/// Both sink interfaces are checked independently, so a service implementing both gets both
		/// calls, each on a new instance made with the parameterless constructor. The host is
		/// passed by reference, but the local copy is discarded afterwards, so replacing it has no
		/// effect; changes must be made on the object passed in. Any exception, including a failed
		/// construction, is swallowed and opening continues.
		/// </summary>
		protected void OnOpening (object sender, EventArgs e) {
			// This method is called before service is started on every end point, WCF and .Net webservice
			// Allows object clients to change WCF settings such as URI (empty URI is not allowed)
            try {
                // Old interface
				if( HasServiceHostEventSinkInterface( typeof(SolroFen.Web.Service.IHostEventSink) ) ) {
					IHostEventSink serviceHostEventSink = (IHostEventSink) Activator.CreateInstance( m_serviceInstanceType );
					ServiceHost  serviceHost = (ServiceHost) sender;
					serviceHostEventSink.OnServiceHostCreating( ref serviceHost );
				}
                // New namespace interface
                if (HasServiceHostEventSinkInterface(typeof(WeltaRo.Web.Service.IHostEventSink))) {
                    WeltaRo.Web.Service.IHostEventSink serviceHostEventSink = (WeltaRo.Web.Service.IHostEventSink)Activator.CreateInstance(m_serviceInstanceType);
                    ServiceHost serviceHost = (ServiceHost)sender;
                    serviceHostEventSink.OnServiceHostCreating(ref serviceHost);
                }
            } catch( Exception ) {
            }
        }
		protected void OnOpened (object sender, EventArgs e) {
            // This method is called after ServiceHost.Open
            // Allows object clients to extend WCF settings after attributes were read
            m_bServiceHostOpened = true;
            try {
                // Old interface
				if( HasServiceHostEventSinkInterface( typeof(SolroFen.Web.Service.IHostEventSink) ) ) {
					IHostEventSink serviceHostEventSink = (IHostEventSink) Activator.CreateInstance( m_serviceInstanceType );
					ServiceHost  serviceHost = (ServiceHost) sender;
					serviceHostEventSink.OnServiceHostCreated( ref serviceHost );
				}
                // New namespace interface
                if (HasServiceHostEventSinkInterface(typeof(WeltaRo.Web.Service.IHostEventSink))) {
                    WeltaRo.Web.Service.IHostEventSink serviceHostEventSink = (WeltaRo.Web.Service.IHostEventSink)Activator.CreateInstance(m_serviceInstanceType);
                    ServiceHost serviceHost = (ServiceHost)sender;
                    serviceHostEventSink.OnServiceHostCreated(ref serviceHost);
                }
            } catch( Exception ) {
            }
        }

        protected Uri[] GetUriArray() {
            string sAddress;
            int nPort;
            string sHostname;
            int nWsdlPort;

            // SSL encryption and endpoint encryption?
            if( m_bEnableSSL ) {
                sAddress = m_sAddress;
                nPort = m_nPort;
                sHostname = m_sHostname;
                nWsdlPort = m_nWsdlPort;
                Uri[] uriList = null;
                // The array is sized from the port comparison so no null slot reaches ServiceHost.
                if( nWsdlPort == nPort ) {
                    uriList = new Uri[1];
                } else {
                    uriList = new Uri[2];
                }
                // URI that listens for SSL webservice and local URI passed to service instance constructor 
                string sTmp = string.Format("https://{0}:{1}/{2}", sHostname, nPort, sAddress);
                uriList[0] = new Uri( sTmp );
                if( nWsdlPort != nPort ) {
                    // Either WSDL services with plain test or WSDL services with normal security
				    string sTmp2 = string.Format("http://{0}:{1}/{2}", sHostname, nWsdlPort, sAddress);
				    uriList[1] = new Uri( sTmp2 );
                }
                return uriList;
            }

            // Normal webservice
            if( m_bEnableDuplexBinding ) {
                // TCP service is named in addres:port
                nPort = m_nPort;
                sHostname = m_sHostname;
                nWsdlPort = m_nWsdlPort;
                Uri[] uriList = null;
                if( nWsdlPort == nPort ) {
                    uriList = new Uri[1];
                } else {
                    uriList = new Uri[2];
                }
                string sTmp = string.Format("net.tcp://{0}:{1}", sHostname, nPort);
                uriList[0] = new Uri( sTmp );
                if( nWsdlPort != nPort ) {
                    // Either support for WSDL with plain text or SSL encryption
                    string sTmp2 = string.Format("http://{0}:{1}", sHostname, nWsdlPort);
                    uriList[1] = new Uri( sTmp2 );
                }
                return uriList;
            }

            // HTTP service is named in addres:port/sAddress
            sAddress = m_sAddress;
            nPort = m_nPort;
            sHostname = m_sHostname;
            Uri[] uriList2 = new Uri[1];
            // Run webservice interface using HTTP transport
            string sTmp3 = string.Format("http://{0}:{1}/{2}", sHostname, nPort, sAddress);
            uriList2[0] = new Uri( sTmp3 );
            return uriList2;
        }
        /// <summary>
        /// Chooses one of three bindings: WebHttpBinding for web script, NetTcpBinding for duplex,
        /// otherwise BasicHttpBinding; web script wins if both flags are set. Start calls this with
        /// bPublishServiceMetadata false.
        /// </summary>
        protected System.ServiceModel.Description.ServiceEndpoint CreateServiceEndpoint(bool bPublishServiceMetadata, bool bUseReplicationCertificate) {
            // Create endpoint
            int nCredential = 0;
            System.ServiceModel.HttpClientCredentialType nHttpClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
            // If either native authentication mode is nonzero, the HTTP bindings switch to Windows
            // client credentials.
            if (NativeModule.GetWindowsAuthenticationMode() != 0 || NativeModule.GetDomainAuthenticationMode() != 0) {
                nCredential = 1;
                nHttpClientCredentialType = System.ServiceModel.HttpClientCredentialType.Windows;
            }

            System.ServiceModel.Description.ServiceEndpoint serviceEndpoint;
            // WCF Binding instance
            if (m_bEnableWebScript) {
                // Create a web behavior
                System.ServiceModel.WebHttpSecurityMode nWebHttpSecurityMode = System.ServiceModel.WebHttpSecurityMode.None;
                // SSL gives Transport security. Without SSL but with Windows credentials,
                // TransportCredentialOnly authenticates over plain HTTP; otherwise security is
                // None.
                if (m_bEnableSSL) {
                    nWebHttpSecurityMode = System.ServiceModel.WebHttpSecurityMode.Transport;
                } else if (nCredential != 0) {
                    nWebHttpSecurityMode = System.ServiceModel.WebHttpSecurityMode.TransportCredentialOnly;
                }
                System.ServiceModel.WebHttpBinding webHttpBinding = new System.ServiceModel.WebHttpBinding();
                webHttpBinding.Security.Mode = nWebHttpSecurityMode;
                webHttpBinding.Security.Transport.ClientCredentialType = nHttpClientCredentialType;
                // The empty relative address places the endpoint at the base URI whose scheme
                // matches the binding, e.g. the https one when SSL is on and a second http base
                // exists.
                serviceEndpoint = m_serviceHost.AddServiceEndpoint(m_serviceInterfaceType, webHttpBinding, "");
                // Quotas are set after AddServiceEndpoint, but on the same binding object the
                // endpoint holds, so they still apply when Start opens the host.
                if( m_bEnableMaxReceivedMessageSize ) {
                    webHttpBinding.MaxReceivedMessageSize = System.Int32.MaxValue;
                    webHttpBinding.ReaderQuotas.MaxStringContentLength = System.Int32.MaxValue;
                    webHttpBinding.ReaderQuotas.MaxArrayLength = System.Int32.MaxValue;
                    webHttpBinding.ReaderQuotas.MaxBytesPerRead = System.Int32.MaxValue;
                    EnableMaxItemsInObjectGraph( serviceEndpoint );
                }
                // Mono is detected by the presence of the Mono.Runtime type; there,
                // MonoJsonBehavior replaces WebScriptEnablingBehavior.
                serviceEndpoint.Behaviors.Add(Type.GetType("Mono.Runtime") != null ? new MonoJsonBehavior() : new System.ServiceModel.Description.WebScriptEnablingBehavior());
            } else if( m_bEnableDuplexBinding ) {
                System.ServiceModel.NetTcpBinding netTcpBinding = new System.ServiceModel.NetTcpBinding();
                netTcpBinding.SendTimeout = System.TimeSpan.FromDays(1); // Mono: finite (its sockets take int milliseconds)
                netTcpBinding.ReceiveTimeout = System.TimeSpan.FromDays(1);
                // Without SSL the TCP binding runs unsecured; NetTcpBinding otherwise defaults to
                // transport security.
                if( !m_bEnableSSL ) {
                    netTcpBinding.Security.Mode = System.ServiceModel.SecurityMode.None;
                }
                // Checked after the SSL step, so message security with certificate client
                // credentials replaces either None or the default.
                if( bUseReplicationCertificate ) {
                    // If explicit WCF replication certificates are used then certificate with private key MUST be used
                    // WCF DON'T support replication without authentication, either issue with authentication failed or with no authentication
                    // Peer trust is required if service use pfx certificate by default
                    netTcpBinding.Security.Mode = System.ServiceModel.SecurityMode.Message;
                    netTcpBinding.Security.Message.ClientCredentialType = System.ServiceModel.MessageCredentialType.Certificate;
                }
                string sAddress = m_sAddress;
                serviceEndpoint = m_serviceHost.AddServiceEndpoint(m_serviceInterfaceType, netTcpBinding, sAddress);
                if( m_bEnableMaxReceivedMessageSize ) {
                    netTcpBinding.MaxReceivedMessageSize = System.Int32.MaxValue;
                    netTcpBinding.ReaderQuotas.MaxStringContentLength = System.Int32.MaxValue;
                    netTcpBinding.ReaderQuotas.MaxArrayLength = System.Int32.MaxValue;
                    netTcpBinding.ReaderQuotas.MaxBytesPerRead = System.Int32.MaxValue;
                    EnableMaxItemsInObjectGraph( serviceEndpoint );
                }
            } else {
                System.ServiceModel.BasicHttpSecurityMode nBasicHttpSecurityMode = System.ServiceModel.BasicHttpSecurityMode.None;
				if( m_bEnableSSL ) {
                    nBasicHttpSecurityMode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                } else if( nCredential != 0 ) {
                    nBasicHttpSecurityMode = System.ServiceModel.BasicHttpSecurityMode.TransportCredentialOnly;
                }
                System.ServiceModel.BasicHttpBinding basicHttpBinding = new System.ServiceModel.BasicHttpBinding();
                basicHttpBinding.Security.Mode = nBasicHttpSecurityMode;
                basicHttpBinding.Security.Transport.ClientCredentialType = nHttpClientCredentialType;
                // As with web script, the empty address binds to the base URI with the matching
                // scheme.
                serviceEndpoint = m_serviceHost.AddServiceEndpoint( m_serviceInterfaceType, basicHttpBinding, "" );
                if( m_bEnableMaxReceivedMessageSize ) {
                    basicHttpBinding.MaxReceivedMessageSize = System.Int32.MaxValue;
                    basicHttpBinding.ReaderQuotas.MaxStringContentLength = System.Int32.MaxValue;
                    basicHttpBinding.ReaderQuotas.MaxArrayLength = System.Int32.MaxValue;
                    basicHttpBinding.ReaderQuotas.MaxBytesPerRead = System.Int32.MaxValue;
                    EnableMaxItemsInObjectGraph( serviceEndpoint );
                }
            }
            // The mex binding uses HTTPS or TCP only when the main port also serves WSDL;
            // otherwise it uses plain HTTP, matching the extra http base address that GetUriArray
            // adds.
            if( bPublishServiceMetadata ) {
                // Publish the service metadata using a mex endpoint
                System.ServiceModel.Channels.Binding exchangeBinding;
                // Proxy reference for .Net auto generated wrappers 
                //    Error: Service Metadata is not enabled or no MEX endpoint available.
                //    netsh http add urlacl url=http://servername:port/mex user=Everyone
                //    Error: A potentially dangerous Request.Path value was detected from the client (:).
                //    AllowDefaultDocumentAsMetadataFile
                if( m_bEnableSSL && (m_nPort == m_nWsdlPort) ) {
                    // Creating proxy reference with HTTPS available?
                    exchangeBinding = System.ServiceModel.Description.MetadataExchangeBindings.CreateMexHttpsBinding();
                } else if( m_bEnableDuplexBinding && (m_nPort == m_nWsdlPort) ) {
                    // Creating proxy reference with TCP available?
                    exchangeBinding = System.ServiceModel.Description.MetadataExchangeBindings.CreateMexTcpBinding();
                } else {
                    // Creating proxy reference without special features
                    exchangeBinding = System.ServiceModel.Description.MetadataExchangeBindings.CreateMexHttpBinding();
                }
                // Default mex contract
                m_serviceHost.AddServiceEndpoint( "IMetadataExchange", exchangeBinding, "mex" ); 
            }
            return serviceEndpoint;
        }
		/// <summary>
		/// Raises MaxItemsInObjectGraph to int.MaxValue on every operation of the contract, adding
		/// the serializer behavior where an operation has none.
		/// </summary>
		protected void EnableMaxItemsInObjectGraph( System.ServiceModel.Description.ServiceEndpoint endpoint ) {
			foreach( OperationDescription op in endpoint.Contract.Operations ) {
				DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
				if (dataContractBehavior == null) {
					dataContractBehavior = new DataContractSerializerOperationBehavior(op);
					op.Behaviors.Add (dataContractBehavior);
				}
				dataContractBehavior.MaxItemsInObjectGraph = System.Int32.MaxValue;
			}
		}
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected bool HasServiceHostEventSinkInterface(Type t) {
			// Returns false when there is no service type, when the interface is absent, or when
			// the lookup throws, e.g. AmbiguousMatchException if several implemented interfaces
			// share that name.
			if( m_serviceInstanceType == null) return false;
			try {
                // Matched by full name, so the SolroFen and WeltaRo interfaces with the same
                // simple name are told apart.
                return (m_serviceInstanceType.GetInterface(t.FullName) != null);
			} catch( Exception ) {
			}
			return false;
		}

		/// <summary>
		/// When bDisposing is false, nothing is done.
		/// </summary>
		protected virtual void Dispose( bool bDisposing) {
            if (bDisposing) {
                if (m_serviceHost != null) {
                    if (m_bServiceHostOpened) {
                        m_serviceHost.Close();
                        m_bServiceHostOpened = false;
                    }
                }
            }
        }
		public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Order matters: handlers are attached and behaviors added before Open, because that is
        /// when ServiceLogBehavior attaches its inspectors and the Opening and Opened handlers
        /// fire. The debug flag and log path reach only the log behavior.
        /// </summary>
        public void Start( bool bDebug, string sLogFilePath ) {
            // Create the service host on its URIs, let the service take part in opening, add the endpoint and open it
            m_serviceHost = new ServiceHost( m_serviceInstanceType, GetUriArray() );
            m_serviceHost.Opening += new EventHandler( OnOpening );
            m_serviceHost.Opened += new EventHandler( OnOpened );
            m_serviceHost.Description.Behaviors.Add( new Extensions.ServiceLogBehavior( bDebug, sLogFilePath ) );
            // A service with message certificates names the class that hands them out (in its own assembly)
            bool bUseReplicationCertificate = false;
            // Inherited attributes count as well. The named type is resolved in the service's
            // assembly with throwOnError true, so a wrong name throws out of Start before the host
            // opens.
            foreach( Extensions.SecurityMessageCertificateAttribute attribute in m_serviceInstanceType.GetCustomAttributes( typeof(Extensions.SecurityMessageCertificateAttribute), true ) ) {
                Extensions.ISecurityMessageCertificate certificate = (Extensions.ISecurityMessageCertificate)Activator.CreateInstance( m_serviceInstanceType.Assembly.GetType( attribute.FullInterfaceName, true ) );
                if( certificate.IsEnabled() ) {
                    // A null key asks for the server certificate. Client certificates are then
                    // checked only by the provider's validator.
                    m_serviceHost.Credentials.ServiceCertificate.Certificate = certificate.GetServerCertificate( null );
                    m_serviceHost.Credentials.ClientCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.Custom;
                    m_serviceHost.Credentials.ClientCertificate.Authentication.CustomCertificateValidator = certificate.GetClientCertificateValidator();
                    // An enabled provider switches a TCP endpoint to message security with
                    // certificates in CreateServiceEndpoint; HTTP bindings ignore this flag.
                    bUseReplicationCertificate = true;
                }
            }
            CreateServiceEndpoint( false, bUseReplicationCertificate );
            // Open raises Opening and then Opened; if it throws, Opened is not raised and the
            // opened flag stays false.
            m_serviceHost.Open();
        }
        /// <summary>
        /// Leaves the host object in place; calling Start again creates a new one.
        /// </summary>
        public void Stop() {
            if( m_serviceHost != null ) {
                if( m_bServiceHostOpened ) {
                    m_serviceHost.Close();
                    m_bServiceHostOpened = false;
                }
            }
        }
        #endregion

        // Mono: JSON runs over WebHttpBehavior (WebScriptEnablingBehavior can't read Mono's requests), which answers only an
        // unknown address itself; an operation's fault is answered here as HTTP 500 with its text, as webscript endpoints do
        private class MonoJsonBehavior : WebHttpBehavior, IErrorHandler {
            /// <summary>
            /// Request bodies are expected wrapped, with each parameter as a named member, while
            /// replies stay bare.
            /// </summary>
            public MonoJsonBehavior() { DefaultBodyStyle = WebMessageBodyStyle.WrappedRequest; }
            /// <summary>
            /// Keeps the base handlers and adds this one after them on the channel dispatcher.
            /// </summary>
            protected override void AddServerErrorHandlers( ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher ) {
                base.AddServerErrorHandlers( endpoint, endpointDispatcher );
                endpointDispatcher.ChannelDispatcher.ErrorHandlers.Add( this );
            }
            /// <summary>
            /// Returning false leaves the error unhandled, so later handlers and default processing
            /// still see it.
            /// </summary>
            public bool HandleError( Exception error ) { return false; }
            public void ProvideFault( Exception error, MessageVersion version, ref Message fault ) {
                if( error is EndpointNotFoundException ) return;
                // Unwraps a reflection invocation so the operation's own exception text is
                // reported.
                if( error is System.Reflection.TargetInvocationException && error.InnerException != null ) error = error.InnerException;
                // Replaces the fault WCF would send with a body of the form {"Message": text},
                // serialized by DataContractJsonSerializer.
                fault = Message.CreateMessage( version, null, new JsonFault { Message = error.Message }, new System.Runtime.Serialization.Json.DataContractJsonSerializer( typeof(JsonFault) ) );
                // The Json body format property makes the web encoder write the body as JSON
                // rather than XML.
                fault.Properties.Add( WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty( WebContentFormat.Json ) );
                // The reply carries HTTP status 500 with an application/json content type.
                HttpResponseMessageProperty response = new HttpResponseMessageProperty { StatusCode = System.Net.HttpStatusCode.InternalServerError };
                response.Headers[System.Net.HttpResponseHeader.ContentType] = "application/json";
                fault.Properties.Add( HttpResponseMessageProperty.Name, response );
            }
        }
        /// <summary>
        /// A single field, serialized under the member name Message.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        private class JsonFault { [System.Runtime.Serialization.DataMember] public string Message; }
    }
}
