/*
 * Lets a service class take part in opening its host. Host checks the service type for this
 * interface by full name and, if it is found, calls these methods on a fresh instance made with
 * the type's parameterless constructor.
 */
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Xml.XPath;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.ServiceModel.Description;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.IdentityModel.Selectors;
using System.ServiceModel.Security.Tokens;
using System.ServiceModel.Security;
using System.Security.Principal;
using System.IdentityModel.Claims;
using System.IdentityModel.Policy;
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Configuration;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace SolroFen.Web.Service
{
    public interface IHostEventSink
    {
        /// <summary>
        /// Called from the Opening event. Host ignores a replaced reference, and any exception is
        /// swallowed.
        /// </summary>
        void OnServiceHostCreating(ref ServiceHost serviceHost);
        /// <summary>
        /// Called after Open, on a different instance from the one that received
        /// OnServiceHostCreating.
        /// </summary>
        void OnServiceHostCreated(ref ServiceHost serviceHost);
    }
}
