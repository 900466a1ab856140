/*
 * Logs each request and reply that passes through a WCF endpoint. ServiceLogBehavior creates one
 * instance per endpoint dispatcher, and its constructor records that endpoint's contract and
 * address. AfterReceiveRequest and BeforeSendReply build a header with the process id and
 * executable path, then buffer the message for TraceMessage, which formats a timestamped entry.
 * File writes are queued to the thread pool and serialized by a static lock shared by every
 * instance. When the debug flag is set, entries also go to the SolroFen.Internal.Event trace.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.ServiceModel.Description;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.IO;
using System.Xml;
using System.Text;
using System.ServiceModel;
using System.Diagnostics;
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

namespace SolroFen.Web.Service.Extensions
{
    public partial class LogMessageInspector : IDispatchMessageInspector, IDisposable
    {
        // Class data members
        private bool m_bDebug;
        /// <summary>
        /// A null or empty path turns off file output in both the constructor and TraceMessage.
        /// </summary>
        private string m_sLogFilePath;

        // Object reserved for file lock operation
        private static object s_lock = new Object();
        /// <summary>
        /// Runs on a thread-pool thread; state is the two-element array of path and text queued by
        /// the callers. The static lock serializes appends from all inspectors in the process, so
        /// entries don't interleave, but queued items may still run out of queue order. Errors such
        /// as a missing directory or a locked file are only traced and never raised.
        /// </summary>
        private static void WriteTextThreadFunc(object state) {
            // Locked section
            Exception ex = null;
            try {
                string[] args = (string[])state; // the log file's path and the text
                System.Threading.Monitor.Enter(s_lock);
                try {
                    System.IO.File.AppendAllText(args[0], args[1]);
                } finally {
                    System.Threading.Monitor.Exit(s_lock);
                }
            } catch (Exception _ex) {
                ex = _ex;
                SolroFen.Internal.Event.WriteTrace("Logfile write error", ex.Message);
            }
        }


        // Class constructor
        public LogMessageInspector( bool bDebug, string sLogFilePath, EndpointDispatcher endpointDispatcher ) {
            m_bDebug = bDebug;
            m_sLogFilePath = sLogFilePath;
            // A null dispatcher skips the startup line entirely.
            if( endpointDispatcher != null) {
                StringBuilder msg = new StringBuilder();
                msg.AppendFormat( "Contract '{0}' => {1}\n", endpointDispatcher.ContractName, endpointDispatcher.EndpointAddress );
                // Write to file
                if (!string.IsNullOrEmpty(m_sLogFilePath)) {
                    string sMsg = msg.ToString();
                    ThreadPool.QueueUserWorkItem(new WaitCallback(WriteTextThreadFunc), new string[] { m_sLogFilePath, sMsg });
                }
                // Trace only on debug
                if (m_bDebug)
                    SolroFen.Internal.Event.WriteTrace("", msg.ToString());
            }
        }

        // Called when "using" statement ends
        protected virtual void Dispose(bool bDisposing) {
        }
        /// <summary>
        /// Dispose(bool) does nothing, so disposing only suppresses finalization.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Methods
        #region IDispatchMessageInspector Members
        public virtual Object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel, System.ServiceModel.InstanceContext instanceContext) {
            // WCF Web service top channel message
            try {
                StringBuilder msg = new StringBuilder();
                msg.AppendLine("*** WebService Request ***");
                msg.AppendFormat("Process #{0} {1}", System.Diagnostics.Process.GetCurrentProcess().Id, System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

                // The channel is optional; its local address goes on its own line only when
                // present.
                if (channel != null) {
                    msg.AppendLine("");
                    msg.Append(channel.LocalAddress.ToString());
                }

                // CreateBufferedCopy consumes the original message, so it can no longer be read.
                // request must be replaced with the message returned from the buffer, or the
                // service would receive an already-read message. int.MaxValue puts no practical
                // cap on the buffer.
                request = TraceMessage(request.CreateBufferedCopy(int.MaxValue), msg.ToString()); 
            } catch (XmlException ex) {
                // A malformed XML request is rethrown, so WCF stops handling it; any other failure
                // is only traced and the request goes on.
                SolroFen.Internal.Event.WriteTrace("Logging AfterReceiveRequest failed: ", ex.Message);
                throw;
            } catch( Exception ex ) {
                SolroFen.Internal.Event.WriteTrace("Logging AfterReceiveRequest failed: ", ex.Message);
            }
            // null becomes the correlationState handed to BeforeSendReply, which does not use it.
            return null;
        }
        public virtual void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState) {
            // WCF Web service return channel message
            try {
                StringBuilder msg = new StringBuilder();
                msg.AppendLine("*** WebService Reply ***");
                msg.AppendFormat("Process #{0} {1}", System.Diagnostics.Process.GetCurrentProcess().Id, System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

                // Same buffering as for requests.
                reply = TraceMessage(reply.CreateBufferedCopy(int.MaxValue), msg.ToString()); 
            } catch( Exception ex ) {
                // Unlike the request path, every exception here is only traced, XmlException
                // included, so nothing leaves BeforeSendReply.
                SolroFen.Internal.Event.WriteTrace("Logging BeforeSendReply failed: ", ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Queues sMsg as it is, with no entry header and without the empty-path check that
        /// TraceMessage makes; a failed write is only traced by the worker.
        /// </summary>
        protected void WriteTextAsync( string sMsg ) {
            ThreadPool.QueueUserWorkItem(new WaitCallback(LogMessageInspector.WriteTextThreadFunc), new string[] { m_sLogFilePath, sMsg });
        }
        /// <summary>
        /// Entry layout: a separator line, the local short date and long time, the title, the
        /// message text, then a blank line. File output needs a log path and trace output needs the
        /// debug flag; the two are independent.
        /// </summary>
        protected void TraceMessage( string sMsg, string sTitle ) {
            // Create log entry
            StringBuilder msg = new StringBuilder();
            msg.AppendLine( "========================================" );
            DateTime dtCurrrent = DateTime.Now;
            msg.AppendLine( dtCurrrent.ToShortDateString() + " " + dtCurrrent.ToLongTimeString() );
            msg.AppendLine( sTitle );
            msg.AppendLine( sMsg );
            msg.AppendLine( "" ); // Space before next log entry

            // Write to file
            if( !string.IsNullOrEmpty(m_sLogFilePath) ) {
                string strMsg = msg.ToString();
                ThreadPool.QueueUserWorkItem(new WaitCallback(WriteTextThreadFunc), new string[] { m_sLogFilePath, strMsg });
            }

            // Trace only on debug
            if( m_bDebug ) {
                // The trace receives the raw title and text, not the formatted entry.
                SolroFen.Internal.Event.WriteTrace( sTitle, sMsg );
            }
        }
    }
}
