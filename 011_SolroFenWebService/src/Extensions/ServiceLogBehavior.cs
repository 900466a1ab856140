/*
 * Wires LogMessageInspector into a WCF host. Host.Start adds an instance to the service
 * description, and when the host opens, ApplyDispatchBehavior attaches a new inspector to each
 * endpoint dispatcher. The debug flag and log path given to the constructor are passed unchanged
 * to every inspector. The other IServiceBehavior members do nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Cryptography;
using Microsoft.VisualC;
using System.Security.Permissions;
using System.ServiceModel.Dispatcher;
using System.IdentityModel.Selectors;
using System.ServiceModel.Security.Tokens;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;
using System.IdentityModel.Policy;
using System.IdentityModel.Tokens;
using System.IdentityModel.Claims;
using System.Security.Principal;

namespace SolroFen.Web.Service.Extensions
{
    /// <summary>
    /// As an attribute on a service class or interface, the constructor's two arguments are given
    /// in the attribute usage.
    /// </summary>
    [AttributeUsage( AttributeTargets.Class | AttributeTargets.Interface )]
    public class ServiceLogBehavior : Attribute, IServiceBehavior
    {
		// Class data members
		private string m_sLogFilePath;
        private bool m_bDebug;

		// Class constructor
		public ServiceLogBehavior( bool bDebug, string sLogFilePath ) {
			m_sLogFilePath = sLogFilePath;
			m_bDebug = bDebug; 
		}

        #region Methods
        #region IServiceBehavior Members
        /// <summary>
        /// No binding parameters are added; Validate likewise accepts any description.
        /// </summary>
        public virtual void AddBindingParameters( ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters )
        {
        }
        public virtual void ApplyDispatchBehavior( ServiceDescription serviceDescription, ServiceHostBase serviceHostBase ) {
            // WCF adds an additional log message inspector on every channel dispatcher
            // https://msdn.microsoft.com/de-de/library/system.servicemodel.dispatcher.dispatchmessageinspector(v=vs.85).aspx
            if ( m_bDebug || !string.IsNullOrEmpty(m_sLogFilePath) ) {
                for( int index = 0; index < serviceHostBase.ChannelDispatchers.Count; index++ ) {
                    ChannelDispatcher channelDispatcher = (ChannelDispatcher)serviceHostBase.ChannelDispatchers[index];
                    if( channelDispatcher != null ) {
                        // Each endpoint gets its own inspector, whose constructor writes that
                        // endpoint's contract and address once.
                        foreach( EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints ) {
                            LogMessageInspector messageInspector = new LogMessageInspector( m_bDebug, m_sLogFilePath, endpointDispatcher ); 
                            endpointDispatcher.DispatchRuntime.MessageInspectors.Add( messageInspector );
						}
					}
				}
			}
		}
        public virtual void Validate( ServiceDescription serviceDescription, ServiceHostBase serviceHostBase ) {
        }
        #endregion
        #endregion
    }
}
